using System.Windows.Forms;

namespace TheBrain
{
    /// <summary>
    /// The tab control of the main window and of the network page.
    /// </summary>
    public class TabControlEx : TabControl
    {
    }
}
