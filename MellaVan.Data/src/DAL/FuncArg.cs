/*
 * Models one node of a function's expression tree: a standard function, a call to a user function,
 * a constant or a structure member, with child arguments linked by ParentId and ordered by
 * Position. ToString walks the tree recursively, writing the four arithmetic standard functions
 * infix with their operator, other standard functions as name(args), and member names qualified by
 * structure alias. Serialize and Deserialize handle the column fields in one fixed order;
 * UserFunc, Member and ChildArgs are not serialized, are set internally and are what ToString
 * reads.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Text;
using System.ComponentModel.DataAnnotations;
using System.Data.Linq.Mapping;
using System.Data.Linq;
using System.Xml.Serialization;
using System.Globalization;
using System.ComponentModel;
using System.IO;
using CYDENOR.Common;

namespace MellaVan.Data.DAL
{
    [Table]
    public class FuncArg : IIdObj, IBinarySerializable
    {
        [Column()]
        public int Id { get; set; }
        [Column()]
        public int FuncId { get; set; }
        [Column(CanBeNull = true)]
        public int? ParentId { get; set; }
        [Column()]
        public int Position { get; set; }

        [Column(Name = "TypeId")]
        public eFuncArgType Type { get; set; }
        [Column(Name = "StdFuncId", CanBeNull = true)]
        public eStdFunc? StdFunc { get; set; }

        [Column(CanBeNull = true)]
        public int? UserFuncId { get; set; }
        [Column(CanBeNull = true)]
        public int? StructMemberId { get; set; }
        [Column(CanBeNull=true), StringLength(100)]
        public string ConstVal { get; set; }

        [XmlIgnore]
        public Func UserFunc { get; internal set; }

        [XmlIgnore]
        public StructMember Member { get; internal set; }

        [XmlIgnore]
        public double ConstValAsDouble
        {
            // Parses with the invariant culture, so "1.5" reads the same on every machine; throws
            // if ConstVal is null or not a number.
            get { return Double.Parse(this.ConstVal, CultureInfo.InvariantCulture); }
            set { this.ConstVal = value.ToString(CultureInfo.InvariantCulture); }
        }

        [XmlIgnore]
        public int ConstValAsInt
        {
            // Unlike ConstValAsDouble, no culture is given here, so the current culture's number
            // format applies.
            get { return Int32.Parse(this.ConstVal); }
            set { this.ConstVal = value.ToString(); }
        }

        [XmlIgnore, TypeConverter(typeof(ListConverter))]
        public FuncArg[] ChildArgs { get; internal set; }

        public int GetRecordObjVer()
        {
            return 1;
        }
        public void Serialize(BinaryWriter writer, Boolean full)
        {
            writer.Write(Id);
            writer.Write(FuncId);
            // Nullable values and enums go through BinarySerializerHelper; Deserialize must read
            // each field with the matching reader in exactly this order.
            BinarySerializerHelper.WriteNullable(writer, ParentId);
            writer.Write(Position);
            BinarySerializerHelper.WriteEnum(writer, Type);
            BinarySerializerHelper.WriteNullableEnum(writer, StdFunc);
            BinarySerializerHelper.WriteNullable(writer, UserFuncId);
            BinarySerializerHelper.WriteNullable(writer, StructMemberId);
            BinarySerializerHelper.WriteNullable(writer, ConstVal);
        }
        public void Deserialize(BinaryReader reader, int recVer, Boolean full)
        {
            Id = reader.ReadInt32();
            FuncId = reader.ReadInt32();
            ParentId = BinarySerializerHelper.ReadNullableInt32(reader);
            Position = reader.ReadInt32();
            Type = BinarySerializerHelper.ReadEnum<eFuncArgType>(reader);
            StdFunc = BinarySerializerHelper.ReadNullableEnum<eStdFunc>(reader);
            UserFuncId = BinarySerializerHelper.ReadNullableInt32(reader);
            StructMemberId = BinarySerializerHelper.ReadNullableInt32(reader);
            ConstVal = BinarySerializerHelper.ReadNullableString(reader);
        }

        private String GetMemberName(IEnumerable<StructType> structs, StructMember @for)
        {
            // Designation is used when it is not empty, otherwise Alias; Member must be set or
            // this throws.
            string mname = "";
            if (Helper.IsNotEmpty(this.Member.Designation))
                mname = this.Member.Designation;
            else mname = this.Member.Alias;
            if (structs != null)
            {
                var str0 = structs.FirstOrDefault(o => o.Id == this.Member.StructId);
                if (str0 != null)
                {
                    // The structure alias is dropped only when the member belongs to the same
                    // structure as @for; e.g. member "X" of structure "S" renders as "S.X" unless
                    // @for is also in S.
                    if (@for != null)
                        if (str0.Id == @for.StructId)
                            return mname;
                    return Helper.Fill("{0}.{1}", str0.Alias, mname);
                }
            }
            return mname;
        }

        internal static string ArgsToString(FuncArg[] args, String delim, IEnumerable<StructType> structs, StructMember @for, bool parenthesesIfNeeded)
        {
            StringBuilder sb = new StringBuilder();
            int i = 0;
            // Parentheses wrap the result only when there are two or more arguments and the caller
            // asks for them, so a single argument renders bare.
            if (args.Length > 1)
                if (parenthesesIfNeeded)
                    sb.Append('(');
            foreach (var fa in args)
            {
                var s = fa.ToString(structs, @for);
                // An argument that renders as an empty string adds neither text nor a delimiter
                // after it.
                if (!Helper.IsEmpty(s))
                {
                    sb.Append(s);
                    if (i < args.Length - 1)
                        sb.Append(delim);
                }
                i++;
            }
            if (args.Length > 1)
                if (parenthesesIfNeeded)
                    sb.Append(')');
            return sb.ToString();
        }
        public String ToString(IEnumerable<StructType> structs, StructMember @for)
        {
            if (this.Type == eFuncArgType.StdFunc)
            {
                String delim = null;
                // StdFunc must have a value whenever Type is StdFunc, otherwise .Value throws.
                switch (this.StdFunc.Value)
                {
                    case eStdFunc.sum: delim = " + "; break;
                    case eStdFunc.subtract: delim = " - "; break;
                    case eStdFunc.multiply: delim = " * "; break;
                    case eStdFunc.divide: delim = " / "; break;
                }
                // A function without an operator renders as name(a, b) with no outer parentheses;
                // the four operators render infix in parentheses, e.g. sum over constants 1 and 2
                // gives "(1 + 2)".
                if (delim == null)
                {
                    return Helper.Fill("{0}({1})",this.StdFunc, ArgsToString(this.ChildArgs, ", ", structs, @for, false));
                }
                return ArgsToString(this.ChildArgs, delim, structs, @for, true);
            }
            else
                if (this.Type == eFuncArgType.UserFunc)
                {
                    // A user function renders its body through Func.BodyToString, which recurses
                    // into its own arguments.
                    return UserFunc.BodyToString(structs, @for);
                }
                else
                    if (this.Type == eFuncArgType.Const)
                    {
                        return ConstVal;
                    }
                    else
                        if (this.Type == eFuncArgType.Member)
                        {
                            return GetMemberName(structs, @for);
                        }
            // Reached for any Type other than the four handled above.
            throw new Exception(Helper.Fill("Unsupported function argument type '{0}'", Type));
        }
        public override string ToString()
        {
            return ToString(null, null);
        }
    }
}
