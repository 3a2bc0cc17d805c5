namespace EvroTec.Hurt.Model.Api.Part
{
    /// <summary>
    /// Content of basket statement api.
    /// </summary>
    public class BasketStatementApi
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
