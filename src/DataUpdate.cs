/*
 * Merges the main tables of another database file chosen by the user into the application's
 * obmevik database. The upgrade button first saves a copy of the current file as
 * Document\Import.hw. It then calls ExportData once per table, reading from the chosen file and
 * appending to the current one, while the hwMain parent's progress bar shows each step. ExportData
 * appends rows through an OleDbDataAdapter, offsets some keys by 100 and passes selected text
 * columns through hwClass.CharacterToCoding.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using System.Data;
using System.Data.OleDb;
using System.Data.SqlClient;
using System.IO;

namespace OBMEVIK
{
    public class DataUpdate : Form
    {
        private Button button3;
        private Button button2;
        private Button button1;
        private TextBox textBox1;
        private Label label1;
        public string path = Application.StartupPath;
        private IContainer components = null;

        public DataUpdate()
        {
            InitializeComponent();
        }

        private void DataUpdate_Load(object sender, EventArgs e)
        {

        }

        private void button1_Click(object sender, EventArgs e)
        {
            OpenFileDialog openFileDialog1 = new OpenFileDialog();

            if (openFileDialog1.ShowDialog() == DialogResult.OK)
            {
                textBox1.Text = openFileDialog1.FileName.ToString();
            }
        }

        private void button2_Click(object sender, EventArgs e)
        {
            string sConn = path + "\\obmevik";
            string dConn = textBox1.Text;
            ToolStripProgressBar TS = ((hwMain)this.MdiParent).toolStripProgressBar1;
            TS.Visible = true;
            // File.Copy without overwrite throws when the target exists, so the earlier copy is
            // deleted first. The copy is taken before any table is changed.
            if(File.Exists(path + "\\Document\\Import.hw"))File.Delete(path + "\\Document\\Import.hw");
            File.Copy(sConn, path + "\\Document\\Import.hw");
			
            // Both files are opened with the Jet 4.0 OLE DB provider. ExportData takes the source
            // connection first, so dc (the chosen file) is read and sc (the current database) is
            // written.
            string sc = "Provider=Microsoft.Jet.OLEDB.4.0;Data source=" + sConn;
            string dc = "Provider=Microsoft.Jet.OLEDB.4.0;Data source=" + dConn;
            
            //数据升级
            TS.Value = 10;
            // Tables are merged in order with no try block here. An exception stops the remaining
            // tables and leaves the handler; tables already merged stay merged, and Import.hw
            // still holds the earlier state.
            ExportData("SELECT * FROM HWA00", dc, sc, "HWA00");
            TS.Value = 20;
            ExportData("SELECT * FROM HWA01", dc, sc, "HWA01");
            TS.Value = 30;
            ExportData("SELECT * FROM HWA02", dc, sc, "HWA02");
            TS.Value = 70;
            ExportData("SELECT * FROM HWA03", dc, sc, "HWA03");
            TS.Value = 80;
            ExportData("SELECT * FROM HWA04", dc, sc, "HWA04");
            TS.Value = 90;
            ExportData("SELECT * FROM HWS01", dc, sc, "HWS01");
            TS.Value = 100;

            MessageBox.Show("数据升级完成！");
            TS.Value = 0;
        }

        private void button3_Click(object sender, EventArgs e)
        {
            this.Close();
        }
        /// <summary>
        /// Reads every row of sql from sConn, loads the same query from dConn into a table tied to
        /// a command builder, and appends one new row per source row. Update then inserts only
        /// those rows, because only they are in the Added state. Columns are copied by position, so
        /// the destination's columns must begin with the source's in the same order. The
        /// destination must also have an HWID column, which receives the source ID.
        /// </summary>
        protected void ExportData(string sql, string sConn, string dConn, string TableName)
        {
            hwClass h = new hwClass();
            DataTable ds = h.GetTable(sql, sConn);
            DataTable da = new DataTable();
            OleDbDataAdapter myda = new OleDbDataAdapter(sql, dConn);
            OleDbCommandBuilder mycb = new OleDbCommandBuilder(myda);
            myda.Fill(da);

            for (int i = 0; i < ds.Rows.Count; i++)
            {
                DataRow newrow = da.NewRow();
                for (int j = 0; j < ds.Columns.Count; j++)
                {
                    newrow[j] = ds.Rows[i][j];
                }
                newrow["HWID"] = ds.Rows[i]["ID"];
                da.Rows.Add(newrow);
            }
            switch (TableName)
            {
                case "HWA00":
                    // The appended rows are the last ds.Rows.Count rows of da: with 40 existing
                    // rows and 10 new ones, the loop covers indexes 40 to 49.
                    for (int i = da.Rows.Count - ds.Rows.Count; i < da.Rows.Count; i++)
                    {
                        da.Rows[i]["A0000"] = h.CharacterToCoding(da.Rows[i]["A0000"].ToString());
                        da.Rows[i]["A0003"] = h.CharacterToCoding(da.Rows[i]["A0003"].ToString());
                        da.Rows[i]["A0004"] = h.CharacterToCoding(da.Rows[i]["A0004"].ToString());
                        da.Rows[i]["A0080"] = h.CharacterToCoding(da.Rows[i]["A0080"].ToString());
                    }
                    break;
                case "HWA01":
                    for (int i = da.Rows.Count - ds.Rows.Count; i < da.Rows.Count; i++)
                    {
                        // HWA01 IDs and the HWA02 A0200 values that match them are both raised by
                        // 100, so the link between the tables holds: a source HWA01 row with ID 3
                        // becomes 103, and HWA02 rows with A0200 3 also become 103.
                        da.Rows[i]["ID"] = 100 + Convert.ToInt32(da.Rows[i]["ID"].ToString());
                        da.Rows[i]["A0101"] = h.CharacterToCoding(da.Rows[i]["A0101"].ToString());
                        da.Rows[i]["A0102"] = h.CharacterToCoding(da.Rows[i]["A0102"].ToString());
                        da.Rows[i]["A0104"] = h.CharacterToCoding(da.Rows[i]["A0104"].ToString());
                        da.Rows[i]["A0105"] = h.CharacterToCoding(da.Rows[i]["A0105"].ToString());
                        da.Rows[i]["A0180"] = h.CharacterToCoding(da.Rows[i]["A0180"].ToString());
                    }
                    break;
                case "HWA02":
                    for (int i = da.Rows.Count - ds.Rows.Count; i < da.Rows.Count; i++)
                    {
                        da.Rows[i]["A0200"] = 100 + Convert.ToInt32(da.Rows[i]["A0200"].ToString());
                        da.Rows[i]["A0201"] = h.CharacterToCoding(da.Rows[i]["A0201"].ToString());
                        da.Rows[i]["A0202"] = h.CharacterToCoding(da.Rows[i]["A0202"].ToString());
                        da.Rows[i]["A0203"] = h.CharacterToCoding(da.Rows[i]["A0203"].ToString());
                        da.Rows[i]["A0208"] = h.CharacterToCoding(da.Rows[i]["A0208"].ToString());
                        da.Rows[i]["A0211"] = h.CharacterToCoding(da.Rows[i]["A0211"].ToString());
                        da.Rows[i]["A0212"] = h.CharacterToCoding(da.Rows[i]["A0212"].ToString());
                        da.Rows[i]["A0216"] = h.CharacterToCoding(da.Rows[i]["A0216"].ToString());
                        da.Rows[i]["A0220"] = h.CharacterToCoding(da.Rows[i]["A0220"].ToString());
                        da.Rows[i]["A0222"] = h.CharacterToCoding(da.Rows[i]["A0222"].ToString());
                        da.Rows[i]["A0223"] = h.CharacterToCoding(da.Rows[i]["A0223"].ToString());
                    }
                    break;
            }

            myda.Update(da);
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
            this.button3 = new Button();
            this.button2 = new Button();
            this.button1 = new Button();
            this.textBox1 = new TextBox();
            this.label1 = new Label();
            this.SuspendLayout();
            // 
            // button3
            // 
            this.button3.Location = new Point(338, 77);
            this.button3.Name = "button3";
            this.button3.Size = new Size(75, 23);
            this.button3.TabIndex = 19;
            this.button3.Text = "退  出";
            this.button3.UseVisualStyleBackColor = true;
            this.button3.Click += new EventHandler(this.button3_Click);
            // 
            // button2
            // 
            this.button2.Location = new Point(144, 77);
            this.button2.Name = "button2";
            this.button2.Size = new Size(75, 23);
            this.button2.TabIndex = 18;
            this.button2.Text = "升\u3000级";
            this.button2.UseVisualStyleBackColor = true;
            this.button2.Click += new EventHandler(this.button2_Click);
            // 
            // button1
            // 
            this.button1.Location = new Point(455, 19);
            this.button1.Name = "button1";
            this.button1.Size = new Size(75, 23);
            this.button1.TabIndex = 17;
            this.button1.Text = "浏  览";
            this.button1.UseVisualStyleBackColor = true;
            this.button1.Click += new EventHandler(this.button1_Click);
            // 
            // textBox1
            // 
            this.textBox1.Location = new Point(118, 21);
            this.textBox1.Name = "textBox1";
            this.textBox1.Size = new Size(320, 21);
            this.textBox1.TabIndex = 16;
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.Location = new Point(35, 24);
            this.label1.Name = "label1";
            this.label1.Size = new Size(77, 12);
            this.label1.TabIndex = 15;
            this.label1.Text = "请选择路径：";
            // 
            // DataUpdate
            // 
            this.AutoScaleDimensions = new SizeF(6F, 12F);
            this.AutoScaleMode = AutoScaleMode.Font;
            this.ClientSize = new Size(564, 119);
            this.Controls.Add(this.button3);
            this.Controls.Add(this.button2);
            this.Controls.Add(this.button1);
            this.Controls.Add(this.textBox1);
            this.Controls.Add(this.label1);
            this.Name = "DataUpdate";
            this.Text = "数据库升级";
            this.Load += new EventHandler(this.DataUpdate_Load);
            this.ResumeLayout(false);
            this.PerformLayout();
        }
    }
}
