/*
 * Creates an empty form with only a title set and no controls or handlers.
 */
using System.Windows.Forms;

namespace OBMEVIK
{
    public class CodeGene : Form
    {
        public CodeGene()
        {
            this.Text = "常用代码";
        }
    }
}
