using System;

namespace AlertMsg
{
    /// <summary>
    /// The attribute lets the runtime serializer write and read every private field below, so
    /// renaming or retyping a field changes the serialized form that stored data must match.
    /// </summary>
    [Serializable()]
    public class Alert
    {
        /// <summary>
        /// Each bool starts false and each string starts null until set; nothing here sets defaults
        /// or checks values.
        /// </summary>
        private bool clientLoggedOff;
        private bool isNew;
        private bool viewOpenAlerts;
        private bool viewClosedAlerts;
        private string productnum;
        private string productname;
        private string productissue;
        private string username;
        private string alertcreatedate;
        private string alertstatus;
        private int alertNum;

        /// <summary>
        /// The two view flags are independent, so both or neither may be true at once.
        /// </summary>
        public bool ViewOpenAlerts
        {
            get { return viewOpenAlerts; }
            set { viewOpenAlerts = value; }
        }

        public bool ViewClosedAlerts
        {
            get { return viewClosedAlerts; }
            set { viewClosedAlerts = value; }
        }


        public bool ClientLoggedOff
        {
            get { return clientLoggedOff; }
            set { clientLoggedOff = value; }
        }

        public bool IsNew
        {
            get { return isNew; }
            set { isNew = value; }
        }

        public string ProductNum
        {
            get { return productnum; }
            set { productnum = value; }
        }

        public string ProductName
        {
            get { return productname; }
            set { productname = value; }
        }

        public string ProductIssue
        {
            get { return productissue; }
            set { productissue = value; }
        }
        public string UserName
        {
            get { return username; }
            set { username = value; }
        }

        /// <summary>
        /// Kept as text, so no date format is parsed or checked; whatever a caller stores is
        /// returned unchanged.
        /// </summary>
        public string AlertCreateDate
        {
            get { return alertcreatedate; }
            set { alertcreatedate = value; }
        }

        public string AlertStatus
        {
            get { return alertstatus; }
            set { alertstatus = value; }
        }

        /// <summary>
        /// Starts at zero when never assigned, and any int, including negatives, is accepted.
        /// </summary>
        public int AlertNum
        {
            get { return alertNum; }
            set { alertNum = value; }
        }
    }
}
