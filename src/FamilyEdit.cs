/*
 * Adds, renames and deletes HWA00 records, listed by decoded name. Typed names are encoded with
 * CharacterToCoding before storage, and every change reloads the list through the load handler.
 * Renaming also copies the new code into A0230 of the record's members. Deleting removes the
 * members, then the volumes, then the record.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;

namespace OBMEVIK
{
    public class FamilyEdit : Form
    {
        private ListBox listBox1;
        private TextBox textBox1;
        private Button button1;
        private Button button2;
        private Button button3;
        private Button button4;
        private hwClass h = new hwClass();
        private IContainer components = null;

        public FamilyEdit()
        {
            InitializeComponent();
        }

        private void FamilyEdit_Load(object sender, EventArgs e)
        {
            // Re-binding to a newly decoded table is how every handler refreshes the list after a
            // change.
            listBox1.DataSource = h.Decode(h.GetTable("SELECT ID,A0000 FROM HWA00 ORDER BY ID"), "A0000");
        }

        private void button1_Click(object sender, EventArgs e)
        {
            if (textBox1.Text == "")
            {
                MessageBox.Show("请输入名称！");
                return;
            }
            // Only the name is inserted, so the new record starts with no volumes or members.
            h.ExecParam("INSERT INTO HWA00 (A0000) VALUES (?)", h.CharacterToCoding(textBox1.Text));
            FamilyEdit_Load(sender, e);
            MessageBox.Show("添加完成！");
        }

        private void button2_Click(object sender, EventArgs e)
        {
            if (listBox1.SelectedValue == null)
            {
                MessageBox.Show("请选择族谱！");
                return;
            }
            if (textBox1.Text == "")
            {
                MessageBox.Show("请输入名称！");
                return;
            }
            string code = h.CharacterToCoding(textBox1.Text);
            h.ExecParam("UPDATE HWA00 SET A0000=? WHERE ID=?", code, listBox1.SelectedValue);
            // Members keep the same code in A0230 as the record's A0000, so both are updated
            // together; members are reached through the HWA01 rows whose A0100 is the selected ID.
            h.ExecParam("UPDATE HWA02 SET A0230=? WHERE A0200 IN (SELECT ID FROM HWA01 WHERE A0100=?)", code, listBox1.SelectedValue);
            FamilyEdit_Load(sender, e);
            MessageBox.Show("修改完成！");
        }

        private void button3_Click(object sender, EventArgs e)
        {
            if (listBox1.SelectedValue == null)
            {
                MessageBox.Show("请选择族谱！");
                return;
            }
            DialogResult result = MessageBox.Show("删除族谱将同时删除它的卷宗和成员，确定要删除吗？",
                                            "删除确认",
                                            MessageBoxButtons.OKCancel,
                                            MessageBoxIcon.Question);
            if (result == DialogResult.OK)
            {
                // The ID is read once, so all three deletes use the same value.
                object id = listBox1.SelectedValue;
                // The order matters: members are found through their volumes, so they must be
                // deleted before the HWA01 rows, and the record itself is deleted last.
                h.ExecParam("DELETE FROM HWA02 WHERE A0200 IN (SELECT ID FROM HWA01 WHERE A0100=?)", id);
                h.ExecParam("DELETE FROM HWA01 WHERE A0100=?", id);
                h.ExecParam("DELETE FROM HWA00 WHERE ID=?", id);
                FamilyEdit_Load(sender, e);
                MessageBox.Show("删除完成！");
            }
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
            this.listBox1 = new ListBox();
            this.textBox1 = new TextBox();
            this.button1 = new Button();
            this.button2 = new Button();
            this.button3 = new Button();
            this.button4 = new Button();
            this.SuspendLayout();
            // 
            // listBox1
            // 
            this.listBox1.DisplayMember = "A0000";
            this.listBox1.ValueMember = "ID";
            this.listBox1.Location = new Point(12, 12);
            this.listBox1.Name = "listBox1";
            this.listBox1.Size = new Size(200, 160);
            this.listBox1.TabIndex = 0;
            // 
            // textBox1
            // 
            this.textBox1.Location = new Point(230, 12);
            this.textBox1.Name = "textBox1";
            this.textBox1.Size = new Size(160, 21);
            this.textBox1.TabIndex = 1;
            // 
            // button1
            // 
            this.button1.Location = new Point(230, 45);
            this.button1.Name = "button1";
            this.button1.Size = new Size(75, 23);
            this.button1.TabIndex = 2;
            this.button1.Text = "添  加";
            this.button1.UseVisualStyleBackColor = true;
            this.button1.Click += new EventHandler(this.button1_Click);
            // 
            // button2
            // 
            this.button2.Location = new Point(315, 45);
            this.button2.Name = "button2";
            this.button2.Size = new Size(75, 23);
            this.button2.TabIndex = 3;
            this.button2.Text = "修  改";
            this.button2.UseVisualStyleBackColor = true;
            this.button2.Click += new EventHandler(this.button2_Click);
            // 
            // button3
            // 
            this.button3.Location = new Point(230, 80);
            this.button3.Name = "button3";
            this.button3.Size = new Size(75, 23);
            this.button3.TabIndex = 4;
            this.button3.Text = "删  除";
            this.button3.UseVisualStyleBackColor = true;
            this.button3.Click += new EventHandler(this.button3_Click);
            // 
            // button4
            // 
            this.button4.Location = new Point(315, 80);
            this.button4.Name = "button4";
            this.button4.Size = new Size(75, 23);
            this.button4.TabIndex = 5;
            this.button4.Text = "退\u3000出";
            this.button4.UseVisualStyleBackColor = true;
            this.button4.Click += new EventHandler(this.button4_Click);
            // 
            // FamilyEdit
            // 
            this.AutoScaleDimensions = new SizeF(6F, 12F);
            this.AutoScaleMode = AutoScaleMode.Font;
            this.ClientSize = new Size(410, 185);
            this.Controls.Add(this.listBox1);
            this.Controls.Add(this.textBox1);
            this.Controls.Add(this.button1);
            this.Controls.Add(this.button2);
            this.Controls.Add(this.button3);
            this.Controls.Add(this.button4);
            this.Name = "FamilyEdit";
            this.Text = "编辑族谱";
            this.Load += new EventHandler(this.FamilyEdit_Load);
            this.ResumeLayout(false);
            this.PerformLayout();
        }
    }
}
