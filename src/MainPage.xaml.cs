/*
 * Builds a small taskbar. On load it creates three minimized RadWindows and lists their headers in
 * a popup kept near the bottom of the host. Selecting a header restores the matching window.
 * Headers are the only link between list items and windows, so they must be unique for the lookup
 * to succeed.
 */
namespace TaskBarWindowSL3
{
    using System.Linq;
    using System.Windows;
    using System.Windows.Controls;
    using Telerik.Windows.Controls;

    public partial class MainPage : UserControl
    {
        public MainPage()
        {
            InitializeComponent();

            this.Loaded += this.OnLoaded;
            // Keeps the popup 30 pixels above the host's bottom edge after each resize; for
            // example, a height of 600 gives an offset of 570.
            Application.Current.Host.Content.Resized += (sender, args) => { this.popup.VerticalOffset = Application.Current.Host.Content.ActualHeight - 30; };      
        }

        void OnLoaded(object sender, RoutedEventArgs e)
        {
            // Windows must be shown first, because LoadTaskbar reads them back from
            // RadWindowManager to build the list.
            MainPage.LoadWindows();

            this.LoadTaskbar();
        }

        void LoadTaskbar()
        {   
            var windows = RadWindowManager.Current.GetWindows().ToList();

            var headers = windows.Select(w => w.Header.ToString());

            this.list.ItemsSource = headers;

            this.popup.VerticalOffset = Application.Current.Host.Content.ActualHeight - 30;

            this.popup.IsOpen = true;
        }

        static void LoadWindows()
        {
            MainPage.CreateWindow("Access").Show();
            MainPage.CreateWindow("Excel").Show();
            MainPage.CreateWindow("Word").Show();
        }

        static RadWindow CreateWindow(string header)
        {
            var window = new RadWindow();
            window.Header = header;

            // Windows start minimized, so only their taskbar entries are visible until a selection
            // sets them to Normal.
            window.WindowState = WindowState.Minimized;
            window.WindowStartupLocation = WindowStartupLocation.CenterScreen;

            return window;
        }

        void OnSelectionChanged(object sender, SelectionChangedEventArgs e)
        {
            var windows = RadWindowManager.Current.GetWindows();

            // Single throws unless exactly one open window's header text equals the selected item.
            var window = windows.Where(w => w.Header.ToString() == this.list.SelectedItem.ToString()).Single();
            window.WindowState = WindowState.Normal;
            window.BringToFront();

            this.popup.IsOpen = false;
            this.popup.IsOpen = true;
        }
    }
}
