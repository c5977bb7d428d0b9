/*
 * Renumbers A0226 for every HWA02 row of a chosen volume and shows the result in a read-only grid.
 * Two drop-downs cascade from HWA00 to HWA01, and picking a volume lists its rows by A0207 and
 * A0226. The renumber button first clears A0226 for the whole volume. It then walks each distinct
 * A0207 in ascending order and numbers that group's rows from 1.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using System.Data;

namespace OBMEVIK
{
    public class Gene4Win : Form
    {
        private ComboBox comboBox1;
        private ComboBox comboBox2;
        private DataGridView dataGridView1;
        private Button button1;
        private Button button2;
        private IContainer components = null;
        private hwClass h = new hwClass();

        public Gene4Win()
        {
            InitializeComponent();
        }

        private void Gene4Win_Load(object sender, EventArgs e)
        {
            comboBox1.DataSource = h.Decode(h.GetTable("SELECT ID,A0000 FROM HWA00"), "A0000");
        }

        private void comboBox1_SelectedIndexChanged(object sender, EventArgs e)
        {
            comboBox2.DataSource = h.Decode(h.GetParamTable("SELECT ID,A0101 FROM HWA01 WHERE A0100=?", comboBox1.SelectedValue), "A0101");
        }

        private void comboBox2_SelectedIndexChanged(object sender, EventArgs e)
        {
            dataGridView1.DataSource = h.Decode(h.GetParamTable("SELECT A0207 AS 世,A0201 AS 姓名,A0226 AS 家族排行 FROM HWA02 WHERE A0200=? ORDER BY A0207,A0226", comboBox2.SelectedValue), "姓名");
        }

        private void button1_Click(object sender, EventArgs e)
        {
            if (comboBox2.SelectedValue == null)
            {
                MessageBox.Show("请选择卷宗！");
                return;
            }
            h.ExecParam("UPDATE HWA02 SET A0226=0 WHERE A0200=?", comboBox2.SelectedValue);
            DataTable dt = h.GetParamTable("SELECT DISTINCT A0207 FROM HWA02 WHERE A0200=? ORDER BY A0207", comboBox2.SelectedValue);
            foreach (DataRow row in dt.Rows)
            {
                // Each row is ordered by the A0226 of the row whose MID equals its A0218, then by
                // its own A0219. Because groups run in ascending A0207, a linked row in an earlier
                // group already holds its new number. Example: a (linked 1, A0219 2), b (linked 1,
                // A0219 1) and c (linked 2, A0219 1) get b=1, a=2, c=3.
                DataTable ids = h.GetParamTable("SELECT HWA02.ID FROM HWA02 LEFT OUTER JOIN HWA02 HWA02_1 ON HWA02.A0218 = HWA02_1.MID WHERE HWA02.A0200=? AND HWA02.A0207=? ORDER BY HWA02_1.A0226,HWA02.A0219", comboBox2.SelectedValue, row[0]);
                for (int i = 0; i < ids.Rows.Count; i++)
                {
                    h.ExecParam("UPDATE HWA02 SET A0226=? WHERE ID=?", i + 1, ids.Rows[i][0]);
                }
            }
            comboBox2_SelectedIndexChanged(sender, e);
            MessageBox.Show("排行完成！");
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
            this.comboBox1 = new ComboBox();
            this.comboBox2 = new ComboBox();
            this.dataGridView1 = new DataGridView();
            this.button1 = new Button();
            this.button2 = new Button();
            ((ISupportInitialize)(this.dataGridView1)).BeginInit();
            this.SuspendLayout();
            // 
            // comboBox1
            // 
            this.comboBox1.DisplayMember = "A0000";
            this.comboBox1.DropDownStyle = ComboBoxStyle.DropDownList;
            this.comboBox1.Location = new Point(12, 12);
            this.comboBox1.Name = "comboBox1";
            this.comboBox1.Size = new Size(180, 20);
            this.comboBox1.TabIndex = 0;
            this.comboBox1.ValueMember = "ID";
            this.comboBox1.SelectedIndexChanged += new EventHandler(this.comboBox1_SelectedIndexChanged);
            // 
            // comboBox2
            // 
            this.comboBox2.DisplayMember = "A0101";
            this.comboBox2.DropDownStyle = ComboBoxStyle.DropDownList;
            this.comboBox2.Location = new Point(202, 12);
            this.comboBox2.Name = "comboBox2";
            this.comboBox2.Size = new Size(185, 20);
            this.comboBox2.TabIndex = 1;
            this.comboBox2.ValueMember = "ID";
            this.comboBox2.SelectedIndexChanged += new EventHandler(this.comboBox2_SelectedIndexChanged);
            // 
            // dataGridView1
            // 
            this.dataGridView1.AllowUserToAddRows = false;
            this.dataGridView1.Location = new Point(12, 42);
            this.dataGridView1.Name = "dataGridView1";
            this.dataGridView1.ReadOnly = true;
            this.dataGridView1.Size = new Size(375, 320);
            this.dataGridView1.TabIndex = 2;
            // 
            // button1
            // 
            this.button1.Location = new Point(220, 375);
            this.button1.Name = "button1";
            this.button1.Size = new Size(75, 23);
            this.button1.TabIndex = 3;
            this.button1.Text = "重新排行";
            this.button1.UseVisualStyleBackColor = true;
            this.button1.Click += new EventHandler(this.button1_Click);
            // 
            // button2
            // 
            this.button2.Location = new Point(312, 375);
            this.button2.Name = "button2";
            this.button2.Size = new Size(75, 23);
            this.button2.TabIndex = 4;
            this.button2.Text = "退\u3000出";
            this.button2.UseVisualStyleBackColor = true;
            this.button2.Click += new EventHandler(this.button2_Click);
            // 
            // Gene4Win
            // 
            this.AutoScaleDimensions = new SizeF(6F, 12F);
            this.AutoScaleMode = AutoScaleMode.Font;
            this.ClientSize = new Size(399, 410);
            this.Controls.Add(this.comboBox1);
            this.Controls.Add(this.comboBox2);
            this.Controls.Add(this.dataGridView1);
            this.Controls.Add(this.button1);
            this.Controls.Add(this.button2);
            this.Name = "Gene4Win";
            this.Text = "家族排行";
            this.Load += new EventHandler(this.Gene4Win_Load);
            ((ISupportInitialize)(this.dataGridView1)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();
        }
    }
}
