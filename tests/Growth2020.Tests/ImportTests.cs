/*
 * Drives the proband import dialog the way a user would. ImportAndReadMessage puts a path into the
 * file box, clicks Import through its private handler, and returns the text the click produced:
 * the ErrorForm message if one opened, otherwise the result label. The tests check that a readable
 * data file stores its records in the engine's database. They also check that a file with no
 * recognizable record, or a path that cannot be read, yields an error and blanks the earlier
 * success count.
 */
using System;
using System.IO;
using System.Windows.Forms;
using libTORTEZO;
using Xunit;
using static Growth2020.Tests.Helpers;

namespace Growth2020.Tests
{
    /// <summary>Import through R2002ImportForm with the converter stand-in and the shipped KB.</summary>
    public class ImportTests
    {
        static string ImportAndReadMessage(R2002ImportForm form, string file)
        {
            // This stays null when no ErrorForm opens, which makes the return fall back to the
            // result label.
            string shown = null;
            ((TextBox)Field(form, "textBoxFile")).Text = file;
            // The handler copies the dialog's message and closes it with OK, so the modal call
            // inside the click returns; the using limits the handler to this one click.
            using (Answer<ErrorForm>(f => { shown = ((Label)Field(f, "labelMessage")).Text; f.DialogResult = DialogResult.OK; }))
            {
                Call(form, "buttonImport_Click", null, EventArgs.Empty);
            }
            return shown ?? ((Label)Field(form, "labelResult")).Text;
        }

        [Fact]
        public void ImportStoresEachRecognizedRecord()
        {
            Engine engine = StartedEngine(false);
            R2002ImportForm form = new R2002ImportForm(engine);
            form.Show();
            Assert.Equal("2 records were stored.", ImportAndReadMessage(form, Diagnostics.getFileNameInInstallPath("r2002probands.dat")));
            // This reads the rows sorted by name, from offset 0, at most ten. The name keeps its
            // inner quotes, the packed date comes back as day.month.year without leading zeros,
            // and the backslash path is kept as the comment.
            var rows = engine.DB.GetProbandSet("name", null, 0, 10);
            Assert.Equal(2, rows.Count);
            Assert.Equal("Horvat \"Ana\"", rows[0].Name);
            Assert.Equal("4.7.1999", rows[0].DOB);
            Assert.Equal(@"C:\records\ana", rows[0].Comment);
            Assert.Equal("A-1001", rows[1].ID);
            form.Close();
            engine.DB.Close();
        }

        [Fact]
        public void ImportReportsFilesWithNoRecordOrThatCannotBeReadAndClearsTheEarlierCount()
        {
            Engine engine = StartedEngine(false);
            R2002ImportForm form = new R2002ImportForm(engine);
            form.Show();
            Label result = (Label)Field(form, "labelResult");
            string unknown = Path.Combine(engine.Config.Path, "KPA2005_Probandi.xml");
            File.WriteAllText(unknown, "<Probandi><Proband Jmeno=\"Eva\" Pohlavi=\"F\" /></Probandi>");
            Assert.Equal("2 records were stored.", ImportAndReadMessage(form, Diagnostics.getFileNameInInstallPath("r2002probands.dat")));
            Assert.Equal(Properties.Resources.E_noRecordsRecognized, ImportAndReadMessage(form, unknown));
            // The failed import has blanked the label that still reported the two stored records.
            Assert.Equal("", result.Text);

            int logged = Diagnostics.Log.Count;
            Assert.Equal("2 records were stored.", ImportAndReadMessage(form, Diagnostics.getFileNameInInstallPath("r2002probands.dat")));
            string missing = ImportAndReadMessage(form, Path.Combine(engine.Config.Path, "missing.dat"));
            Assert.StartsWith(Properties.Resources.E_CanNotFinishImport, missing);
            Assert.Contains("missing.dat", missing);
            Assert.Equal("", result.Text);
            // The unreadable path adds exactly one log entry.
            Assert.Equal(logged + 1, Diagnostics.Log.Count);
            form.Close();
            engine.DB.Close();
        }
    }
}
