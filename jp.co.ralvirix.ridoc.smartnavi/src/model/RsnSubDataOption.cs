/*
 * Holds three independent settings, for PDF, thumbnail and full-text sub data, each one of the
 * four int codes below and each starting at NO_ACTION (0).
 */
namespace jp.co.ralvirix.ridoc.smartnavi.model {
    public class RsnSubDataOption {
        /// <summary>
        /// These are static readonly rather than const, so they can't serve as case labels in a
        /// switch.
        /// </summary>
        public static readonly int NO_ACTION = 0;
        public static readonly int CREATE_NOT_EXIST_SUBDATA = 1;
        public static readonly int CREATE_ALL_SECTION_SUBDATA = 2;
        public static readonly int DELETE_SUBDATA = 3;
        private int _createPdf = RsnSubDataOption.NO_ACTION;
        private int _createThumbnail = RsnSubDataOption.NO_ACTION;
        private int _createFullText = RsnSubDataOption.NO_ACTION;
        public RsnSubDataOption() {
        }
        /// <summary>
        /// The setters store any int without checking it against the four codes.
        /// </summary>
        public int createPdf {
            get {
                return this._createPdf;
            }
            set {
                this._createPdf = value;
            }
        }
        public int createThumbnail {
            get {
                return this._createThumbnail;
            }
            set {
                this._createThumbnail = value;
            }
        }
        public int createFullText {
            get {
                return this._createFullText;
            }
            set {
                this._createFullText = value;
            }
        }
    }
}
