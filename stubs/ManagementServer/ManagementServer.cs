// STAND-IN, not the real product: a plain in-memory stand-in for the video management system's
// management server, which commands recorders and cameras and cannot be had here. It keeps JSON in
// memory and answers the URLs that src/WebServiceStub.cs calls, bound to 127.0.0.1 only, so that
// the library runs end to end on loopback. No database, no devices, no licences.
using System;
using System.Collections.Generic;
using System.Collections.Specialized;
using System.Globalization;
using System.IO;
using System.Linq;
using System.Net;
using System.Security.Cryptography;
using System.Text;
using System.Threading;
using Newtonsoft.Json;
using Newtonsoft.Json.Linq;

namespace ManagementServerStandIn
{
    public class ManagementServer
    {
        class Collection
        {
            public List<JObject> Items = new List<JObject>();
            public string Key;
        }

        static readonly string[] IdKeys = { "guid", "UID", "ID", "value", "LAYOUT.UID", "WorkflowInfo.WorkflowUID" };
        static readonly string[] UnitKinds = { "layouts", "sequences", "spots" };
        static readonly Dictionary<string, string> V2Keys = new Dictionary<string, string>
        {
            ["/v2/devices"] = "Device", ["/v2/channels"] = "Channel", ["/v2/layouts"] = "Layout",
            ["/v2/sequences"] = "Sequence", ["/v2/spots"] = "Spot"
        };

        readonly object m_lock = new object();
        readonly Dictionary<string, JToken> m_documents = new Dictionary<string, JToken>();
        readonly Dictionary<string, Collection> m_collections = new Dictionary<string, Collection>();
        readonly HashSet<string> m_sessions = new HashSet<string>();
        readonly HttpListener m_listener = new HttpListener();
        readonly string m_id;
        readonly string m_password;
        readonly string m_userUID = Guid.NewGuid().ToString();
        readonly string m_userGroupUID = Guid.NewGuid().ToString();
        int m_missCount;

        public ManagementServer(int port, string id, string password, JObject seed = null)
        {
            m_id = id;
            m_password = password;
            if (seed != null)
            {
                foreach (var p in seed.Properties())
                    m_documents[p.Name.TrimEnd('/')] = p.Value.DeepClone();
            }
            m_listener.Prefixes.Add("http://127.0.0.1:" + port + "/");
        }

        public void Start()
        {
            m_listener.Start();
            new Thread(() =>
            {
                while (true)
                {
                    HttpListenerContext ctx;
                    try { ctx = m_listener.GetContext(); }
                    catch (Exception) { return; } // listener stopped
                    new Thread(() => Serve(ctx)) { IsBackground = true }.Start();
                }
            }) { IsBackground = true }.Start();
        }

        public void Stop()
        {
            m_listener.Close();
        }

        public static JToken Parse(string text)
        {
            using (var reader = new JsonTextReader(new StringReader(text)) { DateParseHandling = DateParseHandling.None })
                return JToken.ReadFrom(reader);
        }

        void Serve(HttpListenerContext ctx)
        {
            var response = ctx.Response;
            int status;
            JToken reply;
            try
            {
                string text;
                using (var reader = new StreamReader(ctx.Request.InputStream, Encoding.UTF8))
                    text = reader.ReadToEnd();
                JToken body = text.Trim().Length > 0 ? Parse(text) : null;
                string path = Uri.UnescapeDataString(ctx.Request.Url.AbsolutePath).TrimEnd('/');
                string session = ctx.Request.Cookies["Session_ID"]?.Value;
                lock (m_lock)
                    (status, reply) = Handle(ctx.Request.HttpMethod, path, ctx.Request.QueryString, session, body, response);
            }
            catch (Exception e)
            {
                (status, reply) = Error(e is JsonException ? 400 : 500, e.Message);
            }
            response.StatusCode = status;
            if (reply != null)
            {
                var bytes = Encoding.UTF8.GetBytes(reply.ToString(Formatting.None));
                response.ContentType = "application/json;charset=UTF-8";
                response.ContentLength64 = bytes.Length;
                response.OutputStream.Write(bytes, 0, bytes.Length);
            }
            response.Close();
        }

        (int, JToken) Handle(string method, string path, NameValueCollection query, string session, JToken body, HttpListenerResponse response)
        {
            if (path == "/V1/Session" || path == "/V1/Session/ForcedDisconnect")
            {
                if (method == "POST")
                    return Login(body as JObject, path.EndsWith("ForcedDisconnect"), response);
                if (method == "PUT")
                    return session != null && m_sessions.Contains(session) ? (200, null) : Error(401, "no live session");
                if (method == "DELETE")
                {
                    if (session != null)
                        m_sessions.Remove(session);
                    return (200, null);
                }
            }

            bool exempt = method == "POST" && (path.StartsWith("/V1/report") || path.StartsWith("/v3/servers") || path.StartsWith("/v3/components"));
            if (!exempt && (session == null || !m_sessions.Contains(session)))
                return Error(401, "no live session");

            var seg = path.Split('/');
            var special = Special(method, path, seg, query, body);
            if (special.Item1 != 0)
                return special;

            // Aliases: the client's path -> where it is stored, with the parent that it names.
            string store = path, parentKey = null, parentValue = null, wrap = null;
            if (seg.Length == 5 && seg[1] == "v3" && seg[2] == "servers" && seg[4] == "components")
                (store, parentKey, parentValue) = ("/v3/components", "parentGuid", seg[3]);
            else if (seg.Length == 5 && seg[1] == "v3" && seg[2] == "components" && seg[4] == "channels")
                (store, parentKey, parentValue) = ("/v3/channels", "parentGuid", seg[3]);
            else if (seg.Length >= 3 && seg[1] == "v3" && seg[2] == "channel-lists")
                store = "/v3/channels" + Rest(seg, 3);
            else if (method == "GET" && path == "/v2/components")
                (store, wrap) = ("/v3/components", "Component");
            else if (seg.Length >= 5 && seg[1] == "v2" && seg[2] == "devices" && seg[4] == "channels")
                (store, parentKey, parentValue) = ("/v2/channels" + Rest(seg, 5), "parentGuid", seg[3]);
            else if (seg.Length >= 4 && seg[1] == "v2" && seg[2] == "components" && UnitKinds.Contains(seg[3]))
                store = "/v2/" + seg[3] + Rest(seg, 4);
            else if (seg.Length >= 5 && seg[1] == "v2" && seg[2] == "components" && UnitKinds.Contains(seg[4]))
                (store, parentKey, parentValue) = ("/v2/" + seg[4] + Rest(seg, 5), "ParentUID", seg[3]);
            else if (seg.Length == 6 && seg[1] == "V1" && seg[2] == "Domain" && seg[3] == "UserGroup" && seg[5] == "User")
                (store, parentKey, parentValue) = ("/V1/Domain/User", "ParentUID", seg[4]);
            else if (seg.Length == 7 && path.StartsWith("/V1/Management/Preference/Layout/") && (seg[6] == "Map" || seg[6] == "Panorama"))
                store = string.Join("/", seg, 0, 6);
            if (wrap == null && V2Keys.TryGetValue(store, out var v2Key))
                wrap = v2Key;

            switch (method)
            {
                case "GET": return Get(store, parentKey, parentValue, wrap, query);
                case "POST": return Post(store, parentKey, parentValue, body);
                case "PUT": return Put(store, query, body);
                case "PATCH": return Patch(store, body as JObject);
                case "DELETE": return Delete(store, body);
            }
            return Error(405, "method not allowed");
        }

        (int, JToken) Login(JObject req, bool force, HttpListenerResponse response)
        {
            string id = Text(req?["id"]);
            string code = id != m_id ? "LOGIN-404" : Decrypt(Text(req["password"])) != m_password ? "LOGIN-401" : null;
            if (code != null)
            {
                response.AddHeader("MissCount", (++m_missCount).ToString());
                return (401, new JObject { ["code"] = code, ["message"] = code == "LOGIN-404" ? "unknown id" : "wrong password" });
            }

            m_missCount = 0;
            if (force)
                m_sessions.Clear();
            var sessionId = Guid.NewGuid().ToString();
            m_sessions.Add(sessionId);
            m_documents.TryGetValue("/V1/Domain", out var domain);
            return (200, new JObject
            {
                ["UID"] = m_userUID,
                ["UserGroupUID"] = m_userGroupUID,
                ["SessionId"] = sessionId,
                ["PasswordChangePeriod"] = (domain as JObject)?["PasswordChangePeriod"] ?? 0,
                ["LicenseFeatureID"] = 0,
                ["LicenseCap"] = "0",
                ["HeartbeatInterval"] = 0
            });
        }

        // The password is hex: a 16-byte IV, then AES-CBC/PKCS7 cipher text under the all-zero key.
        static string Decrypt(string hex)
        {
            try
            {
                var bytes = Convert.FromHexString(hex);
                using (var aes = Aes.Create())
                {
                    aes.Key = new byte[16];
                    return Encoding.UTF8.GetString(aes.DecryptCbc(bytes.AsSpan(16), bytes.AsSpan(0, 16)));
                }
            }
            catch (Exception)
            {
                return null;
            }
        }

        (int, JToken) Special(string method, string path, string[] seg, NameValueCollection query, JToken body)
        {
            if (method == "POST" && path == "/V1/report/component/status")
            {
                var oid = Text(body?["oid"]);
                var component = Items("/v3/components").FirstOrDefault(c => oid != null && Text(c["oid"]) == oid);
                return component == null ? Error(404, "no component with that oid") : (200, new JObject { ["guid"] = Id(component), ["UID"] = Id(component) });
            }

            if (method == "PUT" && seg.Length == 5 && seg[1] == "v3" && seg[2] == "servers" && seg[4] == "components-mapping")
            {
                var guids = body.Values<string>().ToList();
                foreach (var component in Items("/v3/components").Where(c => guids.Contains(Id(c))))
                    component["parentGuid"] = seg[3];
                return (200, body);
            }

            if (method == "POST" && seg.Length == 5 && seg[1] == "v3" && seg[2] == "components" && seg[4] == "channels" && body is JArray channels)
            {
                var reply = new JArray();
                foreach (var channel in channels.OfType<JObject>())
                {
                    channel["parentGuid"] = seg[3];
                    var entities = new JArray();
                    foreach (var entity in (channel["entities"] as JArray)?.OfType<JObject>() ?? Enumerable.Empty<JObject>())
                        entities.Add(Add("/v3/channel-entities", entity));
                    reply.Add(new JObject
                    {
                        ["name"] = channel["name"], ["guid"] = Add("/v3/channels", channel), ["type"] = channel["type"],
                        ["tempGuid"] = channel["tempGuid"], ["externalId"] = channel["externalId"], ["entities"] = entities
                    });
                }
                return (200, reply);
            }

            if (method == "GET" && path == "/V1/Domain/Permission")
            {
                var rows = Items("/v3/channels").Select(channel =>
                {
                    var component = Find("/v3/components", Text(channel["parentGuid"]));
                    return new JObject
                    {
                        ["channelGuid"] = Id(channel), ["parentGuid"] = channel["parentGuid"],
                        ["grandParentGuid"] = component?["parentGuid"], ["parentType"] = component?["type"] ?? 0
                    };
                });
                return (200, (JToken)Page(rows, query) ?? new JArray(rows));
            }

            bool siteAssign = seg.Length == 6 && seg[1] == "V1" && seg[2] == "Domain" && seg[3] == "Site" && seg[5] == "Channels";
            bool groupAssign = seg.Length == 6 && seg[1] == "V1" && seg[2] == "Domain" && seg[3] == "UserGroup" && seg[5] == "Permission";
            if ((siteAssign || groupAssign) && (method == "PUT" || method == "GET"))
            {
                var list = m_documents.TryGetValue(path, out var doc) ? (JArray)doc : new JArray();
                if (method == "PUT")
                {
                    foreach (var guid in body.Values<string>())
                        list.Add(guid);
                    m_documents[path] = list;
                    return (200, list);
                }
                var rows = new JArray();
                foreach (var guid in list.Values<string>())
                {
                    var channel = Find("/v3/channels", guid);
                    var row = new JObject { ["channelGuid"] = guid, ["channelType"] = channel?["type"] ?? 0, ["componentGuid"] = channel?["parentGuid"] };
                    if (siteAssign)
                        row["siteGuid"] = seg[4];
                    rows.Add(row);
                }
                return (200, rows);
            }

            if (method == "POST" && path == "/V1/Workflow/Event/Search")
            {
                var events = Items("/V1/Workflow/Event").Where(e => In(body["SourceID"], e["SourceID"]) && In(body["Type"], e["Type"])
                    && In(body["Status"], e["Status"]) && In(body["SourceType"], e["SourceType"])).ToList();
                int count = events.Count, perPage = (int?)body["NumPerPage"] ?? 0, page = (int?)body["Page"] ?? 0;
                if (perPage > 0)
                    events = events.Skip(page * perPage).Take(perPage).ToList();
                return (200, EventReply(events, count));
            }

            if (method == "GET" && seg.Length == 6 && path.StartsWith("/V1/Workflow/Event/Search/"))
            {
                var events = Items("/V1/Workflow/Event").Where(e => Text(e["SourceID"]) == seg[5]).ToList();
                return (200, EventReply(events, events.Count));
            }

            if (method == "POST" && path == "/V1/Workflow/event")
            {
                var workflows = Items("/V1/Workflow").Where(w => (w.SelectToken("EventList.Event") as JArray)?.Any(e =>
                    Text(e["RootUID"]) == Text(body["SourceID"]) && Text(e["nEventType"]) == Text(body["Type"])) == true);
                return (200, Wrap("Workflow", workflows));
            }

            if (method == "GET" && seg.Length == 7 && path.StartsWith("/V1/Management/Preference/Layout/UserGroup/"))
            {
                m_documents.TryGetValue("/V1/Domain/UserGroup/" + seg[6] + "/Layouts", out var map);
                var keys = (map as JObject)?.Properties().Select(p => p.Name).ToList() ?? new List<string>();
                return (200, Wrap("LAYOUTINFO", Items("/V1/Management/Preference/Layout").Where(l => keys.Contains(Id(l)))));
            }

            return (0, null);
        }

        (int, JToken) Get(string store, string parentKey, string parentValue, string wrap, NameValueCollection query)
        {
            if (m_documents.TryGetValue(store, out var doc))
                return (200, doc);

            var (owner, id) = ItemOf(store);
            var item = owner?.Items.FirstOrDefault(i => Id(i) == id);
            if (item != null)
                return (200, owner.Key != null ? Wrap(owner.Key, new[] { item }) : item);

            if (!m_collections.TryGetValue(store, out var collection))
                return Error(404, "not found");

            IEnumerable<JObject> items = collection.Items;
            if (parentKey != null)
                items = items.Where(i => Text(i[parentKey]) == parentValue);
            foreach (string key in query.AllKeys)
            {
                var value = query[key];
                if (key == null || key == "GuidList" || key == "uid" || key == "page" || key == "size"
                    || value == "all" || value == "" || value == Guid.Empty.ToString())
                    continue;
                if (key == "parent" || key == "component")
                    items = items.Where(i => (Text(i["parentGuid"]) ?? Text(i["ParentUID"])) == value).ToList();
                else if (items.Any(i => i.ContainsKey(key)))
                    items = items.Where(i => Text(i[key]) == value).ToList();
            }

            var ids = query["GuidList"]?.Split(',') ?? query.GetValues("uid");
            if (ids != null)
                return (200, new JArray(items.Where(i => ids.Contains(Id(i))).Select(i => i.DeepClone())));
            var paged = Page(items, query);
            if (paged != null)
                return (200, paged);
            if (wrap != null)
            {
                var list = Wrap(wrap, items);
                list["Pagenation"] = new JObject { ["ItemCount"] = ((JArray)list[wrap]).Count };
                return (200, list);
            }
            return (200, collection.Key != null ? Wrap(collection.Key, items) : new JArray(items.Select(i => i.DeepClone())));
        }

        (int, JToken) Post(string store, string parentKey, string parentValue, JToken body)
        {
            var key = WrapperKey(body);
            if (key != null)
            {
                var items = (JArray)body[key];
                var ids = new JArray();
                foreach (var item in items.OfType<JObject>())
                {
                    if (parentKey != null)
                        item[parentKey] = parentValue;
                    ids.Add(Add(store, item));
                }
                Collect(store).Key = key;
                return (200, new JObject { ["UID"] = ids, [key] = items });
            }

            if (!(body is JObject one))
                return Error(400, "no item in the body");
            if (parentKey != null)
                one[parentKey] = parentValue;
            var id = Add(store, one);
            return (200, new JObject { ["guid"] = id, ["UID"] = id, ["externalId"] = one["externalId"] });
        }

        (int, JToken) Put(string store, NameValueCollection query, JToken body)
        {
            var key = WrapperKey(body);
            var items = key != null ? (JArray)body[key] : body as JArray;
            var (owner, id) = ItemOf(store);
            if (owner != null && !m_collections.ContainsKey(store))
            {
                int index = owner.Items.FindIndex(i => Id(i) == id);
                var item = (items != null && items.Count == 1 ? items[0] : body) as JObject;
                if (index < 0)
                    return Error(404, "not found");
                if (item == null)
                    return Error(400, "no item in the body");
                var (slot, slotKey) = IdSlot(item);
                slot[slotKey] = id;
                owner.Items[index] = (JObject)item.DeepClone();
                return (200, item);
            }

            if (items != null && items.All(i => i is JObject o && Id(o) != null))
            {
                var collection = Collect(store);
                if (key != null)
                    collection.Key = key;
                if (query["update_type"] == "all")
                    collection.Items.Clear();
                foreach (JObject item in items)
                {
                    int index = collection.Items.FindIndex(i => Id(i) == Id(item));
                    if (index >= 0)
                        collection.Items[index] = (JObject)item.DeepClone();
                    else
                        collection.Items.Add((JObject)item.DeepClone());
                }
                return (200, body);
            }

            m_documents[store] = body;
            return (200, body);
        }

        (int, JToken) Patch(string store, JObject body)
        {
            var (owner, id) = ItemOf(store);
            var item = owner?.Items.FirstOrDefault(i => Id(i) == id);
            if (item == null)
                return Error(404, "not found");
            foreach (var p in body?.Properties() ?? Enumerable.Empty<JProperty>())
                item[p.Name] = p.Value.DeepClone();
            return (200, item);
        }

        (int, JToken) Delete(string store, JToken body)
        {
            if (body is JArray names)
            {
                if (!m_documents.TryGetValue(store, out var doc))
                    return Error(404, "not found");
                var remove = names.Select(Text).ToList();
                if (doc is JArray list)
                    foreach (var element in list.Where(e => remove.Contains(Text(e))).ToList())
                        element.Remove();
                else if (doc is JObject map)
                    foreach (var name in remove)
                        map.Remove(name);
                return (200, doc);
            }

            if (m_documents.Remove(store))
                return (200, null);
            var (owner, id) = ItemOf(store);
            if (owner != null && owner.Items.RemoveAll(i => Id(i) == id) > 0)
                return (200, null);
            if (m_collections.TryGetValue(store, out var collection))
            {
                collection.Items.Clear();
                return (200, null);
            }
            return Error(404, "not found");
        }

        // The reply of an event search: the count before paging and the events.
        static JObject EventReply(List<JObject> events, int count)
        {
            return new JObject
            {
                ["MetaInfo"] = new JObject { ["EventCount"] = count },
                ["EventMessageList"] = Wrap("EventMessage", events)
            };
        }

        // True where the filter {"ID":[...]} is not given or holds the value, compared as text.
        static bool In(JToken filter, JToken value)
        {
            var list = filter?["ID"] as JArray;
            return list == null || list.Any(x => Text(x) == Text(value));
        }

        static JObject Page(IEnumerable<JObject> items, NameValueCollection query)
        {
            if (query["page"] == null || query["size"] == null)
                return null;
            int page = int.Parse(query["page"]), size = int.Parse(query["size"]);
            var all = items.ToList();
            var content = all.Skip(page * size).Take(size).ToList();
            return new JObject
            {
                ["content"] = new JArray(content.Select(i => i.DeepClone())),
                ["number"] = page,
                ["size"] = size,
                ["totalElements"] = all.Count,
                ["totalPages"] = size > 0 ? (all.Count + size - 1) / size : 0,
                ["first"] = page == 0,
                ["last"] = (page + 1) * size >= all.Count,
                ["numberOfElements"] = content.Count
            };
        }

        // The key of a wrapper's item array: an object whose properties are all arrays, objects or
        // null, the first array of objects holding the items. Null where the body is no wrapper.
        static string WrapperKey(JToken body)
        {
            if (!(body is JObject o) || !o.Properties().All(p => p.Value.Type == JTokenType.Array || p.Value.Type == JTokenType.Object || p.Value.Type == JTokenType.Null))
                return null;
            return o.Properties().FirstOrDefault(p => p.Value is JArray a && a.All(x => x is JObject))?.Name;
        }

        static JObject Wrap(string key, IEnumerable<JObject> items)
        {
            return new JObject { [key] = new JArray(items.Select(i => i.DeepClone())) };
        }

        // Where an item keeps its id: the first id key that it has, else guid or UID.
        static (JObject, string) IdSlot(JObject item)
        {
            foreach (var path in IdKeys)
            {
                var parts = path.Split('.');
                var owner = parts.Length == 1 ? item : item[parts[0]] as JObject;
                if (owner != null && owner.ContainsKey(parts[parts.Length - 1]))
                    return (owner, parts[parts.Length - 1]);
            }
            var first = item.Properties().FirstOrDefault()?.Name;
            return (item, first != null && char.IsLower(first[0]) ? "guid" : "UID");
        }

        static string Id(JObject item)
        {
            var (owner, key) = IdSlot(item);
            return Text(owner[key]);
        }

        static string Text(JToken token)
        {
            if (token == null || token.Type == JTokenType.Null)
                return null;
            if (token.Type == JTokenType.Boolean)
                return (bool)token ? "true" : "false";
            return token is JValue value ? Convert.ToString(value.Value, CultureInfo.InvariantCulture) : token.ToString(Formatting.None);
        }

        static string Rest(string[] seg, int from)
        {
            return seg.Length > from ? "/" + string.Join("/", seg.Skip(from)) : "";
        }

        static (int, JToken) Error(int status, string message)
        {
            return (status, new JObject { ["code"] = status.ToString(), ["message"] = message });
        }

        // Gives the item an id where it has none, stores a copy of it and returns the id.
        string Add(string store, JObject item)
        {
            var (owner, key) = IdSlot(item);
            if (Text(owner[key]) == null)
                owner[key] = Guid.NewGuid().ToString();
            Collect(store).Items.Add((JObject)item.DeepClone());
            return Text(owner[key]);
        }

        Collection Collect(string store)
        {
            if (!m_collections.TryGetValue(store, out var collection))
                m_collections[store] = collection = new Collection();
            return collection;
        }

        List<JObject> Items(string store)
        {
            return m_collections.TryGetValue(store, out var collection) ? collection.Items : new List<JObject>();
        }

        JObject Find(string store, string id)
        {
            return Items(store).FirstOrDefault(i => id != null && Id(i) == id);
        }

        (Collection, string) ItemOf(string store)
        {
            int slash = store.LastIndexOf('/');
            if (slash > 0 && m_collections.TryGetValue(store.Substring(0, slash), out var collection))
                return (collection, store.Substring(slash + 1));
            return (null, null);
        }
    }
}
