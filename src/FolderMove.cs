/*
 * Defines a form that has no controls and only sets its window caption.
 */
using System.Windows.Forms;

namespace OBMEVIK
{
    public class FolderMove : Form
    {
        public FolderMove()
        {
            this.Text = "移动卷宗";
        }
    }
}
