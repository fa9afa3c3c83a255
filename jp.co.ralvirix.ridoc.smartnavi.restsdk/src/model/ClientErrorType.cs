namespace jp.co.ralvirix.ridoc.smartnavi.restsdk.model {
    /// <summary>
    /// クライアント側のエラーが発生した際のエラー内容を列挙したタイプの値です。
    /// </summary>
    public enum ClientErrorType {
        /// <summary> パス文字数超過エラー </summary>
        PATH_ERROR,

        /// <summary> ファイル存在エラー </summary>
        NO_EXIST_FILE_ERROR,

        /// <summary> ファイルアクセスエラー </summary>
        FILE_ACCESS_ERROR,

        /// <summary> 通信エラー </summary>
        COMMUNICATION_ERROR,

        /// <summary> JSON形式エラー </summary>
        JSON_FORMAT_ERROR,

        /// <summary> JSON規定外エラー </summary>
        JSON_MISMATCH_ERROR,
    }
}
