/*
 * Drives Form2 through its event handlers to test card saving, updating, deleting, credit top-up,
 * reader reads, bulk and range loading, listing cards with no group, Excel import and photo
 * capture. Every test calls H.NewProgramFolder and logs in. It then clicks the section button
 * before it touches any control. Controls are found by their designer field names through C.
 * Results are checked in three places: database rows, lines the panel processes report, and the
 * form's list boxes and message boxes. Kaydet and Sec wrap the two most repeated user actions:
 * filling in and saving the form, and picking a row of the card list.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Drawing.Imaging;
using System.IO;
using System.IO.Compression;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;
using w_panel_opr;
using Xunit;

namespace tests
{
    /// <summary>Cards saved, changed, deleted, loaded into the panels, read at a reader and imported from Excel, each run from the handler the user triggers.</summary>
    public class CardTests
    {
        /// <summary>
        /// Fetches a Form2 control by its designer field name through H.Get. T must be the
        /// control's real type, as every caller gives it.
        /// </summary>
        static T C<T>(Form2 f2, string name) { return H.Get<T>(f2, name); }
        static string Text(Form2 f2, string name) { return C<TextBox>(f2, name).Text; }
        /// <summary>
        /// Turns each list box item into its string, so a whole list can be compared in display
        /// order with Assert.Equal.
        /// </summary>
        static string[] Items(Form2 f2, string name) { return C<ListBox>(f2, name).Items.Cast<object>().Select(o => o.ToString()).ToArray(); }
        /// <summary>
        /// Joins the columns of the first result row with '|', so one assert checks several columns
        /// at once. It returns null when the query yields no rows, which the tests use to prove a
        /// row is absent. Any later rows are ignored.
        /// </summary>
        static string Row(string sql) { var r = H.Sql(sql); return r.Count == 0 ? null : string.Join("|", r[0]); }

        // The card form as the user fills it (number, name, surname, sicil, group in row g ticked), then the save icon.
        static void Kaydet(Form2 f2, string kart, string ad, int g = 0)
        {
            C<TextBox>(f2, "textBox1").Text = kart;
            C<TextBox>(f2, "textBox4").Text = ad;
            C<TextBox>(f2, "textBox3").Text = "YILMAZ";
            C<TextBox>(f2, "textBox2").Text = "1001";
            var g5 = C<DataGridView>(f2, "dataGridView5");
            // Ticks column 0 of row g only and clears every other row, so the card is saved with
            // exactly that row's group. The default g = 0 is the first group row, which the tests
            // expect back as kart_grup 1.
            for (int i = 0; i < g5.RowCount; i++) g5[0, i].Value = i == g;
            // The save handler runs last, after every field it reads has been set.
            H.Click(f2, "pictureBox9_Click");
        }

        // A click on row r of the card list, as the user picks a card.
        static void Sec(Form2 f2, int r)
        {
            var g7 = C<DataGridView>(f2, "dataGridView7");
            // The current cell is moved before the click handler runs, because the handler loads
            // the current row. Setting CurrentCell alone does not raise the grid's Click event.
            g7.CurrentCell = g7[0, r];
            H.Click(f2, "dataGridView7_Click");
        }

        [Fact]
        public void Save_new_card_loads_it_into_every_panel()
        {
            H.Ui(() =>
            {
                H.NewProgramFolder();
                var p1 = H.Panel(1);
                var p2 = H.Panel(2);
                var f2 = H.Login();
                H.Click(f2, "buttonkartlar_Click");
                // With checkBox1 ticked, the two pickers give the validity range. The start lands
                // in kartlar.tarih1, and the end lands in the TARİH row of kart_islem logged for
                // admin.
                C<CheckBox>(f2, "checkBox1").Checked = true;
                C<DateTimePicker>(f2, "dateTimePicker1").Value = new DateTime(2025, 1, 1);
                C<DateTimePicker>(f2, "dateTimePicker2").Value = new DateTime(2030, 12, 31);
                Kaydet(f2, "1234567", "ALİ");
                Assert.Equal("ALİ|YILMAZ|1001|1|1|2025-01-01", Row("SELECT ad,soyad,sicil,kart_grup,kapasite_kont,substr(tarih1,1,10) FROM kartlar WHERE kartno=1234567"));
                Assert.Equal("TARİH|admin|2030-12-31", Row("SELECT islem,kullanici,substr(tarih2,1,10) FROM kart_islem WHERE kartno=1234567"));
                // Both panels must report the card. The expected text has 'ALI' where the form had
                // 'ALİ', and shows the dates as dd-MM-yyyy.
                foreach (var p in new[] { p1, p2 })
                    H.Until(() => p.Has("card 1234567 stored name 'ALI' sicil '1001' valid 01-01-2025..31-12-2030 credit - zones 08:00-17:30/5 anti-passback on relays 03"));
                Assert.Equal(new[] { "127.0.0.1 PANELİNE 1234567 KART YÜKLENDİ", "127.0.0.1 PANELİNE 1234567 KART YÜKLENDİ", "1234567 KART db2.sdf dosyasına yüklendi" }, Items(f2, "listBox1"));
                // The saved card becomes row 0 of the card list without the section being
                // reopened.
                Assert.Equal("1234567", C<DataGridView>(f2, "dataGridView7")[0, 0].Value.ToString());
                // A database error on the insert is shown as such, not as a missing right.
                H.Sql("CREATE TRIGGER kapali BEFORE INSERT ON kartlar BEGIN SELECT RAISE(ABORT,'kapali'); END");
                // 7654321 is a new number, so this save takes the insert path that the trigger
                // aborts.
                Kaydet(f2, "7654321", "VELİ");
                Assert.Contains("HATA 19", H.Boxes);
                Assert.DoesNotContain("YENİ KART KAYDETME YETKİNİZ YOK", H.Boxes);
            });
        }

        [Fact]
        public void Without_rights_no_new_card_and_no_delete_but_update_and_empty_number_refused()
        {
            H.Ui(() =>
            {
                H.NewProgramFolder();
                // The asserts after login show the effect of this user's rights string: eklek and
                // silk are both 0. Card 555 already exists, for the update case below.
                H.Sql("INSERT INTO kullanici VALUES ('ayse','1','2026-01-01 00:00:00','00111111111111111111','');" +
                      "INSERT INTO kartlar(kartno,ad,kart_grup) VALUES (555,'ESKI',1)");
                var f2 = H.Login("ayse", "1");
                Assert.Equal(0, f2.eklek);
                Assert.Equal(0, f2.silk);
                H.Click(f2, "buttonkartlar_Click");
                // An empty number is refused before any rights check, so even this user gets the
                // empty-number message.
                Kaydet(f2, "", "ALİ");
                Assert.Contains("KART NUMARASI BOŞ VEYA SIFIR OLAMAZ", H.Boxes);
                // A new number needs the add right, and the refusal leaves no kartlar row behind.
                Kaydet(f2, "1234567", "ALİ");
                Assert.Contains("YENİ KART KAYDETME YETKİNİZ YOK", H.Boxes);
                Assert.Null(Row("SELECT * FROM kartlar WHERE kartno=1234567"));
                // 555 is already stored, so this save is an update and is allowed without the add
                // right.
                Kaydet(f2, "555", "YENI");
                Assert.Equal("YENI", Row("SELECT ad FROM kartlar WHERE kartno=555"));
                C<DataGridView>(f2, "dataGridView7").CurrentCell = C<DataGridView>(f2, "dataGridView7")[0, 0];
                // With silk = 0 the right-click delete is refused. kartlar keeps 555, and nothing
                // is copied into silinen_kartlar.
                H.RightClick(f2, "dataGridView7_MouseDown");
                Assert.Contains("Silme Yetkiniz Yoktur.", H.Boxes);
                Assert.Equal("555", Row("SELECT kartno FROM kartlar"));
                Assert.Null(Row("SELECT * FROM silinen_kartlar"));
            });
        }

        [Fact]
        public void Change_stored_card_and_load_it_again()
        {
            H.Ui(() =>
            {
                H.NewProgramFolder();
                var p = H.Panel(1);
                H.Sql("INSERT INTO KART_grubu VALUES (2,'VARDIYA');" +
                      "INSERT INTO kart_grubu_detay(kart_grup,id_no,ip_no,saat11,saat12,kontor1,kontor2,kontor3,roleler,anti_pb) VALUES (2,1,'127.0.0.1','22:00','06:00',2,0,0,1,'0');" +
                      "INSERT INTO kartlar(kartno,ad) VALUES (555,'GRUPSUZ')");
                var f2 = H.Login();
                H.Click(f2, "buttonkartlar_Click");
                Kaydet(f2, "1234567", "ALİ");
                // The stored card is loaded back first, so the second Kaydet updates it instead of
                // inserting a new one.
                Sec(f2, 0);
                // Leaving checkBox2 unticked is expected back as anti_pb 0 and as 'anti-passback
                // off' on the panel.
                C<CheckBox>(f2, "checkBox2").Checked = false;
                C<CheckBox>(f2, "checkBox1").Checked = true;
                C<DateTimePicker>(f2, "dateTimePicker1").Value = new DateTime(2026, 2, 1);
                C<DateTimePicker>(f2, "dateTimePicker2").Value = new DateTime(2026, 3, 31);
                C<TextBox>(f2, "textBox24").Text = "1";   // the list shows the cards with no group
                // g = 1 ticks the second group row, which is group 2 here, so the row check
                // expects kart_grup 2.
                Kaydet(f2, "1234567", "VELİ", 1);
                Assert.Equal("VELİ|2|0|1|2026-02-01|2026-03-31", Row("SELECT ad,kart_grup,anti_pb,kapasite_kont,substr(tarih1,1,10),substr(tarih2,1,10) FROM kartlar WHERE kartno=1234567"));
                // The changed date range is logged as a TARİH entry.
                Assert.Equal("TARİH", Row("SELECT islem FROM kart_islem WHERE kartno=1234567"));
                // The panel reports an update, with group 2's 22:00-06:00 window in place of group
                // 1's 08:00-17:30.
                H.Until(() => p.Has("card 1234567 stored (updated) name 'VELI' sicil '1001' valid 01-02-2026..31-03-2026 credit - zones 22:00-06:00/2 anti-passback off relays 01"));
                // tanimsiz_kartlar: only the card without a group is listed, with its count.
                Assert.Equal("555", C<DataGridView>(f2, "dataGridView7")[0, 0].Value.ToString());
                // With only 555 listed, the grid reports RowCount 2, and textBox6 shows the count
                // 1.
                Assert.Equal(2, C<DataGridView>(f2, "dataGridView7").RowCount);
                Assert.Equal("1", Text(f2, "textBox24"));
                Assert.Equal("1", Text(f2, "textBox6"));
            });
        }

        [Fact]
        public void Top_up_credit_is_added_to_the_stored_credit_up_to_250()
        {
            H.Ui(() =>
            {
                H.NewProgramFolder();
                var p = H.Panel(1);
                var f2 = H.Login();
                H.Click(f2, "buttonkartlar_Click");
                // checkBox6 turns on credit control. textBox30 is the amount added on save, not
                // the new total.
                C<CheckBox>(f2, "checkBox6").Checked = true;
                C<TextBox>(f2, "textBox30").Text = "100";
                Kaydet(f2, "1234567", "ALİ");
                // After the first save the panel holds credit 100. 'valid -..-' shows that no date
                // range was set.
                H.Until(() => p.Has("card 1234567 stored name 'ALI' sicil '1001' valid -..- credit 100"));
                // Picking the card reads its stored credit into textBox37, and the later limit
                // check adds the typed amount to it.
                Sec(f2, 0);
                Assert.Equal("100", Text(f2, "textBox37"));   // kartoku
                C<TextBox>(f2, "textBox30").Text = "200";
                // Setting Text alone runs the check, with no save click. The stored 100 plus the
                // typed 200 makes 300, which is over 250, so a warning is shown and textBox30 is
                // emptied.
                Assert.Contains("Toplam kontör 250'den büyük olamaz.", H.Boxes);
                Assert.Equal("", Text(f2, "textBox30"));
                C<TextBox>(f2, "textBox30").Text = "-";
                // A non-numeric entry is refused the same way, and the box is emptied.
                Assert.Contains("Numerik giriş yapılmalı.", H.Boxes);
                Assert.Equal("", Text(f2, "textBox30"));
                C<TextBox>(f2, "textBox30").Text = "50";
                H.Click(f2, "pictureBox9_Click");
                // 100 + 50 = 150, stored as genel_kontor 150.0 with kontor_kont 1.
                Assert.Equal("150.0|1", Row("SELECT genel_kontor,kontor_kont FROM kartlar WHERE kartno=1234567"));
                // Each top-up is logged as its own KONTOR row with its own amount, not the running
                // total.
                Assert.Equal(new[] { "KONTOR|100.0", "KONTOR|50.0" }, H.Sql("SELECT islem,kontor FROM kart_islem ORDER BY tarih").Select(r => string.Join("|", r)));
                H.Until(() => p.Has("card 1234567 stored (updated) name 'ALI' sicil '1001' valid -..- credit 150"));
            });
        }

        [Fact]
        public void Card_from_the_list_is_shown_with_its_photo()
        {
            H.Ui(() =>
            {
                H.NewProgramFolder();
                H.Sql("INSERT INTO kartlar(kartno,ad,soyad,sicil,kart_grup,tarih1,tarih2,g_gecis,genel_kontor,anti_pb,kapasite_kont,kontor_kont) " +
                      "VALUES (1234567,'ALİ','YILMAZ','1001',1,'2025-01-01 00:00:00','2030-12-31 00:00:00',3,80,'0','1','1')");
                // The image is 40 pixels wide and saved under the card number in PERSONEL. The
                // width assert at the end proves that this file was the one shown.
                using (var b = new Bitmap(40, 30)) b.Save(H.Dir + "PERSONEL\\1234567.jpg", ImageFormat.Jpeg);
                var f2 = H.Login();
                H.Click(f2, "buttonkartlar_Click");
                Sec(f2, 0);
                Assert.Equal("1234567|ALİ|YILMAZ|1001|3|80", string.Join("|", new[] { "textBox1", "textBox4", "textBox3", "textBox2", "textBox29", "textBox37" }.Select(n => Text(f2, n))));
                Assert.False(C<CheckBox>(f2, "checkBox2").Checked);
                Assert.True(C<CheckBox>(f2, "checkBox1").Checked && C<CheckBox>(f2, "checkBox6").Checked);
                Assert.Equal(new DateTime(2030, 12, 31), C<DateTimePicker>(f2, "dateTimePicker2").Value.Date);
                // kart_grup 1 shows as the tick in the first group row.
                Assert.Equal(true, C<DataGridView>(f2, "dataGridView5")[0, 0].Value);
                Assert.Equal(40, f2.pictureBox1.Image.Width);
            });
        }

        [Fact]
        public void Delete_card_removes_it_from_panel_and_list_and_logs_it_but_keeps_it_when_the_panel_fails()
        {
            H.Ui(() =>
            {
                H.NewProgramFolder();
                var p = H.Panel(1);
                var f2 = H.Login();
                H.Click(f2, "buttonkartlar_Click");
                Kaydet(f2, "1234567", "ALİ");
                Kaydet(f2, "7654321", "VELİ");
                // Row 0 holds 1234567 at this point, the card the asserts below expect to be
                // removed.
                C<DataGridView>(f2, "dataGridView7").CurrentCell = C<DataGridView>(f2, "dataGridView7")[0, 0];
                H.Ok(() => H.RightClick(f2, "dataGridView7_MouseDown"));
                Assert.Contains("SEÇİLMİŞ SATIR SİLİNECEKTİR", H.Boxes);
                // On success the card leaves the panel, kartlar and the list, and a copy goes into
                // silinen_kartlar.
                H.Until(() => p.Has("card 1234567 removed"));
                Assert.Contains("127.0.0.1 PANELİNDEN 1234567 SİLİNDİ", Items(f2, "listBox1"));
                Assert.Equal("7654321", Row("SELECT group_concat(kartno) FROM kartlar"));
                Assert.Equal("1234567", Row("SELECT kartno FROM silinen_kartlar"));
                Assert.Equal("7654321", C<DataGridView>(f2, "dataGridView7")[0, 0].Value.ToString());
                // The panel is gone: the card stays in kartlar and in the list.
                p.Process.Kill();
                // Waiting for the exit makes sure the panel is gone before the next delete tries
                // to reach it.
                p.Process.WaitForExit();
                // Row 0 is now 7654321. The failed panel call must leave kartlar, silinen_kartlar
                // and the list as they were.
                H.Ok(() => H.RightClick(f2, "dataGridView7_MouseDown"));
                Assert.Equal("İşlem tamamlanamadı tekrar deneyiniz", C<RichTextBox>(f2, "rchmesaj").Text);
                Assert.Equal("7654321", Row("SELECT group_concat(kartno) FROM kartlar"));
                // No copy of 7654321 is written when its removal at the panel fails.
                Assert.Equal("1234567", Row("SELECT group_concat(kartno) FROM silinen_kartlar"));
                Assert.Equal(2, C<DataGridView>(f2, "dataGridView7").RowCount);
            });
        }

        [Fact]
        public void Anti_passback_state_of_the_card_changes_on_the_panels()
        {
            H.Ui(() =>
            {
                H.NewProgramFolder();
                var p = H.Panel(1);
                var f2 = H.Login();
                H.Click(f2, "buttonkartlar_Click");
                Kaydet(f2, "1234567", "ALİ");
                // Each press of button1 flips the card's anti-passback on the panel. The card was
                // saved with anti-passback on, so the first press turns it off and the second
                // turns it back on.
                H.Click(f2, "button1_Click");
                H.Until(() => p.Has("card 1234567 anti-passback off"));
                Assert.Equal("1234567 No'lu KART'ın Anti-Pass durumu değiştirildi", C<RichTextBox>(f2, "rchmesaj").Text);
                H.Click(f2, "button1_Click");
                H.Until(() => p.Has("card 1234567 anti-passback on"));
            });
        }

        [Fact]
        public void Card_shown_at_a_panel_reader_is_read_into_the_card_number()
        {
            H.Ui(() =>
            {
                H.NewProgramFolder();
                // The panel is also told to hold 4296201863, which is above the 32-bit maximum of
                // 4294967295.
                var p = H.Panel(1, "--store 4296201863");
                var f2 = H.Login();
                H.Click(f2, "buttonkartlar_Click");
                Kaydet(f2, "1234567", "ALİ");
                // The number box is emptied, so only the read can fill it.
                C<TextBox>(f2, "textBox1").Text = "";
                H.Click(f2, "button17_Click");
                // A swipe of the stored card at reader 1. The panel log then shows an event poll
                // for it, and the number appears in textBox1.
                p.Send("1234567 1");
                H.Until(() => Text(f2, "textBox1") == "1234567");
                Assert.True(p.Has("event poll: card 1234567 reader 1"));
                // A 40-bit card (its first byte not zero) is read whole.
                p.Send("4296201863 1");
                // 4296201863 is 4294967296 + 1234567, so reading only the low 32 bits would give
                // 1234567, the number already in the box. Waiting for the full number tells the
                // two results apart.
                H.Until(() => Text(f2, "textBox1") == "4296201863");
                // A card the panel does not know comes as the "AKTIF DEGIL" status text.
                p.Send("7654321 2");
                // An unknown card at reader 2 still ends with its number in textBox1.
                H.Until(() => Text(f2, "textBox1") == "7654321");
            });
        }

        [Fact]
        public void All_cards_are_loaded_into_the_one_ticked_panel()
        {
            H.Ui(() =>
            {
                H.NewProgramFolder();
                var p1 = H.Panel(1);
                var p2 = H.Panel(2);
                H.Sql("INSERT INTO kartlar(kartno,kart_grup,kontor_kont) VALUES (222222,1,'0'),(333333,NULL,NULL);" +
                      "INSERT INTO kartlar(kartno,ad,sicil,tarih1,tarih2,kapasite_kont,kart_grup,kontor_kont) VALUES (111111,'MERVE NUR','S-17','2026-01-15 00:00:00.0000000','2028-03-01 00:00:00.0000000','1',1,'0')");
                var f2 = H.Login();
                H.Click(f2, "buttontanitim_Click");
                // Nothing is ticked in dataGridView3 yet, so the load stops at the panel-choice
                // message.
                H.Click(f2, "button12_Click");
                Assert.Contains("PANEL SEÇİNİZ", H.Boxes);
                // A ticked panel missing from ipler is reported and nothing is loaded.
                H.Sql("DELETE FROM ipler WHERE id_no=2");
                // Column 2 of row 1 is the tick for the second panel, the one just deleted from
                // ipler.
                C<DataGridView>(f2, "dataGridView3")[2, 1].Value = true;
                H.Ok(() => H.Click(f2, "button12_Click"));
                Assert.Contains("127.0.0.1 NOLU IP TANITIM TABLOSUNDA BULUNAMADI, AYAR BÖLÜMÜNDEN İLAVE EDİNİZ", H.Boxes);
                // The not-found message comes first, and the confirmation is never shown.
                Assert.DoesNotContain("TÜM KARTLAR SEÇTİĞİNİZ PANELE YÜKLENECEKTİR.", H.Boxes);
                H.Sql("INSERT INTO ipler VALUES (2,'127.0.0.1','PANEL2'," + p2.Port + ")");
                // The tick is set again before the retry.
                C<DataGridView>(f2, "dataGridView3")[2, 1].Value = true;
                H.Ok(() => H.Click(f2, "button12_Click"));
                Assert.Contains("TÜM KARTLAR SEÇTİĞİNİZ PANELE YÜKLENECEKTİR.", H.Boxes);
                Assert.True(C<PictureBox>(f2, "pictureBox18").Visible);
                // One line per card, in card-number order, all for the ticked panel.
                Assert.Equal(new[] { "127.0.0.1 PANELİNE 111111 KART YÜKLENDİ", "127.0.0.1 PANELİNE 222222 KART YÜKLENDİ", "127.0.0.1 PANELİNE 333333 KART YÜKLENDİ" }, Items(f2, "listBox4"));
                // The grouped cards are stored, and 333333, which has no group, is removed from
                // the panel. The seven-digit fractions in the stored dates still give dd-MM-yyyy
                // on the panel.
                H.Until(() => p2.Has("card 111111 stored name 'MERVE NUR' sicil 'S-17' valid 15-01-2026..01-03-2028 credit - zones 08:00-17:30/5 anti-passback on relays 03") && p2.Has("card 222222 stored") && p2.Has("card 333333 removed"));
                // Panel 1 was not ticked and must have received no card command at all.
                Assert.False(p1.Has("card "));
                Assert.Equal(2, C<DataGridView>(f2, "dataGridView4").RowCount - 1);
                // A card under credit control stops the bulk load.
                H.Sql("UPDATE kartlar SET kontor_kont='1' WHERE kartno=222222");
                // Once 222222 is under credit control, the whole load is refused before anything
                // is sent.
                H.Click(f2, "button12_Click");
                Assert.Contains("KONTÖR KONTROLÜ YAPILAN KART OLDUĞU İÇİN YÜKLEME YAPILAMAZ.", H.Boxes);
            });
        }

        [Fact]
        public void Cards_without_a_group_are_listed_and_one_given_a_group_leaves_the_list()
        {
            H.Ui(() =>
            {
                H.NewProgramFolder();
                // as KART DOSYASI adds the unknown card numbers seen in the logs
                H.Sql("INSERT INTO kartlar(kartno,kart,hesap) VALUES (501,501,'0'),(502,502,'0'),(503,503,'0')");
                var f2 = H.Login();
                var g7 = C<DataGridView>(f2, "dataGridView7");
                // Lists the grid's card numbers and skips rows whose first cell has no value.
                Func<string> liste = () => string.Join(",", g7.Rows.Cast<DataGridViewRow>().Where(r => r.Cells[0].Value != null).Select(r => r.Cells[0].Value.ToString()));
                H.Click(f2, "buttonkartlar_Click");
                // Opening the card section lists none of the three, since none has a group.
                Assert.Equal("", liste());
                // PerformClick raises button40's Click, which lists the cards with no group.
                H.Get<Button>(f2, "button40").PerformClick();
                Assert.Equal("501,502,503", liste());
                // Row 2 is 503. Ticking the first group row and saving gives it kart_grup 1.
                Sec(f2, 2);
                C<DataGridView>(f2, "dataGridView5")[0, 0].Value = true;
                H.Click(f2, "pictureBox9_Click");
                Assert.Equal("1", Row("SELECT kart_grup FROM kartlar WHERE kartno=503"));
                // The saved card leaves the list of cards without a group at once.
                Assert.Equal("501,502", liste());
                H.Click(f2, "buttonkartlar_Click");
                // Reopening the section lists the grouped card 503 alone.
                Assert.Equal("503", liste());
            });
        }

        [Fact]
        public void Range_of_cards_is_added_to_a_group_and_loaded()
        {
            H.Ui(() =>
            {
                H.NewProgramFolder();
                var p = H.Panel(1);
                var f2 = H.Login();
                H.Click(f2, "buttontanitim_Click");
                // Index 0 picks the first group, which the row check sees as kart_grup 1.
                C<ComboBox>(f2, "comboBox2").SelectedIndex = 0;
                // textBox49 holds the first number and textBox50 the last. The space in '2000 001'
                // makes it non-numeric.
                C<TextBox>(f2, "textBox49").Text = "2000 001";
                C<TextBox>(f2, "textBox50").Text = "2000003";
                H.Click(f2, "button24_Click");
                Assert.Contains("NUMERİK GİRİŞ YAPILMALI", H.Boxes);
                C<TextBox>(f2, "textBox49").Text = "2000003";
                C<TextBox>(f2, "textBox50").Text = "2000001";
                H.Click(f2, "button24_Click");
                // 2000003 > 2000001, so the range is refused as reversed.
                Assert.Contains("İLK KART NUMARASI SON KART NUMARASINDAN BÜYÜK OLAMAZ", H.Boxes);
                C<TextBox>(f2, "textBox49").Text = "2000001";
                C<TextBox>(f2, "textBox50").Text = "2000003";
                H.Click(f2, "button24_Click");
                Assert.True(C<PictureBox>(f2, "pictureBox32").Visible);
                // The range is inclusive: 2000001, 2000002 and 2000003 are all created in group 1.
                Assert.Equal("2000001,2000002,2000003|1", Row("SELECT group_concat(kartno),max(kart_grup) FROM kartlar"));
                Assert.Equal("127.0.0.1 PANELİNE 2000003 KART YÜKLENDİ", Items(f2, "listBox4").Last());
                // Cards made from a range have no name or sicil, so the panel shows '' for both.
                H.Until(() => p.Has("card 2000001 stored name '' sicil '' valid -..- credit - zones 08:00-17:30/5 anti-passback on relays 03") && p.Has("card 2000003 stored"));
                Assert.Equal("2000002", C<DataGridView>(f2, "dataGridView7")[0, 1].Value.ToString());
                C<TextBox>(f2, "textBox50").Text = "2000004";
                C<TextBox>(f2, "textBox49").Text = "2000003";
                // The range 2000003..2000004 overlaps a stored card. 2000003 is reported, yet
                // 2000004 is still created and stored, so a stored number is skipped rather than
                // ending the run.
                H.Click(f2, "button24_Click");
                Assert.Contains("2000003 KART NUMARASI SİSTEMDE KAYITLI", H.Boxes);
                H.Until(() => p.Has("card 2000004 stored"));
            });
        }

        [Fact]
        public void Cards_above_one_million_are_deleted()
        {
            H.Ui(() =>
            {
                H.NewProgramFolder();
                // The cards sit on both sides of the limit: 999 and 1000000 are at or below it,
                // and 1000001 and 4294967294 are above it.
                H.Sql("INSERT INTO kartlar(kartno,kart_grup) VALUES (999,1),(1000000,1),(1000001,1),(4294967294,1)");
                var f2 = H.Login();
                H.Click(f2, "buttonkartlar_Click");
                H.Click(f2, "button3_Click");
                // 1000000 itself is kept, so only numbers strictly greater than it are deleted.
                Assert.Equal("999,1000000", Row("SELECT group_concat(kartno) FROM kartlar"));
            });
        }

        // A small workbook: a header row (with a column the cards leave empty), two cards, a bad
        // card number and a repeated card.
        static string Excel()
        {
            // Row 1 has seven headers but the data rows have six values, so column G (NOT) stays
            // empty. 'ABC' is the bad number, and the last row repeats 3000001.
            string[][] rows = {
                new[] { "KARTNO", "AD", "SOYAD", "SICIL", "BOLUM", "GRUP", "NOT" },
                new[] { "3000001", "AYŞE", "KAYA", "501", "MUHASEBE", "1" },
                new[] { "3000002", "CAN", "DEMİR", "502", "DEPO", "1" },
                new[] { "ABC", "X", "Y", "503", "DEPO", "1" },
                new[] { "3000001", "AYŞE", "KAYA", "501", "MUHASEBE", "1" } };
            // Each value becomes a cell addressed by column letter and row number. All-digit
            // values are written as plain <v> numbers and the rest as inline strings, so 3000001
            // at A2 is a number cell while AYŞE at B2 is an inline string. Letters come from 'A' +
            // j, which holds for up to 26 columns.
            string sheet = string.Concat(rows.Select((r, i) => "<row r=\"" + (i + 1) + "\">" + string.Concat(r.Select((v, j) =>
                "<c r=\"" + (char)('A' + j) + (i + 1) + (v.All(char.IsDigit) ? "\"><v>" + v + "</v></c>" : "\" t=\"inlineStr\"><is><t>" + v + "</t></is></c>"))) + "</row>"));
            const string R = "http://schemas.openxmlformats.org/", M = " xmlns=\"" + R + "spreadsheetml/2006/main\"", P = " xmlns=\"" + R + "package/2006/relationships\"";
            // These are the five package parts: content types, the package link to the workbook,
            // the workbook with its one sheet S, the workbook's link to sheet1.xml, and the sheet
            // data.
            var parts = new Dictionary<string, string> {
                { "[Content_Types].xml", "<Types xmlns=\"" + R + "package/2006/content-types\"><Default Extension=\"rels\" ContentType=\"application/vnd.openxmlformats-package.relationships+xml\"/><Default Extension=\"xml\" ContentType=\"application/xml\"/></Types>" },
                { "_rels/.rels", "<Relationships" + P + "><Relationship Id=\"r1\" Type=\"" + R + "officeDocument/2006/relationships/officeDocument\" Target=\"xl/workbook.xml\"/></Relationships>" },
                { "xl/workbook.xml", "<workbook" + M + " xmlns:r=\"" + R + "officeDocument/2006/relationships\"><sheets><sheet name=\"S\" sheetId=\"1\" r:id=\"r1\"/></sheets></workbook>" },
                { "xl/_rels/workbook.xml.rels", "<Relationships" + P + "><Relationship Id=\"r1\" Type=\"" + R + "officeDocument/2006/relationships/worksheet\" Target=\"worksheets/sheet1.xml\"/></Relationships>" },
                { "xl/worksheets/sheet1.xml", "<worksheet" + M + "><sheetData>" + sheet + "</sheetData></worksheet>" } };
            string file = H.Dir + "kartlar.xlsx";
            // ZipArchiveMode.Create cannot open an existing file, so any workbook from an earlier
            // run is deleted first. File.Delete does nothing when there is no file.
            File.Delete(file);
            using (var zip = ZipFile.Open(file, ZipArchiveMode.Create))
                foreach (var part in parts)
                    using (var w = new StreamWriter(zip.CreateEntry(part.Key).Open())) w.Write(part.Value);
            return file;
        }

        [Fact]
        public void Excel_file_is_previewed_and_imported_into_cards_and_departments()
        {
            H.Ui(() =>
            {
                H.NewProgramFolder();
                string xlsx = Excel();
                var f2 = H.Login();
                H.Click(f2, "buttontanitim_Click");
                // Pressing button38 before a file is chosen only shows the choose-file message.
                H.Click(f2, "button38_Click");
                Assert.Contains("Lütfen Excel Dosyasını Seçiniz", H.Boxes);
                // button37: the open dialog, where the user types the file name and presses Open.
                var d = C<OpenFileDialog>(f2, "openFileDialog1");
                // ShowDialog blocks inside button37_Click, so the timer fires from the dialog's
                // message loop. It stops itself, puts the path into the dialog's file name box,
                // and invokes the open-button handler through reflection on FileDialog, so the
                // dialog closes with the file chosen.
                var t = new Timer { Interval = 300 };
                t.Tick += (s, e) =>
                {
                    t.Stop();
                    ((ComboBox)typeof(FileDialog).GetField("fileNameComboBox", BindingFlags.NonPublic | BindingFlags.Instance).GetValue(d)).Text = xlsx;
                    typeof(FileDialog).GetMethod("OnClickOpenSaveButton", BindingFlags.NonPublic | BindingFlags.Instance).Invoke(d, new object[] { d, EventArgs.Empty });
                };
                t.Start();
                H.Click(f2, "button37_Click");
                t.Dispose();
                Assert.Equal(xlsx, Text(f2, "textBox81"));
                // textBox82 gives 2 as the first row to read, so the header row is skipped. The
                // six boxes give the sheet columns 1 to 6, which come back in the order kartno,
                // ad, soyad, sicil, bolum, kart_grup.
                C<TextBox>(f2, "textBox82").Text = "2";
                var n = new[] { "textBox64", "textBox65", "textBox75", "textBox77", "textBox79", "textBox80" };
                for (int i = 0; i < n.Length; i++) C<TextBox>(f2, n[i]).Text = (i + 1).ToString();
                H.Click(f2, "button38_Click");
                var g14 = C<DataGridView>(f2, "dataGridView14");
                // The preview's first row is the first card, which proves that starting at row 2
                // skipped the header.
                Assert.Equal("3000001|AYŞE|KAYA|501|MUHASEBE|1", string.Join("|", Enumerable.Range(0, 6).Select(c => g14[c, 0].Value)));
                H.Click(f2, "button39_Click");
                // Only the two good cards are stored: ABC is refused and the repeated 3000001 is
                // not added twice.
                Assert.Equal(new[] { "3000001|AYŞE|KAYA|501|MUHASEBE|1", "3000002|CAN|DEMİR|502|DEPO|1" },
                    H.Sql("SELECT kartno,ad,soyad,sicil,bolum,kart_grup FROM kartlar ORDER BY kartno").Select(r => string.Join("|", r)));
                // Each department is stored once: DEPO appears in two sheet rows but only once
                // here.
                Assert.Equal(new[] { "DEPO", "MUHASEBE" }, H.Sql("SELECT bolum FROM bolum ORDER BY bolum").Select(r => r[0]));
                Assert.Equal(new[] { "3000001 NOLU KART YAZILDI", "3000002 NOLU KART YAZILDI" }, Items(f2, "listBox4"));
                Assert.Contains("HATALI KART NO ABC", H.Boxes);
                Assert.Contains("TEKRARLANAN KART 3000001", H.Boxes);
                Assert.Contains("EXCEL DOSYASI YAZILDI", H.Boxes);
                Assert.Equal("3000002", C<DataGridView>(f2, "dataGridView7")[0, 1].Value.ToString());
                Assert.Equal(2, C<ComboBox>(f2, "comboBox1").Items.Count);
            });
        }

        [Fact]
        public void Monitored_panel_ticks_are_copied_to_the_card_read_panels()
        {
            H.Ui(() =>
            {
                H.NewProgramFolder();
                File.WriteAllText(H.Dir + "ipler.txt", "127.0.0.1;9761; ; ;01PANEL1; ; ;STATİK IP;\n127.0.0.2;9762; ; ;02PANEL2; ; ;STATİK IP;\n");
                var f2 = H.Login();
                var g6 = C<DataGridView>(f2, "dataGridView6");
                g6[0, 0].Value = true;
                // Only row 1 is ticked in dataGridView13 while only row 0 is ticked in
                // dataGridView6, so button11's copy must both clear one tick and set the other.
                C<DataGridView>(f2, "dataGridView13")[0, 1].Value = true;
                H.Click(f2, "button11_Click");
                // Convert.ToBoolean reads a null cell as false, so an unset cell counts as
                // unticked.
                Assert.False(Convert.ToBoolean(g6[0, 0].Value));
                Assert.True(Convert.ToBoolean(g6[0, 1].Value));
            });
        }

        [Fact]
        public void Photo_window_saves_the_card_photo_and_the_card_view_shows_it()
        {
            H.Ui(() =>
            {
                H.NewProgramFolder();
                H.Sql("INSERT INTO kartlar(kartno,ad,kart_grup) VALUES (1234567,'ALİ',1)");
                var f2 = H.Login();
                H.Click(f2, "buttonkartlar_Click");
                C<TextBox>(f2, "textBox1").Text = "1234567";
                // button34 opens Form8 for the number in textBox1 and sets f2.foto to 1.
                H.Click(f2, "button34_Click");
                var f8 = (Form8)Application.OpenForms["Form8"];
                Assert.Equal(1, f2.foto);
                // Save is pressed only once Form8's picture box holds an image.
                H.Until(() => H.Get<PictureBox>(f8, "pictureBox1").Image != null);
                H.Click(f8, "button1_Click");
                Assert.True(File.Exists(H.Dir + "PERSONEL\\1234567.jpg"));
                // The saved photo is 320 pixels wide and shows in the card form at once.
                Assert.Equal(320, f2.pictureBox1.Image.Width);
                // Messages are pumped so Form8 can finish closing before the check.
                H.Pump(100);
                Assert.Null(Application.OpenForms["Form8"]);
                // The image is cleared, so the width seen after Sec can only come from loading
                // PERSONEL\1234567.jpg again.
                f2.pictureBox1.Image = null;
                Sec(f2, 0);
                Assert.Equal(320, f2.pictureBox1.Image.Width);
            });
        }
    }
}
