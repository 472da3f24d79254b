/*
 * Signs byte arrays with RSA over SHA-256 and checks them on the way back. The signed form is the
 * signature, KEYSIZE/8 bytes long, followed by the original bytes. createSignedByteArray builds
 * that layout and getDataFromSignedByteArray splits it by the same length, verifies it and returns
 * the payload. The key is either freshly generated or loaded from an XML string, and the key
 * properties export it in the same format.
 */
using System;
using System.Linq;
using System.Security.Cryptography;
using System.IO;

namespace libTORTEZO
{
    public class Signer : IDisposable
    {
        public static int KEYSIZE = 2048;
        private RSACryptoServiceProvider _RSA = null;

        /// <summary>
        /// Without a key string the generated pair is kept; with one, FromXmlString replaces it, so
        /// a public-only string gives an instance that can verify but not sign.
        /// </summary>
        public Signer(string asymmetrickey = null)
        {
            _RSA = new RSACryptoServiceProvider(Signer.KEYSIZE);
            if (asymmetrickey != null)
            {
                _RSA.FromXmlString(asymmetrickey);
            }
        }

        public string PublicRSAKey
        {
            get { return _RSA.ToXmlString(false); }
        }

        public string PrivateRSAKey
        {
            get { return _RSA.ToXmlString(true); }
        }

        public byte[] createSignedByteArray(byte[] dna)
        {

            byte[] signature = _RSA.SignData(dna, new SHA256Managed());
            // With KEYSIZE 2048 the signature must be 256 bytes; an imported key of another size
            // fails here.
            if (signature.Length != KEYSIZE / 8)
            {
                throw new Exception("Internal problem - signature not " + KEYSIZE + " bits long");
            }
            using (var res = new MemoryStream())
            {
                res.Write(signature, 0, signature.Length);
                res.Write(dna, 0, dna.Length);
                return res.ToArray();
            }


        }


        public byte[] getDataFromSignedByteArray(byte[] data)
        {
            using (MemoryStream mm = new MemoryStream(data))
            {
                // The payload is everything after the signature, e.g. 300 bytes in gives 44 bytes
                // of data; input shorter than the signature makes this negative and the allocation
                // below throws.
                int resSize = (int)(mm.Length - KEYSIZE / 8);
                // Read the signature, then the data block that follows it
                byte[] signature = new byte[KEYSIZE / 8];
                mm.Read(signature, 0, KEYSIZE / 8);

                byte[] dataBlock = new byte[resSize];
                mm.Read(dataBlock, 0, resSize);

                // A failed check falls through to the exception after the stream is closed.
                if (_RSA.VerifyData(dataBlock, new SHA256Managed(), signature))
                {
                    return dataBlock;
                }
            }

            throw new Exception("The signature can not be verified");
        }

        #region IDisposable Support
        private bool disposedValue = false; // To detect redundant calls

        protected virtual void Dispose(bool disposing)
        {
            // The flag makes repeat calls do nothing, and disposing false skips releasing _RSA.
            if (!disposedValue)
            {
                if (disposing)
                {
                    _RSA.Dispose();
                }

                disposedValue = true;
            }
        }

        // This code added to correctly implement the disposable pattern.
        public void Dispose()
        {
            // Do not change this code. Put cleanup code in Dispose(bool disposing) above.
            Dispose(true);
        }
        #endregion
    }
}
