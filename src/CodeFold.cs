/*
 * Lets the user pick a code category from CODE01 and edit its entries in a grid, then write the
 * changes back. Picking a category rebuilds the shared adapter da and table dt. The add, delete
 * and save buttons all work on that pair, so a category must be chosen before any of them has an
 * effect. Saving pushes dt through da, then reloads the category so the grid shows the stored
 * rows.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using System.Data;
using System.Data.OleDb;

namespace OBMEVIK
{
    public class CodeFold : Form
    {
        private Label label1;
        private ComboBox comboBox1;
        private DataGridView dataGridView1;
        private Button button3;
        private Button button4;
        private Button button1;
        private Button button2;
        /// <summary>
        /// Adapter whose insert, update and delete commands come from the command builder attached
        /// on selection; it is replaced on every selection.
        /// </summary>
        private OleDbDataAdapter da;
        /// <summary>
        /// Rows of the selected category; null until the first selection, which the add and save
        /// handlers check for.
        /// </summary>
        private DataTable dt;
        private IContainer components = null;

        public CodeFold()
        {
            InitializeComponent();
        }

        private void CodeFold_Load(object sender, EventArgs e)
        {
            // Each distinct C0102/C0103 pair becomes one list entry; the designer binds C0102 as
            // the value and C0103 as the display text.
            comboBox1.DataSource = new hwClass().GetTable("SELECT DISTINCT C0102, C0103 FROM CODE01");
        }

        private void comboBox1_SelectedIndexChanged(object sender, EventArgs e)
        {
            if (comboBox1.SelectedValue == null) return;
            OleDbCommand cmd = new OleDbCommand("SELECT C0100, C0101, C0104, ID, C0102, C0103 FROM CODE01 WHERE C0102=? ORDER BY C0104", new OleDbConnection(new hwClass().connString));
            cmd.Parameters.AddWithValue("?", comboBox1.SelectedValue);
            da = new OleDbDataAdapter();
            da.SelectCommand = cmd;
            // The builder is not kept, but constructing it attaches it to da, so Update can derive
            // INSERT, UPDATE and DELETE commands from the SELECT; ID is selected so those commands
            // can identify rows.
            new OleDbCommandBuilder(da);
            dt = new DataTable();
            da.Fill(dt);
            // Rows added later inherit the current category's code and name, because those columns
            // are hidden in the grid and cannot be typed in.
            dt.Columns["C0102"].DefaultValue = comboBox1.SelectedValue;
            dt.Columns["C0103"].DefaultValue = comboBox1.Text;
            dataGridView1.DataSource = dt;
            dataGridView1.Columns["ID"].Visible = false;
            dataGridView1.Columns["C0102"].Visible = false;
            dataGridView1.Columns["C0103"].Visible = false;
            dataGridView1.Columns["C0100"].HeaderText = "代码";
            dataGridView1.Columns["C0101"].HeaderText = "名称";
            dataGridView1.Columns["C0104"].HeaderText = "顺序";
        }

        private void button3_Click(object sender, EventArgs e)
        {
            if (dt == null)
            {
                MessageBox.Show("请选择代码类别！");
                return;
            }
            dt.Rows.Add(dt.NewRow());
        }

        private void button4_Click(object sender, EventArgs e)
        {
            if (dataGridView1.CurrentRow == null)
            {
                MessageBox.Show("请选择要删除的代码！");
                return;
            }
            // Removing through the binding manager deletes the row in dt rather than dropping it
            // from view only, so the next save issues a DELETE for it.
            this.BindingContext[dt].RemoveAt(dataGridView1.CurrentRow.Index);
        }

        private void button1_Click(object sender, EventArgs e)
        {
            if (dt == null)
            {
                MessageBox.Show("请选择代码类别！");
                return;
            }
            // Commits the pending cell edit and the current row before Update; without this the
            // last value typed would not be saved.
            dataGridView1.EndEdit();
            this.BindingContext[dt].EndCurrentEdit();
            try
            {
                da.Update(dt);
                // Reloading replaces da and dt with fresh copies read from the database.
                comboBox1_SelectedIndexChanged(sender, e);
                MessageBox.Show("保存完成！");
            }
            catch (Exception err)
            {
                MessageBox.Show(err.Message);
            }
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
            this.dataGridView1 = new DataGridView();
            this.button3 = new Button();
            this.button4 = new Button();
            this.button1 = new Button();
            this.button2 = new Button();
            ((ISupportInitialize)(this.dataGridView1)).BeginInit();
            this.SuspendLayout();
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.Location = new Point(12, 17);
            this.label1.Name = "label1";
            this.label1.Size = new Size(60, 12);
            this.label1.TabIndex = 0;
            this.label1.Text = "代码类别：";
            // 
            // comboBox1
            // 
            this.comboBox1.DisplayMember = "C0103";
            this.comboBox1.DropDownStyle = ComboBoxStyle.DropDownList;
            this.comboBox1.Location = new Point(83, 14);
            this.comboBox1.Name = "comboBox1";
            this.comboBox1.Size = new Size(150, 20);
            this.comboBox1.TabIndex = 1;
            this.comboBox1.ValueMember = "C0102";
            this.comboBox1.SelectedIndexChanged += new EventHandler(this.comboBox1_SelectedIndexChanged);
            // 
            // dataGridView1
            // 
            this.dataGridView1.AllowUserToAddRows = false;
            this.dataGridView1.Location = new Point(12, 47);
            this.dataGridView1.Name = "dataGridView1";
            this.dataGridView1.Size = new Size(404, 300);
            this.dataGridView1.TabIndex = 2;
            // 
            // button3
            // 
            this.button3.Location = new Point(12, 359);
            this.button3.Name = "button3";
            this.button3.Size = new Size(75, 23);
            this.button3.TabIndex = 3;
            this.button3.Text = "添  加";
            this.button3.UseVisualStyleBackColor = true;
            this.button3.Click += new EventHandler(this.button3_Click);
            // 
            // button4
            // 
            this.button4.Location = new Point(103, 359);
            this.button4.Name = "button4";
            this.button4.Size = new Size(75, 23);
            this.button4.TabIndex = 4;
            this.button4.Text = "删  除";
            this.button4.UseVisualStyleBackColor = true;
            this.button4.Click += new EventHandler(this.button4_Click);
            // 
            // button1
            // 
            this.button1.Location = new Point(250, 359);
            this.button1.Name = "button1";
            this.button1.Size = new Size(75, 23);
            this.button1.TabIndex = 5;
            this.button1.Text = "保  存";
            this.button1.UseVisualStyleBackColor = true;
            this.button1.Click += new EventHandler(this.button1_Click);
            // 
            // button2
            // 
            this.button2.Location = new Point(341, 359);
            this.button2.Name = "button2";
            this.button2.Size = new Size(75, 23);
            this.button2.TabIndex = 6;
            this.button2.Text = "退\u3000出";
            this.button2.UseVisualStyleBackColor = true;
            this.button2.Click += new EventHandler(this.button2_Click);
            // 
            // CodeFold
            // 
            this.AutoScaleDimensions = new SizeF(6F, 12F);
            this.AutoScaleMode = AutoScaleMode.Font;
            this.ClientSize = new Size(428, 394);
            this.Controls.Add(this.label1);
            this.Controls.Add(this.comboBox1);
            this.Controls.Add(this.dataGridView1);
            this.Controls.Add(this.button3);
            this.Controls.Add(this.button4);
            this.Controls.Add(this.button1);
            this.Controls.Add(this.button2);
            this.Name = "CodeFold";
            this.Text = "族谱代码";
            this.Load += new EventHandler(this.CodeFold_Load);
            ((ISupportInitialize)(this.dataGridView1)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();
        }
    }
}
