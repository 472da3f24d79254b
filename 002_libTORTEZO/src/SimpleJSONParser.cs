using System;
using System.Text;
using System.Windows.Forms;

namespace libTORTEZO
{
    /// <summary>
    /// Finds a value by searching for the key text anywhere in the string, with no JSON structure
    /// awareness; the first occurrence wins.
    /// </summary>
    public class SimpleJSONParser
    {
        string _json;
        public SimpleJSONParser(string data)
        {
            _json = data;
        }
        private bool _isdigitchar(char c)
        {
            return char.IsDigit(c) || c =='.' || c == 'e' || c == 'E' || c=='+' || c=='-';
        }
        public string getSimpleValueOf(string urn, string fallback=null)
        {
            int k = _json.IndexOf(urn);
            if (k < 0)
            {
                return fallback;
            }
            int s = k + urn.Length;
            // The index is read before the bound check, so a key at the very end of the text
            // throws IndexOutOfRangeException.
            while ((_json[s] != ':') && s < _json.Length)
            {
                s += 1;
            }
            if (_json[s] != ':')
            {
                return fallback;
            }
            s += 1;
            while (_json[s] <= ' ' && s < _json.Length)
            {
                s++;
            }
            StringBuilder B = new StringBuilder();
            if (_json[s] == '"' || _json[s]=='\'')
            {
                Char delim = _json[s];
                int o = s + 1;
                while (_json[o] != delim && o < _json.Length)
                {
                    // A backslash makes the next character literal, e.g. \" keeps the quote;
                    // sequences like \n become the letter n.
                    if (_json[o] == '\\')
                    {
                        o++;
                    }
                    B.Append(_json[o]);
                    o++;
                }
                
            }
            else if(_isdigitchar(_json[s]))
            {
                int o = s;
                while(_isdigitchar(_json[o]) && o < _json.Length)
                {
                    B.Append(_json[o]);
                    o++;
                }
            }
            else
            {
                return fallback;
            }

            return B.ToString();
        }

        public static string UnpackDateToDMY(string packed, string separator)
        {
            // Expects exactly YYYYMMDD; any other length gives null, and non-digit month or day
            // throws.
            if (packed == null || packed.Length != 8)
            {
                return null;
            }
            string Y = packed.Substring(0, 4);
            int M = int.Parse(packed.Substring(4, 2));
            int D = int.Parse(packed.Substring(6, 2));
            // Day and month lose leading zeros while the year stays as text, e.g. "19990704" with
            // "." gives "4.7.1999".
            return D.ToString() + separator + M.ToString() + separator + Y.ToString();
        }
    }
}
