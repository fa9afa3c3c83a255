using System;
using System.Collections.Generic;
using jp.co.ralvirix.ridoc.smartnavi.restsdk.model;

namespace jp.co.ralvirix.ridoc.smartnavi.restsdk.model
{
    /// <summary>
    /// ドキュメントのクラス。
    /// RestSDKでやり取りする、ドキュメント情報を格納するクラス。
    /// </summary>
    /// <since>2.1.0.0</since>
    public class Document : Children
    {
        /// <summary>
        /// 作業フロー状態。
        /// 「（未設定）」を表します。
        /// </summary>
        public static readonly int WORKFLOW_STATUS_NONE = 1;

        /// <summary>
        /// 作業フロー状態。
        /// 「審査中」を表します。
        /// </summary>
        public static readonly int WORKFLOW_STATUS_REVIEWING = 2;

        /// <summary>
        /// 作業フロー状態。
        /// 「承認済み」を表します。
        /// </summary>
        public static readonly int WORKFLOW_STATUS_APPROVED = 3;

        /// <summary>
        /// 作業フロー状態。
        /// 「修正中」を表します。
        /// </summary>
        public static readonly int WORKFLOW_STATUS_REVISED = 4;

        /// <summary>
        /// 作業フロー状態。
        /// 「差し戻し」を表します。
        /// </summary>
        public static readonly int WORKFLOW_STATUS_WITHDRAWN = 5;

        /// <summary>
        /// 作業フロー状態。
        /// 「取り戻し」を表します。
        /// </summary>
        public static readonly int WORKFLOW_STATUS_PASSBACK = 6;

        /// <summary>
        /// ドキュメント状態。
        /// 「作成処理中」を表します。
        /// </summary>
        public static readonly int DOCUMENT_STATUS_PROCESS_OF_CREATION = 1;

        /// <summary>
        /// ドキュメント状態。
        /// 「完了」を表します。
        /// </summary>
        public static readonly int DOCUMENT_STATUS_COMPLETE = 2;

        /// <summary>
        /// バージョンアップ方法。
        /// 「任意バージョンアップ」を表します。
        /// </summary>
        public static readonly int CLOSE_OPTION_VERSION_UP = 1;

        /// <summary>
        /// バージョンアップ方法。
        /// 「メジャーバージョンアップ」を表します。
        /// </summary>
        public static readonly int CLOSE_OPTION_VERSION_UP_MAJOR = 11;

        /// <summary>
        /// バージョンアップ方法。
        /// 「マイナーバージョンアップ」を表します。
        /// </summary>
        public static readonly int CLOSE_OPTION_VERSION_UP_MINOR = 12;

        /// <summary>
        /// バージョンアップ方法。
        /// 「文書上書き（バージョンアップなし）」を表します。
        /// </summary>
        public static readonly int CLOSE_OPTION_OVERWRITE = 2;

        /// <summary>
        /// バージョンアップ方法。
        /// 「更新キャンセル」を表します。
        /// </summary>
        public static readonly int CLOSE_OPTION_UPDATE_CANCEL = 3;

        /// <summary>
        /// グリーンPDF変換のオプションユーザー情報。
        /// 「PDFファイル変換」を表します。
        /// </summary>
        public static readonly int OPTION_PDF = 4;

        /// <summary>
        /// グリーンPDF変換のオプションユーザー情報。
        /// 「全文検索索引」を表します。
        /// </summary>
        public static readonly int OPTION_FULLTEXT = 8;

        /// <summary>
        /// 同時取得オプションユーザー情報。
        /// 「サムネイルデータ」を表します。
        /// </summary>
        public static readonly int OPTION_THUMBNAIL = 2;

        /// <summary>
        /// 同時取得オプションユーザー情報。
        /// 「オリジナルデータ」を表します。
        /// </summary>
        public static readonly int OPTION_FILE_DATA = 1;

        /// <summary>
        /// アクセス回数を示すキー。
        /// </summary>
        public static readonly string ACCESS_COUNT = "accessCount";

        /// <summary>
        /// 自動連番採番を行うかどうかを示すキー。
        /// </summary>
        public static readonly string AUTO_NUMBER = "autoNumber";

        /// <summary>
        /// 作成日時を示すキー。
        /// </summary>
        public static readonly string CREATE_DATE = "createDate";

        /// <summary>
        /// 作成者を示すキー。
        /// </summary>
        public static readonly string CREATOR = "creator";

        /// <summary>
        /// 拡張子を示すキー。
        /// </summary>
        public static readonly string EXTENSION = "extension";

        /// <summary>
        /// 登録日時を示すキー。
        /// </summary>
        public static readonly string ENTRY_DATE = "entryDate";

        /// <summary>
        /// ID（UUID）を示すキー。
        /// </summary>
        public static readonly string ID = "id";

        /// <summary>
        /// 最終アクセス日を示すキー。
        /// </summary>
        public static readonly string LAST_ACCESS_DATE = "lastAccessDate";

        /// <summary>
        /// 最終更新日時を示すキー。
        /// </summary>
        public static readonly string LAST_UPDATE_DATE = "lastUpdateDate";

        /// <summary>
        /// メモを示すキー。
        /// </summary>
        public static readonly string MEMO = "memo";

        /// <summary>
        /// 名前を示すキー。
        /// </summary>
        public static readonly string NAME = "name";

        /// <summary>
        /// 自動連番採番を示すキー。
        /// </summary>
        public static readonly string NUMBER = "number";

        /// <summary>
        /// オブジェクト種別を示すキー。
        /// </summary>
        public static readonly string OBJECT_TYPE = "objectType";

        /// <summary>
        /// 親のIDを示すキー。
        /// </summary>
        public static readonly string PARENT_ID = "parentId";

        /// <summary>
        /// 文書保存期限を示すキー。
        /// </summary>
        public static readonly string RETENTION_DATE = "retentionDate";

        /// <summary>
        /// ページ数を示すキー。
        /// </summary>
        public static readonly string SECTION_COUNT = "sectionCount";

        /// <summary>
        /// サイズを示すキー。
        /// </summary>
        public static readonly string SIZE = "size";

        /// <summary>
        /// ステータス（「作成中」「完了」）を示すキー。
        /// </summary>
        public static readonly string STATUS = "status";

        /// <summary>
        /// 文書種別のIDを示すキー。
        /// </summary>
        public static readonly string DOCUMENT_TYPE_ID = "documentTypeId";

        /// <summary>
        /// バージョンを示すキー。
        /// </summary>
        public static readonly string VERSION = "version";

        /// <summary>
        /// バージョンコメントを示すキー。
        /// </summary>
        public static readonly string VERSION_COMMENT = "versionComment";

        /// <summary>
        /// ドキュメント申請者(登録者)情報を示すキー。
        /// </summary>
        public static readonly string APPLICANT = "applicant";

        /// <summary>
        /// ドキュメントの承認済み者情報を示すキー。
        /// </summary>
        public static readonly string APPROVER = "approver";

        /// <summary>
        /// ドキュメントの承認待ち者情報を示すキー。
        /// </summary>
        public static readonly string WAITING_APPROVER = "waitingApprover";

        /// <summary>
        /// ドキュメントのワークフローステータスを示すキー。
        /// </summary>
        public static readonly string WORKFLOW_STATUS = "workFlowStatus";

        /// <summary>
        /// ユーザー情報を示すキー。
        /// </summary>
        public static readonly string USER_STRING = "userString";

        /// <summary>
        /// ユーザー情報を示すキー。
        /// </summary>
        public static readonly string USER_INTEGER = "userInteger";

        /// <summary>
        /// ユーザー情報を示すキー。
        /// </summary>
        public static readonly string USER_MEMO = "userMemo";

        /// <summary>
        /// ユーザー情報を示すキー。
        /// </summary>
        public static readonly string USER_DATE = "userDate";

        /// <summary>
        /// コンストラクタ
        /// </summary>
        /// <since>2.1.0.0</since>
        public Document()
        {
            // The type marker is fixed here, so every Document, including one built by a JSON
            // deserializer through this parameterless constructor, starts as a document object.
            // Code that switches on the type of an ObjectBase relies on it being set before any
            // property is read.
            type = ObjectBase.TYPE_DOCUMENT;
        }

        /// <summary>
        /// パスIDリストを取得・設定します。
        /// </summary>
        /// <since>2.1.0.0</since>
        public List<string> pathIds
        {
            // Holds the ids of the containers from the top of the hierarchy down to this document.
            // pathNames is meant to run in step with it, entry for entry, but nothing here
            // enforces equal lengths or ordering.
            get;
            set;
        }

        /// <summary>
        /// パスの名称リストを取得・設定します。
        /// </summary>
        /// <since>2.1.0.0</since>
        public List<string> pathNames
        {
            // Display names for the path, read alongside pathIds. Either list may be null when the
            // server omits it, so callers should check both before indexing.
            get;
            set;
        }

        /// <summary>
        /// バージョン文字列を取得・設定します。
        /// </summary>
        /// <since>2.1.0.0</since>
        public string version
        {
            // The version is kept as a string, for example "1.0" or "1.1", so no arithmetic is
            // done on it here. Version increments are decided by the server according to the close
            // option or the version-up policy that was sent.
            get;
            set;
        }

        /// <summary>
        /// 版情報を取得・設定します。
        /// </summary>
        /// <since>2.1.0.0</since>
        public string versionMemo
        {
            get;
            set;
        }

        /// <summary>
        /// 廃棄文書フラグを取得・設定します。
        /// </summary>
        /// <since>2.1.0.0</since>
        public bool trashDoc
        {
            // As a plain bool this is false whenever the server omits the field, so an absent
            // value cannot be told apart from a document that is not discarded.
            get;
            set;
        }

        /// <summary>
        /// 最終アクセス日を取得・設定します。
        /// </summary>
        /// <since>2.1.0.0</since>
        public DateTime? lastAccessDate
        {
            // Nullable, so null means the server sent no date, not that the document has never
            // been accessed.
            get;
            set;
        }

        /// <summary>
        /// アクセス回数を取得・設定します。
        /// </summary>
        /// <since>2.1.0.0</since>
        public int? accessCount
        {
            // Nullable so that a missing count stays null instead of turning into zero. Zero is a
            // real count.
            get;
            set;
        }

        /// <summary>
        /// ユーザー文字列1
        /// </summary>
        /// <since>2.1.0.0</since>
        public string userString1
        {
            // userString1 to userString20, userInteger1 to userInteger10, userMemo1 to userMemo5
            // and userDate1 to userDate5 are fixed numbered slots. They go with the key prefixes
            // USER_STRING, USER_INTEGER, USER_MEMO and USER_DATE, so adding a slot means adding a
            // property with the next number.
            get;
            set;
        }

        /// <summary>
        /// ユーザー文字列2
        /// </summary>
        /// <since>2.1.0.0</since>
        public string userString2
        {
            get;
            set;
        }

        /// <summary>
        /// ユーザー文字列3
        /// </summary>
        /// <since>2.1.0.0</since>
        public string userString3
        {
            get;
            set;
        }

        /// <summary>
        /// ユーザー文字列4
        /// </summary>
        /// <since>2.1.0.0</since>
        public string userString4
        {
            get;
            set;
        }

        /// <summary>
        /// ユーザー文字列5
        /// </summary>
        /// <since>2.1.0.0</since>
        public string userString5
        {
            get;
            set;
        }

        /// <summary>
        /// ユーザー文字列6
        /// </summary>
        /// <since>2.1.0.0</since>
        public string userString6
        {
            get;
            set;
        }

        /// <summary>
        /// ユーザー文字列7
        /// </summary>
        /// <since>2.1.0.0</since>
        public string userString7
        {
            get;
            set;
        }

        /// <summary>
        /// ユーザー文字列8
        /// </summary>
        /// <since>2.1.0.0</since>
        public string userString8
        {
            get;
            set;
        }

        /// <summary>
        /// ユーザー文字列9
        /// </summary>
        /// <since>2.1.0.0</since>
        public string userString9
        {
            get;
            set;
        }

        /// <summary>
        /// ユーザー文字列10
        /// </summary>
        /// <since>2.1.0.0</since>
        public string userString10
        {
            get;
            set;
        }

        /// <summary>
        /// ユーザー文字列11
        /// </summary>
        /// <since>2.1.0.0</since>
        public string userString11
        {
            get;
            set;
        }

        /// <summary>
        /// ユーザー文字列12
        /// </summary>
        /// <since>2.1.0.0</since>
        public string userString12
        {
            get;
            set;
        }

        /// <summary>
        /// ユーザー文字列13
        /// </summary>
        /// <since>2.1.0.0</since>
        public string userString13
        {
            get;
            set;
        }

        /// <summary>
        /// ユーザー文字列14
        /// </summary>
        /// <since>2.1.0.0</since>
        public string userString14
        {
            get;
            set;
        }

        /// <summary>
        /// ユーザー文字列15
        /// </summary>
        /// <since>2.1.0.0</since>
        public string userString15
        {
            get;
            set;
        }

        /// <summary>
        /// ユーザー文字列16
        /// </summary>
        /// <since>2.1.0.0</since>
        public string userString16
        {
            get;
            set;
        }

        /// <summary>
        /// ユーザー文字列17
        /// </summary>
        /// <since>2.1.0.0</since>
        public string userString17
        {
            get;
            set;
        }

        /// <summary>
        /// ユーザー文字列18
        /// </summary>
        /// <since>2.1.0.0</since>
        public string userString18
        {
            get;
            set;
        }

        /// <summary>
        /// ユーザー文字列19
        /// </summary>
        /// <since>2.1.0.0</since>
        public string userString19
        {
            get;
            set;
        }

        /// <summary>
        /// ユーザー文字列20
        /// </summary>
        /// <since>2.1.0.0</since>
        public string userString20
        {
            get;
            set;
        }

        /// <summary>
        /// ユーザー数値1
        /// </summary>
        /// <since>2.1.0.0</since>
        public int? userInteger1
        {
            // The user numbers are nullable ints, so a slot left unset stays null instead of
            // becoming 0. Values outside the range of int cannot be held.
            get;
            set;
        }

        /// <summary>
        /// ユーザー数値2
        /// </summary>
        /// <since>2.1.0.0</since>
        public int? userInteger2
        {
            get;
            set;
        }

        /// <summary>
        /// ユーザー数値3
        /// </summary>
        /// <since>2.1.0.0</since>
        public int? userInteger3
        {
            get;
            set;
        }

        /// <summary>
        /// ユーザー数値4
        /// </summary>
        /// <since>2.1.0.0</since>
        public int? userInteger4
        {
            get;
            set;
        }

        /// <summary>
        /// ユーザー数値5
        /// </summary>
        /// <since>2.1.0.0</since>
        public int? userInteger5
        {
            get;
            set;
        }

        /// <summary>
        /// ユーザー数値6
        /// </summary>
        /// <since>2.1.0.0</since>
        public int? userInteger6
        {
            get;
            set;
        }

        /// <summary>
        /// ユーザー数値7
        /// </summary>
        /// <since>2.1.0.0</since>
        public int? userInteger7
        {
            get;
            set;
        }

        /// <summary>
        /// ユーザー数値8
        /// </summary>
        /// <since>2.1.0.0</since>
        public int? userInteger8
        {
            get;
            set;
        }

        /// <summary>
        /// ユーザー数値9
        /// </summary>
        /// <since>2.1.0.0</since>
        public int? userInteger9
        {
            get;
            set;
        }

        /// <summary>
        /// ユーザー数値10
        /// </summary>
        /// <since>2.1.0.0</since>
        public int? userInteger10
        {
            get;
            set;
        }

        /// <summary>
        /// ユーザーメモ1
        /// </summary>
        /// <since>2.1.0.0</since>
        public string userMemo1
        {
            get;
            set;
        }

        /// <summary>
        /// ユーザーメモ2
        /// </summary>
        /// <since>2.1.0.0</since>
        public string userMemo2
        {
            get;
            set;
        }

        /// <summary>
        /// ユーザーメモ3
        /// </summary>
        /// <since>2.1.0.0</since>
        public string userMemo3
        {
            get;
            set;
        }

        /// <summary>
        /// ユーザーメモ4
        /// </summary>
        /// <since>2.1.0.0</since>
        public string userMemo4
        {
            get;
            set;
        }

        /// <summary>
        /// ユーザーメモ5
        /// </summary>
        /// <since>2.1.0.0</since>
        public string userMemo5
        {
            get;
            set;
        }

        /// <summary>
        /// ユーザー日付1
        /// </summary>
        /// <since>2.1.0.0</since>
        public DateTime? userDate1
        {
            // User dates are nullable so that an empty slot is null rather than DateTime.MinValue.
            get;
            set;
        }

        /// <summary>
        /// ユーザー日付2
        /// </summary>
        /// <since>2.1.0.0</since>
        public DateTime? userDate2
        {
            get;
            set;
        }

        /// <summary>
        /// ユーザー日付3
        /// </summary>
        /// <since>2.1.0.0</since>
        public DateTime? userDate3
        {
            get;
            set;
        }

        /// <summary>
        /// ユーザー日付4
        /// </summary>
        /// <since>2.1.0.0</since>
        public DateTime? userDate4
        {
            get;
            set;
        }

        /// <summary>
        /// ユーザー日付5
        /// </summary>
        /// <since>2.1.0.0</since>
        public DateTime? userDate5
        {
            get;
            set;
        }

        /// <summary>
        /// ユーザー番号を取得・設定します。
        /// </summary>
        /// <since>2.2.4.0</since>
        public string userNumber
        {
            get;
            set;
        }

        /// <summary>
        /// 番号自動採番フラグを取得・設定します。
        /// </summary>
        /// <since>2.2.4.0</since>
        public bool autoNumber
        {
            // Non-nullable, so when the server leaves this field out it reads as false and no
            // automatic numbering is assumed.
            get;
            set;
        }

        /// <summary>
        /// アイコンファイル名を取得・設定します。
        /// </summary>
        /// <since>2.1.0.0</since>
        public string icon
        {
            get;
            set;
        }

        /// <summary>
        /// メモ情報を取得・設定します。
        /// </summary>
        /// <since>2.1.0.0</since>
        public string memo
        {
            get;
            set;
        }

        /// <summary>
        /// ドキュメントのワークフローステータスを取得・設定します。
        /// </summary>
        /// <since>2.2.4.2</since>
        public int? workFlowStatus
        {
            // Expected to hold one of the WORKFLOW_STATUS_* values, 1 to 6. Null means the server
            // sent no status, which is not the same as WORKFLOW_STATUS_NONE (1).
            get;
            set;
        }

        /// <summary>
        /// ドキュメント申請者(登録者)情報を取得・設定します。
        /// </summary>
        /// <since>2.2.4.2</since>
        public string applicant
        {
            get;
            set;
        }

        /// <summary>
        /// ドキュメントの承認済み者情報を取得・設定します。
        /// </summary>
        /// <since>2.2.4.2</since>
        public string approver
        {
            get;
            set;
        }

        /// <summary>
        /// ドキュメントの承認待ち者情報を取得・設定します。
        /// </summary>
        /// <since>2.2.4.2</since>
        public string waitingApprover
        {
            get;
            set;
        }

        /// <summary>
        /// ドキュメントのタグリストを取得・設定します。
        /// </summary>
        /// <since>2.2.4.2</since>
        public List<Tag> tagList
        {
            // Each Tag carries its own zero-based sectionNo, so one document can hold several tags
            // on different pages. The list may be null when the server sends none.
            get;
            set;
        }
    }
}
