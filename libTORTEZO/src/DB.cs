/*
 * Stores proband records in a SQLite file, one row per record, keeping the full JSON next to a few
 * columns pulled out of it for sorting and searching. Writes enter through InsertOrUpdateJSON,
 * which builds a Proband from the JSON and rejects it unless it has a name and a one-letter sex.
 * It then inserts or updates by key and can dump the JSON to a per-key backup file beside the
 * database. Reads page through rows with GetProbandSet and GetTotalCount, which share one SQL
 * builder so that their filters match.
 */
using System;
using System.Text;
using System.Data.SQLite;
using System.Security.Cryptography;
using System.IO;

namespace libTORTEZO
{
    public class DB : IDisposable
    {
        /// <summary>
        /// One record, either rebuilt from a database row or parsed from JSON; Key stays -1 until
        /// the record has a row.
        /// </summary>
        public class Proband
        {
            public string Name;
            public string Sex;
            public string DOB_Sort;
            public string DOB;
            public string ID;
            public string Comment;
            public string Json;

            public long Key = -1;

            public string SearchString;

            public Proband(SQLiteDataReader R)
            {
                // The direct casts expect non-NULL text in every column; rows written by
                // InsertOrUpdateProband hold strings in all of them.
                Key = (long)R["key"];
                Name = (string)R["name"];
                Sex  = (string)R["sex"];
                DOB_Sort  = (string)R["dob"];
                // dob holds the packed YYYYMMDD form, which sorts correctly as text, while DOB is
                // the display form (19850307 becomes 7.3.1985). DOB stays null for an empty value.
                if (DOB_Sort.Length > 0)
                {
                    DOB = SimpleJSONParser.UnpackDateToDMY(DOB_Sort, DB.DATE_SEPARATOR);
                }
                Comment  = (string)R["comment"];
                ID  = (string)R["uid"];
                Json  = (string)R["json"];
                SearchString = (string)R["searchstring"];
            }
            public Proband(string json)
            {
                Json = json;
                SimpleJSONParser M = new SimpleJSONParser(json);
                Name = M.getSimpleValueOf("indicator-class:proband:name","");
                Sex = M.getSimpleValueOf("indicator-class:proband:sex", "");
                DOB_Sort = M.getSimpleValueOf("indicator-class:proband:dob", "");
                ID = M.getSimpleValueOf("indicator-class:proband:id", "");
                Comment = M.getSimpleValueOf("indicator-class:proband:comment", "");
                if (DOB_Sort.Length > 0)
                {
                    DOB = SimpleJSONParser.UnpackDateToDMY(DOB_Sort, DB.DATE_SEPARATOR);
                }

                // The search text joins the display date, not the packed one, so a search for
                // 7.3.1985 matches; a null DOB contributes nothing, but its surrounding spaces
                // remain.
                SearchString = Name + " " + DOB + " " + ID + " " + Comment;
            }
            public override string ToString()
            {
                return (IsOK ? "OK" : "ERROR")  + "Name=[" + Name + "] Sex=[" + Sex + "] DOB=[" + DOB + "] ID=[" + ID + "] Comment=[" + Comment + "]"; 
            }
            public bool IsOK
            {
                get {
                    try
                    {
                        // A null Name or Sex throws here and counts as not OK.
                        return Name.Length > 0 && Sex.Length == 1;
                    }
                    catch
                    {
                        return false;
                    }
                }
            }
            public void SaveTo(string pathname){
                // The key in eight lowercase hex digits names the file, so key 26 gives
                // 0000001a.json; a later save of the same key overwrites it.
                string filename = Path.Combine(pathname, Key.ToString("X8").ToLower() + ".json");
                File.WriteAllText(filename, Json);
            }
        }

        public const string FILENAME = "probands.sql";
        public const string DATE_SEPARATOR = ".";

        private SQLiteConnection _connection;
        private string _LocalPath;
        private bool _Backup;

        public DB(string filename, bool backup, string password=null)
        {
            StringBuilder sConnectionString = new StringBuilder();
            sConnectionString.AppendFormat("Data Source={0}; Version=3", filename);

            // An empty password is treated like none, so the database is opened without one.
            if (password != null && password.Length > 0)
            {
                sConnectionString.AppendFormat("; Password={0}", password);
            }
            _connection = new SQLiteConnection(sConnectionString.ToString());
            _connection.Open();

            SQLopenOrCreate();
            // Backups land in the same folder as the database file.
            _LocalPath = Path.GetDirectoryName(filename);
            _Backup = backup;
            
        }
        
        public void SQLopenOrCreate()
        {
            StringBuilder b = new StringBuilder();
            // The whole schema runs as one transaction in one command; IF NOT EXISTS lets it run
            // on every open without touching an existing table or index.
            b.AppendLine("BEGIN;");
            b.AppendLine("CREATE TABLE IF NOT EXISTS probands (key INTEGER PRIMARY KEY AUTOINCREMENT, name TEXT NOT NULL, sex TEXT NOT NULL, dob TEXT, uid TEXT, comment TEXT, searchstring TEXT, json TEXT NOT NULL);");
            b.AppendLine("CREATE INDEX IF NOT EXISTS probands_name ON probands (name);");
            b.AppendLine("CREATE INDEX IF NOT EXISTS probands_uid ON probands (uid);");
            b.AppendLine("CREATE INDEX IF NOT EXISTS probands_dob ON probands (dob);");
            b.AppendLine("CREATE INDEX IF NOT EXISTS probands_comment ON probands (comment);");
            b.AppendLine("COMMIT;");
            using (SQLiteCommand cmd = new SQLiteCommand(b.ToString(), _connection))
            {
                cmd.ExecuteNonQuery();
            }
        }

        /// <summary>
        /// Returns the key of the saved row: the given key for an update, or the new one for an
        /// insert. It returns -1 when the JSON lacks a name or one-letter sex, or when saving
        /// throws. A negative key asks for an insert.
        /// </summary>
        public long InsertOrUpdateJSON(string json, long key)
        {
            try
            {
                DB.Proband P = new DB.Proband(json);
                if (P.IsOK)
                {
                    P.Key = key;
                    return InsertOrUpdateProband(P);
                }
            }
            catch (Exception InsertException)
            {
                Diagnostics.Log.Write("Insert", InsertException.Message);
            }
            return -1;
        }
        private long InsertOrUpdateProband(DB.Proband P)
        {
            

            StringBuilder b = new StringBuilder();
            // A negative key means a new row. Otherwise the row with that key is updated, and a
            // key with no row changes nothing but is still returned.
            if (P.Key < 0)
            {
                b.Append("INSERT INTO probands");
                b.Append("(name, sex, dob, uid, comment, searchstring, json) ");
                b.Append("VALUES");
                b.Append("(@p_name, @p_sex, @p_dob, @p_uid, @p_comment, @p_searchstring, @p_json)");
                b.Append(";");
                
            }
            else
            {
                b.Append("UPDATE probands SET ");
                b.Append("name=@p_name,");
                b.Append("sex=@p_sex,");
                b.Append("dob=@p_dob,");
                b.Append("uid=@p_uid,");
                b.Append("comment=@p_comment,");
                b.Append("searchstring=@p_searchstring,");
                b.Append("json=@p_json ");
                b.Append("WHERE key=");
                b.Append(P.Key);
                b.Append(";");
            }
            using (SQLiteCommand cmd = new SQLiteCommand(b.ToString(), _connection))
            {
                cmd.Parameters.Add(new SQLiteParameter("@p_name", P.Name));
                cmd.Parameters.Add(new SQLiteParameter("@p_sex", P.Sex));
                cmd.Parameters.Add(new SQLiteParameter("@p_dob", P.DOB_Sort));
                cmd.Parameters.Add(new SQLiteParameter("@p_uid", P.ID));
                cmd.Parameters.Add(new SQLiteParameter("@p_comment", P.Comment));
                cmd.Parameters.Add(new SQLiteParameter("@p_searchstring", P.SearchString));
                cmd.Parameters.Add(new SQLiteParameter("@p_json", P.Json));
                cmd.ExecuteNonQuery();
            }

            // last_insert_rowid reads the id produced by the insert just above on this connection,
            // and that id becomes the record's key.
            if (P.Key < 0)
            {
                using (SQLiteCommand cmd = new SQLiteCommand("SELECT last_insert_rowid();", _connection))
                {
                    P.Key = (long)cmd.ExecuteScalar();
                } 
            }

            // A failed backup is only logged; the database row is already written and the key is
            // still returned.
            try
            {
                if (_Backup)
                {
                    P.SaveTo(_LocalPath);
                }
            }
            catch (Exception EE)
            {
                Diagnostics.Log.Write("libTORTEZO.DB", EE.Message);
            }

            return P.Key;
        }
        public void Close()
        {
            _connection.Close();
            _connection.ClearCachedSettings();
        }
        public string _create_sql_select_statement(string ordercolumn, string searchbox, int index, int count, bool count_only)
        {
            StringBuilder b = new StringBuilder();
            b.Append("SELECT ");
            if (count_only)
            {
                b.Append("COUNT(*)");
            }
            else
            {
                b.Append("*");
            }
            b.Append(" FROM probands");
            if (searchbox != null && searchbox.Length > 0)
            {
                b.Append(" WHERE searchstring LIKE @p_searchstring");
            }

            if (ordercolumn != null)
            {
                // Only these four exact lowercase column names reach the SQL text; any other
                // value, including key or a different case, drops the ORDER BY clause.
                if (
                    string.Compare(ordercolumn, "dob") == 0 ||
                    string.Compare(ordercolumn, "name") == 0 ||
                    string.Compare(ordercolumn, "uid") == 0 ||
                    string.Compare(ordercolumn, "comment") == 0
                )
                {
                    b.Append(" ORDER BY ");
                    b.Append(ordercolumn);
                }
            }
            // A count query takes no paging, so it covers every matching row.
            if (!count_only)
            {
                b.Append(" LIMIT ");
                b.Append(count);
                b.Append(" OFFSET ");
                b.Append(index);
            }
            b.Append(";");
            return b.ToString();
        }
        public void RemoveRecord(long key)
        {
            StringBuilder b = new StringBuilder();
            // Deleting a missing key is not an error, and the backup JSON file for the key is left
            // in place.
            b.Append("DELETE FROM probands WHERE key=") ;
            b.Append(key);
            using (SQLiteCommand cmd = new SQLiteCommand(b.ToString(), _connection))
            {
                cmd.ExecuteNonQuery();
            }
        }
        public System.Collections.Generic.List<DB.Proband> GetProbandSet(string ordercolumn, string searchbox, int index, int count)
        {
            string sql = _create_sql_select_statement(ordercolumn, searchbox, index, count, false);
            System.Collections.Generic.List<DB.Proband> L = new System.Collections.Generic.List<DB.Proband>();
            using (SQLiteCommand cmd = new SQLiteCommand(sql, _connection))
            {
                
                if (searchbox != null && searchbox.Length > 0)
                {
                    // The % on both sides makes LIKE a substring match anywhere in the search
                    // text; SQLite's LIKE ignores ASCII case.
                    cmd.Parameters.Add(new SQLiteParameter("@p_searchstring", "%" + searchbox + "%"));
                }
                
                using (SQLiteDataReader reader = cmd.ExecuteReader())
                {
                    while(reader.Read()){
                        Proband P = new Proband(reader);
                        // Rows that fail IsOK are dropped, so the list can be shorter than count
                        // even when more rows follow.
                        if(P.IsOK)
                        {
                            L.Add(P);
                        }
                    }
                }
                return L;
            }
            
        }
        /// <summary>
        /// Counts every row matching searchbox, including rows that GetProbandSet would drop as not
        /// OK; ordercolumn changes only the SQL text, not the count.
        /// </summary>
        public long GetTotalCount(string ordercolumn, string searchbox)
        {
            string sql = _create_sql_select_statement(ordercolumn, searchbox, 0, 0, true);
            using (SQLiteCommand cmd = new SQLiteCommand(sql, _connection))
            {
                if (searchbox != null && searchbox.Length > 0)
                {
                    cmd.Parameters.Add(new SQLiteParameter("@p_searchstring", "%" + searchbox + "%"));
                }
                
                return (long)cmd.ExecuteScalar();
            }
        }

        #region IDisposable Support
        private bool disposedValue = false;

        /// <summary>
        /// Only the connection is released, and a second call does nothing.
        /// </summary>
        protected virtual void Dispose(bool disposing)
        {
            if (!disposedValue)
            {
                if (disposing)
                {
                    _connection.Dispose();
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
