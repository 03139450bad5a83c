/*
 * Starts the desktop host only after a series of copy-protection calls succeeds, then opens the
 * main window and, when given exactly one command-line argument, tries to open it as a system
 * file. Main runs the protection calls in turn and exits the process with the returned code on the
 * first nonzero result. An exception during those calls only shows a message, and the application
 * runs only if Manager.Protected() then reports true. The constructor installs a process-wide
 * exception handler, forces software rendering and applies the theme from resources before
 * Application_Startup runs.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows;
using System.Windows.Interop;
using System.Windows.Media;
using Telerik.Windows.Controls;
using VellaNia_Host.MainWindowControls;
using VellaNia_Host.MainWindowControls.DessHelpers;

namespace VellaNia_Host
{
    public partial class App : Application
    {
        public static string DateFormat = "yyyy-MM-dd";
        public static string TimeFormat = "HH:mm:ss";
        public static string DateTimeFormat = "yyyy-MM-dd HH:mm:ss";
        public DessMainWindow MainWindow { get; set; }
        public Dess7ViewModel DessViewModel { get; set; }
        public List<string> ModulesAndPluginsLoaded = new List<string>();

        [STAThread]
        static void Main()
        {
            try
            {
                // Each protection call returns zero on success; a nonzero code is turned into a
                // message through ErrorText and also becomes the process exit code.
                int err = RENVAREN.UI.CopyMinder.CM_CheckProtection(0);
                if (err != 0)
                {
                    MessageBox.Show(RENVAREN.UI.CopyMinder.ErrorText(err), "DESS", MessageBoxButton.OK, MessageBoxImage.Hand);
                    System.Environment.Exit(err);
                }
                // StringBuilder buffer that CM_GetDid fills with text, with its capacity set
                // before the call.
                System.Text.StringBuilder txtdid = new System.Text.StringBuilder();
                txtdid.Capacity = 7;
                err = RENVAREN.UI.CopyMinder.CM_GetDid(txtdid);
                if (err != 0)
                {
                    MessageBox.Show(RENVAREN.UI.CopyMinder.ErrorText(err), "DESS", MessageBoxButton.OK, MessageBoxImage.Hand);
                    System.Environment.Exit(err);
                }
                // The protection timer starts only after both earlier calls have returned zero.
                RENVAREN.UI.Manager.StartProtectionTimer();
                // Get the product key...
                System.Text.StringBuilder txtKey = new System.Text.StringBuilder();
                txtKey.Capacity = 30;
                err = RENVAREN.UI.CopyMinder.CM_GetProductKeyA(txtKey);
                if (err != 0)
                {
                    MessageBox.Show(RENVAREN.UI.CopyMinder.ErrorText(err), "DESS", MessageBoxButton.OK, MessageBoxImage.Hand);
                    System.Environment.Exit(err);
                }
            }
            catch (Exception)
            {
                // The exception is reported but not rethrown, so whether the app starts depends
                // only on the Manager.Protected() check below.
                MessageBox.Show("An error occurred attempting to validate CopyMinder.");
            }

            if (RENVAREN.UI.Manager.Protected())
            {
                App app = new VellaNia_Host.App();
                app.Run();
            }
        }

        public App()
        {
            this.InitializeComponent();
            // Registered in the constructor so it is already in place when Run starts the
            // application.
            AppDomain.CurrentDomain.UnhandledException += new UnhandledExceptionEventHandler(CurrentDomain_UnhandledException);
            // Applies to the whole process, not just one window.
            RenderOptions.ProcessRenderMode = RenderMode.SoftwareOnly;
            StyleManager.ApplicationTheme = (Telerik.Windows.Controls.Theme)Application.Current.FindResource("TelerikGlobalTheme");
        }

        /// <summary>
        /// Shows the message and stack trace for Exception objects, or only the type name for
        /// anything else thrown.
        /// </summary>
        void CurrentDomain_UnhandledException(object sender, UnhandledExceptionEventArgs e)
        {
            if (e.ExceptionObject is Exception)
            {
                MessageBox.Show((e.ExceptionObject as Exception).Message + Environment.NewLine + (e.ExceptionObject as Exception).StackTrace);
            }
            else
                MessageBox.Show(e.ExceptionObject.GetType().ToString());
        }

        private void Application_Startup(object sender, StartupEventArgs e)
        {
            MainWindow = new DessMainWindow();
            MainWindow.Show();
            // Exactly one argument is treated as a file path; zero or several arguments are
            // ignored.
            if (e.Args.Count() == 1) //Send as command line argument
                OpenFileIfValid(e.Args[0]);
        }

        private void OpenFileIfValid(string path)
        {
            if (IsPathValid(path))
                DessViewModel.Dess.DESSManager.OpenSystem(path, null);
            else
                MessageBox.Show("Path was invalid!");
        }

        /// <summary>
        /// Accepts a path only if it is already absolute and normalized and the file exists:
        /// GetFullPath must return it unchanged, so C:\data\a.dss passes while data\a.dss or
        /// C:\data\..\a.dss fails. Any exception from GetFullPath, such as one caused by invalid
        /// characters, yields false.
        /// </summary>
        private bool IsPathValid(string path)
        {
            try
            {
                string fullPath = System.IO.Path.GetFullPath(path);
                return fullPath == path && System.IO.File.Exists(path);
            }
            catch
            {
                return false;
            }
        }
    }
}
