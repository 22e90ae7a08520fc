namespace TaskBarWindowSL3
{
    using System;
    using System.Windows;
    using System.Windows.Controls;

    public partial class MainPage
    {
        internal StackPanel LayoutRoot;
        internal Popup popup;
        internal ListBox list;

        public void InitializeComponent()
        {
            Application.LoadComponent(this, new Uri("/TaskBarWindowSL3;component/MainPage.xaml", UriKind.Relative));
        }
    }
}
