namespace Dorvarex.Properties
{
    using System.Resources;

    /// <summary>
    /// Strongly typed access to the strings of Resources.resx.
    /// </summary>
    internal class Resources
    {
        private static ResourceManager resourceMan;

        /// <summary>
        /// The resource manager of this class, created on first use.
        /// </summary>
        internal static ResourceManager ResourceManager
        {
            get
            {
                if (resourceMan == null)
                {
                    resourceMan = new ResourceManager("Dorvarex.Properties.Resources", typeof(Resources).Assembly);
                }
                return resourceMan;
            }
        }

        /// <summary>
        /// Title of the plug-in windows.
        /// </summary>
        internal static string WINDOW_TITLE
        {
            get
            {
                return ResourceManager.GetString("WINDOW_TITLE");
            }
        }
    }
}
