using System;
using System.Windows.Forms;

namespace DolphinTextEditorMenu
{
    /// <summary>
    /// Asks for a whole number; OK does not close the window until one is entered
    /// </summary>
    public class frmInputInteger : frmInputText
    {
        /// <summary>
        /// Creates a new instance of the number input window
        /// </summary>
        public frmInputInteger()
        {
            this.Name = "frmInputInteger";
            this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.frmInputInteger_FormClosing);
        }

        /// <summary>
        /// Keeps the window open when OK is pressed on anything but a whole number
        /// </summary>
        private void frmInputInteger_FormClosing(object sender, FormClosingEventArgs e)
        {
            if (this.DialogResult == DialogResult.OK && !this.Result.IsInt())
                e.Cancel = true;
        }
    }
}
