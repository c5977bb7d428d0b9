/*
 * Drives the login form through a wrong name, a wrong password and the accepted pair; each refusal
 * raises its own box, and only the accepted pair leaves DialogResult at OK.
 */
using System.Windows.Forms;
using OBMEVIK;
using Xunit;

public class LoginTests
{
    [Fact]
    public void LoginChecksNameThenPasswordAgainstHWR01()
    {
        Ui.FreshDatabase();
        login form = new login();
        // On a fresh database, Show raises a hint box that carries the initial user name user01.
        var hint = Ui.Answer(() => form.Show());
        Assert.Contains("初始用户名：user01", hint[0]);

        Ui.Field<TextBox>(form, "textBox1").Text = "user02";
        Ui.Field<TextBox>(form, "textBox2").Text = "<PASSWORD>";
        Assert.Equal(new[] { "你的用户名不正确，请重新输入！" }, Ui.Click(form, "button1"));

        Ui.Field<TextBox>(form, "textBox1").Text = "user01";
        Ui.Field<TextBox>(form, "textBox2").Text = "password";
        Assert.Equal(new[] { "你的密码不正确，请重新输入！" }, Ui.Click(form, "button1"));
        Assert.NotEqual(DialogResult.OK, form.DialogResult);

        Ui.Field<TextBox>(form, "textBox2").Text = "<PASSWORD>";
        Assert.Empty(Ui.Click(form, "button1"));
        Assert.Equal(DialogResult.OK, form.DialogResult);
        form.Dispose();
    }
}
