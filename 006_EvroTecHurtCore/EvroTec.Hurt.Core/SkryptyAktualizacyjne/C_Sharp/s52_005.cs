/*
 * Converts the Status and StatusEksportu columns of Rejestracja from enum member names to their
 * integer values. Status is parsed with RegisterStatus and StatusEksportu with
 * RegisterExportStatus. Each row is updated with its own statement.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Linq.Expressions;
using Newtonsoft.Json;
using ServiceStack.OrmLite;
using ServiceStack.Text.Jsv;
using EvroTec.Hurt.Core.BLL;
using EvroTec.Hurt.Core.BLL.Interfejsy;
using EvroTec.Hurt.Core.Maile;
using EvroTec.Hurt.Core.Model.Repository;
using EvroTec.Hurt.Core.ModelBLL.Interfejsy;
using EvroTec.Hurt.Model;
using EvroTec.Hurt.Model.Helpers;

namespace EvroTec.Hurt.Core.SkryptyAktualizacyjne.C_Sharp
{
    public class s52_005 : ISkryptAktualizujacy
    {
        /// <summary>
        /// Calosc bazy danych
        /// </summary>
        public IEvrotecBllCalosc Calosc = BllBaza<EvrotecBllCalosc>.PobierzInstancje;

        public void Uruchom(EvroTec.Hurt.Core.Contracts.Wrappers.IQueryWrapper dbContext)
        {
            ConvertValueFromStringEanToNumberEan<RegisterStatus>("Status");
            ConvertValueFromStringEanToNumberEan<RegisterExportStatus>("StatusEksportu");
        }

        private void ConvertValueFromStringEanToNumberEan<T>(string column)
        {
            // Values of two characters or fewer are left unchanged.
            var powiadomienia = Calosc.DostepDane.DbORM.Dictionary<int, string>("SELECT Id  as Id, " + column + "  FROM Rejestracja  WHERE " + column + " IS NOT NULL AND LEN(" + column + ") > 2");

            if (!powiadomienia.Any())
            {
                return;
            }

            foreach (var stringKeyValue in powiadomienia)
            {
                // Enum.Parse also accepts numeric text. It throws on an unknown name, which stops
                // the loop after earlier rows have already been updated. The int cast requires the
                // enum's underlying type to be int.
                var intValue = (int)Enum.Parse(typeof(T), stringKeyValue.Value);

                // The number is written as a quoted string literal.
                Calosc.DostepDane.DbORM.ExecuteNonQuery(string.Format("UPDATE Rejestracja SET {0} = '{1}' WHERE id = '{2}'", column, intValue, stringKeyValue.Key));
            }
        }
    }
}
