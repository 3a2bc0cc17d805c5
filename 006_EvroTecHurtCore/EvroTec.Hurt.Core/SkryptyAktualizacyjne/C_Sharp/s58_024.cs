/*
 * Within one transaction, rewrites the TextToShow parameter of every dbo.TrescKolumna row whose
 * type contains the cart finalization order-information control, turning
 * "//{{DocumentDetailsUrl}}" into "{{DocumentDetailsUrl}}". GetEntity collects id-to-JSV-string
 * pairs. Each string is deserialized, edited and reserialized, and it is written back only when
 * the placeholder was found. If an update throws, ExecuteUpdateCommand rolls back and rethrows, so
 * the Commit in Uruchom only runs after every row has succeeded.
 */
using ServiceStack.Text.Jsv;
using EvroTec.Hurt.Core.BLL.Interfejsy;
using EvroTec.Hurt.Core.Contracts.Managers;
using EvroTec.Hurt.Core.Contracts.Wrappers;
using System.Collections.Generic;
using System.Data.Common;

namespace EvroTec.Hurt.Core.SkryptyAktualizacyjne.C_Sharp
{
    public class s58_024 : ISkryptAktualizujacy
    {
        /// <summary>
        /// {0} receives the control type name through string.Format, giving a substring match on
        /// TypWlasciwy.
        /// </summary>
        private static readonly string GetControlsByTypeQuery = "SELECT Id, ParametryDynamiczne FROM dbo.TrescKolumna WHERE TypWlasciwy LIKE '%{0}%'";
        /// <summary>
        /// {0} is the JSV text after its quotes are doubled and {1} is the row Id.
        /// </summary>
        private static readonly string UpdateControlCommand = "UPDATE dbo.TrescKolumna SET ParametryDynamiczne = '{0}' WHERE Id = {1}";

        public void Uruchom(IQueryWrapper dbContext)
        {
            using (var transaction = dbContext.BeginTransaction())
            {
                UpdateCartFinalizationOrderInformationControl(dbContext, transaction);

                transaction.Commit();
            }
        }

        private void UpdateCartFinalizationOrderInformationControl(IQueryWrapper dbContext, ITransactionManager transaction)
        {
            Dictionary<int, string> cartFinalizationOrderInformationControlParameters = GetEntity(
                dbContext,
                transaction,
                "EvroTec.Hurt.Web.Site2.Models.KontrolkiTresci.Koszyk.AfterFinalization.CartFinalizationOrderInformationControl",
                GetControlsByTypeQuery);

            foreach (KeyValuePair<int, string> controlParameters in cartFinalizationOrderInformationControlParameters)
            {
                Dictionary<string, object> dynamicParams = new JsvSerializer<Dictionary<string, object>>()
                        .DeserializeFromString(controlParameters.Value);

                // Rows without TextToShow or without the prefixed placeholder are not written.
                // Replace changes every occurrence, so "a //{{DocumentDetailsUrl}} b" becomes "a
                // {{DocumentDetailsUrl}} b".
                if (dynamicParams.TryGetValue("TextToShow", out object textToShow) && textToShow.ToString().Contains("//{{DocumentDetailsUrl}}"))
                {
                    dynamicParams["TextToShow"] = textToShow.ToString().Replace("//{{DocumentDetailsUrl}}", "{{DocumentDetailsUrl}}");

                    string newParameters = new JsvSerializer<Dictionary<string, object>>().SerializeToString(dynamicParams);
                    ExecuteUpdateCommand(dbContext, transaction, controlParameters.Key, newParameters, UpdateControlCommand);
                }
            }
        }

        private Dictionary<int, string> GetEntity(IQueryWrapper dbContext, ITransactionManager transaction, string key, string query)
        {
            var controlDynamicParameters = new Dictionary<int, string>();
            dbContext.QueryHandler.ExecuteReader(
                string.Format(query, key),
                reader =>
                {
                    // The callback reads the current row first and then advances with Read until
                    // no rows remain.
                    if (reader.HasRows) //czy odczytał cokolwiek...
                    {
                        do //odczytujemy wszystkie kolejne wiersze
                        {
                            // Ordinals 0 and 1 follow the SELECT column order (Id,
                            // ParametryDynamiczne). Dictionary.Add throws if the same Id is read
                            // twice.
                            controlDynamicParameters.Add(reader.GetFieldValue<int>(0), reader.GetFieldValue<string>(1));
                        }
                        while (reader.Read());
                    }
                },
                transaction.DbTransaction);

            return controlDynamicParameters;
        }

        private void ExecuteUpdateCommand(IQueryWrapper dbContext, ITransactionManager transaction, int id, string value, string command)
        {
            // A single quote becomes two so the JSV text cannot end the SQL string literal early.
            command = string.Format(command, value?.Replace("'", "''"), id);
            try
            {
                dbContext.QueryHandler.ExecuteNonQuery(command, transaction.DbTransaction);
            }
            catch
            {
                // Rolling back here before rethrowing means the Commit in Uruchom is never
                // reached.
                transaction.Rollback();
                throw;
            }
        }
    }
}
