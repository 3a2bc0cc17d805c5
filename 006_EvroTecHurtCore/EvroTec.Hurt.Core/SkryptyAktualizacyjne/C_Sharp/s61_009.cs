using EvroTec.Hurt.Core.BLL.Interfejsy;
using EvroTec.Hurt.Core.Contracts.Wrappers;
using System.Collections.Generic;
using EvroTec.Hurt.Core.Contracts.Managers;
using Castle.Components.DictionaryAdapter;
using ServiceStack.Text.Jsv;
using System;
using System.Text.Json;

namespace EvroTec.Hurt.Core.SkryptyAktualizacyjne.C_Sharp
{
    /// <summary>
    /// Runs four migration steps in one transaction, so either all of them apply or none do.
    /// </summary>
    public class s61_009 : ISkryptAktualizujacy
    {
        /// <summary>
        /// Metoda Uruchom jest wywoływana w celu aktualizacji skryptu.
        /// </summary>
        /// <param name="dbContext">Obiekt reprezentujący kontekst bazy danych.</param>
        public void Uruchom(IQueryWrapper dbContext)
        {
            using (var transaction = dbContext.BeginTransaction())
            {
                try
                {
                    ConvertParsyFromJsvToJson(dbContext, transaction);
                    DeletePageContentColumnEntries(dbContext, transaction);
                    UpdateVisibilityTypes(dbContext, transaction);
                    MigrateGroupTranslations(dbContext, transaction);

                    transaction.Commit();
                }
                catch
                {
                    transaction.Rollback();
                    throw;
                }
            }
        }

        /// <summary>
        /// Metoda w celu zmigrowania formatu serializacji parsów, aby był bardziej uniwersalny
        /// </summary>
        /// <param name="dbContext">Obiekt reprezentujący kontekst bazy danych.</param>
        /// <param name="transaction">Obiekt reprezentujący kontekst transakcji.</param>
        private void ConvertParsyFromJsvToJson(IQueryWrapper dbContext, ITransactionManager transaction)
        {
            // Parsy is stored in ServiceStack JSV format and is rewritten as a JSON array. For
            // example, [a,b] becomes ["a","b"]. The HashSet drops duplicates, so [a,a,b] gives
            // ["a","b"].
            var serializer = new JsvSerializer<HashSet<string>>();

            var groups = new Dictionary<int, string>();

            // All groups are collected before any update is issued.
            dbContext.QueryHandler.ExecuteReader("SELECT Id, Parsy FROM Grupa WHERE Parsy IS NOT NULL AND Parsy != ''", reader =>
            {
                if (reader.HasRows)
                {
                    do
                    {
                        // GetFieldValue<int> requires Grupa.Id to be an int column and throws on
                        // bigint.
                        groups.Add(reader.GetFieldValue<int>(0), reader.GetFieldValue<string>(1));
                    }
                    while (reader.Read());
                }
            }, transaction.DbTransaction);

            foreach (var item in groups)
            {
                var parsyObjects = serializer.DeserializeFromString(item.Value);
                // Rows that deserialize to null keep their old value.
                if (parsyObjects != null)
                {
                    var parsyJson = JsonSerializer.Serialize(parsyObjects).Replace("'", "''");
                    dbContext.QueryHandler.ExecuteNonQuery($"UPDATE Grupa SET Parsy = '{parsyJson}' WHERE Id = {item.Key}", transaction.DbTransaction);
                }
            }
        }

        /// <summary>
        /// Metoda jest wywoływana w celu usunięcia wpisów z tabeli PageContentColumn, które odpowiadają kolumnom zawierającym PokazWpisZPolaGrupy z namespace'em EvroTec.Hurt.Web.Site2.Models.KontrolkiTresci.SzczegolyGrupyKategorii, 
        /// które zostały zastąpione przez PokazWpisZPolaGrupyDomyslny z namespace'em EvroTec.Hurt.Web.Site2.Models.KontrolkiTresci
        /// </summary>
        /// <param name="dbContext">Obiekt reprezentujący kontekst bazy danych.</param>
        /// <param name="transaction">Obiekt reprezentujący kontekst transakcji.</param>
        private void DeletePageContentColumnEntries(IQueryWrapper dbContext, ITransactionManager transaction)
        {
            // The type name must match exactly, including spacing, for a row to be deleted.
            dbContext.QueryHandler.ExecuteNonQuery("DELETE FROM TrescKolumna WHERE TypWlasciwy = 'EvroTec.Hurt.Web.Site2.Models.KontrolkiTresci.SzczegolyGrupyKategorii.PokazWpisZPolaGrupy, EvroTec.Hurt.Web.Site2'", transaction.DbTransaction);
        }

        /// <summary>
        /// Metoda odpowiedzialna za aktualizację typu widoczności na 'EvroTec.Hurt.Model.Contracts.DTOs.Product.ProductCategoryGroupDto,EvroTec.Hurt.Model',
        /// który zastąpił stary typ widoczności 'EvroTec.Hurt.Model.Grupa,EvroTec.Hurt.Model'.
        /// </summary>
        /// <param name="dbContext">Obiekt reprezentujący kontekst bazy danych.</param>
        /// <param name="transaction">Obiekt reprezentujący kontekst transakcji.</param>
        private void UpdateVisibilityTypes(IQueryWrapper dbContext, ITransactionManager transaction)
        {
            // This matches the type name with no space after the comma and no surrounding quotes,
            // unlike Tlumaczenie.Typ below.
            dbContext.QueryHandler.ExecuteNonQuery("UPDATE WidocznosciTypow SET Typ = 'EvroTec.Hurt.Model.Contracts.DTOs.Product.ProductCategoryGroupDto,EvroTec.Hurt.Model' WHERE Typ = 'EvroTec.Hurt.Model.Grupa,EvroTec.Hurt.Model'", transaction.DbTransaction);
        }

        /// <summary>
        /// Metoda przenosi tłumaczenia z tabeli Tlumaczenie do tabeli TranslationsObjectsInt dla grup produktów.
        /// Tłumaczenia zostają przeniesione w celu integracji tłumaczeń atrybutów i grup produktów w jednej tabeli. 
        /// Dodatkowo, wszelkie entity frameworkowe refefencje typów to znaczy na przykład typ: EvroTec.Hurt.Model.Grupa, zostają zmienione na typy zakodowane na sztywno, na przykład: GrupaDb.
        /// </summary>
        /// <param name="dbContext">Obiekt reprezentujący kontekst bazy danych.</param>
        /// <param name="transaction">Obiekt reprezentujący kontekst transakcji.</param>
        private void MigrateGroupTranslations(IQueryWrapper dbContext, ITransactionManager transaction)
        {
            // In Tlumaczenie the type name is stored wrapped in double quotes; each "" in the
            // verbatim string yields one quote. NOT EXISTS skips translations that are already
            // copied, so a rerun adds no duplicates. The CAST fails if ObiektId is not numeric.
            string insertQuery = @"
                INSERT INTO TranslationsObjectsInt (Typ, JezykId, ObiektId, Pole, Wpis)
                SELECT 'GrupaDb', TL.JezykId, CAST(TL.ObiektId AS INT), TL.Pole, TL.Wpis
                FROM Tlumaczenie TL
                WHERE TL.Typ = '""EvroTec.Hurt.Model.Grupa, EvroTec.Hurt.Model""'
                AND NOT EXISTS (
                    SELECT 1 FROM TranslationsObjectsInt T
                    WHERE T.Typ = 'GrupaDb'
                      AND T.ObiektId = CAST(TL.ObiektId AS INT)
                      AND T.Pole = TL.Pole
                      AND T.JezykId = TL.JezykId
                )";

            dbContext.QueryHandler.ExecuteNonQuery(insertQuery, transaction.DbTransaction);

            // The delete runs after the insert, so rows are copied first. It also removes rows
            // that NOT EXISTS skipped as already present.
            dbContext.QueryHandler.ExecuteNonQuery("DELETE FROM Tlumaczenie WHERE Typ = '\"EvroTec.Hurt.Model.Grupa, EvroTec.Hurt.Model\"'", transaction.DbTransaction);
        }
    }
}
