// Stands in for ServiceStack v3's ServiceStack.DataAnnotations.AliasAttribute (table or column name for OrmLite).
using System;

namespace ServiceStack.DataAnnotations
{
    [AttributeUsage(AttributeTargets.Class | AttributeTargets.Property)]
    public class AliasAttribute : Attribute
    {
        public AliasAttribute(string name)
        {
            Name = name;
        }

        public string Name { get; set; }
    }
}
