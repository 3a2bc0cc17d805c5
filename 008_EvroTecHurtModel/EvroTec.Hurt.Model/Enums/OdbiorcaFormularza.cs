/*
 * Form recipient: supervisor (0), representative (1) or second supervisor (2); these numbers
 * differ from EmployeeAssignedToNewForm, so values cannot be mapped across one to one.
 */
using EvroTec.Hurt.Model.AtrybutyKlas;

namespace EvroTec.Hurt.Model.Enums
{
    public enum OdbiorcaFormularza
    {
        [FriendlyName("Opiekun klienta wypełniającego formularz")]
        Opiekun = 0,
        [FriendlyName("Przedstawiciel klienta wypełniającego formularz")]
        Przedstawiciel = 1,
        [FriendlyName("Drugi opiekun klienta wypełniającego formularz")]
        DrugiOpiekun = 2,
    }
}
