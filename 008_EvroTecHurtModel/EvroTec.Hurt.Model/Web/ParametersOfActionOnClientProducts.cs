/*
 * Wraps one client id in a snake_case client_id property set by the only constructor, so every
 * instance is created with an id.
 */
using EvroTec.Hurt.Model.Interfaces;
using Newtonsoft.Json;
using EvroTec.Hurt.Model.Web.Koszyk;
using System.ComponentModel.DataAnnotations;

namespace EvroTec.Hurt.Model.Web
{
    public class ParametersOfActionOnClientProducts
    {
        public ParametersOfActionOnClientProducts(long clientId)
        {
            client_id = clientId;
        }

        [AtrybutyKlas.FriendlyName("Id klienta dla którego rozpatrujemy produkty")]
        public long client_id { get; set; }
    }
}
