using System;
using Newtonsoft.Json;

namespace jp.co.ralvirix.ridoc.smartnavi.restsdk.model {
    #region Error Message Info

    /// <summary>
    /// サーバエラーのレスポンス情報を保持するためのクラスです
    /// </summary>
    public class ServerError {

        /// <summary>エラーコード</summary>
        [JsonProperty(PropertyName = "code")]
        public String code;

        /// <summary>エラーメッセージ</summary>
        [JsonProperty(PropertyName = "message")]
        public String message;

    }

    #endregion
}
