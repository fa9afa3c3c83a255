/*
 * Exposes the fields of a wrapped SDK Shortcut as properties, renaming type to objectType and
 * linkId to documentId; only name and documentId can be set from outside the assembly.
 */
using System;
using jp.co.ralvirix.ridoc.smartnavi.restsdk.model;
using jp.co.ralvirix.ridoc.smartnavi.util;

namespace jp.co.ralvirix.ridoc.smartnavi.model {
    public class RsnShortcutProperty {
        /// <summary>
        /// Every getter and setter reads or writes this one object, so the class holds no state of
        /// its own.
        /// </summary>
        private Shortcut _shortcutProperty = new Shortcut();
        internal RsnShortcutProperty() {
        }
        public string id {
            get {
                return this._shortcutProperty.id;
            }
            internal set {
                this._shortcutProperty.id = value;
            }
        }
        public string name {
            get {
                return this._shortcutProperty.name;
            }
            set {
                this._shortcutProperty.name = value;
            }
        }
        public string objectType {
            get {
                return this._shortcutProperty.type;
            }
            internal set {
                this._shortcutProperty.type = value;
            }
        }
        public DateTime createDate {
            get {
                if (this._shortcutProperty.createDate == null) {
                    // A missing date comes back as DateTime.MinValue rather than null, so callers
                    // test for that value instead.
                    return DateTime.MinValue;
                }
                return this._shortcutProperty.createDate.Value;
            }
            internal set {
                this._shortcutProperty.createDate = value;
            }
        }
        public string parentId {
            get {
                return this._shortcutProperty.parentId;
            }
            internal set {
                this._shortcutProperty.parentId = value;
            }
        }
        public string rootPath {
            get {
                // Built fresh from pathNames on each read; the setter below is empty, so assigning
                // rootPath changes nothing.
                return RsnConvertUtil.CreatePathNameString(this._shortcutProperty.pathNames);
            }
            internal set {
            }
        }
        public string documentId {
            get {
                return this._shortcutProperty.linkId;
            }
            set {
                this._shortcutProperty.linkId = value;
            }
        }
    }
}
