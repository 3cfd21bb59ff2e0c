/*
 * Decoder, wall and on-screen display settings of a component, held by
 * ComponentStubModel.svmComponent as public fields. Counts, sizes and modes are long, the CUDA
 * capability and use flags are bool, and the user group guid, PC spec, wall pattern and OSD flag
 * are strings.
 */
namespace WebServiceStubDll
{
    public class VmComponentStubModel
    {
        public string userGroupGuid;
        public string pcSpec;
        public long licenseChannel;
        public long decoderType;
        public long maxMonitorCnt;
        public long activeMonitorCnt;
        public long displayOSD;
        public long tilePatternCap;
        public long useIFrame;
        public long useLowResolution;
        public long videoBuffer;
        public bool cudaDecoderCap;
        public bool useCudaDecoder;
        public long cudaDecoderChannel;
        public long wallType;
        public long lowCount;
        public long columnCount;
        public string wallPattern;
        public long maxPortCnt;
        public string lastWallModeGuid;
        public long lastWallModeType;
        public string wallOsdFlag;
        public long osdTextSize;
        public long osdIconSize;
        public long mapTileSize;
    }
}
