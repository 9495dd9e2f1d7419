using System.Resources;

namespace Agilent.TMFramework.Connectivity
{
    /// <summary>
    /// Reads the part's own strings (Strings.resx, embedded as Strings.resources). Each part
    /// builds this file into its own assembly, so each reads its own strings.
    /// </summary>
    internal sealed class ResMgr
    {
        private static readonly ResourceManager s_resourceManager =
            new ResourceManager("Agilent.TMFramework.Connectivity.Strings", typeof(ResMgr).Assembly);

        /// <summary>
        /// Returns null when the part has no string of that name.
        /// </summary>
        public static string GetString(string name)
        {
            return s_resourceManager.GetString(name);
        }
    }
}
