/*
 * Replaces the Liquid template stored under DocumentsSummaryLiquidPattern in the dynamic
 * parameters of invoice-list content controls with a new default. Uruchom opens one transaction.
 * Update then reads every dbo.TrescKolumna row whose type contains the invoice-list control type
 * name. It deserializes each row's JSV parameters into a dictionary. If the key is present, it
 * overwrites the value and writes the row back. A warning is logged when the replaced value was
 * not the old default, so customised templates overwritten by this script can be found afterwards.
 * All reads and writes share the transaction, which Uruchom commits only after every row is
 * processed.
 */
using System;
using System.Collections.Generic;
using System.Data.Common;
using log4net;
using ServiceStack.Text.Jsv;
using EvroTec.Hurt.Core.BLL.Interfejsy;
using EvroTec.Hurt.Core.Contracts.Managers;
using EvroTec.Hurt.Core.Contracts.Wrappers;
using EvroTec.Hurt.UnityDependencyResolver;

namespace EvroTec.Hurt.Core.SkryptyAktualizacyjne.C_Sharp
{
    public class s59_022 : ISkryptAktualizujacy
    {
        public void Uruchom(IQueryWrapper dbContext)
        {
            // Commit only runs if Update finishes without throwing; a failing update has already
            // been rolled back inside ExecuteUpdateCommand.
            using (var transaction = dbContext.BeginTransaction())
            {
                Update(dbContext, transaction);
                transaction.Commit();
            }
        }

        /// <summary>
        /// Returns a map from control Id to its raw JSV dynamic parameters, read inside the given
        /// transaction.
        /// </summary>
        private Dictionary<int, string> GetControlDynamicParameters(IQueryWrapper dbContext, ITransactionManager transaction)
        {
            var controlDynamicParameters = new Dictionary<int, string>();

            dbContext.QueryHandler.ExecuteReader(
                string.Format(GetControlsByTypeQuery, InvoiceListControlType),
                reader =>
                {
                    if (reader.HasRows)
                    {
                        // The loop reads the current row before calling Read. It therefore expects
                        // the reader to be positioned on the first row when the callback receives
                        // it.
                        do
                        {
                            // Dictionary.Add throws if the same Id comes back twice, which would
                            // abort the script.
                            controlDynamicParameters.Add(reader.GetFieldValue<int>(0), reader.GetFieldValue<string>(1));
                        }
                        while (reader.Read());
                    }
                },
                transaction.DbTransaction);

            return controlDynamicParameters;
        }

        /// <summary>
        /// Rows without the DocumentsSummaryLiquidPattern key are left untouched; only rows that
        /// have it are rewritten.
        /// </summary>
        private void Update(IQueryWrapper dbContext, ITransactionManager transaction)
        {
            var parametersToUpdate = GetControlDynamicParameters(dbContext, transaction);

            foreach (var parameterToUpdate in parametersToUpdate)
            {
                var parameters = new JsvSerializer<Dictionary<string, object>>().DeserializeFromString(parameterToUpdate.Value);

                if (parameters.TryGetValue("DocumentsSummaryLiquidPattern", out var liquidPattern))
                {
                    // The stored value is compared with the old default template. A mismatch means
                    // the control carried its own template, which is about to be lost.
                    if (!liquidPattern.Equals(OldDocumentsSummaryLiquidPattern))
                    {
                        _log.Warn($"W kontrolce listy faktur o ID: [{parameterToUpdate.Key}] został zmieniony liquid do wyrenderowania podsumowania dokumentów na domyślny");
                    }

                    // The key is overwritten in place so all other dynamic parameters of the
                    // control are kept and re-serialized unchanged.
                    parameters["DocumentsSummaryLiquidPattern"] = NewDocumentsSummaryLiquidPattern;
                    var parametersJsv = new JsvSerializer<Dictionary<string, object>>().SerializeToString(parameters);

                    ExecuteUpdateCommand(dbContext, transaction, parameterToUpdate.Key, parametersJsv);
                }
            }
        }

        private void ExecuteUpdateCommand(IQueryWrapper dbContext, ITransactionManager transaction, int id, string dynamicParameters)
        {
            // Single quotes are doubled so the JSV text stays inside the SQL literal. A null
            // string would be formatted as an empty value.
            var sql = string.Format(UpdateControlQuery, dynamicParameters?.Replace("'", "''"), id);

            try
            {
                dbContext.QueryHandler.ExecuteNonQuery(sql, transaction.DbTransaction);
            }
            catch
            {
                // Rolls back the shared transaction and rethrows, so the whole run is undone and
                // Uruchom never reaches Commit.
                transaction.Rollback();
                throw;
            }
        }
        
        private readonly ILog _log = Resolver.Resolve<ILog>();
        /// <summary>
        /// Matched as a substring of TypWlasciwy, so stored type strings that contain this full
        /// name, such as an assembly-qualified form, are found too.
        /// </summary>
        private readonly string InvoiceListControlType = "EvroTec.Hurt.Web.Site2.Models.KontrolkiTresci.DocumentsList.InvoiceListControl";
        /// <summary>
        /// Default template that the script expects an untouched control to hold; only used to
        /// decide whether to log a warning.
        /// </summary>
        private readonly string OldDocumentsSummaryLiquidPattern = "<div class=\"row\">\n    <div class=\"ml-md-auto {% if UnpaidDocumentTotalNettoValue == null and AllDocumentTotalNettoValue == null and UnpaidExpiredDocumentsTotalCount == 0 %}mr-md-auto {% endif %}col-6 col-md-3 d-flex align-content-center justify-content-center text-center py-2 flex-column\">\n        {% if IsInvoicePaymentMode == true %}\n            <span class=\"small font-weight-bold text-danger\">Ilość nieopłaconych faktur</span>\n            <p class=\"h4 font-weight-bold text-danger mb-0\">{{UnpaidDocumentsTotalCount}}</p>\n        {% else %}\n            <span class=\"small\">Łączna ilość faktur</span>\n            <p class=\"h4 font-weight-bold text-primary mb-0\">{{AllDocumentsTotalCount}}</p>\n        {% endif %}\n    </div>\n    \n    {% if UnpaidExpiredDocumentsTotalCount > 0 %}\n        <div class=\"{% if UnpaidDocumentTotalNettoValue == null and AllDocumentTotalNettoValue == null %}mr-md-auto {% endif %}col-6 col-md-3 d-flex align-content-center justify-content-center text-center text-danger py-2 flex-column\">\n            <span class=\"small font-weight-bold\">Przeterminowane</span>\n            <p class=\"h4 font-weight-bold text-danger mb-0\">{{UnpaidExpiredDocumentsTotalCount}}</p>\n        </div>\n    {% endif %}\n    \n    {% if UnpaidDocumentTotalNettoValue != null or AllDocumentTotalNettoValue != null %}\n        <div class=\"mr-md-auto col-6 col-md-3 d-flex align-content-center justify-content-center text-center py-2 flex-column\">\n            {% if IsInvoicePaymentMode == true %}\n                <span class=\"small font-weight-bold text-danger\">Do zapłaty</span>\n                <div class=\"text-danger font-weight-bold\">\n                    <div>\n                        <span class=\"small\">netto</span>\n                        <span class=\"mb-0\">{{UnpaidDocumentTotalNettoValue}}</span>\n                    </div>\n                    <div>\n                        <span class=\"small\">brutto</span>\n                        <span class=\"mb-0\">{{UnpaidDocumentTotalGrossValue}}</span>\n                    </div>\n                </div>\n            {% else %}\n                <span class=\"small\">Razem</span>\n                <div>\n                    <div>\n                        <span class=\"small\">netto</span>\n                        <span class=\"text-primary mb-0 font-weight-bold\">{{AllDocumentTotalNettoValue}}</span>\n                    </div>\n                    <div>\n                        <span class=\"small\">brutto</span>\n                        <span class=\"text-primary mb-0 font-weight-bold\">{{AllDocumentTotalGrossValue}}</span>\n                    </div>\n                </div>\n            {% endif %}\n        </div> \n    {% endif %}\n</div>";
        /// <summary>
        /// Differs from the old template in using UnpaidDocumentTotalValue instead of
        /// UnpaidDocumentTotalNettoValue. In payment mode it shows that single value instead of a
        /// netto/brutto pair.
        /// </summary>
        private readonly string NewDocumentsSummaryLiquidPattern = "<div class=\"row\">\n    <div class=\"ml-md-auto {% if UnpaidDocumentTotalValue == null and AllDocumentTotalNettoValue == null and UnpaidExpiredDocumentsTotalCount == 0 %}mr-md-auto {% endif %}col-6 col-md-3 d-flex align-content-center justify-content-center text-center py-2 flex-column\">\n        {% if IsInvoicePaymentMode == true %}\n            <span class=\"small font-weight-bold text-danger\">Ilość nieopłaconych faktur</span>\n            <p class=\"h4 font-weight-bold text-danger mb-0\">{{UnpaidDocumentsTotalCount}}</p>\n        {% else %}\n            <span class=\"small\">Łączna ilość faktur</span>\n            <p class=\"h4 font-weight-bold text-primary mb-0\">{{AllDocumentsTotalCount}}</p>\n        {% endif %}\n    </div>\n    \n    {% if UnpaidExpiredDocumentsTotalCount > 0 %}\n        <div class=\"{% if UnpaidDocumentTotalValue == null and AllDocumentTotalNettoValue == null %}mr-md-auto {% endif %}col-6 col-md-3 d-flex align-content-center justify-content-center text-center text-danger py-2 flex-column\">\n            <span class=\"small font-weight-bold\">Przeterminowane</span>\n            <p class=\"h4 font-weight-bold text-danger mb-0\">{{UnpaidExpiredDocumentsTotalCount}}</p>\n        </div>\n    {% endif %}\n    \n    {% if UnpaidDocumentTotalValue != null or AllDocumentTotalNettoValue != null %}\n        <div class=\"mr-md-auto col-6 col-md-3 d-flex align-content-center justify-content-center text-center py-2 flex-column\">\n            {% if IsInvoicePaymentMode == true %}\n                <span class=\"small font-weight-bold text-danger\">Do zapłaty</span>\n                <div class=\"text-danger font-weight-bold\">\n                    <div>\n                        <span class=\"mb-0\">{{UnpaidDocumentTotalValue}}</span>\n                    </div>\n                </div>\n            {% else %}\n                <span class=\"small\">Razem</span>\n                <div>\n                    <div>\n                        <span class=\"small\">netto</span>\n                        <span class=\"text-primary mb-0 font-weight-bold\">{{AllDocumentTotalNettoValue}}</span>\n                    </div>\n                    <div>\n                        <span class=\"small\">brutto</span>\n                        <span class=\"text-primary mb-0 font-weight-bold\">{{AllDocumentTotalGrossValue}}</span>\n                    </div>\n                </div>\n            {% endif %}\n        </div> \n    {% endif %}\n</div>";
        /// <summary>
        /// {0} is filled with InvoiceListControlType and wrapped in % wildcards, so any type name
        /// containing it matches.
        /// </summary>
        private readonly string GetControlsByTypeQuery = "SELECT Id, ParametryDynamiczne FROM dbo.TrescKolumna WHERE TypWlasciwy LIKE '%{0}%'";
        /// <summary>
        /// {0} receives the already quote-escaped JSV text and {1} the integer control Id.
        /// </summary>
        private readonly string UpdateControlQuery = "UPDATE dbo.TrescKolumna SET ParametryDynamiczne = '{0}' WHERE Id = {1}";
    }
}
