using System.Linq;

namespace jp.co.ralvirix.ridoc.smartnavi.restsdk.model
{
    /// <summary>
    /// Error class that is thrown from server
    /// </summary>
    public class ServerError
    {
        /// <summary>
        /// This is the error code as the server sends it.
        /// </summary>
        public string code { get; set; }

        /// <summary>
        /// This is the error text as the server sends it.
        /// </summary>
        public string message { get; set; }
    }
}
