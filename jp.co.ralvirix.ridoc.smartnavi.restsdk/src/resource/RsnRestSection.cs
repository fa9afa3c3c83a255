/*
 * Wraps the server's section resource: parts of a document addressed by an id plus a section
 * number. Each method validates its arguments, then builds a RestRequest under the section path.
 * Every request carries the Section or Document id as the id query parameter, and every
 * single-section operation also puts sectionNo into the URL path. Sending is delegated to the
 * shared _restCommon. GetSectionList returns the parsed list, and GetSectionDetail returns the raw
 * body string. GetSectionData and DownloadSection ask for octet-stream and pass the raw bytes to a
 * caller stream or to RestCommon.SaveFileFromByteArray. AddSection and ReplaceSection upload a
 * local file as multipart form data.
 */
using System;
using System.Collections.Generic;
using System.IO;
using RestSharp;
using jp.co.ralvirix.ridoc.smartnavi.restsdk.common;
using jp.co.ralvirix.ridoc.smartnavi.restsdk.model;

namespace jp.co.ralvirix.ridoc.smartnavi.restsdk.resource
{
    /// <summary>
    /// Section操作のリソースクラス
    /// </summary>
    public class RsnRestSection : RestBase
    {
        /// <summary>
        /// リソースパス
        /// </summary>
	    private static readonly string RESOURCE_PATH = "section";

        /// <summary>
        /// 資料の節一覧を取得します。
        /// </summary>
        /// <param name="target">資料オブジェクト</param>
        /// <param name="versionId">版未指定時の版指定(null可)</param>
        /// <returns>節一覧</returns>
        public List<Section> GetSectionList(Document target, string versionId)
        {
            // パラメータの妥当性チェック
            if (target == null || string.IsNullOrEmpty(target.id))
            {
                // Only the document's id is needed. A null target or an empty id stops here with a
                // bad-parameter exception naming "target".
                throw new RsnRestSDKException(RsnRestMessages.ERROR_BAD_PARAMETER, RsnRestMessages.getMessage(RsnRestMessages.ERROR_BAD_PARAMETER, "target"));
            }

            // RestRequest作成
            RestRequest request = RestCommon.GetRestRequest(RESOURCE_PATH, Method.GET);
            // For listing, the id is a query parameter on the bare section path rather than a URL
            // segment.
            request.AddQueryParameter("id", target.id);
            // When versionId is null or empty the parameter is left off entirely, so no empty
            // versionId is ever sent.
            if (!string.IsNullOrEmpty(versionId))
            {
                request.AddQueryParameter("versionId", versionId);
            }

            // リクエスト送信、レスポンス取得(IRestResponse型)と解析を共通メソッドに移譲
            SectionList sectionList = this.rsnRestClient._restCommon.Execute<SectionList>(request);

            // 節一覧を返却
            if (sectionList != null)
            {
                // Returns the inner list unwrapped from the SectionList model. If Execute yields
                // null, this method returns null rather than an empty list, so callers need a null
                // check.
                return sectionList.sectionList;
            }
            return null;
        }

        /// <summary>
        /// 資料の節データを指定された出力オプションで取得します。
        /// </summary>
        /// <param name="target">資料オブジェクト</param>
        /// <param name="rendition">出力オプション</param>
        /// <param name="versionId">版未指定時の版指定(null可)</param>
        /// <param name="outputStream">バイナリデータ出力ストリーム</param>
        /// <returns>処理結果(成功:true/失敗:false)</returns>
        public bool GetSectionData(Section target, int rendition, string versionId, ref Stream outputStream)
        {
            // パラメータの妥当性チェック
            if (target == null || String.IsNullOrEmpty(target.id))
            {
                throw new RsnRestSDKException(RsnRestMessages.ERROR_BAD_PARAMETER, RsnRestMessages.getMessage(RsnRestMessages.ERROR_BAD_PARAMETER, "target"));
            }
            // sectionNo is nullable. A null value passes this check and only a negative number is
            // rejected, so 0 is accepted.
            if (target.sectionNo != null && target.sectionNo < 0)
            {
                throw new RsnRestSDKException(RsnRestMessages.ERROR_BAD_PARAMETER, RsnRestMessages.getMessage(RsnRestMessages.ERROR_BAD_PARAMETER, "target"));
            }

            // rendition must lie between Document.OPTION_FILE_DATA and Document.OPTION_FULLTEXT
            // inclusive. Both bounds themselves are accepted, and anything outside throws with
            // "rendition" named.
            if (rendition < Document.OPTION_FILE_DATA
                || rendition > Document.OPTION_FULLTEXT)
            {
                throw new RsnRestSDKException(RsnRestMessages.ERROR_BAD_PARAMETER, RsnRestMessages.getMessage(RsnRestMessages.ERROR_BAD_PARAMETER, "rendition"));
            }

            // RestRequest作成
            RestRequest request = RestCommon.GetRestRequest(RESOURCE_PATH + "/{sectionNo}/filedownload", Method.GET);
            // The nullable sectionNo is turned into text for the {sectionNo} placeholder. For
            // sectionNo 2 the path becomes section/2/filedownload.
            request.AddUrlSegment("sectionNo", target.sectionNo.ToString());
            request.AddQueryParameter("id", target.id);
            request.AddQueryParameter("rendition", rendition.ToString());
            if (!string.IsNullOrEmpty(versionId))
            {
                request.AddQueryParameter("versionId", versionId);
            }
            // Asks for raw binary content; the result is read from response.RawBytes rather than
            // parsed into a model.
            request.AddHeader("Accept", "application/octet-stream");

            // リクエスト送信、レスポンス取得(IRestResponse型)と解析を共通メソッドに移譲
            IRestResponse response = this.rsnRestClient._restCommon.Execute(request);

            // ファイルをストリームにつめる
            if (response.RawBytes != null && response.RawBytes.Length > 0)
            {
                // The bytes are written at the stream's current position. The stream is not
                // rewound, flushed or closed here, and it stays owned by the caller; the ref
                // parameter is never reassigned. A null or zero-length body writes nothing and the
                // method returns false.
                outputStream.Write(response.RawBytes, 0, response.RawBytes.Length);
                return true;
            }
            return false;
        }

        /// <summary>
        /// 資料の指定された節の出力オプションに応じた値をXML形式の文字データ(TEXT/XML)で取得します。
        /// </summary>
        /// <param name="target">資料オブジェクト</param>
        /// <param name="rendition">出力オプション</param>
        /// <returns>XML形式の文字データ</returns>
        public string GetSectionDetail(Section target, int rendition)
        {
            // パラメータの妥当性チェック
            if (target == null || String.IsNullOrEmpty(target.id))
            {
                throw new RsnRestSDKException(RsnRestMessages.ERROR_BAD_PARAMETER, RsnRestMessages.getMessage(RsnRestMessages.ERROR_BAD_PARAMETER, "target"));
            }

            // rendition is checked against the fixed range 1 to 15 inclusive. For example, 0 and
            // 16 throw, while 1 and 15 pass.
            if (rendition < 1
                || rendition > 15
                )
            {
                throw new RsnRestSDKException(RsnRestMessages.ERROR_BAD_PARAMETER, RsnRestMessages.getMessage(RsnRestMessages.ERROR_BAD_PARAMETER, "rendition"));
            }

            // RestRequest作成
            RestRequest request = RestCommon.GetRestRequest(RESOURCE_PATH + "/{sectionNo}", Method.GET);
            // No versionId option exists here. The request carries only the section number in the
            // path, plus the id and rendition as query values.
            request.AddUrlSegment("sectionNo", target.sectionNo.ToString());
            request.AddQueryParameter("id", target.id);
            request.AddQueryParameter("rendition", rendition.ToString());

            // リクエスト送信、レスポンス取得(IRestResponse型)と解析を共通メソッドに移譲
            IRestResponse response = this.rsnRestClient._restCommon.Execute(request);

            // The XML text is returned exactly as the response body string, without parsing.
            return response.Content;
        }

        /// <summary>
        /// 資料の節を追加登録する
        /// </summary>
        /// <param name="newSection">新規節</param>
        /// <param name="fileName">節ファイル名</param>
        /// <returns>登録した節データ</returns>
        public Section AddSection(Section newSection, string fileName)
        {
            // パラメータの妥当性チェック
            if (newSection == null || string.IsNullOrEmpty(newSection.id))
            {
                // Both the Section and the file name are required. An empty newSection.id or an
                // empty fileName each throws with its own parameter name.
                throw new RsnRestSDKException(RsnRestMessages.ERROR_BAD_PARAMETER, RsnRestMessages.getMessage(RsnRestMessages.ERROR_BAD_PARAMETER, "newSection"));
            }

            if (string.IsNullOrEmpty(fileName))
            {
                throw new RsnRestSDKException(RsnRestMessages.ERROR_BAD_PARAMETER, RsnRestMessages.getMessage(RsnRestMessages.ERROR_BAD_PARAMETER, "fileName"));
            }

            // RestRequest作成
            RestRequest request = RestCommon.GetRestRequest(RESOURCE_PATH, Method.POST);
            // Only the id is sent; sectionNo is not used when adding.
            request.AddQueryParameter("id", newSection.id);
            // fileName is used twice. The full path is read from disk by AddFile, while only its
            // last component is sent as the fileName query value. For example, C:\data\report.pdf
            // is sent as report.pdf.
            request.AddQueryParameter("fileName", Path.GetFileName(fileName));

            // ファイルがバイナリ指定するときは下記の設定
            request.RequestFormat = DataFormat.Json;
            // AlwaysMultipartFormData forces a multipart body, so the file goes up as the "file"
            // form part even though no other form fields are added.
            request.AlwaysMultipartFormData = true;
            request.AddHeader("Content-Type", "application/octect-stream");
            request.AddFile("file", fileName);

            // リクエスト送信、レスポンス取得(IRestResponse型)と解析を共通メソッドに移譲
            return this.rsnRestClient._restCommon.Execute<Section>(request);
        }

        /// <summary>
        /// 資料の節を差し替える
        /// </summary>
        /// <param name="section">新規節</param>
        /// <param name="fileName">節ファイル名</param>
        /// <returns>登録した節データ</returns>
        public Section ReplaceSection(Section section, string fileName)
        {
            // パラメータの妥当性チェック
            if (section == null || string.IsNullOrEmpty(section.id))
            {
                throw new RsnRestSDKException(RsnRestMessages.ERROR_BAD_PARAMETER, RsnRestMessages.getMessage(RsnRestMessages.ERROR_BAD_PARAMETER, "section"));
            }

            if (string.IsNullOrEmpty(fileName))
            {
                throw new RsnRestSDKException(RsnRestMessages.ERROR_BAD_PARAMETER, RsnRestMessages.getMessage(RsnRestMessages.ERROR_BAD_PARAMETER, "fileName"));
            }

            // RestRequest作成
            RestRequest request = RestCommon.GetRestRequest(RESOURCE_PATH + "/{sectionNo}/replace", Method.PUT);
            // Same upload steps as AddSection, but sent with PUT to section/{sectionNo}/replace.
            // The section's existing number in the path selects which section is replaced, and the
            // server's reply is parsed into the returned Section.
            request.AddUrlSegment("sectionNo", section.sectionNo.ToString());
            request.AddQueryParameter("id", section.id);
            request.AddQueryParameter("fileName", Path.GetFileName(fileName));

            // ファイルがバイナリ指定するときは下記の設定
            request.RequestFormat = DataFormat.Json;
            request.AlwaysMultipartFormData = true;
            request.AddHeader("Content-Type", "application/octect-stream");
            request.AddFile("file", fileName);

            // リクエスト送信、レスポンス取得(IRestResponse型)と解析を共通メソッドに移譲
            return this.rsnRestClient._restCommon.Execute<Section>(request);
        }

        /// <summary>
        /// 資料の節を移動する
        /// </summary>
        /// <param name="target">移動対象の節</param>
        /// <param name="newSectionNo">移動位置</param>
        public void MoveSection(Section target, int newSectionNo)
        {
            // パラメータの妥当性チェック
            if (target == null || string.IsNullOrEmpty(target.id))
            {
                throw new RsnRestSDKException(RsnRestMessages.ERROR_BAD_PARAMETER, RsnRestMessages.getMessage(RsnRestMessages.ERROR_BAD_PARAMETER, "section"));
            }

            // Only the destination is range-checked: a negative newSectionNo throws, and 0 or
            // above is passed on. target.sectionNo is sent as it stands.
            if (newSectionNo < 0)
            {
                throw new RsnRestSDKException(RsnRestMessages.ERROR_BAD_PARAMETER, RsnRestMessages.getMessage(RsnRestMessages.ERROR_BAD_PARAMETER, "newSectionNo"));
            }

            // RestRequest作成
            RestRequest request = RestCommon.GetRestRequest(RESOURCE_PATH + "/{sectionNo}/move/{newSectionNo}", Method.PUT);
            request.AddUrlSegment("sectionNo", target.sectionNo.ToString());
            // The old and new positions both go into the path. Moving section 3 to position 1, for
            // example, calls section/3/move/1.
            request.AddUrlSegment("newSectionNo", newSectionNo.ToString());
            request.AddQueryParameter("id", target.id);

            // リクエスト送信、レスポンス取得(IRestResponse型)と解析を共通メソッドに移譲
            this.rsnRestClient._restCommon.Execute(request);
        }

        /// <summary>
        /// 資料の節をリネームする
        /// </summary>
        /// <param name="target">リネーム対象の節</param>
        /// <param name="newSectionName">変更名</param>
        public void RenameSection(Section target, string newSectionName)
        {
            // パラメータの妥当性チェック
            if (target == null || string.IsNullOrEmpty(target.id))
            {
                throw new RsnRestSDKException(RsnRestMessages.ERROR_BAD_PARAMETER, RsnRestMessages.getMessage(RsnRestMessages.ERROR_BAD_PARAMETER, "section"));
            }

            if (String.IsNullOrEmpty(newSectionName))
            {
                throw new RsnRestSDKException(RsnRestMessages.ERROR_BAD_PARAMETER, RsnRestMessages.getMessage(RsnRestMessages.ERROR_BAD_PARAMETER, "newSectionName"));
            }

            // RestRequest作成
            RestRequest request = RestCommon.GetRestRequest(RESOURCE_PATH + "/{sectionNo}/rename", Method.PUT);
            request.AddUrlSegment("sectionNo", target.sectionNo.ToString());
            request.AddQueryParameter("id", target.id);
            // The new name travels as the newName query parameter. A null or empty name has
            // already been rejected above, so a value is always present.
            request.AddQueryParameter("newName", newSectionName);

            // リクエスト送信、レスポンス取得(IRestResponse型)と解析を共通メソッドに移譲
            this.rsnRestClient._restCommon.Execute(request);
        }

        /// <summary>
        /// 資料の節を削除する
        /// </summary>
        /// <param name="target">削除対象の節</param>
        public void DeleteSection(Section target)
        {
            // パラメータの妥当性チェック
            if (target == null || string.IsNullOrEmpty(target.id))
            {
                throw new RsnRestSDKException(RsnRestMessages.ERROR_BAD_PARAMETER, RsnRestMessages.getMessage(RsnRestMessages.ERROR_BAD_PARAMETER, "section"));
            }

            // DELETE on section/{sectionNo} with the id as a query value makes up the whole
            // request. Execute's return value is not used, so the method reports nothing back.
            RestRequest request = RestCommon.GetRestRequest(RESOURCE_PATH + "/{sectionNo}", Method.DELETE);
            request.AddUrlSegment("sectionNo", target.sectionNo.ToString());
            request.AddQueryParameter("id", target.id);

            // リクエスト送信
            this.rsnRestClient._restCommon.Execute(request);
        }

        /// <summary>
        /// 資料の節をダウンロードします。
        /// </summary>
        /// <param name="target">資料対象の節</param>
        /// <param name="saveFileName">保存先ファイル名</param>
        /// <returns>ファイル保存先名</returns>
        public string DownloadSection(Section target, string saveFileName)
        {
            // パラメータの妥当性チェック
            if (target == null || String.IsNullOrEmpty(target.id))
            {
                throw new RsnRestSDKException(RsnRestMessages.ERROR_BAD_PARAMETER, RsnRestMessages.getMessage(RsnRestMessages.ERROR_BAD_PARAMETER, "target"));
            }

            // saveFileName must be non-empty. It is passed unchanged to the save helper together
            // with the response bytes.
            if (String.IsNullOrEmpty(saveFileName))
            {
                throw new RsnRestSDKException(RsnRestMessages.ERROR_BAD_PARAMETER, RsnRestMessages.getMessage(RsnRestMessages.ERROR_BAD_PARAMETER, "saveFileName"));
            }

            // RestRequest作成
            RestRequest request = RestCommon.GetRestRequest(RESOURCE_PATH + "/{sectionNo}/download", Method.GET);
            request.AddUrlSegment("sectionNo", target.sectionNo.ToString());
            request.AddQueryParameter("id", target.id);
            // Requests raw binary so that RawBytes holds the file content handed to the save
            // helper.
            request.AddHeader("Accept", "application/octet-stream");

            // リクエスト送信、レスポンス取得(IRestResponse型)と解析を共通メソッドに移譲
            IRestResponse response = this.rsnRestClient._restCommon.Execute(request);

            // ファイル保存先を含めてファイルを取得する
            RestCommon.SaveFileFromByteArray(response.RawBytes, saveFileName);

            // The returned value is the caller's own saveFileName, not a path produced by the
            // server or by the helper.
            return saveFileName;
        }
    }
}
