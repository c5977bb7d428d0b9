/*
 * Builds HTML/VML markup strings for a vertical text box that shows a generation label ending in
 * "世", and handles a folder-picker button. The two builders place the box horizontally from
 * GeneOrder and the current page number. GeneOrder "0" keeps the given X, "1" mirrors the box to
 * the right edge, and "2" and "3" alternate between the two by odd or even page. The second
 * builder wraps its shape in a conditional comment and adds Publisher-specific elements, and the
 * first does not.
 */
using System;
using System.Windows.Forms;
using Excel = Microsoft.Office.Interop.Excel;
using Word = Microsoft.Office.Interop.Word;
using ppt = Microsoft.Office.Interop.Publisher;
using System.Data.OleDb;
using System.Management;


namespace OBMEVIK
{
	/// <summary>
	/// FamilyPrint 的摘要说明。
	/// </summary>
	public partial class FamilyPrint : System.Windows.Forms.Form
	{
		/// <summary>
		/// Returns one VML text-box shape for a generation label, positioned with margin-left and
		/// margin-top in points. The label is GetChineseOrder applied to the first comma field of
		/// OrderName with mode "0", followed by "世".
		/// </summary>
		private string NOPrintWordOrder(string ID, string OrderName, string PointX, string PointY, string Order, string FontName, string FontSize, string PrintOrder, double PageWidth, string PrintZB, string GeneOrder, int CurPageNo)
		{
			string outtxt = " <v:shape id='_x0000_s10" + ID + "' type='#_x0000_t202' style='position:absolute; left:0;text-align:left;";
			// "0" uses PointX as given. "1" mirrors it as PageWidth - 36 - PointX, so PageWidth
			// 595 and PointX 20 give margin-left 539pt, leaving 2pt beside the 34pt-wide box.
			switch (GeneOrder)
			{
				case "0":
					outtxt = outtxt + " margin-left:" + PointX + "pt;margin-top:" + PointY + "pt;width:34pt;height:80pt;z-index:" + ID + "' stroked='f'>";
					break;
				case "1":
					// Convert.ToInt16 needs PointX to be whole-number text within short range, so
					// "20.5" throws FormatException.
					outtxt = outtxt + " margin-left:" + (PageWidth - 36 - Convert.ToInt16(PointX)).ToString() + "pt;margin-top:" + PointY + "pt;width:34pt;height:80pt;z-index:0" + ID + "' stroked='f'>";
					break;
				case "2":
					// "2" puts odd pages at PointX and mirrors even pages. With PointX 20 on a
					// 595pt page, page 3 gets 20pt and page 4 gets 539pt.
					if (CurPageNo % 2 == 1)
					{
						outtxt = outtxt + " margin-left:" + PointX + "pt;margin-top:" + PointY + "pt;width:34pt;height:80pt;z-index:" + ID + "' stroked='f'>";
					}
					else
					{
						outtxt = outtxt + " margin-left:" + (PageWidth - 36 - Convert.ToInt16(PointX)).ToString() + "pt;margin-top:" + PointY + "pt;width:34pt;height:80pt;z-index:0" + ID + "' stroked='f'>";
					}
					break;
				case "3":
					// "3" is the reverse of "2": even pages use PointX and odd pages are mirrored.
					if (CurPageNo % 2 == 0)
					{
						outtxt = outtxt + " margin-left:" + PointX + "pt;margin-top:" + PointY + "pt;width:34pt;height:80pt;z-index:" + ID + "' stroked='f'>";
					}
					else
					{
						outtxt = outtxt + " margin-left:" + (PageWidth - 36 - Convert.ToInt16(PointX)).ToString() + "pt;margin-top:" + PointY + "pt;width:34pt;height:80pt;z-index:0" + ID + "' stroked='f'>";
					}
					break;
			}
			// vertical-ideographic makes the label run top to bottom. The table inside the RotText
			// and !mso conditions is markup aimed at renderers other than Office.
			outtxt = outtxt + "  <v:textbox style='layout-flow:vertical-ideographic' inset='.5mm,.3mm,.5mm,.3mm'>";
			outtxt = outtxt + "   <![if RotText]><![if !mso]>";
			outtxt = outtxt + "   <table cellpadding=0 cellspacing=0 width='100%'>";
			outtxt = outtxt + "    <tr>";
			outtxt = outtxt + "     <td><![endif]>";
			outtxt = outtxt + "<div>";
			outtxt = outtxt + "<p class=MsoNormal align=center style='text-align:center'>";
			outtxt = outtxt + "<span style='font-size:" + FontSize + "pt; font-family:" + FontName + ";mso-ascii-font-family:\"Times New Roman\";mso-hansi-font-family:" + "\"Times New Roman\"'>" + GetChineseOrder(OrderName.Split(',')[0], "0") + "世";
			if (PrintZB == "1")
			{
				// When PrintZB is "1", the second comma field of Order is appended. Order must
				// then contain a comma, or indexing [1] throws IndexOutOfRangeException.
				outtxt = outtxt + " " + Order.Split(',')[1];
			}
			outtxt = outtxt + "</span></p> ";
			outtxt = outtxt + "</div>";
			outtxt = outtxt + "     <![if !mso]></td>";
			outtxt = outtxt + "    </tr>";
			outtxt = outtxt + "   </table>";
			outtxt = outtxt + "   <![endif]><![endif]></v:textbox>";
			outtxt = outtxt + " </v:shape>";
			return outtxt;
			
		}                              
		/// <summary>
		/// 非世代打印世次

		/// </summary>
		/// <param name="PrintOrder">带序代序</param>
		protected string NOPPrintOrder(string ID, double PointX, double PointY, string Order, string oh,string FontName, string FontSize, string PrintOrder, double PageWidth, string PrintZB, string GeneOrder, int CurPageNo, double MarginTop, double MarginLeft, double MarginRight)
		{
			/* 打印世次带泰谱排列方式 */

			string outtxt = "<!--[if gte vml 1]><v:shape id='_x0000_o10" + ID + "' type='#_x0000_t202' style='position:absolute;";
			// Unlike NOPrintWordOrder, this uses absolute left and top with the margins added, in
			// a 26pt by 60pt box. The mirrored case ignores PointX and uses PageWidth - 26 -
			// MarginRight, so PageWidth 420 and MarginRight 30 give left 364pt.
			switch (GeneOrder)
			{
				case "0":
					outtxt = outtxt + "left:" + (PointX + MarginLeft).ToString() + "pt;top:" + (PointY + MarginTop).ToString() + "pt;width:26pt;height:60pt;z-index:1;visibility:visible;";
					break;
				case "1":
					outtxt = outtxt + "left:" + (PageWidth - 26 - MarginRight).ToString() + "pt;top:" + (PointY + MarginTop).ToString() + "pt;width:26pt;height:60pt;z-index:1;visibility:visible;";
					break;
				case "2":
					// "2" keeps odd pages at PointX + MarginLeft and right-aligns even pages. "3"
					// at the next case does the opposite.
					if (CurPageNo % 2 == 1)
					{
						outtxt = outtxt + "left:" + (PointX + MarginLeft).ToString() + "pt;top:" + (PointY + MarginTop).ToString() + "pt;width:26pt;height:60pt;z-index:1;visibility:visible;";
					}
					else
					{
						outtxt = outtxt + "left:" + (PageWidth - 26 - MarginRight).ToString() + "pt;top:" + (PointY + MarginTop).ToString() + "pt;width:26pt;height:60pt;z-index:1;visibility:visible;";
					}
					break;
				case "3":
					if (CurPageNo % 2 == 0)
					{
						outtxt = outtxt + "left:" + (PointX + MarginLeft).ToString() + "pt;top:" + (PointY + MarginTop).ToString() + "pt;width:26pt;height:60pt;z-index:1;visibility:visible;";
					}
					else
					{
						outtxt = outtxt + "left:" + (PageWidth - 26 - MarginRight).ToString() + "pt;top:" + (PointY + MarginTop).ToString() + "pt;width:26pt;height:60pt;z-index:1;visibility:visible;";
					}
					break;
			}
			// Sets equal 2.88pt wrap distances on all four sides. The shape is unfilled and
			// unstroked, so only the text shows.
			outtxt += "mso-wrap-distance-left:2.88pt;mso-wrap-distance-top:2.88pt;";
			outtxt += "mso-wrap-distance-right:2.88pt;mso-wrap-distance-bottom:2.88pt' filled='f'";
			outtxt += "fillcolor='white [7]' stroked='f' strokecolor='black [0]' insetpen='t' o:cliptowrap='t'>";
			outtxt += "<v:fill color2='white [7]'/>";
			outtxt += "<v:stroke color2='white [7]'>";
			outtxt += "<o:left v:ext='view' color='black [0]' color2='white [7]' joinstyle='miter' insetpen='t'/>";
			outtxt += "<o:top v:ext='view' color='black [0]' color2='white [7]' joinstyle='miter' insetpen='t'/>";
			outtxt += "<o:right v:ext='view' color='black [0]' color2='white [7]' joinstyle='miter' insetpen='t'/>";
			outtxt += "<o:bottom v:ext='view' color='black [0]' color2='white [7]' joinstyle='miter' insetpen='t'/>";
			outtxt += "<o:column v:ext='view' color='black [0]' color2='white [7]'/>";
			outtxt += "</v:stroke>";
			outtxt += "<v:shadow color='#ccc [4]'/>";
			outtxt += "<v:textbox style='layout-flow:vertical-ideographic;mso-column-margin:2mm'";
			outtxt += "inset='0,0,0,0'>";
			outtxt += "<![if RotText]>";
			outtxt += "<div style='writing-mode:tb-rl'>";
			outtxt += "<p class=MsoNormal style='mso-pagination:none;text-align:center;text-align:";
			outtxt += "center'><span style='font-size:" + FontSize + "pt;font-family:" + FontName + ";mso-ascii-font-family:";
			outtxt += "黑体;mso-latin-font-family:宋体;mso-han-font-family:宋体;language:ZH;mso-ansi-language:";
			// Here the label comes from the first comma field of Order with GetChineseOrder mode
			// "1", not from a separate name argument.
			outtxt += "ZH;mso-fareast-language:ZH'>" + GetChineseOrder(Order.Split(',')[0], "1") + "世";
			if (PrintZB == "1")
			{
				// Same rule as the other builder: with PrintZB "1", Order needs a second comma
				// field.
				outtxt = outtxt + " " + Order.Split(',')[1];
			}
			outtxt += "</span></p>";
			outtxt += "</div><![endif]></v:textbox>";
			// The pub-conditional block carries Publisher object properties. The caller's oh value
			// and the shape ID (as Qsid) are inserted, and the other values are fixed.
			outtxt += "<![if pub]><b:otyEscherText type='OplPo' oty='1' oh='" + oh + "'>";
			outtxt += "<b:FUserChangedFmt priv='200'>True</b:FUserChangedFmt>";
			outtxt += "<b:FMoved priv='300'>True</b:FMoved>";
			outtxt += "<b:Txwp priv='402'>3</b:Txwp>";
			outtxt += "<b:Oid priv='C05'>(```````````</b:Oid>";
			outtxt += "<b:OidAssociated priv='D05'>(```````````</b:OidAssociated>";
			outtxt += "<b:Qsid priv='2704'>" + ID + "</b:Qsid>";
			outtxt += "<b:FIrregOverlap priv='2D00'>True</b:FIrregOverlap>";
			outtxt += "<b:Qtf priv='3404'>2</b:Qtf>";
			outtxt += "<b:DxlMax priv='AA04'>288000</b:DxlMax>";
			outtxt += "<b:DylMax priv='AB04'>576000</b:DylMax>";
			outtxt += "</b:otyEscherText>";
			outtxt += "<![endif]>";
			// The whole shape sits inside an "if gte vml 1" conditional comment, so readers
			// without VML support see only a comment.
			outtxt += "</v:shape><![endif]-->";
			return outtxt;
		}
		/// <summary>
		/// Lets the user choose a folder. On OK the selected path replaces textBox1.Text, and on
		/// cancel the text is left unchanged.
		/// </summary>
		private void button5_Click(object sender, System.EventArgs e)
		{
			FolderBrowserDialog fbd = new System.Windows.Forms.FolderBrowserDialog();
			if (fbd.ShowDialog() == DialogResult.OK)
			{
				textBox1.Text = fbd.SelectedPath.ToString();
			}
		}
	}
}
