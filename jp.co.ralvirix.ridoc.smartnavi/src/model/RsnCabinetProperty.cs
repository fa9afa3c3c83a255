/*
 * Presents a cabinet's id and document type id from a wrapped Cabinet model. Its full-text, PDF
 * and thumbnail flags come from a wrapped CabinetPolicy. Both models are created with the object,
 * so no getter meets a null model. The constructor and setters are internal, so only the SDK
 * assembly creates and fills it, and other code reads it.
 */
using jp.co.ralvirix.ridoc.smartnavi.restsdk.model;

namespace jp.co.ralvirix.ridoc.smartnavi.model {
    public class RsnCabinetProperty {
        private Cabinet _cabinetProperty = new Cabinet();
        private CabinetPolicy _cabinetPolicy = new CabinetPolicy();
        internal RsnCabinetProperty() {
        }
        public string id {
            get {
                return this._cabinetProperty.id;
            }
            internal set {
                this._cabinetProperty.id = value;
            }
        }
        /// <summary>
        /// Maps to the model's typeId.
        /// </summary>
        public string documentTypeId {
            get {
                return this._cabinetProperty.typeId;
            }
            internal set {
                this._cabinetProperty.typeId = value;
            }
        }
        public bool createFullText {
            get {
                return this._cabinetPolicy.permissionFullText;
            }
            internal set {
                this._cabinetPolicy.permissionFullText = value;
            }
        }
        public bool createPdf {
            get {
                return this._cabinetPolicy.permissionPDF;
            }
            internal set {
                this._cabinetPolicy.permissionPDF = value;
            }
        }
        public bool createThumbnail {
            get {
                return this._cabinetPolicy.permissionThumbnail;
            }
            internal set {
                this._cabinetPolicy.permissionThumbnail = value;
            }
        }
    }
}
