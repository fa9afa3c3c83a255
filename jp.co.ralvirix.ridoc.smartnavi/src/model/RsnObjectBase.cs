/*
 * Wraps one server object (a cabinet, folder, document or shortcut) known by its id, name and type
 * string, and runs REST calls on it through a shared RsnRestClient. Each public method follows the
 * same path. It checks the connection, gets a REST resource from the client, builds an SDK object
 * of the matching type that carries only the id, calls the resource, and converts the reply into
 * this library's model. The type string picks the branch, and an unknown type raises an
 * RsnSystemException with NOT_SUPPORTED_IN_OBJECT. Exceptions from the try blocks go to
 * RsnUtil.CheckCommonError, and GetUrl keeps its result in Url for later calls.
 */
using System;
using System.Linq;
using jp.co.ralvirix.ridoc.smartnavi.model.acl;
using jp.co.ralvirix.ridoc.smartnavi.restsdk.model;
using jp.co.ralvirix.ridoc.smartnavi.restsdk.resource;
using jp.co.ralvirix.ridoc.smartnavi.util;

namespace jp.co.ralvirix.ridoc.smartnavi.model
{
    /// <summary>
    /// オブジェクトクラス (キャビネット、ドキュメント、フォルダ、ショートカット)
    /// </summary>
    public class RsnObjectBase
    {
        /// <summary>
        /// Client used by every server call. The parameterless constructor leaves it null, and each
        /// method passes it to RsnUtil.CheckConnectServer before using it. It is protected internal
        /// so subclasses and the assembly can assign or reuse it.
        /// </summary>
        protected internal RsnRestClient _rsnWebService = null;
        /// <summary>
        /// Single backing store for id, name and objectType, so those three properties read and
        /// write the same SDK object.
        /// </summary>
        private ObjectBase _objectBase = new ObjectBase();

        /// <summary>
        /// オブジェクトのId
        /// </summary>
        public String id
        {
            get
            {
                return _objectBase.id;
            }
            internal set
            {
                _objectBase.id = value;
            }
        }


        /// <summary>
        /// オブジェクトの名前
        /// </summary>
        public string name
        {
            get
            {
                return _objectBase.name;
            }
            internal set
            {
                _objectBase.name = value;
            }
        }


        /// <summary>
        /// オブジェクトのタイプ
        /// </summary>
        public string objectType
        {
            get
            {
                // Exposed as objectType but stored in the SDK field type. Every method compares it
                // with the RsnConsts OBJECT_TYPE_* values to choose which SDK class to build, so
                // it must hold one of those strings for the calls to reach the server.
                return _objectBase.type;
            }
            internal set
            {
                _objectBase.type = value;
            }
        }

        /// <summary>
        /// Cache for GetUrl. A null or empty value makes GetUrl ask the server; any other value is
        /// returned without a call. It is protected, so a subclass can fill it in advance and skip
        /// the lookup.
        /// </summary>
        protected string Url;

        /// <summary>
        /// An object built this way has no client until _rsnWebService is assigned, and every
        /// server method starts by checking that client.
        /// </summary>
        internal RsnObjectBase()
        {
        }

        internal RsnObjectBase(RsnRestClient rsnWebService)
        {
            _rsnWebService = rsnWebService;
        }

        /// <summary>
        /// 対象のドキュメントのアクセス権を取得する。
        /// </summary>
        /// <returns>取得したアクセス権情報</returns>
        public RsnAcl GetAcl()
        {
            // Assigned only by the conversion at the end of the try block.
            RsnAcl rsnAcl = null;
            try
            {
                /* サーバーに接続しているかをチェックする。 */
                RsnUtil.CheckConnectServer(_rsnWebService);

                RsnRestAcl restAcl = _rsnWebService.ConnectRestResource<RsnRestAcl>();
                Acl acl = null;

                // Each branch sends an SDK object that holds only the id. Shortcuts are accepted
                // here, unlike in GetMyAcl.
                if (this.objectType == RsnConsts.OBJECT_TYPE_FOLDER)
                {
                    Folder folder = new Folder();
                    folder.id = this.id;
                    acl = restAcl.GetAcl<Folder>(folder);
                }
                else if (this.objectType == RsnConsts.OBJECT_TYPE_CABINET)
                {
                    Cabinet cabinet = new Cabinet();
                    cabinet.id = id;
                    acl = restAcl.GetAcl<Cabinet>(cabinet);
                }
                else if (this.objectType == RsnConsts.OBJECT_TYPE_DOCUMENT)
                {
                    Document document = new Document();
                    document.id = id;
                    acl = restAcl.GetAcl<Document>(document);
                }
                else if (this.objectType == RsnConsts.OBJECT_TYPE_SHORTCUT)
                {
                    Shortcut shortcut = new Shortcut();
                    shortcut.id = id;
                    acl = restAcl.GetAcl<Shortcut>(shortcut);
                }
                else
                {
                    //対象Objecの Typeが存在しないキャビネット、フォルダのドキュメントではないの場合
                    throw new RsnSystemException(RsnErrorKeyConsts.NOT_SUPPORTED_IN_OBJECT, "the object type is invalid (type must be cabinet, folder or document)");
                }

                // The server's ACL takes this object's name before conversion, so the returned
                // RsnAcl carries its target's name.
                acl.name = name;
                rsnAcl = RsnConvertUtil.GetRsnAcl(acl);
            }
            catch (Exception ex)
            {
                // Both server failures and the unsupported-type exception thrown above arrive here
                // for the same common handling.
                RsnUtil.CheckCommonError(ex);
            }

            // The type is attached after conversion, so the result records whether it belongs to a
            // cabinet, folder, document or shortcut.
            rsnAcl.targetObjectType = objectType;
            return rsnAcl;
        }


        /// <summary>
        /// ログイン中のユーザーの、対象のオブジェクトのアクセス権を取得する。
        /// </summary>
        /// <returns>取得したアクセス権情報</returns>
        public RsnAccessRight GetMyAcl()
        {
            /* 返却値の初期化 */
            RsnAccessRight rsnAccessRight = new RsnAccessRight();

            try
            {
                /* サーバーに接続しているかをチェックする。 */
                RsnUtil.CheckConnectServer(_rsnWebService);

                // This uses the object status endpoint, not the ACL resource. The caller's own
                // rights come from the Status the server returns for this object.
                RsnRestObject restObject = _rsnWebService.ConnectRestResource<RsnRestObject>();
                Status status = null;

                // Only folder, cabinet and document are handled. A shortcut falls to the else
                // branch and raises NOT_SUPPORTED_IN_OBJECT.
                if (this.objectType == RsnConsts.OBJECT_TYPE_FOLDER)
                {
                    Folder folder = new Folder();
                    folder.id = this.id;
                    status = restObject.GetTargetStatus<Folder>(folder);
                }
                else if (this.objectType == RsnConsts.OBJECT_TYPE_CABINET)
                {
                    Cabinet cabinet = new Cabinet();
                    cabinet.id = id;
                    status = restObject.GetTargetStatus<Cabinet>(cabinet);
                }
                else if (this.objectType == RsnConsts.OBJECT_TYPE_DOCUMENT)
                {
                    Document document = new Document();
                    document.id = id;
                    status = restObject.GetTargetStatus<Document>(document);
                }
                else
                {
                    //対象Objecの Typeが存在しないキャビネット、フォルダのドキュメントではないの場合
                    throw new RsnSystemException(RsnErrorKeyConsts.NOT_SUPPORTED_IN_OBJECT, "the object type is invalid (type must be cabinet, folder or document)");
                }

                // サーバ側で削除や全権限を制限を認識した場合例外を出力する。
                if (status.erase == true)
                {
                    // erase is tested before disable, so a status with both flags set reports the
                    // deleted key. Only folders and documents have keys here; for a cabinet
                    // neither block throws, and the status goes on to conversion.
                    if (this.objectType == RsnConsts.OBJECT_TYPE_FOLDER)
                    {
                        throw new RsnSystemException(RsnErrorKeyConsts.FOLDER_DELETED);
                    }
                    else if (this.objectType == RsnConsts.OBJECT_TYPE_DOCUMENT)
                    {
                        throw new RsnSystemException(RsnErrorKeyConsts.DOCUMENT_DELETED);
                    }
                }
                else if (status.disable == true)
                {
                    if (this.objectType == RsnConsts.OBJECT_TYPE_FOLDER)
                    {
                        throw new RsnSystemException(RsnErrorKeyConsts.FOLDER_ALL_UNAUTHORIZED);
                    }
                    else if (this.objectType == RsnConsts.OBJECT_TYPE_DOCUMENT)
                    {
                        throw new RsnSystemException(RsnErrorKeyConsts.DOCUMENT_ALL_UNAUTHORIZED);
                    }
                }
                // Reached when the status is neither erased nor disabled, or when the target is a
                // cabinet. Both the status and the type string are passed to the converter.
                rsnAccessRight = RsnConvertUtil.GetRsnAccessRight(status, objectType);
            }
            catch (Exception ex)
            {
                RsnUtil.CheckCommonError(ex);
            }

            // Returns the empty instance made at the start if the try block ended in the catch and
            // CheckCommonError returned.
            return rsnAccessRight;
        }


        /// <summary>
        /// 対象オブジェクトのURLを取得する。
        /// </summary>
        /// <returns>取得したオブジェクトのURL</returns>
        public string GetUrl()
        {
            // Only a lookup that fills Url is remembered. For example, the first call stores the
            // server's reply, and a second call skips this whole block and returns the same
            // string.
            if (String.IsNullOrEmpty(Url))
            {
                try
                {
                    /* サーバーに接続しているかをチェックする。 */
                    RsnUtil.CheckConnectServer(_rsnWebService);
                    RsnRestObject restObject = _rsnWebService.ConnectRestResource<RsnRestObject>();

                    if (objectType == RsnConsts.OBJECT_TYPE_DOCUMENT)
                    {
                        Document tgt = new Document();
                        tgt.id = id;
                        Url = restObject.GetObjectUrl<Document>(tgt, null);
                    }
                    else if (objectType == RsnConsts.OBJECT_TYPE_CABINET)
                    {
                        Cabinet tgt = new Cabinet();
                        tgt.id = id;
                        Url = restObject.GetObjectUrl<Cabinet>(tgt, null);
                    }
                    else if (objectType == RsnConsts.OBJECT_TYPE_FOLDER)
                    {
                        Folder tgt = new Folder();
                        tgt.id = id;
                        Url = restObject.GetObjectUrl<Folder>(tgt, null);
                    }
                    else if (objectType == RsnConsts.OBJECT_TYPE_SHORTCUT)
                    {
                        Shortcut tgt = new Shortcut();
                        tgt.id = id;
                        Url = restObject.GetObjectUrl<Shortcut>(tgt, null);
                    }
                    else
                    {
                        //対象Objecの Typeが存在しないキャビネット、フォルダのドキュメントではないの場合
                        throw new RsnSystemException(RsnErrorKeyConsts.NOT_SUPPORTED_IN_OBJECT, "the object type is invalid (type must be cabinet, folder or document)");
                    }
                }
                catch (Exception ex)
                {
                    RsnUtil.CheckCommonError(ex);
                }
            }

            // Returns whatever Url holds, which stays as it was if the lookup ended in the catch.
            return Url;
        }

        /// <summary>
        /// アクセス権を設定する
        /// </summary>
        /// <param name="acl">設定するアクセス権の情報</param>
        public void SetAcl(RsnAcl acl)
        {
            // Set only after ConnectObject has returned, so the finally block disconnects only an
            // object this call connected. A failure in the input checks, in the resource lookup or
            // in ConnectObject itself skips the disconnect.
            Boolean isConnect = false;
            try
            {
                /* サーバーに接続しているかをチェックする。 */
                RsnUtil.CheckConnectServer(_rsnWebService);

                // 引数のチェック
                if (acl == null)
                {
                    throw new RsnSystemException(RsnErrorKeyConsts.INPUT_ERROR, "the acl you specified is null");
                }

                // An ACL with an empty entry list is rejected rather than sent, so this method
                // cannot be used to send an empty list of entries.
                if (acl.aceList == null || acl.aceList.Count < 1)
                {
                    throw new RsnSystemException(RsnErrorKeyConsts.INPUT_ERROR, "the aceList you specified is null or empty");
                }

                RsnRestObject restObject = _rsnWebService.ConnectRestResource<RsnRestObject>();
                RsnRestAcl restAcl = _rsnWebService.ConnectRestResource<RsnRestAcl>();
                // Converted once before branching and reused by whichever type branch runs.
                Acl moveAcl = RsnConvertUtil.GetAcl(acl);

                if (this.objectType == RsnConsts.OBJECT_TYPE_CABINET)
                {
                    Cabinet cabinet = new Cabinet();
                    cabinet.id = id;
                    // In every branch ConnectObject comes before SetAcl, and the matching
                    // DisconnectObject in the finally block releases the lock that the finally
                    // comment mentions.
                    restObject.ConnectObject<Cabinet>(cabinet);
                    isConnect = true;
                    restAcl.SetAcl<Cabinet>(cabinet, moveAcl, false, false, false);
                }
                else if (this.objectType == RsnConsts.OBJECT_TYPE_FOLDER)
                {
                    Folder folder = new Folder();
                    folder.id = id;
                    restObject.ConnectObject<Folder>(folder);
                    isConnect = true;
                    restAcl.SetAcl<Folder>(folder, moveAcl, false, false, false);
                }
                else if (this.objectType == RsnConsts.OBJECT_TYPE_DOCUMENT)
                {
                    Document document = new Document();
                    document.id = id;
                    restObject.ConnectObject<Document>(document);
                    isConnect = true;
                    restAcl.SetAcl<Document>(document, moveAcl, false, false, false);
                }
                else if (this.objectType == RsnConsts.OBJECT_TYPE_SHORTCUT)
                {
                    Shortcut shortcut = new Shortcut();
                    shortcut.id = id;
                    restObject.ConnectObject<Shortcut>(shortcut);
                    isConnect = true;
                    restAcl.SetAcl<Shortcut>(shortcut, moveAcl, false, false, false);
                }
                else
                {
                    //対象Objecの Typeが存在しないキャビネット、フォルダのドキュメントではないの場合
                    throw new RsnSystemException(RsnErrorKeyConsts.NOT_SUPPORTED_IN_OBJECT, "the object type is invalid (type must be cabinet, folder or document)");
                }
            }
            catch (Exception ex)
            {
                // Input errors, the unsupported-type exception and server failures all go through
                // the same common handling.
                RsnUtil.CheckCommonError(ex);
            }
            finally
            {
                // Runs whether SetAcl succeeded or threw, so the lock is released on error too. It
                // builds a new resource and target from id and objectType, so both must still
                // match the object that was connected.
                if (isConnect == true)
                {
                    /* ロックを開放する */
                    RsnRestObject restObject = _rsnWebService.ConnectRestResource<RsnRestObject>();

                    if (this.objectType == RsnConsts.OBJECT_TYPE_CABINET)
                    {
                        Cabinet cabinet = new Cabinet();
                        cabinet.id = id;
                        restObject.DisconnectObject<Cabinet>(cabinet);
                    }
                    else if (this.objectType == RsnConsts.OBJECT_TYPE_FOLDER)
                    {
                        Folder folder = new Folder();
                        folder.id = id;
                        restObject.DisconnectObject<Folder>(folder);
                    }
                    else if (this.objectType == RsnConsts.OBJECT_TYPE_DOCUMENT)
                    {
                        Document document = new Document();
                        document.id = id;
                        restObject.DisconnectObject<Document>(document);
                    }
                    else if (this.objectType == RsnConsts.OBJECT_TYPE_SHORTCUT)
                    {
                        Shortcut shortcut = new Shortcut();
                        shortcut.id = id;
                        restObject.DisconnectObject<Shortcut>(shortcut);
                    }
                }
            }
        }


        /// <summary>
        /// オーナーを設定する
        /// </summary>
        public void SetOwner()
        {
            try
            {
                /* サーバーに接続しているかをチェックする。 */
                RsnUtil.CheckConnectServer(_rsnWebService);

                // Takes no argument. Each branch sends only the object's id to
                // RsnRestAcl.SetOwner.
                RsnRestAcl restAcl = _rsnWebService.ConnectRestResource<RsnRestAcl>();

                if (this.objectType == RsnConsts.OBJECT_TYPE_FOLDER)
                {
                    Folder folder = new Folder();
                    folder.id = id;
                    restAcl.SetOwner<Folder>(folder);
                }
                else if (this.objectType == RsnConsts.OBJECT_TYPE_DOCUMENT)
                {
                    Document document = new Document();
                    document.id = id;
                    restAcl.SetOwner<Document>(document);
                }
                else if (this.objectType == RsnConsts.OBJECT_TYPE_CABINET)
                {
                    Cabinet cabinet = new Cabinet();
                    cabinet.id = id;
                    restAcl.SetOwner<Cabinet>(cabinet);
                }
                else if (this.objectType == RsnConsts.OBJECT_TYPE_SHORTCUT)
                {
                    Shortcut shortcut = new Shortcut();
                    shortcut.id = id;
                    restAcl.SetOwner<Shortcut>(shortcut);
                }
                else
                {
                    //対象Objecの Typeが存在しないキャビネット、フォルダのドキュメントではないの場合
                    throw new RsnSystemException(RsnErrorKeyConsts.NOT_SUPPORTED_IN_OBJECT, "the object type is invalid (type must be cabinet, folder or document)");
                }
            }
            catch (Exception ex)
            {
                RsnUtil.CheckCommonError(ex);
            }
        }


        /// <summary>
        /// 対象がゴミ箱に入っているかを判断する。
        /// </summary>
        /// <returns>true : 入っている</returns>
        public Boolean IsInTrash()
        {
            // Stays false unless the status check finishes. It is returned as it is if the try
            // block ended in the catch and CheckCommonError returned.
            Boolean isIn = false;

            try
            {
                /* サーバーに接続しているかをチェックする。 */
                RsnUtil.CheckConnectServer(_rsnWebService);

                RsnRestObject restObject = _rsnWebService.ConnectRestResource<RsnRestObject>();
                Status status = null;

                // Accepts all four types, unlike GetMyAcl.
                if (this.objectType == RsnConsts.OBJECT_TYPE_FOLDER)
                {
                    Folder folder = new Folder();
                    folder.id = this.id;
                    status = restObject.GetTargetStatus<Folder>(folder);
                }
                else if (this.objectType == RsnConsts.OBJECT_TYPE_DOCUMENT)
                {
                    Document document = new Document();
                    document.id = id;
                    status = restObject.GetTargetStatus<Document>(document);
                }
                else if (this.objectType == RsnConsts.OBJECT_TYPE_CABINET)
                {
                    Cabinet cabinet = new Cabinet();
                    cabinet.id = id;
                    status = restObject.GetTargetStatus<Cabinet>(cabinet);
                }
                else if (this.objectType == RsnConsts.OBJECT_TYPE_SHORTCUT)
                {
                    Shortcut shortcut = new Shortcut();
                    shortcut.id = id;
                    status = restObject.GetTargetStatus<Shortcut>(shortcut);
                }
                else
                {
                    //対象Objecの Typeが存在しないキャビネット、フォルダのドキュメントではないの場合
                    throw new RsnSystemException(RsnErrorKeyConsts.NOT_SUPPORTED_IN_OBJECT, "the object type is invalid (type must be cabinet, folder or document)");
                }

                // サーバ側で削除や全権限を制限を認識した場合例外を出力する。
                if (status.erase == true)
                {
                    // Unlike GetMyAcl, every type throws here. An erased or disabled cabinet maps
                    // to CABINET_NOT_FOUND in both cases, so it never reports a trash state.
                    if (this.objectType == RsnConsts.OBJECT_TYPE_FOLDER)
                    {
                        throw new RsnSystemException(RsnErrorKeyConsts.FOLDER_DELETED);
                    }
                    else if (this.objectType == RsnConsts.OBJECT_TYPE_DOCUMENT)
                    {
                        throw new RsnSystemException(RsnErrorKeyConsts.DOCUMENT_DELETED);
                    }
                    else if (this.objectType == RsnConsts.OBJECT_TYPE_SHORTCUT)
                    {
                        throw new RsnSystemException(RsnErrorKeyConsts.SHORTCUT_DELETED);
                    }
                    else
                    {
                        throw new RsnSystemException(RsnErrorKeyConsts.CABINET_NOT_FOUND);
                    }
                }
                else if (status.disable == true)
                {
                    if (this.objectType == RsnConsts.OBJECT_TYPE_FOLDER)
                    {
                        throw new RsnSystemException(RsnErrorKeyConsts.FOLDER_ALL_UNAUTHORIZED);
                    }
                    else if (this.objectType == RsnConsts.OBJECT_TYPE_DOCUMENT)
                    {
                        throw new RsnSystemException(RsnErrorKeyConsts.DOCUMENT_ALL_UNAUTHORIZED);
                    }
                    else if (this.objectType == RsnConsts.OBJECT_TYPE_SHORTCUT)
                    {
                        throw new RsnSystemException(RsnErrorKeyConsts.SHORTCUT_ALL_UNAUTHORIZED);
                    }
                    else
                    {
                        throw new RsnSystemException(RsnErrorKeyConsts.CABINET_NOT_FOUND);
                    }
                }

                // Reached only when neither erase nor disable is set, and remove then becomes the
                // result.
                isIn = status.remove;
            }
            catch (Exception ex)
            {
                RsnUtil.CheckCommonError(ex);
            }

            return isIn;
        }


        /// <summary>
        /// アプロード禁止拡張子を取得する。
        /// </summary>
        /// <returns>アプロード禁止拡張子</returns>
        protected String GetInvalidExtension()
        {

            // Returned as null if the lookup ended in the catch and CheckCommonError returned.
            String invalidExtension = null;

            try
            {
                /* サーバーに接続しているかをチェックする。 */
                RsnUtil.CheckConnectServer(_rsnWebService);

                // Read from the server's system settings under the upload-prohibition key, not
                // from this object. The string is returned as received, without parsing.
                invalidExtension = _rsnWebService.GetSystemSetting(RsnConsts.SERVER_SETTING_UPLOAD_PROHIBITION_EXTENSION);
            }
            catch (Exception ex)
            {
                RsnUtil.CheckCommonError(ex);
            }

            return invalidExtension;
        }
    }
}
