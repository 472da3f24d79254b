/*
 * Gathers static helpers: the install folder of this library, a random identifier, a process-wide
 * in-memory log, and a search for an older proband data file. The log is created on first use.
 * getBytes turns the log into a size-capped, gzip-compressed Base64 string. Other classes write
 * their config, database and network failures to this log instead of throwing.
 */
using System;
using System.Collections.Generic;
using System.Text;
using System.Reflection;
using System.IO;
using System.Security.Cryptography;
using System.IO.Compression;

namespace libTORTEZO
{
    [Serializable]
    public class Diagnostics
    {
        public static OperatingSystem OS
        {
            get
            {
                return Environment.OSVersion;
            }
        }
        public static string InstallPath
        {
            get
            {
                // This is the directory of the assembly holding this class, which need not be that
                // of the running executable.
                return System.IO.Path.GetDirectoryName(Assembly.GetExecutingAssembly().Location);
            }
        }
        public class StatisticsData
        {
            public string UpdateMessage = null;
        }

        public static StatisticsData Statistics = new StatisticsData();
            
       

        /// <summary>
        /// Returns 12 characters: a leading a followed by 11 picks from the 36 digits and lowercase
        /// letters.
        /// </summary>
        public static string GenerateUniqueCode()
        {
            string alfa = "0123456789abcdefghijklmnopqrstuvwxyz";
            int length = 11;
            int n = alfa.Length;
            StringBuilder b = new StringBuilder();
            Random R = new Random();
            
            b.Append('a');
            for(int t=0;t<length;t++)
            {
                int k = R.Next(n);
                b.Append(alfa[k]);
            }
            return b.ToString();
        }

        public class Logger
        {
            public List<string> Data = new List<string>();
            public Logger()
            {

            }
            public void Write(string system, string msg)
            {
                // Entries are stored as system#message.
                Data.Add(system + "#" + msg);
            }
            public int Count
            {
                get {
                    return Data.Count;
                }
            }
            public const int MAX_LOG = 1024;
            /// <summary>
            /// Adds whole messages in order while the compressed Base64 stays under max characters;
            /// later messages are dropped.
            /// The leading count is the total, not the number included.
            /// </summary>
            public string getBytes(int max)
            {
                // The text starts with the entry count and ends every entry with a bar, so two
                // entries A#x and B#y give 2|A#x|B#y| before packing.
                string sum = Data.Count.ToString() + '|';

                for (int t = 0; t < Data.Count; t++)
                {
                    string next = sum + Data[t] + "|";
                    string next_packed = _pack(next);
                    // Each candidate is compressed in full to test the limit, so the check applies
                    // to the final Base64 length. When not even the first entry fits, only the
                    // count is packed.
                    if (next_packed.Length < max)
                    {
                        sum = next;
                    }
                    else
                    {
                        break;
                    }
                    
                }
                return _pack(sum);
            }

            private string _pack(string messages)
            {
                using (MemoryStream outputStream = new MemoryStream())
                {
                    using (GZipStream gzip = new GZipStream(outputStream, CompressionMode.Compress))
                    {
                        // ASCII encoding turns any non-ASCII character into a question mark before
                        // compression.
                        var dataBytes = System.Text.Encoding.ASCII.GetBytes(messages);
                        gzip.Write(dataBytes, 0, dataBytes.Length); // compress the bytes
                    }
                    return Convert.ToBase64String(outputStream.ToArray()); // return ascii for any use
                }
            }

        }
        private static Logger _Log;
        public static Logger Log
        {
            get
            {
                // Created lazily on first access and shared by the whole process.
                if (_Log == null)
                {
                    _Log = new Logger();
                }
                return _Log;
            }
        }

        public static string getFileNameInInstallPath(string filename)
        {
            return Path.Combine(InstallPath, filename);
        }

        /// <summary>
        /// Returns the path of an existing data file, or null if none is found. It first tries the
        /// database value under SOFTWARE\r2002 in the 32-bit view of HKLM, then each named file in
        /// the documents folders in the order listed; the first hit wins.
        /// </summary>
        public static string RecommendR2002ProbandFile()
        {
            string[] filenamelist = { "r2002probands.dat", "KPA2005_Probandi.xml" };
            Environment.SpecialFolder[] specialfolderlist = { Environment.SpecialFolder.Personal, Environment.SpecialFolder.CommonDocuments, Environment.SpecialFolder.Personal };
            using (Microsoft.Win32.RegistryKey localKey = Microsoft.Win32.RegistryKey.OpenBaseKey(Microsoft.Win32.RegistryHive.LocalMachine, Microsoft.Win32.RegistryView.Registry32))
            {
                // This using covers only the following if statement, and a missing key just skips
                // the registry step.
                using (Microsoft.Win32.RegistryKey appkey = localKey.OpenSubKey(@"SOFTWARE\r2002"))
                if(appkey != null)
                {
                    string pFile = appkey.GetValue("database") as string;
	                if (pFile != null) 
	                {
		                if (pFile.Length > 0) 
		                {
			                if (File.Exists(pFile)) 
			                {
				                return pFile;
			                }
		                }
	                }    
                }
            }

            foreach (Environment.SpecialFolder specialfolder in specialfolderlist)
            {
                string folder = Environment.GetFolderPath(specialfolder);
                foreach (string filename in filenamelist)
                {
                    string pFile = Path.Combine(folder, filename);
                    if (System.IO.File.Exists(pFile))
                    {
                        return pFile;
                    }
                }
            }
            return null;
        }
    }
}
