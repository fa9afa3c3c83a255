/*
 * Carries one numbering setting: a property name, a prefix and a digit count. The constructor and
 * setters are internal, so only the SDK assembly creates and fills it. Until set, the name and
 * prefix are null and digit is 0.
 */
namespace jp.co.ralvirix.ridoc.smartnavi.model {
    public class RsnDocumentNumberingInfo {
        private string _propName;
        private string _prefix;
        private int _digit;
        internal RsnDocumentNumberingInfo() {
        }
        public string propName {
            get {
                return this._propName;
            }
            internal set {
                this._propName = value;
            }
        }
        public string prefix {
            get {
                return this._prefix;
            }
            internal set {
                this._prefix = value;
            }
        }
        public int digit {
            get {
                return this._digit;
            }
            internal set {
                this._digit = value;
            }
        }
    }
}
