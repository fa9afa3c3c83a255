using System;
using System.Collections.Generic;
using System.Linq;
using System.Xml.Serialization;

namespace jp.co.ralvirix.ridoc.smartnavi.restsdk.model
{
    /// <summary>
    /// Search Condition
    /// </summary>
    public class SearchCondition
    {
        /// <summary>
        /// Access Key
        /// </summary>
        public string digest { get; set; }

        /// <summary>
        /// Search Type
        /// </summary>
        public int type { get; set; }

        /// <summary>
        /// Target for search
        /// </summary>
        public ObjectBase range { get; set; }

        /// <summary>
        /// Sort Element
        /// </summary>
        public System.Collections.Hashtable sort { get; set; }

        /// <summary>
        /// Sort Item
        /// </summary>
        public string sortKey { get; set; }

        /// <summary>
        /// Sort Order
        /// </summary>
        public int sortOrder { get; set; }

        /// <summary>
        /// Search attribute name
        /// </summary>
        public List<string> docProps { get; set; }

        /// <summary>
        /// Search key
        /// </summary>
        public List<string> keywords { get; set; }

        /// <summary>
        /// OR Search key
        /// </summary>
        public List<string> orKeywords { get; set; }

        /// <summary>
        /// NOT Search Key
        /// </summary>
        public List<string> notKeywords { get; set; }

        /// <summary>
        /// Document Search flag
        /// </summary>
        public bool searchDocument { get; set; }

        /// <summary>
        /// Folder Search flag
        /// </summary>
        public bool searchFolder { get; set; }

        /// <summary>
        /// Target document is OCR text
        /// </summary>
        public bool fts { get; set; }

        /// <summary>
        /// Search target for sub-folders
        /// </summary>
        public bool searchSubFolder { get; set; }

        /// <summary>
        /// If refer to a document schema
        /// (Data type ID of searched target)
        /// </summary>
        public string documentTypeId { get; set; }

        /// <summary>
        /// If refer to a document schema
        /// (Data type name of searched target)
        /// </summary>
        public string documentTypeName { get; set; }

        /// <summary>
        /// Search type
        /// </summary>
        public static readonly int SIMPLE_SEARCH = 0;

        /// <summary>
        /// Condition search type
        /// </summary>
        public static readonly int CONDITIONAL_SEARCH = 1;

        /// <summary>
        /// Judgment condition type for AND
        /// </summary>
        public static readonly int MATCHPATTERN_AND = 0;

        /// <summary>
        /// Judgment condition type for OR
        /// </summary>
        public static readonly int MATCHPATTERN_OR = 1;

        /// <summary>
        /// Judgment condition type for NOT
        /// </summary>
        public static readonly int MATCHPATTERN_NOT = 2;

        /// <summary>
        /// Judgment condition type for ALL
        /// </summary>
        public static readonly int MATCHPATTERN_ALL = 3;

        /// <summary>
        /// Judgment condition type for equal
        /// </summary>
        public static readonly int MATCHPATTERN_EQUAL = 4;

        /// <summary>
        /// Judgment condition type if the attribute is entered
        /// </summary>
        public static readonly int MATCHPATTERN_NO_VALUE = 5;

        /// <summary>
        /// Judgment condition type for forward prefix match
        /// </summary>
        public static readonly int MATCHPATTERN_PREFIX = 11;

        /// <summary>
        /// Judgment condition type for backward partial match
        /// </summary>
        public static readonly int MATCHPATTERN_SUFFIX = 12;

        /// <summary>
        /// Judgment condition type for OR equal
        /// </summary>
        public static readonly int MATCHPATTERN_EQUAL_OR = 13;

        /// <summary>
        /// Judgment condition type for NOT equal
        /// </summary>
        public static readonly int MATCHPATTERN_NOT_EQUAL = 14;

        /// <summary>
        /// Judgment condition type for scope
        /// </summary>
        public static readonly int MATCHPATTERN_SCOPE = 21;

        /// <summary>
        /// Boolean condition among Conditional search conditions
        /// </summary>
        public int boolOperator { get; set; }

        /// <summary>
        /// Conditional search item
        /// </summary>
        public List<SearchConditionItem> items { get; set; }
    }

    /// <summary>
    /// Document Type Item
    /// </summary>
    public class DocumentTypeItem
    {
        /// <summary>
        /// Type name of user-defined attribute to be set
        /// </summary>
        public string name { get; set; }

        /// <summary>
        /// User-defined attribute name shown to the user
        /// </summary>
        public string displayName { get; set; }

        /// <summary>
        /// Attributes will be set
        /// </summary>
        public int type { get; set; }

        /// <summary>
        /// Initial value attribute
        /// </summary>
        public string initialValue { get; set; }

        /// <summary>
        /// Required input attribute or not
        /// </summary>
        public bool notNull { get; set; }

        /// <summary>
        /// Maximum number of characters attributes will accept（0-255）
        /// </summary>
        public int maxSize { get; set; }

        /// <summary>
        /// Changeable flag at the time of doc. Registration
        /// </summary>
        public bool editableEntry { get; set; }

        /// <summary>
        /// Changeable flag at the time of doc. Change
        /// </summary>
        public bool editableUpdate { get; set; }

        /// <summary>
        /// User WordBook name
        /// </summary>
        public string wordBookName { get; set; }

        /// <summary>
        /// Must select from user WordBook of the attribute value
        /// </summary>
        public bool overWordBook { get; set; }

        /// <summary>
        /// Searching display order
        /// </summary>
        public int searchDispIdx { get; set; }

        /// <summary>
        /// Search Results Display order
        /// </summary>
        public int resultDispIdx { get; set; }

        /// <summary>
        /// Attribute(Document Property) Dialog Display Order
        /// </summary>
        public int propDispIdx { get; set; }

        /// <summary>
        /// The attribute value type：String
        /// </summary>
        public static readonly int PROPERTY_TYPE_STRING = 64;

        /// <summary>
        /// The attribute value type：Integer
        /// </summary>
        public static readonly int PROPERTY_TYPE_INTEGER = 32;

        /// <summary>
        /// The attribute value type：Date
        /// </summary>
        public static readonly int PROPERTY_TYPE_DATE = 4;

        /// <summary>
        /// The attribute value type：Boolean
        /// </summary>
        public static readonly int PROPERTY_TYPE_BOOLEAN = 2;

        /// <summary>
        /// The attribute value type：Binary
        /// </summary>
        public static readonly int PROPERTY_TYPE_BINARY = 1;

        /// <summary>
        /// The attribute value type：Serial number
        /// </summary>
        public static readonly int PROPERTY_TYPE_USERNUMBER = 0x8000;

        /// <summary>
        /// The attribute value type：null
        /// </summary>
        public static readonly int PROPERTY_TYPE_NA = 0;
    }
}
