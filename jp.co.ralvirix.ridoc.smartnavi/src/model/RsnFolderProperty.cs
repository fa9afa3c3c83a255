/*
 * Wraps a server-side Folder object and exposes its fields as properties, so every read and write
 * goes straight to that one wrapped instance. The id, objectType, createDate and parentId setters
 * are internal, as is the rootPath setter, so only code inside the assembly can fill them. Callers
 * may set name and documentTypeId. rootPath is the only value held outside the wrapped Folder.
 */
using jp.co.ralvirix.ridoc.smartnavi.restsdk.model;

namespace jp.co.ralvirix.ridoc.smartnavi.model
{
    /// <summary>
    /// フォルダープロパティ
    /// </summary>
    /// <version>2.0.0</version>
    public class RsnFolderProperty
    {
        /// <summary>
        /// オブジェクト種別
        /// </summary>
        private const string OBJECT_TYPE_FOLDERPROPERTY = "folderProperty";

        /// <summary>
        /// ルートフォルダからのパス
        /// </summary>
        private string _rootPath;

        /// <summary>
        /// フォルダープロパティ（サーバーから取得）
        /// </summary>
        private Folder _folderProperty = new Folder();

        /// <summary>
        /// コンストラクタ
        /// </summary>
        /// <version>3.0.0</version>
        internal RsnFolderProperty()
        {
            // A new instance reports DateTime.MinValue as its creation time and the
            // folder-property constant as its type until internal code overwrites them.
            _folderProperty.createDate = System.DateTime.MinValue;
            _folderProperty.type = OBJECT_TYPE_FOLDERPROPERTY;
        }

        /// <summary>
        /// 	フォルダーID（非改ざん）
        /// </summary>
        /// <returns>フォルダーID</returns>
        /// <version>2.0.0</version>
        public string id
        {
            get { return _folderProperty.id; }
            internal set { _folderProperty.id = value; }
        }

        /// <summary>
        /// フォルダー名
        /// </summary>
        /// <returns>フォルダー名</returns>
        /// <version>2.0.0</version>
        public string name
        {
            get { return _folderProperty.name; }
            // The name is written straight into the wrapped Folder with no check on its length or
            // characters.
            set { _folderProperty.name = value; }
        }

        /// <summary>
        /// オブジェクト種別を取得します。
        /// </summary>
        /// <returns>オブジェクト種別を返す</returns>
        /// <version>2.0.0</version>
        public string objectType
        {
            // This reads Folder.type, the same field the constructor seeds.
            get { return _folderProperty.type; }
            internal set { _folderProperty.type = value; }
        }

        /// <summary>
        /// 作成日時
        /// </summary>
        /// <returns>作成日</returns>
        /// <version>2.0.0</version>
        public System.DateTime createDate
        {
            get
            {
                // The wrapped createDate is nullable, since .Value is read below. A null is
                // reported as DateTime.MinValue, the value the constructor seeds, so callers never
                // receive null from this property.
                if (null == _folderProperty.createDate)
                {
                    return System.DateTime.MinValue;
                }
                else
                {
                    return _folderProperty.createDate.Value;
                }
            }
            internal set { _folderProperty.createDate = value; }
        }

        /// <summary>
        /// 親フォルダID（非改ざん）
        /// </summary>
        /// <returns>親フォルダID</returns>
        /// <version>2.0.0</version>
        public string parentId
        {
            get { return _folderProperty.parentId; }
            internal set { _folderProperty.parentId = value; }
        }

        /// <summary>
        /// ルートフォルダからのパス
        /// ※フォルダ属性一覧取得にて取得する場合のみ
        /// </summary>
        /// <returns>ルートフォルダからのパス</returns>
        /// <version>2.0.0</version>
        public string rootPath
        {
            // This value is kept in this class, not in the Folder, so it is null unless internal
            // code sets it.
            get { return _rootPath; }
            internal set { _rootPath = value; }
        }

        /// <summary>
        /// 文書種別ID
        /// </summary>
        /// <returns>文書種別ID</returns>
        /// <version>3.0.0</version>
        public string documentTypeId
        {
            // This maps to Folder.typeId, so the public name differs from the field it stores to.
            get { return _folderProperty.typeId; }
            set { _folderProperty.typeId = value; }
        }

        /// <summary>属性：ID</summary>
        public static readonly string ID = "id";

        /// <summary>属性：名称</summary>
        public static readonly string NAME = "name";

        /// <summary>属性：オブジェクト種別</summary>
        public static readonly string OBJECT_TYPE = "objectType";

        /// <summary>属性：作成日時</summary>
        public static readonly string CREATE_DATE = "createDate";

        /// <summary>属性：ルートフォルダからのパス</summary>
        public static readonly string ROOT_PATH = "pathIds";

        /// <summary>属性：親フォルダID</summary>
        public static readonly string PARENT_ID = "parentId";

        /// <summary>属性：サイズ</summary>
        public static readonly string SIZE = "size";

        /// <summary>属性：文書種別ID</summary>
        public static readonly string DOCUMENT_TYPE_ID = "documentTypeId";
    }
}
