using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;

namespace OBMEVIK
{
    public class CodeGene : Form
    {
        private IContainer components = null;

        public CodeGene()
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
            // CodeGene
            // 
            this.AutoScaleDimensions = new SizeF(6F, 12F);
            this.AutoScaleMode = AutoScaleMode.Font;
            this.ClientSize = new Size(559, 134);
            this.Name = "CodeGene";
            this.Text = "常用代码";
            this.ResumeLayout(false);
        }
    }
}
