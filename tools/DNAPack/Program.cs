using System;
using System.IO;
using libTORTEZO;

namespace DNAPack
{
    /// <summary>
    /// Packs a version, a script, a style and a private key into a signed package:
    /// DNAPack.exe version app.js app.css private.key.xml output.dna
    /// </summary>
    class Program
    {
        static int Main(string[] args)
        {
            if (args.Length != 5)
            {
                Console.Error.WriteLine("usage: DNAPack.exe version app.js app.css private.key.xml output.dna");
                return 2;
            }
            DNA D = new DNA();
            D.Version = int.Parse(args[0]);
            D.Js = File.ReadAllText(args[1]);
            D.CSS = File.ReadAllText(args[2]);
            using (Signer S = new Signer(File.ReadAllText(args[3])))
            {
                File.WriteAllBytes(args[4], S.createSignedByteArray(D.toGzippedXMLByteArray()));
            }
            return 0;
        }
    }
}
