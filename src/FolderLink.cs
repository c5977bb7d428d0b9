/*
 * Links a member of one folder to a member of another folder in the same family. It does this by
 * writing the second member's MID into the first member's A0218. The family box fills two folder
 * boxes from copies of one table, and each folder box fills its own member box. The left member
 * box lists only members whose A0218 is 0. It is reloaded after a link, so a member given a
 * nonzero MID drops out of it.
 */
using System;
using System.ComponentModel;
using System.Data;
using System.Drawing;
using System.Windows.Forms;

namespace OBMEVIK
{
    public class FolderLink : Form
    {
        private ComboBox comboBox1;
        private Label label1;
        private Label label2;
        private Label label3;
        private Label label4;
        private ComboBox comboBox2;
        private ComboBox comboBox3;
        private ComboBox comboBox4;
        private ComboBox comboBox5;
        private Button button1;
        private Button button2;
        private hwClass h = new hwClass();
        private IContainer components = null;

        public FolderLink()
        {
            InitializeComponent();
        }

        private void FolderLink_Load(object sender, EventArgs e)
        {
            comboBox1.DataSource = h.Decode(h.GetTable("SELECT ID,A0000 FROM HWA00 ORDER BY ID"), "A0000");
        }

        private void comboBox1_SelectedIndexChanged(object sender, EventArgs e)
        {
            DataTable dt = h.Decode(h.GetParamTable("SELECT ID,A0101 FROM HWA01 WHERE A0100=? ORDER BY ID", Convert.ToInt32(comboBox1.SelectedValue)), "A0101");
            comboBox2.DataSource = dt;
            // The copy gives comboBox4 its own selection, independent of comboBox2.
            comboBox4.DataSource = dt.Copy();
        }

        private void comboBox2_SelectedIndexChanged(object sender, EventArgs e)
        {
            // Only members whose A0218 is still 0 are offered here.
            comboBox3.DataSource = h.Decode(h.GetParamTable("SELECT ID,A0201 FROM HWA02 WHERE A0200=? AND A0218=0 ORDER BY ID", Convert.ToInt32(comboBox2.SelectedValue)), "A0201");
        }

        private void comboBox4_SelectedIndexChanged(object sender, EventArgs e)
        {
            // This box's value is MID rather than ID, and that MID is what the link stores;
            // members are ordered by A0207, then ID.
            comboBox5.DataSource = h.Decode(h.GetParamTable("SELECT MID,A0201 FROM HWA02 WHERE A0200=? ORDER BY A0207,ID", Convert.ToInt32(comboBox4.SelectedValue)), "A0201");
        }

        private void button1_Click(object sender, EventArgs e)
        {
            if (comboBox3.SelectedValue == null || comboBox5.SelectedValue == null)
            {
                MessageBox.Show("请选择成员！");
                return;
            }
            // Both member boxes could otherwise show members of the same folder, so linking within
            // one folder is refused.
            if (comboBox2.SelectedValue.Equals(comboBox4.SelectedValue))
            {
                MessageBox.Show("请选择两个不同的卷宗！");
                return;
            }
            h.ExecParam("UPDATE HWA02 SET A0218=? WHERE ID=?", comboBox5.SelectedValue, comboBox3.SelectedValue);
            comboBox2_SelectedIndexChanged(sender, e);
            MessageBox.Show("关联完成！");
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
            this.label4 = new Label();
            this.comboBox2 = new ComboBox();
            this.comboBox3 = new ComboBox();
            this.comboBox4 = new ComboBox();
            this.comboBox5 = new ComboBox();
            this.button1 = new Button();
            this.button2 = new Button();
            this.SuspendLayout();
            // 
            // comboBox1
            // 
            this.comboBox1.DisplayMember = "A0000";
            this.comboBox1.ValueMember = "ID";
            this.comboBox1.DropDownStyle = ComboBoxStyle.DropDownList;
            this.comboBox1.Location = new Point(80, 20);
            this.comboBox1.Name = "comboBox1";
            this.comboBox1.Size = new Size(150, 20);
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
            this.label2.Text = "始  祖：";
            // 
            // label3
            // 
            this.label3.AutoSize = true;
            this.label3.Location = new Point(250, 55);
            this.label3.Name = "label3";
            this.label3.Size = new Size(65, 12);
            this.label3.TabIndex = 5;
            this.label3.Text = "上级卷宗：";
            // 
            // label4
            // 
            this.label4.AutoSize = true;
            this.label4.Location = new Point(250, 87);
            this.label4.Name = "label4";
            this.label4.Size = new Size(65, 12);
            this.label4.TabIndex = 7;
            this.label4.Text = "上级成员：";
            // 
            // comboBox2
            // 
            this.comboBox2.DisplayMember = "A0101";
            this.comboBox2.ValueMember = "ID";
            this.comboBox2.DropDownStyle = ComboBoxStyle.DropDownList;
            this.comboBox2.Location = new Point(80, 52);
            this.comboBox2.Name = "comboBox2";
            this.comboBox2.Size = new Size(150, 20);
            this.comboBox2.TabIndex = 2;
            this.comboBox2.SelectedIndexChanged += new EventHandler(this.comboBox2_SelectedIndexChanged);
            // 
            // comboBox3
            // 
            this.comboBox3.DisplayMember = "A0201";
            this.comboBox3.ValueMember = "ID";
            this.comboBox3.DropDownStyle = ComboBoxStyle.DropDownList;
            this.comboBox3.Location = new Point(80, 84);
            this.comboBox3.Name = "comboBox3";
            this.comboBox3.Size = new Size(150, 20);
            this.comboBox3.TabIndex = 4;
            // 
            // comboBox4
            // 
            this.comboBox4.DisplayMember = "A0101";
            this.comboBox4.ValueMember = "ID";
            this.comboBox4.DropDownStyle = ComboBoxStyle.DropDownList;
            this.comboBox4.Location = new Point(320, 52);
            this.comboBox4.Name = "comboBox4";
            this.comboBox4.Size = new Size(150, 20);
            this.comboBox4.TabIndex = 6;
            this.comboBox4.SelectedIndexChanged += new EventHandler(this.comboBox4_SelectedIndexChanged);
            // 
            // comboBox5
            // 
            this.comboBox5.DisplayMember = "A0201";
            this.comboBox5.ValueMember = "MID";
            this.comboBox5.DropDownStyle = ComboBoxStyle.DropDownList;
            this.comboBox5.Location = new Point(320, 84);
            this.comboBox5.Name = "comboBox5";
            this.comboBox5.Size = new Size(150, 20);
            this.comboBox5.TabIndex = 8;
            // 
            // button1
            // 
            this.button1.Location = new Point(155, 122);
            this.button1.Name = "button1";
            this.button1.Size = new Size(75, 23);
            this.button1.TabIndex = 9;
            this.button1.Text = "关  联";
            this.button1.UseVisualStyleBackColor = true;
            this.button1.Click += new EventHandler(this.button1_Click);
            // 
            // button2
            // 
            this.button2.Location = new Point(320, 122);
            this.button2.Name = "button2";
            this.button2.Size = new Size(75, 23);
            this.button2.TabIndex = 10;
            this.button2.Text = "退\u3000出";
            this.button2.UseVisualStyleBackColor = true;
            this.button2.Click += new EventHandler(this.button2_Click);
            // 
            // FolderLink
            // 
            this.AutoScaleDimensions = new SizeF(6F, 12F);
            this.AutoScaleMode = AutoScaleMode.Font;
            this.ClientSize = new Size(490, 165);
            this.Controls.Add(this.comboBox1);
            this.Controls.Add(this.label1);
            this.Controls.Add(this.label2);
            this.Controls.Add(this.label3);
            this.Controls.Add(this.label4);
            this.Controls.Add(this.comboBox2);
            this.Controls.Add(this.comboBox3);
            this.Controls.Add(this.comboBox4);
            this.Controls.Add(this.comboBox5);
            this.Controls.Add(this.button1);
            this.Controls.Add(this.button2);
            this.Name = "FolderLink";
            this.Text = "关联卷宗";
            this.Load += new EventHandler(this.FolderLink_Load);
            this.ResumeLayout(false);
            this.PerformLayout();
        }
    }
}
