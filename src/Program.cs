/*
 * Tests whether the OLE DB provider for the database type named by the first argument can be
 * opened, and reports the result through the process exit code without showing a window. The
 * argument picks a provider, and only that provider is put in the connection string. The code
 * becomes 1 once an open is tried, and goes back to 0 if the exception message names either
 * provider.
 */
using System;
using System.Data.OleDb;
using System.Windows.Forms;

namespace ADBETest
{
    static class Program
    {
        [STAThread]
        static void Main(string[] args)
        {
            Application.EnableVisualStyles();
            Application.SetCompatibleTextRenderingDefault(false);

            // The code stays 0 when no argument is given or the argument is neither extension.
            Environment.ExitCode = 0;
            if (args.Length > 0)
            {
                try
                {
                    var builder = new OleDbConnectionStringBuilder();
                    switch (args[0])
                    {
                        case ".mdb":
                            builder.Provider = "Microsoft.Jet.OLEDB.4.0";
                            break;
                        case ".accdb":
                            builder.Provider = "Microsoft.ACE.OLEDB.12.0";
                            break;
                        default:
                            // Empty marks an unknown type so no connection is tried; the setter rejects null.
                            builder.Provider = "";
                            break;
                    }

                    if (builder.Provider != "")
                    {
                        // This is set before Open, so a successful open, or any exception that
                        // names no provider, leaves the code at 1.
                        Environment.ExitCode = 1;
                        using (var conn = new OleDbConnection())
                        {
                            conn.ConnectionString = builder.ConnectionString;
                            conn.Open();
                        }
                    }
                }
                catch (Exception ex)
                {
                    // The match is on message text, so an error that mentions
                    // Microsoft.ACE.OLEDB.12.0 resets the code to 0.
                    if (ex.Message.Contains("Microsoft.ACE.OLEDB.") || ex.Message.Contains("Microsoft.Jet.OLEDB."))
                    {
                        Environment.ExitCode = 0;
                    }
                }
            }

            Application.Exit();
        }
    }
}
