// Stands in for the MainPage.g.cs that Silverlight's build generates from MainPage.xaml.
using System;
using System.Windows;
using System.Windows.Controls;

namespace UnityConstructorInjection
{
    public partial class MainPage : UserControl
    {
        internal TextBox txtNewValue;
        internal TextBlock txtblkOutput;

        public void InitializeComponent()
        {
            Application.LoadComponent(this, new Uri("/UnityConstructorInjection;component/MainPage.xaml", UriKind.Relative));
            this.txtNewValue = (TextBox)this.FindName("txtNewValue");
            this.txtblkOutput = (TextBlock)this.FindName("txtblkOutput");
        }
    }
}
