/*
 * Gives the three icons for low, normal and high importance, each looked up by name in the
 * add-in's resource table under the current resource culture on every read; a name missing from
 * the resources yields null.
 */
using System.Drawing;
using CysaRix.MSOutlook.PublicFolderWatcher.Properties;

namespace CysaRix.MSOutlook.PublicFolderWatcher.Utils
{
    /// <summary>
    /// The pop-up's item icons by importance, from the add-in's resources.
    /// </summary>
    internal static class ImageLoader
    {
        public static Image PostLow
        {
            get { return (Image)Resources.ResourceManager.GetObject("PostLow", Resources.Culture); }
        }

        public static Image PostNormal
        {
            get { return (Image)Resources.ResourceManager.GetObject("PostNormal", Resources.Culture); }
        }

        public static Image PostHigh
        {
            get { return (Image)Resources.ResourceManager.GetObject("PostHigh", Resources.Culture); }
        }
    }
}
