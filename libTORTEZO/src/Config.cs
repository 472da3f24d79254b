/*
 * Keeps the per-user settings of the application as XML in a folder under the roaming application
 * data directory, and knows where that folder's files live. The constructor fixes the folder and
 * reads the shipped default DNA file from the install directory, but only to seed DNAVersion, so a
 * fresh ConfigData already names the shipped DNA. Load then replaces the whole ConfigData with the
 * stored copy, including its DNAVersion. Load and Write log failures instead of throwing. Write
 * does not create the folder, so the folder must exist first.
 */
using System;
using System.Xml.Serialization;
using System.IO;
using System.Security.Cryptography;
using System.Windows.Forms;

namespace libTORTEZO
{
    public class Config
    {
        public const string FILENAME = "config.xml";

        [Serializable]	
        public class ConfigData
        {
            public int DNAVersion;

            public int Win_X = 0;
            public int Win_Y = 0;
            public int Win_W = 0;
            public int Win_H = 0;
            public bool AllowUpdates = true;
            public bool AllowTelemetry = true;
            public bool BackupEveryRecord = true;
            public bool AdvancedMode = false;
            /// <summary>
            /// Field initializers run whenever XmlSerializer builds the object, so a stored file
            /// that lacks UniqueID gets a fresh random code on each load.
            /// </summary>
            public string UniqueID = Diagnostics.GenerateUniqueCode();
            public bool PasswordProtected = false;
            

            public string ModifyKBFileNameJSON = null;
            public string ModifyVisualStyleFileNameCSS = null;
            public string IFrameContent = "";
        }

        public ConfigData Data;
        public string Path;
        private string _TempPassword = null;
        

        public Config(string pathcode, string publickey, string defaultfilename)
        {
            Path = System.IO.Path.Combine(Environment.GetFolderPath(Environment.SpecialFolder.ApplicationData), pathcode);
            Data = new ConfigData();
            // Loader.getFromFile throws if the file is missing or cannot be decoded, and this
            // constructor does not catch it.
            DNA dna = Loader.getFromFile(Diagnostics.getFileNameInInstallPath(defaultfilename), publickey);
            Data.DNAVersion = dna.Version;
        }

        public bool Load()
        {
            XmlSerializer x = new XmlSerializer(Data.GetType());
            
            try
            {
	            using (FileStream fs = System.IO.File.OpenRead(getFileNameInMyDataPath(FILENAME))) 
	            {
	                // Replaces Data wholesale, so the DNAVersion seeded by the constructor gives
	                // way to the stored value.
	                Data = x.Deserialize(fs) as ConfigData;
	            }
                return true;
            }
            catch(Exception FE)
            {
                Diagnostics.Log.Write("Load config", FE.Message);
                return false;
            }
            
        }

        public string getFileNameInMyDataPath(string filename)
        {
            return System.IO.Path.Combine(Path, filename);
        }
        public bool isFileNameInMyDataPath(string filename)
        {
            return System.IO.File.Exists(getFileNameInMyDataPath(filename));
        }

        public bool isDefined()
        {
            return isFileNameInMyDataPath(Config.FILENAME);
        }

        public void Write()
        {
            XmlSerializer x = new XmlSerializer(Data.GetType());
            try
            {
                // FileMode.Create truncates an existing file, so each call rewrites the whole
                // file.
                using (FileStream fs = File.Open(getFileNameInMyDataPath(FILENAME), FileMode.Create))
                {
                    x.Serialize(fs, Data);
                }
            }
            catch (Exception e)
            {
                Diagnostics.Log.Write("Write config", e.Message);
            }
        }

        public void SetTemporaryPassword(string temp)
        {
            _TempPassword = temp;
        }
        public string getTemporaryPassword()
        {
            return _TempPassword;
        }

    }
}
