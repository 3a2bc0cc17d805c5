// Part of the stand-in for ServiceStack v3's OrmLite: commands (with SQL Server's function calls expanded, SqlFunctions), @parameters from anonymous objects or dictionaries,
// value conversions (enums as names, complex types as JSV text like v3) and row mapping.
using System;
using System.Collections;
using System.Collections.Generic;
using System.Data;
using System.Globalization;
using System.Linq;
using System.Reflection;
using System.Text;
using System.Text.RegularExpressions;
using ServiceStack.Text;

namespace ServiceStack.OrmLite
{
    internal static class OrmLiteUtils
    {
        private static readonly CultureInfo Inv = CultureInfo.InvariantCulture;
        private static readonly Regex ParamNames = new Regex(@"(?<!@)@(\w+)", RegexOptions.Compiled);

        public static string Quote(string name)
        {
            return "\"" + name.Replace("\"", "\"\"") + "\"";
        }

        public static IDbCommand CreateCommand(IDbConnection dbConn, string sql, object anonType = null)
        {
            if (dbConn.State != ConnectionState.Open)
            {
                dbConn.Open();
            }
            // OrmLite itself sends the SQL as written. Here the function calls are expanded first,
            // so any @name that an inlined function body leaves in place is found and bound below
            // as well.
            sql = SqlFunctions.Expand(dbConn, sql);
            var cmd = dbConn.CreateCommand();
            cmd.CommandText = sql;
            if (OrmLiteConfig.CommandTimeout > 0)
            {
                cmd.CommandTimeout = OrmLiteConfig.CommandTimeout;
            }
            if (anonType != null)
            {
                var values = ToDictionary(anonType);
                // Only the @names that occur in the SQL get a parameter, and a name the object
                // lacks is simply left unbound. OrmLite v3 instead adds every property of the
                // anonymous object as a parameter.
                foreach (var name in ParamNames.Matches(sql).Cast<Match>().Select(m => m.Groups[1].Value).Distinct())
                {
                    object value;
                    if (values.TryGetValue(name, out value))
                    {
                        AddParam(cmd, "@" + name, value);
                    }
                }
            }
            return cmd;
        }

        public static void AddParam(IDbCommand cmd, string name, object value)
        {
            var param = cmd.CreateParameter();
            param.ParameterName = name;
            param.Value = ToDbValue(value);
            cmd.Parameters.Add(param);
        }

        public static int Execute(IDbConnection dbConn, string sql, object anonType = null)
        {
            using (var cmd = CreateCommand(dbConn, sql, anonType))
            {
                return cmd.ExecuteNonQuery();
            }
        }

        public static void InTransaction(IDbConnection dbConn, Action action)
        {
            if (dbConn.State != ConnectionState.Open)
            {
                dbConn.Open();
            }
            using (var trans = dbConn.BeginTransaction())
            {
                action();
                trans.Commit();
            }
        }

        private static Dictionary<string, object> ToDictionary(object anonType)
        {
            var values = new Dictionary<string, object>(StringComparer.OrdinalIgnoreCase);
            var dictionary = anonType as IDictionary;
            if (dictionary != null)
            {
                foreach (DictionaryEntry entry in dictionary)
                {
                    values[Convert.ToString(entry.Key, Inv).TrimStart('@')] = entry.Value;
                }
                return values;
            }
            foreach (var property in anonType.GetType().GetProperties().Where(p => p.CanRead && p.GetIndexParameters().Length == 0))
            {
                values[property.Name] = property.GetValue(anonType, null);
            }
            return values;
        }

        public static bool IsScalar(Type type)
        {
            var t = Nullable.GetUnderlyingType(type) ?? type;
            return t.IsPrimitive || t.IsEnum || t == typeof(string) || t == typeof(decimal) || t == typeof(DateTime)
                || t == typeof(DateTimeOffset) || t == typeof(TimeSpan) || t == typeof(Guid) || t == typeof(byte[]);
        }

        public static object ToDbValue(object value)
        {
            if (value == null || value is DBNull)
            {
                return DBNull.Value;
            }
            var type = value.GetType();
            if (type.IsEnum)
            {
                // Kilka nazw jednej wartości: zapisywana jest pierwsza zadeklarowana, żeby zapis był zawsze ten sam.
                var pole = type.GetFields(BindingFlags.Public | BindingFlags.Static).FirstOrDefault(f => Equals(f.GetValue(null), value));
                return pole != null ? pole.Name : value.ToString();
            }
            if (value is Guid || value is char)
            {
                return value.ToString();
            }
            if (value is TimeSpan)
            {
                return ((TimeSpan)value).Ticks;
            }
            if (value is DateTimeOffset)
            {
                return ((DateTimeOffset)value).ToString("o", Inv);
            }
            return IsScalar(type) ? value : TypeSerializer.SerializeToString(value, type);
        }

        public static object ConvertTo(object value, Type type)
        {
            if (value == null || value is DBNull)
            {
                return type.IsValueType ? Activator.CreateInstance(type) : null;
            }
            var target = Nullable.GetUnderlyingType(type) ?? type;
            if (target.IsInstanceOfType(value))
            {
                return value;
            }
            var bytes = value as byte[];
            var text = value as string ?? (bytes != null ? Encoding.UTF8.GetString(bytes) : null);
            if (target.IsEnum)
            {
                return text != null
                    ? Enum.Parse(target, text, true)
                    : Enum.ToObject(target, Convert.ChangeType(value, Enum.GetUnderlyingType(target), Inv));
            }
            if (target == typeof(string))
            {
                return text ?? (value is DateTime ? ((DateTime)value).ToString("yyyy-MM-dd HH:mm:ss.FFFFFFF", Inv) : Convert.ToString(value, Inv));
            }
            if (target == typeof(bool))
            {
                return text != null ? text == "1" || (text != "0" && bool.Parse(text)) : Convert.ToInt64(value, Inv) != 0;
            }
            if (target == typeof(Guid))
            {
                return bytes != null && bytes.Length == 16 ? new Guid(bytes) : new Guid(text ?? Convert.ToString(value, Inv));
            }
            if (target == typeof(DateTime))
            {
                return text != null ? DateTime.Parse(text, Inv, DateTimeStyles.RoundtripKind) : Convert.ToDateTime(value, Inv);
            }
            if (target == typeof(DateTimeOffset))
            {
                return DateTimeOffset.Parse(text ?? Convert.ToString(value, Inv), Inv);
            }
            if (target == typeof(TimeSpan))
            {
                return text != null ? TimeSpan.Parse(text, Inv) : TimeSpan.FromTicks(Convert.ToInt64(value, Inv));
            }
            if (target == typeof(char))
            {
                var s = text ?? Convert.ToString(value, Inv);
                return s.Length > 0 ? s[0] : '\0';
            }
            if (target == typeof(byte[]))
            {
                return Encoding.UTF8.GetBytes(text ?? Convert.ToString(value, Inv));
            }
            if (IsScalar(target))
            {
                return Convert.ChangeType(value, target, Inv);
            }
            text = text ?? Convert.ToString(value, Inv);
            return text.Length == 0 ? null : TypeSerializer.DeserializeFromString(text, target);
        }

        public static List<T> ReadList<T>(IDataReader reader)
        {
            var list = new List<T>();
            if (IsScalar(typeof(T)))
            {
                while (reader.Read())
                {
                    list.Add((T)ConvertTo(reader.GetValue(0), typeof(T)));
                }
                return list;
            }
            var map = FieldMap(reader, ModelDefinition.For(typeof(T)));
            while (reader.Read())
            {
                list.Add((T)ReadObject(reader, typeof(T), map, 0));
            }
            return list;
        }

        public static FieldDefinition[] FieldMap(IDataReader reader, ModelDefinition modelDef)
        {
            var map = new FieldDefinition[reader.FieldCount];
            for (var i = 0; i < map.Length; i++)
            {
                map[i] = modelDef.FindField(reader.GetName(i));
            }
            return map;
        }

        public static object ReadObject(IDataReader reader, Type type, FieldDefinition[] map, int firstColumn)
        {
            var obj = Activator.CreateInstance(type, true);
            for (var i = firstColumn; i < map.Length; i++)
            {
                if (map[i] != null)
                {
                    map[i].SetFromDb(obj, reader.GetValue(i));
                }
            }
            return obj;
        }
    }
}
