// Stand-in for Internet Explorer, which creates the bar, and for regasm, which calls its COM
// register functions: a browser window with the bar at its foot that loads a page file.
using System;
using System.IO;
using System.Windows.Forms;
using AlteLix.FlyView;

namespace InternetExplorer
{
    public class Browser : Form, Interop.SHDocVw.WebBrowser
    {
        public readonly IEBarModule Bar = new IEBarModule();

        public Browser()
        {
            Text = "Internet Explorer";
            Bar.Dock = DockStyle.Bottom;
            Bar.IEObj = this;
            Controls.Add(Bar);
        }

        [STAThread]
        private static void Main(string[] args)
        {
            if (args.Length == 1 && args[0] == "/register")
            {
                IEBarModule.RegisterIEBarModule(typeof(IEBarModule));
                return;
            }
            if (args.Length == 1 && args[0] == "/unregister")
            {
                IEBarModule.UnregisterIEBarModule(typeof(IEBarModule));
                return;
            }

            Browser browser = new Browser();
            if (args.Length == 1)
            {
                browser.Shown += delegate
                {
                    Page page = new Page(File.ReadAllText(args[0]));
                    browser.Bar.Navigate(args[0], page);
                    Console.WriteLine(page.Html);
                };
            }
            Application.Run(browser);
        }
    }
}
