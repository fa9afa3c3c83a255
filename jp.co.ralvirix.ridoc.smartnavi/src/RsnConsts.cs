/*
 * Holds the SDK's fixed values as static readonly fields: an all-data marker, entry types, object
 * and list type names, property type codes, authentication types, tag colours and tag markers. A
 * few internal values serve only the SDK assembly. The entry types (1, 2, 4) and the property
 * types (1, 2, 4, 32, 64, 32768) are each distinct powers of two, with 0 for no property type.
 * Being static readonly rather than const, the values are read at run time and are not copied into
 * callers when they compile.
 */
namespace jp.co.ralvirix.ridoc.smartnavi {
    public class RsnConsts {
        /// <summary>
        /// A private constructor leaves only the static fields in use; no instance can be made
        /// outside the class.
        /// </summary>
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
        /// <summary>
        /// Internal fields are visible only inside the SDK assembly.
        /// </summary>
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
