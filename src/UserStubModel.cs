/*
 * Models users for JSON: UserListStubModel holds UserStubModel records under the USER key. Each
 * user repeats UnitStubModel's six identity members without inheriting them. It adds a user name
 * and type, contact details, a password, a permission value, and lock, miss and update counters.
 */
using System;
using System.Collections.Generic;

namespace WebServiceStubDll
{
    public class UserListStubModel
    {
        public List<UserStubModel> USER { get; set; }
    }

    public class UserStubModel
    {
        public string UID { get; set; }
        public string ParentUID { get; set; }
        public long Type { get; set; }
        public string Name { get; set; }
        public string NameExt { get; set; }
        public string Description { get; set; }
        public string UserName { get; set; }
        public long UserType { get; set; }
        public string Address { get; set; }
        public string Email { get; set; }
        public long LastUpdate { get; set; }
        public long LockedTime { get; set; }
        public long Misscount { get; set; }
        public string Password { get; set; }
        public long Permission { get; set; }
        public string Phone { get; set; }
        public string Uuid { get; set; }
    }
}
