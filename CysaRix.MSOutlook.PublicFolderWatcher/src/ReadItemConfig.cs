/*
 * Identifies items by an ID string that serializes as an XML attribute, with hashing, Equals and
 * the == and != operators all based on that ID alone. ChangedItemInfo extends it with a store ID,
 * which plays no part in comparison.
 */
using System;

namespace CysaRix.MSOutlook.PublicFolderWatcher
{
    public class ReadItemConfig
    {
        private string m_sID;

        public ReadItemConfig()
        {
            m_sID = String.Empty;           
        }

        public ReadItemConfig(string id)
        {
            m_sID = id;            
        }

        [System.Xml.Serialization.XmlAttribute]
        public string ID
        {
            get { return m_sID; }
            set { m_sID = value; }
        }


        #region Compare handling

        /// <summary>
        /// Hashes only the ID, matching Equals; a null ID, possible through the one-argument
        /// constructor or the setter, makes this throw NullReferenceException.
        /// </summary>
        public override int GetHashCode()
        {
            return m_sID.GetHashCode();
        }

        public override bool Equals(Object obj)
        {
            ReadItemConfig other = obj as ReadItemConfig;
            // A ChangedItemInfo also compares equal to another item with the same ID, whatever its
            // StoreID.
            return !ReferenceEquals(other, null) && m_sID == other.m_sID;
        }

        public static bool operator ==(ReadItemConfig post1, ReadItemConfig post2)
        {
            // Compares ID strings directly, so two instances with the same ID are equal under this
            // operator; null equals only null.
            if (ReferenceEquals(post1, null) || ReferenceEquals(post2, null))
                return ReferenceEquals(post1, post2);
            return post1.m_sID == post2.m_sID;
        }

        public static bool operator !=(ReadItemConfig post1, ReadItemConfig post2)
        {
            return !(post1 == post2);
        }
        #endregion
    }

    public class ChangedItemInfo : ReadItemConfig
    {
        /// <summary>
        /// A separate field from the base class's private m_sID; it holds the store ID, not the
        /// item ID.
        /// </summary>
        string m_sID;

        public ChangedItemInfo()
        {
            m_sID = String.Empty;
        }

        /// <summary>
        /// id becomes the inherited ID and store becomes StoreID.
        /// </summary>
        public ChangedItemInfo(string id, string store)
            : base(id)
        {
            m_sID = store;
        }

        [System.Xml.Serialization.XmlAttribute]
        public string StoreID
        {
            get { return m_sID; }
            set { m_sID = value; }
        }
    }
}
