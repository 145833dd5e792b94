/*
 * Keeps the sharing settings for one mail that links to dataroom items: the linked items keyed by
 * ID, expiry and reminder days, link types and download flags. Expire days, reminder days, the
 * reminder flag and the show-recipients flag are not held here but in the settings service taken
 * from the dependency container, so reading or writing them goes through that service. Most
 * setters raise Updated unless SuspendUpdateEvent is true. ConfirmAssociatedItems checks the mail
 * body against the linked items and then calls UpdateStatus, which derives the download flags,
 * maximum expiry and link types from the dataroom and each item's download tag. Serialization
 * stores values and IDs, and the restored server URL, dataroom ID and item IDs are read back
 * through the matching properties.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Runtime.Serialization;
using Evdavex.Client.Common.DataContainer;
using Evdavex.Client.Common.Service;
using Microsoft.Office.Interop.Outlook;
using SydaRel.EvdavexServices;
using Evdavex.Client.Common.Setting;
using Evdavex.Client.Office.Core.DependencyInjection;

namespace Evdavex.Client.Office.Core.Outlook
{
    [Serializable]
    public class MailParameters : ISerializable
    {
        /// <summary>
        /// Linked items keyed by BLItem ID; AddAssociatedItem ignores an ID that is already
        /// present.
        /// </summary>
        private readonly Dictionary<int, AssociatedItem> mAssociatedItems = new Dictionary<int, AssociatedItem>();
        /// <summary>
        /// Items that ConfirmAssociatedItems dropped because the body no longer links them; they
        /// are kept here so a later call can move them back.
        /// </summary>
        private readonly Dictionary<int, AssociatedItem> mNotContainedInMailItems = new Dictionary<int, AssociatedItem>();        
        /// <summary>
        /// Backs AllowDownloadBrainmark and is recomputed by UpdateStatus, while
        /// mDownloadBrainmarkFixed backs DownloadBrainmark and changes only through its setter and
        /// ClearAssociated.
        /// </summary>
        private bool mDownloadBrainmark = true;
        private bool mDownloadOriginal = true;
        private bool mDownloadBrainmarkFixed = true;
        private readonly ISettingsService mSettingsService;
        private Dataroom mAssociatedDataroom;
        private IServer mAssociatedServer;
        private bool mProtect;
        private bool mAreAllRecipientsInDataroom;
        /// <summary>
        /// The next three fields hold values restored by deserialization; the matching properties
        /// fall back to live objects or the item dictionary when these are empty.
        /// </summary>
        private string mAssociatedServerUrlWithoutProtocol;
        private int mAssociatedDataroomId;
        private int[] mAssociatedItemIds;
        private EventHandler mUpdated;
        private bool mHasCheckedDataroomMailEnryption = false;
        /// <summary>
        /// Starts at 30; UpdateStatus replaces it with the smallest item expiry, capped at 365.
        /// </summary>
        private int mMaxExpireDays = 30;
        private SendLinkType mMinLinkType = SendLinkType.View;
        private bool mHasHadLinkAdded = false;
        private SendLinkType mLinkType = SendLinkType.View;
        private SendLinkType mUserSetLinkType;
        private bool mUserSetBrainmarkFormat = false;
        private bool mSuspendUpdateEvent = false;

        public MailParameters()
        {
            // The settings service must be resolved before any property that stores its value
            // there is used, which is why the deserialization constructor chains to this one.
            mSettingsService = DependencyContainer.Instance.GetInstance<ISettingsService>();
        }

        public string AssociatedServerURLWithoutProtocol
        {
            get
            {
                // A restored URL takes precedence over the live server's URL.
                if (!String.IsNullOrEmpty(mAssociatedServerUrlWithoutProtocol))
                {
                    return mAssociatedServerUrlWithoutProtocol;
                }

                return this.mAssociatedServer.URLWithoutProtocol;
            }
            private set
            {
                mAssociatedServerUrlWithoutProtocol = value;
            }
        }

        public int AssociatedDataroomId
        {
            get
            {
                // Both 0 and -1 count as no restored ID; then the live dataroom's ID is used, and
                // without a dataroom the 0 or -1 itself is returned.
                if (mAssociatedDataroomId == 0 || mAssociatedDataroomId == -1)
                {
                    if (this.mAssociatedDataroom != null)
                    {
                        return this.mAssociatedDataroom.ID;
                    }
                }

                return mAssociatedDataroomId;
            }
            private set
            {
                mAssociatedDataroomId = value;
            }
        }

        public int[] AssociatedItemIds
        {
            get
            {
                if (mAssociatedItemIds == null)
                {
                    // With no restored array, the keys of the current items are returned.
                    return (this.mAssociatedItems.Select(oneAssociatedItem => oneAssociatedItem.Key)).ToArray();
                }

                return mAssociatedItemIds;
            }
            private set
            {
                mAssociatedItemIds = value;
            }
        }

        /// <summary>
        /// The key names must match GetObjectData. Expire days, reminder days, the reminder flag
        /// and show-recipients are written into the settings service, replacing whatever it held.
        /// </summary>
        protected MailParameters(SerializationInfo info, StreamingContext ctxt) : this()
        {
            mSettingsService.ExternalLinkValidDays = (int)info.GetValue("expireDays", typeof(int));
            mMaxExpireDays = (int)info.GetValue("maxExpireDays", typeof(int));
            mSettingsService.ReminderDateDays = (int)info.GetValue("reminderDays", typeof(int));
            mSettingsService.SetReminder = (bool)info.GetValue("setReminder", typeof(bool));
            mLinkType = (SydaRel.EvdavexServices.SendLinkType)(int)info.GetValue("sendLinkType", typeof(int));
            mMinLinkType = (SydaRel.EvdavexServices.SendLinkType)(int)info.GetValue("minLinkType", typeof(int));
            UserSetLinkType = (SydaRel.EvdavexServices.SendLinkType)(int)info.GetValue("UserSetLinkType", typeof(int));
            UserSetBrainmarkFormat = (bool)info.GetValue("UserSetBrainmarkFormat", typeof(bool));
            mDownloadBrainmark = (bool)info.GetValue("allowDownloadBrainmark", typeof(bool));
            mDownloadOriginal = (bool)info.GetValue("allowDownloadOriginal", typeof(bool));
            mProtect = (bool)info.GetValue("protect", typeof(bool));
            mAreAllRecipientsInDataroom = (bool)info.GetValue("areAllRecipientsInDataroom", typeof(bool));
            mSettingsService.ShowRecipients = (bool)info.GetValue("showRecipients", typeof(bool));
            // No handler can be attached during construction, so the notification from this setter
            // raises nothing.
            DownloadBrainmark = (bool)info.GetValue("DownloadBrainmark", typeof(bool));
            // The private setters store restored values in the backing fields that the getters
            // check first.
            AssociatedServerURLWithoutProtocol = (string)info.GetValue("AssociatedServer", typeof(string));
            AssociatedDataroomId = (int)info.GetValue("AssociatedDataroom", typeof(int));
            AssociatedItemIds = (int[])info.GetValue("AssociatedItems", typeof(int[]));
        }
        
        /// <summary>
        /// Uses the live server and dataroom when set, otherwise the restored URL and ID.
        /// The key names must match the deserialization constructor.
        /// </summary>
        public void GetObjectData(SerializationInfo info, StreamingContext ctxt)
        {
            info.AddValue("expireDays", mSettingsService.ExternalLinkValidDays);
            info.AddValue("maxExpireDays", this.mMaxExpireDays);
            info.AddValue("reminderDays", mSettingsService.ReminderDateDays);
            info.AddValue("setReminder", mSettingsService.SetReminder);
            info.AddValue("sendLinkType", (int)mLinkType);
            info.AddValue("minLinkType", (int)mMinLinkType);
            info.AddValue("UserSetLinkType", (int)UserSetLinkType);
            info.AddValue("UserSetBrainmarkFormat", UserSetBrainmarkFormat);
            info.AddValue("allowDownloadBrainmark", mDownloadBrainmark);
            info.AddValue("allowDownloadOriginal", mDownloadOriginal);
            info.AddValue("DownloadBrainmark", DownloadBrainmark);
            info.AddValue("protect", mProtect);
            info.AddValue("areAllRecipientsInDataroom", this.mAreAllRecipientsInDataroom);
            info.AddValue("showRecipients", mSettingsService.ShowRecipients);
            // Here the live server's URL wins over the restored one, the reverse of the property
            // getter.
            info.AddValue("AssociatedServer", this.mAssociatedServer != null ? this.mAssociatedServer.URLWithoutProtocol : this.mAssociatedServerUrlWithoutProtocol);
            info.AddValue("AssociatedDataroom", this.AssociatedDataroomId);
            // Only keys of the item dictionary are written, not the restored ID array.
            info.AddValue("AssociatedItems", (this.mAssociatedItems.Select(oneAssociatedItem => oneAssociatedItem.Key)).ToArray());
        }

        /// <summary>
        /// Both accessors use a lock-free loop: combine or remove against a snapshot, publish with
        /// CompareExchange, and retry with the newer value if another thread changed the field in
        /// between.
        /// </summary>
        public event EventHandler Updated
        {
            add
            {
                EventHandler HandlerBeforeChange;
                EventHandler HandlerAfterChange;

                HandlerBeforeChange = this.mUpdated;
                do
                {
                    HandlerAfterChange = HandlerBeforeChange;
                    EventHandler HandlerToAdd = (EventHandler)Delegate.Combine(HandlerAfterChange, value);
                    // CompareExchange stores the new delegate only if the field still equals the
                    // snapshot, and returns the field's actual value, which ends or repeats the
                    // loop.
                    HandlerBeforeChange = System.Threading.Interlocked.CompareExchange<EventHandler>(ref this.mUpdated, HandlerToAdd, HandlerAfterChange);
                } while (!ReferenceEquals(HandlerBeforeChange, HandlerAfterChange));
            }
            remove
            {
                EventHandler HandlerBeforeChange;
                EventHandler HandlerAfterChange;

                HandlerBeforeChange = this.mUpdated;
                do
                {
                    HandlerAfterChange = HandlerBeforeChange;
                    EventHandler HandlerToRemove = (EventHandler)Delegate.Remove(HandlerAfterChange, value);
                    HandlerBeforeChange = System.Threading.Interlocked.CompareExchange<EventHandler>(ref this.mUpdated, HandlerToRemove, HandlerAfterChange);
                } while (!ReferenceEquals(HandlerBeforeChange, HandlerAfterChange));
            }
        }

        /// <summary>
        /// UpdateStatus overwrites this value from the item download tags.
        /// </summary>
        public bool AllowDownloadBrainmark
        {
            get
            {
                return this.mDownloadBrainmark;
            }
            set
            {
                this.mDownloadBrainmark = value;
                this.NotifyUpdated();
            }
        }

        public bool AllowDownloadOriginal
        {
            get
            {
                return this.mDownloadOriginal;
            }
            set
            {
                this.mDownloadOriginal = value;
                this.NotifyUpdated();
            }
        }

        public Dataroom AssociatedDataroom
        {
            get
            {
                return this.mAssociatedDataroom;
            }
            set
            {
                this.mAssociatedDataroom = value;
                this.NotifyUpdated();
            }
        }

        /// <summary>
        /// Without a dataroom, or when MinLinkSecurity cannot be converted to an int, View is
        /// returned; an Undefined value also maps to View.
        /// </summary>
        public SendLinkType AssociatedDataroomMinimumLinkType
        {
            get
            {
                if (this.mAssociatedDataroom == null)
                {
                    return SendLinkType.View;
                }

                try
                {
                    int MinimumLinkType = Convert.ToInt32(this.mAssociatedDataroom.MinLinkSecurity);
                    return MinimumLinkType == (int)SendLinkType.Undefined ? SendLinkType.View : (SendLinkType)MinimumLinkType;
                }
                catch
                {
                    return SendLinkType.View;
                }
            }
        }

        public IServer AssociatedServer
        {
            get
            {
                return this.mAssociatedServer;
            }
            set
            {
                this.mAssociatedServer = value;
                this.NotifyUpdated();
            }
        }

        public int AssociatedItemCount
        {
            get
            {
                return this.mAssociatedItems.Count;
            }
        }

        /// <summary>
        /// Plain flag with no Updated notification.
        /// </summary>
        public bool HasCheckedDataroomMailEncryption
        {
            get
            {
                return this.mHasCheckedDataroomMailEnryption;
            }
            set
            {
                this.mHasCheckedDataroomMailEnryption = value;
            }
        }

        public bool DownloadBrainmark
        {
            get
            {
                return this.mDownloadBrainmarkFixed;
            }
            set
            {
                this.mDownloadBrainmarkFixed = value;
                this.NotifyUpdated();
            }
        }

        /// <summary>
        /// Stored in the settings service, not in this object.
        /// </summary>
        public int ExpireDays
        {
            get
            {
                return mSettingsService.ExternalLinkValidDays;
            }
            set
            {
                this.mSettingsService.ExternalLinkValidDays = value;
                this.NotifyUpdated();
            }
        }

        public SendLinkType LinkType
        {
            get
            {
                return this.mLinkType;
            }
            set
            {
                this.mLinkType = value;
                this.NotifyUpdated();
            }
        }

        /// <summary>
        /// Lowering the maximum pulls reminder days down with it: with reminder days at 45, setting
        /// 30 leaves both at 30. UpdateStatus and ClearAssociated write the field directly and skip
        /// this clamp.
        /// </summary>
        public int MaxExpireDays
        {
            get
            {
                return this.mMaxExpireDays;
            }
            set
            {
                this.mMaxExpireDays = value;
                if (this.mSettingsService.ReminderDateDays > this.mMaxExpireDays)
                {
                    this.mSettingsService.ReminderDateDays = this.mMaxExpireDays;
                }
                this.NotifyUpdated();
            }
        }

        public SendLinkType MinLinkType
        {
            get
            {
                return this.mMinLinkType;
            }
            set
            {
                this.mMinLinkType = value;
                this.NotifyUpdated();
            }
        }

        /// <summary>
        /// Raises no Updated event; UpdateStatus uses it as the link type when it is not Undefined
        /// and not below the minimum.
        /// </summary>
        public SendLinkType UserSetLinkType
        {
            get
            {
                return this.mUserSetLinkType;
            }
            set
            {
                this.mUserSetLinkType = value;
            }
        }

        /// <summary>
        /// Raises no Updated event.
        /// </summary>
        public bool UserSetBrainmarkFormat
        {
            get
            {
                return this.mUserSetBrainmarkFormat;
            }
            set
            {
                this.mUserSetBrainmarkFormat = value;
            }
        }

        public bool Protect
        {
            get
            {
                return this.mProtect;
            }
            set
            {
                this.mProtect = value;
                this.NotifyUpdated();
            }
        }

        public bool AreAllRecipientsInDataroom
        {
            get
            {
                return this.mAreAllRecipientsInDataroom;
            }
            set
            {
                this.mAreAllRecipientsInDataroom = value;
                this.NotifyUpdated();
            }
        }

        public bool ShowRecipients
        {
            get
            {
                return this.mSettingsService.ShowRecipients;
            }
            set
            {
                this.mSettingsService.ShowRecipients = value;
                this.NotifyUpdated();
            }
        }

        public int ReminderDays
        {
            get
            {
                return this.mSettingsService.ReminderDateDays;
            }
            set
            {
                this.mSettingsService.ReminderDateDays = value;
                this.NotifyUpdated();
            }
        }

        public bool SetReminder
        {
            get
            {
                return this.mSettingsService.SetReminder;
            }
            set
            {
                this.mSettingsService.SetReminder = value;
                this.NotifyUpdated();
            }
        }

        /// <summary>
        /// Tells if a mail link has been added to a mail
        /// </summary>
        public bool HasHadLinkAdded
        {
            get
            {
                return this.mHasHadLinkAdded;
            }
            private set
            {
                this.mHasHadLinkAdded = value;
            }
        }

        /// <summary>
        /// Tells if just the Update event should be suspended
        /// </summary>
        public bool SuspendUpdateEvent
        {
            get
            {
                return this.mSuspendUpdateEvent;
            }
            set
            {
                this.mSuspendUpdateEvent = value;
            }
        }

#region public methods

        /// <summary>
        /// A duplicate ID returns without notifying. Derived values such as MinLinkType are not
        /// recomputed here; that happens only in UpdateStatus.
        /// </summary>
        public void AddAssociatedItem(BLItem item, IDownloadTag downloadTag)
        {
            if (this.mAssociatedItems.ContainsKey(item.ID))
            {
                return;
            }

            this.mAssociatedItems.Add(item.ID, new AssociatedItem(item, downloadTag));
            // This is the only place the flag is set, and nothing shown resets it.
            this.HasHadLinkAdded = true;

            this.NotifyUpdated();
        }

        public List<AssociatedItem> GetAssociatedItems()
        {
            // The list is a new copy, but the AssociatedItem objects are the same instances.
            return new List<AssociatedItem>(this.mAssociatedItems.Values);
        }

        public int[] GetAssociatedItemIds()
        {
            // Reads each item's own ID, which equals its dictionary key because items are added
            // under item.ID.
            return this.mAssociatedItems.Values.Select<AssociatedItem, int>(oneAssociatedItem => oneAssociatedItem.Item.ID).ToArray();
        }

        public void ClearAssociated()
        {
            // Reminder days are reset to the current expire days and the maximum to 365; parked
            // items, the user-set values, Protect and AreAllRecipientsInDataroom are left as they
            // are.
            this.mSettingsService.ReminderDateDays = this.mSettingsService.ExternalLinkValidDays;
            this.mMaxExpireDays = 365;
            this.mLinkType = SendLinkType.View;
            this.mMinLinkType = SendLinkType.View;
            this.mDownloadBrainmark = true;
            this.mDownloadOriginal = true;
            this.mDownloadBrainmarkFixed = true;
            this.mAssociatedServer = null;
            this.mAssociatedDataroom = null;
            this.mAssociatedItems.Clear ();
            this.NotifyUpdated();
        }

        /// <summary>
        /// Runs two passes over the same body, parking linked items it does not confirm and
        /// restoring parked items it does, then recomputes status.
        /// </summary>
        public void ConfirmAssociatedItems(string mailBody)
        {
            // The keys are copied to an array, and the loop below also iterates a copy, because
            // removing from a dictionary while enumerating it throws.
            List<int> currentLinkedItemIds = new List<int> (EvdavexMailLink.ConfirmLinkedItemsIds (this.mAssociatedItems.Keys.ToArray(), mailBody));

            // Transfer all not confirmed attachments to notContainedInMailItem-list
            foreach (int itemId in this.mAssociatedItems.Keys.ToArray ().Where (item => !currentLinkedItemIds.Contains(item)))
            {
                // add it to notContainedInMailItems-list unless it exists there already
                if (!this.mNotContainedInMailItems.ContainsKey (itemId))
                {
                    // An ID already parked keeps its earlier entry.
                    this.mNotContainedInMailItems.Add (itemId, this.mAssociatedItems[itemId]);
                }

                // remove it from the associated items
                this.mAssociatedItems.Remove (itemId);

                // Reset the remaining fields in MailParameters when no more items are associated
                if (this.mAssociatedItems.Count <= 0)
                {
                    // This runs once the last item is removed; each setter raises its own Updated
                    // event unless suspended.
                    this.AssociatedServer = null;
                    this.AssociatedDataroom = null;
                    this.MinLinkType = 0;
                    this.AllowDownloadBrainmark = true;
                    this.AllowDownloadOriginal = true;
                    this.Protect = false;
                }
            }

            List<int> itemsIdsRecovered = new List<int> (EvdavexMailLink.ConfirmLinkedItemsIds (this.mNotContainedInMailItems.Keys.ToArray(), mailBody));
            foreach (int item in itemsIdsRecovered)
            {
                // move the item back to the associated items unless it is associated already
                if (!this.mAssociatedItems.ContainsKey (item))
                {
                    // An ID that is already associated is left in both dictionaries.
                    this.mAssociatedItems.Add (item, this.mNotContainedInMailItems[item]);
                    this.mNotContainedInMailItems.Remove (item);
                }
            }

            this.UpdateStatus();
        }

        /// <summary>
        /// Starts from all downloads allowed, 365 days and the dataroom minimum, then tightens per
        /// item. Example: tags with 90 and 14 days, one with DownloadOriginal false, give a maximum
        /// of 14 and AllowDownloadOriginal false. Link types compare by numeric value.
        /// </summary>
        public void UpdateStatus()
        {
            bool allowDownloadBrainmark = true;
            bool allowDownloadOriginal = true;
            // Item expiries above 365 never raise the result.
            int minExpireDays = 365; //we don't care above that
            SendLinkType minLinkSecurity = this.AssociatedDataroomMinimumLinkType;

            foreach (AssociatedItem oneAssociatedItem in this.mAssociatedItems.Values)
            {
                // The highest minimum over the dataroom and all items is kept.
                if (oneAssociatedItem.DownloadTag.DownloadOriginal == false)
                {
                    allowDownloadOriginal = false;
                }
                
                if (oneAssociatedItem.DownloadTag.DownloadBrainmark == false)
                {
                    allowDownloadBrainmark = false;
                }
                
                if (minExpireDays > oneAssociatedItem.DownloadTag.ExpireDays)
                {
                    minExpireDays = oneAssociatedItem.DownloadTag.ExpireDays;
                }

                if (minLinkSecurity < oneAssociatedItem.DownloadTag.MinimumLinkSecurity)
                {
                    minLinkSecurity = oneAssociatedItem.DownloadTag.MinimumLinkSecurity;
                }
            }

            // The fields are written directly so that only the single notification at the end is
            // raised.
            this.mDownloadBrainmark = allowDownloadBrainmark;
            this.mDownloadOriginal = allowDownloadOriginal;
            this.mMaxExpireDays = minExpireDays;
            this.mMinLinkType = minLinkSecurity;
            // A user choice of Undefined, or one below the computed minimum, falls through to the
            // minimum; with AutomaticLinkType off and not all recipients in the dataroom,
            // ViewPasswordProtected is then forced.
            if (this.UserSetLinkType != SendLinkType.Undefined && minLinkSecurity <= this.UserSetLinkType)
            {
                this.mLinkType = this.UserSetLinkType;
            }
            else
            {
                this.mLinkType = minLinkSecurity;
                if ((this.mSettingsService.AutomaticLinkType == false) && !(this.mAreAllRecipientsInDataroom))
                {
                    this.mLinkType = SendLinkType.ViewPasswordProtected;
                }
            }
            this.NotifyUpdated();
        }

        #endregion

        #region private methods

        private void NotifyUpdated()
        {
            // Handlers are called with null event args.
            if (this.mUpdated != null && !this.mSuspendUpdateEvent)
            {
                this.mUpdated(this, null);
            }
        }
        #endregion
    }
}
