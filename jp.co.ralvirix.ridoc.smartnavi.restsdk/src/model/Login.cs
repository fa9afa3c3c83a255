using System;
using Newtonsoft.Json;

namespace jp.co.ralvirix.ridoc.smartnavi.restsdk.model
{
    #region login

    /// <summary>
    /// ログイン情報を保持するためのクラスです
    /// </summary>
    public class LoginInfo {

        /// <summary>OS情報</summary>
        [JsonProperty(PropertyName = "os")]
        public LoginOsInfo os;

        /// <summary>端末UUID</summary>
        [JsonProperty(PropertyName = "deviceUUID")]
        public String deviceUUID;

        /// <summary>端末名</summary>
        [JsonProperty(PropertyName = "deviceName")]
        public String deviceName;

        /// <summary>認証情報</summary>
        [JsonProperty(PropertyName = "auth")]
        public LoginAuthInfo auth;

        /// <summary>メッセージ</summary>
        [JsonProperty(PropertyName = "message")]
        public String message;
    }

    #region os

    /// <summary>
    /// OSを保持するためのクラスです
    /// </summary>
    public class LoginOsInfo {

        /// <summary>OS</summary>
        [JsonProperty(PropertyName = "name")]
        public OSType name;

        /// <summary>バージョン</summary>
        [JsonProperty(PropertyName = "version")]
        public String @version ;
    }

    #endregion

    #region auth

    /// <summary>
    /// 認証情報を保持するためのクラスです
    /// </summary>
    public class LoginAuthInfo {
    }

    #endregion

    #endregion
}
