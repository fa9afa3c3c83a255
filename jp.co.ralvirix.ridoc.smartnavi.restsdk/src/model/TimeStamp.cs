namespace jp.co.ralvirix.ridoc.smartnavi.restsdk.model
{
    /// <summary>
    /// Class that has timestamp setting parameters
    /// </summary>
    public class TimeStamp
    {
        /// <summary>
        /// Timestamp setting
        /// </summary>
        public bool? timestampOn { get; set; }

        /// <summary>
        /// Visible in document list
        /// </summary>
        public bool? timestampVisible { get; set; }

        /// <summary>
        /// File Path of License Document
        /// </summary>
        public string timestampLicenseFile { get; set; }

        /// <summary>
        /// Password to access the timestamp server
        /// </summary>
        public string timestampPassword { get; set; }

        /// <summary>
        /// URL of Time-Stamp Server
        /// </summary>
        public string timestampUrl { get; set; }

        /// <summary>
        /// Setting to Use Proxy Server
        /// </summary>
        public bool? timestampProxyOn { get; set; }

        /// <summary>
        /// Host Name of Proxy Server
        /// </summary>
        public string timestampProxyServer { get; set; }

        /// <summary>
        /// Port Number of Proxy Server
        /// </summary>
        public string timestampProxyPort { get; set; }

        /// <summary>
        /// User Authentication of Proxy Server
        /// </summary>
        public bool? timestampProxyAuth { get; set; }

        /// <summary>
        /// Login User Name of Proxy User Authentication
        /// </summary>
        public string timestampProxyAuthUser { get; set; }

        /// <summary>
        /// Password of Proxy User Authentication
        /// </summary>
        public string timestampProxyAuthPassword { get; set; }

        /// <summary>
        /// Time Period
        /// </summary>
        public int? timestampInterval { get; set; }

        /// <summary>
        /// Grand Total Display Name
        /// </summary>
        public string timestampTotalTradePriceDisplayName { get; set; }
    }
}
