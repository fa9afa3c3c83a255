using jp.co.ralvirix.ridoc.smartnavi.restsdk.common;
using System;
using System.Collections.Generic;
using Newtonsoft.Json;

namespace jp.co.ralvirix.ridoc.smartnavi.restsdk.model
{
    /// <summary>
    /// A favorite points to a document, folder or query; targetType holds one of the FAVORITE_TYPE_
    /// constants.
    /// </summary>
    public class Favorite : ObjectBase
    {
        /// <summary>
        /// favorite type document
        /// </summary>
        public static readonly int FAVORITE_TYPE_DOCUMENT = 1;

        /// <summary>
        /// favorite type folder
        /// </summary>
        public static readonly int FAVORITE_TYPE_FOLDER = 2;

        /// <summary>
        /// favorite type query
        /// </summary>
        public static readonly int FAVORITE_TYPE_QUERY = 3;

        /// <summary>
        /// constructor
        /// </summary>
        public Favorite():base()
        {
            // Fixes the type marker so that a new Favorite is always tagged as a favorite.
            this.type = TYPE_FAVORITE;
        }

        /// <summary>
        /// profile id
        /// </summary>
        public String profileId { set; get; }

        /// <summary>
        /// link id
        /// </summary>
        public String linkId { set; get; }

        /// <summary>
        /// target type
        /// </summary>
        public Nullable<int> targetType { set; get; }

        /// <summary>
        /// digest
        /// </summary>
        public String digest { set; get; }

        /// <summary>
        /// is default
        /// </summary>
        public Boolean isDefault { set; get; }

        /// <summary>
        /// path id list
        /// </summary>
        public List<String> pathIds { set; get; }

        /// <summary>
        /// path name
        /// </summary>
        public List<String> pathNames { set; get; }
    }
}
