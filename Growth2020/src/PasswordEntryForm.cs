using System;
using System.Windows.Forms;

namespace Growth2020
{
    public partial class PasswordEntryForm : Form
    {
        /// <summary>
        /// The message stands above the password field; null gives the default prompt.
        /// </summary>
        public PasswordEntryForm(string message)
        {
            InitializeComponent();
            if (message != null)
            {
                labelMessage.Text = message;
            }
        }
    }
}
