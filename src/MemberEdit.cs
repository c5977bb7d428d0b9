/*
 * Edits the member rows (HWA02) of one volume. comboBox1 picks a record from HWA00, comboBox2
 * picks one of its volumes from HWA01, and the grid lists that volume's members with their
 * parent's name. Selecting a grid row loads its fields into the editors and sets id. Add and
 * Modify both go through SaveMember, and Delete removes the row, and each of them reloads the
 * volume afterwards. The id field ties the grid selection to these buttons, with 0 meaning no
 * member.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using System.Data;

namespace OBMEVIK
{
    public class MemberEdit : Form
    {
        private ComboBox comboBox1;
        private ComboBox comboBox2;
        private DataGridView dataGridView1;
        private Label label1;
        private TextBox textBox1;
        private CheckBox checkBox1;
        private Label label2;
        private TextBox textBox2;
        private TextBox textBox3;
        private Label label3;
        private TextBox textBox4;
        private TextBox textBox5;
        private Label label4;
        private TextBox textBox6;
        private TextBox textBox7;
        private Label label5;
        private TextBox textBox8;
        private TextBox textBox9;
        private Label label6;
        private TextBox textBox10;
        private ComboBox comboBox4;
        private Label label7;
        private TextBox textBox11;
        private ComboBox comboBox5;
        private Label label8;
        private ComboBox comboBox3;
        private Label label9;
        private TextBox textBox12;
        private Label label10;
        private TextBox textBox13;
        private TextBox textBox14;
        private Label label11;
        private TextBox textBox15;
        private Button button1;
        private Button button2;
        private Button button3;
        private Button button4;
        private IContainer components = null;
        /// <summary>
        /// One instance is shared by every query on this form.
        /// </summary>
        private hwClass h = new hwClass();
        /// <summary>
        /// The HWA02 ID shown in the editors. It is 0 when no member is selected and is reset on
        /// every comboBox2 change.
        /// </summary>
        private int id = 0;

        public MemberEdit()
        {
            InitializeComponent();
        }

        private void MemberEdit_Load(object sender, EventArgs e)
        {
            DataTable hours = h.GetTable("SELECT C0100,C0101 FROM CODE01 WHERE C0102='3' ORDER BY C0104");
            comboBox4.DataSource = hours;
            // comboBox5 gets a copy because two combo boxes bound to the same table share one
            // position, so picking in one would move the other.
            comboBox5.DataSource = hours.Copy();
            // Bound last because setting it cascades through comboBox2 into the grid, whose
            // selection sets comboBox4 and comboBox5, so those two need their lists first.
            comboBox1.DataSource = h.Decode(h.GetTable("SELECT ID,A0000 FROM HWA00"), "A0000");
        }

        private void comboBox1_SelectedIndexChanged(object sender, EventArgs e)
        {
            comboBox2.DataSource = h.Decode(h.GetParamTable("SELECT ID,A0101 FROM HWA01 WHERE A0100=?", comboBox1.SelectedValue), "A0101");
        }

        private void comboBox2_SelectedIndexChanged(object sender, EventArgs e)
        {
            id = 0;
            // Parent candidates are this volume's members plus any member referenced by one of
            // their A0218 values, so parents stored in other volumes also appear. They are keyed
            // by MID, not ID.
            DataTable dt = h.Decode(h.GetParamTable("SELECT MID,A0201 FROM HWA02 WHERE A0200=? OR MID IN (SELECT A0218 FROM HWA02 WHERE A0200=?) ORDER BY A0207,A0219", comboBox2.SelectedValue, comboBox2.SelectedValue), "A0201");
            DataRow row = dt.NewRow();
            row["MID"] = 0;
            row["A0201"] = "（无）";
            // A leading （无） entry with MID 0 lets a member be saved with no parent.
            dt.Rows.InsertAt(row, 0);
            comboBox3.DataSource = dt;
            dataGridView1.DataSource = h.Decode(h.GetParamTable("SELECT HWA02.ID,HWA02.A0201 AS 姓名,HWA02.A0207 AS 世,HWA02_1.A0201 AS 父母 FROM HWA02 LEFT OUTER JOIN HWA02 HWA02_1 ON HWA02.A0218=HWA02_1.MID WHERE HWA02.A0200=? ORDER BY HWA02.A0207,HWA02.A0219", comboBox2.SelectedValue), "姓名", "父母");
            // The ID column is hidden but still read from Cells[0] by SelectionChanged and
            // SaveMember.
            dataGridView1.Columns[0].Visible = false;
        }

        private void dataGridView1_SelectionChanged(object sender, EventArgs e)
        {
            // CurrentRow is null while the grid is empty or being rebound.
            if (dataGridView1.CurrentRow == null) return;
            id = Convert.ToInt32(dataGridView1.CurrentRow.Cells[0].Value);
            // Only the listed text columns pass through Decode; the numeric and code columns are
            // read as stored.
            DataRow r = h.Decode(h.GetParamTable("SELECT * FROM HWA02 WHERE ID=?", id), "A0201", "A0202", "A0203", "A0208", "A0211", "A0212", "A0216", "A0220", "A0222", "A0223").Rows[0];
            textBox1.Text = r["A0201"].ToString();
            textBox2.Text = r["A0202"].ToString();
            textBox3.Text = r["A0203"].ToString();
            textBox4.Text = r["A0207"].ToString();
            textBox5.Text = r["A0208"].ToString();
            textBox6.Text = r["A0209"].ToString();
            textBox7.Text = r["A0219"].ToString();
            textBox8.Text = r["A0211"].ToString();
            textBox9.Text = r["A0212"].ToString();
            textBox10.Text = r["A0213"].ToString();
            textBox11.Text = r["A0214"].ToString();
            textBox12.Text = r["A0223"].ToString();
            textBox13.Text = r["A0216"].ToString();
            textBox14.Text = r["A0220"].ToString();
            textBox15.Text = r["A0222"].ToString();
            // A0210 holds "1" for a checked 男 box, the same value SaveMember writes and
            // MemberCount counts.
            checkBox1.Checked = r["A0210"].ToString() == "1";
            comboBox3.SelectedValue = r["A0218"];
            comboBox4.SelectedValue = r["A0224"].ToString();
            comboBox5.SelectedValue = r["A0225"].ToString();
        }

        private void button1_Click(object sender, EventArgs e)
        {
            SaveMember(true);
        }

        private void button2_Click(object sender, EventArgs e)
        {
            SaveMember(false);
        }

        /// <summary>
        /// Validation runs in this order: volume, member (Modify only), name, then three integers.
        /// The first failure shows a message and returns before anything is written.
        /// </summary>
        private void SaveMember(bool add)
        {
            int generation, rank, order;
            if (comboBox2.SelectedValue == null)
            {
                MessageBox.Show("请选择卷宗！");
                return;
            }
            if (!add && id == 0)
            {
                MessageBox.Show("请选择成员！");
                return;
            }
            if (textBox1.Text.Trim() == "")
            {
                MessageBox.Show("请输入姓名！");
                return;
            }
            // All three must parse as int, so "12" passes while an empty box fails.
            if (!int.TryParse(textBox4.Text, out generation) || !int.TryParse(textBox6.Text, out rank) || !int.TryParse(textBox7.Text, out order))
            {
                MessageBox.Show("世、排行、排位请输入数字！");
                return;
            }
            if (add)
            {
                // Creates the row with A0200 set to the volume, A0226 set to 0 and A0230 copied
                // from the chosen HWA00 record's A0000.
                h.ExecParam("INSERT INTO HWA02 (A0200,A0226,A0230) SELECT ?,0,A0000 FROM HWA00 WHERE ID=?", comboBox2.SelectedValue, comboBox1.SelectedValue);
                // The new row's ID is read back as max(ID), and MID is then set equal to it so the
                // member can be picked as a parent by MID.
                id = Convert.ToInt32(h.GetTable("select max(ID) from HWA02").Rows[0][0]);
                h.ExecParam("UPDATE HWA02 SET MID=ID WHERE ID=?", id);
            }
            // The ? placeholders bind by position, so the argument list must keep the column
            // order. Most text goes through CharacterToCoding, except textBox10 and textBox11,
            // which are stored as typed.
            h.ExecParam("UPDATE HWA02 SET A0201=?,A0202=?,A0203=?,A0207=?,A0208=?,A0209=?,A0210=?,A0211=?,A0212=?,A0213=?,A0214=?,A0216=?,A0218=?,A0219=?,A0220=?,A0222=?,A0223=?,A0224=?,A0225=? WHERE ID=?",
                h.CharacterToCoding(textBox1.Text.Trim()), h.CharacterToCoding(textBox2.Text), h.CharacterToCoding(textBox3.Text), generation,
                h.CharacterToCoding(textBox5.Text), rank, checkBox1.Checked ? "1" : "0", h.CharacterToCoding(textBox8.Text), h.CharacterToCoding(textBox9.Text),
                textBox10.Text, textBox11.Text, h.CharacterToCoding(textBox13.Text), comboBox3.SelectedValue, order, h.CharacterToCoding(textBox14.Text),
                h.CharacterToCoding(textBox15.Text), h.CharacterToCoding(textBox12.Text), comboBox4.SelectedValue, comboBox5.SelectedValue, id);
            // The ID is saved here because the reload below resets id.
            int saved = id;
            comboBox2_SelectedIndexChanged(null, EventArgs.Empty);
            foreach (DataGridViewRow row in dataGridView1.Rows)
            {
                // Setting CurrentCell raises SelectionChanged, which reloads the editors and
                // restores id. Cells[1] is used because the hidden Cells[0] cannot become the
                // current cell.
                if (Convert.ToInt32(row.Cells[0].Value) == saved) dataGridView1.CurrentCell = row.Cells[1];
            }
            MessageBox.Show(add ? "添加完成！" : "修改完成！");
        }

        private void button3_Click(object sender, EventArgs e)
        {
            // id is 0 until a grid row is selected and again after each volume change.
            if (id == 0)
            {
                MessageBox.Show("请选择成员！");
                return;
            }
            DialogResult result = MessageBox.Show("确定要删除成员“" + textBox1.Text + "”吗？",
                                            "删除确认",
                                            MessageBoxButtons.OKCancel,
                                            MessageBoxIcon.Question);
            if (result == DialogResult.OK)
            {
                h.ExecParam("DELETE FROM HWA02 WHERE ID=?", id);
                // Reloading clears id or sets it to whichever row the grid then selects.
                comboBox2_SelectedIndexChanged(null, EventArgs.Empty);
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
            this.comboBox2 = new ComboBox();
            this.dataGridView1 = new DataGridView();
            this.label1 = new Label();
            this.textBox1 = new TextBox();
            this.checkBox1 = new CheckBox();
            this.label2 = new Label();
            this.textBox2 = new TextBox();
            this.textBox3 = new TextBox();
            this.label3 = new Label();
            this.textBox4 = new TextBox();
            this.textBox5 = new TextBox();
            this.label4 = new Label();
            this.textBox6 = new TextBox();
            this.textBox7 = new TextBox();
            this.label5 = new Label();
            this.textBox8 = new TextBox();
            this.textBox9 = new TextBox();
            this.label6 = new Label();
            this.textBox10 = new TextBox();
            this.comboBox4 = new ComboBox();
            this.label7 = new Label();
            this.textBox11 = new TextBox();
            this.comboBox5 = new ComboBox();
            this.label8 = new Label();
            this.comboBox3 = new ComboBox();
            this.label9 = new Label();
            this.textBox12 = new TextBox();
            this.label10 = new Label();
            this.textBox13 = new TextBox();
            this.textBox14 = new TextBox();
            this.label11 = new Label();
            this.textBox15 = new TextBox();
            this.button1 = new Button();
            this.button2 = new Button();
            this.button3 = new Button();
            this.button4 = new Button();
            ((ISupportInitialize)(this.dataGridView1)).BeginInit();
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
            // dataGridView1
            // 
            this.dataGridView1.AllowUserToAddRows = false;
            this.dataGridView1.Location = new Point(12, 42);
            this.dataGridView1.Name = "dataGridView1";
            this.dataGridView1.ReadOnly = true;
            this.dataGridView1.Size = new Size(375, 386);
            this.dataGridView1.TabIndex = 2;
            this.dataGridView1.SelectionChanged += new EventHandler(this.dataGridView1_SelectionChanged);
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.Location = new Point(400, 15);
            this.label1.Name = "label1";
            this.label1.Size = new Size(41, 12);
            this.label1.TabIndex = 3;
            this.label1.Text = "姓名：";
            // 
            // textBox1
            // 
            this.textBox1.Location = new Point(480, 12);
            this.textBox1.Name = "textBox1";
            this.textBox1.Size = new Size(140, 21);
            this.textBox1.TabIndex = 4;
            // 
            // checkBox1
            // 
            this.checkBox1.Location = new Point(630, 15);
            this.checkBox1.Name = "checkBox1";
            this.checkBox1.Size = new Size(140, 16);
            this.checkBox1.TabIndex = 5;
            this.checkBox1.Text = "男";
            this.checkBox1.UseVisualStyleBackColor = true;
            // 
            // label2
            // 
            this.label2.AutoSize = true;
            this.label2.Location = new Point(400, 42);
            this.label2.Name = "label2";
            this.label2.Size = new Size(53, 12);
            this.label2.TabIndex = 6;
            this.label2.Text = "字、号：";
            // 
            // textBox2
            // 
            this.textBox2.Location = new Point(480, 39);
            this.textBox2.Name = "textBox2";
            this.textBox2.Size = new Size(140, 21);
            this.textBox2.TabIndex = 7;
            // 
            // textBox3
            // 
            this.textBox3.Location = new Point(630, 39);
            this.textBox3.Name = "textBox3";
            this.textBox3.Size = new Size(140, 21);
            this.textBox3.TabIndex = 8;
            // 
            // label3
            // 
            this.label3.AutoSize = true;
            this.label3.Location = new Point(400, 69);
            this.label3.Name = "label3";
            this.label3.Size = new Size(65, 12);
            this.label3.TabIndex = 9;
            this.label3.Text = "世、字辈：";
            // 
            // textBox4
            // 
            this.textBox4.Location = new Point(480, 66);
            this.textBox4.Name = "textBox4";
            this.textBox4.Size = new Size(140, 21);
            this.textBox4.TabIndex = 10;
            // 
            // textBox5
            // 
            this.textBox5.Location = new Point(630, 66);
            this.textBox5.Name = "textBox5";
            this.textBox5.Size = new Size(140, 21);
            this.textBox5.TabIndex = 11;
            // 
            // label4
            // 
            this.label4.AutoSize = true;
            this.label4.Location = new Point(400, 96);
            this.label4.Name = "label4";
            this.label4.Size = new Size(77, 12);
            this.label4.TabIndex = 12;
            this.label4.Text = "排行、排位：";
            // 
            // textBox6
            // 
            this.textBox6.Location = new Point(480, 93);
            this.textBox6.Name = "textBox6";
            this.textBox6.Size = new Size(140, 21);
            this.textBox6.TabIndex = 13;
            // 
            // textBox7
            // 
            this.textBox7.Location = new Point(630, 93);
            this.textBox7.Name = "textBox7";
            this.textBox7.Size = new Size(140, 21);
            this.textBox7.TabIndex = 14;
            // 
            // label5
            // 
            this.label5.AutoSize = true;
            this.label5.Location = new Point(400, 123);
            this.label5.Name = "label5";
            this.label5.Size = new Size(53, 12);
            this.label5.TabIndex = 15;
            this.label5.Text = "房、分：";
            // 
            // textBox8
            // 
            this.textBox8.Location = new Point(480, 120);
            this.textBox8.Name = "textBox8";
            this.textBox8.Size = new Size(140, 21);
            this.textBox8.TabIndex = 16;
            // 
            // textBox9
            // 
            this.textBox9.Location = new Point(630, 120);
            this.textBox9.Name = "textBox9";
            this.textBox9.Size = new Size(140, 21);
            this.textBox9.TabIndex = 17;
            // 
            // label6
            // 
            this.label6.AutoSize = true;
            this.label6.Location = new Point(400, 150);
            this.label6.Name = "label6";
            this.label6.Size = new Size(41, 12);
            this.label6.TabIndex = 18;
            this.label6.Text = "出生：";
            // 
            // textBox10
            // 
            this.textBox10.Location = new Point(480, 147);
            this.textBox10.Name = "textBox10";
            this.textBox10.Size = new Size(140, 21);
            this.textBox10.TabIndex = 19;
            // 
            // comboBox4
            // 
            this.comboBox4.DisplayMember = "C0101";
            this.comboBox4.DropDownStyle = ComboBoxStyle.DropDownList;
            this.comboBox4.Location = new Point(630, 147);
            this.comboBox4.Name = "comboBox4";
            this.comboBox4.Size = new Size(140, 20);
            this.comboBox4.TabIndex = 20;
            this.comboBox4.ValueMember = "C0100";
            // 
            // label7
            // 
            this.label7.AutoSize = true;
            this.label7.Location = new Point(400, 177);
            this.label7.Name = "label7";
            this.label7.Size = new Size(41, 12);
            this.label7.TabIndex = 21;
            this.label7.Text = "去世：";
            // 
            // textBox11
            // 
            this.textBox11.Location = new Point(480, 174);
            this.textBox11.Name = "textBox11";
            this.textBox11.Size = new Size(140, 21);
            this.textBox11.TabIndex = 22;
            // 
            // comboBox5
            // 
            this.comboBox5.DisplayMember = "C0101";
            this.comboBox5.DropDownStyle = ComboBoxStyle.DropDownList;
            this.comboBox5.Location = new Point(630, 174);
            this.comboBox5.Name = "comboBox5";
            this.comboBox5.Size = new Size(140, 20);
            this.comboBox5.TabIndex = 23;
            this.comboBox5.ValueMember = "C0100";
            // 
            // label8
            // 
            this.label8.AutoSize = true;
            this.label8.Location = new Point(400, 204);
            this.label8.Name = "label8";
            this.label8.Size = new Size(41, 12);
            this.label8.TabIndex = 24;
            this.label8.Text = "父母：";
            // 
            // comboBox3
            // 
            this.comboBox3.DisplayMember = "A0201";
            this.comboBox3.DropDownStyle = ComboBoxStyle.DropDownList;
            this.comboBox3.Location = new Point(480, 201);
            this.comboBox3.Name = "comboBox3";
            this.comboBox3.Size = new Size(140, 20);
            this.comboBox3.TabIndex = 25;
            this.comboBox3.ValueMember = "MID";
            // 
            // label9
            // 
            this.label9.AutoSize = true;
            this.label9.Location = new Point(400, 231);
            this.label9.Name = "label9";
            this.label9.Size = new Size(41, 12);
            this.label9.TabIndex = 26;
            this.label9.Text = "配偶：";
            // 
            // textBox12
            // 
            this.textBox12.Location = new Point(480, 228);
            this.textBox12.Name = "textBox12";
            this.textBox12.Size = new Size(290, 21);
            this.textBox12.TabIndex = 27;
            // 
            // label10
            // 
            this.label10.AutoSize = true;
            this.label10.Location = new Point(400, 258);
            this.label10.Name = "label10";
            this.label10.Size = new Size(77, 12);
            this.label10.TabIndex = 28;
            this.label10.Text = "其他、附注：";
            // 
            // textBox13
            // 
            this.textBox13.Location = new Point(480, 255);
            this.textBox13.Name = "textBox13";
            this.textBox13.Size = new Size(140, 21);
            this.textBox13.TabIndex = 29;
            // 
            // textBox14
            // 
            this.textBox14.Location = new Point(630, 255);
            this.textBox14.Name = "textBox14";
            this.textBox14.Size = new Size(140, 21);
            this.textBox14.TabIndex = 30;
            // 
            // label11
            // 
            this.label11.AutoSize = true;
            this.label11.Location = new Point(400, 285);
            this.label11.Name = "label11";
            this.label11.Size = new Size(41, 12);
            this.label11.TabIndex = 31;
            this.label11.Text = "传记：";
            // 
            // textBox15
            // 
            this.textBox15.Location = new Point(480, 282);
            this.textBox15.Multiline = true;
            this.textBox15.Name = "textBox15";
            this.textBox15.ScrollBars = ScrollBars.Vertical;
            this.textBox15.Size = new Size(290, 100);
            this.textBox15.TabIndex = 32;
            // 
            // button1
            // 
            this.button1.Location = new Point(440, 400);
            this.button1.Name = "button1";
            this.button1.Size = new Size(75, 23);
            this.button1.TabIndex = 33;
            this.button1.Text = "添  加";
            this.button1.UseVisualStyleBackColor = true;
            this.button1.Click += new EventHandler(this.button1_Click);
            // 
            // button2
            // 
            this.button2.Location = new Point(525, 400);
            this.button2.Name = "button2";
            this.button2.Size = new Size(75, 23);
            this.button2.TabIndex = 34;
            this.button2.Text = "修  改";
            this.button2.UseVisualStyleBackColor = true;
            this.button2.Click += new EventHandler(this.button2_Click);
            // 
            // button3
            // 
            this.button3.Location = new Point(610, 400);
            this.button3.Name = "button3";
            this.button3.Size = new Size(75, 23);
            this.button3.TabIndex = 35;
            this.button3.Text = "删  除";
            this.button3.UseVisualStyleBackColor = true;
            this.button3.Click += new EventHandler(this.button3_Click);
            // 
            // button4
            // 
            this.button4.Location = new Point(695, 400);
            this.button4.Name = "button4";
            this.button4.Size = new Size(75, 23);
            this.button4.TabIndex = 36;
            this.button4.Text = "退\u3000出";
            this.button4.UseVisualStyleBackColor = true;
            this.button4.Click += new EventHandler(this.button4_Click);
            // 
            // MemberEdit
            // 
            this.AutoScaleDimensions = new SizeF(6F, 12F);
            this.AutoScaleMode = AutoScaleMode.Font;
            this.ClientSize = new Size(780, 440);
            this.Controls.Add(this.comboBox1);
            this.Controls.Add(this.comboBox2);
            this.Controls.Add(this.dataGridView1);
            this.Controls.Add(this.label1);
            this.Controls.Add(this.textBox1);
            this.Controls.Add(this.checkBox1);
            this.Controls.Add(this.label2);
            this.Controls.Add(this.textBox2);
            this.Controls.Add(this.textBox3);
            this.Controls.Add(this.label3);
            this.Controls.Add(this.textBox4);
            this.Controls.Add(this.textBox5);
            this.Controls.Add(this.label4);
            this.Controls.Add(this.textBox6);
            this.Controls.Add(this.textBox7);
            this.Controls.Add(this.label5);
            this.Controls.Add(this.textBox8);
            this.Controls.Add(this.textBox9);
            this.Controls.Add(this.label6);
            this.Controls.Add(this.textBox10);
            this.Controls.Add(this.comboBox4);
            this.Controls.Add(this.label7);
            this.Controls.Add(this.textBox11);
            this.Controls.Add(this.comboBox5);
            this.Controls.Add(this.label8);
            this.Controls.Add(this.comboBox3);
            this.Controls.Add(this.label9);
            this.Controls.Add(this.textBox12);
            this.Controls.Add(this.label10);
            this.Controls.Add(this.textBox13);
            this.Controls.Add(this.textBox14);
            this.Controls.Add(this.label11);
            this.Controls.Add(this.textBox15);
            this.Controls.Add(this.button1);
            this.Controls.Add(this.button2);
            this.Controls.Add(this.button3);
            this.Controls.Add(this.button4);
            this.Name = "MemberEdit";
            this.Text = "编辑成员";
            this.Load += new EventHandler(this.MemberEdit_Load);
            ((ISupportInitialize)(this.dataGridView1)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();
        }

    }
}
