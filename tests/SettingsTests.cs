/*
 * Checks the settings parts of Form2 and the definition window Form5 by editing their grids and
 * boxes, then comparing what reaches the database tables and ipler.txt. Several tests start the
 * program again through Yeniden, which shows that values were stored and not only shown, and one
 * logs in as a new user to read its rights. Database failures are forced with SQLite triggers that
 * RAISE(ABORT) on a chosen insert, so the error paths run with no change to the program. Grid
 * edits go through the handlers the grid would raise (CellEndEdit, MouseDown, KeyPress), with the
 * cell made current first.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;
using w_panel_opr;
using Xunit;

namespace tests
{
    /// <summary>Users and rights, company settings, the panel IP list, the network check and Form5.</summary>
    public class SettingsTests
    {

        // Closes the main window as the user does and starts the program again.
        static Form2 Yeniden(Form2 f2, string user = "admin", string pw = "admin")
        {
            // The old Form2 is closed before the next login, so only the new one is checked.
            f2.Close();
            return H.Login(user, pw);
        }

        // A cell edit as the grid ends it: value, current cell, CellEndEdit.
        static void Yaz(Form2 f2, DataGridView g, string handler, int c, int r, object v)
        {
            g[c, r].Value = v;
            // The cell is made current before the handler is called, so the edit looks the same
            // whether the handler reads CurrentCell or the event's indices.
            g.CurrentCell = g[c, r];
            H.Call(f2, handler, g, new DataGridViewCellEventArgs(c, r));
        }

        // Cells c0..c1-1 of row r, joined with spaces.
        static string Satir(DataGridView g, int r, int c0, int c1)
        {
            var s = new List<string>();
            for (int c = c0; c < c1; c++) s.Add(Convert.ToString(g[c, r].Value));
            return string.Join(" ", s);
        }

        // A row typed into a grid's new-row line.
        static void Ekle(DataGridView g, params object[] v) { g.Rows.Add(v); }

        [Fact]
        public void Users_are_added_changed_and_log_in_with_their_rights()
        {
            H.Ui(() =>
            {
                H.NewProgramFolder();
                var f2 = H.Login();
                H.Click(f2, "buttonkullanici_Click");
                var g = H.Get<DataGridView>(f2, "dataGridView25");
                // A new row with name ali, password 123, column 3 ticked and aciklama KART in
                // column 14.
                int r = g.Rows.Add();
                g[0, r].Value = "ali";
                g[1, r].Value = "123";
                g[3, r].Value = true;
                g[14, r].Value = "KART";
                H.Click(f2, "btnkaydetkullanici_Click");
                Assert.Equal(new object[] { "admin", "ali" }, new[] { g[0, 0].Value, g[0, 1].Value });
                Assert.Equal("******", g[1, 1].Value);
                Assert.Equal(true, g[3, 1].Value);
                // The grid masks the password as ****** while the table keeps 123; sistemler holds
                // one character per right, so ticking only column 3 stores 1 followed by 19 zeros.
                Assert.Equal("123|10000000000000000000|KART", string.Join("|", H.Sql("SELECT sifre,sistemler,aciklama FROM kullanici WHERE kullanici='ali'")[0]));
                // Change: the right to add cards taken, the right to delete given, password kept.
                g[3, 1].Value = false;
                g[4, 1].Value = true;
                H.Click(f2, "btnkaydetkullanici_Click");
                // Column 3 off and column 4 on move the 1 to the second place, 0100...; the masked
                // cell does not replace the stored 123.
                Assert.Equal("123|01000000000000000000", string.Join("|", H.Sql("SELECT sifre,sistemler FROM kullanici WHERE kullanici='ali'")[0]));
                // A user without a password is refused and not stored.
                r = g.Rows.Add();
                g[0, r].Value = "veli";
                H.Click(f2, "btnkaydetkullanici_Click");
                Assert.Contains("SATIRDA KULLANICI VE ŞİFRE HÜCRELERİ BOŞ GEÇİLEMEZ", H.Boxes);
                Assert.Empty(H.Sql("SELECT * FROM kullanici WHERE kullanici='veli'"));
                // A database error on the insert is shown, from either save button.
                g[1, r].Value = "1";
                // The trigger stops only inserts of veli, so the rows already saved stay writable.
                H.Sql("CREATE TRIGGER kapali BEFORE INSERT ON kullanici WHEN NEW.kullanici='veli' BEGIN SELECT RAISE(ABORT,'kapali'); END");
                H.Click(f2, "btnkaydetkullanici_Click");
                H.Click(f2, "pictureBox30_Click");
                // The failed insert shows INS 19 once from btnkaydetkullanici and once from
                // pictureBox30.
                Assert.Equal(2, H.Boxes.Count(b => b == "INS 19"));
                f2 = Yeniden(f2, "ali", "123");
                // Logged in as ali, eklek 0 and silk 1 follow the rights saved above.
                Assert.Equal(0, f2.eklek);
                Assert.Equal(1, f2.silk);
            });
        }

        [Fact]
        public void User_is_deleted_but_not_admin_and_the_page_is_for_admin_only()
        {
            H.Ui(() =>
            {
                H.NewProgramFolder();
                // ali starts with every right off, sistemler all zeros.
                H.Sql("INSERT INTO kullanici VALUES ('ali','123','2026-01-01 00:00:00','00000000000000000000','')");
                var f2 = H.Login();
                H.Click(f2, "buttonkullanici_Click");
                Assert.True(H.Get<Panel>(f2, "panelkullanici").Visible);
                var g = H.Get<DataGridView>(f2, "dataGridView25");
                g.CurrentCell = g[0, 0];
                // admin is row 0, and deleting it is refused with a message.
                H.Ok(() => H.RightClick(f2, "dataGridView25_MouseDown"));
                Assert.Contains("admin kullanıcısını SİLEMEZSİNİZ!", H.Boxes);
                g.CurrentCell = g[0, 2];   // the empty new-row line: nothing to delete
                H.Ok(() => H.RightClick(f2, "dataGridView25_MouseDown"));
                // RowCount includes the new-row line, so 2 users are still listed.
                Assert.Equal(2, g.RowCount - 1);
                g.CurrentCell = g[0, 1];
                H.Ok(() => H.RightClick(f2, "dataGridView25_MouseDown"));
                Assert.Equal(1, g.RowCount - 1);
                Assert.Equal(new[] { "admin" }, H.Sql("SELECT kullanici FROM kullanici")[0]);
                // ali again, now with every right, is still refused the user page, so the page is
                // limited to admin whatever sistemler holds.
                H.Sql("INSERT INTO kullanici VALUES ('ali','123','2026-01-01 00:00:00','11111111111111111111','')");
                f2 = Yeniden(f2, "ali", "123");
                H.Click(f2, "buttonkullanici_Click");
                Assert.Contains("Kullanıcı sayfasına giriş yetkiniz yok.", H.Boxes);
                Assert.False(H.Get<Panel>(f2, "panelkullanici").Visible);
            });
        }

        [Fact]
        public void Company_settings_are_saved_and_shown_at_the_next_start()
        {
            H.Ui(() =>
            {
                H.NewProgramFolder();
                var f2 = H.Login();
                H.Click(f2, "buttontanitim_Click");
                H.Get<TextBox>(f2, "textBox14").Text = "ACME";
                H.Get<TextBox>(f2, "textBox15").Text = "30";
                H.Get<TextBox>(f2, "textBox16").Text = "4";
                // An empty textBox17 is stored as katsayi 1.0 and shown as 1 at the next start.
                H.Get<TextBox>(f2, "textBox17").Text = "";
                H.Click(f2, "pictureBox14_Click");
                Assert.True(H.Get<PictureBox>(f2, "pictureBox17").Visible);
                Assert.Equal("ACME|30|4|1.0", string.Join("|", H.Sql("SELECT sirket,sure,sayi,katsayi FROM bilgi")[0]));
                // A database error on the save shows the cancel icon too.
                H.Until(() => !H.Get<PictureBox>(f2, "pictureBox17").Visible);
                H.Sql("CREATE TRIGGER kapali BEFORE INSERT ON bilgi BEGIN SELECT RAISE(ABORT,'kapali'); END");
                H.Click(f2, "pictureBox14_Click");
                Assert.True(H.Get<PictureBox>(f2, "pictureBox17").Visible);
                // The restart shows the first saved values, as the failed save changed nothing.
                f2 = Yeniden(f2);
                Assert.Equal("ACME 30 4 1", string.Join(" ", new[] { "textBox14", "textBox15", "textBox16", "textBox17" }.Select(n => H.Get<TextBox>(f2, n).Text)));
                // Keys the boxes' filters refuse (textBox14 takes only the digits 1-5).
                var handled = new List<bool>();
                // Each entry is a two-digit box number followed by the key; 14x means x pressed in
                // textBox14.
                foreach (var k in new[] { "14x", "147", "143", "15ş", "16Ç", "17ı", "175" })
                {
                    var e = new KeyPressEventArgs(k[2]);
                    H.Call(f2, "textBox" + k.Substring(0, 2) + "_KeyPress", f2, e);
                    handled.Add(e.Handled);
                }
                // x and 7 in textBox14 and the Turkish letters in 15, 16 and 17 are refused, while
                // 3 in textBox14 and 5 in textBox17 pass; the five refusals give five messages in
                // order.
                Assert.Equal(new[] { true, true, false, true, true, true, false }, handled);
                Assert.Equal(new[] { "Numerik giriş yapılmalı.", "Değer 0'dan küçük, 5'ten büyük olamaz.", "Türkçe harfleri kullanmayınız.",
                    "Türkçe harfleri kullanmayınız.", "Türkçe harfleri kullanmayınız." }, H.Boxes);
            });
        }

        [Fact]
        public void Panel_ip_list_is_kept_in_ipler_txt_and_reaches_the_panel_grids()
        {
            H.Ui(() =>
            {
                H.NewProgramFolder();
                // One panel line; the fields are split by ; and the blank fields hold a single
                // space.
                File.WriteAllText(H.Dir + "ipler.txt", "127.0.0.1;9761; ; ;01PANEL1; ; ;STATİK IP;\n");
                var f2 = H.Login();
                // The edits start only after timer4 has stopped.
                H.Until(() => !H.Get<Timer>(f2, "timer4").Enabled);
                H.Click(f2, "buttontanitim_Click");
                var g = H.Get<DataGridView>(f2, "dataGridView2");
                // A new row: the address first (appended to the file), then port and id+name.
                int r = g.Rows.Add();
                Yaz(f2, g, "dataGridView2_CellEndEdit", 0, r, "127.0.0.2");
                // An address alone appends a line with empty port and id fields, followed by " ;
                // ;STATİK IP;".
                Assert.EndsWith("127.0.0.2;;;;; ; ;STATİK IP;\n", File.ReadAllText(H.Dir + "ipler.txt"));
                Yaz(f2, g, "dataGridView2_CellEndEdit", 1, r, "9762");
                // Column 4 takes id and name together in the fifth field; the panel grids split
                // 02PANEL2 into 02 and PANEL2.
                Yaz(f2, g, "dataGridView2_CellEndEdit", 4, r, "02PANEL2");
                Assert.Equal("127.0.0.1;9761; ; ;01PANEL1; ; ;STATİK IP;\n127.0.0.2;9762;;;02PANEL2; ; ;STATİK IP;\n", File.ReadAllText(H.Dir + "ipler.txt"));
                foreach (var n in new[] { "dataGridView1", "dataGridView13" })
                    Assert.Equal("127.0.0.2 9762 02 PANEL2", Satir(H.Get<DataGridView>(f2, n), 1, 1, 5));
                // dataGridView3 puts id and name first and leaves its column 2 empty, hence the
                // double space.
                Assert.Equal("02 PANEL2  127.0.0.2 9762", Satir(H.Get<DataGridView>(f2, "dataGridView3"), 1, 0, 5));
                // An address already in the list is refused and its cell cleared.
                r = g.Rows.Add();
                Yaz(f2, g, "dataGridView2_CellEndEdit", 0, r, "127.0.0.1");
                Assert.Contains("IP daha önce girilmiş.", H.Boxes);
                // The duplicate cell is emptied after the message, not at once, and the file still
                // has two lines.
                H.Until(() => (string)g[0, r].Value == "");
                Assert.Equal(2, File.ReadAllLines(H.Dir + "ipler.txt").Length);
                // Right button deletes the first row: the file and the panel grids follow.
                g.CurrentCell = g[0, 0];
                H.Ok(() => H.RightClick(f2, "dataGridView2_MouseDown"));
                Assert.Equal("127.0.0.2;9762;;;02PANEL2; ; ;STATİK IP;\n", File.ReadAllText(H.Dir + "ipler.txt"));
                Assert.Equal("127.0.0.2", H.Get<DataGridView>(f2, "dataGridView1")[1, 0].Value);
                Assert.Equal(2, H.Get<DataGridView>(f2, "dataGridView1").RowCount);
                // The right button on the empty new-row line deletes nothing.
                g.CurrentCell = g[0, g.RowCount - 1];
                H.Ok(() => H.RightClick(f2, "dataGridView2_MouseDown"));
                Assert.Equal("127.0.0.2;9762;;;02PANEL2; ; ;STATİK IP;\n", File.ReadAllText(H.Dir + "ipler.txt"));
                // An address without a panel id sorts first; the panel grids still hold the panel in row 0.
                r = g.Rows.Add();
                Yaz(f2, g, "dataGridView2_CellEndEdit", 0, r, "127.0.0.3");
                foreach (var n in new[] { "dataGridView1", "dataGridView13" })
                    Assert.Equal("127.0.0.2 9762 02 PANEL2", Satir(H.Get<DataGridView>(f2, n), 0, 1, 5));
            });
        }

        [Fact]
        public void Network_check_at_start_marks_each_panel_ip()
        {
            H.Ui(() =>
            {
                H.NewProgramFolder();
                // Three panels in the 1.2.3.x range: two STATİK IP, one AUTO IP, and the second
                // marked WAN.
                File.WriteAllText(H.Dir + "ipler.txt", "1.2.3.4;9761; ; ;01PANEL1; ; ;STATİK IP;\n1.2.3.5;9762; ; ;02PANEL2; ;WAN;STATİK IP;\n1.2.3.6;9763; ; ;03PANEL3; ; ;AUTO IP;\n");
                var f2 = H.Login();
                H.Until(() => !H.Get<Timer>(f2, "timer4").Enabled);
                var g = H.Get<DataGridView>(f2, "dataGridView2");
                var rch = H.Get<RichTextBox>(f2, "rchmesaj");
                // Only the first row, a static panel without WAN, gets an image in column 5 and
                // the mismatch message; the WAN row and the AUTO IP row get none.
                Assert.IsType<Bitmap>(g[5, 0].Value);
                Assert.Equal("PANEL ile BİLGİSAYAR arası IP uyuşmazlığı var", rch.Text);
                Assert.Null(g[5, 1].Value);
                Assert.Null(g[5, 2].Value);
                // Next start with a panel in this computer's network: the check mark, no message.
                string ben = H.Get<TextBox>(f2, "textBox20").Text;
                File.WriteAllText(H.Dir + "ipler.txt", ben + ";9761; ; ;01PANEL1; ; ;STATİK IP;\n");
                f2 = Yeniden(f2);
                H.Until(() => !H.Get<Timer>(f2, "timer4").Enabled);
                g = H.Get<DataGridView>(f2, "dataGridView2");
                // Column 5 again holds a bitmap, now for a panel in this computer's network, and
                // no message is shown.
                Assert.IsType<Bitmap>(g[5, 0].Value);
                Assert.Equal("", H.Get<RichTextBox>(f2, "rchmesaj").Text);
            });
        }

        [Fact]
        public void Definitions_made_in_Form5_are_used_when_a_card_is_saved()
        {
            H.Ui(() =>
            {
                H.NewProgramFolder();
                // The stand-in panel runs; its definitions are made below in Form5, not by the harness.
                var p = H.Panel(1);
                // Clears the definition tables, so only the rows made in Form5 exist.
                H.Sql("DELETE FROM ipler; DELETE FROM terminal; DELETE FROM reader; DELETE FROM kart_grubu_detay");
                var f2 = H.Login();
                H.Click(f2, "buttonayar_Click");
                var f5 = (Form5)Application.OpenForms["Form5"];
                // gridler is Form5's array of grids; the checks below read them back as ipler,
                // terminal, reader, KART_grubu, kart_grubu_detay and ziyaretci_kod, in that order.
                var gs = H.Get<DataGridView[]>(f5, "gridler");
                // Group 1 GENEL already exists, so the new group is 2.
                Assert.Equal("1 GENEL", Satir(gs[3], 0, 0, 2));
                Ekle(gs[0], "1", "127.0.0.1", "PANEL1", p.Port.ToString());
                Ekle(gs[1], "1", "TERMINAL1");
                Ekle(gs[2], "1", null, "1", "GIRIS1", "1");
                Ekle(gs[3], "2", "MISAFIR");
                // The schedule of group 2 on panel 1: 07:15 to 16:45, kontor1 9 in column 13,
                // roleler 3 in column 18 and 0 in column 15, with column 14 still empty.
                Ekle(gs[4], "2", "1", "127.0.0.1", "07:15", "16:45", null, null, null, null, null, null, null, null, "9", null, "0", null, null, "3", "0");
                Ekle(gs[5], "9999", "Z1");
                // A reader without its r_id: nothing is written.
                H.Click(f5, "buttonkaydet_Click");
                Assert.Contains("reader TABLOSUNDA r_id HÜCRESİ BOŞ GEÇİLEMEZ", H.Boxes);
                // ipler is empty too, so the refused reader stops the save before any table is
                // written.
                Assert.Empty(H.Sql("SELECT * FROM ipler"));
                gs[2][1, 0].Value = "1";
                // A schedule row without kontor2 is refused by the table; the grid keeps it for the next save.
                H.Click(f5, "buttonkaydet_Click");
                // The save fails on kart_grubu_detay, yet the grid keeps the schedule row.
                Assert.Contains("kart_grubu_detay 19", H.Boxes);
                Assert.Equal("07:15", gs[4][3, 0].Value);
                // Column 14 is kontor2; a 0 there lets the row in.
                gs[4][14, 0].Value = "0";
                H.Click(f5, "buttonkaydet_Click");
                Assert.Equal("1|127.0.0.1|PANEL1|" + p.Port, string.Join("|", H.Sql("SELECT * FROM ipler")[0]));
                Assert.Equal("1|TERMINAL1 1|1|1|GIRIS1|1 2|MISAFIR 9999|Z1", string.Join(" ", H.Sql(
                    "SELECT * FROM terminal; SELECT * FROM reader; SELECT * FROM KART_grubu WHERE KART_grup=2; SELECT * FROM ziyaretci_kod").Select(x => string.Join("|", x))));
                Assert.Equal("2|1|127.0.0.1|07:15|16:45|9|3", string.Join("|", H.Sql("SELECT kart_grup,id_no,ip_no,saat11,saat12,kontor1,roleler FROM kart_grubu_detay")[0]));
                // The card section (the first click closes Form5) lists the new group; a card of it goes to the panel.
                H.Click(f2, "buttonkartlar_Click");
                H.Click(f2, "buttonkartlar_Click");
                var g5 = H.Get<DataGridView>(f2, "dataGridView5");
                Assert.Equal("2 MISAFIR", Satir(g5, 1, 1, 3));
                f2.textBox1.Text = "1234567";
                H.Get<TextBox>(f2, "textBox4").Text = "ALI";
                g5[0, 1].Value = true;
                H.Click(f2, "pictureBox9_Click");
                H.Until(() => p.Has("card 1234567 stored"));
                // The panel receives the name, the zone 07:15-16:45 with 9, anti-passback off and
                // relays 03, all from the group's schedule.
                Assert.True(p.Has("card 1234567 stored name 'ALI'") && p.Has("zones 07:15-16:45/9 anti-passback off relays 03"));
                // No message contains BULUNAMADI, so every definition the card needed was found.
                Assert.DoesNotContain(H.Boxes, b => b.Contains("BULUNAMADI"));
            });
        }
    }
}
