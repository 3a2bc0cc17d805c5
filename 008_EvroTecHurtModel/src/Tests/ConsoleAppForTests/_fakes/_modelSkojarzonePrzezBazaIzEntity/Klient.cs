/*
 * Holds a customer's sub-account settings as nullable ids, an id array, a flag, a parent customer
 * id and an int-to-string map, with attributes driving the admin list and ERP mapping.
 */
using ServiceStack.DataAnnotations;
using ServiceStack.DesignPatterns.Model;
using EvroTec.Hurt.Model.AtrybutyKlas;
using EvroTec.Hurt.Model.AtrybutyKlas.Admin;
using System.Collections.Generic;

namespace EvroTec.Hurt.Model
{
    public class Klientaa
    {
        public int? Subkonto_SzablonLimitowId { get; set; }
        public int? Subkonto_SzablonAkceptacjiPrzekrocznyLimitId { get; set; }
        public int? Subkonto_SzablonAkceptacjiId { get; set; }

        public int[] Subkonto_MiejsceKosztowId { get; set; }
        public int? Subkonto_SubkontoGrupaId { get; set; }
        public bool Subkonto_AdministratorSubkont { get; set; }

        [Niewymagane]
        [WidoczneListaAdmin(true, false, true, false, true, new string[] { "EvroTec.Hurt.Core.Klient,EvroTec.Hurt.Core" })]
        [PobieranieSlownika_ZBazyDanych(typeof(Klient), null)]
        [FriendlyName("Klient nadrzędny")]
        [UstawianeZParsowErp]
        public long? KlientNadrzednyId { get; set; }

        /// <summary>
        /// [Ignore] keeps OrmLite from mapping this dictionary to a column, so it is neither read
        /// from nor written to the table.
        /// </summary>
        [Ignore]
        public Dictionary<int, string> Subkonta_DostepneMiejscaKosztow { get; set; }
    }
}
