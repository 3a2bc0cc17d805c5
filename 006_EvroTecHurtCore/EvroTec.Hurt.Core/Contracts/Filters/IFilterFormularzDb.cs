/*
 * Narrows form template queries by active state, response days, name and prefix text, extra BCC
 * addresses, employee settings, status sets and id. Each method returns the filter, so conditions
 * chain on one object.
 */
using EvroTec.Hurt.Model.Enums;

namespace EvroTec.Hurt.Core.Contracts.Filters
{
    public interface IFilterFormularzDb
    {
        IFilterFormularzDb WithActiveState(bool state);

        IFilterFormularzDb WithResponseDays(int days);

        IFilterFormularzDb WithNameLike(string name);

        IFilterFormularzDb WithFormIndexPrefixLike(string formIndexPrefix);

        IFilterFormularzDb WithAdditionalBccMailAddressLike(string aditionalBccMailAddresses);

        /// <summary>
        /// Employee and notification settings are passed as arrays of model types, not params.
        /// </summary>
        IFilterFormularzDb WithRelatedDefaultAssignedEmployees(EmployeeAssignedToNewForm[] relatedDefaultAssignedEmployees);

        /// <summary>
        /// The status and employee id methods take plain long[] arrays, so callers must build an
        /// array; WithIds alone uses params.
        /// </summary>
        IFilterFormularzDb WithAssignedEmployees(long[] assignedEmployeeIds);

        IFilterFormularzDb WithRelatedEmployeesEmailNotification(OdbiorcaFormularza[] relatedEmployeesEmailNotification);

        IFilterFormularzDb WithApplicableStatuses(long[] statusesIds);

        IFilterFormularzDb WithDefaultStatuses(long[] defaultStatusesIds);

        IFilterFormularzDb WithClosingStatuses(long[] closingStatusesIds);

        IFilterFormularzDb WithResponseDaysResetStatuses(long[] responseDaysResetStatusIds);

        /// <summary>
        /// params allows several ids, or none.
        /// </summary>
        IFilterFormularzDb WithIds(params long[] ids);
    }
}
