using System;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;
using Chamki;
using Xunit;

// The program keeps its state in static fields and one X display: one test at a time.
[assembly: CollectionBehavior(DisableTestParallelization = true)]

/// <summary>
/// Each test gets a save folder of its own: the CSessionOption file fields point into a new
/// temporary folder, never at the user's files, and the session fields start as at a program start.
/// </summary>
public abstract class Session : IDisposable
{
    protected readonly string folder = Path.Combine(Path.GetTempPath(), "chamki-tests", Guid.NewGuid().ToString("N"));
    private ChamkiForm window;
    private Form host;

    protected Session()
    {
        CSessionOption.optionFolder = folder;
        CSessionOption.optionFile = Path.Combine(folder, "Chamki_Options.xml");
        CSessionOption.siteListFile = Path.Combine(folder, "Chamki_Sites.xml");
        CSessionOption.excludedSiteList = Path.Combine(folder, "Chamki_Excluded_Sites.txt");
        CSessionOption.importInitialFolder = null;
        CSessionOption.padCurrentSelIndex = -1;
        CSessionOption.siteCurrentSelIndex = -1;
        CSessionOption.lastConnectedSite = null;
        CSessionOption.findString = null;
        CSessionOption.findHostNameOnlyOption = false;
    }

    /// <summary>
    /// Opens the main window as Program.Main does, and waits past its 0.5 s selection restore.
    /// </summary>
    protected ChamkiForm Start()
    {
        window = new ChamkiForm();
        window.Show();
        Pump(700);
        return window;
    }

    protected static void Pump(int milliseconds)
    {
        DateTime end = DateTime.Now.AddMilliseconds(milliseconds);
        while (DateTime.Now < end)
        {
            Application.DoEvents();
            System.Threading.Thread.Sleep(10);
        }
    }

    protected static T Field<T>(object owner, string name)
    {
        return (T)owner.GetType().GetField(name, BindingFlags.NonPublic | BindingFlags.Instance).GetValue(owner);
    }

    protected static void Click(ChamkiForm window, string item)
    {
        Field<ToolStripItem>(window, item).PerformClick();
    }

    protected static bool Enabled(ChamkiForm window, string item)
    {
        return Field<ToolStripItem>(window, item).Enabled;
    }

    protected static ListView Pads(ChamkiForm window) { return Field<ListView>(window, "padList"); }
    protected static ListView Sites(ChamkiForm window) { return Field<ListView>(window, "siteList"); }
    protected static string Status(ChamkiForm window) { return Field<ToolStripStatusLabel>(window, "statusLabel").Text; }
    protected static string SiteCount(ChamkiForm window) { return Field<ToolStripLabel>(window, "siteCount").Text; }

    /// <summary>
    /// A list of the given addresses in a window of its own, for the dialogs to work on.
    /// </summary>
    protected ListView NewList(params string[] urls)
    {
        ListView list = new ListView { View = View.Details, HideSelection = false, Dock = DockStyle.Fill };
        list.Columns.Add("", 250);
        host = host ?? new Form();
        host.Controls.Add(list);
        host.Show();
        return Fill(list, urls);
    }

    protected static ListView Fill(ListView list, params string[] urls)
    {
        foreach (string url in urls)
            list.Items.Add(url);
        return list;
    }

    protected static void Select(ListView list, params int[] rows)
    {
        foreach (ListViewItem item in list.Items)
            item.Selected = rows.Contains(item.Index);
        Application.DoEvents();
    }

    protected static string[] Texts(ListView list)
    {
        return list.Items.Cast<ListViewItem>().Select(item => item.Text).ToArray();
    }

    protected static int[] Selected(ListView list)
    {
        return list.Items.Cast<ListViewItem>().Where(item => item.Selected).Select(item => item.Index).ToArray();
    }

    public void Dispose()
    {
        if (window != null && !window.IsDisposed)
            window.Dispose();
        if (host != null)
            host.Dispose();
        if (Directory.Exists(folder))
            Directory.Delete(folder, true);
    }
}
