/*
 * Reads and creates the receive cabinet's trays through the "receivecabinet" resource path. Each
 * method checks its arguments, builds a request with RestCommon.GetRestRequest and runs it through
 * the owning client's RestCommon. The object must therefore come from
 * RsnRestClient.ConnectRestResource on a logged-in client. List results arrive wrapped in
 * ReceiveTrayNameList, FolderList or ReceiveTrayFolderList, and the methods return the inner list,
 * or null when the wrapper is null. Document creation is handed on to RsnRestDocument.
 */
using System.Collections.Generic;
using jp.co.ralvirix.ridoc.smartnavi.restsdk.common;
using jp.co.ralvirix.ridoc.smartnavi.restsdk.model;
using RestSharp;
using Newtonsoft.Json;

namespace jp.co.ralvirix.ridoc.smartnavi.restsdk.resource
{
    /// <summary>
    ///     RESTfulWebServiceと通信し、受信箱情報の操作を行うクラス。
    /// </summary>
    public class RsnRestReceiveCabinet : RestBase
    {
        // リソースパス
        private static readonly string RESOURCE_PATH = "receivecabinet";

        /// <summary>
        ///     受信BOXを取得する。
        /// </summary>
        /// <returns>受信BOX</returns>
        public Folder GetTSI()
        {
            var request = RestCommon.GetRestRequest(RESOURCE_PATH + "/tsi", Method.GET);
            return rsnRestClient._restCommon.Execute<Folder>(request);
        }

        /// <summary>
        /// 受信トレイを取得する。
        /// </summary>
        /// <returns>受信トレイ</returns>
        public Folder GetReceiveTray()
        {
            var request = RestCommon.GetRestRequest(RESOURCE_PATH + "/receivetray", Method.GET);
            return rsnRestClient._restCommon.Execute<Folder>(request);
        }

        /// <summary>
        /// 文書トレイを取得する。
        /// </summary>
        /// <returns>文書トレイ</returns>
        public Folder GetDocumentTray()
        {
            var request = RestCommon.GetRestRequest(RESOURCE_PATH + "/documenttray", Method.GET);
            return rsnRestClient._restCommon.Execute<Folder>(request);
        }

        /// <summary>
        /// 受信トレイ名前リストを取得する。
        /// </summary>
        /// <returns>受信トレイ名前リスト</returns>
        public List<string> GetReceiveTrayNameList()
        {
            var request = RestCommon.GetRestRequest(RESOURCE_PATH + "/receivetray/namelist", Method.GET);
            var result = rsnRestClient._restCommon.Execute<ReceiveTrayNameList>(request);
            // Unwraps the list; a null wrapper gives null rather than an empty list.
            return result == null ? null : result.receiveTrayList;
        }

        /// <summary>
        /// FAX受信トレイを取得する。
        /// </summary>
        /// <returns>受信トレイ</returns>
        public ReceiveTrayFolder GetFaxReceiveTray()
        {
            var request = RestCommon.GetRestRequest(RESOURCE_PATH + "/receivetray/faxtray", Method.GET);
            return rsnRestClient._restCommon.Execute<ReceiveTrayFolder>(request);
        }

        /// <summary>
        /// 指定名前受信トレイを取得する。
        /// </summary>
        /// <param name="name">受信パスワード</param>
        /// <returns>受信トレイ</returns>
        public ReceiveTrayFolder GetReceiveTrayFolder(string name)
        {
            if (string.IsNullOrEmpty(name))
            {
                throw new RsnRestSDKException(
                    RsnRestMessages.ERROR_BAD_PARAMETER,
                    RsnRestMessages.getMessage(RsnRestMessages.ERROR_BAD_PARAMETER, "name"));
            }

            var request = RestCommon.GetRestRequest(RESOURCE_PATH + "/receivetray/designate/{name}", Method.GET);
            // The name fills the {name} segment of the path rather than a query parameter, so each
            // name addresses its own URL.
            request.AddUrlSegment("name", name);
            return rsnRestClient._restCommon.Execute<ReceiveTrayFolder>(request);
        }

        /// <summary>
        /// 指定受信トレイの文書トレイリストを取得する。
        /// </summary>
        /// <param name="source">受信トレイ</param>
        /// <returns>文書トレイリスト</returns>
        public List<Folder> GetDocumentTrayFolder(ReceiveTrayFolder source)
        {
            // source.id must be present even though only documentTrayList is sent to the server.
            if (source == null || string.IsNullOrEmpty(source.id))
            {
                throw new RsnRestSDKException(
                    RsnRestMessages.ERROR_BAD_PARAMETER,
                    RsnRestMessages.getMessage(RsnRestMessages.ERROR_BAD_PARAMETER, "source"));
            }

            // Tray ids are joined with commas, so ["d1","d2"] is sent as ids=d1,d2. A null or
            // empty documentTrayList gives null, and the method then returns null without any
            // request.
            var idList = RestCommon.GetParamFromList(source.documentTrayList);
            if (string.IsNullOrEmpty(idList))
            {
                return null;
            }

            var request = RestCommon.GetRestRequest(RESOURCE_PATH + "/documenttray/list", Method.GET);
            request.AddQueryParameter("ids", idList);

            var result = rsnRestClient._restCommon.Execute<FolderList>(request);
            return result == null ? null : result.folderList;
        }

        /// <summary>
        /// 指定名前受領トレイを取得する。
        /// </summary>
        /// <param name="name">受領トレイパスワード</param>
        /// <returns>受領トレイ</returns>
        public TsiFolder GetTsiFolder(string name)
        {
            if (string.IsNullOrEmpty(name))
            {
                throw new RsnRestSDKException(
                    RsnRestMessages.ERROR_BAD_PARAMETER,
                    RsnRestMessages.getMessage(RsnRestMessages.ERROR_BAD_PARAMETER, "name"));
            }

            // GET on this path reads an existing tray; CreateTsiFolder uses POST on the same path
            // to create one.
            var request = RestCommon.GetRestRequest(RESOURCE_PATH + "/tsi/{name}", Method.GET);
            request.AddUrlSegment("name", name);
            return rsnRestClient._restCommon.Execute<TsiFolder>(request);
        }

        /// <summary>
        /// 文書を蓄積する。
        /// DocArchive機能を利用するには、受信ボックスに対して蓄積操作を行う必要がある。
        /// </summary>
        /// <param name="newDocument">新規文書情報</param>
        /// <param name="dest">蓄積先受信箱の情報、蓄積先は文書トレイのみ可能</param>
        /// <param name="fileName">蓄積ファイル名</param>
        /// <returns>蓄積された新規文書情報</returns>
        public Document CreateDocument(Document newDocument, Folder dest, string fileName)
        {
            if (newDocument == null)
            {
                throw new RsnRestSDKException(
                    RsnRestMessages.ERROR_BAD_PARAMETER,
                    RsnRestMessages.getMessage(RsnRestMessages.ERROR_BAD_PARAMETER, "newDocument"));
            }

            // Both arguments are checked here before delegating; fileName is passed on without a
            // check.
            if (dest == null || string.IsNullOrEmpty(dest.id))
            {
                throw new RsnRestSDKException(
                    RsnRestMessages.ERROR_BAD_PARAMETER,
                    RsnRestMessages.getMessage(RsnRestMessages.ERROR_BAD_PARAMETER, "dest"));
            }

            // Obtained through the same client, so the document request uses this session's token.
            var receiveCabinet = rsnRestClient.ConnectRestResource<RsnRestDocument>();

            return receiveCabinet.CreateDocument(newDocument, dest, fileName);
        }

        /// <summary>
        /// 受領トレイを作成する。
        /// </summary>
        /// <param name="name">名前</param>
        /// <returns>受領トレイ</returns>
        public TsiFolder CreateTsiFolder(string name)
        {
            if (string.IsNullOrEmpty(name))
            {
                throw new RsnRestSDKException(
                    RsnRestMessages.ERROR_BAD_PARAMETER,
                    RsnRestMessages.getMessage(RsnRestMessages.ERROR_BAD_PARAMETER, "name"));
            }

            // POST to the same path that GetTsiFolder reads with GET; the created tray is returned
            // as deserialized from the response.
            var request = RestCommon.GetRestRequest(RESOURCE_PATH + "/tsi/{name}", Method.POST);
            request.AddUrlSegment("name", name);
            return rsnRestClient._restCommon.Execute<TsiFolder>(request);
        }

        /// <summary>
        /// TSIフォルダ自動蓄積がONかどうかを取得する。
        /// </summary>
        /// <returns>自動蓄積フラグ[0:オフ、1:オン]</returns>
        public int GetTsiAutoEntryFlag()
        {
            var request = RestCommon.GetRestRequest(RESOURCE_PATH + "/tsi/autoentry/flag", Method.GET);
            // The body is plain text read through the untyped Execute. int.Parse throws
            // FormatException for an empty or non-numeric body, and a body of "1" gives 1, meaning
            // on.
            var response = rsnRestClient._restCommon.Execute(request);
            var result = response.Content;
            return int.Parse(result);
        }

        /// <summary>
        /// 全受信トレイのリストを取得する。
        /// </summary>
        /// <returns>受信トレイリスト</returns>
        public List<ReceiveTrayFolder> GetReceiveTrayFolderList()
        {
            var request = RestCommon.GetRestRequest(RESOURCE_PATH + "/receivetray/all", Method.GET);
            var result = rsnRestClient._restCommon.Execute<ReceiveTrayFolderList>(request);
            return result == null ? null : result.receiveTrayList;
        }

        /// <summary>
        /// キーで受信トレイを検索する。
        /// </summary>
        /// <param name="key">検索キー</param>
        /// <returns>受信トレイリスト</returns>
        public List<ReceiveTrayFolder> SearchReceiveTrayFolder(string key)
        {
            var request = RestCommon.GetRestRequest(RESOURCE_PATH + "/receivetray/search", Method.GET);
            // With a null or empty key no key parameter is added, and the server receives the
            // search request without one.
            if (!string.IsNullOrEmpty(key))
            {
                request.AddQueryParameter("key", key);
            }
            var result = rsnRestClient._restCommon.Execute<ReceiveTrayFolderList>(request);
            // Same unwrapping as GetReceiveTrayFolderList: a null wrapper gives null.
            return result == null ? null : result.receiveTrayList;
        }
    }
}
