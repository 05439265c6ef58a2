/*
 * Runs the main window: a PAD list, a checkable site list and an embedded web browser, each with a
 * toolbar, menu and context menu that often share one handler. The constructor loads both lists
 * from files, publishes them through the static CSessionOption, and starts a one-shot timer that
 * re-selects the stored pad and site indices. Selection handlers keep padCurrentSelIndex and
 * siteCurrentSelIndex at -1 unless exactly one item is selected, and the edit commands depend on
 * that. Add, edit and delete commands write the lists back to disk immediately, and Dispose saves
 * both lists again before releasing components.
 */
using System;

namespace Chamki {
    public partial class ChamkiForm : System.Windows.Forms.Form {
        /// <summary>
        /// Counts site opens that go through siteListDoubleClick, including the Open menu. It is
        /// never reset, so its value picks which opens show the trial page instead of navigating.
        /// </summary>
        private int webOpenCount;
        /// <summary>
        /// Set when exactly one pad is selected and cleared otherwise. While it is set, every
        /// mouse-up on the PAD list moves focus into the loaded page.
        /// </summary>
        private bool needBrowserFocusing;
        private System.Windows.Forms.MenuStrip ChamkiMenu;
        private System.Windows.Forms.ToolStripMenuItem menuApplication;
        private System.Windows.Forms.ToolStripMenuItem menuVersionLicense;
        private System.Windows.Forms.ToolStripSeparator toolStripSeparator1;
        private System.Windows.Forms.ToolStripMenuItem menuClose;
        private System.Windows.Forms.ToolStripMenuItem menuPads;
        private System.Windows.Forms.ToolStripMenuItem menuPadAdd;
        private System.Windows.Forms.ToolStripMenuItem menuPadEdit;
        private System.Windows.Forms.ToolStripMenuItem menuPadDelete;
        private System.Windows.Forms.ToolStripMenuItem menuSites;
        private System.Windows.Forms.ToolStripMenuItem menuSiteImport;
        private System.Windows.Forms.ToolStripMenuItem menuSiteAdd;
        private System.Windows.Forms.ToolStripMenuItem menuSiteEdit;
        private System.Windows.Forms.ToolStripMenuItem menuSiteDelete;
        private System.Windows.Forms.ToolStripMenuItem menuSiteFind;
        private System.Windows.Forms.ToolStripSeparator toolStripSeparator3;
        private System.Windows.Forms.ToolStripSeparator toolStripSeparator2;
        private System.Windows.Forms.ToolStripMenuItem menuBrowser;
        private System.Windows.Forms.ToolStripMenuItem menuBrowserBack;
        private System.Windows.Forms.ToolStripMenuItem menuBrowserForward;
        private System.Windows.Forms.ToolStripMenuItem menuBrowserReconnect;
        private System.Windows.Forms.ToolStripMenuItem menuHelp;
        private System.Windows.Forms.ToolStripMenuItem menuHelpManual;
        private System.Windows.Forms.ToolStripMenuItem menuHelpSupport;
        private System.Windows.Forms.ToolStripSeparator toolStripSeparator4;
        private System.Windows.Forms.ToolStripMenuItem menuHelpHome;
        private System.Windows.Forms.ToolStripMenuItem menuHelpOrder;
        private System.Windows.Forms.StatusStrip ChamkiStatus;
        private System.Windows.Forms.ToolStripStatusLabel toolStripStatusLabel1;
        private System.Windows.Forms.ToolStripStatusLabel statusLabel;
        private System.Windows.Forms.SplitContainer splitContainer1;
        private System.Windows.Forms.SplitContainer splitContainer2;
        private System.Windows.Forms.ListView padList;
        private System.Windows.Forms.ListView siteList;
        private System.Windows.Forms.ColumnHeader columnHeader1;
        private System.Windows.Forms.ColumnHeader columnHeader2;
        private System.Windows.Forms.ToolStrip toolPadSection;
        private System.Windows.Forms.ToolStripLabel toolStripLabel1;
        private System.Windows.Forms.ToolStripButton toolPadAdd;
        private System.Windows.Forms.ToolStripButton toolPadEdit;
        private System.Windows.Forms.ToolStripButton toolPadDelete;
        private System.Windows.Forms.ToolStrip toolSiteSection;
        private System.Windows.Forms.ToolStripLabel toolStripLabel2;
        private System.Windows.Forms.ToolStripSeparator toolStripSeparator6;
        private System.Windows.Forms.ToolStripButton toolSiteAdd;
        private System.Windows.Forms.ToolStripButton toolSiteEdit;
        private System.Windows.Forms.ToolStripButton toolSiteDelete;
        private System.Windows.Forms.ToolStripSeparator toolStripSeparator7;
        private System.Windows.Forms.ToolStripButton toolSiteFind;
        private System.Windows.Forms.ToolStripSeparator toolStripSeparator5;
        private System.Windows.Forms.ToolStripLabel siteCount;
        private System.Windows.Forms.ToolStrip toolBrowserSection;
        private System.Windows.Forms.ToolStripButton toolBrowserBack;
        private System.Windows.Forms.ToolStripButton toolBrowserForward;
        private System.Windows.Forms.ToolStripButton toolBrowserReconnect;
        private System.Windows.Forms.ToolStripTextBox browserUrl;
        private System.Windows.Forms.WebBrowser webBrowser;
        private System.Windows.Forms.ToolStripMenuItem menuHelpSuggestion;
        private System.Windows.Forms.ContextMenuStrip contextMenuPad;
        private System.Windows.Forms.ToolStripMenuItem contextMenuAddPad;
        private System.Windows.Forms.ToolStripMenuItem contextMenuEditPad;
        private System.Windows.Forms.ToolStripMenuItem contextMenuDeletePad;
        private System.Windows.Forms.ContextMenuStrip contextMenuSite;
        private System.Windows.Forms.ToolStripMenuItem contextMenuImportSite;
        private System.Windows.Forms.ToolStripMenuItem contextMenuAddSite;
        private System.Windows.Forms.ToolStripMenuItem contextMenuEditSite;
        private System.Windows.Forms.ToolStripMenuItem contextMenuDeleteSite;
        private System.Windows.Forms.ToolStripSeparator toolStripSeparator8;
        private System.Windows.Forms.ToolStripSeparator toolStripSeparator9;
        private System.Windows.Forms.ToolStripMenuItem contextMenuFindSite;
        private System.Windows.Forms.ToolStripMenuItem menuSiteExport;
        private System.Windows.Forms.ToolStripSeparator toolStripSeparator10;
        private System.Windows.Forms.ToolStripMenuItem contextMenuExportSite;
        private System.Windows.Forms.ToolStripMenuItem menuSiteOpen;
        private System.Windows.Forms.ToolStripMenuItem menuSiteOpenInNewBrowser;
        /// <summary>
        /// Owns the two context menus, which are created with it, so disposing it in Dispose also
        /// releases them.
        /// </summary>
        private System.ComponentModel.IContainer components;
        private System.Windows.Forms.ToolStripSeparator toolStripSeparator11;
        private System.Windows.Forms.ToolStripMenuItem contextMenuOpenSite;
        private System.Windows.Forms.ToolStripMenuItem contextMenuOpenInNewBrowserSite;
        private System.Windows.Forms.ToolStripSeparator toolStripSeparator12;
        private System.Windows.Forms.ToolStripSeparator toolStripSeparator13;
        private System.Windows.Forms.ToolStripMenuItem menuSiteCopyToClipboard;
        private System.Windows.Forms.ToolStripMenuItem contextMenuCopyToClipboard;
        private System.Windows.Forms.ToolStripSeparator toolStripSeparator14;

		//=====================================================================
		// Methods
        //=====================================================================

        public ChamkiForm()
        {
            //
            // Required for Windows Form Designer support
            //
            InitializeComponent();

            //
            // Initialize static objects
            //
            CSessionOption.padList = this.padList;
            // Both lists go into static fields so the static timer handler can reach them. It has
            // no form instance, so this must happen before CreateTimer_RestoreWorkStauts runs.
            CSessionOption.siteList = this.siteList;
            // The counter starts at zero, so the trial-page schedule in siteListDoubleClick always
            // begins at its first stage on each launch.
            this.webOpenCount = 0;
            this.needBrowserFocusing = false;

            //
            // Read options
            //
            CFileIO fileIo = new CFileIO();
            // Fills padList from the option file. IsFirstTimeRunning later depends on this,
            // because it judges a first run by whether padList is still empty after this read.
            fileIo.ReadOption(this.padList, false);

            //
            // Initialize other settings
            //
            System.IO.Directory.CreateDirectory(CSessionOption.optionFolder);
            // The option folder is created first so this write, and the later list saves, have a
            // folder to write into.
            fileIo.WriteLineToFile(CSessionOption.excludedSiteList, "### Excluded Sites ###", false);
            // The site list is loaded before UpdateUiAll, so the count label and the enabled state
            // of Edit, Delete and Find reflect what was read.
            fileIo.ReadSiteList(this.siteList);
            // Runs after both lists are filled. At this point nothing is selected, so every Edit,
            // Delete and Open command starts out disabled.
            this.UpdateUiAll();

            //
            // When the application is running for the first time, show home page
            //
            if (this.IsFirstTimeRunning())
            {
                // Runs on every launch where the PAD list is empty after loading, not only the
                // very first one. It opens the welcome page in the embedded browser.
                this.ConnectTo("http://www.vendor.example/chamki/welcome.html", false);
            }

            // The timer fires after the constructor returns, once the form is showing. That lets
            // selecting and scrolling the stored items take effect on visible lists.
            CreateTimer_RestoreWorkStauts();
        }
        
        /// <summary>
        /// Designer-generated layout. splitContainer1 stacks the two lists above the browser, and
        /// splitContainer2 puts the PAD list on the left and the site list on the right. Menu,
        /// toolbar and context-menu items are wired to the cmd handlers, and several items share
        /// one handler. Edits here should be made with the designer so the resource image names
        /// stay in step.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(ChamkiForm));
            this.ChamkiMenu = new System.Windows.Forms.MenuStrip();
            this.menuApplication = new System.Windows.Forms.ToolStripMenuItem();
            this.menuVersionLicense = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripSeparator1 = new System.Windows.Forms.ToolStripSeparator();
            this.menuClose = new System.Windows.Forms.ToolStripMenuItem();
            this.menuPads = new System.Windows.Forms.ToolStripMenuItem();
            this.menuPadAdd = new System.Windows.Forms.ToolStripMenuItem();
            this.menuPadEdit = new System.Windows.Forms.ToolStripMenuItem();
            this.menuPadDelete = new System.Windows.Forms.ToolStripMenuItem();
            this.menuSites = new System.Windows.Forms.ToolStripMenuItem();
            this.menuSiteOpen = new System.Windows.Forms.ToolStripMenuItem();
            this.menuSiteOpenInNewBrowser = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripSeparator13 = new System.Windows.Forms.ToolStripSeparator();
            this.menuSiteCopyToClipboard = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripSeparator11 = new System.Windows.Forms.ToolStripSeparator();
            this.menuSiteAdd = new System.Windows.Forms.ToolStripMenuItem();
            this.menuSiteEdit = new System.Windows.Forms.ToolStripMenuItem();
            this.menuSiteDelete = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripSeparator2 = new System.Windows.Forms.ToolStripSeparator();
            this.menuSiteFind = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripSeparator3 = new System.Windows.Forms.ToolStripSeparator();
            this.menuSiteImport = new System.Windows.Forms.ToolStripMenuItem();
            this.menuSiteExport = new System.Windows.Forms.ToolStripMenuItem();
            this.menuBrowser = new System.Windows.Forms.ToolStripMenuItem();
            this.menuBrowserBack = new System.Windows.Forms.ToolStripMenuItem();
            this.menuBrowserForward = new System.Windows.Forms.ToolStripMenuItem();
            this.menuBrowserReconnect = new System.Windows.Forms.ToolStripMenuItem();
            this.menuHelp = new System.Windows.Forms.ToolStripMenuItem();
            this.menuHelpManual = new System.Windows.Forms.ToolStripMenuItem();
            this.menuHelpSupport = new System.Windows.Forms.ToolStripMenuItem();
            this.menuHelpOrder = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripSeparator4 = new System.Windows.Forms.ToolStripSeparator();
            this.menuHelpSuggestion = new System.Windows.Forms.ToolStripMenuItem();
            this.menuHelpHome = new System.Windows.Forms.ToolStripMenuItem();
            this.ChamkiStatus = new System.Windows.Forms.StatusStrip();
            this.toolStripStatusLabel1 = new System.Windows.Forms.ToolStripStatusLabel();
            this.statusLabel = new System.Windows.Forms.ToolStripStatusLabel();
            this.splitContainer1 = new System.Windows.Forms.SplitContainer();
            this.splitContainer2 = new System.Windows.Forms.SplitContainer();
            this.padList = new System.Windows.Forms.ListView();
            this.columnHeader1 = new System.Windows.Forms.ColumnHeader();
            this.contextMenuPad = new System.Windows.Forms.ContextMenuStrip(this.components);
            this.contextMenuAddPad = new System.Windows.Forms.ToolStripMenuItem();
            this.contextMenuEditPad = new System.Windows.Forms.ToolStripMenuItem();
            this.contextMenuDeletePad = new System.Windows.Forms.ToolStripMenuItem();
            this.toolPadSection = new System.Windows.Forms.ToolStrip();
            this.toolStripLabel1 = new System.Windows.Forms.ToolStripLabel();
            this.toolStripSeparator10 = new System.Windows.Forms.ToolStripSeparator();
            this.toolPadAdd = new System.Windows.Forms.ToolStripButton();
            this.toolPadEdit = new System.Windows.Forms.ToolStripButton();
            this.toolPadDelete = new System.Windows.Forms.ToolStripButton();
            this.siteList = new System.Windows.Forms.ListView();
            this.columnHeader2 = new System.Windows.Forms.ColumnHeader();
            this.contextMenuSite = new System.Windows.Forms.ContextMenuStrip(this.components);
            this.contextMenuOpenSite = new System.Windows.Forms.ToolStripMenuItem();
            this.contextMenuOpenInNewBrowserSite = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripSeparator12 = new System.Windows.Forms.ToolStripSeparator();
            this.contextMenuCopyToClipboard = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripSeparator14 = new System.Windows.Forms.ToolStripSeparator();
            this.contextMenuAddSite = new System.Windows.Forms.ToolStripMenuItem();
            this.contextMenuEditSite = new System.Windows.Forms.ToolStripMenuItem();
            this.contextMenuDeleteSite = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripSeparator9 = new System.Windows.Forms.ToolStripSeparator();
            this.contextMenuFindSite = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripSeparator8 = new System.Windows.Forms.ToolStripSeparator();
            this.contextMenuImportSite = new System.Windows.Forms.ToolStripMenuItem();
            this.contextMenuExportSite = new System.Windows.Forms.ToolStripMenuItem();
            this.toolSiteSection = new System.Windows.Forms.ToolStrip();
            this.toolStripLabel2 = new System.Windows.Forms.ToolStripLabel();
            this.toolStripSeparator6 = new System.Windows.Forms.ToolStripSeparator();
            this.toolSiteAdd = new System.Windows.Forms.ToolStripButton();
            this.toolSiteEdit = new System.Windows.Forms.ToolStripButton();
            this.toolSiteDelete = new System.Windows.Forms.ToolStripButton();
            this.toolStripSeparator7 = new System.Windows.Forms.ToolStripSeparator();
            this.toolSiteFind = new System.Windows.Forms.ToolStripButton();
            this.toolStripSeparator5 = new System.Windows.Forms.ToolStripSeparator();
            this.siteCount = new System.Windows.Forms.ToolStripLabel();
            this.webBrowser = new System.Windows.Forms.WebBrowser();
            this.toolBrowserSection = new System.Windows.Forms.ToolStrip();
            this.toolBrowserBack = new System.Windows.Forms.ToolStripButton();
            this.toolBrowserForward = new System.Windows.Forms.ToolStripButton();
            this.toolBrowserReconnect = new System.Windows.Forms.ToolStripButton();
            this.browserUrl = new System.Windows.Forms.ToolStripTextBox();
            this.ChamkiMenu.SuspendLayout();
            this.ChamkiStatus.SuspendLayout();
            this.splitContainer1.Panel1.SuspendLayout();
            this.splitContainer1.Panel2.SuspendLayout();
            this.splitContainer1.SuspendLayout();
            this.splitContainer2.Panel1.SuspendLayout();
            this.splitContainer2.Panel2.SuspendLayout();
            this.splitContainer2.SuspendLayout();
            this.contextMenuPad.SuspendLayout();
            this.toolPadSection.SuspendLayout();
            this.contextMenuSite.SuspendLayout();
            this.toolSiteSection.SuspendLayout();
            this.toolBrowserSection.SuspendLayout();
            this.SuspendLayout();
            // 
            // ChamkiMenu
            // 
            this.ChamkiMenu.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.ChamkiMenu.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.menuApplication,
            this.menuPads,
            this.menuSites,
            this.menuBrowser,
            this.menuHelp});
            this.ChamkiMenu.Location = new System.Drawing.Point(0, 0);
            this.ChamkiMenu.Name = "ChamkiMenu";
            this.ChamkiMenu.Size = new System.Drawing.Size(766, 24);
            this.ChamkiMenu.TabIndex = 0;
            this.ChamkiMenu.Text = "ChamkiMenu";
            // 
            // menuApplication
            // 
            this.menuApplication.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.menuVersionLicense,
            this.toolStripSeparator1,
            this.menuClose});
            this.menuApplication.Name = "menuApplication";
            this.menuApplication.Size = new System.Drawing.Size(71, 20);
            this.menuApplication.Text = "&Application";
            // 
            // menuVersionLicense
            // 
            this.menuVersionLicense.Image = ((System.Drawing.Image)(resources.GetObject("menuVersionLicense.Image")));
            this.menuVersionLicense.Name = "menuVersionLicense";
            this.menuVersionLicense.ShortcutKeys = System.Windows.Forms.Keys.F1;
            this.menuVersionLicense.Size = new System.Drawing.Size(199, 22);
            this.menuVersionLicense.Text = "&Version Information...";
            this.menuVersionLicense.Click += new System.EventHandler(this.cmdVersionAndLicense);
            // 
            // toolStripSeparator1
            // 
            this.toolStripSeparator1.Name = "toolStripSeparator1";
            this.toolStripSeparator1.Size = new System.Drawing.Size(196, 6);
            // 
            // menuClose
            // 
            this.menuClose.Name = "menuClose";
            this.menuClose.ShortcutKeys = ((System.Windows.Forms.Keys)((System.Windows.Forms.Keys.F4 | System.Windows.Forms.Keys.Alt)));
            this.menuClose.Size = new System.Drawing.Size(199, 22);
            this.menuClose.Text = "&Close";
            this.menuClose.Click += new System.EventHandler(this.cmdClose);
            // 
            // menuPads
            // 
            this.menuPads.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.menuPadAdd,
            this.menuPadEdit,
            this.menuPadDelete});
            this.menuPads.Name = "menuPads";
            this.menuPads.Size = new System.Drawing.Size(58, 20);
            this.menuPads.Text = "&PAD List";
            // 
            // menuPadAdd
            // 
            this.menuPadAdd.Image = ((System.Drawing.Image)(resources.GetObject("menuPadAdd.Image")));
            this.menuPadAdd.Name = "menuPadAdd";
            this.menuPadAdd.Size = new System.Drawing.Size(117, 22);
            this.menuPadAdd.Text = "&Add...";
            this.menuPadAdd.Click += new System.EventHandler(this.cmdAddPad);
            // 
            // menuPadEdit
            // 
            this.menuPadEdit.Image = ((System.Drawing.Image)(resources.GetObject("menuPadEdit.Image")));
            this.menuPadEdit.Name = "menuPadEdit";
            this.menuPadEdit.Size = new System.Drawing.Size(117, 22);
            this.menuPadEdit.Text = "&Edit...";
            this.menuPadEdit.Click += new System.EventHandler(this.cmdEditPad);
            // 
            // menuPadDelete
            // 
            this.menuPadDelete.Image = ((System.Drawing.Image)(resources.GetObject("menuPadDelete.Image")));
            this.menuPadDelete.Name = "menuPadDelete";
            this.menuPadDelete.Size = new System.Drawing.Size(117, 22);
            this.menuPadDelete.Text = "&Delete...";
            this.menuPadDelete.Click += new System.EventHandler(this.cmdDeletePad);
            // 
            // menuSites
            // 
            this.menuSites.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.menuSiteOpen,
            this.menuSiteOpenInNewBrowser,
            this.toolStripSeparator13,
            this.menuSiteCopyToClipboard,
            this.toolStripSeparator11,
            this.menuSiteAdd,
            this.menuSiteEdit,
            this.menuSiteDelete,
            this.toolStripSeparator2,
            this.menuSiteFind,
            this.toolStripSeparator3,
            this.menuSiteImport,
            this.menuSiteExport});
            this.menuSites.Name = "menuSites";
            this.menuSites.Size = new System.Drawing.Size(56, 20);
            this.menuSites.Text = "&Site List";
            // 
            // menuSiteOpen
            // 
            this.menuSiteOpen.Name = "menuSiteOpen";
            this.menuSiteOpen.ShortcutKeyDisplayString = "DlbClk";
            this.menuSiteOpen.Size = new System.Drawing.Size(187, 22);
            this.menuSiteOpen.Text = "&Open";
            this.menuSiteOpen.Click += new System.EventHandler(this.cmdOpenSite);
            // 
            // menuSiteOpenInNewBrowser
            // 
            this.menuSiteOpenInNewBrowser.Name = "menuSiteOpenInNewBrowser";
            this.menuSiteOpenInNewBrowser.Size = new System.Drawing.Size(187, 22);
            this.menuSiteOpenInNewBrowser.Text = "Open in &New Window";
            this.menuSiteOpenInNewBrowser.Click += new System.EventHandler(this.cmdOpenInNewBrowserSite);
            // 
            // toolStripSeparator13
            // 
            this.toolStripSeparator13.Name = "toolStripSeparator13";
            this.toolStripSeparator13.Size = new System.Drawing.Size(184, 6);
            // 
            // menuSiteCopyToClipboard
            // 
            this.menuSiteCopyToClipboard.Image = ((System.Drawing.Image)(resources.GetObject("menuSiteCopyToClipboard.Image")));
            this.menuSiteCopyToClipboard.Name = "menuSiteCopyToClipboard";
            this.menuSiteCopyToClipboard.Size = new System.Drawing.Size(187, 22);
            this.menuSiteCopyToClipboard.Text = "&Copy to Clipboard";
            this.menuSiteCopyToClipboard.Click += new System.EventHandler(this.cmdSiteCopyToClipboard);
            // 
            // toolStripSeparator11
            // 
            this.toolStripSeparator11.Name = "toolStripSeparator11";
            this.toolStripSeparator11.Size = new System.Drawing.Size(184, 6);
            // 
            // menuSiteAdd
            // 
            this.menuSiteAdd.Image = ((System.Drawing.Image)(resources.GetObject("menuSiteAdd.Image")));
            this.menuSiteAdd.Name = "menuSiteAdd";
            this.menuSiteAdd.Size = new System.Drawing.Size(187, 22);
            this.menuSiteAdd.Text = "&Add...";
            this.menuSiteAdd.Click += new System.EventHandler(this.cmdAddSite);
            // 
            // menuSiteEdit
            // 
            this.menuSiteEdit.Image = ((System.Drawing.Image)(resources.GetObject("menuSiteEdit.Image")));
            this.menuSiteEdit.Name = "menuSiteEdit";
            this.menuSiteEdit.Size = new System.Drawing.Size(187, 22);
            this.menuSiteEdit.Text = "&Edit..";
            this.menuSiteEdit.Click += new System.EventHandler(this.cmdEditSite);
            // 
            // menuSiteDelete
            // 
            this.menuSiteDelete.Image = ((System.Drawing.Image)(resources.GetObject("menuSiteDelete.Image")));
            this.menuSiteDelete.Name = "menuSiteDelete";
            this.menuSiteDelete.Size = new System.Drawing.Size(187, 22);
            this.menuSiteDelete.Text = "&Delete...";
            this.menuSiteDelete.Click += new System.EventHandler(this.cmdDeleteSite);
            // 
            // toolStripSeparator2
            // 
            this.toolStripSeparator2.Name = "toolStripSeparator2";
            this.toolStripSeparator2.Size = new System.Drawing.Size(184, 6);
            // 
            // menuSiteFind
            // 
            this.menuSiteFind.Image = ((System.Drawing.Image)(resources.GetObject("menuSiteFind.Image")));
            this.menuSiteFind.Name = "menuSiteFind";
            this.menuSiteFind.ShortcutKeys = ((System.Windows.Forms.Keys)((System.Windows.Forms.Keys.Control | System.Windows.Forms.Keys.F)));
            this.menuSiteFind.Size = new System.Drawing.Size(187, 22);
            this.menuSiteFind.Text = "&Find...";
            this.menuSiteFind.Click += new System.EventHandler(this.cmdFindSite);
            // 
            // toolStripSeparator3
            // 
            this.toolStripSeparator3.Name = "toolStripSeparator3";
            this.toolStripSeparator3.Size = new System.Drawing.Size(184, 6);
            // 
            // menuSiteImport
            // 
            this.menuSiteImport.Image = ((System.Drawing.Image)(resources.GetObject("menuSiteImport.Image")));
            this.menuSiteImport.Name = "menuSiteImport";
            this.menuSiteImport.Size = new System.Drawing.Size(187, 22);
            this.menuSiteImport.Text = "&Import from Text File...";
            this.menuSiteImport.Click += new System.EventHandler(this.cmdImportSite);
            // 
            // menuSiteExport
            // 
            this.menuSiteExport.Image = ((System.Drawing.Image)(resources.GetObject("menuSiteExport.Image")));
            this.menuSiteExport.Name = "menuSiteExport";
            this.menuSiteExport.Size = new System.Drawing.Size(187, 22);
            this.menuSiteExport.Text = "E&xport to Text File...";
            this.menuSiteExport.Click += new System.EventHandler(this.cmdExportSite);
            // 
            // menuBrowser
            // 
            this.menuBrowser.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.menuBrowserBack,
            this.menuBrowserForward,
            this.menuBrowserReconnect});
            this.menuBrowser.Name = "menuBrowser";
            this.menuBrowser.Size = new System.Drawing.Size(58, 20);
            this.menuBrowser.Text = "&Browser";
            // 
            // menuBrowserBack
            // 
            this.menuBrowserBack.Image = ((System.Drawing.Image)(resources.GetObject("menuBrowserBack.Image")));
            this.menuBrowserBack.Name = "menuBrowserBack";
            this.menuBrowserBack.Size = new System.Drawing.Size(130, 22);
            this.menuBrowserBack.Text = "Go &Back";
            this.menuBrowserBack.Click += new System.EventHandler(this.cmdBackBrowser);
            // 
            // menuBrowserForward
            // 
            this.menuBrowserForward.Image = ((System.Drawing.Image)(resources.GetObject("menuBrowserForward.Image")));
            this.menuBrowserForward.Name = "menuBrowserForward";
            this.menuBrowserForward.Size = new System.Drawing.Size(130, 22);
            this.menuBrowserForward.Text = "Go &Forward";
            this.menuBrowserForward.Click += new System.EventHandler(this.cmdForwardBrowser);
            // 
            // menuBrowserReconnect
            // 
            this.menuBrowserReconnect.Image = ((System.Drawing.Image)(resources.GetObject("menuBrowserReconnect.Image")));
            this.menuBrowserReconnect.Name = "menuBrowserReconnect";
            this.menuBrowserReconnect.Size = new System.Drawing.Size(130, 22);
            this.menuBrowserReconnect.Text = "&Reconnect";
            this.menuBrowserReconnect.Click += new System.EventHandler(this.cmdReconnectBrowser);
            // 
            // menuHelp
            // 
            this.menuHelp.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.menuHelpManual,
            this.menuHelpSupport,
            this.menuHelpOrder,
            this.toolStripSeparator4,
            this.menuHelpSuggestion,
            this.menuHelpHome});
            this.menuHelp.Name = "menuHelp";
            this.menuHelp.Size = new System.Drawing.Size(40, 20);
            this.menuHelp.Text = "&Help";
            // 
            // menuHelpManual
            // 
            this.menuHelpManual.Name = "menuHelpManual";
            this.menuHelpManual.Size = new System.Drawing.Size(175, 22);
            this.menuHelpManual.Text = "On-line &Manual";
            this.menuHelpManual.Click += new System.EventHandler(this.cmdManualHelp);
            // 
            // menuHelpSupport
            // 
            this.menuHelpSupport.Name = "menuHelpSupport";
            this.menuHelpSupport.Size = new System.Drawing.Size(175, 22);
            this.menuHelpSupport.Text = "On-line &Support";
            this.menuHelpSupport.Click += new System.EventHandler(this.cmdSupportHelp);
            // 
            // menuHelpOrder
            // 
            this.menuHelpOrder.Name = "menuHelpOrder";
            this.menuHelpOrder.Size = new System.Drawing.Size(175, 22);
            this.menuHelpOrder.Text = "&Ordering Information";
            this.menuHelpOrder.Click += new System.EventHandler(this.cmdOrderHelp);
            // 
            // toolStripSeparator4
            // 
            this.toolStripSeparator4.Name = "toolStripSeparator4";
            this.toolStripSeparator4.Size = new System.Drawing.Size(172, 6);
            // 
            // menuHelpSuggestion
            // 
            this.menuHelpSuggestion.Name = "menuHelpSuggestion";
            this.menuHelpSuggestion.Size = new System.Drawing.Size(175, 22);
            this.menuHelpSuggestion.Text = "Send Su&ggestions";
            this.menuHelpSuggestion.Click += new System.EventHandler(this.menuHelpSuggestion_Click);
            // 
            // menuHelpHome
            // 
            this.menuHelpHome.Name = "menuHelpHome";
            this.menuHelpHome.Size = new System.Drawing.Size(175, 22);
            this.menuHelpHome.Text = "Chamki &Home";
            this.menuHelpHome.Click += new System.EventHandler(this.cmdHomeHelp);
            // 
            // ChamkiStatus
            // 
            this.ChamkiStatus.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.ChamkiStatus.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.toolStripStatusLabel1,
            this.statusLabel});
            this.ChamkiStatus.Location = new System.Drawing.Point(0, 495);
            this.ChamkiStatus.Name = "ChamkiStatus";
            this.ChamkiStatus.RenderMode = System.Windows.Forms.ToolStripRenderMode.ManagerRenderMode;
            this.ChamkiStatus.Size = new System.Drawing.Size(766, 22);
            this.ChamkiStatus.TabIndex = 1;
            this.ChamkiStatus.Text = "ChamkiStatus";
            // 
            // toolStripStatusLabel1
            // 
            this.toolStripStatusLabel1.Name = "toolStripStatusLabel1";
            this.toolStripStatusLabel1.Size = new System.Drawing.Size(0, 17);
            // 
            // statusLabel
            // 
            this.statusLabel.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.statusLabel.Name = "statusLabel";
            this.statusLabel.Size = new System.Drawing.Size(38, 17);
            this.statusLabel.Text = "Ready";
            // 
            // splitContainer1
            // 
            this.splitContainer1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.splitContainer1.Location = new System.Drawing.Point(0, 24);
            this.splitContainer1.Name = "splitContainer1";
            this.splitContainer1.Orientation = System.Windows.Forms.Orientation.Horizontal;
            // 
            // splitContainer1.Panel1
            // 
            this.splitContainer1.Panel1.Controls.Add(this.splitContainer2);
            // 
            // splitContainer1.Panel2
            // 
            this.splitContainer1.Panel2.Controls.Add(this.webBrowser);
            this.splitContainer1.Panel2.Controls.Add(this.toolBrowserSection);
            this.splitContainer1.Size = new System.Drawing.Size(766, 471);
            this.splitContainer1.SplitterDistance = 161;
            this.splitContainer1.TabIndex = 2;
            // 
            // splitContainer2
            // 
            this.splitContainer2.Dock = System.Windows.Forms.DockStyle.Fill;
            this.splitContainer2.Location = new System.Drawing.Point(0, 0);
            this.splitContainer2.Name = "splitContainer2";
            // 
            // splitContainer2.Panel1
            // 
            this.splitContainer2.Panel1.Controls.Add(this.padList);
            this.splitContainer2.Panel1.Controls.Add(this.toolPadSection);
            this.splitContainer2.Panel1.SizeChanged += new System.EventHandler(this.eventPadSizeChanged);
            // 
            // splitContainer2.Panel2
            // 
            this.splitContainer2.Panel2.Controls.Add(this.siteList);
            this.splitContainer2.Panel2.Controls.Add(this.toolSiteSection);
            this.splitContainer2.Size = new System.Drawing.Size(766, 161);
            this.splitContainer2.SplitterDistance = 279;
            this.splitContainer2.TabIndex = 0;
            // 
            // padList
            // 
            this.padList.Columns.AddRange(new System.Windows.Forms.ColumnHeader[] {
            this.columnHeader1});
            this.padList.ContextMenuStrip = this.contextMenuPad;
            this.padList.Dock = System.Windows.Forms.DockStyle.Fill;
            this.padList.FullRowSelect = true;
            this.padList.HeaderStyle = System.Windows.Forms.ColumnHeaderStyle.None;
            this.padList.HideSelection = false;
            this.padList.Location = new System.Drawing.Point(0, 25);
            this.padList.Name = "padList";
            this.padList.Size = new System.Drawing.Size(279, 136);
            this.padList.TabIndex = 1;
            this.padList.UseCompatibleStateImageBehavior = false;
            this.padList.View = System.Windows.Forms.View.Details;
            this.padList.DoubleClick += new System.EventHandler(this.padListDoubleClick);
            this.padList.SelectedIndexChanged += new System.EventHandler(this.padListSelectedIndexChanged);
            this.padList.MouseUp += new System.Windows.Forms.MouseEventHandler(this.padListMouseUp);
            // 
            // columnHeader1
            // 
            this.columnHeader1.Width = 269;
            // 
            // contextMenuPad
            // 
            this.contextMenuPad.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.contextMenuPad.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.contextMenuAddPad,
            this.contextMenuEditPad,
            this.contextMenuDeletePad});
            this.contextMenuPad.Name = "contextMenuPad";
            this.contextMenuPad.Size = new System.Drawing.Size(118, 70);
            // 
            // contextMenuAddPad
            // 
            this.contextMenuAddPad.Image = ((System.Drawing.Image)(resources.GetObject("contextMenuAddPad.Image")));
            this.contextMenuAddPad.Name = "contextMenuAddPad";
            this.contextMenuAddPad.Size = new System.Drawing.Size(117, 22);
            this.contextMenuAddPad.Text = "&Add...";
            this.contextMenuAddPad.Click += new System.EventHandler(this.contextMenuAddPad_Click_1);
            // 
            // contextMenuEditPad
            // 
            this.contextMenuEditPad.Image = ((System.Drawing.Image)(resources.GetObject("contextMenuEditPad.Image")));
            this.contextMenuEditPad.Name = "contextMenuEditPad";
            this.contextMenuEditPad.Size = new System.Drawing.Size(117, 22);
            this.contextMenuEditPad.Text = "&Edit...";
            this.contextMenuEditPad.Click += new System.EventHandler(this.contextMenuEditPad_Click);
            // 
            // contextMenuDeletePad
            // 
            this.contextMenuDeletePad.Image = ((System.Drawing.Image)(resources.GetObject("contextMenuDeletePad.Image")));
            this.contextMenuDeletePad.Name = "contextMenuDeletePad";
            this.contextMenuDeletePad.Size = new System.Drawing.Size(117, 22);
            this.contextMenuDeletePad.Text = "&Delete...";
            this.contextMenuDeletePad.Click += new System.EventHandler(this.contextMenuDeletePad_Click);
            // 
            // toolPadSection
            // 
            this.toolPadSection.BackgroundImageLayout = System.Windows.Forms.ImageLayout.None;
            this.toolPadSection.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.toolPadSection.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.toolStripLabel1,
            this.toolStripSeparator10,
            this.toolPadAdd,
            this.toolPadEdit,
            this.toolPadDelete});
            this.toolPadSection.Location = new System.Drawing.Point(0, 0);
            this.toolPadSection.Name = "toolPadSection";
            this.toolPadSection.Size = new System.Drawing.Size(279, 25);
            this.toolPadSection.TabIndex = 0;
            this.toolPadSection.Text = "toolPadSection";
            // 
            // toolStripLabel1
            // 
            this.toolStripLabel1.Name = "toolStripLabel1";
            this.toolStripLabel1.Size = new System.Drawing.Size(52, 22);
            this.toolStripLabel1.Text = " PAD List ";
            // 
            // toolStripSeparator10
            // 
            this.toolStripSeparator10.Name = "toolStripSeparator10";
            this.toolStripSeparator10.Size = new System.Drawing.Size(6, 25);
            // 
            // toolPadAdd
            // 
            this.toolPadAdd.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.toolPadAdd.Image = ((System.Drawing.Image)(resources.GetObject("toolPadAdd.Image")));
            this.toolPadAdd.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.toolPadAdd.Name = "toolPadAdd";
            this.toolPadAdd.Size = new System.Drawing.Size(23, 22);
            this.toolPadAdd.Text = "Add..";
            this.toolPadAdd.Click += new System.EventHandler(this.cmdAddPad);
            // 
            // toolPadEdit
            // 
            this.toolPadEdit.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.toolPadEdit.Image = ((System.Drawing.Image)(resources.GetObject("toolPadEdit.Image")));
            this.toolPadEdit.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.toolPadEdit.Name = "toolPadEdit";
            this.toolPadEdit.Size = new System.Drawing.Size(23, 22);
            this.toolPadEdit.Text = "Edit..";
            this.toolPadEdit.Click += new System.EventHandler(this.cmdEditPad);
            // 
            // toolPadDelete
            // 
            this.toolPadDelete.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.toolPadDelete.Image = ((System.Drawing.Image)(resources.GetObject("toolPadDelete.Image")));
            this.toolPadDelete.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.toolPadDelete.Name = "toolPadDelete";
            this.toolPadDelete.Size = new System.Drawing.Size(23, 22);
            this.toolPadDelete.Text = "Delete..";
            this.toolPadDelete.Click += new System.EventHandler(this.cmdDeletePad);
            // 
            // siteList
            // 
            this.siteList.CheckBoxes = true;
            this.siteList.Columns.AddRange(new System.Windows.Forms.ColumnHeader[] {
            this.columnHeader2});
            this.siteList.ContextMenuStrip = this.contextMenuSite;
            this.siteList.Dock = System.Windows.Forms.DockStyle.Fill;
            this.siteList.FullRowSelect = true;
            this.siteList.HeaderStyle = System.Windows.Forms.ColumnHeaderStyle.None;
            this.siteList.HideSelection = false;
            this.siteList.Location = new System.Drawing.Point(0, 25);
            this.siteList.Name = "siteList";
            this.siteList.Size = new System.Drawing.Size(483, 136);
            this.siteList.TabIndex = 1;
            this.siteList.UseCompatibleStateImageBehavior = false;
            this.siteList.View = System.Windows.Forms.View.Details;
            this.siteList.ItemChecked += new System.Windows.Forms.ItemCheckedEventHandler(this.eventSiteItemChecked);
            this.siteList.DoubleClick += new System.EventHandler(this.siteListDoubleClick);
            this.siteList.SelectedIndexChanged += new System.EventHandler(this.siteListSelectedIndexChanged);
            this.siteList.SizeChanged += new System.EventHandler(this.eventSiteSizeChanged);
            // 
            // columnHeader2
            // 
            this.columnHeader2.Text = "Site List";
            this.columnHeader2.Width = 460;
            // 
            // contextMenuSite
            // 
            this.contextMenuSite.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.contextMenuSite.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.contextMenuOpenSite,
            this.contextMenuOpenInNewBrowserSite,
            this.toolStripSeparator12,
            this.contextMenuCopyToClipboard,
            this.toolStripSeparator14,
            this.contextMenuAddSite,
            this.contextMenuEditSite,
            this.contextMenuDeleteSite,
            this.toolStripSeparator9,
            this.contextMenuFindSite,
            this.toolStripSeparator8,
            this.contextMenuImportSite,
            this.contextMenuExportSite});
            this.contextMenuSite.Name = "contextMenuSite";
            this.contextMenuSite.Size = new System.Drawing.Size(188, 226);
            // 
            // contextMenuOpenSite
            // 
            this.contextMenuOpenSite.Name = "contextMenuOpenSite";
            this.contextMenuOpenSite.Size = new System.Drawing.Size(187, 22);
            this.contextMenuOpenSite.Text = "&Open";
            this.contextMenuOpenSite.Click += new System.EventHandler(this.contextMenuOpenSite_Click);
            // 
            // contextMenuOpenInNewBrowserSite
            // 
            this.contextMenuOpenInNewBrowserSite.Name = "contextMenuOpenInNewBrowserSite";
            this.contextMenuOpenInNewBrowserSite.Size = new System.Drawing.Size(187, 22);
            this.contextMenuOpenInNewBrowserSite.Text = "Open in &New Window";
            this.contextMenuOpenInNewBrowserSite.Click += new System.EventHandler(this.contextMenuOpenInNewBrowserSite_Click);
            // 
            // toolStripSeparator12
            // 
            this.toolStripSeparator12.Name = "toolStripSeparator12";
            this.toolStripSeparator12.Size = new System.Drawing.Size(184, 6);
            // 
            // contextMenuCopyToClipboard
            // 
            this.contextMenuCopyToClipboard.Image = ((System.Drawing.Image)(resources.GetObject("contextMenuCopyToClipboard.Image")));
            this.contextMenuCopyToClipboard.Name = "contextMenuCopyToClipboard";
            this.contextMenuCopyToClipboard.Size = new System.Drawing.Size(187, 22);
            this.contextMenuCopyToClipboard.Text = "&Copy to Clipboard";
            this.contextMenuCopyToClipboard.Click += new System.EventHandler(this.cmdSiteCopyToClipboard);
            // 
            // toolStripSeparator14
            // 
            this.toolStripSeparator14.Name = "toolStripSeparator14";
            this.toolStripSeparator14.Size = new System.Drawing.Size(184, 6);
            // 
            // contextMenuAddSite
            // 
            this.contextMenuAddSite.Image = ((System.Drawing.Image)(resources.GetObject("contextMenuAddSite.Image")));
            this.contextMenuAddSite.Name = "contextMenuAddSite";
            this.contextMenuAddSite.Size = new System.Drawing.Size(187, 22);
            this.contextMenuAddSite.Text = "&Add...";
            this.contextMenuAddSite.Click += new System.EventHandler(this.addToolStripMenuItem_Click);
            // 
            // contextMenuEditSite
            // 
            this.contextMenuEditSite.Image = ((System.Drawing.Image)(resources.GetObject("contextMenuEditSite.Image")));
            this.contextMenuEditSite.Name = "contextMenuEditSite";
            this.contextMenuEditSite.Size = new System.Drawing.Size(187, 22);
            this.contextMenuEditSite.Text = "&Edit...";
            this.contextMenuEditSite.Click += new System.EventHandler(this.editToolStripMenuItem_Click);
            // 
            // contextMenuDeleteSite
            // 
            this.contextMenuDeleteSite.Image = ((System.Drawing.Image)(resources.GetObject("contextMenuDeleteSite.Image")));
            this.contextMenuDeleteSite.Name = "contextMenuDeleteSite";
            this.contextMenuDeleteSite.Size = new System.Drawing.Size(187, 22);
            this.contextMenuDeleteSite.Text = "&Delete...";
            this.contextMenuDeleteSite.Click += new System.EventHandler(this.deleteToolStripMenuItem_Click);
            // 
            // toolStripSeparator9
            // 
            this.toolStripSeparator9.Name = "toolStripSeparator9";
            this.toolStripSeparator9.Size = new System.Drawing.Size(184, 6);
            // 
            // contextMenuFindSite
            // 
            this.contextMenuFindSite.Image = ((System.Drawing.Image)(resources.GetObject("contextMenuFindSite.Image")));
            this.contextMenuFindSite.Name = "contextMenuFindSite";
            this.contextMenuFindSite.Size = new System.Drawing.Size(187, 22);
            this.contextMenuFindSite.Text = "&Find...";
            this.contextMenuFindSite.Click += new System.EventHandler(this.findToolStripMenuItem_Click);
            // 
            // toolStripSeparator8
            // 
            this.toolStripSeparator8.Name = "toolStripSeparator8";
            this.toolStripSeparator8.Size = new System.Drawing.Size(184, 6);
            // 
            // contextMenuImportSite
            // 
            this.contextMenuImportSite.Image = ((System.Drawing.Image)(resources.GetObject("contextMenuImportSite.Image")));
            this.contextMenuImportSite.Name = "contextMenuImportSite";
            this.contextMenuImportSite.Size = new System.Drawing.Size(187, 22);
            this.contextMenuImportSite.Text = "&Import from Text File...";
            this.contextMenuImportSite.Click += new System.EventHandler(this.importToolStripMenuItem_Click);
            // 
            // contextMenuExportSite
            // 
            this.contextMenuExportSite.Image = ((System.Drawing.Image)(resources.GetObject("contextMenuExportSite.Image")));
            this.contextMenuExportSite.Name = "contextMenuExportSite";
            this.contextMenuExportSite.Size = new System.Drawing.Size(187, 22);
            this.contextMenuExportSite.Text = "E&xport to Text File...";
            this.contextMenuExportSite.Click += new System.EventHandler(this.contextMenuExportSite_Click);
            // 
            // toolSiteSection
            // 
            this.toolSiteSection.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.toolSiteSection.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.toolStripLabel2,
            this.toolStripSeparator6,
            this.toolSiteAdd,
            this.toolSiteEdit,
            this.toolSiteDelete,
            this.toolStripSeparator7,
            this.toolSiteFind,
            this.toolStripSeparator5,
            this.siteCount});
            this.toolSiteSection.Location = new System.Drawing.Point(0, 0);
            this.toolSiteSection.Name = "toolSiteSection";
            this.toolSiteSection.Size = new System.Drawing.Size(483, 25);
            this.toolSiteSection.TabIndex = 0;
            this.toolSiteSection.Text = "toolSiteSection";
            // 
            // toolStripLabel2
            // 
            this.toolStripLabel2.Name = "toolStripLabel2";
            this.toolStripLabel2.Size = new System.Drawing.Size(50, 22);
            this.toolStripLabel2.Text = " Site List ";
            // 
            // toolStripSeparator6
            // 
            this.toolStripSeparator6.Name = "toolStripSeparator6";
            this.toolStripSeparator6.Size = new System.Drawing.Size(6, 25);
            // 
            // toolSiteAdd
            // 
            this.toolSiteAdd.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.toolSiteAdd.Image = ((System.Drawing.Image)(resources.GetObject("toolSiteAdd.Image")));
            this.toolSiteAdd.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.toolSiteAdd.Name = "toolSiteAdd";
            this.toolSiteAdd.Size = new System.Drawing.Size(23, 22);
            this.toolSiteAdd.Text = "Add..";
            this.toolSiteAdd.Click += new System.EventHandler(this.cmdAddSite);
            // 
            // toolSiteEdit
            // 
            this.toolSiteEdit.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.toolSiteEdit.Image = ((System.Drawing.Image)(resources.GetObject("toolSiteEdit.Image")));
            this.toolSiteEdit.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.toolSiteEdit.Name = "toolSiteEdit";
            this.toolSiteEdit.Size = new System.Drawing.Size(23, 22);
            this.toolSiteEdit.Text = "Edit..";
            this.toolSiteEdit.Click += new System.EventHandler(this.cmdEditSite);
            // 
            // toolSiteDelete
            // 
            this.toolSiteDelete.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.toolSiteDelete.Image = ((System.Drawing.Image)(resources.GetObject("toolSiteDelete.Image")));
            this.toolSiteDelete.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.toolSiteDelete.Name = "toolSiteDelete";
            this.toolSiteDelete.Size = new System.Drawing.Size(23, 22);
            this.toolSiteDelete.Text = "Delete..";
            this.toolSiteDelete.Click += new System.EventHandler(this.cmdDeleteSite);
            // 
            // toolStripSeparator7
            // 
            this.toolStripSeparator7.Name = "toolStripSeparator7";
            this.toolStripSeparator7.Size = new System.Drawing.Size(6, 25);
            // 
            // toolSiteFind
            // 
            this.toolSiteFind.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.toolSiteFind.Image = ((System.Drawing.Image)(resources.GetObject("toolSiteFind.Image")));
            this.toolSiteFind.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.toolSiteFind.Name = "toolSiteFind";
            this.toolSiteFind.Size = new System.Drawing.Size(23, 22);
            this.toolSiteFind.Text = "Find..";
            this.toolSiteFind.Click += new System.EventHandler(this.cmdFindSite);
            // 
            // toolStripSeparator5
            // 
            this.toolStripSeparator5.Name = "toolStripSeparator5";
            this.toolStripSeparator5.Size = new System.Drawing.Size(6, 25);
            // 
            // siteCount
            // 
            this.siteCount.Name = "siteCount";
            this.siteCount.Size = new System.Drawing.Size(23, 22);
            this.siteCount.Text = "0/0";
            // 
            // webBrowser
            // 
            this.webBrowser.Dock = System.Windows.Forms.DockStyle.Fill;
            this.webBrowser.Location = new System.Drawing.Point(0, 31);
            this.webBrowser.MinimumSize = new System.Drawing.Size(20, 20);
            this.webBrowser.Name = "webBrowser";
            this.webBrowser.Size = new System.Drawing.Size(766, 275);
            this.webBrowser.TabIndex = 1;
            this.webBrowser.Url = new System.Uri("", System.UriKind.Relative);
            this.webBrowser.Navigated += new System.Windows.Forms.WebBrowserNavigatedEventHandler(this.browserNavigated);
            this.webBrowser.Navigating += new System.Windows.Forms.WebBrowserNavigatingEventHandler(this.browserNavigating);
            this.webBrowser.DocumentCompleted += new System.Windows.Forms.WebBrowserDocumentCompletedEventHandler(this.browserCompleted);
            // 
            // toolBrowserSection
            // 
            this.toolBrowserSection.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.toolBrowserSection.ImageScalingSize = new System.Drawing.Size(24, 24);
            this.toolBrowserSection.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.toolBrowserBack,
            this.toolBrowserForward,
            this.toolBrowserReconnect,
            this.browserUrl});
            this.toolBrowserSection.Location = new System.Drawing.Point(0, 0);
            this.toolBrowserSection.Name = "toolBrowserSection";
            this.toolBrowserSection.Size = new System.Drawing.Size(766, 31);
            this.toolBrowserSection.TabIndex = 0;
            this.toolBrowserSection.Text = "toolBrowserSection";
            // 
            // toolBrowserBack
            // 
            this.toolBrowserBack.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.toolBrowserBack.Image = ((System.Drawing.Image)(resources.GetObject("toolBrowserBack.Image")));
            this.toolBrowserBack.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.toolBrowserBack.Name = "toolBrowserBack";
            this.toolBrowserBack.Size = new System.Drawing.Size(28, 28);
            this.toolBrowserBack.Text = "Go Back";
            this.toolBrowserBack.Click += new System.EventHandler(this.cmdBackBrowser);
            // 
            // toolBrowserForward
            // 
            this.toolBrowserForward.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.toolBrowserForward.Image = ((System.Drawing.Image)(resources.GetObject("toolBrowserForward.Image")));
            this.toolBrowserForward.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.toolBrowserForward.Name = "toolBrowserForward";
            this.toolBrowserForward.Size = new System.Drawing.Size(28, 28);
            this.toolBrowserForward.Text = "Go Forward";
            this.toolBrowserForward.Click += new System.EventHandler(this.cmdForwardBrowser);
            // 
            // toolBrowserReconnect
            // 
            this.toolBrowserReconnect.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.toolBrowserReconnect.Image = ((System.Drawing.Image)(resources.GetObject("toolBrowserReconnect.Image")));
            this.toolBrowserReconnect.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.toolBrowserReconnect.Name = "toolBrowserReconnect";
            this.toolBrowserReconnect.Size = new System.Drawing.Size(28, 28);
            this.toolBrowserReconnect.Text = "Reconnect";
            this.toolBrowserReconnect.Click += new System.EventHandler(this.cmdReconnectBrowser);
            // 
            // browserUrl
            // 
            this.browserUrl.AutoCompleteMode = System.Windows.Forms.AutoCompleteMode.SuggestAppend;
            this.browserUrl.AutoCompleteSource = System.Windows.Forms.AutoCompleteSource.AllUrl;
            this.browserUrl.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.browserUrl.Name = "browserUrl";
            this.browserUrl.Size = new System.Drawing.Size(400, 31);
            this.browserUrl.KeyDown += new System.Windows.Forms.KeyEventHandler(this.urlKeyDown);
            // 
            // ChamkiForm
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(766, 517);
            this.Controls.Add(this.splitContainer1);
            this.Controls.Add(this.ChamkiStatus);
            this.Controls.Add(this.ChamkiMenu);
            this.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.MainMenuStrip = this.ChamkiMenu;
            this.Name = "ChamkiForm";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "Chamki";
            this.ChamkiMenu.ResumeLayout(false);
            this.ChamkiMenu.PerformLayout();
            this.ChamkiStatus.ResumeLayout(false);
            this.ChamkiStatus.PerformLayout();
            this.splitContainer1.Panel1.ResumeLayout(false);
            this.splitContainer1.Panel2.ResumeLayout(false);
            this.splitContainer1.Panel2.PerformLayout();
            this.splitContainer1.ResumeLayout(false);
            this.splitContainer2.Panel1.ResumeLayout(false);
            this.splitContainer2.Panel1.PerformLayout();
            this.splitContainer2.Panel2.ResumeLayout(false);
            this.splitContainer2.Panel2.PerformLayout();
            this.splitContainer2.ResumeLayout(false);
            this.contextMenuPad.ResumeLayout(false);
            this.toolPadSection.ResumeLayout(false);
            this.toolPadSection.PerformLayout();
            this.contextMenuSite.ResumeLayout(false);
            this.toolSiteSection.ResumeLayout(false);
            this.toolSiteSection.PerformLayout();
            this.toolBrowserSection.ResumeLayout(false);
            this.toolBrowserSection.PerformLayout();
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        //
        // Saving lists before shutdown
        //
        private void ShutdownCleanup()
        {
            // Both lists are written in full. This runs from Dispose, so it also catches changes
            // made by paths that do not save on their own.
            this.UpdateOptionFile(this.padList);
            this.UpdateSiteFile(this.siteList);
        }

        //---------------------------------------------------------------------
        // Menu event functions
        //---------------------------------------------------------------------

        private void cmdVersionAndLicense(Object sender, EventArgs e)
        {
            // Shown modally and disposed straight after, so nothing from the dialog is kept.
            CVersion version = new CVersion();
            version.ShowDialog();
            version.Dispose();
        }

        /// <summary>
        /// Bound to Alt+F4 in the Application menu. Saving happens later in Dispose, not here.
        /// </summary>
        private void cmdClose(Object sender, EventArgs e)
        {
            this.Close();
        }

        private void cmdAddPad(Object sender, EventArgs e)
        {
            // The same CAdd class serves the site list with true as the second argument. Here it
            // receives padList itself, so the dialog adds to the list directly.
            CAdd add = new CAdd(this.padList, false);

            // On OK the option file is rewritten, a single selected pad is copied to the
            // clipboard, and focus moves to the page. On Cancel nothing is saved.
            if (add.ShowDialog() == System.Windows.Forms.DialogResult.OK)
                this.AfterPadProcess(true, true, true);
            add.Dispose();

            return;
        }

        private void cmdEditPad(Object sender, EventArgs e)
        {
            // The stored index is -1 whenever zero or several pads are selected, so editing is
            // only possible with exactly one pad selected. This matches UpdateUiPad, which
            // disables Edit in those cases.
            int index = CSessionOption.padCurrentSelIndex;
            if (index == -1) return;

            CEdit edit = new CEdit(this.padList, index, false);
            
            if (edit.ShowDialog() == System.Windows.Forms.DialogResult.OK)
                this.AfterPadProcess(true, true, true);
            edit.Dispose();

            return;
        }

        private void cmdDeletePad(Object sender, EventArgs e)
        {
            int i;
            int deleteCount = 0;

            const bool TESTCOND = true;
            const bool YES = true;

            // This returns before asking, so an empty selection never shows the confirmation
            // dialog.
            if (this.padList.SelectedItems.Count == 0) return;

            System.Windows.Forms.DialogResult result = CMsg.DispYesNoWarnMsg(
                "Are you sure you want to delete the selected item(s) from the PAD List ?");

            if (result != System.Windows.Forms.DialogResult.Yes) return;

            // The loop walks from the last index down to 0. Removing an item only shifts the items
            // after it, so indices not yet visited stay valid. For example, with items 0..4 and
            // items 1 and 3 selected, 3 is removed first and then 1.
            for (i = this.padList.Items.Count - 1; i >= 0; --i)
            {
                if (this.padList.Items[i].Selected == TESTCOND)
                {
                    this.padList.Items[i].Remove();

                    deleteCount++;
                }
            }

            // Reports how many items were actually removed. For two removals the text reads "2
            // item(s) deleted from the PAD List."
            this.SetStatusText(String.Format("{0} ", deleteCount) + "item(s) deleted from the PAD List.");

            // Only the option file is saved. Clipboard copy and browser focus are skipped, since
            // after deletion there is no single chosen pad to copy.
            this.AfterPadProcess(YES/*updateOptionFile*/, false/*CopyToClipboard*/, false/*SetBrowserFocus*/);
        }
        
        private void cmdOpenSite(Object sender, EventArgs e)
        {
            // Routes through the double-click handler, so opening from the menu also advances
            // webOpenCount and may show the trial page.
            this.siteListDoubleClick(sender, e);
        }

        private void cmdOpenInNewBrowserSite(Object sender, EventArgs e)
        {
            // Requires exactly one selected site, matching UpdateUiSite, which enables this
            // command only for a single selection.
            if (this.siteList.SelectedItems.Count != 1) return;

            // Goes straight to ConnectTo with newBrowser set. This skips the trial-page counter
            // and leaves lastConnectedSite unchanged.
            ConnectTo(siteList.SelectedItems[0].Text, true);
        }

        private void cmdSiteCopyToClipboard(Object sender, EventArgs e)
        {
            int count = this.siteList.SelectedItems.Count;

            if (count == 0) return;

            if (count == 1)
            {
                // With one item, the plain text is copied with no line break added.
                this.CopyToClipboard(this.siteList.SelectedItems[0].Text);
                this.SetStatusText("Copied to clipboard: " + this.siteList.SelectedItems[0].Text);
                return;
            }
            else if (count > 1)
            {
                int i;
                String buffer = "";

                // Each selected site is followed by CRLF, including the last one. Sites "a" and
                // "b" give "a\r\nb\r\n".
                for (i = 0; i < count; ++i)
                    buffer += this.siteList.SelectedItems[i].Text + "\r\n";

                this.CopyToClipboard(buffer);
                this.SetStatusText("Selected items are copied to the clipboard.");
            }
        }

        /// <summary>
        /// Declared unsafe because CImportOption takes the addresses of the two local flags and can
        /// change them through those pointers. The locals live until this method returns, and the
        /// dialog is modal, so the pointers are only used while they are valid.
        /// </summary>
        private unsafe void cmdImportSite(Object sender, EventArgs e)
        {
            CFileIO fileIo = new CFileIO();
            bool clearExisting = false;
            bool hostnameOnly = true;

            // Cancel leaves both defaults as they are and ends the import.
            CImportOption importOption = new CImportOption(&clearExisting, &hostnameOnly);
            System.Windows.Forms.DialogResult answer = importOption.ShowDialog();
            importOption.Dispose();
            // Any result other than OK ends the import before a file is chosen.
            if (answer != System.Windows.Forms.DialogResult.OK) return;

            // The chosen folder and file are stored back into CSessionOption by ref, so the next
            // import dialog opens where this one left off.
            if (!fileIo.SelectFileDialog(ref CSessionOption.importInitialFolder, ref CSessionOption.importFile,
                    "Text files (*.txt)|*.txt|All files (*.*)|*.*", true)) return;

            // ImportSiteList returns -1 for failure. The list is still saved and the UI refreshed
            // afterwards, so any items it added before failing are kept.
            if (fileIo.ImportSiteList(this.siteList, clearExisting, hostnameOnly, this.webBrowser) == -1)
            {
                CMsg.DispErrMsg(
                    "Unable to import site list from:" + "\n\n" +
                    CSessionOption.importFile
                    );
            }

            // UpdateUiSite also rebuilds the count label.
            this.AfterSiteProcess(true, false);
            // UpdateUiSite also re-evaluates Find, which depends on whether the list now has
            // items.
            this.UpdateUiSite();
        }
        
        private void cmdExportSite(Object sender, EventArgs e)
        {
            CFileIO fileIo = new CFileIO();
            String filePath = null;
            // Export always starts in the user's Personal folder, unlike import, which remembers
            // its last folder.
            String initPath = System.Environment.GetFolderPath(System.Environment.SpecialFolder.Personal);

            // If the dialog is cancelled, nothing is written and no message is shown.
            if (fileIo.CreateFileDialog(ref initPath, ref filePath, "Text files (*.txt)|*.txt|All files (*.*)|*.*", false))
            {
                // ExportSiteList reports success as true. Only a false result reaches the error
                // message below.
                if (fileIo.ExportSiteList(this.siteList, filePath))
                    return;

                CMsg.DispErrMsg(
                    "Unable to export site list to:" + "\n\n" +
                    filePath
                    );
            }
        }
        
        private void cmdAddSite(Object sender, EventArgs e)
        {
            // Passing true selects the site-list use of the shared CAdd dialog.
            CAdd add = new CAdd(this.siteList, true);

            // After an add, the site file is saved and the count label is rebuilt, because the
            // total has changed.
            if (add.ShowDialog() == System.Windows.Forms.DialogResult.OK)
                this.AfterSiteProcess(true, true);
            add.Dispose();

            return;
        }
        
        private void cmdEditSite(Object sender, EventArgs e)
        {
            // Like cmdEditPad, this depends on the selection handler storing -1 unless exactly one
            // site is selected.
            int index = CSessionOption.siteCurrentSelIndex;
            if (index == -1) return;

            CEdit edit = new CEdit(this.siteList, index, true);

            // An edit keeps the item count the same, so only the file is saved. Refreshing the
            // count label is not requested.
            if (edit.ShowDialog() == System.Windows.Forms.DialogResult.OK)
                this.AfterSiteProcess(true, false);
            edit.Dispose();

            return;
        }
        
        private void cmdDeleteSite(Object sender, EventArgs e)
        {
            int i;
            int deleteCount = 0;

            const bool TESTCOND = true;
            const bool YES = true;

            if (this.siteList.SelectedItems.Count == 0) return;

            System.Windows.Forms.DialogResult result = CMsg.DispYesNoWarnMsg(
                "Are you sure you want to delete the selected items(s) from the Site List ?");

            if (result != System.Windows.Forms.DialogResult.Yes) return;

            // Iterates from the end so that removing a selected item does not shift the indices
            // still to be visited.
            for (i = this.siteList.Items.Count - 1; i >= 0; --i)
            {
                if (this.siteList.Items[i].Selected == TESTCOND)
                {
                    this.siteList.Items[i].Remove();

                    deleteCount++;
                }
            }

            this.SetStatusText(String.Format("{0} ", deleteCount) + "item(s) deleted from the Site List.");

            // Saves the file and rebuilds the count label, because both the total and the checked
            // count may have dropped.
            this.AfterSiteProcess(YES/*updateSiteFile*/, YES/*updateSiteCount*/);
        }
        
        private void cmdFindSite(Object sender, EventArgs e)
        {
            // CFind receives the site list itself. Whatever it does to selection is picked up
            // through the list's own events.
            CFind find = new CFind(this.siteList);
            find.ShowDialog();
            find.Dispose();
        }
        
        private void cmdBackBrowser(Object sender, EventArgs e)
        {
            // The CanGoBack check turns the click into a no-op when there is no history, so GoBack
            // is never called without somewhere to go.
            if (this.webBrowser != null && this.webBrowser.CanGoBack)
                this.webBrowser.GoBack();
        }

        private void cmdForwardBrowser(Object sender, EventArgs e)
        {
            if (this.webBrowser != null && this.webBrowser.CanGoForward)
                this.webBrowser.GoForward();
        }

        private void cmdReconnectBrowser(Object sender, EventArgs e)
        {
            // Reconnect reopens the last site chosen through siteListDoubleClick, not the page
            // currently in the browser. Before any such open it does nothing.
            if (CSessionOption.lastConnectedSite != null)
            {
                this.ConnectTo(CSessionOption.lastConnectedSite, false);
            }
        }

        private void cmdManualHelp(Object sender, EventArgs e)
        {
            // The help pages go through CInternet.OpenWeb, which receives the embedded browser,
            // instead of through ConnectTo.
            CInternet.OpenWeb("http://www.vendor.example/chamki/manual/?src=chamki", this.webBrowser);
        }

        private void cmdSupportHelp(Object sender, EventArgs e)
        {
            CInternet.OpenWeb("http://www.vendor.example/support.html?src=chamki", this.webBrowser);
        }

        private void cmdOrderHelp(Object sender, EventArgs e)
        {
            CInternet.OpenWeb("http://www.vendor.example/order.html?src=chamki", this.webBrowser);
        }

        private void menuHelpSuggestion_Click(object sender, EventArgs e)
        {
            CInternet.OpenWeb("http://www.vendor.example/suggest.html?src=chamki", this.webBrowser);
        }

        private void cmdHomeHelp(Object sender, EventArgs e)
        {
            CInternet.OpenWeb("http://www.vendor.example/chamki/?src=chamki", this.webBrowser);
        }

        //---------------------------------------------------------------------

        //
        // ContextMenu(Click) -- event functions
        //
        private void contextMenuAddPad_Click_1(object sender, EventArgs e)
        {
            // The context-menu handlers here only forward to the matching menu command, so both
            // paths keep the same checks and saves.
            this.cmdAddPad(sender, e);
        }

        private void contextMenuEditPad_Click(object sender, EventArgs e)
        {
            this.cmdEditPad(sender, e);
        }
        
        private void contextMenuDeletePad_Click(object sender, EventArgs e)
        {
            this.cmdDeletePad(sender, e);
        }
        
        private void contextMenuExportSite_Click(object sender, EventArgs e)
        {
            this.cmdExportSite(sender, e);
        }

        private void importToolStripMenuItem_Click(object sender, EventArgs e)
        {
            this.cmdImportSite(sender, e);
        }

        private void addToolStripMenuItem_Click(object sender, EventArgs e)
        {
            this.cmdAddSite(sender, e);
        }

        private void editToolStripMenuItem_Click(object sender, EventArgs e)
        {
            this.cmdEditSite(sender, e);
        }

        private void deleteToolStripMenuItem_Click(object sender, EventArgs e)
        {
            this.cmdDeleteSite(sender, e);
        }

        private void findToolStripMenuItem_Click(object sender, EventArgs e)
        {
            this.cmdFindSite(sender, e);
        }

        private void contextMenuOpenSite_Click(object sender, EventArgs e)
        {
            this.cmdOpenSite(sender, e);
        }

        private void contextMenuOpenInNewBrowserSite_Click(object sender, EventArgs e)
        {
            this.cmdOpenInNewBrowserSite(sender, e);
        }

        //---------------------------------------------------------------------

        private void padListSelectedIndexChanged(Object sender, EventArgs e)
        {
            //
            // To make the logic simple, if more than one
            // item is selected, 'padCurrentSelIndex' is assigned
            // the value of -1.
            //
            if (this.padList.SelectedItems.Count == 1)
            {
                // Selecting one pad copies its text at once, so a click alone puts the text on the
                // clipboard. The status line is set by CopyToClipboard and then set again just
                // below.
                this.CopyToClipboard(this.padList.SelectedItems[0].Text);

                // Stores the item's current index, which cmdEditPad and the restore timer read
                // later.
                CSessionOption.padCurrentSelIndex = this.padList.SelectedItems[0].Index;

                this.SetStatusText("Copied to clipboard: " + this.padList.SelectedItems[0].Text);
                this.needBrowserFocusing = true;
            }
            else
            {
                // Covers both no selection and multiple selection. Edit then has no target, and
                // mouse-ups stop moving focus.
                CSessionOption.padCurrentSelIndex  = -1;
                this.needBrowserFocusing = false;
            }

            //
            // Update user interface status
            //
            this.UpdateUiPad();
        }

        private void padListDoubleClick(Object sender, EventArgs e)
        {
            if (this.padList.SelectedItems.Count == 1)
            {
                // Pads are opened in the same browser with no trial counter and no
                // lastConnectedSite update, unlike site opens.
                ConnectTo(this.padList.SelectedItems[0].Text, false);
            }
        }

        private void padListMouseUp(System.Object sender, System.Windows.Forms.MouseEventArgs e)
        {
            // This runs after the click completes, so focus leaves the list and goes to the page.
            // SetBrowserFocus does nothing while no document is loaded.
            if (this.needBrowserFocusing == true)
                this.SetBrowserFocus();
        }
        
        private void siteListSelectedIndexChanged(Object sender, EventArgs e)
        {
            //
            // To make the logic simple, if more than one
            // item is selected, 'siteCurrentSelIndex' is assigned
            // the value of -1 though it's few times.
            //
            if (this.siteList.SelectedItems.Count == 1)
                CSessionOption.siteCurrentSelIndex = this.siteList.SelectedItems[0].Index;
            else
                CSessionOption.siteCurrentSelIndex  = -1;

            //
            // Update user interface status
            //
            this.UpdateUiSite();
        }

        /// <summary>
        /// The counter is incremented before the divisor is chosen. Up to 10 opens the divisor is
        /// 50/10 = 5, from 11 to 40 it is 50/15 = 3 (integer division), and after that 50/17 = 2.
        /// So the trial page replaces opens 5 and 10, then 12, 15, …, 39, then every even open from
        /// 42 on. Any other open navigates normally.
        /// </summary>
        private void siteListDoubleClick(Object sender, EventArgs e)
        {
            const int DISTRIBUTION_LEVEL = 50;

            //
            // Site advertising function, especially
            // for trial version
            //
            if (++this.webOpenCount % (
                (this.webOpenCount <= 10)?
                    (DISTRIBUTION_LEVEL / 10):
                    (this.webOpenCount <= 40)?
                        (DISTRIBUTION_LEVEL / 15):
                        (DISTRIBUTION_LEVEL / 17))
              == 0)
            {
                //
                // Display advertisement page
                //
                if (this.siteList.SelectedItems.Count == 1)
                {
                    // The page is loaded from a string, not a URL. Its last link points at the
                    // selected site, so following it continues to the page that was requested.
                    this.DisplayHtmlDocument(
                        "<!DOCTYPE HTML PUBLIC \"-//W3C//DTD HTML 4.01 Transitional//EN\" " +
                        "\"http://www.w3.org/TR/html4/loose.dtd\">" +
                        
                        "<html><head>" +
                            "<meta http-equiv=\"Content-Type\" content=\"text/html; charset=iso-8859-1\">" +
                            "<title>Chamki Trial Version Message</title>" +
                            "<style type=\"text/css\"> " +
                                "<!-- .style1 { " +
                                "\tfont-family: \"Times New Roman\", Times, serif;" +
                                " font-size: 24px; }" +
                                " .style2 {" +
                                "\tfont-family: \"Trebuchet MS\";" +
                                " font-size: 14px; } -->" +
                            "</style>" +
                        "</head>" +
                        
                        "<body>" +
                            "<h1 class=\"style1\">" +
                            "Chamki Trial Version Message</h1>" +
                            "<p class=\"style2\">Thank you for trying Chamki. Please note this is a trial version for your" +
                            "<br>  evaluation only. To use continuously and want to remove this page" +
                            "<br>displaying, please order and get the registered version.</p>" +
                            "<p class=\"style2\"><a href=\"http://www.vendor.example/order.html?src=chamki\">" +
                            " Ordering Information</a></p>" +
                            "<p><span class=\"style2\"><a href=\"" + siteList.SelectedItems[0].Text + "\">" +
                            "Continue to submit &gt; </a></span></p>" +
                        "</body>" +
                        
                        "</html>"
                        );
                }
            }
            else if (this.siteList.SelectedItems.Count == 1)
            {
                // A non-trial open reuses the current browser window.
                ConnectTo(this.siteList.SelectedItems[0].Text, false);
            }

            // This runs for both branches, so Reconnect points at the chosen site even when the
            // trial page was shown in its place.
            if (this.siteList.SelectedItems.Count == 1)
            {
                CSessionOption.lastConnectedSite = this.siteList.SelectedItems[0].Text;
            }
        }
        
        private void eventSiteItemChecked(object sender, System.Windows.Forms.ItemCheckedEventArgs e)
        {
            // Checking or unchecking changes only the checked count, so only the label is rebuilt.
            // Enable states are not touched.
            this.UpdateSiteCount();
        }
        
        private void browserNavigating(Object sender, System.Windows.Forms.WebBrowserNavigatingEventArgs e)
        {
            // The status moves through three stages: this text, then "Waiting for …" when
            // navigation completes, then "Done" when the document is loaded.
            this.SetStatusText("Connecting..");

            //
            // Update user interface status
            //
            this.UpdateUiBrowser();
        }

        private void browserNavigated(Object sender, System.Windows.Forms.WebBrowserNavigatedEventArgs e)
        {
            // Keeps the address box in step with the page actually reached, including redirects
            // and back or forward moves.
            this.browserUrl.Text = this.webBrowser.Url.ToString();
            this.SetStatusText("Waiting for " + this.webBrowser.Url.ToString() + "..");

            //
            // Update user interface status
            //
            this.UpdateUiBrowser();

            //
            // Set focus on browser so that user can start key input
            //
            this.SetBrowserFocus();
        }

        /// <summary>
        /// UpdateUiBrowser runs again here because the browser's history flags may only settle once
        /// the document has loaded.
        /// </summary>
        private void browserCompleted(Object sender, System.Windows.Forms.WebBrowserDocumentCompletedEventArgs e)
        {
            this.SetStatusText("Done");

            //
            // Update user interface status
            //
            this.UpdateUiBrowser();
        }

        private void urlKeyDown(Object sender, System.Windows.Forms.KeyEventArgs e)
        {
            if (e.KeyCode == System.Windows.Forms.Keys.Enter)
            {
                // Enter on an empty box is ignored. Other text goes to ConnectTo, which drops any
                // navigation exception, so an invalid address gives no message.
                if (this.browserUrl.Text.Length > 0)
                {
                    ConnectTo(this.browserUrl.Text, false);
                }
            }
        }

        //
        // Adjust width to show AND verticalScrollBar if necessary
        //
        private void eventPadSizeChanged(Object sender, EventArgs e)
        {
            // The 25-pixel margin leaves room for a vertical scroll bar. For the designer's
            // 279-pixel panel the column becomes 254 pixels wide.
            this.columnHeader1.Width = this.splitContainer2.Panel1.Width - 25;
        }
        
        //
        // Adjust width to show AND verticalScrollBar if necessary
        //
        private void eventSiteSizeChanged(Object sender, EventArgs e)
        {
            // The width comes from the right panel, not the list, and uses the same 25-pixel
            // margin for the scroll bar.
            this.columnHeader2.Width = this.splitContainer2.Panel2.Width - 25;
        }

        //
        // After Pad list updated, execute associated tasks
        //
        private void AfterPadProcess(bool updateOptionFile, bool copyToClipboard, bool setBrowserFocus)
        {
            //
            // Save pad list
            //
            if (updateOptionFile == true)
                this.UpdateOptionFile(this.padList);

            //
            // Copy selected item to clipboard
            //
            if (copyToClipboard == true)
            {
                // Copying only happens with exactly one selected pad. With none or several
                // selected, the clipboard is left as it was.
                if (this.padList.SelectedItems.Count == 1)
                    this.CopyToClipboard(this.padList.SelectedItems[0].Text);
            }

            //
            // Set browser focus
            //
            if (setBrowserFocus == true)
                this.SetBrowserFocus();
        }

        //
        // After Site list updated, execute associated tasks
        //
        private void AfterSiteProcess(bool updateSiteFile, bool updateSiteCount)
        {
            //
            // Save site list
            //
            if (updateSiteFile == true)
                this.UpdateSiteFile(this.siteList);

            //
            // Update item checked count
            //
            if (updateSiteCount == true)
                this.UpdateSiteCount();
        }

        //=====================================================================
        // Miscellaneous functions
        //=====================================================================

        private void UpdateOptionFile(System.Windows.Forms.ListView listControl)
        {
            // Writes the whole list through a new CFileIO each time, so no state carries over
            // between saves.
            CFileIO fileIo = new CFileIO();

            fileIo.WriteOption(listControl);
        }

        private void UpdateSiteFile(System.Windows.Forms.ListView listControl)
        {
            CFileIO fileIo = new CFileIO();

            fileIo.WriteSiteList(listControl);
        }

        private void CopyToClipboard(String @string)
        {
            // Clipboard.SetText throws on a null or empty string. Callers here pass list item text
            // or the joined selection.
            System.Windows.Forms.Clipboard.SetText(@string);

            this.SetStatusText("Copied to clipboard: " + @string);
        }

        private void SetStatusText(String @string)
        {
            this.statusLabel.Text = @string;
        }

        private void SetBrowserFocus()
        {
            // Before any page has loaded, Document is null and focus stays where it is.
            if (this.webBrowser.Document != null)
                this.webBrowser.Document.Focus();
        }
        
        /// <summary>
        /// Builds the label as " current/total  n selected  m checked". With 20 sites, the fifth
        /// one alone selected and 3 checked, it reads " 5/20  1 selected  3 checked". The current
        /// position is 0 unless exactly one site is selected.
        /// </summary>
        private void UpdateSiteCount()
        {
            //
            // Create " current/total  n selected  m checked" text
            //
            const String SEPARATOR = "  ";
            int selectedCount = this.siteList.SelectedItems.Count;
            int currentIndex;
            int totalCount = this.siteList.Items.Count;
            int checkedCount = this.siteList.CheckedItems.Count;

            //
            // Update current selected index
            //
            if (selectedCount == 1)
            {
                // Index is 0-based, so 1 is added to show a 1-based position.
                currentIndex = this.siteList.SelectedItems[0].Index + 1;
            }
            else
            {
                currentIndex = 0;
            }

            //
            // Update UI
            //
            this.siteCount.Text =
                " " + currentIndex + "/" + totalCount +
                SEPARATOR + selectedCount + " selected" +
                SEPARATOR + checkedCount + " checked";
        }

        //
        // Update statues of all UIs
        //
        private void UpdateUiAll()
        {
            // Used once by the constructor. The handlers call the individual updaters.
            this.UpdateUiPad();
            this.UpdateUiSite();
            this.UpdateUiBrowser();
        }

        private void UpdateUiPad()
        {
            // With no pads selected, Edit and Delete are off. With one, both are on. With several,
            // only Delete is on, because cmdEditPad needs a single index.
            int selectedCount = this.padList.SelectedItems.Count;

            if (selectedCount == 0)
            {
                this.menuPadEdit.Enabled = false;
                this.toolPadEdit.Enabled = false;
                this.contextMenuEditPad.Enabled = false;

                this.menuPadDelete.Enabled = false;
                this.toolPadDelete.Enabled = false;
                this.contextMenuDeletePad.Enabled = false;
            }
            else if (selectedCount == 1)
            {
                this.menuPadEdit.Enabled = true;
                this.toolPadEdit.Enabled = true;
                this.contextMenuEditPad.Enabled = true;

                this.menuPadDelete.Enabled = true;
                this.toolPadDelete.Enabled = true;
                this.contextMenuDeletePad.Enabled = true;
            }
            else if (selectedCount > 1)
            {
                this.menuPadEdit.Enabled = false;
                this.toolPadEdit.Enabled = false;
                this.contextMenuEditPad.Enabled = false;

                this.menuPadDelete.Enabled = true;
                this.toolPadDelete.Enabled = true;
                this.contextMenuDeletePad.Enabled = true;
            }
        }

        /// <summary>
        /// The count label is rebuilt first on every selection change, so the "selected" figure
        /// stays current even when the enable states do not change.
        /// </summary>
        private void UpdateUiSite()
        {
            //
            // For correct statistics about site count
            // regardless of single/multiple selection
            //
            this.UpdateSiteCount();

            int selectedCount = this.siteList.SelectedItems.Count;

            // Edit, Open and Open in New Window need exactly one site, and Delete needs at least
            // one. Find depends only on whether the list has any items.
            if (selectedCount == 0)
            {
                this.menuSiteEdit.Enabled = false;
                this.toolSiteEdit.Enabled = false;
                this.contextMenuEditSite.Enabled = false;

                this.menuSiteDelete.Enabled = false;
                this.toolSiteDelete.Enabled = false;
                this.contextMenuDeleteSite.Enabled = false;

                this.menuSiteOpen.Enabled = false;
                this.contextMenuOpenSite.Enabled = false;

                this.menuSiteOpenInNewBrowser.Enabled = false;
                this.contextMenuOpenInNewBrowserSite.Enabled = false;
            }
            else if (selectedCount == 1)
            {
                this.menuSiteEdit.Enabled = true;
                this.toolSiteEdit.Enabled = true;
                this.contextMenuEditSite.Enabled = true;

                this.menuSiteDelete.Enabled = true;
                this.toolSiteDelete.Enabled = true;
                this.contextMenuDeleteSite.Enabled = true;

                this.menuSiteOpen.Enabled = true;
                this.contextMenuOpenSite.Enabled = true;

                this.menuSiteOpenInNewBrowser.Enabled = true;
                this.contextMenuOpenInNewBrowserSite.Enabled = true;
            }
            else if (selectedCount > 1)
            {
                this.menuSiteEdit.Enabled = false;
                this.toolSiteEdit.Enabled = false;
                this.contextMenuEditSite.Enabled = false;

                this.menuSiteDelete.Enabled = true;
                this.toolSiteDelete.Enabled = true;
                this.contextMenuDeleteSite.Enabled = true;

                this.menuSiteOpen.Enabled = false;
                this.contextMenuOpenSite.Enabled = false;

                this.menuSiteOpenInNewBrowser.Enabled = false;
                this.contextMenuOpenInNewBrowserSite.Enabled = false;
            }

            if (this.siteList.Items.Count == 0)
            {
                this.menuSiteFind.Enabled = false;
                this.toolSiteFind.Enabled = false;
                this.contextMenuFindSite.Enabled = false;
            }
            else
            {
                this.menuSiteFind.Enabled = true;
                this.toolSiteFind.Enabled = true;
                this.contextMenuFindSite.Enabled = true;
            }
        }

        private void UpdateUiBrowser()
        {
            //
            // Backward operation
            //
            if (this.webBrowser.CanGoBack == true)
            {
                // Menu and toolbar are switched together. The Go Back command has no context-menu
                // entry.
                this.menuBrowserBack.Enabled = true;
                this.toolBrowserBack.Enabled = true;
            }
            else
            {
                this.menuBrowserBack.Enabled = false;
                this.toolBrowserBack.Enabled = false;
            }

            //
            // Forward operation
            //
            if (this.webBrowser.CanGoForward == true)
            {
                this.menuBrowserForward.Enabled = true;
                this.toolBrowserForward.Enabled = true;
            }
            else
            {
                this.menuBrowserForward.Enabled = false;
                this.toolBrowserForward.Enabled = false;
            }

            //
            // Reconnection operation
            //
            if (CSessionOption.lastConnectedSite == null)
            {
                this.menuBrowserReconnect.Enabled = false;
                this.toolBrowserReconnect.Enabled = false;
            }
            else
            {
                this.menuBrowserReconnect.Enabled = true;
                this.toolBrowserReconnect.Enabled = true;
            }
        }

        private bool IsFirstTimeRunning()
        {
            // The PAD list is read in the constructor before this check, so an empty list after
            // loading counts as a first run every time.
            bool returnValue;
            //
            // If the listBox has no item, it is considered for the
            // first time running.
            //
            if (this.padList.Items.Count == 0)
                returnValue = true;
            else
                returnValue = false;

            return returnValue;
        }
        
        //
        // Display HTML document, for instance, for trial purpose
        //
        private void DisplayHtmlDocument(String html)
        {
            //
            // Display HTML
            //
            this.webBrowser.DocumentText = html;
        }
        
        /// <summary>
        /// Null or empty URLs are ignored. With newBrowser true, WebBrowser.Navigate opens the
        /// address in a new window instead of the embedded one. Any exception is discarded, so a
        /// bad address leaves the current page and status unchanged.
        /// </summary>
        private void ConnectTo(String url, bool newBrowser)
        {
            try
            {
                if (url != null && url.Length > 0)
                {
                    this.webBrowser.Navigate(url, newBrowser);
                }
            }
            // Finalize anyway..
            catch (Exception)
            {
            }
        }

        /// <summary>
        /// Generic timer function
        /// </summary>
        private void CreateTimer_RestoreWorkStauts()
        {
            // Default: false
            timer_restoreWorkStatus.Enabled = true;

            // attach timer event
            timer_restoreWorkStatus.Tick    += new EventHandler(TimerFunc_RestoreWorkStatus);

            // Time: ms(default)
            timer_restoreWorkStatus.Interval = 500;

            // Activate timer, default: Stop
            timer_restoreWorkStatus.Start();
        }

        /// <summary>
        /// Static and created once with the type, so it is shared by every instance of the form.
        /// Its Tick handler is static too and works only through CSessionOption.
        /// </summary>
        private static System.Windows.Forms.Timer timer_restoreWorkStatus = new System.Windows.Forms.Timer();

        /// <summary>
        /// Event routine
        /// </summary>
        private static void TimerFunc_RestoreWorkStatus(System.Object sender, EventArgs e)
        {
            // Runs once. Each stored index that is not -1 and still within its list is selected
            // and scrolled into view, then the timer switches itself off.
            const bool TRUE = true;

            if (CSessionOption.padCurrentSelIndex != -1)
            {
                int lastIndex = CSessionOption.padList.Items.Count - 1;

                // The bound check covers a list that became shorter than the stored index. That
                // index is then skipped instead of throwing.
                if (CSessionOption.padCurrentSelIndex <= lastIndex)
                {
                    // Setting Selected raises the list's SelectedIndexChanged handler, which
                    // copies the pad text to the clipboard again and refreshes the UI.
                    CSessionOption.padList.Items[CSessionOption.padCurrentSelIndex].Selected = TRUE;
                    CSessionOption.padList.Items[CSessionOption.padCurrentSelIndex].EnsureVisible();
                }
            }

            if (CSessionOption.siteCurrentSelIndex != -1)
            {
                int lastIndex = CSessionOption.siteList.Items.Count - 1;

                if (CSessionOption.siteCurrentSelIndex <= lastIndex)
                {
                    CSessionOption.siteList.Items[CSessionOption.siteCurrentSelIndex].Selected = TRUE;
                    CSessionOption.siteList.Items[CSessionOption.siteCurrentSelIndex].EnsureVisible();
                }
            }


            // Disabling the timer here makes it a one-shot. Without this it would re-select the
            // stored items every 500 ms, overriding the user's clicks.
            if (timer_restoreWorkStatus.Enabled == TRUE)
            {
                timer_restoreWorkStatus.Enabled = false;
                timer_restoreWorkStatus.Stop();
            }
        }
        
        /// <summary>
        /// Clean up any resources being used.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            // When disposing is true, both lists are saved before components are released. The
            // finally block makes sure base.Dispose still runs if saving throws. When disposing is
            // false nothing is saved, because the list controls may already be gone.
            const bool FALSE = false;
            const bool TRUE  = true;

            if (disposing == TRUE)
            {
                try
                {
                    this.ShutdownCleanup();

					//
					// Remove the contents of the component list.
					//
                    if (components != null)
                        components.Dispose();
                }
                finally
                {
                    //
                    // Call Base Class Method
                    //
                    base.Dispose(TRUE);
                }
            }
            else
            {
                //
                // Call Base Class Method
                //
                base.Dispose(FALSE);
            }
        }

    } // public class ChamkiForm : System.Windows.Forms.Form
}
