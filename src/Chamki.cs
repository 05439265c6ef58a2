using System;
using System.Text;
using System.Windows.Forms;

///////////////////////////////////////////////////////////////////////////////
// Internet Class
///////////////////////////////////////////////////////////////////////////////
class CInternet
{
    // Public Methods
    static public void OpenWeb(string url, WebBrowser browser)
    { 
        // An empty url or a null browser returns without navigating, and any exception from
        // Navigate is swallowed, so the caller gets no sign of failure.
        if (url.Length == 0)
            return;

        if (browser == null)
            return;

        try
        {
            browser.Navigate(url);
        }
        catch(Exception ex)
        {
        }
    }

    /// <summary>
    /// Opens the url outside the application by starting it as a process file name with the Open
    /// verb, which leaves the operating system to pick the program registered for that address. An
    /// empty url starts nothing, and start failures are swallowed.
    /// </summary>
    static public void OpenWeb(string url)
    { 
        if (url.Length == 0)
            return;

        System.Diagnostics.Process application = new System.Diagnostics.Process();

        try
        {
            application.StartInfo.FileName = url;
            application.StartInfo.Verb = "Open";
            application.Start();
        }
        catch(Exception ex)
        {
        }
    }

    /// <summary>
    /// Builds a mailto: address and passes it to the process-starting OpenWeb overload, so the
    /// registered mail program opens with the recipient filled in. An empty recipient opens
    /// nothing.
    /// </summary>
    static public void SendMail(string to)
    {
        if (to.Length == 0)
            return;

        OpenWeb("mailto:" + to);
    }
}

///////////////////////////////////////////////////////////////////////////////
// Message Class
///////////////////////////////////////////////////////////////////////////////
class CMsg
{
    // Private Fields
    private const string caption = "Chamki";

    // Public Methods
    static public void DispInfoMsg(string msg)
    {
        // All four boxes share the caption constant; the info and error boxes return nothing,
        // while the yes/no variants return the button the user pressed.
        MessageBox.Show(msg, caption, MessageBoxButtons.OK, MessageBoxIcon.Information);
    }

    static public void DispErrMsg(string msg)
    {
        MessageBox.Show(msg, caption, MessageBoxButtons.OK, MessageBoxIcon.Error);
    }

    static public DialogResult DispYesNoMsg(string msg)
    {
        return MessageBox.Show(msg, caption, MessageBoxButtons.YesNo, MessageBoxIcon.Question);
    }

    static public DialogResult DispYesNoWarnMsg(string msg)
    {
        return MessageBox.Show(msg, caption, MessageBoxButtons.YesNo, MessageBoxIcon.Warning);
    }
}

///////////////////////////////////////////////////////////////////////////////
// Option Class
///////////////////////////////////////////////////////////////////////////////
class CSessionOption
{
    // Public Fields
    static public string findString = null;
    static public bool   findHostNameOnlyOption = false;

    static public string importInitialFolder = System.Environment.GetFolderPath(System.Environment.SpecialFolder.Personal);
    /// <summary>
    /// Like the initial folder, importFile starts as the documents folder path, which StreamReader
    /// cannot open, so ImportSiteList returns -1 until a real file path is stored here.
    /// </summary>
    static public string importFile = System.Environment.GetFolderPath(System.Environment.SpecialFolder.Personal);

    /// <summary>
    /// Duplicates found during import are appended to this text file, which sits in the same folder
    /// as the option files; WriteLineToFile does not create that folder itself.
    /// </summary>
    static public string excludedSiteList = System.Environment.GetFolderPath(System.Environment.SpecialFolder.LocalApplicationData)
                                            + @"\UInterface\Chamki\" + @"Chamki_Excluded_Sites.txt";

    /// <summary>
    /// Both XML writers create this folder before writing, so it must stay the parent folder of
    /// optionFile and siteListFile below.
    /// </summary>
    static public string optionFolder = System.Environment.GetFolderPath(System.Environment.SpecialFolder.LocalApplicationData)
                                        + @"\UInterface\Chamki";

    static public string optionFile = System.Environment.GetFolderPath(System.Environment.SpecialFolder.LocalApplicationData)
                                      + @"\UInterface\Chamki\" + @"Chamki_Options.xml";

    static public string siteListFile = System.Environment.GetFolderPath(System.Environment.SpecialFolder.LocalApplicationData)
                                        + @"\UInterface\Chamki\" + @"Chamki_Sites.xml";

    /// <summary>
    /// -1 means no selection: WriteOption leaves out the matching tag for -1, and ReadOption leaves
    /// the value unchanged when the tag is absent.
    /// </summary>
    static public int padCurrentSelIndex = -1;
    static public int siteCurrentSelIndex = -1;
    static public string lastConnectedSite = null;

    // Public References
    static public ListView padList = null;
    static public ListView siteList = null;
}

///////////////////////////////////////////////////////////////////////////////
// FileIO
///////////////////////////////////////////////////////////////////////////////
class CFileIO
{
    // Constructors
    public CFileIO()
    {

    }

    // Public Methods
    public bool SelectFileDialog(ref string initialFolder, ref string importFile, string filter, bool updateInitialFolder)
    {

        // Shows an open-file dialog; on OK it stores the chosen path in importFile and returns
        // true. On Cancel it returns false and leaves both ref arguments unchanged.
        OpenFileDialog dlgFileOpen = new OpenFileDialog();

        // A null folder falls back to the user's documents folder.
        if (initialFolder == null)
            dlgFileOpen.InitialDirectory = System.Environment.GetFolderPath(System.Environment.SpecialFolder.Personal);
        else
            dlgFileOpen.InitialDirectory = initialFolder;

        dlgFileOpen.Filter = filter;

        // FilterIndex is 1-based, so the first description|pattern pair of filter is preselected;
        // RestoreDirectory puts the process current directory back after the dialog closes.
        dlgFileOpen.FilterIndex = 1;
        dlgFileOpen.RestoreDirectory = true;

        if (dlgFileOpen.ShowDialog() == DialogResult.OK)
        {
            // The chosen file's folder is stored back into initialFolder.
            if (updateInitialFolder == true)
                initialFolder = System.IO.Path.GetDirectoryName(dlgFileOpen.FileName);

            importFile = dlgFileOpen.FileName;
            return true;
        }
        else
            return false;
    }

    /// <summary>
    /// Save-side twin of SelectFileDialog with the same null-folder fallback and the same rule for
    /// the ref arguments: they change only when the user confirms.
    /// </summary>
    public bool CreateFileDialog(ref string initialFolder, ref string SaveFileName, string filter, bool updateInitialFolder)
    {
        SaveFileDialog dlgSaveFile = new SaveFileDialog();

        if (initialFolder == null)
            dlgSaveFile.InitialDirectory = System.Environment.GetFolderPath(System.Environment.SpecialFolder.Personal);
        else
            dlgSaveFile.InitialDirectory = initialFolder;

        dlgSaveFile.Filter = filter;

        dlgSaveFile.FilterIndex = 1;
        dlgSaveFile.RestoreDirectory = true;

        if (dlgSaveFile.ShowDialog() == DialogResult.OK)
        {
            if (updateInitialFolder == true)
                initialFolder = System.IO.Path.GetDirectoryName(dlgSaveFile.FileName);

            SaveFileName = dlgSaveFile.FileName;
            return true;
        }
        else
            return false;
    }

    /// <summary>
    /// Writes one line to a text file, appending when append is true and otherwise replacing the
    /// file's contents; a failure to open or write returns quietly, and nothing is reported to the
    /// caller.
    /// </summary>
    public void WriteLineToFile(string filename, string oneLine, bool append)
    {
        System.IO.StreamWriter sw = null;

        try
        {
            if (append == true)
                sw = new System.IO.StreamWriter(filename, true);
            else
                sw = new System.IO.StreamWriter(filename);
        }
        catch (Exception e)
        {
            return;
        }

        try
        {
            sw.WriteLine(oneLine);
        }
        catch (Exception e)
        {
            if (sw != null)
                    sw.Close();

            return;
        }

        if (sw != null)
            sw.Close();
    }

    // Private Methods
    private bool _ReadUniqueXmlTag(string xmlFileName, string tag, ref string value)
    {
        // Reads the text of the first element named tag into value and returns true. A missing tag
        // or empty text is raised as an exception, so the single catch turns both into false and
        // leaves value untouched; the reader is closed on every path.
        System.Xml.XmlTextReader xtr = null;
        string str = null;

        try
        {
            xtr = new System.Xml.XmlTextReader(xmlFileName);
            // With no resolver, external references in the file are not fetched while parsing.
            xtr.XmlResolver = null;

            // ReadToFollowing scans forward through the whole document, so the tag may sit at any
            // depth; only its first occurrence is read.
            if (xtr.ReadToFollowing(tag) == false)
               throw new System.IO.FileNotFoundException("Unique Tag is not found.");

            str = xtr.ReadElementString();
            if (str != null)
            {
                if (str.Length > 0)
                    value = str;
                else
                    throw new ArgumentOutOfRangeException("Unique string length is less than 0", ""); 
            }
        }
        catch (Exception e)
        {
            if (xtr != null)
                xtr.Close();

            return false;
        }

        if (xtr != null)
            xtr.Close();

        return true;
    }

    // Importing part
    public int ImportSiteList(ListView listControl, bool resetContents, bool dupCheck, WebBrowser browser)
    {
        // Appends each non-empty line of CSessionOption.importFile to the list as an item and
        // returns how many were added. It returns -1 when the list is null, the path is null or
        // empty, or the file cannot be opened.
        System.IO.StreamReader sr = null;


        if (listControl == null)
            return -1;
        if (CSessionOption.importFile == null)
            return -1;
        if (CSessionOption.importFile.Length == 0)
            return -1;

        // Clearing happens before the file is opened, so a file that then fails to open still
        // leaves the list empty.
        if (resetContents == true)
            listControl.Items.Clear();

        try
        {
            sr = new System.IO.StreamReader(CSessionOption.importFile);
        }
        catch (Exception e)
        {
            return -1;
        }

        uint cnt = 0;

        int duplicatedSites  = 0;
        string oneLine;

        CListControlSearch lcSearch = new CListControlSearch();

        // Working copy of dupCheck: the prompt at 500 added items can turn it off, while the
        // original flag still decides whether the summary is shown at the end.
        bool doDuplicationCheck = dupCheck;

        while (sr.Peek() >= 0)
        {
            oneLine = sr.ReadLine();
            
            if (oneLine.Length != 0)
            {
                if (doDuplicationCheck == true)
                {
                    if (lcSearch.SearchHostName(listControl, oneLine, 0, (listControl.Items.Count-1)) != -1)
                    {
                        duplicatedSites++;
                        // Skipped lines go to the excluded-sites file; this method only appends to
                        // it, so entries from earlier imports stay in it.
                        WriteLineToFile(CSessionOption.excludedSiteList, oneLine, true);

                        continue;
                    }
                }

                listControl.Items.Add(oneLine);
                cnt++;
                
                // cnt counts only added lines and is tested for equality, so the question comes at
                // most once, when the 500th line is added; answering No keeps the check running.
                if (cnt == 500)
                {
                    if (CMsg.DispYesNoMsg("The site list seems too long.\n\nDo you want to bypass the site duplication check to speed up ?") == DialogResult.Yes)
                        doDuplicationCheck = false;
                }
            }
        }

        sr.Close();

        // The report tests the original dupCheck, so duplicates counted before a switch-off at 500
        // are still reported. The browser then shows the excluded-sites file.
        if ((duplicatedSites != 0) && (dupCheck == true))
        {
            CMsg.DispInfoMsg(duplicatedSites.ToString() + " " + "duplicate site(s) excluded.");
    
            if (browser != null)
                browser.Navigate(CSessionOption.excludedSiteList);
        }

        return (int)cnt;
    }

    // Exporting part
    public bool ExportSiteList(ListView listControl, string writeFile)
    {
        // Writes each item's text as one line, replacing writeFile, in the same line format
        // ImportSiteList reads; checked state is not saved. Returns false when the list is null,
        // the file cannot be created or a write fails, and lines written before such a failure
        // stay in the file.
        System.IO.StreamWriter sw = null;

        if (listControl == null)
            return false;

        try
        {
            sw = new System.IO.StreamWriter(writeFile);
        }
        catch (Exception e)
        {
            return false;
        }

        int maxListControlItems;
        string text;

        try
        {
            for (maxListControlItems = 0; maxListControlItems < listControl.Items.Count; maxListControlItems ++)
            {
                text = listControl.Items[maxListControlItems].Text;

                if (text != null)
                    sw.WriteLine(text);

                text = null;
            }
        }
        catch (Exception e)
        {
            if (sw != null)
                    sw.Close();

            return false;
        }

        if (sw != null)
            sw.Close();
        return true;
    }

    // Read the UI option file part
    public void ReadOption(ListView listControl, bool resetContents)
    {
        // Restores the pad list and both selection indices from the file WriteOption writes,
        // opening it once for the PadUrl elements and once more for each index tag. A missing file
        // or tag adds nothing and leaves the matching index as it was.
        string value = null;

        if (listControl == null)
            return;

        if (resetContents == true)
            listControl.Items.Clear();

        // Cointaining url address
        _ReadMultipleXmlTag(CSessionOption.optionFile, "PadUrl", listControl);

        // Cointaining Sel. Index value
        if (_ReadUniqueXmlTag(CSessionOption.optionFile, "PadList_SelIndex", ref value) == true)
            CSessionOption.padCurrentSelIndex = Convert.ToInt32(value);

        if (_ReadUniqueXmlTag(CSessionOption.optionFile, "SiteList_SelIndex", ref value) == true)
            CSessionOption.siteCurrentSelIndex = Convert.ToInt32(value);
    }

    // Write the option file part
    public bool WriteOption(ListView listControl)
    {
        System.Xml.XmlTextWriter xtw = null;
        int maxListControlItems;
        string str = null;

        if (listControl == null)
            return false;

        int idx;
        System.IO.DirectoryInfo dirInfo = new System.IO.DirectoryInfo(System.Environment.GetFolderPath(System.Environment.SpecialFolder.LocalApplicationData));
        System.IO.DirectoryInfo dirSub = null;
        if (dirInfo == null)
            return false;

        try
        {
            // The option file's own folder is created here, so a first save finds it.
            dirSub = System.IO.Directory.CreateDirectory(CSessionOption.optionFolder);
        }
        catch (Exception e)
        {
            return false;
        }

        xtw = null;
        // A UTF8Encoding made with this constructor writes no byte-order mark.
        System.Text.UTF8Encoding    enc = new System.Text.UTF8Encoding();

        // Write
        maxListControlItems = listControl.Items.Count;

        try
        {   
            xtw = new System.Xml.XmlTextWriter(CSessionOption.optionFile, enc);
            
            if (xtw == null)
                throw new System.IO.FileNotFoundException("Can not create option file.");

            xtw.Formatting = System.Xml.Formatting.Indented;
            xtw.Indentation = 8;

            xtw.WriteStartDocument();
            xtw.WriteStartElement("CHAMKI_OPTION");

            if (maxListControlItems > 0)
            {
                for (idx = 0; idx < maxListControlItems; idx++)
                {
                    str = listControl.Items[idx].Text;
                    // Items with empty text are left out, so they are not restored on the next
                    // read.
                    if (str.Length != 0)
                    {
                        xtw.WriteStartElement("PadUrl");
                        xtw.WriteString(str);
                        xtw.WriteEndElement();
                    }
                }
            }

            // Write selection index of each list view
            if (CSessionOption.padCurrentSelIndex != -1)
            {
                xtw.WriteStartElement("PadList_SelIndex");
                xtw.WriteString(CSessionOption.padCurrentSelIndex.ToString());
                xtw.WriteEndElement();
            }

            if (CSessionOption.siteCurrentSelIndex != -1)
            {
                xtw.WriteStartElement("SiteList_SelIndex");
                xtw.WriteString(CSessionOption.siteCurrentSelIndex.ToString());
                xtw.WriteEndElement();
            }

            xtw.WriteEndElement();
            // Closing flushes the buffered XML to the file; on failure the catch closes the writer
            // instead.
            xtw.Close();
        }
        catch (Exception e)
        {
            if (xtw != null)
                    xtw.Close();

            return false;
        }

        return true;
    }
    

    // Site list part
    public bool ReadSiteList(ListView listControl)
    {
        // Always clears the list, then loads the SiteUrl elements with their checked state. It
        // returns true even when the file is missing or unreadable, because the helper swallows
        // those errors and the list just stays empty or partly filled.
        if (listControl == null)
            return false;
        if (CSessionOption.siteListFile == null)
            return false;
        if (CSessionOption.siteListFile.Length == 0)
            return false;

        listControl.Items.Clear();
        _ReadMultipleXmlTagWithAttrib(CSessionOption.siteListFile, "SiteUrl", "checked", listControl);
        return true;
    }


    // Write the site list file part
    public bool WriteSiteList(ListView listControl)
    {
        // Follows the same steps as WriteOption under a CHAMKI_SITE root with no selection
        // indices. Each non-empty item becomes <SiteUrl checked="yes">text</SiteUrl> or
        // checked="no", the form ReadSiteList expects.
        System.Xml.XmlTextWriter xtw = null;
        int maxListControlItems;
        string str = null;

        if (listControl == null)
            return false;

        int idx;
        System.IO.DirectoryInfo dirInfo = new System.IO.DirectoryInfo(System.Environment.GetFolderPath(System.Environment.SpecialFolder.LocalApplicationData));
        System.IO.DirectoryInfo dirSub = null;
        if (dirInfo == null)
            return false;

        try
        {
            dirSub = System.IO.Directory.CreateDirectory(CSessionOption.optionFolder);
        }
        catch (Exception e)
        {
            return false;
        }

        xtw = null;
        System.Text.UTF8Encoding enc = new System.Text.UTF8Encoding();

        // Write
        maxListControlItems = listControl.Items.Count;
        try
        {
            xtw = new System.Xml.XmlTextWriter(CSessionOption.siteListFile, enc);

            if (xtw == null)
                throw new System.IO.FileNotFoundException("Can not create option file.");

            xtw.Formatting = System.Xml.Formatting.Indented;
            xtw.Indentation = 8;

            xtw.WriteStartDocument();
            xtw.WriteStartElement("CHAMKI_SITE");

            if (maxListControlItems > 0)
            {
                for (idx = 0; idx < maxListControlItems; idx++)
                {
                    str = listControl.Items[idx].Text;
                    if (str.Length != 0)
                    {
                        xtw.WriteStartElement("SiteUrl");

                        if (listControl.Items[idx].Checked == true)
                            xtw.WriteAttributeString("checked", "yes");
                        else
                            xtw.WriteAttributeString("checked", "no");

                        xtw.WriteString(str);
                        xtw.WriteEndElement();
                    }
                }
            }

            xtw.WriteEndElement();
            xtw.Close();
        }
        catch (Exception e)
        {
            if (xtw != null)
                    xtw.Close();

            return false;
        }

        return true;
    }

    private void _ReadMultipleXmlTag(string xmlFileName, string tag, ListView listControl)
    {
	    // Adds the text of every element named tag to the list in document order. The endless loop
	    // ends only through an exception: when no further tag exists, the thrown exception lands
	    // in the catch, which closes the reader. So running out of tags and a parse error both end
	    // the read and keep the items already added.
	    System.Xml.XmlTextReader xtr = null;
        
	    try
	    {
		    xtr = new System.Xml.XmlTextReader(xmlFileName);
		    xtr.XmlResolver = null;
		    for (;;)
		    {
			    if (xtr.ReadToFollowing(tag)== false)
				    throw new System.IO.FileNotFoundException("Tag is not found.");

			    // ReadElementString leaves the reader past the end tag, so the next
			    // ReadToFollowing continues after this element; empty elements are read but not
			    // added.
			    string str = xtr.ReadElementString();
			    if (str != null)
			    {
				    if (str.Length > 0)
                        listControl.Items.Add(str);
			    }
		    }
	    }
	    catch (Exception e)
	    {
		    if (xtr != null)
			    xtr.Close();
	    }
    }

    private void _ReadMultipleXmlTagWithAttrib(string xmlFileName, string tag, string attrib, ListView listControl)
    {
        // Works like _ReadMultipleXmlTag but also sets each new item's Checked state from the
        // attrib attribute of its element.
        System.Xml.XmlTextReader xtr = null;
        bool isChecked = new bool();
        string str = null;
        ListViewItem lvItem;

        try
        {
            xtr = new System.Xml.XmlTextReader(xmlFileName);
            xtr.XmlResolver = null;
            for (; ; )
            {
                if (xtr.ReadToFollowing(tag) == false)
                    throw new System.IO.FileNotFoundException("Tag is not found.");

                // A value of yes in any letter case means checked; any other value or a missing
                // attribute means unchecked, so checked="YES" checks the item and checked="1" does
                // not.
                if (xtr.MoveToAttribute(attrib) == true)
                {
                    string str0 = xtr.GetAttribute(attrib);
                    if (str0 != null)
                        isChecked = ((str0.ToLower() == "yes") ? true : false);
                }
                else
                    isChecked = false;

                // ReadElementString first moves the reader from the attribute back to the element
                // that owns it, so the text read is the element's content.
                str = xtr.ReadElementString();
                if (str != null)
                {
                    if (str.Length > 0)
                    {
                        lvItem = listControl.Items.Add(str);

                        if (isChecked == true)
                            lvItem.Checked = true;
                        else
                            lvItem.Checked = false;
                    }
                }
            }
        }
        catch (Exception e)
        {
            if (xtr != null)
                xtr.Close();
        }
    }
}

/// <summary>
/// Linear searches over a ListView's item texts that return the first matching index within an
/// inclusive range, or -1.
/// </summary>
class CListControlSearch
{
    // Constructors
    public CListControlSearch()
    {

    }

    // Public Methods
    
    // Search for full URL
    public int SearchUrl(ListView listControl, string keyword, bool caseSensitive, bool exactSearch, int startIndex, int endIndex)
    {
        // startIndex and endIndex are inclusive and must lie inside the list; the callers pass 0
        // and Count-1. An empty list returns -1 before the loop.
        int idx;
        string str1, str2;

        if (listControl.Items.Count == 0)
            return -1;

        // For a case-insensitive search both sides are lowercased before comparing.
        if (caseSensitive == true)
            str2 = keyword;
        else
            str2 = keyword.ToLower();
	
	    for (idx = startIndex; idx <= endIndex; idx++)
	    {
            if (caseSensitive == true)
				str1 = listControl.Items[idx].Text;
			else
				str1 = listControl.Items[idx].Text.ToLower();

			if (String.Compare(str1, str2) == 0)
				return idx;
			else
            {
                if (exactSearch == false)
                {
                    if (str2.Contains(str1) == true)
                        return idx;
                    else
                        if (str1.Contains(str2) == true)
                            return idx;
                }
            }
	    }

	    return -1;
    }            

    // Search for URL hostname only
    public int SearchHostName(ListView listControl, string keyword, int startIndex, int endIndex)
    {
        int idx;

        if (listControl.Items.Count == 0)
            return -1;

        string str2;
        string url2;

        string str1;
        str1 = ExtractHostName(keyword.ToLower());

	    for (idx = startIndex; idx <= endIndex; idx++)
	    {
            url2 = listControl.Items[idx].Text;
			str2 = ExtractHostName(url2.ToLower());

            if (str2 != null)
            {
			    if (String.Compare(str2, str1) == 0)
				    return idx;
            }
	    }

	    return -1;
    }

    private string ExtractHostName(string url)
    {
	    try
	    {
		    Uri fullAddress = new Uri(url);

		    string host;

		    host = fullAddress.DnsSafeHost.ToLower();

		    if (host.StartsWith("www.") == true)
		    {
			    string host2;

			    host2 = host.Substring(4);
			    return host2;
		    }
		    else
			    return host;
	    }
	    catch (Exception e)
	    {
		    return url;
	    }
    }
}
