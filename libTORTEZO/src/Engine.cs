/*
 * Ties configuration, the DNA bundle, the proband database and the browser interface together, and
 * drives startup and shutdown. Either tryToLoadConfigAndDNA or InitializeFirstRun must set DNA
 * before Start. StartDatabase opens the database with any temporary password held by Config, and
 * must run before Start, because Interface copies the DB reference only at that moment.
 * NotifyClose saves the config and closes the database. Each step logs its failure and reports it
 * by return value; only the constructor can throw.
 */
using System;
using System.Windows.Forms;
using System.IO;

using System.Data.SQLite;
using System.Security.Cryptography;
using System.Xml.Serialization;

namespace libTORTEZO
{
    public class Engine : IDisposable
    {
        public Interface Interface;
        public Config Config;
        public DNA DNA;
        public string DefaultDNAFilename = null;
        public string PublicKey = null;
        public DB DB = null;

        public Engine(WebBrowser browserControl, string publickey, string versionpathcode, string defaultfilename)
        {
            Interface = new Interface(browserControl);
            Config = new Config(versionpathcode, publickey, defaultfilename);
            PublicKey = publickey;
            DefaultDNAFilename = defaultfilename;
        }
        public bool Start()
        {
            try
            {
                
                // With DNA still null this throws, which is logged and returned as false; a DB
                // opened after this call never reaches the script bridge.
                Interface.Initialize(DNA.Js, DNA.CSS, DB, Config);
                return true;
            }
            catch(Exception e)
            {
                Diagnostics.Log.Write("Initialization error (Start)", e.Message);
                return false;
            }
        }

        public bool StartDatabase()
        {
            try
            {
                // The database file sits in the config folder, and the password is whatever
                // SetTemporaryPassword stored, with null meaning none.
                DB = new DB(Config.getFileNameInMyDataPath(DB.FILENAME), Config.Data.BackupEveryRecord, Config.getTemporaryPassword());
                return true;
            }
            catch (Exception e)
            {
                Diagnostics.Log.Write("Initialization error (StartDatabase)", e.Message);
                return false;
            }
        }

        public void NotifyClose()
        {

            try
            {
                // Config is written even when the database was never opened.
                Config.Write();
                if (DB != null)
                {
                    DB.Close();
                }
            }
            catch (Exception e)
            {
                Diagnostics.Log.Write("Error (NotifyClose)", e.Message);
            }
        }

        public bool tryToLoadConfigAndDNA()
        {
            // Returns false without logging when there is no config file yet, which is the case
            // InitializeFirstRun handles.
            if (!Config.isFileNameInMyDataPath(Config.FILENAME))
            {
                return false;
            }
            if (!Config.Load())
            {
                return false;
            }
            try
            {
                // The DNA file name is derived from the stored version, so version 5 reads tt.dna
                // from the config folder.
                DNA = Loader.getFromFile(Config.getFileNameInMyDataPath(Loader.getCurrentVersionFilename(Config.Data.DNAVersion)), PublicKey);
        
            }
            catch (Exception ee)
            {
                Diagnostics.Log.Write("Initialization", ee.Message);
                return false;
            }
            return true;
        }
        public bool InitializeFirstRun()
        {
            try
            {
                if (!Directory.Exists(Config.Path))
                {
                    Directory.CreateDirectory(Config.Path);
                }
                Config.Write();

                string DNARootName = Loader.getCurrentVersionFilename(Config.Data.DNAVersion);

                // The shipped default DNA is copied under the name derived from
                // Config.Data.DNAVersion, overwriting any file of that name, and is then read
                // back.
                File.Copy(Diagnostics.getFileNameInInstallPath(DefaultDNAFilename), Config.getFileNameInMyDataPath(DNARootName), true);
                DNA = Loader.getFromFile(Config.getFileNameInMyDataPath(DNARootName), PublicKey);
                

            }
            catch (Exception ee)
            {
                Diagnostics.Log.Write("First time init", ee.Message);
                return false;
            }
            return true;
        }
        public void SaveNewDNAAndUpdateConfigFile(byte[] dna_bytes, int version)
        {
            try
            {
                // Only the file and the config change; the DNA already loaded in memory stays
                // until the next load.
                string DNARootName = Config.getFileNameInMyDataPath(Loader.getCurrentVersionFilename(version));
                if (File.Exists(DNARootName)) 
                {
                    File.Delete(DNARootName);    
                }
                File.WriteAllBytes(DNARootName, dna_bytes);
                Config.Data.DNAVersion = version;
                Config.Write();
            }
            catch (Exception e)
            {
                Diagnostics.Log.Write("savenew", e.Message);
            }

        }

        #region IDisposable Support
        private bool disposedValue = false; // Για να εντοπίσετε περιττές κλήσεις

        protected virtual void Dispose(bool disposing)
        {
            if (!disposedValue)
            {
                if (disposing)
                {
                    if (DB != null)
                    {
                        DB.Dispose();
                    }
                }
                disposedValue = true;
            }
        }
        public void Dispose()
        {
            Dispose(true);
        }
        #endregion
    } 

}
