/*
 * Wraps a folder or cabinet on the document server and runs operations on its contents: creating
 * subfolders and documents, listing child documents, folders and shortcuts, and setting its access
 * control list. Each operation first checks the server connection in _rsnWebService and opens a
 * REST resource. It then branches on objectType to send the container's id as either a Folder or a
 * Cabinet model. Results from the REST layer are wrapped in RsnFolder, RsnDocument or RsnShortcut
 * objects that share the same web service. Exceptions inside the try blocks go to
 * RsnUtil.CheckCommonError; if that returns, the method returns whatever result it had built by
 * then.
 */
using System.Collections;
using System.Collections.Generic;

namespace jp.co.ralvirix.ridoc.smartnavi.model
{

    public class RsnContainer : RsnObjectBase
    {

        internal static readonly string LIST_TYPE_SHORTCUT = "shortcutList";

        /// <summary>
        /// Internal, so only code in the same assembly can construct a container directly.
        /// </summary>
        internal RsnContainer()
            : base()
        {

        }

        /// <summary>
        /// Creates a subfolder named folderName under this container and returns it wrapped in
        /// RsnFolder. A null or empty name raises an input error inside the try block, so it goes
        /// through CheckCommonError like a server failure. If that returns, the result is null.
        /// </summary>
        public RsnFolder CreateFolder(string folderName)
        {
            RsnFolder output = null;

            try
            {
                util.RsnUtil.CheckConnectServer(this._rsnWebService);
                if (string.IsNullOrEmpty(folderName))
                {
                    throw new RsnSystemException(RsnErrorKeyConsts.INPUT_ERROR, "the folder name you specified is null");
                }
                var restFolder = this._rsnWebService.ConnectRestResource<restsdk.resource.RsnRestFolder>();
                var folder = new restsdk.model.Folder() { name = folderName };
                // Here the cabinet constant is tested and every other objectType is sent as a
                // Folder parent. The other methods do the reverse: anything that is not the folder
                // constant is treated as a cabinet.
                if (RsnConsts.OBJECT_TYPE_CABINET.Equals(this.objectType))
                {
                    folder = restFolder.CreateFolder<restsdk.model.Cabinet>(folder, new restsdk.model.Cabinet { id = this.id });
                }
                else
                {
                    folder = restFolder.CreateFolder<restsdk.model.Folder>(folder, new restsdk.model.Folder { id = this.id });
                }
                output = new RsnFolder(this._rsnWebService, folder);
            }
            catch (System.Exception e)
            {
                util.RsnUtil.CheckCommonError(e);
            }

            return output;
        }

        public RsnDocument CreateDocument()
        {
            return CreateDocument(null);
        }

        public RsnDocument CreateDocument(string documentTypeName)
        {
            return CreateDocument(documentTypeName, null);
        }

        /// <summary>
        /// Creates a document in this container, checks it out and returns it after SetLock. A null
        /// documentTypeName sends no type id, while an empty one is rejected. A null or empty
        /// fileName gives a document with an empty name. Otherwise the name is the file name
        /// without its extension, e.g. "report.pdf" gives "report".
        /// </summary>
        public RsnDocument CreateDocument(string documentTypeName, string fileName)
        {
            RsnDocument output = null;

            // This check sits outside the try block, so a missing id throws straight to the caller
            // instead of passing through CheckCommonError.
            if (string.IsNullOrEmpty(this.id))
            {
                throw new RsnSystemException(RsnErrorKeyConsts.INPUT_ERROR, "the folder id is null or empty");
            }

            try
            {
                util.RsnUtil.CheckConnectServer(this._rsnWebService);

                string typeId = null;
                if (documentTypeName != null)
                {
                    if (documentTypeName.Equals(string.Empty))
                    {
                        throw new RsnSystemException(RsnErrorKeyConsts.INPUT_ERROR, "the documentType's name you specified is empty");
                    }
                    // Resolves the type name to its server id through RsnDocumentTypeListHolder,
                    // using this container's web service.
                    typeId = util.RsnDocumentTypeListHolder.GetDocumentTypeId(documentTypeName, this._rsnWebService);
                }

                if (!string.IsNullOrEmpty(fileName))
                {
                    //ファイル名に関するエラーチェック
                    var invalidExts = this.GetInvalidExtension();
                    // The name is checked against the extensions returned by GetInvalidExtension
                    // and against the length rule given in the error message.
                    if (!util.RsnUtil.CheckFileName(fileName, invalidExts))
                    {
                        throw new RsnSystemException(RsnErrorKeyConsts.INPUT_ERROR, "the file name you specified is invalid or too long(exceeds 255 characters limit) [" + fileName + "]");
                    }
                    util.RsnConvertUtil.ConvertToByteArray(fileName);
                }

                var restDoc = this._rsnWebService.ConnectRestResource<restsdk.resource.RsnRestDocument>();
                var doc = new restsdk.model.Document() { typeId = typeId, name = string.IsNullOrEmpty(fileName) ? "" : System.IO.Path.GetFileNameWithoutExtension(fileName) };
                if (this.objectType == RsnConsts.OBJECT_TYPE_FOLDER)
                {
                    doc = restDoc.CreateDocument<restsdk.model.Folder>(doc, new restsdk.model.Folder { id = this.id }, fileName);
                }
                else
                {
                    doc = restDoc.CreateDocument<restsdk.model.Cabinet>(doc, new restsdk.model.Cabinet { id = this.id }, fileName);
                }
                // Checkout runs right after creation. parentId is set on the returned model before
                // it is wrapped, so the RsnDocument carries this container's id. SetLock is called
                // last, only after creation and checkout have both returned.
                doc = restDoc.CheckoutDocument(doc);
                doc.parentId = this.id;
                output = util.RsnConvertUtil.CreateRsnDocument(this._rsnWebService, doc);
                output.SetLock();
            }
            catch (System.Exception e)
            {
                util.RsnUtil.CheckCommonError(e);
            }

            return output;
        }

        /// <summary>
        /// Returns a Hashtable whose LIST_TYPE_DOCUMENT key holds a List&lt;RsnDocument&gt; and
        /// whose LIST_TYPE_FOLDER key holds a List&lt;RsnFolder&gt;. Both keys are added even when
        /// the server returns nothing, giving empty lists. If an exception is raised before they
        /// are added, the returned table may lack one or both keys.
        /// </summary>
        public Hashtable GetChildren()
        {
            var result = new Hashtable();

            try
            {
                util.RsnUtil.CheckConnectServer(this._rsnWebService);
                var restFolder = this._rsnWebService.ConnectRestResource<restsdk.resource.RsnRestFolder>();
                List<restsdk.model.Document> documents = null;
                List<restsdk.model.Folder> folders = null;
                if (this.objectType == RsnConsts.OBJECT_TYPE_FOLDER)
                {
                    var folder = new restsdk.model.Folder() { id = this.id };
                    // Passes null as the property list, whereas GetDocumentList(List<string>)
                    // sends the list converted by ConvertToWsProps.
                    documents = restFolder.GetDocumentList<restsdk.model.Folder>(folder, null);
                    folders = restFolder.GetFolderList<restsdk.model.Folder>(folder);
                    restFolder.GetShortcutList<restsdk.model.Folder>(folder);
                }
                else
                {
                    var folder = new restsdk.model.Cabinet() { id = this.id };
                    documents = restFolder.GetDocumentList<restsdk.model.Cabinet>(folder, null);
                    folders = restFolder.GetFolderList<restsdk.model.Cabinet>(folder);
                    restFolder.GetShortcutList<restsdk.model.Cabinet>(folder);
                }

                var children = new List<RsnDocument>();

                if (documents != null && 0 < documents.Count)
                {
                    foreach (var document in documents)
                    {
                        var output = new RsnDocument(this._rsnWebService, document);
                        children.Add(output);
                    }
                }
                result.Add(RsnConsts.LIST_TYPE_DOCUMENT, children);

                var folderList = new List<RsnFolder>();

                if (folders != null && 0 < folders.Count)
                {
                    foreach (var folder in folders)
                    {
                        var output = new RsnFolder(this._rsnWebService, folder);
                        folderList.Add(output);
                    }
                }
                result.Add(RsnConsts.LIST_TYPE_FOLDER, folderList);

            }
            catch (System.Exception e)
            {
                util.RsnUtil.CheckCommonError(e);
            }

            return result;
        }

        /// <summary>
        /// Passes a new empty list, so the overload fills in the default name, id and creation date
        /// properties.
        /// </summary>
        public List<RsnDocument> GetDocumentList()
        {
            var propIdList = new List<string>();
            var result = GetDocumentList(propIdList);
            return result;
        }

        /// <summary>
        /// Lists the documents of this container, asking the server for the properties in
        /// propIdList. A non-null list is changed in place: NAME, ID and CREATE_DATE are added when
        /// missing, and the caller sees these entries afterwards. For example, ["title"] becomes
        /// ["title", NAME, ID, CREATE_DATE]. A null list is passed to ConvertToWsProps unchanged.
        /// </summary>
        public List<RsnDocument> GetDocumentList(List<string> propIdList)
        {
            var output = new List<RsnDocument>();

            try
            {
                util.RsnUtil.CheckConnectServer(this._rsnWebService);

                if (propIdList != null)
                {
                    // An empty list, or one whose first entry is null or empty, gets all three
                    // defaults appended without a duplicate check. For example, [""] becomes ["",
                    // NAME, ID, CREATE_DATE].
                    if (propIdList.Count == 0 || string.IsNullOrEmpty(propIdList[0]))
                    {
                        propIdList.Add(RsnDocumentProperty.NAME);
                        propIdList.Add(RsnDocumentProperty.ID);
                        propIdList.Add(RsnDocumentProperty.CREATE_DATE);
                    }
                    else
                    {
                        if (!propIdList.Contains(RsnDocumentProperty.NAME))
                        {
                            propIdList.Add(RsnDocumentProperty.NAME);
                        }
                        if (!propIdList.Contains(RsnDocumentProperty.ID))
                        {
                            propIdList.Add(RsnDocumentProperty.ID);
                        }
                        if (!propIdList.Contains(RsnDocumentProperty.CREATE_DATE))
                        {
                            propIdList.Add(RsnDocumentProperty.CREATE_DATE);
                        }
                    }
                }

                List<restsdk.model.Document> documentList = null;
                var restFolder = this._rsnWebService.ConnectRestResource<restsdk.resource.RsnRestFolder>();
                if (this.objectType == RsnConsts.OBJECT_TYPE_FOLDER)
                {
                    // Folder and cabinet requests both convert the property ids with
                    // ConvertToWsProps.
                    documentList = restFolder.GetDocumentList<restsdk.model.Folder>(new restsdk.model.Folder { id = this.id }, util.RsnConvertUtil.ConvertToWsProps(propIdList));
                }
                else
                {
                    documentList = restFolder.GetDocumentList<restsdk.model.Cabinet>(new restsdk.model.Cabinet { id = this.id }, util.RsnConvertUtil.ConvertToWsProps(propIdList));
                }
                if (documentList != null && 0 < documentList.Count)
                {
                    foreach (var document in documentList)
                    {
                        var outDoc = new RsnDocument(this._rsnWebService, document);
                        output.Add(outDoc);
                    }
                }
            }
            catch (System.Exception e)
            {
                util.RsnUtil.CheckCommonError(e);
            }

            return output;
        }

        /// <summary>
        /// Lists the subfolders of this container wrapped as RsnFolder. It returns an empty list
        /// when there are none, and after a handled failure it returns whatever was added before
        /// the failure.
        /// </summary>
        public List<RsnFolder> GetFolderList()
        {
            var output = new List<RsnFolder>();

            try
            {
                util.RsnUtil.CheckConnectServer(this._rsnWebService);
                var restFolder = this._rsnWebService.ConnectRestResource<restsdk.resource.RsnRestFolder>();
                List<restsdk.model.Folder> folderList = null;
                if (this.objectType == RsnConsts.OBJECT_TYPE_FOLDER)
                {
                    folderList = restFolder.GetFolderList<restsdk.model.Folder>(new restsdk.model.Folder { id = this.id });
                }
                else
                {
                    folderList = restFolder.GetFolderList<restsdk.model.Cabinet>(new restsdk.model.Cabinet { id = this.id });
                }
                if (folderList != null && 0 < folderList.Count)
                {
                    foreach (var folder in folderList)
                    {
                        var outDoc = new RsnFolder(this._rsnWebService, folder);
                        output.Add(outDoc);
                    }
                }
            }
            catch (System.Exception e)
            {
                util.RsnUtil.CheckCommonError(e);
            }

            return output;
        }

        /// <summary>
        /// Fetches the folders through GetFolderList() and then fills in extra values per folder.
        /// ROOT_PATH calls GetParentPath on each folder, PARENT_ID sets each folder's parentId to
        /// this container's id, and any other id is ignored. Exceptions raised in this loop are not
        /// caught here.
        /// </summary>
        public List<RsnFolder> GetFolderList(List<string> propIdList)
        {
            var output = GetFolderList();

            if (output != null && propIdList != null)
            {
                foreach (var folder in output)
                {
                    foreach (var propId in propIdList)
                    {
                        if (propId == RsnFolderProperty.ROOT_PATH)
                        {
                            folder.GetParentPath();
                        }
                        else if (propId == RsnFolderProperty.PARENT_ID)
                        {
                            folder.folderProperty.parentId = this.id;
                        }
                    }
                }
            }

            return output;
        }

        /// <summary>
        /// Applies acl to this container on the server; the four flags are passed unchanged to
        /// SetContainerAclAsync. The object is connected first, then the ACL request is started,
        /// then the method waits until the result call reports completion. The object is
        /// disconnected in the finally block.
        /// </summary>
        public void SetAcl(RsnAcl acl, bool updateSubFolder,
            bool updateSubDoc, bool skipError, bool checkThreshold)
        {

            // Set only after ConnectObject returns, so the finally block disconnects only an
            // object this call actually connected. A null acl or a failed connection leaves it
            // false.
            var isLocked = false;
            try
            {
                util.RsnUtil.CheckConnectServer(this._rsnWebService);

                if (acl == null)
                {
                    throw new RsnSystemException(RsnErrorKeyConsts.INPUT_ERROR,
                        "the acl you specified is empty");
                }

                var restObject = this._rsnWebService.ConnectRestResource<restsdk.resource.RsnRestObject>();

                var restAcl = this._rsnWebService.ConnectRestResource<restsdk.resource.RsnRestAcl>();
                if (this.objectType == RsnConsts.OBJECT_TYPE_FOLDER)
                {
                    var folder = new restsdk.model.Folder() { id = this.id };
                    restObject.ConnectObject<restsdk.model.Folder>(folder);
                    isLocked = true;
                    restAcl.SetContainerAclAsync<restsdk.model.Folder>(folder,
                        util.RsnConvertUtil.GetAcl(acl), updateSubFolder, updateSubDoc, skipError, checkThreshold);
                }
                else
                {
                    var cabinet = new restsdk.model.Cabinet() { id = this.id };
                    restObject.ConnectObject<restsdk.model.Cabinet>(cabinet);
                    isLocked = true;
                    restAcl.SetContainerAclAsync<restsdk.model.Cabinet>(cabinet,
                        util.RsnConvertUtil.GetAcl(acl), updateSubFolder, updateSubDoc, skipError, checkThreshold);
                }

                // Polls every 50 ms until GetResultSetContainerAclAsync returns true. The only
                // other way out of the loop is an exception, which goes to the catch block and
                // then to finally.
                var isSet = false;
                while (!isSet)
                {
                    System.Threading.Thread.Sleep(50);
                    isSet = restAcl.GetResultSetContainerAclAsync();
                }
            }
            catch (System.Exception e)
            {
                util.RsnUtil.CheckCommonError(e);
            }
            finally
            {
                if (isLocked)
                {

                    // A new RsnRestObject resource is opened because the one in the try block is
                    // scoped to it. The Folder or Cabinet model is chosen by the same objectType
                    // test used when connecting.
                    var restObject = this._rsnWebService.ConnectRestResource<restsdk.resource.RsnRestObject>();

                    if (this.objectType == RsnConsts.OBJECT_TYPE_FOLDER)
                    {
                        var folder = new restsdk.model.Folder() { id = this.id };
                        restObject.DisconnectObject<restsdk.model.Folder>(folder);
                    }
                    else
                    {
                        var cabinet = new restsdk.model.Cabinet() { id = this.id };
                        restObject.DisconnectObject<restsdk.model.Cabinet>(cabinet);
                    }
                }
            }
        }

        /// <summary>
        /// Lists the shortcuts in this container wrapped as RsnShortcut, following the same
        /// folder-or-cabinet branch as GetFolderList.
        /// </summary>
        public List<RsnShortcut> GetShortcutList()
        {
            var output = new List<RsnShortcut>();

            try
            {
                util.RsnUtil.CheckConnectServer(this._rsnWebService);
                var restFolder = this._rsnWebService.ConnectRestResource<restsdk.resource.RsnRestFolder>();
                List<restsdk.model.Shortcut> shortcutList = null;
                if (this.objectType == RsnConsts.OBJECT_TYPE_FOLDER)
                {
                    shortcutList = restFolder.GetShortcutList<restsdk.model.Folder>(new restsdk.model.Folder { id = this.id });
                }
                else
                {
                    shortcutList = restFolder.GetShortcutList<restsdk.model.Cabinet>(new restsdk.model.Cabinet { id = this.id });
                }
                if (shortcutList != null && 0 < shortcutList.Count)
                {
                    foreach (var shortcut in shortcutList)
                    {
                        var outDoc = new RsnShortcut(this._rsnWebService, shortcut);
                        output.Add(outDoc);
                    }
                }
            }
            catch (System.Exception e)
            {
                util.RsnUtil.CheckCommonError(e);
            }

            return output;
        }

    }
}
