/*
 * Summary of an employee's progress toward a sales target: total quantity and net value, whether
 * the target is achieved, the performance as an integer, the completion condition, and the unit
 * and currency.
 */
using EvroTec.Hurt.Model.Enums.EmployeeSalesTarget;

namespace EvroTec.Hurt.Model.Contracts.DTOs.EmployeeSalesTarget
{
    public class EmployeeSalesTargetSummary
    {
        public decimal? TotalQuantity { get; set; }
        public decimal? TotalNetValue { get; set; }
        public bool IsTargetAchieved { get; set; }
        public int TargetPerformance { get; set; }

        public TargetCompletionCondition TargetCompletionCondition { get; set; }
        public UnitDto Unit { get; set; }
        public CurrencyDto Currency { get; set; }
    }
}
