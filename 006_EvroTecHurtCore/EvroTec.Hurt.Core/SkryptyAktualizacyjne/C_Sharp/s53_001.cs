/*
 * Rewrites the "Pole" parameter of every blog-post-details page control, mapping each old field
 * name to its new name through a fixed table. The controls are looked up by their stored
 * assembly-qualified type name. Only controls whose parameter is a string with a known mapping are
 * changed in place and collected. All collected controls are then saved in one update call, while
 * unknown values, non-string values and controls without the parameter are left as they are and
 * not sent.
 */
using EvroTec.Hurt.Core.BLL.Interfejsy;
using EvroTec.Hurt.Core.Contracts.Providers;
using EvroTec.Hurt.Core.Contracts.Wrappers;
using EvroTec.Hurt.Model48.Dependency;
using System.Collections.Generic;
using System.Linq;

namespace EvroTec.Hurt.Core.SkryptyAktualizacyjne.C_Sharp
{
    public class s53_001 : ISkryptAktualizujacy
    {
        private readonly IPageContentProvider _pageContentProvider = Resolver.Resolve<IPageContentProvider>();
        public void Uruchom(IQueryWrapper dbContext)
        {
            ModifyBlogPostDetailsControls();
        }

        private void ModifyBlogPostDetailsControls()
        {
            // The type name must match the stored string exactly, including the assembly part
            // after the comma, or no controls are found.
            var blogPostDetailsControls = _pageContentProvider.GetControlsWithTypeName("EvroTec.Hurt.Web.Site2.Models.KontrolkiTresci.SzczegolyBloga.PokazWpisZPolaBloga, EvroTec.Hurt.Web.Site2");

            // A null or empty result returns before the update call.
            if (blogPostDetailsControls is null || !blogPostDetailsControls.Any())
            {
                return;
            }

            var modifiedBlogPostDetailsControls = new List<Model.Contracts.DTOs.PageContent.PageControlDto>();

            foreach (var control in blogPostDetailsControls)
            {
                var controlParameter = "Pole";

                if (control.CustomParameters.TryGetValue(controlParameter, out var parameterValue))
                {
                    // The empty initial value is never written, because an unmapped value leaves
                    // the switch through the default continue.
                    var parameterValueToApply = string.Empty;

                    // A parameter value that is not a string, null included, is skipped without
                    // any change.
                    if (parameterValue is string stringValue)
                    {
                        switch (stringValue)
                        {
                            case "Tytul":
                                parameterValueToApply = "Title";
                                break;
                            case "DataDodania":
                                parameterValueToApply = "Created";
                                break;
                            case "SkroconaDataDodania":
                                parameterValueToApply = "ShortCreated";
                                break;
                            case "AutorId":
                                parameterValueToApply = "AuthorId";
                                break;
                            case "PoziomWidocznosci":
                                parameterValueToApply = "AccessLevel";
                                break;
                            case "Tresc":
                                parameterValueToApply = "Content";
                                break;
                            case "Tekst1":
                                parameterValueToApply = "Text1";
                                break;
                            case "Tekst2":
                                parameterValueToApply = "Text2";
                                break;
                            case "Tekst3":
                                parameterValueToApply = "Text3";
                                break;
                            case "Tekst4":
                                parameterValueToApply = "Text4";
                                break;
                            // ZdjecieId and Zdjecie both become Image, so after the migration the
                            // two can no longer be told apart.
                            case "ZdjecieId":
                                parameterValueToApply = "Image";
                                break;
                            case "Zdjecie":
                                parameterValueToApply = "Image";
                                break;
                            case "Zdjecie1":
                                parameterValueToApply = "Image1";
                                break;
                            case "Zdjecie2":
                                parameterValueToApply = "Image2";
                                break;
                            case "Zdjecie3":
                                parameterValueToApply = "Image3";
                                break;
                            case "Zdjecie4":
                                parameterValueToApply = "Image4";
                                break;
                            case "Zdjecie5":
                                parameterValueToApply = "Image5";
                                break;
                            case "Tagi":
                                parameterValueToApply = "Tags";
                                break;
                            case "KrotkiOpis":
                                parameterValueToApply = "Description";
                                break;
                            case "Galeria1":
                                parameterValueToApply = "Gallery1";
                                break;
                            case "Galeria2":
                                parameterValueToApply = "Gallery2";
                                break;
                            case "Galeria3":
                                parameterValueToApply = "Gallery3";
                                break;
                            // The related-product names are shifted by one:
                            // ListaPowiazanychProduktow becomes RelatedProducts1, and
                            // WybraneIdProduktow1 becomes RelatedProducts2, so WybraneIdProduktow3
                            // ends up as RelatedProducts4.
                            case "ListaPowiazanychProduktow":
                                parameterValueToApply = "RelatedProducts1";
                                break;
                            case "WybraneIdProduktow1":
                                parameterValueToApply = "RelatedProducts2";
                                break;
                            case "WybraneIdProduktow2":
                                parameterValueToApply = "RelatedProducts3";
                                break;
                            case "WybraneIdProduktow3":
                                parameterValueToApply = "RelatedProducts4";
                                break;
                            case "WidocznoscId":
                                parameterValueToApply = "VisibilityId";
                                break;
                            // The match is an exact string compare, so the stored value must
                            // contain the accented character exactly as written here.
                            case "Kolejność":
                                parameterValueToApply = "Order";
                                break;
                            // Inside the switch, continue applies to the foreach, so a control
                            // with an unknown value is neither modified nor added to the update
                            // list.
                            default:
                                continue;
                        }

                        // The control object from the query is changed in place, and the same
                        // instance is what gets sent for update.
                        control.CustomParameters[controlParameter] = parameterValueToApply;
                        modifiedBlogPostDetailsControls.Add(control);
                    }
                }
            }

            // This is called even when the list is empty, that is, when no control had a mappable
            // value.
            _pageContentProvider.UpdateControlsParameters(modifiedBlogPostDetailsControls);
        }
    }
}
