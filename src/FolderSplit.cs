/*
 * Moves a chosen member, and every member reachable from it, out of one volume into a newly
 * created volume. Three drop-downs cascade. Picking an HWA00 entry fills the volume list from
 * HWA01, and picking a volume fills the member list from HWA02. The split button collects member
 * MIDs by following A0218 links inside the chosen volume. It then inserts a new HWA01 row under
 * the first drop-down's selection and moves each collected row's A0200 to that new row's ID.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Data;
using System.Drawing;
using System.Windows.Forms;

namespace OBMEVIK
{
    public class FolderSplit : Form
    {
        private ComboBox comboBox1;
        private Label label1;
        private Label label2;
        private Label label3;
        private ComboBox comboBox2;
        private ComboBox comboBox3;
        private TextBox textBox1;
        private Button button1;
        private Button button2;
        private hwClass h = new hwClass();
        private IContainer components = null;

        public FolderSplit()
        {
            InitializeComponent();
        }

        private void FolderSplit_Load(object sender, EventArgs e)
        {
            comboBox1.DataSource = h.Decode(h.GetTable("SELECT ID,A0000 FROM HWA00 ORDER BY ID"), "A0000");
        }

        private void comboBox1_SelectedIndexChanged(object sender, EventArgs e)
        {
            // Convert.ToInt32 turns a null SelectedValue into 0, so an empty list queries for
            // A0100=0 instead of throwing.
            comboBox2.DataSource = h.Decode(h.GetParamTable("SELECT ID,A0101 FROM HWA01 WHERE A0100=? ORDER BY ID", Convert.ToInt32(comboBox1.SelectedValue)), "A0101");
        }

        private void comboBox2_SelectedIndexChanged(object sender, EventArgs e)
        {
            comboBox3.DataSource = h.Decode(h.GetParamTable("SELECT MID,A0201 FROM HWA02 WHERE A0200=? ORDER BY A0207,ID", Convert.ToInt32(comboBox2.SelectedValue)), "A0201");
        }

        private void button1_Click(object sender, EventArgs e)
        {
            if (comboBox3.SelectedValue == null)
            {
                MessageBox.Show("请选择成员！");
                return;
            }
            if (textBox1.Text == "")
            {
                MessageBox.Show("请输入名称！");
                return;
            }
            object volume = comboBox2.SelectedValue;
            List<object> mids = new List<object>();
            mids.Add(comboBox3.SelectedValue);
            // The list grows while it is walked, so each newly found MID is expanded in turn, and
            // the Contains check stops duplicates and cycles. Example: selecting 5, rows with
            // A0218=5 add 7 and 8, and rows with A0218=7 add 9, giving [5,7,8,9].
            for (int i = 0; i < mids.Count; i++)
            {
                foreach (DataRow row in h.GetParamTable("SELECT MID FROM HWA02 WHERE A0200=? AND A0218=?", volume, mids[i]).Rows)
                {
                    if (!mids.Contains(row[0])) mids.Add(row[0]);
                }
            }
            h.ExecParam("INSERT INTO HWA01 (A0100,A0101) VALUES (?,?)", comboBox1.SelectedValue, h.CharacterToCoding(textBox1.Text));
            // Takes the table's largest ID as the new volume's ID, so this depends on the insert
            // just above having produced the highest ID.
            object id = h.GetTable("SELECT max(ID) FROM HWA01").Rows[0][0];
            foreach (object mid in mids)
            {
                h.ExecParam("UPDATE HWA02 SET A0200=? WHERE A0200=? AND MID=?", id, volume, mid);
            }
            // Reloads the volume list so the new volume appears in it.
            comboBox1_SelectedIndexChanged(sender, e);
            MessageBox.Show("拆分完成！");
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
            this.label1 = new Label();
            this.label2 = new Label();
            this.label3 = new Label();
            this.comboBox2 = new ComboBox();
            this.comboBox3 = new ComboBox();
            this.textBox1 = new TextBox();
            this.button1 = new Button();
            this.button2 = new Button();
            this.SuspendLayout();
            // 
            // comboBox1
            // 
            this.comboBox1.DisplayMember = "A0000";
            this.comboBox1.ValueMember = "ID";
            this.comboBox1.DropDownStyle = ComboBoxStyle.DropDownList;
            this.comboBox1.Location = new Point(90, 20);
            this.comboBox1.Name = "comboBox1";
            this.comboBox1.Size = new Size(200, 20);
            this.comboBox1.TabIndex = 0;
            this.comboBox1.SelectedIndexChanged += new EventHandler(this.comboBox1_SelectedIndexChanged);
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.Location = new Point(20, 55);
            this.label1.Name = "label1";
            this.label1.Size = new Size(53, 12);
            this.label1.TabIndex = 1;
            this.label1.Text = "卷  宗：";
            // 
            // label2
            // 
            this.label2.AutoSize = true;
            this.label2.Location = new Point(20, 87);
            this.label2.Name = "label2";
            this.label2.Size = new Size(53, 12);
            this.label2.TabIndex = 3;
            this.label2.Text = "成  员：";
            // 
            // label3
            // 
            this.label3.AutoSize = true;
            this.label3.Location = new Point(20, 119);
            this.label3.Name = "label3";
            this.label3.Size = new Size(53, 12);
            this.label3.TabIndex = 5;
            this.label3.Text = "新卷宗：";
            // 
            // comboBox2
            // 
            this.comboBox2.DisplayMember = "A0101";
            this.comboBox2.ValueMember = "ID";
            this.comboBox2.DropDownStyle = ComboBoxStyle.DropDownList;
            this.comboBox2.Location = new Point(90, 52);
            this.comboBox2.Name = "comboBox2";
            this.comboBox2.Size = new Size(200, 20);
            this.comboBox2.TabIndex = 2;
            this.comboBox2.SelectedIndexChanged += new EventHandler(this.comboBox2_SelectedIndexChanged);
            // 
            // comboBox3
            // 
            this.comboBox3.DisplayMember = "A0201";
            this.comboBox3.ValueMember = "MID";
            this.comboBox3.DropDownStyle = ComboBoxStyle.DropDownList;
            this.comboBox3.Location = new Point(90, 84);
            this.comboBox3.Name = "comboBox3";
            this.comboBox3.Size = new Size(200, 20);
            this.comboBox3.TabIndex = 4;
            // 
            // textBox1
            // 
            this.textBox1.Location = new Point(90, 116);
            this.textBox1.Name = "textBox1";
            this.textBox1.Size = new Size(200, 21);
            this.textBox1.TabIndex = 6;
            // 
            // button1
            // 
            this.button1.Location = new Point(90, 152);
            this.button1.Name = "button1";
            this.button1.Size = new Size(75, 23);
            this.button1.TabIndex = 7;
            this.button1.Text = "拆  分";
            this.button1.UseVisualStyleBackColor = true;
            this.button1.Click += new EventHandler(this.button1_Click);
            // 
            // button2
            // 
            this.button2.Location = new Point(215, 152);
            this.button2.Name = "button2";
            this.button2.Size = new Size(75, 23);
            this.button2.TabIndex = 8;
            this.button2.Text = "退\u3000出";
            this.button2.UseVisualStyleBackColor = true;
            this.button2.Click += new EventHandler(this.button2_Click);
            // 
            // FolderSplit
            // 
            this.AutoScaleDimensions = new SizeF(6F, 12F);
            this.AutoScaleMode = AutoScaleMode.Font;
            this.ClientSize = new Size(320, 195);
            this.Controls.Add(this.comboBox1);
            this.Controls.Add(this.label1);
            this.Controls.Add(this.label2);
            this.Controls.Add(this.label3);
            this.Controls.Add(this.comboBox2);
            this.Controls.Add(this.comboBox3);
            this.Controls.Add(this.textBox1);
            this.Controls.Add(this.button1);
            this.Controls.Add(this.button2);
            this.Name = "FolderSplit";
            this.Text = "拆分卷宗";
            this.Load += new EventHandler(this.FolderSplit_Load);
            this.ResumeLayout(false);
            this.PerformLayout();
        }
    }
}
