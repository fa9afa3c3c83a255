namespace jp.co.ralvirix.ridoc.smartnavi.model
{
    /// <summary>
    /// Tsi（転送）オブジェクト種別を持つフォルダ
    /// </summary>
    /// <version>2.0.0</version>
    public class RsnTsi : RsnFolderProperty
    {
        /// <summary>
        /// 受信トレイ属性
        /// </summary>
        /// <since>3.2.0</since>
        public RsnReceiveTray receiveTrayFolder { get; set; }
        /// <summary>
        /// 転送方法
        /// </summary>
        /// <returns>転送方法</returns>
        /// <version>2.0.0</version>
        public string transfer { get; set; }
        /// <summary>
        /// 送信者
        /// </summary>
        /// <returns>送信者</returns>
        /// <version>2.0.0</version>
        public string sender { get; set; }
    }
}
