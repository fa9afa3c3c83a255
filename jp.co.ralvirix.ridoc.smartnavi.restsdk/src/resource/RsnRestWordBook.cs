/*
 * Word book operations on the "wordbook" resource: fetching a word book by name and adding a word
 * to one. Both methods reject null or empty strings with ERROR_BAD_PARAMETER before building a
 * request. They then put the word book name into the URL path and send the request through
 * rsnRestClient._restCommon.Execute.
 */
using RestSharp;

using jp.co.ralvirix.ridoc.smartnavi.restsdk.common;
using jp.co.ralvirix.ridoc.smartnavi.restsdk.model;

namespace jp.co.ralvirix.ridoc.smartnavi.restsdk.resource
{
    /// <summary>
    /// 単語帳に対するユーザ操作を表すリソース
    /// </summary>
    public class RsnRestWordBook : RestBase
    {
        /// <summary>
        /// リソースのパス
        /// </summary>
        private static readonly string RESOURCE_PATH = "wordbook";

        /// <summary>
        /// 指定単語帳名称を持つ単語帳を返します。
        /// </summary>
        /// <returns>単語帳オブジェクト</returns>
        /// <param name="wordbookName">取得したい単語帳名称</param>
        /// <remarks>PFTT-50310</remarks>
        public WordBook GetWordBook(string wordbookName)
        {
            // パラメータが欠損の場合
            if (string.IsNullOrEmpty(wordbookName))
            {
                // Null and empty names are rejected alike; the message names "wordbookName".
                throw new RsnRestSDKException(RsnRestMessages.ERROR_BAD_PARAMETER, RsnRestMessages.getMessage(RsnRestMessages.ERROR_BAD_PARAMETER, "wordbookName"));
            }
            // リクエストを生成する
            RestRequest request = RestCommon.GetRestRequest(RESOURCE_PATH + "/{wordbookName}", Method.GET);
            // The name itself, not an ID, fills the {wordbookName} path segment.
            request.AddUrlSegment("wordbookName", wordbookName);
            // サーバへのアクセスを行い、結果を返す。
            return rsnRestClient._restCommon.Execute<WordBook>(request);
        }

        /// <summary>
        /// 指定単語帳に単語を追加します。
        /// </summary>
        /// <param name="wordbookName">更新したい単語帳名称</param>
        /// <param name="newWord">更新したい文字列</param>
        /// <remarks>文書管理説明・開発版 APIマニュアル(Sクラス) PFTT-48762</remarks>
        public void AddWord(string wordbookName, string newWord)
        {
            // The name is checked before the word, so when both are empty the error names
            // "wordbookName".
            if (string.IsNullOrEmpty(wordbookName))
            {
                throw new RsnRestSDKException(RsnRestMessages.ERROR_BAD_PARAMETER, RsnRestMessages.getMessage(RsnRestMessages.ERROR_BAD_PARAMETER, "wordbookName"));
            }

            if (string.IsNullOrEmpty(newWord))
            {
                throw new RsnRestSDKException(RsnRestMessages.ERROR_BAD_PARAMETER, RsnRestMessages.getMessage(RsnRestMessages.ERROR_BAD_PARAMETER, "newWord"));
            }
            // リクエストを生成する
            RestRequest request = RestCommon.GetRestRequest(RESOURCE_PATH + "/{wordbookName}", Method.PUT);
            request.AddUrlSegment("wordbookName", wordbookName);
            // The PUT carries the new word only as a query parameter, with no body; the
            // non-generic Execute returns nothing to the caller.
            request.AddQueryParameter("newWord", newWord);
            // サーバへのアクセスを行い、結果を返す。
            rsnRestClient._restCommon.Execute(request);
        }
    }
}
