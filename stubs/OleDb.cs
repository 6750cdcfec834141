// Stand-in for System.Data.OleDb, which Mono leaves unimplemented; the Jet and ACE drivers are
// Windows components. The providers installed here are read from OLEDB_PROVIDERS (names split by ';').
namespace System.Data.OleDb
{
    public class OleDbConnectionStringBuilder
    {
        public string Provider { get; set; }

        public string ConnectionString
        {
            get { return "Provider=" + Provider; }
        }
    }

    public class OleDbConnection : IDisposable
    {
        public string ConnectionString { get; set; }

        public void Open()
        {
            string provider = null;
            foreach (var part in ConnectionString.Split(';'))
            {
                var pair = part.Split('=');
                if (pair[0].Trim().Equals("Provider", StringComparison.OrdinalIgnoreCase))
                {
                    provider = pair[1].Trim();
                }
            }

            var installed = (Environment.GetEnvironmentVariable("OLEDB_PROVIDERS") ?? "").Split(';');
            if (Array.IndexOf(installed, provider) < 0)
            {
                throw new InvalidOperationException("The '" + provider + "' provider is not registered on the local machine.");
            }
            // An installed driver still fails here, as the connection string names no data source.
            throw new InvalidOperationException("No data source was given.");
        }

        // Nothing is held open here to release.
        public void Dispose()
        {
        }
    }
}
