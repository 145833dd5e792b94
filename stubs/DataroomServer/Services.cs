// Stand-in for the operations of the dataroom server's services (ISessionService, IPingService,
// IDataroomService, IContentService, ICollaborationService, IDataroomAdminService, ISearchService)
// that the client calls. Each method has the name and parameters of the contract operation that
// SoapDispatcher calls it for; all work on the state in Store. Faults are EvdavexFault codes.
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Text;
using System.Text.RegularExpressions;
using SydaRel.EvdavexServices;
using Code = SydaRel.EvdavexServices.EvdavexFaultCode;

namespace DataroomServer
{
    /// <summary>
    /// Operations work on the shared Store and, for data endpoints, on the thread-static session
    /// that RequireSession sets before the call. StartUserNameSession creates sessions, and the
    /// other session operations find theirs from their key argument; each lookup pushes expiry 30
    /// minutes ahead. Access checks nest: Item, and Document and Folder through it, call OpenRoom.
    /// OpenRoom uses RoomOf for membership, then checks the PIN unlock and accepted terms.
    /// ItemContract turns records into contract objects, and Page skips the start row and takes up
    /// to the maximum, where a negative maximum means all.
    /// </summary>
    sealed class Services
    {
        static readonly TimeSpan SessionTimeout = TimeSpan.FromMinutes(30);
        const string ServerVersion = "20.8.4"; // the server version of the contracts served (EvdavexContracts_20.8.4)
        readonly Store store;
        [ThreadStatic] static SessionRec session;

        public Services(Store store) { this.store = store; }

        UserRec Me => session.User;

        static ServiceFault Fault(Code code, Code subCode, string text, int? dataroomId = null) => new ServiceFault(code, subCode, text, dataroomId);

        // ---- sessions ----

        SessionRec SessionByKey(string key)
        {
            if (key == null || !store.Sessions.TryGetValue(key, out var s) || s.Expires < DateTime.UtcNow)
                throw Fault(Code.AccessDenied, Code.AccessDenied_InvalidSession, "The session is not valid.");
            s.Expires = DateTime.UtcNow + SessionTimeout;
            return s;
        }

        /// <summary>Runs before every call of a data endpoint: the SessionKey header must name a live session.</summary>
        public void RequireSession() => session = SessionByKey(SoapRequest.Current.HeaderText("SessionKey", "Value"));

        public SessionInfo StartUserNameSession(string sUserName, string sPassword)
        {
            var user = store.UserByEmail(sUserName);
            if (user == null || user.Password == null || user.Password != sPassword)
                throw Fault(Code.LoginFailed, Code.LoginFailed, "Wrong user name or password.");
            var s = new SessionRec { Key = Guid.NewGuid().ToString("N"), User = user, Expires = DateTime.UtcNow + SessionTimeout };
            store.Sessions[s.Key] = s;
            return new SessionInfo { APIVersion = "3.0", BDRSVersion = ServerVersion, Key = s.Key, UserID = user.ID, Tokens = new SessionToken[0], SessionTimeoutMinutes = (int)SessionTimeout.TotalMinutes };
        }

        public void EndSession(string sSessionID) => store.Sessions.Remove(SessionByKey(sSessionID).Key);

        public SessionTokenRequest SMSRequest(string sSessionID, int iDataroomID)
        {
            var s = SessionByKey(sSessionID);
            RoomOf(s.User, iDataroomID);
            if (string.IsNullOrEmpty(s.User.Mobile) || string.IsNullOrEmpty(s.User.Pin))
                throw Fault(Code.FeatureNotSupported, Code.FeatureNotSupported_SMSLogin, "No mobile number for this user.", iDataroomID);
            s.PinDataroomID = iDataroomID;
            // the "SMS": the PIN goes to the log of sent messages
            File.AppendAllText(store.SmsLog, string.Format("{0:o} {1} {2}\n", DateTime.UtcNow, s.User.Mobile, s.User.Pin));
            var mobile = s.User.Mobile;
            return new SessionTokenRequest { Receiver = new string('*', Math.Max(0, mobile.Length - 3)) + mobile.Substring(Math.Max(0, mobile.Length - 3)), ValidUntil = DateTime.UtcNow.AddMinutes(10) };
        }

        /// <summary>A wrong PIN (or no request before) gives no token.</summary>
        public SessionToken[] SMSValidate(string sSessionID, string sPIN)
        {
            var s = SessionByKey(sSessionID);
            if (s.PinDataroomID == 0 || sPIN != s.User.Pin) return new SessionToken[0];
            var token = new TokenRec { ID = Guid.NewGuid(), UserID = s.User.ID, DataroomID = s.PinDataroomID, Expires = DateTime.UtcNow.AddDays(30) };
            store.Tokens.Add(token);
            s.Unlocked.Add(token.DataroomID);
            s.PinDataroomID = 0;
            return new[] { new SessionToken { ID = token.ID, ExpireDate = token.Expires } };
        }

        public Valueboolean ValidateToken(string sSessionKey, Guid guidToken, int iDataroomID)
        {
            var s = SessionByKey(sSessionKey);
            bool valid = store.Tokens.Any(t => t.ID == guidToken && t.UserID == s.User.ID && t.DataroomID == iDataroomID && t.Expires > DateTime.UtcNow);
            if (valid) s.Unlocked.Add(iDataroomID);
            return new Valueboolean { Value = valid };
        }

        public ServiceInfo Ping() => new ServiceInfo { ServerTime = DateTime.UtcNow, Version = ServerVersion };

        // ---- access ----

        RoomRec RoomOf(UserRec user, int id)
        {
            var room = store.Rooms.FirstOrDefault(r => r.ID == id);
            if (room == null || !room.Members.ContainsKey(user.ID)) throw Fault(Code.NotFound, Code.DataroomNotFound, "Dataroom not found.");
            return room;
        }

        /// <summary>A dataroom of the user whose content may be opened: PIN given (if asked for) and terms accepted.</summary>
        RoomRec OpenRoom(int id, bool checkTerms = true)
        {
            var room = RoomOf(Me, id);
            if (room.RequiresPin && !session.Unlocked.Contains(id))
                throw Fault(Code.AccessDenied, Code.AccessDenied_SMSRequired, "This dataroom asks for a PIN.", id);
            if (checkTerms && room.Terms != null && !room.TermsAcceptedBy.Contains(Me.ID))
                throw Fault(Code.AccessDenied, Code.AccessDenied_TandCNotAccepted, "The terms and conditions have to be accepted.", id);
            return room;
        }

        ItemRec Item(int id, PermissionBits need = PermissionBits.View)
        {
            if (!store.Items.TryGetValue(id, out var item) || item.Deleted) throw Fault(Code.NotFound, Code.ItemNotFound, "Item not found.");
            OpenRoom(item.DataroomID);
            if ((store.Permissions(item, Me.ID) & need) != need) throw Fault(Code.AccessDenied, Code.AccessDenied, "Not permitted: " + need);
            return item;
        }

        ItemRec Document(int id, PermissionBits need = PermissionBits.View)
        {
            var item = Item(id, need);
            if (item.Type != ItemType.Document) throw Fault(Code.InvalidOperation, Code.InvalidOperation_NotADocument, "Not a document.");
            return item;
        }

        ItemRec Folder(int id, PermissionBits need)
        {
            var item = Item(id, need);
            if (item.Type != ItemType.Folder) throw Fault(Code.InvalidOperation, Code.InvalidOperation_NotADocumentFolder, "Not a folder.");
            return item;
        }

        void CheckUniqueName(int parentId, string name, int exceptId = 0)
        {
            if (string.IsNullOrWhiteSpace(name)) throw Fault(Code.InvalidArgument, Code.InvalidArgument_Name, "A name is required.");
            if (store.Children(parentId).Any(c => c.ID != exceptId && string.Equals(c.Name, name, StringComparison.OrdinalIgnoreCase)))
                throw Fault(Code.InvalidArgument, Code.InvalidArgument_NameNotUnique, "The name is already used in this folder.");
        }

        // ---- contract objects ----

        User UserContract(UserRec u) => u == null ? null : new User { ID = u.ID, Email = u.Email, FullName = u.FullName };

        Dataroom DataroomContract(RoomRec r, DataroomFields fields, string[] properties) => new Dataroom
        {
            ID = r.ID, Name = r.Name, RootFolderID = r.RootFolderID, RootTaskFolderID = r.TaskFolderID, DRCID = 1, DRCName = "Stand-in",
            Status = DataroomStatus.Dataroom, Fields = fields,
            SMSLoginPolicy = r.RequiresPin ? LoginMethods.SmsEverySessionLogin : LoginMethods.UsernamePasswordLogin, MinLinkSecurity = ((int)r.MinLinkSecurity).ToString(),
            Properties = (properties ?? new string[0]).Where(r.Properties.ContainsKey).Select(k => new PropertyAndValue { Key = k, Value = r.Properties[k] }).ToArray()
        };

        BLItem ItemContract(ItemRec i, int? version = null)
        {
            TreeItem item;
            if (i.Type == ItemType.Document)
            {
                var v = i.Versions[(version ?? i.Versions.Count) - 1];
                item = new Document
                {
                    Version = v.Number, CurrentVersion = i.Versions.Count, VersionStatus = v.Frozen ? VersionStatus.Frozen : VersionStatus.InProgress,
                    Size = new FileInfo(v.File).Length, ContentModified = v.Created, IsAutoVersioned = false,
                    CheckOutUser = i.CheckOutUserID == null ? null : UserContract(store.User(i.CheckOutUserID.Value)), CheckOutDate = i.CheckOutDate,
                    Status = i.CheckOutUserID == null ? DocumentStatus.None : DocumentStatus.CheckedOut
                };
                if (version != null) item.Description = v.Description;
            }
            else if (i.Type == ItemType.Folder) item = new Folder { HasChildren = store.Children(i.ID).Any() };
            else if (i.Type == ItemType.Task)
                item = new Task { EndDate = i.EndDate, ResultObjectID = i.ResultObjectID, Contributors = i.Contributors.Select(c => new ContributorIDAndStatus { Key = c, Value = ContributorStatus.Incomplete }).ToArray() };
            else item = new TreeItem();
            item.ID = i.ID; item.Name = i.Name; item.Type = i.Type; item.DataroomID = i.DataroomID; item.ParentID = i.ParentID;
            item.Description = item.Description ?? i.Description; item.Created = i.Created; item.Modified = version == null ? i.Modified : ((Document)item).ContentModified; item.OwnerID = i.OwnerID;
            item.Path = store.PathOf(i); item.PermissionMask = (store.Permissions(i, Me.ID) & (PermissionBits.DataroomViewUsersInAnyGroup | PermissionBits.DataroomViewUsersInOwnGroup)) != 0 ? (uint)PermissionMask.SeeUser : 0; item.IsDeleted = i.Deleted;
            return item;
        }

        static T[] Page<T>(IEnumerable<T> all, int start, int max) => all.Skip(Math.Max(0, start)).Take(max < 0 ? int.MaxValue : max).ToArray();

        TreeItemCollection Tree(IEnumerable<ItemRec> items, int start, int max)
        {
            var all = items.ToList();
            return new TreeItemCollection { DataSource = Page(all.Select(i => (TreeItem)ItemContract(i)), start, max), TotalRowCount = all.Count, StartRowIndex = start, MaximumRowCount = max, IsPaged = max < all.Count };
        }

        /// <summary>The item and its visible descendants down to depth (negative: all), of the wanted types.</summary>
        IEnumerable<ItemRec> Subtree(ItemRec root, int depth, ItemType[] types)
        {
            yield return root;
            if (depth == 0) yield break;
            foreach (var child in store.Children(root.ID).OrderBy(c => c.Name))
                if ((types == null || types.Length == 0 || types.Contains(child.Type)) && (store.Permissions(child, Me.ID) & PermissionBits.View) != 0)
                    foreach (var i in Subtree(child, depth - 1, types)) yield return i;
        }

        // ---- IDataroomService: datarooms and browsing ----

        public DataroomCollection GetDatarooms(DataroomFields eDetails, string[] aProperties, int iStartRowIndex, int iMaximumRowCount)
        {
            var rooms = store.Rooms.Where(r => r.Members.ContainsKey(Me.ID)).ToList();
            return new DataroomCollection { DataSource = Page(rooms.Select(r => DataroomContract(r, eDetails, aProperties)), iStartRowIndex, iMaximumRowCount), TotalRowCount = rooms.Count, StartRowIndex = iStartRowIndex, MaximumRowCount = iMaximumRowCount };
        }

        public Dataroom GetDataroom(int ID, DataroomFields eFields, string[] aProperties) => DataroomContract(RoomOf(Me, ID), eFields, aProperties);

        public TreeItemCollection GetRootItems(int iDataroomID, ItemFields eFields)
        {
            var room = OpenRoom(iDataroomID);
            return Tree(new[] { store.Items[room.RootFolderID], store.Items[room.TaskFolderID] }, 0, int.MaxValue);
        }

        public TreeItemCollection GetTree(int iDataroomID, int iDepth, ItemType[] aObjectType, ItemFields eDetails, int iStartRowIndex, int iMaximumRowCount) =>
            Tree(Subtree(Item(OpenRoom(iDataroomID).RootFolderID), iDepth, aObjectType), iStartRowIndex, iMaximumRowCount);

        public TreeItemCollection GetSubtree(int iItemID, int iDepth, ItemType[] aItemType, ItemFields eDetails, int iStartRowIndex, int iMaximumRowCount) =>
            Tree(Subtree(Item(iItemID), iDepth, aItemType), iStartRowIndex, iMaximumRowCount);

        public TreeItemCollection GetItems(int iParentItemID, ItemType[] aItemTypeArray, ItemFields eFields, int iStartRowIndex, int iMaxRowCount, ItemOrder eSortExpression, SortDirection eSortDirection)
        {
            var children = Subtree(Item(iParentItemID), 1, aItemTypeArray).Skip(1);
            Func<ItemRec, object> key = eSortExpression == ItemOrder.CreateDate ? i => i.Created : eSortExpression == ItemOrder.ModifyDate ? i => i.Modified : (Func<ItemRec, object>)(i => i.Name);
            return Tree(eSortDirection == SortDirection.Descending ? children.OrderByDescending(key) : children.OrderBy(key), iStartRowIndex, iMaxRowCount);
        }

        public BLItem GetItem(int iItemID, int? iVersion)
        {
            var item = Item(iItemID);
            if (iVersion <= 0) iVersion = null; // the client asks for the latest version with 0 or -1
            if (iVersion != null && (item.Type != ItemType.Document || iVersion > item.Versions.Count))
                throw Fault(Code.NotFound, Code.ItemNotFound, "No such version.");
            return ItemContract(item, iVersion);
        }

        public TreeItem GetItemByName(int iFolderID, string sFileName)
        {
            var child = store.Children(Folder(iFolderID, PermissionBits.View).ID).FirstOrDefault(c => string.Equals(c.Name, sFileName, StringComparison.OrdinalIgnoreCase));
            return child == null ? null : (TreeItem)ItemContract(child);
        }

        public BLItemCollection GetItemVersions(int iItemID, ItemFields eFields)
        {
            var doc = Document(iItemID);
            var versions = doc.Versions.Select(v => ItemContract(doc, v.Number)).ToArray();
            return new BLItemCollection { DataSource = versions, TotalRowCount = versions.Length, MaximumRowCount = versions.Length };
        }

        // ---- IDataroomService: item management ----

        public Folder CreateFolder(int iParentFolderID, string sName, string sDescription)
        {
            var parent = Folder(iParentFolderID, PermissionBits.CreateSubObject);
            CheckUniqueName(parent.ID, sName);
            return (Folder)ItemContract(store.AddItem(OpenRoom(parent.DataroomID), parent.ID, ItemType.Folder, sName, Me.ID, sDescription));
        }

        public void DeleteItem(int iItemID, DateTime? dtTimestamp)
        {
            var item = Item(iItemID, PermissionBits.Delete);
            if (item.ParentID < 0) throw Fault(Code.InvalidOperation, Code.InvalidOperation_NotSupported, "A root folder cannot be deleted.");
            if (item.CheckOutUserID != null && item.CheckOutUserID != Me.ID) throw Fault(Code.InvalidState, Code.InvalidState_CheckedOut, "The document is checked out.");
            item.Deleted = true;
            item.Modified = DateTime.UtcNow;
        }

        public void MoveItem(int iItemID, int iFolderID, DateTime? dtTimestamp)
        {
            var item = Item(iItemID, PermissionBits.Modify);
            var target = Folder(iFolderID, PermissionBits.CreateSubObject);
            if (item.ParentID < 0 || target.DataroomID != item.DataroomID) throw Fault(Code.InvalidOperation, Code.InvalidOperation_NotSupported, "The item cannot be moved there.");
            for (var t = target; t != null; t = store.Items.TryGetValue(t.ParentID, out var p) ? p : null)
                if (t.ID == item.ID) throw Fault(Code.InvalidArgument, Code.InvalidArgument_Path, "A folder cannot be moved into itself.");
            CheckUniqueName(target.ID, item.Name, item.ID);
            item.ParentID = target.ID;
            item.Modified = DateTime.UtcNow;
        }

        public void RenameItem(int iItemID, string sNewName)
        {
            var item = Item(iItemID, PermissionBits.Modify);
            CheckUniqueName(item.ParentID, sNewName, item.ID);
            item.Name = sNewName;
            item.Modified = DateTime.UtcNow;
        }

        public BLItem SetItemProperties(int iItemID, PropertyAndValue[] aProperties, DateTime? dtTimestamp)
        {
            var item = Item(iItemID, PermissionBits.Modify);
            foreach (var p in aProperties ?? new PropertyAndValue[0])
            {
                if (p.Key == "strDescription") item.Description = p.Value as string;
                else throw Fault(Code.InvalidArgument, Code.InvalidArgument, "Unknown property " + p.Key);
            }
            item.Modified = DateTime.UtcNow;
            return ItemContract(item);
        }

        // ---- IDataroomService: check out / in, versions ----

        public Document CheckOutDocument(int iDocumentID, DateTime? dtTimestamp)
        {
            var doc = Document(iDocumentID, PermissionBits.Modify);
            if (doc.CheckOutUserID != null && doc.CheckOutUserID != Me.ID) throw Fault(Code.InvalidState, Code.InvalidState_CheckedOut, "The document is checked out by another user.");
            doc.CheckOutUserID = Me.ID;
            doc.CheckOutDate = DateTime.UtcNow;
            return (Document)ItemContract(doc);
        }

        ItemRec CheckedOutByMe(int id)
        {
            var doc = Document(id, PermissionBits.Modify);
            if (doc.CheckOutUserID != Me.ID) throw Fault(Code.InvalidState, Code.InvalidState_NotCheckedOut, "The document is not checked out by you.");
            return doc;
        }

        /// <summary>Content uploaded while checked out becomes a new version (if asked for, or the current one is frozen), else replaces the current one.</summary>
        public Document CheckInDocument(int iItemID, string sDescription, bool oBCreateNewVersion, DateTime? dtTimestamp)
        {
            var doc = CheckedOutByMe(iItemID);
            var current = doc.Versions.Last();
            if (oBCreateNewVersion || current.Frozen)
                store.AddVersion(doc, doc.WorkingCopy ?? store.ReadContent(current), Me.ID, sDescription);
            else
            {
                if (doc.WorkingCopy != null) store.WriteContent(doc, current, doc.WorkingCopy);
                current.Description = sDescription ?? current.Description;
            }
            doc.CheckOutUserID = null;
            doc.WorkingCopy = null;
            return (Document)ItemContract(doc);
        }

        public Document CancelDocumentCheckOut(int iDocumentID, DateTime? dtTimestamp)
        {
            var doc = CheckedOutByMe(iDocumentID);
            doc.CheckOutUserID = null;
            doc.WorkingCopy = null;
            return (Document)ItemContract(doc);
        }

        public BLItem CreateNewItemVersion(int iItemID, string sDescription, DateTime? dtTimestamp)
        {
            var doc = Document(iItemID, PermissionBits.Modify | PermissionBits.Versioning);
            if (doc.CheckOutUserID != null && doc.CheckOutUserID != Me.ID) throw Fault(Code.InvalidState, Code.InvalidState_CheckedOut, "The document is checked out by another user.");
            store.AddVersion(doc, store.ReadContent(doc.Versions.Last()), Me.ID, sDescription);
            return ItemContract(doc);
        }

        // ---- IContentService ----

        public DownloadType[] GetDownloadTypes(int iItemID) =>
            (store.Permissions(Document(iItemID), Me.ID) & PermissionBits.DocumentDownloadOriginal) != 0 ? new[] { DownloadType.Original } : new DownloadType[0];

        public DownloadItemResponse DownloadItem(DownloadItemRequest request)
        {
            var p = request.Parameters ?? throw Fault(Code.InvalidArgument, Code.InvalidArgument_Required, "Parameters are required.");
            var doc = Document(p.ItemID, PermissionBits.View | PermissionBits.DocumentDownloadOriginal);
            if (p.DownloadType != DownloadType.Original) throw Fault(Code.FeatureNotSupported, Code.FeatureNotSupported, "Only the original can be downloaded.");
            var number = p.Version ?? doc.Versions.Count;
            if (number < 1 || number > doc.Versions.Count) throw Fault(Code.NotFound, Code.ItemNotFound, "No such version.");
            var content = store.ReadContent(doc.Versions[number - 1]);
            return new DownloadItemResponse
            {
                ItemResult = new DownloadItemResult
                {
                    ItemID = doc.ID, Version = number, FileName = doc.Name, Length = content.Length,
                    IsCheckedOut = doc.CheckOutUserID != null, CheckOutUser = doc.CheckOutUserID == null ? null : UserContract(store.User(doc.CheckOutUserID.Value)),
                    CheckOutDate = doc.CheckOutUserID == null ? (DateTime?)null : doc.CheckOutDate
                },
                ContentStream = new MemoryStream(content)
            };
        }

        /// <summary>New document in FolderID, or new content for ItemID (working copy when checked out by the caller).</summary>
        public UploadItemResponse UploadItem(UploadItemRequest request)
        {
            var p = request.ItemParameters ?? throw Fault(Code.InvalidArgument, Code.InvalidArgument_Required, "ItemParameters are required.");
            var content = new MemoryStream();
            request.ContentStream?.CopyTo(content);
            ItemRec doc;
            if (p.ItemID == null)
            {
                var folder = Folder(p.FolderID ?? throw Fault(Code.InvalidArgument, Code.InvalidArgument_Required, "FolderID or ItemID is required."), PermissionBits.CreateSubObject);
                var existing = store.Children(folder.ID).FirstOrDefault(c => string.Equals(c.Name, p.FileName, StringComparison.OrdinalIgnoreCase));
                if (existing == null) doc = store.AddItem(OpenRoom(folder.DataroomID), folder.ID, ItemType.Document, p.FileName, Me.ID, p.FileDescription);
                else if (p.CreateNewVersion != true) throw Fault(Code.InvalidArgument, Code.InvalidArgument_NameNotUnique, "The name is already used in this folder.");
                else if ((doc = Document(existing.ID, PermissionBits.Modify)).CheckOutUserID != null && doc.CheckOutUserID != Me.ID)
                    throw Fault(Code.InvalidState, Code.InvalidState_CheckedOut, "The document is checked out by another user.");
                store.AddVersion(doc, content.ToArray(), Me.ID, p.FileDescription);
            }
            else
            {
                doc = Document(p.ItemID.Value, PermissionBits.Modify);
                if (doc.CheckOutUserID == Me.ID) doc.WorkingCopy = content.ToArray();
                else if (doc.CheckOutUserID != null) throw Fault(Code.InvalidState, Code.InvalidState_CheckedOut, "The document is checked out by another user.");
                else if (p.CreateNewVersion == true || doc.Versions.Last().Frozen) store.AddVersion(doc, content.ToArray(), Me.ID, p.FileDescription);
                else store.WriteContent(doc, doc.Versions.Last(), content.ToArray());
            }
            return new UploadItemResponse(new UploadItemResult { ItemID = doc.ID, ItemVersion = doc.Versions.Count, Length = content.Length, ContentModified = doc.Modified, ObjectModified = doc.Modified });
        }

        // ---- users, groups, permissions ----

        public UserCollection GetUsers(int iDataroomID, UserFields eDetails, int iStartRowIndex, int iMaximumRowCount)
        {
            var users = RoomOf(Me, iDataroomID).Members.Keys.Select(store.User).ToList();
            return new UserCollection { DataSource = Page(users.Select(UserContract), iStartRowIndex, iMaximumRowCount), TotalRowCount = users.Count, StartRowIndex = iStartRowIndex, MaximumRowCount = iMaximumRowCount };
        }

        public User GetUser(int iUserID, int iDataroomID)
        {
            if (!RoomOf(Me, iDataroomID).Members.ContainsKey(iUserID)) throw Fault(Code.NotFound, Code.UserNotFound, "User not found.");
            return UserContract(store.User(iUserID));
        }

        public Valueboolean HasPermissionsForUser(int iItemID, PermissionBits ePermissionBits, bool bAny, int? iUserID)
        {
            var bits = store.Permissions(Item(iItemID), iUserID ?? Me.ID) & ePermissionBits;
            return new Valueboolean { Value = bAny ? bits != 0 : bits == ePermissionBits };
        }

        public void SetPermissionsForUser(int iItemID, int? iUserID, PermissionBits ePermissionBits, bool bRecursive)
        {
            var item = Item(iItemID, PermissionBits.ChangePermissions);
            var userId = iUserID ?? Me.ID;
            if (!OpenRoom(item.DataroomID).Members.ContainsKey(userId)) throw Fault(Code.NotFound, Code.UserNotFound, "User not found.");
            foreach (var i in bRecursive ? store.Items.Values.Where(i => store.PathOf(i).StartsWith(store.PathOf(item) + "/")).Concat(new[] { item }) : new[] { item })
                i.Permissions[userId] = ePermissionBits;
        }

        public PermissionBits GetDRPermissionsForUser(int iDataroomID, int? iUserID)
        {
            var room = RoomOf(Me, iDataroomID);
            return room.Members.TryGetValue(iUserID ?? Me.ID, out var bits) ? bits : PermissionBits.None;
        }

        public SecurityGroupCollection GetSecurityGroups(int iDataroomID, ServiceGroupFields eFields)
        {
            var groups = RoomOf(Me, iDataroomID).Groups.Select(g => new SecurityGroup { ID = g.ID, Name = g.Name, Members = g.Members.ToArray() }).ToArray();
            return new SecurityGroupCollection { DataSource = groups, TotalRowCount = groups.Length, MaximumRowCount = groups.Length };
        }

        /// <summary>Unknown addresses become users without a password; all join the dataroom (read rights) and the group.</summary>
        public User[] InviteUsersWithEmail(int iDataroomID, string[] aUsers, int iGroupID, int iLanguageID, string sComment)
        {
            var room = OpenRoom(iDataroomID);
            if ((room.Members[Me.ID] & PermissionBits.DataroomInviteUsersInAnyGroup) == 0) throw Fault(Code.AccessDenied, Code.AccessDenied, "Not permitted to invite users.");
            var group = room.Groups.FirstOrDefault(g => g.ID == iGroupID) ?? throw Fault(Code.NotFound, Code.NotFound, "Group not found.");
            var invited = new List<UserRec>();
            foreach (var email in aUsers ?? new string[0])
            {
                if (!email.Contains("@")) throw Fault(Code.InvalidArgument, Code.InvalidArgument_Email, "Not an e-mail address: " + email);
                var user = store.UserByEmail(email);
                if (user == null) store.Users.Add(user = new UserRec { ID = store.NextId(), Email = email, FullName = email });
                if (!room.Members.ContainsKey(user.ID)) room.Members[user.ID] = PermissionBits.View | PermissionBits.DocumentDownloadOriginal;
                if (!group.Members.Contains(user.ID)) group.Members.Add(user.ID);
                invited.Add(user);
            }
            return invited.Select(UserContract).ToArray();
        }

        public BLItemCollection GetSecurityCategories(int iDataroomID)
        {
            var room = OpenRoom(iDataroomID);
            var categories = room.Categories.Select(c => (BLItem)new SecurityCategory { ID = c.Key, Name = c.Value, Type = ItemType.SecurityCategory, DataroomID = room.ID }).ToArray();
            return new BLItemCollection { DataSource = categories, TotalRowCount = categories.Length, MaximumRowCount = categories.Length };
        }

        public TermsAndConditions GetTermsAndConditions(int iDataroomID, bool bHtmlContent)
        {
            var room = OpenRoom(iDataroomID, false);
            if (room.Terms == null) throw Fault(Code.NotFound, Code.NotFound, "This dataroom has no terms and conditions.");
            return new TermsAndConditions();
        }

        public void AcceptTermsAndConditions(int iDataroomID, string sToken) => OpenRoom(iDataroomID, false).TermsAcceptedBy.Add(Me.ID);

        // ---- sending ----

        public SendOptions GetSendOptions(int iItemID, int iVersion)
        {
            var item = Item(iItemID);
            var bits = store.Permissions(item, Me.ID);
            return new SendOptions
            {
                AllowEdit = (bits & PermissionBits.Modify) != 0, DownloadOriginal = (bits & PermissionBits.DocumentDownloadOriginal) != 0,
                DownloadBrainmark = (bits & PermissionBits.DocumentDownloadBrainmarked) != 0, ExpireDays = 30, LinkType = store.Rooms.First(r => r.ID == item.DataroomID).MinLinkSecurity
            };
        }

        /// <summary>Stores the mail (with its HTML) and gives every recipient a link to the attached items.</summary>
        public CreateMailItemResponse CreateMailItem(CreateMailItemRequest request)
        {
            var p = request.CreateParameters ?? throw Fault(Code.InvalidArgument, Code.InvalidArgument_Required, "CreateParameters are required.");
            var room = OpenRoom(p.DataroomID);
            foreach (var id in p.AttachedItems ?? new int[0]) Document(id, PermissionBits.View);
            var recipients = (p.TOEmails ?? new string[0]).Concat(p.CCEmails ?? new string[0]).ToArray();
            if (recipients.Length == 0) throw Fault(Code.InvalidArgument, Code.InvalidArgument_NoRecipients, "No recipients.");
            var html = new MemoryStream();
            request.HtmlStream?.CopyTo(html);
            var mail = store.AddItem(room, 0, ItemType.MailItem, p.Subject, Me.ID, Encoding.UTF8.GetString(html.ToArray()));
            mail.TokenURLs = recipients.Select(r => new KeyValuePair<string, string>(r, store.BaseUrl + "link/" + mail.ID + "/" + Guid.NewGuid().ToString("N"))).ToArray();
            return new CreateMailItemResponse(new CreateMailItemResult { MailItem = new MailItem { TokenURLs = mail.TokenURLs } });
        }

        // ---- tasks ----

        public Task CreateTask(int iParentItemID, string sName, DateTime? dtEndDate, string sDescription, string[] aContributorEmails, int? intResultsObjectID)
        {
            var parent = Folder(iParentItemID, PermissionBits.CreateSubObject);
            var room = OpenRoom(parent.DataroomID);
            if (string.IsNullOrWhiteSpace(sName)) throw Fault(Code.InvalidArgument, Code.InvalidArgument_Name, "A name is required.");
            var contributors = (aContributorEmails ?? new string[0]).Select(e => store.UserByEmail(e)).ToList();
            if (contributors.Any(u => u == null || !room.Members.ContainsKey(u.ID))) throw Fault(Code.NotFound, Code.UserNotFound, "A contributor is not a member of the dataroom.");
            var task = store.AddItem(room, parent.ID, ItemType.Task, sName, Me.ID, sDescription);
            task.EndDate = dtEndDate;
            task.ResultObjectID = intResultsObjectID;
            task.Contributors.AddRange(contributors.Select(u => u.ID));
            return (Task)ItemContract(task);
        }

        public BLItemCollection GetCalendarItems(int iDataroomID, DateTime dtStart, DateTime dtEnd, ItemType[] oItemTypes, ItemFields eFields, int iStartRowIndex, int iMaximumRowCount)
        {
            OpenRoom(iDataroomID);
            var items = store.Items.Values.Where(i => i.DataroomID == iDataroomID && !i.Deleted && i.EndDate >= dtStart && i.EndDate <= dtEnd
                && (oItemTypes == null || oItemTypes.Length == 0 || oItemTypes.Contains(i.Type)) && (store.Permissions(i, Me.ID) & PermissionBits.View) != 0).ToList();
            return new BLItemCollection { DataSource = Page(items.Select(i => ItemContract(i)), iStartRowIndex, iMaximumRowCount), TotalRowCount = items.Count, StartRowIndex = iStartRowIndex, MaximumRowCount = iMaximumRowCount };
        }

        // ---- search ----

        /// <summary>Finds items by name, description and (documents) current text, within a dataroom or folder and of the given types.</summary>
        public SearchResultCollection ExecuteAdHocSearch(SearchCriteria[] oSearchCriteria, int iStartRowIndex, int iMaxRowCount)
        {
            var criteria = oSearchCriteria ?? new SearchCriteria[0];
            var text = criteria.OfType<SearchFulltextCriteria>().Select(c => c.SearchString).FirstOrDefault(s => !string.IsNullOrEmpty(s));
            var location = criteria.OfType<SearchLocationCriteria>().FirstOrDefault(c => c.ObjectID != null);
            var types = criteria.OfType<SearchObjectTypeCriteria>().SelectMany(c => c.ItemTypes ?? new ItemType[0]).ToArray();
            IEnumerable<ItemRec> scope;
            if (location != null && location.ObjectType == SearchLocationType.Folder) scope = Subtree(Folder(location.ObjectID.Value, PermissionBits.View), -1, null);
            else if (location != null) scope = Subtree(Item(OpenRoom(location.ObjectID.Value).RootFolderID), -1, null);
            else scope = store.Rooms.Where(r => r.Members.ContainsKey(Me.ID) && (!r.RequiresPin || session.Unlocked.Contains(r.ID)) && (r.Terms == null || r.TermsAcceptedBy.Contains(Me.ID)))
                    .SelectMany(r => Subtree(store.Items[r.RootFolderID], -1, null));
            int Count(string s) => string.IsNullOrEmpty(s) ? 0 : Regex.Matches(s, Regex.Escape(text), RegexOptions.IgnoreCase).Count;
            var hits = scope.Where(i => types.Length == 0 || types.Contains(i.Type))
                .Select(i => new { Item = i, Rank = text == null ? 1 : Count(i.Name) * 10 + Count(i.Description) * 5 + (i.Type == ItemType.Document ? Count(Encoding.UTF8.GetString(store.ReadContent(i.Versions.Last()))) : 0) })
                .Where(h => h.Rank > 0).OrderByDescending(h => h.Rank).ToList();
            int best = hits.Count > 0 ? hits[0].Rank : 1;
            var results = hits.Select(h =>
            {
                var c = (TreeItem)ItemContract(h.Item);
                return new SearchResult { ID = c.ID, Name = c.Name, Type = c.Type, DataroomID = c.DataroomID, ParentID = c.ParentID, Path = c.Path, Description = c.Description, Created = c.Created, Modified = c.Modified, OwnerID = c.OwnerID, PermissionMask = c.PermissionMask, Ranking = h.Rank, NormalizedRanking = (double)h.Rank / best };
            });
            return new SearchResultCollection { DataSource = Page(results, iStartRowIndex, iMaxRowCount), TotalRowCount = hits.Count, StartRowIndex = iStartRowIndex, MaximumRowCount = iMaxRowCount };
        }
    }
}
