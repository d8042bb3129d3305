/*
 * Builds a managed List of certificates, either from PEM read through a BIO, keeping each info
 * entry that has a certificate, or from a DER byte array that holds certificates one after
 * another.
 */
using System;
using System.Collections.Generic;
using OpenSSL.Core;

namespace OpenSSL.X509
{
    public class X509List : List<X509Certificate>
    {
        public X509List()
        {
        }

        public X509List(BIO bio)
        {
            IntPtr infoStack = Native.ExpectNonNull(Native.PEM_X509_INFO_read_bio(bio.Handle, IntPtr.Zero, null, IntPtr.Zero));
            using (var infos = new Core.Stack<X509CertificateInfo>(infoStack, true))
            {
                while (infos.Count > 0)
                {
                    using (X509CertificateInfo info = infos.Shift())
                    {
                        // Certificate is read twice here: once for the null check and once for the
                        // add.
                        if (info.Certificate != null) Add(info.Certificate);
                    }
                }
            }
        }

        public X509List(string pem)
            : this(new BIO(pem))
        {
        }

        public X509List(byte[] der)
        {
            var bio = new BIO(der);
            // Each FromDER call advances NumberRead, and the loop stops once every byte of der has
            // been consumed, so an empty array gives an empty list.
            while (bio.NumberRead < der.Length)
            {
                X509Certificate cert = X509Certificate.FromDER(bio);
                Add(cert);
            }
        }
    }
}
