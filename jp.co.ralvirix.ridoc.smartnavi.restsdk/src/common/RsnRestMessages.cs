/*
 * Builds and serves the SDK's message texts. init fills the static _mapMessage dictionary once,
 * mapping each key constant to a template. Most templates carry a {0} slot for a parameter name, a
 * value or an HTTP status code. Both getMessage overloads read that dictionary and fall back to
 * the key itself when no template exists, so ERROR_UNKNOWN ("SYSTEM_UNKNOWN") and SERVER_STOP come
 * back unchanged. init must run before any getMessage call: while _mapMessage is still null,
 * ContainsKey throws a NullReferenceException. Callers pass the key constants both as the
 * exception code and as the lookup key for the readable text.
 */
using System;
using System.Collections.Generic;

namespace jp.co.ralvirix.ridoc.smartnavi.restsdk.common {
    /// <summary>
    /// メッセージ変換クラス。<br>
    /// </summary>
    internal class RsnRestMessages {

        /// <summary>
        /// メッセージ一覧の初期化
        /// </summary>
        internal void init() {
            // Serializes init calls that go through the same instance, so two threads using one
            // object cannot both start filling the dictionary.
            lock (this.syncRoot) {
                // Makes init idempotent: once the dictionary exists, later calls return at once
                // and do not re-add keys.
                if (_mapMessage == null) {
                    // Every key is added with Add, which throws ArgumentException on a duplicate.
                    // A new constant must not repeat an existing key string.
                    _mapMessage = new Dictionary<string, string>();
                    _mapMessage.Add(ERROR_LOG_INIT, "ログ構成の初期化に失敗しました。({0})");
                    // Used by the resource classes with the offending parameter name as {0}. For
                    // example, getMessage(ERROR_BAD_PARAMETER, "target") yields this text ending
                    // in "(target)".
                    _mapMessage.Add(ERROR_BAD_PARAMETER, "ﾊﾟﾗﾒｰﾀが正しくありません。({0})");
                    // This and the following HTTP templates expect the status code as {0}. For
                    // example, passing 404 to ERROR_HTTP_404's template ends the text with
                    // "=404)".
                    _mapMessage.Add(ERROR_HTTP, "システムエラーが発生しました。(HTTPステータスコード={0})");
                    _mapMessage.Add(ERROR_HTTP_1XX, "リクエストは受け取られた。処理は継続されます。(HTTPステータスコード={0})");
                    _mapMessage.Add(ERROR_HTTP_3XX, "リクエストを完了させるために、追加的な処理が必要です。(HTTPステータスコード={0})");
                    _mapMessage.Add(ERROR_HTTP_400, "リクエストが不正です。(HTTPステータスコード={0})");
                    _mapMessage.Add(ERROR_HTTP_401, "認証が必要です。(HTTPステータスコード={0})");
                    _mapMessage.Add(ERROR_HTTP_403, "リソースにアクセスすることを拒否されました。(HTTPステータスコード={0})");
                    _mapMessage.Add(ERROR_HTTP_404, "リソースが見つかりませんでした。(HTTPステータスコード={0})");
                    _mapMessage.Add(ERROR_HTTP_405, "許可されていないメソッドを使用しようとしました。(HTTPステータスコード={0})");
                    _mapMessage.Add(ERROR_HTTP_406, "受理できません。(HTTPステータスコード={0})");
                    _mapMessage.Add(ERROR_HTTP_407, "プロキシ認証が必要です。(HTTPステータスコード={0})");
                    _mapMessage.Add(ERROR_HTTP_408, "リクエストタイムアウトです。(HTTPステータスコード={0})");
                    _mapMessage.Add(ERROR_HTTP_413, "リクエストエンティティが大きすぎます。(HTTPステータスコード={0})");
                    _mapMessage.Add(ERROR_HTTP_414, "リクエストURIが大きすぎます。(HTTPステータスコード={0})");
                    _mapMessage.Add(ERROR_HTTP_415, "サポートしていないメディアタイプです。(HTTPステータスコード={0})");
                    _mapMessage.Add(ERROR_HTTP_500, "サーバ内部エラーです。(HTTPステータスコード={0})");
                    _mapMessage.Add(ERROR_HTTP_501, "実装されていないメソッドを使用していました。(HTTPステータスコード={0})");
                    _mapMessage.Add(ERROR_HTTP_502, "不正なゲートウェイです。(HTTPステータスコード={0})");
                    _mapMessage.Add(ERROR_HTTP_503, "サービス利用不可です。(HTTPステータスコード={0})");
                    _mapMessage.Add(ERROR_HTTP_504, "ゲートウェイタイムアウトです。(HTTPステータスコード={0})");
                    // Has no {0} slot. The generic getMessage overload still works with it,
                    // because String.Format ignores an argument that no placeholder uses.
                    _mapMessage.Add(AUTHENTICATION_FAULT, "認証失敗しました。");

                    //info
                    _mapMessage.Add(INFO_SERVERURL, "指定のServer URL: {0}");
                    // Like INFO_SERVERURL, formats a caller-supplied path or URL into {0} for
                    // informational output.
                    _mapMessage.Add(INFO_LOGCONFIGFILE, "指定のLog Config File: {0}");
                    // Another template with no placeholder, so either getMessage overload returns
                    // it verbatim.
                    _mapMessage.Add(INFO_NOTFOUNDUSERCABINET, "ユーザキャビネットにアクセス権がないか、ユーザキャビネットが見つかりません。");
                }
            }
        }

        /// <summary>
        /// メッセージ取得
        /// </summary>
        /// <param name="key">存在しないキーの場合、キー名。</param>
        /// <returns>メッセージ</returns>
        internal static string getMessage(string key) {
            // A null key makes ContainsKey throw ArgumentNullException. For any other key the
            // result is never null: it is either the template or the key.
            if (_mapMessage.ContainsKey(key)) {
                return _mapMessage[key];
            } else {
                // An unknown key is returned as-is, so a missing template shows up as the raw key
                // text instead of failing.
                return key;
            }
        }

        /// <summary>
        /// メッセージを取得
        /// {0}にparamを代入して返却する
        /// </summary>
        /// <param name="key">存在しないキーの場合、キー名。</param>
        /// <param name="param"></param>
        /// <returns>メッセージ</returns>
        internal static string getMessage<T>(string key, T param) {
            // Same lookup and fallback rule as the non-generic overload. The param argument is
            // discarded when the key has no template.
            if (_mapMessage.ContainsKey(key)) {
                // The template may contain only {0}. A {1} or higher index would make
                // String.Format throw FormatException, because only one argument is supplied.
                string tmpMsg = _mapMessage[key];

                //メッセージ中の{0}にparamを代入して返却
                return String.Format(tmpMsg, param);
            } else {
                // Returns the bare key, with param dropped, for example "SYSTEM_UNKNOWN" for
                // ERROR_UNKNOWN.
                return key;
            }
        }

        /// <summary>
        /// ロック用のオブジェクト
        /// </summary>
        private readonly object syncRoot = new object();

        /// <summary>
        /// 未知のエラー
        /// </summary>
        internal static readonly string ERROR_LOG_INIT = "error.log.init";

        /// <summary>
        /// 入力パラメータエラー
        /// </summary>
        internal static readonly string ERROR_BAD_PARAMETER = "INPUT_ERROR";

        /// <summary>
        /// 未知のエラー
        /// </summary>
        internal static readonly string ERROR_UNKNOWN = "SYSTEM_UNKNOWN";

        /// <summary>
        /// 認証失敗
        /// </summary>
        internal static readonly string AUTHENTICATION_FAULT = "AUTHENTICATION_FAULT";

        /// <summary>
        /// HTTP ユーザーアクセス(使用しない。)
        /// </summary>
        internal static readonly string ERROR_HTTP = "error.http";

        /// <summary>
        /// HTTP 100 処理を継続する(使用しない。)
        /// </summary>
        internal static readonly string ERROR_HTTP_1XX = "error.http.1xx";

        /// <summary>
        /// HTTP 300 リダイレクト(使用しない。)
        /// </summary>
        internal static readonly string ERROR_HTTP_3XX = "error.http.3xx";

        /// <summary>
        /// HTTP 400 形式が不正(使用しない。)
        /// </summary>
        internal static readonly string ERROR_HTTP_400 = "error.http.400";

        /// <summary>
        /// HTTP 401 認証が必要(使用しない。)
        /// </summary>
        internal static readonly string ERROR_HTTP_401 = "error.http.401";

        /// <summary>
        /// HTTP 403 アクセス禁止(使用しない。)
        /// </summary>
        internal static readonly string ERROR_HTTP_403 = "error.http.403";

        /// <summary>
        /// HTTP 404 見つからない(使用しない。)
        /// </summary>
        internal static readonly string ERROR_HTTP_404 = "error.http.404";

        /// <summary>
        /// HTTP 405 なし(使用しない。)
        /// </summary>
        internal static readonly string ERROR_HTTP_405 = "error.http.405";

        /// <summary>
        /// HTTP 406 受理不可(使用しない。)
        /// </summary>
        internal static readonly string ERROR_HTTP_406 = "error.http.406";

        /// <summary>
        /// HTTP 407 認証が必要(使用しない。)
        /// </summary>
        internal static readonly string ERROR_HTTP_407 = "error.http.407";

        /// <summary>
        /// HTTP 408 時間切れ(使用しない。)
        /// </summary>
        internal static readonly string ERROR_HTTP_408 = "error.http.408";

        /// <summary>
        /// HTTP 413 要求ｴﾝﾃｨﾃｨが大きすぎる(使用しない。)
        /// </summary>
        internal static readonly string ERROR_HTTP_413 = "error.http.413";

        /// <summary>
        /// HTTP 414 要求URIが長すぎる(使用しない。)
        /// </summary>
        internal static readonly string ERROR_HTTP_414 = "error.http.414";

        /// <summary>
        /// HTTP 415 未対応の媒体(使用しない。)
        /// </summary>
        internal static readonly string ERROR_HTTP_415 = "error.http.415";

        /// <summary>
        /// HTTP 500 内部ｴﾗｰ(使用しない。)
        /// </summary>
        internal static readonly string ERROR_HTTP_500 = "error.http.500";

        /// <summary>
        /// HTTP 501 実装していません(使用しない。)
        /// </summary>
        internal static readonly string ERROR_HTTP_501 = "error.http.501";

        /// <summary>
        /// HTTP 502 不正な仲介(使用しない。)
        /// </summary>
        internal static readonly string ERROR_HTTP_502 = "error.http.502";

        /// <summary>
        /// HTTP 503 利用できません(使用しない。)
        /// </summary>
        internal static readonly string ERROR_HTTP_503 = "error.http.503";

        /// <summary>
        /// HTTP 504 仲介のタイムアウト(使用しない。)
        /// </summary>
        internal static readonly string ERROR_HTTP_504 = "error.http.504";

        /// <summary>
        /// サーバ停止
        /// </summary>
        internal static readonly string SERVER_STOP = "SERVER_STOP";

        /// <summary>
        /// 指定したServer URL
        /// </summary>
        internal static readonly string INFO_SERVERURL = "info.server.url";

        /// <summary>
        /// 指定したLog Config File
        /// </summary>
        internal static readonly string INFO_LOGCONFIGFILE = "info.log.configfile";

        /// <summary>
        /// ユーザキャビネットにアクセス権がないか、ユーザキャビネットが見つからない。
        /// </summary>
        internal static readonly string INFO_NOTFOUNDUSERCABINET = "info.notfound.usercabinet";




        /// <summary>
        /// 文字列リソース。
        /// </summary>
        internal static Dictionary<string, string> _mapMessage = null;
    }
}
