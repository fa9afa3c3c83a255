using System;

namespace jp.co.ralvirix.ridoc.smartnavi.restsdk.common
{
    /// <summary>
    /// .NET RsnSDK RestのException
    /// </summary>
    public class RsnRestSDKException : Exception
    {
        /// <summary>
        /// エラーコード
        /// <value>文字列</value>
        /// </summary>
        private string _key = string.Empty;

        /// <summary>
        /// エラーメッセージ
        /// <value>文字列</value>
        /// </summary>
        private string _message = string.Empty;

        /// <summary>
        /// 本来発生したException
        /// <value><c>Exception</c>インスタンス</value>
        /// </summary>
        private Exception _innerException;

        /// <summary>
        /// 引数のないメソッド
        /// </summary>
        internal RsnRestSDKException()
        {
            // With no arguments the key is ERROR_UNKNOWN and the message is left empty.
            _key = RsnRestMessages.ERROR_UNKNOWN;
        }

        /// <summary>
        /// キーをパラメータとして渡すメソッド。
        /// getMessage(String)を使って、メッセージを取得して、そのメッセージをExceptionに設定する。
        /// キーは使わない。
        /// </summary>
        /// <param name="key">エラーコード</param>
        internal RsnRestSDKException(string key)
        {
            _key = key;
            // The key is used to look up the message text, so the message follows whatever
            // RsnRestMessages returns for that key.
            _message = RsnRestMessages.getMessage(key);
        }

        /// <summary>
        /// キーとメッセージをパラメータとして渡すメソッド。
        /// </summary>
        /// <param name="key">エラーコード</param>
        /// <param name="message">エラーメッセージ</param>
        internal RsnRestSDKException(string key, string message)
        {
            _key = key;
            _message = message;
        }

        /// <summary>
        /// キーと発生したExceptionをパラメータとして渡すメソッド。
        /// getMessage(String)を使って、メッセージを取得して、そのメッセージをExceptionに設定する。
        /// </summary>
        /// <param name="key">エラーコード</param>
        /// <param name="cause">エラーメッセージ</param>
        internal RsnRestSDKException(string key, Exception cause) : base(null, cause)
        {
            this._key = key;
            // The cause's message is copied in, so a null cause throws a NullReferenceException
            // here.
            this._message = cause.Message;
            _innerException = cause;
        }

        /// <summary>
        /// キーとメッセージと発生したExceptionをパラメータとして渡すメソッド。
        /// </summary>
        /// <param name="key">エラーコード</param>
        /// <param name="message">エラーメッセージ</param>
        /// <param name="cause">本来発生したException</param>
        internal RsnRestSDKException(string key, string message, Exception cause) : base(null, cause)
        {
            _key = key;
            _message = message;
            _innerException = cause;
        }

        /// <summary>
        /// 発生したExceptionをパラメータとして渡すメソッド。
        /// 未定義なErrorKeyで、あ与えられたExceptionのMessageを使う。
        /// </summary>
        /// <param name="message">エラーメッセージ</param>
        internal RsnRestSDKException(Exception cause) : base(null, cause)
        {
            _key = RsnRestMessages.ERROR_UNKNOWN;
            // No key is given, so ERROR_UNKNOWN is used together with the cause's message; a null
            // cause throws here as well.
            _message = cause.Message;
            _innerException = cause;
        }


        /// <summary>
        /// エラーコードを外部に公開するプロバティ
        /// </summary>
        public string Key
        {
            get
            {
                return _key;
            }
            internal set
            {
                _key = value;
            }
        }

        /// <summary>
        /// エラーメッセージを外部に公開するプロバティ
        /// </summary>
        public override string Message
        {
            get
            {
                // Returns the stored text instead of base Exception.Message, so the message passed
                // to the base constructor is never used.
                return _message;
            }
        }

        /// <summary>
        /// 私用したExceptionを公開するプロバティ
        /// </summary>
        public Exception InnerException
        {
            get
            {
                // This hides Exception.InnerException, which is given the same cause, so code
                // that reads the exception through an Exception reference gets it as well.
                return _innerException;
            }
        }
    }
}
