/*
 * Models a layout tree for JSON. LayoutListStubModel holds LayoutStubModel entries under
 * LAYOUTINFO, and each entry pairs one LayoutDataStubModel with lists of maps and panorama
 * settings. Maps hold point entries and link entries, and link entries refer to layouts by
 * LinkedLayoutUID. No attributes rename anything, so upper-case names such as LAYOUT and MAPENTRY
 * are written as they stand.
 */
using System.Collections.Generic;

namespace WebServiceStubDll
{
    public class LayoutListStubModel
    {
        public List<LayoutStubModel> LAYOUTINFO { get; set; }
    }

    /// <summary>
    /// LAYOUT, MAP and Panorama are sibling keys of one entry, not nested inside each other.
    /// </summary>
    public class LayoutStubModel
    {
        public LayoutDataStubModel LAYOUT { get; set; }
        public List<MapDataStubModel> MAP { get; set; }
        public List<PanoramaDataStubModel> Panorama { get; set; }
    }

    /// <summary>
    /// Layout details on top of UnitStubModel's UID and naming properties; LAYOUTCAM holds
    /// CameraDataStubModel items.
    /// </summary>
    public class LayoutDataStubModel : UnitStubModel
    {
        public long LayoutType { get; set; }
        public long ScreenMode { get; set; }
        public long PatternID { get; set; }
        public string OwnerShip { get; set; }
        public long createTime { get; set; }
        public List<CameraDataStubModel> LAYOUTCAM { get; set; }
    }

    /// <summary>
    /// Refers to a camera by a string UID plus numeric channel and profile values.
    /// </summary>
    public class CameraDataStubModel
    {
        public string CamUID { get; set; }
        public long Channel { get; set; }
        public long profile { get; set; }
    }

    /// <summary>
    /// One map: coordinates, zoom and angles are float, image dimensions and revision are long, and
    /// the entries hang off MAPENTRY and MAPLINKENTRY.
    /// </summary>
    public class MapDataStubModel
    {
        public string ParentMapID { get; set; }
        public string UID { get; set; }
        public string Name { get; set; }
        public string Description { get; set; }
        public long Floor { get; set; }
        public float X { get; set; }
        public float Y { get; set; }
        public float Z { get; set; }
        public float Zoom { get; set; }
        public float AngleX { get; set; }
        public float AngleY { get; set; }
        public string IMAGE { get; set; }
        public long ImageWidth { get; set; }
        public long ImageHeight { get; set; }
        public long ImageSize { get; set; }
        public long RevisionNumber { get; set; }
        public float IconScale { get; set; }
        public long FontSize { get; set; }
        public long TextLocation { get; set; }
        public long CoordType { get; set; }
        public bool MapMode { get; set; }
        public List<MapEntryDataStubModel> MAPENTRY { get; set; }
        public List<MapLinkEntryDataStubModel> MAPLINKENTRY { get; set; }

    }

    /// <summary>
    /// Position, angle, size, latitude and longitude are float, which keeps about seven significant
    /// digits; for example, 127.12345678 is stored as roughly 127.12346.
    /// </summary>
    public class MapEntryDataStubModel
    {
        public string UID { get; set; }
        public string ParentUID { get; set; }
        public long SubID { get; set; }
        public long EntryType { get; set; }
        public long EntrySubType { get; set; }
        public string EntryName { get; set; }
        public float X { get; set; }
        public float Y { get; set; }
        public float Angle { get; set; }
        public float EntrySize { get; set; }
        public string ImageName { get; set; }
        public float Latitude { get; set; }
        public float Longitude { get; set; }
    }

    /// <summary>
    /// Same shape as MapEntryDataStubModel but without a UID, parent or size; LinkedLayoutUID holds
    /// a layout UID as a string.
    /// </summary>
    public class MapLinkEntryDataStubModel
    {
        public long EntryType { get; set; }
        public long EntrySubType { get; set; }
        public string EntryName { get; set; }
        public float X { get; set; }
        public float Y { get; set; }
        public float Angle { get; set; }
        public string ImageName { get; set; }
        public string LinkedLayoutUID { get; set; }
    }

    /// <summary>
    /// Panorama settings for one camera: the fields of view are float, while the pan and tilt
    /// angles and move values are long.
    /// </summary>
    public class PanoramaDataStubModel
    {
        public string CameraUID { get; set; }
        public float HolizontalFov { get; set; }
        public float VerticalFov { get; set; }
        public long StartPanAngle { get; set; }
        public long StartTiltAngle { get; set; }
        public long EndPanAngle { get; set; }
        public long EndTiltAngle { get; set; }
        public long PanMoveValue { get; set; }
        public long TiltMoveValue { get; set; }
    }
}
