/*
 * The main MDI window of the program. Most menu items and toolbar buttons, wired up in
 * InitializeComponent, run a handler here that creates a new instance of a child form, sets this
 * form as its MdiParent and shows it, so each click opens another copy rather than reusing an open
 * one. On load it checks HWS02 for a version stamp starting with 3.96 and, if none is found,
 * prompts the user to run the upgrade item; that upgrade handler adds columns, fills defaults,
 * renumbers A0226 and then writes the stamp. Help and the upgrade guide open outside the form,
 * with the status-strip progress bar set around the call.
 */
using System;
using System.Windows.Forms;
using System.Data.SqlClient;
using System.Data;

namespace OBMEVIK
{
	public partial class hwMain : System.Windows.Forms.Form
	{
		private System.Windows.Forms.MenuStrip menuStrip;
		private System.Windows.Forms.StatusStrip statusStrip;
		private System.Windows.Forms.ToolStripSeparator toolStripSeparator8;
		private System.Windows.Forms.ToolStripStatusLabel toolStripStatusLabel;
		private System.Windows.Forms.ToolStripMenuItem aboutToolStripMenuItem;
    private System.Windows.Forms.ToolStripMenuItem tileHorizontalToolStripMenuItem;
    private System.Windows.Forms.ToolStripMenuItem SetupMenu;
    private System.Windows.Forms.ToolStripMenuItem ToolBarMenu;
    private System.Windows.Forms.ToolStripMenuItem StatusBarMenu;
    private System.Windows.Forms.ToolStripMenuItem windowsMenu;
    private System.Windows.Forms.ToolStripMenuItem newWindowToolStripMenuItem;
    private System.Windows.Forms.ToolStripMenuItem cascadeToolStripMenuItem;
    private System.Windows.Forms.ToolStripMenuItem tileVerticalToolStripMenuItem;
    private System.Windows.Forms.ToolStripMenuItem closeAllToolStripMenuItem;
    private System.Windows.Forms.ToolStripMenuItem arrangeIconsToolStripMenuItem;
    private System.Windows.Forms.ToolStripMenuItem helpMenu;
    private System.Windows.Forms.ToolStripMenuItem contentsToolStripMenuItem;
    private System.Windows.Forms.ToolStripMenuItem indexToolStripMenuItem;
    private System.Windows.Forms.ToolStripMenuItem searchToolStripMenuItem;
    private System.Windows.Forms.ToolTip toolTip;
    private ToolStripMenuItem FamilyMenu;
    private ToolStripMenuItem FamilyEditMenu;
    private ToolStripMenuItem FolderMenu;
    private ToolStripMenuItem FolderEditMenu;
    private ToolStripMenuItem FolderMergeMenu;
    private ToolStripMenuItem FolderLinkMenu;
    private ToolStripMenuItem FolderSplitMenu;
    private ToolStripMenuItem FindMenu;
    private ToolStripMenuItem NameFindMenu;
    private ToolStripMenuItem MemberMenu;
    private ToolStripMenuItem MemberEditMenu;
    private ToolStripMenuItem MemberPhotoMenu;
    private ToolStripSeparator toolStripSeparator3;
    private ToolStripMenuItem GeneCodeMenu;
    private ToolStripMenuItem FoldCodeMenu;
    private ToolStripMenuItem MaintainMenu;
    private ToolStripMenuItem SystemInitMenu;
    private ToolStripMenuItem DataBackupMenu;
    private ToolStripMenuItem DataRestoreMenu;
    private ToolStripMenuItem DataExportMenu;
    private ToolStripMenuItem DataImportMenu;
    private ToolStrip toolStrip;
    private ToolStripButton FamilyEditButton;
    private ToolStripSeparator toolStripSeparator4;
    private ToolStripButton FolderEditButton;
    private ToolStripButton FolderMergeButton;
    private ToolStripButton FolderLinkButton;
    private ToolStripButton FolderSplitButton;
    private ToolStripSeparator toolStripSeparator5;
    private ToolStripButton MemberEditButton;
    private ToolStripButton MemberPhotoButton;
    private ToolStripSeparator toolStripSeparator7;
    private ToolStripButton MemberCountButton;
    private ToolStripButton FamilyPrintButton;
    private ToolStripSeparator toolStripSeparator9;
    private ToolStripButton NameFindButton;
    private ToolStripButton InfoFindButton;
    private ToolStripSplitButton toolStripSplitButton1;
    private ToolStripSeparator toolStripSeparator11;
    private ToolStripMenuItem SysExit;
    private ToolStripSeparator toolStripSeparator13;
    private ToolStripSeparator toolStripSeparator12;
    private ToolStripMenuItem Gene1Menu;
    private ToolStripMenuItem Gene4Menu;
    private ToolStripMenuItem Gene5Menu;
    private ToolStripMenuItem FamilyPrint;
    private ToolStripMenuItem MemberCount;
    /// <summary>
    /// Unlike the other controls this one is public, so it can be reached from outside the form;
    /// the help handlers here set it to 60, then 100, then 0.
    /// </summary>
    public ToolStripProgressBar toolStripProgressBar1;
    private ToolStripSeparator toolStripSeparator15;
    private ToolStripButton toolStripButton1;
    private ToolStripSeparator toolStripSeparator1;
    private ToolStripMenuItem ModiPass;
    private ToolStripMenuItem HelpUser;
    private ToolStripMenuItem FamilyMerge;
    private ToolStripMenuItem FamilySplit;
    private ToolStripMenuItem DataUpdate;
    private ToolStripMenuItem UpdateSys;
    private ToolStripMenuItem 测试ToolStripMenuItem;
    private ToolStripMenuItem 升级到ToolStripMenuItem;
    private WebBrowser webBrowser1;
    private ToolStripMenuItem PhotoPrint;
    private ToolStripMenuItem FindOthers;
    private ToolStripSeparator toolStripSeparator2;
    private ToolStripMenuItem EditSetup;
    private ToolStripMenuItem 编辑配偶ToolStripMenuItem;
    private ToolStripSeparator toolStripSeparator6;
    private ToolStripMenuItem PrintSetup;
    private ToolStripMenuItem PrintNew;
    /// <summary>
    /// Numbers the blank windows made by ShowNewForm; the post-increment means the first window is
    /// titled "窗口 0", the next "窗口 1".
    /// </summary>
    private int childFormNumber = 0;

		/// <summary>
		/// InitializeComponent builds the menus and toolbar, binds every click handler below, and
		/// sets webBrowser1.Url from the hwServer entry in appSettings on port 86.
		/// </summary>
		public hwMain()
		{
			InitializeComponent();
		}

		/// <summary>
		/// Bound to the "新建窗口" item; it opens an empty plain Form, not one of the program's editing
		/// forms.
		/// </summary>
		private void ShowNewForm(object sender, EventArgs e)
		{
			Form childForm = new Form();
			childForm.MdiParent = this;
			childForm.Text = "窗口 " + childFormNumber++;
			childForm.Show();
		}
		
		private void ExitToolsStripMenuItem_Click(object sender, EventArgs e)
		{
			this.Close();
		}

		/// <summary>
		/// ToolBarMenu has CheckOnClick set, so Checked has already flipped when Click is raised;
		/// copying it to Visible toggles the toolbar, starting from shown.
		/// </summary>
		private void ToolBarToolStripMenuItem_Click(object sender, EventArgs e)
		{
			this.toolStrip.Visible = this.ToolBarMenu.Checked;
		}

		private void StatusBarToolStripMenuItem_Click(object sender, EventArgs e)
		{
			// Same pattern as the toolbar item: CheckOnClick flips Checked first, and the status
			// strip follows it.
			this.statusStrip.Visible = this.StatusBarMenu.Checked;
		}

		private void CascadeToolStripMenuItem_Click(object sender, EventArgs e)
		{
			// LayoutMdi arranges only the open MDI children, so with none open these layout items
			// have nothing to do.
			LayoutMdi(MdiLayout.Cascade);
		}

		private void TileVerticalToolStripMenuItem_Click(object sender, EventArgs e)
		{
			LayoutMdi(MdiLayout.TileVertical);
		}

		private void TileHorizontalToolStripMenuItem_Click(object sender, EventArgs e)
		{
			LayoutMdi(MdiLayout.TileHorizontal);
		}

		private void ArrangeIconsToolStripMenuItem_Click(object sender, EventArgs e)
		{
			LayoutMdi(MdiLayout.ArrangeIcons);
		}

		private void CloseAllToolStripMenuItem_Click(object sender, EventArgs e)
		{
			// MdiChildren returns an array built at the time of the call, so closing forms inside
			// the loop does not disturb the enumeration.
			foreach (Form childForm in MdiChildren)
			{
				childForm.Close();
			}
		}
    /// <summary>
    /// Shared by the "编辑族谱" menu item and the first toolbar button.
    /// </summary>
    private void FamilyEditButton_Click(object sender, EventArgs e)
    {
      FamilyEdit child = new FamilyEdit();
      child.MdiParent = this;
      child.Show();
    }
    private void FolderEditButton_Click(object sender, EventArgs e)
    {
      FolderEdit child = new FolderEdit();
      child.MdiParent = this;
      child.Show();
    }
    private void FolderMoveButton_Click(object sender, EventArgs e)
    {
      FolderMove child = new FolderMove();
      child.MdiParent = this;
      child.Show();
    }
    private void FolderMergeButton_Click(object sender, EventArgs e)
    {
      FolderMerge child = new FolderMerge();
      child.MdiParent = this;
      child.Show();
    }
    /// <summary>
    /// The matching menu item is hidden and disabled, so only the visible toolbar button reaches
    /// this handler.
    /// </summary>
    private void FolderLinkButton_Click(object sender, EventArgs e)
    {
      FolderLink child = new FolderLink();
      child.MdiParent = this;
      child.Show();
    }
    private void FolderSplitButton_Click(object sender, EventArgs e)
    {
      FolderSplit child = new FolderSplit();
      child.MdiParent = this;
      child.Show();
    }

    private void MemberAddButton_Click(object sender, EventArgs e)
    {
      MemberAdd child = new MemberAdd();
      child.MdiParent = this;
      child.Show();
    }

    private void MemberEditButton_Click(object sender, EventArgs e)
    {
      MemberEdit child = new MemberEdit();
      child.MdiParent = this;
      child.Show();
    }

    private void MemberDeleteButton_Click(object sender, EventArgs e)
    {
      MemberDelete child = new MemberDelete();
      child.MdiParent = this;
      child.Show();
    }
    private void MemberMoveButton_Click(object sender, EventArgs e)
    {
      MemberMove child = new MemberMove();
      child.MdiParent = this;
      child.Show();
    }

    private void MemberPhotoButton_Click(object sender, EventArgs e)
    {
      MemberPhoto child = new MemberPhoto();
      child.MdiParent = this;
      child.Show();
    }

    /// <summary>
    /// Shared by the "人数统计" menu item and its toolbar button.
    /// </summary>
    private void MemberCountButton_Click(object sender, EventArgs e)
    {
      MemberCount child = new MemberCount();
      child.MdiParent = this;
      child.Show();
    }

    /// <summary>
    /// Shared by the "打印族谱" menu item and the toolbar print button; the hidden "打印族谱(新)" item uses
    /// PrintNew_Click instead.
    /// </summary>
    private void FamilyPrintButton_Click(object sender, EventArgs e)
    {
      FamilyPrint child = new FamilyPrint();
      child.MdiParent = this;
      child.Show();
    }

    /// <summary>
    /// Shared by the "成员信息" menu item and the toolbar search button.
    /// </summary>
    private void NameFindButton_Click(object sender, EventArgs e)
    {
      NameFind child = new NameFind();
      child.MdiParent = this;
      child.Show();
    }
    /// <summary>
    /// Gene1Menu, Gene4Menu and Gene5Menu each open their own window type under the member menu.
    /// </summary>
    private void Gene1Menu_Click(object sender, EventArgs e)
    {
      Gene1Win child = new Gene1Win();
      child.MdiParent = this;
      child.Show();
    }

    private void Gene4Menu_Click(object sender, EventArgs e)
    {
      Gene4Win child = new Gene4Win();
      child.MdiParent = this;
      child.Show();
    }

    private void Gene5Menu_Click(object sender, EventArgs e)
    {
      Gene5Win child = new Gene5Win();
      child.MdiParent = this;
      child.Show();
    }
    /// <summary>
    /// The menu item bound here is hidden, so this runs only if that item is made visible.
    /// </summary>
    private void GeneCodeMenu_Click(object sender, EventArgs e)
    {
      CodeGene child = new CodeGene();
      child.MdiParent = this;
      child.Show();
    }

    private void FoldCodeMenu_Click(object sender, EventArgs e)
    {
      CodeFold child = new CodeFold();
      child.MdiParent = this;
      child.Show();
    }

    private void SystemInitMenu_Click(object sender, EventArgs e)
    {
      SysInit child = new SysInit();
      child.MdiParent = this;
      child.Show();
    }

    /// <summary>
    /// Backup, restore, export and import each open a separate child form; this form does no data
    /// work for them.
    /// </summary>
    private void DataBackupMenu_Click(object sender, EventArgs e)
    {
      DataBackup child = new DataBackup();
      child.MdiParent = this;
      child.Show();
    }

    private void DataRestoreMenu_Click(object sender, EventArgs e)
    {
      DataRestore child = new DataRestore();
      child.MdiParent = this;
      child.Show();
    }

    private void DataExportMenu_Click(object sender, EventArgs e)
    {
      DataExport child = new DataExport();
      child.MdiParent = this;
      child.Show();
    }

    private void DataImportMenu_Click(object sender, EventArgs e)
    {
      DataImport child = new DataImport();
      child.MdiParent = this;
      child.Show();
    }

		private void aboutToolStripMenuItem_Click(object sender, EventArgs e)
		{
      HelpAbout child = new HelpAbout();
      child.MdiParent = this;
      child.Show();
		}


    /// <summary>
    /// Bound to the "登录信息" item under the settings menu.
    /// </summary>
    private void ModiPass_Click(object sender, EventArgs e)
    {
      SysUser child = new SysUser();
      child.MdiParent = this;
      child.Show();
    }

    /// <summary>
    /// Runs from the F1 shortcut on "使用说明" and from the toolbar help button; the help file is
    /// expected in the application's startup directory.
    /// </summary>
    private void HelpUser_Click(object sender, EventArgs e)
    {
      this.toolStripProgressBar1.Value = 60;
      // Help.ShowHelp opens the compiled help file with this form as its owner.
      System.Windows.Forms.Help.ShowHelp(this, Application.StartupPath + "\\qzhwjp.chm");
      this.toolStripProgressBar1.Value = 100;
      // Putting the bar back to 0 leaves it empty for the next operation.
      this.toolStripProgressBar1.Value = 0;
    }

    private void FamilyMerge_Click(object sender, EventArgs e)
    {
      FamilyMerge child = new FamilyMerge();
      child.MdiParent = this;
      child.Show();
    }

    private void FamilySplit_Click(object sender, EventArgs e)
    {
      FamilySplit child = new FamilySplit();
      child.MdiParent = this;
      child.Show();
    }

    private void DataUpdate_Click(object sender, EventArgs e)
    {
      DataUpdate child = new DataUpdate();
      child.MdiParent = this;
      child.Show();
    }

    private void UpdateSys_Click(object sender, EventArgs e)
    {
      this.toolStripProgressBar1.Value = 60;
      // The path is wrapped in quotes so that a startup directory containing spaces is still
      // passed to IExplore.exe as one argument.
      System.Diagnostics.Process.Start("IExplore.exe", "\"" + Application.StartupPath + "\\系统升级方法.mht\"");
      this.toolStripProgressBar1.Value = 100;
      this.toolStripProgressBar1.Value = 0;
    }

    private void 测试ToolStripMenuItem_Click(object sender, EventArgs e)
    {
      // Bound to the hidden "测试" item.
      test1 child = new test1();
      child.MdiParent = this;
      child.Show();
    }

    /// <summary>
    /// Brings an existing database up to the 3.96 layout in a fixed order: add columns, fill them
    /// for every row, renumber A0226, then write the version stamp. If any call throws, the catch
    /// shows the message and every remaining step, including the stamp, is skipped.
    /// </summary>
    private void 升级到ToolStripMenuItem_Click(object sender, EventArgs e)
    {
      try
      {
        hwClass wc = new hwClass();
        // HWS01 gets fifteen new columns here; HWA02 and HWA04 get one each in the two ALTER
        // statements that follow.
        wc.ExecData("alter table HWS01 Add S0135 char(10) null");
        wc.ExecData("alter table HWS01 Add S0151 char(5) null");
        wc.ExecData("alter table HWS01 Add S0152 char(5) null");
        wc.ExecData("alter table HWS01 Add S0153 char(5) null");
        wc.ExecData("alter table HWS01 Add S0154 char(5) null");
        wc.ExecData("alter table HWS01 Add S0155 char(5) null");
        wc.ExecData("alter table HWS01 Add S0156 char(5) null");
        wc.ExecData("alter table HWS01 Add S0157 char(5) null");
        wc.ExecData("alter table HWS01 Add S0158 char(5) null");
        wc.ExecData("alter table HWS01 Add S0159 char(5) null");
        wc.ExecData("alter table HWS01 Add S0160 char(5) null");
        wc.ExecData("alter table HWS01 Add S0161 char(5) null");
        wc.ExecData("alter table HWS01 Add S0162 char(5) null");
        wc.ExecData("alter table HWS01 Add S0163 char(5) null");
        wc.ExecData("alter table HWA02 Add A0226 int null");
        wc.ExecData("alter table HWA04 Add A0405 char(50) null");
        // These UPDATEs have no WHERE clause, so every existing row receives the same default
        // values.
        wc.ExecData("UPDATE HWS01 SET S0135='0000000000'");
        wc.ExecData("UPDATE HWS01 SET S0151='2.5'");
        wc.ExecData("UPDATE HWS01 SET S0152='2.5'");
        wc.ExecData("UPDATE HWS01 SET S0153='2.5'");
        wc.ExecData("UPDATE HWS01 SET S0154='2.5'");
        wc.ExecData("UPDATE HWS01 SET S0155='30'");
        wc.ExecData("UPDATE HWS01 SET S0156='66'");
        wc.ExecData("UPDATE HWS01 SET S0157='30'");
        wc.ExecData("UPDATE HWS01 SET S0158='30'");
        wc.ExecData("UPDATE HWS01 SET S0159='60'");
        wc.ExecData("UPDATE HWS01 SET S0160='0'");
        wc.ExecData("UPDATE HWS01 SET S0161='24'");
        wc.ExecData("UPDATE HWS01 SET S0162='50'");
        wc.ExecData("UPDATE HWS01 SET S0163='24'");
        // Sets A0226 to 0 everywhere first, so the join below reads 0 for any row whose group has
        // not yet been renumbered.
        wc.ExecData("UPDATE HWA02 SET A0226=0");
        // Changes the text of a single code row, chosen by C0100, C0102 and C0104.
        wc.ExecData("UPDATE CODE01 SET C0101='吉时' where C0100 = '00' and C0102 = '3' and C0104=0");
        // Each distinct pair of A0200 and A0207 forms one group, and the groups are visited in
        // ascending order of that pair.
        DataTable dtable = wc.GetTable("SELECT DISTINCT A0200,A0207 FROM HWA02 order by A0200,A0207");
        for (Int32 i1 = 0; i1 < dtable.Rows.Count; i1++)
        {
          // Each HWA02 row is joined to the row whose MID equals its A0218 and sorted by that
          // row's A0226, then by its own A0219. The value read is whatever the joined row holds at
          // this point: 0, or a new number if its group was already handled. The pair values are
          // inserted unquoted, so the query relies on them being numeric.
          string strsql2 = "SELECT HWA02.ID FROM HWA02 LEFT OUTER JOIN HWA02 HWA02_1 ON HWA02.A0218 = HWA02_1.MID WHERE (HWA02.A0200  = " + dtable.Rows[i1]["A0200"].ToString() + " and HWA02.A0207=" + dtable.Rows[i1]["A0207"].ToString() + ") ORDER BY HWA02_1.A0226,HWA02.A0219";
          DataTable dtable1 = wc.GetTable(strsql2);
          for (Int32 i2 = 0; i2 < dtable1.Rows.Count; i2++)
          {
            // Numbers the group from 1 in sorted order. Example: three rows whose joined A0226/own
            // A0219 are 1/3, 1/1 and 2/2 sort as 1/1, 1/3, 2/2 and get A0226 values 1, 2 and 3.
            wc.ExecData("UPDATE HWA02 SET A0226=" + (i2 + 1).ToString() + " where ID=" + dtable1.Rows[i2][0].ToString());
          }
        }
        // The version stamp is written last, so a step that throws leaves the version as it was and
        // the startup prompt keeps asking for the upgrade.
        wc.ExecData("update hws02 set S0201='3.96' WHERE ID=1");
        // Shown only after every step has run without throwing.
        MessageBox.Show("升级完成！");
      }
      catch (Exception Err)
      {
        // The exception text is shown to the user, followed by a fixed request to report the
        // failure.
        MessageBox.Show(Err.Message + "。软件升级出现错误，请联系我！");
      }
    }

    /// <summary>
    /// The "打印照片" item bound here is hidden, and it only shows a message.
    /// </summary>
    private void PhotoPrint_Click(object sender, EventArgs e)
    {
      MessageBox.Show("正在开发中，请提宝贵意见！");
    }

    private void FindOthers_Click(object sender, EventArgs e)
    {
      // Bound to the hidden "网上寻根" item.
      FindOthers child = new FindOthers();
      child.MdiParent = this;
      child.Show();
    }

    private void PrintSetup_Click(object sender, EventArgs e)
    {
      // Opens from "打印设置" in the genealogy menu.
      PrintSetup child = new PrintSetup();
      child.MdiParent = this;
      child.Show();
    }

    private void EditSetup_Click(object sender, EventArgs e)
    {
      EditSetup child = new EditSetup();
      child.MdiParent = this;
      child.Show();
    }

    private void PrintNew_Click(object sender, EventArgs e)
    {
      // Bound to the hidden "打印族谱(新)" item, which opens NewFamilyPrint rather than FamilyPrint.
      NewFamilyPrint child = new NewFamilyPrint();
      child.MdiParent = this;
      child.Show();
    }

    private void hwMain_Load(object sender, EventArgs e)
    {
      hwClass wc = new hwClass();
      // Only the row with ID 1 is checked, and LIKE '3.96%' accepts any stamp starting with 3.96,
      // which is exactly the value the upgrade writes.
      DataTable dtable = wc.GetTable("select top 1 ID from HWS02 where ID=1 and S0201 like '3.96%'");
      if (dtable.Rows.Count == 0)
      {
        // The prompt is only a message; loading continues and every menu stays usable even when
        // the database has not been upgraded.
        MessageBox.Show("请点击菜单“维护”中的“升级到V3.96版”，以便升级到新版本！");
      }
    }
	}
}
