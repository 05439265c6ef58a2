/*
 * Find dialog that searches a ListView owned by the caller, matching whole entries or hostnames
 * through CListControlSearch. Find always scans from the first row. Next continues from just after
 * the last hit and wraps to the top, with the startIndex field carrying the position between
 * clicks. Each hit is selected and scrolled into view. After each search the keyword and hostname
 * option are saved in CSessionOption, and the constructor reads them back so a later Find dialog
 * opens with the previous search.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;

namespace Chamki
{
    public class CFind : Form
    {
        /// <summary>
        /// Index where the next Next search begins. It is one past the last hit, or 0 after a miss
        /// or a fresh Find.
        /// </summary>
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
            bool constructed = false;
            try
            {
                InitializeComponent();
                this.startIndex = 0;
                this.targetListControl = listControl;
                // The saved keyword is restored only when it is non-empty; otherwise the text box
                // keeps its designer default.
                if (CSessionOption.findString != null && CSessionOption.findString.Length != 0)
                {
                    this.textKeyword.Text = CSessionOption.findString;
                }
                // The checkbox is always restored from the saved option, even when no keyword was
                // saved.
                this.checkHostNameOnly.Checked = CSessionOption.findHostNameOnlyOption;
                constructed = true;
            }
            finally
            {
                if (!constructed)
                {
                    base.Dispose(true);
                }
            }
        }

        private void DisposeComponents()
        {
            if (this.components != null)
            {
                this.components.Dispose();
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
            this.label1.Location = new Point(6, 8);
            this.label1.Name = "label1";
            this.label1.Size = new Size(31, 13);
            this.label1.TabIndex = 0;
            this.label1.Text = "Fin&d:";
            this.textKeyword.Location = new Point(39, 5);
            this.textKeyword.Name = "textKeyword";
            this.textKeyword.Size = new Size(357, 21);
            this.textKeyword.TabIndex = 1;
            this.checkHostNameOnly.AutoSize = true;
            this.checkHostNameOnly.Location = new Point(39, 32);
            this.checkHostNameOnly.Name = "checkHostNameOnly";
            this.checkHostNameOnly.Size = new Size(128, 17);
            this.checkHostNameOnly.TabIndex = 2;
            this.checkHostNameOnly.Text = "Match &hostname only";
            this.checkHostNameOnly.UseVisualStyleBackColor = true;
            this.buttonFind.Location = new Point(202, 32);
            this.buttonFind.Name = "buttonFind";
            this.buttonFind.Size = new Size(60, 23);
            this.buttonFind.TabIndex = 3;
            this.buttonFind.Text = "&Find";
            this.buttonFind.UseVisualStyleBackColor = true;
            this.buttonFind.Click += new EventHandler(this.buttonFind_Click);
            this.buttonNext.Location = new Point(268, 32);
            this.buttonNext.Name = "buttonNext";
            this.buttonNext.Size = new Size(60, 23);
            this.buttonNext.TabIndex = 4;
            this.buttonNext.Text = "&Next";
            this.buttonNext.UseVisualStyleBackColor = true;
            this.buttonNext.Click += new EventHandler(this.buttonNext_Click);
            this.buttonClose.DialogResult = DialogResult.Cancel;
            this.buttonClose.Location = new Point(334, 32);
            this.buttonClose.Name = "buttonClose";
            this.buttonClose.Size = new Size(60, 23);
            this.buttonClose.TabIndex = 5;
            this.buttonClose.Text = "&Close";
            this.buttonClose.UseVisualStyleBackColor = true;
            this.buttonClose.Click += new EventHandler(this.buttonClose_Click);
            this.AcceptButton = this.buttonFind;
            this.AutoScaleDimensions = new SizeF(6f, 13f);
            this.AutoScaleMode = AutoScaleMode.Font;
            this.CancelButton = this.buttonClose;
            this.ClientSize = new Size(406, 64);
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

        /// <summary>
        /// The button also has DialogResult Cancel and is the form's CancelButton, so Escape closes
        /// the dialog too.
        /// </summary>
        private void buttonClose_Click(object sender, EventArgs e)
        {
            this.Close();
        }

        /// <summary>
        /// An empty keyword does nothing. Otherwise the search covers the whole list, 0 to Count -
        /// 1, and a hit at index 3 leaves startIndex at 4 for Next.
        /// </summary>
        private void buttonFind_Click(object sender, EventArgs e)
        {
            if (this.textKeyword.Text.Length != 0)
            {
                int foundIndex;
                CListControlSearch listControlSearch = new CListControlSearch();
                this.startIndex = 0;
                if (this.checkHostNameOnly.Checked)
                {
                    foundIndex = listControlSearch.SearchHostName(this.targetListControl, this.textKeyword.Text, this.startIndex, this.targetListControl.Items.Count - 1);
                }
                else
                {
                    // The flags passed here differ from the pair CEdit passes for its duplicate
                    // check.
                    foundIndex = listControlSearch.SearchUrl(this.targetListControl, this.textKeyword.Text, false, false, this.startIndex, this.targetListControl.Items.Count - 1);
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
                CSessionOption.findString = this.textKeyword.Text;
                CSessionOption.findHostNameOnlyOption = this.checkHostNameOnly.Checked;
            }
        }

        /// <summary>
        /// Searches startIndex..Count-1 first, then wraps to 0..startIndex-1. With 10 rows and the
        /// last hit at 3, it searches 4..9 and then 0..3. So if row 3 is the only match, it is
        /// found again.
        /// </summary>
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
                // The wrap pass covers the rows before startIndex, which include the previous hit
                // itself.
                if (foundIndex == -1)
                {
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
                        // Resetting to 0 makes the next Next start again from the top of the list.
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
                // Saved even when nothing is found, so the next dialog reopens with this keyword
                // and option.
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
}
