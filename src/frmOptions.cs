/*
 * Options dialog that fills its controls from the saved settings when built and writes changes
 * back to those settings. The hotkey choice is stored and re-registered only when the form closes,
 * while each checkbox is saved the moment it is clicked. The buttons hand off to the main form to
 * open its other windows. The form closes itself whenever it loses focus, and fHideWhenDeactivated
 * is cleared around each message box so that showing one does not close the form behind it.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using DolphinTextEditorMenu.Classes;
using DolphinTextEditorMenu.Properties;

namespace DolphinTextEditorMenu
{
    /// <summary>
    /// Options dialog for Dolphin Text Editor Menu
    /// </summary>
    public class frmOptions : Form
    {
        /// <summary>
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        private System.Windows.Forms.Label label1;
        private System.Windows.Forms.Label label2;
        /// <summary>
        /// Both combo boxes hold display titles as strings, not enum values, and the closing
        /// handler compares their Text directly with the stored setting strings.
        /// </summary>
        private System.Windows.Forms.ComboBox cboHotModifier;
        private System.Windows.Forms.ComboBox cboHotKey;
        private System.Windows.Forms.GroupBox groupBox1;
        private System.Windows.Forms.Label label3;
        private System.Windows.Forms.ToolStrip toolStrip1;
        private System.Windows.Forms.ToolStripLabel mnuVersion;
        private System.Windows.Forms.Button btnCheckVersion;
        private System.Windows.Forms.Panel panel1;
        private System.Windows.Forms.PictureBox pictureBox1;
        private System.Windows.Forms.Button btnBlockingPrograms;
        private System.Windows.Forms.Button btnSelectMenuItems;
        /// <summary>
        /// AutoCheck is off on the three checkboxes, so a click does not tick the box by itself and
        /// each Click handler flips Checked in code.
        /// </summary>
        private System.Windows.Forms.CheckBox chkColourCode;
        private System.Windows.Forms.Button clkChooseALanguage;
        private System.Windows.Forms.CheckBox chkHideSystemTrayIcon;
        private System.Windows.Forms.CheckBox chkHideToolBar;

        /// <summary>
        /// A reference to the frmMain window
        /// </summary>
        private frmMain fMainForm;

        /// <summary>
        /// Setting to determine whether the form can auto-close
        /// </summary>
        private bool fHideWhenDeactivated = true;

        /// <summary>
        /// Clean up any resources being used.
        /// </summary>
        /// <param name="disposing">true if managed resources should be disposed; otherwise, false.</param>
        protected override void Dispose(bool disposing)
        {
            // components is only created by designer code that needs it, so it may still be null
            // here.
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
            this.cboHotModifier = new System.Windows.Forms.ComboBox();
            this.cboHotKey = new System.Windows.Forms.ComboBox();
            this.groupBox1 = new System.Windows.Forms.GroupBox();
            this.label3 = new System.Windows.Forms.Label();
            this.toolStrip1 = new System.Windows.Forms.ToolStrip();
            this.mnuVersion = new System.Windows.Forms.ToolStripLabel();
            this.btnCheckVersion = new System.Windows.Forms.Button();
            this.panel1 = new System.Windows.Forms.Panel();
            this.pictureBox1 = new System.Windows.Forms.PictureBox();
            this.btnBlockingPrograms = new System.Windows.Forms.Button();
            this.btnSelectMenuItems = new System.Windows.Forms.Button();
            this.chkColourCode = new System.Windows.Forms.CheckBox();
            this.clkChooseALanguage = new System.Windows.Forms.Button();
            this.chkHideSystemTrayIcon = new System.Windows.Forms.CheckBox();
            this.chkHideToolBar = new System.Windows.Forms.CheckBox();
            this.groupBox1.SuspendLayout();
            this.toolStrip1.SuspendLayout();
            this.panel1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox1)).BeginInit();
            this.SuspendLayout();
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.Location = new System.Drawing.Point(12, 60);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(52, 13);
            this.label1.TabIndex = 7;
            this.label1.Text = "Modifier";
            // 
            // label2
            // 
            this.label2.AutoSize = true;
            this.label2.Location = new System.Drawing.Point(188, 60);
            this.label2.Name = "label2";
            this.label2.Size = new System.Drawing.Size(29, 13);
            this.label2.TabIndex = 8;
            this.label2.Text = "Key";
            // 
            // cboHotModifier
            // 
            this.cboHotModifier.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cboHotModifier.FormattingEnabled = true;
            this.cboHotModifier.Location = new System.Drawing.Point(12, 76);
            this.cboHotModifier.Name = "cboHotModifier";
            this.cboHotModifier.Size = new System.Drawing.Size(164, 21);
            this.cboHotModifier.TabIndex = 0;
            // 
            // cboHotKey
            // 
            this.cboHotKey.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cboHotKey.FormattingEnabled = true;
            this.cboHotKey.Location = new System.Drawing.Point(188, 76);
            this.cboHotKey.Name = "cboHotKey";
            this.cboHotKey.Size = new System.Drawing.Size(104, 21);
            this.cboHotKey.TabIndex = 1;
            // 
            // groupBox1
            // 
            this.groupBox1.Controls.Add(this.label3);
            this.groupBox1.Controls.Add(this.label1);
            this.groupBox1.Controls.Add(this.label2);
            this.groupBox1.Controls.Add(this.cboHotKey);
            this.groupBox1.Controls.Add(this.cboHotModifier);
            this.groupBox1.Location = new System.Drawing.Point(8, 116);
            this.groupBox1.Name = "groupBox1";
            this.groupBox1.Size = new System.Drawing.Size(304, 108);
            this.groupBox1.TabIndex = 1;
            this.groupBox1.TabStop = false;
            this.groupBox1.Text = "Hotkey";
            // 
            // label3
            // 
            this.label3.Location = new System.Drawing.Point(12, 24);
            this.label3.Name = "label3";
            this.label3.Size = new System.Drawing.Size(280, 28);
            this.label3.TabIndex = 13;
            this.label3.Text = "The hotkey is the keyboard shortcut that will display the text menu.";
            // 
            // toolStrip1
            // 
            this.toolStrip1.GripStyle = System.Windows.Forms.ToolStripGripStyle.Hidden;
            this.toolStrip1.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.mnuVersion});
            this.toolStrip1.Location = new System.Drawing.Point(0, 0);
            this.toolStrip1.Name = "toolStrip1";
            this.toolStrip1.Padding = new System.Windows.Forms.Padding(5, 0, 5, 0);
            this.toolStrip1.Size = new System.Drawing.Size(320, 25);
            this.toolStrip1.TabIndex = 17;
            this.toolStrip1.Text = "toolStrip1";
            // 
            // mnuVersion
            // 
            this.mnuVersion.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Bold);
            this.mnuVersion.Name = "mnuVersion";
            this.mnuVersion.Size = new System.Drawing.Size(49, 22);
            this.mnuVersion.Text = "version";
            // 
            // btnCheckVersion
            // 
            this.btnCheckVersion.Location = new System.Drawing.Point(8, 232);
            this.btnCheckVersion.Name = "btnCheckVersion";
            this.btnCheckVersion.Size = new System.Drawing.Size(304, 24);
            this.btnCheckVersion.TabIndex = 2;
            this.btnCheckVersion.Text = "Check for latest version...";
            this.btnCheckVersion.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.btnCheckVersion.UseVisualStyleBackColor = true;
            this.btnCheckVersion.Click += new System.EventHandler(this.btnCheckVersion_Click);
            // 
            // panel1
            // 
            this.panel1.BackColor = System.Drawing.SystemColors.Window;
            this.panel1.Controls.Add(this.pictureBox1);
            this.panel1.Dock = System.Windows.Forms.DockStyle.Top;
            this.panel1.Location = new System.Drawing.Point(0, 25);
            this.panel1.Name = "panel1";
            this.panel1.Padding = new System.Windows.Forms.Padding(5, 4, 5, 4);
            this.panel1.Size = new System.Drawing.Size(320, 52);
            this.panel1.TabIndex = 23;
            // 
            // pictureBox1
            // 
            this.pictureBox1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.pictureBox1.Image = global::DolphinTextEditorMenu.Properties.Resources.Dolphin_128x128;
            this.pictureBox1.Location = new System.Drawing.Point(5, 4);
            this.pictureBox1.Name = "pictureBox1";
            this.pictureBox1.Size = new System.Drawing.Size(310, 44);
            this.pictureBox1.SizeMode = System.Windows.Forms.PictureBoxSizeMode.Zoom;
            this.pictureBox1.TabIndex = 0;
            this.pictureBox1.TabStop = false;
            // 
            // btnBlockingPrograms
            // 
            this.btnBlockingPrograms.Location = new System.Drawing.Point(8, 260);
            this.btnBlockingPrograms.Name = "btnBlockingPrograms";
            this.btnBlockingPrograms.Size = new System.Drawing.Size(304, 24);
            this.btnBlockingPrograms.TabIndex = 3;
            this.btnBlockingPrograms.Text = "Select programs to be ignored...";
            this.btnBlockingPrograms.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.btnBlockingPrograms.UseVisualStyleBackColor = true;
            this.btnBlockingPrograms.Click += new System.EventHandler(this.btnBlockingPrograms_Click);
            // 
            // btnSelectMenuItems
            // 
            this.btnSelectMenuItems.Location = new System.Drawing.Point(8, 288);
            this.btnSelectMenuItems.Name = "btnSelectMenuItems";
            this.btnSelectMenuItems.Size = new System.Drawing.Size(304, 24);
            this.btnSelectMenuItems.TabIndex = 4;
            this.btnSelectMenuItems.Text = "Hide / show menu items...";
            this.btnSelectMenuItems.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.btnSelectMenuItems.UseVisualStyleBackColor = true;
            this.btnSelectMenuItems.Click += new System.EventHandler(this.btnSelectMenuItems_Click);
            // 
            // chkColourCode
            // 
            this.chkColourCode.AutoCheck = false;
            this.chkColourCode.Location = new System.Drawing.Point(8, 344);
            this.chkColourCode.Name = "chkColourCode";
            this.chkColourCode.Size = new System.Drawing.Size(304, 17);
            this.chkColourCode.TabIndex = 6;
            this.chkColourCode.Text = "Colour-code menu items";
            this.chkColourCode.UseVisualStyleBackColor = true;
            this.chkColourCode.Click += new System.EventHandler(this.chkColourCode_Click);
            // 
            // clkChooseALanguage
            // 
            this.clkChooseALanguage.Image = global::DolphinTextEditorMenu.Properties.Resources.FlagEnglish;
            this.clkChooseALanguage.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.clkChooseALanguage.Location = new System.Drawing.Point(8, 80);
            this.clkChooseALanguage.Name = "clkChooseALanguage";
            this.clkChooseALanguage.Size = new System.Drawing.Size(304, 28);
            this.clkChooseALanguage.TabIndex = 0;
            this.clkChooseALanguage.Text = "Choose a language...";
            this.clkChooseALanguage.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.clkChooseALanguage.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageBeforeText;
            this.clkChooseALanguage.UseVisualStyleBackColor = true;
            this.clkChooseALanguage.Click += new System.EventHandler(this.clkChooseALanguage_Click);
            // 
            // chkHideSystemTrayIcon
            // 
            this.chkHideSystemTrayIcon.AutoCheck = false;
            this.chkHideSystemTrayIcon.Location = new System.Drawing.Point(8, 368);
            this.chkHideSystemTrayIcon.Name = "chkHideSystemTrayIcon";
            this.chkHideSystemTrayIcon.Size = new System.Drawing.Size(304, 17);
            this.chkHideSystemTrayIcon.TabIndex = 24;
            this.chkHideSystemTrayIcon.Text = "Hide the system tray icon";
            this.chkHideSystemTrayIcon.UseVisualStyleBackColor = true;
            this.chkHideSystemTrayIcon.Click += new System.EventHandler(this.chkHideSystemTrayIcon_Click);
            // 
            // chkHideToolBar
            // 
            this.chkHideToolBar.AutoCheck = false;
            this.chkHideToolBar.Location = new System.Drawing.Point(8, 320);
            this.chkHideToolBar.Name = "chkHideToolBar";
            this.chkHideToolBar.Size = new System.Drawing.Size(304, 17);
            this.chkHideToolBar.TabIndex = 25;
            this.chkHideToolBar.Text = "Hide toolbar";
            this.chkHideToolBar.UseVisualStyleBackColor = true;
            this.chkHideToolBar.Click += new System.EventHandler(this.chkHideToolBar_Click);
            // 
            // frmOptions
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(7F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(320, 388);
            this.Controls.Add(this.chkHideToolBar);
            this.Controls.Add(this.chkHideSystemTrayIcon);
            this.Controls.Add(this.clkChooseALanguage);
            this.Controls.Add(this.chkColourCode);
            this.Controls.Add(this.btnSelectMenuItems);
            this.Controls.Add(this.btnBlockingPrograms);
            this.Controls.Add(this.panel1);
            this.Controls.Add(this.btnCheckVersion);
            this.Controls.Add(this.toolStrip1);
            this.Controls.Add(this.groupBox1);
            this.DoubleBuffered = true;
            this.Font = new System.Drawing.Font("Verdana", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedSingle;
            this.Icon = global::DolphinTextEditorMenu.Properties.Resources.Dolphin;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "frmOptions";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "Options";
            this.Deactivate += new System.EventHandler(this.frmOptions_Deactivate);
            this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.frmOptions_FormClosing);
            this.groupBox1.ResumeLayout(false);
            this.groupBox1.PerformLayout();
            this.toolStrip1.ResumeLayout(false);
            this.toolStrip1.PerformLayout();
            this.panel1.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox1)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        #endregion

        /// <summary>
        /// Creates a new instance of the frmOptions window
        /// </summary>
        /// <param name="mainForm">A reference to the frmMain window</param>
        public frmOptions(frmMain mainForm)
        {
            // The main form reference is kept for the quick-link handlers, the closing handler and
            // the settings that act on the main window.
            fMainForm = mainForm;

            InitializeComponent();

            this.mnuVersion.Text = Settings.Default.Version;

            // Each modifier is added by its title, and the None title is then removed so that no
            // modifier cannot be chosen; if the stored setting is not in the list, IndexOf gives
            // -1 and nothing is selected.
            this.cboHotModifier.Items.Clear();
            foreach(HotModifierKeys modifier in Program.SpecialKey.HotModifiers)
                cboHotModifier.Items.Add(modifier.Title());
            this.cboHotModifier.Items.Remove(HotModifierKeys.None.Title());
            this.cboHotModifier.SelectedIndex = cboHotModifier.Items.IndexOf(Settings.Default.HotModifier);

            // The key list is built the same way, with None removed and the stored key string
            // looked up by its title.
            this.cboHotKey.Items.Clear();
            foreach(Keys hotKey in Program.SpecialKey.HotKeys)
                cboHotKey.Items.Add(hotKey.Title());
            this.cboHotKey.Items.Remove(Keys.None.Title());
            this.cboHotKey.SelectedIndex = cboHotKey.Items.IndexOf(Settings.Default.HotKey);

            // Setting Checked in code does not raise Click, so loading these values does not save
            // anything or rebuild the menus.
            this.chkColourCode.Checked = Settings.Default.ShowMenuIcons;

            this.chkHideSystemTrayIcon.Checked = Settings.Default.HideSystemTrayIcon;

            this.chkHideToolBar.Checked = Settings.Default.HideToolbar;

            // apply the translations
            Program.Translation.TranslateForm(this);

            // add the flag to the language option
            this.clkChooseALanguage.Image = Common.GetFlag();
        }

        /// <summary>
        /// Closes the form when it is deactivated
        /// </summary>
        private void frmOptions_Deactivate(object sender, EventArgs e)
        {
            // The flag is false only while this form shows its own message box, which takes focus
            // and would otherwise close the form underneath it.
            if (fHideWhenDeactivated)
                this.Close();
        }

        /// <summary>
        /// Saves the form and hotkey on close
        /// </summary>
        private void frmOptions_FormClosing(object sender, FormClosingEventArgs e)
        {
            // only re-register the hotkey if either the modifier or hotkey have changed
            if (Settings.Default.HotModifier != cboHotModifier.Text || Settings.Default.HotKey != cboHotKey.Text)
            {
                // unregister the old hotkey
                Program.SpecialKey.UnregisterHotkey(fMainForm);

                // update the hotkey settings
                Settings.Default.HotModifier = cboHotModifier.Text;
                // The old hotkey is unregistered before the new values are written. If SetHotKey
                // returns false, the new strings stay in memory but Save is not called.
                Settings.Default.HotKey = cboHotKey.Text;

                // and save if possible
                if (Program.SpecialKey.SetHotKey(fMainForm))
                    Settings.Default.Save();
            }

            // make sure the translation is applied
            Program.Translation.TranslateForm(fMainForm);
        }

        /// <summary>
        /// Checks to see if there is a new version of this program available.
        /// </summary>
        private void btnCheckVersion_Click(object sender, EventArgs e)
        {
            // The download runs on the UI thread, so the form is disabled and a wait cursor shown
            // until the finally block restores both.
            this.Enabled = false;
            Cursor.Current = Cursors.WaitCursor;
            // check for latest version
            const string url = "http://www.vendor.example/docs/dolphin-text-editor-menu-version.txt";
            string latestVersion;
            try
            {
                using (var client = new System.Net.WebClient())
                {
                    using (var stream = client.OpenRead(url))
                    {
                        using (var reader = new System.IO.StreamReader(stream))
                        {
                            // Only the first line of the response is read; an empty response gives
                            // null and is treated as the current version, which reports up to
                            // date.
                            latestVersion = reader.ReadLine();
                            if (latestVersion == null)
                                latestVersion = Settings.Default.Version;

                            // The comparison ignores case and checks only for a difference, so a
                            // remote "1.2" against a local "1.3" is also offered as a new version.
                            if (latestVersion.ToUpper() != Settings.Default.Version.ToUpper())
                            {
                                string msg = "There is a new version of Dolphin Text Editor Menu available to download.".Translate() + Environment.NewLine + Environment.NewLine + "Would you like to download it now?".Translate();
                                // Clearing the flag keeps the Deactivate handler from closing this
                                // form while the question is on screen.
                                fHideWhenDeactivated = false;
                                DialogResult result = MessageBox.Show(msg, "Download new version?".Translate(), MessageBoxButtons.YesNo, MessageBoxIcon.Question, MessageBoxDefaultButton.Button1);
                                fHideWhenDeactivated = true;
                                if (result == DialogResult.Yes)
                                    Common.Start("http://www.vendor.example/dolphin-text-editor-menu.php?cfnv");
                            }

                            // Both versions are unchanged since the first check, so exactly one of
                            // the two branches runs on each click.
                            if (latestVersion.ToUpper() == Settings.Default.Version.ToUpper())
                            {
                                string msg = "Your version of Dolphin Text Editor Menu is currently up-to-date.".Translate();
                                fHideWhenDeactivated = false;
                                MessageBox.Show(msg, "Version checked".Translate(), MessageBoxButtons.OK, MessageBoxIcon.Information);
                                fHideWhenDeactivated = true;
                            }
                            // The enclosing using blocks also dispose the stream, reader and
                            // client.
                            stream.Close();
                        }
                    }
                }
            }
            catch (Exception ex)
            {
                // A failed request is told, so the user knows the version was not checked.
                fHideWhenDeactivated = false;
                // Any failure, such as no network or a bad response, shows the exception message,
                // with the flag cleared so the form stays open.
                MessageBox.Show(ex.Message, "Error".Translate(), MessageBoxButtons.OK, MessageBoxIcon.Hand);
                fHideWhenDeactivated = true;
            }
            finally
            {
                // Running in finally means the form is re-enabled even when the request throws.
                this.Enabled = true;
                Cursor.Current = Cursors.Default;
            }
        }

        #region Quick Links

        /// <summary>
        /// Click to select blocking programs
        /// </summary>
        private void btnBlockingPrograms_Click(object sender, EventArgs e)
        {
            // The quick links open the main form's other windows through its OpenForm, each with
            // its own FormType.
            fMainForm.OpenForm(FormType.IgnoredPrograms);
        }

        /// <summary>
        /// Click to select which menu items to display
        /// </summary>
        private void btnSelectMenuItems_Click(object sender, EventArgs e)
        {
            fMainForm.OpenForm(FormType.SelectMenuItems);
        }

        /// <summary>
        /// Click to open the languages menu form
        /// </summary>
        private void clkChooseALanguage_Click(object sender, EventArgs e)
        {
            fMainForm.OpenForm(FormType.Language);
        }

        /// <summary>
        /// Toggle whether to show the menu icons or colour-coded menus
        /// </summary>
        private void chkColourCode_Click(object sender, EventArgs e)
        {
            // The box is flipped here because AutoCheck is off. The setting is saved at once, and
            // the main form's menu items are rebuilt so the change shows without a restart.
            this.chkColourCode.Checked = !this.chkColourCode.Checked;

            // update the setting
            Settings.Default.ShowMenuIcons = chkColourCode.Checked;
            Settings.Default.Save();

            // update the menu items
            fMainForm.CreateMenuItems();
        }

        /// <summary>
        /// Toggle whether to show or hide the system tray icon
        /// </summary>
        private void chkHideSystemTrayIcon_Click(object sender, EventArgs e)
        {
            // The tray icon's visibility is set to the opposite of the saved setting, so a checked
            // box hides it.
            this.chkHideSystemTrayIcon.Checked = !this.chkHideSystemTrayIcon.Checked;

            // update the setting
            Settings.Default.HideSystemTrayIcon = chkHideSystemTrayIcon.Checked;
            Settings.Default.Save();

            // hide or show the system tray
            fMainForm.icoSystemTray.Visible = !Settings.Default.HideSystemTrayIcon;
        }

        /// <summary>
        /// Toggles the hide-toolbar setting and saves it at once; unlike the other checkboxes, this
        /// handler makes no call on the main form.
        /// </summary>
        private void chkHideToolBar_Click(object sender, EventArgs e)
        {
            this.chkHideToolBar.Checked = !this.chkHideToolBar.Checked;

            // update the setting
            Settings.Default.HideToolbar = chkHideToolBar.Checked;
            Settings.Default.Save();
        }

        #endregion
    }
}
