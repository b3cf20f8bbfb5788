using System;
using System.Linq;
using System.Windows.Forms;
using DolphinTextEditorMenu.Classes;
using DolphinTextEditorMenu.Properties;

namespace DolphinTextEditorMenu.MenuForm
{
    /// <summary>
    /// Chooses the language the program is shown in
    /// </summary>
    public class frmLanguage : Form
    {
        /// <summary>
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        private System.Windows.Forms.FlowLayoutPanel pnlLanguages;

        /// <summary>
        /// A reference to the frmMain window
        /// </summary>
        private frmMain fMainForm;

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
            this.pnlLanguages = new System.Windows.Forms.FlowLayoutPanel();
            this.SuspendLayout();
            // 
            // pnlLanguages
            // 
            this.pnlLanguages.Dock = System.Windows.Forms.DockStyle.Fill;
            this.pnlLanguages.FlowDirection = System.Windows.Forms.FlowDirection.TopDown;
            this.pnlLanguages.Name = "pnlLanguages";
            this.pnlLanguages.Padding = new System.Windows.Forms.Padding(5);
            this.pnlLanguages.TabIndex = 0;
            // 
            // frmLanguage
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(7F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(240, 140);
            this.Controls.Add(this.pnlLanguages);
            this.Font = new System.Drawing.Font("Verdana", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedSingle;
            this.Icon = global::DolphinTextEditorMenu.Properties.Resources.Dolphin;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "frmLanguage";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "Choose a language";
            this.ResumeLayout(false);
        }

        #endregion

        /// <summary>
        /// Creates a new instance of the frmLanguage window
        /// </summary>
        /// <param name="mainForm">A reference to the frmMain window</param>
        public frmLanguage(frmMain mainForm)
        {
            fMainForm = mainForm;

            InitializeComponent();

            // apply the translations; the language titles are added afterwards, as each language
            // names itself
            Program.Translation.TranslateForm(this);

            foreach (Language language in Enum.GetValues(typeof(Language)))
            {
                var button = new Button
                {
                    Image = Common.GetFlag(language),
                    ImageAlign = System.Drawing.ContentAlignment.MiddleLeft,
                    Size = new System.Drawing.Size(220, 28),
                    Tag = language,
                    Text = language.Title(),
                    TextAlign = System.Drawing.ContentAlignment.MiddleLeft,
                    TextImageRelation = System.Windows.Forms.TextImageRelation.ImageBeforeText
                };
                button.Click += new System.EventHandler(this.btnLanguage_Click);
                this.pnlLanguages.Controls.Add(button);
            }
        }

        /// <summary>
        /// Saves the chosen language, builds the action menu again and translates the open forms
        /// </summary>
        private void btnLanguage_Click(object sender, EventArgs e)
        {
            Program.Language = (Language)((Button)sender).Tag;
            Settings.Default.Language = Program.Language.Title();
            Settings.Default.Save();

            this.Close();

            fMainForm.CreateMenuItems();
            foreach (Form form in Application.OpenForms.Cast<Form>().ToArray())
                Program.Translation.TranslateForm(form);
        }
    }
}
