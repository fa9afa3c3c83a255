/*
 * Wraps the document endpoints of a REST service, one public method per operation, all built the
 * same way. Each method first checks its arguments and throws RsnRestSDKException with
 * ERROR_BAD_PARAMETER and the offending parameter name before any request exists. It then builds a
 * RestSharp request from a path template under RESOURCE_PATH via RestCommon.GetRestRequest, fills
 * URL segments, optional query parameters, a JSON body or multipart files, and runs it through the
 * RestCommon instance reached through the inherited rsnRestClient member. Methods returning models
 * use Execute<T> to deserialize; the rest use the non-generic Execute and ignore the response or
 * read its raw bytes or text. The only state read besides the arguments is the connected cabinet
 * id used by CreateDocument.
 */
using System;
using System.Collections.Generic;
using System.IO;
using jp.co.ralvirix.ridoc.smartnavi.restsdk.common;
using jp.co.ralvirix.ridoc.smartnavi.restsdk.model;
using RestSharp;
using Version = jp.co.ralvirix.ridoc.smartnavi.restsdk.model.Version;

namespace jp.co.ralvirix.ridoc.smartnavi.restsdk.resource
{
    /// <summary>
    /// Document リソース
    /// </summary>
    public class RsnRestDocument : RestBase
    {
        /// <summary>
        /// リソースパス
        /// </summary>
        private static readonly String RESOURCE_PATH = "document";

        /// <summary>
        /// ドキュメント情報の取得を行います。
        /// </summary>
        /// <param name="target">対象</param>
        /// <param name="props">条件(更新プロパティ名取得)</param>
        /// <returns>ドキュメント情報オブジェクト</returns>
        public Document GetDocumentDetail(Document target, List<String> props)
        {
            // The id is required because it becomes the {id} URL segment. A null target and a
            // target with an empty id both fail with the same "target" parameter name, so the
            // message cannot tell the two cases apart.
            if (target == null || string.IsNullOrEmpty(target.id))
            {
                throw new RsnRestSDKException(RsnRestMessages.ERROR_BAD_PARAMETER,
                    RsnRestMessages.getMessage(RsnRestMessages.ERROR_BAD_PARAMETER, "target"));
            }

            // The template keeps a placeholder that the next line replaces, so an id of "D001"
            // produces the path "document/D001".
            RestRequest req = RestCommon.GetRestRequest(RESOURCE_PATH + "/{id}", RestSharp.Method.GET);
            req.AddUrlSegment("id", target.id);

            // GetParamFromList collapses the property name list into one query value. When it
            // returns null, the props parameter is left off the request entirely rather than being
            // sent empty.
            String propsParam = RestCommon.GetParamFromList(props);
            if (propsParam != null)
            {
                req.AddQueryParameter("props", propsParam);
            }

            // The reply is deserialized into a Document and returned. The target argument is only
            // read for its id and is not updated with the result.
            return rsnRestClient._restCommon.Execute<Document>(req);
        }

        /// <summary>
        /// ドキュメント情報を更新します。
        /// </summary>
        /// <param name="target">対象</param>
        /// <param name="props">条件(更新プロパティ名取得)</param>
        /// <returns>ドキュメント情報オブジェクト</returns>
        public Document UpdateDocumentDetail(Document target, List<String> props)
        {
            // Same id rule as GetDocumentDetail, since the id again fills the {id} segment of the
            // path.
            if (target == null || string.IsNullOrEmpty(target.id))
            {
                throw new RsnRestSDKException(RsnRestMessages.ERROR_BAD_PARAMETER,
                    RsnRestMessages.getMessage(RsnRestMessages.ERROR_BAD_PARAMETER, "target"));
            }

            // Same path as GetDocumentDetail but with PUT. The whole target object is serialized
            // as the body, not only the fields named in props.
            RestRequest req = RestCommon.GetRestRequest(RESOURCE_PATH + "/{id}", RestSharp.Method.PUT);
            req.AddUrlSegment("id", target.id);

            String propsParam = RestCommon.GetParamFromList(props);
            if (propsParam != null)
            {
                req.AddQueryParameter("props", propsParam);
            }

            // RequestFormat has to be set before AddBody, because AddBody picks its serializer
            // from the format current at the time of the call. Moving this line below AddBody
            // would change how target is encoded.
            req.RequestFormat = RestSharp.DataFormat.Json;
            req.AddBody(target);

            return rsnRestClient._restCommon.Execute<Document>(req);
        }

        /// <summary>
        /// ドキュメントの新規登録を行います。
        /// </summary>
        /// <typeparam name="T">格納先種別</typeparam>
        /// <param name="newDocument">新規ドキュメント情報</param>
        /// <param name="dest">格納先</param>
        /// <param name="fileName">指定ファイルパス</param>
        /// <returns>ドキュメント情報オブジェクト</returns>
        public Document CreateDocument<T>(Document newDocument, T dest, String fileName)
            where T : ObjectBase
        {
            // Only null is rejected. Unlike the targets of the other methods, newDocument needs no
            // id.
            if (newDocument == null)
            {
                throw new RsnRestSDKException(RsnRestMessages.ERROR_BAD_PARAMETER,
                    RsnRestMessages.getMessage(RsnRestMessages.ERROR_BAD_PARAMETER, "newDocument"));
            }

            // The connected cabinet id overwrites any cabId the caller set, and this changes the
            // caller's own object, not a copy.
            newDocument.cabId = rsnRestClient._restCommon._connectCabinetID;

            String destId = null;
            if (dest == null || string.IsNullOrEmpty(dest.id))
            {
                destId = rsnRestClient._restCommon._connectCabinetID;
            }
            else
            {
                destId = dest.id;
            }

            RestRequest req = null;
            // A file path switches the call to a multipart upload. The query carries only the bare
            // file name, so "C:\work\a.pdf" is sent as "a.pdf", while AddFile reads the content
            // from the full path.
            if (!string.IsNullOrEmpty(fileName))
            {
                req = RestCommon.GetRestRequest(RESOURCE_PATH + "/{destId}", RestSharp.Method.POST);
                req.AddUrlSegment("destId", destId);
                req.AddQueryParameter("fileName", Path.GetFileName(fileName));
                req.RequestFormat = RestSharp.DataFormat.Json;
                // Forces multipart encoding so the JSON properties and the file part travel in one
                // request body.
                req.AlwaysMultipartFormData = true;
                req.AddBody(newDocument, "properties");
                req.AddFile("file", fileName);
            }
            else
            {
                // With no file path, a separate endpoint is used. It receives only the JSON
                // properties as a plain body, with no file part.
                req = RestCommon.GetRestRequest(RESOURCE_PATH + "/{destId}/nosection", RestSharp.Method.POST);
                req.AddUrlSegment("destId", destId);
                req.RequestFormat = RestSharp.DataFormat.Json;
                req.AddBody(newDocument);
            }

            // Both branches end here, so the created document comes back deserialized the same way
            // whichever endpoint was used.
            return this.rsnRestClient._restCommon.Execute<Document>(req);
        }

        /// <summary>
        /// ドキュメントの削除を行います。
        /// </summary>
        /// <param name="target">対象</param>
        public void DeleteDocument(Document target)
        {
            // Deletion needs only the id, which fills the {id} segment of the path.
            if (target == null || string.IsNullOrEmpty(target.id))
            {
                throw new RsnRestSDKException(RsnRestMessages.ERROR_BAD_PARAMETER,
                    RsnRestMessages.getMessage(RsnRestMessages.ERROR_BAD_PARAMETER, "target"));
            }

            RestRequest req = RestCommon.GetRestRequest(RESOURCE_PATH + "/{id}", RestSharp.Method.DELETE);
            req.AddUrlSegment("id", target.id);

            // The non-generic Execute is used because nothing is deserialized, and this method
            // does not inspect the response.
            rsnRestClient._restCommon.Execute(req);
        }

        /// <summary>
        /// ドキュメントのダウンロードを行います。
        /// このAPIでは、最終版が対象となります。
        /// </summary>
        /// <param name="target">対象</param>
        /// <param name="saveFileName">ダウンロード先ファイルパス</param>
        /// <returns>ダウンロード先ファイルパス</returns>
        public String DownloadDocument(Document target, String saveFileName)
        {
            // Only the id is needed. Per the summary, the server returns the latest version, since
            // no version is named in the request.
            if (target == null || string.IsNullOrEmpty(target.id))
            {
                throw new RsnRestSDKException(RsnRestMessages.ERROR_BAD_PARAMETER,
                    RsnRestMessages.getMessage(RsnRestMessages.ERROR_BAD_PARAMETER, "target"));
            }

            RestRequest req = RestCommon.GetRestRequest(RESOURCE_PATH + "/{id}/download", RestSharp.Method.GET);
            req.AddUrlSegment("id", target.id);
            // Asks for raw octet-stream content instead of a serialized model, because the
            // response bytes are written straight to disk.
            req.AddHeader("Accept", "application/octet-stream");

            // The non-generic Execute is used so the binary body stays available as RawBytes,
            // which Execute<T> would try to deserialize instead.
            IRestResponse restRes = this.rsnRestClient._restCommon.Execute(req);

            // saveFileName is not validated here, so an empty or unusable path only fails inside
            // SaveFileFromByteArray.
            RestCommon.SaveFileFromByteArray(restRes.RawBytes, saveFileName);

            // The caller's own path is returned unchanged. It is not derived from anything in the
            // server reply.
            return saveFileName;
        }

        /// <summary>
        /// ドキュメント利用者番号の取得を行います。
        /// </summary>
        /// <param name="target">対象</param>
        /// <returns>利用者番号</returns>
        public String GetDocumentUserNumber(Document target)
        {
            // typeId is checked alongside id because it is sent as a query parameter below; either
            // one empty fails with the "target" name.
            if (target == null || string.IsNullOrEmpty(target.id) || string.IsNullOrEmpty(target.typeId))
            {
                throw new RsnRestSDKException(RsnRestMessages.ERROR_BAD_PARAMETER,
                    RsnRestMessages.getMessage(RsnRestMessages.ERROR_BAD_PARAMETER, "target"));
            }

            RestRequest req = RestCommon.GetRestRequest(RESOURCE_PATH + "/{id}/usernumber", RestSharp.Method.GET);
            req.AddUrlSegment("id", target.id);
            req.AddQueryParameter("typeId", target.typeId);

            IRestResponse restRes = this.rsnRestClient._restCommon.Execute(req);

            // The response body text is returned as-is, without deserialization. A bare value in
            // the reply therefore reaches the caller as that exact string.
            return restRes.Content;
        }

        /// <summary>
        /// バージョン一覧の取得を行います。
        /// </summary>
        /// <param name="target">対象</param>
        /// <returns>バージョン情報オブジェクト</returns>
        public List<Version> GetVersionList(Document target)
        {
            // The id fills the {id} segment of the version list path.
            if (target == null || string.IsNullOrEmpty(target.id))
            {
                throw new RsnRestSDKException(RsnRestMessages.ERROR_BAD_PARAMETER,
                    RsnRestMessages.getMessage(RsnRestMessages.ERROR_BAD_PARAMETER, "target"));
            }

            RestRequest req = RestCommon.GetRestRequest(RESOURCE_PATH + "/{id}/version",
                RestSharp.Method.GET);
            req.AddUrlSegment("id", target.id);

            // The reply is deserialized into the VersionList wrapper, and only its inner list is
            // handed back to the caller.
            VersionList versionList = this.rsnRestClient._restCommon.Execute<VersionList>(req);
            if (versionList != null)
            {
                return versionList.versionList;
            }

            // Reached when deserialization gives no wrapper, so callers have to handle a null
            // return as well as an empty list.
            return null;
        }

        /// <summary>
        /// バージョン情報の取得を行います。
        /// </summary>
        /// <param name="target">対象</param>
        /// <param name="version">バージョン情報</param>
        /// <returns>バージョン情報オブジェクト</returns>
        public Version GetVersionDetail(Document target, Version version)
        {
            // Both ids are required because each one fills its own URL segment; the target is
            // checked first.
            if (target == null || string.IsNullOrEmpty(target.id))
            {
                throw new RsnRestSDKException(RsnRestMessages.ERROR_BAD_PARAMETER,
                    RsnRestMessages.getMessage(RsnRestMessages.ERROR_BAD_PARAMETER, "target"));
            }
            if (version == null || string.IsNullOrEmpty(version.id))
            {
                throw new RsnRestSDKException(RsnRestMessages.ERROR_BAD_PARAMETER,
                    RsnRestMessages.getMessage(RsnRestMessages.ERROR_BAD_PARAMETER, "version"));
            }

            // The template has two placeholders, filled by the two AddUrlSegment calls below. For
            // example, document "D1" with version "V2" gives "document/D1/version/V2".
            RestRequest req = RestCommon.GetRestRequest(RESOURCE_PATH + "/{documentId}/version/{versionId}",
                RestSharp.Method.GET);
            req.AddUrlSegment("documentId", target.id);
            req.AddUrlSegment("versionId", version.id);

            return this.rsnRestClient._restCommon.Execute<Version>(req);
        }
        /// <summary>
        /// バージョン情報を更新します。
        /// </summary>
        /// <param name="target">対象</param>
        /// <param name="version">バージョン情報</param>
        public void UpdateVersionDetail(Document target, Version version)
        {
            // Same two-id rule as GetVersionDetail, checked in the same order.
            if (target == null || string.IsNullOrEmpty(target.id))
            {
                throw new RsnRestSDKException(RsnRestMessages.ERROR_BAD_PARAMETER,
                    RsnRestMessages.getMessage(RsnRestMessages.ERROR_BAD_PARAMETER, "target"));
            }
            if (version == null || string.IsNullOrEmpty(version.id))
            {
                throw new RsnRestSDKException(RsnRestMessages.ERROR_BAD_PARAMETER,
                    RsnRestMessages.getMessage(RsnRestMessages.ERROR_BAD_PARAMETER, "version"));
            }

            RestRequest req = RestCommon.GetRestRequest(RESOURCE_PATH + "/{documentId}/version/{versionId}",
                RestSharp.Method.PUT);
            req.AddUrlSegment("documentId", target.id);
            req.AddUrlSegment("versionId", version.id);

            req.RequestFormat = RestSharp.DataFormat.Json;
            // Only the comment is sent, as a query parameter, and no body is added. Other fields
            // of the version object never reach the server.
            req.AddQueryParameter("comment", version.comment);

            this.rsnRestClient._restCommon.Execute(req);
        }

        /// <summary>
        /// バージョン情報を削除します。
        /// </summary>
        /// <param name="target">バージョン情報</param>
        public void DeleteVersion(Version target)
        {
            // This method takes a Version rather than a Document. The owning document's id comes
            // from the version's docId field, and both docId and id must be present.
            if (target == null || string.IsNullOrEmpty(target.docId))
            {
                throw new RsnRestSDKException(RsnRestMessages.ERROR_BAD_PARAMETER,
                    RsnRestMessages.getMessage(RsnRestMessages.ERROR_BAD_PARAMETER, "target"));
            }
            if (target == null || string.IsNullOrEmpty(target.id))
            {
                throw new RsnRestSDKException(RsnRestMessages.ERROR_BAD_PARAMETER,
                    RsnRestMessages.getMessage(RsnRestMessages.ERROR_BAD_PARAMETER, "target"));
            }

            RestRequest req = RestCommon.GetRestRequest(RESOURCE_PATH + "/{documentId}/version/{versionId}",
                RestSharp.Method.DELETE);
            // docId fills documentId and the version's own id fills versionId, giving the same
            // path shape that GetVersionDetail uses.
            req.AddUrlSegment("documentId", target.docId);
            req.AddUrlSegment("versionId", target.id);

            rsnRestClient._restCommon.Execute(req);
        }

        /// <summary>
        /// サブデータの作成を行います。
        /// </summary>
        /// <param name="target">対象</param>
        /// <param name="pdfAction">PDFファイルの処理方法</param>
        /// <param name="ftsAction">全文検索抽出ファイルの取扱</param>
        /// <param name="thumbnailAction">サムネール情報の取扱</param>
        public void CreateDocumentSubData(Document target,
            int pdfAction, int ftsAction, int thumbnailAction)
        {
            // Only the document id is required; the three action codes are optional.
            if (target == null || string.IsNullOrEmpty(target.id))
            {
                throw new RsnRestSDKException(RsnRestMessages.ERROR_BAD_PARAMETER,
                    RsnRestMessages.getMessage(RsnRestMessages.ERROR_BAD_PARAMETER, "target"));
            }

            RestRequest req = RestCommon.GetRestRequest(RESOURCE_PATH + "/{id}/subdata", RestSharp.Method.POST);
            req.AddUrlSegment("id", target.id);
            // Each action code is sent only when it is between 0 and 3, and anything else omits
            // that parameter. For example, (2, -1, 5) sends only pdfAction=2.
            if (pdfAction >= 0 && pdfAction <= 3)
            {
                req.AddQueryParameter("pdfAction", pdfAction.ToString());
            }
            if (ftsAction >= 0 && ftsAction <= 3)
            {
                req.AddQueryParameter("ftsAction", ftsAction.ToString());
            }
            if (thumbnailAction >= 0 && thumbnailAction <= 3)
            {
                req.AddQueryParameter("thumbnailAction", thumbnailAction.ToString());
            }

            rsnRestClient._restCommon.Execute(req);
        }

        /// <summary>
        /// サブデータの登録を行います。
        /// デバイスやビューア側で作成したサブデータをドキュメントに対応付けて保存します。
        /// </summary>
        /// <param name="target">対象</param>
        /// <param name="sectionNo">対象セクション</param>
        /// <param name="rendition">ドキュメント変換の種類</param>
        /// <param name="viewerId">製品ID</param>
        /// <param name="fileName">指定ファイルパス</param>
        public void SetSubData(Document target, int sectionNo, int rendition, String viewerId, String fileName)
        {
            // The target check runs before the file check, so when both are bad the error names
            // "target".
            if (target == null || string.IsNullOrEmpty(target.id))
            {
                throw new RsnRestSDKException(RsnRestMessages.ERROR_BAD_PARAMETER,
                    RsnRestMessages.getMessage(RsnRestMessages.ERROR_BAD_PARAMETER, "target"));
            }
            // The file is mandatory here because its content is uploaded as the "file" part below.
            if (string.IsNullOrEmpty(fileName))
            {
                throw new RsnRestSDKException(RsnRestMessages.ERROR_BAD_PARAMETER,
                    RsnRestMessages.getMessage(RsnRestMessages.ERROR_BAD_PARAMETER, "fileName"));
            }

            RestRequest req = RestCommon.GetRestRequest(RESOURCE_PATH + "/{id}/subdata", RestSharp.Method.PUT);
            req.AddUrlSegment("id", target.id);
            // Negative sectionNo values are left off, and rendition is sent only from 1 to 8. For
            // example, sectionNo -1 with rendition 9 sends neither parameter.
            if (sectionNo >= 0)
            {
                req.AddQueryParameter("sectionNo", sectionNo.ToString());
            }
            if (rendition >= 1 && rendition <= 8)
            {
                req.AddQueryParameter("rendition", rendition.ToString());
            }
            if (!string.IsNullOrEmpty(viewerId))
            {
                req.AddQueryParameter("viewerId", viewerId);
            }
            // Only the bare file name goes in the query, while the full path given to AddFile is
            // used to read the content.
            req.AddQueryParameter("fileName", Path.GetFileName(fileName));
            req.RequestFormat = RestSharp.DataFormat.Json;

            // Forces multipart encoding so the file travels as a form part named "file".
            req.AlwaysMultipartFormData = true;
            req.AddHeader("Content-Type", "application/octect-stream");
            req.AddFile("file", fileName);

            rsnRestClient._restCommon.Execute(req);
        }

        /// <summary>
        /// ドキュメントのアクセス日時情報を記録を行います。
        /// </summary>
        /// <param name="target">対象</param>
        /// <param name="mode">アクセス日時の記録種別</param>
        public void DeclareAccessDocument(Document target, int mode)
        {
            // Only the document id is required to record an access.
            if (target == null || string.IsNullOrEmpty(target.id))
            {
                throw new RsnRestSDKException(RsnRestMessages.ERROR_BAD_PARAMETER,
                    RsnRestMessages.getMessage(RsnRestMessages.ERROR_BAD_PARAMETER, "target"));
            }

            RestRequest req = RestCommon.GetRestRequest(RESOURCE_PATH + "/{id}/accessdate", RestSharp.Method.DELETE);
            req.AddUrlSegment("id", target.id);
            // mode is sent only when it is 0 or 1. Any other value, such as 2, omits it and leaves
            // the choice to the server.
            if (mode == 0 || mode == 1)
            {
                req.AddQueryParameter("mode", mode.ToString());
            }

            rsnRestClient._restCommon.Execute(req);
        }

        /// <summary>
        /// 最終版のドキュメント差し替えを行います。
        /// </summary>
        /// <param name="target">対象</param>
        /// <param name="fileNames">指定ファイルパスのリスト</param>
        public void ReplaceAllSection(Document target, List<String> fileNames)
        {
            if (target == null || string.IsNullOrEmpty(target.id))
            {
                throw new RsnRestSDKException(RsnRestMessages.ERROR_BAD_PARAMETER,
                    RsnRestMessages.getMessage(RsnRestMessages.ERROR_BAD_PARAMETER, "target"));
            }
            // An empty list is rejected as well as null, because at least one file must be
            // uploaded.
            if (fileNames == null || fileNames.Count == 0)
            {
                throw new RsnRestSDKException(RsnRestMessages.ERROR_BAD_PARAMETER,
                    RsnRestMessages.getMessage(RsnRestMessages.ERROR_BAD_PARAMETER, "fileNames"));
            }

            // This path sits under "document/lock", the same prefix used by the checkout, checkin
            // and edit calls.
            RestRequest req = RestCommon.GetRestRequest(RESOURCE_PATH + "/lock/{id}/replaceallsection", RestSharp.Method.PUT);
            req.AddUrlSegment("id", target.id);

            String paramFileName = null;
            req.RequestFormat = RestSharp.DataFormat.Json;
            req.AlwaysMultipartFormData = true;
            req.AddHeader("Content-Type", "application/octect-stream");
            // Files are added as parts all named "file", in list order. Their bare names are
            // joined with commas in the same order, so ["x/a.doc", "y/b.pdf"] gives fileName
            // "a.doc,b.pdf".
            foreach (String fileName in fileNames)
            {
                req.AddFile("file", fileName);

                if (string.IsNullOrEmpty(paramFileName))
                {
                    paramFileName = Path.GetFileName(fileName);
                }
                else
                {
                    paramFileName += ",";
                    paramFileName += Path.GetFileName(fileName);
                }
            }
            // The query parameter is added after the loop because it needs the complete
            // comma-joined list of names.
            req.AddQueryParameter("fileName", paramFileName);

            rsnRestClient._restCommon.Execute(req);
        }

        /// <summary>
        /// ドキュメントの連結を行います。
        /// </summary>
        /// <typeparam name="T">移動先種別</typeparam>
        /// <param name="docs">連結元ドキュメントのリスト</param>
        /// <param name="newName">新規ドキュメント名</param>
        /// <param name="deleteSource">連結元の削除フラグ</param>
        /// <param name="dest">格納先</param>
        public void BindDocuments<T>(List<Document> docs, String newName, Boolean deleteSource, T dest)
            where T : ObjectBase
        {
            // At least one source document is required, and a non-empty new name is checked next.
            if (docs == null || docs.Count == 0)
            {
                throw new RsnRestSDKException(RsnRestMessages.ERROR_BAD_PARAMETER,
                    RsnRestMessages.getMessage(RsnRestMessages.ERROR_BAD_PARAMETER, "docs"));
            }
            if (string.IsNullOrEmpty(newName))
            {
                throw new RsnRestSDKException(RsnRestMessages.ERROR_BAD_PARAMETER,
                    RsnRestMessages.getMessage(RsnRestMessages.ERROR_BAD_PARAMETER, "newName"));
            }

            RestRequest req = RestCommon.GetRestRequest(RESOURCE_PATH + "/bind", RestSharp.Method.POST);
            // The source ids are joined with commas in list order, with a separator only between
            // entries. For example, documents D1 and D2 give "D1,D2".
            String ids = "";
            foreach (Document doc in docs)
            {
                if (!string.IsNullOrEmpty(ids))
                {
                    ids += ",";
                }
                ids += doc.id;
            }
            req.AddQueryParameter("ids", ids);
            // When there is no destination, destId is left out and the server picks the
            // destination.
            if (dest != null && !string.IsNullOrEmpty(dest.id))
            {
                req.AddQueryParameter("destId", dest.id);
            }
            req.AddQueryParameter("newName", newName);
            // Boolean.ToString yields "True" or "False" with a capital letter, and that is the
            // text the server receives.
            req.AddQueryParameter("deleteSource", deleteSource.ToString());

            rsnRestClient._restCommon.Execute(req);
        }

        /// <summary>
        /// ドキュメントの分離を行います。
        /// </summary>
        /// <param name="target">対象</param>
        /// <param name="props">条件(更新プロパティ名取得)</param>
        /// <param name="deleteSource">元ファイル削除フラグ</param>
        /// <returns>ドキュメント情報オブジェクトのリスト</returns>
        public List<Document> UnbindDocument(Document target, List<String> props, Boolean deleteSource)
        {
            // Only the bound document's id is required; props is optional.
            if (target == null || string.IsNullOrEmpty(target.id))
            {
                throw new RsnRestSDKException(RsnRestMessages.ERROR_BAD_PARAMETER,
                    RsnRestMessages.getMessage(RsnRestMessages.ERROR_BAD_PARAMETER, "target"));
            }

            RestRequest req = RestCommon.GetRestRequest(RESOURCE_PATH + "/{id}/unbind", RestSharp.Method.POST);
            req.AddUrlSegment("id", target.id);
            // deleteSource is always sent, as "True" or "False".
            req.AddQueryParameter("deleteSource", deleteSource.ToString());

            String propsParam = RestCommon.GetParamFromList(props);
            if (propsParam != null)
            {
                req.AddQueryParameter("props", propsParam);
            }

            // The reply is a DocumentList wrapper. Its inner list is returned, or null when no
            // wrapper was deserialized.
            DocumentList docList = rsnRestClient._restCommon.Execute<DocumentList>(req);
            if (docList != null)
            {
                return docList.documentList;
            }

            return null;
        }

        /// <summary>
        /// ドキュメントの分割を行います。
        /// </summary>
        /// <param name="target">対象</param>
        /// <param name="sectionNo">対象セクション</param>
        /// <param name="mode">ドキュメント分割種別</param>
        /// <param name="name">分割時に付与する新規ドキュメント名の先頭部</param>
        /// <returns>ドキュメント情報オブジェクト</returns>
        public Document DivideDocument(Document target, int sectionNo, int mode, String name)
        {
            // Only the id is validated; sectionNo, mode and name are handled as optional or passed
            // through below.
            if (target == null || string.IsNullOrEmpty(target.id))
            {
                throw new RsnRestSDKException(RsnRestMessages.ERROR_BAD_PARAMETER,
                    RsnRestMessages.getMessage(RsnRestMessages.ERROR_BAD_PARAMETER, "target"));
            }

            // Mode is always added, while sectionNo is added only when it is zero or more.
            RestRequest req = RestCommon.GetRestRequest(RESOURCE_PATH + "/{id}/divide", RestSharp.Method.POST);
            req.AddUrlSegment("id", target.id);

            if (sectionNo >= 0)
            {
                req.AddQueryParameter("sectionNo", sectionNo.ToString());
            }
            req.AddQueryParameter("mode", mode.ToString());
            // The name prefix is optional, and an empty or null name omits the parameter.
            if (!string.IsNullOrEmpty(name))
            {
                req.AddQueryParameter("name", name);
            }

            // A single Document is deserialized from the reply, unlike UnbindDocument, which
            // returns a list.
            return rsnRestClient._restCommon.Execute<Document>(req);
        }

        /// <summary>
        /// ドキュメントのチェックアウトを行います。
        /// </summary>
        /// <param name="target">対象</param>
        /// <returns>ドキュメント情報オブジェクト</returns>
        public Document CheckoutDocument(Document target)
        {
            // Only the id is needed to take the lock.
            if (target == null || string.IsNullOrEmpty(target.id))
            {
                throw new RsnRestSDKException(RsnRestMessages.ERROR_BAD_PARAMETER,
                    RsnRestMessages.getMessage(RsnRestMessages.ERROR_BAD_PARAMETER, "target"));
            }

            // POST on the lock path starts the checkout; CheckinDocument later uses DELETE on this
            // same path.
            RestRequest req = RestCommon.GetRestRequest(RESOURCE_PATH + "/lock/{id}", RestSharp.Method.POST);
            req.AddUrlSegment("id", target.id);

            return rsnRestClient._restCommon.Execute<Document>(req);
        }

        /// <summary>
        /// ドキュメントのチェックインを行います。
        /// </summary>
        /// <param name="target">対象</param>
        /// <param name="commit">取り消しフラグ</param>
        /// <param name="versionPolicy">バージョン登録先</param>
        /// <param name="versionNo">バージョン番号</param>
        /// <param name="versionMemo">バージョンメモ</param>
        /// <returns>ドキュメント情報オブジェクト</returns>
        public Document CheckinDocument(Document target,
            Boolean commit, int versionPolicy, String versionNo, String versionMemo)
        {
            // Only the id is validated; the version arguments are optional or always sent.
            if (target == null || string.IsNullOrEmpty(target.id))
            {
                throw new RsnRestSDKException(RsnRestMessages.ERROR_BAD_PARAMETER,
                    RsnRestMessages.getMessage(RsnRestMessages.ERROR_BAD_PARAMETER, "target"));
            }

            // DELETE on the same lock path that CheckoutDocument posts to.
            RestRequest req = RestCommon.GetRestRequest(RESOURCE_PATH + "/lock/{id}", RestSharp.Method.DELETE);
            req.AddUrlSegment("id", target.id);

            // commit and the version policy are always sent, and the policy travels under the
            // parameter name "version". versionNo and versionMemo are added only when non-empty.
            req.AddQueryParameter("commit", commit.ToString());
            req.AddQueryParameter("version", versionPolicy.ToString());
            if (!string.IsNullOrEmpty(versionNo))
            {
                req.AddQueryParameter("versionNo", versionNo);
            }
            if (!string.IsNullOrEmpty(versionMemo))
            {
                req.AddQueryParameter("versionMemo", versionMemo);
            }

            return rsnRestClient._restCommon.Execute<Document>(req);
        }

        /// <summary>
        /// ドキュメント情報を更新(チェックアウト後)を行います。
        /// </summary>
        /// <param name="target">対象</param>
        /// <param name="props">条件(更新プロパティ名取得)</param>
        /// <returns>ドキュメント情報オブジェクト</returns>
        public Document EditDocumentDetail(Document target, List<String> props)
        {
            // Same id rule as UpdateDocumentDetail.
            if (target == null || string.IsNullOrEmpty(target.id))
            {
                throw new RsnRestSDKException(RsnRestMessages.ERROR_BAD_PARAMETER,
                    RsnRestMessages.getMessage(RsnRestMessages.ERROR_BAD_PARAMETER, "target"));
            }

            // Same as UpdateDocumentDetail, including props and the full JSON body, but sent to
            // the lock path that the summary ties to a checked-out document.
            RestRequest req = RestCommon.GetRestRequest(RESOURCE_PATH + "/lock/{id}", RestSharp.Method.PUT);
            req.AddUrlSegment("id", target.id);
            String propsParam = RestCommon.GetParamFromList(props);
            if (propsParam != null)
            {
                req.AddQueryParameter("props", propsParam);
            }

            // As in UpdateDocumentDetail, the format is set before AddBody so the body is
            // serialized as JSON.
            req.RequestFormat = RestSharp.DataFormat.Json;
            req.AddBody(target);

            return rsnRestClient._restCommon.Execute<Document>(req);
        }

        /// <summary>
        /// ドキュメントのタグ登録を行います。
        /// </summary>
        /// <param name="target">対象</param>
        /// <param name="newTag">ドキュメント用のタグ情報</param>
        public void MakeTag(Document target, Tag newTag)
        {
            // Both the target id and a tag object are required; the target is checked first.
            if (target == null || string.IsNullOrEmpty(target.id))
            {
                throw new RsnRestSDKException(RsnRestMessages.ERROR_BAD_PARAMETER,
                    RsnRestMessages.getMessage(RsnRestMessages.ERROR_BAD_PARAMETER, "target"));
            }
            if (newTag == null)
            {
                throw new RsnRestSDKException(RsnRestMessages.ERROR_BAD_PARAMETER,
                    RsnRestMessages.getMessage(RsnRestMessages.ERROR_BAD_PARAMETER, "newTag"));
            }

            RestRequest req = RestCommon.GetRestRequest(RESOURCE_PATH + "/{id}/tag", RestSharp.Method.POST);
            req.AddUrlSegment("id", target.id);

            // RequestFormat is not set in this method, so the tag is serialized in whatever format
            // the request carries from GetRestRequest.
            req.AddBody(newTag);

            rsnRestClient._restCommon.Execute(req);
        }

        /// <summary>
        /// ドキュメントのタグ更新を行います。
        /// </summary>
        /// <param name="target">対象</param>
        /// <param name="newTag">ドキュメント用のタグ情報</param>
        public void UpdateTag(Document target, Tag newTag)
        {
            // Same checks as MakeTag, in the same order.
            if (target == null || string.IsNullOrEmpty(target.id))
            {
                throw new RsnRestSDKException(RsnRestMessages.ERROR_BAD_PARAMETER,
                    RsnRestMessages.getMessage(RsnRestMessages.ERROR_BAD_PARAMETER, "target"));
            }
            if (newTag == null)
            {
                throw new RsnRestSDKException(RsnRestMessages.ERROR_BAD_PARAMETER,
                    RsnRestMessages.getMessage(RsnRestMessages.ERROR_BAD_PARAMETER, "newTag"));
            }

            // PUT replaces the tag, where MakeTag uses POST on the same path.
            RestRequest req = RestCommon.GetRestRequest(RESOURCE_PATH + "/{id}/tag", RestSharp.Method.PUT);
            req.AddUrlSegment("id", target.id);

            req.AddBody(newTag);

            rsnRestClient._restCommon.Execute(req);
        }

        /// <summary>
        /// ドキュメントのタグ削除を行います。
        /// </summary>
        /// <param name="target">対象</param>
        /// <param name="sectionNo">対象セクション</param>
        public void DeleteTag(Document target, int sectionNo)
        {
            // Only the id is required; the section number is optional.
            if (target == null || string.IsNullOrEmpty(target.id))
            {
                throw new RsnRestSDKException(RsnRestMessages.ERROR_BAD_PARAMETER,
                    RsnRestMessages.getMessage(RsnRestMessages.ERROR_BAD_PARAMETER, "target"));
            }

            RestRequest req = RestCommon.GetRestRequest(RESOURCE_PATH + "/{id}/tag", RestSharp.Method.DELETE);
            req.AddUrlSegment("id", target.id);
            // A negative sectionNo omits the parameter. For example, -1 sends no section, and 0
            // sends sectionNo=0.
            if (sectionNo >= 0)
            {
                req.AddQueryParameter("sectionNo", sectionNo.ToString());
            }

            rsnRestClient._restCommon.Execute(req);
        }

        /// <summary>
        /// ドキュメントのタグ削除(チェックアウト後)を行います。
        /// </summary>
        /// <param name="target">対象</param>
        /// <param name="sectionNo">対象セクション</param>
        public void ClearTag(Document target, int sectionNo)
        {
            // Same id rule as DeleteTag.
            if (target == null || string.IsNullOrEmpty(target.id))
            {
                throw new RsnRestSDKException(RsnRestMessages.ERROR_BAD_PARAMETER,
                    RsnRestMessages.getMessage(RsnRestMessages.ERROR_BAD_PARAMETER, "target"));
            }

            // Same as DeleteTag but on the lock path, which the summary describes as used after
            // checkout. The same sectionNo rule applies.
            RestRequest req = RestCommon.GetRestRequest(RESOURCE_PATH + "/lock/{id}/tag", RestSharp.Method.DELETE);
            req.AddUrlSegment("id", target.id);
            if (sectionNo >= 0)
            {
                req.AddQueryParameter("sectionNo", sectionNo.ToString());
            }

            rsnRestClient._restCommon.Execute(req);
        }

        /// <summary>
        /// ドキュメントのタグ更新(チェックアウト後)を行います。
        /// </summary>
        /// <param name="target">対象</param>
        /// <param name="newTag">ドキュメント用のタグ情報</param>
        public void EditTag(Document target, Tag newTag)
        {
            // Same checks as UpdateTag, target first, then the tag.
            if (target == null || string.IsNullOrEmpty(target.id))
            {
                throw new RsnRestSDKException(RsnRestMessages.ERROR_BAD_PARAMETER,
                    RsnRestMessages.getMessage(RsnRestMessages.ERROR_BAD_PARAMETER, "target"));
            }
            if (newTag == null)
            {
                throw new RsnRestSDKException(RsnRestMessages.ERROR_BAD_PARAMETER,
                    RsnRestMessages.getMessage(RsnRestMessages.ERROR_BAD_PARAMETER, "newTag"));
            }

            // PUT on the lock path, the counterpart of UpdateTag for a checked-out document. As in
            // UpdateTag, no RequestFormat is set before AddBody.
            RestRequest req = RestCommon.GetRestRequest(RESOURCE_PATH + "/lock/{id}/tag", RestSharp.Method.PUT);
            req.AddUrlSegment("id", target.id);

            req.AddBody(newTag);

            rsnRestClient._restCommon.Execute(req);
        }
    }
}
