using System.Collections;

namespace CysaRix.MSOutlook.PublicFolderWatcher.Utils
{
    /// <summary>
    /// The read cache that Config loads from the ReadDb assembly.
    /// </summary>
    public interface IReadDb
    {
        void Init();
        void AddItem(string id);
        void AddRange(IEnumerable items);
        bool CheckItem(string id);
    }
}
