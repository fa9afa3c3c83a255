using jp.co.ralvirix.ridoc.smartnavi.model.acl;
using System.Collections.Generic;

namespace jp.co.ralvirix.ridoc.smartnavi.model
{
    /**
     * Acl 情報を管理するクラスです
     */
    public class RsnAcl
    {
        /*
         * local fields which mapping RsnAcl object
         */
        private string _targetId;
        private string _targetName;
        private string _targetObjectType;
        /// <summary>
        /// The owner entry is kept apart from the entries in aceList.
        /// </summary>
        private RsnEntryInfo _owner;
        /// <summary>
        /// Each entry is an access-control item for the target. The list stays null until assigned;
        /// the default constructor does not create it.
        /// </summary>
        private List<RsnAce> _rsnAceList;

        /// <summary>
        /// access constant which showing SPECIAL
        /// </summary>
        public static readonly int ACL_SPECIAL = 5;  
        /// <summary>
        /// access constant which showing NONE
        /// </summary>
        public static readonly int ACL_NONE = 0;
        /// <summary>
        /// access constant which showing READ_PROPERY
        /// </summary>
        public static readonly int ACL_READ_PROPERTY = 3;
        /// <summary>
        /// access constant which showing READ
        /// </summary>
        public static readonly int ACL_READ = 4;
        /// <summary>
        /// access constant which showing UPDATE
        /// </summary>
        public static readonly int ACL_UPDATE = 2;
        /// <summary>
        /// access constant which showing FULL_CONTROL
        /// </summary>
        public static readonly int ACL_FULLCONTROL = 1;

        /// <summary>
        /// All fields start null, so a caller must fill the target and the entries before use.
        /// </summary>
        public RsnAcl()
        {
        }

        /// <summary>
        /// property to get or set targetId
        /// </summary>
        public string targetId
        {
            get { return _targetId; }
            set { _targetId = value; }
        }

        /// <summary>
        /// property to get or set targetName
        /// </summary>
        public string targetName
        {
            get { return _targetName; }
            set { _targetName = value; }
        }

        /// <summary>
        /// property to get or set targetObjectType
        /// </summary>
        public string targetObjectType
        {
            get { return _targetObjectType; }
            set { _targetObjectType = value; }
        }

        /// <summary>
        /// property to get or set owner
        /// </summary>
        public RsnEntryInfo owner
        {
            get { return _owner; }
            set { _owner = value; }
        }

        /// <summary>
        /// property to get or set a list of AceInfo
        /// </summary>
        public List<RsnAce> aceList
        {
            get { return _rsnAceList; }
            set { _rsnAceList = value; }
        }

    }
}
