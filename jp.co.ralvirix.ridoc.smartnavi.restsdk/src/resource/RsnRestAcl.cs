/*
 * Wraps the "acl" REST resource. Each method checks its arguments, builds a RestSharp request
 * through RestCommon.GetRestRequest, and sends it with the client's shared _restCommon executor. A
 * target with a null object, empty id or empty type, or a null ACL, raises RsnRestSDKException
 * with the ERROR_BAD_PARAMETER key. The text names the parameter, so RsnRestMessages must be
 * initialized first. The cascading update is split in two calls: SetContainerAclAsync starts it on
 * acl/async/{id}, and GetResultSetContainerAclAsync later polls acl/setcontaineracl/result, a
 * request that carries no id.
 */
using jp.co.ralvirix.ridoc.smartnavi.restsdk.common;
using jp.co.ralvirix.ridoc.smartnavi.restsdk.model;
using RestSharp;

namespace jp.co.ralvirix.ridoc.smartnavi.restsdk.resource {
    /// <summary>
    /// リソース: ACL
    /// </summary>
    public class RsnRestAcl : RestBase {
        #region URIパス部
        /// <summary>
        /// リソースパス
        /// </summary>
        private static readonly string RESOURCE_PATH = "acl";
        #endregion URIパス部

        #region メソッド
        /// <summary>
        /// [API] 指定対象のＡＣＬ情報を返却する。<br>
        /// 指定する対象は、キャビネッ卜、フォルダまたは文書単体とします。<br>
        /// </summary>
        /// <param name="target">オブジェクト</param>
        /// <exception cref="RsnRestSDK.common.RsnRestSDKException">SDKエラー情報</exception>
        public Acl GetAcl<T>(T target) where T : ObjectBase {
            // All three conditions are checked before any request is built. For example, a target
            // with id "" throws at once with a message ending "(target)".
            if (target == null || string.IsNullOrEmpty(target.id) || string.IsNullOrEmpty(target.type)) {
                throw new RsnRestSDKException(RsnRestMessages.ERROR_BAD_PARAMETER,
                          RsnRestMessages.getMessage(RsnRestMessages.ERROR_BAD_PARAMETER, "target"));
            }

            // The {id} placeholder in the path is filled by AddUrlSegment below. The object type
            // travels as the "type" query parameter, so the same path serves cabinets, folders and
            // documents.
            RestRequest req = RestCommon.GetRestRequest(RESOURCE_PATH + "/{id}", Method.GET);
            req.AddUrlSegment("id", target.id);
            req.AddQueryParameter("type", target.type);

            Acl _acl = rsnRestClient._restCommon.Execute<Acl>(req);
            // Overwrites whatever type the response carried, so the returned Acl's type always
            // equals target.type.
            _acl.type = target.type;

            return _acl;
        }

        /// <summary>
        /// [API] 指定対象のＡＣＬを更新する。<br>
        /// 指定する対象は、キャビネット、フォルダ、または文書単体とします。<br>
        /// ＡＣＬエントリの所有者、コンテナフル権限は更新できません。<br> 
        /// </summary>
        /// <param name="target">オブジェクト</param>
        /// <param name="newAcl">ACL</param>
        /// <param name="updateSubFolder">カスケード:配下階層のフォルダを更新</param>
        /// <param name="updateSubDoc">カスケード:配下階層のファイルを更新</param>
        /// <param name="skipError">カスケードﾌﾗｸﾞ</param>
        /// <exception cref="RsnRestSDK.common.RsnRestSDKException">SDKエラー情報</exception>
        public void SetAcl<T>(T target, Acl newAcl, bool updateSubFolder, bool updateSubDoc, bool skipError) where T : ObjectBase {
            if (target == null || string.IsNullOrEmpty(target.id) || string.IsNullOrEmpty(target.type)) {
                throw new RsnRestSDKException(RsnRestMessages.ERROR_BAD_PARAMETER,
                          RsnRestMessages.getMessage(RsnRestMessages.ERROR_BAD_PARAMETER, "target"));
            }
            if (newAcl == null) {
                throw new RsnRestSDKException(RsnRestMessages.ERROR_BAD_PARAMETER,
                          RsnRestMessages.getMessage(RsnRestMessages.ERROR_BAD_PARAMETER, "newAcl"));
            }

            RestRequest req = RestCommon.GetRestRequest(RESOURCE_PATH + "/{id}", Method.PUT);
            req.AddUrlSegment("id", target.id);
            req.AddQueryParameter("type", target.type);
            // bool.ToString yields "True" or "False" with a capital letter. That is the exact text
            // sent in these three query parameters.
            req.AddQueryParameter("isUpdateSubFolder", updateSubFolder.ToString());
            req.AddQueryParameter("isUpdateSubDoc", updateSubDoc.ToString());
            req.AddQueryParameter("isSkipError", skipError.ToString());

            //JSONﾃﾞﾌｫﾙﾄ
            req.RequestFormat = DataFormat.Json;
            // AddBody serializes according to the RequestFormat assigned just above, so that
            // assignment has to stay before this call.
            req.AddBody(newAcl);

            // The response is not examined here and nothing is returned. Any failure can only
            // surface from Execute itself.
            rsnRestClient._restCommon.Execute(req);
        }

        /// <summary>
        /// [API] 指定対象のACLの所有者を変更する。<br>
        /// 指定する対象は、キャビネット、フォルダ、または文書単体とします。<br>
        /// 自身キャビネットの場合、自分がキャビネットの所有者の場合のみ。<br>
        /// フォルダ、および文書単体の場合、自身キャビネットまたはキャビネットの所有者の場合のみ。<br>
        /// </summary>
        /// <param name="target">オブジェクト</param>
        /// <param name="owner">新しい所有者(nullの場合はログインユーザ)</param>
        /// <exception cref="RsnRestSDK.common.RsnRestSDKException">SDKエラー情報</exception>
        public Acl SetOwner<T>(T target, Entry owner = null) where T : ObjectBase {
            // owner may be null. Only the target is validated.
            if (target == null || string.IsNullOrEmpty(target.id) || string.IsNullOrEmpty(target.type)) {
                throw new RsnRestSDKException(RsnRestMessages.ERROR_BAD_PARAMETER,
                          RsnRestMessages.getMessage(RsnRestMessages.ERROR_BAD_PARAMETER, "target"));
            }

            // POST on the same path as GetAcl and SetAcl. With no owner there is no body and the
            // server makes the caller the owner; otherwise the owner entry is the body. The
            // resulting ACL is returned.
            RestRequest req = RestCommon.GetRestRequest(RESOURCE_PATH + "/{id}", Method.POST);
            req.AddUrlSegment("id", target.id);
            req.AddQueryParameter("type", target.type);
            if (owner != null) {
                req.RequestFormat = DataFormat.Json;
                req.AddBody(owner);
            }

            // Unlike GetAcl, the Acl is returned exactly as deserialized, without target.type
            // copied into it.
            return rsnRestClient._restCommon.Execute<Acl>(req);
        }

        /// <summary>
        /// [API] 指定配下文書・フォルダのＡＣＬを更新する(カスケード更新)。<br>
        /// 容量を考慮し、同期処理ではなく非同期で行います。<br>
        /// 指定する対象は、キャビネット、フォルダ、文書単体とします。<br>
        /// 指定した配下を再帰的（指定したもの以下のもの）に処理を行います。<br>
        /// ＡＣＬエントリの所有者、コンテナフル権限は更新できません。<br>
        /// </summary>
        /// <param name="target">オブジェクト</param>
        /// <param name="newAcl">ACL</param>
        /// <param name="updateSubFolder">カスケードﾌﾗｸﾞ</param>
        /// <param name="updateSubDoc">カスケード:ﾌｧｲﾙ</param>
        /// <param name="skipError">カスケードﾌﾗｸﾞ</param>
        /// <param name="checkCount">更新件数を確認する</param>
        /// <exception cref="RsnRestSDK.common.RsnRestSDKException">SDKエラー情報</exception>
        public void SetContainerAclAsync<T>(T target, Acl newAcl, bool updateSubFolder, bool updateSubDoc, bool skipError, bool checkCount) where T : ObjectBase {
            // Same target and newAcl checks as SetAcl.
            if (target == null || string.IsNullOrEmpty(target.id) || string.IsNullOrEmpty(target.type)) {
                throw new RsnRestSDKException(RsnRestMessages.ERROR_BAD_PARAMETER,
                          RsnRestMessages.getMessage(RsnRestMessages.ERROR_BAD_PARAMETER, "target"));
            }
            if (newAcl == null) {
                throw new RsnRestSDKException(RsnRestMessages.ERROR_BAD_PARAMETER,
                          RsnRestMessages.getMessage(RsnRestMessages.ERROR_BAD_PARAMETER, "newAcl"));
            }

            // The "async" segment separates this from SetAcl's synchronous path. The call returns
            // without waiting, and completion is read later through GetResultSetContainerAclAsync.
            RestRequest req = RestCommon.GetRestRequest(RESOURCE_PATH + "/async/{id}", Method.PUT);
            req.AddUrlSegment("id", target.id);
            req.AddQueryParameter("type", target.type);
            req.AddQueryParameter("isUpdateSubFolder", updateSubFolder.ToString());
            req.AddQueryParameter("isUpdateSubDoc", updateSubDoc.ToString());
            req.AddQueryParameter("isSkipError", skipError.ToString());
            // isCheckCount is the only query parameter this call has beyond SetAcl's, and is
            // formatted the same way ("True"/"False").
            req.AddQueryParameter("isCheckCount", checkCount.ToString());

            //JSONﾃﾞﾌｫﾙﾄ
            req.RequestFormat = DataFormat.Json;
            req.AddBody(newAcl);

            rsnRestClient._restCommon.Execute(req);
        }

        /// <summary>
        /// [API] 非同期実行結果取得を行う。<br>
        /// 前回リクエストした、非同期の処理結果を取得する。<br>
        /// 処理が継続中であれば、Falseを返す。<br>
        /// 処理が成功していれば、Trueを返す。<br>
        /// 処理が失敗していれば、例外スローする。<br>
        /// 以下、上記処理完了までリトライ制限まで処理を実行する。<br>
        /// ・Acl.SetContainerAcl :ACL更新+カスケード<br>
        /// </summary>
        /// <returns>非同期処理状態</returns>
        /// <exception cref="RsnRestSDK.common.RsnRestSDKException">SDKエラー情報</exception>
        public bool GetResultSetContainerAclAsync() {
            // The request has no id and no parameters, so nothing in it names which earlier update
            // is being asked about.
            RestRequest req = RestCommon.GetRestRequest(RESOURCE_PATH + "/setcontaineracl/result", Method.GET);

            //NOTE: XMLを返却するが、仕様通り、文字列が返却されます。
            IRestResponse res = rsnRestClient._restCommon.Execute(req);

            // The raw body is read as text rather than deserialized into a model.
            string result = res.Content;

            // bool.Parse accepts "true" or "false" in any letter case, with surrounding whitespace
            // trimmed. Any other body text, including an empty string or markup around the word,
            // throws FormatException.
            return bool.Parse(result);
        }

        #endregion メソッド
    }
}
