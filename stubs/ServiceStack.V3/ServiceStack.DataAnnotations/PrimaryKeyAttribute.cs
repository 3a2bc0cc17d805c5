// Stands in for ServiceStack v3's ServiceStack.DataAnnotations.PrimaryKeyAttribute (OrmLite key column).
using System;

namespace ServiceStack.DataAnnotations
{
    [AttributeUsage(AttributeTargets.Property)]
    public class PrimaryKeyAttribute : Attribute
    {
    }
}
