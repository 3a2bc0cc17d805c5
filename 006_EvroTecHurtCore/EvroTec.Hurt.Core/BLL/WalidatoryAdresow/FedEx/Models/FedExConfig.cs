/*
 * Holds the client id and secret that LogIn sends to FedEx's token endpoint.
 */
namespace EvroTec.Hurt.Core.BLL.WalidatoryAdresow.FedEx.Models;

public class FedExConfig
{
    public string FedExClientId { get; set; }
    public string FedexSecretKey { get; set; }
}
