/*
 * Starts the scheduler. It reads the login and server from one pipe-separated argument and signs
 * in against the server's web API. If that fails, a dialog lets the user correct the values and
 * try once more, and the main form runs only after a successful sign-in.
 */
using System;
using System.Windows.Forms;

namespace SelreTor
{
    static class Program
    {
        /// <summary>
        /// The main entry point for the application.
        /// </summary>
        [STAThread]
        static void Main(string[] args)
        {          
            // args[0] is split on '|' into user, encrypted password and server. Fewer than three
            // parts throws IndexOutOfRangeException before any window appears.
            string[] arrArgs = args[0].Split('|');
            string sUsername = arrArgs[0];
            string sPassword = Melmeza.MiracleService.Encrypt.MS_Encrypt.Decrypt(arrArgs[1], true);
            string sServerAddress = arrArgs[2];
            SelreTor.Utils.WebAPICalls.IPAddressPrefix = "http://localhost:13015/api";
            // A server value S gives the prefix S/WebAPIMSTP/api, and this prefix is set before
            // Authenticate is called.
            SelreTor.Utils.WebAPICalls.IPAddressPrefix = string.Format("{0}/WebAPIMSTP/api", sServerAddress);

            //Check password
            SelreTor.Utils.WebAPICalls oWebAPICalls = new SelreTor.Utils.WebAPICalls();
            bool isAuthenticated = oWebAPICalls.Authenticate("/token", sUsername, sPassword);

            // Both calls must come before the first window is created, which here may be the login
            // dialog.
            Application.EnableVisualStyles();
            Application.SetCompatibleTextRenderingDefault(false);
            if (!isAuthenticated)
            {
                using (frmBackendURL f = new frmBackendURL())
                {
                    f.SetValues(sServerAddress, sUsername, sPassword);
                    // On Cancel the flag stays false, and Main returns without showing the
                    // scheduler.
                    if (f.ShowDialog() == DialogResult.OK)
                    {
                        SelreTor.Utils.WebAPICalls.IPAddressPrefix = string.Format("{0}/WebAPIMSTP/api", f.server);
                        isAuthenticated = oWebAPICalls.Authenticate("/token", f.username, f.password);
                    }

                }

            }

            if (isAuthenticated)
			{
				try
				{
                    // An exception escaping the main form is shown before the process exits.
                    Application.Run(new frmMiracleServiceScheduler());
                }
				catch (Exception ex)
				{
                    MessageBox.Show("An error occurred in the scheduler: " + ex.Message);
				}
            }
        }
        
    }
}
