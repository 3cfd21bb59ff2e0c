/*
 * Carries an assignment record of four string identifiers and an integer channel type, all as
 * auto-properties with no checks.
 */
namespace WebServiceStubDll
{
    public class AssignStubModel
    {
        public string channelGuid
        {
            get;
            set;
        }
        /// <summary>
        /// Declared as int, unlike the long type members of the other models.
        /// </summary>
        public int channelType
        {
            get;
            set;
        }
        public string componentGuid
        {
            get;
            set;
        }
        public string parentSiteGuid
        {
            get;
            set;
        }
        public string siteGuid
        {
            get;
            set;
        }
    }
}
