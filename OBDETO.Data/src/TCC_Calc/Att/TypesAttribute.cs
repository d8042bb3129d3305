/*
 * Attribute that carries a type string. GetAttribute returns the first element of an attribute
 * array as a TypesAttribute, or null for an empty array.
 */
using System;
using System.Runtime.CompilerServices;

namespace OBDETO.Data.TCC_Calc.Att
{
    internal class TypesAttribute : Attribute
    {
        #region ======================================== Constructors ========================================

        private string _type = null;

        public TypesAttribute(string type)
            : base()
        {
            this._type = type;
        }

        #endregion

        public string Type
        {
            get
            {
                return _type;
            }
        }

        /// <summary>
        /// The loop returns on its first element, so the last line runs only for an empty array.
        /// </summary>
        public static TypesAttribute GetAttribute(object[] objs)
        {
            foreach (TypesAttribute attribute in objs)
                return attribute;

            return (objs.Length > 0) ? objs[0] as TypesAttribute : null;
        }
    }
}
