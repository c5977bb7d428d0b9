/*
 * Login dialog that checks a user name and password against the first row of HWR01 and reports a
 * match by setting DialogResult to OK. On load it reads S0203 from HWS02 and shows a notice with
 * the initial login while that value is '0'. Four helpers read hardware identifiers through WMI
 * queries; each returns the first non-empty value it finds.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using System.Data;
using System.Management;

namespace OBMEVIK
{
    public class login : Form
    {
        private Label label1;
        private Label label2;
        private Button button1;
        private TextBox textBox1;
        private TextBox textBox2;
        private Button button2;
        private IContainer components = null;

        public login()
        {
            InitializeComponent();
        }

        private void login_Load(object sender, EventArgs e)
        {
            hwClass c=new hwClass();
            DataTable dt = new DataTable();
            // Any failure while reading HWS02 is shown as a message and the form still opens. When
            // the table has no rows, nothing is shown.
            try
            {
                dt=c.GetTable("SELECT TOP 1 S0202,S0203 FROM HWS02");
                if (dt.Rows.Count > 0)
                {
                    if (dt.Rows[0]["S0203"].ToString() == "0")
                    {
                        MessageBox.Show("本软件不需注册，如果出现要求注册页面请联系我。\n\n初始用户名：user01，密码：<PASSWORD>。\n\n修改登录信息即可取消该提示窗口!");
                    }
                }
            }
            catch (Exception err)
            {
                MessageBox.Show(err.Message);
            }
        }

        private void button1_Click(object sender, EventArgs e)
        {
            hwClass hw = new hwClass();
            // The stored user name in P0105 must equal the trimmed input exactly, including case.
            // P0106 is compared with hw.GetMD5 of the trimmed password, so only the hash is
            // checked, never the typed text itself.
            DataTable c = hw.GetTable("select top 1 * from HWR01");
            string sa = c.Rows[0]["P0105"].ToString();
            string pd = c.Rows[0]["P0106"].ToString();

            if (!sa.Equals(textBox1.Text.Trim()))
            {
                MessageBox.Show("你的用户名不正确，请重新输入！");
                return;
            }
            if (!pd.Equals(hw.GetMD5(textBox2.Text.Trim())))
            {
                MessageBox.Show("你的密码不正确，请重新输入！");
                return;
            }
            
            // Setting DialogResult closes the form when it is shown modally. After a failed check
            // the form stays open for another try.
            this.DialogResult = DialogResult.OK;

        }

        #region--------取电脑硬件ID号----------
        /// <summary>
        /// Returns the first non-empty ProcessorId, null when there are no processor instances, and
        /// an empty string when any step throws.
        /// </summary>
        private string GetCpuID()
        {
            try
            {
                //获取CPU序列号代码   
                ManagementClass mc = new ManagementClass("Win32_Processor");
                ManagementObjectCollection moc = mc.GetInstances();
                string strCpuID = null;
                foreach (ManagementObject mo in moc)
                {
                    strCpuID = mo.Properties["ProcessorId"].Value.ToString();
                    if (!"".Equals(strCpuID))
                        break;
                }
                return strCpuID;
            }
            catch
            {
                return "";
            }
        }

        //获取硬盘ID
        private string GetHardDiskID()
        {
            // Follows the same pattern over Win32_PhysicalMedia serial numbers. A null
            // SerialNumber throws in ToString, so the whole method returns an empty string instead
            // of going on to later disks.
            try
            {
                ManagementObjectSearcher searcher = new ManagementObjectSearcher("SELECT * FROM Win32_PhysicalMedia");
                String strHardDiskID = null;
                foreach (ManagementObject mo in searcher.Get())
                {
                    strHardDiskID = mo["SerialNumber"].ToString().Trim();
                    if (!"".Equals(strHardDiskID))
                        break;
                }
                return strHardDiskID;
            }
            catch
            {
                return "";
            }
        }

        //取网卡物理地址
        private string GetNetworkID()
        {
            // Adapter configurations with no MAC address give a null value, which throws in
            // ToString and ends in the catch with an empty string.
            try
            {
                ManagementObjectSearcher query = new ManagementObjectSearcher
                ("SELECT   *   FROM   Win32_NetworkAdapterConfiguration");
                String NetCardID = null;
                foreach (ManagementObject mo in query.Get())
                {
                    NetCardID = mo["MACAddress"].ToString().Trim();
                    if (!"".Equals(NetCardID))
                        break;
                }
                return NetCardID;
            }
            catch
            {
                return "";
            }
        }
        //获取主板ID
        private string GetBaseBoardID()
        {
            try
            {
                ManagementObjectSearcher query = new ManagementObjectSearcher("SELECT * FROM Win32_BaseBoard");
                String strBaseBoardID = null;
                foreach (ManagementObject mo in query.Get())
                {
                    strBaseBoardID = mo["SerialNumber"].ToString().Trim();
                    if (!"".Equals(strBaseBoardID))
                        break;
                }
                return strBaseBoardID;
            }
            catch
            {
                return "";
            }
        }
        #endregion
        private void button2_Click(object sender, EventArgs e)
        {
            // Sets Cancel, so the dialog closes without reporting a successful login.
            this.DialogResult = DialogResult.Cancel;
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
            ComponentResourceManager resources = new ComponentResourceManager(typeof(login));
            this.label1 = new Label();
            this.label2 = new Label();
            this.button1 = new Button();
            this.textBox1 = new TextBox();
            this.textBox2 = new TextBox();
            this.button2 = new Button();
            this.SuspendLayout();
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.BackColor = Color.Transparent;
            this.label1.Font = new Font("宋体", 9F, FontStyle.Bold, GraphicsUnit.Point, ((byte)(134)));
            this.label1.ForeColor = Color.White;
            this.label1.Location = new Point(110, 55);
            this.label1.Name = "label1";
            this.label1.Size = new Size(57, 12);
            this.label1.TabIndex = 2;
            this.label1.Text = "用户名：";
            // 
            // label2
            // 
            this.label2.AutoSize = true;
            this.label2.BackColor = Color.Transparent;
            this.label2.Font = new Font("宋体", 9F, FontStyle.Bold, GraphicsUnit.Point, ((byte)(134)));
            this.label2.ForeColor = Color.White;
            this.label2.Location = new Point(110, 108);
            this.label2.Name = "label2";
            this.label2.Size = new Size(57, 12);
            this.label2.TabIndex = 3;
            this.label2.Text = "密\u3000码：";
            // 
            // button1
            // 
            this.button1.Location = new Point(112, 156);
            this.button1.Name = "button1";
            this.button1.Size = new Size(75, 23);
            this.button1.TabIndex = 3;
            this.button1.Tag = "0";
            this.button1.Text = "登  录";
            this.button1.UseVisualStyleBackColor = true;
            this.button1.Click += new EventHandler(this.button1_Click);
            // 
            // textBox1
            // 
            this.textBox1.Location = new Point(168, 52);
            this.textBox1.Name = "textBox1";
            this.textBox1.Size = new Size(145, 21);
            this.textBox1.TabIndex = 1;
            // 
            // textBox2
            // 
            this.textBox2.Location = new Point(168, 103);
            this.textBox2.Name = "textBox2";
            this.textBox2.Size = new Size(145, 21);
            this.textBox2.TabIndex = 2;
            this.textBox2.UseSystemPasswordChar = true;
            // 
            // button2
            // 
            this.button2.Location = new Point(235, 156);
            this.button2.Name = "button2";
            this.button2.Size = new Size(75, 23);
            this.button2.TabIndex = 4;
            this.button2.Tag = "0";
            this.button2.Text = "退\u3000出";
            this.button2.UseVisualStyleBackColor = true;
            this.button2.Click += new EventHandler(this.button2_Click);
            // 
            // login
            // 
            this.AutoScaleDimensions = new SizeF(6F, 12F);
            this.AutoScaleMode = AutoScaleMode.Font;
            this.BackgroundImage = global::OBMEVIK.Properties.Resources.Stonehenge;
            this.BackgroundImageLayout = ImageLayout.Stretch;
            this.ClientSize = new Size(423, 231);
            this.Controls.Add(this.button2);
            this.Controls.Add(this.textBox1);
            this.Controls.Add(this.button1);
            this.Controls.Add(this.label2);
            this.Controls.Add(this.label1);
            this.Controls.Add(this.textBox2);
            this.Icon = ((Icon)(resources.GetObject("$this.Icon")));
            this.Name = "login";
            this.StartPosition = FormStartPosition.CenterScreen;
            this.Text = "家族宗谱 V3.96";
            this.Load += new EventHandler(this.login_Load);
            this.ResumeLayout(false);
            this.PerformLayout();
        }
    }
}
