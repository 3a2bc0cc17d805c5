// Stands in for ServiceStack v3's ServiceStack.DataAnnotations.AutoIncrementAttribute (key given by the database on insert).
using System;

namespace ServiceStack.DataAnnotations
{
    [AttributeUsage(AttributeTargets.Property)]
    public class AutoIncrementAttribute : Attribute
    {
    }
}
