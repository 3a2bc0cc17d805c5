namespace EvroTec.Hurt.Model.Api.Part
{
    /// <summary>
    /// Basket config.
    /// </summary>
    public class CreateBasketConfigApi
    {
        /// <summary>
        /// An error is thrown when the quantity of the product is changed.
        /// </summary>
        public bool ErrorOnProductQuantityChange { get; set; } = false;

        /// <summary>
        ///     Error when data validation generated a warning.
        /// </summary>
        public bool ErrorOnProductWarning { get; set; } = false;
    }
}
