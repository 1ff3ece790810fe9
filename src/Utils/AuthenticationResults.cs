/*
 * Carries the fields of a JSON token reply; Authenticate reads error and access_token.
 */
namespace SelreTor.Utils
{
    public class AuthenticationResults
    {
        public string access_token { get; set; }
        public string token_type { get; set; }
        public string expires_in { get; set; }
        public string error { get; set; }
    }
}
