using System;
using System.Windows.Forms;

namespace Growth2020
{
    public partial class ErrorForm : Form
    {
        /// <summary>
        /// Shows the message, and below it the exception's message when there is one.
        /// </summary>
        public ErrorForm(string message, Exception exception)
        {
            InitializeComponent();
            labelMessage.Text = (exception == null) ? message : (message + Environment.NewLine + Environment.NewLine + exception.Message);
        }
    }
}
