using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;

namespace XBeeApp2
{
    public class frmAbout : Form
    {
        private IContainer components = null;
        private Label labelCopyright;
        private Label labelSupportEMail;
        private Label labelSupportPhone;
        private Label labelProductName;
        private PictureBox pictureBoxIcon;
        private Button buttonOK;
        private Label labelVersion;
        private Label labelVersionNumber;

        public frmAbout()
        {
            this.InitializeComponent();
        }

        private void buttonOK_Click(object sender, EventArgs e)
        {
            this.Close();
        }

        /// <summary>
        /// Disposes the component container only on explicit disposal, then defers to the base
        /// form.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && this.components != null)
                this.components.Dispose();
            base.Dispose(disposing);
        }

        /// <summary>
        /// Layout stays suspended while every control is configured, so the form lays out once at
        /// the end.
        /// </summary>
        private void InitializeComponent()
        {
            this.labelCopyright = new Label();
            this.labelSupportEMail = new Label();
            this.labelSupportPhone = new Label();
            this.labelProductName = new Label();
            this.pictureBoxIcon = new PictureBox();
            this.buttonOK = new Button();
            this.labelVersion = new Label();
            this.labelVersionNumber = new Label();
            ((ISupportInitialize)this.pictureBoxIcon).BeginInit();
            this.SuspendLayout();
            this.labelCopyright.AutoSize = true;
            this.labelCopyright.Location = new Point(118, 61);
            this.labelCopyright.Name = "labelCopyright";
            this.labelCopyright.Size = new Size(161, 13);
            this.labelCopyright.TabIndex = 0;
            this.labelCopyright.Text = "Copyright (c) 2022, Quavirex, Inc.";
            this.labelSupportEMail.AutoSize = true;
            this.labelSupportEMail.Location = new Point(138, 89);
            this.labelSupportEMail.Name = "labelSupportEMail";
            this.labelSupportEMail.Size = new Size(113, 13);
            this.labelSupportEMail.TabIndex = 1;
            this.labelSupportEMail.Text = "support@quavirex.example";
            this.labelSupportPhone.AutoSize = true;
            this.labelSupportPhone.Location = new Point(105, 115);
            this.labelSupportPhone.Name = "labelSupportPhone";
            this.labelSupportPhone.Size = new Size(189, 13);
            this.labelSupportPhone.TabIndex = 2;
            this.labelSupportPhone.Text = "(555) 010 0000 8-5pm CST Weekdays";
            this.labelProductName.AutoSize = true;
            this.labelProductName.Font = new Font("Microsoft Sans Serif", 12f, FontStyle.Regular, GraphicsUnit.Point, 0);
            this.labelProductName.Location = new Point(118, 13);
            this.labelProductName.Name = "labelProductName";
            this.labelProductName.Size = new Size(161, 20);
            this.labelProductName.TabIndex = 3;
            this.labelProductName.Text = "RenreZo PCG Client";
            this.pictureBoxIcon.Image = global::XBeeApp2.Properties.Resources.Dog_icon72x72;
            this.pictureBoxIcon.Location = new Point(13, 13);
            this.pictureBoxIcon.Name = "pictureBoxIcon";
            this.pictureBoxIcon.Size = new Size(80, 89);
            this.pictureBoxIcon.TabIndex = 4;
            this.pictureBoxIcon.TabStop = false;
            this.buttonOK.Location = new Point(158, 142);
            this.buttonOK.Name = "buttonOK";
            this.buttonOK.Size = new Size(75, 23);
            this.buttonOK.TabIndex = 5;
            this.buttonOK.Text = "OK";
            this.buttonOK.UseVisualStyleBackColor = true;
            this.buttonOK.Click += new EventHandler(this.buttonOK_Click);
            this.labelVersion.AutoSize = true;
            this.labelVersion.Location = new Point(147, 33);
            this.labelVersion.Name = "labelVersion";
            this.labelVersion.Size = new Size(45, 13);
            this.labelVersion.TabIndex = 6;
            this.labelVersion.Text = "Version:";
            this.labelVersionNumber.AutoSize = true;
            this.labelVersionNumber.Location = new Point(202, 33);
            this.labelVersionNumber.Name = "labelVersionNumber";
            this.labelVersionNumber.Size = new Size(31, 13);
            this.labelVersionNumber.TabIndex = 7;
            this.labelVersionNumber.Text = "1.0.1";
            this.AutoScaleDimensions = new SizeF(6f, 13f);
            AutoScaleMode = AutoScaleMode.Font;
            this.ClientSize = new Size(343, 186);
            this.Controls.Add(this.labelVersionNumber);
            this.Controls.Add(this.labelVersion);
            this.Controls.Add(this.buttonOK);
            this.Controls.Add(this.pictureBoxIcon);
            this.Controls.Add(this.labelProductName);
            this.Controls.Add(this.labelSupportPhone);
            this.Controls.Add(this.labelSupportEMail);
            this.Controls.Add(this.labelCopyright);
            this.Name = "frmAbout";
            this.Text = "About RenreZo PCG Client";
            ((ISupportInitialize)this.pictureBoxIcon).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();
        }
    }
}
