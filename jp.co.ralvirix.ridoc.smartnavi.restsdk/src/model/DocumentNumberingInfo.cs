using jp.co.ralvirix.ridoc.smartnavi.restsdk.common;
using System;
using Newtonsoft.Json;

namespace jp.co.ralvirix.ridoc.smartnavi.restsdk.model
{
    /// <summary>
    /// Numbering rule for a document property: the prefix followed by a number of digit digits.
    /// </summary>
    public class DocumentNumberingInfo : ObjectBase
    {

        /// <summary>
        /// property name
        /// </summary>
        public String propName { set; get; }

        /// <summary>
        /// numbering prefix
        /// </summary>
        public String prefix { set; get; }

        /// <summary>
        /// numbering digit
        /// </summary>
        public int digit { set; get; }

    }
}
