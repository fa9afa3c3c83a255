/*
 * One workflow log record: a processing string, the associated Entry, an optional update date and
 * a comment.
 */
using System;

namespace jp.co.ralvirix.ridoc.smartnavi.restsdk.model {
    public class WorkFlowLog {
        public string processing { get; set; }
        public Entry entry { get; set; }
        public DateTime? updateDate { get; set; }
        public string comment { get; set; }

        public WorkFlowLog() {
        }
    }
}
