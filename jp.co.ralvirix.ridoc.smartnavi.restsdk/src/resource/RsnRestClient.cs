/*
 * Public entry point of the SDK. The constructor sets the process-wide server URL and logging,
 * Connect logs in and fills the shared RestCommon with the token, first cabinet and logon user,
 * and Disconnect ends the session and clears it. Resource classes obtained through
 * ConnectRestResource keep a reference back to this client and send their requests through its
 * RestCommon. They therefore carry its token and stop working after Disconnect or a failed
 * Connect. The static GetServerInfo, GetTimeStampInfo and ProxyAuthentication overloads need
 * neither a login nor an instance.
 */
using System;
using System.Collections.Generic;
using System.Net;
using System.Net.Security;
using System.Reflection;
using System.Security.Cryptography.X509Certificates;
using jp.co.ralvirix.ridoc.smartnavi.restsdk.common;
using jp.co.ralvirix.ridoc.smartnavi.restsdk.model;
using RestSharp;

namespace jp.co.ralvirix.ridoc.smartnavi.restsdk.resource
{
    /// <summary>
    ///     RESTfulWebServiceと通信するためのクライアント。
    /// </summary>
    public class RsnRestClient
    {
        // リソースパス
        private static readonly string RESOURCE_PATH = "service";

        public bool rsnConnectServerAvailable;

        /// <summary>
        ///     RESTfulWebServiceの処理を共通処理。
        /// </summary>
        internal RestCommon _restCommon = new RestCommon();

        /// <summary>
		///　初期化処理を行う。
		/// 
		/// @param serverUrl
		///            接続先サーバのURL
		/// @param logConfigFile
		///            ロクファイル設定ファイル
		/// @throws RsnRestSDKException
        /// SDK初期化失敗は例外を発生する
        /// </summary>
        /// <param name="serverUrl">接続先サーバのURL</param>
        /// <param name="logConfigFile">ロクファイル設定ファイル</param>
        public RsnRestClient(string serverUrl, string logConfigFile)
        {

            // init runs before any validation, so every exception thrown from here on is built
            // after the messages are set up.
            var tmpMessage = new RsnRestMessages();
            tmpMessage.init();

            if (string.IsNullOrEmpty(serverUrl))
            {
                throw new RsnRestSDKException(
                    RsnRestMessages.ERROR_BAD_PARAMETER,
                    RsnRestMessages.getMessage(RsnRestMessages.ERROR_BAD_PARAMETER, "serverUrl"));
            }

            // SetBaseUrl writes a static field, so creating a second client with another URL also
            // changes the target of the first.
            RestCommon.SetBaseUrl(serverUrl);
            RestSdkLog.Init(logConfigFile);
        }

        /// <summary>
        ///     指定組織ユーザでログインする。
        /// </summary>
        /// <param name="accountName">アカウント名</param>
        /// <param name="password">パスワード</param>
        public void Connect(string accountName, string password)
        {
            Connect(accountName, password, null);
        }
        /// <summary>
        ///  指定ドメインの指定組織ユーザでログインする。
        /// </summary>
        /// <param name="accountName">アカウント名</param>
        /// <param name="password">パスワード</param>
        /// <param name="domain">ドメイン名</param>
        public void Connect(string accountName, string password, string domain)
        {
            // Reset runs before validation, so even a rejected call leaves the client logged out.
            _restCommon.Reset();
            if (string.IsNullOrEmpty(accountName))
            {
                throw new RsnRestSDKException(
                    RsnRestMessages.ERROR_BAD_PARAMETER,
                    RsnRestMessages.getMessage(RsnRestMessages.ERROR_BAD_PARAMETER, "accountName"));
            }

            var request = RestCommon.GetRestRequest(RESOURCE_PATH + "/auth", Method.POST);
            Authenticate authenticate = null;

            try
            {
                // First step: the credentials are exchanged for the token that every later call in
                // the session sends.
                authenticate = RestCommon.AuthenticateExecute<Authenticate>(request, accountName, password, domain);
            }
            catch (RsnRestSDKException e)
            {
                // A SERVER_STOP failure passes through unchanged. Any other SDK failure, such as
                // rejected credentials or an HTTP error, is rewrapped as AUTHENTICATION_FAULT with
                // the original as inner exception.
                if (RsnRestMessages.SERVER_STOP.Equals(e.Key))
                {
                    throw e;
                }
                throw new RsnRestSDKException(
                    RsnRestMessages.AUTHENTICATION_FAULT,
                    RsnRestMessages.getMessage(RsnRestMessages.AUTHENTICATION_FAULT), e);
            }
            // Must be stored before the next request, because the instance Execute methods and
            // every resource class read the token from here.
            _restCommon._authenticate = authenticate;

            request = RestCommon.GetRestRequest(RESOURCE_PATH, Method.POST);

            // A POST to the bare service path with the new token. Its body is ignored, but an
            // error status still throws and stops the login here.
            _restCommon.Execute(request);

            try
            {
                RsnRestCabinet restCabinet = ConnectRestResource<RsnRestCabinet>();
                List<Cabinet> ListCab = restCabinet.GetCabinetList();
                // The first cabinet in the list becomes the user's cabinet; no list, or an empty
                // one, is CABINET_NOT_FOUND.
                if (ListCab == null || ListCab.Count == 0)
                {
                    throw new RsnRestSDKException("CABINET_NOT_FOUND",
                        RsnRestMessages.getMessage(RsnRestMessages.INFO_NOTFOUNDUSERCABINET));
                }
                _restCommon._userCabinet = ListCab[0];
            }
            catch (RsnRestSDKException ce)
            {
                // A missing cabinet clears _userCabinet and is rethrown, but the token stays set,
                // which lets ConnectToReceiveCabinet continue; other errors are rethrown
                // unchanged.
                if (ce.Key.Equals("CABINET_NOT_FOUND"))
                {
                    _restCommon._userCabinet = null;
                }
                throw ce;
            }

            try
            {
                // Logon user details are optional: a failure is only written to the console,
                // _userEntry stays null, and Connect still returns normally.
                RsnRestUser restUser = ConnectRestResource<RsnRestUser>();
                Entry userEntry = restUser.GetLogonUserInfo();
                _restCommon._userEntry = userEntry;
            }
            catch (RsnRestSDKException ue)
            {
                Console.WriteLine(ue);
            }
            
        }
        /// <summary>
		/// 受領ボックスに接続。
        /// </summary>
        /// <returns>受領BOX。アクセストークンが未発行の場合と受領ボックスが無い場合はnullを返却する。</returns>
        public Cabinet ConnectToReceiveCabinet()
        {
            //リソースをリセット
            _restCommon.Reset();

            // Logs in as the fixed local-system account, replacing any session this client held.
            try
            {
                //ローカルシステムでサーバーに接続、アクセストークン発行
                Connect("rs;localsystem", "<LOCALSYSTEM_PASSWORD>");
            }
            catch (RsnRestSDKException e)
            {
                // CABINET_NOT_FOUND is tolerated because only the stored token is needed to read
                // the receive cabinet; any other failure, including AUTHENTICATION_FAULT,
                // propagates.
                if (e.Key.Equals("CABINET_NOT_FOUND"))
                {
                    _restCommon._userCabinet = null;
                }
                else
                {
                    throw e;
                }
            }

            //受信キャビネットを取得
            RsnRestCabinet restCabinet = ConnectRestResource<RsnRestCabinet>();

            // Uses the token stored by Connect; the result comes straight from
            // RsnRestCabinet.GetReceiveCabinet.
            return restCabinet.GetReceiveCabinet();
            
        }

        /// <summary>
        ///     サーバからログアウトする。
        /// </summary>
        public void Disconnect()
        {
            // The server logout comes first; if it throws, Reset is never reached and the local
            // session state remains.
            var request = RestCommon.GetRestRequest(RESOURCE_PATH, Method.DELETE);
            _restCommon.Execute(request);
            _restCommon.Reset();
        }

        /// <summary>
        ///     メールを送信する。
        /// </summary>
        /// <param name="mail">メール情報</param>
        public void SendMail(MailSummary mail)
        {
            if (mail == null)
            {
                throw new RsnRestSDKException(
                    RsnRestMessages.ERROR_BAD_PARAMETER,
                    RsnRestMessages.getMessage(RsnRestMessages.ERROR_BAD_PARAMETER, "mail"));
            }

            var request = RestCommon.GetRestRequest(RESOURCE_PATH + "/mail", Method.POST);
            // The mail object is serialized into a JSON request body.
            request.RequestFormat = DataFormat.Json;
            request.AddBody(mail);
            _restCommon.Execute(request);
        }

        /// <summary>
        ///     RESTfulサーバーのサーバー情報を取得する。
        /// </summary>
        /// <returns>サーバー情報</returns>
        public ServerInfo GetServerInfo()
        {
            var request = RestCommon.GetRestRequest(RESOURCE_PATH + "/serverinfo", Method.GET);

            // Sends the session token, so a prior Connect is needed; the static overload below
            // does without one.
            return _restCommon.Execute<ServerInfo>(request);
        }

        /// <summary>
        ///     RESTfulサーバーのサーバー情報を取得する。</summary>
        /// <param name="serverUrl">RESTful接続先サーバのURL</param>
        /// <returns>サーバー情報</returns>
        public static ServerInfo GetServerInfo(String serverUrl)
        {
            if (string.IsNullOrEmpty(serverUrl))
            {
                throw new RsnRestSDKException(RsnRestMessages.ERROR_BAD_PARAMETER);
            }

            var request = RestCommon.GetRestRequest(RESOURCE_PATH + "/serverinfo", Method.GET);

            // The URL is normalized by CreateRsnUrl for this call only; the shared base URL set by
            // the constructor is not changed.
            return RestCommon.NoAuthExecute<ServerInfo>(request, RestCommon.CreateRsnUrl(serverUrl));
        }

        /// <summary>
        /// RESTfulサーバーの指定システム設定情報を取得する。
        /// </summary>
        /// <param name="propertyName">パラメータ名</param>
        /// <returns>取得したプロパティ</returns>
        public string GetSystemSetting(string propertyName)
        {
            var request = RestCommon.GetRestRequest(RESOURCE_PATH + "/systemsetting", Method.GET);
            request.AddQueryParameter("name", propertyName);
            // Returns the raw response body text; nothing is deserialized.
            var response = _restCommon.Execute(request);
            return response.Content;
        }

		/// <summary>
		/// 操作ログ情報の書き込みを行う。操作ログをStateが0(エラー)で書き込む。
		/// </summary>
		/// <param name="operationNo">書き換える操作の番号</param>
		/// <param name="message">ログメッセージ</param>
		/// <throws>RsnRestUnkownException</throws>
		/// <throws>RsnRestSDKException</throws>
        public void WriteErrorOperationLog(int operationNo, String message, String objectName, String objectId)
		{
            // Zero is accepted and only negative numbers are refused; objectName and objectId are
            // sent without any check.
            if (operationNo < 0)
            {
                throw new RsnRestSDKException(
                    RsnRestMessages.ERROR_BAD_PARAMETER,
                    RsnRestMessages.getMessage(RsnRestMessages.ERROR_BAD_PARAMETER, "operationNo"));
            }
            if (string.IsNullOrEmpty(message))
            {
                throw new RsnRestSDKException(
                    RsnRestMessages.ERROR_BAD_PARAMETER,
                    RsnRestMessages.getMessage(RsnRestMessages.ERROR_BAD_PARAMETER, "message"));
            }

            String operationName = null;
            // operationName comes from the assembly that called this method, not from the SDK. For
            // a full name "Tool, Version=a.b, Culture=neutral, PublicKeyToken=null", element 0 is
            // "Tool" and element 1 is " Version=a.b". The text after '=' is "a.b", so the result
            // is "Tool_a.b".
            Assembly assembly = Assembly.GetCallingAssembly();
            String[] assemblyInfo = assembly.FullName.Split(',');

            if (assemblyInfo != null && assemblyInfo.Length >= 2)
            {
                String assemblyVersion = assemblyInfo[1];
                assemblyVersion = assemblyVersion.Substring(assemblyVersion.IndexOf("=") + 1);
                operationName = assemblyInfo[0] + "_" + assemblyVersion;
            }
            else
            {
                // Used when the full name has no comma-separated second part.
                operationName = "no name";
            }

            var request = RestCommon.GetRestRequest(RESOURCE_PATH + "/writeoperationlog", Method.POST);

            request.AddQueryParameter("operationNo", operationNo.ToString());
            request.AddQueryParameter("operationName", operationName);
            request.AddQueryParameter("message", message);
            request.AddQueryParameter("objectName", objectName);
            request.AddQueryParameter("objectId", objectId);

            _restCommon.Execute(request);
		}

		/// <summary>
		/// 引数で指定したリソースクラスへの参照を返却する。
		/// </summary>
		/// <returns>接続済みの指定リソースクラスへの参照</returns>
		/// <throws>RsnRestSDKException</throws>
		/// <throws>RsnRestUnknownException</throws>
        public T ConnectRestResource<T>() where T : RestBase
		{
            try
            {
                // T needs a public parameterless constructor, and any failure creating it is
                // wrapped as ERROR_UNKNOWN. Attaching this client gives the resource the
                // RestCommon and token it sends through.
                T restResource = Activator.CreateInstance<T>();
                restResource.rsnRestClient = this;
                return restResource;
            }
            catch (Exception e)
            {
                throw new RsnRestSDKException(RsnRestMessages.ERROR_UNKNOWN, e);
            }
		}

		/// <summary>
		/// サーバのタイムスタンプ形式情報を取得する。
		/// </summary>
		/// <returns>タイムスタンプ形式情報</returns>
		/// <throws>RsnRestSDKException</throws>
		/// <throws>RsnRestUnknownException</throws>
		public TimeStamp GetTimeStampInfo()
		{
            var request = RestCommon.GetRestRequest(RESOURCE_PATH + "/timestamp", Method.GET);
            // Session-token variant; the static overload below runs without login against a URL
            // passed in by the caller.
            return _restCommon.Execute<TimeStamp>(request);
		}
		
		/// <summary>
		/// サーバのタイムスタンプ形式情報を取得する。<br />
		/// このメソッドは、接続せずに呼び出すことが可能。
		/// </summary>
		/// <param name="serverUrl">サーバのURL</param>
		/// <returns>タイムスタンプ形式情報</returns>
		/// <throws>RsnRestSDKException</throws>
		/// <throws>RsnRestUnknownException</throws>
        public static TimeStamp GetTimeStampInfo(String serverUrl)
		{
            if (string.IsNullOrEmpty(serverUrl))
            {
                throw new RsnRestSDKException(RsnRestMessages.ERROR_BAD_PARAMETER);
            }

            var request = RestCommon.GetRestRequest(RESOURCE_PATH + "/timestamp", Method.GET);
            // Same no-login path as the static GetServerInfo, with the URL normalized only for
            // this call.
            return RestCommon.NoAuthExecute<TimeStamp>(request, RestCommon.CreateRsnUrl(serverUrl));
		}
		
        /// <summary>
        /// プロクシサーバーの認証を行う。
        /// </summary>
        /// <param name="account">プロクシサーバーアカウント</param>
        /// <param name="password">プロクシサーバーパスワード</param>
        public static void ProxyAuthentication(string account, string password)
        {
            // Static and process-wide: the proxy applies to every client created after this call,
            // whether logged in or not.
            RestCommon.ProxyAuthentication(account, password);
        }
    }
}
