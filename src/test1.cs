/*
 * Defines a bare form that only sets its window caption.
 */
using System.Windows.Forms;

namespace OBMEVIK
{
    public class test1 : Form
    {
        public test1()
        {
            this.Text = "测试";
        }
    }
}
