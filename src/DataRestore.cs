/*
 * Replaces the application's database file with a backup chosen by the user, then brings the
 * restored database's schema and code rows up to date. The browse button fills the path box. The
 * restore button checks the path, asks twice for confirmation, moves the live file aside to
 * Document\Restore.hw, copies the chosen file into its place and calls UpdateData. Progress is
 * shown on the progress bar of the hwMain MDI parent, so the form must be opened as a child of
 * that window.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using System.IO;
using System.Data;

namespace OBMEVIK
{
    public class DataRestore : Form
    {
        private Button button3;
        private Button button2;
        private Button button1;
        private TextBox textBox1;
        private Label label1;
        private IContainer components = null;

        public DataRestore()
        {
            InitializeComponent();
        }

        private void DataRestore_Load(object sender, EventArgs e)
        {

        }

        /// <summary>
        /// Only fills the path box and checks nothing, so the restore step takes whatever the box
        /// holds, including a hand-edited path.
        /// </summary>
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
            // Only an empty box is rejected. A path to a missing file passes this check and fails
            // later in File.Copy, after the live file has been moved aside; the catch below copies
            // it back.
            if (textBox1.Text == "") { 
                MessageBox.Show("请选择文件所在的路径！");
                return;
            }
            DialogResult result = MessageBox.Show("确定你要还原的数据是通过备份方式得到的吗？",
                                            "数据确认",
                                            MessageBoxButtons.OKCancel,
                                            MessageBoxIcon.Question);
            if (result == DialogResult.OK)
            {
                // The cast and the property access run outside the try block, so a form without an
                // hwMain parent throws here and never reaches the error message below.
                ToolStripProgressBar TS=((hwMain)this.MdiParent).toolStripProgressBar1;
                TS.Visible = true;
                try
                {
                    result = MessageBox.Show("还原数据将导致原有数据丢失，确定要还原吗？",
                                        "还原确认",
                                        MessageBoxButtons.OKCancel,
                                        MessageBoxIcon.Question);
                    if (result == DialogResult.OK)
                    {
                        string path = Application.StartupPath;
                        string sourceFile = path + "\\obmevik";

                        string toFile = path + "\\Document\\Restore.hw";
                        TS.Value = 50;
                        // The live database is the file named obmevik in the startup folder.
                        // File.Move throws when the destination exists, so any earlier Restore.hw
                        // is deleted first; after a successful restore the previous database stays
                        // in that file.
                        if (File.Exists(toFile))File.Delete(toFile);
                        File.Move(sourceFile, toFile);

                        // If copying the chosen file fails, the saved file is copied back over
                        // obmevik with overwrite and the exception is rethrown to the outer
                        // handler, which shows its message. An exception from UpdateData reaches
                        // the same handler but leaves the copied file in place.
                        try { File.Copy(textBox1.Text, sourceFile); }
                        catch { File.Copy(toFile, sourceFile, true); throw; }
                        TS.Value = 80;
                        UpdateData();
                        TS.Value = 100;
                        MessageBox.Show("还原完成！");

                        
                       
                    }
                }
                catch (Exception err)
                {
                    MessageBox.Show(err.Message);
                }

                // Reached after success, after the second dialog is cancelled, or after an error
                // is shown; the bar stays visible at zero and the form then closes.
                TS.Value = 0;
            }
            this.Close();
        }

        private void button3_Click(object sender, EventArgs e)
        {
            this.Close();
        }
        //数据库加以升级
        private void UpdateData()
        {
            // Applies schema changes in two batches, each guarded by a CODE01 lookup for rows that
            // the batch itself inserts. Running this again on the same database therefore skips a
            // batch already applied: the first batch is keyed on C0102='3', the second on
            // C0102='20' with C0100='5'.
            hwClass h = new hwClass();

            DataTable dt = h.GetTable("SELECT TOP 1 C0100 FROM CODE01 WHERE C0102='3'");
            if (dt.Rows.Count == 0)
            {
                h.ExecData("alter table hwa00 alter column A0005 varchar(100)");

                h.ExecData("alter table hwS01 alter column S0131 varchar(4)");
                h.ExecData("update hwS01 set S0131='0000'");

                h.ExecData("alter table hwS01 add S0132 varchar(2) null");
                h.ExecData("update hwS01 set S0132='01'");

                h.ExecData("alter table hwA02 Add MID int");
                h.ExecData("alter table hwA02 Add A0224 char(2) null");
                h.ExecData("alter table hwA02 Add A0225 char(2) null");
                h.ExecData("alter table hwA02 Add A0230 varchar(30) null");
                h.ExecData("UPDATE HWA02 SET A0224='00',A0225='00'");
                h.ExecData("update hwA02 set MID=ID");

                h.ExecData("create table [HWS02] ([ID] int IDENTITY (1,1) PRIMARY KEY , [S0201] VarChar(10) null)");

                h.ExecData("alter table hwA00 add A0006 varchar(40) null");

                // Leaves HWS02 with S0201 set to '3.95': the row with ID 1 is updated when any
                // rows exist, otherwise one row is inserted.
                dt = h.GetTable("SELECT TOP 1 * FROM HWS02");
                if (dt.Rows.Count > 0)
                {
                    h.ExecData("update hws02 set S0201='3.95' WHERE ID=1");
                }
                else
                {
                    h.ExecData("INSERT INTO HWS02 (S0201) VALUES ('3.95')");
                }

                // P0101 to P0104 are set to digit strings before their type is changed to int
                // below, so existing values are numeric text when converted.
                h.ExecData("update hwR01 set P0101='0',P0102='0',P0103='1',P0104='0'");

                h.ExecData("alter table hwR01 Add P0100 int");
                h.ExecData("update hwR01 set P0100='0'");

                h.ExecData("alter table hwR01 alter column P0101 int");
                h.ExecData("alter table hwR01 alter column P0102 int");
                h.ExecData("alter table hwR01 alter column P0103 int");
                h.ExecData("alter table hwR01 alter column P0104 int");
                h.ExecData("alter table hwS02 Add S0200 INT,S0202 varchar(1) null,S0203 varchar(1) null");
                // login reads S0203 from this table when it loads and shows its notice while the
                // value is '0', the value set here.
                h.ExecData("update hwS02 set S0202='6',S0203='0'");

                h.ExecData("alter table hws01 Add S0133 varchar(3) null,S0134 char(3) null");
                h.ExecData("update hws01 set S0133='0',S0134='100'");

                // Thirteen rows with C0102='3' and codes '00' to '12' are inserted near the end of
                // the batch; finding them is what makes the guard at the top skip this batch on
                // later runs.
                h.ExecData("INSERT INTO CODE01 (C0100,C0101,C0102,C0103,C0104) VALUES ('00','','3','生辰代码','0')");
                h.ExecData("INSERT INTO CODE01 (C0100,C0101,C0102,C0103,C0104) VALUES ('01','子','3','生辰代码','1')");
                h.ExecData("INSERT INTO CODE01 (C0100,C0101,C0102,C0103,C0104) VALUES ('02','丑','3','生辰代码','2')");
                h.ExecData("INSERT INTO CODE01 (C0100,C0101,C0102,C0103,C0104) VALUES ('03','寅','3','生辰代码','3')");
                h.ExecData("INSERT INTO CODE01 (C0100,C0101,C0102,C0103,C0104) VALUES ('04','卯','3','生辰代码','4')");
                h.ExecData("INSERT INTO CODE01 (C0100,C0101,C0102,C0103,C0104) VALUES ('05','辰','3','生辰代码','5')");
                h.ExecData("INSERT INTO CODE01 (C0100,C0101,C0102,C0103,C0104) VALUES ('06','巳','3','生辰代码','6')");
                h.ExecData("INSERT INTO CODE01 (C0100,C0101,C0102,C0103,C0104) VALUES ('07','午','3','生辰代码','7')");
                h.ExecData("INSERT INTO CODE01 (C0100,C0101,C0102,C0103,C0104) VALUES ('08','未','3','生辰代码','8')");
                h.ExecData("INSERT INTO CODE01 (C0100,C0101,C0102,C0103,C0104) VALUES ('09','申','3','生辰代码','9')");
                h.ExecData("INSERT INTO CODE01 (C0100,C0101,C0102,C0103,C0104) VALUES ('10','酉','3','生辰代码','10')");
                h.ExecData("INSERT INTO CODE01 (C0100,C0101,C0102,C0103,C0104) VALUES ('11','戌','3','生辰代码','11')");
                h.ExecData("INSERT INTO CODE01 (C0100,C0101,C0102,C0103,C0104) VALUES ('12','亥','3','生辰代码','12')");

                // Fills the new A0230 column. For each HWA00 row, every HWA01 row whose A0100
                // equals that ID is found, and HWA02 rows whose A0200 equals that HWA01 ID receive
                // the HWA00 A0000 text. Example: HWA00 ID 5 with HWA01 IDs 8 and 9 updates the
                // HWA02 rows whose A0200 is 8 or 9. Single quotes are doubled for the SQL literal,
                // so a'b is written as 'a''b'.
                dt = h.GetTable("SELECT ID,A0000 FROM HWA00");
                DataTable dts = new DataTable();
                for (int i = 0; i < dt.Rows.Count; i++)
                {
                    dts = h.GetTable("SELECT ID FROM HWA01 WHERE A0100=" + dt.Rows[i][0].ToString());
                    for (int j = 0; j < dts.Rows.Count; j++)
                    {
                        h.ExecData("UPDATE HWA02 SET A0230='" + dt.Rows[i][1].ToString().Replace("'", "''")+"' WHERE A0200="+dts.Rows[j][0].ToString());
                    }
                }
            }
            // The second batch is guarded separately from the first. It adds two CODE01 rows in
            // category '20' and the A0404 column of HWA04.
            dt = h.GetTable("SELECT TOP 1 C0100 FROM CODE01 WHERE C0102='20' and C0100='5'");
            if (dt.Rows.Count == 0)
            {
                h.ExecData("INSERT INTO CODE01 (C0100,C0101,C0102,C0103,C0104) VALUES ('5','旁系·男','20','世系类别','6')");
                h.ExecData("INSERT INTO CODE01 (C0100,C0101,C0102,C0103,C0104) VALUES ('6','旁系·女','20','世系类别','7')");
                h.ExecData("alter table HWA04 Add A0404 char(10) null");
            }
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
            ComponentResourceManager resources = new ComponentResourceManager(typeof(DataRestore));
            this.button3 = new Button();
            this.button2 = new Button();
            this.button1 = new Button();
            this.textBox1 = new TextBox();
            this.label1 = new Label();
            this.SuspendLayout();
            // 
            // button3
            // 
            this.button3.Location = new Point(335, 85);
            this.button3.Name = "button3";
            this.button3.Size = new Size(75, 23);
            this.button3.TabIndex = 9;
            this.button3.Text = "退\u3000出";
            this.button3.UseVisualStyleBackColor = true;
            this.button3.Click += new EventHandler(this.button3_Click);
            // 
            // button2
            // 
            this.button2.Location = new Point(141, 85);
            this.button2.Name = "button2";
            this.button2.Size = new Size(75, 23);
            this.button2.TabIndex = 8;
            this.button2.Text = "还  原";
            this.button2.UseVisualStyleBackColor = true;
            this.button2.Click += new EventHandler(this.button2_Click);
            // 
            // button1
            // 
            this.button1.Location = new Point(452, 27);
            this.button1.Name = "button1";
            this.button1.Size = new Size(75, 23);
            this.button1.TabIndex = 7;
            this.button1.Text = "浏  览";
            this.button1.UseVisualStyleBackColor = true;
            this.button1.Click += new EventHandler(this.button1_Click);
            // 
            // textBox1
            // 
            this.textBox1.Location = new Point(115, 29);
            this.textBox1.Name = "textBox1";
            this.textBox1.Size = new Size(320, 21);
            this.textBox1.TabIndex = 6;
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.Location = new Point(32, 32);
            this.label1.Name = "label1";
            this.label1.Size = new Size(77, 12);
            this.label1.TabIndex = 5;
            this.label1.Text = "请选择路径：";
            // 
            // DataRestore
            // 
            this.AutoScaleDimensions = new SizeF(6F, 12F);
            this.AutoScaleMode = AutoScaleMode.Font;
            this.ClientSize = new Size(559, 134);
            this.Controls.Add(this.button3);
            this.Controls.Add(this.button2);
            this.Controls.Add(this.button1);
            this.Controls.Add(this.textBox1);
            this.Controls.Add(this.label1);
            this.Icon = ((Icon)(resources.GetObject("$this.Icon")));
            this.Name = "DataRestore";
            this.Text = "还原数据";
            this.Load += new EventHandler(this.DataRestore_Load);
            this.ResumeLayout(false);
            this.PerformLayout();
        }
    }
}
