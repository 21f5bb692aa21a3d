/*
 * Looks up the user-interface texts by key through one ResourceManager, which is created on first
 * use, in the culture held in Culture. Each text property calls GetString with its own key and the
 * current culture. When Culture is null, the manager falls back to the thread's current UI
 * culture. Changing Culture affects only lookups made afterwards, so texts that a form has already
 * read keep their old language.
 */
using System.Globalization;
using System.Resources;

namespace EdiController.Properties
{
    /// <summary>
    /// The texts of Resources.resx (and Resources.hu.resx) in the language of Culture.
    /// </summary>
    internal class Resources
    {
        /// <summary>
        /// Created lazily by the ResourceManager getter and then reused for every later lookup.
        /// </summary>
        private static ResourceManager resourceMan;
        private static CultureInfo resourceCulture;

        internal static ResourceManager ResourceManager
        {
            get
            {
                if (resourceMan == null)
                {
                    // The base name must match the namespace-qualified name of the embedded
                    // resources. If it does not, every lookup finds no resource.
                    resourceMan = new ResourceManager("EdiController.Properties.Resources", typeof(Resources).Assembly);
                }
                return resourceMan;
            }
        }

        /// <summary>
        /// A null value means the thread's current UI culture is used; setting hu-HU, for example,
        /// picks the Hungarian texts where they exist.
        /// </summary>
        internal static CultureInfo Culture
        {
            get { return resourceCulture; }
            set { resourceCulture = value; }
        }

        /// <summary>
        /// Every property below reads a fresh string on each access instead of caching it, so each
        /// one follows the current Culture.
        /// </summary>
        internal static string exitConfirmMessage { get { return ResourceManager.GetString("exitConfirmMessage", resourceCulture); } }
        internal static string exitDialogTitle { get { return ResourceManager.GetString("exitDialogTitle", resourceCulture); } }
        internal static string licenceIsValid { get { return ResourceManager.GetString("licenceIsValid", resourceCulture); } }
        internal static string licenceNotValid { get { return ResourceManager.GetString("licenceNotValid", resourceCulture); } }
        internal static string connectionLicence { get { return ResourceManager.GetString("connectionLicence", resourceCulture); } }
        internal static string startButton { get { return ResourceManager.GetString("startButton", resourceCulture); } }
        internal static string stopButton { get { return ResourceManager.GetString("stopButton", resourceCulture); } }
        internal static string running { get { return ResourceManager.GetString("running", resourceCulture); } }
        internal static string stopped { get { return ResourceManager.GetString("stopped", resourceCulture); } }
        internal static string hide { get { return ResourceManager.GetString("hide", resourceCulture); } }
        internal static string show { get { return ResourceManager.GetString("show", resourceCulture); } }
        internal static string numOfnum { get { return ResourceManager.GetString("numOfnum", resourceCulture); } }
        internal static string addConnectionTitle { get { return ResourceManager.GetString("addConnectionTitle", resourceCulture); } }
        internal static string editConnectionTitle { get { return ResourceManager.GetString("editConnectionTitle", resourceCulture); } }
        internal static string connectionNameEmpty { get { return ResourceManager.GetString("connectionNameEmpty", resourceCulture); } }
        /// <summary>
        /// ConnectionDialog formats this text with the rejected name as its only argument, so the
        /// text may hold one {0} placeholder.
        /// </summary>
        internal static string connectionNameUsed { get { return ResourceManager.GetString("connectionNameUsed", resourceCulture); } }
    }
}
