// Stands in for ServiceStack v3's ServiceStack.DataAnnotations.StringLengthAttribute (column text length; MaxText = no limit).
using System;

namespace ServiceStack.DataAnnotations
{
    [AttributeUsage(AttributeTargets.Property)]
    public class StringLengthAttribute : Attribute
    {
        public const int MaxText = int.MaxValue;

        public StringLengthAttribute(int maximumLength)
        {
            MaximumLength = maximumLength;
        }

        public int MaximumLength { get; set; }
    }
}
