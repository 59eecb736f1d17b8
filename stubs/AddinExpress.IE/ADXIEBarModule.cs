// Stand-in for Add-in Express for Internet Explorer: the explorer bar base class with the members
// IEBarModule uses, and the Interop.SHDocVw browser interface. The browser stand-in drives it.
using System;
using System.ComponentModel;
using System.Windows.Forms;
using Microsoft.Win32;

namespace AddinExpress.IE
{
    public enum ADXIEDockPosition { adxieDock_Left, adxieDock_Top, adxieDock_Right, adxieDock_Bottom }

    public delegate void ADXIEDocumentComplete2_EventHandler(object pDisp, string url, bool rootDocLoaded);
    public delegate void ADXIEDocumentComplete_EventHandler(object pDisp, string url);
    public delegate void ADXIEDownloadBegin_EventHandler();
    public delegate void ADXIEDownloadComplete_EventHandler();

    public class ADXIEBarModule : UserControl
    {
        // The component category by which the browser lists a horizontal explorer bar.
        private const string HorizontalBarCategory = "{00021494-0000-0000-C000-000000000046}";

        public ADXIEDockPosition DockPosition { get; set; }
        public bool HandleShortcuts { get; set; }
        public string HelpText { get; set; }
        public int MaxSize { get; set; }
        public string MenuText { get; set; }
        public int MinSize { get; set; }
        public string Title { get; set; }
        public string ToolButtonActiveIcon { get; set; }
        public object IEObj { get; set; }
        public object HTMLDocumentObj { get; set; }

        public event ADXIEDocumentComplete2_EventHandler DocumentComplete2;
        public event ADXIEDocumentComplete_EventHandler DocumentComplete;
        public event ADXIEDownloadBegin_EventHandler DownloadBegin;
        public event ADXIEDownloadComplete_EventHandler DownloadComplete;

        public virtual IContainer GetContainer()
        {
            return null;
        }

        public static void RegisterIEBarModuleInternal(Type t)
        {
            Registry.CurrentUser.CreateSubKey(ClassKey(t) + @"\Implemented Categories\" + HorizontalBarCategory).Close();
        }

        public static void UnregisterIEBarModuleInternal(Type t)
        {
            Registry.CurrentUser.DeleteSubKeyTree(ClassKey(t), false);
        }

        private static string ClassKey(Type t)
        {
            return @"Software\Classes\CLSID\" + t.GUID.ToString("B").ToUpperInvariant();
        }

        /// <summary>
        ///   Plays the events of a page load in the browser: document is the loaded page
        /// </summary>
        public void Navigate(string url, object document)
        {
            HTMLDocumentObj = document;
            DownloadBegin?.Invoke();
            DocumentComplete2?.Invoke(IEObj, url, true);
            DocumentComplete?.Invoke(IEObj, url);
            DownloadComplete?.Invoke();
        }
    }
}

namespace Interop.SHDocVw
{
    public interface WebBrowser
    {
    }
}
