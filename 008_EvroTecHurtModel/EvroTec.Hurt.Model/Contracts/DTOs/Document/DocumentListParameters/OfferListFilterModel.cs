/*
 * Offer list filter with no fields beyond those of DocumentListBaseFilterModel.
 */
using Newtonsoft.Json;

namespace EvroTec.Hurt.Model.Contracts.DTOs.Document.DocumentListParameters
{
    public class OfferListFilterModel : DocumentListBaseFilterModel
    {
    }
}
