namespace MellaVan.Base.Extensions
{
    /// <summary>
    /// Object helpers used as extension methods: a checked cast and a null test.
    /// </summary>
    public static class ObjectExtensions
    {
        /// <summary>
        /// Casts to T; throws InvalidCastException when the object is not a T.
        /// </summary>
        public static T As<T>(this object obj)
        {
            return (T)obj;
        }

        public static bool IsNull(this object obj)
        {
            return obj == null;
        }
    }
}
