/*
 * Declares the callback signature for a new client registration: it receives the registration mail
 * model and the client it concerns, and returns nothing.
 */
using EvroTec.Hurt.Model.Contracts.DTOs;
using EvroTec.Hurt.Model.Web.MailModels.ClientRegistration;

namespace EvroTec.Hurt.Core.BLL
{
    public delegate void Delegata_NewClientRegistration(ClientRegistrationMailModel clientRegistrationMailModel, ClientDto client);
}
