using System;
using System.Collections.Generic;
using Newtonsoft.Json;

namespace WebServiceStubDll
{
    #region Assign

    /// <summary> 할당 목록 </summary>
    public class AssignStubListModel
    {
        /// <summary>
        /// Declared as IList, so Newtonsoft.Json creates a List&lt;AssignStubModel&gt; when
        /// deserializing. It stays null when the payload has no AssignList key.
        /// </summary>
        public IList<AssignStubModel> AssignList { get; set; }
    }

    #endregion

    #region Ordering

    /// <summary> Unit 순서 리스트 모델 </summary>
    public class SiteOrderingStubModel
    {
        /// <summary> component id</summary>
        public string component_id { get; set; }

        /// <summary> 순서 숫자 </summary>        
        public Int64 ordering_num { get; set; }

        /// <summary> Unit id </summary>
        public string site_id { get; set; }
    }

    #endregion

    #region RecordingSchedule

    /// <summary> 녹화 예약 리스트 모델 </summary>
    public class RecordScheduleListStubModel
    {
        /// <summary>
        /// Stays null, not empty, when the payload has no RecordingSchedule key. Callers iterating
        /// it must handle null.
        /// </summary>
        public List<RecordScheduleStubModel> RecordingSchedule { get; set; }
    }

    /// <summary> 녹화 예약 모델 </summary>
    public class RecordScheduleStubModel : UnitStubModel
    {
        /// <summary> 변경 여부 </summary>
        public Int64 Revision { get; set; }

        /// <summary> 녹화 예약 Mapping </summary>
        public List<RecordSchedultMappingData> RecordingScheduleMapping { get; set; }
    }

    /// <summary> 녹화 예약 메핑 데이터 </summary>
    public class RecordSchedultMappingData
    {
        /// <summary>
        /// Int64 to match the other numeric codes in these contracts. A JSON number outside the
        /// Int64 range fails deserialization instead of wrapping.
        /// </summary>
        public Int64 EventType { get; set; }
        /// <summary>
        /// Pairs each EventType with the schedule applied to it. Nothing here stops the same
        /// EventType from appearing twice.
        /// </summary>
        public string ScheduleUID { get; set; }
    }

    #endregion

    #region Schedule

    /// <summary> 정기/예외 스케쥴 리스트 모델 </summary>
    public class ScheduleListStubModel
    {
        /// <summary> 예외 스케쥴 모델 </summary>
        public ScheduleStubModel HolidaySchedule { get; set; }

        /// <summary> 정기 스케쥴 모델 </summary>
        public List<ScheduleStubModel> Schedule { get; set; }
    }

    /// <summary> 정기/예외 스케쥴 모델 </summary>
    public class ScheduleStubModel : UnitStubModel
    {
        /// <summary> 정기 스케쥴 타입 </summary>
        public Int64 ScheduleType { get; set; }

        /// <summary> 예외 스케쥴 적용 여부 </summary>
        public bool UseHoliday { get; set; }

        /// <summary> 스케쥴 리스트 </summary>
        public List<ScheduleObjectStubModel> ScheduleObject { get; set; }
    }

    /// <summary> 스케쥴 오브젝트 </summary>
    public class ScheduleObjectStubModel
    {
        /// <summary> 종료 시간 </summary>
        public string EndTime { get; set; }

        /// <summary> 시작 시간 </summary>
        public string StartTime { get; set; }

        /// <summary> 스케쥴 타입 </summary>
        public Int64 SubType { get; set; }
    }

    #endregion

    #region UserGroup

    /// <summary> Guid 리스트 모델 </summary>
    public class GuidListStubModel
    {
        /// <summary>
        /// This is a public field, not a property. Newtonsoft.Json serializes public fields by
        /// default, so it still appears under the name "guidList". It stays null unless set or
        /// deserialized.
        /// </summary>
        public List<string> guidList;
    }

    /// <summary> 사용자 그룹 맵핑 목록 모델 </summary>
    public class UserGroupMappingListStubModel
    {
        /// <summary> 사용자 그룹 맵핑 리스트 </summary>
        public List<UserGroupMappingStubModel> UserGroupMapping { get; set; }
    }

    /// <summary> 사용자 그룹 맵핑 모델 </summary>
    public class UserGroupMappingStubModel
    {
        /// <summary> 작업 종류 </summary>
        public Int64 Operation { get; set; }

        /// <summary> UserGroup UID </summary>
        public string UserGroupUID { get; set; }

        /// <summary> 사용자 그룹 목록 리스트 </summary>
        public List<SiteUserGroupMappingStubModel> SiteUserGroupMapping { get; set; }
    }

    /// <summary> 사용자 그룹 목록 모델 </summary>
    public class SiteUserGroupMappingStubModel
    {
        /// <summary> 상위 UID </summary>
        public string ParentUID { get; set; }

        /// <summary> Site UID </summary>
        public string SiteUID { get; set; }

        /// <summary> CheckComponent UID 리스트 </summary>
        public List<UserGroupMappingUIDListStubModel> UserGroupMappingUIDList { get; set; }
    }

    /// <summary> 사용자 그룹 목록 모델 </summary>
    public class UserGroupMappingUIDListStubModel
    {
        /// <summary> 1 = One, 2 = All </summary>
        public int ControlLevel { get; set; }

        /// <summary> 장비 종류 enum ( 102 = Camera, 202 = DI, 206 = DO ) </summary>
        public int DeviceType { get; set; }

        /// <summary> 장비 종류 (2 = Camera, 4 = DI, 5 = DO) </summary>
        public int Type { get; set; }

        /// <summary>
        /// UID of the device or group this right applies to. Read it together with DeviceType and
        /// Type on the same entry.
        /// </summary>
        public string UID { get; set; }

        /// <summary>
        /// Parent of UID. This is separate from the ParentUID on the enclosing
        /// SiteUserGroupMappingStubModel, and the two may differ.
        /// </summary>
        public string ParentUID { get; set; }
    }

    #endregion

    #region Event Type 

    /// <summary> 이벤트 타입 목록 모델 </summary>
    public class EventTypeListStubModel
    {
        /// <summary> 이벤트 타입 리스트 </summary>
        public List<EventTypeStubModel> EventType { get; set; }
    }        

    /// <summary> 이벤트 타입 모델 </summary>
    public class EventTypeStubModel
    {
        /// <summary> 메타 정보 모델 </summary>
        public MetaInfoStubModel MetaInfo { get; set; }

        /// <summary> 설명 </summary>
        public string description { get; set; }

        /// <summary> 추가 설명 </summary>
        public string explanation { get; set; }

        /// <summary> 외부 이벤트 코드 </summary>
        public string extkey { get; set; }

        /// <summary> 필터 값 </summary>
        public Int64 filter { get; set; }

        /// <summary> 이벤트 타입 이름 </summary>
        public string name { get; set; }

        /// <summary> 이벤트 발생 타입 </summary>
        public Int64 source { get; set; }

        /// <summary> 이벤트 상태 타입 </summary>
        public Int64 type { get; set; }

        /// <summary> 이벤트 코드(ID) </summary>
        public Int64 value { get; set; }
    }

    /// <summary> 메타 정보 모델 </summary>
    public class MetaInfoStubModel
    {
        /// <summary> Color 정보 </summary>
        public string color { get; set; }        

        /// <summary> Alarm 화면 출력 여부 </summary>
        public Int64 display { get; set; }

        /// <summary> Priority 정보 </summary>
        public Int64 priority { get; set; }

        // <summary> 연동되는 위치 정보가 있는지 여부 </summary>
        public bool relatedLocation { get; set; }

        // <summary> 다른 Component와 연동되는 정보가 있는지 여부 </summary>
        public bool relatedWithLocation { get; set; }

        /// <summary> 심각도 </summary>
        public string severity { get; set; }

        /// <summary> 대상 장비 </summary>
        public Int64 unit_type { get; set; }

        /// <summary> Workflow Action 사용 </summary>
        public Int64 used_event_action { get; set; }
    }

    #endregion

    #region FileInfo

    /// <summary> 파일 정보 모델 </summary>
    public class FileInfoStubModel
    {
        /// <summary>
        /// Same shape as FileUploadResultStubModel. Keep both in step if the wire format changes.
        /// </summary>
        public string FileName { get; set; }

        /// <summary>
        /// Int32 size. A JSON value above Int32.MaxValue, about 2 GB, makes deserialization fail.
        /// </summary>
        public Int32 FileSize { get; set; }

        /// <summary>
        /// Name under which the stored file is kept. It can differ from FileName, which can repeat.
        /// </summary>
        public string FileUniqueName { get; set; }

        /// <summary>
        /// Position of the file within a list of files.
        /// </summary>
        public Int32 Index { get; set; }
    }

    #endregion

    #region License

    /// <summary> 라이센스 모델 </summary>
    public class LicenseStubModel
    {
        /// <summary> 활성 여부 </summary>
        public Int32 Activate { get; set; }

        /// <summary> 라이센스 ID </summary>
        public string LicenseID { get; set; }

        /// <summary> 제품명 </summary>
        public string ProductName { get; set; }

        /// <summary> Server IP </summary>
        public string ServerName { get; set; }

        /// <summary> 라이센스 UID </summary>
        public string UID { get; set; }
    }

    /// <summary> 라이센스 목록 모델 </summary>
    public class LicenseListStubModel
    {
        /// <summary> 라이센스 리스트 </summary>
        public List<LicenseStubModel> License { get; set; }
    }

    /// <summary> 라이센스 처리 결과 모델 </summary>
    public class ResultStubModel
    {
        /// <summary> 처리 결과 코드 </summary>
        public Int32 RESULT { get; set; }
    }

    #endregion

    #region Email

    /// <summary> Email 모델 </summary>
    public class EmailStubModel
    {
        /// <summary> 설명 </summary>
        public string Description { get; set; }

        /// <summary> Email Receiver 리스트 </summary>
        public List<EmailReceiverStubModel> EMAILRECEIVER { get; set; }

        /// <summary> 이름 </summary>
        public string Name { get; set; }

        /// <summary> 이름 확장 필드 </summary>
        public string NameExt { get; set; }

        /// <summary> 상위 UID </summary>
        public string ParentUID { get; set; }

        /// <summary> 발신자 SMTP Port </summary>
        public Int32 SMTPPort { get; set; }

        /// <summary> Email 발송 간격 </summary>
        public Int32 SendInterval { get; set; }

        /// <summary> 발신자 주소 </summary>
        public string SenderAddress { get; set; }

        /// <summary> 발신자 ID </summary>
        public string SenderID { get; set; }

        /// <summary> 발신자 명 </summary>
        public string SenderName { get; set; }

        /// <summary> 발신자 PW </summary>
        public string SenderPassword { get; set; }

        /// <summary> 발신자 SMTP Server </summary>
        public string SenderServer { get; set; }

        /// <summary> 제목 </summary>
        public string Subject { get; set; }

        /// <summary> Email 종류 </summary>
        public Int32 Type { get; set; }

        /// <summary> UID </summary>
        public string UID { get; set; }

        /// <summary> 사용자 인증 여부 </summary>
        public Int32 UseAuthentication { get; set; }

        /// <summary> SSL/TLS 여부 </summary>
        public Int32 UseSSL { get; set; }

        /// <summary> 유닛 버전에서 smtpport 로 수정됨 임시 호환 </summary>
        public Int32 smtpport { get; set; }

        /// <summary> Email Receiver 모델 </summary>
        public class EmailReceiverStubModel
        {
            /// <summary> 수신자 주소 </summary>
            public string Address { get; set; }

            /// <summary> Email UID </summary>
            public string EmailUID { get; set; }

            /// <summary> IsCC </summary>
            public Int32 IsCC { get; set; }

            /// <summary> 사용자 UID </summary>
            public string UserUID { get; set; }
        }
    }

    /// <summary> Email 목록 모델 </summary>
    public class EmailListStubModel
    {
        /// <summary> Email 리스트 </summary>
        public List<EmailStubModel> EMAIL { get; set; }
    }

    #endregion

    #region EventAction

    #region ActionList

    /// <summary> Action 목록 모델</summary>
    public class ActionListStubModel
    {
        /// <summary> AlarmOut Action 리스트 </summary>
        public List<AlarmOutActionStubModel> AlarmOutAction { get; set; }

        /// <summary> Camera Action 리스트 </summary>
        public List<CameraActionStubModel> CameraAction { get; set; }

        /// <summary> Console Action 리스트 </summary>
        public List<ConsoleActionStubModel> ConsoleAction { get; set; }

        /// <summary> SystemManager Action 리스트 </summary>
        public List<SystemManagerActionStubModel> SystemManagerAction { get; set; }

        /// <summary> AlarmOut Action 모델 </summary>
        public class AlarmOutActionStubModel
        {
            /// <summary> 실행 대상 UID (AlarmOut UID) </summary>
            public string TargetUID { get; set; }

            /// <summary> Workflow UID </summary>
            public string WorkflowUID { get; set; }

            /// <summary> Action 실행 여부 </summary>
            public Int32 bAlarmOutEnable { get; set; }
        }

        /// <summary> Camera Action 모델 </summary>
        public class CameraActionStubModel
        {
            /// <summary>
            /// Numeric flags, like the b-prefixed members. Nothing here enforces a 0/1 range.
            /// </summary>
            public Int32 PTZGroup { get; set; }

            /// <summary>
            /// Numeric flag, kept in step with PTZGroup.
            /// </summary>
            public Int32 PTZSwing { get; set; }

            /// <summary>
            /// Numeric flag, kept in step with PTZGroup.
            /// </summary>
            public Int32 PTZTouring { get; set; }

            /// <summary>
            /// Numeric flag. It defaults to 0 when the key is missing from the payload.
            /// </summary>
            public Int32 ShowThumbnail { get; set; }

            /// <summary> 실행 대상 UID </summary>
            public string TargetUID { get; set; }

            /// <summary>
            /// Numeric flag. It defaults to 0 when the key is missing from the payload.
            /// </summary>
            public Int32 UseTalk { get; set; }

            /// <summary> Workflow UID </summary>
            public string WorkflowUID { get; set; }

            /// <summary> Instance Viewer 사용 여부 </summary>
            public Int32 bInstantViewer { get; set; }

            /// <summary> Instance Viewer의 이벤트 녹화 사용 여부 </summary>
            public Int32 bInstantViewerRecord { get; set; }

            /// <summary> 이벤트 레코딩 시간 </summary>
            public Int32 eventRecordTimeSec { get; set; }

            /// <summary> 프리셋 번호 </summary>
            public Int32 nPresetIndex { get; set; }

            /// <summary>
            /// Numeric flag, like the other b-prefixed members. It defaults to 0 when the key is
            /// absent.
            /// </summary>
            public Int32 bRecordingStop { get; set; }
        }

        /// <summary> Console Action 모델 </summary>
        public class ConsoleActionStubModel
        {
            /// <summary> Worklow UID</summary>
            public string WorkflowUID { get; set; }

            /// <summary> Console Popup 실행 여부 </summary>
            public Int32 bPopUp { get; set; }

            /// <summary> 사운드 재생 여부 </summary>
            public Int32 bSound { get; set; }
        }

        /// <summary> SystemManager Action 모델 </summary>
        public class SystemManagerActionStubModel
        {
            /// <summary> Worklow UID</summary>
            public string WorkflowUID { get; set; }

            /// <summary> Email 발송 여부 </summary>
            public Int32 bEmail { get; set; }
        }
    }

    #endregion

    #region EventList

    /// <summary> Event 목록 모델 </summary>
    public class EventListStubModel
    {
        /// <summary> Event 리스트 </summary>
        public List<EventStubModel> Event { get; set; }

        /// <summary> Event 모델 </summary>
        public class EventStubModel
        {
            /// <summary> RootUID </summary>
            public string RootUID { get; set; }

            /// <summary> WorkflowUID </summary>
            public string WorkflowUID { get; set; }

            // Composite events 관련 필드
            public string complexEventID { get; set; }

            /// <summary> 이벤트 종류 </summary>
            public Int32 nEventType { get; set; }

            /// <summary> 이벤트 상세 종류 </summary>
            public Int32 nSubEventType { get; set; }

            /// <summary> Sequence 순서 </summary>
            public Int32 sequence { get; set; }            
        }
    }

    #endregion

    #region WorkflowInfo

    /// <summary> Workflow 정보 모델 </summary>
    public class WorkflowInfoStubModel
    {
        /// <summary> Workflow Depth </summary>
        public Int32 Depth { get; set; }

        /// <summary> 설명 </summary>
        public string Description { get; set; }

        /// <summary> 활성 여부 </summary>
        public Int32 bEnable { get; set; }

        /// <summary> 유효시간 </summary>
        public Int32 Duration { get; set; }

        /// <summary> Workflow Level </summary>
        public Int32 Level { get; set; }

        /// <summary> 이름 </summary>
        public string Name { get; set; }

        /// <summary> 이름 확장 필드 </summary>
        public string NameExt { get; set; }

        /// <summary> Workflow 옵션 </summary>
        public string Option { get; set; }

        /// <summary> 반환 시간 </summary>
        public Int32 ReturnTime { get; set; }

        /// <summary> ScheduleID </summary>
        public string ScheduleID { get; set; }

        /// <summary> Talk 파일 이름 </summary>
        public string TalkFileName { get; set; }

        /// <summary> Talk 파일 인덱스 </summary>
        public Int32 TalkIndex { get; set; }

        /// <summary> Workflow 종류 </summary>
        public Int32 Type { get; set; }

        /// <summary> WorkflowUID </summary>
        public string WorkflowUID { get; set; }
    }

    #endregion

    #region EventAction Model

    /// <summary> EventAction 모델 </summary>
    public class EventActionStubModel
    {
        /// <summary> Action 모델 </summary>
        public ActionListStubModel ActionList { get; set; }

        /// <summary> Event 모델 </summary>
        public EventListStubModel EventList { get; set; }

        /// <summary> Workflow 모델 </summary>
        public WorkflowInfoStubModel WorkflowInfo { get; set; }
    }

    /// <summary> EventAction 목록 모델 </summary>
    public class EventActionListStubModel
    {
        /// <summary> Event Action 리스트 </summary>
        public List<EventActionStubModel> Workflow { get; set; }
    }

    /// <summary> EventAction 조회 모델 </summary>
    public class EventActionQueryStubModel
    {
        /// <summary> Event 발생 장비 종류 </summary>
        public Int32 Type { get; set; }

        /// <summary> Event 발생 장비 UID </summary>
        public string SourceID { get; set; }
    }

    #endregion

    #endregion

    #region FavoriteStubModel

    /// <summary> 즐겨 찾기 채널 모델 </summary>
    public class FavoriteChannelStubModel
    {
        /// <summary> 카메라 UID </summary>
        public string CamUID { get; set; }

        /// <summary> Channel 번호 </summary>
        public Int32 Channel { get; set; }
    }

    /// <summary> 즐겨 찾기 모델 </summary>
    public class FavoriteStubModel
    {
        /// <summary> 설명 </summary>
        public string Description { get; set; }

        /// <summary> Favorite Channel 리스트 </summary>
        public List<FavoriteChannelStubModel> FavoriteChannel { get; set; }

        /// <summary> 이름 </summary>
        public string Name { get; set; }

        /// <summary> 이름 확장 필드 </summary>
        public string NameExt { get; set; }

        /// <summary> 상위 UID </summary>
        public string ParentUID { get; set; }

        /// <summary> Grid 분할 양식 </summary>
        public Int32 Pattern { get; set; }

        /// <summary> 종류 </summary>
        public Int32 Type { get; set; }

        /// <summary> UID </summary>
        public string UID { get; set; }
    }

    /// <summary> Favorite 목록 모델 </summary>
    public class FavoriteListStubModel
    {
        /// <summary> Favorite 리스트 </summary>
        public List<FavoriteStubModel> Favorite { get; set; }
    }

    #endregion

    #region File

    /// <summary> 파일 업/다운로드 처리 결과 </summary>
    public class FileUploadResultStubModel
    {
        /// <summary>
        /// Mirrors FileInfoStubModel field for field. JSON from either type deserializes into the
        /// other.
        /// </summary>
        public string FileName { get; set; }

        /// <summary>
        /// Int32, so a size above Int32.MaxValue fails deserialization.
        /// </summary>
        public System.Int32 FileSize { get; set; }

        /// <summary>
        /// Stored name, distinct from FileName.
        /// </summary>
        public string FileUniqueName { get; set; }

        /// <summary>
        /// Position of the file in the batch.
        /// </summary>
        public Int32 Index { get; set; }
    }

    #endregion

    #region Import/Export

    /// <summary> DB Import 결과 </summary>
    public class DataBaseImportResultStubModel
    {
        /// <summary> Code </summary>
        public Int32 Code { get; set; }
    }

    #endregion

    #region Preset
    
    /// <summary> 프리셋 모델 </summary>
    public class PresetStubModel
    {
        /// <summary>카메라 UID</summary>
        public string CameraUID { get; set; }

        /// <summary>프리셋 index</summary>
        public int Index { get; set; }

        /// <summary>프리셋 이름</summary>
        public string Name { get; set; }

        /// <summary>Pan 값</summary>
        public float Pan { get; set; }

        /// <summary>Tilt 값</summary>
        public float Tilt { get; set; }

        /// <summary>Zoom 값</summary>
        public float Zoom { get; set; }
    }

    /// <summary> 프리셋 목록 모델 </summary>
    public class PresetListStubModel
    {
        /// <summary> 프리셋 리스트  </summary>
        public List<PresetStubModel> PRESET { get; set; }
    }

    #endregion

    #region UserLog

    /// <summary> 사용자 로그 모델 </summary>
    public class UserLogStubModel
    {
        /// <summary> 권한 </summary>
        public string permission { get; set; }

        /// <summary> 로그 파라미터 </summary>
        public Dictionary<string, string> parameter;
    }

    #endregion

    #region Password

    /// <summary> Password 변경 모델 </summary>
    public class PasswordChangeStubModel
    {
        /// <summary> 패스워드 확인 문자열 </summary>
        public string ConfirmPassword { get; set; }

        /// <summary>  New Password </summary>
        public string NewPassword { get; set; }

        /// <summary> Old Password </summary>
        public string OldPassword { get; set; }

        /// <summary> 사용자 UID </summary>
        public string UserID { get; set; }
    }

    #endregion

    #region SystemSettings

    /// <summary> SystemSettings 타입 정보 모델 </summary>
    public class TypeConfigStubModel
    {
        /// <summary> 타입 모델 </summary>
        public List<TypeStubModel> Type { get; set; }

        /// <summary> 타입 모델 </summary>
        public class TypeStubModel
        {
            /// <summary> 이름 </summary>
            public string Name { get; set; }

            /// <summary> 값 </summary>
            public string Value { get; set; }
        }
    }
    #endregion

    #region PresetGroup

    /// <summary> 프리셋 그룹 모델 </summary>
    public class PresetGroupStubModel
    {
        /// <summary> 카메라 UID </summary>
        public string CamID { get; set; }

        /// <summary> PresetGroup UID </summary>
        public string ID { get; set; }

        /// <summary> 프리셋 간격 (초) </summary>
        public int PatrolInterval { get; set; }

        /// <summary> 프리셋 순서 모델 </summary>
        public PresetSequenceStubModel Sequence { get; set; }

        /// <summary> 프리셋 그룹 사용 여부 </summary>
        public int Using { get; set; }

        /// <summary> 프리셋 순서 모델 </summary>
        public class PresetSequenceStubModel
        {
            /// <summary> 프리셋 인덱스 리스트 </summary>
            public List<int> Index { get; set; }
        }
    }

    /// <summary> 프리셋 그룹 목록 모델 </summary>
    public class PresetGroupListStubModel
    {
        /// <summary> 프리셋 그룹 리스트</summary>
        public List<PresetGroupStubModel> PresetGroup { get; set; }
    }

    #endregion

    #region TsmModels

    /// <summary> 공통 Response Model </summary>
    public class TsmResponseStubModel
    {
        /// <summary>
        /// Kept as a string, not a number, so codes that are not numeric still deserialize.
        /// </summary>
        public string code { get; set; }

        /// <summary>
        /// Text that goes with code.
        /// </summary>
        public string message { get; set; }

        /// <summary>
        /// Additional detail that goes with code.
        /// </summary>
        public string description { get; set; }

        /// <summary>
        /// Version reported in the response, taken as received.
        /// </summary>
        public string version { get; set; }
    }

    #endregion

    #region FederationSite Model

    /// <summary> Federation Site 모델 </summary>
    public class FederationsiteStubModel
    {
        /// <summary> 설명 </summary>
        public string description { get; set; }

        /// <summary>
        /// Numeric error code for this site. It defaults to 0 when the key is absent.
        /// </summary>
        public int errorcode { get; set; }

        /// <summary>
        /// GUID of the site, kept as a string.
        /// </summary>
        public string guid { get; set; }

        /// <summary>
        /// Address kept as text, with no format checked here.
        /// </summary>
        public string ip { get; set; }

        /// <summary>
        /// Message-queue info, passed through as an opaque string.
        /// </summary>
        public string mqInfo { get; set; }

        /// <summary>
        /// Passed through as received.
        /// </summary>
        public string oid { get; set; }

        /// <summary>
        /// Parent GUID as a string. Unlike parentuid, which is an int, it is not a number.
        /// </summary>
        public string parentguid { get; set; }

        /// <summary>
        /// Numeric parent id. It sits alongside parentguid and does not replace it.
        /// </summary>
        public int parentuid { get; set; }

        /// <summary>
        /// Held in plain text in this model and serialized as-is with the object.
        /// </summary>
        public string password { get; set; }

        /// <summary>
        /// A string, not a number, so a JSON number here is converted to text on deserialization.
        /// </summary>
        public string port { get; set; }

        /// <summary>나중에 등록 시도(전송) 할 때마다 증가된다.</summary>
        public int requestid { get; set; }        

        /// <summary>system 테이블 name.</summary>
        public string siteName { get; set; } 

        /// <summary>
        /// Site status code. It is separate from syncJob.status.
        /// </summary>
        public int status { get; set; }

        // <summary>연동 job </summary>
        public SyncjobStubModel syncJob { get; set; }

        /// <summary>
        /// Account name that goes with password.
        /// </summary>
        public string userName { get; set; }

        /// <summary>domainGuid</summary>
        public string domainGuid { get; set; }

        /// <summary> Syncjob 모델 </summary>
        public class SyncjobStubModel
        {
            /// <summary>
            /// Whether the sync job runs.
            /// </summary>
            public bool enable { get; set; }

            /// <summary>
            /// Id of the sync job.
            /// </summary>
            public int jobid { get; set; }

            /// <summary>
            /// Display name of the sync job.
            /// </summary>
            public string jobname { get; set; }

            /// <summary>
            /// Result of the last sync.
            /// </summary>
            public bool lastsyncstatus { get; set; }

            /// <summary>
            /// Int64, so a value in epoch milliseconds fits without overflow.
            /// </summary>
            public Int64 lastsynctime { get; set; }

            /// <summary>
            /// UID of the site this job syncs.
            /// </summary>
            public string siteuid { get; set; }

            // <summary> 후순위 join/연동 진행 순서에 따른 상태.</summary>
            public int status { get; set; }

            /// <summary>
            /// Interval between sync runs, kept as an int.
            /// </summary>
            public int timeinterval { get; set; }
        }
    }

    /// <summary>
    /// 연동 등록처리 request model
    /// </summary>
    public class FederationRequestStubModel
    {
        /// <summary>
        /// 승인자guid
        /// </summary>
        public string approverid { get; set; }

        /// <summary>
        /// 생성시각
        /// </summary>
        public Int64 createdtime { get; set; }

        /// <summary>
        /// 신청 guid
        /// </summary>
        public int id { get; set; }

        /// <summary>
        /// 신청자 ip
        /// </summary>
        public string ip { get; set; }

        /// <summary>
        /// Message-queue info, passed through as an opaque string.
        /// </summary>
        public string mqinfo { get; set; }

        /// <summary>
        /// 신청자 name
        /// </summary>
        public string name { get; set; }

        /// <summary>
        /// Free text attached to the request.
        /// </summary>
        public string note { get; set; }

        /// <summary>
        /// Held in plain text in this model and serialized with the request.
        /// </summary>
        public string password { get; set; }

        /// <summary>
        /// 신청자 guid
        /// </summary>
        public string requestorid { get; set; }

        /// <summary>
        /// 처리 상태
        /// </summary>
        public int status { get; set; }

        /// <summary>
        /// 처리 시각
        /// </summary>
        public Int64 updatedtime { get; set; }

        /// <summary>
        /// 신청자 id
        /// </summary>
        public string username { get; set; }

        /// <summary>
        /// domainGuid
        /// </summary>
        public string uuid { get; set; }
    }

    /// <summary>
    /// 연동 등록처리 request model
    /// </summary>
    public class FederationRequestListStubModel
    {
        /// <summary>
        /// 연동 대기 정보들
        /// </summary>
        public List<FederationRequestStubModel> request { get; set; }
    }

    #endregion

    #region FederationSyncUnit

    /// <summary> Federation Unit Model </summary>
    public class FederationSyncStubModel
    {
        /// <summary>
        /// A number like Distance. No range is enforced here.
        /// </summary>
        public int Angle { get; set; }

        /// <summary>
        /// Free text describing the unit.
        /// </summary>
        public string Description { get; set; }

        /// <summary>
        /// Kept as an int, so fractional values are not carried.
        /// </summary>
        public int Distance { get; set; }
                
        /// <summary>
        /// Display name of the unit.
        /// </summary>
        public string Name { get; set; }

        /// <summary>
        /// Extension field for Name, as in the other models.
        /// </summary>
        public string NameExt { get; set; }

        /// <summary>
        /// UID of the unit's parent.
        /// </summary>
        public string ParentUID { get; set; }

        /// <summary>
        /// Unit type code.
        /// </summary>
        public int Type { get; set; }

        /// <summary>
        /// UID of the unit.
        /// </summary>
        public string UID { get; set; }

        /// <summary>
        /// Lower-case name, distinct from UID, so JSON matches it by its own key. Newtonsoft
        /// matches names case-insensitively only as a fallback.
        /// </summary>
        public string systemuid { get; set; }

        /// <summary>
        /// Passed through as received.
        /// </summary>
        public string uuid { get; set; }
    }
 
    #endregion

    #region FederationEventFilter Model

    /// <summary> Federation Event filter Model </summary>
    public class FederationEventFilterStubModel
    {
        /// <summary>
        /// Event code that the filter matches.
        /// </summary>
        public int EventCode { get; set; }

        /// <summary>
        /// Display name of the filter.
        /// </summary>
        public string Name { get; set; }

        /// <summary>
        /// Source code that the filter matches.
        /// </summary>
        public int Source { get; set; }

        /// <summary>
        /// Status code of the filter.
        /// </summary>
        public int Status { get; set; }

        /// <summary>
        /// Identifier of the linked system the filter belongs to.
        /// </summary>
        public string SystemUuid { get; set; }
    }

    #endregion

    #region IntegrationModels

    #region ChannelMappingModels   
    /// <summary> 채널 매핑 리스트 모델 </summary>
    public class ChannelMappingListStubModel
    {
        /// <summary> 채널 매핑 리스트 </summary>
        public List<ChannelMappingStubModel> content { get; set; }

        /// <summary> page 관련 정보 </summary>
        public bool first { get; set; }

        /// <summary> page 관련 정보 </summary>
        public bool last { get; set; }

        /// <summary> page 관련 정보 </summary>
        public int number { get; set; }

        /// <summary> page 관련 정보 </summary>
        public int numberOfElements { get; set; }

        /// <summary> page 관련 정보 </summary>
        public int size { get; set; }

        /// <summary> page 관련 정보 </summary>
        public int totalElements { get; set; }

        /// <summary> page 관련 정보 </summary>
        public int totalPages { get; set; }
    }

    /// <summary> 채널 매핑 모델 </summary>
    public class ChannelMappingStubModel
    {
        /// <summary> 채널 guid  </summary>
        public string channelGuid { get; set; }

        /// <summary> Site guid </summary>
        public string grandParentGuid { get; set; }

        /// <summary> 서버 guid </summary>
        public string parentGuid { get; set; }

        /// <summary> 서버 type (1:RMS, 2:MS) </summary>
        public int parentType { get; set; }
    }
    #endregion

    #region MediaGatewayMappingModel   
    /// <summary> Media Gateway 목록 모델 </summary>
    public class MediaGatewayMappingStubModel
    {
        /// <summary> 매핑 리스트  </summary>
        public List<MappingStubModel> Mapping { get; set; }

        // 대상 채널 ID
        public string TargetID { get; set; }

        /// <summary> GWMapping 모델 </summary>
        public class MappingStubModel
        {
            /// <summary>
            /// Id of the mapped item.
            /// </summary>
            public string MappingID { get; set; }

            /// <summary>
            /// Parent id of MappingID.
            /// </summary>
            public string MappingPID { get; set; }

            /// <summary>
            /// Type code of the mapping.
            /// </summary>
            public int MappingType { get; set; }

            /// <summary>
            /// System that owns the mapping.
            /// </summary>
            public string SystemID { get; set; }
        }
    }
    #endregion

    #region ChannelListPageModels   
    /// <summary> single engine용 채널 리스트 모델 </summary>
    public class ChannelListPageStubModel
    {
        /// <summary> 채널 매핑 리스트 </summary>
        public List<ChannelStubModel> content { get; set; }

        /// <summary> page 관련 정보 </summary>
        public bool first { get; set; }

        /// <summary> page 관련 정보 </summary>
        public bool last { get; set; }

        /// <summary> page 관련 정보 </summary>
        public int number { get; set; }

        /// <summary> page 관련 정보 </summary>
        public int numberOfElements { get; set; }

        /// <summary> page 관련 정보 </summary>
        public int size { get; set; }

        /// <summary> page 관련 정보 </summary>
        public int totalElements { get; set; }

        /// <summary> page 관련 정보 </summary>
        public int totalPages { get; set; }
    }
    #endregion

    #endregion

    #region RestServiceStub

    /// <summary> WebServiceStubUtil.D_OutputDebugString 에 넣는 디버그 출력 delegate </summary>
    public delegate void Dele_WebserviceOutputDebugString(int nLevel, object obj, string strDebug);

    /// <summary>
    /// WebServiceHelper를 Tools에서에서 호출하기 위한 Stub,
    /// WebServiceHelper를 사용하고 싶지 않으면, 직접 src를 넣어줘도 된다.
    /// </summary>
    public class WebServiceStubUtil
    {
        // src에 있는 WebServiceStubUtil 클래스를 Tools에서 사용하게 하려면 이 구문이 필요.
        public static Dele_WebserviceOutputDebugString D_OutputDebugString = null;

        /// <summary>
        /// Forwards to D_OutputDebugString when a host has set it. While it is null, the message is
        /// dropped and nothing is thrown, so callers never need to check for a hook first.
        /// </summary>
        public static void OutputDebugString(int nLevel, object obj, string strDebug)
        {
            // Reads the static field, then invokes it. The null test and the call are two separate
            // reads, so a host clearing the hook from another thread between them would make the
            // call throw. Copying the field into a local first would keep both reads on the same
            // value.
            if (null != D_OutputDebugString)
                D_OutputDebugString(nLevel, obj, strDebug);
        }
    }
    #endregion
}
