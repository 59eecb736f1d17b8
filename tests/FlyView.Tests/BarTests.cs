using System.Reflection;
using System.Windows.Forms;
using AlteLix.FlyView;
using HtmlAgilityPack;
using InternetExplorer;
using Microsoft.Win32;
using Xunit;

[assembly: CollectionBehavior(DisableTestParallelization = true)]

namespace FlyView.Tests
{
    public class BarTests
    {
        /// <summary>
        /// The first two links reach DispForm.aspx in different letter case, so both should get
        /// handlers. The NewForm link should get none.
        /// </summary>
        private const string AllItems = "<html><head><title>Tasks</title></head><body>"
            + "<a href=\"/Lists/Tasks/DispForm.aspx?ID=1\">One</a><a href=\"/Lists/Tasks/dispform.aspx?ID=2\">Two</a>"
            + "<a href=\"/Lists/Tasks/NewForm.aspx\">New</a></body></html>";

        // The bar in a shown browser window plays the given number of downloads of the page.
        private static HtmlNode Browse(bool barVisible, int downloads)
        {
            using (Browser browser = new Browser())
            {
                browser.Show();
                browser.Bar.Visible = barVisible;
                Page page = new Page(AllItems);
                // Every pass reuses the same Page, so a second download sees what the first one
                // added.
                for (int i = 0; i < downloads; i++)
                {
                    browser.Bar.Navigate("AllItems.html", page);
                }
                // A fresh parse of the markup gives a plain tree for XPath queries.
                HtmlAgilityPack.HtmlDocument result = new HtmlAgilityPack.HtmlDocument();
                result.LoadHtml(page.Html);
                return result.DocumentNode;
            }
        }

        [Fact]
        public void DownloadLoadsFlyViewIntoPage()
        {
            HtmlNode page = Browse(true, 1);
            Assert.StartsWith("/* FlyView */", page.SelectSingleNode("//head/style").InnerText);
            Assert.Contains("function flyViewShow(link,e)", page.SelectSingleNode("//head/script").InnerText);
            HtmlNodeCollection links = page.SelectNodes("//a");
            // Only links 0 and 1 are DispForm links. Link 2 is checked separately below.
            for (int i = 0; i < 2; i++)
            {
                Assert.Equal("flyViewShow(this,event)", links[i].GetAttributeValue("onmouseover", null));
                Assert.Equal("flyViewHide()", links[i].GetAttributeValue("onmouseout", null));
            }
            Assert.Null(links[2].Attributes["onmouseover"]);
            Assert.Null(links[2].Attributes["onmouseout"]);
        }

        [Fact]
        public void SecondDownloadAddsNothing()
        {
            HtmlNode page = Browse(true, 2);
            // The page has no script or style of its own. One of each means the second download
            // found the marker and added nothing.
            Assert.Single(page.SelectNodes("//script"));
            Assert.Single(page.SelectNodes("//style"));
        }

        [Fact]
        public void HiddenBarLeavesPage()
        {
            // A new Page over the same markup serializes the way an untouched page would, so any
            // edit shows up as a difference.
            Assert.Equal(new Page(AllItems).Html, Browse(false, 1).OuterHtml);
        }

        [Fact]
        public void RegisterThenUnregister()
        {
            // This is the form of ClassKey: the type's GUID in braces and in upper case.
            const string Key = @"Software\Classes\CLSID\{EFDA94CE-B6A7-4D5C-98B2-38F01F0E172C}";
            IEBarModule.RegisterIEBarModule(typeof(IEBarModule));
            using (RegistryKey category = Registry.CurrentUser.OpenSubKey(Key + @"\Implemented Categories\{00021494-0000-0000-C000-000000000046}"))
            {
                Assert.NotNull(category);
            }
            IEBarModule.UnregisterIEBarModule(typeof(IEBarModule));
            // Unregistering deletes the whole class key tree, not just the category.
            Assert.Null(Registry.CurrentUser.OpenSubKey(Key));
        }

        [Fact]
        public void OptionsLinkOpensDialogModally()
        {
            using (Browser browser = new Browser())
            {
                browser.Show();
                frmOptions options = null;
                bool modal = false;
                // The WinForms timer ticks on the UI thread. A modal dialog's message loop keeps
                // it ticking, so Tick can find the dialog, record Modal and click OK to end it.
                Timer timer = new Timer { Interval = 100 };
                timer.Tick += delegate
                {
                    foreach (Form form in Application.OpenForms)
                    {
                        if (form is frmOptions)
                        {
                            // Stopping first keeps later ticks from acting on a dialog that is
                            // already closing.
                            timer.Stop();
                            options = (frmOptions)form;
                            modal = options.Modal;
                            ((Button)options.AcceptButton).PerformClick();
                            return;
                        }
                    }
                };
                timer.Start();
                LinkLabel link = (LinkLabel)browser.Bar.Controls["lblOptions"];
                // OnLinkClicked is protected, so the test calls it through reflection to raise
                // LinkClicked without mouse input.
                typeof(LinkLabel).GetMethod("OnLinkClicked", BindingFlags.NonPublic | BindingFlags.Instance)
                    .Invoke(link, new object[] { new LinkLabelLinkClickedEventArgs(link.Links[0]) });
                Assert.True(modal);
                Assert.Equal(DialogResult.OK, options.DialogResult);
            }
        }
    }
}
