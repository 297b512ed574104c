/*
 * Each fact prepares a new program folder through H and runs its body inside H.Ui. It then logs in
 * through H.Login and checks the resulting Form2: the login outcome, the grids and text boxes
 * filled at start, the user rights, and which panel a menu button shows. Failures are checked
 * through the message texts collected in H.Boxes.
 */
using System.IO;
using System.Windows.Forms;
using w_panel_opr;
using Xunit;

namespace tests
{
    public class StartTests
    {
        [Fact]
        public void Login_opens_main_window_with_lists_and_rights()
        {
            H.Ui(() =>
            {
                H.NewProgramFolder();
                // The first semicolon-separated field of this line is the value expected later in
                // column 1, row 0 of both dataGridView1 and dataGridView6.
                File.WriteAllText(H.Dir + "ipler.txt", "127.0.0.1;9761; ; ;01PANEL1; ; ;STATİK IP;\n");
                // Only the first of these two lines is checked; it must come back as the text of
                // textBox33.
                File.WriteAllText(H.Dir + "path.txt", H.Dir + "DATA\n" + H.Dir + "AY\n");
                // Card 555 is given group 1, and row 0 of dataGridView5 is expected to show that
                // group as "GENEL".
                H.Sql("INSERT INTO kartlar(kartno,ad,kart_grup) VALUES (555,'ALI',1)");
                var f2 = H.Login();
                Assert.NotNull(f2);
                // The login form must keep the user name but stay hidden once the main form is
                // open.
                Assert.Equal("admin", f2.form1.text);
                Assert.False(f2.form1.Visible);
                // With the admin login both eklek and silk are expected to be 1.
                Assert.Equal(1, f2.eklek);
                Assert.Equal(1, f2.silk);
                Assert.Equal("127.0.0.1", H.Get<DataGridView>(f2, "dataGridView1")[1, 0].Value);
                Assert.Equal("127.0.0.1", H.Get<DataGridView>(f2, "dataGridView6")[1, 0].Value);
                Assert.Equal("555", H.Get<DataGridView>(f2, "dataGridView7")[0, 0].Value.ToString());
                Assert.Equal("GENEL", H.Get<DataGridView>(f2, "dataGridView5")[2, 0].Value.ToString());
                Assert.Equal("admin", H.Get<DataGridView>(f2, "dataGridView25")[0, 0].Value);
                Assert.Equal(H.Dir + "DATA", H.Get<TextBox>(f2, "textBox33").Text);
                // Only the count of dot-separated parts is asserted, so the exact text of
                // textBox20 can differ from machine to machine.
                Assert.Equal(4, H.Get<TextBox>(f2, "textBox20").Text.Split('.').Length);
                Assert.True(H.Get<Timer>(f2, "timer4").Enabled);
            });
        }

        [Fact]
        public void Login_refuses_empty_user_and_wrong_password()
        {
            H.Ui(() =>
            {
                H.NewProgramFolder();
                // An empty user and a wrong password must both give null; one message text is
                // checked with Contains, so it may appear more than once.
                Assert.Null(H.Login("", ""));
                Assert.Null(H.Login("admin", "yanlis"));
                Assert.Contains("KULLANICI ADI VEYA ŞİFRE HATALI", H.Boxes);
            });
        }

        [Fact]
        public void Missing_database_shows_the_code_message()
        {
            H.Ui(() =>
            {
                H.NewProgramFolder();
                // Pth.ini names a database file that is never created, so the login must fail with
                // the message checked next.
                File.WriteAllText(H.Dir + "Pth.ini", H.Dir + "yok.db\n");
                Assert.Null(H.Login());
                Assert.Contains("DATABASE DOSYANIZ BULUNAMADI. Pth.ini'yi kontrol ediniz.", H.Boxes);
            });
        }

        [Fact]
        public void Menu_buttons_open_their_sections()
        {
            H.Ui(() =>
            {
                H.NewProgramFolder();
                var f2 = H.Login();
                var paneller = new[] { "panelilk", "panelkart", "panelonline", "panelrapor", "paneldataindir", "paneltanitim", "panelkullanici", "panelziyaretci" };
                // Each entry is "button suffix:panel name". Clicking that button must leave
                // exactly the matching panel visible and the other seven hidden, and must give the
                // pressed button the Highlight back colour.
                foreach (var b in new[] { "kartlar:panelkart", "dataindir:paneldataindir", "tanitim:paneltanitim", "kullanici:panelkullanici" })
                {
                    var ad = b.Split(':');
                    H.Get<Button>(f2, "button" + ad[0]).PerformClick();
                    foreach (var p in paneller) Assert.Equal(p == ad[1], H.Get<Panel>(f2, p).Visible);
                    Assert.Equal(System.Drawing.SystemColors.Highlight, H.Get<Button>(f2, "button" + ad[0]).BackColor);
                }
            });
        }
    }
}
