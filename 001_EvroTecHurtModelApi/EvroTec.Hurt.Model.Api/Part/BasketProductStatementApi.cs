namespace EvroTec.Hurt.Model.Api.Part
{
    /// <summary>
    /// Content of  basket product statement api.
    /// </summary>
    public class BasketProductStatementApi
    {
        /// <summary>
        /// Statement message.
        /// </summary>
        public string Message { get; set; }

        /// <summary>
        /// Type of statement.
        /// </summary>
        public string Type { get; set; }
    }
}
