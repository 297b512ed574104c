/*
 * Exercises Form2's download section against one panel process. Hazirla stores cards and swipes
 * them, then the view, save, card-file, whole-memory and erase handlers are run. Their results are
 * checked in list boxes, in text files in the program folder, and in the kart_hareket and
 * ziyaretci_hareket tables. The view and save handlers finish on timers, so Goruntule and Kaydet
 * wait for timer5, or for timer7 and tusaktif, before any assert. The static p holds the panel
 * started by the latest Hazirla.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;
using w_panel_opr;
using Xunit;

namespace tests
{
    public class DownloadTests
    {
        /// <summary>
        /// Each Hazirla call sets p, and each test reads it only after its own Hazirla.
        /// </summary>
        static H.PanelProc p;

        // Panel 1 (also holding the 40-bit card 4296201863, which the program cannot store), login,
        // the cards saved in the card section (group 1, stored in the panel by the program's card
        // save) and shown at their readers ("card reader" pairs); then the download section opened.
        static Form2 Hazirla(params string[] gecisler)
        {
            H.NewProgramFolder();
            p = H.Panel(1, "--store 4296201863");
            var f2 = H.Login();
            H.Click(f2, "buttonkartlar_Click");
            foreach (var g in gecisler)
            {
                // The text before the first space is the card number. The whole pair is what is
                // sent to the panel.
                var kart = g.Split(' ')[0];
                H.Get<TextBox>(f2, "textBox1").Text = kart;
                H.Get<TextBox>(f2, "textBox4").Text = "AD" + kart;
                H.Get<DataGridView>(f2, "dataGridView5")[0, 0].Value = true;
                H.Click(f2, "pictureBox9_Click");
                // Waiting for the stored line and then the reader line keeps the swipes in the
                // panel's log in the given order.
                H.Until(() => p.Has("card " + kart + " stored"));
                p.Send(g);
                H.Until(() => p.Has("card " + kart + " at reader"));
            }
            H.Click(f2, "buttondataindir_Click");
            return f2;
        }

        static void Goruntule(Form2 f2)
        {
            H.Click(f2, "btndatalarigoruntule_Click");
            H.Until(() => !H.Get<Timer>(f2, "timer5").Enabled);
        }

        static void Kaydet(Form2 f2)
        {
            H.Click(f2, "btndatalarikaydet_Click");
            // The save counts as finished only once timer7 has stopped and tusaktif is back to 0.
            H.Until(() => !H.Get<Timer>(f2, "timer7").Enabled && H.Get<int>(f2, "tusaktif") == 0);
        }

        /// <summary>
        /// Reads the first row only, so the query must return at least one row.
        /// </summary>
        static string Satir(string sql) { return string.Join("|", H.Sql(sql)[0]); }

        [Fact]
        public void View_lists_the_records_and_keeps_them()
        {
            H.Ui(() =>
            {
                var f2 = Hazirla("1234567 1");
                // One record from Hazirla plus 39 here makes 40.
                for (int i = 0; i < 39; i++) p.Send("1234567 2");   // 40 records: two blocks
                H.Until(() => p.Has("(40 records"));
                Goruntule(f2);
                var lb5 = H.Get<ListBox>(f2, "listBox5");
                Assert.Equal(40, lb5.Items.Count);
                // Each record ends with the card number padded to ten digits, then the reader: 01
                // for the first swipe and 02 for the rest.
                Assert.EndsWith("  0001234567  01  01", (string)lb5.Items[0]);
                Assert.EndsWith("  0001234567  02  01", (string)lb5.Items[39]);
                Assert.Equal("40", H.Get<TextBox>(f2, "textBox31").Text);
                // Again from the icon, with the archive folder boxes emptied.
                H.Get<TextBox>(f2, "textBox33").Text = "";
                H.Get<TextBox>(f2, "textBox34").Text = "";
                // tusaktif must be 0 before the icon is clicked.
                H.Until(() => H.Get<int>(f2, "tusaktif") == 0);
                H.Click(f2, "pictureBox12_Click");
                Assert.True(H.Get<Timer>(f2, "timer5").Enabled);
                H.Until(() => !H.Get<Timer>(f2, "timer5").Enabled);
                Assert.Equal("40", H.Get<TextBox>(f2, "textBox31").Text);
                // Viewing twice leaves the panel's log in place.
                Assert.False(p.Has("log erased"));
            });
        }

        [Fact]
        public void Download_archives_erases_and_imports_staff_and_visitor_swipes()
        {
            H.Ui(() =>
            {
                var f2 = Hazirla("1234567 1", "7654321 2");
                // 7654321 is a visitor card: no kartlar row, an open ziyaretci row
                H.Sql("DELETE FROM kartlar WHERE kartno=7654321;" +
                      "INSERT INTO ziyaretci(kartno,giris_tarih,ad,soyad) VALUES (7654321,'" + DateTime.Now.AddHours(-1).ToString("yyyy-MM-dd HH:mm:ss.fffffff") + "','VELI','CAN');" +
                      "UPDATE kartlar SET saat_ucret=12.5 WHERE kartno=1234567");
                Kaydet(f2);
                var arsiv = H.Dir + "\\";   // textBox33/34 = program folder, to which the code appends "\\"
                var satirlar = File.ReadAllLines(arsiv + "datalar.txt");
                Assert.Equal(2, satirlar.Length);
                // The first line is the reader 1 swipe of 1234567. Both lines are copied unchanged
                // into the month file named MM-yyyy.
                Assert.StartsWith("011,0001234567,1 20", satirlar[0]);
                Assert.Equal(satirlar, File.ReadAllLines(arsiv + DateTime.Now.ToString("MM-yyyy") + ".txt"));
                // gecici.txt is gone after a finished save. The leftover test depends on this.
                Assert.False(File.Exists(H.Dir + "gecici.txt"));
                Assert.True(p.Has("log erased (2 records dropped)"));
                // Staff swipes get the card's name, the reader and terminal names, and the
                // saat_ucret 12.5 copied from kartlar.
                Assert.Equal("AD1234567|1|1|GIRIS1|TERMINAL1|1|12.5", Satir("SELECT ad,term_id,reader_id,reader_tanim,term_tanim,gir_cik,saat_ucret FROM kart_hareket WHERE kartno=1234567"));
                // The visitor swipe takes its name from the open ziyaretci row.
                Assert.Equal("VELI|CAN|2|CIKIS1", Satir("SELECT ad,soyad,reader_id,reader_tanim FROM ziyaretci_hareket WHERE kartno=7654321"));
                Goruntule(f2);
                // The panel's log was erased, so a new view counts 0.
                Assert.Equal("0", H.Get<TextBox>(f2, "textBox31").Text);
            });
        }

        [Fact]
        public void Card_numbers_seen_go_to_kartlar_txt_and_new_kartlar_rows()
        {
            H.Ui(() =>
            {
                var f2 = Hazirla("7654321 1");
                H.Sql("DELETE FROM kartlar WHERE kartno=7654321");   // a card the database does not know
                Kaydet(f2);
                H.Click(f2, "btnkartdosyasi_Click");
                H.Click(f2, "btnkartdosyasi_Click");   // a second press adds no duplicate
                // The unknown number is written once, padded to ten digits, and gets a kartlar row
                // with kart set and hesap '0'.
                Assert.Equal(new[] { "0007654321; ; ; ; ; ; ; ; ; ; ; ; ;" }, File.ReadAllLines(H.Dir + "kartlar.txt"));
                Assert.Equal("7654321|0", Satir("SELECT kart,hesap FROM kartlar WHERE kartno=7654321"));
            });
        }

        [Fact]
        public void Whole_memory_of_one_panel_is_read_and_saved_to_kurtar_txt_and_kart_hareket()
        {
            H.Ui(() =>
            {
                var f2 = Hazirla("1234567 2");
                p.Send("4296201863 1");
                H.Until(() => p.Has("card 4296201863 at reader"));
                H.Sql("UPDATE kartlar SET saat_ucret=12.5 WHERE kartno=1234567");
                // A right-click on the view button reads the panel's whole memory instead of its
                // log. button18 appears when that read is done.
                H.Ok(() => H.RightClick(f2, "btndatalarigoruntule_MouseDown_1"));
                H.Until(() => H.Get<Button>(f2, "button18").Visible);
                Assert.True(p.Has("(whole memory)"));
                Assert.Equal("2", H.Get<TextBox>(f2, "textBox31").Text);
                H.Click(f2, "button18_Click");
                // the code writes kurtar.txt to the working directory
                var kurtar = File.ReadAllLines(Path.Combine(Environment.CurrentDirectory, "kurtar.txt"));
                Assert.StartsWith("012,0001234567,0 20", kurtar[0]);
                // The second record keeps 4296201863 whole.
                Assert.Contains(",4296201863,", kurtar[1]);
                Assert.Equal("AD1234567|1|2|CIKIS1|2|12.5", Satir("SELECT ad,term_id,reader_id,reader_tanim,gir_cik,saat_ucret FROM kart_hareket"));
                Assert.False(p.Has("log erased"));
                // kurtar.txt is removed from the working directory so that no other test finds it.
                File.Delete(Path.Combine(Environment.CurrentDirectory, "kurtar.txt"));
            });
        }

        [Fact]
        public void Erase_clears_the_memory_of_the_ticked_panel()
        {
            H.Ui(() =>
            {
                var f2 = Hazirla("1234567 1");
                // A right-click on the save button erases the memory of the ticked panel.
                H.Ok(() => H.RightClick(f2, "btndatalarikaydet_MouseDown_1"));
                Assert.Contains("Tüm datalar silindi", H.Get<ListBox>(f2, "listBox6").Items.Cast<string>());
                Assert.True(p.Has("log erased (1 records dropped)"));
                Goruntule(f2);
                Assert.Equal("0", H.Get<TextBox>(f2, "textBox31").Text);
            });
        }

        [Fact]
        public void Chosen_archive_folders_are_kept_in_path_txt_for_the_next_start()
        {
            H.Ui(() =>
            {
                H.NewProgramFolder();
                var f2 = H.Login();
                H.Click(f2, "buttondataindir_Click");
                var tik = new MouseEventArgs(MouseButtons.Left, 1, 0, 0, 0);
                // Each box is clicked before its text is set. After the two Text changes, path.txt
                // holds both folders, one per line.
                H.Call(f2, "textBox33_MouseClick", f2, tik);
                H.Get<TextBox>(f2, "textBox33").Text = H.Dir + "DATA";
                H.Call(f2, "textBox34_MouseClick", f2, tik);
                H.Get<TextBox>(f2, "textBox34").Text = H.Dir + "AY";
                Assert.Equal(new[] { H.Dir + "DATA", H.Dir + "AY" }, File.ReadAllLines(H.Dir + "path.txt"));
                f2.Close();
                // A new login reads path.txt back into the two boxes.
                f2 = H.Login();
                Assert.Equal(H.Dir + "DATA", H.Get<TextBox>(f2, "textBox33").Text);
                Assert.Equal(H.Dir + "AY", H.Get<TextBox>(f2, "textBox34").Text);
            });
        }

        [Fact]
        public void Leftover_gecici_txt_or_no_ticked_panel_stops_the_job()
        {
            H.Ui(() =>
            {
                var f2 = Hazirla("1234567 1");
                // the button looks for gecici.txt in the program's folder, where the download writes it
                var gecici = H.Dir + "gecici.txt";
                File.WriteAllText(gecici, "");
                try { H.Click(f2, "btndatalarikaydet_Click"); }
                finally { File.Delete(gecici); }
                Assert.Equal("Son bilgi kaydetme işlemi yarım kalmış (gecici.txt)", H.Get<RichTextBox>(f2, "rchmesaj").Text);
                Assert.False(H.Get<Timer>(f2, "timer7").Enabled);
                // Unticking the only panel row in dataGridView1 leaves no panel chosen.
                H.Get<DataGridView>(f2, "dataGridView1")[0, 0].Value = false;
                H.RightClick(f2, "btndatalarikaydet_MouseDown_1");
                H.RightClick(f2, "btndatalarigoruntule_MouseDown_1");
                // Both right-click jobs stop at the same message, and neither erases nor reads the
                // panel's log.
                Assert.Equal(2, H.Boxes.Count(b => b == "Yukarıdaki tabloda ilgili paneli seçiniz."));
                Assert.False(p.Has("log erased"));
                Assert.False(p.Has("log block"));
            });
        }
    }
}
