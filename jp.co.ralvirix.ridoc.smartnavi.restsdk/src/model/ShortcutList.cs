/*
 * Response model that adds a list of Shortcut objects to the members inherited from RetrieveInfo.
 */
using System.Collections.Generic;

namespace jp.co.ralvirix.ridoc.smartnavi.restsdk.model {
    public class ShortcutList : RetrieveInfo {

        /// <summary>
        /// ショートカット ﾘｽﾄ
        /// </summary>
        public List<Shortcut> shortcutList { get; set; }

        public ShortcutList() {
        }
    }
}
