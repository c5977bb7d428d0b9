/*
 * Merges two folders of the same family. Choosing a family fills both folder boxes from copies of
 * one table. The merge button moves every HWA02 member of the second folder into the first,
 * deletes the now-empty second folder, and reloads both boxes.
 */
using System;
using System.ComponentModel;
using System.Data;
using System.Drawing;
using System.Windows.Forms;

namespace OBMEVIK
{
    public class FolderMerge : Form
    {
        private ComboBox comboBox1;
        private Label label1;
        private Label label2;
        private ComboBox comboBox2;
        private ComboBox comboBox3;
        private Button button1;
        private Button button2;
        private hwClass h = new hwClass();
        private IContainer components = null;

        public FolderMerge()
        {
            InitializeComponent();
        }

        private void FolderMerge_Load(object sender, EventArgs e)
        {
            comboBox1.DataSource = h.Decode(h.GetTable("SELECT ID,A0000 FROM HWA00 ORDER BY ID"), "A0000");
        }

        private void comboBox1_SelectedIndexChanged(object sender, EventArgs e)
        {
            DataTable dt = h.Decode(h.GetParamTable("SELECT ID,A0101 FROM HWA01 WHERE A0100=? ORDER BY ID", Convert.ToInt32(comboBox1.SelectedValue)), "A0101");
            comboBox2.DataSource = dt;
            // Each box is bound to its own copy so their selections stay independent.
            comboBox3.DataSource = dt.Copy();
        }

        private void button1_Click(object sender, EventArgs e)
        {
            if (comboBox2.SelectedValue == null || comboBox3.SelectedValue == null)
            {
                MessageBox.Show("请选择卷宗！");
                return;
            }
            // Merging a folder into itself would move nothing and then delete it while its members
            // still point at it, so equal IDs are refused.
            if (comboBox2.SelectedValue.Equals(comboBox3.SelectedValue))
            {
                MessageBox.Show("请选择两个不同的卷宗！");
                return;
            }
            // Members are moved before the folder row is deleted, so no member is left with an
            // A0200 naming a removed folder.
            h.ExecParam("UPDATE HWA02 SET A0200=? WHERE A0200=?", comboBox2.SelectedValue, comboBox3.SelectedValue);
            h.ExecParam("DELETE FROM HWA01 WHERE ID=?", comboBox3.SelectedValue);
            // Reloading removes the deleted folder from both boxes.
            comboBox1_SelectedIndexChanged(sender, e);
            MessageBox.Show("合并完成！");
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
            this.comboBox2 = new ComboBox();
            this.comboBox3 = new ComboBox();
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
            this.label1.Text = "合并到：";
            // 
            // label2
            // 
            this.label2.AutoSize = true;
            this.label2.Location = new Point(20, 87);
            this.label2.Name = "label2";
            this.label2.Size = new Size(53, 12);
            this.label2.TabIndex = 3;
            this.label2.Text = "被合并：";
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
            // 
            // comboBox3
            // 
            this.comboBox3.DisplayMember = "A0101";
            this.comboBox3.ValueMember = "ID";
            this.comboBox3.DropDownStyle = ComboBoxStyle.DropDownList;
            this.comboBox3.Location = new Point(90, 84);
            this.comboBox3.Name = "comboBox3";
            this.comboBox3.Size = new Size(200, 20);
            this.comboBox3.TabIndex = 4;
            // 
            // button1
            // 
            this.button1.Location = new Point(90, 122);
            this.button1.Name = "button1";
            this.button1.Size = new Size(75, 23);
            this.button1.TabIndex = 5;
            this.button1.Text = "合  并";
            this.button1.UseVisualStyleBackColor = true;
            this.button1.Click += new EventHandler(this.button1_Click);
            // 
            // button2
            // 
            this.button2.Location = new Point(215, 122);
            this.button2.Name = "button2";
            this.button2.Size = new Size(75, 23);
            this.button2.TabIndex = 6;
            this.button2.Text = "退\u3000出";
            this.button2.UseVisualStyleBackColor = true;
            this.button2.Click += new EventHandler(this.button2_Click);
            // 
            // FolderMerge
            // 
            this.AutoScaleDimensions = new SizeF(6F, 12F);
            this.AutoScaleMode = AutoScaleMode.Font;
            this.ClientSize = new Size(320, 165);
            this.Controls.Add(this.comboBox1);
            this.Controls.Add(this.label1);
            this.Controls.Add(this.label2);
            this.Controls.Add(this.comboBox2);
            this.Controls.Add(this.comboBox3);
            this.Controls.Add(this.button1);
            this.Controls.Add(this.button2);
            this.Name = "FolderMerge";
            this.Text = "合并卷宗";
            this.Load += new EventHandler(this.FolderMerge_Load);
            this.ResumeLayout(false);
            this.PerformLayout();
        }
    }
}
