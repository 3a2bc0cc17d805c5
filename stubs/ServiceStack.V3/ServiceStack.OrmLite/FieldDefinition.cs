// Part of the stand-in for ServiceStack v3's OrmLite: one mapped column of a POCO.
using System.Reflection;

namespace ServiceStack.OrmLite
{
    internal sealed class FieldDefinition
    {
        public PropertyInfo Property { get; set; }

        public string ColumnName { get; set; }

        public bool IsPrimaryKey { get; set; }

        public bool IsAutoIncrement { get; set; }

        public string QuotedColumnName
        {
            get { return OrmLiteUtils.Quote(ColumnName); }
        }

        public void SetFromDb(object obj, object dbValue)
        {
            Property.SetValue(obj, OrmLiteUtils.ConvertTo(dbValue, Property.PropertyType), null);
        }
    }
}
