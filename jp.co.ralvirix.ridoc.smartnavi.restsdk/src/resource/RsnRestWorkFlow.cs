/*
 * Workflow actions on a document through the "workflow" resource. Apply, examine, approve,
 * disallow and withdraw share one shape. The document must have an id and the WorkFlow must be
 * non-null, and the path is workflow/{id}/ followed by the action. A non-empty comment becomes a
 * query parameter, the WorkFlow is sent as a JSON body, and the reply is deserialized as a
 * WorkFlow. Apply uses POST and the other four use PUT. GetWorkFlow reads a document's workflow
 * with an optional property list, and UpdateWorkflowAfterApprove sends version-up options as query
 * parameters and returns a Document.
 */
using System.Collections.Generic;
using RestSharp;
using jp.co.ralvirix.ridoc.smartnavi.restsdk.common;
using jp.co.ralvirix.ridoc.smartnavi.restsdk.model;


namespace jp.co.ralvirix.ridoc.smartnavi.restsdk.resource
{
    /// <summary>
    /// WorkFlowに対するユーザ操作を表すリソース
    /// </summary>
    public class RsnRestWorkFlow : RestBase
    {

        /// <summary>
        /// リソースのパス
        /// </summary>
        private static readonly string RESOURCE_PATH = "workflow";


        /// <summary>
        /// 文書オブジェクトに対して適用を行い、ワークフローの状態に適用状態を保存します。
        /// </summary>
        /// <returns> WorkFlow</returns>
        /// <param name="document">適用を行いたい文書オブジェクト。</param>
        /// <param name="comment">適用時に付加するコメント。</param>
        /// <param name="workflow">ワークフローの状態。</param>
        /// <remarks>文書管理説明・開発版 APIマニュアル(Sクラス) PFTT-32388</remarks>
        public WorkFlow ApplyDocument(Document document, string comment, WorkFlow workflow)
        {
            // The document is checked before the workflow, so when both are missing the error
            // names "document".
            if (document == null || string.IsNullOrEmpty(document.id))
            {
                throw new RsnRestSDKException(RsnRestMessages.ERROR_BAD_PARAMETER, RsnRestMessages.getMessage(RsnRestMessages.ERROR_BAD_PARAMETER, "document"));
            }
            // Only null is rejected; the WorkFlow's contents are not inspected and go to the
            // server as the body.
            if (workflow == null)
            {
                throw new RsnRestSDKException(RsnRestMessages.ERROR_BAD_PARAMETER, RsnRestMessages.getMessage(RsnRestMessages.ERROR_BAD_PARAMETER, "workflow"));
            }

            // リクエストを生成する
            RestRequest request = RestCommon.GetRestRequest(RESOURCE_PATH + "/{id}/apply", Method.POST);
            request.AddUrlSegment("id", document.id);
            // A null or empty comment sends no comment parameter at all rather than an empty one.
            if (!string.IsNullOrEmpty(comment))
            {
                request.AddQueryParameter("comment", comment);
            }
            // The format must be set before AddBody, since RestSharp serializes the body using the
            // format in effect at that call.
            request.RequestFormat = DataFormat.Json;
            // The whole WorkFlow object is the request body; the document itself is identified
            // only by its id in the path.
            request.AddBody(workflow);
            // The deserialized WorkFlow from Execute is returned unchanged.
            return rsnRestClient._restCommon.Execute<WorkFlow>(request);
        }

        /// <summary>
        /// 文書オブジェクトに対して回覧処理を行い、ワークフロー情報に回覧処理結果を上書きで保存し、回覧処理結果に対応したワークフロー文書を回覧後処理対象フォルダに作成します。
        /// </summary>
        /// <returns></returns>
        /// <param name="document">回覧処理対象の文書</param>
        /// <param name="comment">回覧処理時に付加するコメント。</param>
        /// <param name="workflow">ワークフロー情報</param>
        /// <remarks>文書管理説明・開発版 APIマニュアル(Sクラス) PFTT-32389</remarks>
        public WorkFlow ExamineDocument(Document document, string comment, WorkFlow workflow)
        {
            // パラメータが欠損の場合
            if (document == null || string.IsNullOrEmpty(document.id))
            {
                // Examine validates in the same order as apply, document then workflow.
                throw new RsnRestSDKException(RsnRestMessages.ERROR_BAD_PARAMETER, RsnRestMessages.getMessage(RsnRestMessages.ERROR_BAD_PARAMETER, "document"));
            }
            if (workflow == null)
            {
                throw new RsnRestSDKException(RsnRestMessages.ERROR_BAD_PARAMETER, RsnRestMessages.getMessage(RsnRestMessages.ERROR_BAD_PARAMETER, "workflow"));
            }

            // リクエストを生成する
            RestRequest request = RestCommon.GetRestRequest(RESOURCE_PATH + "/{id}/examine", Method.PUT);
            // Examine targets workflow/{id}/examine with PUT, unlike apply, which posts to
            // workflow/{id}/apply.
            request.AddUrlSegment("id", document.id);
            if (!string.IsNullOrEmpty(comment))
            {
                request.AddQueryParameter("comment", comment);
            }
            request.RequestFormat = DataFormat.Json;
            request.AddBody(workflow);
            return rsnRestClient._restCommon.Execute<WorkFlow>(request);
        }

        /// <summary>
        /// 文書オブジェクトに対して承認処理を行い、ワークフロー情報に承認処理結果を上書きで保存し、承認処理結果に対応したワークフロー文書を承認後処理対象フォルダに作成します。
        /// </summary>
        /// <returns></returns>
        /// <param name="document">承認処理対象の文書オブジェクト。</param>
        /// <param name="comment">承認処理時に付加するコメント。</param>
        /// <param name="workflow">ワークフロー情報</param>
        /// <remarks>(文書管理説明・開発版 APIマニュアル(Sクラス) PFTT-32391</remarks>
        public WorkFlow ApproveDocument(Document document, string comment, WorkFlow workflow)
        {
            // パラメータが欠損の場合
            if (document == null || string.IsNullOrEmpty(document.id))
            {
                throw new RsnRestSDKException(RsnRestMessages.ERROR_BAD_PARAMETER, RsnRestMessages.getMessage(RsnRestMessages.ERROR_BAD_PARAMETER, "document"));
            }
            if (workflow == null)
            {
                throw new RsnRestSDKException(RsnRestMessages.ERROR_BAD_PARAMETER, RsnRestMessages.getMessage(RsnRestMessages.ERROR_BAD_PARAMETER, "workflow"));
            }

            // リクエストを生成する
            RestRequest request = RestCommon.GetRestRequest(RESOURCE_PATH + "/{id}/approve", Method.PUT);
            // Approve differs from examine only in its last path segment, approve.
            request.AddUrlSegment("id", document.id);
            if (!string.IsNullOrEmpty(comment))
            {
                request.AddQueryParameter("comment", comment);
            }
            request.RequestFormat = DataFormat.Json;
            request.AddBody(workflow);
            return rsnRestClient._restCommon.Execute<WorkFlow>(request);
        }

        /// <summary>
        /// 文書オブジェクトに対して非承認処理を行い、ワークフロー情報に非承認処理結果を上書きで保存し、非承認処理結果に対応したワークフロー文書を回覧元復帰フォルダに作成します。
        /// </summary>
        /// <returns></returns>
        /// <param name="document">承認処理対象の文書オブジェクト。</param>
        /// <param name="comment">承認処理時に付加するコメント。</param>
        /// <param name="workflow">ワークフロー情報</param>
        /// <remarks>(文書管理説明・開発版 APIマニュアル(Sクラス) PFTT-32392</remarks>
        public WorkFlow DisallowDocument(Document document, string comment, WorkFlow workflow)
        {
            // パラメータが欠損の場合
            if (document == null || string.IsNullOrEmpty(document.id))
            {
                throw new RsnRestSDKException(RsnRestMessages.ERROR_BAD_PARAMETER, RsnRestMessages.getMessage(RsnRestMessages.ERROR_BAD_PARAMETER, "document"));
            }
            if (workflow == null)
            {
                throw new RsnRestSDKException(RsnRestMessages.ERROR_BAD_PARAMETER, RsnRestMessages.getMessage(RsnRestMessages.ERROR_BAD_PARAMETER, "workflow"));
            }

            // リクエストを生成する
            RestRequest request = RestCommon.GetRestRequest(RESOURCE_PATH + "/{id}/disallow", Method.PUT);
            // Disallow follows the same steps with the disallow path segment.
            request.AddUrlSegment("id", document.id);
            if (!string.IsNullOrEmpty(comment))
            {
                request.AddQueryParameter("comment", comment);
            }
            request.RequestFormat = DataFormat.Json;
            request.AddBody(workflow);
            return rsnRestClient._restCommon.Execute<WorkFlow>(request);
        }

        /// <summary>
        /// 文書オブジェクトに対して取下処理を行い、ワークフロー情報に取下処理結果を上書きで保存し、取下処理結果に対応したワークフロー文書を回覧元復帰フォルダに作成します。
        /// </summary>
        /// <returns></returns>
        /// <param name="document">適用を行いたい文書オブジェクト。</param>
        /// <param name="comment">適用時に付加するコメント。</param>
        /// <param name="workflow">ワークフローの状態。</param>
        /// <remarks>文書管理説明・開発版 APIマニュアル(Sクラス) PFTT-32393</remarks>
        public WorkFlow WithdrawDocument(Document document, string comment, WorkFlow workflow)
        {
            // パラメータが欠損の場合
            if (document == null || string.IsNullOrEmpty(document.id))
            {
                throw new RsnRestSDKException(RsnRestMessages.ERROR_BAD_PARAMETER, RsnRestMessages.getMessage(RsnRestMessages.ERROR_BAD_PARAMETER, "document"));
            }
            if (workflow == null)
            {
                throw new RsnRestSDKException(RsnRestMessages.ERROR_BAD_PARAMETER, RsnRestMessages.getMessage(RsnRestMessages.ERROR_BAD_PARAMETER, "workflow"));
            }

            // リクエストを生成する
            RestRequest request = RestCommon.GetRestRequest(RESOURCE_PATH + "/{id}/withdraw", Method.PUT);
            // Withdraw likewise differs only in its withdraw path segment.
            request.AddUrlSegment("id", document.id);
            if (!string.IsNullOrEmpty(comment))
            {
                request.AddQueryParameter("comment", comment);
            }
            request.RequestFormat = DataFormat.Json;
            request.AddBody(workflow);
            // The returned WorkFlow is the server's reply; this method assigns nothing back to the
            // workflow argument.
            return rsnRestClient._restCommon.Execute<WorkFlow>(request);
        }

        /// <summary>
        /// 指定したワークフロー文書のワークフロー情報を取得できます。
        /// </summary>
        /// <returns> WorkFlow</returns>
        /// <param name="document">取得を行いたいワークフロー文書オブジェクト。</param>
        /// <param name="props">取得したいワークフロー情報のプロパティ一覧。PropNameで指定したプロパティが返却され、PropName以外は返却されません。指定しない場合は全てのワークフロー情報オブジェクトプロパティが占有されます</param>
        /// <remarks>文書管理説明・開発版 APIマニュアル(Sクラス) PFTT-32395</remarks>
        public WorkFlow GetWorkFlow(Document document, List<string> props)
        {
            // パラメータが欠損の場合
            if (document == null || string.IsNullOrEmpty(document.id))
            {
                // Only the document is checked here; props is not validated.
                throw new RsnRestSDKException(RsnRestMessages.ERROR_BAD_PARAMETER, RsnRestMessages.getMessage(RsnRestMessages.ERROR_BAD_PARAMETER, "document"));
            }

            // リクエストを生成する
            RestRequest request = RestCommon.GetRestRequest(RESOURCE_PATH + "/{id}", Method.GET);
            request.AddUrlSegment("id", document.id);

            // props is flattened by RestCommon.GetParamFromList, and the props query parameter is
            // sent only when that returns non-null; otherwise the server receives none.
            string param = RestCommon.GetParamFromList(props);
            if (param != null)
            {
                request.AddQueryParameter("props", param);
            }

            // The GET carries no body; the reply is deserialized as a WorkFlow.
            return rsnRestClient._restCommon.Execute<WorkFlow>(request);
        }

        /// <summary>
        /// 承認フローの承認後処理として、対象文書をバージョンアップし、属性を設定する
        /// </summary>
        /// <returns></returns>
        /// <param name="target">バージョンアップ対象の文書</param>
        /// <param name="versionPolicy">バージョンアップオプション。</param>
        /// <param name="versionNo">バージョン番号。</param>
        /// <param name="versionMemo">バージョンメモ。</param>
        /// <param name="comment">コメント。</param>
        /// <remarks>文書管理説明・開発版 APIマニュアル(Sクラス) PFTT-34984</remarks>
        public Document UpdateWorkflowAfterApprove(Document target, int versionPolicy, string versionNo, string versionMemo, string comment)
        {
            // パラメータが欠損の場合
            if (versionPolicy < RsnRestConsts.VERSIONUP_POLICY_DESIGNATION || versionPolicy > RsnRestConsts.VERSIONUP_POLICY_01UP)
            {
                // versionPolicy must lie in the inclusive range from VERSIONUP_POLICY_DESIGNATION
                // to VERSIONUP_POLICY_01UP; this is the only argument validated in this method.
                throw new RsnRestSDKException(RsnRestMessages.ERROR_BAD_PARAMETER, RsnRestMessages.getMessage(RsnRestMessages.ERROR_BAD_PARAMETER, "versionPolicy"));
            }
            // リクエストを生成する
            RestRequest request = RestCommon.GetRestRequest(RESOURCE_PATH + "/{id}/afterapprove", Method.PUT);
            // Only target.id is read from the document; it fills the {id} segment of
            // workflow/{id}/afterapprove.
            request.AddUrlSegment("id", target.id);
            // The policy goes out as its decimal string under the name version.
            request.AddQueryParameter("version", versionPolicy.ToString());
            // versionNo, versionMemo and comment are each optional and omitted when null or empty,
            // so a call with all three empty sends only version.
            if (!string.IsNullOrEmpty(versionNo))
            {
                request.AddQueryParameter("versionNo", versionNo);
            }
            if (!string.IsNullOrEmpty(versionMemo))
            {
                request.AddQueryParameter("versionMemo", versionMemo);
            }
            if (!string.IsNullOrEmpty(comment))
            {
                request.AddQueryParameter("comment", comment);
            }

            // Unlike the other workflow calls, the reply is deserialized as a Document.
            return rsnRestClient._restCommon.Execute<Document>(request);
        }
    }
}
