using System.Windows.Forms;

namespace VideoRotatorAndFlipper
{
    public class NiceLine : Control
    {
    }
}
