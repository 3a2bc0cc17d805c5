namespace EvroTec.Hurt.Model.OnlinePayments
{
    /// <summary>
    /// Names in ToGet are the keys later read back from FPayResult.fieldInfos.
    /// </summary>
    public class FPayModel
    {
        /// <summary>
        /// You can pass prefilled values for bank operator form
        /// </summary>
        public ToSet[] ToSet { get; set; }

        /// <summary>
        /// Fields names to download from order
        /// </summary>
        public string[] ToGet { get; set; }
    }
}
