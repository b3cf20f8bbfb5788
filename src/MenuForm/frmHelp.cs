/*
 * Defines the help window, a fixed-size, centred dialog that shows the quick start steps as
 * separate labels and offers a button for the online help. The constructor builds the controls and
 * then translates them through Program.Translation. The button passes a fixed address to
 * Common.Start, which ignores failures, so nothing is shown if the address can't be opened.
 */
using System;
using System.Windows.Forms;
using DolphinTextEditorMenu.Classes;

namespace DolphinTextEditorMenu.MenuForm
{
    /// <summary>
    /// Shows the quick start guide and opens the online help
    /// </summary>
    public class frmHelp : Form
    {
        /// <summary>
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        private System.Windows.Forms.Label label1;
        private System.Windows.Forms.Label label2;
        private System.Windows.Forms.Label label3;
        private System.Windows.Forms.Label label4;
        private System.Windows.Forms.Label label5;
        private System.Windows.Forms.Label label6;
        private System.Windows.Forms.Label label7;
        private System.Windows.Forms.Button btnOnlineHelp;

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
            this.label2 = new System.Windows.Forms.Label();
            this.label3 = new System.Windows.Forms.Label();
            this.label4 = new System.Windows.Forms.Label();
            this.label5 = new System.Windows.Forms.Label();
            this.label6 = new System.Windows.Forms.Label();
            this.label7 = new System.Windows.Forms.Label();
            this.btnOnlineHelp = new System.Windows.Forms.Button();
            this.SuspendLayout();
            // 
            // label1
            // 
            this.label1.Font = new System.Drawing.Font("Verdana", 8.25F, System.Drawing.FontStyle.Bold);
            this.label1.Location = new System.Drawing.Point(8, 8);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(384, 16);
            this.label1.TabIndex = 0;
            this.label1.Text = "Quick Start Guide";
            // 
            // label2
            // 
            this.label2.Location = new System.Drawing.Point(8, 36);
            this.label2.Name = "label2";
            this.label2.Size = new System.Drawing.Size(384, 16);
            this.label2.TabIndex = 1;
            this.label2.Text = "1 - Highlight the text you want to change.";
            // 
            // label3
            // 
            this.label3.Location = new System.Drawing.Point(8, 56);
            this.label3.Name = "label3";
            this.label3.Size = new System.Drawing.Size(384, 16);
            this.label3.TabIndex = 2;
            this.label3.Text = "2 - Press the chosen modifier + hotkey to display the text menu.";
            // 
            // label4
            // 
            this.label4.Location = new System.Drawing.Point(8, 76);
            this.label4.Name = "label4";
            this.label4.Size = new System.Drawing.Size(384, 16);
            this.label4.TabIndex = 3;
            this.label4.Text = "     ( The default is Ctrl+NumPad0 )";
            // 
            // label5
            // 
            this.label5.Location = new System.Drawing.Point(8, 96);
            this.label5.Name = "label5";
            this.label5.Size = new System.Drawing.Size(384, 16);
            this.label5.TabIndex = 4;
            this.label5.Text = "3 - Navigate to an action in the menu and and select it.";
            // 
            // label6
            // 
            this.label6.Location = new System.Drawing.Point(8, 116);
            this.label6.Name = "label6";
            this.label6.Size = new System.Drawing.Size(384, 16);
            this.label6.TabIndex = 5;
            this.label6.Text = "4 - The highlighted text will then change.";
            // 
            // label7
            // 
            this.label7.Location = new System.Drawing.Point(8, 144);
            this.label7.Name = "label7";
            this.label7.Size = new System.Drawing.Size(384, 16);
            this.label7.TabIndex = 6;
            this.label7.Text = "Right-click the icon in your system tray for more options.";
            // 
            // btnOnlineHelp
            // 
            this.btnOnlineHelp.Location = new System.Drawing.Point(8, 172);
            this.btnOnlineHelp.Name = "btnOnlineHelp";
            this.btnOnlineHelp.Size = new System.Drawing.Size(384, 24);
            this.btnOnlineHelp.TabIndex = 7;
            this.btnOnlineHelp.Text = "Online Help";
            this.btnOnlineHelp.UseVisualStyleBackColor = true;
            this.btnOnlineHelp.Click += new System.EventHandler(this.btnOnlineHelp_Click);
            // 
            // frmHelp
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(7F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(400, 204);
            this.Controls.Add(this.btnOnlineHelp);
            this.Controls.Add(this.label7);
            this.Controls.Add(this.label6);
            this.Controls.Add(this.label5);
            this.Controls.Add(this.label4);
            this.Controls.Add(this.label3);
            this.Controls.Add(this.label2);
            this.Controls.Add(this.label1);
            this.Font = new System.Drawing.Font("Verdana", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedSingle;
            this.Icon = global::DolphinTextEditorMenu.Properties.Resources.Dolphin;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "frmHelp";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "Help";
            this.ResumeLayout(false);
        }

        #endregion

        /// <summary>
        /// Creates a new instance of the frmHelp window
        /// </summary>
        public frmHelp()
        {
            // Creates the labels first; translating before this call would find no controls to
            // translate.
            InitializeComponent();

            // apply the translations
            Program.Translation.TranslateForm(this);
        }

        /// <summary>
        /// Opens the online help
        /// </summary>
        private void btnOnlineHelp_Click(object sender, EventArgs e)
        {
            // The address is written here rather than read from a control, unlike the About
            // window's link.
            Common.Start("http://www.vendor.example/dolphin-text-editor-menu.php?help");
        }
    }
}
