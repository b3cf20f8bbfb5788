using System;
using System.Linq;
using System.Windows.Forms;
using DolphinTextEditorMenu.Classes;
using DolphinTextEditorMenu.Properties;

namespace DolphinTextEditorMenu.MenuForm
{
    /// <summary>
    /// Chooses which items the action menu shows
    /// </summary>
    public class frmSelectMenuItems : Form
    {
        /// <summary>
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        private System.Windows.Forms.Label label1;
        private System.Windows.Forms.TreeView tvwMenuItems;
        private System.Windows.Forms.Button btnOk;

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
            this.label1 = new System.Windows.Forms.Label();
            this.tvwMenuItems = new System.Windows.Forms.TreeView();
            this.btnOk = new System.Windows.Forms.Button();
            this.SuspendLayout();
            // 
            // label1
            // 
            this.label1.Location = new System.Drawing.Point(8, 8);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(304, 28);
            this.label1.TabIndex = 0;
            this.label1.Text = "Please select the menu items that you want displayed:";
            // 
            // tvwMenuItems
            // 
            this.tvwMenuItems.CheckBoxes = true;
            this.tvwMenuItems.Location = new System.Drawing.Point(8, 40);
            this.tvwMenuItems.Name = "tvwMenuItems";
            this.tvwMenuItems.Size = new System.Drawing.Size(304, 340);
            this.tvwMenuItems.TabIndex = 1;
            // 
            // btnOk
            // 
            this.btnOk.Location = new System.Drawing.Point(237, 388);
            this.btnOk.Name = "btnOk";
            this.btnOk.Size = new System.Drawing.Size(75, 24);
            this.btnOk.TabIndex = 2;
            this.btnOk.Text = "Ok";
            this.btnOk.UseVisualStyleBackColor = true;
            this.btnOk.Click += new System.EventHandler(this.btnOk_Click);
            // 
            // frmSelectMenuItems
            // 
            this.AcceptButton = this.btnOk;
            this.AutoScaleDimensions = new System.Drawing.SizeF(7F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(320, 420);
            this.Controls.Add(this.btnOk);
            this.Controls.Add(this.tvwMenuItems);
            this.Controls.Add(this.label1);
            this.Font = new System.Drawing.Font("Verdana", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedSingle;
            this.Icon = global::DolphinTextEditorMenu.Properties.Resources.Dolphin;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "frmSelectMenuItems";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "Select menu items";
            this.ResumeLayout(false);
        }

        #endregion

        /// <summary>
        /// Creates a new instance of the frmSelectMenuItems window
        /// </summary>
        /// <param name="mainForm">A reference to the frmMain window</param>
        public frmSelectMenuItems(frmMain mainForm)
        {
            fMainForm = mainForm;

            InitializeComponent();

            // a tick for each action, grouped as in the menu; the hidden ones are unticked
            string[] hiddenMenuItems = Settings.Default.HiddenMenuItems.Split(',');
            foreach (ToolStripMenuItem group in Actions.CreateMenuItems(null, null))
            {
                TreeNode groupNode = this.tvwMenuItems.Nodes.Add(group.Name, group.Text);
                foreach (ToolStripItem item in group.DropDownItems)
                    groupNode.Nodes.Add(item.Name, item.Text).Checked = !hiddenMenuItems.Contains(item.Name);
                groupNode.Checked = groupNode.Nodes.Cast<TreeNode>().Any(node => node.Checked);
            }
            this.tvwMenuItems.ExpandAll();
            this.tvwMenuItems.AfterCheck += new System.Windows.Forms.TreeViewEventHandler(this.tvwMenuItems_AfterCheck);

            // apply the translations
            Program.Translation.TranslateForm(this);
        }

        /// <summary>
        /// Ticking a group ticks or unticks all of its items
        /// </summary>
        private void tvwMenuItems_AfterCheck(object sender, TreeViewEventArgs e)
        {
            if (e.Action != TreeViewAction.Unknown)
            {
                foreach (TreeNode node in e.Node.Nodes)
                    node.Checked = e.Node.Checked;
            }
        }

        /// <summary>
        /// Saves the unticked items and builds the action menu again
        /// </summary>
        private void btnOk_Click(object sender, EventArgs e)
        {
            Settings.Default.HiddenMenuItems = string.Join(",", this.tvwMenuItems.Nodes.Cast<TreeNode>()
                .SelectMany(group => group.Nodes.Cast<TreeNode>()).Where(node => !node.Checked).Select(node => node.Name));
            Settings.Default.Save();

            fMainForm.CreateMenuItems();
            this.Close();
        }
    }
}
