/*
 * Exposes one document version by forwarding its properties to an SDK Version object, with setters
 * limited to this assembly. The alias makes Version mean the SDK model type, which would otherwise
 * clash with System.Version from the System import.
 */
using System;
using jp.co.ralvirix.ridoc.smartnavi.restsdk.model;
using Version = jp.co.ralvirix.ridoc.smartnavi.restsdk.model.Version;

namespace jp.co.ralvirix.ridoc.smartnavi.model
{
    /// <summary>
    /// バージョン情報クラス
    /// </summary>
    public class RsnVersion
    {
        /// <summary>
        /// Single backing store. updateDate, sectionCount, versionNumber and updateUser map to
        /// checkinDate, sections, name and checkinUser.
        /// </summary>
        private Version _version = new Version();

        internal RsnVersion()
        {
        }

        /// <summary>
        /// バージョン更新日
        /// </summary>
        public DateTime updateDate
        {
            get
            {
                // checkinDate is nullable, and a missing date is reported as DateTime.MinValue so
                // the property can stay a non-nullable DateTime.
                DateTime? updateDate = _version.checkinDate;
                if (updateDate == null)
                {
                    return DateTime.MinValue;
                }
                else
                {
                    return _version.checkinDate.Value;
                }
            }
            internal set
            {
                // Always stores a value, so after any set the getter returns that date. It returns
                // MinValue again only if MinValue itself was set.
                _version.checkinDate = value;
            }
        }


        /// <summary>
        /// セクション数
        /// </summary>
        public int sectionCount
        {
            get
            {
                return _version.sections;
            }
            internal set
            {
                _version.sections = value;
            }
        }


        /// <summary>
        /// ドキュメントのバージョンID
        /// </summary>
        public string versionId
        {
            get
            {
                return _version.id;
            }
            internal set
            {
                _version.id = value;
            }
        }


        /// <summary>
        /// バージョン番号
        /// </summary>
        public string versionNumber
        {
            get
            {
                return _version.name;
            }
            internal set
            {
                _version.name = value;
            }
        }


        /// <summary>
        /// ドキュメントのID
        /// </summary>
        public String documentId
        {
            get
            {
                return _version.docId;
            }
            internal set
            {
                _version.docId = value;
            }
        }


        /// <summary>
        /// バージョンを更新したユーザー
        /// </summary>
        public string updateUser
        {
            get
            {
                return _version.checkinUser;
            }
            internal set
            {
                _version.checkinUser = value;
            }
        }


        /// <summary>
        /// コメント
        /// </summary>
        public string comment
        {
            get
            {
                return _version.comment;
            }
            internal set
            {
                _version.comment = value;
            }
        }
    }
}
