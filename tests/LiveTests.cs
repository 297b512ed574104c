/*
 * Drives the main window Form2 through its live view and checks what it shows when a panel reports
 * card passages, status texts and door openings. Each test makes a new program folder, starts one
 * or two panels, logs in and clicks buttononline before anything is sent to it. Controls and
 * private fields are looked up by their string names, so renaming a control in Form2 also means
 * changing the name here. The expected texts are matched exactly, padding and Turkish letters
 * included, because the operator sees them that way.
 */
using System.Drawing;
using System.Drawing.Imaging;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using w_panel_opr;
using Xunit;

namespace tests
{
    /// <summary>The live view (buttononline) against the stand-in panel: passages, alarms, doors.</summary>
    public class LiveTests
    {
        /// <summary>
        /// Shorthand for the TextBox of Form2 named n.
        /// </summary>
        static TextBox T(Form2 f2, string n) { return H.Get<TextBox>(f2, n); }
        /// <summary>
        /// True when the picture box named n is visible; the alarm checks use it to tell which
        /// status icons are lit and which are hidden.
        /// </summary>
        static bool Gorunur(Form2 f2, string n) { return H.Get<PictureBox>(f2, n).Visible; }

        [Fact]
        public void Passage_shows_holder_time_reader_and_photo()
        {
            // Keeps the working folder so the finally block can put it back, since the test points
            // it at the program folder and later tests would otherwise resolve relative paths
            // there.
            string cwd = Directory.GetCurrentDirectory();
            try
            {
                H.Ui(() =>
                {
                    H.NewProgramFolder();
                    // The live view reads photos relative to the working folder, which the start
                    // script sets to the program's folder; the photo is where Form8 saves it.
                    Directory.SetCurrentDirectory(H.Dir);
                    // A 7 by 5 bitmap named after the card number; its width of 7 is checked at
                    // pictureBox8 at the end, which shows that this file was the one loaded.
                    using (var b = new Bitmap(7, 5)) b.Save(H.Dir + "PERSONEL\\1234567.jpg", ImageFormat.Jpeg);
                    var p = H.Panel(1);
                    var f2 = H.Login();
                    // The card is saved in the card section, which loads it into the panel.
                    H.Click(f2, "buttonkartlar_Click");
                    // Card 1234567 with a first and last name, ticked in row 0 of dataGridView5
                    // before the save.
                    f2.textBox1.Text = "1234567";
                    T(f2, "textBox4").Text = "ALI";
                    T(f2, "textBox3").Text = "VELI";
                    H.Get<DataGridView>(f2, "dataGridView5")[0, 0].Value = true;
                    H.Click(f2, "pictureBox9_Click");
                    H.Until(() => p.Has("card 1234567 stored"));
                    T(f2, "textBox33").Text = "";   // an emptied archive folder box
                    H.Get<Button>(f2, "buttononline").PerformClick();
                    H.Get<DataGridView>(f2, "dataGridView13")[0, 0].Value = true;
                    // The panel reports card 1234567 at reader 2, which the checks below expect
                    // under the reader name CIKIS1.
                    p.Send("1234567 2");
                    var g = H.Get<DataGridView>(f2, "dataGridView18");
                    // dataGridView18 fills only after the message is handled, so the checks start
                    // once its first cell holds a value.
                    H.Until(() => g.RowCount > 0 && g[0, 0].Value != null);
                    Assert.Equal("1234567", g[0, 0].Value.ToString());
                    Assert.Equal("ALI", g[2, 0].Value);
                    Assert.Equal("VELI", g[3, 0].Value);
                    // Column 4 holds only the time, as HH:mm:ss, so the pattern does not depend on
                    // the clock.
                    Assert.Matches(@"^\d\d:\d\d:\d\d$", (string)g[4, 0].Value);
                    Assert.Equal("CIKIS1", g[5, 0].Value);
                    // textBox12 joins name, surname and card number with fixed padding, and
                    // textBox13 starts with the reader name padded to a fixed width; the exact
                    // spacing is part of the check.
                    Assert.Equal("ALI VELI          1234567", T(f2, "textBox12").Text);
                    Assert.StartsWith("CIKIS1          ", T(f2, "textBox13").Text);
                    Assert.Equal(7, H.Get<PictureBox>(f2, "pictureBox8").Image.Width);
                    Assert.Equal("\\", T(f2, "textBox33").Text);
                });
            }
            finally { Directory.SetCurrentDirectory(cwd); }
        }

        [Fact]
        public void Status_texts_raise_unauthorised_forced_door_capacity_and_fire_alarms()
        {
            H.Ui(() =>
            {
                H.NewProgramFolder();
                var p = H.Panel(1);
                var f2 = H.Login();
                H.Get<Button>(f2, "buttononline").PerformClick();
                // The first status text is sent only once udpbagli is 1.
                H.Until(() => H.Get<int>(f2, "udpbagli") == 1);
                // An unknown card 999999 at reader 3 gives the unauthorised-attempt line with the
                // card number, and textBox13 shows the reader number.
                p.Send("999999 3");
                H.Until(() => T(f2, "textBox12").Text == "İZİNSİZ DENEME   999999");
                Assert.Equal(" OKUYUCU - 3", T(f2, "textBox13").Text);
                // textBox40 shows the address the message came from.
                Assert.Equal("127.0.0.1", T(f2, "textBox40").Text);
                // A shorter status text from a panel, its reader right after DEGIL.
                using (var u = new System.Net.Sockets.UdpClient())
                {
                    // This datagram goes straight to port 30409 from its own UdpClient, not
                    // through the panel process; the reader number is the last token, right after
                    // DEGIL.
                    var b = System.Text.Encoding.ASCII.GetBytes("KART 888888 AKTIF DEGIL 4");
                    u.Send(b, b.Length, "127.0.0.1", 30409);
                }
                H.Until(() => T(f2, "textBox12").Text == "İZİNSİZ DENEME   888888");
                Assert.Equal(" OKUYUCU - 4", T(f2, "textBox13").Text);

                // zorla 1 is a forced-door text for door 1: pictureBox24 shows and pictureBox23
                // hides.
                p.Send("zorla 1");
                H.Until(() => T(f2, "textBox12").Text == "KAPI ZORLAMA");
                Assert.Equal("DİKKAT - KAPI 1", T(f2, "textBox13").Text);
                Assert.True(Gorunur(f2, "pictureBox24"));
                Assert.False(Gorunur(f2, "pictureBox23"));
                // A neutral text stops the renewal; the warning clears 6 s after the last stamp.
                p.Send("normal");
                // The 10000 ms limit leaves room for the 6 s clearing delay after the last stamp.
                H.Until(() => T(f2, "textBox12").Text == "", 10000);
                Assert.True(Gorunur(f2, "pictureBox23"));
                Assert.False(Gorunur(f2, "pictureBox24"));

                // The capacity text shows a plain DİKKAT in textBox13, with no door number.
                p.Send("kapasite");
                H.Until(() => T(f2, "textBox12").Text == "KAPASİTE DOLU");
                Assert.Equal("DİKKAT", T(f2, "textBox13").Text);

                p.Send("alarm");
                H.Until(() => T(f2, "textBox12").Text == "ALARM");
                // The fire alarm lights all of pictureBox24 to 27, hides pictureBox20 to 23 and
                // puts an image in pictureBox8.
                foreach (var n in new[] { "pictureBox24", "pictureBox25", "pictureBox26", "pictureBox27" }) Assert.True(Gorunur(f2, n));
                foreach (var n in new[] { "pictureBox20", "pictureBox21", "pictureBox22", "pictureBox23" }) Assert.False(Gorunur(f2, n));
                Assert.NotNull(H.Get<PictureBox>(f2, "pictureBox8").Image);
            });
        }

        [Fact]
        public void Door_button_pulses_the_relays_and_logs_the_user()
        {
            H.Ui(() =>
            {
                H.NewProgramFolder();
                var p = H.Panel(1);
                var f2 = H.Login();
                H.Get<Button>(f2, "buttononline").PerformClick();
                // Before the button is pressed, reader 2 of panel 1 shows as CIKIS1 with mask 3;
                // relays 1 and 2 both pulsing below matches that mask.
                Assert.Equal("2- CIKIS1", H.Get<Label>(f2, "label35").Text);
                Assert.Equal("3", T(f2, "textBox46").Text);
                H.Get<Button>(f2, "button20").PerformClick();
                H.Until(() => p.Has("relay 2 pulsed"));
                Assert.True(p.Has("relay 1 pulsed"));
                Assert.Equal("Kapı açıldı", H.Get<RichTextBox>(f2, "rchmesaj").Text);
                // One kapi_ac_det row records terminal 1, reader 2, the reader name and the
                // logged-in user.
                var r = H.Sql("SELECT term_id,reader_id,tanim,kullanici FROM kapi_ac_det");
                Assert.Single(r);
                Assert.Equal(new[] { "1", "2", "CIKIS1", "admin" }, r[0]);
            });
        }

        [Fact]
        public void Door_button_with_the_panel_off_shows_the_message_and_logs_nothing()
        {
            H.Ui(() =>
            {
                H.NewProgramFolder();
                var p = H.Panel(1);
                var f2 = H.Login();
                H.Get<Button>(f2, "buttononline").PerformClick();
                // The panel process is killed and waited for, so the door button meets no panel at
                // all.
                p.Process.Kill();
                p.Process.WaitForExit();
                H.Get<Button>(f2, "button19").PerformClick();
                H.Until(() => H.Boxes.Count > 0);
                Assert.StartsWith("PANEL IP 127.0.0.1 mesaj gönderilemiyor.", H.Boxes[0]);
                // Nothing is logged in kapi_ac_det when the message could not be sent.
                Assert.Empty(H.Sql("SELECT * FROM kapi_ac_det"));
            });
        }

        [Fact]
        public void Next_panel_button_shows_its_readers_and_relay_masks()
        {
            H.Ui(() =>
            {
                H.NewProgramFolder();
                H.Panel(1);
                var p2 = H.Panel(2);
                // The code tells panels apart by address: panel 2 is reached as localhost.
                File.WriteAllText(H.Dir + "ipler.txt", File.ReadAllText(H.Dir + "ipler.txt").Replace("127.0.0.1;" + p2.Port, "localhost;" + p2.Port));
                // giris_kont=4-r_id gives readers 1 to 4 of terminal 2 the masks 3, 2, 1 and 0,
                // which are checked after the switch.
                H.Sql("UPDATE ipler SET ip_no='localhost' WHERE id_no=2;UPDATE reader SET giris_kont=4-r_id WHERE r_termid=2");
                var f2 = H.Login();
                H.Get<Button>(f2, "buttononline").PerformClick();
                Assert.Equal("1- GIRIS1", H.Get<Label>(f2, "label34").Text);
                // button23 steps to the next panel: textBox27 shows 02, and the labels and mask
                // boxes switch to terminal 2's readers.
                H.Get<Button>(f2, "button23").PerformClick();
                Assert.Equal("localhost", T(f2, "textBox40").Text);
                Assert.Equal("02", T(f2, "textBox27").Text);
                Assert.Equal(new[] { "1- GIRIS2", "2- CIKIS2", "3- KAPI3", "4- KAPI4" },
                    new[] { "label34", "label35", "label36", "label37" }.Select(n => H.Get<Label>(f2, n).Text));
                Assert.Equal(new[] { "3", "2", "1", "0" },
                    new[] { "textBox45", "textBox46", "textBox47", "textBox48" }.Select(n => T(f2, n).Text));
                // A second click wraps back to panel 01 and its first reader, GIRIS1.
                H.Get<Button>(f2, "button23").PerformClick();
                Assert.Equal("01", T(f2, "textBox27").Text);
                Assert.Equal("1- GIRIS1", H.Get<Label>(f2, "label34").Text);
            });
        }
    }
}
