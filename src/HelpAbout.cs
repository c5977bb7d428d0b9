/*
 * Shows an about dialog. On load it copies the main MDI window's caption into label1 and reads a
 * version value from HWS02 into label2, and the button closes the form.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using System.Data;

namespace OBMEVIK
{
    public class HelpAbout : Form
    {
        private Button button1;
        private Label label2;
        private Label label1;
        private IContainer components = null;

        public HelpAbout()
        {
            InitializeComponent();
        }

        private void HelpAbout_Load(object sender, EventArgs e)
        {
            // MdiParent is cast to hwMain, so the form must be opened as an MDI child of that
            // window; without a parent the cast gives null and reading Text throws.
            label1.Text = ((hwMain)this.MdiParent).Text;
            DataTable dt = new hwClass().GetTable("SELECT S0201 FROM HWS02 WHERE ID=1");
            // If the query finds no row, label2 keeps no text, since InitializeComponent sets
            // none.
            if (dt.Rows.Count > 0) label2.Text = "版本：V" + dt.Rows[0][0].ToString();
        }

        private void button1_Click(object sender, EventArgs e)
        {
            this.Close();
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
            this.button1 = new Button();
            this.label2 = new Label();
            this.label1 = new Label();
            this.SuspendLayout();
            // 
            // button1
            // 
            this.button1.Location = new Point(242, 85);
            this.button1.Name = "button1";
            this.button1.Size = new Size(75, 23);
            this.button1.TabIndex = 2;
            this.button1.Text = "退\u3000出";
            this.button1.UseVisualStyleBackColor = true;
            this.button1.Click += new EventHandler(this.button1_Click);
            // 
            // label2
            // 
            this.label2.AutoSize = true;
            this.label2.Location = new Point(32, 56);
            this.label2.Name = "label2";
            this.label2.Size = new Size(0, 12);
            this.label2.TabIndex = 1;
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.Location = new Point(32, 28);
            this.label1.Name = "label1";
            this.label1.Size = new Size(0, 12);
            this.label1.TabIndex = 0;
            // 
            // HelpAbout
            // 
            this.AutoScaleDimensions = new SizeF(6F, 12F);
            this.AutoScaleMode = AutoScaleMode.Font;
            this.ClientSize = new Size(559, 134);
            this.Controls.Add(this.button1);
            this.Controls.Add(this.label2);
            this.Controls.Add(this.label1);
            this.Name = "HelpAbout";
            this.Text = "关于";
            this.Load += new EventHandler(this.HelpAbout_Load);
            this.ResumeLayout(false);
            this.PerformLayout();
        }
    }
}
