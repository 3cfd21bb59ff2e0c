/*
 * Decoder and monitor placement of a channel, held by ChannelStubModel.svmChannel as public
 * fields.
 */
namespace WebServiceStubDll
{
    public class VmChannelStubModel
    {
        public string decoderGuid;
        public long decoderMonitorIndex;
        public bool activated;
        public long wallMonitorIndex;
        public string decoderMonitorGuid;
        public long sourceIndex;
        public string sourceName;
        public long monitorSourceType;
    }
}
