using System.Collections.Generic;

namespace jp.co.ralvirix.ridoc.smartnavi.restsdk.model
{
    /// <summary>
    /// Class that has an information of favorite category list
    /// </summary>
    public class FavoriteCategoryList : RetrieveInfo
    {
        /// <summary>
        /// List of favorite category
        /// </summary>
        public List<FavoriteCategory> favoriteCategoryList { get; set; }
    }
}
