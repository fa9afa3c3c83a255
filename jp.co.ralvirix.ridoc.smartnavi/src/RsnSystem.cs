/*
 * Wraps a REST client in a session-style facade. Connect or ConnectReceiveCabinet creates the
 * RsnRestClient held in _rsnWebService, and Disconnect tears it down. In between, most instance
 * methods first check that client with RsnUtil.CheckConnectServer. They then ask it for a typed
 * REST resource through ConnectRestResource<T>() and convert the returned REST model into an Rsn*
 * type. Most failures are handed to RsnUtil.CheckCommonError, after which the method returns null,
 * an empty list or a partly filled object. The static members work without a session: they query a
 * server by URL or pass proxy credentials to the REST client class.
 */
using jp.co.ralvirix.ridoc.smartnavi.restsdk.resource;
using jp.co.ralvirix.ridoc.smartnavi.restsdk.common;
using jp.co.ralvirix.ridoc.smartnavi.restsdk.model;

using jp.co.ralvirix.ridoc.smartnavi.util;
using jp.co.ralvirix.ridoc.smartnavi.model;

using System;
using System.Collections.Generic;
using System.Reflection;

using System.Collections;
using System.Diagnostics;

using System.Net;

namespace jp.co.ralvirix.ridoc.smartnavi
{
    // メモ：
    // RSN.netSDKは1プロセス内での排他制御を一切行っていません。
    // 異なる複数のスレッド上でRSN.netSDKを使用する場合、呼び出し側が排他制御を
    // 制御する必要があります。
    // 例：
    // 複数スレッドでServerへのConnect/Disconnect操作をした場合、予測された
    // 挙動をしない場合があります。

    /// <summary>
    /// SmartNavi操作のメインクラス。
    /// </summary>
    public class RsnSystem
    {
        /// <summary>IEの実行ファイル名</summary>
        private const string IE_EXE_NAME = "iexplore.exe";

        /// <summary>待ち時間計算のための係数(links of cabinetsitems)</summary>
        private const double Coefficeient = 0.25d;

        /// <summary>MIN待ち時間(links of cabinetsitems)</summary>
        private const int MinDelay = 500;

        /// <summary>MAX待ち時間(links of cabinetsitems)</summary>
        private const int MaxDelay = 15000;

        /// <summary>最小の操作番号</summary>
        private const int MIN_OPERATION_NO = 40000;

        /// <summary>RSN.netSDKをコールしたプログラムが用意したコールバック関数のデリゲート(LINKS OF CABINETSITEMS一覧取得の時呼び出される)。
        /// 関数の返り値にしています。Trueは"取得中止"で、Falseは"取得継続"です。</summary>
        public delegate bool DelegateSetIntarval(int totalCount);


        /// <summary>SmartNavi Server管理のWebServiceへの接続用クラス</summary>
        internal restsdk.resource.RsnRestClient _rsnWebService;

        /// <summary>LINKS OF CABINETSITEMS一覧取得時呼び出されるコールバック</summary>
        public static DelegateSetIntarval SetIntervalCallback;

        /// <summary>authロールを持つユーザ判定用の文字列定数</summary>
        private readonly string ACCOUNT_NAME_ADMIN = "admin";

        /// <summary>
        /// コンストラクタ
        /// </summary>
        public RsnSystem()
        {

        }

        /// <summary>
        /// SmartNaviサーバに接続する。
        /// </summary>
        /// <param name="serverUrl">接続先のサーバURL</param>
        /// <param name="accountName">アカウント名</param>
        /// <param name="password">パスワード</param>
        /// <returns>接続したキャビネットのインスタンス</returns>
        public RsnCabinet Connect(string serverUrl, string accountName, string password)
        {
            // Delegates with an empty domain; the four-argument overload also turns a null domain
            // into an empty string, so both forms send the same value.
            return Connect(serverUrl, accountName, password, string.Empty);
        }

        /// <summary>
        /// SmartNaviサーバに接続する。
        /// </summary>
        /// <param name="serverUrl">接続先のサーバURL</param>
        /// <param name="accountName">アカウント名</param>
        /// <param name="password">パスワード</param>
        /// <param name="domainName">ドメイン名</param>
        /// <returns>接続したキャビネットのインスタンス</returns>
        public RsnCabinet Connect(string serverUrl, string accountName, string password, string domainName)
        {
            //SSL再接続対応↓↓↓↓↓
            ServicePointManager.ServerCertificateValidationCallback += delegate
                       (object sender, System.Security.Cryptography.X509Certificates.X509Certificate certificate, 
                        System.Security.Cryptography.X509Certificates.X509Chain chain, System.Net.Security.SslPolicyErrors sslPolicyErrors)
                       {
                           // This handler is added with += to the process-wide ServicePointManager
                           // callback and accepts a server certificate only when no SSL policy
                           // error was reported.
                           return sslPolicyErrors == System.Net.Security.SslPolicyErrors.None;
                       };
            // The client version is the ProductVersion of the file behind the executing assembly,
            // which is this SDK's own assembly, not the calling application.
            System.Diagnostics.FileVersionInfo fvi = System.Diagnostics.FileVersionInfo.GetVersionInfo(System.Reflection.Assembly.GetExecutingAssembly().Location);
            string clientVersion = fvi.ProductVersion;
            // The server is queried anonymously by URL here, before the null, empty and format
            // checks on serverUrl further down.
            RsnServerInfo serInfo = GetServerInfo(serverUrl);
            string serverVersion = serInfo.rsnVersion;
            string[] clientVerCode = clientVersion.Split('.');
            string[] serverVerCode = serverVersion.Split('.');
            string minimumVersion = "2.1.2.0";// 2.1.2
            string[] minimumVerCode = minimumVersion.Split('.');
            // atMinimum stays true while every server segment so far has equalled the floor's
            // segment; after one server segment is larger, lower segments are no longer checked
            // against the floor.
            bool atMinimum = true;
            for (int i = 0; i < clientVerCode.Length; i++)
            {
                // int.Parse throws FormatException on a non-numeric segment, and nothing in
                // Connect catches it here.
                int ic = int.Parse(clientVerCode[i]);
                int it = int.Parse(serverVerCode[i]);
                int il = int.Parse(minimumVerCode[i]);
                if (atMinimum && it < il)
                {
                    throw new RsnSystemException(RsnErrorKeyConsts.UNSUPPORTED_SERVER_VERSION, "This server version is not supported. Only servers up to " + minimumVersion + " are supported.");
                }
                if (it > il)
                {
                    atMinimum = false;
                }
                if (ic < it)
                {
                    break;
                }
            }
            //SSL再接続対応↑↑↑↑↑
            if (string.IsNullOrEmpty(serverUrl))
            {
                // These argument checks run only after the version query above has already used
                // serverUrl.
                throw new RsnSystemException(RsnErrorKeyConsts.INPUT_ERROR, "the url you specified is null or empty");
            }

            // An empty account name is rejected, while an empty password is accepted.
            if (string.IsNullOrEmpty(accountName))
            {
                throw new RsnSystemException(RsnErrorKeyConsts.INPUT_ERROR, "the account you specified is null or empty");
            }

            // A null password becomes an empty string, so the REST connect always receives a
            // string.
            if (password == null)
            {
                password = string.Empty;
            }

            if (domainName == null)
            {
                domainName = string.Empty;
            }

            try
            {
                // The Uri is built only to validate the format; it is discarded and the original
                // string is passed on.
                new System.Uri(serverUrl);
            }
            catch (System.UriFormatException)
            {
                throw new RsnSystemException(RsnErrorKeyConsts.INPUT_ERROR, "the url format you specified is invalid [" + serverUrl + "]");
            }

            try
            {
                // サーバ管理WebServiceの取得
                _rsnWebService = new restsdk.resource.RsnRestClient(serverUrl, null);

                // Authenticates with account, password and domain; an empty domain is sent as it
                // is.
                _rsnWebService.Connect(accountName, password, domainName);
                // The availability flag is set only after authentication returns without throwing.
                _rsnWebService.rsnConnectServerAvailable = true;

                // キャビネットへの接続
                restsdk.resource.RsnRestCabinet restCabinet = _rsnWebService.ConnectRestResource<restsdk.resource.RsnRestCabinet>();

                // The logged-on user's cabinet is bound to the client by ConnectCabinet before it
                // is wrapped. The returned RsnCabinet therefore shares _rsnWebService with this
                // instance.
                restsdk.model.Cabinet cab = restCabinet.GetUserCabinet();
                restCabinet.ConnectCabinet(cab);
                return new RsnCabinet(_rsnWebService, cab);
            }
            catch (Exception ex)
            {
                // CheckCommonError gets the first chance to translate the exception; if it
                // returns, the original is rethrown, so Connect never returns null.
                RsnUtil.CheckCommonError(ex);
                throw ex;
            }
        }

        /// <summary>
        /// IDに紐づくドキュメントを取得する。
        /// 主な使われ方としてはインデックス検索で得られたドキュメントIDにより
        /// ドキュメントを取得する操作となります。
        /// </summary>
        /// <param name="documentId">ドキュメントID</param>
        /// <returns>ドキュメントインスタンス</returns>
        public RsnDocument GetDocument(string documentId)
        {
            // Stays null when any step fails and CheckCommonError returns without throwing, so
            // callers may get null instead of an exception.
            RsnDocument document = null;

            try
            {
                // サーバ接続チェック
                RsnUtil.CheckConnectServer(_rsnWebService);

                if (string.IsNullOrEmpty(documentId))
                {
                    throw new RsnSystemException(RsnErrorKeyConsts.INPUT_ERROR, "the document id is null or empty");
                }

                // A bare Document carrying only the id is the request key; the detailed model
                // returned by GetDocumentDetail replaces it.
                restsdk.model.Document doc = new restsdk.model.Document();
                doc.id = documentId;

                restsdk.resource.RsnRestDocument restDoc = _rsnWebService.ConnectRestResource<restsdk.resource.RsnRestDocument>();
                doc = restDoc.GetDocumentDetail(doc, null);

                // The conversion goes through RsnConvertUtil, whereas GetFolder builds its
                // RsnFolder directly with a constructor.
                document = RsnConvertUtil.CreateRsnDocument(_rsnWebService, doc);

            }
            catch (Exception ex)
            {
                RsnUtil.CheckCommonError(ex);
            }
            return document;
        }

        /// <summary>
        /// IDに紐づくフォルダを取得する。
        /// 主な使われ方としてはインデックス検索で得られたフォルダIDによりフォルダを取得する操作となります。
        /// </summary>
        /// <param name="folderId">フォルダID</param>
        /// <returns>フォルダインスタンス</returns>
        public RsnFolder GetFolder(string folderId)
        {
            // Null is returned on a failure that CheckCommonError handles without throwing.
            RsnFolder folder = null;

            try
            {
                // サーバ接続チェック
                RsnUtil.CheckConnectServer(_rsnWebService);

                if (string.IsNullOrEmpty(folderId))
                {
                    throw new RsnSystemException(RsnErrorKeyConsts.INPUT_ERROR, "the folder id is null or empty");
                }

                // Same pattern as GetDocument: a Folder holding only the id is sent, and the model
                // from GetFolderDetail replaces it.
                restsdk.model.Folder fol = new restsdk.model.Folder();
                fol.id = folderId;

                restsdk.resource.RsnRestFolder restFolder = _rsnWebService.ConnectRestResource<restsdk.resource.RsnRestFolder>();
                fol = restFolder.GetFolderDetail(fol, null);

                folder = new RsnFolder(_rsnWebService, fol);

            }
            catch (Exception ex)
            {
                RsnUtil.CheckCommonError(ex);
            }
            return folder;
        }

        /// <summary>
        /// ログオンユーザ情報を取得する。
        /// </summary>
        /// <returns>ユーザ名、グループ名</returns>
        public RsnEntryInfo GetCurrentUserInfo()
        {
            // Created before the request, so on a handled failure the caller receives an empty
            // RsnEntryInfo, not null.
            RsnEntryInfo logonEntryInfo = new RsnEntryInfo();
            try
            {
                // サーバ接続チェック
                RsnUtil.CheckConnectServer(_rsnWebService);

                restsdk.resource.RsnRestUser userResource = _rsnWebService.ConnectRestResource<restsdk.resource.RsnRestUser>();
                restsdk.model.Entry userEntry = userResource.GetLogonUserInfo();

                logonEntryInfo.id = userEntry.id;
                logonEntryInfo.accountName = userEntry.name;
                logonEntryInfo.domainName = userEntry.domainName;
                logonEntryInfo.nameSpace = userEntry.userSpace;
                // The entry type is always user, since this call asks only for the logged-on
                // account.
                logonEntryInfo.entryType = RsnEntryInfo.ENTRY_TYPE_USER;
            }
            catch (Exception ex)
            {
                RsnUtil.CheckCommonError(ex);
            }
            return logonEntryInfo;
        }

        /// <summary>
        /// SmartNaviサーバの情報を取得する
        /// </summary>
        /// <returns>サーバの情報</returns>
        public RsnServerInfo GetServerInfo()
        {
            // Returned even when the request fails and the error is handled, in which case its
            // fields stay unset.
            RsnServerInfo serverInfo = new RsnServerInfo();
            try
            {
                // サーバ接続チェック
                RsnUtil.CheckConnectServer(_rsnWebService);
                // Uses the connected client's own method, whereas the overload taking a URL calls
                // the static RsnRestClient.GetServerInfo and needs no connection.
                restsdk.model.ServerInfo server = this._rsnWebService.GetServerInfo();
                serverInfo.name = server.serverName;
                serverInfo.ipAddress = server.ip;
                serverInfo.authProvider = server.authProvider;
                serverInfo.rsnVersion = server.rsnVersion;
            }
            catch (Exception ex)
            {
                RsnUtil.CheckCommonError(ex);
            }
            return serverInfo;
        }

        /// <summary>
        /// 指定したサーバの情報を取得する
        /// </summary>
        /// <returns>サーバの情報</returns>
        public RsnServerInfo GetServerInfo(string serverUrl)
        {
            //SSL再接続対応↓↓↓↓↓
            ServicePointManager.ServerCertificateValidationCallback += delegate
                       (object sender, System.Security.Cryptography.X509Certificates.X509Certificate certificate,
                        System.Security.Cryptography.X509Certificates.X509Chain chain, System.Net.Security.SslPolicyErrors sslPolicyErrors)
                       {
                           return sslPolicyErrors == System.Net.Security.SslPolicyErrors.None;
                       };
            //SSL再接続対応↑↑↑↑↑
            RsnServerInfo serverInfo = new RsnServerInfo();
            try
            {
                // Needs no session. A null reply becomes SERVER_STOP inside the try, so it goes
                // through CheckCommonError like a transport error; if that returns, an empty
                // RsnServerInfo is returned.
                restsdk.model.ServerInfo server = restsdk.resource.RsnRestClient.GetServerInfo(serverUrl);
                if (server != null)
                {
                    serverInfo.name = server.serverName;
                    serverInfo.ipAddress = server.ip;
                    serverInfo.authProvider = server.authProvider;
                    serverInfo.rsnVersion = server.rsnVersion;
                }
                else
                {
                    throw new RsnSystemException(RsnErrorKeyConsts.SERVER_STOP, "the GetServerInfo was failure.(" + serverUrl + ")");
                }
            }
            catch (Exception ex)
            {
                RsnUtil.CheckCommonError(ex);
            }
            return serverInfo;
        }

        /// <summary>
        /// SmartNaviサーバ上で管理しているドメイン名の一覧を取得します。
        /// </summary>
        /// <returns>ドメイン名(文字列)リスト</returns>
        public List<string> GetDomainList()
        {
            // An empty list, not null, is returned when the server has no domains or the request
            // fails and is handled.
            List<string> domainNameStrList = new List<string>();
            try
            {
                // サーバ接続チェック
                RsnUtil.CheckConnectServer(_rsnWebService);
                restsdk.resource.RsnRestUser userResource = _rsnWebService.ConnectRestResource<restsdk.resource.RsnRestUser>();
                List<restsdk.model.Domain> domainList = userResource.GetDomainList();
                if (domainList != null)
                {
                    for (int i = 0; i < domainList.Count; i++)
                    {
                        // Domains with null or empty names are dropped, so the result can be
                        // shorter than the server's list.
                        if (!string.IsNullOrEmpty(domainList[i].name))
                        {
                            domainNameStrList.Add(domainList[i].name);
                        }
                    }
                }

            }
            catch (Exception ex)
            {
                RsnUtil.CheckCommonError(ex);
            }
            return domainNameStrList;
        }

        /// <summary>
        /// SmartNaviサーバ上で管理しているグループ、あるいはユーザ情報の一覧を取得します。
        /// </summary>
        /// <param name="startIndex">取得開始位置 (0,1,2,...)</param>
        /// <param name="requestCount">最大取得数 (0 < requestCount)</param>
        /// <param name="domainName">ドメイン名</param>
        /// <param name="getType">取得する種別 [RsnConsts.ENTRY_TYPE_USER, RsnConsts.ENTRY_TYPE_GROUP, RsnConsts.ENTRY_TYPE_BUILTIN_USERおよびこれらのORの組み合わせ]</param>
        /// <returns>ユーザ一覧</returns>
        public List<RsnEntryInfo> GetEntryInfoList(int startIndex, int requestCount, string domainName, int getType)
        {
            List<RsnEntryInfo> rsnEntryInfoList = new List<RsnEntryInfo>();
            try
            {
                // サーバ接続チェック
                RsnUtil.CheckConnectServer(_rsnWebService);

                // Accepts only the three type flags alone and the OR combinations listed here; any
                // other value is an input error.
                if (getType != RsnConsts.ENTRY_TYPE_USER
                    && getType != RsnConsts.ENTRY_TYPE_GROUP
                    && getType != RsnConsts.ENTRY_TYPE_BUILTIN_USER
                    && getType != (RsnConsts.ENTRY_TYPE_USER | RsnConsts.ENTRY_TYPE_GROUP)
                    && getType != (RsnConsts.ENTRY_TYPE_USER | RsnConsts.ENTRY_TYPE_BUILTIN_USER)
                    && getType != (RsnConsts.ENTRY_TYPE_GROUP | RsnConsts.ENTRY_TYPE_BUILTIN_USER)
                    && getType != (RsnConsts.ENTRY_TYPE_USER | RsnConsts.ENTRY_TYPE_GROUP | RsnConsts.ENTRY_TYPE_BUILTIN_USER))
                {
                    throw new RsnSystemException(RsnErrorKeyConsts.INPUT_ERROR, "the entry type you specified is invalid (please use RsnConsts#ENTRY_TYPE_XXX const.)");
                }

                if (!string.IsNullOrEmpty(domainName))
                {
                    // Domain names are sent upper-cased; null or empty values pass through
                    // unchanged.
                    domainName = domainName.ToUpper();
                }

                // Maps the flags onto one server filter. Builtin alone gives builtin-only. User
                // alone, or user with builtin, gives user-only. Group alone gives group-only. User
                // with group, group with builtin, and all three give all.
                string searchEntryType = RsnRestConsts.SEARCH_ENTRY_TYPE_ALL;
                if (getType == RsnConsts.ENTRY_TYPE_BUILTIN_USER)
                {
                    searchEntryType = RsnRestConsts.SEARCH_ENTRY_TYPE_BUILTINONLY;
                }
                else if (getType == RsnConsts.ENTRY_TYPE_USER
                        || getType == (RsnConsts.ENTRY_TYPE_USER | RsnConsts.ENTRY_TYPE_BUILTIN_USER))
                {
                    searchEntryType = RsnRestConsts.SEARCH_ENTRY_TYPE_USERONLY;
                }
                else if (getType == RsnConsts.ENTRY_TYPE_GROUP)
                {
                    searchEntryType = RsnRestConsts.SEARCH_ENTRY_TYPE_GROUPONLY;
                }
                else
                {
                    searchEntryType = RsnRestConsts.SEARCH_ENTRY_TYPE_ALL;
                }

                restsdk.resource.RsnRestUser userResource = _rsnWebService.ConnectRestResource<restsdk.resource.RsnRestUser>();
                // Sends an empty keyword; that is what sets this call apart from SearchEntry.
                // startIndex and requestCount are sent without range checks.
                List<restsdk.model.Entry> entryList = userResource.GetEntryListInDomain(domainName, string.Empty, searchEntryType, startIndex, requestCount);
                if (entryList != null)
                {
                    foreach (restsdk.model.Entry entry in entryList)
                    {
                        RsnEntryInfo rsnEntry = new RsnEntryInfo();
                        rsnEntry.id = entry.id;
                        rsnEntry.accountName = entry.name;
                        rsnEntry.domainName = entry.domainName;
                        rsnEntry.nameSpace = entry.userSpace;

                        // Any entry type other than the ACL user type is reported as a group.
                        rsnEntry.entryType = entry.entryType == restsdk.model.Acl.ENTRY_TYPE_USER ? RsnConsts.ENTRY_TYPE_USER : RsnConsts.ENTRY_TYPE_GROUP;

                        rsnEntryInfoList.Add(rsnEntry);
                    }

                }

            }
            catch (Exception ex)
            {
                RsnUtil.CheckCommonError(ex);
            }
            return rsnEntryInfoList;
        }

        /// <summary>
        /// SmartNaviサーバ上で管理している指定したアカウント名のユーザ、あるいはグループの情報を取得します。
        /// </summary>
        /// <param name="accountName">アカウント名</param>
        /// <param name="domainName">ドメイン名</param>
        /// <param name="getType">取得する種別 [RsnConsts.ENTRY_TYPE_USER, RsnConsts.ENTRY_TYPE_GROUP, RsnConsts.ENTRY_TYPE_BUILTIN_USER]</param>
        /// <returns>エントリ情報</returns>
        public RsnEntryInfo GetEntryInfo(string accountName, string domainName, int getType)
        {
            // Null means not found. It is returned when the server gives no entry, gives an entry
            // without an id, or the failure is handled.
            RsnEntryInfo rsnEntry = null;
            try
            {
                // サーバ接続チェック
                RsnUtil.CheckConnectServer(_rsnWebService);

                if (string.IsNullOrEmpty(accountName))
                {
                    throw new RsnSystemException(RsnErrorKeyConsts.INPUT_ERROR, "the account you specified is null or empty");
                }

                // Unlike the list methods, only a single flag is accepted here, not an OR
                // combination.
                if (getType != RsnConsts.ENTRY_TYPE_USER
                    && getType != RsnConsts.ENTRY_TYPE_GROUP
                    && getType != RsnConsts.ENTRY_TYPE_BUILTIN_USER)
                {
                    throw new RsnSystemException(RsnErrorKeyConsts.INPUT_ERROR, "the entry type you specified is invalid (please use RsnConsts#ENTRY_TYPE_XXX const.)");
                }

                if (!string.IsNullOrEmpty(domainName))
                {
                    domainName = domainName.ToUpper();
                }

                string searchEntryType = RsnRestConsts.SEARCH_ENTRY_TYPE_ALL;
                if (getType == RsnConsts.ENTRY_TYPE_BUILTIN_USER)
                {
                    searchEntryType = RsnRestConsts.SEARCH_ENTRY_TYPE_BUILTINONLY;
                }
                else if (getType == RsnConsts.ENTRY_TYPE_USER
                        || getType == (RsnConsts.ENTRY_TYPE_USER | RsnConsts.ENTRY_TYPE_BUILTIN_USER))
                {
                    searchEntryType = RsnRestConsts.SEARCH_ENTRY_TYPE_USERONLY;
                }
                else if (getType == RsnConsts.ENTRY_TYPE_GROUP)
                {
                    searchEntryType = RsnRestConsts.SEARCH_ENTRY_TYPE_GROUPONLY;
                }

                restsdk.resource.RsnRestUser userResource = _rsnWebService.ConnectRestResource<restsdk.resource.RsnRestUser>();
                restsdk.model.Entry entry = userResource.GetEntryInfo(domainName, accountName, searchEntryType);
                // An entry whose id is null counts as not found.
                if ((entry != null) && (entry.id != null))
                {
                    rsnEntry = new RsnEntryInfo();
                    rsnEntry.id = entry.id;
                    rsnEntry.accountName = entry.name;
                    rsnEntry.domainName = entry.domainName;
                    rsnEntry.nameSpace = entry.userSpace;

                    rsnEntry.entryType = entry.entryType == restsdk.model.Acl.ENTRY_TYPE_USER ? RsnConsts.ENTRY_TYPE_USER : RsnConsts.ENTRY_TYPE_GROUP;
                }
            }
            catch (Exception ex)
            {
                RsnUtil.CheckCommonError(ex);
            }
            return rsnEntry;
        }

        /// <summary>
        /// SmartNaviサーバに登録されたワードブックを、名前に基づいて取得し、ワードブックインスタンスを返します。
        /// </summary>
        /// <param name="wordBookName">ワードブック名</param>
        /// <returns>ワードブックインスタンス</returns>
        public RsnWordBook GetWordBook(string wordBookName)
        {
            // Built before the request, so a handled failure, including WORDBOOK_NOT_FOUND, still
            // returns this instance without the values copied below.
            RsnWordBook rsnWordBook = new RsnWordBook(_rsnWebService);

            try
            {
                // サーバ接続チェック
                RsnUtil.CheckConnectServer(_rsnWebService);

                restsdk.resource.RsnRestWordBook rsnRestWordBook = _rsnWebService.ConnectRestResource<restsdk.resource.RsnRestWordBook>();
                restsdk.model.WordBook wordBook = rsnRestWordBook.GetWordBook(wordBookName);
                if (wordBook == null)
                {
                    throw new RsnSystemException(RsnErrorKeyConsts.WORDBOOK_NOT_FOUND, "the word book you specified is not found.");
                }

                // 単語データを詰める
                rsnWordBook.wordList = new List<string>(wordBook.wordList);

                // ワードブック名を詰める
                rsnWordBook.wordBookName = wordBook.wordBookName;

                // 編集可能フラグを詰める
                rsnWordBook.isEditable = wordBook.editable;
            }
            catch (Exception ex)
            {
                RsnUtil.CheckCommonError(ex);
            }

            return rsnWordBook;
        }

        /// <summary>
        /// SmartNaviサーバに登録されているドキュメントを、インデックス検索します。
        /// </summary>
        /// <param name="searchCondition">検索条件</param>
        /// <returns>検索結果</returns>
        public RsnSearchResultSet Search(RsnSearchCondition searchCondition)
        {
            // Null is returned when the search fails and the error is handled.
            RsnSearchResultSet retResultSet = null;
            try
            {
                // サーバ接続チェック
                RsnUtil.CheckConnectServer(_rsnWebService);

                // A null documentTypeId skips the type check entirely, while an empty string is
                // rejected.
                if (searchCondition.documentTypeId != null)
                {
                    string documentTypeId = searchCondition.documentTypeId;
                    if (documentTypeId == string.Empty)
                    {
                        throw new RsnSystemException(RsnErrorKeyConsts.INPUT_ERROR, "the search condition documentTypeId is empty");
                    }

                    // The type must be known to RsnDocumentTypeListHolder for the current client;
                    // Disconnect clears that holder.
                    RsnDocumentType documentType = RsnDocumentTypeListHolder.GetDocumentType(_rsnWebService, documentTypeId);
                    if (documentType == null)
                    {
                        throw new RsnSystemException(RsnErrorKeyConsts.INPUT_ERROR, "the search condition documentTypeId does not exist [" + documentTypeId + "]");
                    }
                }

                restsdk.model.SearchCondition cond = RsnConvertUtil.GetSearchCondition(searchCondition);
                restsdk.resource.RsnRestSearch searchResource = _rsnWebService.ConnectRestResource<restsdk.resource.RsnRestSearch>();
                restsdk.model.SearchResultSummary result = searchResource.StartSearch(cond);
                // The result set receives the client along with the summary returned by
                // StartSearch.
                retResultSet = new RsnSearchResultSet(_rsnWebService, result);

            }
            catch (Exception ex)
            {
                RsnUtil.CheckCommonError(ex);
            }

            return retResultSet;
        }

        /// <summary>
        /// SmartNaviサーバから切断します。
        /// </summary>
        public void Disconnect()
        {
            try
            {
                // サーバ接続チェック
                RsnUtil.CheckConnectServer(_rsnWebService);
                // The flag is cleared and the field set to null only if the server disconnect
                // returns, so on failure the instance keeps its client.
                _rsnWebService.Disconnect();
                _rsnWebService.rsnConnectServerAvailable = false;
                _rsnWebService = null;
            }
            catch (Exception ex)
            {
                RsnUtil.CheckCommonError(ex);
            }
            finally
            {
                // Runs even when the check or the disconnect throws, so the document type list
                // held for this connection is always cleared.
                RsnDocumentTypeListHolder.ClearList();
            }
        }

        /// <summary>
        /// SmartNaviクライアント(最新表示)でドキュメントを開きます。
        /// </summary>
        /// <param name="docId">ドキュメントID</param>
        /// <returns>起動したプロセス</returns>
        public Process DisplayDocument(string docId)
        {
            // A null versionId is passed through GetDisplayDocUrl to GetObjectUrl.
            return DisplayDocument(docId, null);
        }

        /// <summary>
        /// SmartNaviクライアント(バージョン表示)でドキュメントを開きます。
        /// </summary>
        /// <param name="docId">ドキュメントID</param>
        /// <param name="versionId">バージョンID</param>
        /// <returns>起動したプロセス</returns>
        public Process DisplayDocument(string docId, string versionId)
        {
            // Null is returned when the URL lookup or the process start fails and the error is
            // handled.
            Process process = null;

            try
            {
                string displayDocUrl = GetDisplayDocUrl(docId, versionId);
                // Starts the executable named by IE_EXE_NAME with the URL as its only argument.
                process = System.Diagnostics.Process.Start(IE_EXE_NAME, displayDocUrl);
            }
            catch (Exception ex)
            {
                RsnUtil.CheckCommonError(ex);
            }

            return process;
        }

        /// <summary>
        /// SmartNaviクライアント(最新表示)でユーザ獲得用文字列つきのドキュメントを開きます。
        /// </summary>
        /// <param name="docId">ドキュメントID</param>
        /// <param name="userParam">ユーザ獲得用文字列</param>
        /// <returns>起動したプロセス</returns>
        private Process DisplayDocumentWithParam(string docId, string userParam)
        {
            Process process = null;

            try
            {
                string url = GetDisplayDocUrl(docId, null);
                // The user string is appended after an ampersand without encoding, so it must
                // already be in query-parameter form.
                if (!string.IsNullOrEmpty(userParam))
                {
                    url = url + "&" + userParam;
                }
                process = System.Diagnostics.Process.Start(IE_EXE_NAME, url);
            }
            catch (Exception ex)
            {
                RsnUtil.CheckCommonError(ex);
            }

            return process;
        }

        /// <summary>
        /// SmartNaviクライアントでフォルダを開きます。
        /// </summary>
        /// <param name="folId">フォルダID</param>
        /// <returns>起動したプロセス</returns>
        public Process DisplayFolder(string folId)
        {
            Process process = null;

            try
            {
                // GetDisplayFolderUrl rethrows its own errors, so they reach CheckCommonError
                // here, not inside the URL method.
                string url = GetDisplayFolderUrl(folId);
                process = System.Diagnostics.Process.Start(IE_EXE_NAME, url);
            }
            catch (Exception ex)
            {
                RsnUtil.CheckCommonError(ex);
            }

            return process;
        }

        /// <summary>
        /// SmartNaviクライアントでドキュメントを開くためのURLを取得します。
        /// </summary>
        /// <param name="docId">ドキュメントID</param>
        /// <param name="versionId">バージョンID</param>
        /// <returns>ドキュメントを開くためのURL</returns>
        public string GetDisplayDocUrl(string docId, string versionId)
        {
            string url = null;
            try
            {
                // サーバ接続チェック
                RsnUtil.CheckConnectServer(_rsnWebService);

                // The Document model holds only the id; together with versionId it is all that
                // GetObjectUrl receives.
                restsdk.resource.RsnRestObject restObj = _rsnWebService.ConnectRestResource<restsdk.resource.RsnRestObject>();
                restsdk.model.Document doc = new restsdk.model.Document();
                doc.id = docId;
                url = restObj.GetObjectUrl(doc, versionId);             
            }
            catch (Exception ex)
            {
                RsnUtil.CheckCommonError(ex);
            }
            return url;
        }

        /// <summary>
        /// SmartNaviクライアントでフォルダを開くためのURLを取得します。
        /// </summary>
        /// <param name="folId">フォルダID</param>
        /// <returns>フォルダを開くためのURL</returns>
        public string GetDisplayFolderUrl(string folId)
        {
            string url = null;
            try
            {
                // サーバ接続チェック
                RsnUtil.CheckConnectServer(_rsnWebService);

                restsdk.resource.RsnRestObject restObj = _rsnWebService.ConnectRestResource<restsdk.resource.RsnRestObject>();
                restsdk.model.Folder folder = new restsdk.model.Folder();
                folder.id = folId;
                url = restObj.GetObjectUrl(folder, null);
            }
            catch (Exception)
            {
                // Rethrows with the stack trace kept. Unlike GetDisplayDocUrl, a failure here
                // always reaches the caller as an exception, without CheckCommonError.
                throw;
            }
            return url;
        }

        /// <summary>
        /// メールの送信を行います。
        /// </summary>
        /// <param name="fromAddress">送信元アドレス</param>
        /// <param name="toList">送信先アドレスリスト</param>
        /// <param name="ccList">CC送信先アドレスリスト</param>
        /// <param name="bccList">BCC送信先アドレスリスト</param>
        /// <param name="subject">件名</param>
        /// <param name="body">本文</param>
        public void SendMail(string fromAddress, List<RsnEntryInfo> toList, List<RsnEntryInfo> ccList, List<RsnEntryInfo> bccList, string subject, string body)
        {
            try
            {
                // サーバ接続チェック
                RsnUtil.CheckConnectServer(_rsnWebService);

                // At least one To recipient is required; CC and BCC may be null or empty.
                if (toList == null || toList.Count < 1)
                {
                    throw new RsnSystemException(RsnErrorKeyConsts.INPUT_ERROR, "the address you specified is null or empty");
                }

                restsdk.model.MailSummary mailSummary = new restsdk.model.MailSummary();
                // This overload clears toAddressList and fills toList, while the string overload
                // does the reverse, so each message carries one form of To recipients.
                mailSummary.toAddressList = null;
                mailSummary.senderAddress = fromAddress;
                mailSummary.mailSubject = subject;
                mailSummary.body = body;

                // toリスト
                List<restsdk.model.Entry> rsnToList = new List<restsdk.model.Entry>();
                foreach (RsnEntryInfo info in toList)
                {
                    // Recipients are sent as the REST Entry objects taken from RsnEntryInfo.entry,
                    // not as address strings.
                    rsnToList.Add(info.entry);
                }
                mailSummary.toList = rsnToList;

                // ccリスト
                if (ccList != null && ccList.Count > 0)
                {
                    List<restsdk.model.Entry> rsnCcList = new List<restsdk.model.Entry>();
                    foreach (RsnEntryInfo info in ccList)
                    {
                        rsnCcList.Add(info.entry);
                    }
                    mailSummary.ccList = rsnCcList;
                }
                else
                {
                    // An empty or null CC list is sent as null, and BCC below follows the same
                    // rule.
                    mailSummary.ccList = null;
                }

                // bccリスト
                if (bccList != null && bccList.Count > 0)
                {
                    List<restsdk.model.Entry> rsnBccList = new List<restsdk.model.Entry>();
                    foreach (RsnEntryInfo info in bccList)
                    {
                        rsnBccList.Add(info.entry);
                    }
                    mailSummary.bccList = rsnBccList;
                }
                else
                {
                    mailSummary.bccList = null;
                }
                _rsnWebService.SendMail(mailSummary);
            }
            catch (Exception ex)
            {
                RsnUtil.CheckCommonError(ex);
            }
        }

        /// <summary>
        /// メールの送信を行います。
        /// </summary>
        /// <param name="fromAddress">送信元アドレス</param>
        /// <param name="toAddressList">送信先アドレスリスト</param>
        /// <param name="ccAddressList">CC送信先アドレスリスト</param>
        /// <param name="bccAddressList">BCC送信先アドレスリスト</param>
        /// <param name="subject">件名</param>
        /// <param name="body">本文</param>
        public void SendMail(string fromAddress, List<string> toAddressList, List<string> ccAddressList, List<string> bccAddressList, string subject, string body)
        {
            try
            {
                // サーバ接続チェック
                RsnUtil.CheckConnectServer(_rsnWebService);

                if (toAddressList == null || toAddressList.Count < 1)
                {
                    throw new RsnSystemException(RsnErrorKeyConsts.INPUT_ERROR, "the address you specified is null or empty");
                }

                restsdk.model.MailSummary mailSummary = new restsdk.model.MailSummary();
                mailSummary.senderAddress = fromAddress;
                mailSummary.mailSubject = subject;
                mailSummary.body = body;
                mailSummary.toList = null;
                // The string lists are assigned as given; CC and BCC are not checked, so null or
                // empty lists reach the server unchanged.
                mailSummary.toAddressList = toAddressList;
                mailSummary.ccAddressList = ccAddressList;
                mailSummary.bccAddressList = bccAddressList;

                _rsnWebService.SendMail(mailSummary);
            }
            catch (Exception ex)
            {
                RsnUtil.CheckCommonError(ex);
            }
        }

        /// <summary>
        /// 指定したシステム設定の値を取得します。
        /// </summary>
        /// <param name="propNameArray">RsnConsts#PROP_XXのいずれか、または連携用設定のため各システムで独自に作成した文字列を指定できます。</param>
        /// <returns>propNameに対する値の入ったハッシュテーブル</returns>
        public Hashtable GetSystemSetting(string[] propNameArray)
        {
            // There is no try here, so connection and input errors reach the caller directly
            // instead of going through CheckCommonError.
            RsnUtil.CheckConnectServer(_rsnWebService);

            if (propNameArray == null || propNameArray.Length == 0)
            {
                throw new RsnSystemException(RsnErrorKeyConsts.INPUT_ERROR, "the propNameArray you specified is null or empty");
            }

            // Every name is validated before any request, so one empty name fails the call without
            // any partial lookups.
            foreach (string propName in propNameArray)
            {
                if (string.IsNullOrEmpty(propName))
                {
                    throw new RsnSystemException(RsnErrorKeyConsts.INPUT_ERROR, "the propName you specified can not be null");
                }
            }
            Hashtable retVal = new Hashtable();

            foreach (string propName in propNameArray)
            {
                // One server call is made per name. A repeated name is fetched again and
                // overwrites the same key, leaving one entry per distinct name.
                retVal[propName] = _rsnWebService.GetSystemSetting(propName);
            }

            return retVal;
        }

        /// <summary>  指定ドメインからキーワードでエントリを取得します。
        /// メールドメインが一致しない場合、全ドメインから検索します。
        /// キーワード検索結果がない場合 ドメイン指定の検索に切り替えます。
        /// メールドメインで検索し､ドメイン指定の検索でエントリが見つからない場合、検索ドメイン以外からキーワード検索します。
        /// </summary>
        /// <param name="keyword">キーワード</param>
        /// <param name="startIndex">取得開始位置 (0,1,2,...)</param>
        /// <param name="requestCount">最大取得数 (0 < requestCount)</param>
        /// <param name="domainName">ドメイン名</param>
        /// <param name="getType">取得するエントリタイプ RsnConsts.ENTRY_TYPE_USER,RsnConsts.ENTRY_TYPE_GROUP,RsnConsts.ENTRY_TYPE_BUILTIN_USER</param>
        /// <returns>取得データリスト</returns>
        public List<RsnEntryInfo> SearchEntry(string keyword, int startIndex, int requestCount, string domainName, int getType)
        {
            List<RsnEntryInfo> rsnEntryInfoList = new List<RsnEntryInfo>();
            try
            {
                // サーバ接続チェック
                RsnUtil.CheckConnectServer(_rsnWebService);

                if (getType != RsnConsts.ENTRY_TYPE_USER
                    && getType != RsnConsts.ENTRY_TYPE_GROUP
                    && getType != RsnConsts.ENTRY_TYPE_BUILTIN_USER
                    && getType != (RsnConsts.ENTRY_TYPE_USER | RsnConsts.ENTRY_TYPE_GROUP)
                    && getType != (RsnConsts.ENTRY_TYPE_USER | RsnConsts.ENTRY_TYPE_BUILTIN_USER)
                    && getType != (RsnConsts.ENTRY_TYPE_GROUP | RsnConsts.ENTRY_TYPE_BUILTIN_USER)
                    && getType != (RsnConsts.ENTRY_TYPE_USER | RsnConsts.ENTRY_TYPE_GROUP | RsnConsts.ENTRY_TYPE_BUILTIN_USER))
                {
                    throw new RsnSystemException(RsnErrorKeyConsts.INPUT_ERROR, "the entry type you specified is invalid (please use RsnConsts#ENTRY_TYPE_XXX const.)");
                }

                // A null keyword is sent as an empty string, the same value GetEntryInfoList
                // always sends.
                if (keyword == null)
                {
                    // nullの場合は空文字をセット
                    keyword = "";
                }

                if (!string.IsNullOrEmpty(domainName))
                {
                    domainName = domainName.ToUpper();
                }

                string searchEntryType = RsnRestConsts.SEARCH_ENTRY_TYPE_ALL;
                if (getType == RsnConsts.ENTRY_TYPE_BUILTIN_USER)
                {
                    searchEntryType = RsnRestConsts.SEARCH_ENTRY_TYPE_BUILTINONLY;
                }
                else if (getType == RsnConsts.ENTRY_TYPE_USER
                        || getType == (RsnConsts.ENTRY_TYPE_USER | RsnConsts.ENTRY_TYPE_BUILTIN_USER))
                {
                    searchEntryType = RsnRestConsts.SEARCH_ENTRY_TYPE_USERONLY;
                }
                else if (getType == RsnConsts.ENTRY_TYPE_GROUP)
                {
                    searchEntryType = RsnRestConsts.SEARCH_ENTRY_TYPE_GROUPONLY;
                }
                else
                {
                    searchEntryType = RsnRestConsts.SEARCH_ENTRY_TYPE_ALL;
                }

                restsdk.resource.RsnRestUser userResource = _rsnWebService.ConnectRestResource<restsdk.resource.RsnRestUser>();
                // The type filter mapping is the same as in GetEntryInfoList; only the keyword
                // passed here differs.
                List<restsdk.model.Entry> entryList = userResource.GetEntryListInDomain(domainName, keyword, searchEntryType, startIndex, requestCount);
                if (entryList != null)
                {
                    foreach (restsdk.model.Entry entry in entryList)
                    {
                        // Conversion goes through RsnConvertUtil.GetRsnEntryInfo, whereas
                        // GetEntryInfoList copies the fields itself.
                        RsnEntryInfo rsnEntry = RsnConvertUtil.GetRsnEntryInfo(entry);

                        rsnEntryInfoList.Add(rsnEntry);
                    }

                }

            }
            catch (Exception ex)
            {
                RsnUtil.CheckCommonError(ex);
            }
            return rsnEntryInfoList;
        }

        /// <summary>
        /// 操作ログを出力します。
        /// </summary>
        /// <param name="operationNo">出力対象の操作番号</param>
        /// <param name="message">メッセージ</param>
        /// <param name="objectName">オブジェクト名</param>
        /// <param name="objectId">オブジェクトID</param>
        /// <exception cref="RsnSystemException">RsnSDKで起きたエラーを通知します。</exception>
        /// <exception cref="RsnApplicationException">Serverで起きたエラーを通知します。</exception>
        public void WriteErrorOperationLog(int operationNo, string message, string objectName, string objectId)
        {
            try
            {
                // サーバ接続チェック
                RsnUtil.CheckConnectServer(_rsnWebService);

                // 操作番号は4万以上を指定すること。
                if (operationNo < MIN_OPERATION_NO)
                {
                    // MIN_OPERATION_NO is the floor: 39999 is rejected and 40000 is the lowest
                    // accepted number.
                    throw new RsnSystemException(RsnErrorKeyConsts.INPUT_ERROR, "the operationNo you specified can not be used");
                }

                // The message must be non-empty; objectName and objectId are not checked and are
                // sent as given.
                if (string.IsNullOrEmpty(message))
                {
                    throw new RsnSystemException(RsnErrorKeyConsts.INPUT_ERROR, "the message you specified is null or empty");
                }

                // クライアント利用モジュール取得
                Assembly a = Assembly.GetCallingAssembly();

                string[] al = a.FullName.Split(',');
                if (al != null && al.Length >= 2)
                {
                    string ver = al[1];
                    ver = ver.Substring(ver.IndexOf("=") + 1);
                    string module = al[0] + "_" + ver;
                }

                _rsnWebService.WriteErrorOperationLog(operationNo, message, objectName, objectId);
            }
            catch (Exception ex)
            {
                RsnUtil.CheckCommonError(ex);
            }
        }

        /// <summary>
        /// 受信トレーにSmartNaviサーバより接続します。
        /// </summary>
        /// <param name="serverUrl">接続先のサーバURL</param>
        /// <returns>接続した受信トレーのインスタンス</returns>
        public RsnReceiveCabinet ConnectReceiveCabinet(string serverUrl)
        {
            try
            {
                // No account is supplied. The field is replaced just as in Connect, so later
                // instance calls use this client.
                _rsnWebService = new restsdk.resource.RsnRestClient(serverUrl, null);

                restsdk.model.Cabinet cabinet = _rsnWebService.ConnectToReceiveCabinet();

                restsdk.resource.RsnRestCabinet restCabinet = _rsnWebService.ConnectRestResource<restsdk.resource.RsnRestCabinet>();
                restCabinet.ConnectCabinet(cabinet);
                // Availability is set only after the receive cabinet has been connected, the
                // reverse order from Connect.
                _rsnWebService.rsnConnectServerAvailable = true;

                RsnReceiveCabinet receiveCabinet = new RsnReceiveCabinet(_rsnWebService, cabinet);
                return receiveCabinet;
            }
            catch (Exception ex)
            {
                // An exception whose message equals this exact string is replaced by a new
                // CABINET_NOT_FOUND exception, and the original is not attached. Every other
                // exception goes to CheckCommonError and is rethrown if that returns.
                if ("80040300".Equals(ex.Message))
                {
                    RsnSystemException e = new RsnSystemException("CABINET_NOT_FOUND", "キャビネットが見つかりません。");
                    throw e;
                }
                else
                {
                    RsnUtil.CheckCommonError(ex);
                    throw ex;
                }

                
            }

        }

        /// <summary>
        /// タイムスタンプ設定情報を取得する。
        /// </summary>
        /// <returns>タイムスタンプ設定情報</returns>
        public RsnTimeStamp GetTimeStampInfo()
        {
            // No try here: a missing connection or a failed request propagates to the caller as it
            // is.
            RsnUtil.CheckConnectServer(_rsnWebService);

            TimeStamp timestamp = _rsnWebService.GetTimeStampInfo();

             RsnTimeStamp rts = new RsnTimeStamp();
             // An unset nullable flag maps to false and an unset interval to 0. String fields,
             // passwords included, are copied as they are, null included.
             rts.timestampOn = timestamp.timestampOn == null ? false : timestamp.timestampOn.Value;
             rts.timestampVisible = timestamp.timestampVisible == null ? false : timestamp.timestampVisible.Value;
             rts.timestampUrl = timestamp.timestampUrl;
             rts.timestampLicenseFile = timestamp.timestampLicenseFile;
             rts.timestampPassword = timestamp.timestampPassword;
             rts.timestampProxyOn = timestamp.timestampProxyOn == null ? false : timestamp.timestampProxyOn.Value;
             rts.timestampProxyServer = timestamp.timestampProxyServer;
             rts.timestampProxyPort = timestamp.timestampProxyPort;
             rts.timestampProxyAuth = timestamp.timestampProxyAuth == null ? false : timestamp.timestampProxyAuth.Value;
             rts.timestampProxyAuthUser = timestamp.timestampProxyAuthUser;
             rts.timestampProxyAuthPassword = timestamp.timestampProxyAuthPassword;
             rts.timestampInterval = timestamp.timestampInterval == null ?  0 : timestamp.timestampInterval.Value;
             rts.timestampTotalTradePriceDisplayName = timestamp.timestampTotalTradePriceDisplayName;

            return rts;
        }
        /// <summary>
        /// タイムスタンプ設定情報を取得する。
        /// </summary>
        /// <returns>タイムスタンプ設定情報</returns>
        public static RsnTimeStamp GetTimeStampInfo(string serverUrl)
        {
            // Works without a session, but only for a URL that names this machine.
            if (string.IsNullOrEmpty(serverUrl))
            {
                throw new RsnSystemException(RsnErrorKeyConsts.INPUT_ERROR, "the url you specified is invalid [" + serverUrl + "]");
            }

            // Only this host's IPv4 addresses from DNS are collected; IPv6 addresses are ignored.
            string strHostName = System.Net.Dns.GetHostName();

            List<string> ipadds = new List<string>();

            System.Net.IPHostEntry ipEntry = System.Net.Dns.GetHostEntry(strHostName);
            foreach (System.Net.IPAddress ipAddr in ipEntry.AddressList)
            {
                if (ipAddr.AddressFamily == System.Net.Sockets.AddressFamily.InterNetwork)
                {
                    ipadds.Add(ipAddr.ToString());

                }
            }
            // A malformed URL makes the Uri constructor throw UriFormatException, which this
            // method does not catch.
            Uri srvuri = new Uri(serverUrl);
            string stradr = srvuri.Authority;

            if (!stradr.ToLower().StartsWith(strHostName.ToLower()) && !stradr.ToLower().StartsWith("localhost"))
            {
                bool isIp = false;
                foreach (string sip in ipadds)
                {
                    if (stradr.StartsWith(sip.ToString()))
                    {
                        isIp = true;
                        break;
                    }
                }
                if (!isIp)
                {
                    throw new RsnSystemException(RsnErrorKeyConsts.INPUT_ERROR, "the url you specified is invalid [" + serverUrl + "]");
                }
            }
            //SSL再接続対応↓↓↓↓↓
            ServicePointManager.ServerCertificateValidationCallback += delegate
                       (object sender, System.Security.Cryptography.X509Certificates.X509Certificate certificate,
                        System.Security.Cryptography.X509Certificates.X509Chain chain, System.Net.Security.SslPolicyErrors sslPolicyErrors)
                       {
                           return sslPolicyErrors == System.Net.Security.SslPolicyErrors.None;
                       };
            //SSL再接続対応↑↑↑↑↑
            TimeStamp timestamp = RsnRestClient.GetTimeStampInfo(serverUrl);

            RsnTimeStamp rts = new RsnTimeStamp();

            rts.timestampOn = timestamp.timestampOn == null ? false : timestamp.timestampOn.Value;
            rts.timestampVisible = timestamp.timestampVisible == null ? false : timestamp.timestampVisible.Value;
            rts.timestampUrl = timestamp.timestampUrl;
            rts.timestampLicenseFile = timestamp.timestampLicenseFile;
            rts.timestampPassword = timestamp.timestampPassword;
            rts.timestampProxyOn = timestamp.timestampProxyOn == null ? false : timestamp.timestampProxyOn.Value;
            rts.timestampProxyServer = timestamp.timestampProxyServer;
            rts.timestampProxyPort = timestamp.timestampProxyPort;
            rts.timestampProxyAuth = timestamp.timestampProxyAuth == null ? false : timestamp.timestampProxyAuth.Value;
            rts.timestampProxyAuthUser = timestamp.timestampProxyAuthUser;
            rts.timestampProxyAuthPassword = timestamp.timestampProxyAuthPassword;
            rts.timestampInterval = timestamp.timestampInterval == null ? 0 : timestamp.timestampInterval.Value;
            rts.timestampTotalTradePriceDisplayName = timestamp.timestampTotalTradePriceDisplayName;

            return rts;
        }

        /// <summary>
        /// Hands proxy credentials to the static RsnRestClient.ProxyAuthentication; being static,
        /// it is tied to no RsnSystem instance or connection.
        /// </summary>
        public static void ProxyAuthentication(string account, string password)
        {
            restsdk.resource.RsnRestClient.ProxyAuthentication(account, password);
        }

        /// <summary>
        /// Returns the mobile URL for a document id, sending only that id. Null is returned when
        /// the lookup fails and CheckCommonError returns without throwing.
        /// </summary>
        public string GetDocumentMobileUrl(string docId)
        {
            string url = null;
            try
            {
                // サーバ接続チェック
                RsnUtil.CheckConnectServer(_rsnWebService);

                restsdk.resource.RsnRestObject restObj = _rsnWebService.ConnectRestResource<restsdk.resource.RsnRestObject>();
                restsdk.model.Document doc = new restsdk.model.Document();
                doc.id = docId;
                url = restObj.GetObjectMobileUrl(doc);
            }
            catch (Exception ex)
            {
                RsnUtil.CheckCommonError(ex);
            }
            return url;
        }

        /// <summary>
        /// Returns the mobile URL for a folder id. Unlike the document version, errors are rethrown
        /// unchanged and never pass through CheckCommonError.
        /// </summary>
        public string GetFolderMobileUrl(string folId)
        {
            string url = null;
            try
            {
                // サーバ接続チェック
                RsnUtil.CheckConnectServer(_rsnWebService);

                restsdk.resource.RsnRestObject restObj = _rsnWebService.ConnectRestResource<restsdk.resource.RsnRestObject>();
                restsdk.model.Folder folder = new restsdk.model.Folder();
                folder.id = folId;
                url = restObj.GetObjectMobileUrl(folder);
            }
            catch (Exception)
            {
                throw;
            }
            return url;
        }

        /// <summary>
        /// Returns the mobile URL for the cabinet. The Cabinet model passed to GetObjectMobileUrl
        /// carries a fixed literal id and no cabinet lookup happens, and errors are rethrown
        /// unchanged.
        /// </summary>
        public string GetCabinetMobileUrl()
        {
            string url = null;
            try
            {
                // サーバ接続チェック
                RsnUtil.CheckConnectServer(_rsnWebService);

                restsdk.resource.RsnRestObject restObj = _rsnWebService.ConnectRestResource<restsdk.resource.RsnRestObject>();
                restsdk.model.Cabinet cab = new restsdk.model.Cabinet();
                cab.id = "dummyCabinetId";
                url = restObj.GetObjectMobileUrl(cab);
            }
            catch (Exception)
            {
                throw;
            }
            return url;
        }
    }
}
