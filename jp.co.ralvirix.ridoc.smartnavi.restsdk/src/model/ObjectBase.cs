using System;

namespace jp.co.ralvirix.ridoc.smartnavi.restsdk.model
{
    /// <summary>
    /// オブジェクトの属性セットを定義するクラス
    /// <summary>
    public class ObjectBase
    {
        /// <summary>
        /// オブジェクトTypeの定数
        /// <summary>
        /// フォルダ
        public static readonly string TYPE_FOLDER = "folder";
        /// 文書保存庫
        public static readonly string TYPE_CABINET = "cabinet";
        /// お気に入りカテゴリ
        public static readonly string TYPE_FAVORITE_CATEGORY = "favoriteCategory";
        /// お気に入り
        public static readonly string TYPE_FAVORITE = "favorite";
        /// ゴミ箱
        public static readonly string TYPE_TRASH = "trash";
        /// 文書
        public static readonly string TYPE_DOCUMENT = "document";
        /// ショートカット
        public static readonly string TYPE_SHORTCUT = "shortcut";


        /// <summary>
        /// ID
        /// <summary>
        public string id { get; set; }

        /// <summary>
        /// Name
        /// <summary>
        public string name { get; set; }

        /// <summary>
        /// CabinetのID
        /// <summary>
        public string cabId { get; set; }

        /// <summary>
        /// 生成時刻
        /// <summary>
        public DateTime? createDate { get; set; }

        /// <summary>
        /// 種類
        /// <summary>
        /// typeは、以下のObjectInfo委譲クラスでセットする。
        /// Objectinfodomain
        /// Objectinfocabinet
        /// Objectinfofolder
        /// Objectinfofavoritecategory
        /// Objectinfofavorite
        /// Objectinfotrash
        /// Objectinfodocument
        /// Objectinfoshortcut
        public string type { get; set; }

        /// <summary>
        /// 親フォルダのID
        /// <summary>
        public string parentId { get; set; }
    }
}
