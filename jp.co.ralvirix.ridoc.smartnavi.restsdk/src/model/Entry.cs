/*
 * Data model for a user or group entry. It extends ObjectBase with names, domain, user space,
 * index, protection flag and mail addresses, both a single address and a list.
 */
using System;
using System.Collections.Generic;

namespace jp.co.ralvirix.ridoc.smartnavi.restsdk.model {
    /// <summary>
    /// エントリ
    /// </summary>
    public class Entry : ObjectBase {
        /// <summary>
        /// These are integer codes while entryType is a string, so comparing them means converting
        /// one side, for example 1 against "1".
        /// </summary>
        public static readonly int ENTRY_TYPE_USER = 1;
        public static readonly int ENTRY_TYPE_GROUP = 2;

        public string entryType { get; set; }
        public string userSpace { get; set; }
        public string domainName { get; set; }
        public string shortName { get; set; }
        public string longName { get; set; }
        public string phoneticName { get; set; }
        public string index { get; set; }
        public bool isProtected { get; set; }
        public string mailAddress { get; set; }

        /// <summary>
        /// [API] 受領者ｱﾄﾞﾚｽのﾘｽﾄ【SDK独自追加】
        /// </summary>        
        public List<String> mailAddressList { get; set; }

        public Entry() {
        }
    }
}
