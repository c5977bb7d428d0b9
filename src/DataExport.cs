/*
 * Exports one HWA00 record, its HWA01 rows and their HWA02 rows as three sheets of one Excel file
 * in the application folder. The list shows HWA00 names after hwClass.Decode. The export queries
 * each table by the selected ID, decodes its text columns, and passes the table to
 * DataTableToExcel with a sheet named after that table.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using System.IO;
using System.Data;

namespace OBMEVIK
{
    public class DataExport : Form
    {
        private Button button2;
        private Button button1;
        private ComboBox comboBox1;
        private Label label1;
        private IContainer components = null;

        public DataExport()
        {
            InitializeComponent();
        }

        private void DataExport_Load(object sender, EventArgs e)
        {
            hwClass h = new hwClass();
            // Decoding happens before binding so the list shows readable names, while ID stays the
            // selected value.
            comboBox1.DataSource = h.Decode(h.GetTable("SELECT ID,A0000 FROM HWA00"), "A0000");
            comboBox1.DisplayMember = "A0000";
            comboBox1.ValueMember = "ID";
        }

        private void button1_Click(object sender, EventArgs e)
        {
            if (comboBox1.SelectedValue == null)
            {
                MessageBox.Show("请选择族谱！");
                return;
            }
            hwClass h = new hwClass();
            object id = comboBox1.SelectedValue;
            // The file name is the displayed name, so two records with the same name export to the
            // same file.
            string file = comboBox1.Text + ".xls";
            try
            {
                // Any earlier file of that name is removed before the three sheets are written.
                if (File.Exists(Application.StartupPath + "\\" + file)) File.Delete(Application.StartupPath + "\\" + file);
                // ID, or MID for HWA02, is selected last in each query, because the import side
                // treats the last column as the original ID and leaves it out of the insert.
                DataTable dt = h.GetParamTable("SELECT A0000,A0003,A0004,A0005,A0006,A0080,ID FROM HWA00 WHERE ID=?", id);
                h.DataTableToExcel(h.Decode(dt, "A0000", "A0003", "A0004", "A0080"), "HWA00", file);
                dt = h.GetParamTable("SELECT A0100,A0101,A0102,A0104,A0105,A0180,ID FROM HWA01 WHERE A0100=?", id);
                h.DataTableToExcel(h.Decode(dt, "A0101", "A0102", "A0104", "A0105", "A0180"), "HWA01", file);
                // Members are found through their volumes: these are the HWA02 rows whose A0200 is
                // the ID of an HWA01 row belonging to this record.
                dt = h.GetParamTable("SELECT A0200,A0201,A0202,A0203,A0207,A0208,A0209,A0210,A0211,A0212,A0213,A0214,A0215,A0216,A0218,A0219,A0220,A0222,A0223,A0224,A0225,A0226,MID"
                    + " FROM HWA02 WHERE A0200 IN (SELECT ID FROM HWA01 WHERE A0100=?)", id);
                h.DataTableToExcel(h.Decode(dt, "A0201", "A0202", "A0203", "A0208", "A0211", "A0212", "A0216", "A0220", "A0222", "A0223"), "HWA02", file);
                MessageBox.Show("导出完成！");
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
            this.button1.Text = "导  出";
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
            this.label1.Text = "请选择族谱：";
            // 
            // DataExport
            // 
            this.AutoScaleDimensions = new SizeF(6F, 12F);
            this.AutoScaleMode = AutoScaleMode.Font;
            this.ClientSize = new Size(559, 134);
            this.Controls.Add(this.button2);
            this.Controls.Add(this.button1);
            this.Controls.Add(this.comboBox1);
            this.Controls.Add(this.label1);
            this.Name = "DataExport";
            this.Text = "数据导出";
            this.Load += new EventHandler(this.DataExport_Load);
            this.ResumeLayout(false);
            this.PerformLayout();
        }
    }
}
