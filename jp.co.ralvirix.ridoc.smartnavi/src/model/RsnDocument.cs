/*
 * Wraps one document held on a server reached through RsnRestClient. Each operation builds a
 * WebServiceModel Document, Section or Version that carries this document's id, connects the REST
 * resource it needs from the client, and converts any reply with RsnConvertUtil. A cached
 * RsnDocumentProperty keeps the name, entry date, parent id, tags and section count between calls.
 * GetProperty replaces that cache from the server, and Open, Close, CopyTo and the unlocked update
 * paths call it afterwards. Page edits and Close need the local lock flag, which Open sets after a
 * successful checkout and Close clears after a successful checkin. Single attributes are read and
 * written by looking up RsnDocumentProperty members through reflection under the caller's property
 * id.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Reflection;
using jp.co.ralvirix.ridoc.smartnavi.model;
using jp.co.ralvirix.ridoc.smartnavi.restsdk.common;
using jp.co.ralvirix.ridoc.smartnavi.restsdk.resource;
using jp.co.ralvirix.ridoc.smartnavi.util;
using WebServiceModel = jp.co.ralvirix.ridoc.smartnavi.restsdk.model;

namespace jp.co.ralvirix.ridoc.smartnavi.model
{
    /// <summary>
    /// Client-side handle for one stored document. Page, property and lock operations go through
    /// the REST client it was built with. Page edits require that this object has called Open
    /// first.
    /// </summary>
    public class RsnDocument : RsnObjectBase
    {
        /// <summary>
        /// Close options. 1, 11 and 12 raise the version and map to the designated, major and minor
        /// version-up policies. 2 overwrites and 3 cancels the edit. Any other value is rejected by
        /// Close.
        /// </summary>
        public static readonly int CLOSE_OPTION_VERSION_UP = 1;         // バージョンを上げて保存
        /// <summary>
        /// Close maps 11 to VERSIONUP_POLICY_1UP and passes versionNo and comment through. Unlike
        /// option 1, Close does not require a non-empty versionNo for this option. The
        /// 100-character comment limit still applies.
        /// </summary>
        public static readonly int CLOSE_OPTION_VERSION_UP_MAJOR = 11;      // メジャーバージョンを上げて保存
        /// <summary>
        /// Close maps 12 to VERSIONUP_POLICY_01UP. As with 11, versionNo may be null or empty and
        /// is passed on as given, while a comment longer than 100 characters is rejected before any
        /// REST call.
        /// </summary>
        public static readonly int CLOSE_OPTION_VERSION_UP_MINOR = 12;      // マイナーバージョンを上げて保存
        /// <summary>
        /// Close sends this option as a checkin with the version-up flag true, policy
        /// VERSIONUP_POLICY_NON and a null version number. The comment is forwarded without the
        /// 100-character check.
        /// </summary>
        public static readonly int CLOSE_OPTION_OVERWRITE = 2;          // 上書き保存
        /// <summary>
        /// Close sends this option as a checkin with the version-up flag false and policy
        /// VERSIONUP_POLICY_NON. Both versionNo and comment are dropped, so callers may pass null
        /// for them.
        /// </summary>
        public static readonly int CLOSE_OPTION_UPDATE_CANCEL = 3;        // 編集の取消し

        /// <summary>
        /// Sub-data option codes. GetSubDataStatus accepts only PDF (4), thumbnail (2) and full
        /// text (8). FILE_DATA (1) is not accepted there.
        /// </summary>
        public static readonly int OPTION_PDF = 4;
        /// <summary>
        /// GetSubDataStatus turns this code into the Section property name enableFullText and reads
        /// that flag through reflection.
        /// </summary>
        public static readonly int OPTION_FULLTEXT = 8;
        /// <summary>
        /// GetSubDataStatus turns this code into the Section property name enableThumbnail before
        /// reading each page's flag.
        /// </summary>
        public static readonly int OPTION_THUMBNAIL = 2;
        public static readonly int OPTION_FILE_DATA = 1;

        private const string EXIST_FULLTEXT = "existFullText";
        private const string EXIST_THUMBNAIL = "existThumbnail";
        private const string EXIST_PDF = "existPDF";
        //ロックフラグ
        private bool _lockFlg = false;
        //DocumentProperty情報
        private RsnDocumentProperty _documentProperty;


        /// <summary>
        /// ドキュメント名
        /// </summary>
        public string name
        {
            // Reading the name also writes it back into the base class, so base.name follows
            // _documentProperty even after GetProperty replaces the property object.
            get
            {
                base.name = _documentProperty.name;
                return _documentProperty.name;
            }
            internal set
            {
                // Keeps the base-class name in step with the property object, which is the single
                // source the getter reads from.
                _documentProperty.name = value;
                base.name = _documentProperty.name;
            }
        }

        /// <summary>
        /// 登録日時
        /// </summary>
        public DateTime entryDate
        {
            get
            {
                // entryDate has no copy of its own. It is read straight from the cached property
                // object, so it changes whenever GetProperty swaps that object for a fresh one
                // from the server.
                return _documentProperty.entryDate;
            }
            internal set
            {
                // The value goes into the current property object only. A later GetProperty
                // replaces the whole object with the server's data, so a value set here that was
                // never sent to the server does not survive.
                _documentProperty.entryDate = value;
            }
        }

        /// <summary>
        /// ドキュメントプロパティ
        /// </summary>
        public RsnDocumentProperty documentProperty
        {
            // Rebuilds a minimal property object from id, name and entryDate when none is held.
            // The name and entryDate getters read _documentProperty, which is null on this path.
            get
            {
                //-------------------
                //情報取得失敗の場合
                //-------------------
                if (_documentProperty == null)
                {
                    _documentProperty = new RsnDocumentProperty();
                    _documentProperty.id = id;
                    _documentProperty.name = name;
                    _documentProperty.entryDate = entryDate;
                    // The rebuilt object is marked with the document-property object type, so code
                    // that branches on objectType treats it like one converted from a server
                    // reply.
                    _documentProperty.objectType = "documentProperty";
                }
                return _documentProperty;
            }
        }

        ///******************************
        /// 外部非公開
        ///******************************
        private RsnDocument()
        {
        }

        /// <summary>
        /// Builds an empty document bound to a client. The property object is created at once so
        /// that name and entryDate never dereference null.
        /// </summary>
        internal RsnDocument(RsnRestClient rsnWebService)
        {
            // The client is kept for later REST calls. Methods pass it to
            // RsnUtil.CheckConnectServer before they connect a resource from it.
            _rsnWebService = rsnWebService;
            // Both constructors mark the object as a document, so code that checks objectType can
            // tell it from other RsnObjectBase kinds.
            objectType = RsnConsts.OBJECT_TYPE_DOCUMENT;
            _documentProperty = new RsnDocumentProperty();
        }

        /// <summary>
        /// Builds a document from a server model. The property object must be assigned before id,
        /// name and entryDate, because their setters write into it.
        /// </summary>
        internal RsnDocument(RsnRestClient rsnWebService, WebServiceModel.Document document)
        {
            // Runs before the property object is built. The id, name and entryDate setters write
            // into that object, and the name setter also updates the base class.
            _rsnWebService = rsnWebService;

            //ドキュメントプロパティ取得
            _documentProperty = RsnConvertUtil.GetRsnDocumentProperty(document);

            //DocID
            this.id = _documentProperty.id;

            //DocName
            this.name = _documentProperty.name;

            //EntryDate
            this.entryDate = _documentProperty.entryDate;

            //オブジェクトタイプ指定
            objectType = RsnConsts.OBJECT_TYPE_DOCUMENT;

        }

        /// <summary>
        /// Reports only the lock state held in this client object. It does not ask the server. The
        /// flag is set by Open and cleared only by a Close that succeeds.
        /// </summary>
        internal bool IsLocked()
        {
            // The connection check runs before the flag is read. CheckDocumentLock goes through
            // here, so every page edit and Close also sees what CheckConnectServer does for this
            // client first.
            RsnUtil.CheckConnectServer(_rsnWebService);
            return _lockFlg;
        }

        /// <summary>
        /// The flag is written inside a lock on this instance. Close clears it without taking that
        /// lock.
        /// </summary>
        internal void SetLock()
        {
            // Open calls this only after CheckoutDocument and GetProperty have returned, so the
            // flag is not set when the checkout fails.
            RsnUtil.CheckConnectServer(_rsnWebService);

            lock (this)
            {
                _lockFlg = true;
            }
        }


        ///********************************
        /// 公開関数
        ///********************************

        ///**
        /// <summary>
        /// オブジェクトを削除します。
        /// </summary>
        public void Delete()
        {
            try
            {
                // Delete does not check the lock flag, so it runs the same way on a checked-out
                // document.
                RsnUtil.CheckConnectServer(_rsnWebService);

                RsnRestDocument wsWebService = _rsnWebService.ConnectRestResource<RsnRestDocument>();
                WebServiceModel.Document document = new WebServiceModel.Document();
                document.id = _documentProperty.id;
                // The request sends the id held in the cached property object rather than the
                // inherited id. The two agree when the document was built from a server model,
                // because that constructor copies id from the property object.
                wsWebService.DeleteDocument(document);
            }
            catch (Exception e)
            {
                RsnUtil.CheckCommonError(e);
            }
        }

        ///**
        /// <summary>
        /// ドキュメントに含まれるページのリストを取得します。
        /// </summary>
        /// <returns></returns>
        public List<RsnSection> GetSectionList()
        {
            // A null version id is passed straight to the REST call. GetSubDataStatus asks for the
            // section list the same way.
            return GetSectionList(null);
        }

        ///**
        /// <summary>
        /// ドキュメントに含まれるページのリストを取得します。
        /// </summary>
        /// <returns></returns>
        public List<RsnSection> GetSectionList(string versionId)
        {
            // The list is created before the try block, so the caller gets an empty list rather
            // than null when no sections come back, and also when CheckCommonError returns after a
            // failure.
            List<RsnSection> rsnSectionArrayList = new List<RsnSection>();

            try
            {
                RsnUtil.CheckConnectServer(_rsnWebService);

                RsnRestSection wsWebService = _rsnWebService.ConnectRestResource<RsnRestSection>();
                WebServiceModel.Document document = new WebServiceModel.Document();
                document.id = id;

                // versionId is forwarded unchanged, and null is allowed. The returned sections are
                // in server order, which ReadSectionData relies on when it maps page N to index
                // N-1.
                List<WebServiceModel.Section> wsSectionList = wsWebService.GetSectionList(document, versionId);

                // A null or empty server list yields an empty result, not null.
                if (wsSectionList != null && wsSectionList.Count > 0)
                {
                    RsnSection rsnSection;

                    foreach (WebServiceModel.Section wsSection in wsSectionList)
                    {
                        rsnSection = RsnConvertUtil.GetRsnSection(wsSection);
                        rsnSectionArrayList.Add(rsnSection);
                    }
                }

                // Each tag goes to the first section with a matching number. If several tags share
                // one section number, the last one processed wins.
                List<WebServiceModel.Tag> tagList = _documentProperty.tagList;
                // Tags come from the cached property object, not from this request. They reflect
                // the last constructor or GetProperty call, so tags changed on the server since
                // then show up only after a refresh.
                if (tagList != null)
                {
                    foreach (WebServiceModel.Tag tag in tagList)
                    {
                        foreach (RsnSection rsnSection in rsnSectionArrayList)
                        {
                            // Matching is by page number, not by list position. A tag whose number
                            // matches no returned section is dropped, for example a tag for page 7
                            // when only 5 sections came back.
                            if (tag.sectionNo == rsnSection.sectionNo)
                            {
                                rsnSection.tagColor = RsnConvertUtil.GetSDKTagColor(tag.tagColor);
                                rsnSection.tagText = tag.tagText;
                                break;
                            }
                        }
                    }
                }
            }
            catch (Exception e)
            {
                RsnUtil.CheckCommonError(e);
            }

            return rsnSectionArrayList;
        }

        ///**
        /// <summary>
        /// ドキュメントに指定位置にページを追加します。
        /// </summary>
        /// <param name="sectionNo">ページ挿入位置</param>
        /// <param name="fileName">指定ページファイルのファイル名</param>
        /// <returns></returns>
        public RsnSection AddSection(int sectionNo, string fileName)
        {
            // Stays null unless the server's reply is converted. After a failure that
            // CheckCommonError does not rethrow, the caller receives null.
            RsnSection rsnSection = null;

            try
            {
                RsnUtil.CheckConnectServer(_rsnWebService);

                // The lock check runs before input validation, so on an unlocked document a
                // sequence error is reported even when the arguments are also bad.
                CheckDocumentLock();


                //-------------------
                //pageNoの入力チェック
                //-------------------
                if (sectionNo < 0)
                {
                    // Zero passes this check, because only negative numbers are rejected. The
                    // accepted range here is 0 and above, while ChangeSection, DeleteSection,
                    // RenameSection and ReadSectionData all reject 0. The server decides what
                    // position 0 means.
                    throw new RsnSystemException(RsnErrorKeyConsts.INPUT_ERROR, "the section number you specified is " +
                                                  "smaller than 0 (must be more than 0)");
                }

                //-------------------
                //pagePathの入力チェック
                //-------------------
                if (String.IsNullOrEmpty(fileName))
                {
                    throw new RsnSystemException(RsnErrorKeyConsts.INPUT_ERROR, "the file name you specified is null or empty");
                }

                // The disallowed extensions come from GetInvalidExtension and are handed to
                // RsnUtil.CheckFileName together with the name. A false result is reported as
                // INPUT_ERROR with the rejected name in the message.
                String invalidExtension = GetInvalidExtension();

                bool validFileName = RsnUtil.CheckFileName(fileName, invalidExtension);
                if (!validFileName)
                {
                    throw new RsnSystemException(RsnErrorKeyConsts.INPUT_ERROR, " you specified " +
                                 "is invalid or too long(exceeds 255 characters limit) [" + fileName + "]");
                }

                //byte型に変換可能かチェックする
                RsnConvertUtil.ConvertToByteArray(fileName);

                //-------------------
                //ページ追加
                //-------------------
                RsnRestSection wsWebService = _rsnWebService.ConnectRestResource<RsnRestSection>();
                // The section model carries the document id in its id field and the insert
                // position in sectionNo. The file path goes separately to the REST call.
                WebServiceModel.Section section = new WebServiceModel.Section();
                section.sectionNo = sectionNo;
                section.id = id;

                // The reply replaces the request object, so the converted RsnSection describes the
                // page as the server stored it, not the values set above.
                section = wsWebService.AddSection(section, fileName);
                rsnSection = RsnConvertUtil.GetRsnSection(section);

            }
            catch (Exception e)
            {
                RsnUtil.CheckCommonError(e);
            }

            return rsnSection;
        }

        ///**
        /// <summary>
        /// ドキュメント内のページを差し替えます。
        /// </summary>
        /// <param name="sectionNo">差し替え位置</param>
        /// <param name="fileName">差し替えるページファイルのファイル名</param>
        public void ChangeSection(int sectionNo, String fileName)
        {
            try
            {
                RsnUtil.CheckConnectServer(_rsnWebService);

                // The lock is checked before the arguments, as in AddSection. On a document that
                // is not checked out, a bad page number or file name still reports
                // SEQUENCE_INVALID.
                CheckDocumentLock();

                //-------------------
                //pagePathの入力チェック
                //-------------------
                String invalidExtension = GetInvalidExtension();
                // Unlike AddSection, there is no explicit null or empty check here, so a null
                // fileName relies on CheckFileName to reject it.
                bool validFileName = RsnUtil.CheckFileName(fileName, invalidExtension);
                if (!validFileName)
                {
                    throw new RsnSystemException(RsnErrorKeyConsts.INPUT_ERROR, " you specified " +
                                "is invalid or too long(exceeds 255 characters limit) [" + fileName + "]");
                }

                //-------------------
                //pageNoの入力チェック
                //-------------------
                if (sectionNo <= 0)
                {
                    // Unlike AddSection, 0 is rejected here as well, because a replacement needs
                    // an existing page numbered from 1.
                    throw new RsnSystemException(RsnErrorKeyConsts.INPUT_ERROR, "the section number you specified is " +
                                                  "smaller than 0");
                }

                //byte型に変換可能かチェックする
                RsnConvertUtil.ConvertToByteArray(fileName);

                //ファイル名取得
                String name = System.IO.Path.GetFileName(fileName);

                //-------------------
                //ページ差替
                //-------------------
                RsnRestSection wsWebService = _rsnWebService.ConnectRestResource<RsnRestSection>();
                WebServiceModel.Section wsSection = new WebServiceModel.Section();
                wsSection.sectionNo = sectionNo;
                wsSection.id = id;
                // Only the final path component is sent as the page name. For example, a path
                // ending in scan\p3.tif gives p3.tif, while the full path is still passed to
                // ReplaceSection for the data.
                wsSection.name = name;

                wsWebService.ReplaceSection(wsSection, fileName);
            }
            catch (Exception e)
            {
                RsnUtil.CheckCommonError(e);
            }
        }

        ///**
        /// <summary>
        /// ドキュメント内のページを削除します。
        /// </summary>
        /// <param name="sectionNo">削除ページ番号</param>
        public void DeleteSection(int sectionNo)
        {
            try
            {
                // DeleteSection validates the page number before the lock check, the reverse of
                // AddSection's order. A bad number on an unlocked document is therefore reported
                // as INPUT_ERROR.
                RsnUtil.CheckConnectServer(_rsnWebService);

                //-------------------
                //pageNoの入力チェック
                //-------------------
                if (sectionNo <= 0)
                {
                    throw new RsnSystemException(RsnErrorKeyConsts.INPUT_ERROR, "the section number you specified is " +
                                                  "smaller than 0 (must be more than 0)");
                }

                CheckDocumentLock();

                //-------------------
                //ページ削除
                //-------------------
                RsnRestSection wsWebService = _rsnWebService.ConnectRestResource<RsnRestSection>();
                WebServiceModel.Section section = new WebServiceModel.Section();
                section.sectionNo = sectionNo;
                section.id = id;
                // The page is named only by document id and page number. Whether the later pages
                // are renumbered is left to the server.
                wsWebService.DeleteSection(section);
            }
            catch (RsnSystemException e)
            {
                // This catch also receives the INPUT_ERROR and SEQUENCE_INVALID exceptions thrown
                // inside the try block. Those pass through the bare throw with their stack intact.
                // Only the server's deleted-section key is rewritten as an input error, and
                // exceptions of other types fall to the next catch.
                if (e.Key == RsnErrorKeyConsts.SECTION_DELTED)
                {
                    throw new RsnSystemException(RsnErrorKeyConsts.INPUT_ERROR, "the section number you specified does not exist");
                }
                else
                {
                    throw;
                }

            }
            catch (Exception e)
            {
                // Reached only for exceptions that are not RsnSystemException, because the catch
                // above takes all of those.
                RsnUtil.CheckCommonError(e);
            }
        }

        ///**
        /// <summary>
        /// ドキュメントがロックされているかチェックします。
        /// </summary>
        private void CheckDocumentLock()
        {
            // The check uses only the local flag. A document checked out by another client object,
            // or by this one before a restart, counts as unlocked here.
            if (!IsLocked())
            {
                // Page edits and Close raise SEQUENCE_INVALID when Open has not run first on this
                // same object.
                throw new RsnSystemException(RsnErrorKeyConsts.SEQUENCE_INVALID, "Document is not locked.");
            }
        }

        ///**
        /// <summary>
        /// オブジェクトの属性をセットします。
        /// </summary>
        /// <param name="documentPropObj">属性情報</param>
        public void SetProperty(RsnDocumentProperty documentPropObj)
        {
            try
            {
                RsnUtil.CheckConnectServer(_rsnWebService);

                //------------------------
                //属性情報を更新
                //------------------------
                RsnRestDocument wsWebService = _rsnWebService.ConnectRestResource<RsnRestDocument>();
                RsnRestObject objWebService = _rsnWebService.ConnectRestResource<RsnRestObject>();

                // The whole caller-supplied property object is converted. Its id is then
                // overwritten, so the caller's id cannot redirect the update to another document.
                WebServiceModel.Document document = RsnConvertUtil.GetDocument(documentPropObj);
                document.id = id;

                //※ドキュメントがロックされているかどうかで、コールする関数が異なる
                if (IsLocked())
                {
                    // While the document is checked out, the edit goes through EditDocumentDetail
                    // and the cache is not refreshed here. Close refreshes it after checkin.
                    wsWebService.EditDocumentDetail(document, null);
                }
                else
                {
                    // On an unlocked document the update is wrapped in ConnectObject and
                    // DisconnectObject on the same model, and GetProperty then reloads the cache
                    // so later reads see the server's values.
                    objWebService.ConnectObject(document);
                    // Errors from the update go to CheckCommonError here so that the finally block
                    // always disconnects before anything leaves the method.
                    try
                    {
                        wsWebService.UpdateDocumentDetail(document, null);
                    }
                    catch (Exception e)
                    {
                        RsnUtil.CheckCommonError(e);
                    }
                    finally
                    {
                        objWebService.DisconnectObject(document);
                    }

                    //更新されたドキュメントプロパティ情報を取得しておく
                    GetProperty();
                }
            }
            catch (Exception e)
            {
                // Also receives whatever CheckCommonError rethrows from the inner catch and from
                // the closing GetProperty call.
                RsnUtil.CheckCommonError(e);
            }
        }

        ///**
        /// <summary>
        /// オブジェクトの属性を取得します。
        /// </summary>
        /// <returns>属性情報</returns>
        public RsnDocumentProperty GetProperty()
        {
            try
            {
                RsnUtil.CheckConnectServer(_rsnWebService);

                //------------------------
                //属性情報を取得
                //------------------------
                WebServiceModel.Document document = new WebServiceModel.Document();
                document.id = id;
                RsnRestDocument wsWebService = _rsnWebService.ConnectRestResource<RsnRestDocument>();
                // A null property list is passed here, while GetPropertyValue and GetParentPath
                // send a list of the attribute names they want.
                document = wsWebService.GetDocumentDetail(document, null);

                // parentId is saved from the old cache and copied into the new one after
                // conversion. A value set by MoveTo survives the refresh even if the detail reply
                // does not carry it.
                String parentId = _documentProperty.parentId;

                // This assigns a new object, not an update in place. A caller holding the previous
                // documentProperty keeps the old values and no longer sees changes made through
                // this document.
                _documentProperty = RsnConvertUtil.GetRsnDocumentProperty(document);
                _documentProperty.parentId = parentId;

            }
            catch (Exception e)
            {
                RsnUtil.CheckCommonError(e);
            }
            // The cache is returned even after a failure that CheckCommonError does not rethrow.
            // In that case the caller gets the previous, unrefreshed object.
            return _documentProperty;
        }

        ///**
        /// <summary>
        /// オブジェクトの属性を指定してセットします。
        /// </summary>
        /// <param name="propId">属性名</param>
        /// <param name="value">属性値</param>
        public void SetPropertyValue(String propId, Object value)
        {
            try
            {
                RsnUtil.CheckConnectServer(_rsnWebService);

                //------------------------
                //属性Idの入力チェック
                //------------------------
                if (String.IsNullOrEmpty(propId))
                {
                    // The same null-or-empty rule as GetPropertyValue. An id that names no
                    // RsnDocumentProperty member is rejected later by the reflection helper.
                    throw new RsnSystemException(RsnErrorKeyConsts.INPUT_ERROR, "the property id you specified is null or empty");
                }

                //指定属性情報取得
                RsnDocumentProperty rsnDocumentProperty = SetPorpertyValue(propId, value);

                // The property object holds only the one value set through reflection, and every
                // other member has its default. The request therefore depends on the property list
                // below to name the attribute being changed.
                WebServiceModel.Document document = RsnConvertUtil.GetDocument(rsnDocumentProperty);
                document.id = id;
                // The section count is taken from the cache, which may be the default if
                // GetProperty has never run on it.
                document.sections = (int)_documentProperty.sectionCount;
                //name属性以外はname属性を更新しないように、名前を入れておく
                if (propId != RsnDocumentProperty.NAME)
                {
                    // The property object built from one value has no name of its own. The current
                    // name is filled in so that sending this document does not blank or overwrite
                    // it.
                    document.name = name;
                }

                //propertyListに属性名を追加
                List<String> propertyList = new List<String>();
                // The list holds only propId. ConvertToWsProps then turns the SDK name into the
                // name the REST API uses, so the request names exactly one attribute.
                propertyList.Add(propId);
                propertyList = RsnConvertUtil.ConvertToWsProps(propertyList);

                //============================
                //属性情報を更新
                //============================
                RsnRestDocument wsWebService = _rsnWebService.ConnectRestResource<RsnRestDocument>();
                RsnRestObject objWebService = _rsnWebService.ConnectRestResource<RsnRestObject>();

                // The lock rules follow SetProperty. A checked-out document is edited in place,
                // and any other document is connected, updated and disconnected, then reloaded
                // into the cache.
                if (IsLocked())
                {
                    wsWebService.EditDocumentDetail(document, propertyList);
                }
                else
                {
                    objWebService.ConnectObject(document);
                    try
                    {
                        wsWebService.UpdateDocumentDetail(document, propertyList);
                    }
                    catch (Exception e)
                    {
                        RsnUtil.CheckCommonError(e);
                    }
                    finally
                    {
                        objWebService.DisconnectObject(document);
                    }

                    //更新されたドキュメントプロパティ情報を取得しておく
                    GetProperty();
                }
            }
            catch (Exception e)
            {
                // Errors from the reflection helper and from the update both arrive here. The
                // inner catch hands update errors to CheckCommonError while the finally block
                // still disconnects.
                RsnUtil.CheckCommonError(e);
            }
        }

        /// <summary>
        /// Resolves the type name to its id and then stores it as an ordinary single attribute, so
        /// the same lock rules as SetPropertyValue apply.
        /// </summary>
        public void SetDocumentType(String documentTypeName)
        {
            // This local id holds the document type's id. It shadows this document's inherited id
            // only inside this method.
            String id = CheckDocumentTypeId(documentTypeName);
            SetPropertyValue(RsnDocumentProperty.DOCUMENT_TYPE_ID, id);
        }

        /// <summary>
        /// Returns the id of the first type with an exact, case-sensitive name match. An unknown
        /// name throws, but if the type list is null the method returns null, and SetDocumentType
        /// then sends a null type id.
        /// </summary>
        private String CheckDocumentTypeId(String documentTypeName)
        {
            String id = null;
            // The type list comes from RsnDocumentTypeListHolder for this client rather than from
            // a request made here, so the names it can match are the ones that holder returns.
            List<RsnDocumentType> documentTypeList = RsnDocumentTypeListHolder.GetList(_rsnWebService);
            if (documentTypeList != null)
            {
                foreach (RsnDocumentType doctype in documentTypeList)
                {
                    // Null entries are skipped, and string == compares ordinally. "Invoice"
                    // therefore does not match "invoice", and the first exact match wins if two
                    // types share a name.
                    if (doctype != null && doctype.name == documentTypeName)
                    {
                        id = doctype.id;
                        break;
                    }
                }

                if (id == null)
                {
                    throw new RsnSystemException(RsnErrorKeyConsts.INPUT_ERROR, "the documentType's name you specified does not exist [" +
                                                                          documentTypeName + "]");
                }
            }
            return id;
        }

        /// <summary>
        /// Returns null when the document has no type id. Otherwise the id is looked up through the
        /// cached type list.
        /// </summary>
        public RsnDocumentType GetDocumentType()
        {
            RsnDocumentType rsnDocumentType = null;
            // GetPropertyValue makes a fresh server request and also copies a non-null result into
            // the cache.
            Object documentTypeIdObj = GetPropertyValue(RsnDocumentProperty.DOCUMENT_TYPE_ID);
            if (documentTypeIdObj != null)
            {
                // The cast assumes the type id property holds a string. A value of another type
                // raises InvalidCastException here, because this method has no catch.
                String documentTypeId = (String)documentTypeIdObj;
                rsnDocumentType = RsnDocumentTypeListHolder.GetDocumentType(_rsnWebService, documentTypeId);
            }
            return rsnDocumentType;
        }

        ///**
        /// <summary>
        /// オブジェクトのチェックイン（上書き保存）を行う
        /// ドキュメントをバージョン管理対象にした場合は、バージョン管理に対応したChenk-Inをおこなう。
        /// CLOSE_OPTION_OVERWRITE、CLOSE_OPTION_UPDATE_CANCEL の場合は、versionNo、comment は指定しなくてもよいが、
        /// CLOSE_OPTION_VERSION_UPの場合はversionNo、comment を指定すること。
        /// </summary>
        /// <param name="version">バージョン状態</param>
        /// <param name="versionNo">バージョン</param>
        /// <param name="comment">コメント</param>
        public void Close(int version, String versionNo, String comment)
        {
            try
            {
                // The order is connection check, lock check, option check, version number check,
                // comment check, checkin. A document that is not checked out reports
                // SEQUENCE_INVALID even when the option value is also invalid.
                RsnUtil.CheckConnectServer(_rsnWebService);

                CheckDocumentLock();

                //------------------------
                //バージョン管理オプションパラメータチェック
                //------------------------
                if ((version != CLOSE_OPTION_UPDATE_CANCEL)
                    && (version != CLOSE_OPTION_OVERWRITE)
                    && (version != CLOSE_OPTION_VERSION_UP)
                    && (version != CLOSE_OPTION_VERSION_UP_MAJOR)
                    && (version != CLOSE_OPTION_VERSION_UP_MINOR))
                {
                    throw new RsnSystemException(RsnErrorKeyConsts.INPUT_ERROR, "the version management parameter you specified " +
                                                                          "is invalid (please use RsnDocument#CLOSE_OPTION_XXX const.)");
                }

                //------------------------
                //versionNoのチェック
                //versionNoがnullならCLOSE_OPTION_VERSION_UPのCheckinエラーがおこる
                //------------------------
                if ((version == CLOSE_OPTION_VERSION_UP)
                   && (String.IsNullOrEmpty(versionNo)))
                {
                    // Only option 1 requires a version number. Options 11 and 12 accept null or
                    // empty and pass it to the checkin.
                    throw new RsnSystemException(RsnErrorKeyConsts.INPUT_ERROR, "the version number you specified is null or empty");
                }

                //------------------------
                //commentのチェック
                //------------------------

                //コメントがnull以外ならば入力チェック
                if ((version != CLOSE_OPTION_OVERWRITE) && (version != CLOSE_OPTION_UPDATE_CANCEL)
                    && (!String.IsNullOrEmpty(comment)) && (comment.Length > 100))
                {
                    // The limit applies only to the version-up options. A 101-character comment
                    // with option 1, 11 or 12 is rejected, while the same comment with OVERWRITE
                    // is sent, and with UPDATE_CANCEL it is dropped.
                    throw new RsnSystemException(RsnErrorKeyConsts.INPUT_ERROR, "the comment you specified exceeds 100 characters limit " +
                                                                          "[" + comment + "]");
                }

                //------------------------
                //ドキュメントチェックイン処理
                //------------------------
                RsnRestDocument wsWebService = _rsnWebService.ConnectRestResource<RsnRestDocument>();
                // The checkin body comes from the cached property object, not from a fresh read.
                WebServiceModel.Document document = RsnConvertUtil.GetDocument(_documentProperty);

                if (version == CLOSE_OPTION_UPDATE_CANCEL)
                {
                    // Cancelling passes false for the version-up flag and drops both versionNo and
                    // comment. The lock flag is then cleared and the cache reloaded, as for a
                    // save.
                    wsWebService.CheckinDocument(document, false, RsnRestConsts.VERSIONUP_POLICY_NON, null, null);
                }
                else if (version == CLOSE_OPTION_VERSION_UP)
                {
                    // Option 1 uses the designation policy, so the caller's versionNo becomes the
                    // new version number. This is why it must not be empty.
                    wsWebService.CheckinDocument(document, true, RsnRestConsts.VERSIONUP_POLICY_DESIGNATION, versionNo, comment);
                }
                else if (version == CLOSE_OPTION_VERSION_UP_MAJOR)
                {
                    wsWebService.CheckinDocument(document, true, RsnRestConsts.VERSIONUP_POLICY_1UP, versionNo, comment);
                }
                else if (version == CLOSE_OPTION_VERSION_UP_MINOR)
                {
                    wsWebService.CheckinDocument(document, true, RsnRestConsts.VERSIONUP_POLICY_01UP, versionNo, comment);
                }
                else
                {
                    // Only CLOSE_OPTION_OVERWRITE reaches this branch, because the check above
                    // rejects every other unlisted value. It saves without raising the version,
                    // and the comment is still passed through.
                    wsWebService.CheckinDocument(document, true, RsnRestConsts.VERSIONUP_POLICY_NON, null, comment);
                }

                // The lock is cleared only after the checkin call returns. If the checkin throws,
                // the flag stays set, so a later Close can try again.
                _lockFlg = false;

                //ドキュメント情報取得
                GetProperty();
            }
            catch (Exception e)
            {
                // Reached for validation errors as well as REST failures. The lock flag stays set
                // for all of them because it is cleared only after the checkin returns.
                RsnUtil.CheckCommonError(e);
            }
        }

        ///**
        /// <summary>
        /// 指定したページの、指定されたデータを取得します。
        /// </summary>
        /// <param name="sectionNo">ページ番号</param>
        /// <param name="dataType">取得データタイプ</param>
        /// <returns></returns>
        public RsnSection ReadSectionData(int sectionNo, int dataType, ref Stream outputStream)
        {
            // Delegates with a null version id, so the page list and the data both come from the
            // section list requested without a version.
            RsnSection rsnSection = ReadSectionData(sectionNo, dataType, ref outputStream, null);
            return rsnSection;
        }

        ///**
        /// <summary>
        /// 指定したページの、指定されたデータを取得します。
        /// </summary>
        /// <param name="sectionNo">ページ番号</param>
        /// <param name="dataType">取得データタイプ</param>
        /// <returns></returns>
        public RsnSection ReadSectionData(int sectionNo, int dataType, ref Stream outputStream, String versionId)
        {
            // Stays null unless the lookups below succeed. After a failure that CheckCommonError
            // does not rethrow, the caller gets null and the stream may be unchanged.
            RsnSection rsnSection = null;

            try
            {
                RsnUtil.CheckConnectServer(_rsnWebService);

                //================================
                //パラメータチェック
                //================================
                //-------------------
                //pageNoの入力チェック
                //-------------------
                if (sectionNo <= 0)
                {
                    // Checked before any request, so a bad number costs no server call. The upper
                    // bound needs the page list and is checked once that list arrives.
                    throw new RsnSystemException(RsnErrorKeyConsts.INPUT_ERROR, "the section number you specified is " +
                                                  "smaller than 0");
                }

                //-------------------
                //ページリスト
                //-------------------
                List<RsnSection> rsnSectionList = GetSectionList(versionId);

                // GetSectionList returns an empty list rather than null on its own paths. A
                // document with no pages reports SECTION_DATA_NOT_EXIST rather than an input
                // error.
                if ((rsnSectionList == null) || rsnSectionList.Count == 0)
                {
                    throw new RsnSystemException(RsnErrorKeyConsts.SECTION_DATA_NOT_EXIST);
                }

                // For example, with 5 pages a sectionNo of 6 is rejected here before the data
                // request is made.
                if (sectionNo > rsnSectionList.Count)
                {
                    throw new RsnSystemException(RsnErrorKeyConsts.INPUT_ERROR, "the section number you specified is " +
                                                  "bigger than count of sectionList");
                }

                // Section numbers are 1-based while the list is 0-based, so page 3 reads index 2;
                // the checks above keep the index within 0..Count-1.
                rsnSection = rsnSectionList[sectionNo - 1];

                //-------------------
                //ページデータ取得
                //-------------------
                WebServiceModel.Section wsSection = new WebServiceModel.Section();
                wsSection.id = id;
                // The data request names the page by document id and number. The section taken
                // from the list above is returned as metadata and is not sent.
                wsSection.sectionNo = sectionNo;

                RsnRestSection wsWebService = _rsnWebService.ConnectRestResource<RsnRestSection>();

                // A false result, meaning no data of this type for the page, is turned into
                // SECTION_DATA_NOT_EXIST, so the method never returns quietly with an empty
                // stream.
                bool rslt = wsWebService.GetSectionData(wsSection, dataType, versionId, ref outputStream);

                if (rslt != true)
                {
                    throw new RsnSystemException(RsnErrorKeyConsts.SECTION_DATA_NOT_EXIST, "sectionData does not exist!");
                }

                // The page data is written through outputStream by the REST call, and the returned
                // RsnSection carries only the page's metadata with any tag text and color.
                return rsnSection;
            }
            catch (Exception e)
            {
                RsnUtil.CheckCommonError(e);
            }

            // Reached only when CheckCommonError returns after a failure. rsnSection may already
            // hold the list entry if the failure came after that lookup.
            return rsnSection;

        }

        /*
         * 指定したバージョンを削除する。
         */
        public void DeleteVersion(String versionId)
        {
            try
            {
                RsnUtil.CheckConnectServer(_rsnWebService);

                RsnRestDocument wsWebService = _rsnWebService.ConnectRestResource<RsnRestDocument>();
                WebServiceModel.Document document = new WebServiceModel.Document();
                document.id = id;

                // The version model carries its own id and this document's id in docId. versionId
                // is sent without a null or empty check.
                WebServiceModel.Version version = new WebServiceModel.Version();
                version.id = versionId;
                version.docId = id;

                // DeleteVersion does not check the lock flag, so it behaves the same on a document
                // that is checked out.
                wsWebService.DeleteVersion(version);
            }
            catch (Exception e)
            {
                RsnUtil.CheckCommonError(e);
            }
        }

        ///**
        /// <summary>
        /// ドキュメントを指定した格納場所に移動します。
        /// </summary>
        /// <param name="destObjectId">移動先キャビネットまたはフォルダのID(nullの場合はキャビネットに直下に移動)</param>
        public void MoveTo(String destObjectId)
        {
            try
            {
                RsnUtil.CheckConnectServer(_rsnWebService);

                //------------------------
                //ドキュメントIdの入力チェック
                //------------------------
                if (destObjectId == String.Empty || (destObjectId != null && destObjectId.Trim() == String.Empty))
                {
                    // A null destination is allowed and means the cabinet root. An empty or
                    // all-whitespace id is rejected, so "   " raises INPUT_ERROR while null moves
                    // the document.
                    throw new RsnSystemException(RsnErrorKeyConsts.INPUT_ERROR, "the move destination object " +
                                                  "id you specified is empty");
                }

                WebServiceModel.Document document = new WebServiceModel.Document();
                document.id = id;

                RsnRestObject wsWebService = _rsnWebService.ConnectRestResource<RsnRestObject>();
                //============================
                //ドキュメント移動
                //============================
                if (destObjectId == null)
                {
                    // The cabinet model is sent with no id. The destination is picked by the kind
                    // of model passed to Move rather than by an id.
                    WebServiceModel.Cabinet cabinet = new WebServiceModel.Cabinet();
                    wsWebService.Move(document, cabinet);
                }
                else
                {
                    WebServiceModel.Folder folder = new WebServiceModel.Folder();
                    folder.id = destObjectId;
                    // Any non-blank id is sent as a folder id, with no check that it names a
                    // folder. The server decides what happens for an unknown id.
                    wsWebService.Move(document, folder);
                }

                //親IDを更新
                documentProperty.parentId = destObjectId;
            }
            catch (Exception e)
            {
                // On failure the cached parentId keeps its old value, because it is updated only
                // after Move returns.
                RsnUtil.CheckCommonError(e);
            }
        }

        ///**
        /// <summary>
        /// ドキュメントを指定した格納場所にコピーします。
        /// </summary>
        /// <param name="destObjectId">コピー先キャビネットまたはフォルダのID(nullの場合はキャビネットに直下に移動)</param>
        /// <returns>コピーされたドキュメント</returns>
        public RsnDocument CopyTo(String destObjectId)
        {
            RsnDocument copy = null;
            try
            {
                RsnUtil.CheckConnectServer(_rsnWebService);

                //------------------------
                //ドキュメントIdの入力チェック
                //------------------------
                if (destObjectId == String.Empty || (destObjectId != null && destObjectId.Trim() == String.Empty))
                {
                    throw new RsnSystemException(RsnErrorKeyConsts.INPUT_ERROR, "the copy destination object id you " +
                                                  "specified is empty");
                }

                WebServiceModel.Document document = new WebServiceModel.Document();
                document.id = id;
                RsnRestObject wsWebService = _rsnWebService.ConnectRestResource<RsnRestObject>();
                //============================
                //ドキュメントコピー
                //============================
                if (destObjectId == null)
                {
                    WebServiceModel.Cabinet cabinet = new WebServiceModel.Cabinet();
                    // The reply replaces the request document and describes the new copy. That
                    // reply is what the new RsnDocument is built from.
                    document = wsWebService.Copy(document, cabinet, false, false);
                }
                else
                {
                    WebServiceModel.Folder folder = new WebServiceModel.Folder();
                    folder.id = destObjectId;
                    document = wsWebService.Copy(document, folder, false, false);
                }

                // The copy shares this document's REST client. Its lock flag starts false, so it
                // must be opened on its own before any page edits.
                copy = new RsnDocument(_rsnWebService, document);
                // The copy's cache is refreshed from the server right away. Its parentId is
                // whatever the conversion of the copy reply produced, not the destination
                // argument.
                copy.GetProperty();
            }
            catch (Exception e)
            {
                RsnUtil.CheckCommonError(e);
            }

            // The copy's lock flag is false and its cache has been reloaded. After a failure that
            // CheckCommonError does not rethrow, null is returned.
            return copy;
        }

        ///**
        /// <summary>
        /// ドキュメント内のページの並び順を変更します。
        /// </summary>
        /// <param name="sourceSectionNo">変更元ページ番号</param>
        /// <param name="destSectionNo">変更先ページ番号</param>
        public void MoveSection(int sourceSectionNo, int destSectionNo)
        {
            try
            {
                RsnUtil.CheckConnectServer(_rsnWebService);

                //-------------------
                //ソース側ページ番号の入力チェック
                //-------------------
                if (sourceSectionNo <= 0)
                {
                    // Only the source number is checked here. destSectionNo goes to the server
                    // unchecked, so 0, negative or out-of-range targets are left to the server to
                    // reject.
                    throw new RsnSystemException(RsnErrorKeyConsts.INPUT_ERROR, "the source section number you specified is " +
                                                  "smaller than 0");
                }

                CheckDocumentLock();

                //-------------------
                //ページ移動
                //-------------------
                RsnRestSection wsWebService = _rsnWebService.ConnectRestResource<RsnRestSection>();
                WebServiceModel.Section wsSection = new WebServiceModel.Section();
                wsSection.id = id;
                wsSection.sectionNo = sourceSectionNo;

                // The section model names the page being moved, and the target position travels as
                // a separate argument.
                wsWebService.MoveSection(wsSection, destSectionNo);
            }
            catch (RsnSystemException e)
            {
                // A deleted source page becomes INPUT_ERROR. Input and lock errors from the try
                // block pass through the bare throw unchanged.
                if (e.Key == RsnErrorKeyConsts.SECTION_DELTED)
                {
                    throw new RsnSystemException(RsnErrorKeyConsts.INPUT_ERROR, "the source section number you specified does not exist");
                }
                else
                {
                    throw;
                }

            }
            catch (Exception e)
            {
                RsnUtil.CheckCommonError(e);
            }
        }

        ///**
        /// <summary>
        /// ドキュメント内のページ名を変更します。
        /// </summary>
        /// <param name="sectionNo">ページ番号</param>
        /// <param name="sectionName">変更後ページ名</param>
        public void RenameSection(int sectionNo, String sectionName)
        {
            try
            {
                RsnUtil.CheckConnectServer(_rsnWebService);

                //-------------------
                //ページ番号の入力チェック
                //-------------------
                if (sectionNo <= 0)
                {
                    throw new RsnSystemException(RsnErrorKeyConsts.INPUT_ERROR, "the section number you specified is " +
                                                  "smaller than 0");
                }

                //-------------------
                //ページ名の入力チェック
                //-------------------
                bool validSectionName = RsnUtil.CheckSectionName(sectionName);

                // RsnUtil.CheckSectionName decides validity, and any false result is reported as
                // INPUT_ERROR with the rejected name. The message states a 255-character limit.
                if (!validSectionName)
                {
                    throw new RsnSystemException(RsnErrorKeyConsts.INPUT_ERROR, "the section name you specified is " +
                                 "invalid or too long(exceeds 255 characters limit) [" + sectionName + "]");
                }

                // The lock check runs after both argument checks, so a bad name on an unlocked
                // document is reported as INPUT_ERROR rather than SEQUENCE_INVALID.
                CheckDocumentLock();

                //-------------------
                //ページ名前変更
                //-------------------
                RsnRestSection wsWebService = _rsnWebService.ConnectRestResource<RsnRestSection>();
                WebServiceModel.Section wsSection = new WebServiceModel.Section();
                wsSection.id = id;
                wsSection.sectionNo = sectionNo;

                wsWebService.RenameSection(wsSection, sectionName);
            }
            catch (RsnSystemException e)
            {
                // Same translation as DeleteSection and MoveSection: only the server's
                // deleted-section key is rewritten, and other RsnSystemException keys are rethrown
                // unchanged.
                if (e.Key == RsnErrorKeyConsts.SECTION_DELTED)
                {
                    throw new RsnSystemException(RsnErrorKeyConsts.INPUT_ERROR, "the section number you specified does not exist");
                }
                else
                {
                    throw;
                }

            }
            catch (Exception e)
            {
                RsnUtil.CheckCommonError(e);
            }
        }

        ///**
        /// <summary>
        /// ドキュメントをオープンし、オブジェクトのロックを行います。
        /// </summary>
        public void Open()
        {
            try
            {
                RsnUtil.CheckConnectServer(_rsnWebService);

                //------------------------
                //ドキュメントIdの入力チェック
                //------------------------
                if (String.IsNullOrEmpty(id))
                {
                    // The id must be present before checkout. A document built with the
                    // client-only constructor has no id until one is assigned.
                    throw new RsnSystemException(RsnErrorKeyConsts.INPUT_ERROR, "the document id is null or empty");
                }

                //==========================
                //ドキュメントオープン処理
                //==========================
                RsnRestDocument wsWebService = _rsnWebService.ConnectRestResource<RsnRestDocument>();

                WebServiceModel.Document document = new WebServiceModel.Document();

                document.id = id;
                // The local lock is recorded only after the checkout and the cache refresh both
                // run. If CheckoutDocument throws, the flag stays false and page edits stay
                // blocked. Calling Open twice checks the document out again without any local
                // guard.
                wsWebService.CheckoutDocument(document);

                //------------------------
                //更新されたドキュメントプロパティ情報を取得しておく
                //------------------------
                GetProperty();

                //------------------------
                //ロックフラグを保持
                //------------------------
                SetLock();
            }
            catch (Exception e)
            {
                // When a failure lands here after a successful checkout, the server may hold the
                // checkout while the local flag is still false.
                RsnUtil.CheckCommonError(e);
            }
        }

        ///**
        /// <summary>
        /// オブジェクトの属性を指定して取得します。
        /// </summary>
        /// <param name="propId">属性名</param>
        /// <returns>属性値</returns>
        public Object GetPropertyValue(String propId)
        {
            Object value = null;

            try
            {
                RsnUtil.CheckConnectServer(_rsnWebService);

                //------------------------
                //属性Idの入力チェック
                //------------------------
                if (String.IsNullOrEmpty(propId))
                {
                    throw new RsnSystemException(RsnErrorKeyConsts.INPUT_ERROR, "the property id you specified is null or empty");
                }

                //============================
                //属性情報を取得
                //============================
                WebServiceModel.Document document = new WebServiceModel.Document();
                document.id = id;

                RsnRestDocument wsWebService = _rsnWebService.ConnectRestResource<RsnRestDocument>();

                List<string> propertyList = new List<string>();
                // Id and name are always requested together with the wanted attribute, so the
                // reply converts into a property object that names the document.
                propertyList.Add(RsnDocumentProperty.ID);
                propertyList.Add(RsnDocumentProperty.NAME);
                // Id and name are always requested, and adding them again would duplicate entries
                // in the request.
                if (propId != RsnDocumentProperty.ID && propId != RsnDocumentProperty.NAME)
                {
                    propertyList.Add(propId);
                }

                propertyList = RsnConvertUtil.ConvertToWsProps(propertyList);

                // Only the listed attributes are requested. Members not on the list keep their
                // defaults after conversion and are not read back.
                document = wsWebService.GetDocumentDetail(document, propertyList);

                RsnDocumentProperty rsnDocPty = RsnConvertUtil.GetRsnDocumentProperty(document);

                // The helper reads the value from the reply's property object and also copies it
                // into this document's cache.
                value = GetPropertyValueFromDocumentProperty(propId, rsnDocPty);

            }
            catch (Exception e)
            {
                RsnUtil.CheckCommonError(e);
            }
            return value;
        }

        ///**
        /// <summary>
        /// ドキュメント属性情報から指定した属性を取得します。
        /// </summary>
        /// <param name="propId">属性名</param>
        /// <param name="docProp">属性情報</param>
        /// <returns>属性値</returns>
        private Object GetPropertyValueFromDocumentProperty(String propId, RsnDocumentProperty docProp)
        {
            Object value = null;

            try
            {
                RsnUtil.CheckConnectServer(_rsnWebService);

                Type rsnDocumentPropertyType = typeof(RsnDocumentProperty);

                // FindProperty looks up public members only and is case-sensitive, so a propId
                // differing in case from the member name is reported as not existing.
                System.Reflection.PropertyInfo propertyInfo = FindProperty(propId, rsnDocumentPropertyType);
                if (propertyInfo == null)
                {
                    throw new RsnSystemException(RsnErrorKeyConsts.INPUT_ERROR, "the property id you specified does not exist [" +
                                                                          propId + "]");
                }

                MethodInfo method = propertyInfo.GetGetMethod();
                // The getter runs on the freshly converted reply object, not on the cache, so the
                // returned value reflects the server at the time of this call.
                value = method.Invoke(docProp, null);

                // Only non-null values are copied into the cache. A property that comes back null
                // leaves the cached value as it was.
                if (value != null)
                {
                    //属性情報に属性値を設定
                    SetPorpertyValue(propId, value, _documentProperty);
                }
            }
            catch (Exception e)
            {
                RsnUtil.CheckCommonError(e);
            }

            return value;
        }

        ///**
        /// <summary>
        /// RsnDocumentPropertyの属性に属性値を設定します。
        /// </summary>
        /// <param name="propId">属性名</param>
        /// <param name="value">属性値</param>
        /// <returns>設定後のRsnDocumentProperty</returns>
        private static RsnDocumentProperty SetPorpertyValue(String propId, Object value)
        {
            // Starts from a new, empty object, so the result carries only the one value set here
            // and defaults for everything else.
            RsnDocumentProperty rsnDocumentProperty = new RsnDocumentProperty();
            try
            {
                Type rsnDocumentPropertyType = typeof(RsnDocumentProperty);

                System.Reflection.PropertyInfo propertyInfo = FindProperty(propId, rsnDocumentPropertyType);
                if (propertyInfo == null)
                {
                    throw new RsnSystemException(RsnErrorKeyConsts.INPUT_ERROR, "the property id you specified does not exist [" +
                                                                          propId + "]");
                }

                // GetSetMethod without arguments returns only a public setter. A property with an
                // internal or private setter is reported as read-only and cannot be set through
                // SetPropertyValue.
                MethodInfo method = propertyInfo.GetSetMethod();
                if (method == null)
                {
                    throw new RsnSystemException(RsnErrorKeyConsts.INPUT_ERROR, "the property you specified is read only " +
                                                 "property [" + propId + "]");
                }

                // A value of the wrong type makes Invoke throw ArgumentException. That is not a
                // TargetInvocationException, so it goes to the general catch below.
                method.Invoke(rsnDocumentProperty, new Object[] { value });
            }
            catch (TargetInvocationException e)
            {
                // Reflection wraps any exception thrown by the setter itself. Only an inner
                // RsnSystemException is handed to CheckCommonError. For any other inner exception
                // the method goes on to return the object without the value set.
                if (e.InnerException != null && e.InnerException is RsnSystemException)
                {
                    RsnUtil.CheckCommonError(e.InnerException);
                }

            }
            catch (Exception e)
            {
                RsnUtil.CheckCommonError(e);
            }

            return rsnDocumentProperty;
        }

        ///**
        /// <summary>
        /// RsnDocumentの属性情報に属性値を設定します。
        /// </summary>
        /// <param name="propId">属性名</param>
        /// <param name="value">属性値</param>
        /// <param name="rsnDocumentProperty">指定属性情報</param>
        /// <returns>設定後属性情報</returns>
        private static RsnDocumentProperty SetPorpertyValue(String propId, Object value, RsnDocumentProperty rsnDocumentProperty)
        {
            try
            {
                Type rsnDocumentPropertyType = typeof(RsnDocumentProperty);

                System.Reflection.PropertyInfo propertyInfo = FindProperty(propId, rsnDocumentPropertyType);
                if (propertyInfo == null)
                {
                    throw new RsnSystemException(RsnErrorKeyConsts.INPUT_ERROR, "the property id you specified does not exist [" +
                                                                          propId + "]");
                }

                // Passing true also returns non-public setters, so the cache can be filled even
                // for members that callers cannot set through SetPropertyValue.
                MethodInfo method = propertyInfo.GetSetMethod(true);

                method.Invoke(rsnDocumentProperty, new Object[] { value });
            }
            catch (Exception e)
            {
                RsnUtil.CheckCommonError(e);
            }

            return rsnDocumentProperty;
        }

        ///**
        /// <summary>
        /// 指定プロパティを指定クラスより、検索して返します。
        /// </summary>
        /// <param name="propId">プロパティ名</param>
        /// <param name="docPropType">プロパティクラス</param>
        /// <returns>指定プロパティ情報</returns>
        private static PropertyInfo FindProperty(String propId, Type docPropType)
        {
            PropertyInfo propertyInfo = null;
            try
            {
                // Type.GetProperty(string) returns null for a name it cannot find and throws when
                // the name is ambiguous. Both cases come back as null, so callers raise the same
                // not-exist error.
                propertyInfo = docPropType.GetProperty(propId);
            }
            catch (Exception)
            {
                //何もしない
            }

            return propertyInfo;
        }

        ///**
        /// <summary>
        /// バージョン一覧を取得します。
        /// </summary>
        /// <returns>ドキュメントのRsnVersion一覧</returns>
        public List<RsnVersion> GetVersionList()
        {
            // Created before the try block, so an empty list, not null, is returned when the
            // server sends none or when CheckCommonError returns after a failure.
            List<RsnVersion> rsnVersionList = new List<RsnVersion>();

            try
            {
                RsnUtil.CheckConnectServer(_rsnWebService);

                RsnRestDocument wsWebService = _rsnWebService.ConnectRestResource<RsnRestDocument>();
                WebServiceModel.Document document = new WebServiceModel.Document();
                document.id = id;

                List<WebServiceModel.Version> wsVersionList = wsWebService.GetVersionList(document);

                if (wsVersionList != null && wsVersionList.Count > 0)
                {
                    RsnVersion rsnVersion;

                    foreach (WebServiceModel.Version wsVersion in wsVersionList)
                    {
                        // Versions are converted one by one in the order the server returned them.
                        // No sorting or filtering happens here.
                        rsnVersion = RsnConvertUtil.GetRsnVersion(wsVersion);
                        rsnVersionList.Add(rsnVersion);
                    }
                }
            }
            catch (Exception e)
            {
                RsnUtil.CheckCommonError(e);
            }

            return rsnVersionList;
        }

        ///**
        /// <summary>
        /// 指定したオブジェクトの所有者を変更します。
        /// </summary>
        /// <param name="entry">所有者にしたいEntry</param>
        public void SetOwner(RsnEntryInfo entry)
        {
            try
            {
                RsnUtil.CheckConnectServer(_rsnWebService);

                // Both the entry and its id are checked before any REST call, so a bad entry never
                // reaches the server.
                if (entry == null)
                {
                    throw new RsnSystemException(RsnErrorKeyConsts.INPUT_ERROR, "the entry you specified is null or empty");
                }

                if (String.IsNullOrEmpty(entry.id))
                {
                    throw new RsnSystemException(RsnErrorKeyConsts.INPUT_ERROR, "the entry's id you specified is null or empty");
                }

                RsnRestAcl wsWebService = _rsnWebService.ConnectRestResource<RsnRestAcl>();
                WebServiceModel.Document document = new WebServiceModel.Document();
                document.id = id;
                // The entry is converted with RsnConvertUtil.GetEntryInfo and sent with a document
                // model carrying only this id. No lock is needed.
                wsWebService.SetOwner(document, RsnConvertUtil.GetEntryInfo(entry));
            }
            catch (Exception e)
            {
                RsnUtil.CheckCommonError(e);
            }
        }

        ///**
        /// <summary>
        /// 作成オプションに従った PdfData、FullTextData、ThumbnailData を作成します。
        /// 既に同種のサブデータがある場合は、ドキュメントの全ページにて最新のカットオーバー世代のサブデータを、再作成されたサブデータで置き換えます。
        /// 作成オプションに文書収集属性（RsnSubDataOption.renewDataProp）の更新を有効にしている場合は、
        /// そのプロパティを更新し、そのプロパティの入力先や作成オプション等は事前に RSN 管理者アプリケーション等の UI で設定しておく必要があります。
        /// </summary>
        /// <param name="subDataOption"></param>
        public void CreateSubData(RsnSubDataOption subDataOption)
        {
            try
            {
                RsnUtil.CheckConnectServer(_rsnWebService);

                //------------------------
                //入力チェック
                //------------------------
                if (subDataOption == null)
                {
                    // Only the null case is checked. An option object with all three create flags
                    // off is still sent to the server.
                    throw new RsnSystemException(RsnErrorKeyConsts.INPUT_ERROR, "the parameter you specified is null");
                }

                //=============================
                // ドキュメントのサブデータ作成
                //=============================
                RsnRestDocument wsWebService = _rsnWebService.ConnectRestResource<RsnRestDocument>();
                WebServiceModel.Document document = new WebServiceModel.Document();
                document.id = id;

                // The three create flags are read from the option object and sent with a document
                // carrying only this id. No lock is taken or checked here.
                wsWebService.CreateDocumentSubData(document, subDataOption.createPdf,
                        subDataOption.createFullText, subDataOption.createThumbnail);
            }
            catch (Exception e)
            {
                RsnUtil.CheckCommonError(e);
            }
        }

        ///**
        /// <summary>
        /// サブデータの存在を指定したオプションごとに返します。
        /// </summary>
        /// <param name="optionType"></param>
        /// <returns></returns>
        public bool GetSubDataStatus(int optionType)
        {
            bool existSubData = false;

            try
            {
                RsnUtil.CheckConnectServer(_rsnWebService);

                //------------------------
                //入力チェック
                //------------------------
                if ((optionType != OPTION_PDF) && (optionType != OPTION_THUMBNAIL) && (optionType != OPTION_FULLTEXT))
                {
                    throw new RsnSystemException(RsnErrorKeyConsts.INPUT_ERROR, "the parameter you specified is invalid " +
                                                  " (please use RsnDocument#OPTION_XXX const.) [" + optionType + "]");
                }

                //============================
                //サブデータの存在情報を取得
                //============================
                RsnRestSection wsWebService = _rsnWebService.ConnectRestResource<RsnRestSection>();
                WebServiceModel.Document document = new WebServiceModel.Document();
                document.id = id;
                // The existence flags come from a fresh section list requested without a version
                // id, not from GetSectionList. No tag merging happens on this path.
                List<WebServiceModel.Section> wsSectionList = wsWebService.GetSectionList(document, null);

                //オプション別の変数名を保持
                string propName = null;
                if (optionType == OPTION_PDF)
                {
                    propName = "enablePDF";
                }
                else if (optionType == OPTION_THUMBNAIL)
                {
                    propName = "enableThumbnail";
                }
                else if (optionType == OPTION_FULLTEXT)
                {
                    propName = "enableFullText";
                }
                Type sectionType = typeof(WebServiceModel.Section);
                // The flag is read through reflection on the REST model's Section type. A missing
                // property is reported as SYSTEM_UNKNOWN, not as an input error.
                PropertyInfo propertyInfo = sectionType.GetProperty(propName);
                if (propertyInfo == null)
                {
                    throw new RsnSystemException(RsnErrorKeyConsts.SYSTEM_UNKNOWN, "propName is not found!:" + propName);
                }

                MethodInfo method = propertyInfo.GetGetMethod();

                //存在チェック
                if (wsSectionList != null)
                {
                    // Stops at the first page with the flag set. For example, with 3 pages where
                    // only page 2 has a PDF, the loop returns true after checking two pages.
                    foreach (WebServiceModel.Section wsSection in wsSectionList)
                    {
                        //サブデータの存在フラグを取得
                        bool exist = (bool)method.Invoke(wsSection, null);
                        //サブデータが存在したら処理終了
                        if (exist)
                        {
                            existSubData = true;
                            break;
                        }
                    }
                }
            }
            catch (Exception e)
            {
                RsnUtil.CheckCommonError(e);
            }

            // False also covers a null or empty section list, and a failure that CheckCommonError
            // does not rethrow.
            return existSubData;
        }

        ///**
        /// <summary>
        /// サブデータの存在を指定したオプション、指定したページごとに返します。
        /// </summary>
        /// <param name="optionType"></param>
        /// <param name="sectionNo"></param>
        /// <returns></returns>
        public bool GetSubDataStatus(int optionType, int sectionNo)
        {

            bool existSubData = false;

            try
            {
                RsnUtil.CheckConnectServer(_rsnWebService);

                //------------------------
                //入力チェック
                //------------------------
                if ((optionType != OPTION_PDF) && (optionType != OPTION_THUMBNAIL) && (optionType != OPTION_FULLTEXT))
                {
                    throw new RsnSystemException(RsnErrorKeyConsts.INPUT_ERROR, "the option type you specified is invalid " +
                                                  " (please use RsnDocument OPTION_XXX const.) [" + optionType + "]");
                }

                // Checked before the request. The upper bound needs the section list and is
                // checked once it arrives.
                if (sectionNo <= 0)
                {
                    throw new RsnSystemException(RsnErrorKeyConsts.INPUT_ERROR, "the section number you specified is " +
                                                  "smaller than 0");
                }


                RsnRestSection wsWebService = _rsnWebService.ConnectRestResource<RsnRestSection>();
                WebServiceModel.Document document = new WebServiceModel.Document();
                document.id = id;

                List<WebServiceModel.Section> wsSectionList = wsWebService.GetSectionList(document, null);

                //指定したページに対してのサブデータ存在有無を取得
                if (wsSectionList != null)
                {

                    // For example, with 4 pages sectionNo 5 is rejected. When the list is null
                    // this check and the flag read are both skipped, and the method returns false.
                    if (sectionNo > wsSectionList.Count)
                    {
                        throw new RsnSystemException(RsnErrorKeyConsts.INPUT_ERROR, "the section number you specified does not exist [" + sectionNo + "]");
                    }

                    //オプション別の変数名を保持
                    string propName = null;
                    if (optionType == OPTION_PDF)
                    {
                        propName = "enablePDF";
                    }
                    else if (optionType == OPTION_THUMBNAIL)
                    {
                        propName = "enableThumbnail";
                    }
                    else if (optionType == OPTION_FULLTEXT)
                    {
                        propName = "enableFullText";
                    }

                    Type type = typeof(WebServiceModel.Section);
                    PropertyInfo propertyInfo = type.GetProperty(propName);
                    if (propertyInfo == null)
                    {
                        throw new RsnSystemException(RsnErrorKeyConsts.SYSTEM_UNKNOWN, "propName is not found!:" + propName);
                    }

                    MethodInfo method = propertyInfo.GetGetMethod();
                    // Section numbers are 1-based, so page N maps to wsSectionList[N-1]; the Count
                    // check above rejects any number past the last page.
                    existSubData = (bool)method.Invoke(wsSectionList[sectionNo - 1], null);
                }
            }
            catch (Exception e)
            {
                RsnUtil.CheckCommonError(e);
            }

            return existSubData;
        }

        ///**
        /// <summary>
        /// ドキュメントが存在する親フォルダパスを取得します。
        /// </summary>
        /// <returns>親フォルダパス</returns>
        public string GetParentPath()
        {
            string parentPath = null;

            try
            {
                RsnUtil.CheckConnectServer(_rsnWebService);

                //------------------------
                //ドキュメントIdの入力チェック
                //------------------------
                if (String.IsNullOrEmpty(id))
                {
                    throw new RsnSystemException(RsnErrorKeyConsts.INPUT_ERROR, "the document id is null or empty");
                }

                //============================
                //属性情報を取得
                //============================
                RsnRestDocument wsWebService = _rsnWebService.ConnectRestResource<RsnRestDocument>();
                WebServiceModel.Document document = new WebServiceModel.Document();
                document.id = id;

                List<string> propertyList = new List<string>();
                propertyList.Add(RsnDocumentProperty.ID);
                propertyList.Add(RsnDocumentProperty.NAME);
                // Parent id is requested with id and name, but only pathNames from the reply is
                // used, and the cached parentId is left unchanged.
                propertyList.Add(RsnDocumentProperty.PARENT_ID);

                propertyList = RsnConvertUtil.ConvertToWsProps(propertyList);

                document = wsWebService.GetDocumentDetail(document, propertyList);
                // RsnConvertUtil.CreatePathNameString joins the reply's path name list into the
                // single string returned to the caller.
                parentPath = RsnConvertUtil.CreatePathNameString(document.pathNames);
            }
            catch (Exception e)
            {
                RsnUtil.CheckCommonError(e);
            }

            return parentPath;
        }

        ///**
        /// <summary>
        /// ドキュメントの閲覧ＵＲＬを返します。
        /// </summary>
        /// <param name="versionId"></param>
        /// <returns></returns>
        public string GetUrl(String versionId)
        {
            string url = null;

            //取得
            try
            {
                // The base URL comes from the parameterless GetUrl, which is not defined in this
                // class.
                url = GetUrl();
            }
            catch (Exception e)
            {
                RsnUtil.CheckCommonError(e);
            }

            if (versionId != null)
            {
                // The version id is appended unencoded as an extra query parameter. For example,
                // base u with version v2 becomes u&VerID=v2, and a null versionId leaves the URL
                // as it was.
                url = url + "&VerID=" + versionId;
            }

            return url;
        }

        ///**
        /// <summary>
        /// ページのファイルデータ、ＯＣＲデータ取得、PDFデータ、ジャンプPDFデータ、サムネイルデータのセットを設定します。
        /// </summary>
        /// <param name="sectionNo">ページ番号</param>
        /// <param name="optionType">データタイプ</param>
        /// <param name="fileName">セットするファイル</param>
        public void SetSubData(int sectionNo, int optionType, String fileName)
        {
            try
            {
                RsnUtil.CheckConnectServer(_rsnWebService);

                RsnRestDocument wsWebService = _rsnWebService.ConnectRestResource<RsnRestDocument>();
                WebServiceModel.Document document = new WebServiceModel.Document();
                // If this object is already checked out, the upload uses the existing lock and the
                // caller still has to call Close. Otherwise the method opens and closes the
                // document itself.
                document.id = id;

                //ドキュメントがロックされている場合
                if (IsLocked())
                {
                    // "SetSubData" is passed to the REST call as given.
                    wsWebService.SetSubData(document, sectionNo, optionType, "SetSubData", fileName);
                }
                else
                {
                    //----------------
                    // ドキュメントロック
                    //----------------
                    Open();

                    //---------------------
                    // サブデータ入稿
                    //---------------------
                    try
                    {
                        // After a successful upload the temporary checkout ends with an overwrite
                        // save, which sends the cache that Open just refreshed and then reloads
                        // it. The rethrow after a cancelled upload reaches the outer catch and
                        // CheckCommonError.
                        wsWebService.SetSubData(document, sectionNo, optionType, "SetSubData", fileName);
                    }
                    catch (Exception)
                    {
                        // A failed upload cancels the edit, so the document is not left locked.
                        Close(CLOSE_OPTION_UPDATE_CANCEL, null, null);
                        throw;
                    }

                    //----------------
                    // ドキュメントアンロック
                    //----------------
                    Close(CLOSE_OPTION_OVERWRITE, null, null);
                }

            }
            catch (Exception e)
            {
                RsnUtil.CheckCommonError(e);
            }
        }

        ///**
        /// <summary>
        /// オブジェクトを完全削除します
        /// </summary>
        public void Destroy()
        {
            //完全削除
            try
            {
                RsnUtil.CheckConnectServer(_rsnWebService);


                RsnRestDocument docWs = _rsnWebService.ConnectRestResource<RsnRestDocument>();
                WebServiceModel.Document document = new WebServiceModel.Document();
                // Like Delete, the id comes from the cached property object. The same document
                // model is reused for the trash removal below.
                document.id = _documentProperty.id;

                //先にドキュメントを削除
                try
                {
                    // A failure here is ignored on purpose, so that a document already in the
                    // trash can still be purged.
                    docWs.DeleteDocument(document);
                }
                catch (Exception)
                {
                    //エラーがあってもゴミ箱削除は継続する
                }

                //ごみ箱から削除
                RsnRestTrash trashWs = _rsnWebService.ConnectRestResource<RsnRestTrash>();
                // Removal from the trash runs whether or not the delete above succeeded. A failure
                // here goes to CheckCommonError.
                trashWs.Remove(document);
            }
            catch (Exception e)
            {
                RsnUtil.CheckCommonError(e);
            }
        }

    }

}
