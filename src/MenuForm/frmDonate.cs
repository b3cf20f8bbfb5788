/*
 * Defines the donation window, a fixed-size, centred dialog with an explanatory label, a single
 * button and a thank-you line. Its constructor builds the controls and then translates the form
 * through Program.Translation. Pressing the button hands a fixed web address to Common.Start,
 * which opens it with the program Windows has for it and swallows any error, so a failed launch
 * shows nothing to the user.
 */
using System;
using System.Windows.Forms;
using DolphinTextEditorMenu.Classes;

namespace DolphinTextEditorMenu.MenuForm
{
    /// <summary>
    /// Asks for a donation or the purchase of a licence for commercial use
    /// </summary>
    public class frmDonate : Form
    {
        /// <summary>
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        private System.Windows.Forms.Label label1;
        private System.Windows.Forms.Button btnDonate;
        private System.Windows.Forms.Label label2;

        /// <summary>
        /// Clean up any resources being used.
        /// </summary>
        /// <param name="disposing">true if managed resources should be disposed; otherwise, false.</param>
        protected override void Dispose(bool disposing)
        {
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
            this.label1 = new System.Windows.Forms.Label();
            this.btnDonate = new System.Windows.Forms.Button();
            this.label2 = new System.Windows.Forms.Label();
            this.SuspendLayout();
            // 
            // label1
            // 
            this.label1.Location = new System.Drawing.Point(8, 8);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(304, 80);
            this.label1.TabIndex = 0;
            this.label1.Text = "If you wish to purchase a license for commercial use (£4.99) or you would like to show your appreciation and contribute to further development - please click on the button below.";
            // 
            // btnDonate
            // 
            this.btnDonate.Location = new System.Drawing.Point(8, 92);
            this.btnDonate.Name = "btnDonate";
            this.btnDonate.Size = new System.Drawing.Size(304, 28);
            this.btnDonate.TabIndex = 1;
            this.btnDonate.Text = "Donate / Purchase";
            this.btnDonate.UseVisualStyleBackColor = true;
            this.btnDonate.Click += new System.EventHandler(this.btnDonate_Click);
            // 
            // label2
            // 
            this.label2.Location = new System.Drawing.Point(8, 128);
            this.label2.Name = "label2";
            this.label2.Size = new System.Drawing.Size(304, 16);
            this.label2.TabIndex = 2;
            this.label2.Text = "Thank you!";
            this.label2.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // frmDonate
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(7F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(320, 152);
            this.Controls.Add(this.label2);
            this.Controls.Add(this.btnDonate);
            this.Controls.Add(this.label1);
            this.Font = new System.Drawing.Font("Verdana", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedSingle;
            this.Icon = global::DolphinTextEditorMenu.Properties.Resources.Dolphin;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "frmDonate";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "Donate";
            this.ResumeLayout(false);
        }

        #endregion

        /// <summary>
        /// Creates a new instance of the frmDonate window
        /// </summary>
        public frmDonate()
        {
            // Must run before the translation, as TranslateForm works on the controls this call
            // creates.
            InitializeComponent();

            // apply the translations
            Program.Translation.TranslateForm(this);
        }

        /// <summary>
        /// Opens the donation page
        /// </summary>
        private void btnDonate_Click(object sender, EventArgs e)
        {
            Common.Start("http://www.vendor.example/dolphin-text-editor-menu.php?donate");
        }
    }
}
