/*
 * Data shapes for the FedEx exchanges: the OAuth token request and response, the token kept in
 * memory, and the postal validation request and response.
 */
using System;

namespace EvroTec.Hurt.Core.BLL.WalidatoryAdresow.FedEx.Models;

//autorization response
public class FedExApiAutorizationResponse
{
    public string access_token { get; set; }
    public string token_type { get; set; }
    /// <summary>
    /// Token lifetime in seconds; LogIn subtracts 10 before computing ExpirationDate.
    /// </summary>
    public int expires_in { get; set; }
    public string scope { get; set; }
    public FedExAutorizationError[] errors { get; set; }
}

public class FedExAutorizationError
{
    public string code { get; set; }
    public string message { get; set; }
}

//autorization request
public class FedExApiAutorizationBody
{
    public string grant_type { get; set; }
    public string client_id { get; set; }
    public string client_secret { get; set; }
}

//token
public class FedExAutorizationToken
{
    public string AccessToken { get; set; }
    /// <summary>
    /// Local time; IsTokenValid compares it with DateTime.Now.
    /// </summary>
    public DateTime ExpirationDate { get; set; }
}

//validation request

public class FedexValidatorBody
{
    public string CarrierCode { get; set; }
    public string CountryCode { get; set; }
    public string StateOrProvinceCode { get; set; }
    public string PostalCode { get; set; }
    /// <summary>
    /// Date text in yyyy-MM-dd form, set two days ahead by CheckAddress.
    /// </summary>
    public string ShipDate { get; set; }
    public bool CheckForMismatch { get; set; }
}

// validate response

public class FedExResponse
{
    public string TransactionId { get; set; }
    public string CustomerTransactionId { get; set; }
    /// <summary>
    /// Left untyped; the validator reads only Errors from this response.
    /// </summary>
    public object Output { get; set; }
    public FedeExReponseError[] Errors { get; set; }
}

public class FedeExReponseError
{
    public string Code { get; set; }
    public string Message { get; set; }
}
