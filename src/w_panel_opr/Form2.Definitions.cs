/*
 * Polls a list of network panels over TCP from a timer, one panel per tick, pulling stored records
 * in numbered blocks, checking their length and checksum, and filing them into a running log and
 * into per-month text files. Once the records are on disk, the panel is sent a second command.
 * Shared fields carry the polling state across ticks: nbag picks both the dataGridView1 row and
 * its tcpClient slot, aynit set to 1 makes the next tick continue with the same panel, and data,
 * datau and datasayisi hold the payload gathered so far. gecici.txt is a staging file that is
 * filled first, copied to both destinations, and deleted only after that. The rest of the class
 * keeps ipler.txt in step with the editable IP grid and rebuilds the polled grid from it through
 * ip_oku. It also loads lookup grids from a SQL Server Compact database; for each of those
 * loaders, a failed open shows a message and exits the application.
 */
using System;
using System.IO;
using System.Net.Sockets;
using System.Text;
using System.Windows.Forms;
using System.ComponentModel;
using System.Data.SqlServerCe;
//*****************************************************************

namespace w_panel_opr
{
    public partial class Form2 : Form
    {
        /// <summary>
        /// Each tick does one step for one panel. When aynit is not 1, it moves to the next row and
        /// starts a fresh transfer. When aynit is 1, it keeps the row, the buffer and the block
        /// counter and asks for the next block. A finished transfer writes the files, and any bad
        /// reply closes the link and clears aynit so the next tick moves on.
        /// </summary>
        private void timer9_Tick_1(object sender, EventArgs e)
        {
            // Forces a connect attempt when this row's tcpClient slot was never filled, because
            // reading Connected on a null slot would throw.
            bool yenibaglanti = false;
            if (aynit != 1)
            {
                // A new transfer starts with a buffer of spaces and zeroed counters, so nothing
                // from the previous panel's payload carries over.
                string data1 = new string(' ', 3040000);
                data = System.Text.Encoding.ASCII.GetBytes(data1);
                datau = 0;
                datasayisi = 0;
                chksum = 0;
                // Round robin over the rows: RowCount - 1 leaves out the grid's new-entry row, so
                // with three panel rows nbag runs 1, 2, 0, 1, and so on.
                nbag++;
                if (nbag >= (dataGridView1.RowCount - 1))
                    nbag = 0;
                // An unchecked row, or a row with an empty IP, ends the tick without connecting;
                // the next tick tries the following row.
                if (!Convert.ToBoolean(dataGridView1[0, nbag].Value))
                    return;
                object tespidi;
                tespidi = dataGridView1[1, nbag].Value;
                port = Convert.ToInt32(dataGridView1[2, nbag].Value);
                tpsonl = Convert.ToString(tespidi);
                if (tpsonl == "")
                    return;
                string st = Convert.ToString(dataGridView1[3, nbag].Value);
                // The two characters of the panel id column become the terminal number written
                // into each record.
                st = st.Substring(0, 2);
                // Convert.ToInt16 throws if the two characters are not digits. ip_oku fills this
                // column with exactly the first two characters of the panel id.
                terminalid = Convert.ToInt16(st);
                yenibaglanti = tcpClient[nbag] == null;
            }
            // Also runs in the middle of a multi-block transfer, so a dropped link is reopened
            // without losing the buffer. A connect that does not finish within one second, or that
            // throws, ends the tick. The slot keeps the new unconnected client, so the next visit
            // to this row tries again.
            while (yenibaglanti || !tcpClient[nbag].Connected)
            {
                yenibaglanti = false;
                // Keeps the log list short: above 40 entries it is emptied outright, otherwise the
                // oldest entries are removed until 20 remain.
                if (listBox7.Items.Count > 40)
                    listBox7.Items.Clear();
                while (listBox7.Items.Count > 20)
                {
                    listBox7.Items.RemoveAt(0);
                }
                tcpClient[nbag] = new TcpClient();
                try
                {
                    if (!tcpClient[nbag].ConnectAsync(tpsonl, port).Wait(1000))
                    {
                        return;
                    }
                    tcpClient[nbag].ReceiveBufferSize = 516;
                }
                catch
                {
                    return;
                }
            }
            // The bar moves one step per tick and wraps back to 0 after 127.
            progressBar1.Value++;
            progressBar1.Maximum = 128;
            if (progressBar1.Value > 127)
            {
                progressBar1.Value = 0;
            }
            // These start at 1 and are replaced by date groups in the payload. okuyucu stays 0 for
            // every record written here.
            int gun, ay, yil, okuyucu;
            okuyucu = 0;
            gun = 1;
            ay = 1;
            yil = 1;
            // Request frame: byte 1 carries the block number datasayisi, and byte 7 is the sum of
            // bytes 0 to 6 modulo 256. For block 2 this is 0x67 (103) + 2 + 1 = 106.
            ethtx9[0] = 0x67;
            ethtx9[1] = datasayisi;
            ethtx9[2] = 0;
            ethtx9[3] = 1;
            ethtx9[4] = 0;
            ethtx9[5] = 0;
            ethtx9[6] = 0;
            ethtx9[8] = 9;
            ethtx9[7] = Convert.ToByte((ethtx9[0] + ethtx9[1] + ethtx9[2] + ethtx9[3] + ethtx9[4] + ethtx9[5] + ethtx9[6]) % 256);
            // The code below reads the reply from bytes. A 49 in bytes[0] leads to storing the
            // block and waiting for more, a 50 leads to checking and filing the whole payload, and
            // any other value closes the link.
            no(1);
            if ((bytes[0] == 49) || (bytes[0] == 50))
            {
                // A 32 in the first group byte aborts the transfer. On block 0, the first group
                // byte must be 128, which the filing loop treats as a date group, so every record
                // gets its date from the payload.
                if (bytes[1] == 32)
                {
                    aynit = 0;
                    baglanti_kapat();
                    return;
                }
                if (datasayisi == 0)
                {
                    if (bytes[1] != 128)
                    {
                        aynit = 0;
                        baglanti_kapat();
                        return;
                    }
                }
                // Walks up to 129 four-byte groups starting at bytes[1] (i = 1, 5, ..., 513). A
                // group led by 0x20 ends the block's data. A group led by 0x40 is the trailer: its
                // second byte is the checksum and its third is the length, and it also ends the
                // scan. Every other group is appended to data.
                for (int i = 1; i < 514; i = i + 4)
                {
                    byte yaz;
                    yaz = bytes[i];
                    if (yaz == 0x20)
                        break;
                    if (yaz == 0x40)
                    {
                        chksum = bytes[i + 1];
                        datauzunluk = bytes[i + 2];
                        break;
                    }
                    // Stops before a group would run past the end of data and drops the transfer.
                    if (datau + 4 > data.Length)
                    {
                        aynit = 0;
                        baglanti_kapat();
                        return;
                    }
                    data[datau] = bytes[i];
                    datau++;
                    data[datau] = bytes[i + 1];
                    datau++;
                    data[datau] = bytes[i + 2];
                    datau++;
                    data[datau] = bytes[i + 3];
                    datau++;
                }
                // 49 means more blocks follow: the block number moves on and aynit = 1 keeps this
                // panel and this buffer for the next tick.
                if (bytes[0] == 49)
                {
                    datasayisi++;
                    aynit = 1;
                    transferhata = 0;
                    return;
                }
                // Only the low byte of the byte count is compared. For example, 300 payload bytes
                // pass when the trailer length is 44 (300 % 256). The trailer values come from the
                // last block that carried one.
                if (datauzunluk != (datau % 256))
                {
                    aynit = 0;
                    baglanti_kapat();
                    return;
                }
                // The checksum is the sum of all payload bytes, wrapping at 256 through the byte
                // cast; payload bytes 200 and 100 give 44.
                byte toplam = 0;
                for (int i = 0; i < datau; i++)
                {
                    toplam = (byte)(toplam + data[i]);
                }
                if (chksum != toplam)
                {
                    aynit = 0;
                    baglanti_kapat();
                    return;
                }
                aynit = 0;
                // gecici.txt survives only when an earlier run stopped before deleting it, as
                // after a failed second command below. While it exists, each new transfer is
                // dropped without writing anything and without sending that command.
                if (File.Exists("gecici.txt"))
                {
                    baglanti_kapat();
                    return;
                }
                int sayi;
                long sayi1;
                // Each record line is "dd-mm-20yy  hh:mm  nnnnn  rr  tt" at fixed widths, which
                // the Substring(3, 7) calls below rely on.
                StreamWriter dataa = new StreamWriter("gecici.txt", true, Encoding.GetEncoding("iso-8859-9"));
                for (int i = 0; i < datau; i = i + 4)
                {
                    byte b, d, y, s;
                    b = data[i];
                    d = data[i + 1];
                    y = data[i + 2];
                    s = data[i + 3];
                    // A group led by 128 is a date group: it sets gun, ay and yil for the records
                    // after it and writes no line. Any other group is a record; for example, the
                    // group (8, 30, 1, 44) becomes time "08:30" and number 1*256+44 = 300, written
                    // "00300".
                    if (b != 128)
                    {
                        string kayit = gun.ToString("00") + "-" + ay.ToString("00") + "-20" + yil.ToString("00") + "  " + b.ToString("00") + ":" + d.ToString("00") + "  " + (y * 256 + s).ToString("00000") + "  " + okuyucu.ToString("00") + "  " + terminalid.ToString("00");
                        string b1 = gun.ToString("00") + "-" + ay.ToString("00") + "-20" + yil.ToString("00") + "  " + b.ToString("00") + ":" + d.ToString("00") + "  " + (y * 256 + s).ToString("00000") + "  " + okuyucu.ToString("00") + "  " + Convert.ToString(dataGridView1[3, nbag].Value);
                        listBox7.Items.Add(b1);
                        resimi = y * 256 + s;
                        datasay++;
                        dataa.WriteLine(kayit);
                    }
                    else
                    {
                        gun = d;
                        ay = y;
                        yil = s;
                    }
                }
                dataa.Close();
                // Counts the staged lines. Zero means the payload held only date groups, or no
                // groups at all.
                StreamReader dd = new StreamReader("gecici.txt", Encoding.GetEncoding("iso-8859-9"));
                int satirsayisi = 0;
                while (dd.Peek() >= 0)
                {
                    dd.ReadLine();
                    satirsayisi++;
                }
                dd.Close();
                if (satirsayisi > 0)
                {
                    aynit = 0;
                    transferhata = 0;
                    // With records safely staged, the panel is sent command 0x08 0x01, whose
                    // checksum is 9. A reply other than 49 disables timer9, which stops all
                    // polling, and leaves gecici.txt in place.
                    ethtx9[0] = 0x08;
                    ethtx9[1] = 0x01;
                    ethtx9[2] = 0;
                    ethtx9[3] = 0;
                    ethtx9[4] = 0;
                    ethtx9[5] = 0;
                    ethtx9[6] = 0;
                    ethtx9[8] = 9;
                    ethtx9[7] = Convert.ToByte((ethtx9[0] + ethtx9[1] + ethtx9[2] + ethtx9[3] + ethtx9[4] + ethtx9[5] + ethtx9[6]) % 256);
                    no(1);
                    if (bytes[0] != 49)
                    {
                        rchmesaj.Text = "Silme işleminde hata oluştu 'gecici.txt' kontrol ediniz";
                        timer1.Enabled = true;
                        rchmesaj.Visible = true;
                        mesajsayac = 0;
                        tusaktif = 0;
                        Message.Beep(700, 50);
                        timer9.Enabled = false;
                        return;
                    }

                    string tarih, tarih1, tarih2;
                    // The folder text is joined directly to the file name, so it needs its
                    // trailing separator. Each line gets a ten-digit serial number following the
                    // file's current line count; with 120 existing lines, the first new record is
                    // 0000000121.
                    string dosyaism = textBox33.Text + "datalar.txt";
                    long sayi2 = 0;
                    if (File.Exists(dosyaism))
                    {
                        StreamReader datab = new StreamReader(dosyaism, Encoding.GetEncoding("iso-8859-9"));
                        while (datab.Peek() >= 0)
                        {
                            datab.ReadLine();
                            sayi2++;
                        }
                        datab.Close();
                    }
                    else
                    {
                        // The folder is created only when the log file itself is missing.
                        if (!Directory.Exists(textBox33.Text))
                            Directory.CreateDirectory(textBox33.Text);
                    }
                    StreamWriter datac;
                    datac = File.AppendText(dosyaism);
                    StreamReader dataz;
                    dataz = new StreamReader("gecici.txt", Encoding.GetEncoding("iso-8859-9"));
                    sayi = 0;
                    while (dataz.Peek() >= 0)
                    {
                        sayi1 = sayi2 + sayi + 1;
                        sayi++;
                        string k = dataz.ReadLine();
                        string l = sayi1.ToString("0000000000") + "  " + k;
                        datac.WriteLine(l);
                    }
                    datac.Close();
                    dataz.Close();
                    tarih = (DateTime.Today.Month).ToString("00") + "-" + DateTime.Today.Year.ToString("0000");
                    StreamReader dataq;
                    string k1;
                    dataq = new StreamReader("gecici.txt", Encoding.GetEncoding("iso-8859-9"));
                    k1 = dataq.ReadLine();
                    tarih1 = k1;
                    // Characters 3 to 9 of "dd-mm-20yy" give "mm-20yy", which names the monthly
                    // file in the textBox34 folder.
                    tarih1 = tarih1.Substring(3, 7);
                    dataq.Close();
                    tarih2 = tarih1;
                    dosyaism = textBox34.Text + tarih1 + ".txt";
                    sayi2 = 0;
                    // Numbering in the monthly file continues after the lines it already holds, in
                    // the same way as the running log.
                    if (File.Exists(dosyaism))
                    {
                        StreamReader dataw = new StreamReader(dosyaism, Encoding.GetEncoding("iso-8859-9"));
                        while (dataw.Peek() >= 0)
                        {
                            dataw.ReadLine();
                            sayi2++;
                        }
                        dataw.Close();
                    }
                    else
                    {
                        if (!Directory.Exists(textBox34.Text))
                            Directory.CreateDirectory(textBox34.Text);
                    }
                    StreamReader datax;
                    datax = new StreamReader("gecici.txt", Encoding.GetEncoding("iso-8859-9"));
                    while (datax.Peek() >= 0)
                    {
                        StreamWriter datay;
                        k1 = datax.ReadLine();
                        tarih1 = k1;
                        tarih1 = tarih1.Substring(3, 7);
                        // Appends to the current month's file. When a record's month differs, the
                        // file is switched and numbering goes on after the lines it already holds,
                        // then the loop retries the same record. Records are assumed to arrive
                        // grouped by month.
                        while (true)
                        {
                            // Each pass reopens the current month's file for appending. The writer
                            // is closed either after the break or before switching months, so it
                            // is never left open across passes.
                            datay = File.AppendText(dosyaism);
                            if (tarih1 == tarih2)
                            {
                                sayi1 = sayi2 + 1;
                                sayi2++;
                                string k = sayi1.ToString("0000000000") + "  " + k1;
                                datay.WriteLine(k);
                                break;
                            }
                            datay.Close();
                            tarih2 = tarih1;
                            dosyaism = textBox34.Text + tarih1 + ".txt";
                            // The line count of the newly selected month's file is taken after the
                            // previous file has been closed and before the new one is opened for
                            // writing.
                            sayi2 = File.Exists(dosyaism) ? File.ReadAllLines(dosyaism, Encoding.GetEncoding("iso-8859-9")).Length : 0;
                        }
                        datay.Close();
                    }
                    datax.Close();
                    // The staging file is deleted only after both destinations have been written.
                    // When turb is 0, the link is closed after every panel.
                    File.Delete("gecici.txt");
                    if (turb == 0)
                        tcpClient[nbag].Close();
                    rchmesaj.Text = "PANEL ID: " + dataGridView1[3, nbag].Value + " DATALAR kaydedildi hafıza silindi";
                    timer1.Enabled = true;
                    rchmesaj.Visible = false;
                    mesajsayac = 0;
                    aynit = 0;
                    string d1;
                    d1 = (resimi.ToString("00000") + ".jpg");
                }
                else
                {
                    // With no record lines, command 0x08 is not sent and the staging file is
                    // removed.
                    if (turb == 0)
                        tcpClient[nbag].Close();
                    rchmesaj.Text = "PANEL ID: " + dataGridView1[3, nbag].Value + " kaydedilecek bilgi yok";
                    timer1.Enabled = true;
                    rchmesaj.Visible = false;
                    mesajsayac = 0;
                    aynit = 0;
                    File.Delete("gecici.txt");
                }
            }
            else
            {
                // A reply that is neither 49 nor 50 closes the link when turb is 0 and clears
                // aynit, so the next tick moves to the next row.
                if (turb == 0)
                    tcpClient[nbag].Close();
                tusaktif = 0;
                aynit = 0;
            }
        }

        /// <summary>
        /// Closes the current link only when turb is 0 and ignores errors from Close. The TcpClient
        /// stays in its slot, so the next visit to this row finds it unconnected and builds a new
        /// one. Clearing aynit makes the next tick pick a new row.
        /// </summary>
        private void baglanti_kapat()
        {
            if (turb == 0)
                if (tcpClient[nbag] != null)
                {
                    try
                    {
                        tcpClient[nbag].Close();
                    }
                    catch
                    {}
                }

            aynit = 0;
            tusaktif = 0;
        }

        /// <summary>
        /// An edit in the IP column appends the row to ipler.txt unless that IP is already listed.
        /// An edit in columns 1 to 4 rewrites the whole file from the grid. The branch is chosen by
        /// CurrentCell's column, not by e.ColumnIndex. Either way, ip_oku then rebuilds the panel
        /// grids.
        /// </summary>
        private void dataGridView2_CellEndEdit(object sender, DataGridViewCellEventArgs e)
        {
            // On a duplicate IP, the cell's position goes into dgw1c and dgw1r, dgw1e becomes 1,
            // and timer3 is started; every other edit leaves these flags at 0.
            dgw1e = 0;
            dgw2e = 0;
            dgw3e = 0;
            int ii = e.RowIndex;
            int i = e.ColumnIndex;
            string t, h, vpn, sm, gnt;
            if (dataGridView2.CurrentCell.ColumnIndex == 0)
            {
                h = " ";
                vpn = " ";
                sm = " ";
                gnt = " ";
                string prg = " ";
                string dosyaismi = directorym + "ipler.txt";
                bool varmi = false;
                progressBar1.Value = 0;
                progressBar1.Maximum = dataGridView2.RowCount;
                progressBar1.Value++;
                t = Convert.ToString(dataGridView2[0, ii].Value);
                h = Convert.ToString(dataGridView2[1, ii].Value);
                vpn = Convert.ToString(dataGridView2[2, ii].Value);
                sm = Convert.ToString(dataGridView2[3, ii].Value);
                gnt = Convert.ToString(dataGridView2[4, ii].Value);
                prg = "STATİK IP";
                t = t.Substring(0, t.Length);
                if (t != "")
                {
                    if (!File.Exists(dosyaismi))
                    {
                        StreamWriter data;
                        data = File.AppendText(dosyaismi);
                        string yaz;
                        // File line layout: ip;col1;col2;col3;col4; ; ;STATİK IP; with the sixth
                        // and seventh fields blank.
                        yaz = t + ";" + h + ";" + vpn + ";" + sm + ";" + gnt + "; ; ;" + prg + ";";
                        data.WriteLine(yaz);
                        data.Close();
                    }
                    else
                    {
                        StreamReader data1 = new StreamReader(dosyaismi, Encoding.GetEncoding("iso-8859-9"));
                        string satir;
                        while ((satir = data1.ReadLine()) != null)
                        {
                            string[] parca;
                            char[] ayrac = {';'};
                            // The duplicate test compares only the first field, trimmed, as exact
                            // text.
                            parca = satir.Split(ayrac);
                            string kayitliip;
                            kayitliip = parca[0].Trim();
                            if (kayitliip == t)
                            {
                                varmi = true;
                                break;
                            }
                        }
                        data1.Close();
                        if (varmi)
                        {
                            MessageBox.Show("IP daha önce girilmiş.", "Giriş Hatası", MessageBoxButtons.OK,
                                MessageBoxIcon.Hand);
                            dgw1c = i;
                            dgw1r = ii;
                            dgw1e = 1;
                            timer3.Enabled = true;
                        }
                        else
                        {
                            StreamWriter data;
                            data = File.AppendText(dosyaismi);
                            string yaz;
                            yaz = t + ";" + h + ";" + vpn + ";" + sm + ";" + gnt + "; ; ;" + prg + ";";
                            data.WriteLine(yaz);
                            data.Close();
                        }
                    }
                    rchmesaj.Text = varmi ? "IP daha önce girilmiş." : "Yeni IP dosyaya eklendi";
                    timer1.Enabled = true;
                    rchmesaj.Visible = true;
                    mesajsayac = 0;
                    tusaktif = 0;
                    progressBar1.Value = 0;
                }
            }
            // Rewrite: the file is deleted, then rebuilt from every grid row except the new-entry
            // row, rows with a blank IP, and rows whose column 6 reads "LAN".
            if ((dataGridView2.CurrentCell.ColumnIndex == 1) ||
                (dataGridView2.CurrentCell.ColumnIndex == 2) || (dataGridView2.CurrentCell.ColumnIndex == 3) || (dataGridView2.CurrentCell.ColumnIndex == 4))
            {
                h = " ";
                vpn = " ";
                sm = " ";
                gnt = " ";
                string pro = " ";
                string dosya = directorym + "ipler.txt";
                File.Delete(dosya);
                StreamWriter data = File.AppendText(dosya);
                for (int i1 = 0; i1 < (dataGridView2.RowCount - 1); i1++)
                {
                    t = Convert.ToString(dataGridView2[0, i1].Value);
                    h = Convert.ToString(dataGridView2[1, i1].Value);
                    vpn = Convert.ToString(dataGridView2[2, i1].Value);
                    sm = Convert.ToString(dataGridView2[3, i1].Value);
                    gnt = Convert.ToString(dataGridView2[4, i1].Value);
                    pro = "STATİK IP";
                    t = t.Substring(0, t.Length);
                    if (t == "")
                        continue;
                    if (Convert.ToString(dataGridView2[6, i1].Value) == "LAN")
                        continue;
                    string yaz;
                    yaz = t + ";" + h + ";" + vpn + ";" + sm + ";" + gnt + "; ; ;" + pro + ";";
                    data.WriteLine(yaz);
                }
                data.Close();
                rchmesaj.Text = "Dosyadaki değişiklikler kaydedildi";
                timer1.Enabled = true;
                rchmesaj.Visible = true;
                mesajsayac = 0;
                tusaktif = 0;
                progressBar1.Value = 0;
            }
            ip_oku();
            tusaktif = 0;
        }

        /// <summary>
        /// A right click asks for confirmation and, on OK, removes the current row; the new-entry
        /// row is never removed. The file is rewritten after the prompt whether OK or Cancel was
        /// chosen. ip_oku runs on every mouse down, whatever the button.
        /// </summary>
        private void dataGridView2_MouseDown(object sender, MouseEventArgs e)
        {
            string t, h, vpn, sm, gnt;
            if (e.Button == MouseButtons.Right)
            {
                if (MessageBox.Show("SEÇİLMİŞ SATIR SİLİNECEKTİR", "SATIR SİL", MessageBoxButtons.OKCancel) ==
                    DialogResult.OK)
                {
                    int c;
                    c = dataGridView2.CurrentRow == null ? -1 : dataGridView2.CurrentRow.Index;
                    if (c >= 0 && !dataGridView2.Rows[c].IsNewRow) dataGridView2.Rows.RemoveAt(c);
                }
                h = " ";
                vpn = " ";
                sm = " ";
                gnt = " ";
                string pro = " ";
                string dosya = directorym + "ipler.txt";
                File.Delete(dosya);
                StreamWriter data = File.AppendText(dosya);
                for (int i1 = 0; i1 < (dataGridView2.RowCount - 1); i1++)
                {
                    t = Convert.ToString(dataGridView2[0, i1].Value);
                    h = Convert.ToString(dataGridView2[1, i1].Value);
                    vpn = Convert.ToString(dataGridView2[2, i1].Value);
                    sm = Convert.ToString(dataGridView2[3, i1].Value);
                    gnt = Convert.ToString(dataGridView2[4, i1].Value);
                    pro = "STATİK IP";
                    t = t.Substring(0, t.Length);
                    if (t == "")
                        continue;
                    if (Convert.ToString(dataGridView2[6, i1].Value) == "LAN")
                        continue;
                    string yaz;
                    yaz = t + ";" + h + ";" + vpn + ";" + sm + ";" + gnt + "; ; ;" + pro + ";";
                    data.WriteLine(yaz);
                }
                data.Close();
                rchmesaj.Text = "Dosyadaki değişiklikler kaydedildi";
                timer1.Enabled = true;
                rchmesaj.Visible = true;
                mesajsayac = 0;
                tusaktif = 0;
                progressBar1.Value = 0;
            }
            ip_oku();
        }

        /// <summary>
        /// Stores terminalid with the description in column 4 of row nbag, so it depends on a prior
        /// tick having selected a panel. Native error 25016 from the insert makes it run an UPDATE
        /// on the same term_id instead; any other error number is shown in a message box.
        /// </summary>
        private void terminal_yaz()
        {
            using (SqlCeConnection con = new SqlCeConnection(conString))
            {
                con.Open();
                using (SqlCeCommand cmd = new SqlCeCommand("INSERT INTO terminal(term_id,tanim) VALUES (@termid,@tanim)", con))
                {
                    cmd.Parameters.AddWithValue("@termid", terminalid);
                    cmd.Parameters.AddWithValue("@tanim", Convert.ToString(dataGridView1[4, nbag].Value));
                    try
                    {
                        cmd.ExecuteNonQuery();
                    }
                    catch (SqlCeException se)
                    {
                        if (se.NativeError == 25016)
                        {
                            using (SqlCeCommand cmd2 = new SqlCeCommand("UPDATE terminal SET  tanim = @tanim WHERE term_id = @termid ", con))
                            {
                                cmd2.Parameters.AddWithValue("@termid", terminalid);
                                cmd2.Parameters.AddWithValue("@tanim", Convert.ToString(dataGridView1[4, nbag].Value));
                                cmd2.ExecuteNonQuery();
                            }
                        }
                        else
                        {
                            MessageBox.Show("insert " + se.NativeError);
                        }
                    }
                }
                con.Close();
            }
        }

        /// <summary>
        /// Grid rows are indexed by the counter i, which matches each added row because the grid is
        /// cleared first. For each terminal, a second query for its readers runs on the same
        /// connection while the outer reader is still open.
        /// </summary>
        private void terminal_oku()
        {
            dataGridView9.Rows.Clear();
            using (SqlCeConnection con = new SqlCeConnection(conString))
            {
                try
                {
                    con.Open();
                }
                catch
                {
                    con.Close();
                    MessageBox.Show("DATABASE DOSYANIZ BULUNAMADI. Pth.ini'yi kontrol ediniz.");
                    Application.Exit();
                    return;
                }
                using (SqlCeCommand cmd = new SqlCeCommand("SELECT term_id,tanim FROM terminal order by term_id", con))
                {
                    SqlCeDataReader rdr = cmd.ExecuteReader();
                    int i = 0;
                    while (rdr.Read())
                    {
                        dataGridView9.Rows.Add();
                        dataGridView9[1, i].Value = rdr[0];
                        dataGridView9[2, i].Value = rdr[1];
                        using (SqlCeCommand cmd1 = new SqlCeCommand("SELECT r_id,r_grup,tanim FROM reader where r_termid =@term_id order by r_id", con))
                        {
                            cmd1.Parameters.AddWithValue("@term_id", Convert.ToInt16(rdr[0]));
                            SqlCeDataReader rdr1 = cmd1.ExecuteReader();
                            while (rdr1.Read())
                            {
                            }
                        }
                        i++;
                    }
                    con.Close();
                }
            }
        }

        /// <summary>
        /// Queries the readers of the terminal held in terminalid, which timer9 sets from the
        /// current row.
        /// </summary>
        private void READER_oku()
        {
            using (SqlCeConnection con = new SqlCeConnection(conString))
            {
                try
                {
                    con.Open();
                }
                catch
                {
                    con.Close();
                    MessageBox.Show("DATABASE DOSYANIZ BULUNAMADI. Pth.ini'yi kontrol ediniz.");
                    Application.Exit();
                    return;
                }
                using (SqlCeCommand cmd = new SqlCeCommand("SELECT r_id,tanim FROM reader where r_termid = @term_id order by r_id", con))
                {
                    cmd.Parameters.AddWithValue("@term_id", terminalid);
                    SqlCeDataReader rdr = cmd.ExecuteReader();
                    int i = 0;
                    while (rdr.Read())
                    {
                        i++;
                    }
                }
                con.Close();
            }
        }

        /// <summary>
        /// The terminal id comes from textBox27's text. Reader ids 1 to 4 fill label34 to label37
        /// and textBox45 to textBox48, and any other id is ignored. Nothing is cleared first, so an
        /// id missing from the result leaves its label and box as they were. Query errors are
        /// swallowed.
        /// </summary>
        private void okuyucu_oku()
        {
            using (SqlCeConnection con = new SqlCeConnection(conString))
            {
                try
                {
                    con.Open();
                }
                catch
                {
                    con.Close();
                    MessageBox.Show("DATABASE DOSYANIZ BULUNAMADI. Pth.ini'yi kontrol ediniz.");
                    Application.Exit();
                    return;
                }
                try
                {
                    using (SqlCeCommand cmd = new SqlCeCommand("SELECT r_id,tanim,giris_kont FROM reader where r_termid = @r_termid order by r_id", con))
                    {
                        cmd.Parameters.AddWithValue("@r_termid", textBox27.Text);
                        SqlCeDataReader rdr = cmd.ExecuteReader();
                        while (rdr.Read())
                        {
                            if (rdr[0].ToString() == "1")
                            {
                                label34.Text = "1- " + rdr[1].ToString();
                                textBox45.Text = rdr[2].ToString();
                            }
                            if (rdr[0].ToString() == "2")
                            {
                                label35.Text = "2- " + rdr[1].ToString();
                                textBox46.Text = rdr[2].ToString();
                            }
                            if (rdr[0].ToString() == "3")
                            {
                                label36.Text = "3- " + rdr[1].ToString();
                                textBox47.Text = rdr[2].ToString();
                            }
                            if (rdr[0].ToString() == "4")
                            {
                                label37.Text = "4- " + rdr[1].ToString();
                                textBox48.Text = rdr[2].ToString();
                            }
                        }
                    }
                }
                catch
                {
                }
                con.Close();
            }
        }

        /// <summary>
        /// Fills comboBox1 and column 1 of dataGridView12 with the same department names in sorted
        /// order.
        /// </summary>
        private void bolum_oku()
        {
            comboBox1.Items.Clear();
            dataGridView12.Rows.Clear();
            using (SqlCeConnection con = new SqlCeConnection(conString))
            {
                try
                {
                    con.Open();
                }
                catch
                {
                    con.Close();
                    MessageBox.Show("DATABASE DOSYANIZ BULUNAMADI. Pth.ini'yi kontrol ediniz.");
                    Application.Exit();
                    return;
                }
                using (SqlCeCommand cmd = new SqlCeCommand("SELECT bolum FROM bolum order by bolum", con))
                {
                    SqlCeDataReader rdr = cmd.ExecuteReader();
                    int i = 0;
                    while (rdr.Read())
                    {
                        comboBox1.Items.Add(rdr[0]);
                        dataGridView12.Rows.Add();
                        dataGridView12[1, i].Value = rdr[0];
                        i++;
                    }
                }
                con.Close();
            }
        }

        /// <summary>
        /// Rebuilds dataGridView1 (polled, every row checked), dataGridView13 (every row unchecked)
        /// and dataGridView3 from the IP grid. Sorting grid 2 by panel id first makes the polling
        /// order follow that id. A panel id such as "12ABC" is split into "12", which becomes the
        /// terminal number, and "ABC". A panel id shorter than two characters makes Substring
        /// throw. The index k from dataGridView1 also addresses the other two grids, which is valid
        /// because all three are cleared and each gains exactly one row per pass. Because tcpClient
        /// slots are indexed by row, rebuilding reorders which row uses which slot.
        /// </summary>
        private void ip_oku()
        {
            dataGridView1.Rows.Clear();
            dataGridView13.Rows.Clear();
            dataGridView3.Rows.Clear();
            dataGridView2.Sort(dataGridView2.Columns[4], ListSortDirection.Ascending);
            for (int i = 0; i < (dataGridView2.RowCount - 1); i++)
            {
                if (Convert.ToString(dataGridView2[4, i].Value) != "")
                {
                    // k is the row just added; rows of grid 2 without a panel id add none.
                    int k = dataGridView1.Rows.Add();
                    dataGridView1[0, k].Value = true;
                    dataGridView1[1, k].Value = dataGridView2[0, i].Value;
                    dataGridView1[2, k].Value = dataGridView2[1, i].Value;
                    dataGridView1[3, k].Value = Convert.ToString(dataGridView2[4, i].Value).Substring(0, 2);
                    dataGridView1[4, k].Value =
                        Convert.ToString(dataGridView2[4, i].Value)
                            .Substring(2, Convert.ToString(dataGridView2[4, i].Value).Length - 2);
                    dataGridView13.Rows.Add();
                    dataGridView13[0, k].Value = false;
                    dataGridView13[1, k].Value = dataGridView2[0, i].Value;
                    dataGridView13[2, k].Value = dataGridView2[1, i].Value;
                    dataGridView13[3, k].Value = Convert.ToString(dataGridView2[4, i].Value).Substring(0, 2);
                    dataGridView13[4, k].Value =
                        Convert.ToString(dataGridView2[4, i].Value)
                            .Substring(2, Convert.ToString(dataGridView2[4, i].Value).Length - 2);
                    dataGridView3.Rows.Add();
          
                    dataGridView3[0, k].Value = Convert.ToString(dataGridView2[4, i].Value).Substring(0, 2);
                    dataGridView3[1, k].Value =
                        Convert.ToString(dataGridView2[4, i].Value)
                            .Substring(2, Convert.ToString(dataGridView2[4, i].Value).Length - 2);
                    dataGridView3[3,k].Value = dataGridView2[0, i].Value;
                    dataGridView3[4, k].Value = dataGridView2[1, i].Value;
                }
            }
        }

        /// <summary>
        /// Loads card groups into dataGridView5, dataGridView28 and dataGridView11 (group in column
        /// 1, description in column 2), and into comboBox2 as "group description". The grids are
        /// cleared only after the database opens.
        /// </summary>
        private void grup_oku()
        {
            using (SqlCeConnection con = new SqlCeConnection(conString))
            {
                try
                {
                    con.Open();
                }
                catch
                {
                    con.Close();
                    MessageBox.Show("DATABASE DOSYANIZ BULUNAMADI. Pth.ini'yi kontrol ediniz.");
                    Application.Exit();
                    return;
                }
                dataGridView5.Rows.Clear();
                dataGridView11.Rows.Clear();
                dataGridView28.Rows.Clear();
                comboBox2.Items.Clear();
                using (SqlCeCommand cmd = new SqlCeCommand("SELECT KART_grup,tanim FROM KART_grubu order by KART_grup", con))
                {
                    SqlCeDataReader rdr = cmd.ExecuteReader();
                    int i = 0;
                    while (rdr.Read())
                    {
                        dataGridView5.Rows.Add();
                        dataGridView5[1, i].Value = rdr[0];
                        dataGridView5[2, i].Value = rdr[1];
                        dataGridView28.Rows.Add();
                        dataGridView28[1, i].Value = rdr[0];
                        dataGridView28[2, i].Value = rdr[1];
                        dataGridView11.Rows.Add();
                        dataGridView11[1, i].Value = rdr[0];
                        dataGridView11[2, i].Value = rdr[1];
                        comboBox2.Items.Add(rdr[0] + " " + rdr[1]);
                        i++;
                    }
                    con.Close();
                }
            }
        }
    }
}
