/*
 * Finds members by name: the trimmed input is coded by CharacterToCoding and matched with LIKE
 * against HWA02.A0201. Each hit is shown with its HWA00 and HWA01 names, its A0207 value and the
 * A0201 of the HWA02 row whose MID equals its A0218.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using System.Data;

namespace OBMEVIK
{
    public class NameFind : Form
    {
        private Label label1;
        private TextBox textBox1;
        private Button button1;
        private Button button2;
        private DataGridView dataGridView1;
        private IContainer components = null;

        public NameFind()
        {
            InitializeComponent();
        }

        private void button1_Click(object sender, EventArgs e)
        {
            if (textBox1.Text.Trim() == "")
            {
                MessageBox.Show("请输入姓名！");
                return;
            }
            hwClass h = new hwClass();
            string code = h.CharacterToCoding(textBox1.Text.Trim());
            // The code's first and last characters are dropped and % is added on both sides, so a
            // 5-character code keeps its middle 3; a code under 2 characters makes Substring
            // throw.
            DataTable dt = h.GetParamTable("SELECT a.A0201 AS 姓名, c.A0000 AS 族谱, b.A0101 AS 卷宗, a.A0207 AS 世代, p.A0201 AS 父亲 FROM ((HWA02 a INNER JOIN HWA01 b ON a.A0200=b.ID) INNER JOIN HWA00 c ON b.A0100=c.ID) LEFT JOIN HWA02 p ON a.A0218=p.MID WHERE a.A0201 LIKE ? ORDER BY c.ID, b.ID, a.A0207", "%" + code.Substring(1, code.Length - 2) + "%");
            dataGridView1.DataSource = h.Decode(dt, "姓名", "族谱", "卷宗", "父亲");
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
            this.button1 = new Button();
            this.button2 = new Button();
            this.dataGridView1 = new DataGridView();
            ((ISupportInitialize)(this.dataGridView1)).BeginInit();
            this.SuspendLayout();
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.Location = new Point(12, 17);
            this.label1.Name = "label1";
            this.label1.Size = new Size(41, 12);
            this.label1.TabIndex = 0;
            this.label1.Text = "姓名：";
            // 
            // textBox1
            // 
            this.textBox1.Location = new Point(59, 14);
            this.textBox1.Name = "textBox1";
            this.textBox1.Size = new Size(150, 21);
            this.textBox1.TabIndex = 1;
            // 
            // button1
            // 
            this.button1.Location = new Point(225, 12);
            this.button1.Name = "button1";
            this.button1.Size = new Size(75, 23);
            this.button1.TabIndex = 2;
            this.button1.Text = "查  询";
            this.button1.UseVisualStyleBackColor = true;
            this.button1.Click += new EventHandler(this.button1_Click);
            // 
            // button2
            // 
            this.button2.Location = new Point(316, 12);
            this.button2.Name = "button2";
            this.button2.Size = new Size(75, 23);
            this.button2.TabIndex = 3;
            this.button2.Text = "退\u3000出";
            this.button2.UseVisualStyleBackColor = true;
            this.button2.Click += new EventHandler(this.button2_Click);
            // 
            // dataGridView1
            // 
            this.dataGridView1.AllowUserToAddRows = false;
            this.dataGridView1.AllowUserToDeleteRows = false;
            this.dataGridView1.Location = new Point(12, 47);
            this.dataGridView1.Name = "dataGridView1";
            this.dataGridView1.ReadOnly = true;
            this.dataGridView1.Size = new Size(535, 300);
            this.dataGridView1.TabIndex = 4;
            // 
            // NameFind
            // 
            this.AutoScaleDimensions = new SizeF(6F, 12F);
            this.AutoScaleMode = AutoScaleMode.Font;
            this.ClientSize = new Size(559, 359);
            this.Controls.Add(this.label1);
            this.Controls.Add(this.textBox1);
            this.Controls.Add(this.button1);
            this.Controls.Add(this.button2);
            this.Controls.Add(this.dataGridView1);
            this.Name = "NameFind";
            this.Text = "成员信息";
            ((ISupportInitialize)(this.dataGridView1)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();
        }
    }
}
