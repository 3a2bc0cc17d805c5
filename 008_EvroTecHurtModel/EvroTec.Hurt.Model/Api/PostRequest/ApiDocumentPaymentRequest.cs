/*
 * Carries a list of payment token strings for a document payment request.
 */
using System.Collections.Generic;

namespace EvroTec.Hurt.Model.Api.PostRequest
{
    public class ApiDocumentPaymentRequest
    {
        public List<string> PaymentsTokens { get; set; }
    }
}
