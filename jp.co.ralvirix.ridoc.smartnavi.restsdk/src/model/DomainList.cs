/*
 * Deserialization target for the domain list response, which RsnRestUser.GetDomainList unwraps
 * into its domainList.
 */
using jp.co.ralvirix.ridoc.smartnavi.restsdk.common;
using System.Collections.Generic;

namespace jp.co.ralvirix.ridoc.smartnavi.restsdk.model
{
    public class DomainList : RetrieveInfo
    {
        /// <summary>
        /// domain list
        /// </summary>
        public List<Domain> domainList { set; get; }
    }
}
