using System;

namespace jp.co.ralvirix.ridoc.smartnavi
{
    /// <summary>
    /// RsnのException定義ファイル
    /// </summary>
    public class RsnSystemException : Exception
    {
        /// <summary>
        /// Key and message start as empty strings rather than null, so a constructor that sets
        /// neither still yields non-null values.
        /// </summary>
        private string _key = String.Empty;
        private string _message = String.Empty;
        private Exception _innerException;

        /// <summary>
        /// エラーキーを取得する。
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
        /// エラーの原因となるエラーメッセージを取得する。
        /// </summary>
        public override string Message
        {
            // This overrides Exception.Message with the stored text, so the base message is never
            // returned and a key-only exception reports an empty string.
            get
            {
                return _message;
            }
        }


        /// <summary>
        /// エラーキーを指定して例外を生成する。
        /// </summary>
        /// <param name="key"></param>
        internal RsnSystemException(string key)
        {
            _key = key;
        }

        /// <summary>
        /// エラーキーとエラーメッセージを指定して例外を生成する。
        /// </summary>
        /// <param name="key"></param>
        /// <param name="message"></param>
        internal RsnSystemException(string key, string message)
        {
            _key = key;
            _message = message;
        }

        /// <summary>
        /// 原因となった例外を指定して例外を生成する。
        /// </summary>
        /// <param name="cause"></param>
        internal RsnSystemException(Exception cause) : base(null, cause)
        {
            // A bare cause gets the generic unknown-error key so that callers can always branch on
            // Key.
            _key = RsnErrorKeyConsts.SYSTEM_UNKNOWN;
            _innerException = cause;
        }

        /// <summary>
        /// エラーキー、エラーメッセージ、原因となった例外を指定して例外を生成する。
        /// </summary>
        /// <param name="key"></param>
        /// <param name="message"></param>
        /// <param name="cause"></param>
        internal RsnSystemException(string key, string message, Exception cause) : base(null, cause)
        {
            _key = key;
            _message = message;
            _innerException = cause;
        }


        /// <summary>
        /// この例外の原因となった例外を取得する。
        /// </summary>
        public Exception InnerException
        {
            // This hides the base InnerException with its own field, which is only set by the
            // constructors that take a cause; they hand the same cause to the base property.
            get
            {
                return _innerException;
            }
        }
    }
}
