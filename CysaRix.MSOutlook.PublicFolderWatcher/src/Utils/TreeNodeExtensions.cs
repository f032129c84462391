using System.Windows.Forms;

namespace CysaRix.MSOutlook.PublicFolderWatcher.Utils
{
    internal static class TreeNodeExtensions
    {
        /// <summary>
        /// Sets the check of the node and of every node below it.
        /// </summary>
        public static void CheckedAll(this TreeNode node, bool checkedState)
        {
            node.Checked = checkedState;
            foreach (TreeNode child in node.Nodes)
                child.CheckedAll(checkedState);
        }

        /// <summary>
        /// Inverts the check of the node and of every node below it.
        /// </summary>
        public static void RevertCheckedAll(this TreeNode node)
        {
            node.Checked = !node.Checked;
            foreach (TreeNode child in node.Nodes)
                child.RevertCheckedAll();
        }
    }
}
