/*
 * Wraps one folder held on a remote REST service, keeping a local RsnFolderProperty snapshot and
 * creation date beside the base container state. Each public operation checks the connection with
 * RsnUtil.CheckConnectServer, gets a typed resource from the shared RsnRestClient, builds a Folder
 * request object carrying this folder's id, and calls the resource. Failures inside the try blocks
 * go to RsnUtil.CheckCommonError. Several calls refresh or patch the cached snapshot as a side
 * effect. Copying with ACL is split into a start call that returns a handle, then polling for the
 * result or cancelling with that handle.
 */
using jp.co.ralvirix.ridoc.smartnavi.restsdk.model;
using jp.co.ralvirix.ridoc.smartnavi.restsdk.resource;
using jp.co.ralvirix.ridoc.smartnavi.util;
using System;
using System.Collections.Generic;
using System.Reflection;
using System.Threading;

namespace jp.co.ralvirix.ridoc.smartnavi.model
{
    /** 
     * フォルダー情報を扱うクラスです。
     *　WebAPIのフォルダ情報に対応した操作・情報を管理します。  
     */
    public class RsnFolder : RsnContainer
    {
        /*
         * local fields which mapping RsnFolder object
         */
        private RsnFolderProperty _rsnFolderProperty;
        /// <summary>
        /// Stays at DateTime.MinValue when the REST folder carries no creation date, so MinValue
        /// means "not known" rather than a real date.
        /// </summary>
        private DateTime _createDate = DateTime.MinValue;

        /// <summary>
        /// property to get or set name
        /// </summary>
        public new string name
        {
            // Each read also copies the name into base.name, so the base container's name follows
            // whatever SetProperty, GetProperty or the reflection helpers last wrote into the
            // snapshot. Both internal constructors create the snapshot before any read.
            get
            {
                base.name = _rsnFolderProperty.name;
                return _rsnFolderProperty.name;
            }
            // Writes the snapshot first and then mirrors it into base.name. The REST constructor
            // relies on this order, which is why it builds the snapshot before assigning the name.
            internal set
            {
                _rsnFolderProperty.name = value;
                base.name = _rsnFolderProperty.name;
            }
        }

        /// <summary>
        /// property to get or set createDate
        /// </summary>
        public new DateTime createDate
        {
            // Declared with new, so code holding this object as RsnContainer reads the base
            // createDate and not this field.
            get { return _createDate; }
            internal set { _createDate = value; }
        }

        /// <summary>
        /// property to get or set folder's properties
        /// </summary>
        public RsnFolderProperty folderProperty
        {
            // The cached snapshot; GetProperty replaces the whole object, while GetParentPath,
            // SetProperty, MoveTo and the reflection helpers change single fields in it.
            get { return _rsnFolderProperty; }
            internal set { _rsnFolderProperty = value; }
        }

        /// <summary>
        /// internal constructor
        /// </summary>
        /// <param name="rsnWebService"></param>
        internal RsnFolder(RsnRestClient rsnWebService)
        {
            // The client is kept for the object's lifetime and is handed on to any folder built
            // from a copy result.
            _rsnWebService = rsnWebService;
            // objectType
            objectType = RsnConsts.OBJECT_TYPE_FOLDER;
            // An empty snapshot gives the name accessors and later field updates an object to
            // write into.
            _rsnFolderProperty = new RsnFolderProperty();
        }

        /// <summary>
        /// internal constructor
        /// </summary>
        /// <param name="rsnWebService"></param>
        /// <param name="restFolder"></param>
        internal RsnFolder(RsnRestClient rsnWebService, Folder restFolder)
        {
            // Same client wiring as the other constructor, but the state is filled from a server
            // response.
            _rsnWebService = rsnWebService;
            // Must run before the name assignment below, because the name setter writes into this
            // snapshot.
            _rsnFolderProperty = RsnConvertUtil.GetRsnFolderProperty(restFolder);
            // id
            id = restFolder.id;
            // name
            name = restFolder.name;
            // create date
            if (restFolder.createDate != null)
            {
                // Only a non-null server date is copied; otherwise the MinValue default remains.
                createDate = restFolder.createDate.Value;
            }
            // objectType
            objectType = RsnConsts.OBJECT_TYPE_FOLDER;
        }

        /// <summary>
        /// private constructor
        /// </summary>
        private RsnFolder()
        {
        }

        /// <summary>
        /// method to get folder's property
        /// </summary>
        /// <returns>RsnFolderProperty</returns>
        public RsnFolderProperty GetProperty()
        {
            // Stays null if the request fails and CheckCommonError returns without throwing, in
            // which case the cached snapshot is left untouched.
            RsnFolderProperty rsnFolProp = null;
            try
            {
                // Every server call in this class is preceded by this connection check.
                RsnUtil.CheckConnectServer(_rsnWebService);
                RsnRestFolder restFol = _rsnWebService.ConnectRestResource<RsnRestFolder>();
                Folder restFolder = new Folder();
                restFolder.id = this.id;
                // Passes null instead of the field list used by GetParentPath and GetSize, and
                // takes the server's returned object in place of the request.
                restFolder = restFol.GetFolderDetail(restFolder, null);
                rsnFolProp = RsnConvertUtil.GetRsnFolderProperty(restFolder);
                // Replaces the cached object outright, so a snapshot obtained earlier through
                // folderProperty is no longer the cached one after this line.
                _rsnFolderProperty = rsnFolProp;
            }
            catch (Exception e)
            {
                RsnUtil.CheckCommonError(e);
            }
            return rsnFolProp;
        }

        /// <summary>
        /// method to get the path of folder
        /// </summary>
        /// <remarks>ex. root/folder1/folder2</remarks>
        /// <returns>this folder's member as a string</returns>
        /// <exception cref="RsnException">RSN_E002 存在しないフォルダー<br/>RSN_E003 アクセス権がない<br/>RSN_E006 アクセスできない<br/>RSN_E011 親フォルダーの取得に失敗<br/>RSN_E012 必須パラメータ未設定</exception>
        public string GetParentPath()
        {
            // Stays null when the lookup fails and CheckCommonError returns.
            string path = null;
            try
            {
                RsnUtil.CheckConnectServer(_rsnWebService);

                // A folder built without an id, such as one made with the client-only constructor,
                // is rejected here before any request is sent.
                if (string.IsNullOrEmpty(id))
                {
                    throw new RsnSystemException(RsnErrorKeyConsts.INPUT_ERROR, "the folder id is null or empty");
                }

                RsnRestFolder repFolder = _rsnWebService.ConnectRestResource<RsnRestFolder>();

                Folder restFolder = new Folder();
                restFolder.id = id;
                var list = new List<string>();
                // Requests only the id, name and root-path fields, which is all the path string
                // needs.
                list.Add(RsnFolderProperty.ID);
                list.Add(RsnFolderProperty.NAME);
                list.Add(RsnFolderProperty.ROOT_PATH);
                restFolder = repFolder.GetFolderDetail(restFolder, list);

                // Joins the returned path name segments into one path string.
                path = RsnConvertUtil.CreatePathNameString(restFolder.pathNames);

                // Caches the path in the snapshot; MoveTo clears this cached value because a move
                // makes it stale.
                _rsnFolderProperty.rootPath = path;
            }
            catch (Exception e)
            {
                RsnUtil.CheckCommonError(e);
            }
            return path;
        }

        /// <summary>
        /// method to delete this folder
        /// </summary>
        /// <exception cref="RsnException">RSN_E002 存在しないフォルダー<br />RSN_E003 アクセス権がない<br />RSN_E006 アクセスできない<br />RSN_E012 必須パラメータ未設定<br />削除するフォルダーに配下の全ドキュメントに対するアクセス権がない。</exception>
        public void Delete()
        {
            // Only the server folder is deleted; this object and its cached snapshot stay as they
            // were.
            try
            {
                RsnUtil.CheckConnectServer(_rsnWebService);

                RsnRestFolder restFol = _rsnWebService.ConnectRestResource<RsnRestFolder>();
                Folder restFolder = new Folder();
                restFolder.id = id;
                // The request carries only the id.
                restFol.DeleteFolder(restFolder);
            }
            catch (Exception e)
            {
                RsnUtil.CheckCommonError(e);
            }
        }

        /// <summary>
        /// method to set folder's property
        /// </summary>
        /// <param name="folderPropObj">RsnFolderProperty</param>
        public void SetProperty(RsnFolderProperty folderPropObj)
        {
            // Validation runs inside the try, so input errors also pass through CheckCommonError.
            try
            {
                RsnUtil.CheckConnectServer(_rsnWebService);

                //check input param
                if (folderPropObj == null)
                {
                    // A null argument is rejected before any field is read.
                    throw new RsnSystemException(RsnErrorKeyConsts.INPUT_ERROR, "the property you specified is null");
                }

                string propName = folderPropObj.name;
                string docTypeId = folderPropObj.documentTypeId;
                // The name is required; a null or empty name stops the update before the server is
                // contacted.
                if (string.IsNullOrEmpty(propName))
                {
                    throw new RsnSystemException(RsnErrorKeyConsts.INPUT_ERROR, "the folder name you specified is null or empty");
                }
                // A null document type id skips the check. An empty string is not null, so it is
                // checked and fails unless some listed type has an empty id.
                if (docTypeId != null)
                {
                    // The list comes from RsnDocumentTypeListHolder for this client.
                    var docTypeList = RsnDocumentTypeListHolder.GetList(_rsnWebService);
                    // When no list is available the check is skipped and any id is sent to the
                    // server.
                    if (docTypeList != null)
                    {
                        bool isExist = false;
                        // Linear search by id; null entries in the list are ignored.
                        foreach (RsnDocumentType docType in docTypeList)
                        {
                            if (docType != null)
                            {
                                if (docType.id == docTypeId)
                                {
                                    isExist = true;
                                    break;
                                }
                            }
                        }
                        // The id matched no listed document type.
                        if (!isExist)
                        {
                            throw new RsnSystemException(RsnErrorKeyConsts.INPUT_ERROR, "the documentType's id you specified does not exist");
                        }
                    }
                }

                // Two resources are used: the object resource brackets the update with connect and
                // disconnect, and the folder resource performs it.
                RsnRestObject commonResource = _rsnWebService.ConnectRestResource<RsnRestObject>();
                RsnRestFolder restFol = _rsnWebService.ConnectRestResource<RsnRestFolder>();
                // The request is built from the caller's property object, not from the cached
                // snapshot.
                Folder restFolder = RsnConvertUtil.GetFolder(folderPropObj);

                // ConnectObject runs before the update; the finally block below pairs it with
                // DisconnectObject even when the update throws.
                commonResource.ConnectObject(restFolder);
                try
                {
                    restFol.UpdateFolderDetail(restFolder);
                }
                catch (Exception e)
                {
                    // The update has its own catch; if CheckCommonError returns here, execution
                    // still reaches the cache update below.
                    RsnUtil.CheckCommonError(e);
                }
                finally
                {
                    commonResource.DisconnectObject(restFolder);
                }

                // Only name and document type id are copied into the cached snapshot; base.name is
                // brought up to date the next time the name getter runs.
                folderProperty.name = propName;
                folderProperty.documentTypeId = docTypeId;
            }
            catch (Exception e)
            {
                RsnUtil.CheckCommonError(e);
            }
        }

        /// <summary>
        /// method to set folder's owner 
        /// </summary>
        /// <remarks>if folder have special acl - then this method will be invalid. In that case use the method RsnAcl.SetOwner</remarks>
        /// <param name="entry">RsnEntryInfo</param>
        public void SetOwner(RsnEntryInfo entry)
        {
            // Owner changes are sent straight to the ACL resource; no owner is kept in this
            // object.
            try
            {
                RsnUtil.CheckConnectServer(_rsnWebService);

                //check input param
                if (entry == null)
                {
                    // Both the entry and its id must be present.
                    throw new RsnSystemException(RsnErrorKeyConsts.INPUT_ERROR, "the entry you specified is null or empty");
                }
                if (string.IsNullOrEmpty(entry.id))
                {
                    throw new RsnSystemException(RsnErrorKeyConsts.INPUT_ERROR, "the entry's you specified is null or empty");
                }

                RsnRestAcl restAcl = _rsnWebService.ConnectRestResource<RsnRestAcl>();
                Folder restFolder = new Folder();
                restFolder.id = id;

                // The entry is converted to its REST form before being sent together with this
                // folder's id.
                restAcl.SetOwner(restFolder, RsnConvertUtil.GetEntryInfo(entry));
            }
            catch (Exception e)
            {
                RsnUtil.CheckCommonError(e);
            }
        }

        /// <summary>
        /// method to move this folder
        /// </summary>
        /// <param name="destObjectId">id of destination object</param>
        /// <exception cref="RsnException">RSN_E002 存在しないフォルダー<br/>RSN_E003 アクセス権がない<br/>RSN_E004 フォルダー登録ポリシーに違反<br/>RSN_E005 一意制約に違反<br/>RSN_E006 アクセスできない<br/>RSN_E007 文字数制限超過<br/>RSN_E020 移動先のフォルダーが不適切<br/>RSN_E008 サイズ超過</exception>
        public void MoveTo(string destObjectId)
        {
            try
            {
                RsnUtil.CheckConnectServer(_rsnWebService);

                //check input param
                if (destObjectId == string.Empty || (destObjectId != null && destObjectId.Trim() == string.Empty))
                {
                    // Reached for "" or a whitespace-only id such as "  ", which trims to empty. A
                    // null id passes the check and selects the cabinet branch below.
                    throw new RsnSystemException(RsnErrorKeyConsts.INPUT_ERROR, "the move destination object id you specified is empty");
                }

                //set source attribute
                Folder source = new Folder();
                source.id = id;

                RsnRestObject restObject = _rsnWebService.ConnectRestResource<RsnRestObject>();
                // Null means move to the cabinet, sent as a Cabinet with no id; any other id is
                // treated as a destination folder.
                if (destObjectId == null)
                {
                    //move to cabinet
                    Cabinet dest = new Cabinet();
                    restObject.Move(source, dest);
                }
                else
                {
                    //move to folder
                    Folder dest = new Folder();
                    dest.id = destObjectId;
                    restObject.Move(source, dest);
                }

                // The cached parent id becomes the destination id, which is null after a move to
                // the cabinet. The cached root path is then cleared so the next GetParentPath
                // fetches a fresh one.
                folderProperty.parentId = destObjectId;
                //パス情報をクリアする
                folderProperty.rootPath = null; 
            }
            catch (Exception e)
            {
                RsnUtil.CheckCommonError(e);
            }
        }

        /// <summary>
        /// method to get size of this folder
        /// </summary>
        /// <returns>size of this folder</returns>
        /// <exception cref="RsnException">RSN_E002 存在しないフォルダー<br/>RSN_E003 アクセス権がない<br/>RSN_E006 アクセスできない</exception>
        public long GetSize()
        {
            // Returned as 0 if the request fails and CheckCommonError returns.
            long size = 0;
            try
            {
                RsnUtil.CheckConnectServer(_rsnWebService);

                RsnRestFolder restFol = _rsnWebService.ConnectRestResource<RsnRestFolder>();
                Folder restFolder = new Folder();
                restFolder.id = id;
                var list = new List<string>();
                list.Add(RsnFolderProperty.ID);
                list.Add(RsnFolderProperty.NAME);
                // Only id, name and size are requested.
                list.Add(RsnFolderProperty.SIZE);
                restFolder = restFol.GetFolderDetail(restFolder, list);

                // A missing size is reported as 0, so 0 can mean either an empty folder or no size
                // returned.
                size = restFolder.size == null ? 0 : restFolder.size.Value;
            }
            catch (Exception e)
            {
                RsnUtil.CheckCommonError(e);
            }
            return size;
        }

        /// <summary>
        /// method to get value of specified property
        /// </summary>
        /// <param name="propId">propID</param>
        /// <returns>the value of specified property</returns>
        public object GetPropertyValue(string propId)
        {
            // Stays null on failure, for an unknown property id, or when the server value is null.
            object propValue = null;
            try
            {
                RsnUtil.CheckConnectServer(_rsnWebService);

                // A null propId throws here; the exception is caught below and passed to
                // CheckCommonError.
                if (propId.Equals(RsnFolderProperty.ROOT_PATH))
                {
                    //if root path then get from api
                    propValue = GetParentPath();
                }
                else
                {
                    RsnRestFolder restFol = _rsnWebService.ConnectRestResource<RsnRestFolder>();
                    Folder restFolder = new Folder();
                    restFolder.id = id;
                    // Fetches the full detail but, unlike GetProperty, does not replace the cached
                    // snapshot; only the requested value is copied into it by the helper.
                    restFolder = restFol.GetFolderDetail(restFolder, null);
                    RsnFolderProperty rsnFolPrpt = RsnConvertUtil.GetRsnFolderProperty(restFolder);
                    propValue = GetPropertyValueFromFolderProperty(propId, rsnFolPrpt);
                }
            }
            catch (Exception e)
            {
                RsnUtil.CheckCommonError(e);
            }
            return propValue;
        }

        /// <summary>
        /// method to set value of specified property
        /// </summary>
        /// <remarks>
        /// the only property can set value are "Name" property and "DocumentTypeId" property.
        /// see for detail, the RsnFolderProperty class.
        /// </remarks>
        /// <param name="propId">property ID</param>
        /// <param name="value">value of specified property</param>
        public void SetPropertyValue(string propId, object value)
        {
            // Only the name and document type id are writable; any other non-empty id is ignored
            // without an error.
            try
            {
                RsnUtil.CheckConnectServer(_rsnWebService);

                // Null and empty ids are rejected before the type is checked.
                if (string.IsNullOrEmpty(propId))
                {
                    throw new RsnSystemException(RsnErrorKeyConsts.INPUT_ERROR, "the property id you specified is null or empty");
                }

                if (propId == RsnFolderProperty.NAME || propId == RsnFolderProperty.DOCUMENT_TYPE_ID)
                {
                    // Fetches fresh server values so the fields not being changed are sent back
                    // unaltered. GetProperty also makes this object the cached snapshot, so
                    // SetProperty's later writes go to the same instance.
                    RsnFolderProperty rsnFolPrpt = GetProperty();

                    if (propId == RsnFolderProperty.NAME)
                    {
                        // A value that is not a string or null fails the cast; the exception is
                        // caught below.
                        rsnFolPrpt.name = (string)value;
                    }
                    else if (propId == RsnFolderProperty.DOCUMENT_TYPE_ID)
                    {
                        rsnFolPrpt.documentTypeId = (string)value;
                    }

                    // SetProperty repeats the validation, so an empty name or unknown document
                    // type id is refused here too.
                    this.SetProperty(rsnFolPrpt);
                }
            }
            catch (Exception e)
            {
                RsnUtil.CheckCommonError(e);
            }
        }
        

        /// <summary>
        /// get value of specified property from RsnFolderProperty object
        /// </summary>
        /// <param name="propId"></param>
        /// <param name="folProp"></param>
        /// <returns></returns>
        private object GetPropertyValueFromFolderProperty(string propId, RsnFolderProperty folProp)
        {
            // Null is returned when the property is unknown or the lookup fails and
            // CheckCommonError returns.
            object propValue = null;
            try
            {
                Type type = typeof(RsnFolderProperty);
                // propId is used as a public property name of RsnFolderProperty and matched by
                // reflection.
                PropertyInfo property = FindProperty(propId, type);
                if (property == null)
                {
                    throw new RsnSystemException(RsnErrorKeyConsts.INPUT_ERROR, "the property id you specified does not exist [" + propId + "]");
                }

                // GetGetMethod without arguments returns only a public getter.
                MethodInfo getMethod = property.GetGetMethod();
                propValue = getMethod.Invoke(folProp, null);

                if (propValue != null)
                {
                    // Copies the fetched value into the cached snapshot; a null value is not
                    // copied, so a field the server leaves empty keeps its cached value.
                    SetPropertyValue(propId, propValue, _rsnFolderProperty);
                }
            }
            catch (Exception e)
            {
                RsnUtil.CheckCommonError(e);
            }
            return propValue;
        }

        /// <summary>
        /// set property to RsnFolderProperty object
        /// </summary>
        /// <param name="propId"></param>
        /// <param name="value"></param>
        /// <param name="rsnFolderProperty"></param>
        /// <returns></returns>
        private static RsnFolderProperty SetPropertyValue(string propId, object value, RsnFolderProperty rsnFolderProperty)
        {
            // Writes one value into the given object by reflection and returns that same object.
            try
            {
                Type type = typeof(RsnFolderProperty);
                PropertyInfo property = FindProperty(propId, type);
                if (property == null)
                {
                    throw new RsnSystemException(RsnErrorKeyConsts.INPUT_ERROR, "the property id you specified does not exist [" + propId + "]");
                }

                // Passing true also returns non-public setters, so properties with internal or
                // private setters can be written here.
                MethodInfo setMethod = property.GetSetMethod(true);
                setMethod.Invoke(rsnFolderProperty, new object[] { value });
            }
            catch (Exception e)
            {
                RsnUtil.CheckCommonError(e);
            }
            return rsnFolderProperty;
        }

        /// <summary>
        /// Looks up a public property by name; GetProperty throws for a null name or an ambiguous
        /// match, and this method turns those cases into a null result that the callers report as
        /// an input error.
        /// </summary>
        private static PropertyInfo FindProperty(string propId, Type folPropType)
        {
            PropertyInfo property = null;
            try
            {
                property = folPropType.GetProperty(propId);
            }
            catch (Exception)
            {
            }
            return property;
        }

        /// <summary>
        /// method to start copying object process
        /// </summary>
        /// <param name="destObjectId">id of destination object</param>
        /// <param name="skipError">specify true if want to skip error during copying</param>
        /// <returns>id to reference the process</returns>
        public string CopyWithACL(string destObjectId)
        {
            // Uses skipError set to false.
            return CopyWithACL(destObjectId, false);
        }
        /// <summary>
        /// Starts a server-side copy of this folder with its ACL and returns the handle that the
        /// polling and cancel methods take.
        /// </summary>
        public string CopyWithACL(string destObjectId, bool skipError)
        {
            string handle = null;
            try
            {
                RsnUtil.CheckConnectServer(_rsnWebService);

                RsnRestFolder resource = _rsnWebService.ConnectRestResource<RsnRestFolder>();
                Folder source = new Folder();
                source.id = this.id;

                // A null or empty destination id leaves dest null and sends no destination folder.
                Folder dest = null;
                if (!string.IsNullOrEmpty(destObjectId))
                {
                    dest = new Folder();
                    dest.id = destObjectId;
                }

                // The handle is null if the call fails and CheckCommonError returns.
                handle = resource.copyFolderWithACL(source, dest, skipError);
            }
            catch (Exception e)
            {
                RsnUtil.CheckCommonError(e);
            }
            return handle;
        }

        /// <summary>
        /// method to get result of copying object
        /// </summary>
        /// <param name="handleCopyWithACL">id to reference the process</param>
        /// <returns>RsnFolder</returns>
        public RsnFolder GetResultCopyWithACL(string handleCopyWithACL)
        {
            // Null here means no finished folder was returned yet; the polling overload relies on
            // this.
            RsnFolder rsnFolder = null;
            try
            {
                // The handle is checked before the connection, so an empty handle is refused
                // without contacting the server.
                if (string.IsNullOrEmpty(handleCopyWithACL))
                {
                    throw new RsnSystemException(RsnErrorKeyConsts.INPUT_ERROR, "the handle you specified is empty.");
                }

                RsnUtil.CheckConnectServer(_rsnWebService);

                RsnRestFolder resource = _rsnWebService.ConnectRestResource<RsnRestFolder>();
                Folder restFolder = resource.getResultCopyFolderWithACL(handleCopyWithACL);

                // A result without an id is treated like no result.
                if (restFolder != null && !string.IsNullOrEmpty(restFolder.id))
                {
                    //get rest folder object
                    rsnFolder = new RsnFolder(_rsnWebService, restFolder);

                    //get folder properties
                    rsnFolder.GetProperty();
                }                
            }
            catch (Exception e)
            {
                RsnUtil.CheckCommonError(e);
            }
            return rsnFolder;
        }

        /// <summary>
        /// method to get result of copying object
        /// </summary>
        /// <remarks>it run on other thread, callback class must be thread safe</remarks>
        /// <param name="handleCopyWithACL">id to reference the process</param>
        /// <param name="callback">callback</param>
        public void GetResultCopyWithACL(string handleCopyWithACL, Action<RsnFolder> callback)
        {
            // Blocks the calling thread, calling the single-result overload every 500 ms until it
            // returns a folder; there is no timeout or limit on attempts.
            RsnFolder result;
            while (true)
            {
                result = GetResultCopyWithACL(handleCopyWithACL);
                if (result != null)
                {
                    break;
                }
                Thread.Sleep(500);
            }
            // Runs on the thread that called this method, once, with the first non-null result.
            callback.Invoke(result);
        }

        /// <summary>
        /// method to cancel process of copying object
        /// </summary>
        /// <param name="handleCopyWithACL">id to reference the process</param>
        public void CancelCopyWithACL(string handleCopyWithACL)
        {
            // As in GetResultCopyWithACL, the handle is checked before the connection.
            try
            {
                if (string.IsNullOrEmpty(handleCopyWithACL))
                {
                    throw new RsnSystemException(RsnErrorKeyConsts.INPUT_ERROR, "the handle you specified is empty.");
                }

                RsnUtil.CheckConnectServer(_rsnWebService);

                RsnRestFolder resource = _rsnWebService.ConnectRestResource<RsnRestFolder>();
                // Sends the cancel request for the handle; no local state changes.
                resource.cancelCopyFolderWithACL(handleCopyWithACL);
            }
            catch (Exception e)
            {
                RsnUtil.CheckCommonError(e);
            }
        }
    }
}
