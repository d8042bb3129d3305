using System;

namespace CYDENOR.Common
{
    /// <summary>Marks a value that is never null (code-analysis hint only).</summary>
    [AttributeUsage(AttributeTargets.All, AllowMultiple = false, Inherited = true)]
    public sealed class NotNullAttribute : Attribute { }

    /// <summary>Marks a value that may be null (code-analysis hint only).</summary>
    [AttributeUsage(AttributeTargets.All, AllowMultiple = false, Inherited = true)]
    public sealed class CanBeNullAttribute : Attribute { }
}
