using System.Collections.Generic;

namespace jp.co.ralvirix.ridoc.smartnavi.restsdk.model
{
    /// <summary>
    /// Class that has an information of work flow 
    /// </summary>
    public class WorkFlow : ObjectBase
    {
        /// <summary>
        /// applicant
        /// </summary>
        public Entry applicant { get; set; }

        /// <summary>
        /// approver
        /// </summary>
        public Entry approver { get; set; }

        /// <summary>
        /// waiting approver
        /// </summary>
        public Entry waitingApprover { get; set; }

        /// <summary>
        /// Circular list
        /// </summary>
        public List<Entry> circularList { get; set; }

        /// <summary>
        /// Distribution list
        /// </summary>
        public List<Entry> distributionList { get; set; }

        /// <summary>
        /// Log
        /// </summary>
        public Dictionary<string, List<WorkFlowLog>> log { get; set; }

        /// <summary>
        /// Flag for Sending Mail
        /// </summary>
        public bool enableSendMail { get; set; }

        /// <summary>
        /// Comment
        /// </summary>
        public string mailComment { get; set; }
    }
}
