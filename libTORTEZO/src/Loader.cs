/*
 * Decodes DNA bundles from files or byte arrays, maps a DNA version number to its file name, and
 * fetches new DNA files and plain web pages over the network. Bytes always pass through
 * Signer.getDataFromSignedByteArray before the gzipped XML is read. A failure at either step
 * surfaces as an exception to the caller.
 */
using System;
using System.IO;
using System.Text;
using System.Security.Cryptography;
using System.IO.Compression;
using System.Xml.Serialization;
using System.Net;
using System.Net.Cache;

namespace libTORTEZO
{
    public class Loader
    {
        public static DNA getFromArrayOrRaiseException(byte[] data, string signaturekey)
        {
            using (Signer S = new Signer(signaturekey))
            {
                byte[] raw = S.getDataFromSignedByteArray(data);
                return DNA.fromGzippedXMLByteArray(raw);
            }
        }
        public static DNA getFromFile(string path, string signaturekey)
        {
            byte[] data = File.ReadAllBytes(path);
            return getFromArrayOrRaiseException(data, signaturekey);
        }
        /// <summary>
        /// Writes the version in base 4 with digits a, t, c, g, lowest digit first, then adds .dna:
        /// 5 gives tt.dna, 6 gives ct.dna and 0 gives a.dna.
        /// </summary>
        public static string getCurrentVersionFilename(int version)
        {
            StringBuilder sb = new StringBuilder();
            
            int k = version;
            int radix = "atcg".Length;
            while(true)
            {
                int d = k % radix;
                sb.Append("atcg"[d]);
                k = k / radix;
                if (k == 0)
                {
                    break;
                }
            }
            sb.Append(DNA.EXTENSION);
            return sb.ToString();
        }
        public static byte[] LoadFromNetBlockingOrException(string mask, int version, string signaturekey)
        {
            // Every * in mask is replaced by the version's file name.
            string update_address = mask.Replace("*", getCurrentVersionFilename(version));
            
            WebRequest WR = WebRequest.Create(update_address);
            WR.CachePolicy = new HttpRequestCachePolicy(HttpRequestCacheLevel.BypassCache);
            WebResponse WRS = WR.GetResponse();
            byte[] buffer = new byte[4096];
            byte[] data;
            using (Stream responseStream = WRS.GetResponseStream())
            {
                using (MemoryStream memoryStream = new MemoryStream())
                {
                    while (true)
                    {
                        int bytesRead = responseStream.Read(buffer, 0, buffer.Length);
                        if (bytesRead > 0)
                        {
                            memoryStream.Write(buffer, 0, bytesRead);
                        }
                        else
                        {
                            break;
                        }
                    }
                    data = memoryStream.ToArray();
                }
            }
            if (data == null)
            {
                return null;
            }
            // Responses under 100000 bytes, and bundles whose decoded Version differs from the
            // requested one, yield null; network and decoding errors propagate.
            if (data.Length < 100000)
            {
                return null;
            }
            DNA D = getFromArrayOrRaiseException(data, signaturekey);
            if (D.Version != version)
            {
                return null;
            }
            
            
            // The bytes are returned as received, not decoded, so they can be written to disk and
            // decoded again on the next load.
            return data;
        }

        public static string LoadWebPage(string address)
        {
            try
            {
                WebRequest WR = WebRequest.Create(address);
                WR.CachePolicy = new HttpRequestCachePolicy(HttpRequestCacheLevel.BypassCache);
                WebResponse WRS = WR.GetResponse();
                System.IO.Stream webStream = WRS.GetResponseStream();
                string page = null;
                using (StreamReader reader = new StreamReader(webStream))
                {
                    page = reader.ReadToEnd();
                }

                // Returns the page text with every script element removed, or null after logging
                // any failure. The lazy, single-line, case-insensitive match spans line breaks and
                // stops at the first closing tag.
                return System.Text.RegularExpressions.Regex.Replace(page, @"<script.*?</script>", "", System.Text.RegularExpressions.RegexOptions.IgnoreCase | System.Text.RegularExpressions.RegexOptions.Singleline);
            }
            catch (Exception E)
            {
                Diagnostics.Log.Write("loadpage", E.Message);
                return null;
            }
        }
    }
}
