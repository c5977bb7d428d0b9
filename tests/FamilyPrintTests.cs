/*
 * Drives the print form on the seeded genealogy: a biography document and an HTML chart for a
 * volume, page size from settings, an empty volume, and orders written as Chinese numerals. Output
 * tests click a button, expect a fixed message list, then read the file as GB2312 and match its
 * markup. Probe subclasses the form only to reach its two ordinal helpers.
 */
using System;
using System.IO;
using System.Linq;
using System.Text;
using System.Text.RegularExpressions;
using System.Windows.Forms;
using OBMEVIK;
using Xunit;

public class FamilyPrintTests
{
    class Probe : FamilyPrint
    {
        public string B(string order) { return GetBOrder(order); }
        public string C(string order, string type) { return GetChineseOrder(order, type); }
    }

    static string Chart(FamilyPrint f, string dir)
    {
        Ui.Field<TextBox>(f, "textBox1").Text = dir;
        Assert.Equal(new[] { "世系图生成完成！" }, Ui.Click(f, "button1"));
        return File.ReadAllText(Path.Combine(dir, "长房.htm"), Encoding.GetEncoding("gb2312"));
    }

    [Fact]
    public void BiographyOfAVolumeLandsOnTheDesktopOneTablePerGeneration()
    {
        Ui.FreshDatabase(); Ui.SeedFamily();
        var main = Ui.Main();
        var f = Ui.Open<FamilyPrint>(main);
        var tree = Ui.Field<TreeView>(f, "treeView1");
        Assert.Equal("李氏族谱", tree.Nodes[0].Text);
        Assert.Equal(new[] { "长房", "二房" }, tree.Nodes[0].Nodes.Cast<TreeNode>().Select(n => n.Text));
        Assert.Equal(new[] { "请选择卷宗！" }, Ui.Click(f, "button2"));
        tree.SelectedNode = tree.Nodes[0].Nodes[0];
        string doc = Path.Combine(Environment.GetFolderPath(Environment.SpecialFolder.Desktop), "qzhwxz.doc");
        // Deleting first keeps a file left from an earlier run from passing the check.
        File.Delete(doc);
        Assert.Empty(Ui.Click(f, "button2"));
        string text = File.ReadAllText(doc, Encoding.GetEncoding("gb2312"));
        Assert.Equal(3, Regex.Matches(text, "<table").Count);
        Assert.Contains("color:black'>长房<", text);
        foreach (string s in new[] { "一世 文字", "二世 武字", "三世 德字", "讳李大，1900" + "03时生出生，1960" + "05时终去世。", "娶王氏",
            "李大公长子", "讳李明", "李大公次女", "讳李芳", "李明公长子", "讳李强" })
            Assert.Contains(s, text);
        // 李大 must come ahead of 李明, and 李芳 ahead of 李强 of the next generation.
        Assert.True(text.IndexOf("讳李大") < text.IndexOf("讳李明") && text.IndexOf("讳李芳") < text.IndexOf("讳李强"));
        main.Dispose();
    }

    [Fact]
    public void ChartPlacesGenerationsInRowsAndEachParentAboveItsFirstChild()
    {
        Ui.FreshDatabase(); Ui.SeedFamily();
        var main = Ui.Main();
        var f = Ui.Open<FamilyPrint>(main);
        var tree = Ui.Field<TreeView>(f, "treeView1");
        Assert.Equal(new[] { "请选择卷宗！" }, Ui.Click(f, "button1"));
        tree.SelectedNode = tree.Nodes[0].Nodes[0];
        Assert.Equal(new[] { "请选择输出路径！" }, Ui.Click(f, "button1"));
        string dir = Path.Combine(Ui.Dir, "chart");
        Directory.CreateDirectory(dir);
        string page = Chart(f, dir);

        // 595.28 by 841.89 pt is 21 by 29.7 cm at 72 points to the inch.
        Assert.Contains("width:595.28pt;height:841.89pt", page);
        // The shapetype definition must come before the first box in the page.
        Assert.True(page.IndexOf("_x0000_t202' coordsize") < page.IndexOf("_x0000_n10"));
        Assert.Contains(">长房</span>", page);
        // Maps each member's name to its box's left and top in points; a repeated name would make
        // ToDictionary throw.
        var box = Regex.Matches(page, @"_x0000_n10(\d+)'.*?left:([\d.]+)pt;top:([\d.]+)pt.*?ZH'>(\w+)</span>").Cast<Match>()
            .ToDictionary(m => m.Groups[4].Value, m => new[] { double.Parse(m.Groups[2].Value), double.Parse(m.Groups[3].Value) });
        Assert.Equal(new[] { "李大", "李明", "李芳", "李强" }, box.Keys);
        // Same left for parent and first child; 李芳, a later sibling, sits to the right on 李明's
        // row.
        Assert.Equal(box["李大"][0], box["李明"][0]);
        Assert.Equal(box["李明"][0], box["李强"][0]);
        Assert.True(box["李芳"][0] > box["李明"][0]);
        Assert.Equal(box["李明"][1], box["李芳"][1]);
        Assert.True(box["李大"][1] < box["李明"][1] && box["李明"][1] < box["李强"][1]);

        var lines = Regex.Matches(page, @"from='([\d.]+)pt,([\d.]+)pt' to='([\d.]+)pt,([\d.]+)pt'").Cast<Match>()
            .Select(m => string.Join(",", Enumerable.Range(1, 4).Select(i => m.Groups[i].Value))).ToArray();
        // A connector runs from the parent's left plus 11 and top plus 45.35 to the child's left
        // plus 11 and top; a parent at 100,50 starts at 111,95.35.
        Func<string, string, string> line = (p, c) => (box[p][0] + 11) + "," + (box[p][1] + 45.35) + "," + (box[c][0] + 11) + "," + box[c][1];
        Assert.Equal(new[] { line("李大", "李明"), line("李大", "李芳"), line("李明", "李强") }, lines);

        var labels = Regex.Matches(page, @"_x0000_o10\d+'.*?top:([\d.]+)pt.*?>(\w+世 \w)</span>").Cast<Match>()
            .Select(m => m.Groups[2].Value + "@" + m.Groups[1].Value).ToArray();
        // Each generation label sits at the top of its row, the same top as that generation's
        // boxes.
        Assert.Equal(new[] { "一世 文@" + box["李大"][1], "二世 武@" + box["李明"][1], "三世 德@" + box["李强"][1] }, labels);
        var ids = Regex.Matches(page, @"<b:Qsid[^>]*>(\d+)<").Cast<Match>().Select(m => m.Groups[1].Value).ToArray();
        Assert.Equal(ids.Length, ids.Distinct().Count());
        main.Dispose();
    }

    [Fact]
    public void ChartPageSizeComesFromTheGenealogysSettingsRow()
    {
        Ui.FreshDatabase(); Ui.SeedFamily();
        // A settings row for genealogy 1 with S0130 '10|20' gives a 10 by 20 cm page: 283.47 by
        // 566.93 pt.
        Ui.Exec("INSERT INTO HWS01 (S0100, S0130, S0134) VALUES (1, '10|20', '100')");
        var main = Ui.Main();
        var f = Ui.Open<FamilyPrint>(main);
        var tree = Ui.Field<TreeView>(f, "treeView1");
        tree.SelectedNode = tree.Nodes[0].Nodes[0];
        string dir = Path.Combine(Ui.Dir, "chart2");
        Directory.CreateDirectory(dir);
        Assert.Contains("width:283.47pt;height:566.93pt", Chart(f, dir));
        main.Dispose();
    }

    [Fact]
    public void EmptyVolumeGivesAMessageAndResetsTheProgressBar()
    {
        Ui.FreshDatabase(); Ui.SeedFamily();
        Ui.Exec(Ui.Db, "INSERT INTO HWA01 (ID, A0100, A0101) VALUES (3, 1, ?)", Ui.Code("三房"));
        Ui.Exec("UPDATE HWS01 SET S0134='000'");
        var main = Ui.Main();
        var f = Ui.Open<FamilyPrint>(main);
        var tree = Ui.Field<TreeView>(f, "treeView1");
        tree.SelectedNode = tree.Nodes[0].Nodes[2];
        Assert.Equal(new[] { "没有成员，无法打印！" }, Ui.Click(f, "button2"));
        Assert.Equal(0, main.toolStripProgressBar1.Value);
        main.Dispose();
    }

    [Fact]
    public void OrdersAreWrittenAsChineseNumerals()
    {
        var p = new Probe();
        // Sibling orders: 1 and 2 take their own words, from 3 on the plain numeral, so 11 gives
        // 十一.
        Assert.Equal(new[] { "长", "次", "三", "十一" }, new[] { "1", "2", "3", "11" }.Select(p.B));
        string[] n = { "1", "10", "12", "20", "21", "105", "110" };
        // Traced cases: 10 drops the leading one, 105 puts 零 where the tens are zero, and 110
        // keeps 一十 after the hundred.
        Assert.Equal(new[] { "一", "十", "十二", "二十", "二十一", "一百零五", "一百一十" }, n.Select(o => p.C(o, "1")));
        // Style 0 expects the capital digit forms, with 拾 and 佰 for ten and hundred.
        Assert.Equal(new[] { "壹", "拾", "拾贰", "贰拾", "贰拾壹", "壹佰零伍", "壹佰壹拾" }, n.Select(o => p.C(o, "0")));
        p.Dispose();
    }
}
