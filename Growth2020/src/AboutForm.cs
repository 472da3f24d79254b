/*
 * Builds the About dialog's text once, in the constructor, from the engine and the static
 * Diagnostics state: product name and version, package version, installation ID, operating system
 * and log entry count. A blank line and the update message follow only when that message is not
 * null. The text is not refreshed while the dialog stays open.
 */
using System;
using System.Text;
using System.Windows.Forms;
using libTORTEZO;

namespace Growth2020
{
    public partial class AboutForm : Form
    {
        /// <summary>
        /// MainForm passes false for the flag; nothing gives it a meaning, so it is kept unused.
        /// </summary>
        public AboutForm(Engine engine, bool flag)
        {
            InitializeComponent();
            StringBuilder b = new StringBuilder();
            b.AppendLine(Application.ProductName + " " + Application.ProductVersion);
            b.AppendLine("Package version: " + engine.DNA.Version);
            b.AppendLine("Installation ID: " + engine.Config.Data.UniqueID);
            b.AppendLine("Operating system: " + Diagnostics.OS);
            b.AppendLine("Log entries: " + Diagnostics.Log.Count);
            if (Diagnostics.Statistics.UpdateMessage != null)
            {
                b.AppendLine();
                b.AppendLine(Diagnostics.Statistics.UpdateMessage);
            }
            labelAbout.Text = b.ToString();
        }
    }
}
