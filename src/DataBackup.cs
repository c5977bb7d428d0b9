using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;

namespace OBMEVIK
{
    public class DataBackup : Form
    {
        private IContainer components = null;

        public DataBackup()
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
            // DataBackup
            // 
            this.AutoScaleDimensions = new SizeF(6F, 12F);
            this.AutoScaleMode = AutoScaleMode.Font;
            this.ClientSize = new Size(559, 134);
            this.Name = "DataBackup";
            this.Text = "数据备份";
            this.ResumeLayout(false);
        }
    }
}
