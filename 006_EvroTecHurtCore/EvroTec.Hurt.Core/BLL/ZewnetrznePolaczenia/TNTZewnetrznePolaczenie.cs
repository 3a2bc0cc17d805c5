/*
 * Sends requests to TNT's town and postcode endpoint using HTTP Basic authentication built from
 * the user name and password in IConfigBLL. The URL comes from the TntUrl app setting, with a
 * fallback. UstawionoDaneDoPolaczenia reports whether both credentials are set. The TNT address
 * validator and town provider check it before they call WykonajRequest.
 */
using System;
using System.Net.Http.Headers;
using System.Text;
using EvroTec.Hurt.Core.BLL.Interfejsy;
using EvroTec.Hurt.Core.Helper;
using EvroTec.Hurt.Model.Interfaces;
using EvroTec.Hurt.Model48;

namespace EvroTec.Hurt.Core.BLL.ZewnetrznePolaczenia;

public class TNTZewnetrznePolaczenie : HttpClientHelper, IZewnetrznePolaczenie
{
    protected static string BaseAddress = System.Configuration.ConfigurationManager.AppSettings["TntUrl"] ?? @"https://express.tnt.com/expressconnect/pricing/gettownpost";
    private readonly IConfigBLL _config;

    public TNTZewnetrznePolaczenie() : base(BaseAddress)
    {
        _config = Dependency.Resolver.Resolve<IConfigBLL>();
    }

    public TNTZewnetrznePolaczenie(IConfigBLL config) : base(BaseAddress)
    {
        _config = config;
    }

    public string WykonajRequest(object obiektDoWyslania)
    {
        // Basic authentication sends "user:password" encoded as Base64, which the next line
        // builds.
        var dane = _config.TNTValidatorNazwaUzytkownika + ":" + _config.TNTValidatorHaslo;
        // Base64 encode
        var base64Secret = Convert.ToBase64String(Encoding.UTF8.GetBytes(dane));
        var header = new AuthenticationHeaderValue("Basic", base64Secret    ?? "");
        
        var odpowiedz = SendPost<string>(BaseAddress, obiektDoWyslania, TypPrzesylanychDanych.StringContent,
            out var wystapilyNieobslugiwaneBledy, trustServerCertificate: false, headers: header);

        // Throws only when the response is empty and the helper also reported unhandled errors; an
        // empty response without such errors is returned as it is.
        if (string.IsNullOrEmpty(odpowiedz) & wystapilyNieobslugiwaneBledy)
        {
            throw new Exception("Problem with TNT autorization data, please check configuration.");
        }
        
        return odpowiedz;
    }

    public bool UstawionoDaneDoPolaczenia()
    {
        // Values made only of whitespace count as not set.
        var czyTNTValidNazwaUzytkUstawione = !string.IsNullOrWhiteSpace(_config.TNTValidatorNazwaUzytkownika);
        var czyTNTValidObecneHaslo = !string.IsNullOrWhiteSpace(_config.TNTValidatorHaslo);

        return czyTNTValidNazwaUzytkUstawione && czyTNTValidObecneHaslo;
    }
}
