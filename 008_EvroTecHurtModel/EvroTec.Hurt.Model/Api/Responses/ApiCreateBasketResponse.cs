/*
 * Holds the ID of a newly created basket as a string.
 */
namespace EvroTec.Hurt.Model.Api.Responses
{
    public class ApiCreateBasketResponse
    {
        public string BasketId { get; set; }
    }
}
