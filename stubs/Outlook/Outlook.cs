// Stand-in for the Outlook object model (Microsoft.Office.Interop.Outlook), which can't be had
// here. It is an in-memory store: one application, one MAPI namespace, a folder tree, items and
// explorers, with only the members that the add-in and the example host call. It does the real
// work from its data: items are found by EntryID, unread items are counted, items move between
// folders, and the folders' Items raise ItemAdd and ItemChange as Outlook does.
using System;
using System.Collections;
using System.Collections.Generic;
using System.Runtime.InteropServices;
using System.Security.Cryptography;
using System.Text;
using System.Threading;

namespace Microsoft.Office.Interop.Outlook
{
    public enum OlImportance { olImportanceLow = 0, olImportanceNormal = 1, olImportanceHigh = 2 }
    public enum OlDownloadState { olHeaderOnly = 0, olFullItem = 1 }
    public enum OlItemType { olMailItem = 0, olAppointmentItem = 1, olTaskItem = 3, olPostItem = 6 }
    public enum OlDefaultFolders { olFolderInbox = 6, olPublicFoldersAllPublicFolders = 18, olFolderJunk = 23 }
    public enum OlWindowState { olMaximized = 0, olMinimized = 1, olNormalWindow = 2 }
    public enum OlFolderDisplayMode { olFolderDisplayNormal = 0 }

    public delegate void ItemsEvents_ItemAddEventHandler(object Item);
    public delegate void ItemsEvents_ItemChangeEventHandler(object Item);
    public delegate void ApplicationEvents_11_OptionsPagesAddEventHandler(PropertyPages Pages);

    /// <summary>A page that an add-in adds to the Tools > Options dialog.</summary>
    public interface PropertyPage
    {
        bool Dirty { get; }
        void Apply();
        void GetPageInfo(ref string HelpFile, ref int HelpContext);
    }

    public class PropertyPages : IEnumerable
    {
        readonly List<KeyValuePair<object, string>> m_pages = new List<KeyValuePair<object, string>>();

        public void Add(object Page, string Title)
        {
            m_pages.Add(new KeyValuePair<object, string>(Page, Title));
        }

        /// <summary>The pages with their titles, in the order added.</summary>
        public IEnumerator GetEnumerator()
        {
            return m_pages.GetEnumerator();
        }
    }

    public class Application
    {
        readonly NameSpace m_session;
        readonly Explorers m_explorers = new Explorers();

        public Application()
        {
            m_session = new NameSpace(this);
        }

        public NameSpace Session { get { return m_session; } }
        public Explorers Explorers { get { return m_explorers; } }

        public event ApplicationEvents_11_OptionsPagesAddEventHandler OptionsPagesAdd;

        /// <summary>
        /// What Outlook does when it builds Tools > Options: asks the add-ins for their pages.
        /// </summary>
        public PropertyPages OpenOptions()
        {
            PropertyPages pages = new PropertyPages();
            if (OptionsPagesAdd != null)
                OptionsPagesAdd(pages);
            return pages;
        }

        public NameSpace GetNamespace(string type)
        {
            // The type argument is ignored here and the one session is always returned; Outlook
            // accepts only "MAPI" as the type.
            return m_session;
        }

        /// <summary>The explorer opened last, or null when none is open.</summary>
        public Explorer ActiveExplorer()
        {
            // This stub returns the explorer added last, whereas Outlook returns the topmost
            // explorer window on the desktop.
            return m_explorers.Count == 0 ? null : m_explorers.m_list[m_explorers.Count - 1];
        }
    }

    public class Recipient
    {
        public string Name { get; set; }
    }

    public class NameSpace
    {
        readonly Application m_application;
        readonly string m_storeID = NewID("Public Folders");
        readonly Dictionary<OlDefaultFolders, MAPIFolder> m_defaults = new Dictionary<OlDefaultFolders, MAPIFolder>();
        readonly Recipient m_currentUser = new Recipient() { Name = Environment.UserName };

        internal NameSpace(Application application)
        {
            m_application = application;
            m_defaults[OlDefaultFolders.olPublicFoldersAllPublicFolders] = new MAPIFolder(this, null, "All Public Folders", OlItemType.olPostItem);
            m_defaults[OlDefaultFolders.olFolderInbox] = new MAPIFolder(this, null, "Inbox", OlItemType.olMailItem);
            m_defaults[OlDefaultFolders.olFolderJunk] = new MAPIFolder(this, null, "Junk E-mail", OlItemType.olMailItem);
        }

        public Application Application { get { return m_application; } }
        public Recipient CurrentUser { get { return m_currentUser; } }
        internal string StoreID { get { return m_storeID; } }

        public MAPIFolder GetDefaultFolder(OlDefaultFolders folderType)
        {
            // Only the inbox, the junk folder and All Public Folders exist here, and any other
            // kind throws KeyNotFoundException, while Outlook returns its default folder of that
            // kind.
            return m_defaults[folderType];
        }

        /// <summary>Finds a folder or an item of this store by its EntryID.</summary>
        public object GetItemFromID(string entryIDItem, object entryIDStore)
        {
            if (entryIDStore != null && (string)entryIDStore != m_storeID)
                throw new COMException("The store could not be found.");
            foreach (MAPIFolder root in m_defaults.Values)
            {
                object found = root.Find(entryIDItem);
                if (found != null)
                    return found;
            }
            throw new COMException("The item could not be found.");
        }

        /// <summary>
        /// An EntryID made from where the folder or item stands, so that the same data gives the
        /// same IDs at every start, as Outlook keeps them.
        /// </summary>
        internal static string NewID(string place)
        {
            using (MD5 md5 = MD5.Create())
                return BitConverter.ToString(md5.ComputeHash(Encoding.UTF8.GetBytes(place))).Replace("-", "");
        }
    }

    public class MAPIFolder
    {
        readonly NameSpace m_session;
        readonly MAPIFolder m_parent;
        readonly string m_entryID;
        readonly Folders m_folders;
        readonly Items m_items;

        internal MAPIFolder(NameSpace session, MAPIFolder parent, string name, OlItemType type)
        {
            m_session = session;
            m_parent = parent;
            Name = name;
            DefaultItemType = type;
            m_entryID = NameSpace.NewID(FolderPath);
            m_folders = new Folders(this);
            m_items = new Items(this);
        }

        public string Name { get; set; }
        public OlItemType DefaultItemType { get; private set; }
        public string EntryID { get { return m_entryID; } }
        public string StoreID { get { return m_session.StoreID; } }
        public object Parent { get { return m_parent; } }
        public Folders Folders { get { return m_folders; } }
        public Items Items { get { return m_items; } }
        internal NameSpace Session { get { return m_session; } }

        public string FolderPath
        {
            get { return (m_parent == null ? "\\" : m_parent.FolderPath + "\\") + Name; }
        }

        internal object Find(string entryID)
        {
            if (m_entryID == entryID)
                return this;
            foreach (OutlookItem item in m_items.Snapshot())
                if (item.EntryID == entryID)
                    return item;
            foreach (MAPIFolder folder in m_folders)
            {
                object found = folder.Find(entryID);
                if (found != null)
                    return found;
            }
            return null;
        }
    }

    public class Folders : IEnumerable
    {
        readonly MAPIFolder m_owner;
        readonly List<MAPIFolder> m_list = new List<MAPIFolder>();

        internal Folders(MAPIFolder owner)
        {
            m_owner = owner;
        }

        public MAPIFolder Add(string name, object type)
        {
            MAPIFolder folder = new MAPIFolder(m_owner.Session, m_owner, name, type == null ? m_owner.DefaultItemType : (OlItemType)type);
            lock (m_list)
                m_list.Add(folder);
            return folder;
        }

        public IEnumerator GetEnumerator()
        {
            lock (m_list)
                return m_list.ToArray().GetEnumerator();
        }
    }

    public class Items : IEnumerable
    {
        readonly MAPIFolder m_owner;
        readonly List<OutlookItem> m_list = new List<OutlookItem>();
        int m_nCreated;

        internal Items(MAPIFolder owner)
        {
            m_owner = owner;
        }

        public event ItemsEvents_ItemAddEventHandler ItemAdd;
        public event ItemsEvents_ItemChangeEventHandler ItemChange;

        /// <summary>Creates an item of the given type; it joins the folder when it is saved.</summary>
        public object Add(object type)
        {
            OlItemType itemType = type == null ? m_owner.DefaultItemType : (OlItemType)type;
            string entryID = NameSpace.NewID(m_owner.EntryID + "/" + Interlocked.Increment(ref m_nCreated));
            switch (itemType)
            {
                case OlItemType.olMailItem: return new MailItem(m_owner, entryID);
                case OlItemType.olTaskItem: return new TaskItem(m_owner, entryID);
                case OlItemType.olAppointmentItem: return new AppointmentItem(m_owner, entryID);
                default: return new PostItem(m_owner, entryID);
            }
        }

        public IEnumerator GetEnumerator()
        {
            return Snapshot().GetEnumerator();
        }

        internal OutlookItem[] Snapshot()
        {
            lock (m_list)
                return m_list.ToArray();
        }

        /// <summary>Adds the item, or reports its change when it is already here.</summary>
        internal void Store(OutlookItem item)
        {
            bool added;
            lock (m_list)
            {
                added = !m_list.Contains(item);
                if (added)
                    m_list.Add(item);
            }
            if (added && ItemAdd != null)
                ItemAdd(item);
            else if (!added && ItemChange != null)
                ItemChange(item);
        }

        internal void Remove(OutlookItem item)
        {
            lock (m_list)
                m_list.Remove(item);
        }
    }

    /// <summary>What every item type of the stand-in shares.</summary>
    public abstract class OutlookItem
    {
        MAPIFolder m_folder;
        bool m_bUnRead = true;
        bool m_bSaved;

        internal OutlookItem(MAPIFolder folder, string entryID)
        {
            m_folder = folder;
            EntryID = entryID;
            Importance = OlImportance.olImportanceNormal;
        }

        public string EntryID { get; private set; }
        public string Subject { get; set; }
        public OlImportance Importance { get; set; }
        public object Parent { get { return m_folder; } }

        public bool UnRead
        {
            get { return m_bUnRead; }
            set
            {
                if (m_bUnRead != value)
                {
                    m_bUnRead = value;
                    if (m_bSaved)
                        Save();
                }
            }
        }

        /// <summary>Stores the item in its folder: ItemAdd the first time, ItemChange after.</summary>
        public void Save()
        {
            m_bSaved = true;
            m_folder.Items.Store(this);
        }

        public object Move(MAPIFolder destFldr)
        {
            m_folder.Items.Remove(this);
            m_folder = destFldr;
            m_folder.Items.Store(this);
            return this;
        }

        /// <summary>Opens the item: the stand-in has no inspector window, so it says so.</summary>
        public void Display(object Modal)
        {
            Console.WriteLine("[Outlook] Opened item: " + Subject);
        }
    }

    public class PostItem : OutlookItem
    {
        internal PostItem(MAPIFolder folder, string entryID) : base(folder, entryID) { }
        public string SenderName { get; set; }
        /// <summary>
        /// Here the topic is the subject exactly as it stands; Outlook gives the normalized
        /// subject, without prefixes such as RE:.
        /// </summary>
        public string ConversationTopic { get { return Subject; } }
        /// <summary>
        /// Never in conflict in this stub; Outlook reports whether the item has a conflict.
        /// </summary>
        public bool IsConflict { get { return false; } }
    }

    public class MailItem : OutlookItem
    {
        internal MailItem(MAPIFolder folder, string entryID) : base(folder, entryID) { }
        public string SenderName { get; set; }
    }

    public class DocumentItem : OutlookItem
    {
        internal DocumentItem(MAPIFolder folder, string entryID) : base(folder, entryID) { }
        /// <summary>
        /// Always a full item here, whereas Outlook reports whether only the item's header has been
        /// downloaded.
        /// </summary>
        public OlDownloadState DownloadState { get { return OlDownloadState.olFullItem; } }
    }

    public class TaskItem : OutlookItem
    {
        internal TaskItem(MAPIFolder folder, string entryID) : base(folder, entryID) { }
    }

    public class AppointmentItem : OutlookItem
    {
        internal AppointmentItem(MAPIFolder folder, string entryID) : base(folder, entryID) { }
        public string Organizer { get; set; }
    }

    public class Explorer
    {
        public MAPIFolder CurrentFolder { get; set; }
        public OlWindowState WindowState { get; set; }

        public void Display()
        {
            // Prints the folder path here instead of opening a window, as Outlook does.
            Console.WriteLine("[Outlook] Explorer shows folder: " + (CurrentFolder == null ? "" : CurrentFolder.FolderPath));
        }

        public void Activate()
        {
            WindowState = OlWindowState.olNormalWindow;
            Display();
        }
    }

    public class Explorers
    {
        internal readonly List<Explorer> m_list = new List<Explorer>();

        public int Count { get { return m_list.Count; } }

        public Explorer Add(object Folder, OlFolderDisplayMode DisplayMode)
        {
            Explorer explorer = new Explorer() { CurrentFolder = (MAPIFolder)Folder, WindowState = OlWindowState.olNormalWindow };
            m_list.Add(explorer);
            return explorer;
        }
    }
}
