using System;
using System.Collections.Generic;

namespace jp.co.ralvirix.ridoc.smartnavi.restsdk.model
{
    /// <summary>
    /// Section of the document class
    /// </summary>
    public class Section : ObjectBase
    {
        /// <summary>
        /// Page number section of the document
        /// </summary>
        public int? sectionNo { get; set; }

        /// <summary>
        /// Flags for display of thumbnail
        /// </summary>
        public bool enableThumbnail { get; set; }

        /// <summary>
        /// Flags for valid the PDF
        /// </summary>
        public bool enablePDF { get; set; }

        /// <summary>
        /// Flags for valid the Fulltext
        /// </summary>
        public bool enableFullText { get; set; }

        /// <summary>
        /// Thumbnail of data file paths
        /// </summary>
        public string thumbnailFilePath { get; set; }

        /// <summary>
        /// Thumbnail upload data
        /// </summary>
        public byte[] thumbnailData { get; set; }

        /// <summary>
        /// File path of the PDF data
        /// </summary>
        public string pdfFilePath { get; set; }

        /// <summary>
        /// File path of the full-text data
        /// </summary>
        public string fullTextFilePath { get; set; }

        /// <summary>
        /// icon
        /// </summary>
        public string icon { get; set; }

        /// <summary>
        /// Amount of data
        /// </summary>
        public long? dataSize { get; set; }

        /// <summary>
        /// Upload file data.
        /// @Deprecated This is not used after the version 2.2.3.
        /// </summary>
        public byte[] sectionFileData { get; set; }

        /// <summary>
        /// Upload file data.
        /// (Set multiple sections and update the valid data)
        /// This is used for section registered/updated as of the version 2.2.3.
        /// If some kinds of data are set to sectionFileData and sectionFileDataList simultaneously,
        /// the data of sectionFileData is ignored, only sectionFileDataList is used for registration.
        /// </summary>
        public List<byte[]> sectionFileDataList { get; set; }

    }
}
