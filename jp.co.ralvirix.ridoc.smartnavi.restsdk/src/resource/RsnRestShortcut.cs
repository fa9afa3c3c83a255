/*
 * Shortcut operations against the "shortcut" resource: reading, updating, creating for a document
 * or a folder, and deleting. Each method first validates its arguments and throws
 * RsnRestSDKException with ERROR_BAD_PARAMETER, naming the offending parameter, before any request
 * is built. It then builds a RestRequest through RestCommon.GetRestRequest and fills the {id} path
 * segment plus any query or body data. The request goes to rsnRestClient._restCommon.Execute, so
 * the inherited rsnRestClient must be assigned before any call gets that far.
 */
using Newtonsoft.Json;
using RestSharp;
using jp.co.ralvirix.ridoc.smartnavi.restsdk.common;
using jp.co.ralvirix.ridoc.smartnavi.restsdk.model;

namespace jp.co.ralvirix.ridoc.smartnavi.restsdk.resource
{
    /// <summary>
    /// ショートカットに対するユーザ操作を表すリソース
    /// </summary>
    public class RsnRestShortcut : RestBase
    {
        /// <summary>
        /// リソースのパス
        /// </summary>
        private static readonly string RESOURCE_PATH = "shortcut";

        /// <summary>
        /// ショートカットの属性を返します。
        /// </summary>
        /// <returns>ショートカットの属性</returns>
        /// <param name="target">ショートカット</param>
        /// <remarks>(文書管理説明・開発版 APIマニュアル(Sクラス) PFTT-33702</remarks>
        public Shortcut GetShortcutDetail(Shortcut target)
        {
            // パラメータが欠損の場合
            if (target == null || string.IsNullOrEmpty(target.id))
            {
                // An empty id is treated like a missing one; the exception's Key is
                // ERROR_BAD_PARAMETER and its Message comes from getMessage with the parameter
                // name "target".
                throw new RsnRestSDKException(RsnRestMessages.ERROR_BAD_PARAMETER, RsnRestMessages.getMessage(RsnRestMessages.ERROR_BAD_PARAMETER, "target"));
            }
            // リクエストを生成する
            RestRequest request = RestCommon.GetRestRequest(RESOURCE_PATH + "/{id}", Method.GET);
            // The {id} placeholder in the path is replaced with the shortcut's id.
            request.AddUrlSegment("id", target.id);
            // linkId travels as the docId query parameter; it is not checked above, only id is.
            request.AddQueryParameter("docId", target.linkId);
            // サーバへのアクセスを行い、結果を返す。
            return rsnRestClient._restCommon.Execute<Shortcut>(request);
        }

        /// <summary>
        /// ショートカットを更新します。
        /// </summary>
        /// <returns></returns>
        /// <param name="target">ショートカット</param>
        /// <remarks>(文書管理説明・開発版 APIマニュアル(Sクラス) PFTT-50347</remarks>
        public Shortcut UpdateShortcutDetail(Shortcut target)
        {
            // パラメータが欠損の場合
            if (target == null || string.IsNullOrEmpty(target.id))
            {
                // Only id is required here; the other fields travel in the body as they are.
                throw new RsnRestSDKException(RsnRestMessages.ERROR_BAD_PARAMETER, RsnRestMessages.getMessage(RsnRestMessages.ERROR_BAD_PARAMETER, "target"));
            }
            // リクエストを生成する
            RestRequest request = RestCommon.GetRestRequest(RESOURCE_PATH + "/{id}", Method.PUT);
            request.AddUrlSegment("id", target.id);
            // RequestFormat is set before AddBody because RestSharp picks the serializer when the
            // body is added, so the whole Shortcut goes out as JSON.
            request.RequestFormat = DataFormat.Json;
            request.AddBody(target);
            // サーバへのアクセスを行い、結果を返す。
            return rsnRestClient._restCommon.Execute<Shortcut>(request);
        }

        /// <summary>
        /// 文書ショートカットを作成する
        /// </summary>
        /// <returns>ショートカット</returns>
        /// <param name="target">ショートカットの対象</param>
        /// <remarks>(文書管理説明・開発版 APIマニュアル(Sクラス) PFTT-46725</remarks>
        public Shortcut CreateShortcut(Document target)
        {
            // パラメータが欠損の場合
            if (target == null || string.IsNullOrEmpty(target.id) || string.IsNullOrEmpty(target.name))
            {
                // Both id and name are required because the id goes into the path and the name is
                // sent as the name query parameter.
                throw new RsnRestSDKException(RsnRestMessages.ERROR_BAD_PARAMETER, RsnRestMessages.getMessage(RsnRestMessages.ERROR_BAD_PARAMETER, "target"));
            }
            // リクエストを生成する
            RestRequest request = RestCommon.GetRestRequest(RESOURCE_PATH + "/{id}/document", Method.POST);
            // Here {id} is the document's id, not a shortcut's, under the shortcut/{id}/document
            // path; no destination is sent.
            request.AddUrlSegment("id", target.id);
            request.AddQueryParameter("name", target.name);
            // サーバへのアクセスを行い、結果を返す。
            return rsnRestClient._restCommon.Execute<Shortcut>(request);
        }

        /// <summary>
        /// フォルダショートカットを作成する
        /// </summary>
        /// <returns></returns>
        /// <param name="target">ショートカットの対象</param>
        /// <param name="dest">ショートカットの生成先</param>
        /// <param name="shortcutName">ショートカットの名称</param>
        /// <remarks>(文書管理説明・開発版 APIマニュアル(Sクラス) PFTT-43814</remarks>
        public Shortcut CreateFolderShortcut<T>(Folder target, T dest, string shortcutName) where T : ObjectBase
        {
            // パラメータが欠損の場合
            if (target == null || string.IsNullOrEmpty(target.id))
            {
                // Checks run target, dest, shortcutName in that order and only the first failure
                // is thrown, so a call with both target and dest null reports "target".
                throw new RsnRestSDKException(RsnRestMessages.ERROR_BAD_PARAMETER, RsnRestMessages.getMessage(RsnRestMessages.ERROR_BAD_PARAMETER, "target"));
            }
            // dest may be any ObjectBase subtype; only its id is read.
            if (dest == null || string.IsNullOrEmpty(dest.id))
            {
                throw new RsnRestSDKException(RsnRestMessages.ERROR_BAD_PARAMETER, RsnRestMessages.getMessage(RsnRestMessages.ERROR_BAD_PARAMETER, "dest"));
            }
            if (string.IsNullOrEmpty(shortcutName))
            {
                throw new RsnRestSDKException(RsnRestMessages.ERROR_BAD_PARAMETER, RsnRestMessages.getMessage(RsnRestMessages.ERROR_BAD_PARAMETER, "shortcutName"));
            }
            // リクエストを生成する
            RestRequest request = RestCommon.GetRestRequest(RESOURCE_PATH + "/{id}/folder", Method.POST);
            request.AddUrlSegment("id", target.id);
            // The name comes from shortcutName, not from the folder, and the destination goes out
            // as destfolderId.
            request.AddQueryParameter("name", shortcutName);
            request.AddQueryParameter("destfolderId", dest.id);
            // サーバへのアクセスを行い、結果を返す。
            return rsnRestClient._restCommon.Execute<Shortcut>(request);
        }

        /// <summary>
        /// ショートカットを削除します。
        /// </summary>
        /// <param name="target">ショートカット</param>
        /// <remarks>(文書管理説明・開発版 APIマニュアル(Sクラス) PFTT-44533</remarks>
        public void DeleteShortcut(Shortcut target)
        {
            // パラメータが欠損の場合
            if (target == null || string.IsNullOrEmpty(target.id))
            {
                throw new RsnRestSDKException(RsnRestMessages.ERROR_BAD_PARAMETER, RsnRestMessages.getMessage(RsnRestMessages.ERROR_BAD_PARAMETER, "target"));
            }
            // リクエストを生成する
            RestRequest request = RestCommon.GetRestRequest(RESOURCE_PATH + "/{id}", Method.DELETE);
            // The non-generic Execute is used, so nothing is deserialized and the method returns
            // no result; any exception from Execute reaches the caller.
            request.AddUrlSegment("id", target.id);
            // サーバへのアクセスを行い、結果を返す。
            rsnRestClient._restCommon.Execute(request);
        }
    }
}
