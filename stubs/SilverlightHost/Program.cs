// A short host that plays the Silverlight plug-in on the console: it creates App, raises Startup,
// takes RootVisual as the page and prints what the page's text block shows. Then it reads one
// action a line: a button's x:Name clicks it, a text box's x:Name and a text types that text into
// it (the name alone empties it). After each action it runs the dispatcher's queued work and prints
// what the text block gained. The end of input raises Exit.
using System;
using System.IO;
using System.Windows;
using System.Windows.Controls;
using UnityConstructorInjection;

namespace SilverlightHost
{
    public static class Program
    {
        public static int Main()
        {
            return Run(Console.In, Console.Out);
        }

        public static int Run(TextReader input, TextWriter output)
        {
            var app = new App();
            app.RaiseStartup();
            var page = (FrameworkElement)app.RootVisual;
            var outputBlock = (TextBlock)page.FindName("txtblkOutput");
            output.Write(outputBlock.Text);

            string line;
            while ((line = input.ReadLine()) != null)
            {
                string shown = outputBlock.Text;
                string[] parts = line.Split(' ', 2);
                object control = page.FindName(parts[0]);
                if (control is Button button)
                {
                    try
                    {
                        button.RaiseClick();
                    }
                    catch (Exception ex)
                    {
                        // As the plug-in does, an exception that a handler throws goes to the app.
                        if (!app.RaiseUnhandledException(ex).Handled)
                        {
                            output.WriteLine("Unhandled exception: " + ex);
                            return 1;
                        }
                    }
                }
                else if (control is TextBox textBox)
                {
                    textBox.Text = parts.Length > 1 ? parts[1] : string.Empty;
                }
                else
                {
                    output.WriteLine("No button or text box is named '" + line + "'.");
                }
                Deployment.Current.Dispatcher.RunQueued();
                string gained = outputBlock.Text.Substring(shown.Length);
                output.Write(gained.Length > 0 && !gained.EndsWith("\n") ? gained + "\n" : gained);
            }
            app.RaiseExit();
            return 0;
        }
    }
}
