/*
 * Drives the visitor section of Form2 the way a user would, through its text boxes, the door grid
 * (dataGridView27), the group grid (dataGridView28), the inside list (dataGridView26) and named
 * handlers. Every fact starts from Open, which rebuilds the folder, the two panel processes and
 * the route and ID rows, then logs in. Results are checked three ways: ziyaretci and rota_det rows
 * read through H.Sql, what each panel process has logged via Has, and grid contents. In the door
 * bitmap stored in kapi, the asserted values fit position (panel − 1) × 8 + reader: panel 1 reader
 * 1 is position 1, panel 2 reader 2 is position 10.
 */
using System;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using w_panel_opr;
using Xunit;

namespace tests
{
    public class VisitorTests
    {
        // Two stand-in panels (door rows 0-3: panel 1 readers 1-4, rows 4-7: panel 2), route
        // "A BLOK" (panel 1 reader 3, panel 2 reader 4), ID 99887766 = card 7004 in ziyaretci_kod;
        // then the login and the visitor section opened as the user does.
        static H.PanelProc p1, p2;
        /// <summary>
        /// p1 and p2 are static, so every call replaces them and later Has checks in the same fact
        /// see the current panels. Extra SQL is appended after the fixed inserts, which lets a fact
        /// seed visits before the section loads.
        /// </summary>
        static Form2 Open(string sql = "")
        {
            H.NewProgramFolder();
            p1 = H.Panel(1);
            p2 = H.Panel(2);
            // Route 1 covers term 1 reader 3 and term 2 reader 4. Under the door-row layout these
            // are rows 2 and 7, the rows Route_choice_ticks_the_route_doors expects.
            H.Sql("INSERT INTO rota VALUES (1,'A BLOK');INSERT INTO rota_det VALUES (1,1,3),(1,2,4);INSERT INTO ziyaretci_kod VALUES (7004,'99887766');" + sql);
            var f2 = H.Login();
            H.Click(f2, "buttonziyaretci_Click");
            return f2;
        }

        // A visit still inside, entered at 05.01.2026 09:15, group 1, door bitmap kapi.
        static string Inside(int card, string id, string ad, string kapi)
        {
            // The bitmap is padded with '0' to 200 characters. For example, "01" becomes '0', '1'
            // and 198 zeros, which ticks only door row 0 when the row is clicked.
            return "INSERT INTO ziyaretci(kartno,giris_tarih,id,ad,soyad,grup,kapi,kisi) VALUES (" + card + ",'2026-01-05 09:15:00.1234567','" + id + "','" + ad + "','DEMIR',1,'" + kapi.PadRight(200, '0') + "',1);";
        }

        static DataGridView G(Form2 f2, string n) { return H.Get<DataGridView>(f2, n); }
        static TextBox T(Form2 f2, string n) { return H.Get<TextBox>(f2, n); }
        /// <summary>
        /// RowCount − 1 leaves out the grid's last row. dataGridView27 has 9 rows for 8 doors, so
        /// that last row is not a door. The result is the indexes of rows whose column 0 is true.
        /// </summary>
        static int[] Ticked(Form2 f2) { var g = G(f2, "dataGridView27"); return Enumerable.Range(0, g.RowCount - 1).Where(i => Convert.ToBoolean(g[0, i].Value)).ToArray(); }

        // The entry form as the user fills it: ID, card, name, group 1 and the door rows given; then button29.
        static void SignIn(Form2 f2, string id, string card, string ad, params int[] doors)
        {
            // The surname is always YILMAZ, and group row 0 is always ticked. doors are
            // dataGridView27 row indexes.
            T(f2, "textBox54").Text = id;
            T(f2, "textBox74").Text = card;
            T(f2, "textBox72").Text = ad;
            T(f2, "textBox71").Text = "YILMAZ";
            G(f2, "dataGridView28")[0, 0].Value = true;
            foreach (int d in doors) G(f2, "dataGridView27")[0, d].Value = true;
            H.Click(f2, "button29_Click");
        }

        // The row click on the visitors-inside list.
        static void Row(Form2 f2, int r)
        {
            // The current cell is moved to row r before the click handler runs, as a real click on
            // that row would do.
            G(f2, "dataGridView26").CurrentCell = G(f2, "dataGridView26")[0, r];
            H.Click(f2, "dataGridView26_Click");
        }

        [Fact]
        public void Open_section_lists_visitors_inside_doors_groups_routes()
        {
            H.Ui(() =>
            {
                // The second visit has cikis_tarih set, so only the visit still inside (7001) must
                // be listed and counted.
                var f2 = Open(Inside(7001, "11", "ALI", "01") +
                    "INSERT INTO ziyaretci(kartno,giris_tarih,cikis_tarih,id,ad) VALUES (7009,'2026-01-04 10:00:00.0000000','2026-01-04 11:00:00.0000000','19','CIKTI')");
                Assert.True(H.Get<Panel>(f2, "panelziyaretci").Visible);
                var g26 = G(f2, "dataGridView26");
                Assert.Equal(new[] { "11", "7001", "ALI" }, new[] { g26[0, 0].Value.ToString(), g26[1, 0].Value.ToString(), g26[3, 0].Value.ToString() });
                Assert.Equal("1", T(f2, "textBox70").Text);
                var g27 = G(f2, "dataGridView27");
                Assert.Equal(9, g27.RowCount);
                // Columns 1 to 3 hold door name, term and reader, read back as long. Row 7 is
                // panel 2 reader 4.
                Assert.Equal(new object[] { "GIRIS1", 1L, 1L }, new[] { g27[1, 0].Value, g27[2, 0].Value, g27[3, 0].Value });
                Assert.Equal(new object[] { "KAPI4", 2L, 4L }, new[] { g27[1, 7].Value, g27[2, 7].Value, g27[3, 7].Value });
                Assert.Equal("GENEL", G(f2, "dataGridView28")[2, 0].Value.ToString());
                Assert.Equal(new object[] { "A BLOK" }, H.Get<ComboBox>(f2, "comboBox6").Items.Cast<object>().ToArray());
                // These two buttons must leave Form6 and Form7 open.
                H.Click(f2, "button30_Click");
                H.Click(f2, "button31_Click");
                Assert.NotNull(Application.OpenForms["Form6"]);
                Assert.NotNull(Application.OpenForms["Form7"]);
            });
        }

        [Fact]
        public void Sign_in_writes_the_visit_and_loads_the_card_on_the_panel_of_its_doors()
        {
            H.Ui(() =>
            {
                var f2 = Open();
                SignIn(f2, "12345", "7002", "AYŞE", 0);
                // Ticking door row 0 gives kapi starting "0100". cikis_tarih being null yields 1,
                // and the logged-in user is recorded as giris_kullanici.
                Assert.Equal("7002|12345|AYŞE|YILMAZ|1|0100|admin|1", string.Join("|", H.Sql("SELECT kartno,id,ad,soyad,grup,substr(kapi,1,4),giris_kullanici,cikis_tarih is null FROM ziyaretci").Single()));
                // Panel 1 must store the card, and panel 2 must remove it because no door of panel
                // 2 was ticked.
                H.Until(() => p1.Has("card 7002 stored") && p2.Has("card 7002 removed"));
                // The name reaches the panel as 'AYSE', without the Ş.
                Assert.True(p1.Has("name 'AYSE'"));
                Assert.Equal("7002", G(f2, "dataGridView26")[1, 0].Value.ToString());
                Assert.Equal("1", T(f2, "textBox70").Text);
                Assert.Empty(Directory.GetFiles(H.Dir, "*.jpg"));
            });
        }

        [Fact]
        public void Row_click_then_save_changes_the_visitor_inside()
        {
            H.Ui(() =>
            {
                var f2 = Open(Inside(7003, "33", "VELI", "01"));
                Row(f2, 0);
                // The row click fills the entry form from the visit, and its kapi "01" ticks door
                // row 0.
                Assert.Equal(new[] { "33", "7003", "VELI", "DEMIR" }, new[] { "textBox54", "textBox74", "textBox72", "textBox71" }.Select(n => T(f2, n).Text).ToArray());
                Assert.Equal(new[] { 0 }, Ticked(f2));
                Assert.True(Convert.ToBoolean(G(f2, "dataGridView28")[0, 0].Value));
                T(f2, "textBox72").Text = "VELİ CAN";
                G(f2, "dataGridView27")[0, 5].Value = true;
                H.Click(f2, "button29_Click");
                // Exactly one row with the same giris_tarih, down to its fraction, shows the save
                // changed the existing visit and did not add one. Row 5 sets bitmap position 10.
                Assert.Equal("7003|2026-01-05 09:15:00.1234567|VELİ CAN|010000000010", string.Join("|", H.Sql("SELECT kartno,giris_tarih,ad,substr(kapi,1,12) FROM ziyaretci").Single()));
                // The card now has a door on each panel, so both must store it.
                H.Until(() => p1.Has("card 7003 stored") && p2.Has("card 7003 stored"));
            });
        }

        [Fact]
        public void Sign_out_writes_exit_removes_card_and_row()
        {
            H.Ui(() =>
            {
                var f2 = Open();
                SignIn(f2, "55", "7005", "HASAN", 1);
                H.Until(() => p1.Has("card 7005 stored"));
                Row(f2, 0);
                // The sign-out click runs inside H.Ok.
                H.Ok(() => H.Click(f2, "button26_Click"));
                // The timestamps are compared as text, which orders them correctly in this fixed
                // format.
                Assert.Equal("admin|1", string.Join("|", H.Sql("SELECT cikis_kullanici,cikis_tarih > giris_tarih FROM ziyaretci").Single()));
                H.Until(() => p1.Has("card 7005 removed") && p2.Has("card 7005 removed"));
                // Only the grid's last empty row remains, and the inside count drops to "0".
                Assert.Equal(1, G(f2, "dataGridView26").RowCount);
                Assert.Equal("0", T(f2, "textBox70").Text);
            });
        }

        [Fact]
        public void Find_visitor_by_ID_number_or_by_card()
        {
            H.Ui(() =>
            {
                var f2 = Open(Inside(7004, "99887766", "ZEYNEP", "0001") + Inside(7006, "55", "OSMAN", "01"));
                // Setting the ID alone must fill the card and name. The visit's kapi "0001" ticks
                // door row 2.
                T(f2, "textBox54").Text = "99887766";
                Assert.Equal(new[] { "7004", "ZEYNEP" }, new[] { T(f2, "textBox74").Text, T(f2, "textBox72").Text });
                Assert.Equal(new[] { 2 }, Ticked(f2));
                T(f2, "textBox54").Text = "";
                T(f2, "textBox74").Text = "7006";
                // The card lookup here runs from the KeyUp handler with Return.
                H.Call(f2, "textBox74_KeyUp", f2, new KeyEventArgs(Keys.Return));
                Assert.Equal("OSMAN", T(f2, "textBox72").Text);
                // Two rows means the 7006 visit plus the last empty row; the 7004 visit is no
                // longer listed.
                Assert.Equal(2, G(f2, "dataGridView26").RowCount);
                Assert.Equal("7006", G(f2, "dataGridView26")[1, 0].Value.ToString());
                T(f2, "textBox74").Text = "7004";
                // Leaving the card box also looks the visit up, this time filling the ID back.
                H.Click(f2, "textBox74_Leave");
                Assert.Equal(new[] { "99887766", "ZEYNEP" }, new[] { T(f2, "textBox54").Text, T(f2, "textBox72").Text });
            });
        }

        [Fact]
        public void Route_choice_ticks_the_route_doors()
        {
            H.Ui(() =>
            {
                var f2 = Open();
                // Row 0 is ticked first, so choosing the route must replace earlier ticks, leaving
                // only rows 2 and 7.
                G(f2, "dataGridView27")[0, 0].Value = true;
                H.Get<ComboBox>(f2, "comboBox6").SelectedItem = "A BLOK";
                Assert.Equal(new[] { 2, 7 }, Ticked(f2));
            });
        }

        [Fact]
        public void Route_editor_adds_changes_deletes_routes_seen_in_the_route_list()
        {
            H.Ui(() =>
            {
                var f2 = Open();
                var combo = H.Get<ComboBox>(f2, "comboBox6");
                // Each round opens Form9 with button32 and acts on it, then closes it. It then
                // raises MouseDown on comboBox6, after which the combo items are checked again.
                Func<Form> editor = () => { H.Click(f2, "button32_Click"); return Application.OpenForms["Form9"]; };
                Action<Form, string, string> click = (f9, button, name) =>
                {
                    if (name != null) H.Get<TextBox>(f9, "textBox1").Text = name;
                    H.Click(f9, button);
                    f9.Close();
                    H.Call(f2, "comboBox6_MouseDown", combo, new MouseEventArgs(MouseButtons.Left, 1, 0, 0, 0));
                };
                var f = editor();
                // Row 4 of dataGridView2 is saved as term 2 reader 1, and the new route gets
                // number 2.
                H.Get<DataGridView>(f, "dataGridView2")[0, 4].Value = true;
                click(f, "buttonekle_Click", "B BLOK");
                Assert.Equal(new object[] { "A BLOK", "B BLOK" }, combo.Items.Cast<object>().ToArray());
                Assert.Equal("2|2|1", string.Join("|", H.Sql("SELECT rota_no,term_id,reader_id FROM rota_det WHERE rota_no=2").Single()));
                f = editor();
                // Clicking row 1 of the route list loads route 2 and ticks its saved door, row 4.
                H.Call(f, "dataGridView1_CellClick", f, new DataGridViewCellEventArgs(0, 1));
                Assert.True(Convert.ToBoolean(H.Get<DataGridView>(f, "dataGridView2")[0, 4].Value));
                H.Get<DataGridView>(f, "dataGridView2")[0, 4].Value = false;
                // Moving the tick from row 4 to row 5 must turn the saved door into term 2 reader
                // 2.
                H.Get<DataGridView>(f, "dataGridView2")[0, 5].Value = true;
                click(f, "buttondegistir_Click", "C BLOK");
                Assert.Equal(new object[] { "A BLOK", "C BLOK" }, combo.Items.Cast<object>().ToArray());
                Assert.Equal("2|2|2", string.Join("|", H.Sql("SELECT rota_no,term_id,reader_id FROM rota_det WHERE rota_no=2").Single()));
                f = editor();
                // Row 0 is A BLOK, so deleting it must remove both its name and its rota_det rows.
                H.Call(f, "dataGridView1_CellClick", f, new DataGridViewCellEventArgs(0, 0));
                click(f, "buttonsil_Click", null);
                Assert.Equal(new object[] { "C BLOK" }, combo.Items.Cast<object>().ToArray());
                Assert.Empty(H.Sql("SELECT * FROM rota_det WHERE rota_no=1"));
            });
        }

        [Fact]
        public void Photo_from_the_camera_window_is_stored_with_the_visit()
        {
            H.Ui(() =>
            {
                var f2 = Open();
                T(f2, "textBox54").Text = "77";
                // button33 opens Form8, and the wait lasts until its picture box holds an image.
                H.Click(f2, "button33_Click");
                var f8 = Application.OpenForms["Form8"];
                H.Until(() => H.Get<PictureBox>(f8, "pictureBox1").Image != null);
                // Accepting the photo must set fotovarmi to 1, copy an image to pictureBox28 and
                // close Form8.
                H.Click(f8, "button1_Click");
                Assert.Equal(1, f2.fotovarmi);
                Assert.NotNull(f2.pictureBox28.Image);
                Assert.Null(Application.OpenForms["Form8"]);
                SignIn(f2, "77", "7007", "EMRE", 0);
                var t = Convert.ToDateTime(H.Sql("SELECT giris_tarih FROM ziyaretci").Single()[0]);
                // The file name is built from the stored giris_tarih in yyyyMMdd_HHmm form,
                // followed by _ and the card number, in the ZIYARETCI folder. The saved image is
                // 320 pixels wide.
                var jpg = H.Dir + "ZIYARETCI\\" + t.ToString("yyyyMMdd_HHmm") + "_7007.jpg";
                using (var img = System.Drawing.Image.FromFile(jpg)) Assert.Equal(320, img.Width);
                // The photo box paints again after the save.
                using (var b = new System.Drawing.Bitmap(f2.pictureBox28.Width, f2.pictureBox28.Height))
                    f2.pictureBox28.DrawToBitmap(b, new System.Drawing.Rectangle(0, 0, b.Width, b.Height));
                // the next visitor, without a photo, is signed in too
                SignIn(f2, "78", "7008", "CAN", 0);
                // The second visitor is saved without a photo taken.
                Assert.Equal(2, H.Sql("SELECT * FROM ziyaretci").Count);
                Assert.Single(Directory.GetFiles(H.Dir, "*.jpg"));
            });
        }

        [Fact]
        public void No_group_or_card_of_a_visitor_inside_is_refused()
        {
            H.Ui(() =>
            {
                var f2 = Open(Inside(7006, "55", "OSMAN", "01"));
                T(f2, "textBox54").Text = "66";
                T(f2, "textBox74").Text = "7010";
                // A card and ID with no group ticked must be refused.
                H.Click(f2, "button29_Click");
                Assert.Contains("GEÇİŞ GRUBU SEÇİNİZ", H.Boxes);
                // Card 7006 still has an open visit, so a new visit on it must be refused.
                SignIn(f2, "66", "7006", "AHMET", 0);
                Assert.Contains("7006 KART NOLU ZİYARETÇİ HENÜZ ÇIKIŞ YAPMADI, YENİ KAYIT ALINAMAZ", H.Boxes);
                // A database error on the insert is shown and nothing is saved.
                H.Sql("CREATE TRIGGER kapali BEFORE INSERT ON ziyaretci BEGIN SELECT RAISE(ABORT,'kapali'); END");
                SignIn(f2, "67", "7011", "AHMET", 0);
                // 19 is SQLite's constraint result code, which RAISE(ABORT) produces. Only the
                // earlier visit stays, and no 70xx card is sent to panel 1.
                Assert.Contains("HATA 19", H.Boxes);
                Assert.Equal("7006|55|OSMAN", string.Join("|", H.Sql("SELECT kartno,id,ad FROM ziyaretci").Single()));
                Assert.False(p1.Has("card 70"));
            });
        }
    }
}
