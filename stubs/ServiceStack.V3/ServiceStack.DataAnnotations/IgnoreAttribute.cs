// Stands in for ServiceStack v3's ServiceStack.DataAnnotations.IgnoreAttribute (property that OrmLite does not store).
using System;

namespace ServiceStack.DataAnnotations
{
    [AttributeUsage(AttributeTargets.Property)]
    public class IgnoreAttribute : Attribute
    {
    }
}
