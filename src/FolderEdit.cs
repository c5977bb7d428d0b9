/*
 * Adds, renames and deletes the HWA01 folders of one family. The family drop-down drives the
 * folder list. Each button acts on the selected family or folder, then calls the selection handler
 * directly to reload the list. Names typed in the text box pass through CharacterToCoding before
 * storage, and the lists show them through Decode.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;

namespace OBMEVIK
{
    public class FolderEdit : Form
    {
        private ComboBox comboBox1;
        private ListBox listBox1;
        private TextBox textBox1;
        private Button button1;
        private Button button2;
        private Button button3;
        private Button button4;
        private hwClass h = new hwClass();
        private IContainer components = null;

        public FolderEdit()
        {
            InitializeComponent();
        }

        private void FolderEdit_Load(object sender, EventArgs e)
        {
            comboBox1.DataSource = h.Decode(h.GetTable("SELECT ID,A0000 FROM HWA00 ORDER BY ID"), "A0000");
        }

        private void comboBox1_SelectedIndexChanged(object sender, EventArgs e)
        {
            // listBox1 takes ID as its value, so its SelectedValue is the folder ID used by the
            // rename and delete buttons.
            listBox1.DataSource = h.Decode(h.GetParamTable("SELECT ID,A0101 FROM HWA01 WHERE A0100=? ORDER BY ID", Convert.ToInt32(comboBox1.SelectedValue)), "A0101");
        }

        private void button1_Click(object sender, EventArgs e)
        {
            if (comboBox1.SelectedValue == null)
            {
                MessageBox.Show("请选择族谱！");
                return;
            }
            if (textBox1.Text == "")
            {
                MessageBox.Show("请输入名称！");
                return;
            }
            // The new folder is attached to the selected family's ID; no ID is supplied for the
            // folder itself.
            h.ExecParam("INSERT INTO HWA01 (A0100,A0101) VALUES (?,?)", comboBox1.SelectedValue, h.CharacterToCoding(textBox1.Text));
            // Calling the handler directly rebuilds the folder list so the new folder appears.
            comboBox1_SelectedIndexChanged(sender, e);
            MessageBox.Show("添加完成！");
        }

        private void button2_Click(object sender, EventArgs e)
        {
            if (listBox1.SelectedValue == null)
            {
                MessageBox.Show("请选择卷宗！");
                return;
            }
            if (textBox1.Text == "")
            {
                MessageBox.Show("请输入名称！");
                return;
            }
            // Only the name changes; the folder stays in its family and keeps its members.
            h.ExecParam("UPDATE HWA01 SET A0101=? WHERE ID=?", h.CharacterToCoding(textBox1.Text), listBox1.SelectedValue);
            comboBox1_SelectedIndexChanged(sender, e);
            MessageBox.Show("修改完成！");
        }

        private void button3_Click(object sender, EventArgs e)
        {
            if (listBox1.SelectedValue == null)
            {
                MessageBox.Show("请选择卷宗！");
                return;
            }
            // Deleting a folder also deletes its members, so the user confirms first; Cancel
            // leaves both tables untouched.
            DialogResult result = MessageBox.Show("删除卷宗将同时删除它的成员，确定要删除吗？",
                                            "删除确认",
                                            MessageBoxButtons.OKCancel,
                                            MessageBoxIcon.Question);
            if (result == DialogResult.OK)
            {
                // Members are removed before the folder, so no HWA02 row is left referring to a
                // deleted folder ID.
                h.ExecParam("DELETE FROM HWA02 WHERE A0200=?", listBox1.SelectedValue);
                h.ExecParam("DELETE FROM HWA01 WHERE ID=?", listBox1.SelectedValue);
                comboBox1_SelectedIndexChanged(sender, e);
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
            this.comboBox1 = new ComboBox();
            this.listBox1 = new ListBox();
            this.textBox1 = new TextBox();
            this.button1 = new Button();
            this.button2 = new Button();
            this.button3 = new Button();
            this.button4 = new Button();
            this.SuspendLayout();
            // 
            // comboBox1
            // 
            this.comboBox1.DisplayMember = "A0000";
            this.comboBox1.ValueMember = "ID";
            this.comboBox1.DropDownStyle = ComboBoxStyle.DropDownList;
            this.comboBox1.Location = new Point(12, 12);
            this.comboBox1.Name = "comboBox1";
            this.comboBox1.Size = new Size(200, 20);
            this.comboBox1.TabIndex = 0;
            this.comboBox1.SelectedIndexChanged += new EventHandler(this.comboBox1_SelectedIndexChanged);
            // 
            // listBox1
            // 
            this.listBox1.DisplayMember = "A0101";
            this.listBox1.ValueMember = "ID";
            this.listBox1.Location = new Point(12, 42);
            this.listBox1.Name = "listBox1";
            this.listBox1.Size = new Size(200, 160);
            this.listBox1.TabIndex = 1;
            // 
            // textBox1
            // 
            this.textBox1.Location = new Point(230, 42);
            this.textBox1.Name = "textBox1";
            this.textBox1.Size = new Size(160, 21);
            this.textBox1.TabIndex = 2;
            // 
            // button1
            // 
            this.button1.Location = new Point(230, 75);
            this.button1.Name = "button1";
            this.button1.Size = new Size(75, 23);
            this.button1.TabIndex = 3;
            this.button1.Text = "添  加";
            this.button1.UseVisualStyleBackColor = true;
            this.button1.Click += new EventHandler(this.button1_Click);
            // 
            // button2
            // 
            this.button2.Location = new Point(315, 75);
            this.button2.Name = "button2";
            this.button2.Size = new Size(75, 23);
            this.button2.TabIndex = 4;
            this.button2.Text = "修  改";
            this.button2.UseVisualStyleBackColor = true;
            this.button2.Click += new EventHandler(this.button2_Click);
            // 
            // button3
            // 
            this.button3.Location = new Point(230, 110);
            this.button3.Name = "button3";
            this.button3.Size = new Size(75, 23);
            this.button3.TabIndex = 5;
            this.button3.Text = "删  除";
            this.button3.UseVisualStyleBackColor = true;
            this.button3.Click += new EventHandler(this.button3_Click);
            // 
            // button4
            // 
            this.button4.Location = new Point(315, 110);
            this.button4.Name = "button4";
            this.button4.Size = new Size(75, 23);
            this.button4.TabIndex = 6;
            this.button4.Text = "退\u3000出";
            this.button4.UseVisualStyleBackColor = true;
            this.button4.Click += new EventHandler(this.button4_Click);
            // 
            // FolderEdit
            // 
            this.AutoScaleDimensions = new SizeF(6F, 12F);
            this.AutoScaleMode = AutoScaleMode.Font;
            this.ClientSize = new Size(410, 215);
            this.Controls.Add(this.comboBox1);
            this.Controls.Add(this.listBox1);
            this.Controls.Add(this.textBox1);
            this.Controls.Add(this.button1);
            this.Controls.Add(this.button2);
            this.Controls.Add(this.button3);
            this.Controls.Add(this.button4);
            this.Name = "FolderEdit";
            this.Text = "编辑卷宗";
            this.Load += new EventHandler(this.FolderEdit_Load);
            this.ResumeLayout(false);
            this.PerformLayout();
        }
    }
}
