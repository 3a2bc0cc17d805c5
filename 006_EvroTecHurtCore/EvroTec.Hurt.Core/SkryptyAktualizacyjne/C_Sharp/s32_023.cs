/*
 * Gives every "all product attributes" content column that has no Uklad parameter the value
 * "OpisWartosc" and saves those columns.
 */
using System.Collections.Generic;
using ServiceStack.DataAnnotations;
using ServiceStack.DesignPatterns.Model;
using ServiceStack.OrmLite;
using EvroTec.Hurt.Core.BLL;
using EvroTec.Hurt.Core.BLL.Interfejsy;
using EvroTec.Hurt.Core.Contracts.Wrappers;
using EvroTec.Hurt.Core.ModelBLL.Interfejsy;
using EvroTec.Hurt.Model;
using EvroTec.Hurt.Model.Helpers;
using EvroTec.Hurt.Model.Interfaces;

namespace EvroTec.Hurt.Core.SkryptyAktualizacyjne.C_Sharp
{
    public class s32_023 : ISkryptAktualizujacy
    {
        public IEvrotecBllCalosc Calosc = BllBaza<EvrotecBllCalosc>.PobierzInstancje;

        public void Uruchom(IQueryWrapper dbContext)
        {
            // Matches one exact TypWlasciwy value, which is stored wrapped in double quotes, so
            // the literal includes them; SELECT * loads full rows because SaveAll writes whole
            // rows back.
            var znalezioneWszystkieAtrybutyProdukcji = Calosc.DostepDane.DbORM.SqlList<TrescKolumna>(
                $"SELECT * FROM {nameof(TrescKolumna)} WHERE {nameof(TrescKolumna.TypWlasciwy)} = '\"EvroTec.Hurt.Web.Site2.Models.KontrolkiTresci.SzczegolyProduktu.WszystkieAtrybutyProduktu, EvroTec.Hurt.Web.Site2\"'");
            var kolumneDoZapisania = new List<TrescKolumna>();
            var wartoscUkladu = "OpisWartosc";
            var parametrUkladu = "Uklad";
            foreach (var kolumna in znalezioneWszystkieAtrybutyProdukcji)
            {
                // Columns that already have an Uklad value keep it unchanged and are not saved.
                if (!kolumna.ParametryDynamiczne.TryGetValue(parametrUkladu, out var uklad))
                {
                    kolumna.ParametryDynamiczne.Add(parametrUkladu, wartoscUkladu);
                    kolumneDoZapisania.Add(kolumna);
                }
            }
            // Called even when the list is empty, then saving nothing.
            Calosc.DostepDane.DbORM.SaveAll(kolumneDoZapisania);
        }
    }
}
