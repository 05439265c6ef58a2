/*
 * Drives ChamkiForm through its menu items as a user would. Each test opens the window with
 * Session.Start, clicks ToolStripItems found by field name through reflection, and checks the pad
 * and site lists, the status and count labels, the clipboard and the saved files. Modal.Answer
 * answers the dialogs and message boxes that a click opens, in order, and Modal.Messages holds the
 * box texts from the latest Answer only. CSessionOption's static fields carry what a command
 * leaves behind, such as selection indexes, the last connected site and the find keyword.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;
using Chamki;
using Xunit;

/// <summary>
/// One test a job of the main window, driven through its menus as a user drives it.
/// </summary>
public class JobTests : Session
{
    [Fact]
    public void StartLoadsTheSavedListsAndRestoresTheSelections()
    {
        // Session only names the save folder, so the folder must exist before the option and site
        // files are written into it.
        Directory.CreateDirectory(folder);
        File.WriteAllLines(CSessionOption.optionFile, new[] { "<CHAMKI_OPTION>",
            "<PadUrl>http://a.example/pad.xml</PadUrl>", "<PadUrl>http://b.example/pad.xml</PadUrl>",
            "<PadList_SelIndex>1</PadList_SelIndex>", "<SiteList_SelIndex>0</SiteList_SelIndex>", "</CHAMKI_OPTION>" });
        File.WriteAllLines(CSessionOption.siteListFile, new[] { "<CHAMKI_SITE>",
            "<SiteUrl checked=\"yes\">http://one.example/</SiteUrl>", "<SiteUrl checked=\"no\">http://two.example/</SiteUrl>", "</CHAMKI_SITE>" });

        ChamkiForm window = Start();

        Assert.Equal(new[] { "http://a.example/pad.xml", "http://b.example/pad.xml" }, Texts(Pads(window)));
        Assert.Equal(new[] { "http://one.example/", "http://two.example/" }, Texts(Sites(window)));
        Assert.Equal(new[] { true, false }, Sites(window).Items.Cast<ListViewItem>().Select(item => item.Checked));
        Assert.Equal(new[] { 1 }, Selected(Pads(window)));
        Assert.Equal(new[] { 0 }, Selected(Sites(window)));
        // The count label gives the one-based position of the current site, the row count, the
        // selected count and the checked count. Site row 0 of two rows, selected, with one row
        // ticked, gives 1/2, 1 selected, 1 checked.
        Assert.Equal(" 1/2  1 selected  1 checked", SiteCount(window));
        // Nothing was imported, yet the start is expected to leave an excluded-sites file that
        // holds only its header line.
        Assert.Equal(new[] { "### Excluded Sites ###" }, File.ReadAllLines(CSessionOption.excludedSiteList));
    }

    [Fact]
    public void VersionInformationShowsTheTrialVersion()
    {
        ChamkiForm window = Start();
        string version = null, serial = null;

        // Both fields are read before OK is pressed. The answer must close the dialog itself, or
        // Modal fails the test after 200 ticks of 50 ms.
        Modal.Answer(() => Click(window, "menuVersionLicense"), dialog =>
        {
            version = dialog.Controls["textVersion"].Text;
            serial = dialog.Controls["textSerial"].Text;
            dialog.Press("buttonOK");
        });

        Assert.Equal("2.2  - trial", version);
        Assert.Equal("(No serial No.)", serial);
    }

    [Fact]
    public void CloseSavesBothListsIntoANewFolderAndTheNextStartShowsThem()
    {
        // Each writer creates the missing save folder itself.
        ListView list = NewList("http://one.example/");
        // The save folder does not exist yet, so a true result shows that WriteOption creates it.
        Assert.True(new CFileIO().WriteOption(list));
        // Deleting the folder again makes WriteSiteList meet a missing folder too, so each
        // writer's folder creation is checked on its own.
        Directory.Delete(folder, true);
        Assert.True(new CFileIO().WriteSiteList(list));
        // With no folder left, the window starts without saved lists, and menuClose has to create
        // the folder once more.
        Directory.Delete(folder, true);

        ChamkiForm window = Start();
        Fill(Pads(window), "http://a.example/pad.xml", "http://b.example/pad.xml");
        Fill(Sites(window), "http://one.example/", "http://two.example/", "http://three.example/");
        Sites(window).Items[1].Checked = true;
        Select(Pads(window), 1);
        Select(Sites(window), 2);

        Click(window, "menuClose");

        Assert.True(window.IsDisposed);
        Assert.True(File.Exists(CSessionOption.optionFile));
        Assert.True(File.Exists(CSessionOption.siteListFile));
        // These indexes are static and outlive the disposed window. Resetting them means any
        // selection seen after the next start can only come from the saved option file.
        CSessionOption.padCurrentSelIndex = -1;
        CSessionOption.siteCurrentSelIndex = -1;

        window = Start();

        Assert.Equal(new[] { "http://a.example/pad.xml", "http://b.example/pad.xml" }, Texts(Pads(window)));
        Assert.Equal(new[] { "http://one.example/", "http://two.example/", "http://three.example/" }, Texts(Sites(window)));
        Assert.Equal(new[] { false, true, false }, Sites(window).Items.Cast<ListViewItem>().Select(item => item.Checked));
        Assert.Equal(new[] { 1 }, Selected(Pads(window)));
        Assert.Equal(new[] { 2 }, Selected(Sites(window)));
    }

    [Fact]
    public void AddPadAppendsSelectsSavesAndCopiesTheAddress()
    {
        ChamkiForm window = Start();
        Fill(Pads(window), "http://a.example/pad.xml");

        // Only this dialog answer is queued, so any message box raised by the add would fail the
        // test.
        Modal.Answer(() => Click(window, "menuPadAdd"), dialog =>
        {
            dialog.Type("textUrl", "http://b.example/pad.xml");
            dialog.Press("buttonOK");
        });

        Assert.Equal(new[] { "http://a.example/pad.xml", "http://b.example/pad.xml" }, Texts(Pads(window)));
        // The new last row is expected to become the selected row, which also puts its address on
        // the clipboard.
        Assert.Equal(new[] { 1 }, Selected(Pads(window)));
        Assert.Equal("http://b.example/pad.xml", Clipboard.GetText());
        // The option file is expected to be rewritten at once, without closing the window.
        Assert.Contains("<PadUrl>http://b.example/pad.xml</PadUrl>", File.ReadAllText(CSessionOption.optionFile));
    }

    [Fact]
    public void EditPadReplacesTheSelectedEntryAndSaves()
    {
        ChamkiForm window = Start();
        Fill(Pads(window), "http://a.example/pad.xml", "http://b.example/pad.xml");
        Select(Pads(window), 1);

        Modal.Answer(() => Click(window, "menuPadEdit"), dialog =>
        {
            dialog.Type("textUrl", "http://c.example/pad.xml");
            dialog.Press("buttonOK");
        });

        Assert.Equal(new[] { "http://a.example/pad.xml", "http://c.example/pad.xml" }, Texts(Pads(window)));
        Assert.Contains("<PadUrl>http://c.example/pad.xml</PadUrl>", File.ReadAllText(CSessionOption.optionFile));
    }

    [Fact]
    public void DeletePadAsksThenRemovesTheSelectedRowsAndSaves()
    {
        ChamkiForm window = Start();
        Fill(Pads(window), "http://a.example/", "http://b.example/", "http://c.example/");
        // Rows 0 and 2 are not adjacent, so the deletion has to handle a gap in the selection.
        Select(Pads(window), 0, 2);

        Modal.Answer(() => Click(window, "menuPadDelete"), Modal.Reply("No"));
        Assert.Equal(3, Pads(window).Items.Count);

        Modal.Answer(() => Click(window, "menuPadDelete"), Modal.Reply("Yes"));

        // Each Answer clears Modal.Messages, so it holds only the prompt that was answered Yes.
        Assert.Equal("Are you sure you want to delete the selected item(s) from the PAD List ?", Modal.Messages.Single());
        Assert.Equal(new[] { "http://b.example/" }, Texts(Pads(window)));
        // The number in the status is the count of rows removed, here the two selected rows.
        Assert.Equal("2 item(s) deleted from the PAD List.", Status(window));
        Assert.Contains("<PadUrl>http://b.example/</PadUrl>", File.ReadAllText(CSessionOption.optionFile));
        Assert.DoesNotContain("http://a.example/", File.ReadAllText(CSessionOption.optionFile));
    }

    [Fact]
    public void PickingOnePadRowCopiesItAndEnablesEdit()
    {
        ChamkiForm window = Start();
        Fill(Pads(window), "http://a.example/pad.xml", "http://b.example/pad.xml");

        // Select pumps the message queue, so the list's selection handlers have run before the
        // assertions.
        Select(Pads(window), 1);

        Assert.Equal("http://b.example/pad.xml", Clipboard.GetText());
        Assert.Equal("Copied to clipboard: http://b.example/pad.xml", Status(window));
        Assert.True(Enabled(window, "menuPadEdit"));

        // With two rows selected there is no single current row. The index is expected to drop to
        // -1, and only delete stays offered.
        Select(Pads(window), 0, 1);

        Assert.Equal(-1, CSessionOption.padCurrentSelIndex);
        Assert.False(Enabled(window, "menuPadEdit"));
        Assert.True(Enabled(window, "menuPadDelete"));
    }

    [Fact]
    public void OpenSiteRecordsItForReconnectWhichTheBrowserThenEnables()
    {
        ChamkiForm window = Start();
        Fill(Sites(window), "http://one.example/", "http://two.example/");
        Select(Sites(window), 1);
        Assert.False(Enabled(window, "menuBrowserReconnect"));

        Click(window, "menuSiteOpen");
        // Mono's WebBrowser has no page engine to raise Navigating: raise it as the engine would.
        WebBrowser browser = Field<WebBrowser>(window, "webBrowser");
        // OnNavigating is protected, so reflection reaches it. The address passed is the opened
        // row's address, as a real navigation to that site would report it.
        typeof(WebBrowser).GetMethod("OnNavigating", BindingFlags.NonPublic | BindingFlags.Instance)
            .Invoke(browser, new object[] { new WebBrowserNavigatingEventArgs(new Uri("http://two.example/"), "") });

        // The test expects the Navigating event to record the address, show the connecting status
        // and enable reconnect.
        Assert.Equal("http://two.example/", CSessionOption.lastConnectedSite);
        Assert.Equal("Connecting..", Status(window));
        Assert.True(Enabled(window, "menuBrowserReconnect"));
    }

    [Fact]
    public void OpenInNewWindowIsOfferedForOneSiteOnly()
    {
        ChamkiForm window = Start();
        Fill(Sites(window), "http://one.example/", "http://two.example/");

        Select(Sites(window), 0, 1);
        Assert.False(Enabled(window, "menuSiteOpenInNewBrowser"));

        Select(Sites(window), 0);
        Assert.True(Enabled(window, "menuSiteOpenInNewBrowser"));
        Click(window, "menuSiteOpenInNewBrowser");
        // Opening a site in a new window is not expected to record it for reconnect.
        Assert.Null(CSessionOption.lastConnectedSite);
    }

    [Fact]
    public void CopySitesJoinsSeveralAddressesWithCrLf()
    {
        ChamkiForm window = Start();
        Fill(Sites(window), "http://one.example/", "http://two.example/", "http://three.example/");

        Select(Sites(window), 1);
        Click(window, "menuSiteCopyToClipboard");
        Assert.Equal("http://two.example/", Clipboard.GetText());
        Assert.Equal("Copied to clipboard: http://two.example/", Status(window));

        Select(Sites(window), 0, 2);
        Click(window, "menuSiteCopyToClipboard");
        // Several rows are joined with a CRLF after each one, the last included. Rows 0 and 2 give
        // one, CRLF, three, CRLF.
        Assert.Equal("http://one.example/\r\nhttp://three.example/\r\n", Clipboard.GetText());
        Assert.Equal("Selected items are copied to the clipboard.", Status(window));
    }

    [Fact]
    public void AddSiteChecksHostnamesSavesAndCounts()
    {
        ChamkiForm window = Start();
        Fill(Sites(window), "http://one.example/");
        bool hostnameOnly = false;

        Modal.Answer(() => Click(window, "menuSiteAdd"), dialog =>
        {
            // The tick is read before anything is typed, so it shows the state the add dialog
            // opens with.
            hostnameOnly = dialog.Ticked("checkHostNameOnly");
            dialog.Type("textUrl", "http://two.example/");
            dialog.Press("buttonOK");
        });

        Assert.True(hostnameOnly);
        Assert.Equal(new[] { "http://one.example/", "http://two.example/" }, Texts(Sites(window)));
        // The appended site at row 1 is expected to be selected, which gives position 2 of 2 with
        // no row ticked.
        Assert.Equal(" 2/2  1 selected  0 checked", SiteCount(window));
        Assert.Contains("<SiteUrl checked=\"no\">http://two.example/</SiteUrl>", File.ReadAllText(CSessionOption.siteListFile));
    }

    [Fact]
    public void EditSiteChecksHostnamesAndSaves()
    {
        ChamkiForm window = Start();
        Fill(Sites(window), "http://one.example/", "http://two.example/");
        Select(Sites(window), 0);
        bool hostnameOnly = false;

        Modal.Answer(() => Click(window, "menuSiteEdit"), dialog =>
        {
            hostnameOnly = dialog.Ticked("checkHostNameOnly");
            dialog.Type("textUrl", "http://three.example/");
            dialog.Press("buttonOK");
        });

        Assert.True(hostnameOnly);
        Assert.Equal(new[] { "http://three.example/", "http://two.example/" }, Texts(Sites(window)));
        Assert.Contains("http://three.example/</SiteUrl>", File.ReadAllText(CSessionOption.siteListFile));
    }

    [Fact]
    public void DeleteSitesRemovesTheSelectedRowsSavesAndCounts()
    {
        ChamkiForm window = Start();
        Fill(Sites(window), "http://one.example/", "http://two.example/", "http://three.example/");
        Select(Sites(window), 0, 1);

        Modal.Answer(() => Click(window, "menuSiteDelete"), Modal.Reply("Yes"));

        Assert.Equal(new[] { "http://three.example/" }, Texts(Sites(window)));
        Assert.Equal("2 item(s) deleted from the Site List.", Status(window));
        // No row is selected after the removal, so the position reads 0 of the one remaining row.
        Assert.Equal(" 0/1  0 selected  0 checked", SiteCount(window));
        Assert.DoesNotContain("http://one.example/", File.ReadAllText(CSessionOption.siteListFile));
    }

    [Fact]
    public void FindThenNextWrapsAroundAndTheKeywordIsRemembered()
    {
        ChamkiForm window = Start();
        // Rows 0 and 2 share the host a.example. Row 1 is selected at the start and does not
        // match.
        Fill(Sites(window), "http://a.example/x", "http://b.example/", "http://a.example/y");
        Select(Sites(window), 1);
        int[] hits = new int[3];
        string keyword = null;

        Modal.Answer(() => Click(window, "menuSiteFind"), dialog =>
        {
            // The upper-case A in the keyword is expected to match the lower-case rows.
            dialog.Type("textKeyword", "A.example");
            // The selection is cleared before each press, so the single selected row afterwards is
            // the one that press found.
            Select(Sites(window));
            dialog.Press("buttonFind");
            hits[0] = Selected(Sites(window)).Single();
            Select(Sites(window));
            dialog.Press("buttonNext");
            hits[1] = Selected(Sites(window)).Single();
            Select(Sites(window));
            dialog.Press("buttonNext");
            hits[2] = Selected(Sites(window)).Single();
            dialog.Press("buttonClose");
        });
        // A second Find dialog is opened only to read back the keyword the first one left.
        Modal.Answer(() => Click(window, "menuSiteFind"), dialog =>
        {
            keyword = dialog.Controls["textKeyword"].Text;
            dialog.Press("buttonClose");
        });

        // Find starts from the top even though row 1 was selected. Next moves from row 0 to row 2,
        // and the next Next wraps back to row 0.
        Assert.Equal(new[] { 0, 2, 0 }, hits);
        Assert.Equal("A.example", keyword);
    }

    [Fact]
    public void ImportAddsNewSitesExcludesDuplicatesAndSaves()
    {
        ChamkiForm window = Start();
        Fill(Sites(window), "http://one.example/");
        // The import file sits in a sibling folder that Session does not delete, so the test
        // deletes it at the end.
        string source = Directory.CreateDirectory(folder + "-import").FullName;
        string file = Path.Combine(source, "sites.txt");
        // The blank line is expected to be skipped. The www, upper-case form of one.example is
        // expected to be excluded as a duplicate of the existing row.
        File.WriteAllLines(file, new[] { "http://two.example/", "", "http://www.ONE.example/submit", "http://three.example/" });

        Modal.Answer(() => Click(window, "menuSiteImport"), dialog => dialog.Press("buttonCancel"));
        // The answers follow the order in which the dialogs open: import options, then the file
        // dialog, then the box that reports exclusions.
        Modal.Answer(() => Click(window, "menuSiteImport"),
            dialog => dialog.Press("buttonOK"),
            Modal.File(file),
            Modal.Reply("OK"));

        Assert.Equal(new[] { "http://one.example/", "http://two.example/", "http://three.example/" }, Texts(Sites(window)));
        Assert.Equal("1 duplicate site(s) excluded.", Modal.Messages.Single());
        Assert.Equal(new[] { "### Excluded Sites ###", "http://www.ONE.example/submit" }, File.ReadAllLines(CSessionOption.excludedSiteList));
        Assert.Equal(" 0/3  0 selected  0 checked", SiteCount(window));
        Assert.Contains("http://three.example/</SiteUrl>", File.ReadAllText(CSessionOption.siteListFile));
        // The import is expected to remember the chosen file's folder for the next file dialog.
        Assert.Equal(source, CSessionOption.importInitialFolder);
        Directory.Delete(source, true);
    }

    [Fact]
    public void ExportWritesOneAddressPerLineOrSaysItCannot()
    {
        ChamkiForm window = Start();
        Fill(Sites(window), "http://one.example/", "http://two.example/");
        Directory.CreateDirectory(folder);
        string file = Path.Combine(folder, "export.txt");

        Modal.Answer(() => Click(window, "menuSiteExport"), Modal.File(file));

        Assert.Equal(new[] { "http://one.example/", "http://two.example/" }, File.ReadAllLines(file));

        // This path points into a folder that does not exist, so the export is expected to fail
        // and say so in a message box.
        Modal.Answer(() => Click(window, "menuSiteExport"), Modal.File(Path.Combine(folder, "missing", "export.txt")), Modal.Reply("OK"));
        Assert.Equal("Unable to export site list to:\n\n" + Path.Combine(folder, "missing", "export.txt"), Modal.Messages.Single());
    }

    [Fact]
    public void TickingASiteCountsItAsChecked()
    {
        ChamkiForm window = Start();
        Fill(Sites(window), "http://one.example/", "http://two.example/");

        Sites(window).Items[1].Checked = true;

        Assert.Equal(" 0/2  0 selected  1 checked", SiteCount(window));
    }

    [Fact]
    public void BrowserStateDrivesTheStatusAndTheBackForwardButtons()
    {
        ChamkiForm window = Start();
        WebBrowser browser = Field<WebBrowser>(window, "webBrowser");

        // Mono's WebBrowser has no page engine to raise DocumentCompleted: raise it as the engine would.
        typeof(WebBrowser).GetMethod("OnDocumentCompleted", BindingFlags.NonPublic | BindingFlags.Instance)
            .Invoke(browser, new object[] { new WebBrowserDocumentCompletedEventArgs(new Uri("http://one.example/")) });

        Assert.Equal("Done", Status(window));
        // The back and forward items are expected to follow the browser's own CanGoBack and
        // CanGoForward, whatever their values are here.
        Assert.Equal(browser.CanGoBack, Enabled(window, "menuBrowserBack"));
        Assert.Equal(browser.CanGoForward, Enabled(window, "menuBrowserForward"));
    }

    [Fact]
    public void HelpPagesOpenInTheBrowserPane()
    {
        ChamkiForm window = Start();

        foreach (string item in new[] { "menuHelpManual", "menuHelpSupport", "menuHelpOrder", "menuHelpSuggestion", "menuHelpHome" })
            Click(window, item);

        // No page event is raised, so the status is expected to keep its start-up text and the
        // window to stay open.
        Assert.False(window.IsDisposed);
        Assert.Equal("Ready", Status(window));
    }

    [Fact]
    public void EveryDialogIsDisposedOnceItsCommandReturns()
    {
        ChamkiForm window = Start();
        Fill(Pads(window), "http://a.example/pad.xml");
        Fill(Sites(window), "http://one.example/");
        Select(Pads(window), 0);
        Select(Sites(window), 0);
        List<Form> dialogs = new List<Form>();

        // A copy of the existing pad is refused, and the dialog stays open, so Cancel must close
        // it. The refusal's message box opens inside this answer and goes to the Reply queued
        // after it.
        Modal.Answer(() => Click(window, "menuPadAdd"), dialog =>
            {
                dialogs.Add(dialog);
                dialog.Type("textUrl", "http://a.example/pad.xml");
                dialog.Press("buttonOK");
                dialog.Press("buttonCancel");
            },
            Modal.Reply("OK"));
        Assert.Equal("The same item is exist in the list.", Modal.Messages.Single());

        // Each pair names a menu item and the button that closes its dialog. The single pad and
        // site selected earlier keep both edit items available.
        foreach (string[] command in new[] { new[] { "menuVersionLicense", "buttonOK" }, new[] { "menuPadEdit", "buttonCancel" },
            new[] { "menuSiteAdd", "buttonCancel" }, new[] { "menuSiteEdit", "buttonCancel" }, new[] { "menuSiteFind", "buttonClose" },
            new[] { "menuSiteImport", "buttonCancel" } })
            Modal.Answer(() => Click(window, command[0]), dialog => { dialogs.Add(dialog); dialog.Press(command[1]); });

        // Message boxes are not collected, so the list holds only the command dialogs, in the
        // order they opened.
        Assert.Equal(new[] { "CAdd", "CVersion", "CEdit", "CAdd", "CEdit", "CFind", "CImportOption" }, dialogs.Select(dialog => dialog.GetType().Name));
        Assert.All(dialogs, dialog => Assert.True(dialog.IsDisposed, dialog.GetType().Name));
    }
}
