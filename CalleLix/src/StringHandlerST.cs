using System.Globalization;
using System.Resources;

namespace CalleLix
{
    /// <summary>
    /// Process-wide lookup of the translated UI strings.
    /// </summary>
    class StringHandlerST
    {
        static readonly StringHandlerST MyInstance = new StringHandlerST();

        public static StringHandlerST Instance
        {
            get
            {
                return MyInstance;
            }
        }

        public ResourceManager ResManager { get; set; }

        /// <summary>
        /// Uses the process-wide UI culture, so worker threads get the chosen language too (null
        /// means the calling thread's culture). An unknown key returns the key itself.
        /// </summary>
        public string Get(string key)
        {
            return ResManager.GetString(key, CultureInfo.DefaultThreadCurrentUICulture) ?? key;
        }
    }
}
