using System.Collections.Generic;

namespace jp.co.ralvirix.ridoc.smartnavi.restsdk.model
{
    /// <summary>
    /// Shortcut class
    /// </summary>
    public class Shortcut : ObjectBase
    {
        /// <summary>
        /// The type is fixed in the constructor so that every instance identifies itself as a
        /// shortcut, including when it is sent in requests.
        /// </summary>
        public Shortcut()
        {
            // This must stay in the constructor, because calls such as Remove need type to be
            // non-empty.
            this.type = TYPE_SHORTCUT;
        }
        /// <summary>
        /// ID for a reference destination
        /// </summary>
        public string linkId { get; set; }

        /// <summary>
        /// ID string list of reference destination path
        /// </summary>
        public List<string> pathIds { get; set; }

        /// <summary>
        /// I notation string list of reference destination path
        /// </summary>
        public List<string> pathNames { get; set; }
    }
}
