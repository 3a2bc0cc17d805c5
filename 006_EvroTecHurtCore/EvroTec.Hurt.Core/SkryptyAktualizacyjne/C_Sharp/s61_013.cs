/*
 * Cleans JSON string arrays stored in two columns, PolaERPNazwa and DostepneWartosci, on one
 * transaction. Each step reads every non-null value, passes it through NaprawJson and appends an
 * UPDATE only for values that changed. It then sends the whole batch as one command.
 */
using System;
using System.Linq;
using System.Text;
using System.Text.Encodings.Web;
using System.Text.Json;
using EvroTec.Hurt.Core.BLL.Interfejsy;
using EvroTec.Hurt.Core.Contracts.Managers;
using EvroTec.Hurt.Core.Contracts.Wrappers;

namespace EvroTec.Hurt.Core.SkryptyAktualizacyjne.C_Sharp;

// Naprawa wpisów konfiguracji parserów zapisanych jako tablice JSON, w których wartości
// są owinięte w zbędne cudzysłowy. Skrypt usuwa te cudzysłowy, puste wpisy i duplikaty.
public class s61_013 : ISkryptAktualizujacy
{
    private static readonly JsonSerializerOptions JsonOptions = new()
        {Encoder = JavaScriptEncoder.UnsafeRelaxedJsonEscaping};

    public void Uruchom(IQueryWrapper dbContext)
    {
        using var transaction = dbContext.BeginTransaction();

        NaprawParsy(dbContext, transaction);
        NaprawSlownikiParsow(dbContext, transaction);

        transaction.Commit();
    }

    private void NaprawParsy(IQueryWrapper dbContext, ITransactionManager transaction)
    {
        var sql = @"SELECT Id, PolaERPNazwa FROM dbo.KonfiguracjaPolaObiektuPars WHERE PolaERPNazwa IS NOT NULL";

        var batch = new StringBuilder();

        dbContext.QueryHandler.ExecuteReader(sql, reader =>
        {
            var id = reader.GetFieldValue<int>(0);
            var currentValue = reader.GetFieldValue<string>(1);

            var newValue = NaprawJson(currentValue);
            // Values that are unparsable, empty or already clean produce no statement.
            if (newValue == null || newValue == currentValue) return;

            // Each value is embedded as an N'' literal with single quotes doubled. Each statement
            // ends with a semicolon so the batch can run as one command.
            batch.AppendFormat(
                "UPDATE dbo.KonfiguracjaPolaObiektuPars SET PolaERPNazwa = N'{0}' WHERE Id = {1};\n",
                newValue.Replace("'", "''"), id);
        }, transaction.DbTransaction);

        if (batch.Length > 0)
            dbContext.QueryHandler.ExecuteNonQuery(batch.ToString(), transaction.DbTransaction);
    }

    private void NaprawSlownikiParsow(IQueryWrapper dbContext, ITransactionManager transaction)
    {
        var sql = @"SELECT TypObiektu, DostepneWartosci FROM dbo.SlownikiParsow WHERE DostepneWartosci IS NOT NULL";

        var batch = new StringBuilder();

        dbContext.QueryHandler.ExecuteReader(sql, reader =>
        {
            var typObiektu = reader.GetFieldValue<string>(0);
            var currentValue = reader.GetFieldValue<string>(1);

            var newValue = NaprawJson(currentValue);
            if (newValue == null || newValue == currentValue) return;

            // Rows are matched by TypObiektu, whose quotes are doubled the same way as the
            // value's.
            batch.AppendFormat(
                "UPDATE dbo.SlownikiParsow SET DostepneWartosci = N'{0}' WHERE TypObiektu = '{1}';\n",
                newValue.Replace("'", "''"), typObiektu.Replace("'", "''"));
        }, transaction.DbTransaction);

        if (batch.Length > 0)
            dbContext.QueryHandler.ExecuteNonQuery(batch.ToString(), transaction.DbTransaction);
    }

    // Usuwa otaczające wartości cudzysłowy, puste wpisy i duplikaty, po czym serializuje tablicę ponownie.
    private string? NaprawJson(string? json)
    {
        if (string.IsNullOrWhiteSpace(json))
            return null;

        string[]? nowaTablica;
        try
        {
            // A value that is not a JSON array of strings returns null, so its row is skipped.
            nowaTablica = JsonSerializer.Deserialize<string[]>(json, JsonOptions);
        }
        catch
        {
            return null;
        }

        // An empty array such as [] is left untouched.
        if (nowaTablica == null || nowaTablica.Length == 0)
            return null;

        // Trim removes only double quotes, not spaces, and Distinct keeps the first occurrence in
        // order. For example, ["\"A\"", "A", "", null, "\"\"B"] becomes ["A","B"].
        var oczyszczona = nowaTablica
            .Select(v => v?.Trim('"'))
            .Where(v => !string.IsNullOrWhiteSpace(v))
            .Distinct()
            .ToArray();

        return JsonSerializer.Serialize(oczyszczona, JsonOptions);
    }
}
