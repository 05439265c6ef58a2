using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;

namespace Chamki
{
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
}
