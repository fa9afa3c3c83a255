/*
 * Pairs an entry with two access rights: one for the object itself and a default for documents.
 * Each right is held both as an int code, starting at RsnAcl.ACL_FULLCONTROL, and as an optional
 * detail object, starting null.
 */
namespace jp.co.ralvirix.ridoc.smartnavi.model.acl {
    public class RsnAce {
        private RsnAccessRight _accessRightDetail;
        private RsnAccessRight _documentDefaultAccessRightDetail;
        private RsnEntryInfo _entryInfo;
        private int _accessRight = RsnAcl.ACL_FULLCONTROL;
        private int _documentDefaultAccessRight = RsnAcl.ACL_FULLCONTROL;
        public RsnAce() {
            // Assigns the same values as the field initializers, so a new entry grants full
            // control on both rights.
            this.accessRight = RsnAcl.ACL_FULLCONTROL;
            this.documentDefaultAccessRight = RsnAcl.ACL_FULLCONTROL;
        }
        public int accessRight {
            get {
                return this._accessRight;
            }
            set {
                this._accessRight = value;
            }
        }
        public int documentDefaultAccessRight {
            get {
                return this._documentDefaultAccessRight;
            }
            set {
                this._documentDefaultAccessRight = value;
            }
        }
        /// <summary>
        /// Kept apart from the int codes: setting a detail object doesn't change accessRight, and
        /// setting the int doesn't change the detail.
        /// </summary>
        public RsnAccessRight accessRightDetail {
            get {
                return this._accessRightDetail;
            }
            set {
                this._accessRightDetail = value;
            }
        }
        public RsnAccessRight documentDefaultAccessRightDetail {
            get {
                return this._documentDefaultAccessRightDetail;
            }
            set {
                this._documentDefaultAccessRightDetail = value;
            }
        }
        public RsnEntryInfo entryInfo {
            get {
                return this._entryInfo;
            }
            set {
                this._entryInfo = value;
            }
        }
    }
}
