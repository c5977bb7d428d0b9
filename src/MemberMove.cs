/*
 * Bare form whose constructor only sets the window title.
 */
using System.Windows.Forms;

namespace OBMEVIK
{
    public class MemberMove : Form
    {
        public MemberMove()
        {
            this.Text = "移动成员";
        }
    }
}
