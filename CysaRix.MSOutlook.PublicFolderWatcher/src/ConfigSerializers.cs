using System;
using System.Collections;
using System.Collections.Generic;

namespace CysaRix.MSOutlook.PublicFolderWatcher
{
    /// <summary>
    /// A collection that XmlSerializer reads and writes: it lists one of Config's dictionaries
    /// and fills it, keyed as the dictionary is.
    /// </summary>
    public abstract class ConfigListSerializer<T> : ICollection
    {
        readonly Dictionary<string, T> m_items;
        readonly Func<T, string> m_key;

        protected ConfigListSerializer(Dictionary<string, T> items, Func<T, string> key)
        {
            m_items = items;
            m_key = key;
        }

        public T this[int index]
        {
            get { return new List<T>(m_items.Values)[index]; }
        }

        public void Add(T item)
        {
            m_items[m_key(item)] = item;
        }

        public int Count { get { return m_items.Count; } }
        public bool IsSynchronized { get { return false; } }
        public object SyncRoot { get { return m_items; } }

        public void CopyTo(Array array, int index)
        {
            ((ICollection)m_items.Values).CopyTo(array, index);
        }

        public IEnumerator GetEnumerator()
        {
            return m_items.Values.GetEnumerator();
        }
    }

    /// <summary>
    /// Config.Folders: the folder settings in Config.m_hashFolders, by EntryID.
    /// </summary>
    public class FoldersListSerializer : ConfigListSerializer<FolderItemConfig>
    {
        public FoldersListSerializer(Config config)
            : base(config.m_hashFolders, folder => folder.FolderEntryID)
        {
        }
    }

    /// <summary>
    /// Config.Items: the read items in Config.m_hashItems, by ID.
    /// </summary>
    public class ItemsListSerializer : ConfigListSerializer<ReadItemConfig>
    {
        public ItemsListSerializer(Config config)
            : base(config.m_hashItems, item => item.ID)
        {
        }
    }
}
