/*
 * Holds a logging setup hook whose static Init only checks its configFile argument for null or
 * empty before returning.
 */
using System;

namespace jp.co.ralvirix.ridoc.smartnavi.restsdk.common
{
    internal class RestSdkLog
    {
        /// <summary>
        /// init
        /// </summary>
        /// <param name="configFile"></param>
        internal static void Init(String configFile)
        {
            if (String.IsNullOrEmpty(configFile))
            {
               return;
            } 
        }

        public RestSdkLog()
        {
        }
    }
}
