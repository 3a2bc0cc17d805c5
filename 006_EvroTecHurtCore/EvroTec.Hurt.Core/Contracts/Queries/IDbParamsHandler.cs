namespace EvroTec.Hurt.Core.Contracts.Queries
{
    using EvroTec.Hurt.Model.Enums;

    /// <summary>
    /// GetParam and SaveParam are generic, so the caller picks the type each ParametryBazy value is
    /// read or written as.
    /// </summary>
    public interface IDbParamsHandler
    {
        /// <typeparam name="T">
        /// Output type
        /// </typeparam>
        /// <returns>
        /// Parameter value, parsed to the type <see cref="T"/>
        /// </returns>
        T GetParam<T>(ParametryBazy type);

        /// <typeparam name="T">
        /// Output type
        /// </typeparam>
        void SaveParam<T>(ParametryBazy type, T value);

        string GetDbName();
    }
}
