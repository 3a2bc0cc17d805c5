/*
 * Node of an admin menu tree, where each element has a name, link, icon, optional Type, optional
 * ClientDto predicate and an optional child list. ZwrocKlasyCssDlaElementuMenu builds submenu CSS
 * classes from CzyMaDzieci and Aktywny. IsActive matches a page identifier against the element's
 * own identifier and the set of its children's identifiers.
 */
using System;
using EvroTec.Hurt.Model.Contracts.DTOs;
using System.Collections.Generic;
using System.Linq;
using EvroTec.Hurt.Model.Enums.JS;

namespace EvroTec.Hurt.Model.Web.Admin
{
    public class ElementMenuAdmin
    {
        public ElementMenuAdmin() { }

        public ElementMenuAdmin(string nazwa, string link)
        {
            Nazwa = nazwa;
            Link = link;
        }

        /// <summary>
        /// A call with only a name binds here. A call with exactly a name and a link binds to the
        /// two-argument constructor, because C# prefers an overload that needs no default
        /// arguments.
        /// </summary>
        public ElementMenuAdmin(string nazwa, string link = null, string ikona = null, List<ElementMenuAdmin> dzieci = null)
        {
            Nazwa = nazwa;
            Link = link;
            Ikona = ikona;
            Dzieci = dzieci;
        }

        /// <summary>
        /// The only constructor that sets Typ and WalidatorWidocznosci, so passing a Type or a Func
        /// argument selects it.
        /// </summary>
        public ElementMenuAdmin(string nazwa, string link, string ikona = null, Type typ = null, Func<ClientDto, bool> walidatorWidocznosci = null, List<ElementMenuAdmin> dzieci = null)
        {
            Nazwa = nazwa;
            Link = link;
            Ikona = ikona;
            Typ = typ;
            WalidatorWidocznosci = walidatorWidocznosci;
            Dzieci = dzieci;
        }

        public string Nazwa { get; set; }

        public string Link { get; set; }

        public string Ikona { get; set; }

        public bool Aktywny { get; set; }

        public Type Typ { get; set; }

        public List<ElementMenuAdmin> Dzieci { get; set; }

        public Func<ClientDto, bool> WalidatorWidocznosci { get; set; }

        public bool CzyMaDzieci()
        {
            // False for both a null list and an empty one, so callers need not check Dzieci for
            // null first.
            return Dzieci != null && Dzieci.Any();
        }

        public string ZwrocKlasyCssDlaElementuMenu()
        {
            // Leaf elements get an empty string, so Aktywny has no effect on their classes.
            if (CzyMaDzieci() == false)
                return "";
            // Example: with children and Aktywny true the result is "nav-item-submenu
            // nav-item-expanded nav-item-open"; with Aktywny false it is "nav-item-submenu " with
            // a trailing space.
            return "nav-item-submenu " + (Aktywny ? "nav-item-expanded nav-item-open" : "");
        }

        #region Page Identification

        public AdminPageIdentificator? PageIdentificator { get; set; }

        public HashSet<AdminPageIdentificator?> ChildrenMenuElementsPageIdentificators { get; set; }

        public bool ValidationDisabled { get; set; }

        public bool IsActive(AdminPageIdentificator pageIdentificator)
        {
            // PageIdentificator is nullable, so an element without one never matches directly. The
            // ?. together with == true turns a null child set into false. Example: a parent whose
            // set holds a child's identifier returns true for that identifier.
            return PageIdentificator == pageIdentificator || ChildrenMenuElementsPageIdentificators?.Contains(pageIdentificator) == true;
        }

        #endregion
    }
}
