/*
 * Lets the user pick a member through three cascading drop-downs, preview that member's photo and
 * replace it with a chosen image file. Choosing in comboBox1 reloads comboBox2 with HWA01 rows
 * whose A0100 equals the chosen ID. Choosing there reloads comboBox3 with the matching HWA02 rows,
 * and choosing a member loads Photo\<MID>.jpg from the startup folder. Saving copies the picked
 * file to that path.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using System.IO;

namespace OBMEVIK
{
    public class MemberPhoto : Form
    {
        private ComboBox comboBox1;
        private ComboBox comboBox2;
        private ComboBox comboBox3;
        private TextBox textBox1;
        private Button button1;
        private PictureBox pictureBox1;
        private Button button2;
        private Button button3;
        private IContainer components = null;
        private hwClass h = new hwClass();

        public MemberPhoto()
        {
            InitializeComponent();
        }

        private void MemberPhoto_Load(object sender, EventArgs e)
        {
            // Binding a non-empty table selects its first row and raises SelectedIndexChanged, so
            // the lower two lists fill in turn without further clicks.
            comboBox1.DataSource = h.Decode(h.GetTable("SELECT ID,A0000 FROM HWA00"), "A0000");
        }

        private void comboBox1_SelectedIndexChanged(object sender, EventArgs e)
        {
            comboBox2.DataSource = h.Decode(h.GetParamTable("SELECT ID,A0101 FROM HWA01 WHERE A0100=?", comboBox1.SelectedValue), "A0101");
        }

        private void comboBox2_SelectedIndexChanged(object sender, EventArgs e)
        {
            comboBox3.DataSource = h.Decode(h.GetParamTable("SELECT MID,A0201 FROM HWA02 WHERE A0200=? ORDER BY A0207,A0219", comboBox2.SelectedValue), "A0201");
        }

        private void comboBox3_SelectedIndexChanged(object sender, EventArgs e)
        {
            string file = Path.Combine(Application.StartupPath, "Photo", comboBox3.SelectedValue + ".jpg");
            // Reading the bytes into a MemoryStream, unlike Image.FromFile, leaves the file
            // unlocked so a later save can overwrite it; a missing file clears the preview.
            pictureBox1.Image = File.Exists(file) ? Image.FromStream(new MemoryStream(File.ReadAllBytes(file))) : null;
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
            if (comboBox3.SelectedValue == null)
            {
                MessageBox.Show("请选择成员！");
                return;
            }
            if (textBox1.Text == "")
            {
                MessageBox.Show("请选择照片！");
                return;
            }
            try
            {
                // Loading and disposing the image only checks that the file decodes; a non-image
                // throws into the catch before anything is copied, while any image format is
                // copied unchanged under the .jpg name.
                Image.FromFile(textBox1.Text).Dispose();
                Directory.CreateDirectory(Path.Combine(Application.StartupPath, "Photo"));
                // Overwrite is true, so a member's existing photo is replaced.
                File.Copy(textBox1.Text, Path.Combine(Application.StartupPath, "Photo", comboBox3.SelectedValue + ".jpg"), true);
                // Re-running the selection handler reloads the preview from the newly copied file.
                comboBox3_SelectedIndexChanged(sender, e);
                MessageBox.Show("保存完成！");
            }
            catch (Exception err)
            {
                MessageBox.Show(err.Message);
            }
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
            this.comboBox1 = new ComboBox();
            this.comboBox2 = new ComboBox();
            this.comboBox3 = new ComboBox();
            this.textBox1 = new TextBox();
            this.button1 = new Button();
            this.pictureBox1 = new PictureBox();
            this.button2 = new Button();
            this.button3 = new Button();
            ((ISupportInitialize)(this.pictureBox1)).BeginInit();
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
            // comboBox3
            // 
            this.comboBox3.DisplayMember = "A0201";
            this.comboBox3.DropDownStyle = ComboBoxStyle.DropDownList;
            this.comboBox3.Location = new Point(12, 39);
            this.comboBox3.Name = "comboBox3";
            this.comboBox3.Size = new Size(180, 20);
            this.comboBox3.TabIndex = 2;
            this.comboBox3.ValueMember = "MID";
            this.comboBox3.SelectedIndexChanged += new EventHandler(this.comboBox3_SelectedIndexChanged);
            // 
            // textBox1
            // 
            this.textBox1.Location = new Point(12, 66);
            this.textBox1.Name = "textBox1";
            this.textBox1.Size = new Size(287, 21);
            this.textBox1.TabIndex = 3;
            // 
            // button1
            // 
            this.button1.Location = new Point(312, 65);
            this.button1.Name = "button1";
            this.button1.Size = new Size(75, 23);
            this.button1.TabIndex = 4;
            this.button1.Text = "浏  览";
            this.button1.UseVisualStyleBackColor = true;
            this.button1.Click += new EventHandler(this.button1_Click);
            // 
            // pictureBox1
            // 
            this.pictureBox1.BorderStyle = BorderStyle.FixedSingle;
            this.pictureBox1.Location = new Point(12, 93);
            this.pictureBox1.Name = "pictureBox1";
            this.pictureBox1.Size = new Size(287, 240);
            this.pictureBox1.SizeMode = PictureBoxSizeMode.Zoom;
            this.pictureBox1.TabIndex = 5;
            // 
            // button2
            // 
            this.button2.Location = new Point(312, 281);
            this.button2.Name = "button2";
            this.button2.Size = new Size(75, 23);
            this.button2.TabIndex = 6;
            this.button2.Text = "保  存";
            this.button2.UseVisualStyleBackColor = true;
            this.button2.Click += new EventHandler(this.button2_Click);
            // 
            // button3
            // 
            this.button3.Location = new Point(312, 310);
            this.button3.Name = "button3";
            this.button3.Size = new Size(75, 23);
            this.button3.TabIndex = 7;
            this.button3.Text = "退\u3000出";
            this.button3.UseVisualStyleBackColor = true;
            this.button3.Click += new EventHandler(this.button3_Click);
            // 
            // MemberPhoto
            // 
            this.AutoScaleDimensions = new SizeF(6F, 12F);
            this.AutoScaleMode = AutoScaleMode.Font;
            this.ClientSize = new Size(399, 345);
            this.Controls.Add(this.comboBox1);
            this.Controls.Add(this.comboBox2);
            this.Controls.Add(this.comboBox3);
            this.Controls.Add(this.textBox1);
            this.Controls.Add(this.button1);
            this.Controls.Add(this.pictureBox1);
            this.Controls.Add(this.button2);
            this.Controls.Add(this.button3);
            this.Name = "MemberPhoto";
            this.Text = "编辑照片";
            this.Load += new EventHandler(this.MemberPhoto_Load);
            ((ISupportInitialize)(this.pictureBox1)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();
        }
    }
}
