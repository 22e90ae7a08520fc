/*
 * Wires the Silverlight application's lifecycle. Startup makes MainPage the root visual. An
 * unhandled exception, when no debugger is attached, is marked handled and then rethrown into the
 * hosting page's JavaScript as an Error, queued through the dispatcher.
 */
namespace TaskBarWindowSL3
{
    using System;
    using System.Diagnostics;
    using System.Windows;
    using System.Windows.Browser;
    
    public partial class App : Application
    {
        public App()
        {
            this.Startup += Application_Startup;
            this.Exit += Application_Exit;
            this.UnhandledException += Application_UnhandledException;

            this.InitializeComponent();
        }

        void Application_Startup(object sender, StartupEventArgs e)
        {
            this.RootVisual = new MainPage();
        }

        void Application_Exit(object sender, EventArgs e)
        {
        }

        void Application_UnhandledException(object sender, ApplicationUnhandledExceptionEventArgs e)
        {
            if (!Debugger.IsAttached)
            {
                // Marking the exception handled keeps the plugin running, and the browser report
                // runs later on the dispatcher rather than inside this handler.
                e.Handled = true;
                Deployment.Current.Dispatcher.BeginInvoke(() => this.ReportErrorToDOM(e));
            }
        }

        void ReportErrorToDOM(ApplicationUnhandledExceptionEventArgs e)
        {
            // Any exception raised while reporting is swallowed, so the error handler cannot raise
            // a second error.
            try
            {
                string errorMsg = e.ExceptionObject.Message + e.ExceptionObject.StackTrace;
                // Double quotes become single quotes and CRLF becomes a literal backslash-n, so
                // the text fits inside the double-quoted JavaScript string literal built below.
                errorMsg = errorMsg.Replace('"', '\'').Replace("\r\n", @"\n");

                System.Windows.Browser.HtmlPage.Window.Eval("throw new Error(\"Unhandled Error in Silverlight Application " + errorMsg + "\");");
            }
            catch (Exception)
            {
            }
        }
    }
}
