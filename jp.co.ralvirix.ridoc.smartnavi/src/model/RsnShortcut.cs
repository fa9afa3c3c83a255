using System;

using jp.co.ralvirix.ridoc.smartnavi.restsdk.model;
using ResourceClient = jp.co.ralvirix.ridoc.smartnavi.restsdk.resource.RsnRestClient;
using jp.co.ralvirix.ridoc.smartnavi.util;

namespace jp.co.ralvirix.ridoc.smartnavi.model
{
    /// <summary>
    /// The RSN's shortcut.
    /// </summary>
    public class RsnShortcut : RsnObjectBase
    {
        private RsnShortcutProperty _rsnShortcutProperty;
        /// <summary>
        /// Kept as a separate copy of the property's date; the name property, by contrast, is
        /// always read live from the property object.
        /// </summary>
        private DateTime _createDate = DateTime.MinValue; //full miliseconds keeped inner wrapper

        /// <summary>
        /// Get/Set The name of this shortcut property.
        /// </summary>
        public new string name
        {
            get
            {
                // The getter also re-syncs the hidden base name, so code that reads the base
                // member sees the latest property name after a get.
                base.name = _rsnShortcutProperty.name;
                return _rsnShortcutProperty.name;
            }
            internal set
            {
                // Throws if the shortcut property has not been set yet, which is the case when the
                // one-argument constructor was used.
                _rsnShortcutProperty.name = value;
                base.name = _rsnShortcutProperty.name;
            }
        }

        /// <summary>
        /// Get/Set The shortcut created time.
        /// </summary>
        public DateTime createDate
        {
            get { return _createDate; }
            internal set { _createDate = value; }
        }

        /// <summary>
        /// Get/Set The RsnShortcutProperty instance of this shortcut.
        /// </summary>
        public RsnShortcutProperty shortcutProperty
        {
            get { return _rsnShortcutProperty; }
            internal set { _rsnShortcutProperty = value; }
        }

        private RsnShortcut()
        {
        }

        /// <summary>
        /// Initializes a new instance of the RsnShortcut class.
        /// </summary>
        /// <param name="rsnWebService">The RsnWebService instance.</param>
        internal RsnShortcut(ResourceClient rsnWebService)
        {
            // This constructor leaves the shortcut property null; name must not be accessed until
            // shortcutProperty is assigned.
            this._rsnWebService = rsnWebService;
            this.objectType = RsnConsts.OBJECT_TYPE_SHORTCUT;
        }

        /// <summary>
        /// Initializes a new instance of the RsnShortcut class.
        /// </summary>
        /// <param name="rsnWebService">The RsnWebService instance.</param>
        /// <param name="shortcut">The shortcut instancer of Rest SDK.</param>
        internal RsnShortcut(ResourceClient rsnWebService, Shortcut shortcut)
        {
            this._rsnWebService = rsnWebService;
            this._rsnShortcutProperty = RsnConvertUtil.GetRsnShortcutProperty(shortcut);
            this.id = this._rsnShortcutProperty.id;
            this.name = this._rsnShortcutProperty.name;
            // Both assignments write the same field; the second goes through the property setter.
            this._createDate = this._rsnShortcutProperty.createDate;
            this.createDate = this._rsnShortcutProperty.createDate;  //copy of the _createDate
            this.objectType = RsnConsts.OBJECT_TYPE_SHORTCUT;
        }
    }
}
