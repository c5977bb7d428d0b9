/*
 * Builds a Windows form that lists records in a two-level tree and turns the selected second-level
 * entry into printable output. Each node's Tag holds its row ID, and PPrintChart reads members
 * with the selected node's ID and page and font settings with its parent's ID. PPrintChart gives
 * each member a column through a recursive pass and a row by generation. It then joins markup
 * fragments from the PPrint helpers, each a VML text box or line with a rising shape number,
 * copies an HTML template into the chosen folder and fills its placeholders through WritePubFile.
 * Other helpers turn numbers into Chinese numerals and write document text to a fixed temporary
 * path in gb2312.
 */
using System;
using System.ComponentModel;
using System.Data;
using System.Drawing;
using System.Text;
using System.Windows.Forms;
using System.IO;
using System.Management;

namespace OBMEVIK
{
    public partial class FamilyPrint : Form
    {
        private TreeView treeView1;
        private TextBox textBox1;
        private Button button5;
        private Button button1;
        private Button button2;
        private Button button3;
        private IContainer components = null;

        string path;

        public FamilyPrint()
        {
            InitializeComponent();
        }

        /// <summary>
        /// Fills the tree once when the form loads. Each HWA00 row becomes a top-level node, and
        /// the HWA01 rows whose A0100 equals that row's ID become its children. Both levels keep
        /// their row ID in Tag, which the print code reads back instead of the node text. ExpandAll
        /// shows every child so one can be picked at once.
        /// </summary>
        private void FamilyPrint_Load(object sender, EventArgs e)
        {
            hwClass h = new hwClass();
            foreach (DataRow r in h.Decode(h.GetTable("SELECT ID, A0000 FROM HWA00"), "A0000").Rows)
            {
                TreeNode node = treeView1.Nodes.Add(r["A0000"].ToString());
                node.Tag = r["ID"];
                // The parent's ID is bound to the ? placeholder, so one query runs for each
                // top-level node.
                foreach (DataRow v in h.Decode(h.GetParamTable("SELECT ID, A0101 FROM HWA01 WHERE A0100=?", r["ID"]), "A0101").Rows)
                {
                    node.Nodes.Add(v["A0101"].ToString()).Tag = v["ID"];
                }
            }
            treeView1.ExpandAll();
        }

        /// <summary>
        /// Returns true, after showing a prompt, when no node is selected or the selected node is
        /// top-level. Only a child node lets printing go on, because the print code needs both its
        /// Tag and its parent's Tag. Callers return when this is true.
        /// </summary>
        private bool NoVolume()
        {
            if (treeView1.SelectedNode != null && treeView1.SelectedNode.Parent != null) return false;
            MessageBox.Show("请选择卷宗！");
            return true;
        }

        private void button1_Click(object sender, EventArgs e)
        {
            if (NoVolume()) return;
            // The chart is written into this folder, so an empty box stops here before any query
            // runs.
            if (textBox1.Text == "")
            {
                MessageBox.Show("请选择输出路径！");
                return;
            }
            PPrintChart(treeView1.SelectedNode.Text);
        }

        private void button2_Click(object sender, EventArgs e)
        {
            // Only the node check guards this path; the folder box is not checked before
            // WPrintBiography gets the node text.
            if (!NoVolume()) WPrintBiography(treeView1.SelectedNode.Text);
        }

        private void button3_Click(object sender, EventArgs e)
        {
            this.Close();
        }

        /// <summary>
        /// 世系图：世代为行；无子者占下一列，父亲与长子同列
        /// </summary>
        protected void PPrintChart(string Title)
        {
            // Every step runs inside one try, so a failing query, cast or file operation stops the
            // chart at that step and shows only the exception message.
            try
            {
                hwClass h = new hwClass();
                // The setup row comes from the parent node, while members come from the selected
                // node. S0130 feeds both the page width (PagePt with 0) and the page height
                // (PagePt with 1). S0121/S0122 set the title font, S0124/S0125 the generation
                // labels and S0127/S0128 the names.
                DataRow s = h.GetSetup(treeView1.SelectedNode.Parent.Tag);
                double w = PagePt(s["S0130"].ToString(), 0);
                // Rows are sorted by A0207, then A0219. The Y base taken from dt.Rows[0] and the
                // one-label-per-generation loop both depend on the A0207 order.
                DataTable dt = h.Decode(h.GetParamTable("SELECT MID, A0201, A0207, A0208, A0218, A0219 FROM HWA02 WHERE A0200=? ORDER BY A0207, A0219", treeView1.SelectedNode.Tag), "A0201", "A0208");
                if (dt.Rows.Count == 0)
                {
                    MessageBox.Show("没有成员，无法打印！");
                    return;
                }
                dt.Columns.Add("X", typeof(double));
                // Y is an expression column, so it is computed from A0207 rather than set. The
                // first row's A0207 is written into the expression as a literal, which puts the
                // lowest generation at 120pt and each later one 80pt lower. For example, with a
                // first value of 5, a member with A0207 of 7 gets (7-5)*80+120 = 280.
                dt.Columns.Add("Y", typeof(double), "(A0207-" + dt.Rows[0]["A0207"] + ")*80+120");
                // col is the next free column, shared by all PlaceMember calls. oh numbers the
                // shapes from 300 upward, so it never reaches the 293 that PPrintTitle hard-codes.
                int col = 0, oh = 300;
                foreach (DataRow r in dt.Rows)
                {
                    // A row whose A0218 matches no MID in this table has no parent in the chart,
                    // so it is treated as a root. The recursive pass that starts from it sets X
                    // for its whole subtree. Roots are met in A0207, A0219 order, so earlier trees
                    // take the left columns.
                    if (dt.Select("MID=" + r["A0218"]).Length == 0) PlaceMember(dt, r, ref col);
                }
                // The title goes first because PPrintTitle also emits the _x0000_t202 shape type
                // that every later text box names.
                string text = PPrintTitle(Title, s["S0121"].ToString(), s["S0122"].ToString());
                object gen = null;
                foreach (DataRow r in dt.Rows)
                {
                    // A label is emitted whenever A0207 differs from the previous row; this gives
                    // one label per generation only because the rows are sorted. Arguments are
                    // evaluated left to right, so oh.ToString() and (oh++).ToString() both yield
                    // the same number, say 300, and oh then becomes 301. Each shape therefore uses
                    // one number as both its ID and its oh. The label sits at x 0 on the row's Y
                    // and joins A0207 and A0208 with a comma.
                    if (!r["A0207"].Equals(gen)) text += NOPPrintOrder(oh.ToString(), 0, (double)r["Y"], r["A0207"] + "," + r["A0208"], (oh++).ToString(), s["S0124"].ToString(), s["S0125"].ToString(), "1", w, "1", "0", 1, 0, 36, 36);
                    gen = r["A0207"];
                    // The name box uses the X set by PlaceMember and the Y of the member's
                    // generation.
                    text += PPrintName(oh.ToString(), r["X"].ToString(), r["Y"].ToString(), r["A0201"].ToString(), (oh++).ToString(), s["S0127"].ToString(), s["S0128"].ToString(), "1", w);
                    // A connector is drawn for each row whose MID equals this member's A0218; a
                    // root matches none and gets no line.
                    foreach (DataRow p in dt.Select("MID=" + r["A0218"]))
                    {
                        // The line starts at the parent's Y plus 45.35, the height of the
                        // PPrintName box, so it runs from the bottom of the parent's name to the
                        // top of the child's. LineSpace 11 moves both ends right, into the
                        // 22.68pt-wide box.
                        text += PPrintLine(oh.ToString(), p["X"].ToString(), ((double)p["Y"] + 45.35).ToString(), r["X"].ToString(), r["Y"].ToString(), "black", (oh++).ToString(), "1", w, 11);
                    }
                }
                string file = textBox1.Text + "\\" + Title + ".htm";
                // The qzhw.htm template beside the executable is copied over any existing file of
                // the same title and then rewritten in place. An earlier chart with that title is
                // replaced.
                File.Copy(Application.StartupPath + "\\qzhw.htm", file, true);
                WritePubFile(file, text, w.ToString(), PagePt(s["S0130"].ToString(), 1).ToString());
                MessageBox.Show("世系图生成完成！");
            }
            catch (Exception err)
            {
                MessageBox.Show(err.Message);
            }
        }

        /// <summary>
        /// Sets X for r and every row below it and returns r's column. Children, found by A0218
        /// equal to r's MID and sorted by A0219, are placed first, and r takes the column of the
        /// first child. A childless row takes the next free column. For example, a parent with two
        /// childless children puts them in columns 0 and 1 and itself in column 0, giving X values
        /// of 72, 108 and 72.
        /// </summary>
        private int PlaceMember(DataTable dt, DataRow r, ref int col)
        {
            int c = -1;
            foreach (DataRow k in dt.Select("A0218=" + r["MID"], "A0219"))
            {
                int i = PlaceMember(dt, k, ref col);
                if (c < 0) c = i;
            }
            if (c < 0) c = col++;
            // Adds a 72pt left margin plus 36pt per column; column 3 gives 180pt.
            r["X"] = 72 + c * 36;
            return c;
        }

        /// <summary>
        /// 兄弟排序：1 长，2 次，其余为中文数字
        /// </summary>
        protected string GetBOrder(string Order)
        {
            // Empty input returns an empty string without any number conversion. Any other value
            // goes through GetChineseOrder, where text that is not an integer makes
            // Convert.ToInt32 throw.
            switch (Order)
            {
                case "": return "";
                case "1": return "长";
                case "2": return "次";
                default: return GetChineseOrder(Order, "1");
            }
        }

        /// <summary>
        /// 排行，以中文数字表示
        /// </summary>
        protected string GetPaiHang(string PaiHang)
        {
            // Unlike GetBOrder, 1, 2 and the empty string get no special case; an empty string
            // reaches Convert.ToInt32 and throws there.
            return GetChineseOrder(PaiHang, "1");
        }

        /// <summary>
        /// 数字转为中文数字：OrderType 为 "1" 时用一二三…十百，为 "0" 时用壹贰叁…拾佰
        /// </summary>
        protected string GetChineseOrder(string Order, string OrderType)
        {
            // OrderType "0" selects the formal digit set; any other value, not just "1", selects
            // the common set.
            string digits = OrderType == "0" ? "零壹贰叁肆伍陆柒捌玖" : "零一二三四五六七八九";
            string ten = OrderType == "0" ? "拾" : "十";
            string hundred = OrderType == "0" ? "佰" : "百";
            // Covers 0 through 999. n / 100 indexes the ten-character digit string, so 1000 or
            // more, or a negative number, indexes past it and throws.
            int n = Convert.ToInt32(Order);
            string strRet = "";
            if (n >= 100)
            {
                strRet = digits[n / 100] + hundred;
                // 零 is added when the hundreds are followed by a single nonzero digit: 105 gives
                // 一百零五, while 100 stays 一百.
                if (n % 100 > 0 && n % 100 < 10) strRet += digits[0];
            }
            if (n % 100 >= 10)
            {
                // The tens digit is written from 20 up, and also for teens that follow hundreds:
                // 15 gives 十五, 115 gives 一百一十五 and 25 gives 二十五.
                if (n >= 100 || n % 100 >= 20) strRet += digits[n % 100 / 10];
                strRet += ten;
            }
            // A zero in the units place is dropped except for 0 itself, so 20 gives 二十 and 0 gives
            // 零.
            if (n % 10 > 0 || n == 0) strRet += digits[n % 10];
            return strRet;
        }

        /// <summary>
        /// 行传的第四行（聘、娶），与第三行一样只有宽栏
        /// </summary>
        protected string BForthLine(string RowNum, string Content, string FontName, string FontSize, string FontColor)
        {
            return BThirdLine(RowNum, Content, FontName, FontSize, FontColor);
        }

        protected string BTableBottom()
        {
            // Closes a table and adds an empty paragraph holding a non-breaking space, which
            // leaves a gap before whatever follows.
            return "</table><p class=MsoNormal><o:p>&nbsp;</o:p></p>";
        }

        /// <summary>
        /// 行传写入临时文件，编码与 BHead 声明的 gb2312 一致
        /// </summary>
        protected void WriteDocFile(string Content)
        {
            // The path is fixed and File.WriteAllText replaces any file already there, so each
            // call overwrites the last output.
            File.WriteAllText("C:\\WINDOWS\\TEMP\\qzhw.doc", Content, Encoding.GetEncoding("gb2312"));
        }

        /// <summary>
        /// Disposes the component container when one exists, then lets the base form release its
        /// controls.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Creates and places the tree, the folder box and four buttons, and wires the click
        /// handlers and the Load handler. HideSelection is false so the chosen node stays
        /// highlighted while a button has focus.
        /// </summary>
        private void InitializeComponent()
        {
            this.treeView1 = new TreeView();
            this.textBox1 = new TextBox();
            this.button5 = new Button();
            this.button1 = new Button();
            this.button2 = new Button();
            this.button3 = new Button();
            this.SuspendLayout();
            // 
            // treeView1
            // 
            this.treeView1.HideSelection = false;
            this.treeView1.Location = new Point(12, 12);
            this.treeView1.Name = "treeView1";
            this.treeView1.Size = new Size(250, 280);
            this.treeView1.TabIndex = 0;
            // 
            // textBox1
            // 
            this.textBox1.Location = new Point(278, 13);
            this.textBox1.Name = "textBox1";
            this.textBox1.Size = new Size(200, 21);
            this.textBox1.TabIndex = 1;
            // 
            // button5
            // 
            this.button5.Location = new Point(484, 12);
            this.button5.Name = "button5";
            this.button5.Size = new Size(75, 23);
            this.button5.TabIndex = 2;
            this.button5.Text = "浏  览";
            this.button5.UseVisualStyleBackColor = true;
            this.button5.Click += new EventHandler(this.button5_Click);
            // 
            // button1
            // 
            this.button1.Location = new Point(278, 60);
            this.button1.Name = "button1";
            this.button1.Size = new Size(90, 23);
            this.button1.TabIndex = 3;
            this.button1.Text = "打印世系图";
            this.button1.UseVisualStyleBackColor = true;
            this.button1.Click += new EventHandler(this.button1_Click);
            // 
            // button2
            // 
            this.button2.Location = new Point(278, 100);
            this.button2.Name = "button2";
            this.button2.Size = new Size(90, 23);
            this.button2.TabIndex = 4;
            this.button2.Text = "打印行传";
            this.button2.UseVisualStyleBackColor = true;
            this.button2.Click += new EventHandler(this.button2_Click);
            // 
            // button3
            // 
            this.button3.Location = new Point(484, 269);
            this.button3.Name = "button3";
            this.button3.Size = new Size(75, 23);
            this.button3.TabIndex = 5;
            this.button3.Text = "退\u3000出";
            this.button3.UseVisualStyleBackColor = true;
            this.button3.Click += new EventHandler(this.button3_Click);
            // 
            // FamilyPrint
            // 
            this.AutoScaleDimensions = new SizeF(6F, 12F);
            this.AutoScaleMode = AutoScaleMode.Font;
            this.ClientSize = new Size(574, 304);
            this.Controls.Add(this.treeView1);
            this.Controls.Add(this.textBox1);
            this.Controls.Add(this.button5);
            this.Controls.Add(this.button1);
            this.Controls.Add(this.button2);
            this.Controls.Add(this.button3);
            this.Name = "FamilyPrint";
            this.Text = "打印族谱";
            this.Load += new EventHandler(this.FamilyPrint_Load);
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        /// <summary>
        ///  替换公示的内容
        /// </summary>
        /// <param name="FileName">文件名</param>
        /// <param name="NewContent">替换的内容</param>
        /// <param name="PageWidth">页面宽度</param>
        /// <param name="PageHeight">页面高度</param>
        public void WritePubFile(string FileName, string NewContent, string PageWidth, string PageHeight)
        {
            // The same gb2312 encoding is used to read and to write, so the template's text is
            // kept as read.
            Encoding ecding = Encoding.GetEncoding("gb2312");

            StreamReader sr = null;
            StreamWriter sw = null;
            string strcontent = "";
            try
            {
                // If reading fails, the message is shown and the file is left as it is.
                sr = new StreamReader(FileName, ecding);
                strcontent = sr.ReadToEnd();
                sr.Close();
                sr.Dispose();
            }
            catch (Exception exc)
            {
                MessageBox.Show(exc.Message);
                return;
            }
            finally
            {
                // This also runs after the catch returns, so the reader is released when ReadToEnd
                // fails. Closing a reader that is already closed does nothing.
                if (sr != null)
                {
                    sr.Close();
                    sr.Dispose();
                }
            }

            // Placeholders are replaced in this order, so any $PageWidth$ or $PageHeight$ text
            // inside NewContent is replaced as well. If the template lacks a placeholder, nothing
            // happens for it.
            strcontent = strcontent.Replace("$qzhw$", NewContent).Replace("$PageWidth$", PageWidth).Replace("$PageHeight$", PageHeight);
            try
            {
                // append is false, so the file is truncated and holds only the replaced text.
                sw = new StreamWriter(FileName, false, ecding);
                sw.Write(strcontent);
                sw.Flush();
            }
            catch (Exception exc)
            {
                MessageBox.Show(exc.Message);
            }
            finally
            {
                if (sw != null)
                {
                    sw.Close();
                    sw.Dispose();
                }
            }
        }

        /// <summary>
        /// 打印姓名栏
        /// </summary>
        /// <param name="ID">当前id</param>
        /// <param name="PointX">起始位置X坐标（pt）</param>
        /// <param name="PointY">起始位置Y坐标（pt）</param>
        /// <param name="Name">具体内容</param>
        /// <param name="oh">当前id</param>
        /// <param name="FontName">字体</param>
        /// <param name="FontSize">字号</param>
        /// <param name="PrintOrder">打印顺序 1：正序 2：逆序</param>
        /// <param name="PageWidth">页面的宽度（pt）</param>
        protected string PPrintName(string ID, string PointX, string PointY, string Name, string oh, string FontName, string FontSize, string PrintOrder, double PageWidth)
        {
            string temp = "";
            // The id joins a fixed prefix with ID. type names the _x0000_t202 text-box type that
            // PPrintTitle defines.
            temp = "<!--[if gte vml 1]><v:shape id='_x0000_n10" + ID + "' type='#_x0000_t202'";
            if (PrintOrder == "1")
            {
                // PrintOrder "1" uses PointX as the left edge. Any other value mirrors it as
                // PageWidth − PointX − 22, so PageWidth 595 and PointX 72 put the box at 501pt.
                temp = temp + "style='position:absolute;left:" + PointX + "pt;top:" + PointY + "pt;width:22.68pt;height:45.35pt;";
            }
            else
            {
                temp = temp + "style='position:absolute;left:" + (PageWidth - Convert.ToDouble(PointX) - 22).ToString() + "pt;top:" + PointY + "pt;width:22.68pt;height:45.35pt;";
            }
            // z-index is the ID, so shapes emitted later with higher numbers are stacked above
            // earlier ones.
            temp = temp + "z-index:" + ID + ";mso-wrap-distance-left:2.88pt;mso-wrap-distance-top:2.88pt;";
            temp = temp + "mso-wrap-distance-right:2.88pt;mso-wrap-distance-bottom:2.88pt' filled='f'";
            temp = temp + "fillcolor='white [7]' stroked='f' strokecolor='black [0]' insetpen='t' o:cliptowrap='t'>";
            temp = temp + "<v:fill color2='white [7]'/>";
            temp = temp + "<v:stroke color2='white [7]'>";
            temp = temp + "<o:left v:ext='view' color='black [0]' color2='white [7]' joinstyle='miter' insetpen='t'/>";
            temp = temp + "<o:top v:ext='view' color='black [0]' color2='white [7]' joinstyle='miter' insetpen='t'/>";
            temp = temp + "<o:right v:ext='view' color='black [0]' color2='white [7]' joinstyle='miter' insetpen='t'/>";
            temp = temp + "<o:bottom v:ext='view' color='black [0]' color2='white [7]' joinstyle='miter' insetpen='t'/>";
            temp = temp + "<o:column v:ext='view' color='black [0]' color2='white [7]'/>";
            temp = temp + "</v:stroke>";
            temp = temp + "<v:shadow color='#ccc [4]'/>";
            // vertical-ideographic layout with tb-rl writing mode runs the name top to bottom
            // inside the narrow 22.68 by 45.35pt box.
            temp = temp + "<v:textbox style='layout-flow:vertical-ideographic;mso-column-margin:2mm'";
            temp = temp + "inset='0,0,0,0'>";
            temp = temp + "<![if RotText]><div style='writing-mode:tb-rl'>";
            temp = temp + "<p class=MsoNormal style='mso-pagination:none;text-align:center;text-align:";
            temp = temp + "center'><span style='font-size:" + FontSize + "pt;font-family:"+FontName+";mso-ascii-font-family:";
            temp = temp + "黑体;mso-han-font-family:黑体;color:black;language:ZH;mso-ansi-language:ZH;";
            temp = temp + "mso-fareast-language:ZH'>" + Name + "</span></p>";
            temp = temp + "</div><![endif]></v:textbox>";
            // The pub block repeats the shape number as oh and as Qsid. The whole shape sits in a
            // conditional comment with no non-VML fallback, unlike PPrintResume and
            // PPrintExtension.
            temp = temp + "<![if pub]><b:otyEscherText type='OplPo' oty='1' oh='" + oh + "'>";
            temp = temp + "<b:FUserChangedFmt>True</b:FUserChangedFmt>";
            temp = temp + "<b:FMoved>True</b:FMoved>";
            temp = temp + "<b:Txwp>3</b:Txwp>";
            temp = temp + "<b:Oid>(```````````</b:Oid>";
            temp = temp + "<b:OidAssociated>(```````````</b:OidAssociated>";
            temp = temp + "<b:Qsid>" + ID + "</b:Qsid>";
            temp = temp + "<b:FOverlap priv='2900'>True</b:FOverlap>";
            temp = temp + "<b:FNoWrap priv='2A00'>True</b:FNoWrap>";
            temp = temp + "<b:FIrregOverlap>True</b:FIrregOverlap>";
            temp = temp + "<b:Qtf>2</b:Qtf>";
            temp = temp + "<b:DxlMax>288000</b:DxlMax>";
            temp = temp + "<b:DylMax>576000</b:DylMax>";
            temp = temp + "</b:otyEscherText>";
            temp = temp + "<![endif]>";
            temp = temp + "</v:shape><![endif]-->";


            return temp;
        }

        /// <summary>
        /// 打印栏目名
        /// </summary>
        /// <param name="ID">新闻中的id</param>
        /// <param name="PointX">起始x坐标</param>
        /// <param name="PointY">起始Y坐标</param>
        /// <param name="Name">栏目名称</param>
        /// <param name="oh">自定义的id</param>
        /// <param name="FontName">字体名称</param>
        /// <param name="FontSize">字体大小</param>
        /// <param name="PrintOrder">打印顺序</param>
        /// <param name="PageWidth">页面长度</param>
        protected string PPrintTop(string ID, string PointX, string PointY, string Name, string oh, string FontName, string FontSize, string PrintOrder, double PageWidth)
        {
            // Follows the PPrintName layout with a shorter 39.69pt box and a fixed z-index of 9.
            // Its different id prefix keeps a name and a top label with the same ID from sharing
            // an id.
            string temp = "<!--[if gte vml 1]><v:shape id='_x0000_t10" + ID + "' type='#_x0000_t202'";
            if (PrintOrder == "1")
            {
                temp = temp + "style='position:absolute;left:" + PointX + "pt;top:" + PointY + "pt;width:22.67pt;height:39.69pt;";
            }
            else
            {
                temp = temp + "style='position:absolute;left:" + (PageWidth - Convert.ToDouble(PointX) - 22).ToString() + "pt;top:" + PointY + "pt;width:22.67pt;height:39.69pt;";
            }
            temp = temp + " z-index:9;mso-wrap-distance-left:2.88pt;mso-wrap-distance-top:2.88pt;";
            temp = temp + "mso-wrap-distance-right:2.88pt;mso-wrap-distance-bottom:2.88pt' filled='f'";
            temp = temp + "fillcolor='white [7]' stroked='f' strokecolor='black [0]' insetpen='t' o:cliptowrap='t'>";
            temp = temp + "<v:fill color2='white [7]'/>";
            temp = temp + "<v:stroke color2='white [7]'>";
            temp = temp + "<o:left v:ext='view' color='black [0]' color2='white [7]' joinstyle='miter' insetpen='t'/>";
            temp = temp + "<o:top v:ext='view' color='black [0]' color2='white [7]' joinstyle='miter' insetpen='t'/>";
            temp = temp + "<o:right v:ext='view' color='black [0]' color2='white [7]' joinstyle='miter' insetpen='t'/>";
            temp = temp + "<o:bottom v:ext='view' color='black [0]' color2='white [7]' joinstyle='miter' insetpen='t'/>";
            temp = temp + "<o:column v:ext='view' color='black [0]' color2='white [7]'/>";
            temp = temp + "</v:stroke>";
            temp = temp + "<v:shadow color='#ccc [4]'/>";
            temp = temp + "<v:textbox style='layout-flow:vertical-ideographic;mso-column-margin:2mm' inset='0,0,0,0'>";
            temp = temp + "<![if RotText]><div style='writing-mode:tb-rl'>";
            temp = temp + "<p class=MsoNormal style='mso-pagination:none;text-align:center;text-align:";
            temp = temp + "center'><span style='font-size:" + FontSize + "pt;font-family:" + FontName + ";mso-ascii-font-family:";
            temp = temp + "楷体_GB2312;mso-han-font-family:楷体_GB2312;color:black;language:ZH;mso-ansi-language:";
            temp = temp + "ZH;mso-fareast-language:ZH'>" + Name + "</span></p>";
            temp = temp + "</div><![endif]></v:textbox>";
            temp = temp + "<![if pub]><b:otyEscherText type='OplPo' oty='1' oh='" + oh + "'>";
            temp = temp + "<b:FUserChangedFmt>True</b:FUserChangedFmt>";
            temp = temp + "<b:FMoved>True</b:FMoved>";
            temp = temp + "<b:Txwp>3</b:Txwp>";
            temp = temp + "<b:Oid>(```````````</b:Oid>";
            temp = temp + "<b:OidAssociated>(```````````</b:OidAssociated>";
            temp = temp + "<b:Qsid>" + ID + "</b:Qsid>";
            temp = temp + "<b:FOverlap>True</b:FOverlap>";
            temp = temp + "<b:FNoWrap>True</b:FNoWrap>";
            temp = temp + "<b:Qtf>2</b:Qtf>";
            temp = temp + "<b:DxlMax>288000</b:DxlMax>";
            temp = temp + "<b:DylMax>504000</b:DylMax>";
            temp = temp + "</b:otyEscherText>";
            temp = temp + "<![endif]>";
            temp = temp + "</v:shape><![endif]-->";

            return temp;
        }

        /// <summary>
        /// 打印内容
        /// </summary>
        /// <param name="ID">id</param>
        /// <param name="StartPointX">起始X坐标</param>
        /// <param name="StartPointY">起始YY坐标</param>
        /// <param name="Width">宽度</param>
        /// <param name="Height">高度</param>
        /// <param name="Content">内容</param>
        /// <param name="oh">id</param>
        /// <param name="FontName">字体名称</param>
        /// <param name="FontSize">子字号</param>
        /// <param name="PrintOrder">打印顺序</param>
        /// <param name="PageWidth">页面宽度</param>
        protected string PPrintResume(string ID, string StartPointX, string StartPointY, string Width, string Height, string Content, string oh, string FontName, string FontSize, string PrintOrder, double PageWidth)
        {

            //临时存储的变量
            string temp = "<!--[if gte vml 1]><v:shape id='_x0000_r11" + ID + "' type='#_x0000_t202'";
            // Unlike the name boxes, the mirrored left edge subtracts the full Width. With
            // PageWidth 595, StartPointX 100 and Width 150 the box starts at 345pt.
            if (PrintOrder == "1")
            {
                temp = temp + " style='position:absolute;left:" + StartPointX + "pt;top:" + StartPointY + "pt;width:" + Width + "pt;height:" + Height + "pt;";
            }
            else
            {
                temp = temp + " style='position:absolute;left:" + (PageWidth - Convert.ToDouble(StartPointX) - Convert.ToDouble(Width)).ToString() + "pt;top:" + StartPointY + "pt;width:" + Width + "pt;height:" + Height + "pt;";
            }
            temp = temp + " z-index:" + ID + ";mso-wrap-distance-left:2.88pt;mso-wrap-distance-top:2.88pt;";
            temp = temp + "mso-wrap-distance-right:2.88pt;mso-wrap-distance-bottom:2.88pt' filled='f'";
            temp = temp + " fillcolor='white [7]' stroked='f' strokecolor='black [0]' insetpen='t' o:cliptowrap='t'>";
            temp = temp + "<v:fill color2='white [7]'/>";
            temp = temp + "<v:stroke color2='white [7]'>";
            temp = temp + "<o:left v:ext='view' color='black [0]' color2='white [7]' joinstyle='miter' insetpen='t'/>";
            temp = temp + "<o:top v:ext='view' color='black [0]' color2='white [7]' joinstyle='miter' insetpen='t'/>";
            temp = temp + "<o:right v:ext='view' color='black [0]' color2='white [7]' joinstyle='miter' insetpen='t'/>";
            temp = temp + "<o:bottom v:ext='view' color='black [0]' color2='white [7]' joinstyle='miter' insetpen='t'/>";
            temp = temp + "<o:column v:ext='view' color='black [0]' color2='white [7]'/>";
            temp = temp + "</v:stroke>";
            temp = temp + "<v:shadow color='#ccc [4]'/>";
            // In normal order the text flows horizontally, in mirrored order vertically.
            if (PrintOrder == "1")
            {
                temp = temp + "<v:textbox style='mso-column-margin:2mm' inset='0,0,0,0'/>";
            }
            else
            {
                temp = temp + "<v:textbox style='layout-flow:vertical-ideographic;mso-column-margin:2mm' inset='0,0,0,0'/>";
            }

            temp = temp + "<![if pub]><b:otyEscherText type='OplPo' oty='1' oh='" + oh + "'>";
            temp = temp + "<b:FUserChangedFmt>True</b:FUserChangedFmt>";
            temp = temp + "<b:FMoved>True</b:FMoved>";
            temp = temp + "<b:Txwp>3</b:Txwp>";
            temp = temp + "<b:Oid>(```````````</b:Oid>";
            temp = temp + "<b:OidAssociated>(```````````</b:OidAssociated>";
            temp = temp + "<b:Qsid>" + ID + "</b:Qsid>";
            temp = temp + "<b:DxlMax>1551075</b:DxlMax>";
            temp = temp + "<b:DylMax>432000</b:DylMax>";
            temp = temp + "</b:otyEscherText>";
            temp = temp + "<![endif]>";
            temp = temp + "</v:shape><![endif]-->";


            // The non-VML fallback is placed as the VML shape. Its table cell is fixed at 163×46 px
            // no matter what Width and Height are.
            temp = temp + "<![if !vml]><span style='mso-ignore:vglayout;position:absolute;z-index:" + ID + ";left:" + (PrintOrder == "1" ? StartPointX : (PageWidth - Convert.ToDouble(StartPointX) - Convert.ToDouble(Width)).ToString()) + "pt;top:" + StartPointY + "pt;width:"
              + Width + "pt;height:" + Height + "pt'>";
            temp = temp + "<table cellpadding=0 cellspacing=0><tr>";
            temp = temp + "<td width=163 height=46 style='vertical-align:top'><![endif]>";
            // The div names the VML shape through v:shape, so under VML the text below fills the
            // shape whose textbox element was closed empty above.
            temp = temp + "<div v:shape='_x0000_r11" + ID + "' style='padding:0pt 0pt 0pt 0pt' class=shape>";
            // line-height 75% draws the lines of the content closer together.
            temp = temp + "<p class=MsoNormal style='mso-pagination:none;line-height:75%'><span ";
            temp = temp + "style='font-size:" + FontSize + "pt;line-height:75%;font-family:" + FontName + ";mso-ascii-font-family:";
            temp = temp + "仿宋_GB2312;mso-han-font-family:仿宋_GB2312;language:ZH;mso-ansi-language:ZH;";
            temp = temp + "mso-fareast-language:ZH'>" + Content + "</span></p>";
            temp = temp + "</div><![if !vml]></td></tr></table>";
            temp = temp + "</span><![endif]>";

            return temp;
        }

        /// <summary>
        /// 打印线条
        /// </summary>
        /// <param name="LineSpace">线条距离名字</param>
        protected string PPrintLine(string ID, string StartPointX, string StartPointY, string EndPointX, string EndPointY, string LineColor, string oh, string PrintOrder, double PageWidth, short LineSpace)
        {

            string temp = "";
            // z-index is fixed at 4, so lines lie under name boxes whose shape numbers are above
            // 4, as all of PPrintChart's are.
            temp = "<!--[if gte vml 1]><v:line id='_x0000_l10" + ID + "' style='position:absolute;z-index:4;mso-wrap-distance-left:2.88pt;";
            temp = temp + "mso-wrap-distance-top:2.88pt;mso-wrap-distance-right:2.88pt;";
            if (PrintOrder == "1")
            {
                // In normal order both ends move right by LineSpace; with X 72 and LineSpace 11
                // the line runs at 83pt.
                temp = temp + " mso-wrap-distance-bottom:2.88pt' from='" + (Convert.ToDouble(StartPointX) + LineSpace).ToString() + "pt," + StartPointY + "pt' to='" + (Convert.ToDouble(EndPointX) + LineSpace).ToString() + "pt," + EndPointY + "pt'";
            }
            else
            {
                // In mirrored order x becomes PageWidth − X − LineSpace, so the line keeps to the
                // mirrored name box. For example, PageWidth 595, X 100 and LineSpace 11 give 484pt.
                temp = temp + " mso-wrap-distance-bottom:2.88pt' from='" + (PageWidth - Convert.ToDouble(StartPointX) - LineSpace).ToString() + "pt," + StartPointY + "pt' to='" + (PageWidth - Convert.ToDouble(EndPointX) - LineSpace).ToString() + "pt," + EndPointY + "pt'";
            }
            temp = temp + "strokecolor='" + LineColor + "' strokeweight='1pt' o:cliptowrap='t'>";
            temp = temp + "<v:stroke color2='white [7]'>";
            temp = temp + "<o:left v:ext='view' color='black [0]' color2='white [7]'/>";
            temp = temp + "<o:top v:ext='view' color='black [0]' color2='white [7]'/>";
            temp = temp + "<o:right v:ext='view' color='black [0]' color2='white [7]'/>";
            temp = temp + "<o:bottom v:ext='view' color='black [0]' color2='white [7]'/>";
            temp = temp + "<o:column v:ext='view' color='black [0]' color2='white [7]'/>";
            temp = temp + "</v:stroke>";
            temp = temp + "<v:shadow color='#ccc [4]'/>";
            temp = temp + "<![if pub]><b:otyEscher type='OplPo' oty='32' oh='" + oh + "'>";
            temp = temp + "<b:FUserChangedFmt>True</b:FUserChangedFmt>";
            temp = temp + "<b:FMoved>True</b:FMoved>";
            temp = temp + "<b:Txwp>0</b:Txwp>";
            temp = temp + "<b:Oid>(```````````</b:Oid>";
            temp = temp + "<b:OidAssociated>(```````````</b:OidAssociated>";
            temp = temp + "</b:otyEscher>";
            temp = temp + "<![endif]>";
            temp = temp + "</v:line><![endif]-->";

            return temp;
        }

        /// <summary>
        /// 打印“提”字标记
        /// </summary>
        protected string PPrintExtension(string ID, string PointX, string PointY, string oh, string FontName, string FontSize, string PrintOrder, double PageWidth)
        {

            string temp;
            // The 提 mark is a 14.18 by 14.17pt box. Mirrored order uses PageWidth − PointX − 13,
            // so PageWidth 595 and PointX 200 put it at 382pt.
            if (PrintOrder == "1")
            {
                temp = "<!--[if gte vml 1]><v:shape id='_x0000_e10" + ID + "' type='#_x0000_t202' style='position:absolute;left:" + PointX + "pt;";
            }
            else
            {
                temp = "<!--[if gte vml 1]><v:shape id='_x0000_e10" + ID + "' type='#_x0000_t202' style='position:absolute;left:" + (PageWidth - Convert.ToDouble(PointX) - 13).ToString() + "pt;";
            }
            temp = temp + "top:" + PointY + "pt;width:14.18pt;height:14.17pt;z-index:5;mso-wrap-distance-left:2.88pt;";
            temp = temp + " mso-wrap-distance-top:2.88pt;mso-wrap-distance-right:2.88pt;";
            temp = temp + "mso-wrap-distance-bottom:2.88pt' filled='f' fillcolor='white [7]' stroked='f'";
            temp = temp + "strokecolor='black [0]' insetpen='t' o:cliptowrap='t'>";
            temp = temp + "<v:fill color2='white [7]'/>";
            temp = temp + "<v:stroke color2='white [7]'>";
            temp = temp + "<o:left v:ext='view' color='black [0]' color2='white [7]' joinstyle='miter' insetpen='t'/>";
            temp = temp + "<o:top v:ext='view' color='black [0]' color2='white [7]' joinstyle='miter' insetpen='t'/>";
            temp = temp + "<o:right v:ext='view' color='black [0]' color2='white [7]' joinstyle='miter' insetpen='t'/>";
            temp = temp + "<o:bottom v:ext='view' color='black [0]' color2='white [7]' joinstyle='miter' insetpen='t'/>";
            temp = temp + "<o:column v:ext='view' color='black [0]' color2='white [7]'/>";
            temp = temp + "</v:stroke>";
            temp = temp + "<v:shadow color='#ccc [4]'/>";
            temp = temp + "<v:textbox style='mso-column-margin:2mm' inset='0,0,0,0'/>";
            temp = temp + "<![if pub]><b:otyEscherText type='OplPo' oty='1' oh='" + oh + "'>";
            temp = temp + "<b:FUserChangedFmt>True</b:FUserChangedFmt>";
            temp = temp + "<b:FMoved>True</b:FMoved>";
            temp = temp + "<b:Txwp>3</b:Txwp>";
            temp = temp + "<b:Oid>(```````````</b:Oid>";
            temp = temp + "<b:OidAssociated>(```````````</b:OidAssociated>";
            temp = temp + "<b:Qsid>" + ID + "</b:Qsid>";
            temp = temp + "<b:DxlMax>180000</b:DxlMax>";
            temp = temp + "<b:DylMax>180000</b:DylMax>";
            temp = temp + "</b:otyEscherText>";
            temp = temp + "<![endif]>";
            temp = temp + "</v:shape><![endif]-->";
            // The fallback is placed as the VML shape.
            temp = temp + "<![if !vml]><span style='mso-ignore:vglayout;position:absolute;z-index:5;left:" + (PrintOrder == "1" ? PointX : (PageWidth - Convert.ToDouble(PointX) - 13).ToString()) + "pt;top:" + PointY + "pt;width:" +
                "14.18pt;height:14.17pt'>";
            temp = temp + "<table cellpadding=0 cellspacing=0><tr>";
            // The fallback cell is 19 by 19 px, close to the 14pt box at 96 pixels per inch.
            temp = temp + "<td width=19 height=19 style='vertical-align:top'><![endif]>";
            temp = temp + "<div v:shape='_x0000_e10" + ID + "' style='padding:0pt 0pt 0pt 0pt' class=shape>";
            temp = temp + "<p class=MsoNormal style='mso-pagination:none'><span style='font-size:" + FontSize + "pt;font-family:" + FontName + ";";
            temp = temp + "mso-ascii-font-family:楷体_GB2312;mso-han-font-family:楷体_GB2312;language:ZH;";
            temp = temp + "mso-ansi-language:ZH;mso-fareast-language:ZH'>提</span></p>";
            temp = temp + "</div><![if !vml]></td></tr></table>";
            temp = temp + "</span><![endif]>";


            return temp;
        }




        /// <summary>
        /// 简报标题
        /// </summary>
        protected string PPrintTitle(string Title, string FontName, string FontSize)
        {
            string temp = "";
            // Defines _x0000_t202 as a rectangular text-box type. The shapes from the other PPrint
            // methods name it in type, so this markup must come before them.
            temp = "<!--[if gte vml 1]><v:shapetype id='_x0000_t202' coordsize='21600,21600' o:spt='202' path='m,l,21600r21600,l21600,xe'>";
            temp = temp + "<v:stroke joinstyle='miter'/><v:path gradientshapeok='t' o:connecttype='rect'/></v:shapetype>";
            // The title's position and size are fixed at 164.09pt from the left and 70.86pt from
            // the top, 250.08pt wide. They stay the same whatever the page width.
            temp = temp + "<v:shape id='_x0000_s1025' type='#_x0000_t202' style='position:absolute;left:164.09pt;top:70.86pt;width:250.08pt;height:30pt;z-index:1;";
            temp = temp + "mso-wrap-distance-left:2.88pt;mso-wrap-distance-top:2.88pt; mso-wrap-distance-right:2.88pt;mso-wrap-distance-bottom:2.88pt' ";
            temp = temp + "filled='f' fillcolor='white [7]' stroked='f' strokecolor='black [0]' insetpen='t' o:cliptowrap='t'>";
            temp = temp + "<v:fill color2='white [7]'/><v:stroke color2='white [7]'>";
            temp = temp + "<o:left v:ext='view' color='black [0]' color2='white [7]'/><o:top v:ext='view' color='black [0]' color2='white [7]'/>";
            temp = temp + "<o:right v:ext='view' color='black [0]' color2='white [7]'/><o:bottom v:ext='view' color='black [0]' color2='white [7]'/>";
            temp = temp + "<o:column v:ext='view' color='black [0]' color2='white [7]'/></v:stroke><v:shadow color='#ccc [4]'/>";
            temp = temp + "<v:textbox style='mso-column-margin:2mm' inset='2.88pt,2.88pt,2.88pt,2.88pt'/>";
            // oh 293 and Qsid 1 are fixed, so a second title in one page would repeat them.
            // PPrintChart numbers its own shapes from 300.
            temp = temp + "<![if pub]><b:otyEscherText type='OplPo' oty='1' oh='293'>";
            temp = temp + "<b:FUserChangedFmt priv='200'>True</b:FUserChangedFmt><b:Txwp priv='402'>3</b:Txwp>";
            temp = temp + "<b:Oid priv='C05'>(```````````</b:Oid><b:OidAssociated priv='D05'>(```````````</b:OidAssociated>";
            temp = temp + "<b:Qsid priv='2704'>1</b:Qsid><b:DxlMax priv='AA04'>2160000</b:DxlMax>";
            temp = temp + "<b:DylMax priv='AB04'>468000</b:DylMax></b:otyEscherText>";
            temp = temp + "<![endif]></v:shape><![endif]-->";
            // The fallback span is given in pixels, at 212 by 94 and 320 by 50, apart from the pt
            // values used by the VML shape.
            temp = temp + "<![if !vml]><span style='mso-ignore:vglayout;position:absolute;z-index:0;left:212px;top:94px;width:320px;height:50px'>";
            temp = temp + "<table cellpadding=0 cellspacing=0><tr><td width=320 height=50 style='vertical-align:top'><![endif]>";
            temp = temp + "<div v:shape='_x0000_s1025' style='padding:2.88pt 2.88pt 2.88pt 2.88pt' class=shape>";
            temp = temp + "<p class=MsoNormal style='mso-pagination:none;text-align:center;text-align:";
            temp = temp + "center'><span style='font-size:" + FontSize + "pt;font-family:" + FontName + ";mso-default-font-family:";
            temp = temp + "黑体;mso-ascii-font-family:黑体;mso-han-font-family:宋体;color:black;language:";
            temp = temp + "ZH;mso-ansi-language:EN;mso-fareast-language:ZH;mso-bidi-language:AR-SA'>" + Title + "</span></p>";
            temp = temp + "</div><![if !vml]></td></tr></table>";
            temp = temp + "</span><![endif]>";

            return temp;
        }
    }


}
