using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;

namespace Chamki
{
    /// <summary>
    /// Dialog that edits one entry of a ListView in place and refuses text that duplicates another
    /// entry, by full address or by hostname only.
    /// </summary>
    public class CEdit : Form
    {
        private ListView targetListControl;

        private int currentIndex;

        private CheckBox checkHostNameOnly;

        private string originalItem;

        private Label labelDescription;

        private TextBox textUrl;

        private Button buttonOK;

        private Button buttonCancel;

        private Container components;

        public CEdit(ListView listControl, int selIndex, bool dupCheckHostNameOnly)
        {
            // Set true only after construction finishes. If any step throws, the finally disposes
            // the half-built form.
            bool SEHEnabled = false;
            try
            {
                InitializeComponent();
                if (dupCheckHostNameOnly)
                {
                    this.checkHostNameOnly.Checked = true;
                }
                else
                {
                    this.checkHostNameOnly.Checked = false;
                }
                this.targetListControl = listControl;
                this.currentIndex = selIndex;
                // selIndex must be a valid index into listControl.Items, or this throws and the
                // finally below disposes the form.
                string selectedItem = listControl.Items[selIndex].Text;
                this.originalItem = selectedItem;
                this.textUrl.Text = selectedItem;
                // Selected so that typing replaces the whole address.
                this.textUrl.SelectAll();
                SEHEnabled = true;
            }
            finally
            {
                if (!SEHEnabled)
                {
                    base.Dispose(true);
                }
            }
        }

        private void DisposeComponents()
        {
            Container container = this.components;
            if (container != null)
            {
                container.Dispose();
            }
        }

        private void InitializeComponent()
        {
            ComponentResourceManager resources = new ComponentResourceManager(typeof(CEdit));
            this.labelDescription = new Label();
            this.textUrl = new TextBox();
            this.buttonOK = new Button();
            this.buttonCancel = new Button();
            this.checkHostNameOnly = new CheckBox();
            this.SuspendLayout();
            this.labelDescription.AutoSize = true;
            Point point = new Point(6, 9);
            this.labelDescription.Location = point;
            this.labelDescription.Name = "labelDescription";
            Size size = new Size(29, 13);
            this.labelDescription.Size = size;
            this.labelDescription.TabIndex = 0;
            this.labelDescription.Text = "&Edit:";
            point = new Point(36, 6);
            this.textUrl.Location = point;
            this.textUrl.Name = "textUrl";
            size = new Size(350, 21);
            this.textUrl.Size = size;
            this.textUrl.TabIndex = 1;
            point = new Point(231, 33);
            this.buttonOK.Location = point;
            this.buttonOK.Name = "buttonOK";
            size = new Size(75, 23);
            this.buttonOK.Size = size;
            this.buttonOK.TabIndex = 3;
            this.buttonOK.Text = "&OK";
            this.buttonOK.UseVisualStyleBackColor = true;
            this.buttonOK.Click += new EventHandler(this.buttonOK_Click);
            this.buttonCancel.DialogResult = DialogResult.Cancel;
            point = new Point(311, 33);
            this.buttonCancel.Location = point;
            this.buttonCancel.Name = "buttonCancel";
            size = new Size(75, 23);
            this.buttonCancel.Size = size;
            this.buttonCancel.TabIndex = 4;
            this.buttonCancel.Text = "&Cancel";
            this.buttonCancel.UseVisualStyleBackColor = true;
            this.checkHostNameOnly.AutoSize = true;
            point = new Point(36, 34);
            this.checkHostNameOnly.Location = point;
            this.checkHostNameOnly.Name = "checkHostNameOnly";
            size = new Size(181, 17);
            this.checkHostNameOnly.Size = size;
            this.checkHostNameOnly.TabIndex = 2;
            this.checkHostNameOnly.Text = "&Hostname only duplication check";
            this.checkHostNameOnly.UseVisualStyleBackColor = true;
            this.AcceptButton = this.buttonOK;
            SizeF sizeF = new SizeF(6f, 13f);
            this.AutoScaleDimensions = sizeF;
            this.AutoScaleMode = AutoScaleMode.Font;
            this.CancelButton = this.buttonCancel;
            size = new Size(398, 65);
            this.ClientSize = size;
            this.Controls.Add(this.checkHostNameOnly);
            this.Controls.Add(this.buttonCancel);
            this.Controls.Add(this.buttonOK);
            this.Controls.Add(this.textUrl);
            this.Controls.Add(this.labelDescription);
            this.Font = new Font("Tahoma", 8.25f, FontStyle.Regular, GraphicsUnit.Point, (byte)0);
            this.FormBorderStyle = FormBorderStyle.FixedDialog;
            this.Icon = (Icon)resources.GetObject("$this.Icon");
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "CEdit";
            this.StartPosition = FormStartPosition.CenterParent;
            this.Text = "Edit";
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        private void buttonOK_Click(object sender, EventArgs e)
        {
            // Empty or unchanged text does nothing and the dialog stays open. Unchanged text needs
            // no duplicate check.
            if (this.textUrl.Text.Length != 0 && this.textUrl.Text != this.originalItem)
            {
                int dupIndex = -1;

                // With a single item, that item is the one being edited, so no search runs and
                // dupIndex stays -1.
                if (this.targetListControl.Items.Count != 1)
                {
                    CListControlSearch listControlSearch = new CListControlSearch();
                    if (this.currentIndex == 0)
                    {
                        if (this.checkHostNameOnly.Checked)
                        {
                            // Index 0 is the entry being edited, so the hostname check starts at
                            // 1.
                            dupIndex = listControlSearch.SearchHostName(this.targetListControl, this.textUrl.Text, 1, this.targetListControl.Items.Count - 1);
                        }
                        else
                        {
                            dupIndex = listControlSearch.SearchUrl(this.targetListControl, this.textUrl.Text, false, true, 1, this.targetListControl.Items.Count - 1);
                        }
                    }
                    else if (this.currentIndex == this.targetListControl.Items.Count - 1)
                    {
                        if (this.checkHostNameOnly.Checked)
                        {
                            // The last index is the entry being edited, so the range stops at
                            // Count - 2.
                            dupIndex = listControlSearch.SearchHostName(this.targetListControl, this.textUrl.Text, 0, this.targetListControl.Items.Count - 2);
                        }
                        else
                        {
                            dupIndex = listControlSearch.SearchUrl(this.targetListControl, this.textUrl.Text, false, true, 0, this.targetListControl.Items.Count - 2);
                        }
                    }
                    else if (this.checkHostNameOnly.Checked)
                    {
                        // The edited entry must not count as its own duplicate, so the list is
                        // searched in two ranges around currentIndex. Example: 6 items,
                        // currentIndex 2: 0..1, then 3..5.
                        dupIndex = listControlSearch.SearchHostName(this.targetListControl, this.textUrl.Text, 0, this.currentIndex - 1);
                        if (dupIndex == -1)
                        {
                            dupIndex = listControlSearch.SearchHostName(this.targetListControl, this.textUrl.Text, this.currentIndex + 1, this.targetListControl.Items.Count - 1);
                        }
                    }
                    else
                    {
                        dupIndex = listControlSearch.SearchUrl(this.targetListControl, this.textUrl.Text, false, true, 0, this.currentIndex - 1);
                        if (dupIndex == -1)
                        {
                            dupIndex = listControlSearch.SearchUrl(this.targetListControl, this.textUrl.Text, false, true, this.currentIndex + 1, this.targetListControl.Items.Count - 1);
                        }
                    }
                }

                // With a duplicate, the dialog stays open and the clashing entry is selected, so
                // the user can change the text or cancel.
                if (dupIndex != -1)
                {
                    if (this.checkHostNameOnly.Checked)
                    {
                        CMsg.DispInfoMsg("The same hostname is exist in the list.");
                    }
                    else
                    {
                        CMsg.DispInfoMsg("The same item is exist in the list.");
                    }
                    this.targetListControl.Items[dupIndex].Selected = true;
                    this.targetListControl.Items[dupIndex].EnsureVisible();
                }
                else
                {
                    // The list item is changed only after the duplicate check passes. Cancel
                    // leaves the list untouched.
                    this.targetListControl.Items[this.currentIndex].Text = this.textUrl.Text.ToString();
                    this.targetListControl.Items[this.currentIndex].Selected = true;
                    this.targetListControl.Items[this.currentIndex].EnsureVisible();
                    this.DialogResult = DialogResult.OK;
                    this.Close();
                }
            }
        }

        /// <summary>
        /// components is disposed first. The finally makes sure the base form is disposed even if
        /// that throws.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing)
            {
                try
                {
                    DisposeComponents();
                }
                finally
                {
                    base.Dispose(true);
                }
            }
            else
            {
                base.Dispose(false);
            }
        }
    }

    /// <summary>
    /// Modeless-style search over a ListView. startIndex carries the position between Find and Next
    /// clicks.
    /// </summary>
    public class CFind : Form
    {
        private int startIndex;

        private ListView targetListControl;

        private Label label1;

        private TextBox textKeyword;

        private CheckBox checkHostNameOnly;

        private Button buttonFind;

        private Button buttonNext;

        private Button buttonClose;

        private Container components;

        public CFind(ListView listControl)
        {
            bool SEHEnabled = false;
            try
            {
                InitializeComponent();
                this.startIndex = 0;
                this.targetListControl = listControl;
                // A null or empty saved keyword leaves the designer text in place.
                if (CSessionOption.findString != null && CSessionOption.findString.Length != 0)
                {
                    this.textKeyword.Text = CSessionOption.findString;
                }
                this.checkHostNameOnly.Checked = CSessionOption.findHostNameOnlyOption;
                SEHEnabled = true;
            }
            finally
            {
                if (!SEHEnabled)
                {
                    base.Dispose(true);
                }
            }
        }

        private void DisposeComponents()
        {
            Container container = this.components;
            if (container != null)
            {
                container.Dispose();
            }
        }

        private void InitializeComponent()
        {
            ComponentResourceManager resources = new ComponentResourceManager(typeof(CFind));
            this.label1 = new Label();
            this.textKeyword = new TextBox();
            this.checkHostNameOnly = new CheckBox();
            this.buttonFind = new Button();
            this.buttonNext = new Button();
            this.buttonClose = new Button();
            this.SuspendLayout();
            this.label1.AutoSize = true;
            Point point = new Point(6, 8);
            this.label1.Location = point;
            this.label1.Name = "label1";
            Size size = new Size(31, 13);
            this.label1.Size = size;
            this.label1.TabIndex = 0;
            this.label1.Text = "Fin&d:";
            point = new Point(39, 5);
            this.textKeyword.Location = point;
            this.textKeyword.Name = "textKeyword";
            size = new Size(357, 21);
            this.textKeyword.Size = size;
            this.textKeyword.TabIndex = 1;
            this.checkHostNameOnly.AutoSize = true;
            point = new Point(39, 32);
            this.checkHostNameOnly.Location = point;
            this.checkHostNameOnly.Name = "checkHostNameOnly";
            size = new Size(128, 17);
            this.checkHostNameOnly.Size = size;
            this.checkHostNameOnly.TabIndex = 2;
            this.checkHostNameOnly.Text = "Match &hostname only";
            this.checkHostNameOnly.UseVisualStyleBackColor = true;
            point = new Point(202, 32);
            this.buttonFind.Location = point;
            this.buttonFind.Name = "buttonFind";
            size = new Size(60, 23);
            this.buttonFind.Size = size;
            this.buttonFind.TabIndex = 3;
            this.buttonFind.Text = "&Find";
            this.buttonFind.UseVisualStyleBackColor = true;
            this.buttonFind.Click += new EventHandler(this.buttonFind_Click);
            point = new Point(268, 32);
            this.buttonNext.Location = point;
            this.buttonNext.Name = "buttonNext";
            size = new Size(60, 23);
            this.buttonNext.Size = size;
            this.buttonNext.TabIndex = 4;
            this.buttonNext.Text = "&Next";
            this.buttonNext.UseVisualStyleBackColor = true;
            this.buttonNext.Click += new EventHandler(this.buttonNext_Click);
            this.buttonClose.DialogResult = DialogResult.Cancel;
            point = new Point(334, 32);
            this.buttonClose.Location = point;
            this.buttonClose.Name = "buttonClose";
            size = new Size(60, 23);
            this.buttonClose.Size = size;
            this.buttonClose.TabIndex = 5;
            this.buttonClose.Text = "&Close";
            this.buttonClose.UseVisualStyleBackColor = true;
            this.buttonClose.Click += new EventHandler(this.buttonClose_Click);
            this.AcceptButton = this.buttonFind;
            SizeF sizeF = new SizeF(6f, 13f);
            this.AutoScaleDimensions = sizeF;
            this.AutoScaleMode = AutoScaleMode.Font;
            this.CancelButton = this.buttonClose;
            size = new Size(406, 64);
            this.ClientSize = size;
            this.Controls.Add(this.buttonClose);
            this.Controls.Add(this.buttonNext);
            this.Controls.Add(this.buttonFind);
            this.Controls.Add(this.checkHostNameOnly);
            this.Controls.Add(this.textKeyword);
            this.Controls.Add(this.label1);
            this.Font = new Font("Tahoma", 8.25f, FontStyle.Regular, GraphicsUnit.Point, (byte)0);
            this.FormBorderStyle = FormBorderStyle.FixedDialog;
            this.Icon = (Icon)resources.GetObject("$this.Icon");
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "CFind";
            this.StartPosition = FormStartPosition.CenterParent;
            this.Text = "Find";
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        private void buttonClose_Click(object sender, EventArgs e)
        {
            this.Close();
        }

        private void buttonFind_Click(object sender, EventArgs e)
        {
            if (this.textKeyword.Text.Length != 0)
            {
                int foundIndex;
                CListControlSearch listControlSearch = new CListControlSearch();
                // Find always restarts at the top; only Next continues from startIndex.
                this.startIndex = 0;
                if (this.checkHostNameOnly.Checked)
                {
                    foundIndex = listControlSearch.SearchHostName(this.targetListControl, this.textKeyword.Text, this.startIndex, this.targetListControl.Items.Count - 1);
                }
                else
                {
                    foundIndex = listControlSearch.SearchUrl(this.targetListControl, this.textKeyword.Text, false, false, this.startIndex, this.targetListControl.Items.Count - 1);
                }
                if (foundIndex == -1)
                {
                    CMsg.DispInfoMsg("The URL was not found.");
                    // With no match, the next search starts again at the top.
                    this.startIndex = 0;
                }
                else
                {
                    this.targetListControl.Items[foundIndex].Selected = true;
                    this.targetListControl.Items[foundIndex].EnsureVisible();
                    // startIndex is where the next Next begins: one past the current hit.
                    this.startIndex = foundIndex + 1;
                }
                // Saved even when nothing matched, so the next CFind opened in this session starts
                // with the same keyword and option.
                CSessionOption.findString = this.textKeyword.Text;
                CSessionOption.findHostNameOnlyOption = this.checkHostNameOnly.Checked;
            }
        }

        private void buttonNext_Click(object sender, EventArgs e)
        {
            if (this.textKeyword.Text.Length != 0)
            {
                int foundIndex;
                CListControlSearch listControlSearch = new CListControlSearch();
                if (this.checkHostNameOnly.Checked)
                {
                    foundIndex = listControlSearch.SearchHostName(this.targetListControl, this.textKeyword.Text, this.startIndex, this.targetListControl.Items.Count - 1);
                }
                else
                {
                    foundIndex = listControlSearch.SearchUrl(this.targetListControl, this.textKeyword.Text, false, false, this.startIndex, this.targetListControl.Items.Count - 1);
                }
                if (foundIndex == -1)
                {
                    // Wrap-around: search from the top up to startIndex - 1. Example: 10 items,
                    // last hit at 7, so startIndex is 8: Next searches 8..9, then 0..7. The wrap
                    // range includes the previous hit, so a single match is found again.
                    if (this.checkHostNameOnly.Checked)
                    {
                        foundIndex = listControlSearch.SearchHostName(this.targetListControl, this.textKeyword.Text, 0, this.startIndex - 1);
                    }
                    else
                    {
                        foundIndex = listControlSearch.SearchUrl(this.targetListControl, this.textKeyword.Text, false, false, 0, this.startIndex - 1);
                    }
                    if (foundIndex == -1)
                    {
                        CMsg.DispInfoMsg("The URL was not found.");
                        this.startIndex = 0;
                    }
                    else
                    {
                        this.targetListControl.Items[foundIndex].Selected = true;
                        this.targetListControl.Items[foundIndex].EnsureVisible();
                        this.startIndex = foundIndex + 1;
                    }
                }
                else
                {
                    this.targetListControl.Items[foundIndex].Selected = true;
                    this.targetListControl.Items[foundIndex].EnsureVisible();
                    this.startIndex = foundIndex + 1;
                }
                CSessionOption.findString = this.textKeyword.Text;
                CSessionOption.findHostNameOnlyOption = this.checkHostNameOnly.Checked;
            }
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing)
            {
                try
                {
                    DisposeComponents();
                }
                finally
                {
                    base.Dispose(true);
                }
            }
            else
            {
                base.Dispose(false);
            }
        }
    }

    /// <summary>
    /// About box. Its OK button is both the accept and cancel button, so Enter and Esc both close
    /// it.
    /// </summary>
    public class CVersion : Form
    {
        private Button buttonOK;

        private Label label1;

        private TextBox textVersion;

        private TextBox textSerial;

        private Label label2;

        private PictureBox pictureBox1;

        private Container components;

        public CVersion()
        {
            bool SEHEnabled = false;
            try
            {
                InitializeComponent();
                // Replaces the designer placeholder text in textVersion.
                this.textVersion.Text = "2.2  - trial";
                this.textSerial.Text = "(No serial No.)";
                SEHEnabled = true;
            }
            finally
            {
                if (!SEHEnabled)
                {
                    base.Dispose(true);
                }
            }
        }

        private void DisposeComponents()
        {
            Container container = this.components;
            if (container != null)
            {
                container.Dispose();
            }
        }

        private void InitializeComponent()
        {
            ComponentResourceManager resources = new ComponentResourceManager(typeof(CVersion));
            this.buttonOK = new Button();
            this.label1 = new Label();
            this.textVersion = new TextBox();
            this.textSerial = new TextBox();
            this.label2 = new Label();
            this.pictureBox1 = new PictureBox();
            ((ISupportInitialize)this.pictureBox1).BeginInit();
            this.SuspendLayout();
            this.buttonOK.DialogResult = DialogResult.Cancel;
            Point point = new Point(277, 42);
            this.buttonOK.Location = point;
            this.buttonOK.Name = "buttonOK";
            Size size = new Size(75, 23);
            this.buttonOK.Size = size;
            this.buttonOK.TabIndex = 0;
            this.buttonOK.Text = "&OK";
            this.buttonOK.UseVisualStyleBackColor = true;
            this.label1.AutoSize = true;
            this.label1.Font = new Font("Tahoma", 9.75f, FontStyle.Bold, GraphicsUnit.Point, (byte)0);
            point = new Point(73, 13);
            this.label1.Location = point;
            this.label1.Name = "label1";
            size = new Size(53, 16);
            this.label1.Size = size;
            this.label1.TabIndex = 1;
            this.label1.Text = "Chamki";
            this.label1.TextAlign = ContentAlignment.TopRight;
            this.textVersion.BorderStyle = BorderStyle.None;
            point = new Point(129, 15);
            this.textVersion.Location = point;
            this.textVersion.Name = "textVersion";
            this.textVersion.ReadOnly = true;
            size = new Size(89, 14);
            this.textVersion.Size = size;
            this.textVersion.TabIndex = 2;
            this.textVersion.Text = "x.x  - registered";
            this.textSerial.BorderStyle = BorderStyle.None;
            point = new Point(217, 15);
            this.textSerial.Location = point;
            this.textSerial.Name = "textSerial";
            this.textSerial.ReadOnly = true;
            size = new Size(131, 14);
            this.textSerial.Size = size;
            this.textSerial.TabIndex = 4;
            this.textSerial.TextAlign = HorizontalAlignment.Right;
            this.label2.AutoSize = true;
            this.label2.Font = new Font("Tahoma", 8.25f, FontStyle.Regular, GraphicsUnit.Point, (byte)0);
            point = new Point(73, 42);
            this.label2.Location = point;
            this.label2.Name = "label2";
            size = new Size(136, 13);
            this.label2.Size = size;
            this.label2.TabIndex = 5;
            this.label2.Text = "Copyright 2007 ZalriZa";
            this.pictureBox1.Image = (Image)resources.GetObject("pictureBox1.Image");
            point = new Point(13, 13);
            this.pictureBox1.Location = point;
            this.pictureBox1.Name = "pictureBox1";
            size = new Size(50, 48);
            this.pictureBox1.Size = size;
            this.pictureBox1.TabIndex = 6;
            this.pictureBox1.TabStop = false;
            this.AcceptButton = this.buttonOK;
            SizeF sizeF = new SizeF(6f, 13f);
            this.AutoScaleDimensions = sizeF;
            this.AutoScaleMode = AutoScaleMode.Font;
            this.CancelButton = this.buttonOK;
            size = new Size(364, 73);
            this.ClientSize = size;
            this.Controls.Add(this.pictureBox1);
            this.Controls.Add(this.label2);
            this.Controls.Add(this.textSerial);
            this.Controls.Add(this.textVersion);
            this.Controls.Add(this.label1);
            this.Controls.Add(this.buttonOK);
            this.Font = new Font("Tahoma", 8.25f, FontStyle.Regular, GraphicsUnit.Point, (byte)0);
            this.FormBorderStyle = FormBorderStyle.FixedDialog;
            this.Icon = (Icon)resources.GetObject("$this.Icon");
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "CVersion";
            this.StartPosition = FormStartPosition.CenterParent;
            this.Text = "Version Information";
            ((ISupportInitialize)this.pictureBox1).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing)
            {
                try
                {
                    DisposeComponents();
                }
                finally
                {
                    base.Dispose(true);
                }
            }
            else
            {
                base.Dispose(false);
            }
        }
    }

    /// <summary>
    /// Collects import options and writes them through caller-supplied pointers when Import is
    /// pressed.
    /// </summary>
    public class CImportOption : Form
    {
        /// <summary>
        /// Points into the caller's storage. Both pointers must stay valid until the dialog closes,
        /// because they are written through in buttonOK_Click.
        /// </summary>
        private unsafe bool* clearExistingList;

        private unsafe bool* hostnameOnlyDupCheck;

        private Button buttonOK;

        private Button buttonCancel;

        private CheckBox checkAdd;

        private CheckBox checkHostname;

        private Container components;

        /// <summary>
        /// Neither target is written on Cancel, so the caller keeps its own defaults.
        /// </summary>
        public unsafe CImportOption(bool* clearExisting, bool* hostnameOnly)
        {
            bool SEHEnabled = false;
            try
            {
                InitializeComponent();
                this.clearExistingList = clearExisting;
                this.hostnameOnlyDupCheck = hostnameOnly;
                SEHEnabled = true;
            }
            finally
            {
                if (!SEHEnabled)
                {
                    base.Dispose(true);
                }
            }
        }

        private void DisposeComponents()
        {
            Container container = this.components;
            if (container != null)
            {
                container.Dispose();
            }
        }

        private void InitializeComponent()
        {
            ComponentResourceManager resources = new ComponentResourceManager(typeof(CImportOption));
            this.buttonOK = new Button();
            this.buttonCancel = new Button();
            this.checkAdd = new CheckBox();
            this.checkHostname = new CheckBox();
            this.SuspendLayout();
            Point point = new Point(74, 74);
            this.buttonOK.Location = point;
            this.buttonOK.Name = "buttonOK";
            Size size = new Size(75, 23);
            this.buttonOK.Size = size;
            this.buttonOK.TabIndex = 2;
            this.buttonOK.Text = "&Import";
            this.buttonOK.UseVisualStyleBackColor = true;
            this.buttonOK.Click += new EventHandler(this.buttonOK_Click);
            this.buttonCancel.DialogResult = DialogResult.Cancel;
            point = new Point(155, 74);
            this.buttonCancel.Location = point;
            this.buttonCancel.Name = "buttonCancel";
            size = new Size(75, 23);
            this.buttonCancel.Size = size;
            this.buttonCancel.TabIndex = 3;
            this.buttonCancel.Text = "&Cancel";
            this.buttonCancel.UseVisualStyleBackColor = true;
            this.buttonCancel.Click += new EventHandler(this.buttonCancel_Click);
            this.checkAdd.AutoSize = true;
            this.checkAdd.Checked = true;
            this.checkAdd.CheckState = CheckState.Checked;
            point = new Point(13, 13);
            this.checkAdd.Location = point;
            this.checkAdd.Name = "checkAdd";
            size = new Size(179, 17);
            this.checkAdd.Size = size;
            this.checkAdd.TabIndex = 0;
            this.checkAdd.Text = "&Add new sites to the current list";
            this.checkAdd.UseVisualStyleBackColor = true;
            this.checkHostname.AutoSize = true;
            this.checkHostname.Checked = true;
            this.checkHostname.CheckState = CheckState.Checked;
            point = new Point(13, 37);
            this.checkHostname.Location = point;
            this.checkHostname.Name = "checkHostname";
            size = new Size(181, 17);
            this.checkHostname.Size = size;
            this.checkHostname.TabIndex = 1;
            this.checkHostname.Text = "&Hostname only duplication check";
            this.checkHostname.UseVisualStyleBackColor = true;
            this.AcceptButton = this.buttonOK;
            SizeF sizeF = new SizeF(6f, 13f);
            this.AutoScaleDimensions = sizeF;
            this.AutoScaleMode = AutoScaleMode.Font;
            this.CancelButton = this.buttonCancel;
            size = new Size(242, 109);
            this.ClientSize = size;
            this.Controls.Add(this.checkHostname);
            this.Controls.Add(this.checkAdd);
            this.Controls.Add(this.buttonCancel);
            this.Controls.Add(this.buttonOK);
            this.Font = new Font("Tahoma", 8.25f, FontStyle.Regular, GraphicsUnit.Point, (byte)0);
            this.FormBorderStyle = FormBorderStyle.FixedDialog;
            this.Icon = (Icon)resources.GetObject("$this.Icon");
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "CImportOption";
            this.StartPosition = FormStartPosition.CenterParent;
            this.Text = "Import Option";
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        /// <summary>
        /// "Add to the current list" checked means do not clear the list, hence the inversion.
        /// </summary>
        private unsafe void buttonOK_Click(object sender, EventArgs e)
        {
            *this.clearExistingList = !this.checkAdd.Checked;
            *this.hostnameOnlyDupCheck = this.checkHostname.Checked;
            this.DialogResult = DialogResult.OK;
            this.Close();
        }

        private void buttonCancel_Click(object sender, EventArgs e)
        {
            this.DialogResult = DialogResult.Cancel;
            this.Close();
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing)
            {
                try
                {
                    DisposeComponents();
                }
                finally
                {
                    base.Dispose(true);
                }
            }
            else
            {
                base.Dispose(false);
            }
        }
    }
}
