/*
 * Maps one editor row whose nullable id columns point at the editor kinds and an optional
 * hardcoded expression. The loaded editor objects are attached separately through their own
 * properties. GetDefaultValue and ToString look at those objects, not at the ids, and both use the
 * same order: combo, numeric, text, check, date-time, time span. Clone copies the ids and
 * deep-copies each loaded object. The binary form holds only the ids.
 */
using System;
using System.Xml.Serialization;
using CYDENOR.Common;
using System.ComponentModel;
using System.Data.Linq.Mapping;
using System.Collections.Generic;
using System.IO;

namespace MellaVan.Data.DAL
{
    /// <summary>
    /// Table entity linking a record to at most one kind of value editor, plus an optional
    /// hardcoded expression.
    /// </summary>
    [Table]
    public class Editor : IIdObj, IBinarySerializable
    {
        [Column()]
        public int Id { get; set; }
        /// <summary>
        /// A null id means the row has no editor of that kind; nothing here stops several ids from
        /// being set at once.
        /// </summary>
        [Column(CanBeNull = true)]
        public int? ComboEditId { get; set; }
        [Column(CanBeNull = true)]
        public int? NumericEditId { get; set; }
        [Column(CanBeNull = true)]
        public int? TextEditId { get; set; }
        [Column(CanBeNull = true)]
        public int? CheckEditId { get; set; }
        [Column(CanBeNull = true)]
        public int? DateTimeEditId { get; set; }
        [Column(CanBeNull = true)]
        public int? TimeSpanEditId { get; set; }
        [Column(CanBeNull = true)]
        public int? HardcodeExprId { get; set; }

        /// <summary>
        /// These objects are left out of XML and are not written by Serialize, so they are empty
        /// after Deserialize unless something else assigns them.
        /// </summary>
        [XmlIgnore, TypeConverter(typeof(ExpandableObjectConverter))]
        public ComboEdit ComboboxEditor { get; set; }
        [XmlIgnore, TypeConverter(typeof(ExpandableObjectConverter))]
        public NumericEdit NumericEditor { get; set; }
        [XmlIgnore, TypeConverter(typeof(ExpandableObjectConverter))]
        public TextEdit TextEditor { get; set; }
        [XmlIgnore, TypeConverter(typeof(ExpandableObjectConverter))]
        public CheckEdit CheckEditor { get; set; }
        [XmlIgnore, TypeConverter(typeof(ExpandableObjectConverter))]
        public DateTimeEdit DateTimeEditor { get; set; }
        [XmlIgnore, TypeConverter(typeof(ExpandableObjectConverter))]
        public TimeSpanEdit TimeSpanEditor { get; set; }
        [XmlIgnore, TypeConverter(typeof(ExpandableObjectConverter))]
        public HardcodeExpr HardcodeExpression { get; set; }

        /// <summary>
        /// The first non-null editor in this fixed order supplies the default; a hardcoded
        /// expression gives none.
        /// </summary>
        public object GetDefaultValue()
        {
            // The first loaded editor decides the result even when its default is null. For
            // example, a combo editor with no item flagged IsDefault returns null, and a numeric
            // editor that is also loaded is never asked.
            if (this.ComboboxEditor != null)
                return this.ComboboxEditor.DefaultVal;
            if (this.NumericEditor != null)
                return this.NumericEditor.DefaultVal;
            if (this.TextEditor != null)
                return this.TextEditor.DefaultVal;
            if (this.CheckEditor != null)
                return this.CheckEditor.DefaultVal;
            if (this.DateTimeEditor != null)
                return this.DateTimeEditor.DefaultVal;
            if (this.TimeSpanEditor != null)
                return this.TimeSpanEditor.DefaultVal;
            // Reached when no editor object is loaded, including a row that only has a hardcoded
            // expression, or ids set whose objects were never assigned.
            return null;
        }

        /// <summary>
        /// Only the numeric editor takes the struct context; the others print their plain text
        /// form.
        /// </summary>
        public String ToString(IEnumerable<StructType> structs, StructMember @for)
        {
            // Stays empty when no editor is loaded, so the result is then either the
            // hardcoded-expression prefix alone or the type name.
            String s = "";
            if (this.ComboboxEditor != null)
                s = this.ComboboxEditor.ToString();
            else if (this.NumericEditor != null)
                s = this.NumericEditor.ToString(structs, @for);
            else if (this.TextEditor != null)
                s = this.TextEditor.ToString();
            else if (this.CheckEditor != null)
                s = this.CheckEditor.ToString();
            else if (this.DateTimeEditor != null)
                s = this.DateTimeEditor.ToString();
            else if (this.TimeSpanEditor != null)
                s = this.TimeSpanEditor.ToString();

            // The hardcoded expression is prefixed to whatever editor text was built, even if that
            // text is empty.
            if (this.HardcodeExpression != null)
                s = Helper.Fill("C#[{0}] {1}", this.HardcodeExpression, s);

            // An expression with no editor text still counts as text here, for example "C#[expr] "
            // with its trailing space.
            if (!Helper.IsEmpty(s))
                return s;
            // Falls back to the type name when nothing produced text.
            return base.ToString();
        }

        public override string ToString()
        {
            // With no structs and no member, the numeric editor gets no struct context for its
            // text.
            return ToString(null, null);
        }

        public Editor Clone()
        {
            // Shallow copy first keeps all the Id columns, then each loaded editor is replaced by
            // its own clone.
            Editor ret = (Editor)this.MemberwiseClone();
            // Each kind is cloned only when loaded; a null object stays null in the copy, while
            // its id is still carried over by the shallow copy.
            if (this.ComboboxEditor != null)
                ret.ComboboxEditor = this.ComboboxEditor.Clone();
            if (this.NumericEditor != null)
                ret.NumericEditor = this.NumericEditor.Clone();
            if (this.TextEditor != null)
                ret.TextEditor = this.TextEditor.Clone();
            if (this.CheckEditor != null)
                ret.CheckEditor = this.CheckEditor.Clone();
            if (this.DateTimeEditor != null)
                ret.DateTimeEditor = this.DateTimeEditor.Clone();
            if (this.TimeSpanEditor != null)
                ret.TimeSpanEditor = this.TimeSpanEditor.Clone();
            if (this.HardcodeExpression != null)
                ret.HardcodeExpression = this.HardcodeExpression.Clone();
            return ret;
        }

        #region IBinarySerializable
        /// <summary>
        /// Seven nullable ids follow Id; the order must stay in step with Deserialize.
        /// </summary>
        public void Serialize(BinaryWriter writer, Boolean full)
        {
            // Id is always present and written as a plain Int32. The seven nullable ids use the
            // helper that ReadNullableInt32 undoes in Deserialize.
            writer.Write(Id);
            BinarySerializerHelper.WriteNullable(writer, ComboEditId);
            BinarySerializerHelper.WriteNullable(writer, NumericEditId);
            BinarySerializerHelper.WriteNullable(writer, TextEditId);
            BinarySerializerHelper.WriteNullable(writer, CheckEditId);
            BinarySerializerHelper.WriteNullable(writer, DateTimeEditId);
            BinarySerializerHelper.WriteNullable(writer, TimeSpanEditId);
            BinarySerializerHelper.WriteNullable(writer, HardcodeExprId);
        }
        public void Deserialize(BinaryReader reader, int recVer, Boolean full)
        {
            // recVer and full are not consulted, so every stream is read with the single layout
            // written by Serialize.
            Id = reader.ReadInt32();
            ComboEditId = BinarySerializerHelper.ReadNullableInt32(reader);
            NumericEditId = BinarySerializerHelper.ReadNullableInt32(reader);
            TextEditId = BinarySerializerHelper.ReadNullableInt32(reader);
            CheckEditId = BinarySerializerHelper.ReadNullableInt32(reader);
            DateTimeEditId = BinarySerializerHelper.ReadNullableInt32(reader);
            TimeSpanEditId = BinarySerializerHelper.ReadNullableInt32(reader);
            HardcodeExprId = BinarySerializerHelper.ReadNullableInt32(reader);
        }

        int IBinarySerializable.GetRecordObjVer()
        {
            // Deserialize has no branch on the version, so a change to the field layout needs
            // matching read logic there as well as a new number here.
            return 1;
        }
        #endregion
    }
}
