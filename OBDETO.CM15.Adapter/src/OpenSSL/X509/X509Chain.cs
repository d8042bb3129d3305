/*
 * Keeps certificates in an OpenSSL certificate stack. The stack can be filled from PEM text by
 * reading every X509_INFO entry and keeping those that carry a certificate. It can then be
 * searched by issuer and serial, or by subject.
 */
using System;
using System.Collections.Generic;
using OpenSSL.Core;

namespace OpenSSL.X509
{
    public class X509Chain : Core.Stack<X509Certificate>
    {
        public X509Chain()
        {
        }

        public X509Chain(BIO bio)
        {
            IntPtr infoStack = Native.ExpectNonNull(Native.PEM_X509_INFO_read_bio(bio.Handle, IntPtr.Zero, null, IntPtr.Zero));
            // The info stack wrapper is disposed at the end of the block, and each entry is
            // shifted off and disposed once its certificate has been added.
            using (var infos = new Core.Stack<X509CertificateInfo>(infoStack, true))
            {
                while (infos.Count > 0)
                {
                    using (X509CertificateInfo info = infos.Shift())
                    {
                        X509Certificate cert = info.Certificate;
                        if (cert != null) Add(cert);
                    }
                }
            }
        }

        public X509Chain(string pem)
            : this(new BIO(pem))
        {
        }

        public X509Certificate FindByIssuerAndSerial(X509Name issuer, int serial)
        {
            using (var asnSerial = new Asn1Integer(serial))
            {
                IntPtr found = Native.X509_find_by_issuer_and_serial(ptr, issuer.Handle, asnSerial.Handle);
                if (found == IntPtr.Zero) return null;
                // The pointer found still belongs to the chain, so AddRef takes an extra reference
                // for the returned wrapper. The search returns null when nothing matches.
                var cert = new X509Certificate(found, true);
                cert.AddRef();
                return cert;
            }
        }

        public X509Certificate FindBySubject(X509Name subject)
        {
            // This works like FindByIssuerAndSerial: it returns null on no match, and otherwise
            // returns a wrapper that holds its own added reference.
            IntPtr found = Native.X509_find_by_subject(ptr, subject.Handle);
            if (found == IntPtr.Zero) return null;
            var cert = new X509Certificate(found, true);
            cert.AddRef();
            return cert;
        }
    }
}
