namespace EvroTec.Hurt.Model.Web.AdminBeta.ObjectTable
{
    /// <summary> Used with the generic table filtering and sorting. </summary>
    public class AdminBetaObjectTableFilter
    {
        public string OrderColumn { get; set; }
        public bool IsDescendingOrder { get; set; }
        public int Page { get; set; }
    }
}
