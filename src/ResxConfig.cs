/*
 * Picks a ResourceManager for UI text or for result messages according to
 * ALLConfig.current_language: the CH mode selects the Chinese resource set, and any other mode
 * selects the English one. Each getter builds a new manager and also stores it in the shared
 * static field.
 */
namespace SECMGUI
{
    using System.Resources;
    internal class ResxConfig
    {
        /// <summary>
        /// Every getter overwrites this field, so it holds whichever manager was built last.
        /// </summary>
        private static ResourceManager resx;
        /// <summary>
        /// The private constructor leaves the static getters as the only entry points.
        /// </summary>
        private ResxConfig()
        {
        }
        public static ResourceManager getRM()
        {            
            if (ALLConfig.current_language == ALLConfig.language_mode.CH)
            {
                return get_ch();
            }
            else
            {
                return get_en();
            }
        }

        /// <summary>
        /// Uses the separate result_resource sets rather than the ones getRM returns.
        /// </summary>
        public static ResourceManager get_error()
        {
            if (ALLConfig.current_language == ALLConfig.language_mode.CH)
            {
                resx = new ResourceManager("SECMGUI.Properties.result_resourceCH", typeof(SECMGUI.Properties.result_resourceCH).Assembly);
                return resx;
            }
            else
            {
                resx = new ResourceManager("SECMGUI.Properties.result_resourceEN", typeof(SECMGUI.Properties.result_resourceEN).Assembly);
                return resx;
            }
        }
        public static ResourceManager get_ch()
        {
            resx = new ResourceManager("SECMGUI.Properties.ResourceCH", typeof(SECMGUI.Properties.ResourceCH).Assembly);
            return resx;
        }
        public static ResourceManager get_en()
        {
            resx = new ResourceManager("SECMGUI.Properties.ResourceEN", typeof(SECMGUI.Properties.ResourceEN).Assembly);
            return resx;
        }

    }
}
