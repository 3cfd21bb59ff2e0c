/*
 * Models user groups for JSON: UserGroupListStubModel holds UserGroupStubModel records under the
 * USERGROUP key. Each record has a UID, parent, name and description, plus numeric authority,
 * group type, type and permission values.
 */
using System;
using System.Collections.Generic;

namespace WebServiceStubDll
{
    public class UserGroupListStubModel
    {
        public List<UserGroupStubModel> USERGROUP { get; set; }
    }

    public class UserGroupStubModel
    {
        public long AuthorityLevel { get; set; }
        public string Description { get; set; }
        public long GroupType { get; set; }
        public string Name { get; set; }
        public string ParentUID { get; set; }
        public long Permission { get; set; }
        public long Type { get; set; }
        public string UID { get; set; }
    }
}
