/*
 * Rewrites stored Liquid summary templates in the dynamic parameters of invoice-list and
 * order-list controls. Uruchom walks ControlFieldValues by control type, then field name, then
 * old-to-new pairs, and calls UpdateControl for each pair. UpdateControl loads every TrescKolumna
 * row whose TypWlasciwy contains the type and decodes its JSV parameter map. It swaps the field
 * only when it still holds exactly the old template, then writes the map back through
 * ExecuteUpdateCommand. All reads and writes share one transaction, committed after the last pair;
 * a failed update rolls it back.
 */
namespace EvroTec.Hurt.Core.SkryptyAktualizacyjne.C_Sharp
{
    using ServiceStack.Text.Jsv;
    using EvroTec.Hurt.Core.BLL.Interfejsy;
    using EvroTec.Hurt.Core.Contracts.Managers;
    using EvroTec.Hurt.Core.Contracts.Wrappers;
    using System.Collections.Generic;
    using System.Data.Common;

    public class s60_019 : ISkryptAktualizujacy
    {
        /// <summary>
        /// Three levels: fully qualified control type, then the parameter name inside
        /// ParametryDynamiczne, then each old template mapped to its replacement. Each replacement
        /// keeps the markup and only rewrites conditions such as "if not A and not B and C == 0" as
        /// "unless A or B or C != 0", which is the same test. The order-list key ends with \r\n, so
        /// only stored values that end the same way match it.
        /// </summary>
        public static readonly Dictionary<string, Dictionary<string, Dictionary<string, string>>> ControlFieldValues = new Dictionary<string, Dictionary<string, Dictionary<string, string>>>
        {
            ["EvroTec.Hurt.Web.Site2.Models.KontrolkiTresci.DocumentsList.InvoiceListControl"] = new Dictionary<string, Dictionary<string, string>>
            {
                ["DocumentsSummaryLiquidPattern"] = new Dictionary<string, string>
                {
                    ["<div class=\"row\">\n    <div class=\"ml-md-auto {% if not UnpaidDocumentTotalValue and not AllDocumentTotalNettoValue and UnpaidExpiredDocumentsTotalCount == 0 %}mr-md-auto {% endif %}col-6 col-md-3 d-flex align-content-center justify-content-center text-center py-2 flex-column\">\n        {% if IsInvoicePaymentMode == true %}\n            <span class=\"small font-weight-bold text-danger\">Ilość nieopłaconych faktur</span>\n            <p class=\"h4 font-weight-bold text-danger mb-0\">{{ UnpaidDocumentsTotalCount }}</p>\n        {% else %}\n            <span class=\"small\">Łączna ilość faktur</span>\n            <p class=\"h4 font-weight-bold text-primary mb-0\">{{ AllDocumentsTotalCount }}</p>\n        {% endif %}\n    </div>\n    \n    {% if UnpaidExpiredDocumentsTotalCount > 0 %}\n        <div class=\"{% if not UnpaidDocumentTotalValue and not AllDocumentTotalNettoValue %}mr-md-auto {% endif %}col-6 col-md-3 d-flex align-content-center justify-content-center text-center text-danger py-2 flex-column\">\n            <span class=\"small font-weight-bold\">Przeterminowane</span>\n            <p class=\"h4 font-weight-bold text-danger mb-0\">{{ UnpaidExpiredDocumentsTotalCount }}</p>\n        </div>\n    {% endif %}\n    \n    {% if UnpaidDocumentTotalValue or AllDocumentTotalNettoValue %}\n        <div class=\"mr-md-auto col-6 col-md-3 d-flex align-content-center justify-content-center text-center py-2 flex-column\">\n            {% if IsInvoicePaymentMode == true %}\n                <span class=\"small font-weight-bold text-danger\">Do zapłaty</span>\n                <div class=\"text-danger font-weight-bold\">\n                    <div>\n                        <span class=\"mb-0\">{{ UnpaidDocumentTotalValue }}</span>\n                    </div>\n                </div>\n            {% else %}\n                <span class=\"small\">Razem</span>\n                <div>\n                    <div>\n                        <span class=\"small\">netto</span>\n                        <span class=\"text-primary mb-0 font-weight-bold\">{{ AllDocumentTotalNettoValue }}</span>\n                    </div>\n                    <div>\n                        <span class=\"small\">brutto</span>\n                        <span class=\"text-primary mb-0 font-weight-bold\">{{ AllDocumentTotalGrossValue }}</span>\n                    </div>\n                </div>\n            {% endif %}\n        </div> \n    {% endif %}\n</div>"] = "<div class=\"row\">\n    <div class=\"ml-md-auto {% unless UnpaidDocumentTotalValue or AllDocumentTotalNettoValue or UnpaidExpiredDocumentsTotalCount != 0 %}mr-md-auto {% endunless %}col-6 col-md-3 d-flex align-content-center justify-content-center text-center py-2 flex-column\">\n        {% if IsInvoicePaymentMode == true %}\n            <span class=\"small font-weight-bold text-danger\">Ilość nieopłaconych faktur</span>\n            <p class=\"h4 font-weight-bold text-danger mb-0\">{{ UnpaidDocumentsTotalCount }}</p>\n        {% else %}\n            <span class=\"small\">Łączna ilość faktur</span>\n            <p class=\"h4 font-weight-bold text-primary mb-0\">{{ AllDocumentsTotalCount }}</p>\n        {% endif %}\n    </div>\n    \n    {% if UnpaidExpiredDocumentsTotalCount > 0 %}\n        <div class=\"{% unless UnpaidDocumentTotalValue or AllDocumentTotalNettoValue %}mr-md-auto {% endunless %}col-6 col-md-3 d-flex align-content-center justify-content-center text-center text-danger py-2 flex-column\">\n            <span class=\"small font-weight-bold\">Przeterminowane</span>\n            <p class=\"h4 font-weight-bold text-danger mb-0\">{{ UnpaidExpiredDocumentsTotalCount }}</p>\n        </div>\n    {% endif %}\n    \n    {% if UnpaidDocumentTotalValue or AllDocumentTotalNettoValue %}\n        <div class=\"mr-md-auto col-6 col-md-3 d-flex align-content-center justify-content-center text-center py-2 flex-column\">\n            {% if IsInvoicePaymentMode == true %}\n                <span class=\"small font-weight-bold text-danger\">Do zapłaty</span>\n                <div class=\"text-danger font-weight-bold\">\n                    <div>\n                        <span class=\"mb-0\">{{ UnpaidDocumentTotalValue }}</span>\n                    </div>\n                </div>\n            {% else %}\n                <span class=\"small\">Razem</span>\n                <div>\n                    <div>\n                        <span class=\"small\">netto</span>\n                        <span class=\"text-primary mb-0 font-weight-bold\">{{ AllDocumentTotalNettoValue }}</span>\n                    </div>\n                    <div>\n                        <span class=\"small\">brutto</span>\n                        <span class=\"text-primary mb-0 font-weight-bold\">{{ AllDocumentTotalGrossValue }}</span>\n                    </div>\n                </div>\n            {% endif %}\n        </div> \n    {% endif %}\n</div>",
                }
            },

             ["EvroTec.Hurt.Web.Site2.Models.KontrolkiTresci.DocumentsList.OrderListControl"] = new Dictionary<string, Dictionary<string, string>>
            {
                ["DocumentsSummaryLiquidPattern"] = new Dictionary<string, string>
                {
                    ["<div class=\"row\"><div class=\"ml-md-auto {% if not AllDocumentTotalNettoValue and UnrealizedDocumentsTotalCount == 0 %}mr-md-auto {% endif %}col-6 col-md-3 d-flex align-content-center justify-content-center text-center py-2 flex-column\"><span class=\"small\">Łączna ilość zamówień</span><p class=\"h4 font-weight-bold text-primary mb-0\">{{ AllDocumentsTotalCount }}</p></div>{% if UnrealizedDocumentsTotalCount > 0 %}<div class=\"{% if not AllDocumentTotalNettoValue %}mr-md-auto {% endif %}col-6 col-md-3 d-flex align-content-center justify-content-center text-center py-2 flex-column\"><span class=\"small\">W trakcie realizacji</span><p class=\"h4 font-weight-bold text-primary mb-0\">{{ UnrealizedDocumentsTotalCount }}</p></div>{% endif %}{% if AllDocumentTotalNettoValue %}<div class=\"mr-md-auto col-6 col-md-3 d-flex align-content-center justify-content-center text-center py-2 flex-column\"><span class=\"small\">Razem</span><div><div><span class=\"small\">netto</span><span class=\"font-weight-bold text-primary mb-0\">{{ AllDocumentTotalNettoValue }}</span></div><div><span class=\"small\">brutto</span><span class=\"font-weight-bold text-primary mb-0\">{{ AllDocumentTotalGrossValue }}</span></div></div></div>{% endif %}</div>\r\n"] = "<div class=\"row\"><div class=\"ml-md-auto {% unless AllDocumentTotalNettoValue or UnrealizedDocumentsTotalCount != 0 %}mr-md-auto {% endunless %}col-6 col-md-3 d-flex align-content-center justify-content-center text-center py-2 flex-column\"><span class=\"small\">Łączna ilość zamówień</span><p class=\"h4 font-weight-bold text-primary mb-0\">{{ AllDocumentsTotalCount }}</p></div>{% if UnrealizedDocumentsTotalCount > 0 %}<div class=\"{% unless AllDocumentTotalNettoValue %}mr-md-auto {% endunless %}col-6 col-md-3 d-flex align-content-center justify-content-center text-center py-2 flex-column\"><span class=\"small\">W trakcie realizacji</span><p class=\"h4 font-weight-bold text-primary mb-0\">{{ UnrealizedDocumentsTotalCount }}</p></div>{% endif %}{% if AllDocumentTotalNettoValue %}<div class=\"mr-md-auto col-6 col-md-3 d-flex align-content-center justify-content-center text-center py-2 flex-column\"><span class=\"small\">Razem</span><div><div><span class=\"small\">netto</span><span class=\"font-weight-bold text-primary mb-0\">{{ AllDocumentTotalNettoValue }}</span></div><div><span class=\"small\">brutto</span><span class=\"font-weight-bold text-primary mb-0\">{{ AllDocumentTotalGrossValue }}</span></div></div></div>{% endif %}</div>\r\n"
                }
            },
        };

        /// <summary>
        /// The control type fills {0} between % wildcards, so any TypWlasciwy that contains the
        /// type name matches, including longer names that hold it as a substring.
        /// </summary>
        private static readonly string GetControlsByTypeQuery = "SELECT Id, ParametryDynamiczne FROM dbo.TrescKolumna WHERE TypWlasciwy LIKE '%{0}%'";
        /// <summary>
        /// {0} takes the serialized parameter map and {1} the row Id; the map must have its single
        /// quotes doubled first, which ExecuteUpdateCommand does.
        /// </summary>
        private static readonly string UpdateControlCommand = "UPDATE dbo.TrescKolumna SET ParametryDynamiczne = '{0}' WHERE Id = {1}";

        public void Uruchom(IQueryWrapper dbContext)
        {
            // One transaction spans every pair, so a failing update rolls back everything this run
            // has already written.
            using (var transaction = dbContext.BeginTransaction())
            {
                foreach (var controlType in ControlFieldValues.Keys)
                {
                    foreach (var fieldName in ControlFieldValues[controlType].Keys)
                    {
                        // Each pair runs its own query, so a later pair sees the values an earlier
                        // pair wrote in the same transaction.
                        foreach (var oldValueNewValuePair in ControlFieldValues[controlType][fieldName])
                        {
                            string oldValue = oldValueNewValuePair.Key;
                            string newValue = oldValueNewValuePair.Value;

                            UpdateControl(dbContext, transaction, controlType, fieldName, oldValue, newValue);
                        }
                    }
                }

                // Reached only when no update threw; if no row matched any old template, nothing
                // has been written and the commit changes nothing.
                transaction.Commit();
            }
        }

        private void UpdateControl(IQueryWrapper dbContext, ITransactionManager transaction, string controlType, string fieldName, string oldValue, string newValue)
        {
            // GetEntity reruns the type query on every call and returns Id mapped to the raw
            // ParametryDynamiczne text; an empty result skips the loop.
            foreach (var pair in GetEntity(dbContext, transaction, controlType, GetControlsByTypeQuery))
            {
                // ParametryDynamiczne holds a JSV-encoded map of parameter name to value; decoding
                // it lets one entry be replaced while every other entry is kept.
                var propertiesDict = new JsvSerializer<Dictionary<string, object>>().DeserializeFromString(pair.Value);

                // A row changes only if the field exists and its text equals oldValue exactly once
                // non-breaking spaces (U+00A0) are turned into plain spaces. Templates that users
                // edited, or that were already rewritten, do not match, so running the script
                // again is harmless. For example, a stored template with one extra space stays as
                // it is.
                if (!propertiesDict.TryGetValue(fieldName, out var value) || value.ToString().Replace('\u00A0', ' ') != oldValue)
                {
                    continue;
                }

                // The new template is stored exactly as given; the non-breaking-space
                // normalisation above applies only to the comparison.
                propertiesDict[fieldName] = newValue;

                // The whole map is re-encoded, so every other parameter of the control stays in
                // the written value.
                string newJsonFormItems = new JsvSerializer<Dictionary<string, object>>().SerializeToString(propertiesDict);

                ExecuteUpdateCommand(dbContext, transaction, pair.Key, newJsonFormItems, UpdateControlCommand);
            }
        }

        /// <summary>
        /// Reads Id and ParametryDynamiczne for every row that the query matches once key replaces
        /// {0}, and keys the result by Id.
        /// </summary>
        private Dictionary<int, string> GetEntity(IQueryWrapper dbContext, ITransactionManager transaction, string key, string query)
        {
            var controlDynamicParameters = new Dictionary<int, string>();

            dbContext.QueryHandler.ExecuteReader(
            string.Format(query, key),
            reader =>
            {
                if (reader.HasRows)
                {
                    // The do/while stores the row the reader is on before calling Read, and
                    // HasRows keeps an empty result from adding anything.
                    do
                    {
                        // Add throws if the same Id comes back twice.
                        controlDynamicParameters.Add(reader.GetFieldValue<int>(0), reader.GetFieldValue<string>(1));
                    } while (reader.Read());
                }
            }, transaction.DbTransaction);

            return controlDynamicParameters;
        }

        private void ExecuteUpdateCommand(IQueryWrapper dbContext, ITransactionManager transaction, int id, string value, string command)
        {
            // Single quotes are doubled so the serialized text stays inside the SQL string
            // literal, turning it's into it''s. A null value formats as an empty string.
            command = string.Format(command, value?.Replace("'", "''"), id);

            try 
            {
                dbContext.QueryHandler.ExecuteNonQuery(command, transaction.DbTransaction);
            }
            catch
            {
                // Rolls back before rethrowing, so the caller's using block ends with nothing from
                // this run applied.
                transaction.Rollback();
                throw;
            }
        }
    }
}
