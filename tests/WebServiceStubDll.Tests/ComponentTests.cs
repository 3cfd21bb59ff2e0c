/*
 * Runs WebServiceStub's component calls against the in-memory ManagementServer: servers,
 * components, channels and their entities, devices and their channels, wall layouts, sequences and
 * spots, and user group mappings. Each test takes a logged-in stub from ServerFixture, which xUnit
 * passes in through the constructor. Several assertions pick out the test's own items with
 * Contains or a filtered Single instead of expecting whole lists. Most tests follow one round
 * trip: register, read back, change with PUT or PATCH, read again, then delete and expect 404.
 * Register turns each registration reply into the new id.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using ManagementServerStandIn;
using Xunit;

namespace WebServiceStubDll.Tests
{
    /// <summary> Status, servers, components, channels, devices, wall units, mappings. </summary>
    [Collection("server")]
    public class ComponentTests
    {
        const HTTP_STATUS_CODE OK = HTTP_STATUS_CODE.HTTP_OK;
        readonly ServerFixture m_fixture;

        public ComponentTests(ServerFixture fixture)
        {
            m_fixture = fixture;
        }

        /// <summary>
        /// Asserts 200 and that guid and UID agree, then returns the guid. ManagementServer's Post
        /// puts the same new id under both keys.
        /// </summary>
        static string Register(HTTP_STATUS_CODE result, RegisterResStubModel registerRes)
        {
            Assert.Equal(OK, result);
            Assert.Equal(registerRes.guid, registerRes.UID);
            return registerRes.guid;
        }

        [Fact]
        public void ReportComponentStatus()
        {
            // The component is registered with an oid, and that oid is the only link to the status
            // call that follows.
            var stub = m_fixture.LoggedIn();
            var registerRes = new RegisterResStubModel();
            string guid = Register(stub.POST_COMPONENT_WITHOUT_SERVER(new ComponentStubModel { name = "cam", oid = "oid-status" }, ref registerRes), registerRes);

            var statusRes = new RegisterResStubModel();
            // The status reply is expected to carry the guid of the component whose oid matches.
            // An oid that no component holds gets 404.
            Assert.Equal(OK, stub.POST_COMPONENT_STATUS(new ComponentStatusStubModel { oid = "oid-status" }, ref statusRes));
            Assert.Equal(guid, statusRes.guid);
            Assert.Equal((HTTP_STATUS_CODE)404, stub.POST_COMPONENT_STATUS(new ComponentStatusStubModel { oid = "oid-none" }, ref statusRes));
        }

        [Fact]
        public void Servers()
        {
            var stub = m_fixture.LoggedIn();
            var registerRes = new RegisterResStubModel();
            string guid = Register(stub.POST_SERVER(new ComponentStubModel { type = 31, name = "recorder" }, ref registerRes), registerRes);

            var server = new ComponentStubModel();
            Assert.Equal(OK, stub.GET_SERVER(guid, ref server));
            Assert.Equal("recorder", server.name);
            var servers = new List<ComponentStubModel>();
            Assert.Equal(OK, stub.GET_SERVER_LIST(ref servers));
            Assert.Contains(servers, s => s.guid == guid && s.name == "recorder");

            // The PUT body carries no guid, and the PATCH sends only a description. The read after
            // them checks the new name, the patched description and that the guid is unchanged.
            Assert.Equal(OK, stub.PUT_SERVER(Guid.Parse(guid), new ComponentStubModel { type = 31, name = "recorder 2" }));
            Assert.Equal(OK, stub.PATCH_SERVER(Guid.Parse(guid), new ComponentStubModel { description = "hall" }));
            Assert.Equal(OK, stub.GET_SERVER(guid, ref server));
            Assert.Equal("recorder 2", server.name);
            Assert.Equal("hall", server.description);
            Assert.Equal(guid, server.guid);

            Assert.Equal(OK, stub.DELETE_SERVER(guid));
            Assert.Equal((HTTP_STATUS_CODE)404, stub.GET_SERVER(guid, ref server));

            // The deprecated list always asks port 9999.
            var server9999 = new ManagementServer(9999, ServerFixture.Id, ServerFixture.Password);
            // This second server has its own in-memory store and needs its own login, so the list
            // below can only see the two servers made here.
            server9999.Start();
            try
            {
                var stub9999 = new WebServiceStub("127.0.0.1", "9999", ServerFixture.Id, ServerFixture.Password, false);
                var loginRes = new LoginResponseStubModel();
                Assert.Equal(OK, stub9999.POST_SESSION(ref loginRes));
                string wanted = Register(stub9999.POST_SERVER(new ComponentStubModel { type = 6, name = "six" }, ref registerRes), registerRes);
                Register(stub9999.POST_SERVER(new ComponentStubModel { type = 7, name = "seven" }, ref registerRes), registerRes);
                var components = new List<ComponentStubModel>();
                // Asking for type 6 must leave out the type 7 server. Single checks both that
                // filter and that exactly one server matches.
                Assert.Equal(OK, stub9999.GET_COMPONENTV3_LIST(6, "servers", null, ref components));
                Assert.Equal(wanted, Assert.Single(components).guid);
            }
            finally
            {
                // Closing the listener in finally frees port 9999 even when an assertion fails.
                server9999.Stop();
            }
        }

        [Fact]
        public void Components()
        {
            var stub = m_fixture.LoggedIn();
            var registerRes = new RegisterResStubModel();
            string server = Register(stub.POST_SERVER(new ComponentStubModel { type = 1, name = "srv" }, ref registerRes), registerRes);
            string camera = Register(stub.POST_COMPONENT(new ComponentStubModel { parentGuid = server, type = 2, name = "camera" }, ref registerRes), registerRes);
            string decoder = Register(stub.POST_DECODER_SERVER(new ComponentStubModel { parentGuid = server, type = 3, name = "decoder" }, ref registerRes), registerRes);
            string loose = Register(stub.POST_COMPONENT_WITHOUT_SERVER(new ComponentStubModel { type = 2, name = "loose" }, ref registerRes), registerRes);

            var component = new ComponentStubModel();
            Assert.Equal(OK, stub.GET_COMPONENT(Guid.Parse(camera), ref component));
            Assert.Equal(server, component.parentGuid);
            var componentList = new ComponentListStubModel();
            // Only camera and decoder are expected, in the order they were registered; loose has
            // no parent. ManagementServer's Get skips query values of "all" and the empty guid, so
            // those arguments don't narrow the list. ItemCount is the size of the returned list,
            // here 2.
            Assert.Equal(OK, stub.GET_COMPONENT_LIST("all", Guid.Parse(server), Guid.Empty, 0, 0, ref componentList));
            Assert.Equal(new[] { camera, decoder }, componentList.ComponentList.Select(c => c.guid));
            Assert.Equal(2, componentList.Pagenation.ItemCount);

            var list = new List<ComponentStubModel>();
            // Guid lists come back in stored order, not request order. Stored order is camera,
            // decoder, loose, so asking for loose then decoder yields decoder then loose.
            Assert.Equal(OK, stub.GET_COMPONENT_GUID_LIST(new List<Guid> { Guid.Parse(camera), Guid.Parse(loose) }, ref list));
            Assert.Equal(new[] { camera, loose }, list.Select(c => c.guid));
            list = new List<ComponentStubModel>();
            Assert.Equal(OK, stub.GET_DEVICE_BY_UIDLIST(new List<Guid> { Guid.Parse(loose), Guid.Parse(decoder) }, ref list));
            Assert.Equal(new[] { decoder, loose }, list.Select(c => c.guid));

            Assert.Equal(OK, stub.PUT_COMPONENT(Guid.Parse(loose), new ComponentStubModel { type = 2, name = "renamed" }));
            Assert.Equal(OK, stub.PATCH_COMPONENT(Guid.Parse(loose), new ComponentStubModel { description = "door" }));
            // The mapping hangs loose under the server, so the server's list grows to three. The
            // mapped entry keeps the renamed name and the patched description.
            Assert.Equal(OK, stub.PUT_COMPONENT_MAPPING(Guid.Parse(server), Guid.Parse(loose)));
            list = new List<ComponentStubModel>();
            Assert.Equal(OK, stub.GET_COMPONENTV2_LIST(server, ref list));
            var mapped = Assert.Single(list, c => c.guid == loose);
            Assert.Equal(("renamed", "door"), (mapped.name, mapped.description));
            Assert.Equal(3, list.Count);

            var ddns = new DDNSStubModel();
            // Only the address and DdnsId are checked against what was sent.
            Assert.Equal(OK, stub.PUT_COMPONENT_DDNS(Guid.Parse(camera), "request", new DDNSStubModel { Address = "cam.example", Port = 80, DdnsId = "d1" }, ref ddns));
            Assert.Equal(("cam.example", "d1"), (ddns.Address, ddns.DdnsId));

            Assert.Equal(OK, stub.DELETE_COMPONENT(Guid.Parse(camera)));
            Assert.Equal((HTTP_STATUS_CODE)404, stub.GET_COMPONENT(Guid.Parse(camera), ref component));
        }

        [Fact]
        public void ChannelsAndTheirEntities()
        {
            var stub = m_fixture.LoggedIn();
            var registerRes = new RegisterResStubModel();
            string server = Register(stub.POST_SERVER(new ComponentStubModel { type = 4, name = "nvr" }, ref registerRes), registerRes);
            string component = Register(stub.POST_COMPONENT(new ComponentStubModel { parentGuid = server, type = 9, name = "encoder" }, ref registerRes), registerRes);

            var channels = new List<ChannelStubModel>
            {
                new ChannelStubModel { name = "ch1", type = 102, externalId = "x1", EntityList = new List<EntityStubModel> { new EntityStubModel { channel = 1, codec = 264 } } },
                new ChannelStubModel { name = "ch2", type = 102 }
            };
            var channelRes = new RegisterChannelResStubModel();
            // The asserts read ch1's name, externalId and type from channelRes, with type given
            // back as the text "102". Only ch1 has an entity, so entities holds exactly one guid.
            Assert.Equal(OK, stub.POST_CHANNELV2_LIST(component, channels, ref channelRes));
            Assert.Equal(("ch1", "x1", "102"), (channelRes.name, channelRes.externalId, channelRes.type));
            string first = channelRes.guid, entity = Assert.Single(channelRes.entities);

            var read = new List<ChannelStubModel>();
            Assert.Equal(OK, stub.GET_CHANNELV2_LIST(component, ref read));
            Assert.Equal(new[] { "ch1", "ch2" }, read.Select(c => c.name));
            // The entity id from registration must match the one read under ch1. ManagementServer
            // gives each entity its id in place before it stores the channel, so the stored
            // channel carries the same id.
            Assert.Equal(entity, Assert.Single(read[0].EntityList).guid);
            string second = read[1].guid;
            var summary = new List<BaseObjStubModel>();
            Assert.Equal(OK, stub.GET_CHANNEL_SUMMARY_LIST(Guid.Parse(component), ref summary));
            Assert.All(summary, s => Assert.Equal(component, s.parentGuid));
            read = new List<ChannelStubModel>();
            // Asking for the second guid alone must return ch2 only. read now holds just that
            // channel.
            Assert.Equal(OK, stub.GET_CHANNEL_GUID_LIST(new List<Guid> { Guid.Parse(second) }, ref read));
            Assert.Equal("ch2", Assert.Single(read).name);

            var channel = new ChannelStubModel();
            Assert.Equal(OK, stub.GET_CHANNEL(Guid.Parse(first), ref channel));
            channel.name = "lobby";
            Assert.Equal(OK, stub.PUT_CHANNEL(Guid.Parse(component), Guid.Parse(first), channel));
            Assert.Equal(OK, stub.PATCH_CHANNEL(Guid.Parse(component), Guid.Parse(first), new ChannelStubModel { description = "east" }));
            // read holds only ch2 at this point, so the list PUT renames ch2 to gate and leaves
            // ch1 as lobby with description east, as the next read checks.
            read[0].name = "gate";
            Assert.Equal(OK, stub.PUT_CHANNEL_LIST(read));
            Assert.Equal(OK, stub.GET_CHANNEL(Guid.Parse(first), ref channel));
            Assert.Equal(("lobby", "east"), (channel.name, channel.description));

            var all = new List<ChannelStubModel>();
            Assert.Equal(OK, stub.GET_ALL_CHANNELS(ref all));
            Assert.Contains(all, c => c.guid == second && c.name == "gate");
            var mapping = new List<ChannelMappingStubModel>();
            Assert.Equal(OK, stub.GET_CHANNEL_MAPPING(ref mapping));
            var row = Assert.Single(mapping, m => m.channelGuid == first);
            // The mapping row joins a channel to its component and to that component's server.
            // parentGuid is the component, grandParentGuid the server, and parentType the
            // component's type, 9.
            Assert.Equal((component, server, 9), (row.parentGuid, row.grandParentGuid, row.parentType));

            var entities = new List<EntityStubModel>();
            Assert.Equal(OK, stub.GET_ENTITY_GUID_LIST(new List<Guid> { Guid.Parse(entity) }, ref entities));
            Assert.Equal(264, Assert.Single(entities).codec);
            var entityModel = new EntityStubModel();
            // The single entity registered with ch1 is read back by its guid, by list and one by
            // one, with codec 264 and channel 1 as it was sent.
            Assert.Equal(OK, stub.GET_ENTITIY(Guid.Parse(entity), ref entityModel));
            Assert.Equal(1, entityModel.channel);

            Assert.Equal(OK, stub.DELETE_CHANNEL(Guid.Parse(first)));
            Assert.Equal((HTTP_STATUS_CODE)404, stub.GET_CHANNEL(Guid.Parse(first), ref channel));
        }

        [Fact]
        public void DevicesAndTheirChannels()
        {
            var stub = m_fixture.LoggedIn();
            // parent is a fresh guid with no stored server behind it. It serves only as the
            // device's ParentUID and as the list filter.
            var parent = Guid.NewGuid();
            var registerRes = new RegisterResStubModel();
            string device = Register(stub.POST_DEVICE(new DeviceStubModel { Name = "dvr", ParentUID = parent.ToString(), Address = "10.0.0.5" }, ref registerRes), registerRes);

            var model = new DeviceStubModel();
            Assert.Equal(OK, stub.GET_DEVICE(Guid.Parse(device), "1", ref model));
            Assert.Equal(("dvr", device), (model.Name, model.UID));
            var deviceList = new DeviceListStubModel();
            // Filtering by parent must find exactly this device, since no other test uses that
            // guid.
            Assert.Equal(OK, stub.GET_DEVICE_LIST(null, parent, Guid.Empty, 0, 0, null, ref deviceList));
            Assert.Equal(device, Assert.Single(deviceList.DeviceList).UID);
            Assert.Equal(OK, stub.PUT_DEVICE(Guid.Parse(device), new DeviceStubModel { Name = "dvr 2", ParentUID = parent.ToString() }));
            Assert.Equal(OK, stub.GET_DEVICE(Guid.Parse(device), null, ref model));
            Assert.Equal("dvr 2", model.Name);

            string channel = Register(stub.POST_CHANNEL(Guid.Parse(device), new ChannelStubModel { name = "in 1" }, ref registerRes), registerRes);
            // A channel posted with guid "7" keeps that id, because ManagementServer generates an
            // id only where the item has none.
            Assert.Equal("7", Register(stub.POST_CHANNEL(Guid.Parse(device), new ChannelStubModel { guid = "7", name = "in 7" }, ref registerRes), registerRes));
            var channelModel = new ChannelStubModel();
            Assert.Equal(OK, stub.GET_CHANNEL(Guid.Parse(device), Guid.Parse(channel), ref channelModel));
            Assert.Equal(("in 1", device), (channelModel.name, channelModel.parentGuid));
            Assert.Equal(OK, stub.DELETE_CHANNEL(1, 7));
            var channelList = new ChannelListStubModel();
            // After the delete with 7 the device lists only the first channel, with ItemCount 1.
            Assert.Equal(OK, stub.GET_CHANNEL_LIST(Guid.Parse(device), 0, 0, ref channelList));
            Assert.Equal(channel, Assert.Single(channelList.ChannelList).guid);
            Assert.Equal(1, channelList.Pagenation.ItemCount);

            var mappingList = new DeviceChannelMappingListStubModel();
            // Device 1's mapping and program 2 are not created in this test; it relies on data the
            // fixture's server already holds. The second DELETE_PROGRAM gets 404 because the first
            // one removed the program.
            Assert.Equal(OK, stub.GET_COMPONENT_MAPPING(1, "camera", ref mappingList));
            Assert.Equal(3, Assert.Single(mappingList.DeviceChannelMappingList).ChannelUID);
            Assert.Equal(OK, stub.DELETE_PROGRAM(1, 2));
            Assert.Equal((HTTP_STATUS_CODE)404, stub.DELETE_PROGRAM(1, 2));

            Assert.Equal(OK, stub.DELETE_DEVICE(Guid.Parse(device)));
            Assert.Equal((HTTP_STATUS_CODE)404, stub.GET_DEVICE(Guid.Parse(device), null, ref model));
        }

        [Fact]
        public void WallLayoutsSequencesAndSpots()
        {
            var stub = m_fixture.LoggedIn();
            // wall is a fresh guid that serves only as the parent of the layout, the sequence and
            // the spot.
            string wall = Guid.NewGuid().ToString();
            var registerRes = new RegisterResStubModel();

            string layout = Register(stub.POST_WALL_LAYOUT(wall, new WallLayoutStubModel { Name = "2x2", Pattern = "4" }, ref registerRes), registerRes);
            var layoutModel = new WallLayoutStubModel();
            Assert.Equal(OK, stub.GET_WALL_LAYOUT(wall, layout, "1", ref layoutModel));
            Assert.Equal(("2x2", wall), (layoutModel.Name, layoutModel.ParentUID));
            Assert.Equal(OK, stub.PUT_WALL_LAYOUT(wall, layout, new WallLayoutStubModel { Name = "3x3", ParentUID = wall }));
            var layoutList = new WallLayoutListStubModel();
            // The empty string and null arguments are expected not to filter, so the list holds
            // only the renamed layout.
            Assert.Equal(OK, stub.GET_WALL_LAYOUT_LIST(wall, "", null, ref layoutList));
            Assert.Equal("3x3", Assert.Single(layoutList.LayoutList).Name);
            Assert.Equal(OK, stub.DELETE_WALL_LAYOUT(wall, layout));
            Assert.Equal((HTTP_STATUS_CODE)404, stub.GET_WALL_LAYOUT(wall, layout, null, ref layoutModel));

            string sequence = Register(stub.POST_SEQUENCE(wall, new SequenceStubModel { Name = "tour" }, ref registerRes), registerRes);
            var sequenceModel = new SequenceStubModel();
            Assert.Equal(OK, stub.PUT_SEQUENCE(wall, sequence, new SequenceStubModel { Name = "tour 2", ParentUID = wall }));
            Assert.Equal(OK, stub.GET_SEQUENCE(wall, sequence, null, ref sequenceModel));
            Assert.Equal("tour 2", sequenceModel.Name);
            var sequenceList = new SequenceListStubModel();
            // Each list is filtered to this wall, so Single finds the one sequence or spot that
            // was posted.
            Assert.Equal(OK, stub.GET_SEQUENCE_LIST(wall, "1", "", null, ref sequenceList));
            Assert.Equal(sequence, Assert.Single(sequenceList.LayoutList).UID);
            Assert.Equal(OK, stub.DELETE_SEQUENCE(wall, sequence));
            Assert.Equal((HTTP_STATUS_CODE)404, stub.GET_SEQUENCE(wall, sequence, null, ref sequenceModel));

            string spot = Register(stub.POST_SPOT(wall, new SpotStubModel { Name = "alarm" }, ref registerRes), registerRes);
            var spotModel = new SpotStubModel();
            Assert.Equal(OK, stub.PUT_SPOT(wall, spot, new SpotStubModel { Name = "alarm 2", ParentUID = wall }));
            Assert.Equal(OK, stub.GET_SPOT(wall, spot, null, ref spotModel));
            Assert.Equal("alarm 2", spotModel.Name);
            var spotList = new SpotListStubModel();
            Assert.Equal(OK, stub.GET_SPOT_LIST(wall, "1", "", null, ref spotList));
            Assert.Equal(spot, Assert.Single(spotList.SpotList).UID);
            Assert.Equal(OK, stub.DELETE_SPOT(wall, spot));
            Assert.Equal((HTTP_STATUS_CODE)404, stub.GET_SPOT(wall, spot, null, ref spotModel));
        }

        [Fact]
        public void UserGroupMapping()
        {
            var stub = m_fixture.LoggedIn();
            var mappingList = new UserGroupMappingListStubModel
            {
                UserGroupMapping = new List<UserGroupMappingStubModel> { new UserGroupMappingStubModel { Operation = 1, UserGroupUID = "g-8" } }
            };
            // The 8 passed here is the key shared by the post, the get and the delete that follow.
            Assert.Equal(OK, stub.POST_USERGROUP_MAPPING(8, mappingList));

            var read = new UserGroupMappingListStubModel();
            Assert.Equal(OK, stub.GET_USERGROUP_MAPPING(8, null, ref read));
            Assert.Equal("g-8", Assert.Single(read.UserGroupMapping).UserGroupUID);
            // After the delete, the same get still returns 200, now with an empty list rather than
            // 404.
            Assert.Equal(OK, stub.DELETE_USERGROUP_MAPPING(8, 0));
            Assert.Equal(OK, stub.GET_USERGROUP_MAPPING(8, null, ref read));
            Assert.Empty(read.UserGroupMapping);
        }
    }
}
