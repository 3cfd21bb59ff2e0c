/*
 * Exercises the web service client against a shared test server, one domain area per test. Most
 * tests take a logged-in client from `ServerFixture`, create records with POST, change them with
 * PUT, and read them back with GET to check that the new values arrived and the UIDs stayed the
 * same. The `server` collection shares one fixture and one server across these tests, so records
 * persist between them. For that reason, list checks mostly use `Contains` or filter by a fresh
 * GUID rather than counting everything. One test runs its own `HttpListener` to inspect request
 * headers, and another swaps a static debug hook and restores it in `finally`.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Net;
using System.Threading.Tasks;
using Xunit;

namespace WebServiceStubDll.Tests
{
    /// <summary> Users, settings, sites, assignments, layouts, schedules, events and the rest. </summary>
    [Collection("server")]
    public class DomainTests
    {
        /// <summary>
        /// Alias that keeps the many status assertions short.
        /// </summary>
        const HTTP_STATUS_CODE OK = HTTP_STATUS_CODE.HTTP_OK;
        /// <summary>
        /// Injected by xUnit through the `server` collection; the server behind it keeps state from
        /// every test that used it earlier.
        /// </summary>
        readonly ServerFixture m_fixture;

        public DomainTests(ServerFixture fixture)
        {
            m_fixture = fixture;
        }

        /// <summary>
        /// Fails unless the call returned OK and produced exactly one UID, then returns that UID.
        /// Callers pass `stub.POST_X(..., ref registerRes)` and `registerRes` in one call. C#
        /// evaluates arguments left to right, so the second argument is read after the POST has
        /// filled it.
        /// </summary>
        static string Registered(HTTP_STATUS_CODE result, RegisterResListStubModel registerRes)
        {
            Assert.Equal(OK, result);
            return Assert.Single(registerRes.UID);
        }

        [Fact]
        public void UsersAndUserGroups()
        {
            var stub = m_fixture.LoggedIn();
            var registerRes = new RegisterResListStubModel();
            // Registers a new group; its UID is the key for the rest of the test.
            string group = Registered(stub.POST_USERGROUP(new UserGroupListStubModel { USERGROUP = new List<UserGroupStubModel> { new UserGroupStubModel { Name = "guards", AuthorityLevel = 2 } } }, ref registerRes), registerRes);

            var userGroup = new UserGroupStubModel();
            // Only `UID` and `Name` are set. The GET below checks that the name changed and that
            // the UID in the stored record is still the registered one.
            Assert.Equal(OK, stub.PUT_USERGROUP(new UserGroupListStubModel { USERGROUP = new List<UserGroupStubModel> { new UserGroupStubModel { UID = group, Name = "night guards" } } }));
            Assert.Equal(OK, stub.GET_USERGROUP(Guid.Parse(group), ref userGroup));
            Assert.Equal(("night guards", group), (userGroup.Name, userGroup.UID));
            var groups = new UserGroupListStubModel();
            Assert.Equal(OK, stub.GET_USERGROUP_LIST(ref groups));
            Assert.Contains(groups.USERGROUP, g => g.UID == group);

            // The same `registerRes` is reused, so `Registered` passes only if this POST leaves a
            // single UID in it.
            string user = Registered(stub.POST_USER(new UserListStubModel { USER = new List<UserStubModel> { new UserStubModel { ParentUID = group, UserName = "kim" } } }, ref registerRes), registerRes);
            Assert.Equal(OK, stub.PUT_USER(new UserStubModel { UID = user, ParentUID = group, UserName = "lee" }));
            var userModel = new UserStubModel();
            Assert.Equal(OK, stub.GET_USER(Guid.Parse(user), ref userModel));
            Assert.Equal("lee", userModel.UserName);
            var users = new UserListStubModel();
            // Filtering by the newly created group isolates this test's user from users that other
            // tests created.
            Assert.Equal(OK, stub.GET_USER_LIST(Guid.Parse(group), ref users));
            Assert.Equal(user, Assert.Single(users.USER).UID);
        }

        [Fact]
        public void ManagementServerSettings()
        {
            var stub = m_fixture.LoggedIn();
            // Writes the domain settings that the following GET and the later login both read.
            Assert.Equal(OK, stub.PUT_MANAGEMENTSERVER(new ManagementServerStubModel { Name = "ms", PasswordChangePeriod = 90, LogExpireDay = 30 }));
            var model = new ManagementServerStubModel();
            Assert.Equal(OK, stub.GET_MANAGEMENTSERVER(ref model));
            // `30L` gives the expected tuple the same element types as the read one, so
            // `Assert.Equal` compares them as equal tuples.
            Assert.Equal(("ms", 30L), (model.Name, model.LogExpireDay));

            var loginRes = new LoginResponseStubModel();
            // A fresh, not yet logged-in client performs its own login. The period of 90 in the
            // response shows that the setting written above reaches session creation.
            Assert.Equal(OK, new WebServiceStub("127.0.0.1", m_fixture.Port, ServerFixture.Id, ServerFixture.Password, false).POST_SESSION(ref loginRes));
            Assert.Equal(90, loginRes.PasswordChangePeriod);
        }

        [Fact]
        public void Sites()
        {
            var stub = m_fixture.LoggedIn();
            var registerRes = new RegisterResListStubModel();
            string site = Registered(stub.POST_SITE(new SiteListStubModel { SITE = new List<SiteStubModel> { new SiteStubModel { Name = "seoul" } } }, ref registerRes), registerRes);
            // Renames the site and sets its `top` flag; both changes are checked below.
            Assert.Equal(OK, stub.PUT_SITE(new SiteStubModel { UID = site, Name = "busan", top = true }));

            var siteList = new SiteListStubModel();
            Assert.Equal(OK, stub.GET_SITE(Guid.Parse(site), ref siteList));
            Assert.Equal("busan", Assert.Single(siteList.SITE).Name);
            Assert.Equal(OK, stub.GET_SITE_LIST(ref siteList));
            // The listing must show the site with `top` still set after the update.
            Assert.Contains(siteList.SITE, s => s.UID == site && s.top);

            var ordering = new List<SiteOrderingStubModel>();
            // Ordering and federation data are not created here, so these expectations depend on
            // what the fixture server already holds.
            Assert.Equal(OK, stub.GET_SITE_ORDERING(Guid.Parse(ServerFixture.SiteGuid), ref ordering));
            Assert.Equal(2, Assert.Single(ordering).ordering_num);
            var federation = new List<FederationsiteStubModel>();
            Assert.Equal(OK, stub.GET_FEDERATION_SITE_LIST(ref federation));
            Assert.Equal("north", Assert.Single(federation).siteName);
        }

        [Fact]
        public void Assignments()
        {
            var stub = m_fixture.LoggedIn();
            // A random component GUID becomes the owner of the channel registered next.
            var component = Guid.NewGuid().ToString();
            var channelRes = new RegisterChannelResStubModel();
            Assert.Equal(OK, stub.POST_CHANNELV2_LIST(component, new List<ChannelStubModel> { new ChannelStubModel { name = "door", type = 202 } }, ref channelRes));
            // `site` and `group` are fresh GUIDs that are never registered. The assignment calls
            // below are expected to work with ids unknown to the server.
            string channel = channelRes.guid, site = Guid.NewGuid().ToString(), group = Guid.NewGuid().ToString();

            var assigned = new List<AssignStubModel>();
            Assert.Equal(OK, stub.PUT_SITE_ASSIGN(Guid.Parse(site), new List<string> { channel }));
            Assert.Equal(OK, stub.GET_SITE_ASSIGN(Guid.Parse(site), ref assigned));
            var row = Assert.Single(assigned);
            // The assignment row must carry the channel's type (202) and component from the
            // channel registration, not just the channel GUID that was sent.
            Assert.Equal((channel, 202, component, site), (row.channelGuid, row.channelType, row.componentGuid, row.siteGuid));
            Assert.Equal(OK, stub.DELETE_SITE_ASSIGN(Guid.Parse(site), new List<string> { channel }));
            // `assigned` is reused. After the delete, the same GET must return an empty list,
            // which shows the removal took effect.
            Assert.Equal(OK, stub.GET_SITE_ASSIGN(Guid.Parse(site), ref assigned));
            Assert.Empty(assigned);

            Assert.Equal(OK, stub.PUT_USERGROUP_ASSIGN(Guid.Parse(group), new List<string> { channel }));
            Assert.Equal(OK, stub.GET_USERGROUP_ASSIGN(Guid.Parse(group), ref assigned));
            // Checks the first row only, unlike the single-row check for sites.
            Assert.Equal((channel, 202, component), (assigned[0].channelGuid, assigned[0].channelType, assigned[0].componentGuid));
            Assert.Equal(OK, stub.DELETE_USERGROUP_ASSIGN(Guid.Parse(group), new List<string> { channel }));
            Assert.Equal(OK, stub.GET_USERGROUP_ASSIGN(Guid.Parse(group), ref assigned));
            Assert.Empty(assigned);

            var layouts = new Dictionary<string, string>();
            // Stores two layouts, deletes `l1`, then expects only `l2` with value "b" to remain.
            Assert.Equal(OK, stub.PUT_USERGROUP_LAYOUT(Guid.Parse(group), new Dictionary<string, string> { ["l1"] = "a", ["l2"] = "b" }));
            Assert.Equal(OK, stub.DELETE_USERGROUP_LAYOUT(Guid.Parse(group), new List<string> { "l1" }));
            Assert.Equal(OK, stub.GET_USERGROUP_LAYOUT(Guid.Parse(group), ref layouts));
            Assert.Equal("b", Assert.Single(layouts).Value);
        }

        /// <summary>
        /// Runs against a throwaway `HttpListener` instead of the fixture server. This lets the raw
        /// `Authorization` header of two delete requests be captured.
        /// </summary>
        [Fact]
        public void AdminDeletesOfAssignmentsAreSignedAsAdmin()
        {
            string port = ServerFixture.FreePort().ToString();
            var listener = new HttpListener();
            listener.Prefixes.Add("http://127.0.0.1:" + port + "/");
            listener.Start();
            try
            {
                var schemes = new List<string>();
                // Background loop that accepts exactly two requests and records the first word of
                // each `Authorization` header. If the header is absent, `Split` throws inside the
                // task and `Wait` rethrows it.
                var serving = Task.Run(() =>
                {
                    for (int i = 0; i < 2; i++)
                    {
                        var context = listener.GetContext();
                        schemes.Add(context.Request.Headers["Authorization"].Split(' ')[0]);
                        // Closing without setting a status sends the listener's default 200, which
                        // the stub's asserts then see as OK.
                        context.Response.Close();
                    }
                });
                // The constructor overload with an extra GUID string is used here; no login
                // happens before the deletes.
                var stub = new WebServiceStub("127.0.0.1", port, ServerFixture.Id, ServerFixture.Password, Guid.NewGuid().ToString(), false);
                Assert.Equal(OK, stub.DELETE_SITE_ASSIGN(Guid.NewGuid(), new List<string> { "c" }));
                Assert.Equal(OK, stub.DELETE_USERGROUP_ASSIGN(Guid.NewGuid(), new List<string> { "c" }));
                // Blocks until both requests were handled. This makes the list writes from the
                // task visible here before `schemes` is compared.
                serving.Wait();
                Assert.Equal(new List<string> { "TSMC", "TSMC" }, schemes);
            }
            finally
            {
                // Releases the port even when an assertion fails; closing also ends a pending
                // `GetContext`.
                listener.Close();
            }
        }

        [Fact]
        public void LayoutsMapsAndPanoramas()
        {
            var stub = m_fixture.LoggedIn();
            // One layout carrying a nested map and panorama; the map and panorama are read back
            // later through separate endpoints.
            var layoutList = new LayoutListStubModel
            {
                LAYOUTINFO = new List<LayoutStubModel>
                {
                    new LayoutStubModel
                    {
                        LAYOUT = new LayoutDataStubModel { Name = "lobby" },
                        MAP = new List<MapDataStubModel> { new MapDataStubModel { Name = "floor 1" } },
                        Panorama = new List<PanoramaDataStubModel> { new PanoramaDataStubModel { CameraUID = "cam-9" } }
                    }
                }
            };
            var registerRes = new RegisterResListStubModel();
            string layout = Registered(stub.POST_LAYOUT(layoutList, ref registerRes), registerRes);

            var read = new LayoutListStubModel();
            Assert.Equal(OK, stub.GET_LAYOUT(Guid.Parse(layout), ref read));
            Assert.Equal(layout, Assert.Single(read.LAYOUTINFO).LAYOUT.UID);
            // Edits the copy returned by GET and sends that whole model back, so the UID travels
            // with it.
            read.LAYOUTINFO[0].LAYOUT.Name = "hall";
            Assert.Equal(OK, stub.PUT_LAYOUT(read));
            // `Guid.Empty` asks for the list without a group filter; the renamed layout must be in
            // it.
            Assert.Equal(OK, stub.GET_LAYOUT_LIST(Guid.Empty, ref read));
            Assert.Contains(read.LAYOUTINFO, l => l.LAYOUT.UID == layout && l.LAYOUT.Name == "hall");

            var group = Guid.NewGuid();
            // Assigning the layout to a fresh group, then filtering by that group, must yield only
            // this layout.
            Assert.Equal(OK, stub.PUT_USERGROUP_LAYOUT(group, new Dictionary<string, string> { [layout] = "hall" }));
            Assert.Equal(OK, stub.GET_LAYOUT_LIST(group, ref read));
            Assert.Equal(layout, Assert.Single(read.LAYOUTINFO).LAYOUT.UID);

            // The map and panorama GETs each refill `read`, so each assertion reads from the
            // latest response.
            Assert.Equal(OK, stub.GET_LAYOUT_MAP(Guid.Parse(layout), ref read));
            Assert.Equal("floor 1", Assert.Single(read.LAYOUTINFO[0].MAP).Name);
            Assert.Equal(OK, stub.GET_LAYOUT_PANORAMA(Guid.Parse(layout), ref read));
            Assert.Equal("cam-9", Assert.Single(read.LAYOUTINFO[0].Panorama).CameraUID);

            Assert.Equal(OK, stub.DELETE_LAYOUT(Guid.Parse(layout)));
            // After deletion, the plain GET must report 404, cast from the raw number.
            Assert.Equal((HTTP_STATUS_CODE)404, stub.GET_LAYOUT(Guid.Parse(layout), ref read));
        }

        [Fact]
        public void Schedules()
        {
            var stub = m_fixture.LoggedIn();
            var recording = new RecordScheduleListStubModel { RecordingSchedule = new List<RecordScheduleStubModel> { new RecordScheduleStubModel { Name = "always", Revision = 1 } } };
            var stored = new RecordScheduleListStubModel();
            // The POST returns the stored schedules, and the new UID is taken from there.
            Assert.Equal(OK, stub.POST_RECORDING_SCHEDULE(recording, ref stored));
            string recordingUid = Assert.Single(stored.RecordingSchedule).UID;
            recording.RecordingSchedule[0].Name = "weekdays";
            // The original model has no UID set; the UID travels only in the PUT path.
            Assert.Equal(OK, stub.PUT_RECORDING_SCHEDULE(Guid.Parse(recordingUid), recording));
            Assert.Equal(OK, stub.GET_RECORDING_SCHEDULE(Guid.Parse(recordingUid), ref stored));
            Assert.Equal(("weekdays", recordingUid), (stored.RecordingSchedule[0].Name, stored.RecordingSchedule[0].UID));
            Assert.Equal(OK, stub.GET_RECORDING_SCHEDULE_LIST(ref stored));
            Assert.Contains(stored.RecordingSchedule, s => s.UID == recordingUid);

            var schedules = new ScheduleListStubModel { Schedule = new List<ScheduleStubModel> { new ScheduleStubModel { Name = "night", ScheduleType = 2 } } };
            var registerRes = new RegisterResListStubModel();
            // Unlike recording schedules, these schedules return their UID through a register
            // response.
            string schedule = Registered(stub.POST_SCHEDULE(schedules, ref registerRes), registerRes);
            schedules.Schedule[0].Name = "late night";
            Assert.Equal(OK, stub.PUT_SCHEDULE(Guid.Parse(schedule), schedules));
            var read = new ScheduleListStubModel();
            Assert.Equal(OK, stub.GET_SCHEDULE(Guid.Parse(schedule), ref read));
            // `2L` matches the element type of `ScheduleType` so that the tuples compare equal.
            Assert.Equal(("late night", 2L), (read.Schedule[0].Name, read.Schedule[0].ScheduleType));
            Assert.Equal(OK, stub.GET_SCHEDULE_LIST(ref read));
            Assert.Contains(read.Schedule, s => s.UID == schedule);
        }

        [Fact]
        public void EventsAndTheirSearch()
        {
            var stub = m_fixture.LoggedIn();
            // One event and two log messages. The search below should find the event and the first
            // log (source "4242", status 1), while the second log differs by source.
            Assert.Equal(OK, stub.POST_EVENT(new EventMessageStubModel { Type = 3, SourceID = 4242, Status = 1, SourceType = 2 }));
            Assert.Equal(OK, stub.POST_LOG_MESSAGE(new LogMessageStubModel { Type = 4, SourceID = "4242", Status = 1, SourceType = 2, ResultKeyword = "door" }));
            Assert.Equal(OK, stub.POST_LOG_MESSAGE(new LogMessageStubModel { Type = 3, SourceID = "4343", Status = 1, SourceType = 2 }));

            var query = new LogQueryStubModel
            {
                SourceIdList = new LogQueryStubModel.SourceID { ID = new List<string> { "4242" } },
                StatusList = new LogQueryStubModel.Status { ID = new List<int> { 1 } },
                NumPerPage = 1,
                Page = 1
            };
            var found = new WorkFlowMessageStubModel();
            string body = null;
            // With one result per page, page 1 holds a single message, while `EventCount` is
            // expected to count both matches.
            Assert.Equal(OK, stub.POST_EVENT_SEARCH(query, ref found, ref body));
            Assert.Equal(2, found.MetaInfo.EventCount);
            Assert.Equal("door", Assert.Single(found.EventMessageList.EventMessage).ResultKeyword);
            // Adding type 3 excludes the type-4 log and leaves only the posted event. With
            // `NumPerPage` set to 0, exactly one message is still expected back.
            query.TypeList = new LogQueryStubModel.TypeID { ID = new List<int> { 3 } };
            query.NumPerPage = 0;
            Assert.Equal(OK, stub.POST_EVENT_SEARCH(query, ref found, ref body));
            Assert.Equal(3, Assert.Single(found.EventMessageList.EventMessage).Type);

            // History for source "4343" should count only the one log posted with that source.
            Assert.Equal(OK, stub.GET_EVENT_SEARCH_HISTORY("4343", ref found));
            Assert.Equal(1, found.MetaInfo.EventCount);

            var registerRes = new RegisterResStubModel();
            // Registering a query must return a parseable GUID; the query's results are not read
            // here.
            Assert.Equal(OK, stub.POST_LOG_QUERY(new LogQueryStubModel { StartTime = "20260101000000", SourceIdList = query.SourceIdList }, ref registerRes));
            Assert.True(Guid.TryParse(registerRes.guid, out _));
        }

        [Fact]
        public void EventTypes()
        {
            var stub = m_fixture.LoggedIn();
            var types = new EventTypeListStubModel
            {
                EventType = new List<EventTypeStubModel> { new EventTypeStubModel { value = 9001, name = "fire" }, new EventTypeStubModel { value = 9002, name = "smoke" } }
            };
            var registerRes = new EventTypeListStubModel();
            // The register response must echo both values in the order they were sent.
            Assert.Equal(OK, stub.POST_EVENT_TYPE(types, ref registerRes));
            Assert.Equal(new long[] { 9001, 9002 }, registerRes.EventType.Select(t => t.value));

            var read = new EventTypeListStubModel();
            // PUT renames 9001 in place; 9002 is untouched, so the list still holds two entries.
            Assert.Equal(OK, stub.PUT_EVENT_TYPE(new EventTypeListStubModel { EventType = new List<EventTypeStubModel> { new EventTypeStubModel { value = 9001, name = "flame" } } }));
            Assert.Equal(OK, stub.GET_EVENT_TYPE(9001, ref read));
            Assert.Equal("flame", Assert.Single(read.EventType).name);
            Assert.Equal(OK, stub.GET_EVENT_TYPE_LIST(ref read));
            Assert.Equal(2, read.EventType.Count);

            // The "all" variant replaces the whole list, so only the 9003 entry remains.
            Assert.Equal(OK, stub.PUT_EVENT_TYPE_ALL(new EventTypeListStubModel { EventType = new List<EventTypeStubModel> { new EventTypeStubModel { value = 9003, name = "flood" } } }));
            Assert.Equal(OK, stub.GET_EVENT_TYPE_LIST(ref read));
            Assert.Equal("flood", Assert.Single(read.EventType).name);
        }

        [Fact]
        public void EventActions()
        {
            var stub = m_fixture.LoggedIn();
            string source = Guid.NewGuid().ToString();
            var table = new EventActionListStubModel
            {
                Workflow = new List<EventActionStubModel>
                {
                    new EventActionStubModel
                    {
                        WorkflowInfo = new WorkflowInfoStubModel { Name = "on motion" },
                        EventList = new EventListStubModel { Event = new List<EventListStubModel.EventStubModel> { new EventListStubModel.EventStubModel { RootUID = source, nEventType = 5 } } }
                    }
                }
            };
            var registerRes = new RegisterResListStubModel();
            string workflow = Registered(stub.POST_EVENTACTION_TABLE(table, ref registerRes), registerRes);

            var read = new EventActionListStubModel();
            Assert.Equal(OK, stub.GET_EVENTACTION(Guid.Parse(workflow), ref read));
            // Renames through the model returned by GET, which already carries the workflow UID
            // that PUT needs.
            read.Workflow[0].WorkflowInfo.Name = "on motion 2";
            Assert.Equal(OK, stub.PUT_EVENTACTION_TABLE(read));
            Assert.Equal(OK, stub.GET_EVENTACTION_TABLE(ref read));
            Assert.Contains(read.Workflow, w => w.WorkflowInfo.WorkflowUID == workflow && w.WorkflowInfo.Name == "on motion 2");

            // Querying with the matching type and source must return exactly this workflow. A
            // different type (6) with the same source must return none.
            Assert.Equal(OK, stub.GET_EVENTACTION_TABLE(new EventActionQueryStubModel { Type = 5, SourceID = source }, ref read));
            Assert.Equal(workflow, Assert.Single(read.Workflow).WorkflowInfo.WorkflowUID);
            Assert.Equal(OK, stub.GET_EVENTACTION_TABLE(new EventActionQueryStubModel { Type = 6, SourceID = source }, ref read));
            Assert.Empty(read.Workflow);
        }

        [Fact]
        public void EmailSettings()
        {
            var stub = m_fixture.LoggedIn();
            var email = new EmailListStubModel { EMAIL = new List<EmailStubModel> { new EmailStubModel { Name = "alerts", SMTPPort = 25 } } };
            var registerRes = new RegisterResListStubModel();
            string uid = Registered(stub.POST_EMAIL(email, ref registerRes), registerRes);

            // The registered UID is copied into the original model so that the PUT targets the
            // existing entry and does not describe a new one.
            email.EMAIL[0].UID = uid;
            email.EMAIL[0].SMTPPort = 587;
            Assert.Equal(OK, stub.PUT_EMAIL(email));
            var read = new EmailListStubModel();
            Assert.Equal(OK, stub.GET_EMAIL(ref read));
            // Other tests may have left email entries, so the single entry with this UID is
            // selected.
            var stored = Assert.Single(read.EMAIL, e => e.UID == uid);
            Assert.Equal(("alerts", 587), (stored.Name, stored.SMTPPort));
        }

        [Fact]
        public void Favorites()
        {
            var stub = m_fixture.LoggedIn();
            var user = Guid.NewGuid();
            var favorites = new FavoriteListStubModel { Favorite = new List<FavoriteStubModel> { new FavoriteStubModel { Name = "gates", Pattern = 4 } } };
            var registerRes = new RegisterResListStubModel();
            // Favorites are registered under a fresh user GUID, so the GET below sees only this
            // one.
            string favorite = Registered(stub.POST_FAVORITE(user, favorites, ref registerRes), registerRes);

            favorites.Favorite[0].Name = "all gates";
            // The update is addressed by both the user and the favorite UID, while the body is the
            // edited original list.
            Assert.Equal(OK, stub.PUT_FAVORITE(user, Guid.Parse(favorite), favorites));
            var read = new FavoriteListStubModel();
            Assert.Equal(OK, stub.GET_FAVORITE(user, ref read));
            Assert.Equal(("all gates", favorite, 4), (read.Favorite[0].Name, read.Favorite[0].UID, read.Favorite[0].Pattern));
        }

        [Fact]
        public void CameraPresetsAndPresetGroups()
        {
            var stub = m_fixture.LoggedIn();
            Guid parent = Guid.NewGuid(), camera = Guid.NewGuid();
            var presets = new PresetListStubModel { PRESET = new List<PresetStubModel> { new PresetStubModel { Index = 1, Name = "door", Pan = 10 } } };
            // Presets are stored per parent and camera pair; no registration step comes first.
            Assert.Equal(OK, stub.PUT_CAMERA_PRESET(parent, camera, presets));
            var read = new PresetListStubModel();
            Assert.Equal(OK, stub.GET_CAMERA_PRESET(parent, camera, ref read));
            // `10f` matches the type of `Pan` so that the tuples compare equal.
            Assert.Equal(("door", 10f), (read.PRESET[0].Name, read.PRESET[0].Pan));

            var group = new PresetGroupStubModel { ID = "pg-1", CamID = camera.ToString(), PatrolInterval = 5, Sequence = new PresetGroupStubModel.PresetSequenceStubModel { Index = new List<int> { 1, 2 } } };
            // The group names its camera only as a string; the GET below finds it by the camera
            // GUID.
            Assert.Equal(OK, stub.PUT_PRESET_GROUP(new PresetGroupListStubModel { PresetGroup = new List<PresetGroupStubModel> { group } }));
            var groups = new PresetGroupListStubModel();
            Assert.Equal(OK, stub.GET_PRESET_GROUP(camera, ref groups));
            Assert.Equal(new[] { 1, 2 }, Assert.Single(groups.PresetGroup).Sequence.Index);
        }

        [Fact]
        public void TypeConfiguration()
        {
            var stub = m_fixture.LoggedIn();
            var config = new TypeConfigStubModel { Type = new List<TypeConfigStubModel.TypeStubModel> { new TypeConfigStubModel.TypeStubModel { Name = "dome", Value = "3" } } };
            // Configuration is written and read under the same key, 7.
            Assert.Equal(OK, stub.PUT_TYPE_CONFIG(7, config));
            var read = new TypeConfigStubModel();
            Assert.Equal(OK, stub.GET_TYPE_CONFIG(7, ref read));
            Assert.Equal(("dome", "3"), (read.Type[0].Name, read.Type[0].Value));
        }

        [Fact]
        public void FileInformationAndLicences()
        {
            var stub = m_fixture.LoggedIn();
            var fileInfo = new FileInfoStubModel();
            // Nothing is uploaded first, so the expected unique name and size depend on the
            // fixture server's data.
            Assert.Equal(OK, stub.GET_FILE_NAME("map.png", ref fileInfo));
            Assert.Equal(("u-map.png", 1024), (fileInfo.FileUniqueName, fileInfo.FileSize));
            var licenses = new LicenseListStubModel();
            Assert.Equal(OK, stub.GET_LICENSE_LIST(ref licenses));
            Assert.Equal("L-1", Assert.Single(licenses.License).LicenseID);
        }

        [Fact]
        public void DebugOutputReachesTheHook()
        {
            var stub = m_fixture.LoggedIn();
            var lines = new List<string>();
            // Replaces the static hook and keeps only the message text.
            WebServiceStubUtil.D_OutputDebugString = (nLevel, obj, strDebug) => lines.Add(strDebug);
            try
            {
                var model = new ManagementServerStubModel();
                stub.GET_MANAGEMENTSERVER(ref model);
                // The result is ignored; only the request line written to the hook is checked.
                stub.DELETE_USERGROUP_LAYOUT(Guid.Empty, new List<string> { "l1" });
            }
            finally
            {
                // The hook is static, so it is reset even on failure to keep it from capturing
                // output in later tests.
                WebServiceStubUtil.D_OutputDebugString = null;
            }
            string url = "http://127.0.0.1:" + m_fixture.Port;
            // Each request should log its method and full URL in this exact format; `Guid.Empty`
            // is written in its standard string form.
            Assert.Contains("[V2 REQUEST] GET URL(" + url + "/V1/Domain)", lines);
            Assert.Contains("[V2 REQUEST] DELETE URL(" + url + "/V1/Domain/UserGroup/" + Guid.Empty + "/Layouts)", lines);
        }
    }
}
