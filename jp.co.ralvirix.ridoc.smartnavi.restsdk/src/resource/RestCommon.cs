/*
 * Wraps RestSharp so every call to the REST service follows one pattern. A fresh RestClient is
 * built, given HTTP Basic credentials that encode the kind of call, and pointed at a base URL. The
 * shared proxy is then applied, the request is executed, and HTTP errors are turned into
 * exceptions by RestServerError.CheckHttpError. The base URL and proxy are static, so every
 * instance in the process shares them. The authentication result, cabinets and user entry belong
 * to each instance, and the owning client fills them in after login. The instance Execute methods
 * send the stored access token, so _authenticate must be set first; the static NoAuthExecute and
 * AuthenticateExecute work before any login.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Net;
using jp.co.ralvirix.ridoc.smartnavi.restsdk.common;
using jp.co.ralvirix.ridoc.smartnavi.restsdk.model;
using RestSharp;
using RestSharp.Authenticators;
using Newtonsoft.Json;

namespace jp.co.ralvirix.ridoc.smartnavi.restsdk.resource
{
    /// <summary>
    /// RESTfulWebServiceの処理を共通処理
    /// </summary>
    internal class RestCommon
    {
        /// <summary>
        /// ベースURL
        /// </summary>
        private static string _baseUrl = "http://localhost:8080/rsn/rest/";

        /// <summary>
        /// ユーザ認証用アクション
        /// </summary>
        internal static string ACTION_AUTH = "authenticate";

        /// <summary>
        /// アクセストークン認証のアクション
        /// </summary>
        internal static string ACTION_ACCESSTOKEN = "accesstoken";

        /// <summary>
        /// 認証なしのアクション
        /// </summary>
        internal static string ACTION_NOAUTH = "systeminfo";

        ///<summary>
        ///SharePointアフェーラー用アクション
        ///</summary>
        internal static string ACTION_SOPTION = "soption";

        /// <summary>
        /// 認証処理の前綴のスプリット文字
        /// </summary>
        internal static string ACTION_SPLITER = ":";

        /// <summary>
        /// 認証結果格納
        /// </summary>
        internal Authenticate _authenticate { get; set; }

        /// <summary>
        /// ユーザキャビネット格納
        /// </summary>
        internal Cabinet _userCabinet { get; set; }

        /// <summary>
        /// 受信キャビネット格納
        /// </summary>
        internal Cabinet _receiveCabinet { get; set; }

        /// <summary>
        /// コネクトキャビネットID格納
        /// </summary>
        internal string _connectCabinetID { get; set; }

        /// <summary>
        /// ログインユーザの情報、登録番号、登録名、表示名等
        /// </summary>
        internal Entry _userEntry { get; set; }

        /// <summary>
        /// プロクシ情報
        /// </summary>
        private static IWebProxy _proxy = null;

        /// <summary>
        /// リソースをリセットする
        /// </summary>
        internal void Reset()
        {
            // Clears every per-session value so that a new login or a logout leaves no token,
            // cabinet or user entry from the previous session; the static base URL and proxy are
            // kept.
            _authenticate = null;
            _userCabinet = null;
            _receiveCabinet = null;
            _connectCabinetID = null;
            _userEntry = null;
        }

        /// <summary>
        /// RestSharpのラップしたクラスを使用して
        /// サーバーに通信してData型に指定されたクラスのデータを
        /// Restのリクエストに応じて取得又はサーバーにポートする
        /// </summary>
        /// <param name="request">RestSharpクラスのRestRequestのリクエスト</param>
        /// <returns></returns>
        internal T Execute<T>(RestRequest request) where T:new()
        {
            // A new RestClient is built for each call, so only the static base URL and proxy carry
            // over between requests. The Basic credentials use the fixed ACTION_ACCESSTOKEN user
            // name with the access token as password, so _authenticate must already hold a login
            // result or this line fails.
            var client = new RestClient();
            client.Authenticator = new HttpBasicAuthenticator(ACTION_ACCESSTOKEN, _authenticate.accessToken);

            // A base URL that Uri cannot parse is reported as SERVER_STOP, the same key that
            // Connect passes through as an unreachable server.
            try
            {
                client.BaseUrl = new Uri(_baseUrl);
            }
            catch (System.Exception e)
            {
                throw new RsnRestSDKException(RsnRestMessages.SERVER_STOP, e.Message);
            }

            SetProxy(client);

            // 180000 milliseconds, that is three minutes per request.
            client.Timeout = 180000;

            var response = client.Execute<T>(request);
            if (response != null)
            {
                // CheckHttpError turns an error status into an exception, so reaching the return
                // means the server accepted the request.
                RestServerError.CheckHttpError(response);
            }
            return response.Data;
        }

        /// <summary>
        /// ビッグデータ用のリストです。
        /// </summary>
        internal T ExecuteForBigData<T>(RestRequest request) where T : new()
        {
            // Same request setup as the generic Execute; only the way the body is read at the end
            // differs.
            var client = new RestClient();
            client.Authenticator = new HttpBasicAuthenticator(ACTION_ACCESSTOKEN, _authenticate.accessToken);

            SetProxy(client);

            try
            {
                client.BaseUrl = new Uri(_baseUrl);
            }
            catch (System.Exception e)
            {
                throw new RsnRestSDKException(RsnRestMessages.SERVER_STOP, e.Message);
            }

            client.Timeout = 180000;

            var response = client.Execute<T>(request);
            if (response != null)
            {
                RestServerError.CheckHttpError(response);
            }
            // Deserializes the raw body text with Json.NET instead of returning RestSharp's Data,
            // so the result follows Json.NET's mapping rules for T.
            return JsonConvert.DeserializeObject<T>(response.Content);
        }

        /// <summary>
        /// RestSharpのラップしたクラスを使用して
        /// サーバーに通信してData型に指定されたクラスのデータを
        /// Restのリクエストに応じて取得又はサーバーにポートする
        /// </summary>
        /// <param name="request">RestSharpクラスのRestRequestのリクエスト</param>
        /// <returns></returns>
        internal IRestResponse Execute(RestRequest request)
        {
            // Untyped variant for calls whose answer is plain text or nothing, and callers read
            // Content themselves. Unlike the typed variants it sets no Timeout, so the client's
            // default applies.
            var client = new RestClient();
            client.Authenticator = new HttpBasicAuthenticator(ACTION_ACCESSTOKEN, _authenticate.accessToken);

            SetProxy(client);

            try
            {
                client.BaseUrl = new Uri(_baseUrl);
            }
            catch (System.Exception e)
            {
                throw new RsnRestSDKException(RsnRestMessages.SERVER_STOP, e.Message);
            }

            var response = client.Execute(request);
            if (response != null)
            {
                RestServerError.CheckHttpError(response);
            }
            return response;
        }

        /// <summary>
        /// 認証なしのリクエストを行う
        /// </summary>
        /// <param name="request">RestSharpのRestRequest</param>
        /// <param name="url">希望するサーバーのアドレス</param>
        /// <returns></returns>
        internal static T NoAuthExecute<T>(RestRequest request, string url) where T:new()
        {
            // Sends the fixed ACTION_NOAUTH user name with an empty password instead of a token,
            // so it needs no login and can be static. The target URL comes from the caller rather
            // than from _baseUrl, and no Timeout is set.
            var client = new RestClient();
            client.Authenticator = new HttpBasicAuthenticator(ACTION_NOAUTH, "");

            //プロクシの設定
            SetProxy(client);

            try
            {
                client.BaseUrl = new Uri(url);
            }
            catch (System.Exception e)
            {
                throw new RsnRestSDKException(RsnRestMessages.SERVER_STOP, e.Message);
            }

            var response = client.Execute<T>(request);
            if (response != null)
            {
                RestServerError.CheckHttpError(response);
            }
            return response.Data;
        }

        /// <summary>
        /// リクエストURLを生成する
        /// </summary>
        /// <param name="baseUrl">接続先サーバのURL</param>
        internal static void SetBaseUrl(string baseUrl)
        {
            // Null or empty input leaves the current base URL as it is; otherwise the normalized
            // form replaces it for every instance in the process.
            if (string.IsNullOrEmpty(baseUrl))
                return;

            _baseUrl = CreateRsnUrl(baseUrl);
        }

        /// <summary>
        /// リクエストURLを生成する
        /// </summary>
        /// <param name="baseUrl">接続先サーバのURL</param>
        internal static string CreateRsnUrl(string baseUrl)
        {
            // Normalizes a server URL so that it ends in "/rsn/rest/", adding only the parts that
            // are missing; null or empty input is returned unchanged.
            if (string.IsNullOrEmpty(baseUrl))
                return baseUrl;

            string url = baseUrl;
            if (!url.EndsWith("/"))
            {
                url += "/";
            }

            // Worked cases: a URL ending in "/rsn" becomes "/rsn/" and then gains "rest/". One
            // ending at host and port gains "/" and then "rsn/rest/". One already ending in
            // "/rsn/rest" only gains the trailing slash.
            if (!url.EndsWith("/rsn/rest/"))
            {
                if (url.EndsWith("/rsn/"))
                {
                    url += "rest/";
                }
                else
                {
                    url += "rsn/rest/";
                }
            }
            return url;
        }

        /// <summary>
        /// ベースURLを取得する
        /// </summary>
        internal static string getBaseUrl()
        {
            return _baseUrl;
        }

        /// <summary>
        /// 認証リクエストローカルシステムでアクセスし認証情報を取得する
        /// </summary>
        /// <param name="request">RestSharpのRestRequest</param>
        /// <param name="accountName">アカウント名</param>
        /// <param name="password">ユーザパスワード</param>
        /// <param name="domainName">ドメイン名</param>
        /// <returns>認証結果</returns>
        internal static T AuthenticateExecute<T>(RestRequest request, string accountName, string password, string domainName) where T:new()
        {
            // Static because it runs before any token exists; it reads only the static base URL
            // and proxy.
            var client = new RestClient();
            // Joins account, password and domain with ACTION_SPLITER, turning a null password or
            // domain into empty text; account "u" with neither gives "u::". The joined string is
            // sent as the Basic password under the ACTION_AUTH user name.
            string acc = accountName;
            acc += ACTION_SPLITER;
            acc += (password != null) ? password : "";
            acc += ACTION_SPLITER;
            acc += (domainName != null) ? domainName : "";

            client.Authenticator = new HttpBasicAuthenticator(ACTION_AUTH, acc);

            try
            {
                client.BaseUrl = new Uri(_baseUrl);
            }
            catch (Exception e)
            {
                throw new RsnRestSDKException(RsnRestMessages.SERVER_STOP, e.Message);
            }

            //プロクシの設定
            SetProxy(client);

            client.Timeout = 180000;

            var response = client.Execute<T>(request);
            if (response != null)
            {
                RestServerError.CheckHttpError(response);
            }
            return response.Data;
        }

        /// <summary>
        /// RESTfulWebServiceにリクエスト処理を行うリクエストを取得する
        /// </summary>
        /// <param name="path">リクエストのURL</param>
        /// <param name="method">リクエストのメソッド</param>
        /// <returns></returns>
        internal static RestRequest GetRestRequest(String path, Method method)
        {
            // The path is relative to the client's base URL; an empty path is refused before any
            // request is built.
            if (String.IsNullOrEmpty(path))
            {
                throw new RsnRestSDKException(
                    RsnRestMessages.ERROR_BAD_PARAMETER,
                    RsnRestMessages.getMessage(RsnRestMessages.ERROR_BAD_PARAMETER, path));
            }

            var request = new RestRequest(path)
            {
                Method = method,
            };

            return request;
        }

        /// <summary>
        /// Listをカンマ区切で連結する。
        /// </summary>
        /// <param name="source">リスト</param>
        /// <returns>カンマで区切れたStringリスト</returns>
        internal static string GetParamFromList(List<string> source)
        {
            // A null or empty list gives null, not an empty string, and GetDocumentTrayFolder
            // takes that as nothing to ask for.
            if (source == null || source.Count == 0)
            {
                return null;
            }

            // A comma is added only when result already holds text. So ["a","b"] gives "a,b" and
            // ["a","","c"] gives "a,,c", while leading empty elements leave no trace: ["","b"]
            // gives "b".
            string result = "";
            foreach (var elem in source)
            {
                if (!string.IsNullOrEmpty(result))
                {
                    result += ",";
                }
                result += elem;
            }
            return result;
        }

        /// <summary>
        /// データをバイトで変換してファイルを作成
        /// </summary>
        /// <param name="fileData">バイトデータ</param>
        /// <param name="saveFileName">保存ファイル名</param>
        internal static void SaveFileFromByteArray(byte[] fileData, string saveFileName)
        {
            // FileMode.Create replaces an existing file of the same name; the finally block closes
            // the stream even when Write throws.
            FileStream fs = new FileStream(saveFileName, FileMode.Create, FileAccess.Write);
            try
            {
                fs.Write(fileData, 0, fileData.Length);
            }
            finally
            {
                fs.Close();
            }
        }

        /// <summary>
        /// 通信にプロクシを挿入する
        /// </summary>
        /// <param name="client"></param>
        private static void SetProxy(RestClient client)
        {
            // Applied only after ProxyAuthentication has run; before that the client keeps its own
            // default proxy handling.
            if (_proxy != null)
            {
                client.Proxy = _proxy;
            }
        }

        /// <summary>
        /// プロクシサーバーの認証を行う。
        /// </summary>
        /// <param name="account">プロクシサーバーアカウント</param>
        /// <param name="password">プロクシサーバーパスワード</param>
        internal static void ProxyAuthentication(string account, string password)
        {
            // Takes the system's configured proxy, attaches the given credentials and stores it in
            // the static field, so every client built later in this process uses it.
            IWebProxy proxy = WebRequest.GetSystemWebProxy();
            proxy.Credentials = new NetworkCredential(account, password);
            _proxy = proxy;
        }
    }
}
