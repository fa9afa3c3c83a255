/*
 * Calls the "user" resource to list domains, search directory entries by page, read the logged-on
 * user's profile and look up a single entry. The entry methods check entryType against
 * RsnRestConsts values before any request, and throw RsnRestSDKException with ERROR_BAD_PARAMETER
 * when it fails. Each request is built by RestCommon.GetRestRequest and sent through
 * rsnRestClient._restCommon.Execute, and list replies are unwrapped from their wrapper objects. A
 * null wrapper gives a null result.
 */
using System;
using System.Collections.Generic;
using RestSharp;
using jp.co.ralvirix.ridoc.smartnavi.restsdk.common;
using jp.co.ralvirix.ridoc.smartnavi.restsdk.model;

namespace jp.co.ralvirix.ridoc.smartnavi.restsdk.resource
{
    public class RsnRestUser : RestBase
    {
        /// <summary>
        /// Prefix for every route here, e.g. "user/domainlist".
        /// </summary>
        static readonly string RESOURCE_PATH = "user";
        /// <summary>
        /// get domain list
        /// </summary>
        /// <returns></returns>
        public List<Domain> GetDomainList()
        {
            RestRequest request = RestCommon.GetRestRequest(RESOURCE_PATH + "/domainlist", Method.GET);

            // The reply is a DomainList wrapper; only its domainList is returned, or null when the
            // wrapper is null.
            DomainList domainList = rsnRestClient._restCommon.Execute<DomainList>(request);
            if(domainList != null)
            {
                return domainList.domainList;
            }

            return null;
        }

        /// <summary>
        /// get entry list
        /// </summary>
        /// <param name="domainName"></param>
        /// <param name="keyWord"></param>
        /// <param name="entryType"></param>
        /// <param name="nextIndex"></param>
        /// <param name="counts"></param>
        /// <returns></returns>
        public List<Entry> GetEntryListInDomain(String domainName, String keyWord, String entryType
            , int nextIndex, int counts)
        {

            // entryType is required and is checked for null first, so the Equals calls below never
            // run on a null string.
            if (entryType == null)
            {
                throw new RsnRestSDKException(RsnRestMessages.ERROR_BAD_PARAMETER, RsnRestMessages.getMessage(RsnRestMessages.ERROR_BAD_PARAMETER, "entryType"));
            }
            // String.Equals is an exact, case-sensitive match, so entryType must equal one of the
            // four constants as written, ALL included.
            if (!entryType.Equals(RsnRestConsts.SEARCH_ENTRY_TYPE_USERONLY)
                    && !entryType.Equals(RsnRestConsts.SEARCH_ENTRY_TYPE_GROUPONLY)
                    && !entryType.Equals(RsnRestConsts.SEARCH_ENTRY_TYPE_BUILTINONLY)
                    && !entryType.Equals(RsnRestConsts.SEARCH_ENTRY_TYPE_ALL))
            {
                throw new RsnRestSDKException(RsnRestMessages.ERROR_BAD_PARAMETER, RsnRestMessages.getMessage(RsnRestMessages.ERROR_BAD_PARAMETER, "entryType"));
            }
            // A negative start index is an error here, unlike RetrieveChildren, which silently
            // leaves it out.
            if (nextIndex < 0)
            {
                throw new RsnRestSDKException(RsnRestMessages.ERROR_BAD_PARAMETER, RsnRestMessages.getMessage(RsnRestMessages.ERROR_BAD_PARAMETER, "nextIndex"));
            }
            // Zero or negative counts become Int32.MaxValue, so counts 0 is sent as "2147483647"
            // and no client-side page limit applies.
            if (counts <= 0)
            {
                counts = Int32.MaxValue;
            }
            RestRequest request = RestCommon.GetRestRequest(RESOURCE_PATH + "/entrylist", Method.GET);
            request.AddQueryParameter("entryType", entryType);
            request.AddQueryParameter("nextIndex", nextIndex.ToString());
            request.AddQueryParameter("counts", counts.ToString());
            // domainName and keyWord are optional and are sent only when non-empty; an empty
            // string is not sent at all.
            if (!string.IsNullOrEmpty(domainName))
            {
                request.AddQueryParameter("domainName", domainName);
            }
            if (!string.IsNullOrEmpty(keyWord))
            {
                request.AddQueryParameter("keyWord", keyWord);
            }

            EntryList entryList = rsnRestClient._restCommon.Execute<EntryList>(request);
            if(entryList != null)
            {
                return entryList.entryList;
            }
            return null;
        }

        /// <summary>
        /// get logon user info
        /// </summary>
        /// <returns></returns>
        public Entry GetLogonUserInfo()
        {
            // Needs no input: the profile route returns the entry for the user behind the current
            // session.
            RestRequest request = RestCommon.GetRestRequest(RESOURCE_PATH + "/profile", Method.GET);

            Entry o = rsnRestClient._restCommon.Execute<Entry>(request);
            return o;
        }

        /// <summary>
        /// get other entry info
        /// </summary>
        /// <param name="domainName"></param>
        /// <param name="accountName"></param>
        /// <param name="entryType"></param>
        /// <returns></returns>
        public Entry GetEntryInfo(String domainName, String accountName, String entryType)
        {

            // accountName names the entry to look up, so it must be non-empty before any request
            // is built.
            if (String.IsNullOrEmpty(accountName))
            {
                throw new RsnRestSDKException(RsnRestMessages.ERROR_BAD_PARAMETER, RsnRestMessages.getMessage(RsnRestMessages.ERROR_BAD_PARAMETER, "accountName"));
            }
            if (entryType == null)
            {
                throw new RsnRestSDKException(RsnRestMessages.ERROR_BAD_PARAMETER, RsnRestMessages.getMessage(RsnRestMessages.ERROR_BAD_PARAMETER, "entryType"));
            }

            // Only the three single-kind types pass here; SEARCH_ENTRY_TYPE_ALL, which the list
            // search accepts, is rejected for a single lookup.
            if (!entryType.Equals(RsnRestConsts.SEARCH_ENTRY_TYPE_USERONLY)
                    && !entryType.Equals(RsnRestConsts.SEARCH_ENTRY_TYPE_GROUPONLY)
                    && !entryType.Equals(RsnRestConsts.SEARCH_ENTRY_TYPE_BUILTINONLY))
            {
                throw new RsnRestSDKException(RsnRestMessages.ERROR_BAD_PARAMETER, RsnRestMessages.getMessage(RsnRestMessages.ERROR_BAD_PARAMETER, "entryType"));
            }

            RestRequest request = RestCommon.GetRestRequest(RESOURCE_PATH + "/entryinfo", Method.GET);
            request.AddQueryParameter("entryType", entryType);
            if (!String.IsNullOrEmpty(domainName))
            {
                request.AddQueryParameter("domainName", domainName);
            }
            if (!String.IsNullOrEmpty(accountName))
            {
                request.AddQueryParameter("accountName", accountName);
            }

            // Returns the deserialized Entry as is, so a null reply reaches the caller unchanged.
            Entry o = rsnRestClient._restCommon.Execute<Entry>(request);
            return o;
        }
    }
}
