using EvroTec.Hurt.Core.BLL.Interfejsy;
using EvroTec.Hurt.Core.Contracts.Managers;
using EvroTec.Hurt.Core.Contracts.Wrappers;
using EvroTec.Hurt.Core.DostepDane;
using EvroTec.Hurt.Core.ModelBLL.Interfejsy;
using EvroTec.Hurt.Model;
using EvroTec.Hurt.Model.Api;
using EvroTec.Hurt.Model48.Dependency;
using System;
using System.Collections.Generic;
using System.Linq;
using ServiceStack.OrmLite;
using EvroTec.Hurt.Model.Contracts.DTOs;
using EvroTec.Hurt.Model.Contracts.DTOs.Site;
using EvroTec.Hurt.Model.Enums;
using EvroTec.Hurt.Model.Exceptions;
using EvroTec.Hurt.Model.Extensions;
using EvroTec.Hurt.Model.Interfaces;
using EvroTec.Hurt.Model.Interfaces.Modele;

namespace EvroTec.Hurt.Core.SkryptyAktualizacyjne.C_Sharp
{
    /// <summary>
    /// Renames the Polish address field names stored in ListaAdresy controls to the English DTO
    /// property names.
    /// </summary>
    public class s57_006 : ISkryptAktualizujacy
    {
        private readonly IDaneDostep _dataAccess = Resolver.Resolve<IDaneDostep>();

        /// <summary>
        /// A LIKE without wildcards acts as an exact match. The quotes and the space after the
        /// comma must therefore equal the stored TypWlasciwy.
        /// </summary>
        private string _sql = "select * from TrescKolumna where TypWlasciwy like '\"EvroTec.Hurt.Web.Site2.Models.KontrolkiTresci.Subkonta.ListaAdresy, EvroTec.Hurt.Web.Site2\"'";

        private readonly Dictionary<string, string> _addressDtoFieldsVsFriendlyName = new()
        {
            {"Kraj", "Country"},
            {"Miasto", "City"},
            {"Ulica", "Street"},
            {"KodPocztowy", "PostalCode"},
            {"Telefon", "Phone"},
            {"Email", "Email"},
            {"Nazwa", "Name"},
            {"DataDodania", "CreatedDate"},
            {"NrDomu", "HomeNumber"},
            {"NrLokalu", "LocalNumber"},
            {"KrajId", "CountryId"},
            {"TypAdresu", "OneTimeAddress"},
        };
        public void Uruchom(IQueryWrapper dbContext)
        {
            var trescKolumnas = _dataAccess.DbORM.SqlList<TrescKolumna>(_sql).ToArray();
            foreach (var control in trescKolumnas)
            {
                var parametryDynamiczne = control.ParametryDynamiczne;
                var parametry = new Dictionary<string, object>();

                // Rebuilds the dictionary with the same keys. Only PropertisyZNaglowkami is
                // rewritten; every other value is copied as is.
                foreach (var para in parametryDynamiczne)
                {
                    object value = para.Value;
                    if (para.Key.Equals("PropertisyZNaglowkami"))
                    {
                        value = GetNewValue(para.Value);
                    }

                    parametry.Add(para.Key, value);
                }

                control.ParametryDynamiczne = parametry;
                // Writes only the ParametryDynamiczne column of this row; the other columns of the
                // loaded entity are not written.
                _dataAccess.DbORM.UpdateOnly(new TrescKolumna()
                {
                    ParametryDynamiczne = parametry
                }, x=>x.ParametryDynamiczne, x=>x.Id == control.Id);
            }
        }

        /// <summary>
        /// The input is a JSV-serialized PropertisZNaglowkiem array. For example, "KodPocztowy"
        /// becomes "PostalCode", and names not in the map stay unchanged.
        /// </summary>
        private object GetNewValue(object parameterValue)
        {
            var propertiesZNaglowkiem =
                ServiceStack.Text.TypeSerializer.DeserializeFromString<PropertisZNaglowkiem[]>(parameterValue.ToString());
            foreach (var propertyZNaglowkiem in propertiesZNaglowkiem)
            {
                
                if (_addressDtoFieldsVsFriendlyName.TryGetValue(propertyZNaglowkiem.NazwaPropertisa, out var newPropertyName))
                {
                    propertyZNaglowkiem.NazwaPropertisa = newPropertyName;
                    if (newPropertyName.Equals("OneTimeAddress"))
                    {
                        // For the one-time address field the displayed header is replaced as well,
                        // not just the property name.
                        propertyZNaglowkiem.FrazaWyswietlana = "Adres jednorazowy";
                    }
                }
            }

            return ServiceStack.Text.TypeSerializer.SerializeToString(propertiesZNaglowkiem);
        }
    }
}
