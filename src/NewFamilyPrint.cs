/*
 * Bare form with no controls; its constructor only sets the title.
 */
using System.Windows.Forms;

namespace OBMEVIK
{
    public class NewFamilyPrint : Form
    {
        public NewFamilyPrint()
        {
            this.Text = "打印族谱(新)";
        }
    }
}
