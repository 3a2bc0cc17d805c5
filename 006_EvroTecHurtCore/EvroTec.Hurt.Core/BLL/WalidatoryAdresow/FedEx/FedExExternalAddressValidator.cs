/*
 * Checks a basket address's postal code against the FedEx postal validation REST endpoint. Each
 * check first maps the country symbol, so that XI is sent as GB. It then attaches a bearer token
 * kept in _token; LogIn fetches a new one with client credentials when the token is missing or
 * expired. It posts the validation body and treats a response without Errors as valid. The base
 * URL comes from the FedExUrl app setting, with a fallback. Credentials come from FedExConfig,
 * which the parameterless constructor resolves from the dependency container.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using EvroTec.Hurt.Api.SdkModel.Address;
using EvroTec.Hurt.Api.EvrotecApiHelper;
using EvroTec.Hurt.Core.BLL.Interfejsy;
using EvroTec.Hurt.Core.BLL.WalidatoryAdresow.FedEx.Models;
using EvroTec.Hurt.Core.ModelBLL.Interfejsy;
using EvroTec.Hurt.Model.AtrybutyKlas;
using EvroTec.Hurt.Model.Interfaces;
using EvroTec.Hurt.Model48;
using RestSharp;

namespace EvroTec.Hurt.Core.BLL.WalidatoryAdresow.FedEx;

[FriendlyName("FedEx")]
public class FedExExternalAddressValidator : IZewnetrznyWalidatorAdresow
{
    /// <summary>
    /// Static, so the setting is read once per type and shared by every instance's RestClient.
    /// </summary>
    protected static string _baseAddress = System.Configuration.ConfigurationManager.AppSettings["FedExUrl"] ?? "https://apis.fedex.com";
    private const string _postalValidateUrl = "country/v1/postal/validate";
    private const string _autorizationUrl = "oauth/token";
    /// <summary>
    /// Token reused by every check on this instance until its ExpirationDate passes.
    /// </summary>
    private FedExAutorizationToken _token;
    
    private RestClient _restClient = new RestClient(_baseAddress);
    private FedExConfig _config;
    /// <summary>
    /// Country symbols replaced before sending, keyed by the symbol stored on the address.
    /// </summary>
    private Dictionary<string, string> _countryCodeToChange = new()
    {
        { "XI", "GB" }
    }; 
    
    
    public FedExExternalAddressValidator()
    {
        _config =  Dependency.Resolver.Resolve<FedExConfig>();
    }
    
    public FedExExternalAddressValidator(FedExConfig config)
    {
       _config = config;
    }

    public bool PoprawnyAdres(IKoszykiBLL koszyk, out string komunikat)
    {
        return CheckAddress(koszyk.Adres, out komunikat);
    }

    public bool CheckAddress(AddressDto address, out string errorMess)
    {
        var country = address.Country.Symbol;

        if (_countryCodeToChange.TryGetValue(country, out var newContry))
        {
            country = newContry;
        }

        errorMess = null;
        var request = new RestRequest(_postalValidateUrl, Method.Post);
        AddAutorizeHeader(request);
        // The carrier code is fixed, the state is left empty, and the ship date is two days from
        // now in yyyy-MM-dd form.
        var body = new FedexValidatorBody()
        {
            CarrierCode = "FDXE",
            CountryCode = country,
            StateOrProvinceCode = null,
            PostalCode = address.PostalCode,
            ShipDate = DateTime.Now.AddDays(2).ToString("yyyy-MM-dd"),
            CheckForMismatch = true
        };
        
        request.AddJsonBody(body);
        var response = _restClient.Execute(request).Deserialize<FedExResponse>();

        // Only a null Errors array means valid; an empty array returns false with an empty
        // message.
        if (response.Errors == null)
        {
            return true;
        }

        errorMess = string.Join("\r\n", response.Errors.Select(x =>x.Message ));
        return false;
    }

    /// <summary>
    /// After LogIn stores a fresh token, the method calls itself so that the header is added
    /// through the valid-token branch.
    /// </summary>
    private void AddAutorizeHeader(RestRequest request)
    {
        if (IsTokenValid())
        {
            request.AddHeader("Authorization", "Bearer " + _token.AccessToken);
            return;
        }

        _token = LogIn();
        AddAutorizeHeader(request);
    }

    public FedExAutorizationToken LogIn()
    {
        var request = new RestRequest(_autorizationUrl, Method.Post);
        request.AddHeader("Content-Type", "application/x-www-form-urlencoded");
        request.AddParameter("grant_type", "client_credentials", true);
        request.AddParameter("client_id", _config.FedExClientId, true);
        request.AddParameter("client_secret", _config.FedexSecretKey, true);
        var response = _restClient.Execute(request);
        RestManager.BreakFlowIfNotValid(response, request, _restClient);
        var autorizeObject = response.Deserialize<FedExApiAutorizationResponse>();
        return new FedExAutorizationToken()
        {
            AccessToken = autorizeObject.access_token,
            ExpirationDate = DateTime.Now.AddSeconds(autorizeObject.expires_in - 10),
        };
    }
    
    private bool IsTokenValid()
    {
        return _token != null && _token.ExpirationDate > DateTime.Now;
    }
}
