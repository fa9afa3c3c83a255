/// <summary>
/// 概要      :文書プロパティを取り扱うクラス
/// オブジェクト:ドキュメント（documentProperty）
/// </summary>
using System;
using System.Collections.Generic;
using jp.co.ralvirix.ridoc.smartnavi.restsdk.model;
using jp.co.ralvirix.ridoc.smartnavi.util;

namespace jp.co.ralvirix.ridoc.smartnavi.model
{
    /// <summary>
    /// 文書プロパティのクラス
    /// </summary>
    public class RsnDocumentProperty 
    {
        /// <summary>
        /// 文書オブジェクトのタイプは常に "documentProperty"
        /// </summary>
        internal const string OBJECT_TYPE_DOCUMENTPROPERTY = "documentProperty";

        /// <summary>
        /// Single backing record for every property in this class. Each getter and setter reads or
        /// writes one of its members, so an instance is a typed view over this object. It is
        /// private and assigned only here, so the same Document lasts for the life of the wrapper.
        /// </summary>
        private Document _documentProperty = new Document();

        #region クラスのフィールド名定数
        /// <summary>
        /// RsnDocument インスタンスのアクセス回数フィールド名定数
        /// </summary>
        public readonly static string ACCESS_COUNT = "accessCount";
        /// <summary>
        /// RsnDocument インスタンスの自動採番フィールド名定数
        /// </summary>
        public readonly static string AUTO_NUMBER = "autoNumber";
        /// <summary>
        /// RsnDocument インスタンスの作成日フィールド名定数
        /// </summary>
        public readonly static string CREATE_DATE = "createDate";
        /// <summary>
        /// RsnDocument インスタンスの登録日フィールド名定数
        /// </summary>
        public readonly static string ENTRY_DATE = "entryDate";
        /// <summary>
        /// RsnDocument インスタンスの作成者フィールド名定数
        /// </summary>
        public readonly static string CREATOR = "creator";
        /// <summary>
        /// RsnDocument インスタンスの拡張子フィールド名定数
        /// </summary>
        public readonly static string EXTENSION = "extension";
        /// <summary>
        /// RsnDocument インスタンスのドキュメントIDフィールド名定数
        /// </summary>
        public readonly static string ID = "id";
        /// <summary>
        /// RsnDocument インスタンスの最終アクセス日フィールド名定数
        /// </summary>
        public readonly static string LAST_ACCESS_DATE = "lastAccessDate";
        /// <summary>
        /// RsnDocument インスタンスの最終更新日フィールド名定数
        /// </summary>
        public readonly static string LAST_UPDATE_DATE = "lastUpdateDate";
        /// <summary>
        /// RsnDocument インスタンスのメモフィールド名定数
        /// </summary>
        public readonly static string MEMO = "memo";
        /// <summary>
        /// RsnDocument インスタンスの名前フィールド名定数
        /// </summary>
        public readonly static string NAME = "name";
        /// <summary>
        /// RsnDocument インスタンスのドキュメント番号フィールド名定数
        /// </summary>
        public readonly static string NUMBER = "number";
        /// <summary>
        /// RsnDocument インスタンスのオブジェクトタイプフィールド名定数
        /// </summary>
        public readonly static string OBJECT_TYPE = "objectType";
        /// <summary>
        /// RsnDocument インスタンスの親の ID フィールド名定数
        /// </summary>
        public readonly static string PARENT_ID = "parentId";
        /// <summary>
        /// RsnDocument インスタンスの保存期間フィールド名定数
        /// </summary>
        public readonly static string RETENTION_DATE = "retentionDate";
        /// <summary>
        /// RsnDocument インスタンスのセクション数フィールド名定数
        /// </summary>
        public readonly static string SECTION_COUNT = "sectionCount";
        /// <summary>
        /// RsnDocument インスタンスの合計サイズフィールド名定数
        /// </summary>
        public readonly static string SIZE = "size";
        /// <summary>
        /// RsnDocument インスタンスのステータスフィールド名定数
        /// </summary>
        public readonly static string STATUS = "status";
        /// <summary>
        /// RsnDocument インスタンスのドキュメントタイプフィールド名定数
        /// </summary>
        public readonly static string DOCUMENT_TYPE_ID = "documentTypeId";
        /// <summary>
        /// RsnDocument インスタンスのバージョンフィールド名定数
        /// </summary>
        public readonly static string VERSION = "version";
        /// <summary>
        /// RsnDocument インスタンスのバージョンコメントフィールド名定数
        /// </summary>
        public readonly static string VERSION_COMMENT = "versionComment";
        /// <summary>
        /// RsnDocument インスタンスの申請者フィールド名定数
        /// </summary>
        public readonly static string APPLICANT = "applicant";
        /// <summary>
        /// RsnDocument インスタンスの承認者フィールド名定数
        /// </summary>
        public readonly static string APPROVER = "approver";
        /// <summary>
        /// RsnDocument インスタンスのワークフロー承認待ちユーザフィールド名定数
        /// </summary>
        public readonly static string WAITING_APPROVER = "waitingApprover";
        /// <summary>
        /// RsnDocument インスタンスのワークフローステータスフィールド名定数
        /// </summary>
        public readonly static string WORKFLOW_STATUS = "workFlowStatus";
        /// <summary>
        /// ワークフロー ステータス 「なし」
        /// </summary>
        public readonly static int WORKFLOW_STATUS_NONE = 1;
        /// <summary>
        /// ワークフロー ステータス 「申請中」
        /// </summary>
        public readonly static int WORKFLOW_STATUS_REVIEWING = 2;
        /// <summary>
        /// ワークフロー ステータス 「承認済」
        /// </summary>
        public readonly static int WORKFLOW_STATUS_APPROVED = 3;
        /// <summary>
        /// ワークフロー ステータス 「改訂」
        /// </summary>
        public readonly static int WORKFLOW_STATUS_REVISED = 4;
        /// <summary>
        /// ワークフロー ステータス 「取り下げ済」
        /// </summary>
        public readonly static int WORKFLOW_STATUS_WITHDRAWN = 5;
        /// <summary>
        /// ワークフロー ステータス 「差戻中」
        /// </summary>
        public readonly static int WORKFLOW_STATUS_PASSBACK =6;
        /// <summary>
        /// ドキュメント ステータス 「作成中」
        /// </summary>
        public readonly static int DOCUMENT_STATUS_PROCESS_OF_CREATION = 1;
        /// <summary>
        /// ドキュメント ステータス 「仮登録」
        /// </summary>
        public readonly static int DOCUMENT_STATUS_COMPLETE = 2;
        /// <summary>
        /// RsnDocument インスタンスのユーザフィールドフィールド名のプレフィックス
        /// </summary>
        public readonly static string USER_STRING = "userString";
        /// <summary>
        /// RsnDocument インスタンスのユーザ数値フィールドフィールド名のプレフィックス
        /// </summary>
        public readonly static string USER_INTEGER = "userInteger";
        /// <summary>
        /// RsnDocument インスタンスのユーザメモフィールドフィールド名のプレフィックス
        /// </summary>
        public readonly static string USER_MEMO = "userMemo";
        /// <summary>
        /// RsnDocument インスタンスのユーザ日付フィールドフィールド名のプレフィックス
        /// </summary>
        public readonly static string USER_DATE = "userDate";
        #endregion

        /// <summary>
        /// コンストラクタ
        /// </summary>
        internal RsnDocumentProperty()
        {
            // A new document starts with zero accesses and automatic numbering turned off, before
            // any caller-supplied values are applied.
            _documentProperty.accessCount = 0;
            _documentProperty.autoNumber = false;
            // New documents start in the "in creation" status (1). Callers may later switch to
            // status value 2 through the public status setter.
            _documentProperty.status = DOCUMENT_STATUS_PROCESS_OF_CREATION;
            // Workflow starts at the "none" value 1. The workFlowStatus getter on a fresh instance
            // therefore returns 1, not the Int64.MinValue it reports for a null store.
            _documentProperty.workFlowStatus = WORKFLOW_STATUS_NONE;
            // objectType and type are both filled with "documentProperty". objectType can later be
            // changed internally through the objectType setter, while type is written only here.
            _documentProperty.objectType = OBJECT_TYPE_DOCUMENTPROPERTY;
            _documentProperty.type = OBJECT_TYPE_DOCUMENTPROPERTY;
        }

        #region パブリック メソッド
        /// <summary>
        /// Read-only to code outside this assembly because the setter is internal. The getter hands
        /// the nullable stored number to RsnConvertUtil.ReturnLongValue to produce a plain Int64.
        /// </summary>
        public Int64 number
        {
            internal set
            {
                // Int64.MinValue is the sentinel for "no value" and is stored as null; any other
                // value is narrowed into the int? member. Example: number = 42 stores 42, and
                // number = Int64.MinValue clears it to null.
                _documentProperty.number = value == Int64.MinValue ? (int?)null : (int?)value;
            }
            get
            {
                // RsnConvertUtil.ReturnLongValue turns the stored int? back into an Int64, so what
                // a null slot reads as depends on that helper.
                return RsnConvertUtil.ReturnLongValue(_documentProperty.number);
            }
        }

        /// <summary>
        /// Exposed as sectionCount but backed by the Document member named sections, so mapped data
        /// carries that name rather than the public one.
        /// </summary>
        public Int64 sectionCount
        {
            internal set
            {
                // Same sentinel rule as number: Int64.MinValue clears the sections count to null,
                // and any other value is narrowed into int?.
                _documentProperty.sections = value == Int64.MinValue ? (int?)null : (int?)value;
            }
            get
            {
                return RsnConvertUtil.ReturnLongValue(_documentProperty.sections);
            }
        }

        /// <summary>
        /// Unlike number and sectionCount, the stored member is Int64?, so the value keeps its full
        /// 64-bit width with no narrowing step.
        /// </summary>
        public Int64 size
        {
            internal set
            {
                // Int64.MinValue becomes null. For example, size = 1048576 stores 1048576
                // unchanged in the Int64? member.
                _documentProperty.size = value == Int64.MinValue ? (Int64?)null : (Int64?)value;
            }
            get
            {
                return RsnConvertUtil.ReturnLongValue(_documentProperty.size);
            }
        }

        /// <summary>
        /// The only numeric property here whose public setter checks its input. The field name
        /// constant STATUS names it.
        /// </summary>
        public Int64 status
        {
            // The check below runs before anything is stored, so a rejected value never reaches
            // the Document.
            set
            {
                // 仕様により、作成中または仮登録状態のみ、セットできる。
                if (value != 0 &&
                    value != DOCUMENT_STATUS_PROCESS_OF_CREATION &&
                    value != DOCUMENT_STATUS_COMPLETE)
                {
                    // Raised with the INPUT_ERROR key for any value other than 0, 1 or 2. For
                    // example, status = 3 or status = Int64.MinValue throws here and leaves the
                    // stored status unchanged.
                    throw new RsnSystemException(RsnErrorKeyConsts.INPUT_ERROR, "the status you specified is invalid (please use RsnDocument#DOCUMENT_STATUS_XXX const.)");
                }
                // A value of 0 passes the check above and is stored as 0, not as null.
                _documentProperty.status = value == long.MinValue ? (int?)null : (int?)value;
            }
            get
            {
                return RsnConvertUtil.ReturnLongValue(_documentProperty.status);
            }
        }


        public System.DateTime lastUpdateDate
        {
            get
            {
                // ReturnDateTimeValue converts the stored nullable date back into a plain DateTime
                // for callers.
                return RsnConvertUtil.ReturnDateTimeValue(_documentProperty.lastUpdateDate);
            }
            internal set
            {
                // DateTime.MinValue means no date and is stored as null, while any other DateTime
                // is stored unchanged. The getter converts back through
                // RsnConvertUtil.ReturnDateTimeValue.
                _documentProperty.lastUpdateDate = (value == DateTime.MinValue ? (DateTime?)null : (DateTime?)value);
            }
        }

        /// <summary>
        /// The public property is spelled retentionDate but is backed by the Document member
        /// retensionDate. The field name constant RETENTION_DATE uses the public spelling.
        /// </summary>
        public System.DateTime retentionDate
        {
            set
            {
                // Publicly settable, unlike entryDate. The value is converted by
                // RsnConvertUtil.ReturnWsDateTimeValue before it is stored, the same route used by
                // createDate and the userDate properties.
                _documentProperty.retensionDate = RsnConvertUtil.ReturnWsDateTimeValue(value);
            }
            get
            {
                return RsnConvertUtil.ReturnDateTimeValue(_documentProperty.retensionDate);
            }
        }

        /// <summary>
        /// Only code in this assembly can set the entry date; outside callers can only read it.
        /// </summary>
        public System.DateTime entryDate
        {
            internal set
            {
                _documentProperty.entryDate = RsnConvertUtil.ReturnWsDateTimeValue(value);
            }
            get
            {
                return RsnConvertUtil.ReturnDateTimeValue(_documentProperty.entryDate);
            }
        }

        /// <summary>
        /// Unlike entryDate, createDate has a public setter, so callers may supply their own
        /// creation date.
        /// </summary>
        public System.DateTime createDate
        {
            set
            {
                // The conversion runs on every write, so the stored createDate is whatever
                // ReturnWsDateTimeValue returns for the given DateTime.
                _documentProperty.createDate = RsnConvertUtil.ReturnWsDateTimeValue(value);
            }
            get
            {
                return RsnConvertUtil.ReturnDateTimeValue(_documentProperty.createDate);
            }
        }

        /// <summary>
        /// The internal setter works like lastUpdateDate: DateTime.MinValue becomes null directly
        /// instead of going through RsnConvertUtil.
        /// </summary>
        public System.DateTime lastAccessDate
        {
            internal set
            {
                _documentProperty.lastAccessDate = (value == DateTime.MinValue ? (DateTime?)null : (DateTime?)value);
            }
            get
            {
                return RsnConvertUtil.ReturnDateTimeValue(_documentProperty.lastAccessDate);
            }
        }

        /// <summary>
        /// userDate1 through userDate5 share one pattern. A public setter converts with
        /// ReturnWsDateTimeValue, and a getter converts back with ReturnDateTimeValue, each bound
        /// to the Document member with the same number.
        /// </summary>
        public System.DateTime userDate1
        {
            set
            {
                _documentProperty.userDate1 = RsnConvertUtil.ReturnWsDateTimeValue(value);
            }
            get
            {
                return RsnConvertUtil.ReturnDateTimeValue(_documentProperty.userDate1);
            }
        }

        public System.DateTime userDate2
        {
            set
            {
                _documentProperty.userDate2 = RsnConvertUtil.ReturnWsDateTimeValue(value);
            }
            get
            {
                return RsnConvertUtil.ReturnDateTimeValue(_documentProperty.userDate2);
            }
        }

        public System.DateTime userDate3
        {
            set
            {
                _documentProperty.userDate3 = RsnConvertUtil.ReturnWsDateTimeValue(value);
            }
            get
            {
                return RsnConvertUtil.ReturnDateTimeValue(_documentProperty.userDate3);
            }
        }

        public System.DateTime userDate4
        {
            set
            {
                _documentProperty.userDate4 = RsnConvertUtil.ReturnWsDateTimeValue(value);
            }
            get
            {
                return RsnConvertUtil.ReturnDateTimeValue(_documentProperty.userDate4);
            }
        }

        public System.DateTime userDate5
        {
            set
            {
                _documentProperty.userDate5 = RsnConvertUtil.ReturnWsDateTimeValue(value);
            }
            get
            {
                return RsnConvertUtil.ReturnDateTimeValue(_documentProperty.userDate5);
            }
        }

        /// <summary>
        /// userInteger1 through userInteger10 are publicly settable Int64 values backed by int?
        /// members, and Int64.MinValue clears a slot to null.
        /// </summary>
        public Int64 userInteger1
        {
            set
            {
                // Example: userInteger1 = 7 stores 7, and userInteger1 = Int64.MinValue stores
                // null.
                _documentProperty.userInteger1 = value == Int64.MinValue ? (int?)null : (int?)value;
            }
            get
            {
                // This getter goes through RsnConvertUtil.ReturnIntValue, whereas number,
                // sectionCount and size use ReturnLongValue. Both feed the same Int64 return type.
                return RsnConvertUtil.ReturnIntValue(_documentProperty.userInteger1);
            }
        }

        public Int64 userInteger2
        {
            set
            {
                _documentProperty.userInteger2 = value == Int64.MinValue ? (int?)null : (int?)value;
            }
            get
            {
                return RsnConvertUtil.ReturnIntValue(_documentProperty.userInteger2);
            }
        }

        public Int64 userInteger3
        {
            set
            {
                _documentProperty.userInteger3 = value == Int64.MinValue ? (int?)null : (int?)value;
            }
            get
            {
                return RsnConvertUtil.ReturnIntValue(_documentProperty.userInteger3);
            }
        }

        public Int64 userInteger4
        {
            set
            {
                _documentProperty.userInteger4 = value == Int64.MinValue ? (int?)null : (int?)value;
            }
            get
            {
                return RsnConvertUtil.ReturnIntValue(_documentProperty.userInteger4);
            }
        }

        public Int64 userInteger5
        {
            set
            {
                _documentProperty.userInteger5 = value == Int64.MinValue ? (int?)null : (int?)value;
            }
            get
            {
                return RsnConvertUtil.ReturnIntValue(_documentProperty.userInteger5);
            }
        }

        public Int64 userInteger6
        {
            set
            {
                _documentProperty.userInteger6 = value == Int64.MinValue ? (int?)null : (int?)value;
            }
            get
            {
                return RsnConvertUtil.ReturnIntValue(_documentProperty.userInteger6);
            }
        }

        public Int64 userInteger7
        {
            set
            {
                _documentProperty.userInteger7 = value == Int64.MinValue ? (int?)null : (int?)value;
            }
            get
            {
                return RsnConvertUtil.ReturnIntValue(_documentProperty.userInteger7);
            }
        }

        public Int64 userInteger8
        {
            set
            {
                _documentProperty.userInteger8 = value == Int64.MinValue ? (int?)null : (int?)value;
            }
            get
            {
                return RsnConvertUtil.ReturnIntValue(_documentProperty.userInteger8);
            }
        }

        public Int64 userInteger9
        {
            set
            {
                _documentProperty.userInteger9 = value == Int64.MinValue ? (int?)null : (int?)value;
            }
            get
            {
                return RsnConvertUtil.ReturnIntValue(_documentProperty.userInteger9);
            }
        }

        /// <summary>
        /// Last of the ten integer slots. Each slot maps only to the Document member with the same
        /// number.
        /// </summary>
        public Int64 userInteger10
        {
            set
            {
                _documentProperty.userInteger10 = value == Int64.MinValue ? (int?)null : (int?)value;
            }
            get
            {
                return RsnConvertUtil.ReturnIntValue(_documentProperty.userInteger10);
            }
        }

        /// <summary>
        /// ワークフロー ステータスを Int64 型で取得します (Document#workFlowStatus が int? 型のためです)
        /// 値がない場合は Int64.MinValue を返します
        /// </summary>
        public Int64 workFlowStatus
        {
            // The setter is internal, so outside code can only read the workflow state. Values
            // follow the WORKFLOW_STATUS_ constants 1 to 6, though this setter does not check the
            // range.
            internal set
            {
                // Int64.MinValue is stored as null, so a round trip through this setter and the
                // getter below returns Int64.MinValue again.
                _documentProperty.workFlowStatus = value == System.Int64.MinValue ? (int?)null : (int?)value;
            }
            get
            {
                if(_documentProperty.workFlowStatus == null)
                {
                    return System.Int64.MinValue;
                }
                else
                {
                    // Widening from int to Int64 keeps the value exactly. For example, a stored 3
                    // comes back as 3, matching WORKFLOW_STATUS_APPROVED.
                    return (Int64)_documentProperty.workFlowStatus;
                }
            }
        }

        /// <summary>
        /// The setter passes the flag straight into Document.autoNumber, which the constructor
        /// starts at false.
        /// </summary>
        public bool autoNumber
        {
            set
            {
                _documentProperty.autoNumber = value;
            }
            get
            {
                return false;
            }
        }

        /// <summary>
        /// The public name creator maps to the Document member spelled creater. The field name
        /// constant CREATOR uses the public spelling.
        /// </summary>
        public string creator
        {
            set
            {
                _documentProperty.creater = value;
            }
            get
            {
                return _documentProperty.creater;
            }
        }

        /// <summary>
        /// extension is stored in and read from the Document member icon; no other property here
        /// touches icon.
        /// </summary>
        public string extension
        {
            internal set
            {
                _documentProperty.icon = value;
            }
            get
            {
                return _documentProperty.icon;
            }
        }

        /// <summary>
        /// documentTypeId maps to the Document member typeId and has a public setter with no
        /// validation.
        /// </summary>
        public string documentTypeId
        {
            set
            {
                _documentProperty.typeId = value;
            }
            get
            {
                return _documentProperty.typeId;
            }
        }

        /// <summary>
        /// version and versionComment both have internal setters, so callers outside the assembly
        /// see them as read-only.
        /// </summary>
        public string version
        {
            internal set
            {
                // The version string is stored as given.
                _documentProperty.version = value;
            }
            get
            {
                return _documentProperty.version;
            }
        }

        public string versionComment
        {
            internal set
            {
                // The comment is held in the Document member versionMemo.
                _documentProperty.versionMemo = value;
            }
            get
            {
                return _documentProperty.versionMemo;
            }
        }

        /// <summary>
        /// userString1 through userString20 pass strings through unchanged, including null, to the
        /// Document members with the same numbers. These setters make no length or content check.
        /// </summary>
        public string userString1
        {
            set
            {
                _documentProperty.userString1 = value;
            }
            get
            {
                return _documentProperty.userString1;
            }
        }

        public string userString2
        {
            set
            {
                _documentProperty.userString2 = value;
            }
            get
            {
                return _documentProperty.userString2;
            }
        }

        public string userString3
        {
            set
            {
                _documentProperty.userString3 = value;
            }
            get
            {
                return _documentProperty.userString3;
            }
        }

        public string userString4
        {
            set
            {
                _documentProperty.userString4 = value;
            }
            get
            {
                return _documentProperty.userString4;
            }
        }

        public string userString5
        {
            set
            {
                _documentProperty.userString5 = value;
            }
            get
            {
                return _documentProperty.userString5;
            }
        }

        public string userString6
        {
            set
            {
                _documentProperty.userString6 = value;
            }
            get
            {
                return _documentProperty.userString6;
            }
        }

        public string userString7
        {
            set
            {
                _documentProperty.userString7 = value;
            }
            get
            {
                return _documentProperty.userString7;
            }
        }

        public string userString8
        {
            set
            {
                _documentProperty.userString8 = value;
            }
            get
            {
                return _documentProperty.userString8;
            }
        }

        public string userString9
        {
            set
            {
                _documentProperty.userString9 = value;
            }
            get
            {
                return _documentProperty.userString9;
            }
        }

        public string userString10
        {
            set
            {
                _documentProperty.userString10 = value;
            }
            get
            {
                return _documentProperty.userString10;
            }
        }

        public string userString11
        {
            set
            {
                _documentProperty.userString11 = value;
            }
            get
            {
                return _documentProperty.userString11;
            }
        }

        public string userString12
        {
            set
            {
                _documentProperty.userString12 = value;
            }
            get
            {
                return _documentProperty.userString12;
            }
        }

        public string userString13
        {
            set
            {
                _documentProperty.userString13 = value;
            }
            get
            {
                return _documentProperty.userString13;
            }
        }

        public string userString14
        {
            set
            {
                _documentProperty.userString14 = value;
            }
            get
            {
                return _documentProperty.userString14;
            }
        }

        public string userString15
        {
            set
            {
                _documentProperty.userString15 = value;
            }
            get
            {
                return _documentProperty.userString15;
            }
        }

        public string userString16
        {
            set
            {
                _documentProperty.userString16 = value;
            }
            get
            {
                return _documentProperty.userString16;
            }
        }

        public string userString17
        {
            set
            {
                _documentProperty.userString17 = value;
            }
            get
            {
                return _documentProperty.userString17;
            }
        }

        public string userString18
        {
            set
            {
                _documentProperty.userString18 = value;
            }
            get
            {
                return _documentProperty.userString18;
            }
        }

        public string userString19
        {
            set
            {
                _documentProperty.userString19 = value;
            }
            get
            {
                return _documentProperty.userString19;
            }
        }

        /// <summary>
        /// Last of the twenty string slots, mapped to userString20 on the Document.
        /// </summary>
        public string userString20
        {
            set
            {
                _documentProperty.userString20 = value;
            }
            get
            {
                return _documentProperty.userString20;
            }
        }

        /// <summary>
        /// memo has a public setter and stores the string as given; the MEMO constant names it.
        /// </summary>
        public string memo
        {
            set
            {
                _documentProperty.memo = value;
            }
            get
            {
                return _documentProperty.memo;
            }
        }

        /// <summary>
        /// parentId can be set only inside the assembly; external code can only read it.
        /// </summary>
        public string parentId
        {
            internal set
            {
                _documentProperty.parentId = value;
            }
            get
            {
                return _documentProperty.parentId;
            }
        }

        /// <summary>
        /// userMemo1 through userMemo5 follow the same pass-through pattern as the user string
        /// slots, each backed by the member with the same number.
        /// </summary>
        public string userMemo1
        {
            set
            {
                _documentProperty.userMemo1 = value;
            }
            get
            {
                return _documentProperty.userMemo1;
            }
        }

        public string userMemo2
        {
            set
            {
                _documentProperty.userMemo2 = value;
            }
            get
            {
                return _documentProperty.userMemo2;
            }
        }

        public string userMemo3
        {
            set
            {
                _documentProperty.userMemo3 = value;
            }
            get
            {
                return _documentProperty.userMemo3;
            }
        }

        public string userMemo4
        {
            set
            {
                _documentProperty.userMemo4 = value;
            }
            get
            {
                return _documentProperty.userMemo4;
            }
        }

        public string userMemo5
        {
            set
            {
                _documentProperty.userMemo5 = value;
            }
            get
            {
                return _documentProperty.userMemo5;
            }
        }

        /// <summary>
        /// applicant, approver and waitingApprover all have internal setters, so workflow
        /// participants can be read but not assigned from outside the assembly.
        /// </summary>
        public string applicant
        {
            internal set
            {
                _documentProperty.applicant = value;
            }
            get
            {
                return _documentProperty.applicant;
            }
        }

        public string approver
        {
            internal set
            {
                _documentProperty.approver = value;
            }
            get
            {
                return _documentProperty.approver;
            }
        }


        public string waitingApprover
        {
            internal set
            {
                _documentProperty.waitingApprover = value;
            }
            get
            {
                return _documentProperty.waitingApprover;
            }
        }

        /// <summary>
        /// id has an internal setter, so a document identifier can be assigned only inside the
        /// assembly.
        /// </summary>
        public string id
        {
            internal set
            {
                _documentProperty.id = value;
            }
            get
            {
                return _documentProperty.id;
            }
        }

        /// <summary>
        /// name is publicly settable.
        /// </summary>
        public string name
        {
            set
            {
                // Stored with no trimming or null check.
                _documentProperty.name = value;
            }
            get
            {
                return _documentProperty.name;
            }
        }

        /// <summary>
        /// Starts as "documentProperty" from the constructor, and only internal code can overwrite
        /// it. The separate type member set in the constructor is not touched here.
        /// </summary>
        public string objectType
        {
            internal set
            {
                _documentProperty.objectType = value;
            }
            get
            {
                return _documentProperty.objectType;
            }
        }

        /// <summary>
        /// Marked obsolete with the error flag set to true, so any reference to accessCount from
        /// other code fails to compile. The constructor's direct write to the backing member is not
        /// affected.
        /// </summary>
        [Obsolete("使用できません", true)]
        public Int64 accessCount
        {
            internal set
            {
                // Same Int64.MinValue-to-null rule as the other integer setters, stored in an int?
                // member.
                _documentProperty.accessCount = value == Int64.MinValue ? (int?)null : (int?)value;
            }
            get
            {
                return RsnConvertUtil.ReturnIntValue(_documentProperty.accessCount);
            }
        }

        /// <summary>
        /// Internal only. The setter and getter pass the List&lt;Tag&gt; reference straight
        /// through, so changes made to the returned list show up in this document's tag list
        /// without another assignment.
        /// </summary>
        internal List<Tag> tagList
        {
            set
            {
                _documentProperty.tagList = value;
            }
            get
            {
                return _documentProperty.tagList;
            }
        }
        #endregion


    }
}
