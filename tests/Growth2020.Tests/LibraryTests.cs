/*
 * Exercises the library's parts without the main window: signing and verification of byte
 * packages, the shipped package and its gzipped XML round trip, the base-four naming of version
 * files, the small JSON reader and its date unpacking, log packing, the proband database with and
 * without backups and passwords, configuration persistence, the features the page can request, and
 * assembly of the page HTML. Tests that touch files take their folder from FreshDataFolder, which
 * the Config test shows is the path Config derives from PATH_CODE.
 */
using System;
using System.IO;
using System.Text;
using System.Windows.Forms;
using libTORTEZO;
using Xunit;
using static Growth2020.Tests.Helpers;

namespace Growth2020.Tests
{
    public class LibraryTests
    {
        [Fact]
        public void SignerVerifiesItsOwnDataAndRejectsTamperedOrForeignPackages()
        {
            byte[] data = Encoding.ASCII.GetBytes("0123456789");
            using (Signer signer = new Signer())
            using (Signer verifier = new Signer(signer.PublicRSAKey))
            using (Signer other = new Signer())
            {
                // A Signer built from only signer.PublicRSAKey can check this package and hand
                // back exactly the original ten bytes.
                byte[] signed = signer.createSignedByteArray(data);
                Assert.Equal(266, signed.Length);
                Assert.Equal(data, verifier.getDataFromSignedByteArray(signed));
                // Flipping the lowest bit of the last byte must make verification throw a plain
                // Exception, and so must a package signed by an unrelated Signer.
                signed[signed.Length - 1] ^= 1;
                Assert.Throws<Exception>(() => verifier.getDataFromSignedByteArray(signed));
                Assert.Throws<Exception>(() => verifier.getDataFromSignedByteArray(other.createSignedByteArray(data)));
            }
        }

        [Fact]
        public void ShippedPackageLoadsWithTheProgramKeyAndDefinesTheScriptContract()
        {
            // The shipped package must load and verify against the public key in Presets. Its
            // script has to define the four app functions by name and refer to both frame
            // callbacks.
            DNA D = Loader.getFromFile(Diagnostics.getFileNameInInstallPath(Growth2020.Presets.SHIPPED_DNA), Growth2020.Presets.PUBLIC);
            Assert.Equal(1, D.Version);
            foreach (string name in new[] { "appShowInitialScreen", "appShowProbandScreen", "appShowTestScreen", "appGetRandomProbandData" })
            {
                Assert.Contains("function " + name + "(", D.Js);
            }
            Assert.Contains("frameReportInitFinished", D.Js);
            Assert.Contains("frameSaveData", D.Js);
            // Serializing to gzipped XML and reading it back must leave script and style
            // unchanged.
            DNA back = DNA.fromGzippedXMLByteArray(D.toGzippedXMLByteArray());
            Assert.Equal(D.Js, back.Js);
            Assert.Equal(D.CSS, back.CSS);
        }

        [Fact]
        public void VersionFileNamesAreBaseFourLeastDigitFirst()
        {
            // The version is written in base four with the lowest digit first, 0 as a, 1 as t and
            // 2 as c. For example, 6 = 2 + 1·4 gives c then t, "ct", and 16 = 0 + 0·4 + 1·16 gives
            // "aat".
            Assert.Equal("a.dna", Loader.getCurrentVersionFilename(0));
            Assert.Equal("t.dna", Loader.getCurrentVersionFilename(1));
            Assert.Equal("c.dna", Loader.getCurrentVersionFilename(2));
            Assert.Equal("ct.dna", Loader.getCurrentVersionFilename(6));
            Assert.Equal("aat.dna", Loader.getCurrentVersionFilename(16));
        }

        [Fact]
        public void SimpleJSONParserReadsQuotedEscapedAndNumericValues()
        {
            // The input mixes double and single quotes, escaped quotes inside a value, a space
            // before a colon, a signed number with an exponent, and a nested object.
            SimpleJSONParser P = new SimpleJSONParser("{\"a\": \"x \\\"y\\\" z\", \"n\" : -1.5e3, 'q': 'single', \"o\": {}}");
            Assert.Equal("x \"y\" z", P.getSimpleValueOf("a"));
            // Numbers come back as their source text, not reformatted.
            Assert.Equal("-1.5e3", P.getSimpleValueOf("n"));
            Assert.Equal("single", P.getSimpleValueOf("q"));
            // An absent key and a key whose value is an object both give the supplied fallback.
            Assert.Equal("fb", P.getSimpleValueOf("missing", "fb"));
            Assert.Equal("fb", P.getSimpleValueOf("o", "fb"));
            // An eight-digit year-month-day string becomes day.month.year with leading zeros
            // dropped, so 19990704 gives 4.7.1999. Any other layout gives null.
            Assert.Equal("4.7.1999", SimpleJSONParser.UnpackDateToDMY("19990704", "."));
            Assert.Null(SimpleJSONParser.UnpackDateToDMY("1999-07-04", "."));
        }

        [Fact]
        public void LoggerPacksWholeMessagesUnderTheLimit()
        {
            Diagnostics.Logger L = new Diagnostics.Logger();
            Random R = new Random(1);
            for (int i = 0; i < 200; i++)
            {
                // Each message gets a fresh GUID, so no two of the 200 are alike.
                L.Write("test", Guid.NewGuid().ToString() + R.Next());
            }
            // getBytes returns Base64 of gzip data, as the decoding below shows, and the result
            // must stay under the limit it is given.
            string packed = L.getBytes(Diagnostics.Logger.MAX_LOG);
            Assert.True(packed.Length < Diagnostics.Logger.MAX_LOG);
            using (var gz = new System.IO.Compression.GZipStream(new MemoryStream(Convert.FromBase64String(packed)), System.IO.Compression.CompressionMode.Decompress))
            using (var reader = new StreamReader(gz))
            {
                string text = reader.ReadToEnd();
                // The unpacked text begins with "200|test#" and ends with "|", so what was kept
                // ends at a message boundary rather than inside a message.
                Assert.StartsWith("200|test#", text);
                Assert.EndsWith("|", text);
            }
        }

        [Fact]
        public void DatabaseInsertsUpdatesSearchesSortsPagesAndRemoves()
        {
            string folder = FreshDataFolder();
            Directory.CreateDirectory(folder);
            // The true argument turns on one JSON backup file per record; the second block opens a
            // database with false and finds no such file.
            using (DB db = new DB(Path.Combine(folder, DB.FILENAME), true))
            {
                // A key of -1 inserts and returns the new record's key.
                long cyril = db.InsertOrUpdateJSON(Json("Cyril", "M", "20020101"), -1);
                long anna = db.InsertOrUpdateJSON(Json("Anna", "F", "19990704", "ID7"), -1);
                db.InsertOrUpdateJSON(Json("Bert", "M", "20100101", "ID8", "twin"), -1);
                // A record with an empty name and text that is not JSON are both refused with -1,
                // so the count stays at three.
                Assert.Equal(-1, db.InsertOrUpdateJSON(Json(""), -1));
                Assert.Equal(-1, db.InsertOrUpdateJSON("not json", -1));
                Assert.Equal(3, db.GetTotalCount(null, null));

                // Passing an existing key updates that row and returns the same key, so the total
                // stays at three.
                Assert.Equal(anna, db.InsertOrUpdateJSON(Json("Anna Maria", "F", "19990704", "ID7"), anna));
                Assert.Equal(3, db.GetTotalCount(null, null));

                var byName = db.GetProbandSet("name", null, 0, 10);
                Assert.Equal(new[] { "Anna Maria", "Bert", "Cyril" }, byName.ConvertAll(p => p.Name).ToArray());
                Assert.Equal("4.7.1999", byName[0].DOB);
                // Sorting by date gives birth order: 1999, 2002, 2010.
                var byDob = db.GetProbandSet("dob", null, 0, 10);
                Assert.Equal(new[] { "Anna Maria", "Cyril", "Bert" }, byDob.ConvertAll(p => p.Name).ToArray());
                // The last two arguments act as offset and count, so offset 1 and count 1 in name
                // order yields only the second name.
                var page = db.GetProbandSet("name", null, 1, 1);
                Assert.Equal("Bert", Assert.Single(page).Name);

                // The search matches the display date and the comment, not the packed date.
                Assert.Equal(1, db.GetTotalCount(null, "4.7.1999"));
                Assert.Equal(0, db.GetTotalCount(null, "19990704"));
                Assert.Equal("Bert", Assert.Single(db.GetProbandSet(null, "twin", 0, 10)).Name);
                // A sort key that is not a known column still returns all three rows.
                Assert.Equal(3, db.GetProbandSet("json; DROP TABLE probands", null, 0, 10).Count);

                // Removal is by key, so the count falls to two.
                db.RemoveRecord(cyril);
                Assert.Equal(2, db.GetTotalCount(null, null));

                // The backup of a record is rewritten by each update.
                string backup = Path.Combine(folder, anna.ToString("X8").ToLower() + ".json");
                Assert.Contains("Anna Maria", File.ReadAllText(backup));
                db.Close();
            }
            string other = Path.Combine(folder, "nobackup");
            Directory.CreateDirectory(other);
            using (DB db = new DB(Path.Combine(other, DB.FILENAME), false))
            {
                db.InsertOrUpdateJSON(Json("Dora"), -1);
                Assert.Empty(Directory.GetFiles(other, "*.json"));
                db.Close();
            }
        }

        [Fact]
        public void PasswordProtectedDatabaseIsRefusedWithoutItsPassword()
        {
            string folder = FreshDataFolder();
            Directory.CreateDirectory(folder);
            string file = Path.Combine(folder, DB.FILENAME);
            // The third argument sets a password on the database file.
            using (DB db = new DB(file, false, "secret"))
            {
                db.InsertOrUpdateJSON(Json("Eva"), -1);
                db.Close();
            }
            // Reopening with no password or a different one throws. Only the original password
            // opens the file and shows its one record.
            Assert.ThrowsAny<Exception>(() => new DB(file, false, null));
            Assert.ThrowsAny<Exception>(() => new DB(file, false, "wrong"));
            using (DB db = new DB(file, false, "secret"))
            {
                Assert.Equal(1, db.GetTotalCount(null, null));
                db.Close();
            }
        }

        [Fact]
        public void ConfigIsWrittenAndLoadedBack()
        {
            string folder = FreshDataFolder();
            // A new Config resolves its folder from PATH_CODE. It reports isDefined false while no
            // config file exists there.
            Config C = new Config(Growth2020.Presets.PATH_CODE, Growth2020.Presets.PUBLIC, Growth2020.Presets.SHIPPED_DNA);
            Assert.Equal(folder, C.Path);
            Assert.False(C.isDefined());
            Directory.CreateDirectory(folder);
            C.Data.AdvancedMode = true;
            C.Data.ModifyKBFileNameJSON = "/kb.json";
            C.Data.Win_W = 640;
            C.Write();

            // A second instance reads the same file: isDefined turns true, Load succeeds, and the
            // edited values come back together with the first instance's UniqueID.
            Config again = new Config(Growth2020.Presets.PATH_CODE, Growth2020.Presets.PUBLIC, Growth2020.Presets.SHIPPED_DNA);
            Assert.True(again.isDefined());
            Assert.True(again.Load());
            Assert.True(again.Data.AdvancedMode);
            Assert.Equal("/kb.json", again.Data.ModifyKBFileNameJSON);
            Assert.Equal(640, again.Data.Win_W);
            Assert.Equal(C.Data.UniqueID, again.Data.UniqueID);
        }

        [Fact]
        public void ScriptManagerAnswersTheFeaturesThePageAsksFor()
        {
            // With no config data only test and log are answered; feed, kb and unknown names give
            // null.
            Interface.ScriptManager S = new Interface.ScriptManager(new WebBrowser());
            Assert.Equal("ok", S.frameGetFeature("test"));
            Assert.Equal("immediate", S.frameGetFeature("log"));
            Assert.Null(S.frameGetFeature("feed"));
            Assert.Null(S.frameGetFeature("kb"));
            Assert.Null(S.frameGetFeature("other"));

            string kb = Path.GetTempFileName();
            File.WriteAllText(kb, "{\"name\": \"Jméno\"}");
            // Once Configdata is set, feed returns IFrameContent as is. kb still gives null until
            // a file name is set, and then returns that file's text unchanged, accented letters
            // included.
            S.Configdata = new Config.ConfigData();
            S.Configdata.IFrameContent = "<p>news</p>";
            Assert.Equal("<p>news</p>", S.frameGetFeature("feed"));
            Assert.Null(S.frameGetFeature("kb"));
            S.Configdata.ModifyKBFileNameJSON = kb;
            Assert.Equal("{\"name\": \"Jméno\"}", S.frameGetFeature("kb"));
        }

        [Fact]
        public void PageHoldsThePackageScriptAndTheUserStyleAfterThePackageStyle()
        {
            FreshDataFolder();
            Config C = new Config(Growth2020.Presets.PATH_CODE, Growth2020.Presets.PUBLIC, Growth2020.Presets.SHIPPED_DNA);
            string css = Path.GetTempFileName();
            File.WriteAllText(css, "body { color: red; }");
            C.Data.ModifyVisualStyleFileNameCSS = css;
            Interface I = new Interface(new WebBrowser());
            // Initialize takes the package script and style, a null, and the Config whose user CSS
            // file is read into the page.
            I.Initialize("function f() {}", ".package {}", null, C);
            string html = I.getHTML();
            Assert.Contains("function f() {}", html);
            // The user style is placed after the package style, so where rules have equal
            // specificity the user's rules win.
            Assert.True(html.IndexOf(".package {}") < html.IndexOf("body { color: red; }"));
            Assert.Contains("<div class=\"main\" id=\"main\"></div>", html);
        }
    }
}
