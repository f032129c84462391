using System;
using System.Collections;
using System.Collections.Generic;

namespace CysaRix.MSOutlook.PublicFolderWatcher
{
    /// <summary>
    /// The collection that XmlSerializer reads and writes for Config.Folders: it lists and fills
    /// Config.m_hashFolders, keyed by the folder's EntryID.
    /// </summary>
    public class FoldersListSerializer : ICollection
    {
        readonly Config m_config;

        public FoldersListSerializer(Config config)
        {
            m_config = config;
        }

        public FolderItemConfig this[int index]
        {
            get { return new List<FolderItemConfig>(m_config.m_hashFolders.Values)[index]; }
        }

        public void Add(FolderItemConfig folder)
        {
            m_config.m_hashFolders[folder.FolderEntryID] = folder;
        }

        public int Count { get { return m_config.m_hashFolders.Count; } }
        public bool IsSynchronized { get { return false; } }
        public object SyncRoot { get { return m_config; } }

        public void CopyTo(Array array, int index)
        {
            ((ICollection)m_config.m_hashFolders.Values).CopyTo(array, index);
        }

        public IEnumerator GetEnumerator()
        {
            return m_config.m_hashFolders.Values.GetEnumerator();
        }
    }

    /// <summary>
    /// The collection that XmlSerializer reads and writes for Config.Items: it lists and fills
    /// Config.m_hashItems, keyed by the item's ID.
    /// </summary>
    public class ItemsListSerializer : ICollection
    {
        readonly Config m_config;

        public ItemsListSerializer(Config config)
        {
            m_config = config;
        }

        public ReadItemConfig this[int index]
        {
            get { return new List<ReadItemConfig>(m_config.m_hashItems.Values)[index]; }
        }

        public void Add(ReadItemConfig item)
        {
            m_config.m_hashItems[item.ID] = item;
        }

        public int Count { get { return m_config.m_hashItems.Count; } }
        public bool IsSynchronized { get { return false; } }
        public object SyncRoot { get { return m_config; } }

        public void CopyTo(Array array, int index)
        {
            ((ICollection)m_config.m_hashItems.Values).CopyTo(array, index);
        }

        public IEnumerator GetEnumerator()
        {
            return m_config.m_hashItems.Values.GetEnumerator();
        }
    }
}
