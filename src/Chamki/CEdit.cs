/*
 * Modal editor for one row of a ListView. The constructor copies the chosen row's text into a text
 * box, and the OK handler writes the edited text back to that row only if no other row already
 * holds it. A checkbox, whose starting state comes from the caller, decides whether that check
 * compares whole entries or only hostnames. The search uses CListControlSearch over index ranges
 * that skip the row being edited. If a duplicate is found, it is selected in the list and the
 * dialog stays open.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;

namespace Chamki
{
    public class CEdit : Form
    {
        private ListView targetListControl;

        /// <summary>
        /// Index of the row being edited. The OK handler writes back to this index and leaves it
        /// out of the duplicate search.
        /// </summary>
        private int currentIndex;

        private CheckBox checkHostNameOnly;

        /// <summary>
        /// Text of the row when the dialog opened. The OK handler compares against it and does
        /// nothing if the entry is unchanged.
        /// </summary>
        private string originalItem;

        private Label labelDescription;

        private TextBox textUrl;

        private Button buttonOK;

        private Button buttonCancel;

        private Container components;

        /// <summary>
        /// selIndex must be a valid index into listControl.Items, or the indexer throws. In that
        /// case the finally block disposes the half-built form before the exception propagates.
        /// </summary>
        public CEdit(ListView listControl, int selIndex, bool dupCheckHostNameOnly)
        {
            bool constructed = false;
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
                string selectedItem = listControl.Items[selIndex].Text;
                this.originalItem = selectedItem;
                this.textUrl.Text = selectedItem;
                // Selects the whole entry so that typing replaces it at once.
                this.textUrl.SelectAll();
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
            ComponentResourceManager resources = new ComponentResourceManager(typeof(CEdit));
            this.labelDescription = new Label();
            this.textUrl = new TextBox();
            this.buttonOK = new Button();
            this.buttonCancel = new Button();
            this.checkHostNameOnly = new CheckBox();
            this.SuspendLayout();
            this.labelDescription.AutoSize = true;
            this.labelDescription.Location = new Point(6, 9);
            this.labelDescription.Name = "labelDescription";
            this.labelDescription.Size = new Size(29, 13);
            this.labelDescription.TabIndex = 0;
            this.labelDescription.Text = "&Edit:";
            this.textUrl.Location = new Point(36, 6);
            this.textUrl.Name = "textUrl";
            this.textUrl.Size = new Size(350, 21);
            this.textUrl.TabIndex = 1;
            this.buttonOK.Location = new Point(231, 33);
            this.buttonOK.Name = "buttonOK";
            this.buttonOK.Size = new Size(75, 23);
            this.buttonOK.TabIndex = 3;
            this.buttonOK.Text = "&OK";
            this.buttonOK.UseVisualStyleBackColor = true;
            this.buttonOK.Click += new EventHandler(this.buttonOK_Click);
            this.buttonCancel.DialogResult = DialogResult.Cancel;
            this.buttonCancel.Location = new Point(311, 33);
            this.buttonCancel.Name = "buttonCancel";
            this.buttonCancel.Size = new Size(75, 23);
            this.buttonCancel.TabIndex = 4;
            this.buttonCancel.Text = "&Cancel";
            this.buttonCancel.UseVisualStyleBackColor = true;
            this.checkHostNameOnly.AutoSize = true;
            this.checkHostNameOnly.Location = new Point(36, 34);
            this.checkHostNameOnly.Name = "checkHostNameOnly";
            this.checkHostNameOnly.Size = new Size(181, 17);
            this.checkHostNameOnly.TabIndex = 2;
            this.checkHostNameOnly.Text = "&Hostname only duplication check";
            this.checkHostNameOnly.UseVisualStyleBackColor = true;
            this.AcceptButton = this.buttonOK;
            this.AutoScaleDimensions = new SizeF(6f, 13f);
            this.AutoScaleMode = AutoScaleMode.Font;
            this.CancelButton = this.buttonCancel;
            this.ClientSize = new Size(398, 65);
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

        /// <summary>
        /// Empty or unchanged text does nothing and leaves the dialog open. So pressing Enter,
        /// which this button receives as AcceptButton, cannot blank a row or report the row as its
        /// own duplicate.
        /// </summary>
        private void buttonOK_Click(object sender, EventArgs e)
        {
            if (this.textUrl.Text.Length != 0 && this.textUrl.Text != this.originalItem)
            {
                int dupIndex = -1;

                // With a single item, the only row is the one being edited, so no search runs and
                // dupIndex stays -1.
                if (this.targetListControl.Items.Count != 1)
                {
                    CListControlSearch listControlSearch = new CListControlSearch();
                    // Each branch searches every index except currentIndex. With 5 items, index 0
                    // searches 1..4 and index 4 searches 0..3. Index 2 searches 0..1, then 3..4
                    // only if the first half found nothing.
                    if (this.currentIndex == 0)
                    {
                        if (this.checkHostNameOnly.Checked)
                        {
                            dupIndex = listControlSearch.SearchHostName(this.targetListControl, this.textUrl.Text, 1, this.targetListControl.Items.Count - 1);
                        }
                        else
                        {
                            // The two flags passed here differ from the pair CFind passes for its
                            // keyword search.
                            dupIndex = listControlSearch.SearchUrl(this.targetListControl, this.textUrl.Text, false, true, 1, this.targetListControl.Items.Count - 1);
                        }
                    }
                    else if (this.currentIndex == this.targetListControl.Items.Count - 1)
                    {
                        if (this.checkHostNameOnly.Checked)
                        {
                            dupIndex = listControlSearch.SearchHostName(this.targetListControl, this.textUrl.Text, 0, this.targetListControl.Items.Count - 2);
                        }
                        else
                        {
                            dupIndex = listControlSearch.SearchUrl(this.targetListControl, this.textUrl.Text, false, true, 0, this.targetListControl.Items.Count - 2);
                        }
                    }
                    else if (this.checkHostNameOnly.Checked)
                    {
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

                // On a duplicate, the existing row is selected and scrolled into view. The edit is
                // not applied and the dialog stays open for another try.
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
                    this.targetListControl.Items[this.currentIndex].Text = this.textUrl.Text;
                    this.targetListControl.Items[this.currentIndex].Selected = true;
                    this.targetListControl.Items[this.currentIndex].EnsureVisible();
                    // Setting DialogResult tells the caller of ShowDialog that the row was
                    // changed, and Close then ends the modal loop.
                    this.DialogResult = DialogResult.OK;
                    this.Close();
                }
            }
        }

        /// <summary>
        /// The finally block makes sure the base form is disposed even if releasing the component
        /// container throws.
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
}
