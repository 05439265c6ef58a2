using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;

namespace Chamki
{
    public class CVersion : Form
    {
        /// <summary>
        /// This button is both AcceptButton and CancelButton, with DialogResult Cancel, so Enter,
        /// Escape and a click all close the dialog.
        /// </summary>
        private Button buttonOK;

        private Label label1;

        private TextBox textVersion;

        private TextBox textSerial;

        private Label label2;

        private PictureBox pictureBox1;

        private Container components;

        public CVersion()
        {
            bool constructed = false;
            try
            {
                InitializeComponent();
                this.textVersion.Text = "2.2  - trial";
                this.textSerial.Text = "(No serial No.)";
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

        /// <summary>
        /// The two text boxes are borderless and read-only so they look like labels while their
        /// text can still be selected and copied.
        /// </summary>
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
            this.buttonOK.Location = new Point(277, 42);
            this.buttonOK.Name = "buttonOK";
            this.buttonOK.Size = new Size(75, 23);
            this.buttonOK.TabIndex = 0;
            this.buttonOK.Text = "&OK";
            this.buttonOK.UseVisualStyleBackColor = true;
            this.label1.AutoSize = true;
            this.label1.Font = new Font("Tahoma", 9.75f, FontStyle.Bold, GraphicsUnit.Point, (byte)0);
            this.label1.Location = new Point(73, 13);
            this.label1.Name = "label1";
            this.label1.Size = new Size(53, 16);
            this.label1.TabIndex = 1;
            this.label1.Text = "Chamki";
            this.label1.TextAlign = ContentAlignment.TopRight;
            this.textVersion.BorderStyle = BorderStyle.None;
            this.textVersion.Location = new Point(129, 15);
            this.textVersion.Name = "textVersion";
            this.textVersion.ReadOnly = true;
            this.textVersion.Size = new Size(89, 14);
            this.textVersion.TabIndex = 2;
            this.textVersion.Text = "x.x  - registered";
            this.textSerial.BorderStyle = BorderStyle.None;
            this.textSerial.Location = new Point(217, 15);
            this.textSerial.Name = "textSerial";
            this.textSerial.ReadOnly = true;
            this.textSerial.Size = new Size(131, 14);
            this.textSerial.TabIndex = 4;
            this.textSerial.TextAlign = HorizontalAlignment.Right;
            this.label2.AutoSize = true;
            this.label2.Font = new Font("Tahoma", 8.25f, FontStyle.Regular, GraphicsUnit.Point, (byte)0);
            this.label2.Location = new Point(73, 42);
            this.label2.Name = "label2";
            this.label2.Size = new Size(136, 13);
            this.label2.TabIndex = 5;
            this.label2.Text = "Copyright 2007 ZalriZa";
            this.pictureBox1.Image = (Image)resources.GetObject("pictureBox1.Image");
            this.pictureBox1.Location = new Point(13, 13);
            this.pictureBox1.Name = "pictureBox1";
            this.pictureBox1.Size = new Size(50, 48);
            this.pictureBox1.TabIndex = 6;
            this.pictureBox1.TabStop = false;
            this.AcceptButton = this.buttonOK;
            this.AutoScaleDimensions = new SizeF(6f, 13f);
            this.AutoScaleMode = AutoScaleMode.Font;
            this.CancelButton = this.buttonOK;
            this.ClientSize = new Size(364, 73);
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
}
