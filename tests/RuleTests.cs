/*
 * Checks the rules behind the list commands. It shows CAdd, CEdit and CFind with ShowDialog on
 * lists from Session.NewList, and it calls CFileIO directly. An answer may press OK several times
 * while its dialog stays open, and each message box that a refusal raises goes to the next queued
 * answer. Results are read from the list rows, Modal.Messages and the CSessionOption statics.
 */
using System;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using Chamki;
using Xunit;

/// <summary>
/// The rules that the list commands rest on, through the real dialogs and CFileIO.
/// </summary>
public class RuleTests : Session
{
    [Fact]
    public void AddRefusesDuplicatesByFullAddressOrByHostname()
    {
        ListView list = NewList("http://one.example/a", "http://two.example/");
        bool stayedOpen = false;

        Modal.Answer(() => new CAdd(list, false).ShowDialog(),
            dialog =>
            {
                dialog.Type("textUrl", "HTTP://ONE.example/A");
                dialog.Press("buttonOK");
                // A refused entry leaves the dialog open, so the same answer can try again.
                stayedOpen = dialog.Visible;
                // Another path on the same host is a different address under this check, so it is
                // appended.
                dialog.Type("textUrl", "http://one.example/b");
                dialog.Press("buttonOK");
            },
            Modal.Reply("OK"));

        Assert.True(stayedOpen);
        Assert.Equal("The same item is exist in the list.", Modal.Messages.Single());
        Assert.Equal(new[] { "http://one.example/a", "http://two.example/", "http://one.example/b" }, Texts(list));

        Modal.Answer(() => new CAdd(list, true).ShowDialog(),
            dialog =>
            {
                dialog.Type("textUrl", "http://www.Two.example/other");
                dialog.Press("buttonOK");
                dialog.Press("buttonCancel");
            },
            Modal.Reply("OK"));

        Assert.Equal("The same hostname is exist in the list.", Modal.Messages.Single());
        // The refused entry is expected to select the row it clashed with, here row 1.
        Assert.Equal(new[] { 1 }, Selected(list));
        Assert.Equal(3, list.Items.Count);
    }

    [Fact]
    public void AddInsertsBeforeTheOneSelectedRowOrElseAppends()
    {
        ListView list = NewList("http://a.example/", "http://b.example/");
        Select(list, 1);
        bool choiceOffered = false;

        Modal.Answer(() => new CAdd(list, false).ShowDialog(), dialog =>
        {
            // The insert-or-append choice is offered because exactly one row is selected.
            choiceOffered = dialog.Controls["checkAdd"].Enabled;
            // With the box unticked, the new address goes before the selected row. a, b with row 1
            // selected becomes a, x, b, and x is then selected.
            dialog.Tick("checkAdd", false);
            dialog.Type("textUrl", "http://x.example/");
            dialog.Press("buttonOK");
        });

        Assert.True(choiceOffered);
        Assert.Equal(new[] { "http://a.example/", "http://x.example/", "http://b.example/" }, Texts(list));
        Assert.Equal(new[] { 1 }, Selected(list));

        Select(list, 0, 2);
        Modal.Answer(() => new CAdd(list, false).ShowDialog(), dialog =>
        {
            choiceOffered = dialog.Controls["checkAdd"].Enabled;
            dialog.Type("textUrl", "http://y.example/");
            dialog.Press("buttonOK");
        });

        // With rows 0 and 2 selected, the choice is withheld and the address is appended.
        Assert.False(choiceOffered);
        Assert.Equal("http://y.example/", Texts(list).Last());
    }

    [Fact]
    public void DialogsIgnoreAnEmptyAddressOrKeyword()
    {
        ListView list = NewList("http://a.example/");
        bool[] stayedOpen = new bool[3];

        Modal.Answer(() => new CAdd(list, false).ShowDialog(), dialog =>
        {
            // OK is pressed first with the box untouched, then with it explicitly emptied. No
            // message box is queued, so one would fail the test.
            dialog.Press("buttonOK");
            dialog.Type("textUrl", "");
            dialog.Press("buttonOK");
            stayedOpen[0] = dialog.Visible;
            dialog.Press("buttonCancel");
        });
        Modal.Answer(() => new CEdit(list, 0, false).ShowDialog(), dialog =>
        {
            dialog.Type("textUrl", "");
            dialog.Press("buttonOK");
            stayedOpen[1] = dialog.Visible;
            dialog.Press("buttonCancel");
        });
        // With no keyword, neither Find nor Next is expected to search or to store a keyword.
        Modal.Answer(() => new CFind(list).ShowDialog(), dialog =>
        {
            dialog.Type("textKeyword", "");
            dialog.Press("buttonFind");
            dialog.Press("buttonNext");
            stayedOpen[2] = dialog.Visible;
            dialog.Press("buttonClose");
        });

        Assert.Equal(new[] { true, true, true }, stayedOpen);
        Assert.Equal(new[] { "http://a.example/" }, Texts(list));
        Assert.Null(CSessionOption.findString);
    }

    [Fact]
    public void EditLeavesTheEditedEntryOutOfItsDuplicateCheck()
    {
        ListView list = NewList("http://a.example/x", "http://b.example/", "http://c.example/");

        // First entry: a change of letter case only is not a duplicate of itself.
        Modal.Answer(() => new CEdit(list, 0, false).ShowDialog(), dialog =>
        {
            // Row 0 is left out of its own duplicate check, so a change of case alone is accepted.
            dialog.Type("textUrl", "http://a.example/X");
            dialog.Press("buttonOK");
        });
        Assert.Equal("http://a.example/X", list.Items[0].Text);

        // Middle entry: rows before and after it are both searched.
        Modal.Answer(() => new CEdit(list, 1, false).ShowDialog(),
            dialog =>
            {
                // Ignoring case, A.example/x equals row 0 and C.example/ equals row 2. Both are
                // refused with one message each, and row 1 keeps its address.
                dialog.Type("textUrl", "http://A.example/x");
                dialog.Press("buttonOK");
                dialog.Type("textUrl", "http://C.example/");
                dialog.Press("buttonOK");
                dialog.Press("buttonCancel");
            },
            Modal.Reply("OK"),
            Modal.Reply("OK"));
        Assert.Equal(2, Modal.Messages.Count);
        Assert.Equal("http://b.example/", list.Items[1].Text);

        // Last entry, hostname only: another row's host is refused, its own host is not.
        Modal.Answer(() => new CEdit(list, 2, true).ShowDialog(),
            dialog =>
            {
                dialog.Type("textUrl", "http://www.B.example/z");
                dialog.Press("buttonOK");
                dialog.Type("textUrl", "http://c.example/z");
                dialog.Press("buttonOK");
            },
            Modal.Reply("OK"));
        Assert.Equal("The same hostname is exist in the list.", Modal.Messages.Single());
        Assert.Equal(new[] { "http://a.example/X", "http://b.example/", "http://c.example/z" }, Texts(list));
    }

    [Fact]
    public void FindMatchesHostnamesOnlyAndReportsWhatIsNotFound()
    {
        ListView list = NewList("http://b.example/a.example", "http://www.a.example/", "http://c.example/");
        int hit = -1;

        Modal.Answer(() => new CFind(list).ShowDialog(),
            dialog =>
            {
                dialog.Tick("checkHostNameOnly", true);
                // In hostname-only mode, the URL keyword is expected to match by host. Row 1 is
                // found, and row 0, which has a.example only in its path, is not.
                dialog.Type("textKeyword", "http://A.example/page");
                dialog.Press("buttonFind");
                hit = Selected(list).Single();
                dialog.Tick("checkHostNameOnly", false);
                dialog.Type("textKeyword", "d.example");
                dialog.Press("buttonFind");
                // d.example is in no row, so both Find and Next report it, with one message box
                // each.
                dialog.Press("buttonNext");
                dialog.Press("buttonClose");
            },
            Modal.Reply("OK"),
            Modal.Reply("OK"));

        Assert.Equal(1, hit);
        Assert.Equal(new[] { "The URL was not found.", "The URL was not found." }, Modal.Messages);
        Assert.Equal("d.example", CSessionOption.findString);
        Assert.False(CSessionOption.findHostNameOnlyOption);
    }

    [Fact]
    public void ImportCanReplaceTheListAndFailsOnAnUnreadableFile()
    {
        ChamkiForm window = Start();
        Fill(Sites(window), "http://old.example/");
        Directory.CreateDirectory(folder);
        string file = Path.Combine(folder, "sites.txt");
        File.WriteAllLines(file, new[] { "http://new.example/", "http://old.example/" });

        Modal.Answer(() => Click(window, "menuSiteImport"),
            dialog =>
            {
                // With the add box unticked, the import replaces the list. old.example then
                // appears once, from the file, and is not excluded as a duplicate.
                dialog.Tick("checkAdd", false);
                dialog.Press("buttonOK");
            },
            Modal.File(file));

        Assert.Equal(new[] { "http://new.example/", "http://old.example/" }, Texts(Sites(window)));

        CSessionOption.importFile = Path.Combine(folder, "missing.txt");
        // A missing import file yields -1 and leaves both rows in place.
        Assert.Equal(-1, new CFileIO().ImportSiteList(Sites(window), false, true, null));
        Assert.Equal(2, Sites(window).Items.Count);
    }

    [Fact]
    public void ImportOffersToStopCheckingDuplicatesAfter500Sites()
    {
        ListView list = NewList();
        Directory.CreateDirectory(folder);
        CSessionOption.importFile = Path.Combine(folder, "sites.txt");
        // 500 distinct sites plus a repeat of site0 make 501 lines, which is enough to raise the
        // too-long prompt.
        File.WriteAllLines(CSessionOption.importFile,
            Enumerable.Range(0, 500).Select(n => "http://site" + n + ".example/").Concat(new[] { "http://site0.example/" }));
        int added = 0;

        // Answering Yes skips the duplicate check. All 501 lines are added, and the repeat of
        // site0 lands at row 500.
        Modal.Answer(() => added = new CFileIO().ImportSiteList(list, false, true, null), Modal.Reply("Yes"));

        Assert.Equal("The site list seems too long.\n\nDo you want to bypass the site duplication check to speed up ?", Modal.Messages.Single());
        Assert.Equal(501, added);
        Assert.Equal("http://site0.example/", list.Items[500].Text);
    }

    [Fact]
    public void ExportThenImportGivesBackTheSameList()
    {
        ListView list = NewList("http://one.example/", "http://www.two.example/x", "http://three.example/");
        CFileIO fileIo = new CFileIO();
        Directory.CreateDirectory(folder);
        CSessionOption.importFile = Path.Combine(folder, "export.txt");

        Assert.True(fileIo.ExportSiteList(list, CSessionOption.importFile));
        ListView back = NewList("http://left.example/");
        Assert.Equal(3, fileIo.ImportSiteList(back, true, true, null));
        Assert.Equal(Texts(list), Texts(back));
    }
}
