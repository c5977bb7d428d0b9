/*
 * Changes the login name and password after checking the old one. The GetMD5 value of the trimmed
 * old password must equal P0106 in the first HWR01 row, the name must be non-empty, and both
 * new-password boxes must match.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;

namespace OBMEVIK
{
    public class SysUser : Form
    {
        private Label label1;
        private TextBox textBox1;
        private Label label2;
        private TextBox textBox2;
        private Label label3;
        private TextBox textBox3;
        private Label label4;
        private TextBox textBox4;
        private Button button1;
        private Button button2;
        private IContainer components = null;

        public SysUser()
        {
            InitializeComponent();
        }

        private void button1_Click(object sender, EventArgs e)
        {
            hwClass h = new hwClass();
            // Rows[0] needs HWR01 to hold at least one row, or this throws.
            if (h.GetTable("SELECT TOP 1 P0106 FROM HWR01").Rows[0][0].ToString() != h.GetMD5(textBox1.Text.Trim()))
            {
                MessageBox.Show("原密码不正确，请重新输入！");
                return;
            }
            if (textBox2.Text.Trim() == "")
            {
                MessageBox.Show("请输入用户名！");
                return;
            }
            // Only equality is checked, so two empty boxes pass and an empty password is saved.
            if (textBox3.Text.Trim() != textBox4.Text.Trim())
            {
                MessageBox.Show("两次输入的新密码不一致，请重新输入！");
                return;
            }
            // With no WHERE clause, every HWR01 row gets the new name and GetMD5 value; trimming
            // here matches the trimming in the check above.
            h.ExecParam("UPDATE HWR01 SET P0105=?, P0106=?", textBox2.Text.Trim(), h.GetMD5(textBox3.Text.Trim()));
            h.ExecData("UPDATE HWS02 SET S0203='1'");
            MessageBox.Show("登录信息修改完成！");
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
            this.label1 = new Label();
            this.textBox1 = new TextBox();
            this.label2 = new Label();
            this.textBox2 = new TextBox();
            this.label3 = new Label();
            this.textBox3 = new TextBox();
            this.label4 = new Label();
            this.textBox4 = new TextBox();
            this.button1 = new Button();
            this.button2 = new Button();
            this.SuspendLayout();
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.Location = new Point(24, 27);
            this.label1.Name = "label1";
            this.label1.Size = new Size(48, 12);
            this.label1.TabIndex = 0;
            this.label1.Text = "原密码：";
            // 
            // textBox1
            // 
            this.textBox1.Location = new Point(110, 24);
            this.textBox1.Name = "textBox1";
            this.textBox1.Size = new Size(150, 21);
            this.textBox1.TabIndex = 1;
            this.textBox1.UseSystemPasswordChar = true;
            // 
            // label2
            // 
            this.label2.AutoSize = true;
            this.label2.Location = new Point(24, 59);
            this.label2.Name = "label2";
            this.label2.Size = new Size(60, 12);
            this.label2.TabIndex = 2;
            this.label2.Text = "新用户名：";
            // 
            // textBox2
            // 
            this.textBox2.Location = new Point(110, 56);
            this.textBox2.Name = "textBox2";
            this.textBox2.Size = new Size(150, 21);
            this.textBox2.TabIndex = 3;
            // 
            // label3
            // 
            this.label3.AutoSize = true;
            this.label3.Location = new Point(24, 91);
            this.label3.Name = "label3";
            this.label3.Size = new Size(48, 12);
            this.label3.TabIndex = 4;
            this.label3.Text = "新密码：";
            // 
            // textBox3
            // 
            this.textBox3.Location = new Point(110, 88);
            this.textBox3.Name = "textBox3";
            this.textBox3.Size = new Size(150, 21);
            this.textBox3.TabIndex = 5;
            this.textBox3.UseSystemPasswordChar = true;
            // 
            // label4
            // 
            this.label4.AutoSize = true;
            this.label4.Location = new Point(24, 123);
            this.label4.Name = "label4";
            this.label4.Size = new Size(72, 12);
            this.label4.TabIndex = 6;
            this.label4.Text = "确认新密码：";
            // 
            // textBox4
            // 
            this.textBox4.Location = new Point(110, 120);
            this.textBox4.Name = "textBox4";
            this.textBox4.Size = new Size(150, 21);
            this.textBox4.TabIndex = 7;
            this.textBox4.UseSystemPasswordChar = true;
            // 
            // button1
            // 
            this.button1.Location = new Point(60, 160);
            this.button1.Name = "button1";
            this.button1.Size = new Size(75, 23);
            this.button1.TabIndex = 8;
            this.button1.Text = "确  定";
            this.button1.UseVisualStyleBackColor = true;
            this.button1.Click += new EventHandler(this.button1_Click);
            // 
            // button2
            // 
            this.button2.Location = new Point(185, 160);
            this.button2.Name = "button2";
            this.button2.Size = new Size(75, 23);
            this.button2.TabIndex = 9;
            this.button2.Text = "退\u3000出";
            this.button2.UseVisualStyleBackColor = true;
            this.button2.Click += new EventHandler(this.button2_Click);
            // 
            // SysUser
            // 
            this.AutoScaleDimensions = new SizeF(6F, 12F);
            this.AutoScaleMode = AutoScaleMode.Font;
            this.ClientSize = new Size(320, 200);
            this.Controls.Add(this.label1);
            this.Controls.Add(this.textBox1);
            this.Controls.Add(this.label2);
            this.Controls.Add(this.textBox2);
            this.Controls.Add(this.label3);
            this.Controls.Add(this.textBox3);
            this.Controls.Add(this.label4);
            this.Controls.Add(this.textBox4);
            this.Controls.Add(this.button1);
            this.Controls.Add(this.button2);
            this.Name = "SysUser";
            this.Text = "登录信息";
            this.ResumeLayout(false);
            this.PerformLayout();
        }
    }
}
