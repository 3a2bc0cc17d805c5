namespace EvroTec.Hurt.Model.Api
{
    /// <summary>
    /// Specify what type of value the single record will contain.
    /// </summary>
    public enum FieldDeserializationStatus
    {
        /// <summary>
        /// Field was not present in request body.
        /// </summary>
        WasNotPresent,
        /// <summary>
        /// Field was present, but contained 'null'.
        /// </summary>
        WasSetToNull,
        /// <summary>
        /// Field was present and contained proper value.
        /// </summary>
        HasValue
    }
}
