using jp.co.ralvirix.ridoc.smartnavi.restsdk.model;

namespace jp.co.ralvirix.ridoc.smartnavi.model
{
    /// <summary>
    /// The RSN's entry information.
    /// </summary>
    public class RsnEntryInfo
    {
        /// <summary>
        /// Identifies the entry is a user.
        /// </summary>
        public static readonly int ENTRY_TYPE_USER = 1;
        /// <summary>
        /// Identifies the entry is an user group.
        /// </summary>
        public static readonly int ENTRY_TYPE_GROUP = 2;

        #region fields&property

        private Entry _entry = new Entry();

        /// <summary>
        /// The id of the user or user group.
        /// </summary>
        public string id
        {
            get { return _entry.id; }
            internal set { _entry.id = value; }
        }

        /// <summary>
        /// The account name of the user or user group.
        /// </summary>
        public string accountName
        {
            get { return _entry.name; }
            internal set { _entry.name = value; }
        }

        /// <summary>
        /// The type of the user or user group.
        /// </summary>
        public long entryType
        {
            // Any server value other than the user type reads as group.
            get { return _entry.entryType == Acl.ENTRY_TYPE_USER ? ENTRY_TYPE_USER : ENTRY_TYPE_GROUP; }
            // Any value other than ENTRY_TYPE_USER, for example 0 or 3, is stored as group.
            internal set { _entry.entryType = value == ENTRY_TYPE_USER ? Acl.ENTRY_TYPE_USER : Acl.ENTRY_TYPE_GROUP; }
        }

        /// <summary>
        /// The domain name of the user or user group.
        /// </summary>
        public string domainName
        {
            get { return _entry.domainName; }
            internal set { _entry.domainName = value; }
        }

        /// <summary>
        /// The name space of the user or user group.
        /// </summary>
        public string nameSpace
        {
            get { return _entry.userSpace; }
            internal set { _entry.userSpace = value; }
        }

        internal Entry entry
        {
            get { return _entry; }
            // A null assignment is ignored, so the wrapped entry is never null.
            set {_entry = (value != null) ? value : _entry; }
        }

        #endregion

        internal RsnEntryInfo()
        {
        }
    }
}
