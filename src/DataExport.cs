using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;

namespace OBMEVIK
{
    public class DataExport : Form
    {
        private IContainer components = null;

        public DataExport()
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
            // DataExport
            // 
            this.AutoScaleDimensions = new SizeF(6F, 12F);
            this.AutoScaleMode = AutoScaleMode.Font;
            this.ClientSize = new Size(559, 134);
            this.Name = "DataExport";
            this.Text = "数据导出";
            this.ResumeLayout(false);
        }
    }
}
