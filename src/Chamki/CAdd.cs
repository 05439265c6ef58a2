/*
 * Dialog that adds a URL to a ListView supplied by its caller, and refuses it when the list
 * already holds the same URL or, if chosen, the same host. For a new entry, OK appends the text or
 * inserts it before the single selected item, selects it, and closes with DialogResult OK. For a
 * duplicate it shows a message, selects the existing item and stays open.
 */
using System;
using System.Windows.Forms;

namespace Chamki
{
    public class CAdd : System.Windows.Forms.Form
    {
        private System.ComponentModel.IContainer components;
        private System.Windows.Forms.ListView targetListControl;

        private System.Windows.Forms.Label labelDescription;
        private System.Windows.Forms.TextBox textUrl;
        private System.Windows.Forms.CheckBox checkAdd;
        private System.Windows.Forms.Button buttonOK;
        private System.Windows.Forms.Button buttonCancel;
        private CheckBox checkHostNameOnly;

        public CAdd(System.Windows.Forms.ListView listControl, bool dupCheckHostNameOnly)
        {
            // If any setup step throws, the finally disposes the half-built form; the flag is
            // cleared only after every step has succeeded.
            bool dispose = true;

            try
            {
                InitializeComponent();

                targetListControl = listControl;

                if (dupCheckHostNameOnly == true)
                    checkHostNameOnly.Checked = true;
                else
                    checkHostNameOnly.Checked = false;

                // Always initial text Url will  be "http://"
                textUrl.Text = "http://";
                textUrl.SelectAll();

                // Inserting needs exactly one selected item as its anchor, so with none or several
                // selected the append box is forced on and locked.
                if (targetListControl.SelectedItems.Count != 1)
                {
                    checkAdd.Checked = true;
                    checkAdd.Enabled = false;
                }
                else
                {
                    checkAdd.Checked = true;
                    checkAdd.Enabled = true;
                }

                dispose = false;
            }
            finally
            {
                if (dispose == true)
                    base.Dispose(true);
            }
        }

        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(CAdd));
            this.labelDescription = new System.Windows.Forms.Label();
            this.textUrl = new System.Windows.Forms.TextBox();
            this.checkAdd = new System.Windows.Forms.CheckBox();
            this.buttonOK = new System.Windows.Forms.Button();
            this.buttonCancel = new System.Windows.Forms.Button();
            this.checkHostNameOnly = new System.Windows.Forms.CheckBox();
            this.SuspendLayout();
            // 
            // labelDescription
            // 
            this.labelDescription.AutoSize = true;
            this.labelDescription.Location = new System.Drawing.Point(6, 11);
            this.labelDescription.Name = "labelDescription";
            this.labelDescription.Size = new System.Drawing.Size(30, 13);
            this.labelDescription.TabIndex = 0;
            this.labelDescription.Text = "&Add:";
            // 
            // textUrl
            // 
            this.textUrl.Location = new System.Drawing.Point(38, 8);
            this.textUrl.Name = "textUrl";
            this.textUrl.Size = new System.Drawing.Size(350, 21);
            this.textUrl.TabIndex = 1;
            // 
            // checkAdd
            // 
            this.checkAdd.AutoSize = true;
            this.checkAdd.Location = new System.Drawing.Point(38, 35);
            this.checkAdd.Name = "checkAdd";
            this.checkAdd.Size = new System.Drawing.Size(146, 17);
            this.checkAdd.TabIndex = 2;
            this.checkAdd.Text = "Add at the &end of the list";
            this.checkAdd.UseVisualStyleBackColor = true;
            // 
            // buttonOK
            // 
            this.buttonOK.Location = new System.Drawing.Point(232, 35);
            this.buttonOK.Name = "buttonOK";
            this.buttonOK.Size = new System.Drawing.Size(75, 23);
            this.buttonOK.TabIndex = 4;
            this.buttonOK.Text = "&OK";
            this.buttonOK.UseVisualStyleBackColor = true;
            this.buttonOK.Click += new System.EventHandler(this.buttonOK_Click);
            // 
            // buttonCancel
            // 
            this.buttonCancel.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.buttonCancel.Location = new System.Drawing.Point(313, 35);
            this.buttonCancel.Name = "buttonCancel";
            this.buttonCancel.Size = new System.Drawing.Size(75, 23);
            this.buttonCancel.TabIndex = 5;
            this.buttonCancel.Text = "&Cancel";
            this.buttonCancel.UseVisualStyleBackColor = true;
            // 
            // checkHostNameOnly
            // 
            this.checkHostNameOnly.AutoSize = true;
            this.checkHostNameOnly.Location = new System.Drawing.Point(38, 58);
            this.checkHostNameOnly.Name = "checkHostNameOnly";
            this.checkHostNameOnly.Size = new System.Drawing.Size(181, 17);
            this.checkHostNameOnly.TabIndex = 3;
            this.checkHostNameOnly.Text = "&Hostname only duplication check";
            this.checkHostNameOnly.UseVisualStyleBackColor = true;
            // 
            // CAdd
            // 
            this.AcceptButton = this.buttonOK;
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.CancelButton = this.buttonCancel;
            this.ClientSize = new System.Drawing.Size(400, 88);
            this.Controls.Add(this.checkHostNameOnly);
            this.Controls.Add(this.buttonCancel);
            this.Controls.Add(this.buttonOK);
            this.Controls.Add(this.checkAdd);
            this.Controls.Add(this.textUrl);
            this.Controls.Add(this.labelDescription);
            this.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "CAdd";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Text = "Add";
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        private void buttonOK_Click(object sender, EventArgs e)
        {
            if (textUrl.Text == "http://")
                return;

            if (textUrl.Text.Length == 0)
                return;

            int idx;

            ListViewItem lvItem;
            CListControlSearch lcSearch = new CListControlSearch();

            int searchResult;

            // Hostname mode compares hosts only; otherwise the whole text is compared exactly and
            // case-insensitively, with no containment matches.
            if (checkHostNameOnly.Checked == true)
                searchResult = lcSearch.SearchHostName(targetListControl, textUrl.Text, 0, (targetListControl.Items.Count - 1));
            else
                searchResult = lcSearch.SearchUrl(targetListControl, textUrl.Text, false, true, 0, (targetListControl.Items.Count - 1));
		
            if (searchResult == -1)
            {
                // Insert puts the new item at the selected item's index, so the selected item
                // moves down one place.
                if (checkAdd.Checked == true)
                    lvItem = targetListControl.Items.Add(textUrl.Text);
                else
                    lvItem = targetListControl.Items.Insert(targetListControl.SelectedItems[0].Index, textUrl.Text);

                // Every item is deselected so the new one becomes the only selection.
                for (idx = 0; idx <= (targetListControl.Items.Count - 1); idx++)
                    targetListControl.Items[idx].Selected = false;

                lvItem.Selected = true;
                lvItem.EnsureVisible();

                this.DialogResult = DialogResult.OK;;
                this.Close();
            }
            else
            {
                int idx2;

                for (idx2 = 0; idx2 <= (targetListControl.Items.Count - 1); idx2++)
                    targetListControl.Items[idx2].Selected = false;

                if (checkHostNameOnly.Checked == true)
                    CMsg.DispInfoMsg("The same hostname is exist in the list.");
                else
                    CMsg.DispInfoMsg("The same item is exist in the list.");

                // The dialog stays open here so the user can edit the text and try again.
                targetListControl.Items[searchResult].Selected = true;
                targetListControl.Items[searchResult].EnsureVisible();
            }
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing)
            {
                try
                {
                    if (components != null)
                        components.Dispose();
                }
                finally
                {
                    base.Dispose(disposing);
                }
            }
            else
                base.Dispose(false);
        }
    }
}
