/*
 * Wraps a native OpenSSL EC_GROUP handle, built either from a method or from a curve's NID, and
 * frees it with EC_GROUP_free in OnDispose. Degree is the field size in bits as reported by
 * OpenSSL.
 */
using OpenSSL.Core;

namespace OpenSSL.Crypto.EC
{
    public class Group : Core.Base
    {
        internal Group(nint ptr, bool owner)
            : base(ptr, owner)
        {
        }

        public Group(Method method)
            : base(Native.ExpectNonNull(Native.EC_GROUP_new(method.Handle)), true)
        {
        }

        public static Group FromCurveName(Asn1Object obj)
        {
            nint ptr = Native.ExpectNonNull(Native.EC_GROUP_new_by_curve_name(obj.NID));
            return new Group(ptr, true);
        }

        public int Degree
        {
            get
            {
                return Native.EC_GROUP_get_degree(ptr);
            }
        }

        public Method Method
        {
            get
            {
                // The returned Method is created with owner false, because the pointer belongs to
                // the group.
                return new Method(Native.EC_GROUP_method_of(ptr), false);
            }
        }

        protected override void OnDispose()
        {
            Native.EC_GROUP_free(ptr);
        }
    }
}
