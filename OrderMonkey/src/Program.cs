/*
 * Starts the application: reads an offline switch from the arguments, checks a stored expiration
 * date, initializes the database and runs the main form. The body runs in a loop so the form can
 * ask for a restart, in which case the database is terminated and everything from the expiration
 * check onward runs again. A first run, detected from a newly created database, shows the form
 * only if its setup wizard completes.
 */
using System;
using System.Windows.Forms;
using OrderMonkey.Database;
using OrderMonkey.Forms;

namespace OrderMonkey
{
    static class Program
    {
        /// <summary>
        /// The main entry point for the application.
        /// </summary>
        [STAThread]
        static void Main(string[] args)
        {
            bool isOffLine = false;
            // Matching ignores case, so -offline and -Offline also select offline mode.
            foreach (String arg in args)
            {
                if (arg.ToUpper().Equals("-OFFLINE"))
                {
                    isOffLine = true;
                }
            }
            Context.IsApplicationRunning = true;
            bool restartApp = false;
            Application.EnableVisualStyles();
            Application.SetCompatibleTextRenderingDefault(false);

            do
            {
                long defaultExpiration = DateTime.Now.AddDays(30).Ticks;
                long expiration = Context.Instance.GetLongValue("ExpirationDate", defaultExpiration);
                // A stored lookup that returns exactly the freshly computed default is treated as
                // not yet saved, and now plus 30 days is stored; any other value is compared with
                // the current time.
                if (expiration == defaultExpiration)
                {
                    Context.Instance.AddValue("ExpirationDate", defaultExpiration.ToString());
                }
                else if (expiration < DateTime.Now.Ticks)
                {
                    MessageBox.Show("Your trial has ended. Go to www.ordermonkey.example to purchase the full version.");
                    return;
                }

                restartApp = false;
                bool firstRun = false;
                try
                {
                    if (isOffLine)
                    {
                        MessageBox.Show("You are working offline.\nGo to Server -> Restore Connection to connect to the server.");
                    }

                    if (!DatabaseManager.Instance.Initialize(isOffLine))
                    {
                        return;
                    }

                    // CreatedNew is read only after Initialize succeeds and marks a newly created
                    // database, which drives the first-run setup.
                    firstRun = DatabaseManager.Instance.DBInstance.CreatedNew;
                }
                catch (Exception e)
                {
                    MessageBox.Show("Error initializing database: " + e.Message, "Error accessing database");
                    return;
                }

                try
                {
                    MainForm form = new MainForm();
                    form.initAll(firstRun);
                    // On a first run whose wizard was not completed the form is never run,
                    // restartApp stays false and the loop ends.
                    if (!firstRun || form.WizardCompleted)
                    {
                        Application.Run(form);
                        restartApp = form.RestartApp;
                    }
                }
                catch (OrderMonkeyException e)
                {
                    MessageBox.Show(e.Message);
                    restartApp = false;
                }
                // Called once per pass, before a restart initializes the database again.
                DatabaseManager.Instance.Terminate();
            } while (restartApp);
        }
    }
}
