using System;
using System.Security.Cryptography;
using System.Xml.Serialization;

using jp.co.ralvirix.ridoc.smartnavi.restsdk.model;
using RestClient = jp.co.ralvirix.ridoc.smartnavi.restsdk.resource.RsnRestClient;
using jp.co.ralvirix.ridoc.smartnavi.restsdk.resource;
using jp.co.ralvirix.ridoc.smartnavi.util;

namespace jp.co.ralvirix.ridoc.smartnavi.model
{
    /// <summary>
    /// The RSN's section.
    /// </summary>
    public class RsnSection
    {
        /// <summary>
        /// The tag id of tag color.
        /// </summary>
        public static readonly string TAG_COLOR = "tagColor";

        /// <summary>
        /// The tag id of tag text.
        /// </summary>
        public static readonly string TAG_TEXT = "tagText";

        #region fields&property

        /// <summary>
        /// The name of the section.
        /// If name is not set, the name of file will be set.
        /// </summary>
        public string name
        {
            get { return _section.name; }
            internal set { _section.name = value; }
        }

        /// <summary>
        /// The section number. Note that the value of the first section is 1.
        /// </summary>
        public int sectionNo
        {
            // Throws InvalidOperationException when the section number was never set, because the
            // wrapped value is nullable and read with .Value.
            get { return _section.sectionNo.Value; }
            internal set { _section.sectionNo = value; } 
        }

        /// <summary>
        /// The extension of the file of the section.
        /// </summary>
        public string extension
        {
            // The file extension is stored in the wrapped section's icon field.
            get { return _section.icon; }
            internal set { _section.icon = value; }
        }

        /// <summary>
        /// The data size of the file of the section. (Unit: Byte)
        /// Returns 0 if the size is not set.
        /// </summary>
        public long dataSize
        {
            get
            {
                if (_section.dataSize != null)
                {
                    // An unset size reads as 0, so 0 cannot tell "empty file" apart from
                    // "unknown".
                    return _section.dataSize.Value;
                }
                else
                {
                    return 0;
                }
            }
            internal set { _section.dataSize = value; }
        }

        /// <summary>
        /// The value indicates that whether the PDF file of section exists.
        /// </summary>
        public bool existPDF
        {
            get { return _section.enablePDF; }
            internal set { _section.enablePDF = value; }
        }

        /// <summary>
        /// The value indicates that whether full text of the section exists.
        /// </summary>
        public bool existFullText
        {
            get { return _section.enableFullText; }
            internal set { _section.enableFullText = value; }
        }

        /// <summary>
        /// The value indicates that whether the thumbnail file of section exists.
        /// </summary>
        public bool existThumbnail
        {
            get { return _section.enableThumbnail; }
            internal set { _section.enableThumbnail = value; }
        }

        /// <summary>
        /// The tag color of the section. This information is the value of the tag color in TagDefinition.
        /// </summary>
        public string tagColor
        {
            get { return _tagColor; }
            internal set { _tagColor = value; }
        }

        /// <summary>
        /// The tag text of the section. This information is the value of the tag text in TagDefinition.
        /// </summary>
        public string tagText
        {
            get { return _tagText; }
            internal set { _tagText = value; }
        }

        /// <summary>
        /// Tag values are kept outside the wrapped section object, so they are not carried in it.
        /// </summary>
        private string _tagColor;
        private string _tagText;

        #endregion


        private Section _section = new Section();

        /// <summary>
        /// Initializes a new instance of the RsnSection class.
        /// </summary>
        internal RsnSection()
        {
        }

    }
}
