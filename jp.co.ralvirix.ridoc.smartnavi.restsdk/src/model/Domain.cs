namespace jp.co.ralvirix.ridoc.smartnavi.restsdk.model
{
    /// <summary>
    /// ドメインの属性セットを定義するクラス
    /// <summary>
    public class Domain : ObjectBase
    {
        /// <summary>
        /// 未使用
        /// <summary>
        public string folderType {get; set;}

        /// <summary>
        /// (無し)
        /// <summary>
        public string pathName {get; set;}

        /// <summary>
        /// 未使用
        /// <summary>
        public string phoneticName {get; set;}
    }
}
