/*
 * A bare form whose constructor only sets its caption, with no controls or handlers.
 */
using System.Windows.Forms;

namespace OBMEVIK
{
    public class MemberAdd : Form
    {
        public MemberAdd()
        {
            this.Text = "添加成员";
        }
    }
}
