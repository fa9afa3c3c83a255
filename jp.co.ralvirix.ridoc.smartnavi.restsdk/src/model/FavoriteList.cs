/*
 * Response model that adds a list of Favorite objects to the members inherited from RetrieveInfo.
 */
using System.Collections.Generic;

namespace jp.co.ralvirix.ridoc.smartnavi.restsdk.model {
    public class FavoriteList : RetrieveInfo {

        /// <summary>
        /// ﾌｫﾙﾀﾞ/ﾌｧｲﾙ ﾘｽﾄ
        /// </summary>
        public List<Favorite> favoriteList { get; set; }

        public FavoriteList() {
        }
    }
}
