// Stand-in for the Telerik windows: the members that src/ calls.
namespace Telerik.Windows.Controls
{
    using System.Collections.Generic;
    using System.Windows;
    using System.Windows.Controls;

    public enum WindowStartupLocation
    {
        CenterScreen
    }

    public class RadWindowManager
    {
        public static RadWindowManager Current = new();
        internal List<RadWindow> Windows = new();

        public IEnumerable<RadWindow> GetWindows() => this.Windows;
    }

    public class RadWindow
    {
        Popup popup;
        public object Header;
        public WindowState WindowState;
        public WindowStartupLocation WindowStartupLocation;

        /// <summary>
        /// Unlike Telerik, Show here ignores WindowStartupLocation and only opens a popup and
        /// records the window.
        /// </summary>
        public void Show()
        {
            this.popup = new Popup { Child = this, IsOpen = true };
            RadWindowManager.Current.Windows.Add(this);
        }

        public void BringToFront()
        {
            this.popup.IsOpen = false;
            this.popup.IsOpen = true;
        }
    }
}
