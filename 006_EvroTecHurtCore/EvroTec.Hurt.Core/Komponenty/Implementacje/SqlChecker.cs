/*
 * Screens a SQL string by keyword. IsSafe returns true only when none of delete, insert, alter,
 * update, create, drop or truncate appears as a whole word. The word exec may appear only as a
 * leading call to a procedure in allowedProcedures.
 */
using EvroTec.Hurt.Core.Komponenty.Interfejsy;
using System.Text.RegularExpressions;

namespace EvroTec.Hurt.Core.Komponenty.Implementacje
{
    public class SqlChecker : ISqlChecker
    {
        private string[] allowedProcedures = new string[] { "GetProductsBoughtByClient" };

        /// <summary>
        /// Makes simple regex check for passed string against sql key words
        /// </summary>
        /// <param name="sql">string to be validated.</param>        
        public bool IsSafe(string sql)
        {
            bool isSafe = false;

            if (!ValidateRegex(@"delete", sql))
            {
                // For a permitted call, Substring(4) removes the leading "Exec", so a second exec
                // later in the text still rejects the string. "exec GetProductsBoughtByClient 5"
                // passes.
                if (!ValidateRegex(@"exec", sql) || (CheckAllowedProcedures(sql) && !ValidateRegex(@"exec", sql.Substring(4))))
                {
                    if (!ValidateRegex(@"insert", sql) && !ValidateRegex(@"alter", sql) && !ValidateRegex(@"update", sql)
                        && !ValidateRegex(@"create", sql) && !ValidateRegex(@"drop", sql) && !ValidateRegex(@"truncate", sql))
                    {
                        isSafe = true;
                    }
                }
            }

            return isSafe;
        }

        private bool ValidateRegex(string term, string query)
        {
            // The term must come at the start or after a character outside 0-9a-z, and must be
            // followed by such a character, so "update" in "from updates" does not match. With
            // IgnoreCase, uppercase letters are excluded too.
            return Regex.IsMatch(query, $@"([^0-9a-z]{term}[^0-9a-z])|(^{term}[^0-9a-z])", RegexOptions.IgnoreCase);
        }

        public bool CheckAllowedProcedures(string query)
        {
            foreach (var procName in allowedProcedures)
            {
                // The query must start with Exec and whitespace, may have an optional bracketed
                // dbo and dot, and the procedure name is matched as a prefix.
                if (Regex.IsMatch(query, $@"^Exec(\s){{1,}}(\[){{0,1}}(dbo){{0,1}}(\]){{0,1}}(\.){{0,1}}(\[){{0,1}}{procName}", RegexOptions.IgnoreCase))
                {
                    return true;
                }
            }

            return false;
        }
    }
}
