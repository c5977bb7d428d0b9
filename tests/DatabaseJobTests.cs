/*
 * Checks three database jobs end to end: the upgrade reminder and menu upgrade for a database cut
 * back to its 3.95 columns, restoring a backup file, and importing a database in the older layout.
 * Each test reshapes data with SQL, drives the main window or a form, then compares the messages
 * shown with the rows stored.
 */
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using OBMEVIK;
using Xunit;

public class DatabaseJobTests
{
    static void Drop(string file, string table, string columns)
    {
        // One ALTER TABLE … DROP COLUMN statement is sent per space-separated name.
        foreach (string c in columns.Split(' ')) Ui.Exec(file, "ALTER TABLE " + table + " DROP COLUMN " + c);
    }

    // The shipped database as it was at 3.95: without what the V3.96 upgrade adds.
    static void MakeV395(string file)
    {
        // The names come to S0135 then S0151 through S0163, since Enumerable.Range(151, 13) yields
        // 151 to 163: fourteen columns.
        Drop(file, "HWS01", "S0135 S0" + string.Join(" S0", Enumerable.Range(151, 13)));
        Drop(file, "HWA02", "A0226");
        Drop(file, "HWA04", "A0405");
        Ui.Exec(file, "UPDATE HWS02 SET S0201='3.95' WHERE ID=1");
    }

    /// <summary>
    /// Joins the first column of every row with commas; no rows give an empty string.
    /// </summary>
    static string Column(string sql)
    {
        return string.Join(",", Ui.Query(sql).Rows.Cast<System.Data.DataRow>().Select(r => r[0]));
    }

    [Fact]
    public void UpgradeToV396NumbersEachGenerationOfEachVolume()
    {
        Ui.FreshDatabase();
        Ui.SeedFamily();
        Ui.Member(7, 1, "李华", 3, "德", "1", 3, 1);
        Ui.Member(8, 1, "李刚", 3, "德", "1", 2, 2);
        MakeV395(Ui.Db);
        var prompts = new List<string>();
        var main = Ui.Main(prompts);
        // A database marked 3.95 raises exactly this reminder when the main window opens.
        Assert.Equal(new[] { "请点击菜单“维护”中的“升级到V3.96版”，以便升级到新版本！" }, prompts);

        var item = Ui.Field<ToolStripMenuItem>(main, "升级到ToolStripMenuItem");
        Assert.Equal(new[] { "升级完成！" }, Ui.Answer(() => item.PerformClick()));
        // by volume and generation: parent's A0226, then A0219 (李强 and 李刚 of 李明 before 李华 of 李芳)
        Assert.Equal("1,1,2,1,1,1,3,2", Column("SELECT A0226 FROM HWA02 ORDER BY ID"));
        Assert.Equal("3.96", Column("SELECT S0201 FROM HWS02"));
        // COUNT(A0405) counts only non-null values, so 0 shows the re-added A0405 column was left
        // empty in every HWA04 row.
        Assert.Equal("0000000000,24,0", Column("SELECT S0135 FROM HWS01 UNION ALL SELECT S0163 FROM HWS01 UNION ALL SELECT COUNT(A0405) FROM HWA04"));

        // A second main window after the upgrade must show no reminder.
        prompts.Clear();
        Ui.Main(prompts).Dispose();
        Assert.Empty(prompts);
        main.Dispose();
    }

    [Fact]
    public void RestoreKeepsTheOldFileAndMigratesAnOldBackup()
    {
        Ui.FreshDatabase();
        Ui.SeedFamily();
        MakeV395(Ui.Db);
        Drop(Ui.Db, "HWA02", "MID A0224 A0225 A0230");
        Drop(Ui.Db, "HWA00", "A0006");
        Drop(Ui.Db, "HWA04", "A0404");
        Drop(Ui.Db, "HWR01", "P0100");
        Drop(Ui.Db, "HWS01", "S0132 S0133 S0134");
        Ui.Exec("DROP TABLE HWS02; DELETE FROM CODE01");
        string backup = Path.Combine(Ui.Dir, "old.hw");
        File.Copy(Ui.Db, backup, true);
        Ui.FreshDatabase();

        var main = Ui.Main();
        var f = Ui.Open<DataRestore>(main);
        // a backup that cannot be copied leaves the current database in its place
        Ui.Field<TextBox>(f, "textBox1").Text = Path.Combine(Ui.Dir, "missing.hw");
        Assert.Contains("missing.hw", Ui.Click(f, "button2")[2]);
        Assert.Equal("3.96", Column("SELECT S0201 FROM HWS02"));

        f = Ui.Open<DataRestore>(main);
        Ui.Field<TextBox>(f, "textBox1").Text = backup;
        Assert.Equal(new[] { "还原完成！" }, Ui.Click(f, "button2").Skip(2));
        // The database in use before the restore is kept as Document/Restore.hw, which still
        // reports 3.96.
        Assert.Equal("3.96", Ui.Query(Path.Combine(Ui.Dir, "Document", "Restore.hw"), "SELECT S0201 FROM HWS02").Rows[0][0]);

        // CODE01 was emptied before the backup was taken, so these counts of 13 and 2 rows show
        // the restore refills it.
        Assert.Equal("13,2", Column("SELECT COUNT(*) FROM CODE01 GROUP BY C0102 ORDER BY C0102 DESC"));
        // MID was dropped from the backup and comes back numbered 1 to 6 in ID order.
        Assert.Equal("1,2,3,4,5,6", Column("SELECT MID FROM HWA02 ORDER BY ID"));
        Assert.Equal("3.95", Column("SELECT S0201 FROM HWS02"));
        // Every member's re-added A0230 must equal the genealogy name; DISTINCT gives one value
        // only if all rows agree.
        string name = Column("SELECT A0000 FROM HWA00");
        Assert.Equal(name, Column("SELECT DISTINCT A0230 FROM HWA02"));
        Assert.Equal("李氏族谱", Ui.Text(name));
        main.Dispose();
    }

    [Fact]
    public void DataUpdateImports2XDatabaseCodingItsText()
    {
        Ui.FreshDatabase();
        string old = Path.Combine(Ui.Dir, "old2x.hw");
        // Rebuilt from nothing each run, as its CREATE TABLE statements fail on existing tables.
        File.Delete(old);
        Ui.Exec(old, "CREATE TABLE HWA00 (ID INTEGER PRIMARY KEY, A0000 text); CREATE TABLE HWA01 (ID INTEGER PRIMARY KEY, A0100 int, A0101 text);" +
            " CREATE TABLE HWA02 (ID INTEGER PRIMARY KEY, A0200 int, A0201 text); CREATE TABLE HWA03 (ID INTEGER PRIMARY KEY);" +
            " CREATE TABLE HWA04 (ID INTEGER PRIMARY KEY); CREATE TABLE HWS01 (ID INTEGER PRIMARY KEY, S0100 int);" +
            " INSERT INTO HWA00 VALUES (3, '王氏族谱'); INSERT INTO HWA01 VALUES (1, 3, '长房');" +
            " INSERT INTO HWA02 VALUES (1, 1, '王一'), (2, 1, '王二'); INSERT INTO HWS01 VALUES (2, 3)");
        // rows already in the current database stay as they are
        Ui.Exec(Ui.Db, "INSERT INTO HWA00 (ID, A0000) VALUES (1, ?)", Ui.Code("李氏族谱"));
        Ui.Exec(Ui.Db, "INSERT INTO HWA01 (ID, A0100, A0101) VALUES (5, 1, ?)", Ui.Code("长房"));
        Ui.Member(9, 5, "李大", 1, "文", "1", 0, 1);

        var main = Ui.Main();
        var f = Ui.Open<DataUpdate>(main);
        Ui.Field<TextBox>(f, "textBox1").Text = old;
        Assert.Equal(new[] { "数据升级完成！" }, Ui.Click(f, "button2"));

        // The imported genealogy keeps ID 3 and records it in HWID, while the row already present
        // has no HWID.
        Assert.Equal(new[] { "1,,李氏族谱", "3,3,王氏族谱" }, Ui.Query("SELECT ID, HWID, A0000 FROM HWA00 ORDER BY ID").Rows
            .Cast<System.Data.DataRow>().Select(r => r[0] + "," + r[1] + "," + Ui.Text(r[2])));
        Assert.Equal(new[] { "5,,1,长房", "101,1,3,长房" }, Ui.Query("SELECT ID, HWID, A0100, A0101 FROM HWA01 ORDER BY ID").Rows
            .Cast<System.Data.DataRow>().Select(r => r[0] + "," + r[1] + "," + r[2] + "," + Ui.Text(r[3])));
        // Imported members record their old IDs 1 and 2 in HWID and point at volume 101, the new
        // ID of old volume 1.
        Assert.Equal(new[] { "1,101,王一", "2,101,王二", ",5,李大" }, Ui.Query("SELECT HWID, A0200, A0201 FROM HWA02 ORDER BY ID").Rows
            .Cast<System.Data.DataRow>().Select(r => r[0] + "," + r[1] + "," + Ui.Text(r[2])));
        Assert.Equal("0,3", Column("SELECT S0100 FROM HWS01 ORDER BY ID"));
        main.Dispose();
    }
}
