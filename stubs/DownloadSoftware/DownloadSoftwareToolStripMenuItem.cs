// Stand-in for the maker's download-software menu item (not served by any package registry):
// a plain menu item.
using System.Windows.Forms;

namespace com._4dots_software.download_software
{
    public class DownloadSoftwareToolStripMenuItem : ToolStripMenuItem
    {
    }
}
