using System;
using System.Collections.Generic;
using System.Data;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;
using Mono.Data.Sqlite;
using OBMEVIK;

[assembly: Xunit.CollectionBehavior(DisableTestParallelization = true)]

/// <summary>
/// Drives the program's own forms as a user does: a fresh copy of the shipped database for each
/// test, the main window, clicks on buttons, and answers to the message boxes they raise.
/// </summary>
public static class Ui
{
    public static readonly string Dir = Application.StartupPath;

    public static string Db { get { return Path.Combine(Dir, "obmevik"); } }

    /// <summary>Puts a copy of the shipped database in place and the folders the program writes into.</summary>
    public static void FreshDatabase()
    {
        string shipped = Path.Combine(Dir, "obmevik.shipped");
        if (!File.Exists(shipped)) File.Copy(Db, shipped);
        File.Copy(shipped, Db, true);
        Directory.CreateDirectory(Path.Combine(Dir, "Document"));
        Directory.CreateDirectory("C:/WINDOWS/TEMP");
    }

    /// <summary>
    /// Genealogy 1 李氏族谱 with volume 1 长房 (李大 → 李明, 李芳; 李明 → 李强: three generations)
    /// and volume 2 二房 (李安 → 李平). Member IDs 1-6 in that order, MID = ID.
    /// </summary>
    public static void SeedFamily()
    {
        Exec(Db, "INSERT INTO HWA00 (ID, A0000) VALUES (1, ?)", Code("李氏族谱"));
        Exec(Db, "INSERT INTO HWA01 (ID, A0100, A0101) VALUES (1, 1, ?), (2, 1, ?)", Code("长房"), Code("二房"));
        Member(1, 1, "李大", 1, "文", "1", 0, 1);
        Member(2, 1, "李明", 2, "武", "1", 1, 1);
        Member(3, 1, "李芳", 2, "武", "0", 1, 2);
        Member(4, 1, "李强", 3, "德", "1", 2, 1);
        Member(5, 2, "李安", 1, "文", "1", 0, 1);
        Member(6, 2, "李平", 2, "武", "1", 5, 1);
        Exec(Db, "UPDATE HWA02 SET A0213='1900', A0214='1960', A0224='03', A0225='05', A0222=?, A0223=? WHERE ID=1", Code("[生]出生，[终]去世。"), Code("王氏"));
    }

    public static void Member(int id, int volume, string name, int generation, string character, string sex, int parent, int order)
    {
        Exec("INSERT INTO HWA02 (ID, MID, A0200, A0201, A0207, A0208, A0209, A0210, A0218, A0219, A0226, A0230) VALUES (?, ?, ?, ?, ?, ?, ?, ?, ?, ?, 0, ?)",
            id, id, volume, Code(name), generation, Code(character), order, sex, parent, order, Code("李氏族谱"));
    }

    /// <summary>Reads the database behind the program's back, straight through SQLite.</summary>
    public static DataTable Query(string sql, params object[] values)
    {
        return Query(Db, sql, values);
    }

    public static DataTable Query(string file, string sql, params object[] values)
    {
        DataTable table = new DataTable();
        using (SqliteConnection conn = new SqliteConnection("Data Source=" + file))
        using (SqliteCommand cmd = new SqliteCommand(sql, conn))
        {
            foreach (object value in values) cmd.Parameters.Add(new SqliteParameter { Value = value });
            new SqliteDataAdapter(cmd).Fill(table);
        }
        return table;
    }

    public static void Exec(string sql, params object[] values)
    {
        Exec(Db, sql, values);
    }

    public static void Exec(string file, string sql, params object[] values)
    {
        using (SqliteConnection conn = new SqliteConnection("Data Source=" + file))
        using (SqliteCommand cmd = new SqliteCommand(sql, conn))
        {
            conn.Open();
            foreach (object value in values) cmd.Parameters.Add(new SqliteParameter { Value = value });
            cmd.ExecuteNonQuery();
        }
    }

    public static string Code(string text) { return new hwClass().CharacterToCoding(text); }

    public static string Text(object code) { return new hwClass().CodingToCharacter(code.ToString()); }

    /// <summary>The main window, shown; the texts of the message boxes its Load raised go to prompts.</summary>
    public static hwMain Main(List<string> prompts = null)
    {
        hwMain main = new hwMain();
        List<string> texts = Answer(() => main.Show());
        if (prompts != null) prompts.AddRange(texts);
        return main;
    }

    /// <summary>Opens a form the way hwMain's handlers do: a new MDI child of the main window.</summary>
    public static T Open<T>(hwMain main) where T : Form, new()
    {
        T child = new T();
        child.MdiParent = main;
        child.Show();
        return child;
    }

    public static T Field<T>(object form, string name)
    {
        return (T)form.GetType().GetField(name, BindingFlags.NonPublic | BindingFlags.Public | BindingFlags.Instance).GetValue(form);
    }

    /// <summary>Clicks a button of the form; each message box it raises gets the next answer (OK when they run out).</summary>
    public static List<string> Click(Form form, string button, params DialogResult[] answers)
    {
        return Answer(() => Field<Button>(form, button).PerformClick(), answers);
    }

    /// <summary>Runs the action and answers its message boxes; returns their texts.</summary>
    public static List<string> Answer(Action action, params DialogResult[] answers)
    {
        List<string> texts = new List<string>();
        Queue<DialogResult> queue = new Queue<DialogResult>(answers);
        Timer timer = new Timer { Interval = 50 };
        timer.Tick += (s, e) =>
        {
            foreach (Form box in Application.OpenForms.Cast<Form>().Where(f => f.GetType().Name == "MessageBoxForm" && f.Visible && f.DialogResult == DialogResult.None).ToList())
            {
                texts.Add((string)box.GetType().GetField("msgbox_text", BindingFlags.NonPublic | BindingFlags.Instance).GetValue(box));
                box.DialogResult = queue.Count > 0 ? queue.Dequeue() : DialogResult.OK;
            }
        };
        timer.Start();
        try
        {
            action();
        }
        finally
        {
            timer.Stop();
            timer.Dispose();
        }
        return texts;
    }
}
