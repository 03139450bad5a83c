/*
 * Abstract WPF window base whose constructor routes app-domain unhandled exceptions to
 * ExceptionHandler.Handle. It also gives the constructing thread a culture that uses the
 * application's short date and long time patterns. Derived windows bind menu clicks to the
 * protected handlers: new-tab goes to the host of the view model held by the App instance, and
 * About calls an overridable hook that is empty here.
 */
namespace VellaNia_Host.MainWindowControls
{
    #region USING DIRECTIVES

    using System;
    using System.Globalization;
    using System.Threading;
    using System.Windows;

    using RENVAREN;

    using POC_DESS_UC;

    using VellaNia_Host.Helper;
    using VellaNia_Host.MainWindowControls.DessHelpers;

    using Telerik.Windows;
    using Telerik.Windows.Controls.Charting;

    #endregion

    public abstract class MainWindowBase : Window
    {
        protected virtual DESSUC Dess { get { return null; } }

        internal DessViewModelBase DessViewModel => (App.Current as App).DessViewModel;

        public MainWindowBase()
        {
            AppDomain.CurrentDomain.UnhandledException += (s, e) => this.LogUnhandledException((Exception)e.ExceptionObject, "AppDomain.CurrentDomain.UnhandledException");
            // Cloned because the current culture can be read-only; the edited copy is the one that
            // gets installed on the thread.
            CultureInfo culture = (CultureInfo)CultureInfo.CurrentCulture.Clone();
            culture.DateTimeFormat.ShortDatePattern = App.DateFormat;
            culture.DateTimeFormat.LongTimePattern = App.TimeFormat;
            Thread.CurrentThread.CurrentCulture = culture;
        }

        private void LogUnhandledException(Exception exception, string @event)
        {
            ExceptionHandler.Handle(exception);
        }

        protected void cmdNewDessTab_Click(object sender, RadRoutedEventArgs e)
        {
            this.DessViewModel.DessHost.NewDessTab();
        }

        protected void AboutMenu_Click(object sender, RadRoutedEventArgs e)
        {
            ShowAboutWindow();
        }

        protected virtual void ShowAboutWindow()
        {
        }
    }
}
