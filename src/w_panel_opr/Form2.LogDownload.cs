/*
 * Downloads stored card readings from a list of access panels over TCP, appends them to text
 * files, and moves them into a SQL Server Compact database. The button handler clears the lists,
 * sets nbag to -1 and starts timer7. Each timer7 tick then works on one panel; a panel that
 * answers "more data" keeps the same nbag with aynit set, so the next tick continues its transfer.
 * A finished transfer is written to gecici.txt, copied to datalar.txt and to month files, then
 * deleted. Once every grid row has been visited, the lines gathered in listBox7 become
 * kart_hareket or ziyaretci_hareket rows. timer8 sends another command and writes the listBox5
 * lines to the same files with running sequence numbers, while the TextChanged handlers keep
 * path.txt in step with the two folder boxes.
 */
using System;
using System.Windows.Forms;
using System.IO;
using System.Data.SqlServerCe;
using System.Net.Sockets;

namespace w_panel_opr
{
    public partial class Form2 : Form
    {
        //********************************************************************************************************************
        // datalar
        private void timer7_Tick(object sender, EventArgs e)
        {
            // dici is the running sum for the final checksum test; it is an int, so only its low
            // byte is compared with chksum.
            int dici = 0;
            // timer7 stays off for the whole tick, so a long network wait or database pass cannot
            // start a second tick. Each path turns it back on at bitti12, except the
            // all-panels-finished branch and panelhata2, which return without doing so and so end
            // the polling.
            timer7.Enabled = false;
            progressBar1.Maximum = 128;
            // The bar is a busy indicator, not a percentage. A value of 128 is reset to 0 and then
            // incremented to 1, so it cycles through 1..128.
            if (progressBar1.Value > 127) progressBar1.Value = 0;
            progressBar1.Value++;
            // aynit is 1 while a panel is partway through a multi-block transfer. Jumping to
            // devam1 skips the buffer reset and the nbag advance below, so the next block is
            // appended to the same buffer for the same panel.
            if (aynit == 1) goto devam1;
            //*******************************************************************************************************************

            string bos = new string(' ', 3040000);  //  300000 satr data  ethernet-tcp
            // Each panel gets a fresh buffer of 3,040,000 space bytes (ASCII 32). Received 16-byte
            // records are copied into it from index datau, which starts at 0 here along with the
            // block counter and checksum.
            data = System.Text.Encoding.ASCII.GetBytes(bos);
            datau = 0;
            datasayisi = 0;
            chksum = 0;
            // nbag starts at -1 from the button handler, so the first tick reaches row 0.
            nbag++;

            // Once nbag reaches dataGridView2.RowCount - 1, downloading ends and the rows
            // collected in listBox7 are moved into the database; with a RowCount of 1 the "no
            // panel" message is shown.
            if (nbag >= dataGridView2.RowCount - 1)   // bilgisayarda tanımlı paneller bitti, datalar veritabanına aktarılıyor
            {
                nbag = 0;
                timer7.Enabled = false;
                if (dataGridView2.RowCount == 1)
                {
                    listBox6.Items.Add("Bağlı panel bulunamadı");
                }
                else if (listBox5.Items.Count < 1) listBox6.Items.Add("KAYDEDİLECEK bilgi yok");
                else listBox6.Items.Add("İşlem tamamlandı");
                rchmesaj.Text = "Datalar indirildi";
                // textBox31 shows how many display lines were collected in listBox5.
                textBox31.Text = listBox5.Items.Count.ToString();
                progressBar1.Value = 0;
                onl = 0;
                tusaktif = 0;   // tuşları aktif hale getiriyor
                // DoEvents lets the status text and counter repaint before the database loop,
                // which runs on the UI thread.
                Application.DoEvents();

                // kart hareketleri veritabanına aktarılıyor
                using (SqlCeConnection baglanti = new SqlCeConnection(conString))
                {
                    baglanti.Open();
                    // Each listBox7 line is "dd-MM-yyyy  HH:mm:ss  ", a 13-digit card, then the
                    // reader, terminal and direction codes, each two digits and preceded by two
                    // spaces. The Substring offsets below depend on this exact layout.
                    for (int sira = 0; sira < listBox7.Items.Count; sira++)
                    {
                        string satir = Convert.ToString(listBox7.Items[sira]);
                        if (satir == "") continue;

                        string ad = "";
                        string soyad = "";
                        string sicil = "";
                        string bolum = "";
                        long kartGrup = 0;
                        double saatUcret = 0;
                        string readerTanim = "";
                        string termTanim = "";
                        int hane = Convert.ToInt16(textBox32.Text);
                        // The card is the last hane digits of the 13-digit field at positions
                        // 22-34. With textBox32 = "4" this is Substring(31, 4), the same
                        // truncation used for listBox5.
                        long kartno = Convert.ToInt64(satir.Substring(22 + (13 - hane), hane));
                        // The terminal id is at characters 41-42 and the reader id at 37-38,
                        // because the reader field comes first in the line.
                        int termId = Convert.ToInt16(satir.Substring(41, 2));
                        int readerId = Convert.ToInt16(satir.Substring(37, 2));
                        DateTime tarih;
                        try
                        {
                            // The first 20 characters hold the date, with two spaces before the
                            // time. A line that does not parse is skipped and does not stop the
                            // import.
                            tarih = DateTime.ParseExact(satir.Substring(0, 20), "dd-MM-yyyy  HH:mm:ss", culture);
                        }
                        catch
                        {
                            continue;
                        }
                        int girCik = Convert.ToInt16(satir.Substring(45, 2));

                        // If several terminal rows match, the last one read wins; if none match,
                        // termTanim stays empty.
                        using (SqlCeCommand komut = new SqlCeCommand("SELECT t.tanim FROM terminal t where t.term_id=@term_id", baglanti))
                        {
                            komut.Parameters.AddWithValue("@term_id", termId);
                            using (SqlCeDataReader oku = komut.ExecuteReader())
                            while (oku.Read())
                            {
                                termTanim = oku[0].ToString();
                            }
                        }

                        // For example, girCik 1 with reader 2 gives "GİRİŞ-2". Codes other than 1
                        // or 2 leave just the reader number.
                        if (girCik == 1) readerTanim = "GİRİŞ-" + readerId;
                        else if (girCik == 2) readerTanim = "ÇIKIŞ-" + readerId;
                        else readerTanim = Convert.ToString(readerId);

                        // A matching reader row for this terminal replaces the generated
                        // description. Errors from this lookup are ignored, so the default text is
                        // kept.
                        try
                        {
                            using (SqlCeCommand komut = new SqlCeCommand("SELECT r_id,tanim FROM reader where r_termid = @r_termid and r_id=@r_id", baglanti))
                            {
                                komut.Parameters.AddWithValue("@r_termid", termId);
                                komut.Parameters.AddWithValue("@r_id", readerId);
                                using (SqlCeDataReader oku = komut.ExecuteReader())
                                while (oku.Read())
                                {
                                    readerTanim = Convert.ToString(oku[1]);
                                }
                            }
                        }
                        catch (Exception)
                        {
                        }

                        // personel kartı
                        int bulundu = 0;
                        // Only cards with kart_grup > 0 count as staff cards; a NULL hourly rate
                        // becomes 0.
                        using (SqlCeCommand komut = new SqlCeCommand("SELECT ad,soyad,sicil,bolum,kart_grup,saat_ucret FROM kartlar where kartno=@kartno and kart_grup>0", baglanti))
                        {
                            komut.Parameters.AddWithValue("@kartno", kartno);
                            using (SqlCeDataReader oku = komut.ExecuteReader())
                            while (oku.Read())
                            {
                                bulundu = 1;
                                ad = oku[0].ToString();
                                soyad = oku[1].ToString();
                                sicil = oku[2].ToString();
                                bolum = oku[3].ToString();
                                kartGrup = Convert.ToInt64(oku[4]);
                                saatUcret = oku[5] == DBNull.Value ? 0 : Convert.ToDouble(oku[5]);
                            }
                        }
                        // A matched staff card gets one kart_hareket row and the loop moves on, so
                        // the visitor lookup runs only for cards not found here. A SqlCeException
                        // from the insert is ignored, so one failing row does not stop the rest.
                        if (bulundu == 1)
                        {
                            using (SqlCeCommand komut = new SqlCeCommand("INSERT INTO kart_hareket(kartno,tarih,term_id,reader_id,ad,soyad,sicil,bolum,kart_grup,reader_tanim,term_tanim,saat_ucret,gir_cik) VALUES (@kartno,@tarih,@term_id,@reader_id,@ad,@soyad,@sicil,@bolum,@kart_grup,@r_tanim,@t_tanim,@saat_ucret,@gir_cik )", baglanti))
                            {
                                komut.Parameters.AddWithValue("@kartno", kartno);
                                komut.Parameters.AddWithValue("@tarih", tarih);
                                komut.Parameters.AddWithValue("@term_id", termId);
                                komut.Parameters.AddWithValue("@reader_id", readerId);
                                komut.Parameters.AddWithValue("@ad", ad);
                                komut.Parameters.AddWithValue("@soyad", soyad);
                                komut.Parameters.AddWithValue("@sicil", sicil);
                                komut.Parameters.AddWithValue("@bolum", bolum);
                                komut.Parameters.AddWithValue("@kart_grup", kartGrup);
                                komut.Parameters.AddWithValue("@saat_ucret", saatUcret);
                                komut.Parameters.AddWithValue("@r_tanim", readerTanim);
                                komut.Parameters.AddWithValue("@t_tanim", termTanim);
                                komut.Parameters.AddWithValue("@gir_cik", girCik);
                                try
                                {
                                    komut.ExecuteNonQuery();
                                }
                                catch (SqlCeException)
                                {
                                }
                            }
                            continue;
                        }

                        // ziyaretçi kartı
                        bulundu = 0;
                        // A visitor card matches only if the reading time is at or after
                        // giris_tarih and at or before cikis_tarih, or if cikis_tarih is NULL.
                        // Readings that match neither table are dropped.
                        using (SqlCeCommand komut = new SqlCeCommand("SELECT ad,soyad FROM ziyaretci where kartno=@kartno and giris_tarih<=@tarih and (cikis_tarih>=@tarih or cikis_tarih is null)", baglanti))
                        {
                            komut.Parameters.AddWithValue("@kartno", kartno);
                            komut.Parameters.AddWithValue("@tarih", tarih);
                            using (SqlCeDataReader oku = komut.ExecuteReader())
                            while (oku.Read())
                            {
                                bulundu = 1;
                                ad = oku[0].ToString();
                                soyad = oku[1].ToString();
                            }
                        }
                        if (bulundu == 0) continue;
                        using (SqlCeCommand komut = new SqlCeCommand("INSERT INTO ziyaretci_hareket(kartno,tarih,term_id,reader_id,ad,soyad,reader_tanim,term_tanim) VALUES (@kartno,@tarih,@term_id,@reader_id,@ad,@soyad,@r_tanim,@t_tanim)", baglanti))
                        {
                            komut.Parameters.AddWithValue("@kartno", kartno);
                            komut.Parameters.AddWithValue("@tarih", tarih);
                            komut.Parameters.AddWithValue("@term_id", termId);
                            komut.Parameters.AddWithValue("@reader_id", readerId);
                            komut.Parameters.AddWithValue("@ad", ad);
                            komut.Parameters.AddWithValue("@soyad", soyad);
                            komut.Parameters.AddWithValue("@r_tanim", readerTanim);
                            komut.Parameters.AddWithValue("@t_tanim", termTanim);
                            try
                            {
                                komut.ExecuteNonQuery();
                            }
                            catch (SqlCeException)
                            {
                            }
                        }
                    }
                    baglanti.Close();
                }
                // Returning here leaves timer7 disabled, so the cycle stops until the button
                // starts it again.
                return;
            }

            // Grid columns are 0 enable flag, 1 address, 2 port, 3 panel id. A row whose flag is
            // off goes to kapat, which also closes any client left in that slot when turb is 0.
            if (Convert.ToBoolean(dataGridView1[0, nbag].Value) == false) goto kapat;
            object adres = dataGridView1[1, nbag].Value;
            port = Convert.ToInt32(dataGridView1[2, nbag].Value);
            tpsonl = Convert.ToString(adres);
            // An empty address skips the row without touching tcpClient, and the next tick moves
            // to the following row.
            if (tpsonl == "") goto bitti12;
            terminalid = Convert.ToInt16(dataGridView1[3, nbag].Value);
            // tcpClient holds one client per row. An existing client is reused, and devam1
            // reconnects it only if it has dropped.
            if (tcpClient[nbag] != null) goto devam1;

        nesne:
            tcpClient[nbag] = new TcpClient();	// Construct the client.
            try
            {
                // ConnectAsync is waited on for at most 1000 ms. A timeout and an exception both
                // log the failure and go to odev, which keeps the timer running for the next
                // panel.
                if (!tcpClient[nbag].ConnectAsync(tpsonl, port).Wait(1000))
                {
                    // connection failure
                    listBox6.Items.Add("Panel ID " + terminalid + " bağlantı kurulamıyor");
                    goto odev;
                }
                tcpClient[nbag].ReceiveBufferSize = 516; // 34*15+2 almak için
            }
            catch
            {
                listBox6.Items.Add("Panel ID " + terminalid + " bağlantı kurulamıyor");
                goto odev;
            }

        devam1:
            if (tcpClient[nbag].Connected == false) goto nesne;
            // Builds the 9-byte request: command 103, block number in byte 1, zeros in bytes 2-6,
            // checksum in byte 7 and 9 in byte 8.
            ethtx9[0] = 103;
            // Byte 1 equals datasayisi for 0-9 and is 10 for anything larger. For example,
            // datasayisi 3 gives a checksum of (103 + 3) % 256 = 106.
            if (datasayisi == 0) ethtx9[1] = 0;
            if (datasayisi == 1) ethtx9[1] = 1;
            if (datasayisi == 2) ethtx9[1] = 2;
            if (datasayisi == 3) ethtx9[1] = 3;
            if (datasayisi == 4) ethtx9[1] = 4;
            if (datasayisi == 5) ethtx9[1] = 5;
            if (datasayisi == 6) ethtx9[1] = 6;
            if (datasayisi == 7) ethtx9[1] = 7;
            if (datasayisi == 8) ethtx9[1] = 8;
            if (datasayisi == 9) ethtx9[1] = 9;
            if (datasayisi > 9) ethtx9[1] = 10;
            ethtx9[2] = 0;
            ethtx9[3] = 0;
            ethtx9[4] = 0;
            ethtx9[5] = 0;
            ethtx9[6] = 0;
            ethtx9[8] = 9;
            // Byte 7 is the sum of bytes 0-6 modulo 256; byte 8 is not part of the sum.
            ethtx9[7] = Convert.ToByte((ethtx9[0] + ethtx9[1] + ethtx9[2] + ethtx9[3] + ethtx9[4] + ethtx9[5] + ethtx9[6]) % 256);
            // After no(1) the reply is read from bytes: bytes[0] is the status and the payload
            // starts at bytes[1].
            no(1);
            if (bytes[0] == 49 | bytes[0] == 50)          // 49 daha fazla data var, 50 son data
            {
                // A space right after the status means the panel holds no records, so the transfer
                // ends through kapat.
                if (bytes[1] == 32)
                {
                    goto kapat;
                }
                UInt32 i;
                // The payload is read as 16-byte records at offsets 1, 17, 33 and so on. A record
                // starting with a space ends the block. One starting with '@' (64) is the trailer
                // holding the checksum and length of the whole transfer.
                for (i = 1; i < 514; i += 16)
                {
                    if (bytes[i] == 32) break;                    // boşlukta durdu
                    if (bytes[i] == 64)
                    {
                        chksum = bytes[i + 1];
                        datauzunluk = bytes[i + 2];
                        break;
                    }         // DATA BİTİŞİ

                    // Each ordinary record is copied unchanged onto the end of data, advancing
                    // datau by 16.
                    data[datau] = bytes[i];
                    datau++;
                    data[datau] = bytes[i + 1];
                    datau++;
                    data[datau] = bytes[i + 2];
                    datau++;
                    data[datau] = bytes[i + 3];
                    datau++;
                    data[datau] = bytes[i + 4];
                    datau++;
                    data[datau] = bytes[i + 5];
                    datau++;
                    data[datau] = bytes[i + 6];
                    datau++;
                    data[datau] = bytes[i + 7];
                    datau++;
                    data[datau] = bytes[i + 8];
                    datau++;
                    data[datau] = bytes[i + 9];
                    datau++;
                    data[datau] = bytes[i + 10];
                    datau++;
                    data[datau] = bytes[i + 11];
                    datau++;
                    data[datau] = bytes[i + 12];
                    datau++;
                    data[datau] = bytes[i + 13];
                    datau++;
                    data[datau] = bytes[i + 14];
                    datau++;
                    data[datau] = bytes[i + 15];
                    datau++;

                }
                // With status 49 the block counter rises but is held at 10, aynit makes the next
                // tick resume at devam1, and bitti12 restarts the timer.
                if (bytes[0] == 49)              // daha fazla data var
                {
                    datasayisi++;   // max 10
                    if (datasayisi > 10) datasayisi = 10;
                    timer1.Enabled = true;
                    transferhata = 0;
                    aynit = 1;
                    goto bitti12;
                }
                else
                {

                    // Status 50 marks the last block. The trailer length must equal the total byte
                    // count modulo 256; for example 20 records are 320 bytes, which must report
                    // 64. A mismatch drops the whole transfer through kapat.
                    if (datauzunluk != datau % 256) goto kapat;

                    dici = 0;
                    // The checksum is the sum of every received byte cut to one byte. If it fails,
                    // the panel is not asked to erase anything.
                    for (i = 0; i < datau; i++)
                    {
                        dici += data[i];

                    }
                    if (chksum != (byte)dici) goto kapat;

                    string by, bz, ca, cb, cc, cd, ce, cf, cg, ch, ci, cj, ck, cl, cm, cn;
                    // An existing gecici.txt means an earlier save never finished. It is not
                    // overwritten; the panel is abandoned through panelhata2, which also stops the
                    // timer cycle.
                    if (File.Exists(directorym + "gecici.txt") == true)
                    {

                        goto panelhata2;

                    }
                    StreamWriter SW = new StreamWriter(directorym + "gecici.txt"); // datalar önce geçici dosyaya kaydediliyor
                    // Each record becomes decimal text, with byte values below 100 padded to two
                    // digits. Bytes 0-5 are day, month, two-digit year, hour, minute and second;
                    // 6-10 form the card; 11, 13 and 15 are the terminal, reader and direction
                    // codes as the database import reads them.
                    for (i = 0; i < datau; i += 16)
                    {
                        by = data[i].ToString("00");
                        bz = data[i + 1].ToString("00");
                        ca = data[i + 2].ToString("00");
                        cb = data[i + 3].ToString("00");
                        cc = data[i + 4].ToString("00");
                        cd = data[i + 5].ToString("00");
                        ce = data[i + 6].ToString("00");
                        cf = data[i + 7].ToString("00");
                        cg = data[i + 8].ToString("00");
                        ch = data[i + 9].ToString("00");
                        ci = data[i + 10].ToString("00");
                        cj = data[i + 11].ToString("00");
                        ck = data[i + 12].ToString("00");
                        cl = data[i + 13].ToString("00");
                        cm = data[i + 14].ToString("00");
                        cn = data[i + 15].ToString("00");

                        // A record whose first four bytes (day, month, year, hour) are all zero
                        // counts as empty and is skipped.
                        if (by == "00" && bz == "00" && ca == "00" && cb == "00")
                        {
                            // boş kayıt atlanıyor
                        }
                        else
                        {
                            string d26bbb = "00000";
                            string d26bbbb = "00000";

                            // Bytes ce..ci are combined into the card number as ce*2^32 + cf*2^24 +
                            // cg*2^16 + ch*2^8 + ci. For example, cf=0, cg=1, ch=2, ci=3 with ce=0
                            // gives 66051. With textBox32 set to "4", that becomes 6051.
                            long l26 = Convert.ToInt64(ce) * 4294967296;   // db yapısı long olarak
                            long l27 = Convert.ToInt64(cf) * 16777216;   // 2/^24
                            long l28 = Convert.ToInt64(cg) * 65536;   // 2/^16
                            long l29 = Convert.ToInt64(ch) * 256;   // 2/^8
                            long l30 = l26 + l27 + l28 + l29 + Convert.ToInt64(ci);  // 2/^0
                            // l30i keeps the full value, limited to 13 digits, for listBox7 and
                            // the database. l30 is cut below to the number of digits in textBox32
                            // for display and for the text files.
                            long l30i = l26 + l27 + l28 + l29 + Convert.ToInt64(ci);
                            // 13 haneli format
                            d26bbb = "0000000000000";
                            l30i %= 10000000000000;
                            // A textBox32 value outside "1"-"13" leaves l30 uncut and formatted
                            // with "00000".
                            switch (textBox32.Text)
                            {
                                case "1": { d26bbbb = "0"; l30 %= 10; break; }
                                case "2": { d26bbbb = "00"; l30 %= 100; break; }
                                case "3": { d26bbbb = "000"; l30 %= 1000; break; }
                                case "4": { d26bbbb = "0000"; l30 %= 10000; break; }
                                case "5": { d26bbbb = "00000"; l30 %= 100000; break; }
                                case "6": { d26bbbb = "000000"; l30 %= 1000000; break; }
                                case "7": { d26bbbb = "0000000"; l30 %= 10000000; break; }
                                case "8": { d26bbbb = "00000000"; l30 %= 100000000; break; }
                                case "9": { d26bbbb = "000000000"; l30 %= 1000000000; break; }
                                case "10": { d26bbbb = "0000000000"; l30 %= 10000000000; break; }
                                case "11": { d26bbbb = "00000000000"; l30 %= 100000000000; break; }
                                case "12": { d26bbbb = "000000000000"; l30 %= 1000000000000; break; }
                                case "13": { d26bbbb = "0000000000000"; l30 %= 10000000000000; break;}
                            }

                            string o34;
                            // radioButton13 decides whether the display line includes seconds.
                            // Either way the line starts "dd-MM-20yy", which timer8 relies on for
                            // its month key.
                            if (radioButton13.Checked == true)
                            {
                                o34 = by + "-" + bz + "-20" + ca + "  " + cb + ":" + cc + ":" + cd + "  " + l30.ToString(d26bbbb) + "  " + cl + "  " + cj;
                                listBox5.Items.Add(o34);
                            }
                            else
                            {
                                o34 = by + "-" + bz + "-20" + ca + "  " + cb + ":" + cc + "  " + l30.ToString(d26bbbb) + "  " + cl + "  " + cj;
                                listBox5.Items.Add(o34);

                            }

                            // listBox7 always gets the seconds and the 13-digit card, so the fixed
                            // offsets in the database import line up.
                            listBox7.Items.Add(by + "-" + bz + "-20" + ca + "  " + cb + ":" + cc + ":" + cd + "  " + l30i.ToString(d26bbb) + "  " + cl + "  " + cj + "  " + cn);  // kart hareket tablosuna aktarılacak satırlar

                            string geciciSatir;
                            int gir_cik1;

                            // Only "02" writes 0 to the text file; "01" and any other code write
                            // 1.
                            if (cn == "01") gir_cik1 = 1;
                            else if (cn == "02") gir_cik1 = 0;
                            else gir_cik1 = 1;

                            // The gecici.txt line holds terminal, reader digit, comma, 10-digit
                            // card, comma, direction, then "20yy/MM/dd HH:mm:ss 000". For example,
                            // terminal 05, reader 3, card 6051 and direction 1 start the line as
                            // "053,0000006051,1".
                            geciciSatir = cj + data[i + 13].ToString("0") + "," + l30.ToString("0000000000") + "," + gir_cik1 + " 20" + ca + "/" + bz + "/" + by + " " + cb + ":" + cc + ":" + cd + " 000";
                            SW.WriteLine(geciciSatir);  // gecici dosya

                        }


                    } SW.Close();

                    // Counting the lines just written shows whether anything was saved; the panel
                    // is asked to erase its memory only in that case.
                    aynit = 0;
                    System.IO.StreamReader SRd;
                    int sayd;


                    SRd = new StreamReader(directorym + "gecici.txt");
                    sayd = 0;
                    while (SRd.Peek() >= 0)
                    {
                        SRd.ReadLine();
                        sayd++;
                    }
                    SRd.Close();


                    if (sayd > 0)
                    {
                        // panelin hafızası siliniyor
                        aynit = 0;
                        transferhata = 0;
                        // Command 8 with byte 1 = 0 has a checksum of 8. Only a reply status of 49
                        // lets the file copying go ahead; any other reply leaves gecici.txt in
                        // place and stops through panelhata2.
                        ethtx9[0] = (8);
                        ethtx9[1] = (0);
                        ethtx9[2] = (0);
                        ethtx9[3] = (0);
                        ethtx9[4] = (0);
                        ethtx9[5] = (0);
                        ethtx9[6] = (0);
                        ethtx9[8] = (9);
                        ethtx9[7] = Convert.ToByte((ethtx9[0] + ethtx9[1] + ethtx9[2] + ethtx9[3] + ethtx9[4] + ethtx9[5] + ethtx9[6]) % 256);
                        no(1);
                        if (bytes[0] == 49)
                        {
                            goto devamdat;
                        }
                        else
                        {
                            listBox6.Items.Add("Panel ID " + terminalid + " silmede hata oluştu gecici.txt kontrol ediniz");
                            goto panelhata2;
                        }


                    devamdat:

                        String w34 = textBox33.Text;   // a
                        String w35 = textBox34.Text;   // b

                        // DATALAR .TXT ANA DOSYAYA EKLEME

                        String d24 = w34 + "datalar.txt";
                        long arttir = 0;
                        // If datalar.txt is missing, its folder is created if needed and
                        // File.AppendText creates the file.
                        if (File.Exists(d24) == true)
                        {
                            System.IO.StreamReader SR11 = new StreamReader(d24);
                            while (SR11.Peek() >= 0)
                            {
                                SR11.ReadLine();
                                arttir++;
                            }
                            SR11.Close();
                        }
                        else
                        {
                            if (Directory.Exists(w34) == true) goto devamw3;
                            System.IO.Directory.CreateDirectory(w34);
                        }
                    devamw3:
                        StreamWriter SW3 = File.AppendText(d24);

                        // Every gecici.txt line is appended unchanged to datalar.txt.
                        System.IO.StreamReader SR12 = new StreamReader(directorym + "gecici.txt");

                        while (SR12.Peek() >= 0)  // dosyanın sonunda değil
                        {
                            String h32 = SR12.ReadLine();
                            // burası ana datalar.txt
                            SW3.WriteLine(h32);


                        }

                        SW3.Close();
                        SR12.Close();
                        arttir = 0;        // yeni dosya yolunda başlasın

                        String d26, d27, e25;
                        // ay-yıl dosyası ilk kayda göre belirleniyor
                        SR12 = new StreamReader(directorym + "gecici.txt");

                        // The first month file is named from the first line: characters 22-23
                        // (month) and 17-20 (year) give "MM-yyyy". These offsets hold when the
                        // terminal-and-reader part is three characters and the card ten digits, as
                        // in "053,0000006051,1 2024/03/07", which gives "03-2024".
                        d27 = SR12.ReadLine();
                        d27 = d27.Substring(22,2) + "-" + d27.Substring(17, 4);
                        SR12.Close();
                        e25 = d27;
                        d24 = w35 + d27 + ".txt";
                        arttir = 0;

                        if (File.Exists(d24) == true)
                        {
                            System.IO.StreamReader SR11 = new StreamReader(d24);
                            while (SR11.Peek() >= 0)
                            {
                                SR11.ReadLine();
                                arttir++;
                            }
                            SR11.Close();
                        }
                        else
                        {
                            if (Directory.Exists(w35) == true) goto devamw4;
                            System.IO.Directory.CreateDirectory(w35);
                        }
                    devamw4:
                        System.IO.StreamReader SR13 = new StreamReader(directorym + "gecici.txt");
                        while (SR13.Peek() >= 0)  // dosyanın sonunda değil
                        {


                            StreamWriter SW77;
                            d26 = SR13.ReadLine();
                            d27 = d26;
                            d27 = d27.Substring(22, 2) + "-" + d27.Substring(17, 4);
                            // Each line reopens the current month file for appending. If the
                            // line's month differs, the writer is closed, the target switches to
                            // that month's file and the loop tries again, so every line lands in
                            // the file of its own month.
                            while (true)    // ay değişince yeni ay dosyasına geçiliyor
                            {
                                SW77 = File.AppendText(d24);


                                if (d27 == e25)
                                {
                                    arttir++;
                                    SW77.WriteLine(d26);
                                    break;
                                }
                                else
                                {
                                    SW77.Close();
                                    e25 = d27;
                                    d24 = w35 + d27 + ".txt";
                                    arttir = 0;
                                }

                            }
                            SW77.Close();




                        }
                        SR13.Close();
                        // gecici.txt is deleted only after both copies are written. If the run
                        // fails earlier the file stays, and the button then refuses to start a new
                        // run.
                        File.Delete(directorym + "gecici.txt");
                        // When turb is 0 the connection is closed after each panel, so the next
                        // visit to this row connects again.
                        if (turb == 0)
                        {
                            tcpClient[nbag].Close();
                        }
                        goto bitti;
                    }
                    // Nothing was written, so nothing is erased on the panel and the empty
                    // temporary file is removed.
                    if (turb == 0)
                    {
                        tcpClient[nbag].Close();
                    }
                    File.Delete(directorym + "gecici.txt");
                    goto bitti;
                }
            }
            // Reached when the status byte is neither 49 nor 50.
            if (turb == 0)
            {
                tcpClient[nbag].Close();
            }   // daha fazla data yok
            tusaktif = 0;  // tuşları aktif hale getiriyor
            aynit = 0;
            goto bitti12;

        #region yerler
        // Shared exits. kapat closes the connection and moves on to the next panel; panelhata2
        // logs an error and returns with the timer off; odev handles a failed connection; bitti
        // logs success and falls through to bitti12, which turns timer7 back on.
        kapat:
            if (turb == 0)
            {
                try
                {
                    tcpClient[nbag].Close();
                }
                catch { }
            }
            aynit = 0;
            tusaktif = 0;
            onl = 0;
            goto bitti12;
        panelhata2:
            if (turb == 0)
            {
                try
                {
                    tcpClient[nbag].Close();
                }
                catch { }
            }
            aynit = 0;
            listBox6.Items.Add("PANEL ID " + terminalid + " Hata oluştu gecici.txt kontrol ediniz");
            tusaktif = 0;   // tuşları aktif hale getiriyor  
            // return skips bitti12, so no further panels are polled in this run.
            return;
        odev:
            onl = 0;
            tusaktif = 0;   // tuşları aktif hale getiriyor  
            goto bitti12;
        bitti:
            listBox6.Items.Add("PANEL ID " + terminalid + " data transferi tamamlandı");
        # endregion
        bitti12:
            timer7.Enabled = true;
        }
        //  datalar
        //==============================================
        // datalar
        private void btndatalarikaydet_Click(object sender, EventArgs e)
        {
            // tusaktif is 1 while a download runs, so a click during it does nothing.
            if (tusaktif == 0)
            {
                // A leftover gecici.txt blocks a new download, with a beep and a message, until
                // the file is removed.
                if (File.Exists(directorym + "gecici.txt") == true)
                {
                    rchmesaj.Text = "Son bilgi kaydetme işlemi yarım kalmış (gecici.txt)";
                    timer1.Enabled = true;
                    rchmesaj.Visible = true;
                    mesajsayac = 0; // esc yapsa bile işlem yaptigi icin iptal edemez
                    Message.Beep(700, 50);
                    Message.Beep(0, 100);
                    Message.Beep(700, 50);
                    return;
                }
                listBox5.Items.Clear();
                listBox7.Items.Clear();
                listBox6.Items.Clear();
                transferhata = 0;
                tusaktif = 1;   // tuşları deaktif hale getiriyor  İşlem bitinçe eski haline gelecek
                timer2.Enabled = false;   // mesajı temizleme
                progressBar1.Value = 0;
                progressBar1.Maximum = 128;
                rchmesaj.Text = "Datalar indiriliyor";
                timer1.Enabled = true;
                rchmesaj.Visible = true;
                mesajsayac = 0; // esc yapsa bile işlem yaptigi icin iptal edemez

                //********      İNDİRME İŞLEMİ  **********

                timer7.Enabled = true;   // indir
                datasayisi = 0;

                Message.Beep(700, 10);


                aynit = 0;
                // With nbag at -1, the first tick's increment selects row 0. These fields are set
                // before Application.DoEvents because that call can dispatch a tick of the already
                // enabled timer7.
                nbag = -1;

                Application.DoEvents();

                // Both folder paths get a trailing backslash because file names are appended to
                // them directly. Changing the text also fires TextChanged, which rewrites path.txt
                // once path_yaz is 1.
                if (!textBox33.Text.EndsWith("\\")) textBox33.Text = textBox33.Text + "\\";
                if (!textBox34.Text.EndsWith("\\")) textBox34.Text = textBox34.Text + "\\";
            }
        }
        //  datalar
        //*****************************************************************************************
        // datalar
        private void timer8_Tick(object sender, EventArgs e)
        {
            // timer8 turns itself off, so each enable gives a single run.
            timer8.Enabled = false;
            String d27, d24;

            Int64 arttir;
            Int32 i;

            transferhata = 0;
            // Command 8 with byte 1 = 1 has a checksum of 9. Only a reply status of 49 lets the
            // listBox5 lines be saved; otherwise the error is shown and only timer2 is restarted.
            ethtx9[0] = (8);
            ethtx9[1] = (1);
            ethtx9[2] = (0);
            ethtx9[3] = (0);
            ethtx9[4] = (0);
            ethtx9[5] = (0);
            ethtx9[6] = (0);
            ethtx9[7] = Convert.ToByte((ethtx9[0] + ethtx9[1] + ethtx9[2] + ethtx9[3] + ethtx9[4] + ethtx9[5] + ethtx9[6]) % 256);
            ethtx9[8] = (9);
            no(1);
            if (bytes[0] == 49)
            {
            }
            else
            {


                transferhata++;
                rchmesaj.Text = "Silme işleminde hata oluştu 'gecici.txt' kontrol ediniz";
                timer1.Enabled = true;
                rchmesaj.Visible = true;
                mesajsayac = 0;
                tusaktif = 0; // işlem bitince tuşları eski haline getiriyor
                Message.Beep(700, 50);
                goto esk;

            }

            //***********************************************************
            // whole data file
            String d25 = textBox33.Text + "datalar.txt";

            // artt counts the lines already in datalar.txt, read as ISO-8859-9, so numbering
            // continues from there. With 120 lines present, the first new line is numbered
            // 0000000121.
            Int64 artt = 0;
            if (File.Exists(d25) == true)
            {
                System.IO.StreamReader SR14 = new StreamReader(d25,System.Text.Encoding.GetEncoding("iso-8859-9"));
                while (SR14.Peek() >= 0)
                {
                    SR14.ReadLine();
                    artt++;
                }
                SR14.Close();

            }
            else
            {
                if (Directory.Exists(textBox33.Text) == true) goto devamd3;
                System.IO.Directory.CreateDirectory(textBox33.Text);
            }

        devamd3:

            StreamWriter SW3 = File.AppendText(d25);

            for (i = 0; i < listBox5.Items.Count; i++)
            {
                long d66 = artt + i + 1;  // d66 dosyadaki satır sayısından 1 fazla başlasın
                string text0 = d66.ToString("0000000000") + "  " + listBox5.Items[i];
                SW3.WriteLine(text0);
            }
            SW3.Close();

            // ay ay dosyalara gönderme
            arttir = 0;
            int gg;

            // The month key is characters 3-9 of a listBox5 line, "MM-20yy" taken from its
            // "dd-MM-20yy" start, and it names the month file in textBox34's folder.
            d27 = listBox5.Items[0].ToString();
            d27 = d27.Substring(3,7);
            String e25 = d27;  // ilk kaydın ay-yıl bilgisi
            gg = 0;
            d24 = textBox34.Text + d27 + ".txt";

        // Each time control returns here, the current month file's lines are counted so that
        // file's numbering continues from them.
        devamd35:
            arttir = 0;
            if (File.Exists(d24) == true)
            {
                System.IO.StreamReader SR11 = new StreamReader(d24, System.Text.Encoding.GetEncoding("iso-8859-9"));
                while (SR11.Peek() >= 0)
                {
                    SR11.ReadLine();
                    arttir++;
                }
                SR11.Close();

            }
            else
            {
                if (Directory.Exists(textBox34.Text) == true) goto devamd31;
                System.IO.Directory.CreateDirectory(textBox34.Text);
            }

        devamd31:
            StreamWriter SW4 = File.AppendText(d24);
            for (i = gg; i < listBox5.Items.Count; i++)
            {
                d27 = listBox5.Items[i].ToString();
                d27 = d27.Substring(3, 7);

                // Lines of the same month get that file's next number. At the first line of
                // another month, the writer is closed and gg keeps that line's index; the jump
                // back opens the new month's file and resumes the loop at gg, so the line is
                // written there.
                if (d27 == e25)
                {
                    arttir++;
                    string text0 = arttir.ToString("0000000000") + "  " + listBox5.Items[i];

                    SW4.WriteLine(text0);


                }
                else
                {
                    SW4.Close();
                    d27 = listBox5.Items[i].ToString();
                    d27 = d27.Substring(3,7);
                    e25 = d27;
                    d24 = textBox34.Text + d27 + ".txt";
                    gg = i;
                    arttir = 0;
                    goto devamd35;
                }

            } // for


            SW3.Close();
            SW4.Close();

            File.Delete("gecici.txt");


            rchmesaj.Text = "DATALAR kaydedildi PANELİN hafızası silindi";

            progressBar1.Value = 0;
            timer1.Enabled = true;
            rchmesaj.Visible = true;

            tusaktif = 0;   // işlem bitince tuşları eski haline getiriyor
            mesajsayac = 0; // esc yapsa bile işlem yaptigi icin iptal edemez
        esk:
            timer2.Enabled = true;

        }
        //  datalar
        //***********************************************************

        private void textBox33_TextChanged(object sender, EventArgs e)
        {
            // path_yaz stays 0 until the user clicks a folder box, so loading the paths into the boxes
            // does not rewrite path.txt.
            if (path_yaz == 0) return;
            // Deleting and then appending writes path.txt fresh, with textBox33's path on the
            // first line and textBox34's on the second.
            String t12 = directorym + "path.txt";
            if (File.Exists(t12) == true) File.Delete(t12);
            StreamWriter fii = File.AppendText(t12);
            String t27 = textBox33.Text;
            fii.WriteLine(t27);
            t27 = textBox34.Text;
            fii.WriteLine(t27);
            fii.Close();
        }

        private void textBox34_TextChanged(object sender, EventArgs e)
        {
            // Same as textBox33's handler, so an edit in either box saves both paths.
            if (path_yaz == 0) return;
            String t12 = directorym + "path.txt";
            if (File.Exists(t12) == true) File.Delete(t12);
            StreamWriter fii = File.AppendText(t12);
            String t27 = textBox33.Text;
            fii.WriteLine(t27);
            t27 = textBox34.Text;
            fii.WriteLine(t27);
            fii.Close();
        }

        private void textBox33_MouseClick(object sender, MouseEventArgs e)
        {
            // The first click in either folder box turns on saving of path.txt for later edits.
            path_yaz = 1;
        }

        private void textBox34_MouseClick(object sender, MouseEventArgs e)
        {
            path_yaz = 1;
        }

    }
}
