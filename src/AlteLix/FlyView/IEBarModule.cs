/*
 * Hosts an Internet Explorer explorer bar, docked at the bottom and held at 20 pixels high, that
 * shows Options and About links. The static COM registration functions add and remove the bar from
 * the browser. When a download completes while the bar is visible, the handler passes the current
 * page, through the HTMLDocument property, to FlyViewLoader.Load. The IEApp and HTMLDocument
 * properties cast the host's objects to typed interfaces and return null when the cast fails.
 * Almost every handler swallows its exceptions, so a failure does not propagate out of the bar.
 */
using System;

using System.Runtime.InteropServices;
using AddinExpress.IE;

using mshtml;
using System.Diagnostics;
using System.Windows.Forms;
using System.ComponentModel;

namespace AlteLix.FlyView
{
    /// <summary>
    ///   ADD-IN EXPRESS IEBAR MODULE CLASS
    /// </summary>
    [Guid("EFDA94CE-B6A7-4D5C-98B2-38F01F0E172C"),
    ComVisible(true)]
    public class IEBarModule : AddinExpress.IE.ADXIEBarModule
    {
        private LinkLabel lblOptions;
        private LinkLabel lblAbout;
        /// <summary>
        /// Left null by InitializeComponent and created on first demand by GetContainer.
        /// </summary>
        private IContainer components;

        #region Add-in Express IE Bar Module  Code
        public IEBarModule()
            : base()
        {
            // Attaches the link and browser event handlers; without this call DownloadComplete
            // never reaches FlyViewLoader.
            InitializeComponent();
        }

        /// <summary>
        /// Any exception during setup propagates, so construction fails instead of leaving the
        /// bar partly built with some handlers unattached.
        /// </summary>
        private void InitializeComponent()
        {
            this.lblOptions = new System.Windows.Forms.LinkLabel();
            this.lblAbout = new System.Windows.Forms.LinkLabel();
            this.SuspendLayout();
            // 
            // lblOptions
            // 
            this.lblOptions.AutoSize = true;
            this.lblOptions.Location = new System.Drawing.Point(34, 1);
            this.lblOptions.Name = "lblOptions";
            this.lblOptions.Size = new System.Drawing.Size(43, 13);
            this.lblOptions.TabIndex = 0;
            this.lblOptions.TabStop = true;
            this.lblOptions.Text = "Options";
            this.lblOptions.LinkClicked += new System.Windows.Forms.LinkLabelLinkClickedEventHandler(this.lblOptions_LinkClicked);
            // 
            // lblAbout
            // 
            this.lblAbout.AutoSize = true;
            this.lblAbout.Location = new System.Drawing.Point(86, 1);
            this.lblAbout.Name = "lblAbout";
            this.lblAbout.Size = new System.Drawing.Size(35, 13);
            this.lblAbout.TabIndex = 1;
            this.lblAbout.TabStop = true;
            this.lblAbout.Text = "About";
            this.lblAbout.LinkClicked += new System.Windows.Forms.LinkLabelLinkClickedEventHandler(this.lblAbout_LinkClicked);
            // 
            // IEBarModule
            // 
            this.AccessibleName = "FlyView for SharePoint Explorer Bar";
            this.AutoScaleDimensions = new System.Drawing.SizeF(96F, 96F);
            this.BackColor = System.Drawing.Color.White;
            this.BackgroundImage = Icons.icon_16x16;
            this.BackgroundImageLayout = System.Windows.Forms.ImageLayout.None;
            this.Controls.Add(this.lblAbout);
            this.Controls.Add(this.lblOptions);
            this.DockPosition = AddinExpress.IE.ADXIEDockPosition.adxieDock_Bottom;
            this.HandleShortcuts = true;
            this.HelpText = "FlyView for SharePoint Explorer Bar";
            this.MaxSize = 20;
            this.MenuText = "FlyView for SharePoint Explorer Bar";
            this.MinSize = 20;
            this.Name = "IEBarModule";
            this.Size = new System.Drawing.Size(247, 20);
            this.Title = "FlyView for SharePoint Explorer Bar";
            this.ToolButtonActiveIcon = "Icons.toolBarButtonIcon";
            this.DocumentComplete2 += new AddinExpress.IE.ADXIEDocumentComplete2_EventHandler(this.IEBarModule_DocumentComplete2);
            this.DocumentComplete += new AddinExpress.IE.ADXIEDocumentComplete_EventHandler(this.IEBarModule_DocumentComplete);
            this.DownloadBegin += new AddinExpress.IE.ADXIEDownloadBegin_EventHandler(this.IEBarModule_DownloadBegin);
            this.DownloadComplete += new AddinExpress.IE.ADXIEDownloadComplete_EventHandler(this.IEBarModule_DownloadComplete);
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        /// <summary>
        ///   Add-in Express Explorer Bar Module Internal Container
        /// </summary>
        /// <returns>IContainer</returns>
        public override System.ComponentModel.IContainer GetContainer()
        {
            // Any exception while creating the container is swallowed, and null is returned
            // instead.
            try
            {
                // The first call builds the container, and later calls return that same instance.
                if (components == null)
                {
                    this.components = new System.ComponentModel.Container();
                }

                return components;
            }
            catch { }

            return null;
        }
        /// <summary>
        ///   Registers the explorer bar object
        /// </summary>
        [ComRegisterFunction()]
        public static void RegisterIEBarModule(Type t)
        {
            // Runs during COM registration of the assembly; a failure propagates, so
            // registration fails instead of appearing to succeed.
            ADXIEBarModule.RegisterIEBarModuleInternal(t);
        }
        /// <summary>
        ///   Unregisters the explorer bar object
        /// </summary>
        [ComUnregisterFunction()]
        public static void UnregisterIEBarModule(Type t)
        {
            // Unlike registration, a failure here is swallowed, so unregistering the assembly
            // still completes.
            try
            {
                ADXIEBarModule.UnregisterIEBarModuleInternal(t);
            }
            catch { }
        }
        /// <summary>
        ///   Provides an access to the current IE application object
        /// </summary>
        public Interop.SHDocVw.WebBrowser IEApp
        {
            get
            {
                try
                {
                    // "as" gives null instead of throwing when IEObj does not implement
                    // WebBrowser, so callers must check for null.
                    return (this.IEObj as Interop.SHDocVw.WebBrowser);
                }

                catch { }

                return null;

            }

        }
        /// <summary>
        ///   Provides an access to the current HTML document object
        /// </summary>
        public mshtml.HTMLDocument HTMLDocument
        {
            get
            {
                try
                {
                    // Casts to the mshtml.HTMLDocument interface declared in UnsafeMethods.cs; the
                    // result is null when HTMLDocumentObj is null or lacks that interface.
                    return (this.HTMLDocumentObj as mshtml.HTMLDocument);
                }


                catch { }

                return null;

            }
        }

        #endregion

        #region Event Handlers
        private void lblAbout_LinkClicked(object sender, LinkLabelLinkClickedEventArgs e)
        {
            try
            {
                // Opens the address with the system's default handler, and any failure to start it
                // is ignored.
                Process.Start("http://www.altelix.example");
            }
            catch { }
        }

        private void lblOptions_LinkClicked(object sender, LinkLabelLinkClickedEventArgs e)
        {
            try
            {
                // Passing this makes the bar the owner of the modal dialog, and using disposes the
                // form once the dialog closes.
                using (frmOptions f = new frmOptions())
                    f.ShowDialog(this);
            }
            catch { }
        }


        private void IEBarModule_DownloadComplete()
        {
            try
            {
                // Pages load only while the bar is shown, so hiding the bar stops FlyViewLoader
                // from running on later downloads.
                if (this.Visible)
                {
                    // A fresh loader runs for each download; HTMLDocument may be null here, and
                    // any exception from Load is swallowed.
                    new FlyViewLoader().Load(HTMLDocument);
                }
            }
            catch { }
        }

        private void IEBarModule_DownloadBegin()
        {
            try
            {
                if (this.Visible)
                {
                }
            }
            catch { }
        }

        private void IEBarModule_DocumentComplete2(object pDisp, string url, bool rootDocLoaded)
        {
        }

        private void IEBarModule_DocumentComplete(object pDisp, string url)
        {
            try
            {               
                if (this.Visible)
                {
                }
            }
            catch { }
        }
        #endregion

    }
}
