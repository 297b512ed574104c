/*
 * Manages visitor visits on Form2. A visit is an open ziyaretci row keyed by card number
 * (textBox74) and entry time, and tied to an ID (textBox54), a passage group and a door set;
 * setting cikis_tarih closes it. Lookups from the ID or card field fill the form through
 * kart_oku_ziyaretci, which puts the stored entry time into dateTimePicker8. button29 then inserts
 * or updates the visit, saves the photo and loads the card onto the panels, and button26 signs it
 * out and removes the card. dateTimePicker8, fotovarmi and textBox58 carry state between these
 * handlers.
 */
using System;
using System.Drawing;
using System.Windows.Forms;
using System.Data.OleDb;
using System.Data.SqlServerCe;
using System.IO;
using System.Management;

namespace w_panel_opr
{
    public partial class Form2 : Form
    {
        /// <summary>
        /// Saves the visitor on the form. The checks run in order, and a failure shows a message,
        /// calls olumsuz6 and stops before anything is written: card set, card numeric, card limit,
        /// ID set, every IP row present in ipler, a group ticked. An open visit of the card under
        /// another ID then blocks the write. Otherwise a new row is inserted, or the open visit is
        /// updated when the card is already listed or the insert hits a duplicate. After a
        /// successful write the card goes to the panels and any new photo is saved. The list is
        /// then reloaded in its current mode and the old row reselected.
        /// </summary>
        private void button29_Click(object sender, EventArgs e)
        {


            if (textBox74.Text == "" || textBox74.Text == "0")
            {
                MessageBox.Show("KART NUMARASI BOŞ VEYA SIFIR OLAMAZ");
                olumsuz6();
                return;
            }

            long sayi;
            // TryParse rejects text that is not a whole number fitting in a long, such as "12a" or
            // a 20-digit string, so the later Convert.ToInt64 calls on textBox74 do not throw.
            if (!long.TryParse(textBox74.Text, out sayi))
            {
                MessageBox.Show("NUMERİK GİRİŞ YAPILMALI");
                olumsuz6();
                return;
            }
            // 4294967294 is one less than the largest unsigned 32-bit value.
            if (Convert.ToInt64(textBox74.Text) > 4294967294)
            {
                MessageBox.Show("KART NUMARASI 4.294.967.294'ten BÜYÜK OLAMAZ");
                olumsuz6();
                return;
            }

            // The ID only has to be non-empty and not "0". Unlike the card, it is not checked as
            // numeric here.
            if (textBox54.Text == "" || textBox54.Text == "0")
            {
                MessageBox.Show("ID NO BOŞ VEYA SIFIR OLAMAZ");
                olumsuz6();
                return;
            }


            // Empty fields get defaults so that the conversions below succeed. textBox56 and
            // textBox57 go through Convert.ToInt32, and textBox78 goes through Convert.ToInt16 as
            // the kisi parameter; both throw on empty text.
            if (textBox56.Text == "")
                textBox56.Text="0";
            if (textBox57.Text == "")
                textBox57.Text="0";
            if (textBox78.Text == "")
                textBox78.Text = "1";


            // One connection serves the IP check, the open-visit check and the insert or update.
            // It is closed at the end, after the list reload.
            using (SqlCeConnection baglanti = new SqlCeConnection(conString))
            {
                baglanti.Open();



                // RowCount - 1 skips the grid's trailing new-row placeholder. Every IP row must
                // already exist in the ipler table. A missing one shows a message and stops the save.
                for (int i = 0; i < dataGridView1.RowCount - 1; i++)
                {
                    // Checks one grid row: id_no is the row's column 3 read as Int16 and ip_no is
                    // its column 1 as text, and both must match the same ipler row.
                    using (SqlCeCommand komutm = new SqlCeCommand("SELECT id_no,ip_no FROM ipler where id_no=@id_no and ip_no=@ip_no", baglanti))
                    {
                        komutm.Parameters.AddWithValue("@id_no", Convert.ToInt16(dataGridView1[3, i].Value));
                        komutm.Parameters.AddWithValue("@ip_no", Convert.ToString(dataGridView1[1, i].Value));
                        // Any returned row sets sayac to 1; with no row it stays 0 and the save
                        // stops. Read errors are swallowed, so a failure before the first row also
                        // counts as not found.
                        SqlCeDataReader okuyanm = komutm.ExecuteReader();
                        int sayac = 0;
                        try
                        {
                            while (okuyanm.Read())
                            {
                                sayac = 1;
                            }
                        }
                        catch { }
                        okuyanm.Close();

                        if (sayac == 0)
                        { MessageBox.Show(Convert.ToString(dataGridView1[1, i].Value) + " NOLU IP TANITIM TABLOSUNDA BULUNAMADI, AYAR BÖLÜMÜNDEN İLAVE EDİNİZ"); olumsuz6(); return; }

                    }
                }



                Int64 sayi1 = Convert.ToInt32(textBox56.Text);
                Int64 sayi2 = Convert.ToInt32(textBox57.Text);
                Int64 grup_no = 0;
                // The group is the last row of dataGridView28 that is ticked and has a value in
                // column 1. dataGridView28_CurrentCellChanged normally leaves only one row ticked.
                for (int i = 0; i < dataGridView28.RowCount; i++)
                {
                    if (Convert.ToBoolean(dataGridView28[0, i].Value) == true && dataGridView28[1, i].Value != null)
                    {
                        grup_no = Convert.ToInt64(dataGridView28[1, i].Value);
                    }
                }
                // Zero means that no usable row was ticked, so a group numbered 0 cannot be
                // chosen.
                if (grup_no == 0)
                {
                    MessageBox.Show("GEÇİŞ GRUBU SEÇİNİZ");
                    olumsuz6();
                    return;
                }

                // Door bitmap: each char is one door slot, '1' for allowed and '0' for not, and
                // all slots start at '0'.
                String kapilar = "00000000000000000000000000000000000000000000000000000000000000000000000000000000000000000000000000000000000000000000000000000000000000000000000000000000000000000000000000000000000000000000000000000000";
                char[] kapi_dizisi = kapilar.ToCharArray();
                for (int i = 0; i < dataGridView27.RowCount; i++)
                {
                    if (Convert.ToBoolean(dataGridView27[0, i].Value) == true && dataGridView27[2, i].Value != null)
                    {
                        // Slot = (column 2 - 1) * 8 + column 3 of the ticked door row. For
                        // example, 2 and 3 give (2-1)*8+3 = 11. kart_oku_ziyaretci reads the
                        // bitmap back with the same formula.
                        kapi_dizisi[(Convert.ToInt16(dataGridView27[2, i].Value) - 1) * 8+(Convert.ToInt16(dataGridView27[3, i].Value))] = '1';
                    }
                }
                // Only the first 200 slots are copied back into kapilar, so the stored kapi value
                // is 200 chars long.
                kapilar = "";
                for (int i = 0; i < 200; i++)
                {
                    kapilar += kapi_dizisi[i].ToString();
                }

                // These run before the write because kartyukleziyaretci, called after a successful
                // insert or update, expects the caller to have loaded the group schedule into
                // dataGridView4. textBox55 carries the group number to
                // kart_grubu_detay_oku_ziyaretci.
                ipleri_oku();
                textBox55.Text = grup_no.ToString();
                kart_grubu_detay_oku_ziyaretci();

            
                          
                // The user text from form1 is stored as giris_kullanici on both the insert and the
                // update.
                String kullanici = form1.text;

                bool cikis_yapmadi = false;
                // An open row (cikis_tarih null) for this card whose id differs from textBox54
                // blocks the save. An open row with the same id lets the code go on, and it ends
                // as an update. The ids are compared as text, so "07" and "7" count as different.
                using (SqlCeCommand komut = new SqlCeCommand("SELECT kartno,id,giris_tarih,cikis_tarih FROM ziyaretci where kartno=@kartno and cikis_tarih is null", baglanti))
                {
                    komut.Parameters.AddWithValue("@kartno", textBox74.Text);

                    using (SqlCeDataReader okuyan = komut.ExecuteReader())
                    while (okuyan.Read())
                    {
                        if (textBox54.Text != okuyan[1].ToString())
                        {
                            MessageBox.Show(textBox74.Text + " KART NOLU ZİYARETÇİ HENÜZ ÇIKIŞ YAPMADI, YENİ KAYIT ALINAMAZ");
                            cikis_yapmadi = true;
                            break;
                        }
                    }




                }

                // When the save is blocked, nothing is written, but the list is still reloaded
                // below.
                if (!cikis_yapmadi)
                {
                    bool listede = false;
                    // RowCount - 1 skips the placeholder row. Column 1 of the visitor list holds
                    // the card number, so a listed card skips the INSERT and goes straight to the
                    // UPDATE.
                    for (int m = 0; m < dataGridView26.RowCount - 1; m++)
                    {
                        if (textBox74.Text == dataGridView26[1, m].Value.ToString())
                        {
                            listede = true;
                            break;
                        }
                    }

                    bool eklendi = false;
                    if (!listede)
                    {
                        // One timestamp is used for the stored giris_tarih, the photo name and
                        // dateTimePicker8. Later updates and the sign-out use this same value as
                        // their key.
                        DateTime giris_tarihi = DateTime.Now;
                        using (SqlCeCommand komut = new SqlCeCommand("INSERT INTO ziyaretci(kartno,giris_tarih,id,ad,soyad,z_kod,firma,aciklama,kisi,personel_ad,personel_soyad,personel_bolum,grup,kapi,tel,giris_kullanici) VALUES (@kartno,@giris_tarih,@id,@ad,@soyad,@z_kod,@firma,@aciklama,@kisi,@personel_ad,@personel_soyad,@personel_bolum,@grup,@kapi,@tel,@giris_kullanici)", baglanti))
                        { 
                            komut.Parameters.AddWithValue("@kartno",textBox74.Text);
                            komut.Parameters.AddWithValue("@giris_tarih",giris_tarihi);
                            komut.Parameters.AddWithValue("@id", textBox54.Text);
                            komut.Parameters.AddWithValue("@ad", textBox72.Text);
                            komut.Parameters.AddWithValue("@soyad", textBox71.Text);
                            komut.Parameters.AddWithValue("@z_kod", textBox73.Text);
                            komut.Parameters.AddWithValue("@firma",textBox67.Text);
                            komut.Parameters.AddWithValue("@aciklama",textBox68.Text);
                            komut.Parameters.AddWithValue("@kisi", Convert.ToInt16(textBox78.Text));
                            komut.Parameters.AddWithValue("@personel_ad",textBox69.Text);
                            komut.Parameters.AddWithValue("@personel_soyad",textBox76.Text);
                            komut.Parameters.AddWithValue("@personel_bolum",comboBox5.Text);
                            komut.Parameters.AddWithValue("@grup", grup_no);
                            komut.Parameters.AddWithValue("@kapi", kapilar);
                            komut.Parameters.AddWithValue("@tel", maskedTextBox1.Text);
                            komut.Parameters.AddWithValue("@giris_kullanici", kullanici);
                            try
                            {
                                komut.ExecuteNonQuery();
                                kartyukleziyaretci();
                                // Every part is zero-padded to two digits: month 3 becomes "03"
                                // and 9:05 becomes "0905". Year.ToString("00") keeps all of the
                                // year's digits.
                                String ann = giris_tarihi.Year.ToString("00") + giris_tarihi.Month.ToString("00") + giris_tarihi.Day.ToString("00") + "_" + giris_tarihi.Hour.ToString("00") + giris_tarihi.Minute.ToString("00");

                                // The card goes through Convert.ToInt64, which drops leading
                                // zeros: card "00123" gives a name ending in "_123.jpg".
                                // directorym is concatenated as given, so it must end with a path
                                // separator.
                                String filePath = directorym + "ZIYARETCI\\" + ann + "_" + Convert.ToInt64(textBox74.Text).ToString() + ".jpg";
                                // fotovarmi is 1 only while a new photo waits in pictureBox28.
                                // Without it no file is written and any existing photo stays.
                                if (fotovarmi == 1)
                                {
                                    // The image is disposed after saving and taken out of pictureBox28.
                                    pictureBox28.Image.Save(filePath, System.Drawing.Imaging.ImageFormat.Jpeg);
                                    pictureBox28.Image.Dispose();
                                    pictureBox28.Image = null;
                                    fotovarmi = 0;
                                }

                                olumlu6();
                                // Puts the new entry time into dateTimePicker8, the key that the
                                // UPDATE below and button26's sign-out match on.
                                dateTimePicker8.Value = giris_tarihi;
                                eklendi = true;

                            }
                            catch (SqlCeException hata)
                            {
                                // Only a duplicate entry goes on to the UPDATE below.
                                if (hata.NativeError != 25016) { olumsuz6(); MessageBox.Show("HATA " + hata.NativeError.ToString()); return; }
                            }

                        }
                    }

                    // Reached when the card was already listed or the insert hit a duplicate,
                    // since the catch leaves eklendi false. The row is matched by card and the
                    // entry time in dateTimePicker8, which kart_oku_ziyaretci or the insert put
                    // there. If nothing matches, no row changes and no exception is raised.
                    if (!eklendi)
                    {
                        using (SqlCeCommand komut = new SqlCeCommand("UPDATE ziyaretci SET id=@id,ad=@ad,soyad=@soyad,z_kod=@z_kod,firma=@firma,aciklama=@aciklama,kisi=@kisi,personel_ad=@personel_ad,personel_soyad=@personel_soyad,personel_bolum=@personel_bolum,grup=@grup,kapi=@kapi,tel=@tel,giris_kullanici=@giris_kullanici WHERE kartno = @kartno and giris_tarih=@giris_tarih", baglanti))
                        {


                            komut.Parameters.AddWithValue("@kartno", textBox74.Text);
                            komut.Parameters.AddWithValue("@giris_tarih", dateTimePicker8.Value);
                            komut.Parameters.AddWithValue("@id", textBox54.Text);
                            komut.Parameters.AddWithValue("@ad", textBox72.Text);
                            komut.Parameters.AddWithValue("@soyad", textBox71.Text);
                            komut.Parameters.AddWithValue("@z_kod", textBox73.Text);
                            komut.Parameters.AddWithValue("@firma", textBox67.Text);
                            komut.Parameters.AddWithValue("@aciklama", textBox68.Text);
                            komut.Parameters.AddWithValue("@kisi", Convert.ToInt16(textBox78.Text));
                            komut.Parameters.AddWithValue("@personel_ad", textBox69.Text);
                            komut.Parameters.AddWithValue("@personel_soyad", textBox76.Text);
                            komut.Parameters.AddWithValue("@personel_bolum", comboBox5.Text);
                            komut.Parameters.AddWithValue("@grup", grup_no);
                            komut.Parameters.AddWithValue("@kapi", kapilar);
                            komut.Parameters.AddWithValue("@tel", maskedTextBox1.Text);
                            komut.Parameters.AddWithValue("@giris_kullanici", kullanici);
                            try
                            {

                                komut.ExecuteNonQuery();


                                kartyukleziyaretci();

                                // The photo name uses the stored entry time, so a new photo
                                // replaces the visit's existing file instead of adding a second
                                // one.
                                DateTime temp = dateTimePicker8.Value;
                                String ann = temp.Year.ToString("00") + temp.Month.ToString("00") + temp.Day.ToString("00") + "_" + temp.Hour.ToString("00") + temp.Minute.ToString("00");
                                String filePath = directorym + "ZIYARETCI\\" + ann + "_" + Convert.ToInt64(textBox74.Text).ToString() + ".jpg";

                                if (fotovarmi == 1)
                                {
                                    // An image loaded with Image.FromFile, as kart_oku_ziyaretci
                                    // does, keeps its file open until it is disposed. Images that
                                    // were only dropped from pictureBox28 are released when
                                    // finalized, so a collection and a finalizer wait run first to
                                    // let File.Delete succeed.
                                    if (File.Exists(filePath))
                                    {
                                        GC.Collect();
                                        GC.WaitForPendingFinalizers();
                                        File.Delete(filePath);

                                    }
                                    pictureBox28.Image.Save(filePath, System.Drawing.Imaging.ImageFormat.Jpeg);
                                    pictureBox28.Image.Dispose();
                                    pictureBox28.Image = null;
                                    fotovarmi = 0;
                                }

                                olumlu6();

                            }
                            catch (SqlCeException hata)
                            {
                                olumsuz6();
                                MessageBox.Show("HATA " + hata.NativeError.ToString());
                            }
                        }
                    }
                }

                
                // CurrentRow is null when no row is current. The resulting exception is caught and
                // leaves satirsayisi at -1, meaning there is no row to reselect.
                int satirsayisi = -1;
                try { satirsayisi = dataGridView26.CurrentRow.Index; }
                catch { }
                // textBox58 records which list is shown ("1" for visits without a group), so the
                // reload keeps the same view.
                if (textBox58.Text == "1")
                    tanimsiz_kartlar_ziyaretci();
                else
                    kartlar_oku_ziyaretci();
                
                if (satirsayisi == -1)
                { }
                else
                {
                    // Reselects by the remembered index, not by card, so after rows shift the
                    // selection may land on a different visitor.
                    dataGridView26.ClearSelection();
                    dataGridView26.Rows[satirsayisi].Selected = true;
                }
                baglanti.Close();

            }


        }




        /// <summary>
        /// A changed ID clears the card. If the ID is not empty, every visitor field and tick is
        /// cleared and the ID is looked up in ziyaretci_kod. Each matching row puts its card into
        /// textBox74 and loads that card's open visit, so with several rows the last one wins. Code
        /// that sets textBox54 runs this handler too, which is why dataGridView26_Click sets
        /// textBox74 only afterwards.
        /// </summary>
        private void textBox54_TextChanged(object sender, EventArgs e)
        {
            // Runs even when the ID becomes empty, so clearing the ID always clears the card too.
            textBox74.Text = "";
            if (textBox54.Text != null && textBox54.Text != "")
            {

                textBox72.Text = "";
                textBox71.Text = "";
                textBox73.Text = "";
                maskedTextBox1.Text = "";
                textBox59.Text = "";
                textBox57.Text = "";
                textBox56.Text = "";
                textBox67.Text = "";
                textBox78.Text = "";
                textBox68.Text = "";
                textBox69.Text = "";
                textBox76.Text = "";
                comboBox5.SelectedIndex = -1;
                comboBox5.Text = "";
                pictureBox28.Image = null;

                // RowCount - 1 skips dataGridView27's new-row placeholder; dataGridView28 is
                // walked in full.
                for (int i = 0; i < dataGridView27.RowCount - 1; i++)
                {
                    dataGridView27[0, i].Value = false;
                    dataGridView27[0, i].Selected = false;
                }
                for (int i = 0; i < dataGridView28.RowCount; i++)
                {
                    dataGridView28[0, i].Value = false;
                    dataGridView28[0, i].Selected = false;
                }
                using (SqlCeConnection baglanti = new SqlCeConnection(conString))
                {
                    baglanti.Open();

                    using (SqlCeCommand komut = new SqlCeCommand("SELECT kartno,id FROM ziyaretci_kod where id=@id", baglanti))
                    {
                        komut.Parameters.AddWithValue("@id", textBox54.Text);
                        // If the ID has no row in ziyaretci_kod, textBox74 stays empty and the
                        // fields stay cleared.
                        SqlCeDataReader okuyan = komut.ExecuteReader();
                        while (okuyan.Read())
                        {
                            textBox74.Text = okuyan[0].ToString();
                            kart_oku_ziyaretci();
                        }
                    }
                    baglanti.Close();
                }
            }
        }

        /// <summary>
        /// Fills the form from the clicked visitor row and loads the full visit, then the group's
        /// details. Column 0 is the id, 1 the card, and 3 and 4 the name and surname.
        /// </summary>
        private void dataGridView26_Click(object sender, EventArgs e)
        {
            int temp = dataGridView26.CurrentRow.Index;
            // A row with no card, such as the placeholder, is ignored.
            if (dataGridView26[1, temp].Value == "" || dataGridView26[1, temp].Value == null) { return; }

            // The ID is set first because its TextChanged handler clears textBox74 and may refill
            // it from ziyaretci_kod. The card from the row then replaces whatever it put there.
            textBox54.Text = dataGridView26[0, temp].Value.ToString();
            textBox74.Text = dataGridView26[1, temp].Value.ToString();
            textBox72.Text = dataGridView26[3, temp].Value.ToString();
            textBox71.Text = dataGridView26[4, temp].Value.ToString();
            // Repaints the form so the copied values show before the database reads.
            this.Update();
            kart_oku_ziyaretci();
            Int64 grup_no = 0;
       
            // The group is read from dataGridView28 as kart_oku_ziyaretci has just ticked it, the
            // same way button29 reads it, and its details are loaded through textBox55.
            for (int i = 0; i < dataGridView28.RowCount; i++)
            {
                if (Convert.ToBoolean(dataGridView28[0, i].Value) == true && dataGridView28[1, i].Value != null)
                {
                    grup_no = Convert.ToInt64(dataGridView28[1, i].Value);
                }
            }
            ipleri_oku();
            textBox55.Text = grup_no.ToString();
            kart_grubu_detay_oku_ziyaretci();
        }

        /// <summary>
        /// Card field keys. Backspace empties the whole form and reloads the full list of open
        /// visits. Enter empties the detail fields but keeps the card: an empty card shows the full
        /// list, and otherwise the card's visit is loaded and the list narrowed to it. Any key
        /// other than Tab, Enter, Space, Backspace, Delete or a digit shows a message and empties
        /// the field.
        /// </summary>
        private void textBox74_KeyUp(object sender, KeyEventArgs e)
        {
            if (e.KeyCode == Keys.Back)
            {
                // Clearing textBox54 also runs textBox54_TextChanged, which clears textBox74 and,
                // since the ID is now empty, stops there.
                textBox54.Text = "";
                textBox74.Text = "";
                textBox72.Text = "";
                textBox71.Text = "";
                textBox73.Text = "";
                maskedTextBox1.Text = "";
                textBox59.Text = "";
                textBox57.Text = "";
                textBox56.Text = "";
                textBox67.Text = "";
                textBox78.Text = "";
                textBox68.Text = "";
                textBox69.Text = "";
                textBox76.Text = "";
                comboBox5.SelectedIndex = -1;
                comboBox5.Text = "";
                pictureBox28.Image = null;

                for (int i = 0; i < dataGridView27.RowCount - 1; i++)
                {
                    dataGridView27[0, i].Value = false;
                    dataGridView27[0, i].Selected = false;
                }
                for (int i = 0; i < dataGridView28.RowCount; i++)
                {
                    dataGridView28[0, i].Value = false;
                    dataGridView28[0, i].Selected = false;
                }

                kartlar_oku_ziyaretci();
            }
            else if (e.KeyCode == Keys.Return)
            {
                textBox72.Text = "";
                textBox71.Text = "";
                textBox73.Text = "";
                maskedTextBox1.Text = "";
                textBox59.Text = "";
                textBox57.Text = "";
                textBox56.Text = "";
                textBox67.Text = "";
                textBox78.Text = "";
                textBox68.Text = "";
                textBox69.Text = "";
                textBox76.Text = "";
                comboBox5.SelectedIndex = -1;
                comboBox5.Text = "";
                pictureBox28.Image = null;

                for (int i = 0; i < dataGridView27.RowCount - 1; i++)
                {
                    dataGridView27[0, i].Value = false;
                    dataGridView27[0, i].Selected = false;
                }
                for (int i = 0; i < dataGridView28.RowCount; i++)
                {
                    dataGridView28[0, i].Value = false;
                    dataGridView28[0, i].Selected = false;
                }


                // kartlar_oku_ziyaretci clears the grid again itself and sets textBox58 back to
                // the full-list mode "0".
                if (textBox74.Text == "")
                {
                    dataGridView26.Rows.Clear();
                    kartlar_oku_ziyaretci();

                }
                else
                {
                    kart_oku_ziyaretci();

                    // The grid is cleared here because kart_sirala_ziyaretci writes from the given
                    // row index and does not clear it.
                    dataGridView26.Rows.Clear();
                    kart_sirala_ziyaretci(0);

                    for (int i = 0; i < dataGridView26.Rows.Count; i++)
                    {
                        if (textBox74.Text == Convert.ToString(dataGridView26[0, i].Value))
                        {
                            dataGridView26.Rows[i].Selected = true;

                            textBox74.Text = Convert.ToString(dataGridView26[0, i].Value);
                            this.Update();
                        }
                    }
                }
            }

            else
            {
                // Key values 9, 13, 32, 8 and 46 are Tab, Enter, Space, Backspace and Delete, and
                // they pass untouched.
                if (e.KeyValue == 9 || e.KeyValue == 13 || e.KeyValue == 32 || e.KeyValue == 8 || e.KeyValue == 46)
                { }
                else
                {

                    // 48–57 are the top-row digit keys and 96–105 the keypad digits; a key outside
                    // both ranges is rejected. KeyUp runs after the key has already changed the
                    // text, so the whole entry is dropped, not just the last character.
                    if (e.KeyValue < 48 || e.KeyValue > 57)
                    {
                        if (e.KeyValue < 96 || e.KeyValue > 105)
                        {
                            MessageBox.Show("NUMERİK GİRİŞ YAPILMALI");
                            textBox74.Text = "";
                        }
                    }
                }
            }
        }



        /// <summary>
        /// Signs the selected visitor out after a confirmation. It sets cikis_tarih to now and
        /// stores cikis_kullanici on the row matched by card and the entry time in dateTimePicker8.
        /// Then it removes the card from the panels, clears the form and drops the row from the
        /// list.
        /// </summary>
        private void button26_Click(object sender, EventArgs e)
        {
            int temp = dataGridView26.CurrentRow.Index;
            // Column 1 of the list holds the card, so a row without one, such as the placeholder,
            // is refused.
            if (dataGridView26[1, temp].Value == null)
            {
                MessageBox.Show("Lütfen bir kart seçiniz.");
                return;
            }

            if (textBox74.Text == "")
            {
                MessageBox.Show("Lütfen bir kart seçiniz.");
                return;
            }

            if (MessageBox.Show(textBox74.Text + " KART NOLU ZİYARETÇİ ÇIKIŞ YAPACAKTIR", "ZİYARETÇİ ÇIKIŞ", MessageBoxButtons.OKCancel) == DialogResult.OK)
            {
                using (SqlCeConnection baglanti = new SqlCeConnection(conString))
                {
                    baglanti.Open();
                    // The card is bound here as Int64, while the other queries bind the text of
                    // textBox74.
                    Int64 kartno = Convert.ToInt64(textBox74.Text);
                    String kullanici = form1.text;

                    using (SqlCeCommand komut = new SqlCeCommand("UPDATE ziyaretci SET cikis_tarih=@cikis_tarih,cikis_kullanici=@cikis_kullanici WHERE kartno = @kartno and giris_tarih=@giris_tarih", baglanti))
                    {
                        komut.Parameters.AddWithValue("@kartno", kartno);
                        // dateTimePicker8 must hold this visit's entry time, as kart_oku_ziyaretci
                        // or button29's insert leaves it. Otherwise no row is closed, and the rest
                        // of the steps still run.
                        komut.Parameters.AddWithValue("@giris_tarih", dateTimePicker8.Value);
                        komut.Parameters.AddWithValue("@cikis_kullanici", kullanici);
                        komut.Parameters.AddWithValue("@cikis_tarih", DateTime.Now);
                        try
                        {
                            komut.ExecuteNonQuery();
                            // Runs before the fields are cleared, because kartsilziyaretci reads
                            // the card from textBox74.
                            kartsilziyaretci();
                            // Clearing textBox54 also runs textBox54_TextChanged, which empties
                            // textBox74 as well.
                            textBox54.Text = "";
                            textBox74.Text = "";
                            textBox72.Text = "";
                            textBox71.Text = "";
                            textBox73.Text = "";
                            maskedTextBox1.Text = "";
                            textBox59.Text = "";
                            textBox57.Text = "";
                            textBox56.Text = "";
                            textBox67.Text = "";
                            textBox78.Text = "";
                            textBox68.Text = "";
                            textBox69.Text = "";
                            textBox76.Text = "";
                            comboBox5.SelectedIndex = -1;
                            comboBox5.Text = "";
                            pictureBox28.Image = null;

                            for (int i = 0; i < dataGridView27.RowCount - 1; i++)
                            {
                                dataGridView27[0, i].Value = false;
                                dataGridView27[0, i].Selected = false;
                            }
                            for (int i = 0; i < dataGridView28.RowCount; i++)
                            {
                                dataGridView28[0, i].Value = false;
                                dataGridView28[0, i].Selected = false;
                            }


                            olumlu7();

                        }
                        catch (SqlCeException hata)
                        {
                            olumsuz7();
                            MessageBox.Show("HATA " + hata.NativeError.ToString());
                            return;
                        }
                    }
                    baglanti.Close();
                }
                // A failed UPDATE returns above, so the visitor stays in the list.
                dataGridView26.Rows.RemoveAt(temp);
                // The count subtracts one for the grid's placeholder row.
                textBox70.Text = (dataGridView26.RowCount - 1).ToString();
            }

        }



        /// <summary>
        /// Keeps dataGridView28 to a single ticked group: when the current cell is in the tick
        /// column, every other row is unticked. button29 and dataGridView26_Click read that one
        /// ticked row.
        /// </summary>
        private void dataGridView28_CurrentCellChanged(object sender, EventArgs e)
        {
            if (dataGridView28.CurrentCell == null)
            {
                return;
            }
            int satirnosi = dataGridView28.CurrentRow.Index;
            int hucrenosu = dataGridView28.CurrentCell.ColumnIndex;
            if (hucrenosu == 0)
            {

                for (int i = 0; i < dataGridView28.RowCount; i++)
                {

                    // The current row is left alone only when its column 1 has a value. Every
                    // other row gets 0, which Convert.ToBoolean in the group loops reads as false.
                    if (i == satirnosi && dataGridView28[1, i].Value != null)
                    {

                    }
                    else
                        dataGridView28[0, i].Value = 0;
                }
            }
        }

        /// <summary>
        /// Handles the ID field the same way textBox74_KeyUp handles the card field, except that a
        /// rejected key empties textBox54. The Enter branch works on the card that
        /// textBox54_TextChanged put into textBox74.
        /// </summary>
        private void textBox54_KeyUp(object sender, KeyEventArgs e)
        {
            if (e.KeyCode == Keys.Back)
            {
                textBox54.Text = "";
                textBox74.Text = "";
                textBox72.Text = "";
                textBox71.Text = "";
                textBox73.Text = "";
                maskedTextBox1.Text = "";
                textBox59.Text = "";
                textBox57.Text = "";
                textBox56.Text = "";
                textBox67.Text = "";
                textBox78.Text = "";
                textBox68.Text = "";
                textBox69.Text = "";
                textBox76.Text = "";
                comboBox5.SelectedIndex = -1;
                comboBox5.Text = "";
                pictureBox28.Image = null;

                for (int i = 0; i < dataGridView27.RowCount - 1; i++)
                {
                    dataGridView27[0, i].Value = false;
                    dataGridView27[0, i].Selected = false;
                }
                for (int i = 0; i < dataGridView28.RowCount; i++)
                {
                    dataGridView28[0, i].Value = false;
                    dataGridView28[0, i].Selected = false;
                }

                kartlar_oku_ziyaretci();
            }
            else if (e.KeyCode == Keys.Return)
            {
                textBox72.Text = "";
                textBox71.Text = "";
                textBox73.Text = "";
                maskedTextBox1.Text = "";
                textBox59.Text = "";
                textBox57.Text = "";
                textBox56.Text = "";
                textBox67.Text = "";
                textBox78.Text = "";
                textBox68.Text = "";
                textBox69.Text = "";
                textBox76.Text = "";
                comboBox5.SelectedIndex = -1;
                comboBox5.Text = "";
                pictureBox28.Image = null;

                for (int i = 0; i < dataGridView27.RowCount - 1; i++)
                {
                    dataGridView27[0, i].Value = false;
                    dataGridView27[0, i].Selected = false;
                }
                for (int i = 0; i < dataGridView28.RowCount; i++)
                {
                    dataGridView28[0, i].Value = false;
                    dataGridView28[0, i].Selected = false;
                }


                // An ID with no card in ziyaretci_kod leaves textBox74 empty, so Enter then shows
                // the full list.
                if (textBox74.Text == "")
                {
                    dataGridView26.Rows.Clear();
                    kartlar_oku_ziyaretci();

                }
                else
                {
                    kart_oku_ziyaretci();

                    dataGridView26.Rows.Clear();
                    kart_sirala_ziyaretci(0);

                    for (int i = 0; i < dataGridView26.Rows.Count; i++)
                    {
                        if (textBox74.Text == Convert.ToString(dataGridView26[0, i].Value))
                        {
                            dataGridView26.Rows[i].Selected = true;

                            textBox74.Text = Convert.ToString(dataGridView26[0, i].Value);
                            this.Update();
                        }
                    }
                }
            }

            else
            {
                if (e.KeyValue == 9 || e.KeyValue == 13 || e.KeyValue == 32 || e.KeyValue == 8 || e.KeyValue == 46)
                { }
                else
                {

                    if (e.KeyValue < 48 || e.KeyValue > 57)
                    {
                        if (e.KeyValue < 96 || e.KeyValue > 105)
                        {
                            MessageBox.Show("NUMERİK GİRİŞ YAPILMALI");
                            textBox54.Text = "";
                        }
                    }
                }
            }
        }

        /// <summary>
        /// When the card field loses focus, the card is looked up in ziyaretci_kod to fill in its
        /// ID and load the open visit. If an ID is typed but the card has no entry there, the
        /// detail fields and ticks are cleared while the card and ID stay.
        /// </summary>
        private void textBox74_Leave(object sender, EventArgs e)
        {
            int a = 0;
            
            if (textBox74.Text != null && textBox74.Text != "")
            {
                using (SqlCeConnection baglanti = new SqlCeConnection(conString))
                {
                    baglanti.Open();
                    using (SqlCeCommand komut = new SqlCeCommand("SELECT kartno,id FROM ziyaretci_kod where kartno=@kartno", baglanti))
                    {
                        komut.Parameters.AddWithValue("@kartno", textBox74.Text);
                        SqlCeDataReader okuyan = komut.ExecuteReader();
                        while (okuyan.Read())
                        {
                            // Setting a different ID runs textBox54_TextChanged, which clears
                            // textBox74 and refills it from ziyaretci_kod by that ID before
                            // kart_oku_ziyaretci reads it.
                            textBox54.Text = okuyan[1].ToString();
                            kart_oku_ziyaretci();
                            a = 1;
                        }
                    }
                    baglanti.Close();
                    if (a == 0 && textBox54.Text != null && textBox54.Text != "")
                    {
                        textBox72.Text = "";
                        textBox71.Text = "";
                        textBox73.Text = "";
                        maskedTextBox1.Text = "";
                        textBox59.Text = "";
                        textBox57.Text = "";
                        textBox56.Text = "";
                        textBox67.Text = "";
                        textBox78.Text = "";
                        textBox68.Text = "";
                        textBox69.Text = "";
                        textBox76.Text = "";
                        comboBox5.SelectedIndex = -1;
                        comboBox5.Text = "";
                        pictureBox28.Image = null;

                        for (int i = 0; i < dataGridView27.RowCount - 1; i++)
                        {
                            dataGridView27[0, i].Value = false;
                            dataGridView27[0, i].Selected = false;
                        }
                        for (int i = 0; i < dataGridView28.RowCount; i++)
                        {
                            dataGridView28[0, i].Value = false;
                            dataGridView28[0, i].Selected = false;
                        }
                    }
                }
            }
        }
        /// <summary>
        /// Lists every open visit (cikis_tarih null) in dataGridView26, ordered by id and then
        /// card, and marks the full-list mode in textBox58. Column 0 holds the id, 1 the card, 2
        /// the entry time, 3 the name and 4 the surname. z_kod is selected but not shown.
        /// </summary>
        private void kartlar_oku_ziyaretci()
        {
            dataGridView26.Rows.Clear();
            textBox58.Text = "0";

            using (SqlCeConnection baglanti = new SqlCeConnection(conString))
            {
                try
                {
                    // If the database cannot be opened, a message is shown and the application
                    // exits.
                    baglanti.Open();
                }
                catch
                {
                    baglanti.Close();
                    MessageBox.Show("DATABASE DOSYANIZ BULUNAMADI. Pth.ini'yi kontrol ediniz.");
                    Application.Exit();
                    return;
                }


                using (SqlCeCommand komut = new SqlCeCommand("SELECT kartno,ad,soyad,z_kod,id,giris_tarih FROM ziyaretci where cikis_tarih is null order by id,kartno", baglanti))
                {

                    SqlCeDataReader okuyan = komut.ExecuteReader();
                    int say = 0;

                    while (okuyan.Read())
                    {

                        // Rows.Add appends a row and say tracks its index. This works because the
                        // grid was cleared first and say starts at 0.
                        dataGridView26.Rows.Add();
                        dataGridView26[0, say].Value = okuyan[4];
                        dataGridView26[1, say].Value = okuyan[0];
                        dataGridView26[2, say].Value = okuyan[5];
                        dataGridView26[3, say].Value = okuyan[1];
                        dataGridView26[4, say].Value = okuyan[2];
                        say++;

                    }
                    baglanti.Close();
                    // The count subtracts one for the grid's placeholder row.
                    textBox70.Text = (dataGridView26.RowCount - 1).ToString();
                }
            }


        }

        /// <summary>
        /// The counterpart of kartlar_oku_ziyaretci for the open visits with no group (grup is
        /// null). textBox58 = "1" marks this list mode for the reload after saving.
        /// </summary>
        private void tanimsiz_kartlar_ziyaretci()
        {
            dataGridView26.Rows.Clear();
            textBox58.Text = "1";
            ziyaretci_listele("SELECT kartno,ad,soyad,z_kod,id,giris_tarih FROM ziyaretci where grup is null and cikis_tarih is null order by id,kartno", 0);
        }

        /// <summary>
        /// Lists the open visit of the card in textBox74 in the layout of kartlar_oku_ziyaretci,
        /// writing from grid row say on (the callers clear the grid and pass 0).
        /// </summary>
        private void kart_sirala_ziyaretci(int say)
        {
            ziyaretci_listele("SELECT kartno,ad,soyad,z_kod,id,giris_tarih FROM ziyaretci where kartno=@kartno and cikis_tarih is null", say);
        }

        /// <summary>
        /// Writes the visits that sorgu selects (with @kartno = textBox74) into dataGridView26 from
        /// row say on, in the layout of kartlar_oku_ziyaretci, and their count into textBox70.
        /// </summary>
        private void ziyaretci_listele(string sorgu, int say)
        {
            using (SqlCeConnection baglanti = new SqlCeConnection(conString))
            {
                try
                {
                    baglanti.Open();
                }
                catch
                {
                    baglanti.Close();
                    MessageBox.Show("DATABASE DOSYANIZ BULUNAMADI. Pth.ini'yi kontrol ediniz.");
                    Application.Exit();
                    return;
                }

                using (SqlCeCommand komut = new SqlCeCommand(sorgu, baglanti))
                {
                    komut.Parameters.AddWithValue("@kartno", textBox74.Text);
                    SqlCeDataReader okuyan = komut.ExecuteReader();
                    while (okuyan.Read())
                    {
                        dataGridView26.Rows.Add();
                        dataGridView26[0, say].Value = okuyan[4];
                        dataGridView26[1, say].Value = okuyan[0];
                        dataGridView26[2, say].Value = okuyan[5];
                        dataGridView26[3, say].Value = okuyan[1];
                        dataGridView26[4, say].Value = okuyan[2];
                        say++;
                    }
                    baglanti.Close();
                    textBox70.Text = (dataGridView26.RowCount - 1).ToString();
                }
            }
        }

        /// <summary>
        /// Reads the open visit of the card in textBox74 into the visitor fields. dateTimePicker8
        /// gets the stored entry time, the key of the update and the sign-out. The group is ticked
        /// in dataGridView28, the doors of the 200-char kapi bitmap (slot = (col2-1)*8+col3, as
        /// button29 builds it) in dataGridView27, and the photo is loaded into pictureBox28.
        /// </summary>
        private void kart_oku_ziyaretci()
        {
            using (SqlCeConnection baglanti = new SqlCeConnection(conString))
            {
                // Unlike the list methods, this Open is not wrapped in a try, so a failure throws
                // to the caller.
                baglanti.Open();
                using (SqlCeCommand komut = new SqlCeCommand("SELECT ad,soyad,z_kod,firma,aciklama,kisi,personel_ad,personel_soyad,personel_bolum,tel,giris_tarih,grup,kapi FROM ziyaretci where kartno=@kartno and cikis_tarih is null", baglanti))
                {
                    komut.Parameters.AddWithValue("@kartno", textBox74.Text);
                    SqlCeDataReader okuyan = komut.ExecuteReader();
                    // If the card has several open rows, each is applied in turn and the last one
                    // stays on the form.
                    while (okuyan.Read())
                    {
                        textBox72.Text = okuyan[0].ToString();
                        textBox71.Text = okuyan[1].ToString();
                        textBox73.Text = okuyan[2].ToString();
                        textBox67.Text = okuyan[3].ToString();
                        textBox68.Text = okuyan[4].ToString();
                        textBox78.Text = okuyan[5].ToString();
                        textBox69.Text = okuyan[6].ToString();
                        textBox76.Text = okuyan[7].ToString();
                        comboBox5.Text = okuyan[8].ToString();
                        maskedTextBox1.Text = okuyan[9].ToString();
                        DateTime temp = Convert.ToDateTime(okuyan[10]);
                        dateTimePicker8.Value = temp;

                        for (int i = 0; i < dataGridView28.RowCount; i++)
                        {
                            // A null grup reads as an empty string and matches no row, so every
                            // group is unticked.
                            bool secili = dataGridView28[1, i].Value != null && okuyan[11].ToString() == dataGridView28[1, i].Value.ToString();
                            dataGridView28[0, i].Value = secili;
                            dataGridView28[0, i].Selected = secili;
                        }

                        String kapilar = okuyan[12].ToString();
                        for (int i = 0; i < dataGridView27.RowCount - 1; i++)
                        {
                            int slot = (Convert.ToInt16(dataGridView27[2, i].Value) - 1) * 8 + Convert.ToInt16(dataGridView27[3, i].Value);
                            // The bounds test makes an empty or short kapi value leave the door
                            // unticked instead of throwing. For example, columns 2 and 3 holding 1
                            // and 4 give slot 4, which is ticked when kapilar[4] is '1'.
                            bool secili = slot >= 0 && slot < kapilar.Length && kapilar[slot] == '1';
                            dataGridView27[0, i].Value = secili;
                            dataGridView27[0, i].Selected = secili;
                        }

                        // The photo is named as button29 saves it. The stored photo now shows, so no
                        // new photo is waiting to be saved.
                        String ann = temp.Year.ToString("00") + temp.Month.ToString("00") + temp.Day.ToString("00") + "_" + temp.Hour.ToString("00") + temp.Minute.ToString("00");
                        String filePath = directorym + "ZIYARETCI\\" + ann + "_" + Convert.ToInt64(textBox74.Text).ToString() + ".jpg";
                        fotovarmi = 0;
                        try
                        {
                            // A missing or unreadable file leaves pictureBox28 empty. The loaded
                            // image keeps its file open, which is why button29 forces finalization
                            // before deleting it.
                            pictureBox28.Image = Image.FromFile(filePath);
                        }
                        catch
                        {
                            pictureBox28.Image = null;
                        }
                    }
                }
                baglanti.Close();
            }
        }

        /// <summary>
        /// kart_grubu_detay_oku for the visitor's group in textBox55. Every reader of textBox22
        /// sets it before the call, so it is only borrowed here.
        /// </summary>
        private void kart_grubu_detay_oku_ziyaretci()
        {
            textBox22.Text = textBox55.Text;
            kart_grubu_detay_oku();
        }

        /// <summary>
        /// Loads the visitor card of textBox74 on every panel through kartyukle: name textBox72,
        /// surname textBox71, no validity dates, no credit, and the group schedule that the caller
        /// put into dataGridView4. A panel with none of the ticked doors of dataGridView27
        /// (r_termid = panel id_no) gets byte 6 = 21, so the card is stored only on the panels of
        /// the chosen doors. The card-section fields kartyukle reads are put back afterwards.
        /// </summary>
        private void kartyukleziyaretci()
        {
            // kartyukle reads the card section (textBox1, textBox4, textBox3, textBox2, checkBox1,
            // checkBox6), so those values are saved here and restored after the call.
            String kart = textBox1.Text, ad = textBox4.Text, soyad = textBox3.Text, sicil = textBox2.Text;
            bool tarih = checkBox1.Checked, kontor = checkBox6.Checked;
            // Convert.ToInt64 drops leading zeros, so "00123" is sent as 123.
            textBox1.Text = Convert.ToInt64(textBox74.Text).ToString();
            textBox4.Text = textBox72.Text;
            textBox3.Text = textBox71.Text;
            textBox2.Text = "";
            checkBox1.Checked = false;
            checkBox6.Checked = false;
            // For example, with doors ticked only on panel ids 1 and 3, every other dataGridView4
            // row gets column 2 set to false and those two rows keep their value. This loop only
            // ever sets false, never true.
            for (int i = 0; i < dataGridView4.RowCount - 1; i++)
            {
                bool kapi_var = false;
                for (int j = 0; j < dataGridView27.RowCount - 1; j++)
                {
                    if (Convert.ToBoolean(dataGridView27[0, j].Value) == true && Convert.ToInt64(dataGridView27[2, j].Value) == Convert.ToInt64(dataGridView4[0, i].Value))
                        kapi_var = true;
                }
                if (!kapi_var) dataGridView4[2, i].Value = false;
            }
            kartyukle();
            textBox1.Text = kart;
            textBox4.Text = ad;
            textBox3.Text = soyad;
            textBox2.Text = sicil;
            checkBox1.Checked = tarih;
            checkBox6.Checked = kontor;
        }

        /// <summary>
        /// Removes the visitor card of textBox74 from every panel of ipler through kartsil. The
        /// card-section textBox1 is put back afterwards.
        /// </summary>
        private void kartsilziyaretci()
        {
            String kart = textBox1.Text;
            textBox1.Text = Convert.ToInt64(textBox74.Text).ToString();
            ipleri_oku();
            kartsil();
            textBox1.Text = kart;
        }

        /// <summary>
        /// Fills comboBox6 with the route names of rota. They go in as strings, because
        /// comboBox6.SelectedItem is bound as the @tanim of the route-door query.
        /// </summary>
        private void rota_oku()
        {
            using (SqlCeConnection conn = new SqlCeConnection(conString))
            {
                try
                {
                    conn.Open();
                }
                catch
                {
                    conn.Close();
                    MessageBox.Show("DATABASE DOSYANIZ BULUNAMADI. Pth.ini'yi kontrol ediniz.");
                    Application.Exit();
                    return;
                }
                // The list is cleared first so that repeated calls do not add the routes twice.
                comboBox6.Items.Clear();
                using (SqlCeCommand cmd = new SqlCeCommand("SELECT tanim FROM rota order by rota_no", conn))
                {
                    SqlCeDataReader dr = cmd.ExecuteReader();
                    while (dr.Read())
                    {
                        comboBox6.Items.Add(dr[0].ToString());
                    }
                    conn.Close();
                }
            }
        }
    }
}
