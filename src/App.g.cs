namespace TaskBarWindowSL3
{
    using System;
    using System.Windows;

    public partial class App
    {
        public void InitializeComponent()
        {
            Application.LoadComponent(this, new Uri("/TaskBarWindowSL3;component/App.xaml", UriKind.Relative));
        }
    }
}
