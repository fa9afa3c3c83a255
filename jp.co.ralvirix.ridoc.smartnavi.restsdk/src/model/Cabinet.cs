using jp.co.ralvirix.ridoc.smartnavi.restsdk.common;
using System;

namespace jp.co.ralvirix.ridoc.smartnavi.restsdk.model
{
    /// <summary>
    /// Top-level container object. The constructor tags it with TYPE_CABINET.
    /// </summary>
    public class Cabinet : ObjectBase
    {
        /// <summary>
        /// constructor
        /// </summary>
        public Cabinet() : base()
        {
            // The type marker is set here, so that callers need not set it.
            this.type = TYPE_CABINET;
        }

        /// <summary>
        /// type id
        /// </summary>
        public String typeId { get; set; }

        /// <summary>
        /// cabinet url
        /// </summary>
        public String url { get; set; }
    }
}
