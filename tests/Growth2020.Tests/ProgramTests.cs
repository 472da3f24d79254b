/*
 * Runs the whole program through MainForm and its dialogs. Modal dialogs are answered ahead of
 * time through Answer, whose handler sets fields and a DialogResult; private handlers run through
 * Call and private fields are read through Field. StartMainForm turns updates and telemetry off in
 * the config, shows the window and pumps messages until startup either completes or disposes the
 * window, so a test can check both outcomes. The jobs covered are first and later starts, a
 * password-protected database, saves from the page, the select dialog, settings and the About box.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using libTORTEZO;
using Xunit;
using static Growth2020.Tests.Helpers;

namespace Growth2020.Tests
{
    /// <summary>The jobs of the main window and its dialogs, run through the program's forms.</summary>
    public class ProgramTests
    {
        static MainForm StartMainForm()
        {
            MainForm form = new MainForm(new string[0]);
            // Only a first run keeps these; the config it writes then keeps the workers off.
            form._Engine.Config.Data.AllowUpdates = false;
            form._Engine.Config.Data.AllowTelemetry = false;
            form.Show();
            // The wait ends when startup has failed and disposed the form, or when DNA, DB and a
            // non-empty page all exist. Since && binds tighter than ||, the three readiness checks
            // form one alternative.
            PumpUntil(() => form.IsDisposed || form._Engine.DNA != null && form._Engine.DB != null && form._Engine.Interface.getHTML().Length > 0);
            return form;
        }

        static Interface.ScriptManager Script(Engine engine)
        {
            // The ScriptManager sits in a private field of Interface; tests reach it to call the
            // methods the page would call.
            return (Interface.ScriptManager)Field(engine.Interface, "_Script");
        }

        [Fact]
        public void FirstStartMakesTheDataFolderAndLaterStartsRestoreTheWindow()
        {
            string folder = FreshDataFolder();
            // Accepting the first-run dialog writes the config file and the version 1 package
            // file, t.dna, the base-four name of 1.
            Answer<FirstRunForm>(f => f.DialogResult = DialogResult.OK);
            MainForm first = StartMainForm();
            Assert.True(File.Exists(Path.Combine(folder, Config.FILENAME)));
            Assert.True(File.Exists(Path.Combine(folder, "t.dna")));
            Assert.Equal(1, first._Engine.DNA.Version);
            // The size set here is stored at close and must come back on the next start.
            first.Size = new Size(700, 500);
            first.Close();

            // On a first start, Cancel closes the program, as the next test shows. So the second
            // window staying open proves the first-run dialog is not asked again.
            using (Answer<FirstRunForm>(f => f.DialogResult = DialogResult.Cancel))
            {
                MainForm second = StartMainForm();
                Assert.False(second.IsDisposed);
                Assert.Equal(new Size(700, 500), second.Size);
                second.Size = new Size(700, 300);
                second.Close();
                MainForm third = StartMainForm();
                Assert.NotEqual(new Size(700, 300), third.Size);
                third.Close();

                // A start whose page cannot be built shows its message and starts no worker.
                Config stored = new Config(Presets.PATH_CODE, Presets.PUBLIC, Presets.SHIPPED_DNA);
                Assert.True(stored.Load());
                // Telemetry is switched on in the stored config so that the final check, that its
                // worker is idle, has something to prove.
                stored.Data.AllowTelemetry = true;
                stored.Write();
                string shown = null;
                Answer<ErrorForm>(f => { shown = ((Label)Field(f, "labelMessage")).Text; f.DialogResult = DialogResult.OK; });
                MainForm broken = new MainForm(new string[0]);
                // Removing the Interface before Show is what makes building the page fail.
                broken._Engine.Interface = null;
                broken.Show();
                PumpUntil(() => broken.IsDisposed);
                Assert.True(broken.IsDisposed);
                // The failed start shows the engine start message and disposes the window.
                Assert.Equal(Properties.Resources.E_CanNotStartEngine, shown);
                Assert.False(((BackgroundWorker)Field(broken, "backgroundWorkerTelemetry")).IsBusy);
            }
        }

        [Fact]
        public void CancelOnTheFirstStartClosesTheProgram()
        {
            string folder = FreshDataFolder();
            // Cancelling the very first dialog disposes the window and writes no config file.
            Answer<FirstRunForm>(f => f.DialogResult = DialogResult.Cancel);
            MainForm form = StartMainForm();
            Assert.True(form.IsDisposed);
            Assert.False(File.Exists(Path.Combine(folder, Config.FILENAME)));
        }

        [Fact]
        public void PasswordProtectedRecordsOpenOnlyWithTheirPassword()
        {
            string folder = FreshDataFolder();
            // Ticking the password box on the first run makes the program ask for a password;
            // after that, opening the database file without one throws.
            Answer<FirstRunForm>(f => { ((CheckBox)Field(f, "checkBoxPassword")).Checked = true; f.DialogResult = DialogResult.OK; });
            Answer<PasswordEntryForm>(f => { f.textBoxPassword.Text = "secret"; f.DialogResult = DialogResult.OK; });
            MainForm first = StartMainForm();
            first._Engine.DB.InsertOrUpdateJSON(Json("Eva"), -1);
            first.Close();
            Assert.ThrowsAny<Exception>(() => new DB(Path.Combine(folder, DB.FILENAME), false, null));

            string shown = null;
            // A wrong password shows the database error and closes the window, and cancelling the
            // prompt also closes it. Only the right password reopens the record saved earlier.
            Answer<PasswordEntryForm>(f => { f.textBoxPassword.Text = "wrong"; f.DialogResult = DialogResult.OK; });
            Answer<ErrorForm>(f => { shown = ((Label)Field(f, "labelMessage")).Text; f.DialogResult = DialogResult.OK; });
            Assert.True(StartMainForm().IsDisposed);
            Assert.Equal(Properties.Resources.E_CanNotOpenDatabase, shown);

            Answer<PasswordEntryForm>(f => f.DialogResult = DialogResult.Cancel);
            Assert.True(StartMainForm().IsDisposed);

            Answer<PasswordEntryForm>(f => { f.textBoxPassword.Text = "secret"; f.DialogResult = DialogResult.OK; });
            MainForm again = StartMainForm();
            Assert.Equal(1, again._Engine.DB.GetTotalCount(null, null));
            again.Close();
        }

        [Fact]
        public void SavesFromThePageInsertThenUpdateTheRecordAndKeepABackup()
        {
            Engine engine = StartedEngine();
            Interface.ScriptManager S = Script(engine);
            // The first save from the page inserts and keeps the new key in S.Key. The second save
            // reuses that key, so the record is updated and its backup file rewritten.
            S.frameSaveData(Json("Ana"));
            long key = S.Key;
            S.frameSaveData(Json("Ana Berg"));
            Assert.Equal(key, S.Key);
            var rows = engine.DB.GetProbandSet(null, null, 0, 10);
            Assert.Equal("Ana Berg", Assert.Single(rows).Name);
            Assert.Contains("Ana Berg", File.ReadAllText(Path.Combine(engine.Config.Path, key.ToString("X8").ToLower() + ".json")));

            // Starting a new proband resets the key, so the next save inserts a second record.
            CallPage(() => engine.Interface.goNewProband());
            S.frameSaveData(Json("Bo"));
            Assert.NotEqual(key, S.Key);
            Assert.Equal(2, engine.DB.GetTotalCount(null, null));
            engine.DB.Close();
        }

        [Fact]
        public void SelectDialogPagesFiltersSortsOpensAndRemoves()
        {
            Engine engine = StartedEngine(false);
            // This creates thirty records, named P00 to P29, with IDs running the other way from
            // ID29 to ID0, so sorting by ID reverses name order.
            for (int i = 0; i < 30; i++)
            {
                engine.DB.InsertOrUpdateJSON(Json("P" + i.ToString("00"), "M", "20010305", "ID" + (29 - i)), -1);
            }
            ProbandSelectForm form = new ProbandSelectForm(engine);
            ListView list = (ListView)Field(form, "listViewProbands");
            Label count = (Label)Field(form, "labelCount");
            TextBox search = (TextBox)Field(form, "textBoxSearch");
            form.Show();
            PumpUntil(() => list.Items.Count > 0);
            int page = (int)Field(form, "_PageSize");
            // The test only bounds the page size: at least two rows and fewer than thirty, so
            // there is always a next page.
            Assert.InRange(page, 2, 29);
            Assert.Equal(page, list.Items.Count);
            Assert.Equal("1/30", count.Text);
            // A row's columns are position, name, ID, sex, the date as day.month.year, and the
            // comment.
            Assert.Equal(new[] { "1", "P00", "ID29", "M", "5.3.2001", "" }, Enumerable.Range(0, 6).Select(c => list.Items[0].SubItems[c].Text).ToArray());

            // Next is clamped so that the last page is full.
            int next = Math.Min(page, 30 - page);
            // With a page size of 20 the offset moves by min(20, 10) = 10, so the first row
            // becomes 11 and the counter reads 11/30; with a page size of 10 the move is also 10.
            Call(form, "buttonGoNext_Click", null, EventArgs.Empty);
            Assert.Equal((next + 1).ToString(), list.Items[0].Text);
            Assert.Equal((next + 1) + "/30", count.Text);
            // End shows the last page, ending with P29, and disables Next.
            Call(form, "buttonGoEnd_Click", null, EventArgs.Empty);
            Assert.Equal("P29", list.Items[list.Items.Count - 1].SubItems[1].Text);
            Assert.False(((Button)Field(form, "buttonGoNext")).Enabled);
            Call(form, "buttonGoBegin_Click", null, EventArgs.Empty);
            Assert.Equal("1/30", count.Text);

            // Clicking column 2 sorts by ID, so P29, holding ID0, comes first.
            Call(form, "listViewProbands_ColumnClick", null, new ColumnClickEventArgs(2));
            Assert.Equal("P29", list.Items[0].SubItems[1].Text);

            // Only P10 to P19 contain "P1", which gives ten matches; clearing the filter brings
            // back all thirty.
            search.Text = "P1";
            Call(form, "buttonFilter_Click", null, EventArgs.Empty);
            Assert.Equal("1/10", count.Text);
            Call(form, "linkLabelFilterClear_LinkClicked", null, null);
            Assert.Equal("1/30", count.Text);

            // Selecting a row enables Open, and the chosen proband is opened on the page with its
            // key, so the following save updates that row. The ID sort still holds, so P29 is the
            // row renamed, as the zero count for P29 and the unchanged total of 30 confirm.
            list.Items[0].Selected = true;
            Call(form, "listViewProbands_SelectedIndexChanged", null, EventArgs.Empty);
            Assert.True(((Button)Field(form, "buttonOpen")).Enabled);
            DB.Proband chosen = form.getSelectedProband();
            CallPage(() => engine.Interface.goExistingProband(chosen.Json, chosen.Key));
            Script(engine).frameSaveData(Json("Renamed", "M", "20010305", "ID0"));
            Assert.Equal(30, engine.DB.GetTotalCount(null, null));
            Assert.Equal(1, engine.DB.GetTotalCount(null, "Renamed"));
            Assert.Equal(0, engine.DB.GetTotalCount(null, "P29"));

            CancelEventArgs opening = new CancelEventArgs();
            // The advanced menu refuses to open while AdvancedMode is off and opens once it is on.
            // Removing then deletes the selected record and refreshes the counter to 1/29.
            Call(form, "contextMenuStripAdvanced_Opening", null, opening);
            Assert.True(opening.Cancel);
            engine.Config.Data.AdvancedMode = true;
            opening = new CancelEventArgs();
            Call(form, "contextMenuStripAdvanced_Opening", null, opening);
            Assert.False(opening.Cancel);
            Call(form, "removeThisProbandRecordToolStripMenuItem_Click", null, EventArgs.Empty);
            Assert.Equal(29, engine.DB.GetTotalCount(null, null));
            Assert.Equal("1/29", count.Text);
            form.Close();
            engine.DB.Close();
        }

        [Fact]
        public void SettingsAreWrittenAndAdvancedModeEnablesImport()
        {
            FreshDataFolder();
            Answer<FirstRunForm>(f => f.DialogResult = DialogResult.OK);
            MainForm form = StartMainForm();
            ToolStripMenuItem import = (ToolStripMenuItem)Field(form, "importProbandDataToolStripMenuItem");
            // The import menu item stays disabled until advanced mode is on.
            Assert.False(import.Enabled);
            // The KB path is set before the dialog opens, so the handler can check that the dialog
            // shows it and that its clear button drops it.
            form._Engine.Config.Data.ModifyKBFileNameJSON = "/kb.json";
            Answer<SetupForm>(f =>
            {
                ((CheckBox)Field(f, "checkBoxAvancedMode")).Checked = true;
                ((CheckBox)Field(f, "checkBoxSaveCopy")).Checked = false;
                // Telemetry starts off here, so it is turned on and off again to go through its handler.
                ((CheckBox)Field(f, "checkBoxAllowTelemetry")).Checked = true;
                ((CheckBox)Field(f, "checkBoxAllowTelemetry")).Checked = false;
                Assert.Equal("/kb.json", ((TextBox)Field(f, "textBoxJSON")).Text);
                Call(f, "buttonClearJSON_Click", null, EventArgs.Empty);
                f.DialogResult = DialogResult.OK;
            });
            // The menu handler shows the dialog modally. On OK the choices reach the menu and the
            // config file, which a fresh Config then reads back.
            Call(form, "settingToolStripMenuItem_Click", null, EventArgs.Empty);
            Assert.True(import.Enabled);

            Config stored = new Config(Presets.PATH_CODE, Presets.PUBLIC, Presets.SHIPPED_DNA);
            Assert.True(stored.Load());
            Assert.True(stored.Data.AdvancedMode);
            // The save-copy box maps to BackupEveryRecord, and the cleared JSON path is stored as
            // null.
            Assert.False(stored.Data.BackupEveryRecord);
            Assert.False(stored.Data.AllowTelemetry);
            Assert.Null(stored.Data.ModifyKBFileNameJSON);
            form.Close();
        }

        [Fact]
        public void AboutShowsVersionsIdentityAndTheServerReply()
        {
            Engine engine = StartedEngine();
            // UpdateMessage is static and shared, so finally resets it even when an assertion
            // fails, keeping later tests from seeing it.
            Diagnostics.Statistics.UpdateMessage = "Report received.";
            try
            {
                // The label already holds its text after construction; the form is never shown.
                string text = ((Label)Field(new AboutForm(engine, false), "labelAbout")).Text;
                Assert.Contains("Package version: 1", text);
                Assert.Contains(engine.Config.Data.UniqueID, text);
                Assert.Contains("Report received.", text);
            }
            finally
            {
                Diagnostics.Statistics.UpdateMessage = null;
                engine.DB.Close();
            }
        }
    }
}
