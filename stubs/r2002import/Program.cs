// Stand-in for r2002import.exe, the older program's converter of its proband files, which
// cannot be had here. r2002import.exe <data file> <KB file> prints one JSON record a line and
// exits 0; when a file cannot be read it writes the reason to standard error and exits 1.
using System;
using System.Collections.Generic;
using System.IO;
using System.Text;
using System.Xml;

namespace r2002import
{
    class Program
    {
        static int Main(string[] args)
        {
            if (args.Length != 2)
            {
                Console.Error.WriteLine("usage: r2002import.exe <data file> <KB file>");
                return 1;
            }
            try
            {
                // The KB maps a field name of the older files to the key the program reads.
                Dictionary<string, string> kb = new Dictionary<string, string>();
                XmlDocument kbDoc = new XmlDocument();
                kbDoc.Load(args[1]);
                foreach (XmlElement field in kbDoc.GetElementsByTagName("field"))
                {
                    kb[field.GetAttribute("name")] = field.GetAttribute("key");
                }
                foreach (List<KeyValuePair<string, string>> record in ReadRecords(args[0]))
                {
                    StringBuilder json = new StringBuilder();
                    foreach (KeyValuePair<string, string> f in record)
                    {
                        if (!kb.ContainsKey(f.Key)) continue;
                        json.Append(json.Length == 0 ? "{" : ", ");
                        json.Append("\"" + Escape(kb[f.Key]) + "\": \"" + Escape(f.Value) + "\"");
                    }
                    if (json.Length > 0)
                    {
                        Console.WriteLine(json.Append("}").ToString());
                    }
                }
                return 0;
            }
            catch (Exception e)
            {
                Console.Error.WriteLine(e.Message);
                return 1;
            }
        }

        /// <summary>
        /// .xml: each element with attributes is a record. Otherwise text whose first line names
        /// the fields, separated by ';', and each further line is a record.
        /// </summary>
        static List<List<KeyValuePair<string, string>>> ReadRecords(string path)
        {
            List<List<KeyValuePair<string, string>>> records = new List<List<KeyValuePair<string, string>>>();
            if (string.Compare(Path.GetExtension(path), ".xml", true) == 0)
            {
                XmlDocument doc = new XmlDocument();
                doc.Load(path);
                foreach (XmlElement e in doc.GetElementsByTagName("*"))
                {
                    if (e.Attributes.Count == 0) continue;
                    List<KeyValuePair<string, string>> record = new List<KeyValuePair<string, string>>();
                    foreach (XmlAttribute a in e.Attributes)
                    {
                        record.Add(new KeyValuePair<string, string>(a.Name, a.Value));
                    }
                    records.Add(record);
                }
                return records;
            }
            string[] lines = File.ReadAllLines(path);
            if (lines.Length == 0) return records;
            string[] names = lines[0].Split(';');
            for (int l = 1; l < lines.Length; l++)
            {
                if (lines[l].Trim().Length == 0) continue;
                string[] values = lines[l].Split(';');
                List<KeyValuePair<string, string>> record = new List<KeyValuePair<string, string>>();
                for (int i = 0; i < names.Length && i < values.Length; i++)
                {
                    record.Add(new KeyValuePair<string, string>(names[i].Trim(), values[i].Trim()));
                }
                records.Add(record);
            }
            return records;
        }

        static string Escape(string s)
        {
            return s.Replace("\\", "\\\\").Replace("\"", "\\\"");
        }
    }
}
