/*
 * Five numeric profile values held by ChannelStubModel.profile.
 */
namespace WebServiceStubDll
{
    public class ProfileStubModel
    {
        public long high;
        public long medium;
        public long low;
        public long record;
        public long recordEvent;
    }
}
