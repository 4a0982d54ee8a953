using System.Resources;
using System.Reflection;

namespace Belrilor.ConfigurationFramework
{
    /// <summary>
    /// Utility class that provides access to the string resources.
    /// </summary>
    internal class Resources
    {
        #region operation

        /// <summary>
        /// Built on first access to ResourceManager and reused for every later lookup.
        /// </summary>
        private static ResourceManager mManager;

        /// <summary>
        /// Hidden default constructor.
        /// </summary>
        private Resources()
        { }

        /// <summary>
        /// Provides access to the <see cref="System.Resources.ResourceManager"/> instance.
        /// </summary>
        public static ResourceManager ResourceManager
        {
            get
            {
                if(object.ReferenceEquals(mManager, null))
                {
                    // The base name must match the embedded resource name in this assembly, or
                    // string lookups through this manager fail.
                    mManager = new ResourceManager("Belrilor.ConfigurationFramework.ConfigurationFramework", Assembly.GetExecutingAssembly());
                }

                return mManager;
            }
        }

        #endregion
    }
}
