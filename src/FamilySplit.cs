/*
 * Splits chosen folders out of a family into a new family. Picking a family loads its HWA01
 * folders into the checked list. The split button inserts a new HWA00 row with the coded name and
 * reads back its ID. It then reassigns each checked folder to that ID, restamps the members of
 * those folders with the new name code, and reloads the family list.
 */
using System;
using System.ComponentModel;
using System.Data;
using System.Drawing;
using System.Windows.Forms;

namespace OBMEVIK
{
    public class FamilySplit : Form
    {
        private ComboBox comboBox1;
        private CheckedListBox checkedListBox1;
        private Label label1;
        private TextBox textBox1;
        private Button button1;
        private Button button2;
        private hwClass h = new hwClass();
        private IContainer components = null;

        public FamilySplit()
        {
            InitializeComponent();
        }

        private void FamilySplit_Load(object sender, EventArgs e)
        {
            comboBox1.DataSource = h.Decode(h.GetTable("SELECT ID,A0000 FROM HWA00 ORDER BY ID"), "A0000");
        }

        private void comboBox1_SelectedIndexChanged(object sender, EventArgs e)
        {
            // Runs on every selection change, including the one raised when the family list is
            // first bound, so the folder list always follows the chosen family.
            checkedListBox1.DataSource = h.Decode(h.GetParamTable("SELECT ID,A0101 FROM HWA01 WHERE A0100=? ORDER BY ID", Convert.ToInt32(comboBox1.SelectedValue)), "A0101");
        }

        private void button1_Click(object sender, EventArgs e)
        {
            if (checkedListBox1.CheckedItems.Count == 0)
            {
                MessageBox.Show("请选择卷宗！");
                return;
            }
            if (textBox1.Text == "")
            {
                MessageBox.Show("请输入名称！");
                return;
            }
            string code = h.CharacterToCoding(textBox1.Text);
            h.ExecParam("INSERT INTO HWA00 (A0000) VALUES (?)", code);
            // The new family's ID is taken as the highest ID in HWA00, so this relies on the row
            // just inserted having the largest ID.
            object id = h.GetTable("SELECT max(ID) FROM HWA00").Rows[0][0];
            // The checked list has no ValueMember, so each checked item is a DataRowView and its
            // ID is read from the row.
            foreach (DataRowView row in checkedListBox1.CheckedItems)
            {
                h.ExecParam("UPDATE HWA01 SET A0100=? WHERE ID=?", id, row["ID"]);
            }
            // Only folders now under the new ID are touched, which are exactly the ones checked
            // above. Their members get the same code that was just stored as the family name.
            h.ExecParam("UPDATE HWA02 SET A0230=? WHERE A0200 IN (SELECT ID FROM HWA01 WHERE A0100=?)", code, id);
            FamilySplit_Load(sender, e);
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
            this.checkedListBox1 = new CheckedListBox();
            this.label1 = new Label();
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
            this.comboBox1.Location = new Point(12, 12);
            this.comboBox1.Name = "comboBox1";
            this.comboBox1.Size = new Size(200, 20);
            this.comboBox1.TabIndex = 0;
            this.comboBox1.SelectedIndexChanged += new EventHandler(this.comboBox1_SelectedIndexChanged);
            // 
            // checkedListBox1
            // 
            this.checkedListBox1.CheckOnClick = true;
            this.checkedListBox1.DisplayMember = "A0101";
            this.checkedListBox1.Location = new Point(12, 42);
            this.checkedListBox1.Name = "checkedListBox1";
            this.checkedListBox1.Size = new Size(200, 164);
            this.checkedListBox1.TabIndex = 1;
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.Location = new Point(230, 15);
            this.label1.Name = "label1";
            this.label1.Size = new Size(77, 12);
            this.label1.TabIndex = 2;
            this.label1.Text = "新族谱名称：";
            // 
            // textBox1
            // 
            this.textBox1.Location = new Point(230, 42);
            this.textBox1.Name = "textBox1";
            this.textBox1.Size = new Size(160, 21);
            this.textBox1.TabIndex = 3;
            // 
            // button1
            // 
            this.button1.Location = new Point(230, 75);
            this.button1.Name = "button1";
            this.button1.Size = new Size(75, 23);
            this.button1.TabIndex = 4;
            this.button1.Text = "拆  分";
            this.button1.UseVisualStyleBackColor = true;
            this.button1.Click += new EventHandler(this.button1_Click);
            // 
            // button2
            // 
            this.button2.Location = new Point(315, 75);
            this.button2.Name = "button2";
            this.button2.Size = new Size(75, 23);
            this.button2.TabIndex = 5;
            this.button2.Text = "退\u3000出";
            this.button2.UseVisualStyleBackColor = true;
            this.button2.Click += new EventHandler(this.button2_Click);
            // 
            // FamilySplit
            // 
            this.AutoScaleDimensions = new SizeF(6F, 12F);
            this.AutoScaleMode = AutoScaleMode.Font;
            this.ClientSize = new Size(410, 220);
            this.Controls.Add(this.comboBox1);
            this.Controls.Add(this.checkedListBox1);
            this.Controls.Add(this.label1);
            this.Controls.Add(this.textBox1);
            this.Controls.Add(this.button1);
            this.Controls.Add(this.button2);
            this.Name = "FamilySplit";
            this.Text = "拆分族谱";
            this.Load += new EventHandler(this.FamilySplit_Load);
            this.ResumeLayout(false);
            this.PerformLayout();
        }
    }
}
