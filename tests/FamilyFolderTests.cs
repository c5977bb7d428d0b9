/*
 * Exercises the forms that add, rename, delete, merge, split and link genealogies and volumes
 * against the same seeded data. The assertions rely on that data: genealogy 1 with volumes 1 and
 * 2, four members in volume 1 and members 5 and 6 in volume 2. Each test opens a form from a fresh
 * main window, sets its controls as a user would, clicks a button and checks the messages and rows
 * that result.
 */
using System.Linq;
using System.Windows.Forms;
using OBMEVIK;
using Xunit;

public class FamilyFolderTests
{
    static hwMain Seed()
    {
        Ui.FreshDatabase();
        Ui.SeedFamily();
        return Ui.Main();
    }

    /// <summary>
    /// The cast unboxes, so it needs COUNT's result to arrive as a boxed long; an Int32 would throw
    /// InvalidCastException.
    /// </summary>
    static long Count(string sql)
    {
        return (long)Ui.Query(sql).Rows[0][0];
    }

    [Fact]
    public void FamilyEditAddsRenamesAndDeletesWithVolumesAndMembers()
    {
        var main = Seed();
        var f = Ui.Open<FamilyEdit>(main);
        var name = Ui.Field<TextBox>(f, "textBox1");
        // Clicking with the name still empty must give only the name prompt.
        Assert.Equal(new[] { "请输入名称！" }, Ui.Click(f, "button1"));
        name.Text = "王氏族谱";
        Assert.Equal(new[] { "添加完成！" }, Ui.Click(f, "button1"));
        // The new genealogy takes ID 2, next after the seeded one.
        Assert.Equal("王氏族谱", Ui.Text(Ui.Query("SELECT A0000 FROM HWA00 WHERE ID=2").Rows[0][0]));

        Ui.Field<ListBox>(f, "listBox1").SelectedValue = 1L;
        name.Text = "李家族谱";
        Ui.Click(f, "button2");
        Assert.Equal("李家族谱", Ui.Text(Ui.Query("SELECT A0000 FROM HWA00 WHERE ID=1").Rows[0][0]));
        // Member 6 sits in volume 2, so the rename also reaches the copy of the name in A0230
        // outside volume 1.
        Assert.Equal("李家族谱", Ui.Text(Ui.Query("SELECT A0230 FROM HWA02 WHERE ID=6").Rows[0][0]));

        Ui.Field<ListBox>(f, "listBox1").SelectedValue = 1L;
        // Answering Cancel to the confirmation leaves both genealogies in place.
        Ui.Click(f, "button3", DialogResult.Cancel);
        Assert.Equal(2, Count("SELECT count(*) FROM HWA00"));
        // Confirmed, the warning then the result appear; genealogy 2 survives while all volumes
        // and members, every one under genealogy 1, go.
        Assert.Equal(new[] { "删除族谱将同时删除它的卷宗和成员，确定要删除吗？", "删除完成！" }, Ui.Click(f, "button3"));
        Assert.Equal(1, Count("SELECT count(*) FROM HWA00 WHERE ID=2"));
        Assert.Equal(0, Count("SELECT count(*) FROM HWA00 WHERE ID=1"));
        Assert.Equal(0, Count("SELECT count(*) FROM HWA01"));
        Assert.Equal(0, Count("SELECT count(*) FROM HWA02"));
        main.Dispose();
    }

    [Fact]
    public void FamilyMergeMovesVolumesOfTheSecondAndDeletesIt()
    {
        var main = Seed();
        Ui.Exec(Ui.Db, "INSERT INTO HWA00 (ID, A0000) VALUES (2, ?)", Ui.Code("王氏族谱"));
        Ui.Exec(Ui.Db, "INSERT INTO HWA01 (ID, A0100, A0101) VALUES (3, 2, ?)", Ui.Code("王房"));
        Ui.Member(7, 3, "王一", 1, "文", "1", 0, 1);
        var f = Ui.Open<FamilyMerge>(main);
        Ui.Field<ComboBox>(f, "comboBox1").SelectedValue = 1L;
        Ui.Field<ComboBox>(f, "comboBox2").SelectedValue = 1L;
        // Choosing the same genealogy twice is refused and nothing is deleted.
        Assert.Equal(new[] { "请选择两个不同的族谱！" }, Ui.Click(f, "button1"));
        Assert.Equal(2, Count("SELECT count(*) FROM HWA00"));

        Ui.Field<ComboBox>(f, "comboBox2").SelectedValue = 2L;
        Assert.Equal(new[] { "合并完成！" }, Ui.Click(f, "button1"));
        Assert.Equal(0, Count("SELECT count(*) FROM HWA00 WHERE ID=2"));
        // Volume 3 joins volumes 1 and 2 under genealogy 1, and member 7's copied genealogy name
        // follows.
        Assert.Equal(3, Count("SELECT count(*) FROM HWA01 WHERE A0100=1"));
        Assert.Equal("李氏族谱", Ui.Text(Ui.Query("SELECT A0230 FROM HWA02 WHERE ID=7").Rows[0][0]));
        main.Dispose();
    }

    [Fact]
    public void FamilySplitMovesCheckedVolumesIntoANewGenealogy()
    {
        var main = Seed();
        var f = Ui.Open<FamilySplit>(main);
        // The two checks come in order: a volume must be ticked before the name is asked for.
        Assert.Equal(new[] { "请选择卷宗！" }, Ui.Click(f, "button1"));
        Ui.Field<CheckedListBox>(f, "checkedListBox1").SetItemChecked(1, true);
        Assert.Equal(new[] { "请输入名称！" }, Ui.Click(f, "button1"));
        Ui.Field<TextBox>(f, "textBox1").Text = "二房族谱";
        Assert.Equal(new[] { "拆分完成！" }, Ui.Click(f, "button1"));
        Assert.Equal("二房族谱", Ui.Text(Ui.Query("SELECT A0000 FROM HWA00 WHERE ID=2").Rows[0][0]));
        // Member 6 of the moved volume 2 takes the new name; member 4 of volume 1 keeps the old.
        Assert.Equal(1, Count("SELECT count(*) FROM HWA01 WHERE A0100=1 AND ID=1"));
        Assert.Equal(1, Count("SELECT count(*) FROM HWA01 WHERE A0100=2 AND ID=2"));
        Assert.Equal("二房族谱", Ui.Text(Ui.Query("SELECT A0230 FROM HWA02 WHERE ID=6").Rows[0][0]));
        Assert.Equal("李氏族谱", Ui.Text(Ui.Query("SELECT A0230 FROM HWA02 WHERE ID=4").Rows[0][0]));
        main.Dispose();
    }

    [Fact]
    public void FolderEditAddsRenamesAndDeletesWithMembers()
    {
        var main = Seed();
        var f = Ui.Open<FolderEdit>(main);
        var name = Ui.Field<TextBox>(f, "textBox1");
        var list = Ui.Field<ListBox>(f, "listBox1");
        Assert.Equal(2, list.Items.Count);
        name.Text = "三房";
        Assert.Equal(new[] { "添加完成！" }, Ui.Click(f, "button1"));
        Assert.Equal("三房", Ui.Text(Ui.Query("SELECT A0101 FROM HWA01 WHERE ID=3 AND A0100=1").Rows[0][0]));

        list.SelectedValue = 2L;
        name.Text = "次房";
        Ui.Click(f, "button2");
        Assert.Equal("次房", Ui.Text(Ui.Query("SELECT A0101 FROM HWA01 WHERE ID=2").Rows[0][0]));

        list.SelectedValue = 1L;
        // Deleting volume 1 removes its members too, leaving the two of volume 2.
        Ui.Click(f, "button3");
        Assert.Equal(0, Count("SELECT count(*) FROM HWA01 WHERE ID=1"));
        Assert.Equal(0, Count("SELECT count(*) FROM HWA02 WHERE A0200=1"));
        Assert.Equal(2, Count("SELECT count(*) FROM HWA02"));
        main.Dispose();
    }

    [Fact]
    public void FolderMergeMovesMembersOfTheSecondAndDeletesIt()
    {
        var main = Seed();
        var f = Ui.Open<FolderMerge>(main);
        Ui.Field<ComboBox>(f, "comboBox2").SelectedValue = 1L;
        Ui.Field<ComboBox>(f, "comboBox3").SelectedValue = 1L;
        // Picking volume 1 on both sides is refused and both volumes remain.
        Assert.Equal(new[] { "请选择两个不同的卷宗！" }, Ui.Click(f, "button1"));
        Assert.Equal(2, Count("SELECT count(*) FROM HWA01"));

        Ui.Field<ComboBox>(f, "comboBox3").SelectedValue = 2L;
        Assert.Equal(new[] { "合并完成！" }, Ui.Click(f, "button1"));
        Assert.Equal(0, Count("SELECT count(*) FROM HWA01 WHERE ID=2"));
        // Volume 2's two members join volume 1's four.
        Assert.Equal(6, Count("SELECT count(*) FROM HWA02 WHERE A0200=1"));
        main.Dispose();
    }

    [Fact]
    public void FolderLinkMakesARootTheChildOfAMemberOfAnotherVolume()
    {
        var main = Seed();
        var f = Ui.Open<FolderLink>(main);
        Ui.Field<ComboBox>(f, "comboBox2").SelectedValue = 2L;
        Assert.Equal(1, Ui.Field<ComboBox>(f, "comboBox3").Items.Count);
        Ui.Field<ComboBox>(f, "comboBox4").SelectedValue = 2L;
        // With the target volume equal to the source, the link is refused.
        Assert.Equal(new[] { "请选择两个不同的卷宗！" }, Ui.Click(f, "button1"));

        Ui.Field<ComboBox>(f, "comboBox4").SelectedValue = 1L;
        // Member IDs are given as int, unlike the long volume IDs, and A0218 is compared with an
        // int below as well.
        Ui.Field<ComboBox>(f, "comboBox5").SelectedValue = 4;
        Assert.Equal(new[] { "关联完成！" }, Ui.Click(f, "button1"));
        Assert.Equal(4, Ui.Query("SELECT A0218 FROM HWA02 WHERE ID=5").Rows[0][0]);
        Assert.Equal(1, Count("SELECT count(*) FROM HWA02 WHERE A0218=0"));
        main.Dispose();
    }

    [Fact]
    public void FolderSplitTakesTheMemberAndItsDescendantsInTheVolumeOnly()
    {
        var main = Seed();
        // Member 7 is added to volume 1 and member 8 to volume 2 for the split to sort.
        Ui.Member(7, 1, "李小", 4, "仁", "1", 4, 1);
        Ui.Member(8, 2, "李远", 2, "武", "1", 2, 2);
        var f = Ui.Open<FolderSplit>(main);
        Ui.Field<ComboBox>(f, "comboBox2").SelectedValue = 1L;
        Ui.Field<ComboBox>(f, "comboBox3").SelectedValue = 2;
        Assert.Equal(new[] { "请输入名称！" }, Ui.Click(f, "button1"));
        Ui.Field<TextBox>(f, "textBox1").Text = "明房";
        Assert.Equal(new[] { "拆分完成！" }, Ui.Click(f, "button1"));
        Assert.Equal("明房", Ui.Text(Ui.Query("SELECT A0101 FROM HWA01 WHERE ID=3 AND A0100=1").Rows[0][0]));
        // Member 2 and members 4 and 7 move to the new volume 3, while volume 2 keeps all three of
        // its members, 8 included.
        Assert.Equal("2,4,7", string.Join(",", Ui.Query("SELECT ID FROM HWA02 WHERE A0200=3 ORDER BY ID").Rows.Cast<System.Data.DataRow>().Select(r => r[0])));
        Assert.Equal(2, Count("SELECT count(*) FROM HWA02 WHERE A0200=1"));
        Assert.Equal(3, Count("SELECT count(*) FROM HWA02 WHERE A0200=2"));
        main.Dispose();
    }
}
