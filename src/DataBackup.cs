/*
 * Copies the obmevik file from the application folder to a path the user picks. Browse fills the
 * text box from a save dialog whose default name comes from hwClass.GetCurDate. Backup reads that
 * box, drives the main window's progress bar while copying, and closes the form however the copy
 * ends.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using System.IO;

namespace OBMEVIK
{
    public class DataBackup : Form
    {
        private Button button3;
        private Button button2;
        private Button button1;
        private TextBox textBox1;
        private Label label1;
        private IContainer components = null;

        public DataBackup()
        {
            InitializeComponent();
        }

        private void button1_Click(object sender, EventArgs e)
        {
            SaveFileDialog saveFileDialog1 = new SaveFileDialog();
            // The suggested name is whatever GetCurDate("1") returns, followed by the .hw
            // extension.
            saveFileDialog1.FileName = new hwClass().GetCurDate("1") + ".hw";

            if (saveFileDialog1.ShowDialog() == DialogResult.OK)
            {
                textBox1.Text = saveFileDialog1.FileName.ToString();
            }
        }

        private void button2_Click(object sender, EventArgs e)
        {
            if (textBox1.Text == "")
            {
                MessageBox.Show("请选择文件所在的路径！");
                return;
            }
            // The cast requires the form to be shown as an MDI child of hwMain; otherwise
            // MdiParent is null and this line throws before any copy starts.
            ToolStripProgressBar TS = ((hwMain)this.MdiParent).toolStripProgressBar1;
            TS.Visible = true;
            try
            {
                TS.Value = 50;
                // Overwrite is true, so an existing file at the chosen path is replaced.
                File.Copy(Application.StartupPath + "\\obmevik", textBox1.Text, true);
                TS.Value = 100;
                MessageBox.Show("备份完成！");
            }
            catch (Exception err)
            {
                MessageBox.Show(err.Message);
            }
            // The reset runs after both success and failure, so the bar is cleared before the form
            // closes.
            TS.Value = 0;
            this.Close();
        }

        private void button3_Click(object sender, EventArgs e)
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
            this.button3.TabIndex = 4;
            this.button3.Text = "退\u3000出";
            this.button3.UseVisualStyleBackColor = true;
            this.button3.Click += new EventHandler(this.button3_Click);
            // 
            // button2
            // 
            this.button2.Location = new Point(141, 85);
            this.button2.Name = "button2";
            this.button2.Size = new Size(75, 23);
            this.button2.TabIndex = 3;
            this.button2.Text = "备  份";
            this.button2.UseVisualStyleBackColor = true;
            this.button2.Click += new EventHandler(this.button2_Click);
            // 
            // button1
            // 
            this.button1.Location = new Point(452, 27);
            this.button1.Name = "button1";
            this.button1.Size = new Size(75, 23);
            this.button1.TabIndex = 2;
            this.button1.Text = "浏  览";
            this.button1.UseVisualStyleBackColor = true;
            this.button1.Click += new EventHandler(this.button1_Click);
            // 
            // textBox1
            // 
            this.textBox1.Location = new Point(115, 29);
            this.textBox1.Name = "textBox1";
            this.textBox1.Size = new Size(320, 21);
            this.textBox1.TabIndex = 1;
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.Location = new Point(32, 32);
            this.label1.Name = "label1";
            this.label1.Size = new Size(77, 12);
            this.label1.TabIndex = 0;
            this.label1.Text = "请选择路径：";
            // 
            // DataBackup
            // 
            this.AutoScaleDimensions = new SizeF(6F, 12F);
            this.AutoScaleMode = AutoScaleMode.Font;
            this.ClientSize = new Size(559, 134);
            this.Controls.Add(this.button3);
            this.Controls.Add(this.button2);
            this.Controls.Add(this.button1);
            this.Controls.Add(this.textBox1);
            this.Controls.Add(this.label1);
            this.Name = "DataBackup";
            this.Text = "数据备份";
            this.ResumeLayout(false);
            this.PerformLayout();
        }
    }
}
