using System;
using System.Windows.Forms;

namespace Growth2020
{
    public partial class FirstRunForm : Form
    {
        private libTORTEZO.Engine _Engine;

        /// <summary>
        /// Shown on the very first start, before the data folder exists; OK goes on to
        /// Engine.InitializeFirstRun and Cancel closes the program.
        /// </summary>
        public FirstRunForm(libTORTEZO.Engine engine)
        {
            this._Engine = engine;
            InitializeComponent();
            this.checkBoxPassword.Checked = this._Engine.Config.Data.PasswordProtected;
        }

        private void checkBoxPassword_CheckedChanged(object sender, EventArgs e)
        {
            this._Engine.Config.Data.PasswordProtected = this.checkBoxPassword.Checked;
        }
    }
}
