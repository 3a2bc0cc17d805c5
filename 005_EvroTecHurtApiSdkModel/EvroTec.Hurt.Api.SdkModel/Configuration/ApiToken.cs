/*
 * Carries an access token string, its token type and an ExpiresIn count.
 */
namespace EvroTec.Hurt.Api.SdkModel.Configuration
{
    public class ApiToken
    {
        public string AccessToken { get; set; }
        public string TokenType { get; set; }
        public int ExpiresIn { get; set; }
    }
}
