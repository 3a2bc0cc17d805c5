/*
 * Renames the column property names stored in the settings of every address-list page control. It
 * fetches the controls of the ListaAdresy type and reads each one's PropertisyZNaglowkami
 * parameter as a JSV array of PropertisZNaglowkiem. Each entry's old property name is translated
 * to a new one, and entries with unknown names are dropped. The rebuilt array is serialized back
 * into the same parameter, and every changed control is saved in a single call at the end.
 */
using EvroTec.Hurt.Core.BLL.Interfejsy;
using EvroTec.Hurt.Core.Contracts.Providers;
using EvroTec.Hurt.Core.Contracts.Wrappers;
using EvroTec.Hurt.Model.Contracts.DTOs.PageContent;
using EvroTec.Hurt.Model.Api;
using EvroTec.Hurt.Model48.Dependency;
using System.Collections.Generic;
using System.Linq;
using ServiceStack.Text.Jsv;

namespace EvroTec.Hurt.Core.SkryptyAktualizacyjne.C_Sharp
{
    public class s58_007 : ISkryptAktualizujacy
    {
        /// <summary>
        /// Resolved when the instance is created, so the provider must be registered before this
        /// script is constructed.
        /// </summary>
        private readonly IPageContentProvider _pageContentProvider = Resolver.Resolve<IPageContentProvider>();

        public void Uruchom(IQueryWrapper dbContext)
        {
            ModifyAddressDataTableControls();
        }

        private void ModifyAddressDataTableControls()
        {
            // The assembly-qualified type name must match exactly what is stored for the controls,
            // or nothing is found.
            var dataTableControls = _pageContentProvider.GetControlsWithTypeName("EvroTec.Hurt.Web.Site2.Models.KontrolkiTresci.Subkonta.ListaAdresy, EvroTec.Hurt.Web.Site2");

            if (dataTableControls == null || !dataTableControls.Any())
                return;

            var controlsToUpdate = new List<PageControlDto>();

            foreach (var control in dataTableControls)
            {
                var controlParameterKey = "PropertisyZNaglowkami";
                // Controls without this parameter are neither changed nor saved.
                if (control.CustomParameters.TryGetValue(controlParameterKey, out object propertisy))
                {
                    // The same serializer both reads the stored array and writes the rebuilt one,
                    // so the stored format stays the same.
                    JsvSerializer<PropertisZNaglowkiem[]> serializer = new JsvSerializer<PropertisZNaglowkiem[]>();
                    var propertisyObject = serializer.DeserializeFromString(propertisy.ToString());

                    List<PropertisZNaglowkiem> newPropertisyNaglowkami = new List<PropertisZNaglowkiem>();
                    foreach (var parameter in propertisyObject)
                    {
                        string neweNazwaPropertisa = string.Empty;
                        // Maps old names to new ones; for example [Nazwa, Telefon, Foo] becomes
                        // [Name, Phone], because Foo matches no case.
                        switch (parameter.NazwaPropertisa)
                        {
                            case "DataDodania":
                                neweNazwaPropertisa = "CreatedDate";
                                break;
                            case "KodPocztowy":
                                neweNazwaPropertisa = "PostalCode";
                                break;
                            case "Kraj":
                            // Several old names lead to one new name, so an array holding both
                            // Kraj and KrajId ends with two CountryName entries.
                            case "KrajId":
                            case "Country":
                                neweNazwaPropertisa = "CountryName";
                                break;
                            case "Miasto":
                                neweNazwaPropertisa = "City";
                                break;
                            case "Nazwa":
                                neweNazwaPropertisa = "Name";
                                break;
                            case "Nip":
                                neweNazwaPropertisa = "TaxNumber";
                                break;
                            case "NrDomu":
                                neweNazwaPropertisa = "HomeNumber";
                                break;
                            case "NrLokalu":
                                neweNazwaPropertisa = "LocalNumber";
                                break;
                            case "RegionId":
                            case "Region":
                                neweNazwaPropertisa = "RegionName";
                                break;
                            case "Telefon":
                                neweNazwaPropertisa = "Phone";
                                break;
                            case "Ulica":
                                neweNazwaPropertisa = "Street";
                                break;
                            case "UlicaBudynekLokal":
                                neweNazwaPropertisa = "FullStreet";
                                break;
                            // Inside the switch, continue moves on to the next entry of the
                            // foreach, skipping the Add below, so an unmatched entry is removed
                            // rather than kept unchanged. If no entry matches, an empty array is
                            // written.
                            default:
                                continue;
                        }

                        // Only the name changes; the display phrase and sorting settings are
                        // carried over as they were.
                        newPropertisyNaglowkami.Add(new PropertisZNaglowkiem
                        {
                            NazwaPropertisa = neweNazwaPropertisa,
                            FrazaWyswietlana = parameter.FrazaWyswietlana,
                            DomyslneSortowanie = parameter.DomyslneSortowanie,
                            KierunekSortowania = parameter.KierunekSortowania
                        });
                    }

                    // Stores the serialized string, not the array, so later reads deserialize it
                    // the same way as above.
                    control.CustomParameters[controlParameterKey] = serializer.SerializeToString(newPropertisyNaglowkami.ToArray());
                    controlsToUpdate.Add(control);
                }
            }

            // Runs even when the list is empty, because the loop may have found no control with
            // the parameter.
            _pageContentProvider.UpdateControlsParameters(controlsToUpdate);
        }
    }
}
