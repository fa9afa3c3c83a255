/*
 * Turns an HTTP response into an RsnRestSDKException, or returns quietly for a 2xx status. Status
 * 599 means the server is reporting its own error code. That code is read from the response body,
 * either as a JSON object or as "code:message" text. When the body is empty, it is fetched from
 * the "error" resource through GetServerError. Known 1xx, 3xx, 4xx and 5xx statuses each map to
 * their own message code. Any other status is checked against connection-failure messages first,
 * and otherwise gets a generic HTTP code with the status number attached.
 */
using jp.co.ralvirix.ridoc.smartnavi.restsdk.common;
using jp.co.ralvirix.ridoc.smartnavi.restsdk.model;
using Newtonsoft.Json;
using RestSharp;
using System;

namespace jp.co.ralvirix.ridoc.smartnavi.restsdk.resource {
    internal class RestServerError {
        /// <summary>
        /// Relative path of the error-information endpoint, resolved against the base URL from
        /// RestCommon.getBaseUrl().
        /// </summary>
        private static readonly string RESOURCE_PATH = "error";

        // 追加エラーコード
        private static readonly int ERROR_SERVER_LOGIC = 599;

        /* コンストラクタ */
        internal RestServerError() {
        }

        /// <summary>
        /// サーバエラー情報を取得します。
        /// </summary>
        /// <returns>エラー情報</returns>
        internal ServerError GetServerError() {
            // Every failure in this block leaves as ERROR_UNKNOWN with the cause attached,
            // including the exception thrown just below for a failed request.
            try {
                RestRequest request = RestCommon.GetRestRequest(RESOURCE_PATH, Method.GET);
                RestClient restClient = new RestClient();
                restClient.BaseUrl = new Uri(RestCommon.getBaseUrl());
                // A new client is built on each call, so nothing is kept between calls.
                IRestResponse<ServerError> response = restClient.Execute<ServerError>(request);
                // ErrorException is set when the request itself failed. The status code is put
                // into the message text.
                if (response.ErrorException != null) {
                    throw new RsnRestSDKException(RsnRestMessages.ERROR_UNKNOWN
                            , RsnRestMessages.getMessage(RsnRestMessages.ERROR_HTTP, response.StatusCode));
                }
                return response.Data;
            } catch (Exception e) {
                throw new RsnRestSDKException(RsnRestMessages.ERROR_UNKNOWN, e);
            }
        }

        /// <summary>
        /// HTTPレスポンスコードチェック
        /// </summary>
        /// <param name="response">チェック対象レスポンス</param>
        internal static void CheckHttpError(IRestResponse response) {
            // The HttpStatusCode enum is cast to its number so that the range checks below can
            // compare integers.
            int status = (int)response.StatusCode;

            // Checked before the range and exact-match branches, because 599 would otherwise fall
            // through to the generic branch at the end.
            if (status == ERROR_SERVER_LOGIC) {
                // サーバからのエラー応答判定コードの場合
                try {
                    ServerError errorInfoDto;
                    // RSNサーバの挙動が不安定なため、レスポンス情報のパースをReponseから取っているのを、
                    // Responseから取れない場合にはエラー情報取得APIを叩いてParseを行えるようにする
                    String content = response.Content;
                    if (!string.IsNullOrEmpty(content)) {
                        // Trimmed first, so a body with surrounding whitespace or newlines still
                        // passes the brace test.
                        content = content.Trim();
                        // Only a body that starts with "{" and ends with "}" is treated as JSON.
                        // If that JSON is malformed, the deserializer throws and the error becomes
                        // ERROR_UNKNOWN.
                        if ((content.StartsWith("{")) && (content.EndsWith("}"))) {
                            errorInfoDto = JsonConvert.DeserializeObject<ServerError>(content);
                        } else {
                            // Split cuts at the first colon only, so the rest is the message. For
                            // "E01:bad:path" the code is "E01" and the message is "bad:path".
                            String[] strs = content.Split(new char[] { ':' }, 2);
                            errorInfoDto = new ServerError();
                            errorInfoDto.code = strs[0];
                            if (strs.Length > 1) {
                                errorInfoDto.message = strs[1];
                            } else {
                                // A body with no colon, such as "E01", gives code "E01" and an
                                // empty message.
                                errorInfoDto.message = "";
                            }
                        }
                    } else {
                        RestServerError restServerError = new RestServerError();
                        // Makes a second request to the error endpoint. If that call returns no
                        // data, reading code below fails and ends in the generic catch as
                        // ERROR_UNKNOWN.
                        errorInfoDto = restServerError.GetServerError();
                    }
                    // エラーコードに対応した例外を投げる
                    throw new RsnRestSDKException(errorInfoDto.code, errorInfoDto.message);
                } catch (RsnRestSDKException rre) {
                    // Rethrown as it is, so the server's own code is not wrapped by the generic
                    // catch below as ERROR_UNKNOWN.
                    throw rre;
                } catch (Exception e) {
                    throw new RsnRestSDKException(RsnRestMessages.ERROR_UNKNOWN, e);
                }
            } else if (status >= 200 && status < 300) {
                // 200番台であれば未処理
                return;
            } else if (status >= 100 && status < 200) {
                // Any 1xx status shares one code; the actual number goes into the message.
                throw new RsnRestSDKException(RsnRestMessages.ERROR_HTTP_1XX, RsnRestMessages.getMessage(RsnRestMessages.ERROR_HTTP_1XX, status));
            } else if (status >= 300 && status < 400) {
                // Any 3xx status likewise shares one code.
                throw new RsnRestSDKException(RsnRestMessages.ERROR_HTTP_3XX, RsnRestMessages.getMessage(RsnRestMessages.ERROR_HTTP_3XX, status));
            } else if (status == 400) {
                // From here on, only the 4xx and 5xx statuses listed get their own codes. Others,
                // such as 402 or 409, reach the final branch.
                throw new RsnRestSDKException(RsnRestMessages.ERROR_HTTP_400, RsnRestMessages.getMessage(RsnRestMessages.ERROR_HTTP_400, status));
            } else if (status == 401) {
                throw new RsnRestSDKException(RsnRestMessages.ERROR_HTTP_401, RsnRestMessages.getMessage(RsnRestMessages.ERROR_HTTP_401, status));
            } else if (status == 403) {
                throw new RsnRestSDKException(RsnRestMessages.ERROR_HTTP_403, RsnRestMessages.getMessage(RsnRestMessages.ERROR_HTTP_403, status));
            } else if (status == 404) {
                throw new RsnRestSDKException(RsnRestMessages.ERROR_HTTP_404, RsnRestMessages.getMessage(RsnRestMessages.ERROR_HTTP_404, status));
            } else if (status == 405) {
                throw new RsnRestSDKException(RsnRestMessages.ERROR_HTTP_405, RsnRestMessages.getMessage(RsnRestMessages.ERROR_HTTP_405, status));
            } else if (status == 406) {
                throw new RsnRestSDKException(RsnRestMessages.ERROR_HTTP_406, RsnRestMessages.getMessage(RsnRestMessages.ERROR_HTTP_406, status));
            } else if (status == 407) {
                throw new RsnRestSDKException(RsnRestMessages.ERROR_HTTP_407, RsnRestMessages.getMessage(RsnRestMessages.ERROR_HTTP_407, status));
            } else if (status == 408) {
                throw new RsnRestSDKException(RsnRestMessages.ERROR_HTTP_408, RsnRestMessages.getMessage(RsnRestMessages.ERROR_HTTP_408, status));
            } else if (status == 413) {
                throw new RsnRestSDKException(RsnRestMessages.ERROR_HTTP_413, RsnRestMessages.getMessage(RsnRestMessages.ERROR_HTTP_413, status));
            } else if (status == 414) {
                throw new RsnRestSDKException(RsnRestMessages.ERROR_HTTP_414, RsnRestMessages.getMessage(RsnRestMessages.ERROR_HTTP_414, status));
            } else if (status == 415) {
                throw new RsnRestSDKException(RsnRestMessages.ERROR_HTTP_415, RsnRestMessages.getMessage(RsnRestMessages.ERROR_HTTP_415, status));
            } else if (status == 500) {
                throw new RsnRestSDKException(RsnRestMessages.ERROR_HTTP_500, RsnRestMessages.getMessage(RsnRestMessages.ERROR_HTTP_500, status));
            } else if (status == 501) {
                throw new RsnRestSDKException(RsnRestMessages.ERROR_HTTP_501, RsnRestMessages.getMessage(RsnRestMessages.ERROR_HTTP_501, status));
            } else if (status == 502) {
                throw new RsnRestSDKException(RsnRestMessages.ERROR_HTTP_502, RsnRestMessages.getMessage(RsnRestMessages.ERROR_HTTP_502, status));
            } else if (status == 503) {
                throw new RsnRestSDKException(RsnRestMessages.ERROR_HTTP_503, RsnRestMessages.getMessage(RsnRestMessages.ERROR_HTTP_503, status));
            } else if (status == 504) {
                throw new RsnRestSDKException(RsnRestMessages.ERROR_HTTP_504, RsnRestMessages.getMessage(RsnRestMessages.ERROR_HTTP_504, status));
            } else {
                if (!string.IsNullOrEmpty(response.ErrorMessage)) {
                    // サーバが停止している場合に発生するケースがあるので、6001（サーバ停止・通信障害）にエラーを割り当てる
                    if ("リモート サーバーに接続できません。".Equals(response.ErrorMessage)
                        || response.ErrorMessage.IndexOf("リモート名を解決できませんでした") >= 0
                        || response.ErrorMessage.IndexOf("URI プレフィックスが認識されません") >= 0
                        || response.ErrorMessage.IndexOf("予期しないエラーが発生しました") >= 0) {
                        // The match is on exact message text, so the same failure worded
                        // differently, or in another language, falls through to the generic code
                        // below.
                        throw new RsnRestSDKException(RsnRestMessages.SERVER_STOP, response.ErrorMessage);
                    }
                }
                // The code is built from ERROR_HTTP with the status in brackets, so status 409
                // gives ERROR_HTTP followed by "(409)".
                throw new RsnRestSDKException(RsnRestMessages.ERROR_HTTP + "(" + status + ")", response.ErrorMessage);
            }
        }
    }
}
