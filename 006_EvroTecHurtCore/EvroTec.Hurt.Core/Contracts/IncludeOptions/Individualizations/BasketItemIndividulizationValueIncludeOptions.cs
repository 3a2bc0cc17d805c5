/*
 * Lists the related parts that can be chosen for a basket item individualization value, numbered 1
 * to 4.
 */
namespace EvroTec.Hurt.Core.Contracts.IncludeOptions.Individualizations
{
  public enum BasketItemIndividulizationValueIncludeOptions
  {
    Individulization = 1,
    IndividualizationPrice = 2,
    IndividualizationFeatures = 3,
    IndividualizationAttribute = 4
  }
}
