// Part of the stand-in for ServiceStack v3's OrmLite: SQL Server's user-defined functions, which SQLite does not have.
// The database keeps each function in table dbo.FunkcjaBazy (Nazwa, Parametry: names separated by commas, Tresc: a SELECT
// using them as @Name). A call in T-SQL's form, dbo.Name(arguments) or FROM Name(arguments), is replaced by the function's
// SELECT in parentheses with the arguments in place of its parameters, so scalar and table-valued calls run unchanged.
using System;
using System.Collections.Generic;
using System.Data;
using System.Linq;
using System.Text.RegularExpressions;

namespace ServiceStack.OrmLite
{
    internal static class SqlFunctions
    {
        private static readonly Regex CallShape = new Regex(@"\bdbo\.\w+\s*\(|\bFROM\s+\w+\s*\(", RegexOptions.IgnoreCase | RegexOptions.Compiled);
        private static readonly Regex Call = new Regex(@"(?:\bdbo\.)?\b(\w+)\s*\(([^()]*)\)", RegexOptions.Compiled);
        private static readonly Regex Parameter = new Regex(@"@(\w+)", RegexOptions.Compiled);

        public static string Expand(IDbConnection dbConn, string sql)
        {
            if (sql == null || !CallShape.IsMatch(sql))
            {
                return sql;
            }
            var functions = Load(dbConn);
            for (var depth = 0; depth < 10 && functions.Count > 0; depth++)
            {
                var expanded = Call.Replace(sql, m =>
                {
                    Tuple<string[], string> function;
                    if (!functions.TryGetValue(m.Groups[1].Value, out function))
                    {
                        return m.Value;
                    }
                    var args = m.Groups[2].Value.Split(',').Select(a => a.Trim()).ToArray();
                    return "(" + Parameter.Replace(function.Item2, p =>
                    {
                        var i = Array.FindIndex(function.Item1, n => string.Equals(n, p.Groups[1].Value, StringComparison.OrdinalIgnoreCase));
                        return i >= 0 && i < args.Length ? args[i] : p.Value;
                    }) + ")";
                });
                if (expanded == sql)
                {
                    break;
                }
                sql = expanded;
            }
            return sql;
        }

        private static Dictionary<string, Tuple<string[], string>> Load(IDbConnection dbConn)
        {
            var functions = new Dictionary<string, Tuple<string[], string>>(StringComparer.OrdinalIgnoreCase);
            using (var cmd = dbConn.CreateCommand())
            {
                cmd.CommandText = "SELECT COUNT(*) FROM dbo.sqlite_master WHERE type = 'table' AND name = 'FunkcjaBazy'";
                if (Convert.ToInt64(cmd.ExecuteScalar()) == 0)
                {
                    return functions;
                }
                cmd.CommandText = "SELECT Nazwa, Parametry, Tresc FROM dbo.FunkcjaBazy";
                using (var reader = cmd.ExecuteReader())
                {
                    while (reader.Read())
                    {
                        var names = reader.IsDBNull(1) ? new string[0] : reader.GetString(1).Split(',').Select(n => n.Trim()).ToArray();
                        functions[reader.GetString(0)] = Tuple.Create(names, reader.GetString(2));
                    }
                }
            }
            return functions;
        }
    }
}
