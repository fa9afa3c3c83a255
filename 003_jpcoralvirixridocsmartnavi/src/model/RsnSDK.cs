namespace jp.co.ralvirix.ridoc.smartnavi.model {
    /// <summary>
    /// Wraps one server-side search handle. Dispose ends the search through EndSearch, and the
    /// paging methods need the handle to be set.
    /// </summary>
    public class RsnSearchResultSet : System.IDisposable {
        private jp.co.ralvirix.ridoc.smartnavi.restsdk.resource.RsnRestClient _rsnWebService = null;
        private jp.co.ralvirix.ridoc.smartnavi.restsdk.model.SearchResultSummary _searchHandle = null;
        /// <summary>
        /// Private so that a result set is only made with a client and a search handle. With a null
        /// handle, every list or count call throws SEQUENCE_INVALID and Dispose does nothing.
        /// </summary>
        private RsnSearchResultSet() {
        }
        internal RsnSearchResultSet(jp.co.ralvirix.ridoc.smartnavi.restsdk.resource.RsnRestClient rsnWebService, jp.co.ralvirix.ridoc.smartnavi.restsdk.model.SearchResultSummary searchHandle) {
            this._rsnWebService = rsnWebService;
            this._searchHandle = searchHandle;
        }
        /// <summary>
        /// Returns one page of matching documents. startIndex and count go to the server unchanged,
        /// except that count 0 is replaced by the total.
        /// </summary>
        public System.Collections.Generic.List<RsnDocument> GetDocumentList(int startIndex, int count) {
            if (this._searchHandle == null)
            {
                throw new RsnSystemException(RsnErrorKeyConsts.SEQUENCE_INVALID, "\"Search()\" is not executed.");
            }
            System.Collections.Generic.List<RsnDocument> result = new System.Collections.Generic.List<RsnDocument>();
            try {
                jp.co.ralvirix.ridoc.smartnavi.util.RsnUtil.CheckConnectServer(this._rsnWebService);
                // A null document count reads as 0 here, so an empty list comes back without any
                // item request to the server. The connection check above still runs first.
                if ((this._searchHandle.documentCounts.GetValueOrDefault() <= 0) 
                            || (this._searchHandle.documentCounts == null))
                {
                    return result;
                }
                // A count of 0 stands for the total hit count, not for what is left after
                // startIndex. With 250 hits, startIndex 100 and count 0, the request asks for 250
                // items from index 100.
                if (count == 0) {
                    count = ((int)(this._searchHandle.documentCounts));
                }
                jp.co.ralvirix.ridoc.smartnavi.restsdk.resource.RsnRestSearch searchWebService = this._rsnWebService.ConnectRestResource<jp.co.ralvirix.ridoc.smartnavi.restsdk.resource.RsnRestSearch>();
                System.Collections.Generic.List<jp.co.ralvirix.ridoc.smartnavi.restsdk.model.Document> documentList = searchWebService.RetrieveDocumentList(this._searchHandle, startIndex, count);
                if (((documentList != null) 
                            && (0 < documentList.Count))) {
                    foreach (jp.co.ralvirix.ridoc.smartnavi.restsdk.model.Document item in documentList) {
                        RsnDocument document = jp.co.ralvirix.ridoc.smartnavi.util.RsnConvertUtil.CreateRsnDocument(this._rsnWebService, item);
                        // Each document is filled in through GetProperty before it is returned, so
                        // a page of n documents makes n such calls on top of the list retrieval.
                        // Folders and shortcuts are returned without this step.
                        document.GetProperty();
                        result.Add(document);
                    }
                }
            }
            catch (System.Exception error) {
                // Every failure goes through CheckCommonError. If that returns instead of
                // throwing, the documents gathered so far are returned as a partial page.
                jp.co.ralvirix.ridoc.smartnavi.util.RsnUtil.CheckCommonError(error);
            }
            return result;
        }
        public System.Collections.Generic.List<RsnFolder> GetFolderList(int startIndex, int count) {
            if (this._searchHandle == null)
            {
                throw new RsnSystemException(RsnErrorKeyConsts.SEQUENCE_INVALID, "\"Search()\" is not executed.");
            }
            System.Collections.Generic.List<RsnFolder> result = new System.Collections.Generic.List<RsnFolder>();
            try {
                jp.co.ralvirix.ridoc.smartnavi.util.RsnUtil.CheckConnectServer(this._rsnWebService);
                // The same null-as-zero test guards the whole retrieval. With no folders, an empty
                // list is returned, and count 0 becomes the folder total.
                if (((this._searchHandle.folderCounts.GetValueOrDefault() > 0) 
                            && (this._searchHandle.folderCounts != null))) {
                    if (count == 0) {
                        count = ((int)(this._searchHandle.folderCounts));
                    }
                    jp.co.ralvirix.ridoc.smartnavi.restsdk.resource.RsnRestSearch searchWebService = this._rsnWebService.ConnectRestResource<jp.co.ralvirix.ridoc.smartnavi.restsdk.resource.RsnRestSearch>();
                    System.Collections.Generic.List<jp.co.ralvirix.ridoc.smartnavi.restsdk.model.Folder> folderList = searchWebService.RetrieveFolderList(this._searchHandle, startIndex, count);
                    if (((folderList != null) 
                                && (0 < folderList.Count))) {
                        foreach (jp.co.ralvirix.ridoc.smartnavi.restsdk.model.Folder item in folderList) {
                            result.Add(jp.co.ralvirix.ridoc.smartnavi.util.RsnConvertUtil.GetRsnFolder(this._rsnWebService, item));
                        }
                    }
                }
            }
            catch (System.Exception error) {
                jp.co.ralvirix.ridoc.smartnavi.util.RsnUtil.CheckCommonError(error);
            }
            return result;
        }
        public System.Collections.Generic.List<RsnShortcut> GetShortcutList(int startIndex, int count) {
            if (this._searchHandle == null)
            {
                throw new RsnSystemException(RsnErrorKeyConsts.SEQUENCE_INVALID, "\"Search()\" is not executed.");
            }
            System.Collections.Generic.List<RsnShortcut> result = new System.Collections.Generic.List<RsnShortcut>();
            try {
                jp.co.ralvirix.ridoc.smartnavi.util.RsnUtil.CheckConnectServer(this._rsnWebService);
                // Same rules as GetFolderList, with the shortcut total standing in for a count of
                // 0.
                if (((this._searchHandle.shortcutCounts.GetValueOrDefault() > 0) 
                            && (this._searchHandle.shortcutCounts != null))) {
                    if (count == 0) {
                        count = ((int)(this._searchHandle.shortcutCounts));
                    }
                    jp.co.ralvirix.ridoc.smartnavi.restsdk.resource.RsnRestSearch searchWebService = this._rsnWebService.ConnectRestResource<jp.co.ralvirix.ridoc.smartnavi.restsdk.resource.RsnRestSearch>();
                    System.Collections.Generic.List<jp.co.ralvirix.ridoc.smartnavi.restsdk.model.Shortcut> shortcutList = searchWebService.RetrieveShortcutList(this._searchHandle, startIndex, count);
                    if (((shortcutList != null) 
                                && (0 < shortcutList.Count))) {
                        foreach (jp.co.ralvirix.ridoc.smartnavi.restsdk.model.Shortcut item in shortcutList) {
                            result.Add(jp.co.ralvirix.ridoc.smartnavi.util.RsnConvertUtil.GetRsnShortcut(this._rsnWebService, item));
                        }
                    }
                }
            }
            catch (System.Exception error) {
                jp.co.ralvirix.ridoc.smartnavi.util.RsnUtil.CheckCommonError(error);
            }
            return result;
        }
        public long GetDocumentCount() {
            // The connection is checked before the search handle here, the reverse of the order in
            // the list methods.
            jp.co.ralvirix.ridoc.smartnavi.util.RsnUtil.CheckConnectServer(this._rsnWebService);
            if (this._searchHandle == null)
            {
                throw new RsnSystemException(RsnErrorKeyConsts.SEQUENCE_INVALID, "\"Search()\" is not executed.");
            }
            // Unlike the list methods, a null count is not read as zero here. Nullable.Value
            // throws InvalidOperationException, and no try block wraps it.
            return this._searchHandle.documentCounts.Value;
        }
        public long GetFolderCount() {
            jp.co.ralvirix.ridoc.smartnavi.util.RsnUtil.CheckConnectServer(this._rsnWebService);
            if (this._searchHandle == null)
            {
                throw new RsnSystemException(RsnErrorKeyConsts.SEQUENCE_INVALID, "\"Search()\" is not executed.");
            }
            return this._searchHandle.folderCounts.Value;
        }
        public void Dispose() {
            if (this._searchHandle == null)
            {
                return;
            }
            try {
                jp.co.ralvirix.ridoc.smartnavi.util.RsnUtil.CheckConnectServer(this._rsnWebService);
                jp.co.ralvirix.ridoc.smartnavi.restsdk.resource.RsnRestSearch searchWebService = this._rsnWebService.ConnectRestResource<jp.co.ralvirix.ridoc.smartnavi.restsdk.resource.RsnRestSearch>();
                // The handle is cleared only after EndSearch returns. A failed end leaves it set,
                // so a later Dispose tries again. After success, further Dispose calls return at
                // once and the list and count methods throw SEQUENCE_INVALID.
                searchWebService.EndSearch(this._searchHandle);
                this._searchHandle = null;
            }
            catch (System.Exception error) {
                jp.co.ralvirix.ridoc.smartnavi.util.RsnUtil.CheckCommonError(error);
            }
        }
    }
    public class RsnSearchCondition {
        private jp.co.ralvirix.ridoc.smartnavi.restsdk.model.SearchCondition _searchCondition;
        private System.Collections.Generic.List<RsnSearchConditionItem> _itemList;
        public static readonly int MATCHPATTERN_AND = 0;
        public static readonly int MATCHPATTERN_OR = 1;
        public static readonly int MATCHPATTERN_NOT = 2;
        public static readonly int MATCHPATTERN_ALL = 3;
        public static readonly int MATCHPATTERN_EQUAL = 4;
        public static readonly int MATCHPATTERN_NO_VALUE = 5;
        public static readonly int MATCHPATTERN_PREFIX = 11;
        public static readonly int MATCHPATTERN_SUFFIX = 12;
        public static readonly int MATCHPATTERN_EQUAL_OR = 13;
        public static readonly int MATCHPATTERN_NOT_EQUAL = 14;
        public static readonly int MATCHPATTERN_SCOPE = 21;
        public System.Collections.Generic.List<string> propIdList {
            get {
                System.Collections.Generic.List<string> result = null;
                if ((this._searchCondition.docProps != null)) {
                    result = jp.co.ralvirix.ridoc.smartnavi.util.RsnConvertUtil.ConvertPropertyNames(this._searchCondition.docProps);
                }
                return result;
            }
            set {
                // Null is ignored here as well. Names are stored in the form ConvertToWsProps
                // produces and turned back through ConvertPropertyNames on read.
                if ((value != null)) {
                    this._searchCondition.docProps = new System.Collections.Generic.List<string>(jp.co.ralvirix.ridoc.smartnavi.util.RsnConvertUtil.ConvertToWsProps(value));
                }
            }
        }
        public System.Collections.Generic.List<string> keywords {
            get {
                System.Collections.Generic.List<string> result = null;
                if ((this._searchCondition.keywords != null)) {
                    result = new System.Collections.Generic.List<string>(this._searchCondition.keywords);
                }
                return result;
            }
            set {
                // Null is ignored, so once keywords are set they cannot be cleared through this
                // property. Both get and set copy the list. notKeywords and orKeywords follow the
                // same rules.
                if ((value != null)) {
                    this._searchCondition.keywords = new System.Collections.Generic.List<string>(value);
                }
            }
        }
        public System.Collections.Generic.List<string> notKeywords {
            get {
                System.Collections.Generic.List<string> result = null;
                if ((this._searchCondition.notKeywords != null)) {
                    result = new System.Collections.Generic.List<string>(this._searchCondition.notKeywords);
                }
                return result;
            }
            set {
                if ((value != null)) {
                    this._searchCondition.notKeywords = new System.Collections.Generic.List<string>(value);
                }
            }
        }
        public System.Collections.Generic.List<string> orKeywords {
            get {
                System.Collections.Generic.List<string> result = null;
                if ((this._searchCondition.orKeywords != null)) {
                    result = new System.Collections.Generic.List<string>(this._searchCondition.orKeywords);
                }
                return result;
            }
            set {
                if ((value != null)) {
                    this._searchCondition.orKeywords = new System.Collections.Generic.List<string>(value);
                }
            }
        }
        public System.Collections.Hashtable sortMap {
            get {
                System.Collections.Hashtable result = null;
                if ((this._searchCondition.sort != null)) {
                    // The getter returns a shallow copy. The setter below stores the caller's
                    // table itself, so later changes to a table passed in still reach the
                    // condition.
                    result = new System.Collections.Hashtable();
                    foreach (object key in this._searchCondition.sort.Keys) {
                        result.Add(key, this._searchCondition.sort[key]);
                    }
                }
                return result;
            }
            set {
                // Null is accepted and removes the sort setting.
                this._searchCondition.sort = value;
            }
        }
        public System.Collections.Generic.List<RsnSearchConditionItem> itemList {
            get {
                return this._itemList;
            }
            set {
                if ((value != null)) {
                    // Any non-null list, even an empty one, switches the condition to conditional
                    // search. Null switches it back to simple search.
                    this._searchCondition.type = jp.co.ralvirix.ridoc.smartnavi.restsdk.model.SearchCondition.CONDITIONAL_SEARCH;
                    // The list is copied on set, but the getter hands out the stored list itself.
                    // Items added through the getter are kept, and the search type stays as set
                    // here.
                    this._itemList = new System.Collections.Generic.List<RsnSearchConditionItem>(value);
                }
                else {
                    this._searchCondition.type = jp.co.ralvirix.ridoc.smartnavi.restsdk.model.SearchCondition.SIMPLE_SEARCH;
                    this._itemList = null;
                }
            }
        }
        public string rangeFolderId {
            get {
                if ((null != this._searchCondition.range)) {
                    return this._searchCondition.range.id;
                }
                return null;
            }
            set {
                if ((value != null)) {
                    // The range is a Folder that carries only the id. Null removes the range.
                    jp.co.ralvirix.ridoc.smartnavi.restsdk.model.Folder folderWS = new jp.co.ralvirix.ridoc.smartnavi.restsdk.model.Folder();
                    folderWS.id = value;
                    this._searchCondition.range = folderWS;
                }
                else {
                    this._searchCondition.range = null;
                }
            }
        }
        public string documentTypeId {
            get {
                return this._searchCondition.documentTypeId;
            }
            set {
                this._searchCondition.documentTypeId = value;
            }
        }
        public bool searchFullText {
            get {
                return this._searchCondition.fts;
            }
            set {
                this._searchCondition.fts = value;
            }
        }
        public int boolOperator {
            get {
                return this._searchCondition.boolOperator;
            }
            set {
                this._searchCondition.boolOperator = value;
            }
        }
        public bool searchDocument {
            get {
                return this._searchCondition.searchDocument;
            }
            set {
                this._searchCondition.searchDocument = value;
            }
        }
        public bool searchFolder {
            get {
                return this._searchCondition.searchFolder;
            }
            set {
                this._searchCondition.searchFolder = value;
            }
        }
        public bool searchSubFolder {
            get {
                return this._searchCondition.searchSubFolder;
            }
            set {
                this._searchCondition.searchSubFolder = value;
            }
        }
        public RsnSearchCondition() {
            this._searchCondition = new jp.co.ralvirix.ridoc.smartnavi.restsdk.model.SearchCondition();
            this._searchCondition.type = jp.co.ralvirix.ridoc.smartnavi.restsdk.model.SearchCondition.SIMPLE_SEARCH;
            this._searchCondition.docProps = null;
            this._searchCondition.range = null;
            this._searchCondition.sort = null;
            this._searchCondition.boolOperator = RsnSearchCondition.MATCHPATTERN_AND;
            this._searchCondition.searchSubFolder = false;
            this._searchCondition.searchFolder = false;
            this._searchCondition.fts = false;
            this._searchCondition.searchDocument = true;
            this._searchCondition.items = null;
            // Fields were set directly above and are set again through the properties. This second
            // pass leaves docProps as it is, because the propIdList setter ignores null. itemList
            // = null clears the separately held item list and sets the type to simple search
            // again.
            this.propIdList = null;
            this.rangeFolderId = null;
            this.sortMap = null;
            this.boolOperator = RsnSearchCondition.MATCHPATTERN_AND;
            this.searchSubFolder = false;
            this.searchFolder = false;
            this.searchFullText = false;
            this.searchDocument = true;
            this.itemList = null;
        }
        /// <summary>
        /// Wraps the given condition without copying it, so property writes change that object. The
        /// item list starts null whatever type the condition already has.
        /// </summary>
        internal RsnSearchCondition(jp.co.ralvirix.ridoc.smartnavi.restsdk.model.SearchCondition searchCondition) {
            this._searchCondition = searchCondition;
        }
    }
}
namespace jp.co.ralvirix.ridoc.smartnavi {
    public class RsnConsts {
        private RsnConsts() {
        }
        public static readonly int ALL_DATA = -1;
        public static readonly int ENTRY_TYPE_USER = 1;
        public static readonly int ENTRY_TYPE_GROUP = 2;
        public static readonly int ENTRY_TYPE_BUILTIN_USER = 4;
        public static readonly string OBJECT_TYPE_DOCUMENT = "document";
        public static readonly string OBJECT_TYPE_FOLDER = "folder";
        public static readonly string OBJECT_TYPE_CABINET = "cabinet";
        public static readonly string OBJECT_TYPE_SHORTCUT = "shortcut";
        public static readonly int PROPERTY_TYPE_STRING = 64;
        public static readonly int PROPERTY_TYPE_INTEGER = 32;
        public static readonly int PROPERTY_TYPE_DATE = 4;
        public static readonly int PROPERTY_TYPE_BOOLEAN = 2;
        public static readonly int PROPERTY_TYPE_BINARY = 1;
        public static readonly int PROPERTY_TYPE_NUMBERING = 32768;
        internal static readonly string NO_DATA = "NO_DATA";
        public static readonly int PROPERTY_TYPE_NA = 0;
        public static readonly int AUTHENTICATION_TYPE_WINDOWS = 3;
        public static readonly int AUTHENTICATION_TYPE_BASIC = 4;
        public static readonly string LIST_TYPE_FOLDER = "folderList";
        public static readonly string LIST_TYPE_DOCUMENT = "documentList";
        public static readonly string LIST_TYPE_SHORTCUT = "shortcutList";
        internal static readonly string WEB_SERVICE_DUMMY_ELEMENT = "dummy";
        internal static readonly int SDK_VERSION_1200 = 1200;
        internal static readonly string SERVER_SETTING_UPLOAD_PROHIBITION_EXTENSION = "upload.prohibition.extension";
        public static readonly string TAG_COLOR_RED = "TAG_COLOR_RED";
        public static readonly string TAG_COLOR_GREEN = "TAG_COLOR_GREEN";
        public static readonly string TAG_COLOR_BLUE = "TAG_COLOR_BLUE";
        public static readonly string TAG_COLOR_YELLOW = "TAG_COLOR_YELLOW";
        public static readonly string TAG_COLOR_PALEBLUE = "TAG_COLOR_PALEBLUE";
        public static readonly string TAG_COLOR_PINK = "TAG_COLOR_PINK";
        public static readonly string TAG_COLOR_PURPLE = "TAG_COLOR_PURPLE";
        public static readonly string TAG_COLOR_ORANGE = "TAG_COLOR_ORANGE";
        public static readonly string TAG_COLOR_BROWN = "TAG_COLOR_BROWN";
        public static readonly string TAG_EXIST = "TAG_EXIST";
        public static readonly string TAG_NOT_EXIST = "TAG_NOT_EXIST";
    }
}
namespace jp.co.ralvirix.ridoc.smartnavi.model {
    public class RsnCabinetProperty {
        /// <summary>
        /// Id and type live in a Cabinet object, and the three creation flags in a separate
        /// CabinetPolicy object.
        /// </summary>
        private jp.co.ralvirix.ridoc.smartnavi.restsdk.model.Cabinet _cabinetProperty = new jp.co.ralvirix.ridoc.smartnavi.restsdk.model.Cabinet();
        private jp.co.ralvirix.ridoc.smartnavi.restsdk.model.CabinetPolicy _cabinetPolicy = new jp.co.ralvirix.ridoc.smartnavi.restsdk.model.CabinetPolicy();
        internal RsnCabinetProperty() {
        }
        public string id {
            get {
                return this._cabinetProperty.id;
            }
            internal set {
                this._cabinetProperty.id = value;
            }
        }
        public string documentTypeId {
            get {
                return this._cabinetProperty.typeId;
            }
            internal set {
                this._cabinetProperty.typeId = value;
            }
        }
        public bool createFullText {
            get {
                return this._cabinetPolicy.permissionFullText;
            }
            internal set {
                this._cabinetPolicy.permissionFullText = value;
            }
        }
        public bool createPdf {
            get {
                return this._cabinetPolicy.permissionPDF;
            }
            internal set {
                this._cabinetPolicy.permissionPDF = value;
            }
        }
        public bool createThumbnail {
            get {
                return this._cabinetPolicy.permissionThumbnail;
            }
            internal set {
                this._cabinetPolicy.permissionThumbnail = value;
            }
        }
    }
    public class RsnShortcutProperty {
        private jp.co.ralvirix.ridoc.smartnavi.restsdk.model.Shortcut _shortcutProperty = new jp.co.ralvirix.ridoc.smartnavi.restsdk.model.Shortcut();
        internal RsnShortcutProperty() {
        }
        public string id {
            get {
                return this._shortcutProperty.id;
            }
            internal set {
                this._shortcutProperty.id = value;
            }
        }
        public string name {
            get {
                return this._shortcutProperty.name;
            }
            set {
                this._shortcutProperty.name = value;
            }
        }
        public string objectType {
            get {
                return this._shortcutProperty.type;
            }
            internal set {
                this._shortcutProperty.type = value;
            }
        }
        public System.DateTime createDate {
            get {
                // A missing create date reads as DateTime.MinValue, never as null.
                if ((this._shortcutProperty.createDate == null)) {
                    return System.DateTime.MinValue;
                }
                return this._shortcutProperty.createDate.Value;
            }
            internal set {
                this._shortcutProperty.createDate = new System.Nullable<System.DateTime> (value);
            }
        }
        public string parentId {
            get {
                return this._shortcutProperty.parentId;
            }
            internal set {
                this._shortcutProperty.parentId = value;
            }
        }
        /// <summary>
        /// Built from pathNames on each read. The setter discards its value.
        /// </summary>
        public string rootPath {
            get {
                return jp.co.ralvirix.ridoc.smartnavi.util.RsnConvertUtil.CreatePathNameString(this._shortcutProperty.pathNames);
            }
            internal set {
            }
        }
        public string documentId {
            get {
                return this._shortcutProperty.linkId;
            }
            set {
                this._shortcutProperty.linkId = value;
            }
        }
    }
    public class RsnDocumentNumberingInfo {
        private string _propName;
        private string _prefix;
        private int _digit;
        internal RsnDocumentNumberingInfo() {
        }
        public string propName {
            get {
                return this._propName;
            }
            internal set {
                this._propName = value;
            }
        }
        public string prefix {
            get {
                return this._prefix;
            }
            internal set {
                this._prefix = value;
            }
        }
        public int digit {
            get {
                return this._digit;
            }
            internal set {
                this._digit = value;
            }
        }
    }
    public class RsnWordBook {
        private jp.co.ralvirix.ridoc.smartnavi.restsdk.resource.RsnRestClient _rsnWebService;
        private System.Collections.Generic.List<string> _wordList;
        private string _wordBookName;
        private bool _isEditable;
        internal RsnWordBook() {
        }
        internal RsnWordBook(jp.co.ralvirix.ridoc.smartnavi.restsdk.resource.RsnRestClient rsnWebService) {
            this._rsnWebService = rsnWebService;
        }
        internal System.Collections.Generic.List<string> wordList {
            get {
                return this._wordList;
            }
            set {
                this._wordList = value;
            }
        }
        public string wordBookName {
            get {
                return this._wordBookName;
            }
            internal set {
                this._wordBookName = value;
            }
        }
        public bool isEditable {
            get {
                return this._isEditable;
            }
            internal set {
                this._isEditable = value;
            }
        }
        /// <summary>
        /// Returns the held list itself, so callers see the words AddWord appends later.
        /// </summary>
        public System.Collections.Generic.List<string> GetWordList() {
            return this.wordList;
        }
        public void AddWord(string word) {
            try {
                // The connection is checked before the word is validated, so a connection problem
                // is reported ahead of an input or editability error.
                jp.co.ralvirix.ridoc.smartnavi.util.RsnUtil.CheckConnectServer(this._rsnWebService);
                if (string.IsNullOrEmpty(word))
                {
                    throw new RsnSystemException(RsnErrorKeyConsts.INPUT_ERROR, "the new word you specified is null or empty");
                }
                if (!this.isEditable)
                {
                    throw new RsnSystemException(RsnErrorKeyConsts.WORDBOOK_NOT_EDITABLE, "the wordbook is not editable");
                }
                jp.co.ralvirix.ridoc.smartnavi.restsdk.resource.RsnRestWordBook wordBookWebService = this._rsnWebService.ConnectRestResource<jp.co.ralvirix.ridoc.smartnavi.restsdk.resource.RsnRestWordBook>();
                wordBookWebService.AddWord(this.wordBookName, word);
                // The local list is updated only after the server call returns, so a failed add
                // leaves it as it was.
                this._wordList.Add(word);
            }
            catch (RsnSystemException ) {
                // Errors raised above pass through unchanged instead of going through
                // CheckCommonError.
                throw;
            }
            catch (System.Exception error) {
                jp.co.ralvirix.ridoc.smartnavi.util.RsnUtil.CheckCommonError(error);
            }
        }
    }
    public class RsnSubDataOption {
        public static readonly int NO_ACTION = 0;
        public static readonly int CREATE_NOT_EXIST_SUBDATA = 1;
        public static readonly int CREATE_ALL_SECTION_SUBDATA = 2;
        public static readonly int DELETE_SUBDATA = 3;
        /// <summary>
        /// Every option starts at NO_ACTION. The setters accept any int without checking it against
        /// the constants above.
        /// </summary>
        private int _createPdf = RsnSubDataOption.NO_ACTION;
        private int _createThumbnail = RsnSubDataOption.NO_ACTION;
        private int _createFullText = RsnSubDataOption.NO_ACTION;
        public RsnSubDataOption() {
        }
        public int createPdf {
            get {
                return this._createPdf;
            }
            set {
                this._createPdf = value;
            }
        }
        public int createThumbnail {
            get {
                return this._createThumbnail;
            }
            set {
                this._createThumbnail = value;
            }
        }
        public int createFullText {
            get {
                return this._createFullText;
            }
            set {
                this._createFullText = value;
            }
        }
    }
}
namespace jp.co.ralvirix.ridoc.smartnavi.model.acl {
    public class RsnAce {
        private RsnAccessRight _accessRightDetail;
        private RsnAccessRight _documentDefaultAccessRightDetail;
        private RsnEntryInfo _entryInfo;
        private int _accessRight = RsnAcl.ACL_FULLCONTROL;
        private int _documentDefaultAccessRight = RsnAcl.ACL_FULLCONTROL;
        /// <summary>
        /// Both rights start as ACL_FULLCONTROL. The two detail objects and entryInfo stay null
        /// until set.
        /// </summary>
        public RsnAce() {
            this.accessRight = RsnAcl.ACL_FULLCONTROL;
            this.documentDefaultAccessRight = RsnAcl.ACL_FULLCONTROL;
        }
        public int accessRight {
            get {
                return this._accessRight;
            }
            set {
                this._accessRight = value;
            }
        }
        public int documentDefaultAccessRight {
            get {
                return this._documentDefaultAccessRight;
            }
            set {
                this._documentDefaultAccessRight = value;
            }
        }
        public RsnAccessRight accessRightDetail {
            get {
                return this._accessRightDetail;
            }
            set {
                this._accessRightDetail = value;
            }
        }
        public RsnAccessRight documentDefaultAccessRightDetail {
            get {
                return this._documentDefaultAccessRightDetail;
            }
            set {
                this._documentDefaultAccessRightDetail = value;
            }
        }
        public RsnEntryInfo entryInfo {
            get {
                return this._entryInfo;
            }
            set {
                this._entryInfo = value;
            }
        }
    }
}
namespace jp.co.ralvirix.ridoc.smartnavi.util {
    /// <summary>
    /// Looks up the server's document types by name or id from a single cached list, with TAG_COLOR
    /// and TAG_TEXT items removed from each type.
    /// </summary>
    internal class RsnDocumentTypeListHolder {
        /// <summary>
        /// Static cache shared by every caller in the AppDomain. It is filled from the client
        /// passed to the first GetList call, and later calls ignore their client argument until
        /// ClearList runs.
        /// </summary>
        private static System.Collections.Generic.List<jp.co.ralvirix.ridoc.smartnavi.model.RsnDocumentType> _docTypeList = null;
        private RsnDocumentTypeListHolder() {
        }
        internal static System.Collections.Generic.List<jp.co.ralvirix.ridoc.smartnavi.model.RsnDocumentType> GetList(jp.co.ralvirix.ridoc.smartnavi.restsdk.resource.RsnRestClient rsnWebService) {
            if ((_docTypeList == null)) {
                // Whatever GetDocumentTypeList returns is kept, including an empty or partial list
                // when CheckCommonError returns after a failure. Only ClearList causes a new
                // fetch.
                _docTypeList = GetDocumentTypeList(rsnWebService);
            }
            return _docTypeList;
        }
        private static System.Collections.Generic.List<jp.co.ralvirix.ridoc.smartnavi.model.RsnDocumentType> GetDocumentTypeList(jp.co.ralvirix.ridoc.smartnavi.restsdk.resource.RsnRestClient rsnWebService) {
            System.Collections.Generic.List<jp.co.ralvirix.ridoc.smartnavi.model.RsnDocumentType> result = new System.Collections.Generic.List<jp.co.ralvirix.ridoc.smartnavi.model.RsnDocumentType>();
            try {
                jp.co.ralvirix.ridoc.smartnavi.restsdk.resource.RsnRestDocumentType rsnRestDocramentType = rsnWebService.ConnectRestResource<jp.co.ralvirix.ridoc.smartnavi.restsdk.resource.RsnRestDocumentType>();
                System.Collections.Generic.List<jp.co.ralvirix.ridoc.smartnavi.restsdk.model.DocumentType> documentTypeList = rsnRestDocramentType.GetDocTypeList();
                if ((documentTypeList != null)) {
                    foreach (jp.co.ralvirix.ridoc.smartnavi.restsdk.model.DocumentType item in documentTypeList) {
                        // One GetDocTypeInfo call per listed type, so n types cost n + 1 calls to
                        // the resource.
                        jp.co.ralvirix.ridoc.smartnavi.restsdk.model.DocumentType doctype = rsnRestDocramentType.GetDocTypeInfo(item);
                        jp.co.ralvirix.ridoc.smartnavi.model.RsnDocumentType rsnDocumentType = jp.co.ralvirix.ridoc.smartnavi.util.RsnConvertUtil.GetRsnDocumentType(rsnWebService, doctype);
                        rsnDocumentType.InternalDocTypeItems = new System.Collections.Generic.List<jp.co.ralvirix.ridoc.smartnavi.model.RsnDocumentTypeItem>();
                        if ((doctype.enableItems != null)) {
                            foreach (jp.co.ralvirix.ridoc.smartnavi.restsdk.model.DocumentTypeItem typeItem in doctype.enableItems) {
                                // The name is converted in place before the check below, because
                                // TAG_COLOR and TAG_TEXT are compared against the converted name.
                                // Items with either name are left out of the type's item list.
                                typeItem.name = jp.co.ralvirix.ridoc.smartnavi.util.RsnConvertUtil.ConvertPropertyName(typeItem.name);
                                if ((jp.co.ralvirix.ridoc.smartnavi.model.RsnSection.TAG_COLOR.Equals(typeItem.name) || jp.co.ralvirix.ridoc.smartnavi.model.RsnSection.TAG_TEXT.Equals(typeItem.name))) {
                                    continue;
                                }
                                jp.co.ralvirix.ridoc.smartnavi.model.RsnDocumentTypeItem newDocumentTypeItem = jp.co.ralvirix.ridoc.smartnavi.util.RsnConvertUtil.GetRsnDocumentTypeItem(typeItem);
                                rsnDocumentType.InternalDocTypeItems.Add(newDocumentTypeItem);
                            }
                        }
                        result.Add(rsnDocumentType);
                    }
                }
            }
            catch (System.Exception error) {
                jp.co.ralvirix.ridoc.smartnavi.util.RsnUtil.CheckCommonError(error);
            }
            return result;
        }
        internal static void ClearList() {
            _docTypeList = null;
        }
        /// <summary>
        /// Maps a type name to its id, fetching and caching the type list on first use.
        /// </summary>
        internal static string GetDocumentTypeId(string documentTypeName, jp.co.ralvirix.ridoc.smartnavi.restsdk.resource.RsnRestClient rsnWebService) {
            string documentTypeId = null;
            System.Collections.Generic.List<jp.co.ralvirix.ridoc.smartnavi.model.RsnDocumentType> docTypeList = jp.co.ralvirix.ridoc.smartnavi.util.RsnDocumentTypeListHolder.GetList(rsnWebService);
            if ((docTypeList != null)) {
                foreach (jp.co.ralvirix.ridoc.smartnavi.model.RsnDocumentType item in docTypeList) {
                    // Names are compared with ==, which is ordinal and case-sensitive. When names
                    // repeat, the first match wins.
                    if (((item != null) 
                                && (item.name == documentTypeName))) {
                        documentTypeId = item.id;
                        break;
                    }
                }
                // An unknown name throws INPUT_ERROR, unlike GetDocumentType below, which returns
                // null for an unknown id.
                if ((documentTypeId == null)) {
                    throw new RsnSystemException(RsnErrorKeyConsts.INPUT_ERROR, ("the documentType\'s name you specified  does not exist [" 
                                    + (documentTypeName + "]")));
                }
            }
            return documentTypeId;
        }
        internal static jp.co.ralvirix.ridoc.smartnavi.model.RsnDocumentType GetDocumentType(jp.co.ralvirix.ridoc.smartnavi.restsdk.resource.RsnRestClient rsnWebService, string documentTypeId) {
            jp.co.ralvirix.ridoc.smartnavi.model.RsnDocumentType documentType = null;
            System.Collections.Generic.List<jp.co.ralvirix.ridoc.smartnavi.model.RsnDocumentType> docTypeList = jp.co.ralvirix.ridoc.smartnavi.util.RsnDocumentTypeListHolder.GetList(rsnWebService);
            if ((docTypeList != null)) {
                foreach (jp.co.ralvirix.ridoc.smartnavi.model.RsnDocumentType item in docTypeList) {
                    // Ids are compared with string.Equals, ordinal and case-sensitive. The first
                    // match is returned.
                    if (((item != null) 
                                && item.id.Equals(documentTypeId))) {
                        documentType = item;
                        break;
                    }
                }
            }
            return documentType;
        }
    }
}
