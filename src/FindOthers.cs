/*
 * A bare form whose constructor only sets its window title.
 */
using System.Windows.Forms;

namespace OBMEVIK
{
    public class FindOthers : Form
    {
        public FindOthers()
        {
            this.Text = "网上寻根";
        }
    }
}
