using System.Collections.Generic;

namespace jp.co.ralvirix.ridoc.smartnavi.restsdk.model
{
    /// <summary>
    /// フォルダ一覧
    /// </summary>
    public class FolderList : RetrieveInfo
    {
		/// <summary>
        /// フォルダ一覧
        /// </summary>
        public List<Folder> folderList { get; set; }
    }
}
