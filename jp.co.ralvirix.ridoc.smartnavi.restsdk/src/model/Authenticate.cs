/*
 * Carries the access token string deserialized from the authentication response.
 */
using RestSharp.Deserializers;

namespace jp.co.ralvirix.ridoc.smartnavi.restsdk.model {
    public class Authenticate {

        /// <summary>
        /// [API] アクセストークン。
        /// </summary>
        public string accessToken { get; set; }
    }
}
