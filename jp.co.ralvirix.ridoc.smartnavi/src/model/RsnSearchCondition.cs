/*
 * Wraps a SearchCondition request model and shapes it for callers. List properties copy in both
 * directions, so a caller's later changes don't reach the model, and assigning null to a list
 * keeps the current one. Property ids pass through RsnConvertUtil to and from wire names.
 * Assigning an item list switches the request to conditional search, and null switches it back to
 * simple search. A range folder travels as a Folder holding only its id.
 */
using System.Collections;
using System.Collections.Generic;
using jp.co.ralvirix.ridoc.smartnavi.restsdk.model;
using jp.co.ralvirix.ridoc.smartnavi.util;

namespace jp.co.ralvirix.ridoc.smartnavi.model {
    public class RsnSearchCondition {
        /// <summary>
        /// Every property reads and writes this model except itemList, which keeps its list in
        /// _itemList and sets only the model's type.
        /// </summary>
        private SearchCondition _searchCondition;
        private List<RsnSearchConditionItem> _itemList;
        /// <summary>
        /// boolOperator stores one of these as a plain int; the values come in groups 0 to 5, 11 to
        /// 14 and 21, and the setter passes any int through.
        /// </summary>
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
        public List<string> propIdList {
            get {
                // Null when the model has no property list; otherwise the stored wire names
                // converted back through RsnConvertUtil.
                List<string> result = null;
                if (this._searchCondition.docProps != null) {
                    result = RsnConvertUtil.ConvertPropertyNames(this._searchCondition.docProps);
                }
                return result;
            }
            set {
                if (value != null) {
                    // Converted to wire names and copied into a new list; a null assignment leaves
                    // the old list.
                    this._searchCondition.docProps = new List<string>(RsnConvertUtil.ConvertToWsProps(value));
                }
            }
        }
        public List<string> keywords {
            get {
                List<string> result = null;
                if (this._searchCondition.keywords != null) {
                    // A copy: adding to the returned list doesn't change the request.
                    result = new List<string>(this._searchCondition.keywords);
                }
                return result;
            }
            set {
                if (value != null) {
                    // Copied in, so the caller's list stays separate from the model.
                    this._searchCondition.keywords = new List<string>(value);
                }
            }
        }
        public List<string> notKeywords {
            get {
                List<string> result = null;
                if (this._searchCondition.notKeywords != null) {
                    result = new List<string>(this._searchCondition.notKeywords);
                }
                return result;
            }
            set {
                if (value != null) {
                    this._searchCondition.notKeywords = new List<string>(value);
                }
            }
        }
        public List<string> orKeywords {
            get {
                List<string> result = null;
                if (this._searchCondition.orKeywords != null) {
                    result = new List<string>(this._searchCondition.orKeywords);
                }
                return result;
            }
            set {
                if (value != null) {
                    this._searchCondition.orKeywords = new List<string>(value);
                }
            }
        }
        public Hashtable sortMap {
            get {
                Hashtable result = null;
                if (this._searchCondition.sort != null) {
                    result = new Hashtable();
                    foreach (object key in this._searchCondition.sort.Keys) {
                        // Each entry goes into a new Hashtable, a shallow copy: keys and values
                        // are shared with the model.
                        result.Add(key, this._searchCondition.sort[key]);
                    }
                }
                return result;
            }
            set {
                // Unlike the getter, this stores the caller's Hashtable itself, so later changes
                // to it reach the request; null clears the sort.
                this._searchCondition.sort = value;
            }
        }
        public List<RsnSearchConditionItem> itemList {
            get {
                return this._itemList;
            }
            set {
                if (value != null) {
                    // Any non-null list, even an empty one, selects conditional search.
                    this._searchCondition.type = SearchCondition.CONDITIONAL_SEARCH;
                    this._itemList = new List<RsnSearchConditionItem>(value);
                }
                else {
                    // Null selects simple search and drops the stored list.
                    this._searchCondition.type = SearchCondition.SIMPLE_SEARCH;
                    this._itemList = null;
                }
            }
        }
        public string rangeFolderId {
            get {
                if (null != this._searchCondition.range) {
                    return this._searchCondition.range.id;
                }
                return null;
            }
            set {
                if (value != null) {
                    // Only the id is set; the Folder's other fields keep their defaults.
                    Folder folderWS = new Folder();
                    folderWS.id = value;
                    this._searchCondition.range = folderWS;
                }
                else {
                    // Null removes the range.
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
        /// <summary>
        /// Sets the defaults twice, first on the model and then through the setters, and both
        /// passes give the same result: simple search, AND, documents only, no folders, subfolders
        /// or full text. The null list setters do nothing. The null range and sort clear what is
        /// already null. The null item list sets simple search again.
        /// </summary>
        public RsnSearchCondition() {
            this._searchCondition = new SearchCondition();
            this._searchCondition.type = SearchCondition.SIMPLE_SEARCH;
            this._searchCondition.docProps = null;
            this._searchCondition.range = null;
            this._searchCondition.sort = null;
            this._searchCondition.boolOperator = RsnSearchCondition.MATCHPATTERN_AND;
            this._searchCondition.searchSubFolder = false;
            this._searchCondition.searchFolder = false;
            this._searchCondition.fts = false;
            this._searchCondition.searchDocument = true;
            // No property in this class reads or writes items; itemList keeps its own list.
            this._searchCondition.items = null;
            this.propIdList = null;
            this.rangeFolderId = null;
            this.sortMap = null;
            this.boolOperator = RsnSearchCondition.MATCHPATTERN_AND;
            this.searchSubFolder = false;
            this.searchFolder = false;
            this.searchFullText = false;
            this.searchDocument = true;
            // Through the setter this sets the type to simple search again and leaves _itemList
            // null.
            this.itemList = null;
        }
        /// <summary>
        /// Uses the given model as it is, without copying or defaults. _itemList stays null, so
        /// itemList reads null even when the model's type is conditional.
        /// </summary>
        internal RsnSearchCondition(SearchCondition searchCondition) {
            this._searchCondition = searchCondition;
        }
    }
}
