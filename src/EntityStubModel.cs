/*
 * Lists the numeric codec, stream and capability values of one entity as public fields, with guid,
 * tempGuid and version as strings. ChannelStubModel holds these under the JSON key "entities".
 */
namespace WebServiceStubDll
{
    public class EntityStubModel
    {
        public long audioCodecCap;
        public long bitsPerSample;
        public long capability;
        public long channel;
        public long codec;
        public long frameSize;
        public string guid;
        public long playCap;
        public long sampleRate;
        public long slowSpeedCap;
        public long speedCap;
        public long streamType;
        public string tempGuid;
        public long type;
        public string version;
        public long videoCodecCap;
    }
}
