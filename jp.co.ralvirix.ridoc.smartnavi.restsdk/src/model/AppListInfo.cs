using Newtonsoft.Json;

namespace jp.co.ralvirix.ridoc.smartnavi.restsdk.model
{
    #region search about

    #region repository
    /// <summary>
    /// 取得アプリ情報のレスポンス情報を保持するためのクラスです
    /// </summary>
    public class AppListInfo {

        /// <summary>アプリリスト</summary>
        [JsonProperty(PropertyName = "app_list")]
        public AppInfo[] app_list;
    }
    #endregion

    #endregion

}
