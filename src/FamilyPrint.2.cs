/*
 * Builds a Word-readable HTML document that lists the members under the selected tree node, then
 * drives Word to save it as a .doc on the desktop and open it for the user. WPrintBiography reads
 * one settings row from HWS01, fetches HWA02 member rows in one of two orders, decodes their text
 * columns and assembles the HTML. The HTML is built in a fixed order: BHead, then BTitle, then for
 * each run of rows sharing A0207 a table made of BTableTop, BFirstLine and per member BSecondLine,
 * BThirdLine and BForthLine, closed by BTableBottom. Progress is reported on the MDI parent's
 * status-strip bar throughout.
 */
using System;
using System.Data;
using System.Drawing;
using System.Windows.Forms;

namespace OBMEVIK
{
    public partial class FamilyPrint : System.Windows.Forms.Form
    {
        /// <summary>
        /// Needs treeView1.SelectedNode to have a Parent, since the settings query reads the
        /// parent's Tag while the member queries read the node's own Tag. Title is printed as the
        /// document heading. The bar moves 10, 20, 80, 100 and is reset to 0 both at the end and on
        /// each early return.
        /// </summary>
        protected void WPrintBiography(string Title)
        {
            // The form must be an MDI child of hwMain; this cast sits outside the try, so an
            // exception here goes to the caller instead of the message box below.
            ToolStripProgressBar pBar = ((hwMain)MdiParent).toolStripProgressBar1;
            pBar.Visible = true;
            pBar.Value = 10;
            // Declared before the try so the catch block can still reach a Word instance that was
            // started before the failure.
            Microsoft.Office.Interop.Word.Application wd = null;
            
            try
            {
                hwClass myClass = new hwClass();
                // Called before any query runs or any Word instance is created here.
                myClass.killWinWordProcess();
                // The parent Tag is pasted verbatim inside "in (...)", so it may hold a single
                // value or a comma-separated list; only the first matching row is used.
                DataTable myDataTable = myClass.GetTable("select top 1 * from HWS01 where S0100 in (" + treeView1.SelectedNode.Parent.Tag.ToString() + ")");
                if (myDataTable.Rows.Count == 0)
                {
                    // Fallback to the row with S0100=0. If that is missing too, Rows[0] on the
                    // next line throws and the catch shows the error.
                    myDataTable = myClass.GetTable("select * from HWS01 where S0100=0");
                }
                // S0134 is read as a flag string: character 0 chooses the query path and character
                // 1 adds A0210 to the sort. The if branch needs at least one character and the
                // else branch two, or Substring throws and control jumps to the catch.
                string BS0134 = myDataTable.Rows[0]["S0134"].ToString();
                string strSQL = "";
                DataTable BDataTable = new DataTable();
                if (BS0134.Substring(0, 1) == "1")  //族人按支排序
                {
                    // One query fetches every member for this node. The self-join on A0218 = MID
                    // adds the parent's A0201 and A0210 as parent and parentxb. Because the join
                    // is LEFT OUTER, rows with no matching parent keep those columns null, and
                    // they later read as "".
                    strSQL = "SELECT HWA02.A0200, HWA02.A0201, HWA02.A0202, HWA02.A0203, HWA02.A0207, HWA02.A0208, HWA02.A0209, HWA02.A0210, HWA02.A0211, HWA02.A0212, HWA02.A0213, HWA02.A0214, HWA02.A0215, HWA02.A0220,HWA02.A0224,HWA02.A0225, HWA02_1.A0201 AS parent, HWA02_1.A0210 AS parentxb, HWA02.A0219, HWA02.A0222, HWA02.A0223 FROM HWA02 LEFT OUTER JOIN HWA02 HWA02_1 ON HWA02.A0218 = HWA02_1.MID WHERE (HWA02.A0200  = " + treeView1.SelectedNode.Tag.ToString() + ") ORDER BY HWA02.A0207, HWA02.A0209, HWA02.A0219";
                    BDataTable = myClass.GetTable(strSQL);
                }
                else
                {
                    // Either empty or "HWA02.A0210,". The trailing comma lets it sit between A0207
                    // and A0219 in the ORDER BY clauses below.
                    string not10sql = "";
                    if (BS0134.Substring(1, 1) == "1")
                    {
                        not10sql = "HWA02.A0210,";
                    }

                    // A0207Min and A0207Max bound the generation loop.
                    BDataTable = myClass.GetTable("select top 1 A0207 from hwa02 where a0200 =" + treeView1.SelectedNode.Tag.ToString() + " order by A0207");
                    // An empty result means the node has no members. The message is shown, the bar
                    // is zeroed and the method returns without building anything.
                    if (BDataTable.Rows.Count == 0)
                    {
                        MessageBox.Show("没有成员，无法打印！");
                        pBar.Value = 0;
                        return;
                    }
                    int A0207Min = Convert.ToInt32(BDataTable.Rows[0][0]);
                    BDataTable = myClass.GetTable("select top 1 A0207 from hwa02 where a0200 =" + treeView1.SelectedNode.Tag.ToString() + " order by A0207 desc");
                    int A0207Max = Convert.ToInt32(BDataTable.Rows[0][0]);
                    // The rows with A0218=0 form the first level of BDataTable. Rows from the
                    // deeper levels are appended after them.
                    strSQL = "SELECT HWA02.A0200, HWA02.A0201, HWA02.A0202, HWA02.A0203, HWA02.A0207, HWA02.A0208, HWA02.A0209, HWA02.A0210, HWA02.A0211, HWA02.A0212, HWA02.A0213, HWA02.A0214, HWA02.A0215, HWA02.A0220,HWA02.A0224,HWA02.A0225, HWA02_1.A0201 AS parent, HWA02_1.A0210 AS parentxb, HWA02.A0219, HWA02.A0222, HWA02.A0223 FROM HWA02 LEFT OUTER JOIN HWA02 HWA02_1 ON HWA02.A0218 = HWA02_1.MID WHERE (HWA02.A0200  = " + treeView1.SelectedNode.Tag.ToString() + " and HWA02.A0218=0) ORDER BY HWA02.A0207, " + not10sql + " HWA02.A0219";
                    BDataTable = myClass.GetTable(strSQL);
                    // The MIDs of the first-level rows seed the frontier that the loop below
                    // expands.
                    DataTable ParentMIDDataTable = myClass.GetTable("SELECT HWA02.MID FROM HWA02 WHERE (HWA02.A0200  = " + treeView1.SelectedNode.Tag.ToString() + " and HWA02.A0218=0)");
                    // Clone copies only the schema, so the next frontier starts empty but already
                    // has the MID column.
                    DataTable ParentMIDNext = ParentMIDDataTable.Clone();
                    // Breadth-first expansion. Each pass fetches the children of every MID in the
                    // current frontier, appends them to BDataTable and gathers their MIDs as the
                    // next frontier. i is only a pass counter: with A0207Min 3 and A0207Max 5
                    // there are two passes, covering two levels below the first.
                    for (int i = A0207Min + 1; i <= A0207Max; i++)
                    {
                        for (int j = 0; j < ParentMIDDataTable.Rows.Count; j++)
                        {
                            // Within a level, rows come out grouped by parent in frontier order.
                            // Each parent's children are sorted by A0207, then optionally A0210,
                            // then A0219.
                            strSQL = "SELECT HWA02.A0200, HWA02.A0201, HWA02.A0202, HWA02.A0203, HWA02.A0207, HWA02.A0208, HWA02.A0209, HWA02.A0210, HWA02.A0211, HWA02.A0212, HWA02.A0213, HWA02.A0214, HWA02.A0215, HWA02.A0220,HWA02.A0224,HWA02.A0225, HWA02_1.A0201 AS parent, HWA02_1.A0210 AS parentxb, HWA02.A0219, HWA02.A0222, HWA02.A0223 FROM HWA02 LEFT OUTER JOIN HWA02 HWA02_1 ON HWA02.A0218 = HWA02_1.MID WHERE (HWA02.A0200  = " + treeView1.SelectedNode.Tag.ToString() + " and HWA02.A0218=" + ParentMIDDataTable.Rows[j][0].ToString() + ") ORDER BY HWA02.A0207, " + not10sql + " HWA02.A0219";
                            // Merge adds this parent's child rows to the accumulated result. The
                            // final row order is therefore level by level, not a single global
                            // sort.
                            BDataTable.Merge(myClass.GetTable(strSQL));
                            // Same WHERE clause as the query above, but only MID is selected, so
                            // this frontier lines up with the rows just appended.
                            ParentMIDNext.Merge(myClass.GetTable("SELECT HWA02.MID FROM HWA02 WHERE (HWA02.A0200  = " + treeView1.SelectedNode.Tag.ToString() + " and HWA02.A0218=" + ParentMIDDataTable.Rows[j][0].ToString() + ") ORDER BY HWA02.A0207, " + not10sql + " HWA02.A0219"));
                        }
                        ParentMIDDataTable = new DataTable();
                        // Copy takes schema and rows, so the next pass sees only this level's
                        // children. An empty frontier makes any remaining passes run no queries.
                        ParentMIDDataTable = ParentMIDNext.Copy();
                        // A schema-less table is fine here, because Merge adds the missing MID
                        // column on the first merge of the next pass.
                        ParentMIDNext = new DataTable();
                    }
                }
                // Covers both query paths, for example a node with no rows under the by-branch
                // ordering.
                if (BDataTable.Rows.Count == 0)
                {
                    MessageBox.Show("没有成员，无法生成行传！");
                    pBar.Value = 0;
                    return;
                }

                string BC = "";
                string BC1 = "";
                // Each text column is decoded in place by CodingToCharacter before any HTML is
                // built. Date phrases are then spliced into A0222 at its placeholders.
                for (int i = 0; i < BDataTable.Rows.Count; i++)
                {

                    BDataTable.Rows[i]["A0201"] = myClass.CodingToCharacter(BDataTable.Rows[i]["A0201"].ToString());
                    BDataTable.Rows[i]["A0202"] = myClass.CodingToCharacter(BDataTable.Rows[i]["A0202"].ToString());
                    BDataTable.Rows[i]["A0203"] = myClass.CodingToCharacter(BDataTable.Rows[i]["A0203"].ToString());
                    BDataTable.Rows[i]["A0208"] = myClass.CodingToCharacter(BDataTable.Rows[i]["A0208"].ToString());
                    BDataTable.Rows[i]["A0211"] = myClass.CodingToCharacter(BDataTable.Rows[i]["A0211"].ToString());
                    BDataTable.Rows[i]["A0212"] = myClass.CodingToCharacter(BDataTable.Rows[i]["A0212"].ToString());
                    BDataTable.Rows[i]["A0220"] = myClass.CodingToCharacter(BDataTable.Rows[i]["A0220"].ToString());
                    // A0213 and A0214 are used without decoding. A0213 is trimmed but the appended
                    // A0224 is not. Example: A0213 "甲子年" and A0224 "子" give BC "甲子年子时生".
                    BC = BDataTable.Rows[i]["A0213"].ToString().Trim();
                    if (BDataTable.Rows[i]["A0224"].ToString().Trim().Length > 0)
                    {
                        BC = BC + BDataTable.Rows[i]["A0224"].ToString() + "时生";
                    }
                    BC1 = BDataTable.Rows[i]["A0214"].ToString().Trim();
                    if (BDataTable.Rows[i]["A0225"].ToString().Trim().Length > 0)
                    {
                        BC1 = BC1 + BDataTable.Rows[i]["A0225"].ToString() + "时终";
                    }
                    // A0222 is decoded first so the placeholders are matched in the decoded text.
                    // Both the ASCII-bracket and full-width-bracket forms of [生] and [终] are
                    // replaced.
                    BDataTable.Rows[i]["A0222"] = myClass.CodingToCharacter(BDataTable.Rows[i]["A0222"].ToString());
                    BDataTable.Rows[i]["A0222"] = BDataTable.Rows[i]["A0222"].ToString().Replace("[生]", BC).Replace("［生］", BC).Replace("[终]", BC1).Replace("［终］", BC1);
                    BDataTable.Rows[i]["A0223"] = myClass.CodingToCharacter(BDataTable.Rows[i]["A0223"].ToString());
                    BDataTable.Rows[i]["parent"] = myClass.CodingToCharacter(BDataTable.Rows[i]["parent"].ToString());
                }
                pBar.Value = 20;

                // S0130 is the "width|height" page size handed to PagePt. S0121 to S0123 give the
                // title's font name, size and colour.
                string BText = BHead(myDataTable.Rows[0]["S0130"].ToString());
                string BContent1 = "";
                string BContent2 = "";
                string BContent3 = "";
                BText += BTitle(Title, myDataTable.Rows[0]["S0121"].ToString(), myDataTable.Rows[0]["S0122"].ToString(), myDataTable.Rows[0]["S0123"].ToString());
                // i1 is one cursor shared by both while loops, so the inner loop's progress
                // carries over to the outer loop. A0207 holds the key of the current group.
                int i1 = 0;
                int zi = 0;
                int BOrdinalCount;
                string A0207 = BDataTable.Rows[0]["A0207"].ToString();
                // Each outer pass emits one table for a run of consecutive rows that share A0207.
                // If the same A0207 value shows up again after a different one, it gets a second
                // table.
                while (i1 < BDataTable.Rows.Count)
                {
                    // Rows 0 and 1 of each table are the heading from BTableTop and the header
                    // from BFirstLine, so member rows start at 2. Each member uses three rows: the
                    // first member gets 2, 3, 4 and the second 5, 6, 7.
                    BOrdinalCount = 2;
                    zi++;
                    // The group heading takes A0207 and A0208 from the group's first row, with the
                    // S0124 to S0126 font settings. All body rows use S0127 to S0129.
                    BText += BTableTop(BDataTable.Rows[i1]["A0207"].ToString(), BDataTable.Rows[i1]["A0208"].ToString(), myDataTable.Rows[0]["S0124"].ToString(), myDataTable.Rows[0]["S0125"].ToString(), myDataTable.Rows[0]["S0126"].ToString());
                    BText += BFirstLine(myDataTable.Rows[0]["S0127"].ToString(), myDataTable.Rows[0]["S0128"].ToString(), myDataTable.Rows[0]["S0129"].ToString());
                    while (i1 < BDataTable.Rows.Count)
                    {
                        BContent1 = "";
                        // First cell: A0211 followed by "房", then A0212 followed by "分". A0212 is
                        // shown only when A0211 is present.
                        if (BDataTable.Rows[i1]["A0211"].ToString() != "")
                        {
                            BContent1 = BDataTable.Rows[i1]["A0211"].ToString() + "房";
                            if (BDataTable.Rows[i1]["A0212"].ToString() != "")
                            {
                                BContent1 = BContent1 + BDataTable.Rows[i1]["A0212"].ToString() + "分";
                            }
                        }
                        BContent2 = "";
                        // Column lookup by name ignores case here, so "Parent" finds the "parent"
                        // column from the query. The cell stays empty when there is no parent row.
                        // Otherwise it is the parent name, "公" or "女士" from parentxb, the
                        // GetBOrder text for A0219, and finally "子" or "女" from the member's own
                        // A0210.
                        if (BDataTable.Rows[i1]["Parent"].ToString() != "")
                        {
                            if (BDataTable.Rows[i1]["Parentxb"].ToString() == "1") BContent2 = BDataTable.Rows[i1]["Parent"].ToString() + "公" + GetBOrder(BDataTable.Rows[i1]["A0219"].ToString());
                            else BContent2 = BDataTable.Rows[i1]["Parent"].ToString() + "女士" + GetBOrder(BDataTable.Rows[i1]["A0219"].ToString());
                            if (BDataTable.Rows[i1]["A0210"].ToString() == "1")
                            {
                                BContent2 += "子";
                            }
                            else
                            {
                                BContent2 += "女";
                            }
                        }
                        // Third cell: A0208, then, when A0209 is present, the GetPaiHang text and
                        // "公" or "女士" from A0210. A0220 is appended after a full-width comma.
                        BContent3 = BDataTable.Rows[i1]["A0208"].ToString();
                        if (BDataTable.Rows[i1]["A0209"].ToString() != "")
                        {
                            BContent3 += GetPaiHang(BDataTable.Rows[i1]["A0209"].ToString());
                            if (BDataTable.Rows[i1]["A0210"].ToString() == "1")
                            {
                                BContent3 += "公";
                            }
                            else
                            {
                                BContent3 += "女士";
                            }
                        }
                        if (BDataTable.Rows[i1]["A0220"].ToString() != "")
                        {
                            BContent3 = BContent3 + "，" + BDataTable.Rows[i1]["A0220"].ToString();
                        }
                        // The first two cells of this row span three rows, so the two rows that
                        // follow supply only the wide third column.
                        BText += BSecondLine(BOrdinalCount.ToString(), BContent1, BContent2, BContent3, myDataTable.Rows[0]["S0127"].ToString(), myDataTable.Rows[0]["S0128"].ToString(), myDataTable.Rows[0]["S0129"].ToString());
                        BOrdinalCount = BOrdinalCount + 1;

                        // Always starts with "讳" and A0201. "，字", "，号" and the date-filled A0222
                        // are added only when those columns are non-empty.
                        BContent1 = "讳" + BDataTable.Rows[i1]["A0201"].ToString();
                        if (BDataTable.Rows[i1]["A0202"].ToString() != "")
                        {
                            BContent1 = BContent1 + "，字" + BDataTable.Rows[i1]["A0202"].ToString();
                        }
                        if (BDataTable.Rows[i1]["A0203"].ToString() != "")
                        {
                            BContent1 = BContent1 + "，号" + BDataTable.Rows[i1]["A0203"].ToString();
                        }
                        if (BDataTable.Rows[i1]["A0222"].ToString() != "")
                        {
                            BContent1 = BContent1 + "，" + BDataTable.Rows[i1]["A0222"].ToString();
                        }
                        BText += BThirdLine(BOrdinalCount.ToString(), BContent1, myDataTable.Rows[0]["S0127"].ToString(), myDataTable.Rows[0]["S0128"].ToString(), myDataTable.Rows[0]["S0129"].ToString());
                        BOrdinalCount = BOrdinalCount + 1;

                        // "娶" is used when A0210 is "1" and "聘" otherwise, followed by A0223. If
                        // A0223 is empty, the row is still emitted, with an empty cell, so every
                        // member keeps three rows.
                        if (BDataTable.Rows[i1]["A0223"].ToString() != "")
                        {
                            if (BDataTable.Rows[i1]["A0210"].ToString() == "1")
                            {
                                BContent1 = "娶";
                            }
                            else
                            {
                                BContent1 = "聘";
                            }
                            BContent1 += BDataTable.Rows[i1]["A0223"].ToString();
                        }
                        else
                        {
                            BContent1 = "";
                        }
                        // BOrdinalCount here is the third of the member's three row numbers. The
                        // increment after i1++ moves it to the next member's first row.
                        BText += BForthLine(BOrdinalCount.ToString(), BContent1, myDataTable.Rows[0]["S0127"].ToString(), myDataTable.Rows[0]["S0128"].ToString(), myDataTable.Rows[0]["S0129"].ToString());

                        i1++;
                        BOrdinalCount++;
                        // Both checks come after i1++, so they look at the next row: either the
                        // data is exhausted or its A0207 begins a new group.
                        if (i1 == BDataTable.Rows.Count)
                        {
                            break;
                        }
                        if (A0207 != BDataTable.Rows[i1]["A0207"].ToString())
                        {
                            break;
                        }
                    }

                    // Closes the table opened by BTableTop. The group key is updated only while
                    // rows remain, because indexing past the end would throw.
                    BText += BTableBottom();
                    if (i1 < BDataTable.Rows.Count)
                    {
                        A0207 = BDataTable.Rows[i1]["A0207"].ToString();
                    }
                }
                pBar.Value = 80;

                // Closes the Section1 div, body and html that BHead left open.
                BText += "</div></body></html>";

                // The finished text goes to WriteDocFile. Word then opens the temp qzhw.doc below,
                // so that file has to be present by that point.
                WriteDocFile(BText);

                // Type.Missing fills the optional by-ref COM parameters of the Word interop calls.
                object Nothing = System.Type.Missing;
                // Word starts hidden so that a failure before the final step lets the catch quit
                // it.
                wd = new Microsoft.Office.Interop.Word.ApplicationClass();
                wd.Visible = false;
                object fileName1 = "C:\\WINDOWS\\TEMP\\qzhw.doc";
                Microsoft.Office.Interop.Word.Document aDoc = wd.Documents.Open(ref fileName1, ref Nothing, ref Nothing, ref Nothing, ref Nothing, ref Nothing, ref Nothing, ref Nothing, ref Nothing, ref Nothing, ref Nothing, ref Nothing, ref Nothing, ref Nothing, ref Nothing, ref Nothing);
                object FileFormart = Microsoft.Office.Interop.Word.WdOriginalFormat.wdWordDocument; //另存为的格式，有word格式或html格式等

                // The .doc is saved to the current user's desktop under a fixed name. A second run
                // therefore targets the same file, which must not be open at the time.
                object fileName = System.Environment.GetFolderPath(System.Environment.SpecialFolder.Desktop) + "\\qzhwxz.doc";

                aDoc.SaveAs(ref fileName, ref FileFormart, ref Nothing, ref Nothing, ref Nothing, ref Nothing, ref Nothing, ref Nothing, ref Nothing, ref Nothing, ref Nothing, ref Nothing, ref Nothing, ref Nothing, ref Nothing, ref Nothing);

                // The temp document is closed first so its file is no longer held by Word when it
                // is deleted.
                aDoc.Close(ref Nothing, ref Nothing, ref Nothing);
                fileName1 = null;
                System.IO.File.Delete("C:\\windows\\temp\\qzhw.doc");

                // Once Word is visible, the catch no longer quits it. The saved copy is opened and
                // Word is left running for the user.
                wd.Visible = true;
                aDoc = wd.Documents.Open(ref fileName, ref Nothing, ref Nothing, ref Nothing, ref Nothing, ref Nothing, ref Nothing, ref Nothing, ref Nothing, ref Nothing, ref Nothing, ref Nothing, ref Nothing, ref Nothing, ref Nothing, ref Nothing);

                pBar.Value=100;
            }
            catch (System.Exception err)
            {
                // Every failure ends here. The message notes two common causes: the output file is
                // already open, or the date fields are malformed, which leads to out-of-range
                // string index errors. A Word that is still hidden is closed.
                object Missing = System.Type.Missing;
                // The visibility test separates a Word instance this method started and left
                // hidden from one it has already shown to the user.
                if (wd != null && !wd.Visible) wd.Quit(ref Missing, ref Missing, ref Missing);
                MessageBox.Show(err.Message + "\n\n如果前面生成的文件已打开，则请关闭此文件！\n\n如果出现索引和引用长度必须在该字符串内的位置，\n则有可能你的出生日期、结婚日期及去世日期格式不正确!");
            }
            // Runs after success or a caught error; the early returns inside the try zero the bar
            // themselves.
            pBar.Value = 0;
        }

        // PageSize is "width|height" in centimetres. Value i is converted to points as cm ×
        // 72 / 2.54 and rounded to two decimals: for example, 21 becomes 595.28pt and 29.7
        // becomes 841.89pt. A value with no '|' or a non-numeric part throws.
        protected double PagePt(string PageSize, int i)
        {
            return Convert.ToInt32(Convert.ToDouble(PageSize.Split('|')[i]) * 72 * 100 / 2.54 + 0.5) / 100.0;
        }

        /// <summary>
        /// Returns the opening of the HTML: the Office XML settings in conditional comments, the
        /// font and style definitions, the page setup, and an open body and Section1 div. The
        /// caller has to close these. Only the page size varies; the margins and styles are fixed.
        /// </summary>
        protected string BHead(string PageSize)
        {
            string BText = "<html xmlns:o='urn:schemas-microsoft-com:office:office' xmlns:w='urn:schemas-microsoft-com:office:word' xmlns='http://www.w3.org/TR/REC-html40'>";
            // The charset is declared as gb2312, so the Chinese text in the output is decoded by
            // that declaration when the file is read.
            BText = BText + "<head><meta http-equiv=Content-Type content='text/html; charset=gb2312'><meta name=ProgId content=Word.Document>";
            BText = BText + "<meta name=Generator content='Microsoft Word 11'><meta name=Originator content='Microsoft Word 11'><title>行传</title>";
            BText = BText + "<!--[if gte mso 9]><xml>";
            BText = BText + " <o:DocumentProperties>";
            BText = BText + "  <o:Author>user</o:Author><o:LastAuthor>user</o:LastAuthor><o:Revision>1</o:Revision><o:TotalTime>1</o:TotalTime>";
            BText = BText + "  <o:Created>2009-08-29T00:59:00Z</o:Created><o:LastSaved>2009-08-29T01:00:00Z</o:LastSaved><o:Pages>1</o:Pages>";
            BText = BText + "  <o:Words>249</o:Words><o:Characters>1422</o:Characters><o:Company>user</o:Company><o:Lines>11</o:Lines>";
            BText = BText + "  <o:Paragraphs>3</o:Paragraphs><o:CharactersWithSpaces>1668</o:CharactersWithSpaces><o:Version>11.5606</o:Version>";
            BText = BText + " </o:DocumentProperties></xml><![endif]--><!--[if gte mso 9]><xml>";
            BText = BText + " <w:WordDocument>";
            BText = BText + "  <w:SpellingState>Clean</w:SpellingState><w:GrammarState>Clean</w:GrammarState><w:PunctuationKerning/>";
            BText = BText + "  <w:DrawingGridVerticalSpacing>7.8 磅</w:DrawingGridVerticalSpacing>";
            BText = BText + "  <w:DisplayHorizontalDrawingGridEvery>0</w:DisplayHorizontalDrawingGridEvery>";
            BText = BText + "  <w:DisplayVerticalDrawingGridEvery>2</w:DisplayVerticalDrawingGridEvery>";
            BText = BText + "  <w:ValidateAgainstSchemas/><w:SaveIfXMLInvalid>false</w:SaveIfXMLInvalid><w:IgnoreMixedContent>false</w:IgnoreMixedContent>";
            BText = BText + "  <w:AlwaysShowPlaceholderText>false</w:AlwaysShowPlaceholderText>";
            BText = BText + "  <w:Compatibility>";
            BText = BText + "   <w:SpaceForUL/><w:BalanceSingleByteDoubleByteWidth/><w:DoNotLeaveBackslashAlone/><w:ULTrailSpace/>";
            BText = BText + "   <w:DoNotExpandShiftReturn/><w:AdjustLineHeightInTable/><w:BreakWrappedTables/><w:SnapToGridInCell/>";
            BText = BText + "   <w:WrapTextWithPunct/><w:UseAsianBreakRules/><w:DontGrowAutofit/><w:UseFELayout/>";
            BText = BText + "  </w:Compatibility>";
            BText = BText + "  <w:BrowserLevel>MicrosoftInternetExplorer4</w:BrowserLevel>";
            BText = BText + " </w:WordDocument></xml><![endif]--><!--[if gte mso 9]><xml>";
            BText = BText + " <w:LatentStyles DefLockedState='false' LatentStyleCount='156'></w:LatentStyles></xml><![endif]-->";
            BText = BText + "<style>";
            BText = BText + "<!--/* Font Definitions */";
            BText = BText + " @font-face{font-family:宋体;panose-1:2 1 6 0 3 1 1 1 1 1;mso-font-alt:SimSun;mso-font-charset:134;";
            BText = BText + "\tmso-generic-font-family:auto;mso-font-pitch:variable;mso-font-signature:3 135135232 16 0 262145 0;}";
            BText = BText + "@font-face{font-family:黑体;panose-1:2 1 6 0 3 1 1 1 1 1;mso-font-alt:SimHei;mso-font-charset:134;";
            BText = BText + "\tmso-generic-font-family:auto;mso-font-pitch:variable;mso-font-signature:1 135135232 16 0 262144 0;}";
            BText = BText + "@font-face{font-family:'\\@黑体';panose-1:2 1 6 0 3 1 1 1 1 1;mso-font-charset:134;mso-generic-font-family:auto;";
            BText = BText + "\tmso-font-pitch:variable;mso-font-signature:1 135135232 16 0 262144 0;}";
            BText = BText + "@font-face{font-family:'\\@宋体';panose-1:2 1 6 0 3 1 1 1 1 1;mso-font-charset:134;mso-generic-font-family:auto;";
            BText = BText + "\tmso-font-pitch:variable;mso-font-signature:3 135135232 16 0 262145 0;}";
            BText = BText + " /* Style Definitions */";
            BText = BText + " p.MsoNormal, li.MsoNormal, div.MsoNormal";
            BText = BText + "\t{mso-style-parent:'';margin:0cm;margin-bottom:.0001pt;text-align:justify;text-justify:inter-ideograph;";
            BText = BText + "\tmso-pagination:none;font-size:10.5pt;mso-bidi-font-size:12.0pt;font-family:'Times New Roman';";
            BText = BText + "\tmso-fareast-font-family:宋体;mso-font-kerning:1.0pt;}";
            BText = BText + "h1{mso-style-update:auto;mso-style-next:正文;margin-top:12.0pt;margin-right:0cm;margin-bottom:12.0pt;margin-left:0cm;";
            BText = BText + "\ttext-align:center;text-indent:10.0pt;mso-char-indent-count:2.0;mso-pagination:lines-together;page-break-after:avoid;";
            BText = BText + "\tmso-outline-level:1;font-size:16.0pt;mso-bidi-font-size:22.0pt;font-family:'Times New Roman';mso-font-kerning:22.0pt;}";
            BText = BText + "h2{mso-style-update:auto;mso-style-next:正文;margin-top:6.0pt;margin-right:0cm;margin-bottom:6.0pt;margin-left:0cm;";
            BText = BText + "\ttext-align:justify;text-justify:inter-ideograph;text-indent:10.0pt;mso-char-indent-count:2.0;mso-pagination:lines-together;";
            BText = BText + "\tpage-break-after:avoid;mso-outline-level:2;font-size:14.0pt;mso-bidi-font-size:16.0pt;font-family:Arial;";
            BText = BText + "\tmso-fareast-font-family:黑体;mso-bidi-font-family:'Times New Roman';mso-font-kerning:1.0pt;}";
            BText = BText + "h3{mso-style-update:auto;mso-style-next:正文;margin:0cm;margin-bottom:.0001pt;text-align:justify;text-justify:inter-ideograph;";
            BText = BText + "\ttext-indent:10.0pt;mso-char-indent-count:2.0;mso-pagination:lines-together;page-break-after:avoid;mso-outline-level:3;";
            BText = BText + "\tfont-size:12.0pt;mso-bidi-font-size:16.0pt;font-family:'Times New Roman';mso-font-kerning:1.0pt;}";
            BText = BText + "span.GramE{mso-style-name:'';mso-gram-e:yes;}";
            BText = BText + " /* Page Definitions */";
            BText = BText + " @page{mso-page-border-surround-header:no;mso-page-border-surround-footer:no;}";
            // Width comes from part 0 and height from part 1. Concatenating the doubles formats
            // them with the current culture, so under a comma-decimal culture 595.28 would be
            // written as 595,28.
            BText = BText + "@page Section1{size:" + PagePt(PageSize, 0) + "pt " + PagePt(PageSize, 1) + "pt;";
            BText = BText + "\tmargin:72.0pt 90.0pt 72.0pt 90.0pt;mso-header-margin:42.55pt;mso-footer-margin:49.6pt;mso-paper-source:0;layout-grid:15.6pt;}";
            BText = BText + "div.Section1{page:Section1;}-->";
            BText = BText + "</style>";
            BText = BText + "<!--[if gte mso 10]><style>";
            BText = BText + " /* Style Definitions */";
            BText = BText + " table.MsoNormalTable{mso-style-name:普通表格;mso-tstyle-rowband-size:0;mso-tstyle-colband-size:0;mso-style-noshow:yes;";
            BText = BText + "\tmso-style-parent:'';mso-padding-alt:0cm 5.4pt 0cm 5.4pt;mso-para-margin:0cm;mso-para-margin-bottom:.0001pt;";
            BText = BText + "\tmso-pagination:widow-orphan;font-size:10.0pt;font-family:'Times New Roman';mso-ansi-language:#0400;";
            BText = BText + "\tmso-fareast-language:#0400;mso-bidi-language:#0400;}";
            BText = BText + "table.MsoTableGrid{mso-style-name:网格型;mso-tstyle-rowband-size:0;mso-tstyle-colband-size:0;border:solid windowtext 1.0pt;";
            BText = BText + "\tmso-border-alt:solid windowtext .5pt;mso-padding-alt:0cm 5.4pt 0cm 5.4pt;mso-border-insideh:.5pt solid windowtext;";
            BText = BText + "\tmso-border-insidev:.5pt solid windowtext;mso-para-margin:0cm;mso-para-margin-bottom:.0001pt;text-align:justify;";
            BText = BText + "\ttext-justify:inter-ideograph;mso-pagination:none;font-size:10.0pt;font-family:'Times New Roman';";
            BText = BText + "\tmso-ansi-language:#0400;mso-fareast-language:#0400;mso-bidi-language:#0400;}";
            BText = BText + "</style><![endif]--></head>";
            BText = BText + "<body lang=ZH-CN style='tab-interval:21.0pt;text-justify-trim:punctuation'>";
            BText = BText + "<div class=Section1 style='layout-grid:15.6pt'>";

            return BText;
        }
        /// <summary>
        /// Builds a centred title paragraph in the given font, point size and colour, followed by
        /// an empty paragraph that acts as a spacer. The arguments are inserted into the markup
        /// as-is.
        /// </summary>
        protected string BTitle(string Title, string FontName,string FontSize,string FontColor){
            string strRet = "<p class=MsoNormal align=center style='text-align:center'>";
            strRet = strRet + "<span style='font-size:" + FontSize + "pt;font-family:" + FontName + ";color:" + FontColor + "'>" + Title + "</span></p>";
            strRet = strRet + "<p class=MsoNormal><span lang=EN-US style='mso-bidi-font-size:10.5pt;";
            strRet = strRet + "font-family:黑体;color:" + FontColor + "'><o:p>&nbsp;</o:p></span></p>";    
            return strRet;
        }
        /// <summary>
        /// Opens a bordered grid table that BTableTop leaves open, and writes row 0 as one cell
        /// spanning all three columns. That cell holds GetChineseOrder(Order, "1"), "世 ", then
        /// Content and "字". Its width, 601 (450.9pt), equals the three columns' 43 + 60 + 498 (32.4
        /// + 45.0 + 373.5pt).
        /// </summary>
        protected string BTableTop(string Order,string Content,string FontName, string FontSize, string FontColor)
        {
            string strRet = "<table class=MsoTableGrid border=1 cellspacing=0 cellpadding=0";
            strRet = strRet + " style='border-collapse:collapse;border:none;mso-border-alt:solid windowtext .5pt;";
            strRet = strRet + " mso-yfti-tbllook:480;mso-padding-alt:0cm 5.4pt 0cm 5.4pt;mso-border-insideh:";
            strRet = strRet + " .5pt solid windowtext;mso-border-insidev:.5pt solid windowtext'>";
            strRet = strRet + " <tr style='mso-yfti-irow:0;mso-yfti-firstrow:yes'>";
            strRet = strRet + "  <td width=601 colspan=3 valign=top style='width:450.9pt;border:solid windowtext 1.0pt;";
            strRet = strRet + "  mso-border-alt:solid windowtext .5pt;padding:0cm 5.4pt 0cm 5.4pt'>";
            strRet = strRet + "  <p class=MsoNormal align=center style='text-align:center'>";
            strRet = strRet + "  <b style='mso-bidi-font-weight:normal'><span style='font-size:"+ FontSize + "pt;font-family:"+ FontName + ";";
            strRet = strRet + "  color:" + FontColor + ";'>" + GetChineseOrder(Order, "1") + "世 " + Content + "字</span></b></p>";

            strRet = strRet + "  </td></tr>";            
            return strRet;
        }
        /// <summary>
        /// Writes row 1, the fixed header row with three column labels. The cell widths match the
        /// body columns, 43, 60 and 498.
        /// </summary>
        protected string BFirstLine(string FontName, string FontSize, string FontColor)
        {
            string strRet = " <tr style='mso-yfti-irow:1'>";
            strRet = strRet + "  <td width=43 valign=top style='width:32.4pt;border:solid windowtext 1.0pt;";
            strRet = strRet + "  border-top:none;mso-border-top-alt:solid windowtext .5pt;mso-border-alt:solid windowtext .5pt;";
            strRet = strRet + "  padding:0cm 5.4pt 0cm 5.4pt'>";
            strRet = strRet + "  <p class=MsoNormal><span class=GramE><span style='font-size:" + FontSize + "pt;font-family:" + FontName + ";color:" + FontColor + "'>房别</span></span></p>";
            strRet = strRet + "  </td>";
            strRet = strRet + "  <td width=60 valign=top style='width:45.0pt;border-top:none;border-left:none;";
            strRet = strRet + "  border-bottom:solid windowtext 1.0pt;border-right:solid windowtext 1.0pt;";
            strRet = strRet + "  mso-border-top-alt:solid windowtext .5pt;mso-border-left-alt:solid windowtext .5pt;";
            strRet = strRet + "  mso-border-alt:solid windowtext .5pt;padding:0cm 5.4pt 0cm 5.4pt'>";
            strRet = strRet + "  <p class=MsoNormal><span style='font-size:" + FontSize + "pt;font-family:" + FontName + ";";
            strRet = strRet + "  color:" + FontColor + ";";
            strRet = strRet + "  mso-font-kerning:0pt'>传承</span></p>";
            strRet = strRet + "  </td>";
            strRet = strRet + "  <td width=498 valign=top style='width:373.5pt;border-top:none;border-left:";
            strRet = strRet + "  none;border-bottom:solid windowtext 1.0pt;border-right:solid windowtext 1.0pt;";
            strRet = strRet + "  mso-border-top-alt:solid windowtext .5pt;mso-border-left-alt:solid windowtext .5pt;";
            strRet = strRet + "  mso-border-alt:solid windowtext .5pt;padding:0cm 5.4pt 0cm 5.4pt'>";
            strRet = strRet + "  <p class=MsoNormal><span style='font-size:" + FontSize + "pt;font-family:" + FontName + ";";
            strRet = strRet + "  color:" + FontColor + ";";
            strRet = strRet + "  mso-font-kerning:0pt'>名讳、字号；生、终、葬；聘、娶；子、女</span></p>";
            strRet = strRet + "  </td></tr>";

            return strRet;
        }
        /// <summary>
        /// RowNum is written to mso-yfti-irow. The first two cells have rowspan=3, so the next two
        /// rows written for this member must each hold just the 498-wide cell, or the grid shifts.
        /// </summary>
        protected string BSecondLine(string RowNum, string Content1, string Content2, string Content3, string FontName, string FontSize, string FontColor)
        {
            string strRet = " <tr style='mso-yfti-irow:" + RowNum + "'>";
            strRet = strRet + "  <td width=43 rowspan=3 valign=top style='width:32.4pt;border:solid windowtext 1.0pt;";
            strRet = strRet + "  border-top:none;mso-border-top-alt:solid windowtext .5pt;mso-border-alt:solid windowtext .5pt;";
            strRet = strRet + "  padding:0cm 5.4pt 0cm 5.4pt'>";
            strRet = strRet + "  <p class=MsoNormal><span style='font-size:" + FontSize + "pt;font-family:" + FontName + ";color:" + FontColor + ";mso-ascii-font-family:Times New Roman;";
            strRet = strRet + "  '>" + Content1 + "</span></p>";
            strRet = strRet + "  </td>";
            strRet = strRet + "  <td width=60 rowspan=3 valign=top style='width:45.0pt;border-top:none;";
            strRet = strRet + "  border-left:none;border-bottom:solid windowtext 1.0pt;border-right:solid windowtext 1.0pt;";
            strRet = strRet + "  mso-border-top-alt:solid windowtext .5pt;mso-border-left-alt:solid windowtext .5pt;";
            strRet = strRet + "  mso-border-alt:solid windowtext .5pt;padding:0cm 5.4pt 0cm 5.4pt'>";
            strRet = strRet + "  <p class=MsoNormal><span class=GramE><span style='font-size:" + FontSize + "pt;";
            strRet = strRet + "  font-family:" + FontName + ";color:" + FontColor + ";mso-font-kerning:0pt'>" + Content2 + "</span></span></p>";
            strRet = strRet + "  </td>";
            strRet = strRet + "  <td width=498 valign=top style='width:373.5pt;border-top:none;border-left:";
            strRet = strRet + "  none;border-bottom:solid windowtext 1.0pt;border-right:solid windowtext 1.0pt;";
            strRet = strRet + "  mso-border-top-alt:solid windowtext .5pt;mso-border-left-alt:solid windowtext .5pt;";
            strRet = strRet + "  mso-border-alt:solid windowtext .5pt;padding:0cm 5.4pt 0cm 5.4pt'>";
            strRet = strRet + "  <p class=MsoNormal><span class=GramE><span style='font-size:" + FontSize + "pt;";
            strRet = strRet + "  font-family:" + FontName + ";color:" + FontColor + ";mso-font-kerning:0pt'>" + Content3 + "</span></span></p>";
            strRet = strRet + "  </td></tr>";

            return strRet;
        }
        /// <summary>
        /// Writes a single 498-wide cell. It relies on the rowspan cells from the preceding
        /// BSecondLine to fill the first two columns of this row.
        /// </summary>
        protected string BThirdLine(string RowNum, string Content,string FontName, string FontSize, string FontColor)
        {
            string strRet = " <tr style='mso-yfti-irow:" + RowNum + "'>";
            strRet = strRet + "  <td width=498 valign=top style='width:373.5pt;border-top:none;border-left:";
            strRet = strRet + "  none;border-bottom:solid windowtext 1.0pt;border-right:solid windowtext 1.0pt;";
            strRet = strRet + "  mso-border-top-alt:solid windowtext .5pt;mso-border-left-alt:solid windowtext .5pt;";
            strRet = strRet + "  mso-border-alt:solid windowtext .5pt;padding:0cm 5.4pt 0cm 5.4pt'>";
            strRet = strRet + "  <p class=MsoNormal><span class=GramE><span style='font-size:" + FontSize + "pt;";
            strRet = strRet + "  font-family:" + FontName + ";";
            strRet = strRet + "  color:" + FontColor + ";mso-font-kerning:0pt'>" + Content + "</span></span></p>";
            strRet = strRet + "  </td></tr>";
            return strRet;
        }
    }
}
