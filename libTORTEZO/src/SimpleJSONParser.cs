/*
 * Pulls single scalar values out of JSON text by plain text search rather than by parsing, and
 * converts packed dates for display.
 */
using System;
using System.Text;
using System.Windows.Forms;

namespace libTORTEZO
{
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
        /// <summary>
        /// Finds the first occurrence of urn anywhere in the text, moves to the next colon, skips
        /// whitespace, and reads a quoted string or a run of number characters. Anything else, such
        /// as true, null or an object, gives fallback. For example, with urn
        /// indicator-class:proband:name on {"indicator-class:proband:name": "Ann"}, the scan starts
        /// after the key, passes the closing quote to reach the colon, and returns Ann.
        /// </summary>
        public string getSimpleValueOf(string urn, string fallback=null)
        {
            int k = _json.IndexOf(urn);
            if (k < 0)
            {
                return fallback;
            }
            int s = k + urn.Length;
            while (s < _json.Length && (_json[s] != ':'))
            {
                s += 1;
            }
            if (s >= _json.Length || _json[s] != ':')
            {
                return fallback;
            }
            s += 1;
            while (s < _json.Length && _json[s] <= ' ')
            {
                s++;
            }
            if (s >= _json.Length)
            {
                return fallback;
            }
            StringBuilder B = new StringBuilder();
            if (_json[s] == '"' || _json[s]=='\'')
            {
                Char delim = _json[s];
                int o = s + 1;
                while (o < _json.Length && _json[o] != delim)
                {
                    // A backslash makes the next character literal, so \" keeps a quote and \n
                    // yields n; an unclosed string returns whatever was read.
                    if (_json[o] == '\\' && o + 1 < _json.Length)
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
                while(o < _json.Length && _isdigitchar(_json[o]))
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
            // Expects exactly eight characters in YYYYMMDD form. Month and day lose their leading
            // zeros, so 19850307 with . gives 7.3.1985, and a non-digit month or day makes
            // int.Parse throw.
            if (packed == null || packed.Length != 8)
            {
                return null;
            }
            string Y = packed.Substring(0, 4);
            int M = int.Parse(packed.Substring(4, 2));
            int D = int.Parse(packed.Substring(6, 2));
            return D.ToString() + separator + M.ToString() + separator + Y;
        }
    }
}
