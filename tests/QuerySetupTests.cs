/*
 * Covers the name search, member count, print and edit setup, login change and code-list forms.
 * The setup tests rely on HWS01 holding a default row with S0100=0 and a second row with S0100=1
 * that the first save creates. They check that edits land in the second row while the default row
 * keeps its values.
 */
using System.Data;
using System.IO;
using System.Windows.Forms;
using OBMEVIK;
using Xunit;

public class QuerySetupTests
{
    [Fact]
    public void NameFindListsMembersHoldingThePartOfTheName()
    {
        Ui.FreshDatabase();
        Ui.SeedFamily();
        var main = Ui.Main();
        var f = Ui.Open<NameFind>(main);
        Ui.Field<TextBox>(f, "textBox1").Text = "明";
        Assert.Empty(Ui.Click(f, "button1"));
        // The grid holds decoded values: the name, genealogy, volume, generation and the parent's
        // name.
        var rows = ((DataTable)Ui.Field<DataGridView>(f, "dataGridView1").DataSource).Rows;
        Assert.Equal(1, rows.Count);
        Assert.Equal(new object[] { "李明", "李氏族谱", "长房", 2, "李大" }, rows[0].ItemArray);
        main.Dispose();
    }

    [Fact]
    public void MemberCountHandsVolumesAndTotalToPrintAll()
    {
        Ui.FreshDatabase();
        Ui.SeedFamily();
        var main = Ui.Main();
        var f = Ui.Open<MemberCount>(main);
        // The report lands in temp.xls as tab-separated lines. 长房 has 4 members, 3 of them with
        // sex 1, and 二房 has 2, both with sex 1.
        File.Delete(Path.Combine(Ui.Dir, "temp.xls"));
        Assert.Equal(new[] { "打印完成！" }, Ui.Click(f, "button1"));
        Assert.Equal(new[] { "卷宗\t人数\t男\t女", "长房\t4\t3\t1", "二房\t2\t2\t0", "合计\t6\t5\t1" },
            File.ReadAllLines(Path.Combine(Ui.Dir, "temp.xls")));
        main.Dispose();
    }

    [Fact]
    public void PrintSetupCopiesTheDefaultRowAndSavesFontsAndPage()
    {
        Ui.FreshDatabase();
        Ui.SeedFamily();
        var main = Ui.Main();
        var f = Ui.Open<PrintSetup>(main);
        // textBox1 starts out with the value from the default row.
        Assert.Equal("黑体", Ui.Field<TextBox>(f, "textBox1").Text);
        Ui.Field<TextBox>(f, "textBox7").Text = "楷体";
        Ui.Field<TextBox>(f, "textBox10").Text = "18.2|25.7";
        Assert.Equal(new[] { "保存完成！" }, Ui.Click(f, "button1"));
        var rows = Ui.Query("SELECT * FROM HWS01 WHERE S0100=1").Rows;
        Assert.Equal(1, rows.Count);
        // S0134 and S0151 come over from the default row unchanged, and the default row's S0127
        // stays 宋体; a second save adds no row.
        Assert.Equal(new object[] { "黑体", "楷体", "18.2|25.7", "100", "2.5" }, new[] { rows[0]["S0121"], rows[0]["S0127"], rows[0]["S0130"], rows[0]["S0134"], rows[0]["S0151"] });
        Assert.Equal("宋体", Ui.Query("SELECT S0127 FROM HWS01 WHERE S0100=0").Rows[0][0]);
        Ui.Click(f, "button1");
        Assert.Equal(1, Ui.Query("SELECT * FROM HWS01 WHERE S0100=1").Rows.Count);
        main.Dispose();
    }

    [Fact]
    public void EditSetupSetsTheTwoFlagsAndKeepsTheRestOfS0134()
    {
        Ui.FreshDatabase();
        Ui.SeedFamily();
        // With 101 in the default row, checkBox1 reads the first digit and checkBox2 the second.
        Ui.Exec("UPDATE HWS01 SET S0134='101' WHERE S0100=0");
        var main = Ui.Main();
        var f = Ui.Open<EditSetup>(main);
        Assert.True(Ui.Field<CheckBox>(f, "checkBox1").Checked);
        Assert.False(Ui.Field<CheckBox>(f, "checkBox2").Checked);
        Ui.Field<CheckBox>(f, "checkBox1").Checked = false;
        Ui.Field<CheckBox>(f, "checkBox2").Checked = true;
        Assert.Equal(new[] { "保存完成！" }, Ui.Click(f, "button1"));
        // The two boxes become the first two digits, 0 and 1, and the third digit 1 is kept; the
        // default row stays 101.
        Assert.Equal("011", Ui.Query("SELECT S0134 FROM HWS01 WHERE S0100=1").Rows[0][0]);
        Assert.Equal("101", Ui.Query("SELECT S0134 FROM HWS01 WHERE S0100=0").Rows[0][0]);
        main.Dispose();
    }

    [Fact]
    public void SysUserChangesTheLoginAndStopsTheHint()
    {
        Ui.FreshDatabase();
        var main = Ui.Main();
        var f = Ui.Open<SysUser>(main);
        // The old password, then the new name, then the new password twice.
        Ui.Field<TextBox>(f, "textBox1").Text = "<PASSWORD>";
        Ui.Field<TextBox>(f, "textBox2").Text = "admin";
        Ui.Field<TextBox>(f, "textBox3").Text = "secret";
        Ui.Field<TextBox>(f, "textBox4").Text = "secret";
        Assert.Equal(new[] { "登录信息修改完成！" }, Ui.Click(f, "button1"));
        main.Dispose();

        // The new login shows no hint box on Show and accepts the new name and password.
        login form = new login();
        Assert.Empty(Ui.Answer(() => form.Show()));
        Ui.Field<TextBox>(form, "textBox1").Text = "admin";
        Ui.Field<TextBox>(form, "textBox2").Text = "secret";
        Assert.Empty(Ui.Click(form, "button1"));
        Assert.Equal(DialogResult.OK, form.DialogResult);
        form.Dispose();
    }

    [Fact]
    public void SysUserRefusesAWrongOldPasswordAndDifferentNewOnes()
    {
        Ui.FreshDatabase();
        var main = Ui.Main();
        var f = Ui.Open<SysUser>(main);
        Ui.Field<TextBox>(f, "textBox1").Text = "password";
        Ui.Field<TextBox>(f, "textBox2").Text = "admin";
        Ui.Field<TextBox>(f, "textBox3").Text = "secret";
        Ui.Field<TextBox>(f, "textBox4").Text = "secret";
        Assert.Equal(new[] { "原密码不正确，请重新输入！" }, Ui.Click(f, "button1"));
        Ui.Field<TextBox>(f, "textBox1").Text = "<PASSWORD>";
        Ui.Field<TextBox>(f, "textBox4").Text = "secret2";
        Assert.Equal(new[] { "两次输入的新密码不一致，请重新输入！" }, Ui.Click(f, "button1"));
        // Neither refusal may change the stored name in HWR01 or S0203 in HWS02.
        Assert.Equal("user01", Ui.Query("SELECT P0105 FROM HWR01").Rows[0][0]);
        Assert.Equal("0", Ui.Query("SELECT S0203 FROM HWS02").Rows[0][0]);
        main.Dispose();
    }

    [Fact]
    public void CodeFoldEditsAddsAndDeletesTheEntriesOfAList()
    {
        Ui.FreshDatabase();
        var main = Ui.Main();
        var f = Ui.Open<CodeFold>(main);
        Ui.Field<ComboBox>(f, "comboBox1").SelectedValue = "20";
        var grid = Ui.Field<DataGridView>(f, "dataGridView1");
        var table = (DataTable)grid.DataSource;
        Assert.Equal(2, table.Rows.Count);
        // The first entry is renamed; then button4 on the second entry and button3 leave a third
        // row, filled here as code 7 with order 8.
        table.Rows[0]["C0101"] = "旁系男";
        grid.CurrentCell = grid.Rows[1].Cells["C0100"];
        Assert.Empty(Ui.Click(f, "button4"));
        Assert.Empty(Ui.Click(f, "button3"));
        table.Rows[2]["C0100"] = "7";
        table.Rows[2]["C0104"] = 8;
        Assert.Equal(new[] { "保存完成！" }, Ui.Click(f, "button1"));
        ((DataTable)grid.DataSource).Rows[1]["C0101"] = "嗣子";
        Assert.Equal(new[] { "保存完成！" }, Ui.Click(f, "button1"));
        // Only the renamed first entry and the new one remain, and the new one gets the list name
        // 世系类别 although none was typed.
        var rows = Ui.Query("SELECT C0100, C0101, C0103, C0104 FROM CODE01 WHERE C0102='20' ORDER BY C0104").Rows;
        Assert.Equal(2, rows.Count);
        Assert.Equal(new object[] { "5", "旁系男", "世系类别", 6 }, rows[0].ItemArray);
        Assert.Equal(new object[] { "7", "嗣子", "世系类别", 8 }, rows[1].ItemArray);
        // List 3 keeps its 13 entries.
        Assert.Equal(13, Ui.Query("SELECT ID FROM CODE01 WHERE C0102='3'").Rows.Count);
        main.Dispose();
    }
}
