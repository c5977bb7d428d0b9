/*
 * Merges one family record in HWA00 into another. On load, both drop-downs are filled from the
 * same decoded family list. The merge button moves every HWA01 folder of the source family to the
 * target and restamps those folders' HWA02 members with the target's coded name. It then deletes
 * the source family and reloads the lists.
 */
using System;
using System.ComponentModel;
using System.Data;
using System.Drawing;
using System.Windows.Forms;

namespace OBMEVIK
{
    public class FamilyMerge : Form
    {
        private Label label1;
        private Label label2;
        private ComboBox comboBox1;
        private ComboBox comboBox2;
        private Button button1;
        private Button button2;
        private hwClass h = new hwClass();
        private IContainer components = null;

        public FamilyMerge()
        {
            InitializeComponent();
        }

        private void FamilyMerge_Load(object sender, EventArgs e)
        {
            DataTable dt = h.Decode(h.GetTable("SELECT ID,A0000 FROM HWA00 ORDER BY ID"), "A0000");
            comboBox1.DataSource = dt;
            // The second box is bound to a copy so the two lists keep separate selections. Bound
            // to one table, they would share a currency manager and move together.
            comboBox2.DataSource = dt.Copy();
        }

        private void button1_Click(object sender, EventArgs e)
        {
            if (comboBox1.SelectedValue == null || comboBox2.SelectedValue == null)
            {
                MessageBox.Show("请选择族谱！");
                return;
            }
            // Merging a family into itself would move its folders onto itself and then delete it,
            // so equal IDs are refused.
            if (comboBox1.SelectedValue.Equals(comboBox2.SelectedValue))
            {
                MessageBox.Show("请选择两个不同的族谱！");
                return;
            }
            // Folders are moved before the family row is deleted, so no folder is left pointing at
            // the removed ID.
            h.ExecParam("UPDATE HWA01 SET A0100=? WHERE A0100=?", comboBox1.SelectedValue, comboBox2.SelectedValue);
            // comboBox1.Text holds the decoded display name, so it is passed through
            // CharacterToCoding again before being stored. It goes into A0230 of every member of
            // the target's folders, including the folders just moved.
            h.ExecParam("UPDATE HWA02 SET A0230=? WHERE A0200 IN (SELECT ID FROM HWA01 WHERE A0100=?)", h.CharacterToCoding(comboBox1.Text), comboBox1.SelectedValue);
            h.ExecParam("DELETE FROM HWA00 WHERE ID=?", comboBox2.SelectedValue);
            // Reloading drops the deleted family from both lists.
            FamilyMerge_Load(sender, e);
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
            this.label1 = new Label();
            this.label2 = new Label();
            this.comboBox1 = new ComboBox();
            this.comboBox2 = new ComboBox();
            this.button1 = new Button();
            this.button2 = new Button();
            this.SuspendLayout();
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.Location = new Point(20, 23);
            this.label1.Name = "label1";
            this.label1.Size = new Size(53, 12);
            this.label1.TabIndex = 0;
            this.label1.Text = "合并到：";
            // 
            // label2
            // 
            this.label2.AutoSize = true;
            this.label2.Location = new Point(20, 55);
            this.label2.Name = "label2";
            this.label2.Size = new Size(53, 12);
            this.label2.TabIndex = 2;
            this.label2.Text = "被合并：";
            // 
            // comboBox1
            // 
            this.comboBox1.DisplayMember = "A0000";
            this.comboBox1.ValueMember = "ID";
            this.comboBox1.DropDownStyle = ComboBoxStyle.DropDownList;
            this.comboBox1.Location = new Point(90, 20);
            this.comboBox1.Name = "comboBox1";
            this.comboBox1.Size = new Size(200, 20);
            this.comboBox1.TabIndex = 1;
            // 
            // comboBox2
            // 
            this.comboBox2.DisplayMember = "A0000";
            this.comboBox2.ValueMember = "ID";
            this.comboBox2.DropDownStyle = ComboBoxStyle.DropDownList;
            this.comboBox2.Location = new Point(90, 52);
            this.comboBox2.Name = "comboBox2";
            this.comboBox2.Size = new Size(200, 20);
            this.comboBox2.TabIndex = 3;
            // 
            // button1
            // 
            this.button1.Location = new Point(90, 90);
            this.button1.Name = "button1";
            this.button1.Size = new Size(75, 23);
            this.button1.TabIndex = 4;
            this.button1.Text = "合  并";
            this.button1.UseVisualStyleBackColor = true;
            this.button1.Click += new EventHandler(this.button1_Click);
            // 
            // button2
            // 
            this.button2.Location = new Point(215, 90);
            this.button2.Name = "button2";
            this.button2.Size = new Size(75, 23);
            this.button2.TabIndex = 5;
            this.button2.Text = "退\u3000出";
            this.button2.UseVisualStyleBackColor = true;
            this.button2.Click += new EventHandler(this.button2_Click);
            // 
            // FamilyMerge
            // 
            this.AutoScaleDimensions = new SizeF(6F, 12F);
            this.AutoScaleMode = AutoScaleMode.Font;
            this.ClientSize = new Size(320, 130);
            this.Controls.Add(this.label1);
            this.Controls.Add(this.label2);
            this.Controls.Add(this.comboBox1);
            this.Controls.Add(this.comboBox2);
            this.Controls.Add(this.button1);
            this.Controls.Add(this.button2);
            this.Name = "FamilyMerge";
            this.Text = "合并族谱";
            this.Load += new EventHandler(this.FamilyMerge_Load);
            this.ResumeLayout(false);
            this.PerformLayout();
        }
    }
}
