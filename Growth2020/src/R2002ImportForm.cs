/*
 * Imports proband records of the older program by running an external converter on a chosen file.
 * The constructor fills the path box with the recommended file, or an empty string when none is
 * found, and Browse replaces it. Import calls ImportFile, which stores each non-blank line of the
 * converter's output through the engine's database. A failure is logged and shown in an ErrorForm,
 * and a run that stores nothing shows its own error; otherwise the label shows the count.
 */
using System;
using System.Diagnostics;
using System.Windows.Forms;
using libTORTEZO;

namespace Growth2020
{
    public partial class R2002ImportForm : Form
    {
        private Engine _Engine;

        public R2002ImportForm(Engine engine)
        {
            this._Engine = engine;
            InitializeComponent();
            this.textBoxFile.Text = libTORTEZO.Diagnostics.RecommendR2002ProbandFile() ?? "";
        }

        /// <summary>
        /// Runs the converter on the data file with the shipped KB and stores each JSON line it
        /// prints as a new record. Returns how many were stored; throws when the converter cannot
        /// start or exits non-zero.
        /// </summary>
        internal int ImportFile(string datafile)
        {
            ProcessStartInfo info = new ProcessStartInfo(libTORTEZO.Diagnostics.getFileNameInInstallPath(Presets.CONVERTOR_ENGINE));
            // Both paths are put in double quotes so that a path with spaces reaches the converter
            // as one argument.
            info.Arguments = "\"" + datafile + "\" \"" + libTORTEZO.Diagnostics.getFileNameInInstallPath(Presets.DEFAULT_R2002KB) + "\"";
            info.UseShellExecute = false;
            info.CreateNoWindow = true;
            info.RedirectStandardOutput = true;
            info.RedirectStandardError = true;
            int stored = 0;
            using (Process converter = Process.Start(info))
            {
                string line;
                while ((line = converter.StandardOutput.ReadLine()) != null)
                {
                    // A line counts only when InsertOrUpdateJSON returns zero or more; a negative
                    // result is skipped without ending the loop, so a file of 10 lines with 2
                    // rejected stores 8.
                    if (line.Trim().Length > 0 && this._Engine.DB.InsertOrUpdateJSON(line, -1) >= 0)
                    {
                        stored++;
                    }
                }
                string error = converter.StandardError.ReadToEnd();
                converter.WaitForExit();
                // A non-zero exit throws with the converter's error text as the message, so the
                // count is lost even though lines inserted before that were not undone here.
                if (converter.ExitCode != 0)
                {
                    throw new Exception(error);
                }
            }
            return stored;
        }

        private void buttonBrowse_Click(object sender, EventArgs e)
        {
            if (this.openFileDialog.ShowDialog(this) == DialogResult.OK)
            {
                this.textBoxFile.Text = this.openFileDialog.FileName;
            }
        }

        private void buttonImport_Click(object sender, EventArgs e)
        {
            int stored;
            // The label is cleared first, so a failed or empty run does not leave the previous
            // run's count on screen.
            this.labelResult.Text = "";
            try
            {
                stored = ImportFile(this.textBoxFile.Text);
            }
            catch (Exception ex)
            {
                libTORTEZO.Diagnostics.Log.Write("import", ex.Message);
                new ErrorForm(Properties.Resources.E_CanNotFinishImport, ex).ShowDialog(this);
                return;
            }
            if (stored == 0)
            {
                new ErrorForm(Properties.Resources.E_noRecordsRecognized, null).ShowDialog(this);
                return;
            }
            this.labelResult.Text = String.Format("{0} records were stored.", stored);
        }
    }
}
