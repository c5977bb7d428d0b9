/*
 * Lets a user reorder the rows linked to one member and store that order in A0219. Three
 * drop-downs cascade from HWA00 to HWA01 to the volume's HWA02 members. Choosing a member lists
 * the rows whose A0218 equals its MID, sorted by A0219. The up and down buttons reorder the list
 * in memory only, and saving writes positions 1 to n back by ID.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using System.Data;

namespace OBMEVIK
{
    public class Gene5Win : Form
    {
        private ComboBox comboBox1;
        private ComboBox comboBox2;
        private ComboBox comboBox3;
        private ListBox listBox1;
        private Button button1;
        private Button button2;
        private Button button3;
        private Button button4;
        private IContainer components = null;
        private hwClass h = new hwClass();

        public Gene5Win()
        {
            InitializeComponent();
        }

        private void Gene5Win_Load(object sender, EventArgs e)
        {
            comboBox1.DataSource = h.Decode(h.GetTable("SELECT ID,A0000 FROM HWA00"), "A0000");
        }

        private void comboBox1_SelectedIndexChanged(object sender, EventArgs e)
        {
            comboBox2.DataSource = h.Decode(h.GetParamTable("SELECT ID,A0101 FROM HWA01 WHERE A0100=?", comboBox1.SelectedValue), "A0101");
        }

        private void comboBox2_SelectedIndexChanged(object sender, EventArgs e)
        {
            comboBox3.DataSource = h.Decode(h.GetParamTable("SELECT MID,A0201 FROM HWA02 WHERE A0200=? ORDER BY A0207,A0219", comboBox2.SelectedValue), "A0201");
        }

        private void comboBox3_SelectedIndexChanged(object sender, EventArgs e)
        {
            listBox1.DataSource = h.Decode(h.GetParamTable("SELECT ID,A0201 FROM HWA02 WHERE A0218=? ORDER BY A0219", comboBox3.SelectedValue), "A0201");
        }

        private void button1_Click(object sender, EventArgs e)
        {
            MoveChild(-1);
        }

        private void button2_Click(object sender, EventArgs e)
        {
            MoveChild(1);
        }

        /// <summary>
        /// Swaps the whole contents of the selected row and its neighbour in the bound table, ID
        /// included, so the row order is what saving stores. Returns without change when nothing is
        /// selected or the move would leave the list. Example: [A,B,C] with C selected and step -1
        /// becomes [A,C,B], and index 1, still C, is selected.
        /// </summary>
        private void MoveChild(int step)
        {
            DataTable dt = (DataTable)listBox1.DataSource;
            int i = listBox1.SelectedIndex;
            if (i < 0 || i + step < 0 || i + step >= dt.Rows.Count) return;
            object[] items = dt.Rows[i].ItemArray;
            dt.Rows[i].ItemArray = dt.Rows[i + step].ItemArray;
            dt.Rows[i + step].ItemArray = items;
            listBox1.SelectedIndex = i + step;
        }

        private void button3_Click(object sender, EventArgs e)
        {
            if (comboBox3.SelectedValue == null)
            {
                MessageBox.Show("请选择成员！");
                return;
            }
            DataTable dt = (DataTable)listBox1.DataSource;
            // Each row's position in the table becomes its A0219, so [A,C,B] saves A=1, C=2, B=3.
            for (int i = 0; i < dt.Rows.Count; i++)
            {
                h.ExecParam("UPDATE HWA02 SET A0219=? WHERE ID=?", i + 1, dt.Rows[i]["ID"]);
            }
            MessageBox.Show("保存完成！");
        }

        private void button4_Click(object sender, EventArgs e)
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
            this.comboBox3 = new ComboBox();
            this.listBox1 = new ListBox();
            this.button1 = new Button();
            this.button2 = new Button();
            this.button3 = new Button();
            this.button4 = new Button();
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
            // comboBox3
            // 
            this.comboBox3.DisplayMember = "A0201";
            this.comboBox3.DropDownStyle = ComboBoxStyle.DropDownList;
            this.comboBox3.Location = new Point(12, 39);
            this.comboBox3.Name = "comboBox3";
            this.comboBox3.Size = new Size(180, 20);
            this.comboBox3.TabIndex = 2;
            this.comboBox3.ValueMember = "MID";
            this.comboBox3.SelectedIndexChanged += new EventHandler(this.comboBox3_SelectedIndexChanged);
            // 
            // listBox1
            // 
            this.listBox1.DisplayMember = "A0201";
            this.listBox1.Location = new Point(12, 66);
            this.listBox1.Name = "listBox1";
            this.listBox1.Size = new Size(280, 184);
            this.listBox1.TabIndex = 3;
            // 
            // button1
            // 
            this.button1.Location = new Point(312, 66);
            this.button1.Name = "button1";
            this.button1.Size = new Size(75, 23);
            this.button1.TabIndex = 4;
            this.button1.Text = "上  移";
            this.button1.UseVisualStyleBackColor = true;
            this.button1.Click += new EventHandler(this.button1_Click);
            // 
            // button2
            // 
            this.button2.Location = new Point(312, 95);
            this.button2.Name = "button2";
            this.button2.Size = new Size(75, 23);
            this.button2.TabIndex = 5;
            this.button2.Text = "下  移";
            this.button2.UseVisualStyleBackColor = true;
            this.button2.Click += new EventHandler(this.button2_Click);
            // 
            // button3
            // 
            this.button3.Location = new Point(312, 198);
            this.button3.Name = "button3";
            this.button3.Size = new Size(75, 23);
            this.button3.TabIndex = 6;
            this.button3.Text = "保  存";
            this.button3.UseVisualStyleBackColor = true;
            this.button3.Click += new EventHandler(this.button3_Click);
            // 
            // button4
            // 
            this.button4.Location = new Point(312, 227);
            this.button4.Name = "button4";
            this.button4.Size = new Size(75, 23);
            this.button4.TabIndex = 7;
            this.button4.Text = "退\u3000出";
            this.button4.UseVisualStyleBackColor = true;
            this.button4.Click += new EventHandler(this.button4_Click);
            // 
            // Gene5Win
            // 
            this.AutoScaleDimensions = new SizeF(6F, 12F);
            this.AutoScaleMode = AutoScaleMode.Font;
            this.ClientSize = new Size(399, 262);
            this.Controls.Add(this.comboBox1);
            this.Controls.Add(this.comboBox2);
            this.Controls.Add(this.comboBox3);
            this.Controls.Add(this.listBox1);
            this.Controls.Add(this.button1);
            this.Controls.Add(this.button2);
            this.Controls.Add(this.button3);
            this.Controls.Add(this.button4);
            this.Name = "Gene5Win";
            this.Text = "兄弟排位";
            this.Load += new EventHandler(this.Gene5Win_Load);
            this.ResumeLayout(false);
            this.PerformLayout();
        }
    }
}
