using System;
using System.Reflection;

namespace OBDETO.RC5.Enums
{
    /// <summary>
    /// Custom attribute class for enums of RC5OpsApp.
    /// Refers to the versioned enum type that this enum follows.
    /// </summary>
    [AttributeUsage(AttributeTargets.Enum, Inherited = true)]
    public class EnumLastVersion : Attribute
    {
        /// <summary>
        /// Provide the specific older enum type that the container type derives from.
        /// </summary>
        /// <param name="previousEnum">The older enum type.</param>
        public EnumLastVersion(Type previousEnum)
        {
            // A null type stored here makes For return null when the link is followed.
            _previousEnumType = previousEnum;
        }

        /// <summary>
        /// Returns the <see cref="EnumVersion"/> attribute of the <see cref="Type"/> provided.
        /// </summary>
        public static EnumVersion For(Type t)
        {
            // Null ends the lookup with null rather than a placeholder. This is how an empty link
            // is reported.
            if (t != null)
            {
                // A direct EnumVersion wins over an EnumLastVersion link on the same type.
                if (Attribute.GetCustomAttribute(t, typeof(EnumVersion)) is EnumVersion attribute)
                    return attribute;
                // Follows the link recursively until it reaches a type with EnumVersion or neither
                // attribute. The chain of links must end, or the recursion never returns.
                if (Attribute.GetCustomAttribute(t, typeof(EnumLastVersion)) is EnumLastVersion attribute2)
                    return For(attribute2._previousEnumType);
            }
            else
            {
                return null;
            }
            
            // Reached only for a non-null type carrying neither attribute. It gets the same
            // "UNKNOWN" placeholder as EnumVersion.For.
            var vers       = "UNKNOWN";
            var typeName   = t.Name;
            var name       = t.Name;
            return new EnumVersion(typeName, name, vers, string.Empty, string.Empty);
        }

        readonly Type _previousEnumType;
    }
}
