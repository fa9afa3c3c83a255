using System;
using System.Collections.Generic;
using System.IO;

using jp.co.ralvirix.ridoc.smartnavi.restsdk.model;
using ResourceClient = jp.co.ralvirix.ridoc.smartnavi.restsdk.resource.RsnRestClient;
using jp.co.ralvirix.ridoc.smartnavi.restsdk.resource;
using jp.co.ralvirix.ridoc.smartnavi.util;


namespace jp.co.ralvirix.ridoc.smartnavi.model
{
    /// <summary>
    /// The RSN's document tray.
    /// </summary>
    public class RsnDocumentTray : RsnFolderProperty
    {
        /// <summary>
        /// Set once in the constructor and never null afterwards, since the constructor rejects a
        /// null client; every server call in this tray goes through it.
        /// </summary>
        private ResourceClient _rsnWebService;

        /// <summary>
        /// Initializes a new instance of the RsnDocumentTray class.
        /// </summary>
        /// <param name="rsnWebService">The RsnWebService instance.</param>
        /// <param name="documentTrayFolder">The RsnFolder instance of control related to document tray.</param>
        internal RsnDocumentTray(ResourceClient rsnWebService, Folder documentTrayFolder)
        {
            //propaty of document tray id and name only.

            if ((rsnWebService == null) ||
                (documentTrayFolder == null) ||
                string.IsNullOrEmpty(documentTrayFolder.id))
            {
                // A folder with an empty id is rejected too, because the id is sent back to the
                // server as the parent of created documents and as the scope of name searches.
                throw new RsnSystemException(RsnErrorKeyConsts.INPUT_ERROR,
                    "the rsnWebService or documentTrayFolder you specified is null");
            }

            _rsnWebService = rsnWebService;
            // Only id and name are copied from the folder; other folder properties stay at their
            // defaults.
            this.id = documentTrayFolder.id;
            this.name = documentTrayFolder.name;
        }

        /// <summary>
        /// The RsnDocumentProperty's instance to create new document.
        /// </summary>
        /// <returns>The RsnDocumentProperty's instance to create new document.</returns>
        public static RsnDocumentProperty GetRsnDocumentPropertyProtype()
        {
            // Template for CreateDocument: status is "in creation", there are no sections, and
            // documentTypeId is null so that no document type lookup is done.
            RsnDocumentProperty rsnDocumentProperty = new RsnDocumentProperty()
            {
                id = null,
                name = null,
                documentTypeId = null,
                autoNumber = false,
                objectType = "documentProperty",
                status = RsnDocumentProperty.DOCUMENT_STATUS_PROCESS_OF_CREATION,
                sectionCount = 0,
                workFlowStatus = RsnDocumentProperty.WORKFLOW_STATUS_NONE
            };
            return rsnDocumentProperty;
        }

        /// <summary>
        /// Create new empty document under this document tray.
        /// </summary>
        /// <param name="newDocumentProperties">The RsnDocumentProperty instance related to document to create.</param>
        /// <returns>The RsnDocument instance of result.</returns>
        /// <seealso cref="RsnDocumentTray.GetRsnDocumentPropertyProtype"/>
        public RsnDocument CreateDocument(RsnDocumentProperty newDocumentProperties)
        {
            return this.CreateDocument(newDocumentProperties, null);
        }

        /// <summary>
        /// Create new document and set file to first section under this document tray.
        /// </summary>
        /// <param name="newDocumentProperties">The RsnDocumentProperty instance related to document to create.</param>
        /// <param name="fileName">The full path name of the file to create the first section.</param>
        /// <returns>The RsnDocument instance of result.</returns>
        /// <seealso cref="RsnDocumentTray.GetRsnDocumentPropertyProtype"/>
        public RsnDocument CreateDocument(RsnDocumentProperty newDocumentProperties, string fileName)
        {
            // A null property is rejected before any server connection is made.
            if (newDocumentProperties == null)
            {
                throw new RsnSystemException(RsnErrorKeyConsts.INPUT_ERROR,
                    "the new document property you specified is null");
            }

            try
            {
                // Runs inside the try so that a connection failure also goes through
                // CheckCommonError below.
                RsnUtil.CheckConnectServer(_rsnWebService);

                RsnRestReceiveCabinet rsnReceiveCabinet = _rsnWebService.ConnectRestResource<RsnRestReceiveCabinet>();
                RsnRestDocument rsnRestDocument = _rsnWebService.ConnectRestResource<RsnRestDocument>();

                #region prepare parameter

                //Check the documentTypeId whether it is configured.
                if (newDocumentProperties.documentTypeId != null)
                {
                    // Null means "no document type", but an empty string is an input error rather
                    // than a default.
                    if (newDocumentProperties.documentTypeId == string.Empty)
                    {
                        throw new RsnSystemException(RsnErrorKeyConsts.INPUT_ERROR,
                                    "the documentType's name you specified is empty");
                    }

                    //Get documentTypeId
                    try
                    {
                        // The caller may pass a document type name; it is replaced by the id when
                        // the lookup succeeds. If the lookup throws, the original value is kept
                        // and sent as given, so this step never aborts creation.
                        newDocumentProperties.documentTypeId =
                            RsnDocumentTypeListHolder.GetDocumentTypeId(newDocumentProperties.documentTypeId, _rsnWebService);
                    }
                    catch (Exception)
                    {
                        //can not get normally, keep the specified value
                    }
                }


                //Check configuration on fileName
                if (!string.IsNullOrEmpty(fileName))
                {
                    // The server's list of prohibited extensions is read only when a file is
                    // given, and it is read on every call.
                    string prohibitExtensionSetting = _rsnWebService.GetSystemSetting(RsnConsts.SERVER_SETTING_UPLOAD_PROHIBITION_EXTENSION);

                    // Rejects prohibited extensions and names longer than 255 characters, before
                    // anything is created on the server.
                    if (!RsnUtil.CheckFileName(fileName, prohibitExtensionSetting))
                    {
                        throw new RsnSystemException(RsnErrorKeyConsts.INPUT_ERROR,
                            "the file name you specified is invalid or too long(exceeds 255 characters limit) [" + fileName + "]");
                    }

                    //Check the fileName's length is valid.
                    RsnConvertUtil.ConvertToByteArray(fileName);
                }

                // parameter to parent
                var parentFolder = new Folder();
                // The new document's parent is this tray, identified by id alone.
                parentFolder.id = id;

                //Parameter to server
                Document restDocument = RsnConvertUtil.GetDocument(newDocumentProperties);

                //in case of background creation in the server,version info of document.name will be regulated in the server side.
                if (string.IsNullOrEmpty(fileName))
                {
                    // Without a file, a null name is sent as an empty string; the server then
                    // assigns the name.
                    restDocument.name = restDocument.name != null ? restDocument.name : "";
                }
                else
                {
                    // With a file, a null name defaults to the file name without its extension,
                    // e.g. "C:\in\scan01.pdf" gives "scan01".
                    restDocument.name = restDocument.name != null ? restDocument.name : Path.GetFileNameWithoutExtension(fileName);
                }
                #endregion

                #region execute

                //Create document and section from file
                restDocument = rsnReceiveCabinet.CreateDocument(restDocument, parentFolder, fileName);

                //Check out for a edit lock
                restDocument = rsnRestDocument.CheckoutDocument(restDocument);
                #endregion

                #region send result to client

                // Parent id is set locally after checkout, so the returned document points at this
                // tray whatever the server response contains.
                restDocument.parentId = id;

                // The document is created and then checked out in two separate calls; if checkout
                // throws, the document still exists on the server but is not returned.
                RsnDocument rsnDocument = RsnConvertUtil.CreateRsnDocument(_rsnWebService, restDocument);

                //Maintain data for checkout document
                rsnDocument.SetLock();

                // The returned document is already locked, and the caller is responsible for
                // releasing the lock.
                return rsnDocument;

                #endregion
            }
            catch (Exception ex)
            {
                // Common errors are translated here, and anything not translated is rethrown.
                // "throw ex" resets the stack trace.
                RsnUtil.CheckCommonError(ex);
                throw ex;
            }
        }

        /// <summary>
        /// Search documents that have the same name under this document tray.
        /// </summary>
        /// <param name="name">The name to search.</param>
        /// <returns>The list of the RsnDocument instance of search result.</returns>
        public List<RsnDocument> SearchSameNameDocument(string name)
        {
            // The search is scoped to this tray; a null or empty name is rejected before
            // connecting.
            if (string.IsNullOrEmpty(name))
            {
                throw new RsnSystemException(RsnErrorKeyConsts.INPUT_ERROR,
                                "the name you specified is null or empty");
            }

            try
            {
                RsnUtil.CheckConnectServer(_rsnWebService);

                RsnRestSearch rsnWebServiceSearch = _rsnWebService.ConnectRestResource<RsnRestSearch>();

                Folder folder = new Folder();
                folder.id = this.id;

                List<Document> documentList = rsnWebServiceSearch.SearchDocumentByName(name, folder);

                if (documentList == null || documentList.Count == 0)
                {
                    // Returns null rather than an empty list when nothing matches, so callers must
                    // check for null.
                    return null;
                }
                else
                {
                    List<RsnDocument> rsnDocumentList = new List<RsnDocument>();
                    RsnDocument rd;
                    foreach (Document document in documentList)
                    {
                        rd = RsnConvertUtil.CreateRsnDocument(_rsnWebService, document);
                        // Loads full properties for each hit. If one document is in the trash this
                        // throws, and the whole search fails instead of skipping that document.
                        rd.GetProperty();//if document is in trash ,this action will exception occured.
                        rsnDocumentList.Add(rd);
                    }
                    return rsnDocumentList;
                }
            }
            catch (Exception ex)
            {
                RsnUtil.CheckCommonError(ex);
                throw ex;
            }
        }
    }
}
