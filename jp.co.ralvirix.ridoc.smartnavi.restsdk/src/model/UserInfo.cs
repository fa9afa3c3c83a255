using System;
using Newtonsoft.Json;

namespace jp.co.ralvirix.ridoc.smartnavi.restsdk.model
{
    #region user

    #region get user info

    /// <summary>
    /// ユーザー情報を保持するためのクラスです
    /// </summary>
    public class UserInfo {

        /// <summary>ユーザ情報のURI</summary>
        [JsonProperty(PropertyName = "self")]
        public String self;

        /// <summary>ユーザID</summary>
        [JsonProperty(PropertyName = "userId")]
        public String userId;

        /// <summary>ユーザ名</summary>
        [JsonProperty(PropertyName = "userName")]
        public String userName;

        /// <summary>ユーザ名読み</summary>
        [JsonProperty(PropertyName = "userNameKn")]
        public String userNameKn;

        /// <summary>機器との連携コード</summary>
        [JsonProperty(PropertyName = "loginCode")]
        public String loginCode;

        /// <summary>Eメールアドレス</summary>
        [JsonProperty(PropertyName = "mailAddress")]
        public String mailAddress;

        /// <summary>ユーザ種別</summary>
        [JsonProperty(PropertyName = "userType")]
        public UserType userType;

        /// <summary>デバイスURI</summary>
        [JsonProperty(PropertyName = "deviceUri")]
        public String deviceUri;
    }

    #endregion

    #endregion
}
