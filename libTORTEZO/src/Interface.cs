/*
 * Drives the embedded WebBrowser page that forms the user interface. Initialize assembles an HTML
 * page with the DNA script inlined, the DNA stylesheet plus an optional user stylesheet, and one
 * empty main div, then loads it. The page script calls back into C# through ScriptManager, which
 * is exposed as the control's scripting object. The go methods call named page functions, and the
 * Key set before a proband screen opens is the row that a later save from the page writes to.
 */
using System;
using System.Windows.Forms;
using System.IO;
using System.Runtime.InteropServices;
using System.Xml.Serialization;
using System.Text;

namespace libTORTEZO
{
    public class Interface
    {
        WebBrowser _Control;
        ScriptManager _Script;
        private StringBuilder _HTML = new StringBuilder();

        public Interface(WebBrowser control)
        {
            _Control = control;
            control.ObjectForScripting = _Script = new ScriptManager(control);       
        }
        public void Initialize(string js, string css, DB D, Config C)
        {
            
            _HTML.Append("<!DOCTYPE html>");
            _HTML.Append("<html>");
            _HTML.Append("<head>");
	        // Asks the browser control's rendering engine to use IE9 document mode for this page.
	        _HTML.Append("<meta http-equiv=\"X-UA-Compatible\" content=\"IE=9\" />");
	        _HTML.Append("<meta charset=\"utf-8\"/>");

	        _HTML.AppendLine("<script language=\"JavaScript\">");
	        _HTML.AppendLine(js);
	        _HTML.AppendLine("</script>");
	        
	        
	        _HTML.AppendLine("<style>");
	        _HTML.AppendLine(css);
            try
            {
                // An extra stylesheet named in the config is appended after the DNA styles, so its
                // rules win on equal specificity; a read error is logged and the page loads
                // without it.
                if (C.Data.ModifyVisualStyleFileNameCSS != null && File.Exists(C.Data.ModifyVisualStyleFileNameCSS))
                {
                    _HTML.AppendLine(File.ReadAllText(C.Data.ModifyVisualStyleFileNameCSS));
                }
            }
            catch (Exception E)
            {
                Diagnostics.Log.Write("css", E.Message);
            }
	        _HTML.AppendLine("</style>");
	        
	        _HTML.Append("</head>");
	        _HTML.Append("<body>");

	        _HTML.Append("<div class=\"main\" id=\"main\"></div>");
	        _HTML.Append("</body>");
            _HTML.Append("</html>");

            Initialize(_HTML.ToString(), D,C);
        }

        public void Initialize(string html, DB D, Config C)
        {
            _Control.DocumentText = html;
            _Script.Database = D;
            // A null config leaves Configdata null, which frameGetFeature handles for both feed
            // and kb.
            _Script.Configdata = (C == null ? null : C.Data);
        }

        public string getHTML()
        {
            return _HTML.ToString();
        }
            
        

        public void goHome()
        {
            _Control.Document.InvokeScript("appShowInitialScreen");
        }

        public void goExistingProband(string json, long key)
        {
            // Key is set before the screen opens so that saves from that screen update this row.
            _Script.Key = key;
            _Control.Document.InvokeScript("appShowProbandScreen", new String[] { json });
        }

        public void goNewProband()
        {
            _Script.Key = -1;
            // A one-element array passes the function a single null argument, and together with
            // Key -1 this makes the next save an insert.
            _Control.Document.InvokeScript("appShowProbandScreen", new String[1]);
        }

        public string getRandomProband()
        {
            try
            {
                // Returns null when the call fails or the function returns something other than a
                // string.
                return _Control.Document.InvokeScript("appGetRandomProbandData") as string;
            }
            catch
            {
                return null;
            }
            
        }

        /// <summary>
        /// The page script calls the methods of this class, and Initialize sets its Database and
        /// Configdata.
        /// </summary>
        [ComVisible(true)]   // this class is visible to JavaScript
        public class ScriptManager
        {
            WebBrowser _Control;
            public DB Database = null;
            public libTORTEZO.Config.ConfigData Configdata;
            public long Key = -1;
            public ScriptManager(WebBrowser control)
            {
                _Control = control;
            }

            public StringBuilder LOG = new StringBuilder();
            //SCRIPT CALL

            public void frameSaveData(string data)
            {
                if (Database != null)
                {
                    // The returned key replaces Key, so the first save of a new record turns later
                    // saves into updates of that row; a -1 result makes the next save an insert.
                    Key = Database.InsertOrUpdateJSON(data, Key);
                }
            }
            public void frameReportInitFinished(bool success)
            {
                if (!success)
                {
                    _Control.Document.InvokeScript("appShowTestScreen");
                }
                else
                {
                    _Control.Document.InvokeScript("appShowInitialScreen");
                }
            }
            /// <summary>
            /// Answers page queries by name: test gives ok, log gives immediate, feed gives the
            /// configured IFrameContent, and kb gives the contents of the file named by
            /// ModifyKBFileNameJSON. Any other name, a missing file or a read error gives null.
            /// </summary>
            public string frameGetFeature(string what)
            {
                if (string.Compare(what, "test") == 0)
                {
                    return "ok";
                }
                if (string.Compare(what, "log") == 0)
                {
                    return "immediate";
                }
                if (string.Compare(what, "feed") == 0)
                {
                    if (Configdata != null)
                    {
                        return this.Configdata.IFrameContent;
                    }
                    else
                    {
                        return null;
                    }
                }
                if (string.Compare(what, "kb") == 0)
                {
                    try
                    {
                        // A null Configdata throws here and ends in the catch, so kb then returns
                        // null with a log entry.
                        if (Configdata.ModifyKBFileNameJSON != null && File.Exists(Configdata.ModifyKBFileNameJSON))
                        {
                            return File.ReadAllText(Configdata.ModifyKBFileNameJSON);
                        }
                    }
                    catch (Exception FileReadException)
                    {
                        Diagnostics.Log.Write("kb", FileReadException.Message);
                    }
                }
                return null;
            }

            public void frameLogSave(string subsys, string data)
            {
                Diagnostics.Log.Write(subsys, data);
            }
            
            

        }
    }
}
