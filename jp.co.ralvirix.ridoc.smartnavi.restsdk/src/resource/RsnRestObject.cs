/*
 * Wraps the server's object resource for documents and databases. Every public method first
 * rejects a null argument or one with an empty id. It then builds a RestRequest under the object
 * path, with the id as a URL segment and the object's type as the type query parameter. Finally it
 * hands the request to the shared _restCommon owned by rsnRestClient. Connect, disconnect and
 * status calls return the parsed result or nothing, and the URL getters return the raw response
 * body. Copy and Move fall back to the connected cabinet ID held in _restCommon when no usable
 * destination is given, and they build a new T1 to report the result.
 */
using System;
using jp.co.ralvirix.ridoc.smartnavi.restsdk.common;
using jp.co.ralvirix.ridoc.smartnavi.restsdk.model;
using RestSharp;

namespace jp.co.ralvirix.ridoc.smartnavi.restsdk.resource
{
    /// <summary>
    /// Object操作のリソースクラス
    /// </summary>
    public class RsnRestObject : RestBase
    {
        /// <summary>
        /// リソースパス
        /// </summary>
        private static readonly string RESOURCE_PATH = "object";

        /// <summary>
        /// 資料の状態を取得する
        /// </summary>
        /// <typeparam name="T">ObjectBase部品継承オブジェクトジェネリックス</typeparam>
        /// <param name="target">資料オブジェクト</param>
        /// <returns>資料の状態</returns>
        public Status GetTargetStatus<T>(T target) where T : ObjectBase
        {
            // パラメータの妥当性チェック
            if (target == null || string.IsNullOrEmpty(target.id))
            {
                // A null target, or one whose id is null or empty, stops here before any request
                // exists, so no call reaches the server without an id. The exception message names
                // the parameter "target".
                throw new RsnRestSDKException(RsnRestMessages.ERROR_BAD_PARAMETER, RsnRestMessages.getMessage(RsnRestMessages.ERROR_BAD_PARAMETER, "target"));
            }

            // RestRequest作成
            RestRequest request = RestCommon.GetRestRequest(RESOURCE_PATH + "/{id}/status", Method.GET);
            // The id fills the {id} placeholder: an id of "123" gives the path object/123/status.
            // The type travels separately as a query string value taken from the same object.
            request.AddUrlSegment("id", target.id);
            request.AddQueryParameter("type", target.type);

            // リクエスト送信、レスポンス取得(IRestResponse型)と解析を共通メソッドに移譲
            return this.rsnRestClient._restCommon.Execute<Status>(request);
        }

        /// <summary>
        /// 資料、DBをDAS上に接続する
        /// </summary>
        /// <typeparam name="T">ObjectBase部品継承オブジェクトジェネリックス</typeparam>
        /// <param name="target">資料、DBオブジェクト</param>
        public void ConnectObject<T>(T target) where T : ObjectBase
        {
            // パラメータの妥当性チェック
            if (target == null || string.IsNullOrEmpty(target.id))
            {
                throw new RsnRestSDKException(RsnRestMessages.ERROR_BAD_PARAMETER, RsnRestMessages.getMessage(RsnRestMessages.ERROR_BAD_PARAMETER, "target"));
            }

            // RestRequest作成
            RestRequest request = RestCommon.GetRestRequest(RESOURCE_PATH + "/{id}", Method.POST);
            // ConnectObject and DisconnectObject address the same object/{id} path. Only the HTTP
            // method differs: POST here, DELETE in DisconnectObject.
            request.AddUrlSegment("id", target.id);
            request.AddQueryParameter("type", target.type);

            // リクエスト送信、レスポンス取得(IRestResponse型)と解析を共通メソッドに移譲
            this.rsnRestClient._restCommon.Execute(request);
        }

        /// <summary>
        /// 資料、DBをDAS上から削除する
        /// </summary>
        /// <typeparam name="T">ObjectBase部品継承オブジェクトジェネリックス</typeparam>
        /// <param name="target">資料、DBオブジェクト</param>
        public void DisconnectObject<T>(T target) where T : ObjectBase
        {
            // パラメータの妥当性チェック
            if (target == null || string.IsNullOrEmpty(target.id))
            {
                throw new RsnRestSDKException(RsnRestMessages.ERROR_BAD_PARAMETER, RsnRestMessages.getMessage(RsnRestMessages.ERROR_BAD_PARAMETER, "target"));
            }

            // RestRequest作成
            RestRequest request = RestCommon.GetRestRequest(RESOURCE_PATH + "/{id}", Method.DELETE);
            // Same path and parameters as ConnectObject; the DELETE method alone is what turns
            // this into a disconnect.
            request.AddUrlSegment("id", target.id);
            request.AddQueryParameter("type", target.type);

            // リクエスト送信、レスポンス取得(IRestResponse型)と解析を共通メソッドに移譲
            this.rsnRestClient._restCommon.Execute(request);
        }

        /// <summary>
        /// 資料、DBの複製を作成する
        /// </summary>
        /// <typeparam name="T1">ObjectBase部品継承オブジェクトジェネリックス</typeparam>
        /// <typeparam name="T2">ObjectBase部品継承オブジェクトジェネリックス</typeparam>
        /// <param name="source">複製する資料、DBオブジェクト</param>
        /// <param name="dest">複製先の書庫、キャビネットオブジェクト(null可)</param>
        /// <param name="includeOldVersion">旧版を含めて複製する</param>
        /// <param name="includeWorkflowInfo">コメント（承認）情報も複製する</param>
        /// <returns>複製したオブジェクト情報</returns>
        ///   id:複製したオブジェクトのID
        ///   name:複製したオブジェクトの資料・データベース名
        ///   createDate:複製したオブジェクトの登録追加日時
        public T1 Copy<T1, T2>(T1 source, T2 dest, bool includeOldVersion, bool includeWorkflowInfo)
            where T1 : ObjectBase
            where T2 : ObjectBase
        {
            // パラメータの妥当性チェック
            if (source == null || string.IsNullOrEmpty(source.id))
            {
                // Only source is validated. dest may be null or lack an id, and the fallback below
                // covers that case.
                throw new RsnRestSDKException(RsnRestMessages.ERROR_BAD_PARAMETER, RsnRestMessages.getMessage(RsnRestMessages.ERROR_BAD_PARAMETER, "source"));
            }

            // RestRequest作成
            RestRequest request = RestCommon.GetRestRequest(RESOURCE_PATH + "/{sourceId}/copy/{destId}", Method.POST);
            request.AddUrlSegment("sourceId", source.id);
            // A dest with a non-empty id is used as the destination. A null dest, or one whose id
            // is null or empty, sends the connected cabinet ID kept in _restCommon instead, so
            // Copy(doc, null, ...) copies into that cabinet.
            if (dest != null && !string.IsNullOrEmpty(dest.id))
            {
                request.AddUrlSegment("destId", dest.id);
            }
            else
            {
                request.AddUrlSegment("destId", this.rsnRestClient._restCommon._connectCabinetID);
            }
            // The type query value comes from source, not dest, so it describes the object being
            // copied.
            request.AddQueryParameter("type", source.type);
            // bool.ToString() yields "True" or "False". For example, includeOldVersion = true is
            // sent as includeOldVersion=True, and includeWorkflowInfo = false as
            // includeWorkflowInfo=False.
            request.AddQueryParameter("includeOldVersion", includeOldVersion.ToString());
            request.AddQueryParameter("includeWorkflowInfo", includeWorkflowInfo.ToString());

            // リクエスト送信、レスポンス取得(IRestResponse型)と解析を共通メソッドに移譲
            ObjectBase objectBase = this.rsnRestClient._restCommon.Execute<ObjectBase>(request);

            // 複製したオブジェクトを返却
            T1 ret = (T1)Activator.CreateInstance(typeof(T1));
            // Activator.CreateInstance needs T1 to have a public parameterless constructor,
            // otherwise it throws at runtime. Only id, name and createDate are filled from the
            // server's reply. Every other member of the new T1 keeps its default, and the caller's
            // source object is not changed.
            ret.id = objectBase.id;
            ret.name = objectBase.name;
            ret.createDate = objectBase.createDate;
            return ret;
        }

        /// <summary>
        /// 資料、DBを移動する
        /// </summary>
        /// <typeparam name="T1">ObjectBase部品継承オブジェクトジェネリックス</typeparam>
        /// <typeparam name="T2">ObjectBase部品継承オブジェクトジェネリックス</typeparam>
        /// <param name="source">移動する資料、DBオブジェクト</param>
        /// <param name="dest">移動先の書庫、キャビネットオブジェクト(null可)</param>
        /// <returns>移動したオブジェクト情報</returns>
        ///   id:移動したオブジェクトのID
        ///   name:移動したオブジェクトの資料・データベース名
        ///   createDate:移動したオブジェクトの登録追加日時
        public T1 Move<T1, T2>(T1 source, T2 dest)
            where T1 : ObjectBase
            where T2 : ObjectBase
        {
            // パラメータの妥当性チェック
            if (source == null || string.IsNullOrEmpty(source.id))
            {
                throw new RsnRestSDKException(RsnRestMessages.ERROR_BAD_PARAMETER, RsnRestMessages.getMessage(RsnRestMessages.ERROR_BAD_PARAMETER, "source"));
            }

            // RestRequest作成
            RestRequest request = RestCommon.GetRestRequest(RESOURCE_PATH + "/{sourceId}/move/{destId}", Method.POST);
            request.AddUrlSegment("sourceId", source.id);
            // Same destination rule as Copy: a missing dest or an empty dest id means the
            // connected cabinet ID from _restCommon.
            if (dest != null && !string.IsNullOrEmpty(dest.id))
            {
                request.AddUrlSegment("destId", dest.id);
            }
            else
            {
                request.AddUrlSegment("destId", this.rsnRestClient._restCommon._connectCabinetID);
            }
            // Move sends only the type; it has no version or workflow options.
            request.AddQueryParameter("type", source.type);

            // リクエスト送信、レスポンス取得(IRestResponse型)と解析を共通メソッドに移譲
            ObjectBase objectBase = this.rsnRestClient._restCommon.Execute<ObjectBase>(request);

            // 移動したオブジェクトを返却
            T1 ret = (T1)Activator.CreateInstance(typeof(T1));
            // Here the id, name and createDate placed in the new T1 are taken from source rather
            // than from the server's reply. The result therefore carries the values the caller
            // passed in, wrapped in a fresh instance.
            ret.id = source.id;
            ret.name = source.name;
            ret.createDate = source.createDate;
            return ret;
        }

        /// <summary>
        /// 資料、DBの参照用URLを取得する
        /// </summary>
        /// <typeparam name="T">ObjectBase部品継承オブジェクトジェネリックス</typeparam>
        /// <param name="target">資料、DBオブジェクト</param>
        /// <param name="versionId">資料指定時の版指定(null可)</param>
        /// <returns>参照用URL</returns>
        public string GetObjectUrl<T>(T target, string versionId) where T : ObjectBase
        {
            // パラメータの妥当性チェック
            if (target == null || string.IsNullOrEmpty(target.id))
            {
                throw new RsnRestSDKException(RsnRestMessages.ERROR_BAD_PARAMETER, RsnRestMessages.getMessage(RsnRestMessages.ERROR_BAD_PARAMETER, "target"));
            }

            // RestRequest作成
            RestRequest request = RestCommon.GetRestRequest(RESOURCE_PATH + "/{id}/url", Method.GET);
            request.AddUrlSegment("id", target.id);
            request.AddQueryParameter("type", target.type);
            // versionId is optional. When it is null or empty the query parameter is left off
            // altogether instead of being sent with an empty value.
            if (!string.IsNullOrEmpty(versionId))
            {
                request.AddQueryParameter("versionId", versionId);
            }

            // リクエスト送信、レスポンス取得(IRestResponse型)と解析を共通メソッドに移譲
            IRestResponse response = this.rsnRestClient._restCommon.Execute(request);
            // The URL is returned as the raw response body string with no parsing or trimming. A
            // null response gives null.
            if (response != null)
            {
                return response.Content;
            }
            return null;
        }

        /// <summary>
        /// 資料、DBのモバイル参照用URLを取得する
        /// </summary>
        /// <typeparam name="T">ObjectBase部品継承オブジェクトジェネリックス</typeparam>
        /// <param name="target">資料、DBオブジェクト</param>
        /// <returns>モバイル参照用URL</returns>
        public string GetObjectMobileUrl<T>(T target) where T : ObjectBase
        {
            // パラメータの妥当性チェック
            if (target == null || string.IsNullOrEmpty(target.id))
            {
                throw new RsnRestSDKException(RsnRestMessages.ERROR_BAD_PARAMETER, RsnRestMessages.getMessage(RsnRestMessages.ERROR_BAD_PARAMETER, "target"));
            }

            // RestRequest作成
            RestRequest request = RestCommon.GetRestRequest(RESOURCE_PATH + "/{id}/mobileurl", Method.GET);
            request.AddUrlSegment("id", target.id);
            request.AddQueryParameter("type", target.type);

            // リクエスト送信、レスポンス取得(IRestResponse型)と解析を共通メソッドに移譲
            IRestResponse response = this.rsnRestClient._restCommon.Execute(request);
            // Works like GetObjectUrl but calls object/{id}/mobileurl and has no version option.
            // The body is returned as is, or null when Execute returns no response.
            if (response != null)
            {
                return response.Content;
            }
            return null;
        }
    }
}
