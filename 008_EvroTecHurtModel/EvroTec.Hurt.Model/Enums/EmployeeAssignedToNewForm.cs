/*
 * Which employee a new form goes to: none, the filling client's supervisor or second supervisor,
 * the client's representative, or a manually specified employee, valued 0 to 4.
 */
using EvroTec.Hurt.Model.AtrybutyKlas;

namespace EvroTec.Hurt.Model.Enums
{	
    public enum EmployeeAssignedToNewForm
    {
		[FriendlyName("Brak")]
		None = 0,

		[FriendlyName("Opiekun klienta wypełniającego formularz")]
		Supervisor = 1,
        [FriendlyName("Drugi opiekun klienta wypełniającego formularz")]
        SecondSupervisor = 2,

		[FriendlyName("Przedstawiciel klienta wypełniającego formularz")]
		Representative = 3,

		[FriendlyName("Ręcznie określony pracownik")]
		SpecifiedEmployee = 4
    }
}
