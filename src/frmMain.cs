using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using DolphinTextEditorMenu.Classes;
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
            this.SuspendLayout();
            // 
            // icoSystemTray
            // 
            this.icoSystemTray.Icon = global::DolphinTextEditorMenu.Properties.Resources.Dolphin;
            this.icoSystemTray.Text = "Dolphin Text Editor Menu";
            // 
            // ActionMenu
            // 
            this.ActionMenu.Name = "ActionMenu";
            this.ActionMenu.Size = new System.Drawing.Size(61, 4);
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
                this.ActionMenu.Show(Cursor.Position);
            }

            base.WndProc(ref m);
        }

        /// <summary>
        /// Fills the action menu with the menu items
        /// </summary>
        public void CreateMenuItems()
        {
            this.ActionMenu.Items.Clear();
            this.ActionMenu.Items.AddRange(Actions.CreateMenuItems(ActionMenu_MouseDown, ActionMenu_Click));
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
                case FormType.Options:
                    form = new frmOptions(this);
                    break;
                default:
                    return;
            }

            form.Show();
            form.Activate();
        }
    }
}
