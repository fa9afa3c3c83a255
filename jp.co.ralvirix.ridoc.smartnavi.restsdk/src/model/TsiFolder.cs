namespace jp.co.ralvirix.ridoc.smartnavi.restsdk.model
{
    /// <summary>
    /// 受領トレイ実体。
    /// </summary>
    public class TsiFolder : Folder
    {
        // 受信トレイ
        public ReceiveTrayFolder receiveTrayFolder { get; set; }
        // 差し出しトレイ
        public string transfer { get; set; }
        // 差し出しトレイ
        public string sender { get; set; }
    }
}
