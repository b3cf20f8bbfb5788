using System;
using System.Windows.Forms;
using DolphinTextEditorMenu.Classes;
using DolphinTextEditorMenu.Properties;

namespace DolphinTextEditorMenu.MenuForm
{
    /// <summary>
    /// Shows the program's name, version, copyright and credits
    /// </summary>
    public class frmAbout : Form
    {
        /// <summary>
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        private System.Windows.Forms.PictureBox pictureBox1;
        private System.Windows.Forms.Label lblName;
        private System.Windows.Forms.Label lblVersion;
        private System.Windows.Forms.Label label1;
        private System.Windows.Forms.Label label2;
        private System.Windows.Forms.Label label3;
        private System.Windows.Forms.LinkLabel lnkBugReports;
        private System.Windows.Forms.Label label4;

        /// <summary>
        /// Clean up any resources being used.
        /// </summary>
        /// <param name="disposing">true if managed resources should be disposed; otherwise, false.</param>
        protected override void Dispose(bool disposing)
        {
            // Calling Dispose on a null components container would throw, so the check guards it.
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Windows Form Designer generated code

        /// <summary>
        /// Required method for Designer support
        /// </summary>
        private void InitializeComponent()
        {
            this.pictureBox1 = new System.Windows.Forms.PictureBox();
            this.lblName = new System.Windows.Forms.Label();
            this.lblVersion = new System.Windows.Forms.Label();
            this.label1 = new System.Windows.Forms.Label();
            this.label2 = new System.Windows.Forms.Label();
            this.label3 = new System.Windows.Forms.Label();
            this.lnkBugReports = new System.Windows.Forms.LinkLabel();
            this.label4 = new System.Windows.Forms.Label();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox1)).BeginInit();
            this.SuspendLayout();
            // 
            // pictureBox1
            // 
            this.pictureBox1.Image = global::DolphinTextEditorMenu.Properties.Resources.Dolphin_128x128;
            this.pictureBox1.Location = new System.Drawing.Point(8, 8);
            this.pictureBox1.Name = "pictureBox1";
            this.pictureBox1.Size = new System.Drawing.Size(304, 48);
            this.pictureBox1.SizeMode = System.Windows.Forms.PictureBoxSizeMode.Zoom;
            this.pictureBox1.TabIndex = 0;
            this.pictureBox1.TabStop = false;
            // 
            // lblName
            // 
            this.lblName.Font = new System.Drawing.Font("Verdana", 8.25F, System.Drawing.FontStyle.Bold);
            this.lblName.Location = new System.Drawing.Point(8, 64);
            this.lblName.Name = "lblName";
            this.lblName.Size = new System.Drawing.Size(304, 16);
            this.lblName.TabIndex = 1;
            this.lblName.Text = "Dolphin Text Editor Menu";
            // 
            // lblVersion
            // 
            this.lblVersion.Location = new System.Drawing.Point(8, 84);
            this.lblVersion.Name = "lblVersion";
            this.lblVersion.Size = new System.Drawing.Size(304, 16);
            this.lblVersion.TabIndex = 2;
            this.lblVersion.Text = "version";
            // 
            // label1
            // 
            this.label1.Location = new System.Drawing.Point(8, 108);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(304, 16);
            this.label1.TabIndex = 3;
            this.label1.Text = "Copyright";
            // 
            // label2
            // 
            this.label2.Location = new System.Drawing.Point(8, 128);
            this.label2.Name = "label2";
            this.label2.Size = new System.Drawing.Size(304, 16);
            this.label2.TabIndex = 4;
            this.label2.Text = "All rights reserved";
            // 
            // label3
            // 
            this.label3.Location = new System.Drawing.Point(8, 152);
            this.label3.Name = "label3";
            this.label3.Size = new System.Drawing.Size(304, 16);
            this.label3.TabIndex = 5;
            this.label3.Text = "Please post any suggestions or bug reports at:";
            // 
            // lnkBugReports
            // 
            this.lnkBugReports.Location = new System.Drawing.Point(8, 172);
            this.lnkBugReports.Name = "lnkBugReports";
            this.lnkBugReports.Size = new System.Drawing.Size(304, 16);
            this.lnkBugReports.TabIndex = 6;
            this.lnkBugReports.TabStop = true;
            this.lnkBugReports.Text = "http://www.vendor.example/dolphin-text-editor-menu.php";
            this.lnkBugReports.LinkClicked += new System.Windows.Forms.LinkLabelLinkClickedEventHandler(this.lnkBugReports_LinkClicked);
            // 
            // label4
            // 
            this.label4.Location = new System.Drawing.Point(8, 196);
            this.label4.Name = "label4";
            this.label4.Size = new System.Drawing.Size(304, 28);
            this.label4.TabIndex = 7;
            this.label4.Text = "Thanks to http://www.visualpharm.com for the dolphin icon";
            // 
            // frmAbout
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(7F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(320, 232);
            this.Controls.Add(this.label4);
            this.Controls.Add(this.lnkBugReports);
            this.Controls.Add(this.label3);
            this.Controls.Add(this.label2);
            this.Controls.Add(this.label1);
            this.Controls.Add(this.lblVersion);
            this.Controls.Add(this.lblName);
            this.Controls.Add(this.pictureBox1);
            this.Font = new System.Drawing.Font("Verdana", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedSingle;
            this.Icon = global::DolphinTextEditorMenu.Properties.Resources.Dolphin;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "frmAbout";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "About";
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox1)).EndInit();
            this.ResumeLayout(false);
        }

        #endregion

        /// <summary>
        /// Creates a new instance of the frmAbout window
        /// </summary>
        public frmAbout()
        {
            InitializeComponent();

            this.lblVersion.Text = Settings.Default.Version;

            // apply the translations
            Program.Translation.TranslateForm(this);
        }

        /// <summary>
        /// Opens the address for suggestions and bug reports
        /// </summary>
        private void lnkBugReports_LinkClicked(object sender, LinkLabelLinkClickedEventArgs e)
        {
            // The address opened is whatever the label shows, so changing the label's text also
            // changes where it leads.
            Common.Start(this.lnkBugReports.Text);
        }
    }
}
