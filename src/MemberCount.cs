/*
 * Counts the members in each volume of one family tree picked from a drop-down, and can print the
 * counts. Load fills comboBox1 from HWA00. Each selection change queries that tree's HWA01 rows
 * with counts taken from HWA02, appends a total row and a derived 女 column, and binds the result
 * to the read-only grid. Print sends the bound table to printAll.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using System.Data;

namespace OBMEVIK
{
    public class MemberCount : Form
    {
        private Label label1;
        private ComboBox comboBox1;
        private Button button1;
        private Button button2;
        private DataGridView dataGridView1;
        private IContainer components = null;

        public MemberCount()
        {
            InitializeComponent();
        }

        private void MemberCount_Load(object sender, EventArgs e)
        {
            hwClass h = new hwClass();
            comboBox1.DataSource = h.Decode(h.GetTable("SELECT ID, A0000 FROM HWA00"), "A0000");
        }

        private void comboBox1_SelectedIndexChanged(object sender, EventArgs e)
        {
            // Skips the query when nothing is selected, for example when HWA00 has no rows.
            if (comboBox1.SelectedValue == null) return;
            hwClass h = new hwClass();
            DataTable dt = h.Decode(h.GetParamTable("SELECT A0101 AS 卷宗, (SELECT COUNT(*) FROM HWA02 WHERE A0200=HWA01.ID) AS 人数, (SELECT COUNT(*) FROM HWA02 WHERE A0200=HWA01.ID AND A0210='1') AS 男 FROM HWA01 WHERE A0100=? ORDER BY ID", comboBox1.SelectedValue), "卷宗");
            // Compute runs before the row is added, so the totals cover only the volume rows. For
            // example, volumes with 5 and 3 members and 2 and 1 males give a 合计 row of 8 and 3.
            dt.Rows.Add("合计", dt.Compute("SUM(人数)", ""), dt.Compute("SUM(男)", ""));
            // An expression column is evaluated for every row, including 合计, so its 女 value there
            // is 8 − 3 = 5.
            dt.Columns.Add("女", dt.Columns["人数"].DataType, "人数-男");
            dataGridView1.DataSource = dt;
        }

        private void button1_Click(object sender, EventArgs e)
        {
            // The grid's DataSource stays null until a selection has run the query.
            if (dataGridView1.DataSource == null)
            {
                MessageBox.Show("请选择族谱！");
                return;
            }
            new hwClass().printAll((DataTable)dataGridView1.DataSource);
            MessageBox.Show("打印完成！");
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
            this.comboBox1 = new ComboBox();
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
            this.label1.Text = "族谱：";
            // 
            // comboBox1
            // 
            this.comboBox1.DisplayMember = "A0000";
            this.comboBox1.DropDownStyle = ComboBoxStyle.DropDownList;
            this.comboBox1.Location = new Point(59, 14);
            this.comboBox1.Name = "comboBox1";
            this.comboBox1.Size = new Size(200, 20);
            this.comboBox1.TabIndex = 1;
            this.comboBox1.ValueMember = "ID";
            this.comboBox1.SelectedIndexChanged += new EventHandler(this.comboBox1_SelectedIndexChanged);
            // 
            // button1
            // 
            this.button1.Location = new Point(275, 12);
            this.button1.Name = "button1";
            this.button1.Size = new Size(75, 23);
            this.button1.TabIndex = 2;
            this.button1.Text = "打  印";
            this.button1.UseVisualStyleBackColor = true;
            this.button1.Click += new EventHandler(this.button1_Click);
            // 
            // button2
            // 
            this.button2.Location = new Point(366, 12);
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
            this.dataGridView1.Size = new Size(429, 250);
            this.dataGridView1.TabIndex = 4;
            // 
            // MemberCount
            // 
            this.AutoScaleDimensions = new SizeF(6F, 12F);
            this.AutoScaleMode = AutoScaleMode.Font;
            this.ClientSize = new Size(453, 309);
            this.Controls.Add(this.label1);
            this.Controls.Add(this.comboBox1);
            this.Controls.Add(this.button1);
            this.Controls.Add(this.button2);
            this.Controls.Add(this.dataGridView1);
            this.Name = "MemberCount";
            this.Text = "人数统计";
            this.Load += new EventHandler(this.MemberCount_Load);
            ((ISupportInitialize)(this.dataGridView1)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();
        }
    }
}
