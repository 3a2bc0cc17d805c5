namespace EvroTec.Hurt.Model.OnlinePayments
{
    public class FPayResult
    {
        public string ApplicationNumber { get; set; }

        /// <summary>
        /// Data collected from bank operator form. Keys are the same as in ToGet.
        /// </summary>
        public string[] fieldInfos { get; set; }

        /// <summary>
        /// Renaming message or fieldInfos changes the field names they serialize under.
        /// </summary>
        public string message { get; set; }
    }
}
