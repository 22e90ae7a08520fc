// Stand-in for the browser's Silverlight plug-in: runs App and draws its popups.
namespace System.Windows
{
    using System.Linq;
    using System.Windows.Controls;
    using Telerik.Windows.Controls;

    /// <summary>
    /// Unlike the real plug-in, which takes the content height from the size of its element in the
    /// page, this one starts the height at a fixed 480.
    /// </summary>
    static class Plugin
    {
        static void Main()
        {
            var app = new TaskBarWindowSL3.App();
            var content = app.Host.Content;
            content.ActualHeight = 480;
            Plugin.Call(() => app.Startup(app, new StartupEventArgs()));
            Plugin.Call(() => app.RootVisual.Loaded(app.RootVisual, new RoutedEventArgs()));
            for (var line = ""; line != null; line = Console.ReadLine())
            {
                var words = line.Split(' ');
                if (words[0] == "size")
                {
                    content.ActualHeight = double.Parse(words[1]);
                    Plugin.Call(() => content.Resized(content, EventArgs.Empty));
                }
                else if (words[0] == "pick")
                {
                    Plugin.Call(() => Popup.Opened.Select(p => p.Child).OfType<ListBox>().First().SelectedItem = words.ElementAtOrDefault(1));
                }

                Console.WriteLine(string.Concat(Popup.Opened.Select(p => (p.Child is RadWindow w ? $"window {w.Header} {w.WindowState}" : $"list {p.VerticalOffset}: {string.Join(", ", ((ListBox)p.Child).ItemsSource.Cast<object>())}") + "\n")));
            }

            Plugin.Call(() => app.Exit(app, EventArgs.Empty));
        }

        // Every call into App: an error ends the run unless handled.
        static void Call(Action call)
        {
            try
            {
                call();
            }
            catch (Exception e)
            {
                var args = new ApplicationUnhandledExceptionEventArgs { ExceptionObject = e };
                Application.Current.UnhandledException(Application.Current, args);
                if (!args.Handled)
                {
                    Environment.Exit(1);
                }
            }
        }
    }
}
