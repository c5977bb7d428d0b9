using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;

namespace OBMEVIK
{
    public class CodeFold : Form
    {
        private IContainer components = null;

        public CodeFold()
        {
            InitializeComponent();
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        private void InitializeComponent()
        {
            this.SuspendLayout();
            // 
            // CodeFold
            // 
            this.AutoScaleDimensions = new SizeF(6F, 12F);
            this.AutoScaleMode = AutoScaleMode.Font;
            this.ClientSize = new Size(559, 134);
            this.Name = "CodeFold";
            this.Text = "族谱代码";
            this.ResumeLayout(false);
        }
    }
}
