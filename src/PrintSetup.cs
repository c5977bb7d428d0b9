/*
 * Edits the print settings of one family record chosen from HWA00. Selecting a record fills ten
 * boxes from S0121–S0130 of the GetSetup row, and saving writes them back to HWS01 for that ID.
 * The boxes form three rows (title, header, body) of font, size and colour, then one page-size box
 * in centimetres.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using System.Data;

namespace OBMEVIK
{
    public class PrintSetup : Form
    {
        private Label label1;
        private ComboBox comboBox1;
        private Label label2;
        private Label label3;
        private Label label4;
        private Label label5;
        private TextBox textBox1;
        private TextBox textBox2;
        private TextBox textBox3;
        private Label label6;
        private TextBox textBox4;
        private TextBox textBox5;
        private TextBox textBox6;
        private Label label7;
        private TextBox textBox7;
        private TextBox textBox8;
        private TextBox textBox9;
        private Label label8;
        private TextBox textBox10;
        private Button button1;
        private Button button2;
        private IContainer components = null;

        public PrintSetup()
        {
            InitializeComponent();
        }

        private void PrintSetup_Load(object sender, EventArgs e)
        {
            hwClass h = new hwClass();
            // Binding raises SelectedIndexChanged for the first row, so its settings load when the
            // form opens.
            comboBox1.DataSource = h.Decode(h.GetTable("SELECT ID, A0000 FROM HWA00"), "A0000");
        }

        private void comboBox1_SelectedIndexChanged(object sender, EventArgs e)
        {
            // SelectedValue is null while the list is empty, so loading is skipped then.
            if (comboBox1.SelectedValue == null) return;
            // Each column is read by name, and ToString turns a DBNull field into an empty box.
            DataRow row = new hwClass().GetSetup(comboBox1.SelectedValue);
            textBox1.Text = row["S0121"].ToString();
            textBox2.Text = row["S0122"].ToString();
            textBox3.Text = row["S0123"].ToString();
            textBox4.Text = row["S0124"].ToString();
            textBox5.Text = row["S0125"].ToString();
            textBox6.Text = row["S0126"].ToString();
            textBox7.Text = row["S0127"].ToString();
            textBox8.Text = row["S0128"].ToString();
            textBox9.Text = row["S0129"].ToString();
            textBox10.Text = row["S0130"].ToString();
        }

        private void button1_Click(object sender, EventArgs e)
        {
            if (comboBox1.SelectedValue == null)
            {
                MessageBox.Show("请选择族谱！");
                return;
            }
            hwClass h = new hwClass();
            // NewSetup runs for the selected ID before the UPDATE, since an UPDATE alone changes
            // nothing when HWS01 has no row with that S0100.
            h.NewSetup(comboBox1.SelectedValue);
            // The eleven values bind to the ? marks by position, with the last one bound to S0100;
            // text is stored as typed, with no check on numbers or colours.
            h.ExecParam("UPDATE HWS01 SET S0121=?,S0122=?,S0123=?,S0124=?,S0125=?,S0126=?,S0127=?,S0128=?,S0129=?,S0130=? WHERE S0100=?",
                textBox1.Text, textBox2.Text, textBox3.Text, textBox4.Text, textBox5.Text, textBox6.Text, textBox7.Text, textBox8.Text, textBox9.Text, textBox10.Text, comboBox1.SelectedValue);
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
            this.label2 = new Label();
            this.label3 = new Label();
            this.label4 = new Label();
            this.label5 = new Label();
            this.textBox1 = new TextBox();
            this.textBox2 = new TextBox();
            this.textBox3 = new TextBox();
            this.label6 = new Label();
            this.textBox4 = new TextBox();
            this.textBox5 = new TextBox();
            this.textBox6 = new TextBox();
            this.label7 = new Label();
            this.textBox7 = new TextBox();
            this.textBox8 = new TextBox();
            this.textBox9 = new TextBox();
            this.label8 = new Label();
            this.textBox10 = new TextBox();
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
            this.comboBox1.Location = new Point(110, 15);
            this.comboBox1.Name = "comboBox1";
            this.comboBox1.Size = new Size(200, 20);
            this.comboBox1.TabIndex = 1;
            this.comboBox1.ValueMember = "ID";
            this.comboBox1.SelectedIndexChanged += new EventHandler(this.comboBox1_SelectedIndexChanged);
            // 
            // label2
            // 
            this.label2.AutoSize = true;
            this.label2.Location = new Point(110, 50);
            this.label2.Name = "label2";
            this.label2.Size = new Size(24, 12);
            this.label2.TabIndex = 2;
            this.label2.Text = "字体";
            // 
            // label3
            // 
            this.label3.AutoSize = true;
            this.label3.Location = new Point(240, 50);
            this.label3.Name = "label3";
            this.label3.Size = new Size(24, 12);
            this.label3.TabIndex = 3;
            this.label3.Text = "字号";
            // 
            // label4
            // 
            this.label4.AutoSize = true;
            this.label4.Location = new Point(330, 50);
            this.label4.Name = "label4";
            this.label4.Size = new Size(24, 12);
            this.label4.TabIndex = 4;
            this.label4.Text = "颜色";
            // 
            // label5
            // 
            this.label5.AutoSize = true;
            this.label5.Location = new Point(24, 75);
            this.label5.Name = "label5";
            this.label5.Size = new Size(36, 12);
            this.label5.TabIndex = 5;
            this.label5.Text = "标题：";
            // 
            // textBox1
            // 
            this.textBox1.Location = new Point(110, 72);
            this.textBox1.Name = "textBox1";
            this.textBox1.Size = new Size(120, 21);
            this.textBox1.TabIndex = 6;
            // 
            // textBox2
            // 
            this.textBox2.Location = new Point(240, 72);
            this.textBox2.Name = "textBox2";
            this.textBox2.Size = new Size(80, 21);
            this.textBox2.TabIndex = 7;
            // 
            // textBox3
            // 
            this.textBox3.Location = new Point(330, 72);
            this.textBox3.Name = "textBox3";
            this.textBox3.Size = new Size(100, 21);
            this.textBox3.TabIndex = 8;
            // 
            // label6
            // 
            this.label6.AutoSize = true;
            this.label6.Location = new Point(24, 105);
            this.label6.Name = "label6";
            this.label6.Size = new Size(36, 12);
            this.label6.TabIndex = 9;
            this.label6.Text = "表头：";
            // 
            // textBox4
            // 
            this.textBox4.Location = new Point(110, 102);
            this.textBox4.Name = "textBox4";
            this.textBox4.Size = new Size(120, 21);
            this.textBox4.TabIndex = 10;
            // 
            // textBox5
            // 
            this.textBox5.Location = new Point(240, 102);
            this.textBox5.Name = "textBox5";
            this.textBox5.Size = new Size(80, 21);
            this.textBox5.TabIndex = 11;
            // 
            // textBox6
            // 
            this.textBox6.Location = new Point(330, 102);
            this.textBox6.Name = "textBox6";
            this.textBox6.Size = new Size(100, 21);
            this.textBox6.TabIndex = 12;
            // 
            // label7
            // 
            this.label7.AutoSize = true;
            this.label7.Location = new Point(24, 135);
            this.label7.Name = "label7";
            this.label7.Size = new Size(36, 12);
            this.label7.TabIndex = 13;
            this.label7.Text = "正文：";
            // 
            // textBox7
            // 
            this.textBox7.Location = new Point(110, 132);
            this.textBox7.Name = "textBox7";
            this.textBox7.Size = new Size(120, 21);
            this.textBox7.TabIndex = 14;
            // 
            // textBox8
            // 
            this.textBox8.Location = new Point(240, 132);
            this.textBox8.Name = "textBox8";
            this.textBox8.Size = new Size(80, 21);
            this.textBox8.TabIndex = 15;
            // 
            // textBox9
            // 
            this.textBox9.Location = new Point(330, 132);
            this.textBox9.Name = "textBox9";
            this.textBox9.Size = new Size(100, 21);
            this.textBox9.TabIndex = 16;
            // 
            // label8
            // 
            this.label8.AutoSize = true;
            this.label8.Location = new Point(24, 168);
            this.label8.Name = "label8";
            this.label8.Size = new Size(84, 12);
            this.label8.TabIndex = 17;
            this.label8.Text = "页面（厘米）：";
            // 
            // textBox10
            // 
            this.textBox10.Location = new Point(110, 165);
            this.textBox10.Name = "textBox10";
            this.textBox10.Size = new Size(120, 21);
            this.textBox10.TabIndex = 18;
            // 
            // button1
            // 
            this.button1.Location = new Point(110, 205);
            this.button1.Name = "button1";
            this.button1.Size = new Size(75, 23);
            this.button1.TabIndex = 19;
            this.button1.Text = "保  存";
            this.button1.UseVisualStyleBackColor = true;
            this.button1.Click += new EventHandler(this.button1_Click);
            // 
            // button2
            // 
            this.button2.Location = new Point(330, 205);
            this.button2.Name = "button2";
            this.button2.Size = new Size(75, 23);
            this.button2.TabIndex = 20;
            this.button2.Text = "退\u3000出";
            this.button2.UseVisualStyleBackColor = true;
            this.button2.Click += new EventHandler(this.button2_Click);
            // 
            // PrintSetup
            // 
            this.AutoScaleDimensions = new SizeF(6F, 12F);
            this.AutoScaleMode = AutoScaleMode.Font;
            this.ClientSize = new Size(460, 245);
            this.Controls.Add(this.label1);
            this.Controls.Add(this.comboBox1);
            this.Controls.Add(this.label2);
            this.Controls.Add(this.label3);
            this.Controls.Add(this.label4);
            this.Controls.Add(this.label5);
            this.Controls.Add(this.textBox1);
            this.Controls.Add(this.textBox2);
            this.Controls.Add(this.textBox3);
            this.Controls.Add(this.label6);
            this.Controls.Add(this.textBox4);
            this.Controls.Add(this.textBox5);
            this.Controls.Add(this.textBox6);
            this.Controls.Add(this.label7);
            this.Controls.Add(this.textBox7);
            this.Controls.Add(this.textBox8);
            this.Controls.Add(this.textBox9);
            this.Controls.Add(this.label8);
            this.Controls.Add(this.textBox10);
            this.Controls.Add(this.button1);
            this.Controls.Add(this.button2);
            this.Name = "PrintSetup";
            this.Text = "打印设置";
            this.Load += new EventHandler(this.PrintSetup_Load);
            this.ResumeLayout(false);
            this.PerformLayout();
        }
    }
}
