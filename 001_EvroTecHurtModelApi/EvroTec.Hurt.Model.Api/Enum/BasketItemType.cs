namespace EvroTec.Hurt.Model.Api.Enum
{
    /// <summary>
    /// Type of basket item.
    /// </summary>
    public enum BasketItemType
    {
        /// <summary>
        /// Default product.
        /// </summary>
        Standard = 1,

        /// <summary>
        /// Product added automatically.
        /// </summary>
        Automatic = 2,

        /// <summary>
        /// Free product.
        /// </summary>
        Gratis = 3,

        /// <summary>
        /// Product added by points.
        /// </summary>
        Points = 4
    }
}
