using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;

namespace OBMEVIK
{
    public class DataImport : Form
    {
        private IContainer components = null;

        public DataImport()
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
            // DataImport
            // 
            this.AutoScaleDimensions = new SizeF(6F, 12F);
            this.AutoScaleMode = AutoScaleMode.Font;
            this.ClientSize = new Size(559, 134);
            this.Name = "DataImport";
            this.Text = "数据导入";
            this.ResumeLayout(false);
        }
    }
}
