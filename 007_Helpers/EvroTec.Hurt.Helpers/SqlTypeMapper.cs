/*
 * Maps an SQL Server column type name to the C# type used to hold its values.
 */
using System;

namespace EvroTec.Hurt.Helpers
{
    public static class SqlTypeMapper
    {
        /// <summary>
        /// Matching is exact and case-sensitive on the bare type name, so "NVARCHAR",
        /// "nvarchar(50)" or an unlisted type such as "smallint" throws; "float" maps to double and
        /// all three date types map to DateTime.
        /// </summary>
        public static Type GetCsharpType(string sqlType) =>
            sqlType switch
            {
                "bigint" => typeof(long),
                "binary" => typeof(byte[]),
                "bit" => typeof(Boolean),
                "char" => typeof(string),
                "datetime2" => typeof(DateTime),
                "date" => typeof(DateTime),
                "datetime" => typeof(DateTime),
                "decimal" => typeof(decimal),
                "float" => typeof(double),
                "image" => typeof(byte[]),
                "int" => typeof(int),
                "ntext" => typeof(string),
                "numeric" => typeof(decimal),
                "nvarchar" => typeof(string),
                "text" => typeof(string),
                "uniqueidentifier" => typeof(Guid),
                "varbinary" => typeof(byte[]),
                "varchar" => typeof(string),
                _ => throw new Exception("Not found matching C# type for sql type: " + sqlType),
            };
    }
}
