using System;

namespace OBDETO.CM15.Structs
{
    /// <summary>
    /// Tags a struct field or property with its data set (DS) and data point (DP) numbers, its
    /// value type and the first object version that carries it.
    /// </summary>
    [AttributeUsage(AttributeTargets.Field | AttributeTargets.Property, AllowMultiple = true)]
    public class DataPointAttribute : Attribute
    {
        int fDS;
        int fDP;
        eVT fVT;
        int fVerMin;
        int fArrLen;
        string fDesc;
        Type fMemberType;

        public DataPointAttribute(int ds, int dp, eVT vt, int verMin)
        {
            fDS = ds;
            fDP = dp;
            fVT = vt;
            fVerMin = verMin;
        }

        public int DS { get { return fDS; } }
        public int DP { get { return fDP; } }
        public eVT VT { get { return fVT; } set { fVT = value; } }
        /// <summary>
        /// First object version of the struct that holds this data point.
        /// </summary>
        public int VerMin { get { return fVerMin; } }
        /// <summary>
        /// Element count of an array member (0 or 1 for a scalar).
        /// </summary>
        public int ArrLen { get { return fArrLen; } set { fArrLen = value; } }
        public string Desc { get { return fDesc; } set { fDesc = value; } }

        /// <summary>
        /// The CLR type of the tagged member, set by whoever reads the attribute off the member.
        /// </summary>
        public Type MemberType { get { return fMemberType; } }
        public string MemberTypeName { get { return fMemberType == null ? null : fMemberType.Name; } }

        public void SetMemberType(Type type)
        {
            fMemberType = type;
        }

        public string UniqueKey { get { return CreateUniqueKey(fDS, fDP); } }

        public static string CreateUniqueKey(int ds, int dp)
        {
            return string.Format("{0}.{1}", ds, dp);
        }

        public override string ToString()
        {
            return string.Format("{0}.{1} {2} v{3}", fDS, fDP, fVT, fVerMin);
        }
    }
}
