/*
 * Runs the maintenance forms against a fresh database: backup and restore, export and import,
 * system initialisation and the about box. Each test opens the form as an MDI child of the main
 * window and clicks its button. It then checks both the message box texts and the rows read
 * straight through SQLite.
 */
using System.Data;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using OBMEVIK;
using Xunit;

public class MaintainTests
{
    /// <summary>
    /// Flattens a query result into one string, with fields joined by | and rows by newlines, so a
    /// whole table compares in one Assert.
    /// </summary>
    static string Rows(string sql, params object[] values)
    {
        return string.Join("\n", Ui.Query(sql, values).Rows.Cast<DataRow>().Select(r => string.Join("|", r.ItemArray)));
    }

    [Fact]
    public void BackupThenRestoreGivesBackTheSameData()
    {
        Ui.FreshDatabase();
        Ui.SeedFamily();
        string data = "SELECT * FROM HWA00 JOIN HWA01 ON A0100=HWA00.ID JOIN HWA02 ON A0200=HWA01.ID ORDER BY HWA02.ID";
        string before = Rows(data);
        var main = Ui.Main();
        string file = Path.Combine(Ui.Dir, "Document", "backup.hw");
        var backup = Ui.Open<DataBackup>(main);
        Ui.Field<TextBox>(backup, "textBox1").Text = file;
        Assert.Equal(new[] { "备份完成！" }, Ui.Click(backup, "button2"));

        // Deleting members 3 to 6 between backup and restore means the final comparison proves
        // that the restore put them back.
        Ui.Exec("DELETE FROM HWA02 WHERE ID>2");
        var restore = Ui.Open<DataRestore>(main);
        Ui.Field<TextBox>(restore, "textBox1").Text = file;
        // Only the last box text is checked, because restore can raise more than one box.
        Assert.Equal("还原完成！", Ui.Click(restore, "button2").Last());
        Assert.Equal(before, Rows(data));
        main.Dispose();
    }

    [Fact]
    public void ExportThenImportGivesASecondEqualGenealogy()
    {
        Ui.FreshDatabase();
        Ui.SeedFamily();
        var main = Ui.Main();
        // Export writes 李氏族谱.xls under Dir, and import then offers that file in comboBox1.
        File.Delete(Path.Combine(Ui.Dir, "李氏族谱.xls"));
        Assert.Equal(new[] { "导出完成！" }, Ui.Click(Ui.Open<DataExport>(main), "button1"));
        var import = Ui.Open<DataImport>(main);
        Ui.Field<ComboBox>(import, "comboBox1").SelectedItem = "李氏族谱.xls";
        Assert.Equal(new[] { "导入完成！" }, Ui.Click(import, "button1"));

        Assert.Equal("李氏族谱", Ui.Text(Ui.Query("SELECT A0000 FROM HWA00 WHERE ID=2").Rows[0][0]));
        // Members are compared by content, not by ID. The parent's name is found through MID
        // within the same genealogy, and the last column checks that MID equals ID.
        string members = "SELECT v.A0101, m.A0201, m.A0208, m.A0222, m.A0223, p.A0201, m.A0230, m.A0207, m.A0210, m.A0213, m.A0219, m.A0224, m.MID=m.ID"
            + " FROM HWA02 m JOIN HWA01 v ON v.ID=m.A0200 LEFT JOIN (HWA02 p JOIN HWA01 pv ON pv.ID=p.A0200) ON p.MID=m.A0218 AND pv.A0100=v.A0100 WHERE v.A0100=? ORDER BY m.ID";
        // The first seven columns are coded text, decoded by Ui.Text; the rest compare as strings.
        var first = Ui.Query(members, 1).Rows.Cast<DataRow>().Select(r => r.ItemArray.Select((x, i) => i < 7 ? Ui.Text(x) : x.ToString()));
        var second = Ui.Query(members, 2).Rows.Cast<DataRow>().Select(r => r.ItemArray.Select((x, i) => i < 7 ? Ui.Text(x) : x.ToString()));
        Assert.Equal(6, second.Count());
        Assert.Equal(first, second);
        main.Dispose();
    }

    [Fact]
    public void SysInitEmptiesHWA00ToHWA04AfterTwoConfirmations()
    {
        Ui.FreshDatabase();
        Ui.SeedFamily();
        Ui.Exec("INSERT INTO HWA04 (A0404) VALUES ('x')");
        string counts = "SELECT (SELECT COUNT(*) FROM HWA00), (SELECT COUNT(*) FROM HWA01), (SELECT COUNT(*) FROM HWA02), (SELECT COUNT(*) FROM HWA04),"
            + " (SELECT COUNT(*) FROM HWS01), (SELECT COUNT(*) FROM HWR01), (SELECT COUNT(*) FROM CODE01)";
        string before = Rows(counts);
        var main = Ui.Main();
        // OK answers the first box and Cancel the second, so nothing may change.
        Assert.Equal(2, Ui.Click(Ui.Open<SysInit>(main), "button1", DialogResult.OK, DialogResult.Cancel).Count);
        Assert.Equal(before, Rows(counts));

        Assert.Equal("系统初始化完成！", Ui.Click(Ui.Open<SysInit>(main), "button1").Last());
        // Expected: HWA00 to HWA04 empty, HWS01 unchanged, one HWR01 row and 15 CODE01 rows.
        Assert.Equal("0|0|0|0|" + before.Split('|')[4] + "|1|15", Rows(counts));
        Ui.Exec("INSERT INTO HWA00 (A0000) VALUES ('x')");
        // The new row gets ID 2, not 1, so initialisation left the ID sequence of HWA00 as it was.
        Assert.Equal("2", Rows("SELECT ID FROM HWA00"));
        main.Dispose();
    }

    [Fact]
    public void HelpAboutShowsCaptionAndVersion()
    {
        Ui.FreshDatabase();
        var main = Ui.Main();
        var about = Ui.Open<HelpAbout>(main);
        Assert.Equal(main.Text, Ui.Field<Label>(about, "label1").Text);
        Assert.Contains("3.96", Ui.Field<Label>(about, "label2").Text);
        main.Dispose();
    }
}
