/*
 * Base for resource classes, holding the shared client their requests go through.
 */
namespace jp.co.ralvirix.ridoc.smartnavi.restsdk.resource
{
    /// <summary>
    /// RSNリソースクラスの基底クラス
    /// </summary>
    public class RestBase
    {
        protected internal RsnRestClient rsnRestClient { get; set; }
    }
}
