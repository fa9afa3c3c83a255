using jp.co.ralvirix.ridoc.smartnavi.restsdk.common;
using System;
using System.Collections.Generic;
using Newtonsoft.Json;

namespace jp.co.ralvirix.ridoc.smartnavi.restsdk.model
{
    /// <summary>
    /// A folder with extra receive-tray fields; the base class supplies id, name and the other
    /// folder data.
    /// </summary>
    public class ReceiveTrayFolder : Folder
    {
        /// <summary>
        /// receive tray type
        /// </summary>
        public String receiveTrayType { set; get; }

        /// <summary>
        /// display name
        /// </summary>
        public String displayName { set; get; }

        /// <summary>
        /// document tray list
        /// </summary>
        public List<String> documentTrayList { set; get; }

        /// <summary>
        /// constructor
        /// </summary>
        public ReceiveTrayFolder() : base()
        {
           
        }

    }
}
