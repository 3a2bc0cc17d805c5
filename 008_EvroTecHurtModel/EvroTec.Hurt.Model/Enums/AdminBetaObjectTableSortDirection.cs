/*
 * None is 0, so an unset direction defaults to no sorting.
 */
namespace EvroTec.Hurt.Model.Enums
{
    public enum AdminBetaObjectTableSortDirection
    {
        None = 0,
        Ascending = 1,
        Descending = 2
    }
}
