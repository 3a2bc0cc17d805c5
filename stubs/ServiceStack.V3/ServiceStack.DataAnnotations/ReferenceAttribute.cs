// Stands in for ServiceStack's ServiceStack.DataAnnotations.ReferenceAttribute (related object kept in its own table, not a column).
using System;

namespace ServiceStack.DataAnnotations
{
    [AttributeUsage(AttributeTargets.Property)]
    public class ReferenceAttribute : Attribute
    {
    }
}
