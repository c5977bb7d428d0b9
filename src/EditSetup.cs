/*
 * Edits the first two flag characters of a chosen HWA00 record's S0134 setting through two check
 * boxes. Selecting a record reads its setup through GetSetup and shows the flags. Saving calls
 * NewSetup, then rewrites S0134 in HWS01 and keeps every character after the second.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;

namespace OBMEVIK
{
    public class EditSetup : Form
    {
        private Label label1;
        private ComboBox comboBox1;
        private CheckBox checkBox1;
        private CheckBox checkBox2;
        private Button button1;
        private Button button2;
        private IContainer components = null;

        public EditSetup()
        {
            InitializeComponent();
        }

        private void EditSetup_Load(object sender, EventArgs e)
        {
            hwClass h = new hwClass();
            comboBox1.DataSource = h.Decode(h.GetTable("SELECT ID, A0000 FROM HWA00"), "A0000");
        }

        private void comboBox1_SelectedIndexChanged(object sender, EventArgs e)
        {
            if (comboBox1.SelectedValue == null) return;
            // Padding to three characters with '0' lets a short or empty value be read; for
            // example, "1" becomes "100", so box one is checked and box two is not.
            string s = new hwClass().GetSetup(comboBox1.SelectedValue)["S0134"].ToString().PadRight(3, '0');
            checkBox1.Checked = s.Substring(0, 1) == "1";
            checkBox2.Checked = s.Substring(1, 1) == "1";
        }

        private void button1_Click(object sender, EventArgs e)
        {
            if (comboBox1.SelectedValue == null)
            {
                MessageBox.Show("请选择族谱！");
                return;
            }
            hwClass h = new hwClass();
            h.NewSetup(comboBox1.SelectedValue);
            string s = h.GetSetup(comboBox1.SelectedValue)["S0134"].ToString().PadRight(3, '0');
            // Only the first two characters change; for example, a stored "0110" with both boxes
            // checked becomes "11" plus "10", which is "1110".
            h.ExecParam("UPDATE HWS01 SET S0134=? WHERE S0100=?", (checkBox1.Checked ? "1" : "0") + (checkBox2.Checked ? "1" : "0") + s.Substring(2), comboBox1.SelectedValue);
            MessageBox.Show("保存完成！");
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
            this.checkBox1 = new CheckBox();
            this.checkBox2 = new CheckBox();
            this.button1 = new Button();
            this.button2 = new Button();
            this.SuspendLayout();
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.Location = new Point(24, 18);
            this.label1.Name = "label1";
            this.label1.Size = new Size(36, 12);
            this.label1.TabIndex = 0;
            this.label1.Text = "族谱：";
            // 
            // comboBox1
            // 
            this.comboBox1.DisplayMember = "A0000";
            this.comboBox1.DropDownStyle = ComboBoxStyle.DropDownList;
            this.comboBox1.Location = new Point(71, 15);
            this.comboBox1.Name = "comboBox1";
            this.comboBox1.Size = new Size(200, 20);
            this.comboBox1.TabIndex = 1;
            this.comboBox1.ValueMember = "ID";
            this.comboBox1.SelectedIndexChanged += new EventHandler(this.comboBox1_SelectedIndexChanged);
            // 
            // checkBox1
            // 
            this.checkBox1.AutoSize = true;
            this.checkBox1.Location = new Point(26, 52);
            this.checkBox1.Name = "checkBox1";
            this.checkBox1.Size = new Size(126, 16);
            this.checkBox1.TabIndex = 2;
            this.checkBox1.Text = "按世代排行列出成员";
            this.checkBox1.UseVisualStyleBackColor = true;
            // 
            // checkBox2
            // 
            this.checkBox2.AutoSize = true;
            this.checkBox2.Location = new Point(26, 80);
            this.checkBox2.Name = "checkBox2";
            this.checkBox2.Size = new Size(102, 16);
            this.checkBox2.TabIndex = 3;
            this.checkBox2.Text = "兄弟按性别排序";
            this.checkBox2.UseVisualStyleBackColor = true;
            // 
            // button1
            // 
            this.button1.Location = new Point(71, 112);
            this.button1.Name = "button1";
            this.button1.Size = new Size(75, 23);
            this.button1.TabIndex = 4;
            this.button1.Text = "保  存";
            this.button1.UseVisualStyleBackColor = true;
            this.button1.Click += new EventHandler(this.button1_Click);
            // 
            // button2
            // 
            this.button2.Location = new Point(196, 112);
            this.button2.Name = "button2";
            this.button2.Size = new Size(75, 23);
            this.button2.TabIndex = 5;
            this.button2.Text = "退\u3000出";
            this.button2.UseVisualStyleBackColor = true;
            this.button2.Click += new EventHandler(this.button2_Click);
            // 
            // EditSetup
            // 
            this.AutoScaleDimensions = new SizeF(6F, 12F);
            this.AutoScaleMode = AutoScaleMode.Font;
            this.ClientSize = new Size(300, 150);
            this.Controls.Add(this.label1);
            this.Controls.Add(this.comboBox1);
            this.Controls.Add(this.checkBox1);
            this.Controls.Add(this.checkBox2);
            this.Controls.Add(this.button1);
            this.Controls.Add(this.button2);
            this.Name = "EditSetup";
            this.Text = "编辑设置";
            this.Load += new EventHandler(this.EditSetup_Load);
            this.ResumeLayout(false);
            this.PerformLayout();
        }
    }
}
