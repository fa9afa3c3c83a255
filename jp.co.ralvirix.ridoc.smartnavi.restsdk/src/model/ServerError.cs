using System.Linq;
using Newtonsoft.Json;

namespace jp.co.ralvirix.ridoc.smartnavi.restsdk.model
{
    #region Error Message Info

    /// <summary>
    /// Error class that is thrown from server
    /// サーバエラーのレスポンス情報を保持するためのクラスです
    /// </summary>
    public class ServerError
    {
        /// <summary>
        /// This is the error code as the server sends it.
        /// エラーコード
        /// </summary>
        [JsonProperty(PropertyName = "code")]
        public string code { get; set; }

        /// <summary>
        /// This is the error text as the server sends it.
        /// エラーメッセージ
        /// </summary>
        [JsonProperty(PropertyName = "message")]
        public string message { get; set; }
    }

    #endregion
}
