/*
 * Checks the report section of Form2 and the report window Form10. The data is rows written
 * straight into the database, plus one passage made at the panel and downloaded. lsn is set to 1
 * before buttonrapor is clicked; the last test shows that with lsn 0 the button opens Form4 and
 * hides every section instead. Goster ties each run together: it picks a menu entry, sets Form10's
 * dates, runs the report and returns the listed rows sorted, after matching their count to
 * Form10's count box. Between runs, the filter grids on Form2 for doors, groups, departments and
 * cards are ticked to narrow the rows.
 */
using System;
using System.Collections.Generic;
using System.Reflection;
using System.Runtime.InteropServices;
using System.Windows.Forms;
using w_panel_opr;
using Xunit;

namespace tests
{
    /// <summary>The report section (buttonrapor, lsn set to 1 by the test) and the report window Form10.</summary>
    public class ReportTests
    {
        /// <summary>
        /// Today's date in the yyyy-MM-dd form that each tarih value starts with.
        /// </summary>
        static readonly string Bugun = DateTime.Now.ToString("yyyy-MM-dd");

        // A kart_hareket row as the download writes it (tarih 'yyyy-MM-dd HH:mm:ss.fffffff').
        static string Gecis(long kart, string tarih, int term, int reader, string ad, string bolum, int grup)
        {
            // The values go into the SQL text as they are, so names must hold no quote; soyad and
            // sicil stay empty, and reader_tanim 'R', term_tanim 'T', saat_ucret 0 and gir_cik 1
            // are fixed. Example: Gecis(2222222, Bugun + " 00:10:00", 1, 3, ...) stores that text
            // followed by .0000000 at terminal 1, reader 3.
            return "INSERT INTO kart_hareket(kartno,tarih,term_id,reader_id,ad,soyad,sicil,bolum,kart_grup,reader_tanim,term_tanim,saat_ucret,gir_cik) VALUES (" +
                kart + ",'" + tarih + ".0000000'," + term + "," + reader + ",'" + ad + "','','','" + bolum + "'," + grup + ",'R','T',0,1);";
        }

        // Logs in with the licence flag set by the test and opens the report section.
        static Form2 Rapor(string user = "admin", string pw = "admin")
        {
            var f2 = H.Login(user, pw);
            // Without this, the report button opens Form4 and hides the sections, as the last test
            // shows.
            H.Set(f2, "lsn", 1);
            H.Click(f2, "buttonrapor_Click");
            return f2;
        }

        // Chooses a report from the pictureBox10 menu, sets Form10's dates, clicks GÖSTER; returns the
        // listed rows (the given columns, sorted) after checking the count box; null when it did not run.
        static string[] Goster(Form2 f2, string menu, DateTime d1, DateTime d2, params int[] cols)
        {
            // The handler name is the item name plus ToolStripMenuItem_Click, so callers pass only
            // the item name, such as kAPIGEÇİŞRAPORU.
            H.Click(f2, menu + "ToolStripMenuItem_Click");
            // Form10 is found among the open forms by name and must refer back to this Form2
            // through its form2 field.
            var f10 = (Form10)Application.OpenForms["Form10"];
            Assert.Same(f2, f10.form2);
            H.Get<DateTimePicker>(f10, "dateTimePicker1").Value = d1;
            H.Get<DateTimePicker>(f10, "dateTimePicker2").Value = d2;
            H.Click(f10, "button1_Click");
            var g = H.Get<DataGridView>(f10, "dataGridView1");
            var rows = new List<string>();
            for (int i = 0; i < g.RowCount; i++)
                rows.Add(string.Join("|", Array.ConvertAll(cols.Length > 0 ? cols : new[] { 0, 2, 3 }, c => Convert.ToString(g[c, i].Value))));
            string sayi = H.Get<TextBox>(f10, "textBox1").Text;
            f10.Close();
            if (sayi == "") return null;                  // the report did not run
            Assert.Equal(rows.Count.ToString(), sayi);
            // An ordinal sort makes the comparison independent of the grid's order and the
            // culture.
            rows.Sort(StringComparer.Ordinal);
            return rows.ToArray();
        }

        /// <summary>
        /// Xlib calls used only by Aktif, made on the display handle that Mono's WinForms keeps in
        /// XplatUIX11.
        /// </summary>
        [DllImport("libX11")] static extern int XSetInputFocus(IntPtr display, IntPtr window, int revert, IntPtr time);
        [DllImport("libX11")] static extern int XSync(IntPtr display, bool discard);

        // Gives the form the X input focus, as a window manager does when the user clicks into it
        // (Xvfb runs none, so Form.ActiveForm stays null otherwise).
        static void Aktif(Form f)
        {
            // DisplayHandle is a non-public static field of XplatUIX11, so it is read by
            // reflection.
            var dpy = (IntPtr)typeof(Form).Assembly.GetType("System.Windows.Forms.XplatUIX11").GetField("DisplayHandle", BindingFlags.NonPublic | BindingFlags.Static).GetValue(null);
            XSetInputFocus(dpy, f.Handle, 1, IntPtr.Zero);
            // XSync has the server handle the focus request before Form.ActiveForm is checked.
            XSync(dpy, false);
            Assert.Same(f, Form.ActiveForm);
        }

        /// <summary>
        /// Sets the whole text of the box, then calls its KeyUp handler with the given key, as if
        /// that key had just been released after typing.
        /// </summary>
        static void Tus(Form2 f2, string box, string text, Keys key)
        {
            H.Get<TextBox>(f2, box).Text = text;
            H.Call(f2, box + "_KeyUp", f2, new KeyEventArgs(key));
        }

        [Fact]
        public void Door_passage_report_lists_the_chosen_doors_cards_groups_and_departments()
        {
            H.Ui(() =>
            {
                H.NewProgramFolder();
                var p = H.Panel(1);
                // Three passages are inserted directly: two today at readers 3 and 1, and one
                // three days ago, so widening the date range changes the count.
                H.Sql("INSERT INTO KART_grubu VALUES (2,'MISAFIR');INSERT INTO bolum VALUES ('IK'),('MUH');" +
                      "INSERT INTO kartlar(kartno,ad,kart_grup,bolum) VALUES (2222222,'AYSE',2,'MUH'),(3333333,'CAN',2,'MUH');" +
                      Gecis(2222222, Bugun + " 00:10:00", 1, 3, "AYSE", "MUH", 2) +
                      Gecis(3333333, Bugun + " 00:20:00", 1, 1, "CAN", "MUH", 2) +
                      Gecis(3333333, DateTime.Now.AddDays(-3).ToString("yyyy-MM-dd") + " 09:00:00", 1, 1, "CAN", "MUH", 2));
                var f2 = H.Login();
                // a passage made at the panel: card saved (group 1), shown at reader 1, downloaded
                H.Click(f2, "buttonkartlar_Click");
                // Card 1111111 is saved in group 1, row 0 of dataGridView5, with no department.
                f2.textBox1.Text = "1111111";
                H.Get<DataGridView>(f2, "dataGridView5")[0, 0].Value = true;
                H.Click(f2, "pictureBox9_Click");
                H.Until(() => p.Has("card 1111111 stored"));
                p.Send("1111111 1");
                H.Until(() => p.Has("granted"));
                // Saving the panel's data writes the passage into kart_hareket; the report is
                // opened only after timer7 has stopped and tusaktif is back to 0.
                H.Click(f2, "btndatalarikaydet_Click");
                H.Until(() => !H.Get<Timer>(f2, "timer7").Enabled && H.Get<int>(f2, "tusaktif") == 0);
                H.Set(f2, "lsn", 1);
                H.Click(f2, "buttonrapor_Click");
                Assert.True(H.Get<Panel>(f2, "panelrapor").Visible);
                var g8 = f2.dataGridView8;
                Assert.Equal("GIRIS1|1|0|1", g8[1, 0].Value + "|" + g8[2, 0].Value + "|" + g8[3, 0].Value + "|" + g8[4, 0].Value);
                Assert.Equal("KAPI3|3", g8[1, 2].Value + "|" + g8[4, 2].Value);
                // the report menu of pictureBox10
                Aktif(f2);
                // f2 was made active first; the mouse-down is then expected to show
                // contextMenuStrip2 with the three report entries.
                H.Call(f2, "pictureBox10_MouseDown", f2, new MouseEventArgs(MouseButtons.Left, 1, 0, 0, 0));
                var menu = H.Get<ContextMenuStrip>(f2, "contextMenuStrip2");
                Assert.True(menu.Visible);
                Assert.Equal("KAPI GEÇİŞ RAPORU|SAAT ARALIĞI GEÇİŞLERİ|KAPI AÇMA RAPORU", string.Join("|", new[] { menu.Items[0].Text, menu.Items[1].Text, menu.Items[2].Text }));
                menu.Close();
                // nothing ticked: every passage in the dates
                Assert.Equal(new[] { "1111111|1|1", "2222222|1|3", "3333333|1|1" }, Goster(f2, "kAPIGEÇİŞRAPORU", DateTime.Now, DateTime.Now));
                Assert.Equal("KAPI GEÇİŞ RAPORU GÖRÜNTÜLE", f2.button7.Text);
                // Starting three days back adds the older passage for 4 rows, and a range from
                // tomorrow on gives none.
                Assert.Equal(4, Goster(f2, "kAPIGEÇİŞRAPORU", DateTime.Now.AddDays(-3), DateTime.Now).Length);
                Assert.Empty(Goster(f2, "kAPIGEÇİŞRAPORU", DateTime.Now.AddDays(1), DateTime.Now.AddDays(2)));
                g8[0, 0].Value = true;                       // door GIRIS1 (terminal 1 reader 1)
                // Ticking GIRIS1 keeps only reader 1 of terminal 1, so 2222222, seen at reader 3,
                // drops out.
                Assert.Equal(new[] { "1111111|1|1", "3333333|1|1" }, Goster(f2, "kAPIGEÇİŞRAPORU", DateTime.Now, DateTime.Now));
                f2.dataGridView11[0, 1].Value = true;        // and group 2
                // Adding group 2 leaves only 3333333, since 1111111 is in group 1; the ticked
                // filters must all match.
                Assert.Equal(new[] { "3333333|1|1" }, Goster(f2, "kAPIGEÇİŞRAPORU", DateTime.Now, DateTime.Now));
                g8[0, 0].Value = false;
                f2.dataGridView12[0, 1].Value = true;        // group 2 and department MUH
                // With the door unticked, group 2 and MUH match both inserted cards at any reader.
                Assert.Equal(new[] { "2222222|1|3", "3333333|1|1" }, Goster(f2, "kAPIGEÇİŞRAPORU", DateTime.Now, DateTime.Now));
                f2.dataGridView10[0, 1].Value = true;        // and card 2222222 (row 0 is 1111111)
                Assert.Equal(new[] { "2222222|1|3" }, Goster(f2, "kAPIGEÇİŞRAPORU", DateTime.Now, DateTime.Now));
            });
        }

        [Fact]
        public void Hour_range_report_keeps_the_passages_between_the_hours_and_checks_their_entry()
        {
            H.Ui(() =>
            {
                H.NewProgramFolder();
                // Passages at 07:59, 08:30, 12:00 and 12:01 sit on both sides of an 08:00 to 12:00
                // range, so the result shows which ends are kept.
                H.Sql(Gecis(1111111, Bugun + " 07:59:00", 1, 1, "ALI", "", 1) + Gecis(2222222, Bugun + " 08:30:00", 1, 1, "AYSE", "", 1) +
                      Gecis(3333333, Bugun + " 12:00:00", 1, 1, "CAN", "", 1) + Gecis(4444444, Bugun + " 12:01:00", 1, 1, "EMRE", "", 1));
                var f2 = Rapor();
                // HH:mm entry: the colon comes after two digits; a letter or a wrong hour clears the box
                Tus(f2, "textBox10", "08", Keys.D8);
                // After two digits, the KeyUp handler appends the colon.
                Assert.Equal("08:", f2.textBox10.Text);
                Tus(f2, "textBox10", "08:00", Keys.D0);
                Tus(f2, "textBox11", "12:0a", Keys.A);
                Assert.Equal("", f2.textBox11.Text);
                Tus(f2, "textBox11", "25:00", Keys.D0);
                Assert.Equal("", f2.textBox11.Text);
                // Each refusal showed one message, in order: first the letter, then hour 25.
                Assert.Equal(new[] { "NUMERİK GİRİŞ YAPILMALI", "Hatalı saat" }, H.Boxes.ToArray());
                // an empty end hour stops the report with Form10's message
                Assert.Null(Goster(f2, "sAATARALIĞIGEÇİŞLERİ", DateTime.Now, DateTime.Now));
                Assert.Contains("SAAT ARALIĞINI SS:DD OLARAK GİRİNİZ", H.Boxes);
                Tus(f2, "textBox11", "9", Keys.D9);           // an hour without its colon is no SS:DD
                // A lone 9 is refused the same way, which shows here only as the null return.
                Assert.Null(Goster(f2, "sAATARALIĞIGEÇİŞLERİ", DateTime.Now, DateTime.Now));
                Tus(f2, "textBox11", "12:00", Keys.D0);
                Assert.Equal("12:00", f2.textBox11.Text);
                // 08:30 and 12:00 are listed, so 12:00 counts as inside the range while 07:59 and
                // 12:01 do not.
                Assert.Equal(new[] { "2222222|1|1", "3333333|1|1" }, Goster(f2, "sAATARALIĞIGEÇİŞLERİ", DateTime.Now, DateTime.Now));
                Assert.Equal("SAAT ARALIĞI GEÇİŞ RAPORU GÖRÜNTÜLE", f2.button7.Text);
            });
        }

        [Fact]
        public void Door_opening_report_lists_the_doors_opened_by_hand()
        {
            H.Ui(() =>
            {
                H.NewProgramFolder();
                var p = H.Panel(1);
                // An opening two days old at reader 2, which only the wider date range lists.
                H.Sql("INSERT INTO kapi_ac_det VALUES ('" + DateTime.Now.AddDays(-2).ToString("yyyy-MM-dd") + " 10:00:00.0000000',1,2,'CIKIS1','admin')");
                var f2 = H.Login();
                H.Get<Button>(f2, "buttononline").PerformClick();
                // button19 opens reader 1, logged as terminal 1, reader 1, GIRIS1 and the
                // logged-in user.
                H.Click(f2, "button19_Click");                // open door 1 by hand
                Assert.Equal("Kapı açıldı", H.Get<RichTextBox>(f2, "rchmesaj").Text);
                H.Set(f2, "lsn", 1);
                H.Click(f2, "buttonrapor_Click");
                // Columns 1 to 4 of the grid read terminal, reader, door name and user.
                var rows = Goster(f2, "kAPIAÇMARAPORU", DateTime.Now, DateTime.Now, 1, 2, 3, 4);
                Assert.Equal("MANUEL KAPI AÇMA RAPORU GÖRÜNTÜLE", f2.button7.Text);
                Assert.Equal(new[] { "1|1|GIRIS1|admin" }, rows);
                Assert.Equal(new[] { "1|1|GIRIS1|admin", "1|2|CIKIS1|admin" }, Goster(f2, "kAPIAÇMARAPORU", DateTime.Now.AddDays(-2), DateTime.Now, 1, 2, 3, 4));
            });
        }

        [Fact]
        public void Terminal_is_deleted_from_the_list_by_admin_only()
        {
            H.Ui(() =>
            {
                H.NewProgramFolder();
                // ayse is a user other than admin, with password 1, which the first right-click
                // depends on.
                H.Sql("INSERT INTO terminal VALUES (1,'TERMINAL1'),(2,'TERMINAL2');" +
                      "INSERT INTO kullanici VALUES ('ayse','1','2026-01-01 00:00:00','11111111111','')");
                var f2 = Rapor("ayse", "1");
                var g9 = H.Get<DataGridView>(f2, "dataGridView9");
                // Row 1 of dataGridView9 is TERMINAL2; the grid's 3 rows include its empty new-row
                // line.
                g9.CurrentCell = g9[1, 1];
                H.RightClick(f2, "dataGridView9_MouseDown");  // not admin: nothing asked, nothing deleted
                Assert.Empty(H.Boxes);
                Assert.Equal(2, H.Sql("SELECT term_id FROM terminal").Count);
                Assert.Equal(3, g9.RowCount);
                H.CloseAll();
                f2 = Rapor();
                g9 = H.Get<DataGridView>(f2, "dataGridView9");
                g9.CurrentCell = g9[1, 1];
                // As admin, the first right-click only asks SEÇİLMİŞ SATIR SİLİNECEKTİR and the
                // table keeps both terminals.
                H.RightClick(f2, "dataGridView9_MouseDown");  // admin, question cancelled: nothing deleted
                Assert.Equal(new[] { "SEÇİLMİŞ SATIR SİLİNECEKTİR" }, H.Boxes.ToArray());
                Assert.Equal(2, H.Sql("SELECT term_id FROM terminal").Count);
                // Repeated inside H.Ok, the right-click removes terminal 2 from both the table and
                // the grid, leaving TERMINAL1 and the new-row line.
                H.Ok(() => H.RightClick(f2, "dataGridView9_MouseDown"));
                Assert.Equal("1", H.Sql("SELECT term_id FROM terminal")[0][0]);
                Assert.Single(H.Sql("SELECT term_id FROM terminal"));
                Assert.Equal("1|TERMINAL1", g9[1, 0].Value + "|" + g9[2, 0].Value);
                Assert.Equal(2, g9.RowCount);
            });
        }

        [Fact]
        public void Without_licence_the_report_button_opens_Form4_and_hides_the_sections()
        {
            H.Ui(() =>
            {
                H.NewProgramFolder();
                var f2 = H.Login();
                // The card section is open here, and the report click must still leave every
                // section hidden.
                H.Click(f2, "buttonkartlar_Click");
                H.Click(f2, "buttonrapor_Click");
                var f4 = (Form4)Application.OpenForms["Form4"];
                Assert.Same(f2, f4.form2);
                foreach (var n in new[] { "panelrapor", "panelilk", "panelonline", "panelkart", "paneldataindir", "paneltanitim", "panelkullanici", "panelziyaretci" })
                    Assert.False(H.Get<Panel>(f2, n).Visible, n);
                Assert.Equal(0, H.Get<int>(f2, "lsn"));
            });
        }
    }
}
