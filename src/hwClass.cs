/*
 * Gathers the program's data-access and string helpers: Jet OLE DB calls against a database file
 * in the startup folder, Excel workbook export and import through Jet and Excel automation, SQL
 * Server calls through SqlClient, and text encoding routines. Most data methods open their own
 * connection per call and close it before returning. Most also catch errors and show them in a
 * message box instead of rethrowing, so callers often get back an empty table or nothing. Decode
 * depends on CharacterToCoding's format: a one-digit prefix and suffix around four hex digits per
 * character. BuildTable creates a table first and then copies its layout, so that order must hold.
 */
using System;
using System.Linq;
using System.Text;
using System.Data.OleDb;
using System.Windows.Forms;
using System.Data;

// 添加引用
using ExcAPP=Microsoft.Office.Interop.Excel;

namespace OBMEVIK
{
    class hwClass
    {

        /// <summary>
        /// Jet opens the file named obmevik in the executable's folder as an Access database.
        /// ExecData(sql), GetTable(sql), ExecParam and GetParamTable all use it, while the
        /// overloads taking a path build the same string for another file in that folder.
        /// </summary>
        public string connString = "Provider=Microsoft.Jet.OLEDB.4.0;Data source=" + Application.StartupPath + "\\obmevik";

        public void ExecData(string sql)
        {
            OleDbConnection conn = new OleDbConnection(connString);
            // Open sits outside the try, so a missing or locked database file throws to the
            // caller; only failures of the command itself are shown in a message box and
            // swallowed.
            conn.Open();
            try
            {
                OleDbCommand odc = new OleDbCommand();
                odc.Connection = conn;
                odc.CommandText = sql;
                odc.ExecuteNonQuery();
            }
            catch (Exception e)
            {
                MessageBox.Show(e.Message);
            }
            finally
            {
                conn.Close();
                conn.Dispose();
            }
        }

        /// <summary>
        /// Writes the table into a hidden Excel instance: column names go in row 1 and DataRow j
        /// goes in worksheet row j + 2, because Excel cells are 1-based. Every value is written as
        /// its ToString text, so numbers and dates arrive as strings.
        /// </summary>
        public void printAll(System.Data.DataTable dt)
        {
            //创建Excel对象，若为空则可能没安装excel
            ExcAPP.Application excelApp = null;
            try
            {
                excelApp = new ExcAPP.Application();  

                if (excelApp == null)
                {
                    MessageBox.Show("无法创建Excel对象，可能未安装Excel");
                    return;
                }
                //新建Workbook  
                excelApp.Workbooks.Add(true);

                //设置为不可见  
                excelApp.Visible = false;

                //设置Excel中列名等同 DataTable表列名  
                for (int i = 0; i < dt.Columns.Count; i++)
                {
                    excelApp.Cells[1, i + 1] = dt.Columns[i].ColumnName;                    

                }

                // With no rows, only the header row is written. After the loops, alerts are turned
                // off so SaveAs overwrites any existing temp.xls in the startup folder without
                // prompting.
                if (dt.Rows.Count > 0)
                {
                    //将DataTable表中的数据赋给Excel表  
                    for (int j = 0; j < dt.Rows.Count; j++)
                    {
                        string DataWhat;
                        for (int k = 0; k < dt.Columns.Count; k++)
                        {
                            DataWhat = dt.Rows[j][k].ToString();
                            excelApp.Cells[j + 2, k + 1] = DataWhat;
                        }
                        
                    }

                }

                //后台运行
                excelApp.DisplayAlerts = false;

                //禁止覆盖文件时弹出的提示  
                excelApp.AlertBeforeOverwriting = false;                

                //将Excel文件保存到程序目录  
                excelApp.ActiveWorkbook.SaveAs(Application.StartupPath+ "\\temp.xls");

                //关闭Excel  
                excelApp.Quit();

                //销毁Excel对象  
                excelApp = null;

            }
            catch (Exception ex)
             {
                 // If a failure happens after Excel was created, the instance is quit and the
                 // workbook is not saved.
                 if (excelApp != null) excelApp.Quit();
                 MessageBox.Show(ex.Message, "错误提示");

             }

        }

        /// <summary>
        /// Creates a sheet named hwTableName in the workbook DBFileName in the startup folder, then
        /// inserts every row of hwTable through positional ? parameters.
        /// </summary>
        public void DataTableToExcel(System.Data.DataTable hwTable, string hwTableName, string DBFileName)
        {
            SaveFileDialog saveFileDialog1 = new SaveFileDialog();
            OleDbConnection conn = new OleDbConnection();

            try
            {

                // HDR=YES makes Jet treat the first sheet row as column names, which is where
                // CREATE TABLE places them.
                string strConn = "Provider=Microsoft.Jet.OLEDB.4.0;Data Source="
                    + Application.StartupPath + "\\" + DBFileName + ";"
                    + "Extended Properties=\"Excel 8.0;HDR=YES\"";

                conn.ConnectionString = strConn;
                conn.Open();
                OleDbCommand cmd = new OleDbCommand();
                cmd.Connection = conn;

                //创建数据表的SQL语句

                string SQL = "Create Table [" + hwTableName + "](";
                int j, i;
                // The loop stops one column short so the last column can be declared int and close
                // the statement; every other column is text. For example, columns Name and Age
                // give Create Table [T]([Name] text,[Age] int). A table with no columns fails at
                // Columns[i] with i = 0.
                for (i = 0; i < hwTable.Columns.Count - 1; i++)
                {
                    SQL = SQL + "[" + hwTable.Columns[i].ColumnName + "]" + " text,";
                }
                SQL = SQL + "[" + hwTable.Columns[i].ColumnName + "]" + " int)";
                cmd.CommandText = SQL;
                cmd.ExecuteNonQuery();
                for (int k = 0; k < hwTable.Rows.Count; k++)
                {
                    SQL = "INSERT INTO [" + hwTableName + "] values(";
                    // Parameters are cleared for each row because the same command is reused. Each
                    // value is sent as its ToString text, and the number of ? marks always equals
                    // Columns.Count.
                    cmd.Parameters.Clear();
                    for (j = 0; j < hwTable.Columns.Count - 1; j++)
                    {
                        SQL = SQL + "?,";
                        cmd.Parameters.AddWithValue("?", hwTable.Rows[k][j].ToString());

                    }
                    SQL = SQL + "?)";
                    // After the loop j equals Columns.Count - 1, so this binds the last column's
                    // value to the closing ?.
                    cmd.Parameters.AddWithValue("?", hwTable.Rows[k][j].ToString());

                    cmd.CommandText = SQL;
                    cmd.ExecuteNonQuery();
                }
                conn.Close();
            }
            catch (Exception EX)
            {
                // Failures reach the caller as a new plain Exception that carries only the
                // original message; the finally closes the connection in either case.
                throw new Exception(EX.Message);
            }
            finally
            {
                conn.Close();
            }
        }

        /// <summary>
        /// Runs sql against the workbook DBFileName, with the first row as headers, and returns the
        /// result; no errors are caught here.
        /// </summary>
        public System.Data.DataTable GetExcelData(string sql,string DBFileName)
        {
            DataSet ds = new DataSet();
            string strConn = "Provider=Microsoft.Jet.OLEDB.4.0;Data Source="
                + Application.StartupPath + "\\" + DBFileName + ";" 
                + "Extended Properties=\"Excel 8.0;HDR=YES\"";
                
            
            OleDbConnection conn = new OleDbConnection(strConn);
            conn.Open();

            //获取Excel中所有Sheet表的信息
            DataTable dtSheetName = conn.GetOleDbSchemaTable(System.Data.OleDb.OleDbSchemaGuid.Tables, null);

            OleDbCommand cmd = new OleDbCommand(sql, conn);

            OleDbDataAdapter da = new OleDbDataAdapter();

            da.SelectCommand = cmd;

            da.Fill(ds);
            conn.Close();
            // ds starts empty, so Tables[0] is the table Fill created from the query.
            return ds.Tables[0] ;
        }

        /// <summary>
        /// Builds hwTableName with one varchar(255) column per hwTable column plus an auto-numbered
        /// hwid primary key, then clones that layout into BotTable and TopTable.
        /// </summary>
        public void BuildTable(System.Data.DataTable hwTable, string hwTableName, string DBFileName)
        {
            string strConn = "Provider=Microsoft.Jet.OLEDB.4.0;Data Source="
                + Application.StartupPath + "\\" + DBFileName + "; "
                + "Extended Properties = \"Excel 8.0\";HDR=Yes;IMEX=1";

            try
            {

                string strSQL = "CREATE TABLE " + hwTableName + " (";
                for (int i = 0; i < hwTable.Columns.Count; i++)
                {
                    //生成每一列
                    strSQL = strSQL + hwTable.Columns[i].ColumnName.ToString() + " varchar(255), ";
                }
                strSQL=strSQL+"hwid int identity(1,1),PRIMARY KEY (hwid)) ";
                // ExecData with a path opens DBFileName through the plain Jet connection string,
                // so strConn plays no part in these three statements. ExecData shows and swallows
                // its own command errors, so this catch only sees failures such as opening the
                // file.
                ExecData(strSQL, DBFileName);

                // WHERE 1=2 matches no row, so SELECT INTO copies only the column layout. These
                // statements must follow the CREATE above, and each one errors if its target table
                // already exists.
                ExecData("select * into BotTable from " + hwTableName + " where 1=2", DBFileName);
                ExecData("select * into TopTable from " + hwTableName + " where 1=2", DBFileName);
            }

            catch (Exception e)
            {
                MessageBox.Show(e.Message);
            }
        }

        /// <summary>
        /// Appends every row of sTable to hwTableName in DBFileName. The adapter first loads the
        /// current rows, and the command builder derives an INSERT from the select. Update then
        /// writes only the new rows, which are in the Added state, and leaves the loaded rows
        /// unchanged.
        /// </summary>
        public void ExportData(System.Data.DataTable sTable, string hwTableName, string DBFileName)
        {
            string strConn = "Provider=Microsoft.Jet.OLEDB.4.0;Data Source="
                + Application.StartupPath + "\\" + DBFileName + ";"
                + "Extended Properties=\"Excel 8.0;HDR=Yes\"";

            
            System.Data.DataTable dataTable = new System.Data.DataTable();


            OleDbDataAdapter dataDataAdapter = new OleDbDataAdapter("select * from " + hwTableName, strConn);
            OleDbCommandBuilder commandBuilder = new OleDbCommandBuilder(dataDataAdapter);
            dataDataAdapter.Fill(dataTable);

            DataRow dataRow;
            for (int i = 0; i < sTable.Rows.Count; i++)
            {
                dataRow = dataTable.NewRow();
                for (int j = 0; j < sTable.Columns.Count; j++)
                {
                    // Values are copied by column position, so sTable's columns must line up with
                    // the target's columns and must not outnumber them, or the index throws.
                    dataRow[j] = sTable.Rows[i][j];
                }
                dataTable.Rows.Add(dataRow);
            }


            dataDataAdapter.Update(dataTable);
        }

        /// <summary>
        /// The adapter opens and closes the connection itself. On error the message is shown and
        /// the table is returned empty, or with whatever Fill loaded before failing, so callers
        /// cannot tell a failure from a query that found no rows.
        /// </summary>
        public System.Data.DataTable GetTable(string sql)
        {
            System.Data.DataTable data = new System.Data.DataTable();

            try
            {
                OleDbDataAdapter dda = new OleDbDataAdapter(sql, connString);
                dda.Fill(data);
            }
            catch (Exception e)
            {
                MessageBox.Show(e.Message);
            }
            return data;
        }

        /// <summary>
        /// Works like GetTable(sql) but opens path, taken relative to the startup folder.
        /// </summary>
        public System.Data.DataTable GetTable(string sql,string path)
        {
            string tempConnString = "Provider=Microsoft.Jet.OLEDB.4.0;Data source=" + Application.StartupPath + "\\" + path;
            System.Data.DataTable data = new System.Data.DataTable();

            try
            {
                OleDbDataAdapter dda = new OleDbDataAdapter(sql, tempConnString);
                dda.Fill(data);
            }
            catch (Exception e)
            {
                MessageBox.Show(e.Message);
            }
            return data;
        }

        //执行返回为空的Sql语句
        public void ExecData(string sql, string path)
        {
            string tempConnString = "Provider=Microsoft.Jet.OLEDB.4.0;Data source=" + Application.StartupPath + "\\" + path;
            OleDbConnection conn = new OleDbConnection(tempConnString);
            conn.Open();
            try
            {
                OleDbCommand odc = new OleDbCommand(sql, conn);
                odc.ExecuteNonQuery();
            }
            catch (Exception e)
            {
                MessageBox.Show(e.Message);
            }
            finally
            {
                conn.Close();
                conn.Dispose();
            }
        }


        //执行带参数（?）的Sql语句，参数按顺序对应
        public void ExecParam(string sql, params object[] values)
        {
            OleDbConnection conn = new OleDbConnection(connString);
            conn.Open();
            try
            {
                OleDbCommand odc = new OleDbCommand(sql, conn);
                // OLE DB ? placeholders bind by position, so values must follow their order in
                // sql; the name passed to AddWithValue has no effect.
                foreach (object value in values) odc.Parameters.AddWithValue("?", value);
                odc.ExecuteNonQuery();
            }
            catch (Exception e)
            {
                MessageBox.Show(e.Message);
            }
            finally
            {
                conn.Close();
                conn.Dispose();
            }
        }

        //带参数（?）的查询
        public System.Data.DataTable GetParamTable(string sql, params object[] values)
        {
            System.Data.DataTable data = new System.Data.DataTable();
            try
            {
                // The connection is never opened here; Fill opens it for the query and closes it
                // again.
                OleDbCommand odc = new OleDbCommand(sql, new OleDbConnection(connString));
                foreach (object value in values) odc.Parameters.AddWithValue("?", value);
                OleDbDataAdapter dda = new OleDbDataAdapter();
                dda.SelectCommand = odc;
                dda.Fill(data);
            }
            catch (Exception e)
            {
                MessageBox.Show(e.Message);
            }
            return data;
        }

        //将表中的编码列解码为汉字
        public System.Data.DataTable Decode(System.Data.DataTable dt, params string[] columns)
        {
            // Rewrites the named columns in place and returns the same table. Each column must
            // exist, and each value must be empty, DBNull or a CharacterToCoding string; otherwise
            // CodingToCharacter throws, and rows already visited stay decoded.
            foreach (DataRow row in dt.Rows)
            {
                foreach (string column in columns)
                {
                    row[column] = CodingToCharacter(row[column].ToString());
                }
            }
            return dt;
        }

        //族谱的设置行（HWS01），没有时取S0100=0的默认行
        public System.Data.DataRow GetSetup(object family)
        {
            // TOP 1 with ORDER BY S0100 DESC prefers the family's own row over default row 0 when
            // the family key is above zero. If neither row exists, or the query fails and
            // GetParamTable returns an empty table, Rows[0] throws.
            return GetParamTable("SELECT TOP 1 * FROM HWS01 WHERE S0100=? OR S0100=0 ORDER BY S0100 DESC", family).Rows[0];
        }

        //族谱没有设置行时，复制S0100=0的默认行
        public void NewSetup(object family)
        {
            string c = "S0121,S0122,S0123,S0124,S0125,S0126,S0127,S0128,S0129,S0130,S0131,S0132,S0133,S0134,S0135,S0151,S0152,S0153,S0154,S0155,S0156,S0157,S0158,S0159,S0160,S0161,S0162,S0163";
            // family is passed twice because each ? binds in order: once for the copied key and
            // once for the NOT EXISTS check. The insert does nothing when the family already has a
            // row or when no default row 0 exists.
            ExecParam("INSERT INTO HWS01 (S0100," + c + ") SELECT ?," + c + " FROM HWS01 WHERE S0100=0 AND NOT EXISTS (SELECT ID FROM HWS01 WHERE S0100=?)", family, family);
        }

        /// <summary>
        /// Hashes the UTF-16 little-endian bytes of the string, so the result differs from hashing
        /// its UTF-8 form. Format x does not pad, so byte 0x0a becomes a while 0xab stays ab, and
        /// the output is 16 to 32 hex characters long.
        /// </summary>
        public string GetMD5(string myString)
        {
            System.Security.Cryptography.MD5 md5 = new System.Security.Cryptography.MD5CryptoServiceProvider();
            byte[] fromData = System.Text.Encoding.Unicode.GetBytes(myString);
            byte[] targetData = md5.ComputeHash(fromData);
            string byte2String = null;

            for (int i = 0; i < targetData.Length; i++)
            {
                byte2String += targetData[i].ToString("x");
            }
            return byte2String;
        }

        /// <summary> 
        /// 将序列字符串进行编码,将汉字转换为数字 
        /// </summary> 
        /// <param name="character">序列字符串</param> 
        /// <returns>数字字符串</returns> 
        public string CharacterToCoding(string character)
        {
            string iCoding = "";

            for (int i = 0; i < character.Length; i++)
            {
                // Each UTF-16 unit gives its two bytes low byte first, each padded to two hex
                // digits, so A (U+0041) gives 41 then 00, i.e. 4100.
                byte[] cA = System.Text.Encoding.Unicode.GetBytes(character.Substring(i, 1));
                string hwOut0 = System.Convert.ToString(cA[0], 16);
                if (hwOut0.Length == 1) hwOut0 = "0" + hwOut0;
                string hwOut1 = System.Convert.ToString(cA[1], 16);
                if (hwOut1.Length == 1) hwOut1 = "0" + hwOut1;
                iCoding = iCoding + hwOut0 + hwOut1;
            }
            // Adding 100 always gives three digits, so Substring(1, 2) yields the two-digit
            // second: 7 becomes 107, then 07. Its first digit goes before the code and its second
            // after, so A at second 7 becomes 041007, and the same text encodes differently from
            // second to second.
            string hwOut = (System.DateTime.Now.Second + 100).ToString().Substring(1, 2);
            return hwOut.Substring(0,1) + iCoding+hwOut.Substring(1,1);
        }

        /// <summary> 
        /// 将数字字符串进行解码,将数字转换为序列字符串 
        /// </summary> 
        /// <param name="coding">数字字符串</param> 
        /// <returns>序列字符串</returns> 
        public string CodingToCharacter(string coding)
        {
            string iString = "";
            if (coding.Length >= 2)
            {
                // Drops the digit at each end; what remains must be whole groups of four hex
                // digits. For example, 041007 becomes 4100, then bytes 0x41 and 0x00, then A.
                // Inputs of two characters or fewer return the empty string, and non-hex digits
                // make ToByte throw.
                coding = coding.Substring(1, coding.Length - 2);
                if (coding.Length % 4 != 0)
                {
                    throw new Exception("编码格式不正确");
                }
                for (int i = 0; i < coding.Length; i += 4)
                {
                    byte[] cBytes = new byte[2];
                    string s1 = coding.Substring(i, 2);
                    cBytes[0] = System.Convert.ToByte(s1, 16);
                    string s2 = coding.Substring(i + 2, 2);
                    cBytes[1] = System.Convert.ToByte(s2, 16);
                    string strGB = System.Text.Encoding.Unicode.GetString(cBytes);
                    iString += strGB;
                }

            }
            return iString;
        }

        //取当前日期：sType为1时返回年月日，否则返回年月
        public string GetCurDate(string sType)
        {
            // Adding 100 and keeping the last two digits zero-pads month and day, so 3 March
            // becomes 0303 after the year. Any sType other than 1 drops the day.
            if (sType =="1")
                return DateTime.Now.Year.ToString() + (100 + DateTime.Now.Month).ToString().Substring(1, 2) + (100 + DateTime.Now.Day).ToString().Substring(1, 2);
            else
                return DateTime.Now.Year.ToString() + (100 + DateTime.Now.Month).ToString().Substring(1, 2);
        }

		/// <summary>
		/// Removes spaces and full-width spaces, then scans the characters in sC for each input
		/// character and stops at the first one it sorts before under culture-sensitive comparison.
		/// Index 0 keeps the character itself, and index n adds the letter with code 64 + n (1
		/// gives A, 2 gives B). A character that sorts after every entry adds nothing.
		/// </summary>
		public string GetPy(string HanZi)
        {
            string strPy = "" ;
            string sTmp;
            string sC = "吖八嚓咑妸发旮铪讥讥咔垃呣拿讴趴七呥仨他哇哇哇夕丫匝咗";
            HanZi = HanZi.Replace(" ", "").Replace("　", "");
            for(int i = 0 ; i < HanZi.Length;i++)
            {
                sTmp = HanZi.Substring(i,1);
                for (int iTmp = 0; iTmp < sC.Length; iTmp++)
                {
                    int cpr = sTmp.CompareTo(sC.Substring(iTmp, 1));
                    if (cpr < 0)
                    {
                        string hWTmp = "";
                        if (iTmp != 0)
                            hWTmp = Convert.ToChar(64 + iTmp).ToString();
                        else
                            hWTmp = sTmp;
                        strPy = strPy.Trim() + hWTmp;
                        break;
                    }
                }
            }
            return strPy;
        }


        /// <summary>
        /// Queries SQL Server through SqlClient, using the server named by the hwServer app setting
        /// and the obmevik database. As in GetTable, errors are shown and an empty or partly filled
        /// table is returned.
        /// </summary>
        public System.Data.DataTable GethwTable(string sql)
        {
            string sConn = @"server=" + System.Configuration.ConfigurationManager.AppSettings["hwServer"] + ";database=obmevik;uid=YOUR_USER;pwd=YOUR_PASSWORD";
            System.Data.DataTable data = new System.Data.DataTable();
            try
            {
                System.Data.SqlClient.SqlDataAdapter dda = new System.Data.SqlClient.SqlDataAdapter(sql, sConn);
                dda.Fill(data);
            }
            catch (Exception e)
            {
                MessageBox.Show(e.Message);
            }
            return data;
        }

        public void ExecSql(string sql)
        {
            // Uses the same server and database as GethwTable; Open runs outside the try, so
            // connection failures throw to the caller.
            string sConn = @"server=" + System.Configuration.ConfigurationManager.AppSettings["hwServer"] + ";database=obmevik;uid=YOUR_USER;pwd=YOUR_PASSWORD";
            System.Data.SqlClient.SqlConnection conn = new System.Data.SqlClient.SqlConnection(sConn);
            conn.Open();
            try
            {
                System.Data.SqlClient.SqlCommand odc = new System.Data.SqlClient.SqlCommand();
                odc.Connection = conn;
                odc.CommandText = sql;
                odc.ExecuteNonQuery();
            }
            catch (Exception e)
            {
                MessageBox.Show(e.Message);
            }
            finally
            {
                conn.Close();
                conn.Dispose();
            }
        }

        /// <summary>
        /// Kills every WINWORD process whose main window title is empty; Word instances with a
        /// titled window are left running.
        /// </summary>
        public void killWinWordProcess()
        {
           System.Diagnostics.Process[] procName=System.Diagnostics.Process.GetProcessesByName("WINWORD");
            foreach(System.Diagnostics.Process proc in procName)
            {
                if(proc.MainWindowTitle=="")
                {
                    proc.Kill();
                }
            }
        }

        /// <summary>
        /// Applies the same empty-title rule to MSPUB processes.
        /// </summary>
        public void killWinPubProcess()
        {
            System.Diagnostics.Process[] procName = System.Diagnostics.Process.GetProcessesByName("MSPUB");
            foreach (System.Diagnostics.Process proc in procName)
            {
                if (proc.MainWindowTitle == "")
                {
                    proc.Kill();
                }
            }
        }



    }

}
