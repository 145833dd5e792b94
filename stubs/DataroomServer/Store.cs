// Stand-in for the dataroom server's database and file store: users (password, PIN, mobile),
// sessions, PIN tokens, datarooms with members, groups and security categories, the item tree,
// documents with versions (content files under DATA/content), check-out state, permissions,
// tasks and mail items. The first users and datarooms are read from a plain seed file (seed.xml).
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Text;
using System.Xml.Linq;
using SydaRel.EvdavexServices;

namespace DataroomServer
{
    sealed class UserRec { public int ID; public string Email, Password, Pin, FullName, Mobile; }

    sealed class SessionRec
    {
        public string Key;
        public UserRec User;
        public DateTime Expires;
        public int PinDataroomID;                      // dataroom of the last PIN request
        public readonly HashSet<int> Unlocked = new HashSet<int>(); // datarooms opened with PIN or token
    }

    sealed class TokenRec { public Guid ID; public int UserID, DataroomID; public DateTime Expires; }

    sealed class GroupRec { public int ID; public string Name; public readonly List<int> Members = new List<int>(); }

    sealed class RoomRec
    {
        public int ID, RootFolderID, TaskFolderID;
        public string Name, Terms;
        public bool RequiresPin;
        public SendLinkType MinLinkSecurity;            // the least secure link type its items may be sent with
        public readonly Dictionary<int, PermissionBits> Members = new Dictionary<int, PermissionBits>();
        public readonly HashSet<int> TermsAcceptedBy = new HashSet<int>();
        public readonly List<GroupRec> Groups = new List<GroupRec>();
        public readonly Dictionary<int, string> Categories = new Dictionary<int, string>();
        public readonly Dictionary<string, string> Properties = new Dictionary<string, string>();
    }

    sealed class VersionRec { public int Number; public string Description, File; public DateTime Created; public int CreatorID; public bool Frozen; }

    sealed class ItemRec
    {
        public int ID, DataroomID, ParentID, OwnerID;
        public ItemType Type;
        public string Name, Description;
        public DateTime Created, Modified;
        public bool Deleted;
        public readonly List<VersionRec> Versions = new List<VersionRec>();
        public int? CheckOutUserID;
        public DateTime CheckOutDate;
        public byte[] WorkingCopy;                     // content uploaded while checked out
        public readonly Dictionary<int, PermissionBits> Permissions = new Dictionary<int, PermissionBits>();
        public DateTime? EndDate;                      // tasks
        public int? ResultObjectID;
        public readonly List<int> Contributors = new List<int>();
        public KeyValuePair<string, string>[] TokenURLs; // mail items
    }

    sealed class Store
    {
        public const PermissionBits MemberDefault = PermissionBits.View | PermissionBits.Modify | PermissionBits.Delete | PermissionBits.CreateSubObject
            | PermissionBits.DocumentDownloadOriginal | PermissionBits.DocumentDownloadBrainmarked | PermissionBits.Versioning | PermissionBits.ChangePermissions
            | PermissionBits.DataroomInviteUsersInAnyGroup | PermissionBits.DataroomViewUsersInAnyGroup | PermissionBits.DataroomViewPermissions;

        readonly string contentDir;
        int nextId = 1;
        public string BaseUrl;
        public readonly List<UserRec> Users = new List<UserRec>();
        public readonly Dictionary<string, SessionRec> Sessions = new Dictionary<string, SessionRec>();
        public readonly List<TokenRec> Tokens = new List<TokenRec>();
        public readonly List<RoomRec> Rooms = new List<RoomRec>();
        public readonly Dictionary<int, ItemRec> Items = new Dictionary<int, ItemRec>();
        public readonly string SmsLog;

        public Store(string dataDir)
        {
            contentDir = Path.Combine(dataDir, "content");
            if (Directory.Exists(contentDir)) Directory.Delete(contentDir, true);
            Directory.CreateDirectory(contentDir);
            SmsLog = Path.Combine(dataDir, "sms.log");
        }

        public int NextId() => nextId++;

        public UserRec User(int id) => Users.FirstOrDefault(u => u.ID == id);
        public UserRec UserByEmail(string email) => Users.FirstOrDefault(u => string.Equals(u.Email, email, StringComparison.OrdinalIgnoreCase));
        public IEnumerable<ItemRec> Children(int parentId) => Items.Values.Where(i => i.ParentID == parentId && !i.Deleted);

        public ItemRec AddItem(RoomRec room, int parentId, ItemType type, string name, int ownerId, string description = null)
        {
            var item = new ItemRec { ID = NextId(), DataroomID = room.ID, ParentID = parentId, Type = type, Name = name, OwnerID = ownerId, Description = description, Created = DateTime.UtcNow, Modified = DateTime.UtcNow };
            Items[item.ID] = item;
            return item;
        }

        public VersionRec AddVersion(ItemRec doc, byte[] content, int userId, string description)
        {
            foreach (var old in doc.Versions) old.Frozen = true;
            var version = new VersionRec { Number = doc.Versions.Count + 1, Description = description, Created = DateTime.UtcNow, CreatorID = userId };
            version.File = Path.Combine(contentDir, doc.ID + "." + version.Number);
            doc.Versions.Add(version);
            WriteContent(doc, version, content);
            return version;
        }

        public void WriteContent(ItemRec doc, VersionRec version, byte[] content)
        {
            File.WriteAllBytes(version.File, content);
            doc.Modified = version.Created = DateTime.UtcNow;
        }

        public byte[] ReadContent(VersionRec version) => File.ReadAllBytes(version.File);

        /// <summary>The user's rights on an item: its own entry, else the parent's, else the dataroom membership.</summary>
        public PermissionBits Permissions(ItemRec item, int userId)
        {
            for (var i = item; i != null; i = Items.TryGetValue(i.ParentID, out var parent) ? parent : null)
                if (i.Permissions.TryGetValue(userId, out var bits)) return bits;
            var room = Rooms.First(r => r.ID == item.DataroomID);
            return room.Members.TryGetValue(userId, out var member) ? member : PermissionBits.None;
        }

        public string PathOf(ItemRec item)
        {
            var names = new List<string>();
            for (var i = item; i != null; i = Items.TryGetValue(i.ParentID, out var parent) ? parent : null) names.Insert(0, i.Name);
            return "/" + string.Join("/", names);
        }

        /// <summary>Reads users and datarooms (members, groups, categories, properties, folders, documents) from the seed file.</summary>
        public void Seed(string file)
        {
            var root = XDocument.Load(file).Root;
            foreach (var u in root.Elements("User"))
                Users.Add(new UserRec { ID = NextId(), Email = (string)u.Attribute("Email"), Password = (string)u.Attribute("Password"), Pin = (string)u.Attribute("Pin"), FullName = (string)u.Attribute("FullName"), Mobile = (string)u.Attribute("Mobile") });
            foreach (var d in root.Elements("Dataroom"))
            {
                var room = new RoomRec { ID = NextId(), Name = (string)d.Attribute("Name"), Terms = (string)d.Attribute("Terms"), RequiresPin = (bool?)d.Attribute("RequiresPin") ?? false,
                    MinLinkSecurity = (SendLinkType)Enum.Parse(typeof(SendLinkType), (string)d.Attribute("MinLinkSecurity") ?? "ExternalsAnonymous") };
                Rooms.Add(room);
                foreach (var m in d.Elements("Member"))
                    room.Members[UserByEmail((string)m.Attribute("Email")).ID] = m.Attribute("Permissions") == null ? MemberDefault : (PermissionBits)Enum.Parse(typeof(PermissionBits), (string)m.Attribute("Permissions"));
                foreach (var g in d.Elements("Group"))
                {
                    var group = new GroupRec { ID = NextId(), Name = (string)g.Attribute("Name") };
                    group.Members.AddRange(((string)g.Attribute("Members") ?? "").Split(new[] { ' ' }, StringSplitOptions.RemoveEmptyEntries).Select(e => UserByEmail(e).ID));
                    room.Groups.Add(group);
                }
                foreach (var c in d.Elements("SecurityCategory")) room.Categories[NextId()] = (string)c.Attribute("Name");
                foreach (var p in d.Elements("Property")) room.Properties[(string)p.Attribute("Key")] = (string)p.Attribute("Value");
                var owner = room.Members.Keys.FirstOrDefault();
                room.RootFolderID = AddItem(room, -1, ItemType.Folder, room.Name, owner).ID;
                room.TaskFolderID = AddItem(room, -1, ItemType.Folder, "Tasks", owner).ID;
                SeedItems(room, d, room.RootFolderID, owner);
            }
        }

        void SeedItems(RoomRec room, XElement parent, int parentId, int owner)
        {
            foreach (var e in parent.Elements())
            {
                if (e.Name == "Folder")
                    SeedItems(room, e, AddItem(room, parentId, ItemType.Folder, (string)e.Attribute("Name"), owner, (string)e.Attribute("Description")).ID, owner);
                else if (e.Name == "Document")
                    AddVersion(AddItem(room, parentId, ItemType.Document, (string)e.Attribute("Name"), owner, (string)e.Attribute("Description")), Encoding.UTF8.GetBytes(e.Value), owner, null);
            }
        }
    }
}
