using jp.co.ralvirix.ridoc.smartnavi.restsdk.model;

namespace jp.co.ralvirix.ridoc.smartnavi.model
{
    /// <summary>
    /// The RSN's document type item.
    /// </summary>
    public class RsnDocumentTypeItem
    {
        private DocumentTypeItem _documentTypeItem = new DocumentTypeItem();

        /// <summary>
        /// Initializes a new instance of the RsnDocumentTypeItem class.
        /// </summary>
        internal RsnDocumentTypeItem()
        {
        }

        /// <summary>
        /// The id of the document type.
        /// </summary>
        public string id
        {
            // Reads and writes the same field as name, so id and name always hold the same value,
            // and setting one overwrites the other.
            get { return _documentTypeItem.name; }
            internal set { _documentTypeItem.name = value; }
        }
        /// <summary>
        /// The name of the document type.
        /// </summary>
        public string name
        {
            get { return _documentTypeItem.name; }
            internal set { _documentTypeItem.name = value; }
        }
        /// <summary>
        /// The data type of the document type.
        /// </summary>
        public long dataType
        {
            // Narrowed to int on set; values outside the int range wrap around.
            get { return _documentTypeItem.type; }
            internal set { _documentTypeItem.type = (int)value; }
        }
        /// <summary>
        /// The word book name.
        /// </summary>
        public string wordBookName
        {
            get
            {
                // Null is returned as an empty string.
                if (_documentTypeItem.wordBookName != null)
                {
                    return _documentTypeItem.wordBookName;
                }
                else
                {
                    return string.Empty;
                }

            }
            internal set { _documentTypeItem.wordBookName = value; }

        }
        /// <summary>
        /// The value indicates whether select only.
        /// </summary>
        public bool selectOnly
        {
            // Backed by the wrapped overWordBook field.
            get { return _documentTypeItem.overWordBook; }
            internal set { _documentTypeItem.overWordBook = value; }
        }
        /// <summary>
        /// The display name of the document type.
        /// </summary>
        public string displayName
        {
            get { return _documentTypeItem.displayName; }
            internal set { _documentTypeItem.displayName = value; }
        }
        /// <summary>
        /// The display index of the result.
        /// </summary>
        public long resultDispIdx
        {
            get { return _documentTypeItem.resultDispIdx; }
            // Narrowed to int on set, like dataType and maxSize.
            internal set { _documentTypeItem.resultDispIdx = (int)value; }
        }
        /// <summary>
        /// The value indicates whether updating is possible.
        /// </summary>
        public bool editable
        {
            get { return _documentTypeItem.editableUpdate; }
            internal set { _documentTypeItem.editableUpdate = value; }
        }
        /// <summary>
        /// The initial value to show.
        /// </summary>
        public string initialValue
        {
            get { return _documentTypeItem.initialValue; }
            internal set { _documentTypeItem.initialValue = value; }
        }
        /// <summary>
        /// The value indicates whether entry is required.
        /// </summary>
        public bool notNull
        {
            get { return _documentTypeItem.notNull; }
            internal set { _documentTypeItem.notNull = value; }
        }
        /// <summary>
        /// The maximum input value.
        /// </summary>
        public long maxSize
        {
            get { return _documentTypeItem.maxSize; }
            // Narrowed to int on set; a long above int.MaxValue wraps around.
            internal set { _documentTypeItem.maxSize = (int)value; }
        }
    }
}
