/*
 * Folder model: an ObjectBase subclass whose constructor marks it as a folder, adding size, type
 * ID, shortcut path lists and a URL, plus string constants naming its default property set.
 */
using System.Collections.Generic;

namespace jp.co.ralvirix.ridoc.smartnavi.restsdk.model
{
    /// <summary>
    /// フォルダの属性セットを定義するクラス
    /// <summary>
    public class Folder : ObjectBase
    {
        /// <summary>
        /// フォルダのデフォルトプロパティセット
        /// <summary>
        public static readonly string ID = "id";
        /// <summary>
        /// Each constant holds the property name as spelled on the model, for example NAME is
        /// "name" and PARENT_ID is "parentId".
        /// </summary>
        public static readonly string NAME = "name";
        public static readonly string OBJECT_TYPE = "objectType";
        public static readonly string CREATE_DATE = "createDate";
        public static readonly string ROOT_PATH = "rootPath";
        public static readonly string PARENT_ID = "parentId";
        public static readonly string DOCUMENT_TYPE_ID = "documentTypeId";

        public Folder()
        {
            // type is inherited and publicly settable, so this is only a starting value that a
            // later assignment can replace.
            type = TYPE_FOLDER;
        }

        /// <summary>
        /// サイズ
        /// <summary>
        public long? size { get; set; }

        /// <summary>
        /// 文書管理オブジェクトタイプID
        /// <summary>
        public string typeId { get; set; }

        /// <summary>
        /// ショートカットのパスID一覧
        /// <summary>
        public List<string> pathIds { get; set; }

        /// <summary>
        /// ショートカットのパス名一覧
        /// <summary>
        public List<string> pathNames { get; set; }

        /// <summary>
        /// Sandbox URI
        /// <summary>
        public string url { get; set; }
    }
}
