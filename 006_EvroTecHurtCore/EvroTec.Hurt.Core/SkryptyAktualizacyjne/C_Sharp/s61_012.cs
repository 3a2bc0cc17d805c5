/*
 * Update script that moves stored content controls from old type names to new ones, rewrites their
 * parameters, moves product category translations into TranslationsObjectsLong and adds a
 * MetaTytul column to KategoriaProduktu. Uruchom runs every step in sequence on one shared
 * transaction and commits only after the last step returns. Each control step reads the
 * TrescKolumna rows whose TypWlasciwy matches an old name and parses ParametryDynamiczne from
 * ServiceStack JSV into a dictionary. It then renames or converts keys and writes the new type and
 * the reserialized parameters back by Id.
 */
using System;
using System.Collections.Generic;
using System.Data.Common;
using ServiceStack.Text.Jsv;
using EvroTec.Hurt.Core.BLL.Interfejsy;
using EvroTec.Hurt.Core.Contracts.Managers;
using EvroTec.Hurt.Core.Contracts.Wrappers;

namespace EvroTec.Hurt.Core.SkryptyAktualizacyjne.C_Sharp;

public class s61_012 : ISkryptAktualizujacy
{
    /// <summary>
    /// Each Old constant is matched against TypWlasciwy and replaced by its New counterpart. The
    /// column stores these assembly-qualified names wrapped in double quotes, which the queries
    /// reproduce.
    /// </summary>
    private const string OldProductControlType = "EvroTec.Hurt.Web.Site2.Models.KontrolkiTresci.SzczegolyProduktu.PoleKategoriiProduktu, EvroTec.Hurt.Web.Site2";

    private const string NewProductControlType =
        "EvroTec.Hurt.Web.Site2.Models.KontrolkiTresci.SzczegolyProduktu.ProductCategoryForProductLiquidControl, EvroTec.Hurt.Web.Site2";

    private const string OldCategoryPageControlType =
        "EvroTec.Hurt.Web.Site2.Models.KontrolkiTresci.SzczegolyKategoriiProduktow.PokazWpisZPolaKategoriiProduktow, EvroTec.Hurt.Web.Site2";

    private const string NewCategoryPageControlType =
        "EvroTec.Hurt.Web.Site2.Models.KontrolkiTresci.ProductCategory.ProductCategoryLiquidControl, EvroTec.Hurt.Web.Site2";

    private const string OldGalleryControlType =
        "EvroTec.Hurt.Web.Site2.Models.KontrolkiTresci.SzczegolyKategoriiProduktow.ZdjecieKategoriiProduktow, EvroTec.Hurt.Web.Site2";

    /// <summary>
    /// The old gallery control has two targets, this product-card variant and the category-page
    /// variant below, chosen per row by the parent content's system page.
    /// </summary>
    private const string NewGalleryForProductControlType =
        "EvroTec.Hurt.Web.Site2.Models.KontrolkiTresci.SzczegolyProduktu.ProductCategoryGalleryForProductControl, EvroTec.Hurt.Web.Site2";

    private const string NewGalleryControlType =
        "EvroTec.Hurt.Web.Site2.Models.KontrolkiTresci.ProductCategory.ProductCategoryGalleryControl, EvroTec.Hurt.Web.Site2";

    private const string OldCategoryTreeControlType =
        "EvroTec.Hurt.Web.Site2.Models.KontrolkiTresci.DrzewoKategorii, EvroTec.Hurt.Web.Site2";

    private const string NewCategoryTreeControlType =
        "EvroTec.Hurt.Web.Site2.Models.KontrolkiTresci.ProductCategory.ProductCategoryTreeControl, EvroTec.Hurt.Web.Site2";

    private const string OldProductCategoriesControlType =
        "EvroTec.Hurt.Web.Site2.Models.Producenci, EvroTec.Hurt.Web.Site2";

    private const string NewProductCategoriesControlType =
        "EvroTec.Hurt.Web.Site2.Models.KontrolkiTresci.ProductCategory.ProductCategoriesControl, EvroTec.Hurt.Web.Site2";

    /// <summary>
    /// Renames keys of product category list controls; the values are carried over unchanged.
    /// </summary>
    private static readonly Dictionary<string, string> ProductCategoriesFieldRenameMap = new()
    {
        { "GrupaDoPokazaniaId", "CategoryGroupId" },
        { "TylkoZObrazkami", "ShowOnlyWithImages" },
        { "PokazujPodkategorie", "ShowSubcategories" },
        { "PokazujWyszukiwarke", "ShowSearch" },
        { "PokazujNazwe", "ShowName" },
        { "RozmiarKafla", "PhotoPreset" },
        { "KategorieKafleUklad", "BootstrapLayout" },
        { "DodatkoweKlasyCssElementyKontrolki", "AdditionalCssClasses" }
    };

    /// <summary>
    /// Maps an old field name held in Pole to a Liquid variable; for example, Pole = Nazwa yields
    /// the pattern { Name }.
    /// </summary>
    private static readonly Dictionary<string, string> SimpleFieldToVariable = new()
    {
        { "Nazwa", "Name" },
        { "Opis", "Description" },
        { "OpisNaProdukt", "DescriptionForProduct" },
        { "LinkUrl", "Url" },
        { "Tekst1", "Text1" },
        { "Tekst2", "Text2" },
        { "Tekst3", "Text3" },
        { "Tekst4", "Text4" },
        { "Tekst5", "Text5" },
        { "Kolejnosc", "Order" },
        { "Widoczna", "Visible" }
    };

    /// <summary>
    /// Image fields map to a relative-path variable rendered inside an img tag; for example,
    /// ObrazekId becomes &lt;img src="{ Image.RelativePath }"&gt;.
    /// </summary>
    private static readonly Dictionary<string, string> ImageFieldToVariable = new()
    {
        { "ObrazekId", "Image.RelativePath" },
        { "MiniaturaId", "Thumbnail.RelativePath" },
        { "ZdjecieId1", "Image1.RelativePath" },
        { "ZdjecieId2", "Image2.RelativePath" },
        { "ZdjecieId3", "Image3.RelativePath" },
        { "ZdjecieId4", "Image4.RelativePath" },
        { "ZdjecieId5", "Image5.RelativePath" }
    };

    /// <summary>
    /// Old category search modes and their new names; a value not listed here is kept as its string
    /// form.
    /// </summary>
    private static readonly Dictionary<string, string> SearchModeMap = new()
    {
        { "PierwszaNajbardziejZagniezdzona", "FirstLeaf" },
        { "PierwszaNajmniejZagniezdzona", "FirstRoot" }
    };

    public void Uruchom(IQueryWrapper dbContext)
    {
        // Every step below uses this one transaction, and Commit is reached only if none of them
        // throws.
        using var transaction = dbContext.BeginTransaction();

        MigrateProductControls(dbContext, transaction);
        MigrateCategoryPageControls(dbContext, transaction);
        MigrateGalleryControls(dbContext, transaction);
        MigrateCategoryTreeControls(dbContext, transaction);
        MigrateProductCategoriesControls(dbContext, transaction);
        MigrateProductCategoryTranslations(dbContext, transaction);
        AddMetaTitleColumn(dbContext, transaction);

        transaction.Commit();
    }

    private void AddMetaTitleColumn(IQueryWrapper dbContext, ITransactionManager transaction)
    {
        // The check against sys.columns makes this step repeatable: a rerun leaves an existing
        // MetaTytul column as it is.
        var sql = @"
                IF NOT EXISTS (SELECT 1 FROM sys.columns WHERE object_id = OBJECT_ID('KategoriaProduktu') AND name = 'MetaTytul')
                    ALTER TABLE KategoriaProduktu ADD MetaTytul NVARCHAR(MAX) NULL";

        dbContext.QueryHandler.ExecuteNonQuery(sql, transaction.DbTransaction);
    }

    private void MigrateProductControls(IQueryWrapper dbContext, ITransactionManager transaction)
    {
        foreach (var control in GetControls(dbContext, transaction, OldProductControlType))
        {
            // Values in the parsed map are read through ToString below before being looked up in
            // the static maps.
            var parameters = new JsvSerializer<Dictionary<string, object>>().DeserializeFromString(control.Value);

            string? liquidPattern = null;
            // Only a field name found in one of the two maps yields a pattern. A Pole that is null
            // or unknown is still dropped, and no LiquidPattern is set.
            if (parameters.TryGetValue("Pole", out var poleRaw) && poleRaw != null)
            {
                var poleStr = poleRaw.ToString()!;
                if (SimpleFieldToVariable.TryGetValue(poleStr, out var variable1))
                    liquidPattern = "{ " + variable1 + " }";
                else if (ImageFieldToVariable.TryGetValue(poleStr, out var variable2))
                    liquidPattern = "<img src=\"{ " + variable2 + " }\">";
            }

            // Pole is removed in every case, so a migrated control never keeps the old key.
            parameters.Remove("Pole");
            if (liquidPattern != null)
                parameters["LiquidPattern"] = liquidPattern;

            // GrupaKategorii moves to CategoryGroupId with its value unchanged, even when that
            // value is null.
            if (parameters.TryGetValue("GrupaKategorii", out var grupaRaw))
            {
                parameters.Remove("GrupaKategorii");
                parameters["CategoryGroupId"] = grupaRaw;
            }

            // A null TrybSzukaniaKategorii stays under its old key. Otherwise, for example,
            // PierwszaNajmniejZagniezdzona becomes FirstRoot under CategorySearchMode.
            if (parameters.TryGetValue("TrybSzukaniaKategorii", out var trybRaw) && trybRaw != null)
            {
                parameters.Remove("TrybSzukaniaKategorii");
                var newValue = SearchModeMap.TryGetValue(trybRaw.ToString()!, out var mapped)
                    ? mapped
                    : trybRaw.ToString()!;
                parameters["CategorySearchMode"] = newValue;
            }

            UpdateControl(dbContext, transaction, control.Key, NewProductControlType, parameters);
        }
    }

    private void MigrateCategoryPageControls(IQueryWrapper dbContext, ITransactionManager transaction)
    {
        foreach (var control in GetControls(dbContext, transaction, OldCategoryPageControlType))
        {
            var parameters = new JsvSerializer<Dictionary<string, object>>().DeserializeFromString(control.Value);

            // Pole is converted to LiquidPattern only
            string? liquidPattern = null;
            // Same conversion as for product controls, except that the image tag is written
            // self-closing.
            if (parameters.TryGetValue("Pole", out var poleRaw) && poleRaw != null)
            {
                var poleStr = poleRaw.ToString()!;
                if (SimpleFieldToVariable.TryGetValue(poleStr, out var variable1))
                    liquidPattern = "{ " + variable1 + " }";
                else if (ImageFieldToVariable.TryGetValue(poleStr, out var variable2))
                    liquidPattern = "<img src=\"{ " + variable2 + " }\" />";
            }

            // Remove old properties
            parameters.Remove("Pole");
            // TextDomyslny and Preset are dropped with no replacement key.
            parameters.Remove("TextDomyslny");
            parameters.Remove("Preset");

            if (liquidPattern != null)
                parameters["LiquidPattern"] = liquidPattern;

            UpdateControl(dbContext, transaction, control.Key, NewCategoryPageControlType, parameters);
        }
    }

    private void MigrateGalleryControls(IQueryWrapper dbContext, ITransactionManager transaction)
    {
        // Gallery parameter renames; each present key moves to its new name with the same value.
        var fieldRenameMap = new Dictionary<string, string>
        {
            { "KatalogZdjec", "CatalogPath" },
            { "Preset", "ImagePreset" },
            { "PresetMiniatura", "ThumbnailPreset" }
        };

        // ZdjecieKategoriiProduktow migrates to either the category-page variant
        // or the product-card variant depending on the system page of its parent content.
        foreach (var control in GetGalleryControls(dbContext, transaction))
        {
            // The ParamsJson text is parsed as JSV, like the parameters of the other controls.
            var parameters = new JsvSerializer<Dictionary<string, object>>().DeserializeFromString(control.Value.ParamsJson);

            foreach (var mapping in fieldRenameMap)
            {
                // Absent keys are skipped, so the renaming never adds a key the control did not
                // have.
                if (!parameters.TryGetValue(mapping.Key, out var value)) continue;
                parameters.Remove(mapping.Key);
                parameters[mapping.Value] = value;
            }

            // Only a parent content whose system page is ProductCardPage gets the product variant;
            // any other value gets the category-page variant.
            var newType = control.Value.PageType == "ProductCardPage"
                ? NewGalleryForProductControlType
                : NewGalleryControlType;
            UpdateControl(dbContext, transaction, control.Key, newType, parameters);
        }
    }

    private void MigrateCategoryTreeControls(IQueryWrapper dbContext, ITransactionManager transaction)
    {
        var fieldRenameMap = new Dictionary<string, string>
        {
            { "PokazujGrupyWgSposobu", "GroupDisplayMode" },
            { "PokazLiczbeProduktowWDrzewku", "ShowProductCount" },
            { "WszystkieKategorieRozwiniete", "AllCategoriesExpanded" },
            { "PokazujKategorieWPostaciObrazkow", "ShowCategoriesAsImages" },
            { "RozmiarObrazka", "ImageSize" }
        };

        // Category tree controls keep all their values and only get the renamed keys and the new
        // type.
        foreach (var control in GetControls(dbContext, transaction, OldCategoryTreeControlType))
        {
            var parameters = new JsvSerializer<Dictionary<string, object>>().DeserializeFromString(control.Value);

            foreach (var mapping in fieldRenameMap)
            {
                if (!parameters.TryGetValue(mapping.Key, out var value)) continue;
                parameters.Remove(mapping.Key);
                parameters[mapping.Value] = value;
            }

            UpdateControl(dbContext, transaction, control.Key, NewCategoryTreeControlType, parameters);
        }
    }

    private void MigrateProductCategoriesControls(IQueryWrapper dbContext, ITransactionManager transaction)
    {
        // Uses the static rename map; keys outside it are kept under their old names.
        foreach (var control in GetControls(dbContext, transaction, OldProductCategoriesControlType))
        {
            var parameters = new JsvSerializer<Dictionary<string, object>>().DeserializeFromString(control.Value);

            foreach (var mapping in ProductCategoriesFieldRenameMap)
            {
                if (!parameters.TryGetValue(mapping.Key, out var value)) continue;
                parameters.Remove(mapping.Key);
                parameters[mapping.Value] = value;
            }

            UpdateControl(dbContext, transaction, control.Key, NewProductCategoriesControlType, parameters);
        }
    }

    /// <summary>
    /// Copies product category translations from Tlumaczenie into TranslationsObjectsLong under the
    /// type KategoriaProduktuDb, then deletes the originals.
    /// </summary>
    private void MigrateProductCategoryTranslations(IQueryWrapper dbContext, ITransactionManager transaction)
    {
        // Step 1: Insert into TranslationsObjectsLong (skip rows already migrated)
        var insertSql = @"
                INSERT INTO TranslationsObjectsLong (Typ, JezykId, ObiektId, Pole, Wpis)
                SELECT 'KategoriaProduktuDb', TL.JezykId, CAST(TL.ObiektId AS BIGINT), TL.Pole, TL.Wpis
                FROM Tlumaczenie TL
                WHERE TL.Typ = '""EvroTec.Hurt.Model.KategoriaProduktu, EvroTec.Hurt.Model""'
                AND NOT EXISTS (
                    SELECT 1 FROM TranslationsObjectsLong T
                    WHERE T.Typ = 'KategoriaProduktuDb'
                      AND T.ObiektId = CAST(TL.ObiektId AS BIGINT)
                      AND T.Pole = TL.Pole
                      AND T.JezykId = TL.JezykId
                )";
        // The NOT EXISTS filter skips a translation already present for the same object, field and
        // language, so a rerun adds no duplicates. ObiektId is cast to BIGINT to match the target
        // column.
        dbContext.QueryHandler.ExecuteNonQuery(insertSql, transaction.DbTransaction);

        // Step 2: Remove old entries
        var deleteSql = @"DELETE FROM Tlumaczenie WHERE Typ = '""EvroTec.Hurt.Model.KategoriaProduktu, EvroTec.Hurt.Model""'";
        // The delete runs after the insert on the same transaction and removes every old row,
        // including those skipped as already copied.
        dbContext.QueryHandler.ExecuteNonQuery(deleteSql, transaction.DbTransaction);
    }

    /// <summary>
    /// Returns a map from Id to raw parameter text for each TrescKolumna row whose TypWlasciwy
    /// equals the quoted type name.
    /// </summary>
    private Dictionary<int, string> GetControls(IQueryWrapper dbContext, ITransactionManager transaction,
        string typeName)
    {
        var sql = $"SELECT Id, ParametryDynamiczne FROM dbo.TrescKolumna WHERE TypWlasciwy = '\"{typeName}\"'";
        var result = new Dictionary<int, string>();

        dbContext.QueryHandler.ExecuteReader(sql, reader =>
        {
            // An empty result returns at once. Otherwise the current row is read before Read
            // advances, until no rows remain.
            if (!reader.HasRows) return;
            do
            {
                // Dictionary.Add throws on a repeated Id. The Id column is read as int and the
                // parameters as string.
                result.Add(reader.GetFieldValue<int>(0), reader.GetFieldValue<string>(1));
            } while (reader.Read());
        }, transaction.DbTransaction);

        return result;
    }

    /// <summary>
    /// Like GetControls, but joins column to row to content to return each old gallery control with
    /// its parent content's StronaSystemowa.
    /// </summary>
    private Dictionary<int, (string ParamsJson, string PageType)> GetGalleryControls(IQueryWrapper dbContext, ITransactionManager transaction)
    {
        var sql = $@"
                SELECT tk.Id, tk.ParametryDynamiczne, t.StronaSystemowa
                FROM dbo.TrescKolumna tk
                INNER JOIN dbo.TrescWiersz tw ON tk.ParentId = tw.Id
                INNER JOIN dbo.Tresc t ON tw.ParentId = t.Id
                WHERE tk.TypWlasciwy = '""{OldGalleryControlType}""'";

        var result = new Dictionary<int, (string, string)>();

        dbContext.QueryHandler.ExecuteReader(sql, reader =>
        {
            if (!reader.HasRows) return;
            do
            {
                result.Add(reader.GetFieldValue<int>(0), (reader.GetFieldValue<string>(1), reader.GetFieldValue<string>(2)));
            } while (reader.Read());
        }, transaction.DbTransaction);

        return result;
    }

    private void UpdateControl(IQueryWrapper dbContext, ITransactionManager transaction, int id,
        string newTypeName, Dictionary<string, object> parameters)
    {
        // Single quotes are doubled so the JSV text fits inside the SQL string literal; the type
        // name and id are inserted as they are.
        var jsv = new JsvSerializer<Dictionary<string, object>>().SerializeToString(parameters)?.Replace("'", "''");
        var sql =
            $"UPDATE dbo.TrescKolumna SET TypWlasciwy = '\"{newTypeName}\"', ParametryDynamiczne = '{jsv}' WHERE Id = {id}";

        try
        {
            dbContext.QueryHandler.ExecuteNonQuery(sql, transaction.DbTransaction);
        }
        catch
        {
            // A failed update rolls back the shared transaction, undoing the earlier steps of this
            // run, before the exception is rethrown.
            transaction.Rollback();
            throw;
        }
    }
}
