namespace jp.co.ralvirix.ridoc.smartnavi.restsdk.common
{
    /// <summary>
    /// RestSDKクラスで使用する定数クラス。
    /// RestSDKクラスで使用する定数情報をまとめたクラス。主にキャビネット関連情報を定義。
    /// </summary>
    /// <since>2.0.4.0</since>
    public class RsnRestConsts
    {
        /// <summary>
        /// オブジェクト種別定義：文書オブジェクト
        /// </summary>
        /// <since>2.0.4.0</since>
        public static readonly string OBJECT_TYPE_DOCUMENT = "document";

        /// <summary>
        /// オブジェクト種別定義：フォルダオブジェクト
        /// </summary>
        /// <since>2.0.4.0</since>
        public static readonly string OBJECT_TYPE_FOLDER = "folder";

        /// <summary>
        /// オブジェクト種別定義：図書オブジェクト
        /// </summary>
        /// <since>2.0.4.0</since>
        public static readonly string OBJECT_TYPE_CABINET = "cabinet";

        /// <summary>
        /// オブジェクト種別定義：ショートカットオブジェクト
        /// </summary>
        /// <since>2.0.4.0</since>
        public static readonly string OBJECT_TYPE_SHORTCUT = "shortcut";

        /// <summary>
        /// プロパティ種別定義：文字列タイプ
        /// </summary>
        /// <since>2.1.0.0</since>
        public static readonly int PROPERTY_TYPE_STRING = 64;
        /// <summary>
        /// プロパティ種別定義：整数タイプ
        /// </summary>
        /// <since>2.1.0.0</since>
        public static readonly int PROPERTY_TYPE_INTEGER = 32;
        /// <summary>
        /// プロパティ種別定義：日付タイプ
        /// </summary>
        /// <since>2.1.0.0</since>
        public static readonly int PROPERTY_TYPE_DATE = 4;
        /// <summary>
        /// プロパティ種別定義：真偽型
        /// </summary>
        /// <since>2.1.0.0</since>
        public static readonly int PROPERTY_TYPE_BOOLEAN = 2;
        /// <summary>
        /// プロパティ種別定義：バイナリ型
        /// </summary>
        /// <since>2.1.0.0</since>
        public static readonly int PROPERTY_TYPE_BINARY = 1;
        /// <summary>
        /// プロパティ種別定義：自動採番
        /// </summary>
        /// <since>2.2.0.0</since>
        public static readonly int PROPERTY_TYPE_NUMBERING = 32768;

        /// <summary>
        /// プロパティ種別定義：その他
        /// </summary>
        /// <since>2.2.0.0</since>
        internal static readonly string NO_DATA = "NO_DATA";
        /// <summary>
        /// プロパティ種別定義：その他
        /// </summary>
        /// <since>2.2.0.0</since>
        public static readonly int PROPERTY_TYPE_NA = 0;

        /// <summary>
        /// RetrieveInfoの種別定義：フォルダ一覧
        /// </summary>
        /// <since>2.0.4.0</since>
        public static readonly string LIST_TYPE_FOLDER = "folderList";

        /// <summary>
        /// RetrieveInfoの種別定義：文書一覧
        /// </summary>
        /// <since>2.0.4.0</since>
        public static readonly string LIST_TYPE_DOCUMENT = "documentList";

        /// <summary>
        /// RetrieveInfoの種別定義：ショートカット一覧
        /// </summary>
        /// <since>2.0.4.0</since>
        public static readonly string LIST_TYPE_SHORTCUT = "shortcutList";

        /// <summary>
        /// バージョンアップポリシー決定方法定義：ドキュメント情報に設定されたバージョンアップ方法により自動的に決定する
        /// 0.8.8以降で使用
        /// </summary>
        /// <since>2.2.0.0</since>
        public static readonly int VERSIONUP_POLICY_DESIGNATION = 1;
        /// <summary>
        /// バージョンアップポリシー決定方法定義：強制的にバージョンを1.0加算する
        /// 0.8.8以降で使用
        /// </summary>
        /// <since>2.2.0.0</since>
        public static readonly int VERSIONUP_POLICY_1UP = 2;
        /// <summary>
        /// バージョンアップポリシー決定方法定義：強制的にバージョンを0.1加算する
        /// 0.8.8以降で使用
        /// </summary>
        /// <since>2.2.0.0</since>
        public static readonly int VERSIONUP_POLICY_01UP = 3;
        /// <summary>
        /// バージョンアップポリシー決定方法定義：バージョンアップは行わない
        /// 0.8.8以降で使用
        /// </summary>
        /// <since>2.2.0.0</since>
        public static readonly int VERSIONUP_POLICY_NON = 4;

        /// <summary>
        /// 簡易検索モード
        /// 0.8.8以降で使用
        /// </summary>
        /// <since>2.2.0.0</since>
        public static readonly int SIMPLE_SEARCH = 0;
        /// <summary>
        /// 詳細検索モード
        /// 0.8.8以降で使用
        /// </summary>
        /// <since>2.2.0.0</since>
        public static readonly int CONDITIONAL_SEARCH = 1;

        /// <summary>
        /// 詳細検索時の検索方法を示す定数
        /// 全てのキーワードを含むドキュメント（AND）
        /// </summary>
        /// <since>2.2.0.0</since>
        public static readonly int MATCHPATTERN_AND = 0;
        /// <summary>
        /// 詳細検索時の検索方法を示す定数
        /// いずれかのキーワードを含むドキュメント（OR）
        /// </summary>
        /// <since>2.2.0.0</since>
        public static readonly int MATCHPATTERN_OR = 1;
        /// <summary>
        /// 詳細検索時の検索方法を示す定数
        /// 全てのキーワードを含まないドキュメント（NOT）
        /// </summary>
        /// <since>2.2.0.0</since>
        public static readonly int MATCHPATTERN_NOT = 2;
        /// <summary>
        /// 詳細検索時の検索方法を示す定数
        /// 半角全角のみ使用可能
        /// プロパティの値が全て含まれているドキュメント
        /// </summary>
        /// <since>2.2.0.0</since>
        public static readonly int MATCHPATTERN_ALL = 3;
        /// <summary>
        /// 詳細検索時の検索方法を示す定数
        /// 半角全角のみ使用可能
        /// プロパティの値が完全一致するドキュメント
        /// </summary>
        /// <since>2.2.0.0</since>
        public static readonly int MATCHPATTERN_EQUAL = 4;
        /// <summary>
        /// 詳細検索時の検索方法を示す定数
        /// 半角全角のみ使用可能
        /// 全文検索時、プロパティを持たない
        /// </summary>
        /// <since>2.2.0.0</since>
        public static readonly int MATCHPATTERN_NOTSETVALUE = 5;
        /// <summary>
        /// 詳細検索時の検索方法を示す定数
        /// プロパティの値がいずれか含まれているドキュメント
        /// </summary>
        /// <since>2.2.2.0</since>
        public static readonly int MATCHPATTERN_EQUAL_OR = 13;

        /// <summary>
        /// 詳細検索時のアクセス権付きで検索時のエントリ種別を示す定数
        /// ユーザーグループのみ検索対象
        /// </summary>
        /// <since>2.2.2.0</since>
        public static readonly string SEARCH_ENTRY_TYPE_GROUPONLY = "isGroup";
        /// <summary>
        /// 詳細検索時のアクセス権付きで検索時のエントリ種別を示す定数
        /// ユーザーのみ検索対象
        /// </summary>
        /// <since>2.2.2.0</since>
        public static readonly string SEARCH_ENTRY_TYPE_USERONLY = "isUser";
        /// <summary>
        /// 詳細検索時のアクセス権付きで検索時のエントリ種別を示す定数
        /// ビルトイングループのみ検索対象
        /// </summary>
        /// <since>2.2.2.0</since>
        public static readonly string SEARCH_ENTRY_TYPE_BUILTINONLY = "isBuiltinOnly";
        /// <summary>
        /// 詳細検索時のアクセス権付きで検索時のエントリ種別を示す定数
        /// 全エントリ種別検索対象
        /// </summary>
        /// <since>2.2.2.0</since>
        public static readonly string SEARCH_ENTRY_TYPE_ALL = "";
    }

}
