/*
 * Import options dialog that returns its two choices by writing through bool pointers supplied by
 * the caller. The caller must keep the pointed-to variables alive and in place until the dialog
 * has closed. They are written only when Import is pressed, so on Cancel they keep whatever values
 * the caller set beforehand.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;

namespace Chamki
{
    public class CImportOption : Form
    {
        /// <summary>
        /// Points at caller-owned storage; the dialog never reads it, it only writes the result on
        /// Import.
        /// </summary>
        private unsafe bool* clearExistingList;

        private unsafe bool* hostnameOnlyDupCheck;

        private Button buttonOK;

        private Button buttonCancel;

        private CheckBox checkAdd;

        private CheckBox checkHostname;

        private Container components;

        public unsafe CImportOption(bool* clearExisting, bool* hostnameOnly)
        {
            bool constructed = false;
            try
            {
                InitializeComponent();
                this.clearExistingList = clearExisting;
                this.hostnameOnlyDupCheck = hostnameOnly;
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
            ComponentResourceManager resources = new ComponentResourceManager(typeof(CImportOption));
            this.buttonOK = new Button();
            this.buttonCancel = new Button();
            this.checkAdd = new CheckBox();
            this.checkHostname = new CheckBox();
            this.SuspendLayout();
            this.buttonOK.Location = new Point(74, 74);
            this.buttonOK.Name = "buttonOK";
            this.buttonOK.Size = new Size(75, 23);
            this.buttonOK.TabIndex = 2;
            this.buttonOK.Text = "&Import";
            this.buttonOK.UseVisualStyleBackColor = true;
            this.buttonOK.Click += new EventHandler(this.buttonOK_Click);
            this.buttonCancel.DialogResult = DialogResult.Cancel;
            this.buttonCancel.Location = new Point(155, 74);
            this.buttonCancel.Name = "buttonCancel";
            this.buttonCancel.Size = new Size(75, 23);
            this.buttonCancel.TabIndex = 3;
            this.buttonCancel.Text = "&Cancel";
            this.buttonCancel.UseVisualStyleBackColor = true;
            this.buttonCancel.Click += new EventHandler(this.buttonCancel_Click);
            this.checkAdd.AutoSize = true;
            this.checkAdd.Checked = true;
            this.checkAdd.CheckState = CheckState.Checked;
            this.checkAdd.Location = new Point(13, 13);
            this.checkAdd.Name = "checkAdd";
            this.checkAdd.Size = new Size(179, 17);
            this.checkAdd.TabIndex = 0;
            this.checkAdd.Text = "&Add new sites to the current list";
            this.checkAdd.UseVisualStyleBackColor = true;
            this.checkHostname.AutoSize = true;
            this.checkHostname.Checked = true;
            this.checkHostname.CheckState = CheckState.Checked;
            this.checkHostname.Location = new Point(13, 37);
            this.checkHostname.Name = "checkHostname";
            this.checkHostname.Size = new Size(181, 17);
            this.checkHostname.TabIndex = 1;
            this.checkHostname.Text = "&Hostname only duplication check";
            this.checkHostname.UseVisualStyleBackColor = true;
            this.AcceptButton = this.buttonOK;
            this.AutoScaleDimensions = new SizeF(6f, 13f);
            this.AutoScaleMode = AutoScaleMode.Font;
            this.CancelButton = this.buttonCancel;
            this.ClientSize = new Size(242, 109);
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
        /// The "Add" checkbox is inverted: when checked (the default), false is written to
        /// clearExistingList, so the existing list is kept.
        /// </summary>
        private unsafe void buttonOK_Click(object sender, EventArgs e)
        {
            *this.clearExistingList = !this.checkAdd.Checked;
            *this.hostnameOnlyDupCheck = this.checkHostname.Checked;
            this.DialogResult = DialogResult.OK;
            this.Close();
        }

        /// <summary>
        /// Sets Cancel explicitly, as the button's DialogResult already does, and leaves both
        /// pointed-to values untouched.
        /// </summary>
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
