using System.Collections.Generic;

namespace jp.co.ralvirix.ridoc.smartnavi.restsdk.model
{
    /// <summary>
    /// セクション実体のリスト。
    /// </summary>
    public class SectionList : RetrieveInfo
    {
        // セクションリスト
        public List<Section> sectionList { get; set; }
    }
}
