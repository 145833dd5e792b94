namespace Evdavex.Client.Common.DataContainer
{
    using Evdavex.Client.Common.Enums;
    using Evdavex.DataStorage;
    using System;

    /// <summary>
    /// This class represents a recently used dataroom object.
    /// </summary>
    public class Recent : ServerWrappedObject, IRecent, IServerWrappedObject, IStorageObject, IEquatable<IRecent>
    {
        #region Constructors
        /// <summary>
        /// Initializes a new instance of the <see cref="Recent" /> class.
        /// </summary>
        public Recent()
            : base(string.Empty, string.Empty, string.Empty, string.Empty, string.Empty, string.Empty, -1, -1)
        {
            // The base values are empty strings with ids of -1, so an unfilled Recent is never
            // equal to one wrapping a real object.
            IStorageObject storageObject = this;
            storageObject.Id = Guid.NewGuid().ToString();
        }

        /// <summary>
        /// Initializes a new instance of the <see cref="Recent" /> class.
        /// </summary>
        /// <param name="obj">The obj.</param>
        private Recent(IServerWrappedObject obj)
            : base(obj)
        {
            // A fresh storage key per instance; equality below ignores this key.
            IStorageObject storageObject = this;
            storageObject.Id = Guid.NewGuid().ToString();
        }

        /// <summary>
        /// Initializes a new instance of the <see cref="Recent" /> class.
        /// </summary>
        /// <param name="obj">The obj.</param>
        /// <param name="addIn">The add in.</param>
        /// <param name="recentObjectType">Recentobject type</param>
        public Recent(IServerWrappedObject obj, OneClientComponentType addIn, RecentObjectType recentObjectType)
            : this(obj)
        {
            this.AddIn = addIn;
            // Equality and hashing both depend on AddIn, so one object used from two add-ins
            // counts as two recent entries.
            Type = recentObjectType;
        }
        #endregion

        #region IStorageObject
        string IStorageObject.Id
        {
            get;
            set;
        }
        #endregion

        #region IRecent Properties

        /// <summary>
        /// Gets or sets the add in.
        /// </summary>
        /// <value>The add in.</value>
        public OneClientComponentType AddIn
        {
            get;
            set;
        }

        /// <summary>
        /// Gets and sets the type of the object recently used
        /// </summary>
        public RecentObjectType Type
        {
            get;
            set;
        }

        /// <summary>
        /// Gets or sets the last time the object was "recently used".
        /// </summary>
        public DateTime? LastRecentTime
        {
            get;
            set;
        }

        #endregion

        #region Object Methods
        /// <summary>
        /// Provide an implementation of the Equals method for recent items.
        /// </summary>
        /// <param name="other">The other.</param>
        /// <returns>If both are equal true otherwise false.</returns>
        public override bool Equals(object other)
        {
            // Anything implementing IRecent can compare equal, not only Recent instances.
            IRecent otherAsRecent = other as IRecent;
            if (otherAsRecent != null && this.Equals(otherAsRecent))
            {
                return true;
            }
            else
            {
                return false;
            }
        }

        /// <summary>
        /// Return a useful hashcode, used by the list comperasion.
        /// </summary>
        /// <returns>a generated hasch code.</returns>
        public override int GetHashCode()
        {
            // Uses the same three fields as Equals so equal items hash alike, e.g. dataroom 5,
            // object 12 give "5#12#" plus AddIn.
            return (DataroomID + "#" + ObjectID.ToString() + "#" + AddIn).GetHashCode();
        }

        #endregion

        #region IEquatable<IRecent> Methods

        /// <summary>
        /// Determines whether the specified obj recent is equal.
        /// </summary>
        /// <param name="other">The other.</param>
        /// <returns>If both are equal true otherwise false.</returns>
        public bool Equals(IRecent other)
        {
            // Type, LastRecentTime and server URL are not compared; other must not be null.
            return DataroomID == other.DataroomID && ObjectID == other.ObjectID && AddIn == other.AddIn;
        }

        #endregion

    }
}
