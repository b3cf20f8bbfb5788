/*
 * Defines a window for choosing ignored programs, stored as a comma-separated list of process
 * names in the IgnoredPrograms setting. The constructor fills the upper list with the saved names,
 * all ticked, and the lower list with the distinct names of running processes not already saved,
 * unticked. Pressing Ok joins the ticked entries of both lists into the setting and saves it, so
 * unticking a saved name drops it and ticking a running one adds it.
 */
using System;
using System.Diagnostics;
using System.Linq;
using System.Windows.Forms;
using DolphinTextEditorMenu.Properties;

namespace DolphinTextEditorMenu.MenuForm
{
    /// <summary>
    /// Chooses the programs over which the hotkey shows no menu
    /// </summary>
    public class frmIgnoredPrograms : Form
    {
        /// <summary>
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        private System.Windows.Forms.Label label1;
        private System.Windows.Forms.Label label2;
        private System.Windows.Forms.Label label3;
        private System.Windows.Forms.CheckedListBox lstIgnoredPrograms;
        private System.Windows.Forms.CheckedListBox lstRunningPrograms;
        private System.Windows.Forms.Button btnOk;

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
            this.lstIgnoredPrograms = new System.Windows.Forms.CheckedListBox();
            this.lstRunningPrograms = new System.Windows.Forms.CheckedListBox();
            this.btnOk = new System.Windows.Forms.Button();
            this.SuspendLayout();
            // 
            // label1
            // 
            this.label1.Location = new System.Drawing.Point(8, 8);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(304, 28);
            this.label1.TabIndex = 0;
            this.label1.Text = "Please tick the programs that you want the menu to ignore:";
            // 
            // label2
            // 
            this.label2.AutoSize = true;
            this.label2.Location = new System.Drawing.Point(8, 40);
            this.label2.Name = "label2";
            this.label2.Size = new System.Drawing.Size(180, 13);
            this.label2.TabIndex = 1;
            this.label2.Text = "Programs ignored by the menu";
            // 
            // lstIgnoredPrograms
            // 
            this.lstIgnoredPrograms.CheckOnClick = true;
            this.lstIgnoredPrograms.Location = new System.Drawing.Point(8, 56);
            this.lstIgnoredPrograms.Name = "lstIgnoredPrograms";
            this.lstIgnoredPrograms.Size = new System.Drawing.Size(304, 100);
            this.lstIgnoredPrograms.Sorted = true;
            this.lstIgnoredPrograms.TabIndex = 2;
            // 
            // label3
            // 
            this.label3.AutoSize = true;
            this.label3.Location = new System.Drawing.Point(8, 164);
            this.label3.Name = "label3";
            this.label3.Size = new System.Drawing.Size(160, 13);
            this.label3.TabIndex = 3;
            this.label3.Text = "Currently running programs";
            // 
            // lstRunningPrograms
            // 
            this.lstRunningPrograms.CheckOnClick = true;
            this.lstRunningPrograms.Location = new System.Drawing.Point(8, 180);
            this.lstRunningPrograms.Name = "lstRunningPrograms";
            this.lstRunningPrograms.Size = new System.Drawing.Size(304, 196);
            this.lstRunningPrograms.Sorted = true;
            this.lstRunningPrograms.TabIndex = 4;
            // 
            // btnOk
            // 
            this.btnOk.Location = new System.Drawing.Point(237, 384);
            this.btnOk.Name = "btnOk";
            this.btnOk.Size = new System.Drawing.Size(75, 24);
            this.btnOk.TabIndex = 5;
            this.btnOk.Text = "Ok";
            this.btnOk.UseVisualStyleBackColor = true;
            this.btnOk.Click += new System.EventHandler(this.btnOk_Click);
            // 
            // frmIgnoredPrograms
            // 
            this.AcceptButton = this.btnOk;
            this.AutoScaleDimensions = new System.Drawing.SizeF(7F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(320, 416);
            this.Controls.Add(this.btnOk);
            this.Controls.Add(this.lstRunningPrograms);
            this.Controls.Add(this.label3);
            this.Controls.Add(this.lstIgnoredPrograms);
            this.Controls.Add(this.label2);
            this.Controls.Add(this.label1);
            this.Font = new System.Drawing.Font("Verdana", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedSingle;
            this.Icon = global::DolphinTextEditorMenu.Properties.Resources.Dolphin;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "frmIgnoredPrograms";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "Ignored programs";
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        #endregion

        /// <summary>
        /// Creates a new instance of the frmIgnoredPrograms window
        /// </summary>
        public frmIgnoredPrograms()
        {
            InitializeComponent();

            // RemoveEmptyEntries turns an empty setting into an empty array and skips doubled
            // commas, e.g. "a,,b" gives a and b.
            string[] ignoredPrograms = Settings.Default.IgnoredPrograms.Split(new[] { ',' }, StringSplitOptions.RemoveEmptyEntries);
            foreach (string program in ignoredPrograms)
                this.lstIgnoredPrograms.Items.Add(program, true);

            // Except leaves out names already in the upper list, so no name shows in both; two
            // running notepad processes with notepad saved appear only above.
            foreach (string program in Process.GetProcesses().Select(process => process.ProcessName).Distinct().Except(ignoredPrograms))
                this.lstRunningPrograms.Items.Add(program, false);

            // apply the translations
            Program.Translation.TranslateForm(this);
        }

        /// <summary>
        /// Saves the ticked programs of both lists
        /// </summary>
        private void btnOk_Click(object sender, EventArgs e)
        {
            Settings.Default.IgnoredPrograms = string.Join(",", this.lstIgnoredPrograms.CheckedItems.Cast<string>().Concat(this.lstRunningPrograms.CheckedItems.Cast<string>()));
            Settings.Default.Save();

            this.Close();
        }
    }
}
