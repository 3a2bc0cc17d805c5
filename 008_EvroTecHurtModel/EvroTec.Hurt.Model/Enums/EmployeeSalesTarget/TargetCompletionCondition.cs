/*
 * A sales target is met by quantity (1) or value (2); 0 is unnamed.
 */
namespace EvroTec.Hurt.Model.Enums.EmployeeSalesTarget
{
    public enum TargetCompletionCondition
    {
        Quantity = 1,
        Value = 2
    }
}
