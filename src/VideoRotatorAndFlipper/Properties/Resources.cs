/*
 * Exposes the main form's texts as static properties; each property looks up its own key through
 * one ResourceManager that is created on first use and then shared. Lookups go by the current UI
 * culture and fall back to the neutral resources when a language lacks a key.
 */
namespace VideoRotatorAndFlipper.Properties
{
    /// <summary>
    /// The main form's texts, read from Resources.resx (and a language's own Resources.xx.resx).
    /// </summary>
    internal class Resources
    {
        /// <summary>
        /// Null until ResourceManager is first read, then reused for every lookup.
        /// </summary>
        private static global::System.Resources.ResourceManager resourceMan;

        internal static global::System.Resources.ResourceManager ResourceManager
        {
            get
            {
                // The base name must match the embedded resource's full name, namespace plus
                // Resources; otherwise lookups throw MissingManifestResourceException.
                if (resourceMan == null)
                    resourceMan = new global::System.Resources.ResourceManager("VideoRotatorAndFlipper.Properties.Resources", typeof(Resources).Assembly);
                return resourceMan;
            }
        }

        /// <summary>
        /// Each property passes a key equal to its own name; GetString returns null for a key no
        /// resource file holds, so renaming only the property or only the resource entry makes the
        /// text null.
        /// </summary>
        internal static string frmmain_gotooutputlocation
        {
            get { return ResourceManager.GetString("frmmain_gotooutputlocation"); }
        }

        internal static string frmmain_opengenerated
        {
            get { return ResourceManager.GetString("frmmain_opengenerated"); }
        }

        internal static string frmmain_automaticallydownload
        {
            get { return ResourceManager.GetString("frmmain_automaticallydownload"); }
        }

        internal static string frmmain_afterbatchrotationflipping
        {
            get { return ResourceManager.GetString("frmmain_afterbatchrotationflipping"); }
        }

        internal static string frmmain_goto
        {
            get { return ResourceManager.GetString("frmmain_goto"); }
        }

        internal static string frmmain_close
        {
            get { return ResourceManager.GetString("frmmain_close"); }
        }

        internal static string frmmain_checkforupdatesonstartup
        {
            get { return ResourceManager.GetString("frmmain_checkforupdatesonstartup"); }
        }

        internal static string frmmain_showensureallvideos
        {
            get { return ResourceManager.GetString("frmmain_showensureallvideos"); }
        }

        internal static string frmmain_showbatchrotationandflippingcompleted
        {
            get { return ResourceManager.GetString("frmmain_showbatchrotationandflippingcompleted"); }
        }

        internal static string frmmain_lastupdatecost
        {
            get { return ResourceManager.GetString("frmmain_lastupdatecost"); }
        }

        internal static string frmmain_loadavideo
        {
            get { return ResourceManager.GetString("frmmain_loadavideo"); }
        }

        internal static string frmmain_unlikeavideotrimmerorcutter
        {
            get { return ResourceManager.GetString("frmmain_unlikeavideotrimmerorcutter"); }
        }
    }
}
