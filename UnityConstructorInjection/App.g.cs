// Stands in for the App.g.cs that Silverlight's build generates from App.xaml.
using System;
using System.Windows;

namespace UnityConstructorInjection
{
    public partial class App : Application
    {
        public void InitializeComponent()
        {
            Application.LoadComponent(this, new Uri("/UnityConstructorInjection;component/App.xaml", UriKind.Relative));
        }
    }
}
