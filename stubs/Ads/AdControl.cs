// Stand-in for the advertising control shown to unregistered users (an ad service is not rebuilt):
// an empty UserControl.
using System.Windows.Forms;

namespace MyProject
{
    public class AdControl : UserControl
    {
        public AdControl()
        {
            Size = new System.Drawing.Size(0, 0);
        }
    }
}
