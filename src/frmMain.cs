using System;
using System.ComponentModel;
using System.Diagnostics;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;
using DolphinTextEditorMenu.Classes;
using DolphinTextEditorMenu.MenuForm;
using DolphinTextEditorMenu.Properties;

namespace DolphinTextEditorMenu
{
    /// <summary>
    /// The hidden main window: it owns the system tray icon and the action menu, and receives the
    /// hotkey
    /// </summary>
    public class frmMain : Form
    {
        /// <summary>
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        public System.Windows.Forms.NotifyIcon icoSystemTray;
        public System.Windows.Forms.ContextMenuStrip ActionMenu;
        private System.Windows.Forms.ContextMenuStrip mnuSystemTray;
        private System.Windows.Forms.ToolStripMenuItem mnuOptions;
        private System.Windows.Forms.ToolStripMenuItem mnuLanguage;
        private System.Windows.Forms.ToolStripMenuItem mnuHelp;
        private System.Windows.Forms.ToolStripMenuItem mnuAbout;
        private System.Windows.Forms.ToolStripMenuItem mnuDonate;
        private System.Windows.Forms.ToolStripSeparator toolStripSeparator1;
        private System.Windows.Forms.ToolStripMenuItem mnuClose;

        /// <summary>
        /// The window that was in front when the hotkey was pressed
        /// </summary>
        private IntPtr fStoredWindowHandle;

        /// <summary>
        /// Whether the last menu item was chosen with the right mouse button
        /// </summary>
        private bool fRightMouseClick;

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
            this.components = new System.ComponentModel.Container();
            this.icoSystemTray = new System.Windows.Forms.NotifyIcon(this.components);
            this.ActionMenu = new System.Windows.Forms.ContextMenuStrip(this.components);
            this.mnuSystemTray = new System.Windows.Forms.ContextMenuStrip(this.components);
            this.mnuOptions = new System.Windows.Forms.ToolStripMenuItem();
            this.mnuLanguage = new System.Windows.Forms.ToolStripMenuItem();
            this.mnuHelp = new System.Windows.Forms.ToolStripMenuItem();
            this.mnuAbout = new System.Windows.Forms.ToolStripMenuItem();
            this.mnuDonate = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripSeparator1 = new System.Windows.Forms.ToolStripSeparator();
            this.mnuClose = new System.Windows.Forms.ToolStripMenuItem();
            this.mnuSystemTray.SuspendLayout();
            this.SuspendLayout();
            // 
            // icoSystemTray
            // 
            this.icoSystemTray.ContextMenuStrip = this.mnuSystemTray;
            this.icoSystemTray.Icon = global::DolphinTextEditorMenu.Properties.Resources.Dolphin;
            this.icoSystemTray.Text = "Dolphin Text Editor Menu";
            // 
            // ActionMenu
            // 
            this.ActionMenu.Name = "ActionMenu";
            this.ActionMenu.Size = new System.Drawing.Size(61, 4);
            // 
            // mnuSystemTray
            // 
            this.mnuSystemTray.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.mnuOptions,
            this.mnuLanguage,
            this.mnuHelp,
            this.mnuAbout,
            this.mnuDonate,
            this.toolStripSeparator1,
            this.mnuClose});
            this.mnuSystemTray.Name = "mnuSystemTray";
            this.mnuSystemTray.Size = new System.Drawing.Size(150, 142);
            this.mnuSystemTray.Opening += new System.ComponentModel.CancelEventHandler(this.mnuSystemTray_Opening);
            // 
            // mnuOptions
            // 
            this.mnuOptions.Name = "mnuOptions";
            this.mnuOptions.Size = new System.Drawing.Size(149, 22);
            this.mnuOptions.Text = "Options...";
            this.mnuOptions.Click += new System.EventHandler(this.mnuOptions_Click);
            // 
            // mnuLanguage
            // 
            this.mnuLanguage.Name = "mnuLanguage";
            this.mnuLanguage.Size = new System.Drawing.Size(149, 22);
            this.mnuLanguage.Text = "Language...";
            this.mnuLanguage.Click += new System.EventHandler(this.mnuLanguage_Click);
            // 
            // mnuHelp
            // 
            this.mnuHelp.Name = "mnuHelp";
            this.mnuHelp.Size = new System.Drawing.Size(149, 22);
            this.mnuHelp.Text = "Help...";
            this.mnuHelp.Click += new System.EventHandler(this.mnuHelp_Click);
            // 
            // mnuAbout
            // 
            this.mnuAbout.Name = "mnuAbout";
            this.mnuAbout.Size = new System.Drawing.Size(149, 22);
            this.mnuAbout.Text = "About...";
            this.mnuAbout.Click += new System.EventHandler(this.mnuAbout_Click);
            // 
            // mnuDonate
            // 
            this.mnuDonate.Name = "mnuDonate";
            this.mnuDonate.Size = new System.Drawing.Size(149, 22);
            this.mnuDonate.Text = "Donate...";
            this.mnuDonate.Click += new System.EventHandler(this.mnuDonate_Click);
            // 
            // toolStripSeparator1
            // 
            this.toolStripSeparator1.Name = "toolStripSeparator1";
            this.toolStripSeparator1.Size = new System.Drawing.Size(146, 6);
            // 
            // mnuClose
            // 
            this.mnuClose.Name = "mnuClose";
            this.mnuClose.Size = new System.Drawing.Size(149, 22);
            this.mnuClose.Text = "Close";
            this.mnuClose.Click += new System.EventHandler(this.mnuClose_Click);
            // 
            // frmMain
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(7F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(120, 40);
            this.Font = new System.Drawing.Font("Verdana", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.None;
            this.Icon = global::DolphinTextEditorMenu.Properties.Resources.Dolphin;
            this.Name = "frmMain";
            this.ShowInTaskbar = false;
            this.Text = "Dolphin Text Editor Menu";
            this.mnuSystemTray.ResumeLayout(false);
            this.ResumeLayout(false);
        }

        #endregion

        /// <summary>
        /// Creates the main window with its action menu
        /// </summary>
        public frmMain()
        {
            InitializeComponent();

            CreateMenuItems();

            this.icoSystemTray.Visible = !Settings.Default.HideSystemTrayIcon;
        }

        /// <summary>
        /// Keeps the window hidden; the handle it still gets receives the hotkey
        /// </summary>
        protected override void SetVisibleCore(bool value)
        {
            if (!IsHandleCreated)
                CreateHandle();

            base.SetVisibleCore(false);
        }

        /// <summary>
        /// Registers the hotkey once the window's handle exists
        /// </summary>
        protected override void OnHandleCreated(EventArgs e)
        {
            base.OnHandleCreated(e);

            Program.SpecialKey.SetHotKey(this);
        }

        /// <summary>
        /// Shows the action menu at the cursor when the hotkey is pressed
        /// </summary>
        protected override void WndProc(ref Message m)
        {
            if (m.Msg == (int)WM.HOTKEY)
            {
                // remember the window the text is to be taken from
                fStoredWindowHandle = DllImport.GetForegroundWindow();

                // no menu over the programs the user chose to ignore
                if (!IsIgnoredProgram(fStoredWindowHandle))
                    this.ActionMenu.Show(Cursor.Position);
            }

            base.WndProc(ref m);
        }

        /// <summary>
        /// Whether the window belongs to one of the ignored programs
        /// </summary>
        private bool IsIgnoredProgram(IntPtr windowHandle)
        {
            uint processId;
            DllImport.GetWindowThreadProcessId(windowHandle, out processId);

            try
            {
                return Settings.Default.IgnoredPrograms.Split(',').Contains(Process.GetProcessById((int)processId).ProcessName);
            }
            catch
            {
                // the process has ended or can't be found
                return false;
            }
        }

        /// <summary>
        /// Fills the action menu with the menu items that are not hidden; a group with no item
        /// left is left out
        /// </summary>
        public void CreateMenuItems()
        {
            string[] hiddenMenuItems = Settings.Default.HiddenMenuItems.Split(',');

            this.ActionMenu.Items.Clear();
            foreach (ToolStripMenuItem group in Actions.CreateMenuItems(ActionMenu_MouseDown, ActionMenu_Click))
            {
                foreach (ToolStripItem item in group.DropDownItems.Cast<ToolStripItem>().ToArray())
                {
                    if (hiddenMenuItems.Contains(item.Name))
                        group.DropDownItems.Remove(item);
                }

                if (group.DropDownItems.Count > 0)
                    this.ActionMenu.Items.Add(group);
            }
        }

        /// <summary>
        /// Records which mouse button chose the menu item
        /// </summary>
        private void ActionMenu_MouseDown(object sender, MouseEventArgs e)
        {
            fRightMouseClick = e.Button == MouseButtons.Right;
        }

        /// <summary>
        /// Runs the action of the chosen menu item on the stored window
        /// </summary>
        private void ActionMenu_Click(object sender, EventArgs e)
        {
            ProcessText.Execute(this, ((ToolStripItem)sender).Name, fStoredWindowHandle, fRightMouseClick);
        }

        /// <summary>
        /// Opens the dialog of the given type
        /// </summary>
        public void OpenForm(FormType formType)
        {
            OpenForm(formType, null);
        }

        /// <summary>
        /// Opens the dialog of the given type; the word count is given the selected text
        /// </summary>
        public void OpenForm(FormType formType, string text)
        {
            Form form;

            switch (formType)
            {
                case FormType.About:
                    form = new frmAbout();
                    break;
                case FormType.IgnoredPrograms:
                    form = new frmIgnoredPrograms();
                    break;
                case FormType.Donate:
                    form = new frmDonate();
                    break;
                case FormType.Help:
                    form = new frmHelp();
                    break;
                case FormType.Language:
                    form = new frmLanguage(this);
                    break;
                case FormType.Options:
                    form = new frmOptions(this);
                    break;
                case FormType.SelectMenuItems:
                    form = new frmSelectMenuItems(this);
                    break;
                case FormType.WordCount:
                    form = new frmWordCount(text);
                    break;
                default:
                    return;
            }

            form.Show();
            form.Activate();
        }

        #region System tray menu

        /// <summary>
        /// Shows the tray menu in the chosen language
        /// </summary>
        private void mnuSystemTray_Opening(object sender, CancelEventArgs e)
        {
            Program.Translation.ApplyLanguageToToolStrip(this.mnuSystemTray);
        }

        private void mnuOptions_Click(object sender, EventArgs e)
        {
            OpenForm(FormType.Options);
        }

        private void mnuLanguage_Click(object sender, EventArgs e)
        {
            OpenForm(FormType.Language);
        }

        private void mnuHelp_Click(object sender, EventArgs e)
        {
            OpenForm(FormType.Help);
        }

        private void mnuAbout_Click(object sender, EventArgs e)
        {
            OpenForm(FormType.About);
        }

        private void mnuDonate_Click(object sender, EventArgs e)
        {
            OpenForm(FormType.Donate);
        }

        /// <summary>
        /// Ends the program: the hotkey is released and the icon hidden
        /// </summary>
        private void mnuClose_Click(object sender, EventArgs e)
        {
            Program.SpecialKey.UnregisterHotkey(this);
            this.icoSystemTray.Visible = false;
            this.Close();
        }

        #endregion
    }
}
