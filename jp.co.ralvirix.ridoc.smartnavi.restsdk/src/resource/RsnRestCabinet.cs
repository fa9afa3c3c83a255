/*
 * Wraps the "cabinet" REST resource and uses state kept on rsnRestClient._restCommon.
 * GetUserCabinet only returns the stored _userCabinet. GetReceiveCabinet fills _receiveCabinet on
 * first use and returns the cached value afterwards. ConnectCabinet records _connectCabinetID once
 * the server call returns.
 */
using jp.co.ralvirix.ridoc.smartnavi.restsdk.common;
using jp.co.ralvirix.ridoc.smartnavi.restsdk.model;
using RestSharp;
using System.Collections.Generic;

namespace jp.co.ralvirix.ridoc.smartnavi.restsdk.resource {
    /// <summary>
    /// リソース: キャビネット
    /// </summary>
    public class RsnRestCabinet : RestBase {
        #region URIパス部
        /// <summary>
        /// リソースパス
        /// </summary>
        private static readonly string RESOURCE_PATH = "cabinet";
        #endregion URIパス部

        #region メソッド
        /// <summary>
        /// [API] 取得可能なキャビネット一覧を返却する。
        /// </summary>
        /// <returns>キャビネット一覧</returns>
        /// <exception cref="RsnRestSDK.common.RsnRestSDKException">SDKエラー情報</exception>
        public List<Cabinet> GetCabinetList() {
            // The bare resource path with no id lists every cabinet the caller can obtain.
            RestRequest req = RestCommon.GetRestRequest(RESOURCE_PATH, Method.GET);
            //ﾍｯﾀﾞｰ
            req.AddHeader("Accept", "application/json");

            CabinetList cabinetList = rsnRestClient._restCommon.Execute<CabinetList>(req);

            // A null deserialization result is passed on as null, so callers must handle null as
            // well as an empty list.
            if (cabinetList != null) {
                return cabinetList.cabinetList;
            }
            return null;
        }


        /// <summary>
        /// [API] ログインユーザのユーザキャビネット情報を返却する。
        /// </summary>
        /// <returns>ログインユーザのユーザキャビネット情報</returns>
        public Cabinet GetUserCabinet() {
            // Sends no request. The result is whatever _restCommon holds, which none of the
            // methods shown here set.
            return rsnRestClient._restCommon._userCabinet;
        }

        /// <summary>
        /// [API] キャビネット権限情報を返却する。
        /// </summary>
        /// <param name="cabinet">キャビネット</param>
        /// <returns>キャビネット権限</returns>
        /// <exception cref="RsnRestSDK.common.RsnRestSDKException">SDKエラー情報</exception>
        public CabinetPolicy GetCabinetPolicy(Cabinet cabinet) {
            RestRequest req = RestCommon.GetRestRequest(RESOURCE_PATH + "/{id}/policy", Method.GET);
            // Unlike ConnectCabinet, no argument check runs first, so cabinet must not be null.
            req.AddUrlSegment("id", cabinet.id);

            CabinetPolicy cabinetPolicy = rsnRestClient._restCommon.Execute<CabinetPolicy>(req);

            return cabinetPolicy;
        }


        /// <summary>
        /// [API] 受信文書のボックスのキャビネット情報を返却する。
        /// </summary>
        /// <returns>受信文書ボックス</returns>
        /// <exception cref="RsnRestSDK.common.RsnRestSDKException">SDKエラー情報</exception>
        public Cabinet GetReceiveCabinet() {

            //一度取得したらキャッシュから取得
            if (rsnRestClient._restCommon._receiveCabinet == null) {
                // Runs only while the cache is empty. If the fetch yields null, the cache stays
                // null and the next call requests again.
                RestRequest req = RestCommon.GetRestRequest(RESOURCE_PATH + "/receive", Method.GET);

                Cabinet tmpReceiveCabinet = rsnRestClient._restCommon.Execute<Cabinet>(req);

                //キャッシュに保存
                rsnRestClient._restCommon._receiveCabinet = tmpReceiveCabinet;
            }

            // Returns the cached object, so later changes on the server are not seen after the
            // first successful fetch.
            return rsnRestClient._restCommon._receiveCabinet;
        }

        /// <summary>
        /// [API] 指定キャビネットを接続状態にする【SDK独自拡張】。
        ///     以後メソッドを使った処理は、指定キャビネットを対象に実行される。<br>
        ///     指定できるキャビネットは、自身のユーザキャビネットのみです。<br>
        /// </summary>
        /// <param name="cabinet">キャビネット</param>
        /// <exception cref="RsnRestSDK.common.RsnRestSDKException">SDKエラー情報</exception>
        public void ConnectCabinet(Cabinet cabinet) {
            // Only a null object or a null id is rejected. An empty id string passes this check.
            if (cabinet == null || cabinet.id == null) {
                throw new RsnRestSDKException(RsnRestMessages.ERROR_BAD_PARAMETER,
                          RsnRestMessages.getMessage(RsnRestMessages.ERROR_BAD_PARAMETER, "cabinet"));
            }

            RestRequest req = RestCommon.GetRestRequest(RESOURCE_PATH + "/{id}", Method.POST);
            req.AddUrlSegment("id", cabinet.id);

            // The ID is stored only after Execute returns without throwing, so a call that throws
            // leaves the previous connection ID in place.
            rsnRestClient._restCommon.Execute(req);

            //接続しているキャビネットIDを保持する
            rsnRestClient._restCommon._connectCabinetID = cabinet.id;
        }

        #endregion メソッド
    }
}
