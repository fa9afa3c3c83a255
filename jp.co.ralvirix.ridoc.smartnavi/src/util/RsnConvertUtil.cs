/*
 * Translates objects between the SDK model types (the Rsn-prefixed classes) and the REST
 * web-service model types, in both directions, and checks a local file before upload. Missing
 * values are carried differently on each side: the SDK side uses sentinels such as long.MinValue
 * and DateTime.MinValue, and the web-service side uses nullable fields set to null; the Return*
 * helpers and the inline ternaries convert between the two. GetSearchCondition is the main entry
 * point with rules of its own. It validates each search item, normalises its data type and match
 * pattern, and maps property names through ConvertToWsProp and tag colours through GetWSTagColor.
 * The ACL converters call one another in a fixed chain (Acl to Ace to AccessRight and Entry) and
 * use RsnUtil to turn access-right levels into detail flags. The two tag-colour tables are static,
 * are built lazily on first use and are then shared by every later call.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.IO;

using jp.co.ralvirix.ridoc.smartnavi.model;
using jp.co.ralvirix.ridoc.smartnavi.model.acl;
using jp.co.ralvirix.ridoc.smartnavi.restsdk.resource;
using jp.co.ralvirix.ridoc.smartnavi.restsdk.model;
using FileInfo = System.IO.FileInfo;

namespace jp.co.ralvirix.ridoc.smartnavi.util {

    /// <summary>
    /// internal method.
    /// </summary>
    internal class RsnConvertUtil {
        /**
        * Tag threshold value conversion table SDK -> WS
        */
        static private Hashtable _wsTagColorTable;
        /**
        * Tag threshold value conversion table WS -> SDK
        */
        static private Hashtable _sdkTagColorTable;

        /// <summary>
        /// Predicate that matches null strings; GetSearchCondition passes it to List.RemoveAll to
        /// strip null entries from a search item's value list in place before the values are sent.
        /// </summary>
        private static Predicate<string> nullFilter = delegate(string s) {
                                                          return s == null;
                                                      };

        /// <summary>
        /// check that the specified file exists, has a valid size and can be read
        /// </summary>
        /// <param name="fileName">file path</param>
        /// <returns></returns>
        internal static byte[] ConvertToByteArray(string fileName) {
            // A null path returns null at once, with no file-system access and no exception.
            if (fileName == null) {
                return null;
            }

            byte[] bytes = null;
            FileStream fileStream = null;
            try {
                try {
                    // FileInfo.Length throws FileNotFoundException when the file does not exist,
                    // so a missing file surfaces through the FILE_NOT_FOUND catch below rather
                    // than through the size checks.
                    FileInfo fileInfo = new FileInfo(fileName);
                    long fileSize = fileInfo.Length;
                    // The limit is 100 * 1024 * 1024 = 104,857,600 bytes; a file of exactly that
                    // size passes, and one byte larger is rejected with FILE_SIZE_OVER and the
                    // actual size in the message.
                    if (fileSize > (100 * 1024 * 1024)) {
                        throw new RsnSystemException(RsnErrorKeyConsts.FILE_SIZE_OVER, "filesize = :" + fileSize);
                    }
                    // Empty files are rejected with INPUT_ERROR; only a file between 1 byte and
                    // the 100 MB limit reaches the open step.
                    if (fileSize == 0) {
                        throw new RsnSystemException(RsnErrorKeyConsts.INPUT_ERROR,
                                                     "the file you specified is 0 byte (the size must be over 0 byte)");
                    }
                    // Opening for read proves that the process can access the file; the
                    // access-denied and security exceptions this can raise are mapped to
                    // FILE_ACCESS_ERROR by the catch blocks below.
                    fileStream = new FileStream(fileName, FileMode.Open, FileAccess.Read);
                    if (!fileStream.CanRead) {
                        throw new RsnSystemException(RsnErrorKeyConsts.FILE_ACCESS_ERROR, "UnauthorizedAccessException  filePath:[" + fileName + "]");
                    }
                }
                catch (DirectoryNotFoundException) {
                    // Each library I/O exception is rewrapped as an RsnSystemException whose error
                    // key groups the cause (not found, open error, input error, access error) and
                    // whose message carries the path. Any exception type not listed here
                    // propagates unchanged.
                    throw new RsnSystemException(RsnErrorKeyConsts.FILE_NOT_FOUND, "DirectoryNotFoundException filePath:[" + fileName + "]");
                }
                catch (FileNotFoundException) {
                    throw new RsnSystemException(RsnErrorKeyConsts.FILE_NOT_FOUND, "FileNotFoundException filePath:[" + fileName + "]");
                }
                catch (EndOfStreamException) {
                    throw new RsnSystemException(RsnErrorKeyConsts.FILE_OPEN_ERROR, "EndOfStreamException filePath:[" + fileName + "]");
                }
                catch (FileLoadException) {
                    throw new RsnSystemException(RsnErrorKeyConsts.FILE_OPEN_ERROR, "FileLoadException filePath:[" + fileName + "]");
                }
                catch (PathTooLongException) {
                    throw new RsnSystemException(RsnErrorKeyConsts.INPUT_ERROR, "the file path you specified is too long [" + fileName + "]");
                }
                catch (System.Security.SecurityException) {
                    throw new RsnSystemException(RsnErrorKeyConsts.FILE_ACCESS_ERROR, "SecurityException  filePath:[" + fileName + "]");
                }
                catch (UnauthorizedAccessException) {
                    throw new RsnSystemException(RsnErrorKeyConsts.FILE_ACCESS_ERROR, "UnauthorizedAccessException  filePath:[" + fileName + "]");
                }
            }
            finally {
                // The outer finally closes the stream on both the normal and the throwing paths,
                // so no file handle stays open after a validation failure.
                if (fileStream != null) {
                    fileStream.Close();
                }
            }
            return bytes;
        }

        /// <summary>
        /// create an instance of Document property from restResulstSDK.
        /// </summary>
        /// <param name="rsnWebService">webService</param>
        /// <param name="docPropObj">the instance of restResulstSDK that the return value will be set </param>
        /// <returns></returns>
        internal static RsnDocument CreateRsnDocument(RsnRestClient rsnWebService, Document docPropObj) {
            // A null docPropObj still yields a document bound to the client, built through the
            // constructor that takes no web-service data, so the caller never receives null.
            RsnDocument rsnDocument = null;
            if (docPropObj == null) {
                rsnDocument = new RsnDocument(rsnWebService);
            }
            else {
                rsnDocument = new RsnDocument(rsnWebService, docPropObj);
            }
            return rsnDocument;
        }

        /// <summary>
        /// Copies a web-service version into an RsnVersion field by field, renaming as it goes: id
        /// becomes versionId, docId becomes documentId, sections becomes sectionCount, checkinDate
        /// and checkinUser become updateDate and updateUser, and name becomes versionNumber. A null
        /// version returns null.
        /// </summary>
        internal static RsnVersion GetRsnVersion(jp.co.ralvirix.ridoc.smartnavi.restsdk.model.Version version) {
            if (version == null) {
                return null;
            }
            RsnVersion rsnVersion = new RsnVersion();

            rsnVersion.versionId = version.id;
            rsnVersion.documentId = version.docId;
            rsnVersion.comment = version.comment;
            rsnVersion.sectionCount = version.sections;
            // A missing check-in date becomes DateTime.MinValue, the SDK's marker for "no date",
            // and ReturnWsDateTimeValue turns that marker back into null.
            rsnVersion.updateDate = version.checkinDate ?? DateTime.MinValue;
            rsnVersion.updateUser = version.checkinUser;
            rsnVersion.versionNumber = version.name;
            return rsnVersion;
        }


        /// <summary>
        /// create command parameter of CreateCabinet
        /// </summary>
        /// <param name="restCabinet">cabinet object</param>
        /// <param name="restCabinetPolicy">policy of cabinet that you want to set</param>
        /// <returns>command parameter</returns>
        internal static RsnCabinetProperty GetRsnCabProperty(Cabinet restCabinet, CabinetPolicy restCabinetPolicy) {
            // Both inputs are required because the cabinet supplies id and document type while the
            // policy supplies the three creation flags; if either is null the result is null, not
            // a partial property.
            if (restCabinet == null || restCabinetPolicy == null) {
                return null;
            }
            return new RsnCabinetProperty {
                createFullText = restCabinetPolicy.permissionFullText,
                createPdf = restCabinetPolicy.permissionPDF,
                createThumbnail = restCabinetPolicy.permissionThumbnail,
                documentTypeId = restCabinet.typeId,
                id = restCabinet.id
            };
        }

        /// <summary>
        /// convert a folder to RsnFolder
        /// </summary>
        /// <param name="rsnWebService">web service client</param>
        /// <param name="folder">web service foldert to be converted</param>
        /// <returns>converted RsnFolder</returns>
        internal static RsnFolder GetRsnFolder(RsnRestClient rsnWebService, Folder folder) {
            // As with CreateRsnDocument, a null folder gives an empty RsnFolder bound to the
            // client instead of null.
            RsnFolder rsnFolder = null;

            if (folder == null) {
                rsnFolder = new RsnFolder(rsnWebService);
            }
            else {
                rsnFolder = new RsnFolder(rsnWebService, folder);
            }
            return rsnFolder;
        }

        /// <summary>
        /// set the value of the return value of webservice method to long
        /// </summary>
        /// <param name="param">return value of webservice method</param>
        /// <returns></returns>
        internal static long ReturnLongValue(long? param) {
            // Int64.MinValue is the SDK's "no value" sentinel: a null input returns
            // -9223372036854775808, and any other value, including 0, is returned as given.
            long retValue = Int64.MinValue;
            if (param != null) {
                retValue = (long)param;
            }
            return retValue;
        }

        /// <summary>
        /// set the value of the return value of webservice method to long
        /// </summary>
        /// <param name="param">return value of webservice method</param>
        /// <returns></returns>
        internal static long ReturnIntValue(int? param) {
            // Widens a nullable int to the same long sentinel convention; null becomes
            // Int64.MinValue, and 42 becomes 42L with no loss.
            long retValue = Int64.MinValue;
            if (param != null) {
                retValue = (long)param;
            }
            return retValue;
        }

        /// <summary>
        /// set the value of the return value of webservice method if it is null then assign DateTime.MinValue
        /// </summary>
        /// <param name="param">return value of webservice method</param>
        /// <returns></returns>
        internal static DateTime ReturnDateTimeValue(DateTime? param) {
            // Null becomes DateTime.MinValue, which GetDocument and GetSearchCondition later read
            // as "not set".
            DateTime retValue = DateTime.MinValue;
            if (param != null) {
                retValue = (DateTime)param;
            }
            return retValue;
        }

        /// <summary>
        /// return value of web service method to DateTime?.
        /// </summary>
        /// <param name="param">return value of web service method</param>
        /// <returns></returns>
        internal static DateTime? ReturnWsDateTimeValue(DateTime param) {
            // This is the reverse of ReturnDateTimeValue. DateTime.MinValue becomes null, so the
            // field is omitted from the request, and any other date passes through unchanged
            // except MaxValue.
            DateTime? retValue = null;
            if (param != DateTime.MinValue) {
                if (param == DateTime.MaxValue) {
                    // DateTime.MaxValue is replaced by the date parsed from this literal under the
                    // current culture's parsing rules, so an "open-ended" SDK date is sent as a
                    // fixed late date rather than as MaxValue.
                    retValue = DateTime.Parse("9999/12/29 23:59:59");
                }
                else {
                    retValue = param;
                }
            }
            return retValue;
        }

        /// <summary>
        /// set against the numeric parameters of search criteria item.
        ///     If there is no entry acquire MinValue parameter, exceeds the upper limit value of the int set ValueMAX.
        /// </summary>
        /// <param name="param">set value</param>
        /// <returns>after setting the value</returns>
        internal static int? ReturnWsSearchItemNumber(long param) {
            // Int64.MinValue means "no bound" and yields null. A value above int.MaxValue is
            // clamped, so 3,000,000,000 is sent as 2,147,483,647; anything else is cast directly
            // to int.
            int? retValue = null;
            if (param != Int64.MinValue) {
                if (param > int.MaxValue) {
                    retValue = int.MaxValue;
                }
                else {
                    retValue = (int)param;
                }
            }
            return retValue;
        }

        /// <summary>
        /// Tag threshold change value conversion Sdk ->WS
        /// </summary>
        /// <param name="sdkTagColor">tag threshold value before conversion</param>
        /// <returns>tag threshold values after conversion</returns>
        internal static string GetWSTagColor(string sdkTagColor) {
            //tag existence, if it does not exist should return to a value other than null
            if (sdkTagColor == RsnConsts.TAG_EXIST || sdkTagColor == RsnConsts.TAG_NOT_EXIST) {
                // The tag-exists and tag-not-exists markers are not colours, so they pass through
                // untouched and never reach the colour table.
                return sdkTagColor;
            }

            // The SDK-to-WS table is built on the first colour lookup and then reused for the life
            // of the process; its nine entries must stay the exact inverse of _sdkTagColorTable.
            if (_wsTagColorTable == null) {
                _wsTagColorTable = new Hashtable();
                _wsTagColorTable.Add(RsnConsts.TAG_COLOR_RED, "Tag01");
                _wsTagColorTable.Add(RsnConsts.TAG_COLOR_GREEN, "Tag02");
                _wsTagColorTable.Add(RsnConsts.TAG_COLOR_BLUE, "Tag03");
                _wsTagColorTable.Add(RsnConsts.TAG_COLOR_YELLOW, "Tag04");
                _wsTagColorTable.Add(RsnConsts.TAG_COLOR_PALEBLUE, "Tag05");
                _wsTagColorTable.Add(RsnConsts.TAG_COLOR_PINK, "Tag06");
                _wsTagColorTable.Add(RsnConsts.TAG_COLOR_PURPLE, "Tag07");
                _wsTagColorTable.Add(RsnConsts.TAG_COLOR_ORANGE, "Tag08");
                _wsTagColorTable.Add(RsnConsts.TAG_COLOR_BROWN, "Tag09");
            }
            // A value that is neither a marker nor one of the nine colours is rejected with
            // INPUT_ERROR. A null value that does not equal a marker reaches ContainsKey, and
            // Hashtable throws ArgumentNullException for a null key.
            if (!_wsTagColorTable.ContainsKey(sdkTagColor)) {
                throw new RsnSystemException(RsnErrorKeyConsts.INPUT_ERROR, "tagColor is invalid.");
            }
            return (string)_wsTagColorTable[sdkTagColor];
        }

        /// <summary>
        /// Tag threshold change value conversion WS -> Sdk
        /// </summary>
        /// <param name="wsTagColor">tag threshold value before conversion</param>
        /// <returns>tag threshold values after conversion</returns>
        internal static string GetSDKTagColor(string wsTagColor) {
            // Mirrors GetWSTagColor in the reverse direction, with the same pass-through of the
            // two existence markers.
            if (wsTagColor == RsnConsts.TAG_EXIST || wsTagColor == RsnConsts.TAG_NOT_EXIST) {
                return wsTagColor;
            }
            // Lazily built like _wsTagColorTable; any colour added or renamed must be changed in
            // both tables, or a round trip SDK to WS to SDK fails with INPUT_ERROR.
            if (_sdkTagColorTable == null) {
                _sdkTagColorTable = new Hashtable();
                _sdkTagColorTable.Add("Tag01", RsnConsts.TAG_COLOR_RED);
                _sdkTagColorTable.Add("Tag02", RsnConsts.TAG_COLOR_GREEN);
                _sdkTagColorTable.Add("Tag03", RsnConsts.TAG_COLOR_BLUE);
                _sdkTagColorTable.Add("Tag04", RsnConsts.TAG_COLOR_YELLOW);
                _sdkTagColorTable.Add("Tag05", RsnConsts.TAG_COLOR_PALEBLUE);
                _sdkTagColorTable.Add("Tag06", RsnConsts.TAG_COLOR_PINK);
                _sdkTagColorTable.Add("Tag07", RsnConsts.TAG_COLOR_PURPLE);
                _sdkTagColorTable.Add("Tag08", RsnConsts.TAG_COLOR_ORANGE);
                _sdkTagColorTable.Add("Tag09", RsnConsts.TAG_COLOR_BROWN);
            }
            if (!_sdkTagColorTable.ContainsKey(wsTagColor)) {
                throw new RsnSystemException(RsnErrorKeyConsts.INPUT_ERROR, "tagColor is invalid.");
            }
            return (string)_sdkTagColorTable[wsTagColor];
        }

        /// <summary>
        /// create the path string from the list of path names.
        /// </summary>
        /// <param name="pathNames">list of path names</param>
        /// <returns>path string ("/" if there is no path name)</returns>
        internal static string CreatePathNameString(List<string> pathNames) {
            // Each name is prefixed with a slash and appended, so ["Cab", "Sub"] gives "/Cab/Sub".
            // A null or empty list gives "/", and a null entry adds just "/" because string
            // concatenation treats null as empty.
            string pathName = "";
            if (pathNames != null && pathNames.Count > 0) {
                foreach (string name in pathNames) {
                    pathName = pathName + "/" + name;
                }
            }
            else {
                pathName = "/";
            }
            return pathName;
        }

        /// <summary>
        /// acquire the parent id from the list of path ids.
        /// </summary>
        /// <param name="pathIds">list of path ids</param>
        /// <returns>the last id of the list, or null</returns>
        internal static string CreateParentIdString(List<string> pathIds) {
            // The parent is taken to be the last id in the path, so ["c1", "f2", "f3"] gives "f3";
            // a null or empty list gives null.
            string parentId = null;
            if (pathIds != null && pathIds.Count > 0) {
                parentId = pathIds[pathIds.Count - 1];
            }
            return parentId;
        }

        /// <summary>
        /// create Folder from RsnFolderProperty.
        /// </summary>
        /// <param name="rsnFolderProperty">specified RsnFolderProperty</param>
        /// <returns>create folder</returns>
        internal static Folder GetFolder(RsnFolderProperty rsnFolderProperty) {
            // Builds only the four fields the web-service folder needs here; path, parent and
            // object type are left unset on the result.
            Folder folder = null;

            if (rsnFolderProperty == null) {
                return folder;
            }

            folder = new Folder();
            // An unset SDK create date (MinValue) becomes null and is therefore not sent.
            folder.createDate = ReturnWsDateTimeValue(rsnFolderProperty.createDate);
            folder.id = rsnFolderProperty.id;
            folder.name = rsnFolderProperty.name;
            folder.typeId = rsnFolderProperty.documentTypeId;
            return folder;
        }

        /// <summary>
        /// create an instance of class RsnFolderProperty from parameter.
        /// </summary>
        /// <param name="param">assignment source</param>
        /// <returns>create instance</returns>
        internal static RsnFolderProperty GetRsnFolderProperty(Folder param) {
            // The reverse of GetFolder, but it derives two more fields from the path lists.
            // parentId is the last entry of pathIds, and rootPath is the slash-joined pathNames.
            if (param == null) {
                return null;
            }
            RsnFolderProperty rsnFolderProperty = new RsnFolderProperty();
            rsnFolderProperty.id = param.id;
            rsnFolderProperty.name = param.name;
            rsnFolderProperty.objectType = param.type;
            rsnFolderProperty.parentId = CreateParentIdString(param.pathIds);
            rsnFolderProperty.rootPath = CreatePathNameString(param.pathNames);
            // A missing create date becomes the MinValue sentinel, not null, because the SDK field
            // is a non-nullable DateTime.
            rsnFolderProperty.createDate = param.createDate != null ?
                (DateTime)param.createDate : DateTime.MinValue;
            rsnFolderProperty.documentTypeId = param.typeId;
            return rsnFolderProperty;
        }

        /// <summary>
        /// create an instance of class RsnDocumentType from parameter.
        /// </summary>
        /// <param name="webService">web service client</param>
        /// <param name="param">the instance of class wsclient.model. DocumentType(expected to be assigned value)</param>
        /// <returns>create instance</returns>
        internal static RsnDocumentType GetRsnDocumentType(RsnRestClient webService, DocumentType param) {
            // A null type returns null; otherwise the new RsnDocumentType is bound to the given
            // client and receives id, name, the numbering property and the retention years.
            if (param == null) {
                return null;
            }
            RsnDocumentType rsnDocType = new RsnDocumentType(webService);
            rsnDocType.id = param.id;
            rsnDocType.name = param.name;
            rsnDocType.numberingPropertyName = param.reqAttrNum;
            rsnDocType.retentionYear = (int)param.retensionYear;
            return rsnDocType;
        }

        /// <summary>
        /// create an instance of class RsnDocumentTypeItem from parameter.
        /// </summary>
        /// <param name="param">the instance of class wsclient.model. DocumentTypeItem(expected to be assigned value)</param>
        /// <returns>create instance</returns>
        internal static RsnDocumentTypeItem GetRsnDocumentTypeItem(DocumentTypeItem param) {
            // Both id and name of the SDK item are filled from the web-service name, so callers
            // can look up an item by either field and get the same key.
            if (param == null) {
                return null;
            }
            RsnDocumentTypeItem rsnDocumentTypeItem = new RsnDocumentTypeItem();
            rsnDocumentTypeItem.id = param.name;
            rsnDocumentTypeItem.name = param.name;

            // The web-service overWordBook flag is exposed as selectOnly; a null wordBookName
            // becomes an empty string, so SDK callers never see null there.
            rsnDocumentTypeItem.selectOnly = param.overWordBook;
            rsnDocumentTypeItem.resultDispIdx = param.resultDispIdx;
            rsnDocumentTypeItem.wordBookName = param.wordBookName ?? string.Empty;
            rsnDocumentTypeItem.dataType = param.type;
            rsnDocumentTypeItem.displayName = param.displayName;
            rsnDocumentTypeItem.editable = param.editableUpdate;

            rsnDocumentTypeItem.initialValue = param.initialValue;
            rsnDocumentTypeItem.maxSize = param.maxSize;
            rsnDocumentTypeItem.notNull = param.notNull;
            return rsnDocumentTypeItem;
        }

        /// <summary>
        /// create an instance of class RsnShortcutProperty from parameter.
        /// </summary>
        /// <param name="param">the instance of class wsclient.model. Shortcut(expected to be assigned value)</param>
        /// <returns>create instance</returns>
        internal static RsnShortcutProperty GetRsnShortcutProperty(Shortcut param) {
            // Unlike GetRsnFolderProperty, the parent id is copied directly from parentId, while
            // rootPath is still built from pathNames. The linked document's id is exposed as
            // documentId.
            if (param == null) {
                return null;
            }
            RsnShortcutProperty rsnShortcutProperty = new RsnShortcutProperty();
            rsnShortcutProperty.id = param.id;
            rsnShortcutProperty.name = param.name;
            rsnShortcutProperty.objectType = param.type;
            rsnShortcutProperty.parentId = param.parentId;
            rsnShortcutProperty.documentId = param.linkId;
            rsnShortcutProperty.createDate = param.createDate != null ?
                (DateTime) param.createDate : DateTime.MinValue;
            rsnShortcutProperty.rootPath = CreatePathNameString(param.pathNames);
            return rsnShortcutProperty;
        }

        /// <summary>
        /// convert a shortcut to RsnShortcut
        /// </summary>
        /// <param name="rsnWebService">web service client</param>
        /// <param name="shortcut">web service shortcut to be converted</param>
        /// <returns>converted RsnShortcut</returns>
        internal static RsnShortcut GetRsnShortcut(RsnRestClient rsnWebService, Shortcut shortcut) {
            // A null shortcut gives an empty RsnShortcut bound to the client, the same convention
            // as GetRsnFolder and CreateRsnDocument.
            RsnShortcut rsnShortcut = null;

            if (shortcut == null) {
                rsnShortcut = new RsnShortcut(rsnWebService);
            }
            else {
                rsnShortcut = new RsnShortcut(rsnWebService, shortcut);
            }
            return rsnShortcut;
        }

        /// <summary>
        /// convert RsnSearchCondition to search condition
        /// </summary>
        /// <param name="param">RsnSearchCondition</param>
        /// <returns>converted search condition</returns>
        internal static SearchCondition GetSearchCondition(RsnSearchCondition param) {
            // A null condition returns null without validation; every other input is validated
            // item by item, and any rule that fails throws INPUT_ERROR before a partially built
            // condition can be returned.
            if (param == null) {
                return null;
            }
            // An empty rangeFolderId is rejected, while null is accepted and means "search without
            // a folder range".
            if (param.rangeFolderId == string.Empty) {
                throw new RsnSystemException(RsnErrorKeyConsts.INPUT_ERROR,
                                             "the search condition rangeFolderId is empty");
            }
            SearchCondition condition = new SearchCondition();


            // Only the folder id is filled in; the server is left to resolve the rest of the range
            // folder from that id.
            if (!string.IsNullOrEmpty(param.rangeFolderId)) {
                Folder range = new Folder();
                range.id = param.rangeFolderId;
                condition.range = range;
            }
            else {
                condition.range = null;
            }

            condition.boolOperator = param.boolOperator;
            condition.documentTypeId = param.documentTypeId;
            condition.fts = param.searchFullText;
            // A non-empty item list is converted one by one in order; the first invalid item stops
            // the whole conversion with an exception.
            if (param.itemList != null && param.itemList.Count > 0) {
                List<SearchConditionItem> wsItems = new List<SearchConditionItem>();
                for (int i = 0, size = param.itemList.Count; i < size; i++) {
                    RsnSearchConditionItem rsnItem = param.itemList[i];
                    // A null entry in itemList is rejected; it is not skipped.
                    if (rsnItem == null) {
                        throw new RsnSystemException(RsnErrorKeyConsts.INPUT_ERROR, "the seach condition item is null or empty");
                    }
                    // Each item needs a property id, because the id decides both the validation
                    // branch and the web-service name sent.
                    if (string.IsNullOrEmpty(rsnItem.propId)) {
                        throw new RsnSystemException(RsnErrorKeyConsts.INPUT_ERROR, "RsnSearchConditionItem propId is null or empty");
                    }
                    // PROPERTY_TYPE_NA is allowed only for the two status properties, which the
                    // next branch forces to integer anyway; any other property with that type is
                    // rejected.
                    if (rsnItem.dataType == RsnConsts.PROPERTY_TYPE_NA &&
                        (rsnItem.propId != RsnDocumentProperty.STATUS && rsnItem.propId != RsnDocumentProperty.WORKFLOW_STATUS)) {
                        throw new RsnSystemException(RsnErrorKeyConsts.INPUT_ERROR, "RsnSearchConditionItem dataType is PROPERTY_TYPE_NA");
                    }
                    // For the status properties, the caller's item is changed in place. Its
                    // dataType becomes integer and matchPattern is overwritten with
                    // matchConditionType, so the caller's object no longer holds the values it
                    // passed in.
                    if (rsnItem.propId == RsnDocumentProperty.STATUS || rsnItem.propId == RsnDocumentProperty.WORKFLOW_STATUS) {
                        rsnItem.dataType = RsnConsts.PROPERTY_TYPE_INTEGER;
                        rsnItem.matchPattern = rsnItem.matchConditionType;
                    }
                    else if (rsnItem.dataType == RsnConsts.PROPERTY_TYPE_STRING) {
                        // String properties accept only these eight patterns; anything else,
                        // including SCOPE, is rejected, and the message shows the data type and
                        // pattern.
                        if (rsnItem.matchPattern != RsnSearchCondition.MATCHPATTERN_AND &&
                            rsnItem.matchPattern != RsnSearchCondition.MATCHPATTERN_OR &&
                            rsnItem.matchPattern != RsnSearchCondition.MATCHPATTERN_NOT &&
                            rsnItem.matchPattern != RsnSearchCondition.MATCHPATTERN_PREFIX &&
                            rsnItem.matchPattern != RsnSearchCondition.MATCHPATTERN_SUFFIX &&
                            rsnItem.matchPattern != RsnSearchCondition.MATCHPATTERN_EQUAL_OR &&
                            rsnItem.matchPattern != RsnSearchCondition.MATCHPATTERN_NOT_EQUAL &&
                            rsnItem.matchPattern != RsnSearchCondition.MATCHPATTERN_NO_VALUE
                        ) {
                            throw new RsnSystemException(RsnErrorKeyConsts.INPUT_ERROR,
                                "the RsnSearchConditionItem machPattern you specified is invalid [" + rsnItem.dataType + " : " + rsnItem.matchPattern + "]");
                        }
                    }
                    else if (rsnItem.dataType == RsnConsts.PROPERTY_TYPE_NUMBERING) {
                        // Numbering properties always search by range. The caller's matchPattern
                        // is overwritten with SCOPE whatever was passed.
                        rsnItem.matchPattern = RsnSearchCondition.MATCHPATTERN_SCOPE;
                    }
                    else {
                        // All remaining types (dates, integers and so on) accept only a range
                        // (SCOPE) or the no-value pattern.
                        if (rsnItem.matchPattern != RsnSearchCondition.MATCHPATTERN_SCOPE &&
                            rsnItem.matchPattern != RsnSearchCondition.MATCHPATTERN_NO_VALUE) {
                            throw new RsnSystemException(RsnErrorKeyConsts.INPUT_ERROR,
                                "the RsnSearchConditionItem machPattern you specified is invalid [" + rsnItem.dataType + " : " + rsnItem.matchPattern + "]");
                        }
                    }
                    // The item is built after validation, so it uses any dataType and matchPattern
                    // that the branches above normalised.
                    SearchConditionItem wsSearchConditionItem = new SearchConditionItem();
                    wsSearchConditionItem.type = rsnItem.dataType;
                    // Sentinels become nulls here. MinValue dates and Int64.MinValue numbers are
                    // dropped, MaxValue dates are replaced, and numbers above int.MaxValue are
                    // clamped.
                    wsSearchConditionItem.dateValueFrom = ReturnWsDateTimeValue(rsnItem.dateValueFrom);
                    wsSearchConditionItem.dateValueTo = ReturnWsDateTimeValue(rsnItem.dateValueTo);
                    wsSearchConditionItem.intValueFrom = ReturnWsSearchItemNumber(rsnItem.numberValueFrom);
                    wsSearchConditionItem.intValueTo = ReturnWsSearchItemNumber(rsnItem.numberValueTo);
                                            
                    wsSearchConditionItem.matchConditionType = rsnItem.matchConditionType;
                    wsSearchConditionItem.matchPattern = rsnItem.matchPattern;
                    // The name sent is the web-service spelling of the property id; for example,
                    // the SDK creator property is sent as "creater".
                    wsSearchConditionItem.name = ConvertToWsProp(rsnItem.propId);
                    if (rsnItem.stringValues != null) {
                        List<string> values = rsnItem.stringValues;
                        // stringValues is the caller's own list, so removing nulls here also
                        // removes them from the caller's RsnSearchConditionItem.
                        values.RemoveAll(nullFilter);
                        // A tag-colour search must carry exactly one non-null value after nulls
                        // are removed; zero values or two values are rejected.
                        if (rsnItem.propId == RsnSection.TAG_COLOR) {
                            if (values.Count != 1) {
                                throw new RsnSystemException(RsnErrorKeyConsts.INPUT_ERROR,
                                                             "the RsnSearchConditionItem size of stringValues you specified is invalid [propId is RsnSection.TAG_COLOR]");
                            }
                            wsSearchConditionItem.values = new List<string>();
                            if (values[0] == RsnConsts.TAG_EXIST ||
                                values[0] == RsnConsts.TAG_NOT_EXIST) {
                                // An existence marker replaces the whole item with a new boolean
                                // "tagStatus" item, discarding the type, dates and numbers set
                                // above. TAG_EXIST sends intValueFrom 1, and TAG_NOT_EXIST sends
                                // 0.
                                wsSearchConditionItem = new SearchConditionItem();
                                wsSearchConditionItem.name = "tagStatus";
                                wsSearchConditionItem.type = RsnConsts.PROPERTY_TYPE_BOOLEAN;
                                wsSearchConditionItem.matchPattern = RsnSearchCondition.MATCHPATTERN_EQUAL;
                                wsSearchConditionItem.intValueFrom = (values[0] == RsnConsts.TAG_EXIST ? 1 : 0);
                                wsSearchConditionItem.values = null;
                            }
                            else {
                                // A real colour is translated to its web-service name, so an
                                // unknown colour throws INPUT_ERROR from GetWSTagColor at this
                                // point.
                                wsSearchConditionItem.values.Add(GetWSTagColor(values[0]));
                            }
                        }
                        else {
                            // Other properties send the same list instance that the caller holds,
                            // now without nulls, rather than a copy.
                            wsSearchConditionItem.values = values;
                        }
                    }
                    wsItems.Add(wsSearchConditionItem);
                }
                // Both branches set the conditional-search type, so the type does not depend on
                // whether items were given; only the items list differs.
                condition.items = wsItems;
                condition.type = SearchCondition.CONDITIONAL_SEARCH;
            }
            else {
                //clear the items
                condition.items = null;
                condition.type = SearchCondition.CONDITIONAL_SEARCH;
            }

            // Each keyword list replaces the condition's value only when it is non-null; a null
            // list leaves whatever the new SearchCondition holds by default.
            if (param.keywords != null) {
                condition.keywords = param.keywords;
            }
            if (param.notKeywords != null) {
                condition.notKeywords = param.notKeywords;
            }
            if (param.orKeywords != null) {
                condition.orKeywords = param.orKeywords;
            }

            // Result property names go through the same name mapping as item names. An empty list
            // maps to null in ConvertToWsProps.
            if (param.propIdList != null) {
                condition.docProps = ConvertToWsProps(param.propIdList);
            }
            condition.searchDocument = param.searchDocument;
            condition.searchFolder = param.searchFolder;
            condition.searchSubFolder = param.searchSubFolder;
            //Sort Setting
            if (param.sortMap != null) {
                // A null sortMap means no sorting, but an empty one is rejected as INPUT_ERROR.
                if (param.sortMap.Count == 0) {
                    throw new RsnSystemException(RsnErrorKeyConsts.INPUT_ERROR, "the seach condition sortMap is empty");
                }
                Hashtable sortHash = new Hashtable();
                condition.sortKey = null;
                condition.sortOrder = 0;
                // Only the first key the map yields is used, because the loop breaks after one
                // pass. The sort table sent therefore holds one entry, and sortKey and sortOrder
                // repeat it.
                foreach (string prop in param.sortMap.Keys) {
                    sortHash[prop] = param.sortMap[prop];
                    condition.sortKey = prop;
                    // The map value is cast to bool; true sends sortOrder 1 and false sends 0.
                    condition.sortOrder = ((bool)param.sortMap[prop]) ? 1 : 0;
                    break;
                }
                condition.sort = sortHash;
            }
            return condition;
        }

        /// <summary>
        /// create instance of class RsnAcl from parameter
        /// </summary>
        /// <param name="acl">assignment source</param>
        /// <returns>create instance</returns>
        internal static RsnAcl GetRsnAcl(jp.co.ralvirix.ridoc.smartnavi.restsdk.model.Acl acl) {
            // Copies the target id, name and type, converts the owner, and then converts each ACE
            // using the ACL's own object type so that access levels are judged for the right kind
            // of object.
            if (acl == null) {
                return null;
            }
            RsnAcl rsnAcl = new RsnAcl();

            rsnAcl.targetId = acl.id;
            rsnAcl.targetName = acl.name;
            rsnAcl.targetObjectType = acl.type;
            // A null owner yields a null owner here, because GetRsnEntryInfo returns null for null
            // input.
            rsnAcl.owner = GetRsnEntryInfo(acl.owner);

            List<RsnAce> rsnAceList = new List<RsnAce>();
            List<Ace> wsAceList = acl.aceList;
            if (wsAceList == null) {
                return null;
            }
            foreach (Ace wsAce in wsAceList) {
                // A null Ace in the web-service list is passed on, so GetRsnAce adds a null entry
                // to the SDK list.
                RsnAce rsnAce = GetRsnAce(wsAce, acl.type);
                rsnAceList.Add(rsnAce);
            }
            rsnAcl.aceList = rsnAceList;
            return rsnAcl;
        }

        /// <summary>
        /// create instance of class RsnEntryInfo from parameter.
        /// </summary>
        /// <param name="param">assignment source</param>
        /// <returns>create instance</returns>
        internal static RsnEntryInfo GetRsnEntryInfo(Entry param) {
            // Field names differ between the two models: name becomes accountName, and userSpace
            // becomes nameSpace.
            if (param == null) {
                return null;
            }

            RsnEntryInfo rsnEntryInfo = new RsnEntryInfo();
            rsnEntryInfo.id = param.id;
            rsnEntryInfo.accountName = param.name;
            rsnEntryInfo.nameSpace = param.userSpace;
            rsnEntryInfo.domainName = param.domainName;
            // Only the web-service user type maps to the SDK user type; every other entryType
            // value, including unknown ones, becomes a group.
            rsnEntryInfo.entryType = (param.entryType == Acl.ENTRY_TYPE_USER)
                ? RsnConsts.ENTRY_TYPE_USER : RsnConsts.ENTRY_TYPE_GROUP;

            return rsnEntryInfo;
        }

        /// <summary>
        /// create instance of class RsnAccessRight from parameter.
        /// </summary>
        /// <param name="accessRight">assignment source</param>
        /// <returns>create instance</returns>
        internal static RsnAccessRight GetRsnAccessRight(AccessRight accessRight) {
            // Two flags change name on the way across: enableAcquireOwnship becomes
            // enableAcquireOwnership, and enableClearTrash becomes enableEmptyTrash.
            // GetAccessRight applies the same renames in reverse.
            if (accessRight == null) {
                return null;
            }

            return new RsnAccessRight {
                enableAcquireOwnership = accessRight.enableAcquireOwnship,
                enableChangeACL = accessRight.enableChangeACL,
                enableEmptyTrash = accessRight.enableClearTrash,
                enableCreateDocument = accessRight.enableCreateDocument,
                enableCreateSubFolder = accessRight.enableCreateSubFolder,
                enableDelete = accessRight.enableDelete,
                enableRead = accessRight.enableRead,
                enableReadProperty = accessRight.enableReadProperty,
                enableUpdate = accessRight.enableUpdate,
                enableWriteProperty = accessRight.enableWriteProperty
            };
        }

        /// <summary>
        /// create instance of class RsnAce from parameter.
        /// </summary>
        /// <param name="ace">assignment source</param>
        /// <param name="objectType">OJBK type</param>
        /// <returns>create instance</returns>
        internal static RsnAce GetRsnAce(Ace ace, string objectType) {
            // Each ACE is given both a summary access level and the detailed flags, for the object
            // itself and for the default on documents beneath it.
            if (ace == null) {
                return null;
            }

            RsnAce rsnAce = new RsnAce();
            // RsnUtil.GetAccessRight derives the level from the detail flags, using the owning
            // ACL's object type.
            rsnAce.accessRight = RsnUtil.GetAccessRight(ace.detail, objectType);
            rsnAce.documentDefaultAccessRight =
                RsnUtil.GetAccessRight(ace.documentDefaultDetail, RsnConsts.OBJECT_TYPE_DOCUMENT);
            rsnAce.accessRightDetail = GetRsnAccessRight(ace.detail);
            // The detailed document-default flags are set only when the server sent them;
            // otherwise the field keeps its default value.
            if (ace.documentDefaultDetail != null) {
                rsnAce.documentDefaultAccessRightDetail = GetRsnAccessRight(ace.documentDefaultDetail);
            }
            rsnAce.entryInfo = GetRsnEntryInfo(ace.entry);
            return rsnAce;

        }

        /// <summary>
        /// create instance of class Acl from parameter.
        /// </summary>
        /// <param name="acl">assignment source</param>
        /// <returns>create instance</returns>
        internal static Acl GetAcl(RsnAcl acl) {
            // This is the reverse of GetRsnAcl; the object type is passed down so each ACE's level
            // can be expanded into flags for the right kind of object.
            if (acl == null) {
                return null;
            }

            Acl newAcl = new Acl();
            newAcl.id = acl.targetId;
            // A null target name is sent as an empty string rather than null.
            newAcl.name = acl.targetName ?? string.Empty;
            newAcl.type = acl.targetObjectType;
            newAcl.owner = GetEntryInfo(acl.owner);

            List<Ace> wsAceList = null;

            // A null or empty ACE list is sent as null, not as an empty list.
            if (acl.aceList != null && acl.aceList.Count > 0) {
                wsAceList = new List<Ace>();
                foreach (RsnAce rsnAce in acl.aceList) {
                    // A null ACE is rejected with INPUT_ERROR instead of being sent as a null
                    // entry.
                    if (rsnAce == null) {
                        throw new RsnSystemException(RsnErrorKeyConsts.INPUT_ERROR, "the ace you specified is null");
                    }
                    Ace wsAce = GetAce(rsnAce, acl.targetObjectType);
                    wsAceList.Add(wsAce);
                }
            }
            newAcl.aceList = wsAceList;
            return newAcl;
        }

        /// <summary>
        /// create instance of class Ace from parameter.
        /// </summary>
        /// <param name="ace">assignment source</param>
        /// <param name="objectType">OJBK type</param>
        /// <returns>create instance</returns>
        private static Ace GetAce(RsnAce ace, string objectType) {
            // Each of the two access rights is either a named level or the special value. A named
            // level is expanded to flags by RsnUtil, while ACL_SPECIAL means the caller's explicit
            // detail flags are sent as they are.
            if (ace == null) {
                return null;
            }
            Ace restAce = new Ace();

            // For example, a folder ACE with a normal level gets its flags from RsnUtil for the
            // folder type, and ignores accessRightDetail even when the caller set it.
            if (ace.accessRight != RsnAcl.ACL_SPECIAL) {
                restAce.detail = RsnUtil.GetWsAccessRightDetail(ace.accessRight, objectType);
            }
            else {
                restAce.detail = GetAccessRight(ace.accessRightDetail);
            }

            // The document default follows the same rule but always expands the level for the
            // document type.
            if (ace.documentDefaultAccessRight != RsnAcl.ACL_SPECIAL) {
                // document default access right default value
                restAce.documentDefaultDetail = RsnUtil.GetWsAccessRightDetail(ace.documentDefaultAccessRight,
                                                                               RsnConsts.OBJECT_TYPE_DOCUMENT);
            }
            else {
                restAce.documentDefaultDetail = GetAccessRight(ace.documentDefaultAccessRightDetail);
            }
            restAce.entry = GetEntryInfo(ace.entryInfo);
            return restAce;
        }

        /// <summary>
        /// create instance of class AccessRight from parameter.
        /// </summary>
        /// <param name="rsnAccessRight">assignment source</param>
        /// <returns>create instance</returns>
        internal static AccessRight GetAccessRight(RsnAccessRight rsnAccessRight) {
            // Inverse of GetRsnAccessRight(AccessRight), with the same two flag renames reversed;
            // null returns null.
            if (rsnAccessRight == null) {
                return null;
            }

            return new AccessRight {
                enableAcquireOwnship = rsnAccessRight.enableAcquireOwnership,
                enableChangeACL = rsnAccessRight.enableChangeACL,
                enableClearTrash = rsnAccessRight.enableEmptyTrash,
                enableCreateDocument = rsnAccessRight.enableCreateDocument,
                enableCreateSubFolder = rsnAccessRight.enableCreateSubFolder,
                enableDelete = rsnAccessRight.enableDelete,
                enableRead = rsnAccessRight.enableRead,
                enableReadProperty = rsnAccessRight.enableReadProperty,
                enableUpdate = rsnAccessRight.enableUpdate,
                enableWriteProperty = rsnAccessRight.enableWriteProperty
            };
        }

        /// <summary>
        /// create instance of class Entry from parameter.
        /// </summary>
        /// <param name="param">assignment source</param>
        /// <returns>create instance</returns>
        internal static Entry GetEntryInfo(RsnEntryInfo param) {
            // The inverse of GetRsnEntryInfo: any SDK entry type other than user is sent as group.
            if (param == null) {
                return null;
            }
            return new Entry {
                id = param.id,
                name = param.accountName,
                userSpace = param.nameSpace,
                domainName = param.domainName,
                entryType = (param.entryType == RsnConsts.ENTRY_TYPE_USER) ? Acl.ENTRY_TYPE_USER : Acl.ENTRY_TYPE_GROUP
            };
        }

        /// <summary>
        /// create instance of class RsnAccessRight from parameter.
        /// </summary>
        /// <param name="objectStatus">assignment source</param>
        /// <param name="objectType">OJBK type</param>
        /// <returns>create instance</returns>
        internal static RsnAccessRight GetRsnAccessRight(Status objectStatus, string objectType) {
            // Builds SDK flags from an object's status, and then clears the flags that do not
            // apply to the given object type.
            if (objectStatus == null) {
                return null;
            }

            RsnAccessRight wsAccessRight = new RsnAccessRight();
            // enableSetOwner is cast to bool, so a null value in the status throws
            // InvalidOperationException when the field is nullable.
            wsAccessRight.enableAcquireOwnership = (bool)objectStatus.enableSetOwner;
            wsAccessRight.enableChangeACL = objectStatus.enableUpdateAcl;
            wsAccessRight.enableEmptyTrash = objectStatus.enableEmptyTrash;
            wsAccessRight.enableCreateDocument = objectStatus.enableCreateDocument;
            wsAccessRight.enableCreateSubFolder = objectStatus.enableCreateFolder;
            wsAccessRight.enableDelete = objectStatus.enableDelete;
            wsAccessRight.enableRead = objectStatus.enableRead;
            wsAccessRight.enableReadProperty = objectStatus.enableBrowser;
            wsAccessRight.enableUpdate = objectStatus.enableUpdate;
            wsAccessRight.enableWriteProperty = objectStatus.enableWrite;

            // Masking by type means a cabinet never reports delete, update or read. A folder never
            // reports update, read or empty-trash, and a document never reports write-property,
            // create-document, create-subfolder or empty-trash, whatever the server returned.
            // Other object types keep all flags.
            if (RsnConsts.OBJECT_TYPE_CABINET == objectType) {
                wsAccessRight.enableDelete = false;
                wsAccessRight.enableUpdate = false;
                wsAccessRight.enableRead = false;
            }
            else if (RsnConsts.OBJECT_TYPE_FOLDER == objectType) {
                wsAccessRight.enableUpdate = false;
                wsAccessRight.enableRead = false;
                wsAccessRight.enableEmptyTrash = false;
            }
            else if (RsnConsts.OBJECT_TYPE_DOCUMENT == objectType) {
                wsAccessRight.enableWriteProperty = false;
                wsAccessRight.enableCreateDocument = false;
                wsAccessRight.enableCreateSubFolder = false;
                wsAccessRight.enableEmptyTrash = false;
            }

            return wsAccessRight;
        }

        /// <summary>
        /// convert to RsnSection based on section object of web service
        /// </summary>
        /// <param name="section">section webservice object</param>
        /// <returns>RsnSection</returns>
        internal static RsnSection GetRsnSection(Section section) {
            // A missing dataSize becomes 0, not a sentinel. The web-service icon field is exposed
            // as extension, and tagColor always starts as TAG_NOT_EXIST, since a section carries
            // no tag data of its own.
            if (section != null) {
                return new RsnSection {
                    dataSize = (section.dataSize == null) ? 0 : (long)section.dataSize,
                    existFullText = section.enableFullText,
                    existPDF = section.enablePDF,
                    existThumbnail = section.enableThumbnail,
                    extension = section.icon,
                    name = section.name,
                    sectionNo = (int)section.sectionNo,
                    tagColor = RsnConsts.TAG_NOT_EXIST
                };
            }
            return null;
        }

        /// <summary>
        /// create an instance of class Document from parameter.
        /// </summary>
        /// <param name="param">assignment source</param>
        /// <returns>create instance</returns>
        internal static Document GetDocument(RsnDocumentProperty param) {
            // Converts SDK document properties to the web-service document, turning each sentinel
            // into null so that unset fields are omitted.
            if (param == null) {
                return null;
            }
            Document document = new Document();
            // The two dates are crossed on purpose to match ConvertToWsProp: the SDK entryDate
            // goes to the web-service createDate, and the SDK createDate goes to entryDate.
            // GetRsnDocumentProperty crosses them back.
            document.createDate = ReturnWsDateTimeValue(param.entryDate);
            document.entryDate = ReturnWsDateTimeValue(param.createDate);
            document.creater = param.creator;
            document.id = param.id;
            document.lastUpdateDate = param.lastUpdateDate;
            document.memo = param.memo;
            document.name = param.name;
            // Int64.MinValue means unset and becomes null; other values are cast to int, so the
            // number must fit in an int.
            document.number = param.number != long.MinValue ? (int) param.number : (int?) null;
            document.objectType = param.objectType;
            document.type = RsnConsts.OBJECT_TYPE_DOCUMENT;
            document.parentId = param.parentId;
            document.retensionDate = ReturnWsDateTimeValue(param.retentionDate);
            document.sections = param.sectionCount != long.MinValue ? (int) param.sectionCount : (int?) null;
            document.size = param.size;
            // The status uses 0, not Int64.MinValue, as its "unset" value. A status of 0 is
            // therefore sent as null.
            document.status = param.status != 0 ? (int) param.status : (int?) null;
            document.typeId = param.documentTypeId;

            document.userDate1 = ReturnWsDateTimeValue(param.userDate1);
            document.userDate2 = ReturnWsDateTimeValue(param.userDate2);
            document.userDate3 = ReturnWsDateTimeValue(param.userDate3);
            document.userDate4 = ReturnWsDateTimeValue(param.userDate4);
            document.userDate5 = ReturnWsDateTimeValue(param.userDate5);

            // All ten user integers follow the same rule: Int64.MinValue becomes null, and
            // anything else is cast to int.
            document.userInteger1 = param.userInteger1 != long.MinValue ? (int) param.userInteger1 : (int?) null;
            document.userInteger2 = param.userInteger2 != long.MinValue ? (int) param.userInteger2 : (int?) null;
            document.userInteger3 = param.userInteger3 != long.MinValue ? (int) param.userInteger3 : (int?) null;
            document.userInteger4 = param.userInteger4 != long.MinValue ? (int) param.userInteger4 : (int?) null;
            document.userInteger5 = param.userInteger5 != long.MinValue ? (int) param.userInteger5 : (int?) null;
            document.userInteger6 = param.userInteger6 != long.MinValue ? (int) param.userInteger6 : (int?) null;
            document.userInteger7 = param.userInteger7 != long.MinValue ? (int) param.userInteger7 : (int?) null;
            document.userInteger8 = param.userInteger8 != long.MinValue ? (int) param.userInteger8 : (int?) null;
            document.userInteger9 = param.userInteger9 != long.MinValue ? (int) param.userInteger9 : (int?) null;
            document.userInteger10 = param.userInteger10 != long.MinValue ? (int) param.userInteger10 : (int?) null;

            document.userMemo1 = param.userMemo1;
            document.userMemo2 = param.userMemo2;
            document.userMemo3 = param.userMemo3;
            document.userMemo4 = param.userMemo4;
            document.userMemo5 = param.userMemo5;

            document.userString1 = param.userString1;
            document.userString2 = param.userString2;
            document.userString3 = param.userString3;
            document.userString4 = param.userString4;
            document.userString5 = param.userString5;
            document.userString6 = param.userString6;
            document.userString7 = param.userString7;
            document.userString8 = param.userString8;
            document.userString9 = param.userString9;
            document.userString10 = param.userString10;
            document.userString11 = param.userString11;
            document.userString12 = param.userString12;
            document.userString13 = param.userString13;
            document.userString14 = param.userString14;
            document.userString15 = param.userString15;
            document.userString16 = param.userString16;
            document.userString17 = param.userString17;
            document.userString18 = param.userString18;
            document.userString19 = param.userString19;
            document.userString20 = param.userString20;
            document.autoNumber = param.autoNumber;
            document.versionMemo = param.versionComment;
            document.icon = param.extension;
            document.version = param.version;
            // lastAccessDate is checked against MinValue directly instead of going through
            // ReturnWsDateTimeValue, so a MaxValue date is sent unchanged.
            document.lastAccessDate = param.lastAccessDate != DateTime.MinValue ? param.lastAccessDate : (DateTime?) null;
            document.workFlowStatus = param.workFlowStatus != long.MinValue ? (int) param.workFlowStatus : (int?) null;
            document.applicant = param.applicant;
            document.approver = param.approver;
            document.waitingApprover = param.waitingApprover;
            document.type = ObjectBase.TYPE_DOCUMENT;
            return document;
        }

        /// <summary>
        /// create an instance of class RsnDocumentProperty from parameter.
        /// </summary>
        /// <param name="param">assignment source</param>
        /// <returns>create instance</returns>
        internal static RsnDocumentProperty GetRsnDocumentProperty(Document param) {
            // The reverse of GetDocument. Each null from the web service becomes the SDK sentinel:
            // DateTime.MinValue for dates, long.MinValue for numbers and 0 for status.
            if (param == null) {
                return null;
            }
            RsnDocumentProperty docProp = new RsnDocumentProperty();
            // The crossing of createDate and entryDate here undoes the crossing in GetDocument, so
            // a round trip keeps each date in its own field.
            docProp.createDate = param.entryDate != null ? (DateTime) param.entryDate : DateTime.MinValue;
            docProp.entryDate = param.createDate != null ? (DateTime) param.createDate : DateTime.MinValue;
            docProp.creator = param.creater;
            docProp.id = param.id;
            docProp.lastUpdateDate = param.lastUpdateDate != null ? (DateTime) param.lastUpdateDate : DateTime.MinValue;
            docProp.memo = param.memo;
            docProp.name = param.name;
            docProp.number = param.number != null ? (long) param.number : long.MinValue;
            docProp.objectType = param.objectType;
            docProp.parentId = param.parentId;
            docProp.retentionDate = param.retensionDate != null ? (DateTime) param.retensionDate : DateTime.MinValue;
            docProp.sectionCount = param.sections != null ? (long) param.sections : long.MinValue;
            docProp.size = param.size != null ? (long) param.size : long.MinValue;
            // A missing status becomes 0, which matches GetDocument treating 0 as unset.
            docProp.status = param.status != null ? (long) param.status : 0;
            docProp.documentTypeId = param.typeId;

            docProp.autoNumber = param.autoNumber;
            docProp.userDate1 = param.userDate1 != null ? (DateTime) param.userDate1 : DateTime.MinValue;
            docProp.userDate2 = param.userDate2 != null ? (DateTime) param.userDate2 : DateTime.MinValue;
            docProp.userDate3 = param.userDate3 != null ? (DateTime) param.userDate3 : DateTime.MinValue;
            docProp.userDate4 = param.userDate4 != null ? (DateTime) param.userDate4 : DateTime.MinValue;
            docProp.userDate5 = param.userDate5 != null ? (DateTime) param.userDate5 : DateTime.MinValue;
            
            docProp.userInteger1 = param.userInteger1 != null ? (long) param.userInteger1 : long.MinValue;
            docProp.userInteger2 = param.userInteger2 != null ? (long) param.userInteger2 : long.MinValue;
            docProp.userInteger3 = param.userInteger3 != null ? (long) param.userInteger3 : long.MinValue;
            docProp.userInteger4 = param.userInteger4 != null ? (long) param.userInteger4 : long.MinValue;
            docProp.userInteger5 = param.userInteger5 != null ? (long) param.userInteger5 : long.MinValue;
            docProp.userInteger6 = param.userInteger6 != null ? (long) param.userInteger6 : long.MinValue;
            docProp.userInteger7 = param.userInteger7 != null ? (long) param.userInteger7 : long.MinValue;
            docProp.userInteger8 = param.userInteger8 != null ? (long) param.userInteger8 : long.MinValue;
            docProp.userInteger9 = param.userInteger9 != null ? (long) param.userInteger9 : long.MinValue;
            docProp.userInteger10 = param.userInteger10 != null ? (long) param.userInteger10 : long.MinValue;

            docProp.userMemo1 = param.userMemo1;
            docProp.userMemo2 = param.userMemo2;
            docProp.userMemo3 = param.userMemo3;
            docProp.userMemo4 = param.userMemo4;
            docProp.userMemo5 = param.userMemo5;

            docProp.userString1 = param.userString1;
            docProp.userString2 = param.userString2;
            docProp.userString3 = param.userString3;
            docProp.userString4 = param.userString4;
            docProp.userString5 = param.userString5;
            docProp.userString6 = param.userString6;
            docProp.userString7 = param.userString7;
            docProp.userString8 = param.userString8;
            docProp.userString9 = param.userString9;
            docProp.userString10 = param.userString10;
            docProp.userString11 = param.userString11;
            docProp.userString12 = param.userString12;
            docProp.userString13 = param.userString13;
            docProp.userString14 = param.userString14;
            docProp.userString15 = param.userString15;
            docProp.userString16 = param.userString16;
            docProp.userString17 = param.userString17;
            docProp.userString18 = param.userString18;
            docProp.userString19 = param.userString19;
            docProp.userString20 = param.userString20;
            docProp.extension = param.icon;
            docProp.version = param.version;
            docProp.versionComment = param.versionMemo;
            docProp.lastAccessDate = param.lastAccessDate != null ? (DateTime)param.lastAccessDate : DateTime.MinValue;
            docProp.workFlowStatus = param.workFlowStatus != null ? (long)param.workFlowStatus : Int64.MinValue;
            docProp.applicant = param.applicant;
            docProp.approver = param.approver;
            docProp.waitingApprover = param.waitingApprover;
            // The tag list is copied by reference, so the SDK property and the web-service
            // document share the same list.
            docProp.tagList = param.tagList;
            // objectType ends as this fixed value whatever the web-service document held.
            docProp.objectType = "documentProperty";
            return docProp;
        }


        /// <summary>
        /// convert to RsnReceiveTray based on ReceiveTrayFolder webservice object
        /// </summary>
        /// <param name="param"> ReceiveTrayFolder object</param>
        /// <returns>RsnReceiveTray object</returns>
        internal static RsnReceiveTray GetRsnReceiveTray(ReceiveTrayFolder param) {
            // The tray's document list is assigned by reference, so both objects share one list.
            if (param == null) {
                return null;
            }

            RsnReceiveTray rsnRecTray = new RsnReceiveTray {
                id = param.id, name = param.name,
                receiveTrayType = param.receiveTrayType,
                displayName = param.displayName,
                documentTrayList = param.documentTrayList
            };

            return rsnRecTray;
        }

        /// <summary>
        ///  convert to RsnReceiveTray list based on ReceiveTrayFolder webservice object
        /// </summary>
        /// <param name="receiveTrayFolders">ReceiveTrayFolder object list</param>
        /// <returns></returns>
        internal static List<RsnReceiveTray> GetRsnReceiveTrayList(List<ReceiveTrayFolder> receiveTrayFolders) {
            if (receiveTrayFolders == null) {
                return null;
            }

            List<RsnReceiveTray> retList = new List<RsnReceiveTray>();

            // Each tray is converted with the same field copy as GetRsnReceiveTray; a null element
            // in the list throws NullReferenceException when its fields are read.
            foreach (ReceiveTrayFolder result in receiveTrayFolders) {
                RsnReceiveTray rsnRecTray = new RsnReceiveTray();
                rsnRecTray.id = result.id;
                rsnRecTray.name = result.name;
                rsnRecTray.receiveTrayType = result.receiveTrayType;
                rsnRecTray.displayName = result.displayName;
                rsnRecTray.documentTrayList = result.documentTrayList;

                retList.Add(rsnRecTray);
            }
            return retList;
        }

        /// <summary>
        /// convert to ReceiveTrayFolder webservice object based on RsnReceiveTray
        /// </summary>
        /// <param name="param"> RsnReceiveTray object</param>
        /// <returns>ReceiveTrayFolder object</returns>
        internal static ReceiveTrayFolder GetReceiveTrayFolder(RsnReceiveTray param) {
            // The reverse of GetRsnReceiveTray, with the same five fields and the same shared
            // document list.
            if (param == null) {
                return null;
            }

            ReceiveTrayFolder recTray = new ReceiveTrayFolder {
                id = param.id, name = param.name,
                receiveTrayType = param.receiveTrayType,
                displayName = param.displayName,
                documentTrayList = param.documentTrayList
            };

            return recTray;
        }

        /// <summary>
        /// convert TsiFolder webservice object to RsnTsi object
        /// </summary>
        /// <param name="param">TsiFolder object</param>
        /// <returns>RsnTsi object</returns>
        internal static RsnTsi GetRsnTsi(TsiFolder param) {
            // The nested receive-tray folder is converted through GetRsnReceiveTray, so a missing
            // tray leaves receiveTrayFolder null.
            if (param == null) {
                return null;
            }

            RsnTsi rsnTsi = new RsnTsi();
            rsnTsi.id = param.id;
            rsnTsi.name = param.name;
            rsnTsi.transfer = param.transfer;
            rsnTsi.sender = param.sender;
            rsnTsi.receiveTrayFolder = GetRsnReceiveTray(param.receiveTrayFolder);
            return rsnTsi;
        }

        /// <summary>
        /// convert to properties name of webservice method 
        /// </summary>
        /// <param name="props">Document property</param>
        /// <returns>properties name of webservice method </returns>
        internal static  List<string> ConvertToWsProps(List<string> props) {
            // Both null and an empty list return null, which GetSearchCondition then sends as "no
            // result properties".
            if (props == null || props.Count <= 0) {
                return null;
            }
            List<string> newProps = new List<string>();
            foreach (string prop in props) {
                 newProps.Add(ConvertToWsProp(prop));
            }
            return newProps;

        }


        /// <summary>
        /// convert to property name of webservice method
        /// </summary>
        /// <param name="propName">document property name</param>
        /// <returns>property name of webservice method</returns>
        internal static string ConvertToWsProp(string propName) {
            // Eight SDK property names have different web-service spellings. Create and entry
            // dates are crossed, and the parent id maps to the "pathIds" list. Every other name,
            // including user-defined ones, passes through unchanged.
            if (propName == null) {
                return null;
            }
            if (propName == RsnDocumentProperty.CREATOR) {
                return "creater";
            }
            if (propName == RsnDocumentProperty.RETENTION_DATE) {
                return "retensionDate";
            }
            if (propName == RsnDocumentProperty.SECTION_COUNT) {
                return "sections";
            }
            if (propName == RsnDocumentProperty.DOCUMENT_TYPE_ID) {
                return "typeId";
            }
            if (propName == RsnDocumentProperty.VERSION_COMMENT) {
                return "versionMemo";
            }
            if (propName == RsnDocumentProperty.CREATE_DATE) {
                return "entryDate";
            }
            if (propName == RsnDocumentProperty.ENTRY_DATE) {
                return "createDate";
            }
            if (propName == RsnDocumentProperty.PARENT_ID) {
                return "pathIds";
            }
            return propName;
        }

        /// <summary>
        /// convert property name of webservice method to document property name
        /// </summary>
        /// <param name="wsPropertyName">property name of webservice method</param>
        /// <returns>document property name RsnDocumentProperty</returns>
        internal static string ConvertPropertyName(string wsPropertyName) {
            // Maps six web-service names back to SDK constants, crossing entryDate and createDate
            // as ConvertToWsProp does. Any other name, including null, is returned unchanged,
            // because Equals is called on the literal.
            if ("creater".Equals(wsPropertyName)) {
                return RsnDocumentProperty.CREATOR;
            }
            if ("retensionDate".Equals(wsPropertyName)) {
                return RsnDocumentProperty.RETENTION_DATE;
            }
            if ("sections".Equals(wsPropertyName)) {
                return RsnDocumentProperty.SECTION_COUNT;
            }
            if ("typeId".Equals(wsPropertyName)) {
                return RsnDocumentProperty.DOCUMENT_TYPE_ID;
            }
            if ("entryDate".Equals(wsPropertyName)) {
                return RsnDocumentProperty.CREATE_DATE;
            }
            if ("createDate".Equals(wsPropertyName)) {
                return RsnDocumentProperty.ENTRY_DATE;
            }
            return wsPropertyName;
        }

        /// <summary>
        /// convert property names of webservice method to document property names
        /// </summary>
        /// <param name="wsPropertyNames">property name of webservice method</param>
        /// <returns>document property name RsnDocumentProperty</returns>
        internal static List<string> ConvertPropertyNames(List<string> wsPropertyNames) {
            // Maps each name with ConvertPropertyName and keeps the order; an empty input gives an
            // empty list, and only null gives null.
            if (wsPropertyNames == null) {
                return null;
            }
            List<string> retValue = new List<string>();
            foreach (string wsPropertyName in wsPropertyNames) {
                retValue.Add(ConvertPropertyName(wsPropertyName));
            }
            return retValue;
        }

        /// <summary>
        /// convert to search condition object RsnSearchConditionItem of search conditions 
        /// </summary>
        /// <param name="param">search conditions</param>
        /// <returns>convert after the search conditions</returns>
        internal static RsnSearchConditionItem GetRsnSearchConditionItem(SearchConditionItem param) {
            // Converts a web-service item back to the SDK form, turning nulls into sentinels:
            // MinValue for dates and long.MinValue for numbers.
            if (param == null) {
                return null;
            }

            RsnSearchConditionItem searchConditionItem = new RsnSearchConditionItem();
            searchConditionItem.propId = param.name;
            searchConditionItem.dataType = (int)param.type;
            // The value list is copied, so later changes on either side do not affect the other.
            searchConditionItem.stringValues = param.values != null ? new List<string>(param.values) : null;
            searchConditionItem.dateValueFrom = param.dateValueFrom != null ? (DateTime) param.dateValueFrom : DateTime.MinValue;
            searchConditionItem.dateValueTo = param.dateValueTo != null ? (DateTime) param.dateValueTo : DateTime.MinValue;
            // A present integer is widened to long, so 5 becomes 5L, while a missing one becomes
            // long.MinValue, which ReturnWsSearchItemNumber reads as "no bound".
            searchConditionItem.numberValueFrom = param.intValueFrom != null ? (int) param.intValueFrom : long.MinValue;
            searchConditionItem.numberValueTo = param.intValueTo != null ? (int) param.intValueTo : long.MinValue;
            searchConditionItem.matchConditionType = (int) param.matchConditionType;
            searchConditionItem.matchPattern = (int) param.matchPattern;
            return searchConditionItem;
        }

        /// <summary>
        /// convert RsnSearchConditionItem to search condition item of web service
        /// </summary>
        /// <param name="param">search conditions</param>
        /// <returns>the search condition item</returns>
        internal static SearchConditionItem GetSearchConditionItem(RsnSearchConditionItem param) {
            // A plain field copy without the validation, normalisation and name mapping that
            // GetSearchCondition applies; the property id is sent exactly as given.
            if (param == null) {
                return null;
            }

            SearchConditionItem searchConditionItem = new SearchConditionItem();
            searchConditionItem.name = param.propId;
            searchConditionItem.type = param.dataType;
            // The caller's value list is passed by reference, and nulls are not removed here.
            searchConditionItem.values = param.stringValues != null ? param.stringValues : null;
            // MinValue dates and long.MinValue numbers become null. Other numbers are cast to int
            // directly, without the clamping that ReturnWsSearchItemNumber applies.
            searchConditionItem.dateValueFrom = param.dateValueFrom != DateTime.MinValue ? param.dateValueFrom : (DateTime?)null;
            searchConditionItem.dateValueTo = param.dateValueTo != DateTime.MinValue ? param.dateValueTo : (DateTime?)null;
            searchConditionItem.intValueFrom = param.numberValueFrom != long.MinValue ? (int)param.numberValueFrom : (int?)null;
            searchConditionItem.intValueTo = param.numberValueTo != long.MinValue ? (int)param.numberValueTo : (int?)null;
            searchConditionItem.matchConditionType = param.matchConditionType;
            searchConditionItem.matchPattern = param.matchPattern;
            return searchConditionItem;
        }
    }
}
