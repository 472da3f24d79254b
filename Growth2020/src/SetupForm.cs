/*
 * Shows the engine's configuration data as checkboxes and file paths, and writes every change
 * straight back into that data. The constructor copies the current values into the controls; each
 * handler then updates the config the moment the user acts, with no cancel step. The advanced-mode
 * checkbox also shows or hides the group of file-path controls. Both file pickers share one
 * open-file dialog.
 */
namespace Growth2020
{
    using System;
    using System.Windows.Forms;

    public partial class SetupForm : Form
    {
        public SetupForm(libTORTEZO.Engine engine)
        {
            this._Engine = engine;
            // InitializeComponent must run first because the controls are null until it creates
            // them. It also wires the CheckedChanged handlers, so the assignments below may fire
            // them, which only writes the same values back.
            this.InitializeComponent();
            this.checkBoxAllowUpdates.Checked = this._Engine.Config.Data.AllowUpdates;
            this.checkBoxAllowTelemetry.Checked = this._Engine.Config.Data.AllowTelemetry;
            this.checkBoxSaveCopy.Checked = this._Engine.Config.Data.BackupEveryRecord;
            this.checkBoxAvancedMode.Checked = this._Engine.Config.Data.AdvancedMode;
            // Starts the group box hidden or shown to match the loaded advanced-mode flag.
            this.groupBoxAdvanced.Visible = this.checkBoxAvancedMode.Checked;
            this.textBoxJSON.Text = this._Engine.Config.Data.ModifyKBFileNameJSON;
            this.textBoxCSS.Text = this._Engine.Config.Data.ModifyVisualStyleFileNameCSS;

        }
        private void checkBoxAllowUpdates_CheckedChanged(object sender, EventArgs e)
        {
            this._Engine.Config.Data.AllowUpdates = this.checkBoxAllowUpdates.Checked;
        }

        private void checkBoxAllowTelemetry_CheckedChanged(object sender, EventArgs e)
        {
            this._Engine.Config.Data.AllowTelemetry = this.checkBoxAllowTelemetry.Checked;
        }

        private void checkBoxSaveCopy_CheckedChanged(object sender, EventArgs e)
        {
            this._Engine.Config.Data.BackupEveryRecord = this.checkBoxSaveCopy.Checked;
        }

        private void checkBoxAvancedMode_CheckedChanged(object sender, EventArgs e)
        {
            this._Engine.Config.Data.AdvancedMode = this.checkBoxAvancedMode.Checked;
            this.groupBoxAdvanced.Visible = this.checkBoxAvancedMode.Checked;
        }

        private void buttonClearJSON_Click(object sender, EventArgs e)
        {
            this.textBoxJSON.Text = "";
            // The config path is cleared to null, not to the empty string shown in the text box.
            this._Engine.Config.Data.ModifyKBFileNameJSON = null;
        }

        private void buttonClearCSS_Click(object sender, EventArgs e)
        {
            this.textBoxCSS.Text = null;
            this._Engine.Config.Data.ModifyVisualStyleFileNameCSS = null;
        }

        private void buttonSelectJSON_Click(object sender, EventArgs e)
        {
            // Only an OK result changes anything; cancelling leaves both the text box and the
            // config path as they were.
            if(this.openFileDialog.ShowDialog(this) == DialogResult.OK)
            {
                this.textBoxJSON.Text = this.openFileDialog.FileName;
                this._Engine.Config.Data.ModifyKBFileNameJSON = this.openFileDialog.FileName;
            }
        }

        private void buttonSelectCSS_Click(object sender, EventArgs e)
        {
            // Reuses the dialog whose default extension is json for the CSS file as well.
            if (this.openFileDialog.ShowDialog(this) == DialogResult.OK)
            {
                this.textBoxCSS.Text = this.openFileDialog.FileName;
                this._Engine.Config.Data.ModifyVisualStyleFileNameCSS = this.openFileDialog.FileName;
            }
        }
    }
}
