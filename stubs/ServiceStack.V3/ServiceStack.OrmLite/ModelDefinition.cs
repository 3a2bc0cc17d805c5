// Part of the stand-in for ServiceStack v3's OrmLite: maps a POCO type to its table (class name or [Alias]) and
// columns (public read/write properties by name or [Alias], without [Ignore] and [Reference]); key is [PrimaryKey], else Id, else the first column.
using System;
using System.Collections.Concurrent;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;
using ServiceStack.DataAnnotations;

namespace ServiceStack.OrmLite
{
    /// <summary>
    /// Internal and read-only here, and reached only through For, whereas OrmLite's own
    /// ModelDefinition is a public class whose properties can be set.
    /// </summary>
    internal sealed class ModelDefinition
    {
        private static readonly ConcurrentDictionary<Type, ModelDefinition> Cache = new ConcurrentDictionary<Type, ModelDefinition>();

        private ModelDefinition(Type modelType)
        {
            var alias = (AliasAttribute)modelType.GetCustomAttributes(typeof(AliasAttribute), true).FirstOrDefault();
            TableName = alias != null ? alias.Name : modelType.Name;
            Fields = modelType.GetProperties(BindingFlags.Public | BindingFlags.Instance)
                .Where(p => p.CanRead && p.GetSetMethod(true) != null && p.GetIndexParameters().Length == 0)
                .Where(p => !p.IsDefined(typeof(IgnoreAttribute), true) && !p.IsDefined(typeof(ReferenceAttribute), true))
                .GroupBy(p => p.Name)
                .Select(g => g.First(p => g.All(o => o.DeclaringType.IsAssignableFrom(p.DeclaringType))))
                .Select(p => new FieldDefinition
                {
                    Property = p,
                    ColumnName = p.IsDefined(typeof(AliasAttribute), true) ? ((AliasAttribute)p.GetCustomAttributes(typeof(AliasAttribute), true)[0]).Name : p.Name,
                    IsPrimaryKey = p.IsDefined(typeof(PrimaryKeyAttribute), true),
                    IsAutoIncrement = p.IsDefined(typeof(AutoIncrementAttribute), true)
                })
                .ToList();
            PrimaryKey = Fields.FirstOrDefault(f => f.IsPrimaryKey)
                ?? Fields.FirstOrDefault(f => string.Equals(f.Property.Name, "Id", StringComparison.OrdinalIgnoreCase))
                ?? Fields.FirstOrDefault();
        }

        public string TableName { get; private set; }

        public List<FieldDefinition> Fields { get; private set; }

        public FieldDefinition PrimaryKey { get; private set; }

        public string QuotedTableName
        {
            get { return OrmLiteUtils.Quote(TableName); }
        }

        public static ModelDefinition For(Type modelType)
        {
            return Cache.GetOrAdd(modelType, t => new ModelDefinition(t));
        }

        public FieldDefinition FindField(string columnName)
        {
            return Fields.FirstOrDefault(f => string.Equals(f.ColumnName, columnName, StringComparison.OrdinalIgnoreCase))
                ?? Fields.FirstOrDefault(f => string.Equals(f.Property.Name, columnName, StringComparison.OrdinalIgnoreCase));
        }

        public FieldDefinition FindFieldByProperty(string propertyName)
        {
            return Fields.FirstOrDefault(f => f.Property.Name == propertyName);
        }

        public FieldDefinition PrimaryKeyOrThrow()
        {
            if (PrimaryKey == null)
            {
                throw new InvalidOperationException("Type " + TableName + " has no column to use as its key.");
            }
            return PrimaryKey;
        }
    }
}
