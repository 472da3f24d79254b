/*
 * Hosts the libTORTEZO engine inside the form's web browser and drives its startup, navigation and
 * shutdown. MainForm_Shown runs a fixed chain: load config and DNA (or run first-run setup), ask
 * for a password if one is set, start the database, start the engine, restore the saved window
 * bounds, then start the background workers. If any step fails, the form closes before the next
 * step runs. Toolbar and menu handlers open dialogs or call Engine.Interface navigation. Three
 * BackgroundWorker loops poll a feed, fetch DNA updates and send telemetry on worker threads, all
 * sharing _Engine and its Config.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Text;
using System.Windows.Forms;
using System.Threading;
using libTORTEZO;
using static libTORTEZO.DB;

namespace Growth2020
{
    public partial class MainForm : Form
    {
        /// <summary>
        /// Created in the constructor and shared by the UI handlers and all three background
        /// workers; Dispose sets it to null, which also keeps Dispose from disposing twice.
        /// </summary>
        public libTORTEZO.Engine _Engine;
        private String[] _args;

        public MainForm(String[] args)
        {
            InitializeComponent();

            _args = args;

            // Must come after InitializeComponent, because the engine takes webBrowser as its
            // display surface along with the key, path code and shipped DNA name from Presets.
            _Engine = new libTORTEZO.Engine(webBrowser, Presets.PUBLIC, Presets.PATH_CODE, Presets.SHIPPED_DNA);
        }




        // UI /////////////////////////////////////////////////

        private void toolStripButtonHome_Click(object sender, EventArgs e)
        {
            _Engine.Interface.goHome();
        }

        private void toolStripButtonNew_Click(object sender, EventArgs e)
        {
            _Engine.Interface.goNewProband();
        }



        // Event Handlers /////////////////////////////////////////////////

        private void MainForm_Shown(object sender, EventArgs e)
        {
            // load config and dna file

            if (!_Engine.tryToLoadConfigAndDNA())
            {
                // Reached when config or DNA cannot be loaded, so this is treated as a first run;
                // anything other than OK from FirstRunForm closes the main form.
                FirstRunForm frm1 = new FirstRunForm(_Engine);
                if (frm1.ShowDialog(this) != DialogResult.OK) { Close(); return; }

                if (!_Engine.InitializeFirstRun())
                {
                    ErrorForm frm2 = new ErrorForm(Properties.Resources.E_CanNotInitialize, null);
                    frm2.ShowDialog(); Close(); return;
                }
            }

            // password?

            if (_Engine.Config.Data.PasswordProtected)
            {
                PasswordEntryForm frmPass = new PasswordEntryForm(null);
                if (frmPass.ShowDialog(this) == DialogResult.OK)
                {
                    // The password is handed to the config before StartDatabase is called below.
                    _Engine.Config.SetTemporaryPassword(frmPass.textBoxPassword.Text);
                }
                else
                {
                    Close();
                    return;
                }
            }

            // start database

            if (!_Engine.StartDatabase())
            {
                ErrorForm frm2 = new ErrorForm(Properties.Resources.E_CanNotOpenDatabase, null);
                frm2.ShowDialog(); Close(); return;
            }

            // start engine

            if (!_Engine.Start())
            {
                ErrorForm frm2 = new ErrorForm(Properties.Resources.E_CanNotStartEngine, null);
                frm2.ShowDialog(); Close(); return;
            }

            // had window been recorded?
            if (_Engine.Config.Data.Win_H > 400 && _Engine.Config.Data.Win_W > 200)
            {
                Location = new Point(_Engine.Config.Data.Win_X, _Engine.Config.Data.Win_Y);
                Size = new Size(_Engine.Config.Data.Win_W, _Engine.Config.Data.Win_H);
            }


            // start with updates?
            if (_Engine.Config.Data.AllowUpdates)
            {
                // AllowUpdates starts both the DNA update loop and the feed loop; neither starts
                // unless every earlier startup step succeeded.
                backgroundWorkerUpdate.RunWorkerAsync();
                backgroundWorkerFeed.RunWorkerAsync();
            }

            // telemetry?
            if (_Engine.Config.Data.AllowTelemetry)
            {
                backgroundWorkerTelemetry.RunWorkerAsync();
            }

            _check();
        }


        private void _check()
        {
            // Import is offered only in AdvancedMode; this runs again after the settings dialog,
            // so a mode change takes effect at once.
            if (!_Engine.Config.Data.AdvancedMode)
            {
                importProbandDataToolStripMenuItem.Enabled = false;
            }
            else
            {
                importProbandDataToolStripMenuItem.Enabled = true;
            }
        }

        private void MainForm_FormClosing(object sender, FormClosingEventArgs e)
        {
            // Stores the current bounds in Config.Data before NotifyClose, so they are available
            // for the Win_* check in MainForm_Shown.
            _Engine.Config.Data.Win_X = Location.X;
            _Engine.Config.Data.Win_Y = Location.Y;
            _Engine.Config.Data.Win_W = Size.Width;
            _Engine.Config.Data.Win_H = Size.Height;
            _Engine.NotifyClose();
        }


        // UI :  /////////////////////////////////////////////////

        private void toolStripButtonSelect_Click(object sender, EventArgs e)
        {
            ProbandSelectForm frm = new ProbandSelectForm(_Engine);
            if (frm.ShowDialog(this) == DialogResult.OK)
            {
                // A null proband can come back even with OK, and navigation is then skipped.
                Proband p = frm.getSelectedProband();
                if (p != null)
                {
                    _Engine.Interface.goExistingProband(p.Json, p.Key);
                }
            }
        }


        private void aboutToolStripMenuItem_Click(object sender, EventArgs e)
        {
            AboutForm f = new AboutForm(_Engine,false);
            f.ShowDialog(this);

        }

        private void settingToolStripMenuItem_Click(object sender, EventArgs e)
        {
            SetupForm f = new SetupForm(_Engine);
            f.ShowDialog(this);
            // The config is written whatever the dialog returns.
            _Engine.Config.Write();
            _check();
        }

        private void importProbandDataToolStripMenuItem_Click(object sender, EventArgs e)
        {
            R2002ImportForm frm = new R2002ImportForm(_Engine);
            frm.ShowDialog(this);
        }


        // communication /////////////////////////////////////////////////

        private void backgroundWorkerFeed_DoWork(object sender, DoWorkEventArgs e)
        {
            // Runs for the life of the worker, with one fetch per hour.
            for (; ; )
            {
                try
                {
                    String s = libTORTEZO.Loader.LoadWebPage(Properties.Resources.WWW_FEED);
                    // Only a non-empty response whose first character is '<' is stored: "<div>…"
                    // is kept and written to the config, while "" or "Error" is dropped.
                    if (s != null && s.Length > 0 && s[0] == '<')
                    {
                        _Engine.Config.Data.IFrameContent = s;
                        _Engine.Config.Write();
                    }

                }
                catch (Exception ex)
                {
                    // Failures are logged and the loop waits for the next hour.
                    libTORTEZO.Diagnostics.Log.Write("feed", ex.Message);
                }

                // once an hour
                System.Threading.Thread.Sleep(TimeSpan.FromHours(1));
            }
        }

        private void backgroundWorkerUpdate_DoWork(object sender, DoWorkEventArgs e)
        {
            // Waits 30 seconds before the first update check.
            System.Threading.Thread.Sleep(TimeSpan.FromSeconds(30));

            // from for message
            int from = _Engine.Config.Data.DNAVersion;

            for (; ; )
            {
                // Re-read each pass: with DNAVersion 5, version 6 is requested. If saving 6 raises
                // DNAVersion, the next pass requests 7 at once, with no wait.
                int check = _Engine.Config.Data.DNAVersion; // could have changed in the meantime
                int next = check + 1;

                byte[] b = null;
                try
                {
                    // Any exception leaves b null, which leads to the one-hour wait below.
                    b = Loader.LoadFromNetBlockingOrException(Properties.Resources.WWW_UPDATE, next, Presets.PUBLIC);

                }
                catch
                {
                }

                if (b == null)
                {
                    // wait and try again
                    System.Threading.Thread.Sleep(TimeSpan.FromHours(1));
                }
                else
                {
                    _Engine.SaveNewDNAAndUpdateConfigFile(b, next);
                    // from keeps the version read at start, so after updates to 6 and then 7 the
                    // message reads 5 to 7.
                    _show_update_message(from, next);
                }
            }
        }

        public delegate void UpdateDelegate(int from, int to);
        /// <summary>
        /// Called from the update worker thread, so it re-invokes itself on the toolstrip's UI
        /// thread. Invoke blocks the worker until the label is set.
        /// </summary>
        private void _show_update_message(int from, int to)
        {
            if (toolStrip.InvokeRequired)
            {
                toolStrip.Invoke(new UpdateDelegate(_show_update_message), new object[] { from, to });
            }
            else
            {
                toolStripLabelMessage.Text = String.Format(Properties.Resources.T_UpdateRestartRequired, from, to);
                toolStripLabelMessage.Visible = true;
            }
        }

        private void backgroundWorkerTelemetry_DoWork(object sender, DoWorkEventArgs e)
        {
            // Log count already reported, so only newer entries trigger a report later.
            int lastError = 0;

            // wait a bit
            System.Threading.Thread.Sleep(TimeSpan.FromSeconds(10));

            // One report about 10 seconds after start: the id, the total count from the DB, the
            // DNA version, and the log if it has entries.
            try
            {
                StringBuilder query = new StringBuilder();
                query.Append(Properties.Resources.WWW_FEEDBACK);
                query.Append("?id=" + _Engine.Config.Data.UniqueID);
                query.Append("&n=" + _Engine.DB.GetTotalCount(null, null));
                query.Append("&v=" + _Engine.DNA.Version.ToString());

                if (Diagnostics.Log.Count > 0)
                {
                    query.Append("&log=");
                    query.Append(Diagnostics.Log.getBytes(Diagnostics.Logger.MAX_LOG));
                    lastError = Diagnostics.Log.Count;
                }

                // The server's reply is kept in Statistics.UpdateMessage.
                Diagnostics.Statistics.UpdateMessage = Loader.LoadWebPage(query.ToString());
            }
            catch (Exception ex)
            {
                Diagnostics.Log.Write("telemetry", ex.Message);
            }

            // Hourly check: with 3 entries already sent and 5 now logged, a report is sent and
            // lastError becomes 5; with no change, nothing is sent.
            for (; ; )
            {
                // wait one hour
                Thread.Sleep(TimeSpan.FromSeconds(3600));

                // different count
                if (Diagnostics.Log.Count > lastError)
                {
                    StringBuilder query = new StringBuilder();
                    query.Append(Properties.Resources.WWW_FEEDBACK);
                    query.Append("?id=" + _Engine.Config.Data.UniqueID);
                    query.Append("&err=");
                    query.Append(Diagnostics.Log.getBytes(Diagnostics.Logger.MAX_LOG));
                    lastError = Diagnostics.Log.Count;

                    Diagnostics.Statistics.UpdateMessage = Loader.LoadWebPage(query.ToString());
                }
            }
        }



        /// <summary>
        /// The disposing branch runs only while _Engine is set, and it clears _Engine, so a second
        /// call goes straight to base.Dispose.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (_Engine != null && disposing)
            {
                // components starts out null, hence the null-conditional call.
                components?.Dispose();

                _Engine.Dispose();
                _Engine = null;
            }
            base.Dispose(disposing);
        }

    }
}
