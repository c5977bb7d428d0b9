/*
 * Clears all family data after two OK/Cancel confirmations by deleting every row of HWA00 through
 * HWA04, then closes.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;

namespace OBMEVIK
{
    public class SysInit : Form
    {
        private Button button2;
        private Button button1;
        private Label label1;
        private IContainer components = null;

        public SysInit()
        {
            InitializeComponent();
        }

        private void button1_Click(object sender, EventArgs e)
        {
            DialogResult result = MessageBox.Show("初始化将清除所有族谱、卷宗和成员数据，确定要初始化吗？",
                                            "初始化确认",
                                            MessageBoxButtons.OKCancel,
                                            MessageBoxIcon.Question);
            // The second prompt appears only after OK on the first.
            if (result == DialogResult.OK)
            {
                result = MessageBox.Show("清除的数据不能恢复，确定要继续吗？",
                                    "再次确认",
                                    MessageBoxButtons.OKCancel,
                                    MessageBoxIcon.Question);
                if (result == DialogResult.OK)
                {
                    hwClass h = new hwClass();
                    // i runs from 0 to 4, building DELETE FROM HWA00 through HWA04 in that order:
                    // five statements with no WHERE. HWS and HWR tables are untouched, matching
                    // the label's statement that settings and login data stay.
                    for (int i = 0; i <= 4; i++)
                    {
                        h.ExecData("DELETE FROM HWA0" + i);
                    }
                    MessageBox.Show("系统初始化完成！");
                }
            }
            // Close runs whatever the answers, so Cancel at either prompt also shuts the form
            // without deleting.
            this.Close();
        }

        private void button2_Click(object sender, EventArgs e)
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
            this.button2 = new Button();
            this.button1 = new Button();
            this.label1 = new Label();
            this.SuspendLayout();
            // 
            // button2
            // 
            this.button2.Location = new Point(335, 85);
            this.button2.Name = "button2";
            this.button2.Size = new Size(75, 23);
            this.button2.TabIndex = 2;
            this.button2.Text = "退\u3000出";
            this.button2.UseVisualStyleBackColor = true;
            this.button2.Click += new EventHandler(this.button2_Click);
            // 
            // button1
            // 
            this.button1.Location = new Point(141, 85);
            this.button1.Name = "button1";
            this.button1.Size = new Size(75, 23);
            this.button1.TabIndex = 1;
            this.button1.Text = "初始化";
            this.button1.UseVisualStyleBackColor = true;
            this.button1.Click += new EventHandler(this.button1_Click);
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.Location = new Point(32, 32);
            this.label1.Name = "label1";
            this.label1.Size = new Size(389, 12);
            this.label1.TabIndex = 0;
            this.label1.Text = "系统初始化将清空全部族谱、卷宗和成员，设置、登录信息和代码保留。";
            // 
            // SysInit
            // 
            this.AutoScaleDimensions = new SizeF(6F, 12F);
            this.AutoScaleMode = AutoScaleMode.Font;
            this.ClientSize = new Size(559, 134);
            this.Controls.Add(this.button2);
            this.Controls.Add(this.button1);
            this.Controls.Add(this.label1);
            this.Name = "SysInit";
            this.Text = "系统初始化";
            this.ResumeLayout(false);
            this.PerformLayout();
        }
    }
}
