/*
 * Loads an exported Excel file back in as a new HWA00 record with new HWA01 and HWA02 rows. Rows
 * are inserted parent first. The HWA00 insert gives the ID that each volume receives. The volumes
 * dictionary maps each old volume ID to its new one, and members maps each old MID to its new
 * member ID. A second pass over the members then fixes parent links, which requires every member
 * to be inserted first.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using System.IO;
using System.Data;

namespace OBMEVIK
{
    public class DataImport : Form
    {
        private Button button2;
        private Button button1;
        private ComboBox comboBox1;
        private Label label1;
        private hwClass h = new hwClass();
        private IContainer components = null;

        public DataImport()
        {
            InitializeComponent();
        }

        private void DataImport_Load(object sender, EventArgs e)
        {
            // Only .xls files directly in the application folder are offered, which is where the
            // export writes them.
            foreach (string file in Directory.GetFiles(Application.StartupPath, "*.xls"))
            {
                comboBox1.Items.Add(Path.GetFileName(file));
            }
        }

        private void button1_Click(object sender, EventArgs e)
        {
            if (comboBox1.Text == "")
            {
                MessageBox.Show("请选择文件！");
                return;
            }
            try
            {
                DataTable a0 = h.GetExcelData("select * from [HWA00]", comboBox1.Text);
                DataTable a1 = h.GetExcelData("select * from [HWA01]", comboBox1.Text);
                DataTable a2 = h.GetExcelData("select * from [HWA02]", comboBox1.Text);
                // The name is encoded once and written back into the row. Because A0000 is not in
                // AddRow's coded list, AddRow stores it unchanged, and the same code is later
                // written to A0230.
                string name = h.CharacterToCoding(a0.Rows[0]["A0000"].ToString());
                a0.Rows[0]["A0000"] = name;
                int id = AddRow("HWA00", a0.Rows[0], "A0003 A0004 A0080");
                Dictionary<string, int> volumes = new Dictionary<string, int>();
                Dictionary<string, int> members = new Dictionary<string, int>();
                foreach (DataRow row in a1.Rows)
                {
                    row["A0100"] = id;
                    // The dictionary is keyed by the old ID as text; for example, a volume
                    // exported with ID 7 and inserted as 42 gives volumes["7"] = 42.
                    volumes[row["ID"].ToString()] = AddRow("HWA01", row, "A0101 A0102 A0104 A0105 A0180");
                }
                foreach (DataRow row in a2.Rows)
                {
                    // An A0200 with no matching imported volume throws KeyNotFoundException, which
                    // the catch reports; rows inserted before that point stay in the database.
                    row["A0200"] = volumes[row["A0200"].ToString()];
                    members[row["MID"].ToString()] = AddRow("HWA02", row, "A0201 A0202 A0203 A0208 A0211 A0212 A0216 A0220 A0222 A0223");
                }
                foreach (DataRow row in a2.Rows)
                {
                    string parent = row["A0218"].ToString();
                    // A parent not among the imported members becomes 0. For example, an A0218 of
                    // "15" whose member row was exported gets that member's new ID, and MID is set
                    // to the row's own new ID.
                    h.ExecParam("UPDATE HWA02 SET MID=ID,A0218=?,A0230=? WHERE ID=?",
                        members.ContainsKey(parent) ? members[parent] : 0, name, members[row["MID"].ToString()]);
                }
                MessageBox.Show("导入完成！");
            }
            catch (Exception err)
            {
                MessageBox.Show(err.Message);
            }
        }

        //表格的一行（最后一列为原ID）加入表中，返回新ID
        private int AddRow(string table, DataRow row, string coded)
        {
            // Builds a parameterised INSERT from the column names of the row's table, skipping the
            // last column. Columns named in coded are encoded with CharacterToCoding; the test is
            // string Contains, so any column name that appears inside coded matches. Other empty
            // values become DBNull. For example, columns A0100, A0101, ID with coded "A0101" give
            // INSERT INTO HWA01 ([A0100],[A0101]) VALUES (?,?), with A0101 encoded.
            string columns = "", marks = "";
            object[] values = new object[row.Table.Columns.Count - 1];
            for (int i = 0; i < values.Length; i++)
            {
                string column = row.Table.Columns[i].ColumnName, value = row[i].ToString();
                columns += ",[" + column + "]";
                marks += ",?";
                values[i] = coded.Contains(column) ? h.CharacterToCoding(value) : value == "" ? (object)DBNull.Value : value;
            }
            // Substring(1) drops the leading comma that the loop put before the first column and
            // the first mark.
            h.ExecParam("INSERT INTO " + table + " (" + columns.Substring(1) + ") VALUES (" + marks.Substring(1) + ")", values);
            // The new ID is read back as the table's largest ID, which matches the inserted row
            // only when ID grows with each insert.
            return Convert.ToInt32(h.GetTable("select max(ID) from " + table).Rows[0][0]);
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
            this.button2 = new Button();
            this.button1 = new Button();
            this.comboBox1 = new ComboBox();
            this.label1 = new Label();
            this.SuspendLayout();
            // 
            // button2
            // 
            this.button2.Location = new Point(335, 85);
            this.button2.Name = "button2";
            this.button2.Size = new Size(75, 23);
            this.button2.TabIndex = 3;
            this.button2.Text = "退\u3000出";
            this.button2.UseVisualStyleBackColor = true;
            this.button2.Click += new EventHandler(this.button2_Click);
            // 
            // button1
            // 
            this.button1.Location = new Point(141, 85);
            this.button1.Name = "button1";
            this.button1.Size = new Size(75, 23);
            this.button1.TabIndex = 2;
            this.button1.Text = "导  入";
            this.button1.UseVisualStyleBackColor = true;
            this.button1.Click += new EventHandler(this.button1_Click);
            // 
            // comboBox1
            // 
            this.comboBox1.DropDownStyle = ComboBoxStyle.DropDownList;
            this.comboBox1.Location = new Point(115, 29);
            this.comboBox1.Name = "comboBox1";
            this.comboBox1.Size = new Size(320, 20);
            this.comboBox1.TabIndex = 1;
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.Location = new Point(32, 32);
            this.label1.Name = "label1";
            this.label1.Size = new Size(77, 12);
            this.label1.TabIndex = 0;
            this.label1.Text = "请选择文件：";
            // 
            // DataImport
            // 
            this.AutoScaleDimensions = new SizeF(6F, 12F);
            this.AutoScaleMode = AutoScaleMode.Font;
            this.ClientSize = new Size(559, 134);
            this.Controls.Add(this.button2);
            this.Controls.Add(this.button1);
            this.Controls.Add(this.comboBox1);
            this.Controls.Add(this.label1);
            this.Name = "DataImport";
            this.Text = "数据导入";
            this.Load += new EventHandler(this.DataImport_Load);
            this.ResumeLayout(false);
            this.PerformLayout();
        }
    }
}
