/*
 * Holds a versioned bundle of script and stylesheet text and converts it to and from
 * gzip-compressed XML bytes. Loader decodes stored and downloaded DNA through
 * fromGzippedXMLByteArray.
 */
using System;
using System.IO;
using System.Security.Cryptography;
using System.IO.Compression;
using System.Xml.Serialization;

namespace libTORTEZO
{
    [Serializable()]
    public class DNA
    {
        public const string EXTENSION = ".dna";
        public int Version;
        public string Js;
        public string CSS;
        

        public byte[] toGzippedXMLByteArray()
        {
            using (var ms = new MemoryStream())
            {
                // The gzip stream is closed before ToArray so that its buffered data and trailer
                // are in the memory stream.
                using (var gz = new GZipStream(ms, CompressionMode.Compress))
                {
                    XmlSerializer x = new XmlSerializer(typeof(DNA));
                    x.Serialize(gz, this);
                }
                return ms.ToArray();
            }
        }
        public static DNA fromGzippedXMLByteArray(byte[] arr)
        {
            using (var ms = new MemoryStream(arr))
            {
                using (var gz = new GZipStream(ms, CompressionMode.Decompress))
                {
                    XmlSerializer x = new XmlSerializer(typeof(DNA));
                    return x.Deserialize(gz) as DNA;
                }
            }
        }
    }
}
