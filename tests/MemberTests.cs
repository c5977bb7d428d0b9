/*
 * Checks the member forms on the family that Ui.SeedFamily builds: MemberEdit's add, edit and
 * delete with its input checks, the generation character, ranking and sibling-order forms, and
 * MemberPhoto. Results are read back from HWA02, and the coded text columns are decoded with
 * Ui.Text.
 */
using System.Data;
using System.Linq;
using System.Drawing;
using System.Drawing.Imaging;
using System.IO;
using System.Windows.Forms;
using OBMEVIK;
using Xunit;

public class MemberTests
{
    /// <summary>
    /// Joins one value per row with spaces, so a column compares as one string such as 1文 2武 3德.
    /// </summary>
    static string Join(DataTable table, System.Func<DataRow, object> value)
    {
        return string.Join(" ", table.Rows.Cast<DataRow>().Select(value));
    }

    [Fact]
    public void MemberEditAddsEditsAndDeletesAMember()
    {
        Ui.FreshDatabase();
        Ui.SeedFamily();
        var main = Ui.Main();
        var f = Ui.Open<MemberEdit>(main);
        var grid = Ui.Field<DataGridView>(f, "dataGridView1");
        // The A0218 change is made behind the form. Choosing volume 2 in comboBox2 reloads the
        // data, so comboBox3 shows member 4, 李强, and saving keeps 4.
        Ui.Exec("UPDATE HWA02 SET A0218=4 WHERE ID=5");
        Ui.Field<ComboBox>(f, "comboBox2").SelectedIndex = 1;
        Assert.Equal(2, grid.Rows.Count);
        Assert.Equal("李强", Ui.Field<ComboBox>(f, "comboBox3").Text);
        Assert.Equal(new[] { "修改完成！" }, Ui.Click(f, "button2"));
        Assert.Equal(4, Ui.Query("SELECT A0218 FROM HWA02 WHERE ID=5").Rows[0][0]);
        Ui.Field<ComboBox>(f, "comboBox2").SelectedIndex = 0;
        Assert.Equal(4, grid.Rows.Count);

        // Saving 李大 unchanged must write back every seeded value, dates and coded texts included.
        grid.CurrentCell = grid.Rows[0].Cells[1];
        Assert.Equal(new[] { "修改完成！" }, Ui.Click(f, "button2"));
        DataRow r = Ui.Query("SELECT * FROM HWA02 WHERE ID=1").Rows[0];
        Assert.Equal("李大 文 [生]出生，[终]去世。 王氏", Ui.Text(r["A0201"]) + " " + Ui.Text(r["A0208"]) + " " + Ui.Text(r["A0222"]) + " " + Ui.Text(r["A0223"]));
        Assert.Equal("1900 1960 03 05 1 0 1 1", string.Join(" ", r["A0213"], r["A0214"], r["A0224"], r["A0225"], r["A0210"], r["A0218"], r["A0207"], r["A0219"]));

        // A blank name is refused first; after that, a generation in textBox4 that is not a number
        // is refused.
        Ui.Field<TextBox>(f, "textBox1").Text = " ";
        Assert.Equal(new[] { "请输入姓名！" }, Ui.Click(f, "button1"));
        Ui.Field<TextBox>(f, "textBox1").Text = "李新";
        Ui.Field<TextBox>(f, "textBox4").Text = "三";
        Assert.Equal(new[] { "世、排行、排位请输入数字！" }, Ui.Click(f, "button1"));
        Ui.Field<TextBox>(f, "textBox4").Text = "3";
        Ui.Field<TextBox>(f, "textBox5").Text = "德";
        Ui.Field<TextBox>(f, "textBox7").Text = "2";
        Ui.Field<ComboBox>(f, "comboBox3").SelectedValue = 2;
        Ui.Field<ComboBox>(f, "comboBox4").SelectedValue = "04";
        Assert.Equal(new[] { "添加完成！" }, Ui.Click(f, "button1"));
        r = Ui.Query("SELECT * FROM HWA02 WHERE ID=7").Rows[0];
        Assert.Equal("李新 德 李氏族谱", Ui.Text(r["A0201"]) + " " + Ui.Text(r["A0208"]) + " " + Ui.Text(r["A0230"]));
        // Expected values: MID equals the new ID 7, volume 1, generation 3, A0210 1 from the
        // still-checked checkBox1, parent 2, A0219 2 from textBox7, A0224 04 and A0226 0.
        Assert.Equal("7 1 3 1 2 2 04 0", string.Join(" ", r["MID"], r["A0200"], r["A0207"], r["A0210"], r["A0218"], r["A0219"], r["A0224"], r["A0226"]));
        Assert.Equal(5, grid.Rows.Count);

        Ui.Field<TextBox>(f, "textBox1").Text = "李新民";
        // Unchecking checkBox1 turns A0210 to 0.
        Ui.Field<CheckBox>(f, "checkBox1").Checked = false;
        Assert.Equal(new[] { "修改完成！" }, Ui.Click(f, "button2"));
        r = Ui.Query("SELECT * FROM HWA02 WHERE ID=7").Rows[0];
        Assert.Equal("李新民 0", Ui.Text(r["A0201"]) + " " + r["A0210"]);

        // Cancel on the confirmation box deletes nothing; when it is answered OK, the second box
        // reports the deletion.
        Assert.Single(Ui.Click(f, "button3", DialogResult.Cancel));
        Assert.Equal(new[] { "删除完成！" }, Ui.Click(f, "button3").GetRange(1, 1));
        Assert.Empty(Ui.Query("SELECT ID FROM HWA02 WHERE ID=7").Rows);
        Assert.Equal(4, grid.Rows.Count);
        main.Dispose();
    }

    [Fact]
    public void Gene1WinSetsTheCharacterOfAGenerationInOneVolume()
    {
        Ui.FreshDatabase();
        Ui.SeedFamily();
        var main = Ui.Main();
        var f = Ui.Open<Gene1Win>(main);
        var grid = Ui.Field<DataGridView>(f, "dataGridView1");
        Assert.Equal("1文 2武 3德", Join((DataTable)grid.DataSource, r => r[0] + "" + r[1]));
        grid.Rows[1].Cells[1].Value = "忠";
        Assert.Equal(new[] { "保存完成！" }, Ui.Click(f, "button1"));
        // Only members 2 and 3 change; 李平, who is generation 2 in volume 2, keeps 武.
        Assert.Equal("文 忠 忠 德 文 武", Join(Ui.Query("SELECT A0208 FROM HWA02 ORDER BY ID"), r => Ui.Text(r[0])));
        main.Dispose();
    }

    [Fact]
    public void Gene4WinRenumbersByParentRankThenSiblingOrder()
    {
        Ui.FreshDatabase();
        Ui.SeedFamily();
        // 李华 becomes the only child of member 3 and 李勇 the second child of member 2. The update
        // then swaps A0219 of members 2 and 3.
        Ui.Member(7, 1, "李华", 3, "德", "1", 3, 1);
        Ui.Member(8, 1, "李勇", 3, "德", "1", 2, 2);
        Ui.Exec("UPDATE HWA02 SET A0219=3-A0219 WHERE ID IN (2,3)");
        var main = Ui.Main();
        var f = Ui.Open<Gene4Win>(main);
        Assert.Equal(new[] { "排行完成！" }, Ui.Click(f, "button1"));
        // Ranks are counted per generation in volume 1. 李芳 now ranks 1 and 李明 ranks 2. Generation
        // 3 lists 李华 first, as the child of rank-1 李芳, then 李强 and 李勇 in A0219 order as 2 and 3.
        // Volume 2 stays at 0.
        Assert.Equal("1 2 1 2 0 0 1 3", Join(Ui.Query("SELECT A0226 FROM HWA02 ORDER BY ID"), r => r[0]));
        main.Dispose();
    }

    [Fact]
    public void Gene5WinMovesAChildUpAndSavesTheOrder()
    {
        Ui.FreshDatabase();
        Ui.SeedFamily();
        var main = Ui.Main();
        var f = Ui.Open<Gene5Win>(main);
        var list = Ui.Field<ListBox>(f, "listBox1");
        // The list holds the two children of 李大; moving the second up and saving gives 李明 2 and 李芳
        // 1.
        Assert.Equal(2, list.Items.Count);
        list.SelectedIndex = 1;
        Ui.Click(f, "button1");
        Assert.Equal(0, list.SelectedIndex);
        Assert.Equal(new[] { "保存完成！" }, Ui.Click(f, "button3"));
        Assert.Equal("2 1", Join(Ui.Query("SELECT A0219 FROM HWA02 WHERE ID IN (2,3) ORDER BY ID"), r => r[0]));
        main.Dispose();
    }

    [Fact]
    public void MemberPhotoCopiesTheImageAndShowsItForItsMember()
    {
        Ui.FreshDatabase();
        Ui.SeedFamily();
        string photo = Path.Combine(Ui.Dir, "Photo", "2.jpg");
        if (File.Exists(photo)) File.Delete(photo);
        // A 4x4 JPEG that the form copies into Photo as 2.jpg, named after member ID 2.
        string image = Path.Combine(Ui.Dir, "test.jpg");
        new Bitmap(4, 4).Save(image, ImageFormat.Jpeg);
        var main = Ui.Main();
        var f = Ui.Open<MemberPhoto>(main);
        Assert.Equal(new[] { "请选择照片！" }, Ui.Click(f, "button2"));
        Ui.Field<ComboBox>(f, "comboBox3").SelectedValue = 2;
        string text = Path.Combine(Ui.Dir, "test.txt");
        File.WriteAllText(text, "x");
        Ui.Field<TextBox>(f, "textBox1").Text = text;
        // A text file raises a box but no success message, and it leaves no 2.jpg behind.
        Assert.DoesNotContain("保存完成！", Ui.Click(f, "button2"));
        Assert.False(File.Exists(photo));
        Ui.Field<TextBox>(f, "textBox1").Text = image;
        Assert.Equal(new[] { "保存完成！" }, Ui.Click(f, "button2"));
        // The copy matches byte for byte. Member 1 shows no picture, and member 2 shows the
        // 4-pixel-wide image.
        Assert.Equal(File.ReadAllBytes(image), File.ReadAllBytes(photo));
        var picture = Ui.Field<PictureBox>(f, "pictureBox1");
        Ui.Field<ComboBox>(f, "comboBox3").SelectedValue = 1;
        Assert.Null(picture.Image);
        Ui.Field<ComboBox>(f, "comboBox3").SelectedValue = 2;
        Assert.Equal(4, picture.Image.Width);
        main.Dispose();
    }
}
