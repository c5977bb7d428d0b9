using System.Windows.Forms;

namespace OBMEVIK
{
    /// <summary>
    /// Only sets the window title; this form has no controls or handlers.
    /// </summary>
    public class MemberDelete : Form
    {
        public MemberDelete()
        {
            this.Text = "删除成员";
        }
    }
}
