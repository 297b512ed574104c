/*
 * Registers a range of card numbers in the kartlar table of the SQL Server Compact database,
 * pushes each new card to the listed panels over TCP, reloads all stored cards into one chosen
 * panel, and fills the reader grids used for route selection and reports. button24_Click validates
 * the range and inserts card by card. When panels exist, it hands each inserted number to
 * kartyukletoplu through textBox51. kartyukletoplu fills bytes 0 to 510 of the shared ethtx511
 * field for each row of dataGridView4, then reads the result from the shared bytes field after
 * no(7). kartyukletum drives kartyukle card by card and reads each outcome back from listBox1. The
 * route combo ticks rows of dataGridView27, which okuyucu_oku_ziyaretci fills, and textBox60
 * serves as a one-shot flag for rereading routes.
 */
using System;
using System.Windows.Forms;
using System.Net.Sockets;
using System.Data.SqlServerCe;
using System.Management;
using AForge.Video;
using AForge.Video.DirectShow;

namespace w_panel_opr
{
    public partial class Form2 : Form
    {
        /// <summary>
        /// Saves every card number from textBox49 to textBox50 inclusive, only for users whose
        /// eklek is 1. The checks run in order: empty or "0", non-numeric, above 4294967294, then
        /// first greater than last. Each failure shows a message, calls olumsuz5 and stops before
        /// any database work. Example: 100 and 102 give three inserts, for 100, 101 and 102.
        /// </summary>
        private void button24_Click(object sender, EventArgs e)
        {
            // sifirkart 1 means database only, with no panel push after each insert.
            int sifirkart=0;
            if (eklek == 1)
            {
                if ((textBox49.Text == "") || (textBox49.Text == "0"))
                {
                    MessageBox.Show("KART NUMARASI BOŞ VEYA SIFIR OLAMAZ");
                    olumsuz5();
                    return;
                }
                if ((textBox50.Text == "") || (textBox50.Text == "0"))
                {
                    MessageBox.Show("KART NUMARASI BOŞ VEYA SIFIR OLAMAZ");
                    olumsuz5();
                    return;
                }
                // Pasted or mistyped text passes the KeyUp filters, so both numbers are checked
                // here before the 4294967294 limit.
                long sayi;
                if (!long.TryParse(textBox49.Text, out sayi) || !long.TryParse(textBox50.Text, out sayi))
                {
                    MessageBox.Show("NUMERİK GİRİŞ YAPILMALI");
                    olumsuz5();
                    return;
                }
                if ((Convert.ToInt64(textBox49.Text) > 4294967294) || (Convert.ToInt64(textBox50.Text) > 4294967294))
                {
                    MessageBox.Show("KART NUMARASI 4.294.967.294'ten BÜYÜK OLAMAZ");
                    olumsuz5();
                    return;
                }
                if (Convert.ToInt64(textBox49.Text) > Convert.ToInt64(textBox50.Text))
                {
                    MessageBox.Show("İLK KART NUMARASI SON KART NUMARASINDAN BÜYÜK OLAMAZ");
                    olumsuz5();
                    return;
                }
                // Fewer than two rows in dataGridView3 counts as an empty panel list. Cancel
                // leaves without saving anything; OK continues with sifirkart set.
                if (dataGridView3.Rows.Count < 2)
                {
                    if (MessageBox.Show("PANEL LİSTESİ BOŞ OLDUĞUNDAN KARTLAR SADECE DATABASE DOSYASINA KAYDEDİLECEKTİR.", "PANEL HATASI", MessageBoxButtons.OKCancel) != DialogResult.OK)
                    {
                        return;
                    }
                    sifirkart = 1;
                }
                // The group is the first space-separated token of the chosen comboBox2 item, so an
                // item "3 A" gives "3". With nothing chosen, group 1 is used. textBox22 carries
                // the group to kart_grubu_detay_oku and to the @kart_grup parameter.
                int selindex = comboBox2.SelectedIndex;
                if (selindex > -1)
                {
                    string[] values = comboBox2.SelectedItem.ToString().Split(' ');
                    textBox22.Text = values[0].Trim();
                }
                else
                {
                    textBox22.Text = "1";
                }
                // ipleri_oku and kart_grubu_detay_oku run once per click, before the loop, so
                // every card in the range is handled with the same state they leave in place.
                ipleri_oku();
                kart_grubu_detay_oku();
                using (SqlCeConnection con1 = new SqlCeConnection(conString))
                {
                    con1.Open();
                    // One value, today at midnight, fills tarih1, tarih2 and giris_tarih for every
                    // card in the range.
                    DateTime datte1 = DateTime.Now.Date;
                    // One insert command runs per card number. With panels, each inserted number
                    // also costs a connection to every panel row in kartyukletoplu.
                    for (Int64 i1 = Convert.ToInt64(textBox49.Text); i1 <= Convert.ToInt64(textBox50.Text); i1++)
                    {
                        // The card number fills both kartno and kart, and hesap and all control
                        // flags start as "0".
                        using (SqlCeCommand cmd = new SqlCeCommand("INSERT INTO kartlar(kartno,tarih1,tarih2,anti_pb,gg_kont,gs_kont,kapasite_kont,kontor_kont,skontor_kont,s_disi_kont,gg_gec_kont,kart_grup,kart,hesap,giris_tarih) VALUES (@kartno,@tarih1,@tarih2,@anti_pb,@gg_kont,@gs_kont,@kapasite_kont,@kontor_kont,@skontor_kont,@s_disi_kont,@gg_gec_kont,@kart_grup,@kartno,@hesap ,@giris_tarih)", con1))
                        {
                            cmd.Parameters.AddWithValue("@kartno", i1);
                            cmd.Parameters.AddWithValue("@tarih1", datte1);
                            cmd.Parameters.AddWithValue("@tarih2", datte1);
                            cmd.Parameters.AddWithValue("@kart_grup", Convert.ToInt32(textBox22.Text));
                            cmd.Parameters.AddWithValue("@hesap", "0");
                            cmd.Parameters.AddWithValue("@anti_pb", "0");
                            cmd.Parameters.AddWithValue("@gg_kont", "0");
                            cmd.Parameters.AddWithValue("@gg_gec_kont", "0");
                            cmd.Parameters.AddWithValue("@gs_kont", "0");
                            cmd.Parameters.AddWithValue("@kontor_kont", "0");
                            cmd.Parameters.AddWithValue("@kapasite_kont", "0");
                            cmd.Parameters.AddWithValue("@skontor_kont", "0");
                            cmd.Parameters.AddWithValue("@s_disi_kont", "0");
                            cmd.Parameters.AddWithValue("@giris_tarih", datte1);
                            try
                            {
                                cmd.ExecuteNonQuery();
                                // textBox51 is the only channel to kartyukletoplu, which parses it
                                // for the card bytes, so it must be set before the call.
                                if (sifirkart == 0)
                                {
                                    textBox51.Text = Convert.ToString(i1);
                                    kartyukletoplu();
                                }
                            }
                            catch (SqlCeException sqle)
                            {
                                // A native error of 25016 is reported as an already-registered
                                // card and skipped; any other SqlCe error is shown with the card
                                // number. The loop continues either way. A card that was not
                                // inserted is never pushed, because the push follows a successful
                                // insert.
                                if (sqle.NativeError == 25016)
                                {
                                    MessageBox.Show(i1 + " KART NUMARASI SİSTEMDE KAYITLI");
                                    Application.DoEvents();
                                }
                                else MessageBox.Show("HATA " + sqle.NativeError.ToString() + " KART NO " + i1);
                            }
                        }
                    }
                    // olumlu5 and kartlar_oku run after the whole range, even when some numbers
                    // failed with a message.
                    con1.Close();
                    olumlu5();
                    kartlar_oku();
                }
            }
            else
            {
                MessageBox.Show("YENİ KART KAYDETME YETKİNİZ YOK", "KULLANICI HATASI", MessageBoxButtons.OK, MessageBoxIcon.Error);
                olumsuz5();
            }
        }

        /// <summary>
        /// Sends the card number in textBox51 to every row of dataGridView4 except the last, using
        /// one TCP connection per panel, and logs each result to listBox4. A panel is tried only if
        /// its IP in column 5 appears in column 1 of some dataGridView1 row. nbag is a shared field
        /// that serves as both the loop index and the index into tcpClient, so the close before the
        /// loop acts on whatever value it still held.
        /// </summary>
        private void kartyukletoplu()
        {
            if (tcpClient[nbag] != null) tcpClient[nbag].Close();
            // With fewer than two rows nothing is sent, and the note goes to listBox1 rather than
            // listBox4.
            if (dataGridView4.Rows.Count < 2)
            {
                listBox1.Items.Add("Panel listesi boş kayıt yapılamadı");
                return;
            }
            for (nbag = 0; nbag < dataGridView4.Rows.Count - 1; nbag++)
            {
                int i1;
                int k1 = 0;
                // k1 becomes 1 on any matching row, and the scan always runs through all rows of
                // dataGridView1.
                for (i1 = 0; i1 < dataGridView1.RowCount; i1++)
                {
                    if (Convert.ToString(dataGridView4[5, nbag].Value) == Convert.ToString(dataGridView1[1, i1].Value))
                    {
                        k1 = 1;
                    }
                }
                if (k1 == 0)
                {
                    listBox4.Items.Add("PANEL IP " + Convert.ToString(dataGridView4[5,nbag].Value) +" bağlantı kurulamıyor");
                    continue;
                }
                //Setup the manual connection for network connection
                if (tcpClient[nbag] == null) { }
                else
                {
                    try
                    {
                        tcpClient[nbag].Close();
                    }
                    catch
                    {
                    }
                }
                // Each panel gets a fresh client. Any earlier client at this index has just been
                // closed, with close errors ignored.
                tcpClient[nbag] = new TcpClient();
                tps = Convert.ToString(dataGridView4[5, nbag].Value);
                port = Convert.ToInt32(dataGridView4[14, nbag].Value);
                //Use the connect function to connect to the supplied IP Address and use supplied Port
                try
                {
                    // The connect is given one second. A timeout or any exception logs the panel
                    // as unreachable, closes the client and moves on to the next row.
                    if (!tcpClient[nbag].ConnectAsync(tps, port).Wait(1000))
                    {
                        listBox4.Items.Add("PANEL IP " + tps + " bağlantı kurulamıyor");
                        tcpClient[nbag].Close();
                        continue;
                    }
                    tcpClient[nbag].ReceiveBufferSize = 516;
                }
                catch
                {
                    listBox4.Items.Add("PANEL IP " + tps + " bağlantı kurulamıyor");
                    tcpClient[nbag].Close();
                    continue;
                }

                progressBar1.Value = 0;
                Int64 pi1;
                byte b1, b2, b3, b4, b5;
                // The card number becomes five bytes, high byte first: it is written in lower-case
                // hex, left-padded with zeros to ten digits and cut into pairs. Example: 1000
                // gives 3e8, padded to 00000003e8, so b1 to b5 are 0, 0, 0, 3, 232. Numbers up to
                // the 4294967294 limit of button24_Click need at most eight hex digits, so b1 is 0
                // for them.
                Int64 kartno = Convert.ToInt64(textBox51.Text);
                string hex = String.Format("{0:x}", kartno);
                while (hex.Length < 10)
                {
                    hex = "0" + hex;
                }
                b1 = Convert.ToByte(Convert.ToInt16(hex.Substring(0, 2), 16));
                b2 = Convert.ToByte(Convert.ToInt16(hex.Substring(2, 2), 16));
                b3 = Convert.ToByte(Convert.ToInt16(hex.Substring(4, 2), 16));
                b4 = Convert.ToByte(Convert.ToInt16(hex.Substring(6, 2), 16));
                b5 = Convert.ToByte(Convert.ToInt16(hex.Substring(8, 2), 16));
                int ij1 = 0;
                // Only the first 16 characters of metin are consumed, one per byte from 7 to 22.
                // Because metin holds only spaces, this field comes out as sixteen bytes of 32,
                // and the letter replacements change nothing here.
                string metin = "                 "; //17 space
                while (metin.Length < 17) metin += " ";
                ij1 = 0;
                for (pi1 = 7; pi1 < 23; pi1++)
                {
                    char pp1 = Convert.ToChar(metin.Substring(ij1, 1));
                    if (pp1 == 287) pp1 = 'g'; //ş,ç,ö,ı,ğ,ü,Ş,Ö,Ç,İ,Ğ,Ü
                    if (pp1 == 286) pp1 = 'G';
                    if (pp1 == 304) pp1 = 'I';
                    if (pp1 == 305) pp1 = 'i';
                    if (pp1 == 214) pp1 = 'O';
                    if (pp1 == 246) pp1 = 'o';
                    if (pp1 == 231) pp1 = 'c';
                    if (pp1 == 199) pp1 = 'C';
                    if (pp1 == 252) pp1 = 'u';
                    if (pp1 == 220) pp1 = 'U';
                    if (pp1 == 351) pp1 = 's';
                    if (pp1 == 350) pp1 = 'S';
                    ethtx511[pi1] = Convert.ToByte(pp1);
                    ij1++;
                }
                // The same all-space fill is used for bytes 23 to 38.
                metin = "                 "; //17 space
                while (metin.Length < 17) metin += " ";
                ij1 = 0;
                for (pi1 = 23; pi1 < 39; pi1++)
                {
                    char pp1 = Convert.ToChar(metin.Substring(ij1, 1));
                    if (pp1 == 287) pp1 = 'g'; //ş,ç,ö,ı,ğ,ü,Ş,Ö,Ç,İ,Ğ,Ü
                    if (pp1 == 286) pp1 = 'G';
                    if (pp1 == 304) pp1 = 'I';
                    if (pp1 == 305) pp1 = 'i';
                    if (pp1 == 214) pp1 = 'O';
                    if (pp1 == 246) pp1 = 'o';
                    if (pp1 == 231) pp1 = 'c';
                    if (pp1 == 199) pp1 = 'C';
                    if (pp1 == 252) pp1 = 'u';
                    if (pp1 == 220) pp1 = 'U';
                    if (pp1 == 351) pp1 = 's';
                    if (pp1 == 350) pp1 = 'S';
                    ethtx511[pi1] = Convert.ToByte(pp1);
                    ij1++;
                }
                // For every card, bytes 39 to 44 are zero and bytes 45 and 46 are 255.
                ethtx511[39] = 0;
                ethtx511[40] = 0;
                ethtx511[41] = 0;
                ethtx511[42] = 0;
                ethtx511[43] = 0;
                ethtx511[44] = 0;
                ethtx511[45] = 255; // ara terminaller
                ethtx511[46] = 255;

                // Each text cell gives two bytes, from characters 0-1 and 3-4 read as decimal
                // numbers, so "08:30" gives 8 and 30. A null cell becomes an empty string and
                // fails Substring. That failure, non-digits, or a value above 255 set both bytes
                // of that cell to zero. The same rule is used for columns 4, 7, 8, 10, 11, 15, 16,
                // 18 and 19.
                string hucre = Convert.ToString(dataGridView4[3, nbag].Value);
                try
                {
                    ethtx511[47] = Convert.ToByte(hucre.Substring(0, 2));
                    ethtx511[48] = Convert.ToByte(hucre.Substring(3, 2));
                }
                catch
                {
                    ethtx511[47] = 0;
                    ethtx511[48] = 0;
                }

                hucre = Convert.ToString(dataGridView4[4, nbag].Value);
                try
                {
                    ethtx511[49] = Convert.ToByte(hucre.Substring(0, 2));
                    ethtx511[50] = Convert.ToByte(hucre.Substring(3, 2));
                }
                catch
                {
                    ethtx511[49] = 0;
                    ethtx511[50] = 0;
                }

                // Columns 6, 9, 12, 17 and 20 each give one byte, which is zero if the cell is not
                // a whole number from 0 to 255. Bytes 47 to 71 therefore hold five runs, each made
                // of two cell pairs and one such byte.
                try
                {
                    ethtx511[51] = Convert.ToByte(Convert.ToInt32(dataGridView4[6, nbag].Value));
                }
                catch
                {
                    ethtx511[51] = 0;
                }

                hucre = Convert.ToString(dataGridView4[7, nbag].Value);
                try
                {
                    ethtx511[52] = Convert.ToByte(hucre.Substring(0, 2));
                    ethtx511[53] = Convert.ToByte(hucre.Substring(3, 2));
                }
                catch
                {
                    ethtx511[52] = 0;
                    ethtx511[53] = 0;
                }

                hucre = Convert.ToString(dataGridView4[8, nbag].Value);
                try
                {
                    ethtx511[54] = Convert.ToByte(hucre.Substring(0, 2));
                    ethtx511[55] = Convert.ToByte(hucre.Substring(3, 2));
                }
                catch
                {
                    ethtx511[54] = 0;
                    ethtx511[55] = 0;
                }

                try
                {
                    ethtx511[56] = Convert.ToByte(Convert.ToInt32(dataGridView4[9, nbag].Value));
                }
                catch
                {
                    ethtx511[56] = 0;
                }

                hucre = Convert.ToString(dataGridView4[10, nbag].Value);
                try
                {
                    ethtx511[57] = Convert.ToByte(hucre.Substring(0, 2));
                    ethtx511[58] = Convert.ToByte(hucre.Substring(3, 2));
                }
                catch
                {
                    ethtx511[57] = 0;
                    ethtx511[58] = 0;
                }

                hucre = Convert.ToString(dataGridView4[11, nbag].Value);
                try
                {
                    ethtx511[59] = Convert.ToByte(hucre.Substring(0, 2));
                    ethtx511[60] = Convert.ToByte(hucre.Substring(3, 2));
                }
                catch
                {
                    ethtx511[59] = 0;
                    ethtx511[60] = 0;
                }
                try
                {
                    ethtx511[61] = Convert.ToByte(Convert.ToInt32(dataGridView4[12, nbag].Value));
                }
                catch
                {
                    ethtx511[61] = 0;
                }

                // The columns skip 13 and 14 here: 13 is read as a bool for byte 75, and 14
                // supplied the port.
                hucre = Convert.ToString(dataGridView4[15, nbag].Value);
                try
                {
                    ethtx511[62] = Convert.ToByte(hucre.Substring(0, 2));
                    ethtx511[63] = Convert.ToByte(hucre.Substring(3, 2));
                }
                catch
                {
                    ethtx511[62] = 0;
                    ethtx511[63] = 0;
                }

                hucre = Convert.ToString(dataGridView4[16, nbag].Value);
                try
                {
                    ethtx511[64] = Convert.ToByte(hucre.Substring(0, 2));
                    ethtx511[65] = Convert.ToByte(hucre.Substring(3, 2));
                }
                catch
                {
                    ethtx511[64] = 0;
                    ethtx511[65] = 0;
                }

                try
                {
                    ethtx511[66] = Convert.ToByte(Convert.ToInt32(dataGridView4[17, nbag].Value));
                }
                catch
                {
                    ethtx511[66] = 0;
                }

                hucre = Convert.ToString(dataGridView4[18, nbag].Value);
                try
                {
                    ethtx511[67] = Convert.ToByte(hucre.Substring(0, 2));
                    ethtx511[68] = Convert.ToByte(hucre.Substring(3, 2));
                }
                catch
                {
                    ethtx511[67] = 0;
                    ethtx511[68] = 0;
                }

                hucre = Convert.ToString(dataGridView4[19, nbag].Value);
                try
                {
                    ethtx511[69] = Convert.ToByte(hucre.Substring(0, 2));
                    ethtx511[70] = Convert.ToByte(hucre.Substring(3, 2));
                }
                catch
                {
                    ethtx511[69] = 0;
                    ethtx511[70] = 0;
                }

                try
                {
                    ethtx511[71] = Convert.ToByte(Convert.ToInt32(dataGridView4[20, nbag].Value));
                }
                catch
                {
                    ethtx511[71] = 0;
                }

                // Bytes 72 to 74 are always 255. Byte 75 is 0 when the column 13 value is true and
                // 255 otherwise, including a null cell, since Convert.ToBoolean of null is false.
                ethtx511[72] = 255; //geçiş kaydı etki alanı
                ethtx511[73] = 255;
                ethtx511[74] = 255;
                if (Convert.ToBoolean(dataGridView4[13, nbag].Value))
                {
                    ethtx511[75] = 0; //geçiş kaydı bloklaması
                }
                else
                {
                    ethtx511[75] = 255;
                }
                // Byte 0 is always 24 and bytes 1 to 5 carry the card number. Byte 6 is 34, or 33
                // when the column 2 value is not true.
                ethtx511[0] = 24;
                ethtx511[1] = b1;
                ethtx511[2] = b2;
                ethtx511[3] = b3;
                ethtx511[4] = b4;
                ethtx511[5] = b5;
                ethtx511[6] = 34;
                if (Convert.ToBoolean(dataGridView4[2, nbag].Value) == false) ethtx511[6] = 33;
                ethtx511[76] = Convert.ToByte(Convert.ToInt32(dataGridView4[21, nbag].Value)); //açılma için kart okuma süresi
                // ethtx511 is a shared field, so bytes 77 to 508 are cleared for each panel to
                // keep nothing from an earlier frame.
                for (pi1 = 77; pi1 < 509; pi1++) ethtx511[pi1] = 0;
                byte checksum;
                checksum = 0;
                // The checksum is the sum of bytes 0 to 508 kept to its low eight bits, since byte
                // addition wraps in the default unchecked context; a sum of 300 stores 44. Byte
                // 510 is then set to 255.
                for (pi1 = 0; pi1 < 509; pi1++) checksum += ethtx511[pi1];
                ethtx511[509] = checksum; //checksumm RTX511
                ethtx511[510] = 255;

                // After no(7) the result is read from the shared bytes field. A first byte of 49
                // means loaded. Otherwise a second byte of 49 or 50 picks a specific message, and
                // any other value logs a general failure naming the panel from column 1. Every
                // outcome closes this panel's client before the next row.
                no(7);//gonder RtX bytearray olarak
                if (bytes[0] != 49) //1
                {
                    if (bytes[1] == 49) //1
                    {
                        listBox4.Items.Add("SIFIR No'lu KART yüklenmedi");
                        tcpClient[nbag].Close();
                        continue;
                    }
                    if (bytes[1] == 50) //2
                    {
                        listBox4.Items.Add(textBox51.Text + " TEKRARLANAN KART kullanılamaz");
                        tcpClient[nbag].Close();
                        continue;
                    }
                    hucre = Convert.ToString(dataGridView4[1, nbag].Value);
                    listBox4.Items.Add(tps + " " + hucre + " PANELİNE KART YÜKLENEMEDİ");
                    tcpClient[nbag].Close();
                    continue;
                }
                listBox4.Items.Add(tps + " PANELİNE " + textBox51.Text + " KART YÜKLENDİ");
                Application.DoEvents();
                tcpClient[nbag].Close();
            }
            // nbag keeps its end value after the loop, and later calls read it. Any exception from
            // this close is ignored.
            try
            {
                tcpClient[nbag].Close();
            }
            catch
            {
            }
        }

        /// <summary>
        /// Loads every card of kartlar into the one panel ticked in dataGridView3. For each card
        /// dataGridView4 is reloaded, cut down to that panel and filled with the schedule of the
        /// card's group, kart_oku reads the stored card into the card fields and kartyukle sends it
        /// as the card save does; its panel line is moved from listBox1 to listBox4.
        /// </summary>
        private void kartyukletum()
        {
            // seriadd takes column 0 of the ticked dataGridView3 rows whose column 1 is set. With
            // several ticked, the last one wins; with none, it stays 0.
            long seriadd = 0;
            bool hata = false;
            for (int dr1 = 0; dr1 < dataGridView3.RowCount; dr1++)
            {
                if (Convert.ToBoolean(dataGridView3[2, dr1].Value) == true && dataGridView3[1, dr1].Value != null)
                    seriadd = Convert.ToInt64(dataGridView3[0, dr1].Value);
            }
            using (SqlCeConnection cn = new SqlCeConnection(conString))
            {
                // If the database will not open, a message is shown, Application.Exit is called
                // and the method returns.
                try { cn.Open(); }
                catch
                {
                    cn.Close();
                    MessageBox.Show("DATABASE DOSYANIZ BULUNAMADI. Pth.ini'yi kontrol ediniz.");
                    Application.Exit();
                    return;
                }
                using (SqlCeCommand cmd = new SqlCeCommand("SELECT kartno,kart_grup FROM kartlar order by kartno", cn))
                {
                    SqlCeDataReader dr = cmd.ExecuteReader();
                    while (dr.Read())
                    {
                        // dataGridView4 is reloaded for each card because the loop below removes
                        // every row whose column 0 differs from seriadd. The loop walks backwards
                        // from RowCount-2, so removals do not shift rows still to be checked, and
                        // the last row is left alone.
                        ipleri_oku();
                        for (int i = dataGridView4.RowCount - 2; i >= 0; i--)
                        {
                            if (Convert.ToInt64(dataGridView4[0, i].Value) != seriadd) dataGridView4.Rows.RemoveAt(i);
                        }
                        if (dataGridView4.Rows.Count < 2)
                        {
                            listBox4.Items.Add("Panel listesi boş kayıt yapılamadı");
                            hata = true;
                            break;
                        }
                        // A card with no group gets an empty textBox22, so the panel row keeps no
                        // schedule and byte 6 is 33.
                        textBox22.Text = dr[1].ToString();
                        kart_grubu_detay_oku();
                        textBox1.Text = dr[0].ToString();
                        kart_oku();
                        // satir is the listBox1 count before kartyukle, which is the index of the
                        // first line kartyukle adds.
                        int satir = listBox1.Items.Count;
                        kartyukle();
                        // kartyukle adds the panel's line and the db2.sdf line to listBox1; an
                        // unreachable panel stops the run.
                        string son = Convert.ToString(listBox1.Items[satir]);
                        while (listBox1.Items.Count > satir) listBox1.Items.RemoveAt(satir);
                        listBox4.Items.Add(son);
                        // Any line not ending in the loaded text marks the run failed. Only an
                        // unreachable panel stops the loop; other failures go on to the next card.
                        if (!son.EndsWith(" KART YÜKLENDİ")) hata = true;
                        if (son.Contains("bağlantı kurulamıyor")) break;
                    }
                    cn.Close();
                }
            }
            // dataGridView4 is reloaded once more after the loop so it is no longer cut down to
            // one panel. olumsuz4 or olumlu4 then reports the overall result.
            ipleri_oku();
            if (hata) olumsuz4(); else olumlu4();
        }

        /// <summary>
        /// Checks each released key. Tab, Enter, Space, Backspace and Delete pass, as do the
        /// top-row digits 48-57 and the keypad digits 96-105. Any other key shows a message and
        /// empties the whole box, not just the last character.
        /// </summary>
        private void textBox49_KeyUp(object sender, KeyEventArgs e)
        {
            if ((e.KeyValue == 9) || (e.KeyValue == 13) || (e.KeyValue == 32) || (e.KeyValue == 8) || (e.KeyValue == 46)) return;
            if (((e.KeyValue >= 48) && (e.KeyValue <= 57)) || ((e.KeyValue >= 96) && (e.KeyValue <= 105)))
            {
            }
            else
            {
                MessageBox.Show("NUMERİK GİRİŞ YAPILMALI");
                textBox49.Text = "";
            }
        }

        /// <summary>
        /// This applies the same key filter as textBox49_KeyUp, for the last card number.
        /// </summary>
        private void textBox50_KeyUp(object sender, KeyEventArgs e)
        {
            if ((e.KeyValue == 9) || (e.KeyValue == 13) || (e.KeyValue == 32) || (e.KeyValue == 8) || (e.KeyValue == 46)) return;
            if (((e.KeyValue >= 48) && (e.KeyValue <= 57)) || ((e.KeyValue >= 96) && (e.KeyValue <= 105)))
            {
            }
            else
            {
                MessageBox.Show("NUMERİK GİRİŞ YAPILMALI");
                textBox50.Text = "";
            }
        }

        /// <summary>
        /// Opens a new, non-blocking Form6 on each click and hands it this form through its form2
        /// field.
        /// </summary>
        private void button30_Click(object sender, EventArgs e)
        {
            Form6 sform = new Form6();
            sform.form2 = this;
            sform.Show();
        }

        /// <summary>
        /// This uses the same pattern as button30_Click, with Form7.
        /// </summary>
        private void button31_Click(object sender, EventArgs e)
        {
            Form7 sform = new Form7();
            sform.form2 = this;
            sform.Show();
        }

        /// <summary>
        /// Both Form8 buttons open a new Form8 with this form as form2. foto records which button
        /// was used, 2 here and 1 for button34, and is set only after Show returns.
        /// </summary>
        private void button33_Click(object sender, EventArgs e)
        {
            Form8 sform = new Form8();
            sform.form2 = this;
            sform.Show();
            foto = 2;
        }

        private void button34_Click(object sender, EventArgs e)
        {
            Form8 sform = new Form8();
            sform.form2 = this;
            sform.Show();
            foto = 1;
        }

        /// <summary>
        /// Setting textBox60 to "1" makes the next mouse down on comboBox6 call rota_oku once, so
        /// the route list is reread after Form9 has been opened.
        /// </summary>
        private void button32_Click(object sender, EventArgs e)
        {
            textBox60.Text = "1"; //rota adı seçileceği için combobox'ın ikinci eventi olan okuyucuları tikleme i çalıştırma
            Form9 sform = new Form9();
            sform.form2 = this;
            sform.Show();
        }

        /// <summary>
        /// rota_oku runs only while textBox60 holds "1". The flag is reset first, so later clicks
        /// do not reread.
        /// </summary>
        private void comboBox6_MouseDown(object sender, MouseEventArgs e)
        {
            if(textBox60.Text=="1")
            {
                textBox60.Text = "0";
                rota_oku();
            }
        }

        /// <summary>
        /// Clears every tick and selection in dataGridView27, then ticks each row whose term id
        /// (column 2) and reader id (column 3) match a rota_det record of the routes whose tanim
        /// equals the chosen item. If several routes share that tanim, the readers of all of them
        /// are ticked. Both loops leave out the last grid row.
        /// </summary>
        private void comboBox6_SelectedIndexChanged(object sender, EventArgs e)
        {
            for (int i1 = 0; i1 < dataGridView27.RowCount - 1; i1++)
            {
                dataGridView27[0, i1].Value = false;
                dataGridView27[0, i1].Selected = false;
            }
            using (SqlCeConnection conn = new SqlCeConnection(conString))
            {
                    conn.Open();
                    using (SqlCeCommand cmd = new SqlCeCommand("SELECT rota_no,term_id,reader_id FROM rota_det where rota_no in (select rota_no from rota where tanim=@tanim)", conn))
                    {
                        cmd.Parameters.AddWithValue("@tanim", comboBox6.SelectedItem);
                        using (SqlCeDataReader dr = cmd.ExecuteReader())
                        while (dr.Read())
                        {
                            Int64 term, reader;
                            term = Convert.ToInt64(dr[1].ToString());
                            reader = Convert.ToInt64(dr[2].ToString());
                            // Each record scans the whole grid, so a record ticks every row that
                            // repeats its pair.
                            for (int i1 = 0; i1 < dataGridView27.RowCount - 1; i1++)
                            {
                                if ((term == Convert.ToInt64(dataGridView27[2, i1].Value)) && (reader == Convert.ToInt64(dataGridView27[3, i1].Value)))
                                {
                                    dataGridView27[0, i1].Value = true;
                                    dataGridView27[0, i1].Selected = true;
                                }
                            }
                        }
                        conn.Close();
                    }
            }
        }

        /// <summary>
        /// Emptying the combo text unticks all rows, as a new selection does before ticking.
        /// </summary>
        private void comboBox6_TextChanged(object sender, EventArgs e)
        {
            if (comboBox6.Text == "")
            {
                for (int i1 = 0; i1 < dataGridView27.RowCount - 1; i1++)
                {
                    dataGridView27[0, i1].Value = false;
                    dataGridView27[0, i1].Selected = false;
                }
            }
        }

        /// <summary>
        /// Rebuilds dataGridView27 from the reader table, ordered by r_termid then r_id: column 2
        /// gets r_termid, column 3 r_id, column 1 tanim, and column 0 is unticked. These are the
        /// columns comboBox6_SelectedIndexChanged compares. If the database will not open, a
        /// message is shown and Application.Exit is called.
        /// </summary>
        private void okuyucu_oku_ziyaretci()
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
                dataGridView27.Rows.Clear();
                using (SqlCeCommand cmd = new SqlCeCommand("SELECT r_termid,r_id,tanim FROM reader order by r_termid,r_id", conn))
                {
                    SqlCeDataReader dr = cmd.ExecuteReader();
                    Int32 satir = 0;
                    while (dr.Read())
                    {
                        // Only readers with a description get a row. satir tracks the row index,
                        // since skipped records add no row.
                        if (Convert.ToString(dr[2]) != "")
                        {
                            dataGridView27.Rows.Add();
                            dataGridView27[2, satir].Value = dr[0];
                            dataGridView27[3, satir].Value = dr[1];
                            dataGridView27[1, satir].Value = dr[2];
                            dataGridView27[0, satir].Value = false;
                            satir++;
                        }
                    }
                    conn.Close();
                }
            }
        }

        /// <summary>
        /// Fills the report door list dataGridView8 from the reader table: 0 tick, 1 tanim,
        /// 2 r_termid, 3 the "0"/"1" flag of dataGridView8_CellEndEdit, 4 r_id.
        /// </summary>
        private void kapi_oku()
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
                dataGridView8.Rows.Clear();
                using (SqlCeCommand cmd = new SqlCeCommand("SELECT r_termid,r_id,tanim FROM reader order by r_termid,r_id", conn))
                {
                    SqlCeDataReader dr = cmd.ExecuteReader();
                    Int32 satir = 0;
                    while (dr.Read())
                    {
                        if (Convert.ToString(dr[2]) != "")
                        {
                            dataGridView8.Rows.Add();
                            dataGridView8[2, satir].Value = dr[0];
                            // Unlike dataGridView27, r_id goes to column 4 here, and column 3
                            // starts as "0" for every row.
                            dataGridView8[4, satir].Value = dr[1];
                            dataGridView8[1, satir].Value = dr[2];
                            dataGridView8[3, satir].Value = "0";
                            dataGridView8[0, satir].Value = false;
                            satir++;
                        }
                    }
                    conn.Close();
                }
            }
        }
    }
}
