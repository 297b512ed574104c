/*
 * Polls card-reader terminals over TCP from timer12, one terminal slot per step, turning each
 * returned card record into a display line in listBox5 and a fixed-column line in listBox7. When
 * the slot index runs past the list, the handler stops its timer and resolves every listBox7 line
 * against SQL Server Compact tables to show the card holder, place, time and photo, adding each
 * known card to dataGridView18. Ticks that run to the end also turn the status text in textBox62
 * into door-forcing, alarm, capacity and inactive-reader notices. nbag, aynit, tcpClient, ethtx9
 * and bytes carry the polling state between ticks. Other handlers mask two time boxes and sync
 * check boxes.
 */
using System;
using System.Data;
using System.Drawing;
using System.Linq;
using System.Text;
using System.Windows.Forms;
using System.Data.SqlServerCe;
using System.Drawing.Drawing2D;
using System.Net.Sockets;

namespace w_panel_opr
{
    public partial class Form2 : Form
    {
        /// <summary>
        /// One polling step: it either advances to the next terminal slot and loads its settings,
        /// or stays on the current slot when aynit is 1. It then connects if needed, prepares one
        /// request in ethtx9, reads one reply from bytes after no(1), and updates the door and
        /// alarm display from the status text. When the advance runs past the last terminal, the
        /// sweep of listBox7 runs instead of all of this.
        /// </summary>
        private void timer12_Tick(object sender, EventArgs e)
        {
            // The handler turns its own timer off first and back on as its last step, so no tick
            // starts while this one is still running. The early return after the sweep therefore
            // leaves polling stopped.
            timer12.Enabled = false;
            // The bar counts from 1 to 128 and then starts again at 1, because a value of 128 is
            // reset to 0 before the increment. This shows that the handler is still ticking.
            progressBar1.Maximum = 128;
            if (progressBar1.Value > 127) progressBar1.Value = 0;
            progressBar1.Value += 1;
            // durum holds the outcome of the step. 0 continues the exchange, 1 means the terminal
            // is unchecked or sent an all-zero record and its link is closed, 2 means the connect
            // failed or timed out, and 3 means the row has no IP, so no exchange happens.
            int durum = 0;
            // When aynit is 1, the tick keeps the current terminal slot and its connection. Any
            // other value advances nbag and reloads that terminal's settings from dataGridView13.
            if (aynit != 1)
            {
                // Per-terminal transfer state is cleared whenever the slot advances. data becomes
                // 3,040,000 ASCII spaces, and its position, count and checksum counters restart at
                // zero.
                data = Encoding.ASCII.GetBytes(new String(' ', 3040000));
                datau = 0;
                datasayisi = 0;
                chksum = 0;
                nbag += 1;
                // The round ends as soon as the advanced nbag reaches one less than
                // dataGridView2's row count. nbag goes back to 0, and the sweep below resolves the
                // collected records instead of polling.
                if (nbag >= dataGridView2.RowCount - 1)
                {
                    nbag = 0;
                    timer12.Enabled = false;
                    // textBox31 shows how many display lines listBox5 currently holds at the end
                    // of the round.
                    textBox31.Text = listBox5.Items.Count.ToString();
                    onl = 0;
                    tusaktif = 0;
                    // DoEvents lets the form repaint before the database loop. timer12 is already
                    // off at this point, so this handler cannot run again inside it.
                    Application.DoEvents();
                    using (SqlCeConnection Con = new SqlCeConnection(conString))
                    {
                        Con.Open();
                        // Each listBox7 line has the fixed layout written by the polling branch.
                        // It holds date and time in columns 0–19, the 13-digit card number in
                        // 22–34, the terminal id in 37–38, the reader id in 41–42 and the
                        // direction code in 45–46. Empty lines are skipped.
                        for (int anot = 0; anot < listBox7.Items.Count; anot++)
                        {
                            string sicil5 = Convert.ToString(listBox7.Items[anot]);
                            if (sicil5 != "")
                            {
                                string ad = "";
                                string soyad = "";
                                string giris_tarih = "";
                                string bolum="";
                                string sicil="";
                                long kart_grup = 0;
                                long kartno = 0;
                                double saat_ucret = 0;
                                DateTime okunan;
                                string qfoto="";
                                string r_tanim = "";
                                // Clearing textBox39 and textBox40 drops any status notice copied
                                // on an earlier tick. The status checks on later ticks then start
                                // from whatever textBox62 holds at that time.
                                textBox39.Text = "";
                                textBox40.Text = "";
                                // This takes the last n digits of the 13-digit card field, where n
                                // is the number in textBox32. With "5" the substring starts at 22
                                // + 8 = 30 and spans five characters, so "0000000066051" yields
                                // 66051; with "3" it yields "051", which is 51. This matches the
                                // number the polling branch trims using the same setting.
                                kartno = Convert.ToInt64(sicil5.Substring(22 + (13-Convert.ToInt16(textBox32.Text)), Convert.ToInt16(textBox32.Text)));
                                int tid = Convert.ToInt16(sicil5.Substring(37, 2));
                                int rid = Convert.ToInt16(sicil5.Substring(41, 2));
                            // textBox27 remembers which terminal the four reader labels were last
                            // filled for. The reader table is therefore queried again only when a
                            // line comes from a different terminal.
                            if (textBox27.Text == "" || textBox27.Text == null || textBox27.Text != sicil5.Substring(37, 2))
                            {
                                textBox27.Text = sicil5.Substring(37, 2);
                                try
                                {
                                        using (
                                            SqlCeCommand cmd3 =
                                                new SqlCeCommand(
                                                    "SELECT r_id,tanim,giris_kont FROM reader where r_termid = @r_termid order by r_id", Con))
                                    {
                                        cmd3.Parameters.AddWithValue("@r_termid", sicil5.Substring(37, 2));
                                        // Readers 1 to 4 of the terminal put their names into
                                        // label34 to label37 and their giris_kont value into
                                        // textBox45 to textBox48. Other reader ids are ignored, a
                                        // reader missing from the table leaves its label as it
                                        // was, and any database error is swallowed.
                                        SqlCeDataReader dr2 = cmd3.ExecuteReader();
                                        while (dr2.Read())
                                        {
                                                if (dr2[0].ToString() == "1")
                                                {
                                                    label34.Text = "1- " + dr2[1].ToString();
                                                    textBox45.Text = dr2[2].ToString();
                                                }
                                                else if (dr2[0].ToString() == "2")
                                                {
                                                    label35.Text = "2- " + dr2[1].ToString();
                                                    textBox46.Text = dr2[2].ToString();
                                                }
                                                else if (dr2[0].ToString() == "3")
                                                {
                                                    label36.Text = "3- " + dr2[1].ToString();
                                                    textBox47.Text = dr2[2].ToString();
                                                }
                                                else if (dr2[0].ToString() == "4")
                                                {
                                                    label37.Text = "4- " + dr2[1].ToString();
                                                    textBox48.Text = dr2[2].ToString();
                                                }
                                        }
                                    }
                                }
                                catch { };
                            }
                                try
                                {
                                    // The first 20 characters carry day, month, four-digit year,
                                    // two spaces and the time with seconds. A line that does not
                                    // match this exact pattern is skipped without any notice.
                                    okunan = DateTime.ParseExact(sicil5.Substring(0, 20), "dd-MM-yyyy  HH:mm:ss", culture);
                                }
                                catch
                                {
                                    continue;
                                }
                                // The direction code decides the prefix of the fallback place name
                                // below: 1 gives "GİRİŞ-", 2 gives "ÇIKIŞ-", and any other value
                                // gives the bare reader id.
                                int inoutd = Convert.ToInt16(sicil5.Substring(45, 2));
                                string t_tanim="";
                                // The fallback place name is the direction prefix plus the reader
                                // id, then "_" and the terminal's tanim from ipler; for example,
                                // reader 3 with code 1 on a terminal named X gives "GİRİŞ-3_X".
                                // Without an ipler row the suffix is empty. If the query throws,
                                // r_tanim stays empty.
                                using (SqlCeCommand cmd6 = new SqlCeCommand("SELECT tanim FROM ipler where id_no=@term_id ", Con))
                                {
                                    cmd6.Parameters.AddWithValue("@term_id", tid);
                                    try
                                    {
                                        SqlCeDataReader dr = cmd6.ExecuteReader();
                                        while (dr.Read())
                                        {
                                            t_tanim = dr[0].ToString();
                                        }
                                        if (inoutd == 1) r_tanim = "GİRİŞ-" + rid;
                                        else if (inoutd == 2) r_tanim = "ÇIKIŞ-" + rid;
                                        else r_tanim = Convert.ToString(rid);
                                        r_tanim = r_tanim + "_" + t_tanim;
                                    }
                                    catch { };
                                }
                                try
                                {
                                    // A reader row for this terminal and reader id replaces the
                                    // composed name entirely with its tanim. With several matching
                                    // rows the last one read wins, and with none the fallback
                                    // stays.
                                    using (SqlCeCommand cmd = new SqlCeCommand("SELECT r_id,tanim FROM reader where r_termid = @r_termid and r_id=@r_id", Con))
                                    {
                                        cmd.Parameters.AddWithValue("@r_termid", tid);
                                        cmd.Parameters.AddWithValue("@r_id", rid);
                                        SqlCeDataReader dr = cmd.ExecuteReader();
                                        while (dr.Read())
                                        {
                                            r_tanim = Convert.ToString(dr[1]);
                                        }
                                    }
                                }
                                catch
                                {
                                }
                                // bulundu records the kind of match: 0 is an unknown card, 1 a
                                // registered holder (only rows with kart_grup above zero count),
                                // and 2 a visitor. When several rows match, the last one read
                                // supplies the fields.
                                int bulundu = 0;
                                using (SqlCeCommand cmd = new SqlCeCommand("SELECT ad,soyad,sicil,bolum,kart_grup,saat_ucret FROM kartlar where kartno=@kartno and kart_grup>0", Con))
                                {
                                    cmd.Parameters.AddWithValue("@kartno", kartno);
                                    SqlCeDataReader dr = cmd.ExecuteReader();
                                    while (dr.Read())
                                    {
                                        ad = dr[0].ToString();
                                        soyad = dr[1].ToString();
                                        sicil = dr[2].ToString();
                                        bolum = dr[3].ToString();
                                        kart_grup = Convert.ToInt64(dr[4]);
                                        saat_ucret = 0;
                                        bulundu = 1;
                                    }
                                }
                                // Only cards with no registered holder are looked up as visitors,
                                // and only visits still open (with no cikis_tarih) match. The
                                // visitor's name gets a "ZİYARETÇİ " prefix, and giris_tarih is
                                // kept to build the photo path.
                                if (bulundu == 0)
                                {
                                    using (
                                        SqlCeCommand cmd11 =
                                            new SqlCeCommand(
                                                "SELECT ad,soyad,giris_tarih FROM ziyaretci where kartno=@kartno and cikis_tarih is null",
                                                Con))
                                    {
                                        cmd11.Parameters.AddWithValue("@kartno", kartno);
                                        SqlCeDataReader dr = cmd11.ExecuteReader();
                                        while (dr.Read())
                                        {
                                            ad = "ZİYARETÇİ " + dr[0].ToString();
                                            soyad = dr[1].ToString();
                                            giris_tarih = dr[2].ToString();
                                            bulundu = 2;
                                        }
                                    }
                                }
                                // An unknown card shows the alarm picture and its card number, but
                                // it is not added to dataGridView18.
                                if (bulundu == 0)
                                {
                                    pictureBox8.Image = w_panel_opr.Properties.Resources.alarm;
                                    textBox12.Text = "İZİNSİZ DENEME   " + kartno;
                                    textBox13.Text = r_tanim + "          " + okunan;
                                }
                                else
                                {
                                    textBox12.Text = ad + " " + soyad + "          " + kartno;
                                    textBox13.Text = r_tanim + "          " + okunan;
                                    qfoto = kartno + ".jpg";
                                    // Photos are tried in this order: "<kartno>.jpg" relative to
                                    // the working directory, then "PERSONEL\<kartno>.jpg" for a
                                    // holder, or a file in ZIYARETCI named from the entry time for
                                    // a visitor. The built-in camera picture is used when every
                                    // load fails.
                                    try
                                    {
                                        pictureBox8.Image = Image.FromFile(qfoto);
                                    }
                                    catch
                                    {
                                        try
                                        {
                                            if (bulundu == 1)
                                            {
                                                qfoto = "PERSONEL\\" + kartno + ".jpg";
                                                pictureBox8.Image = Image.FromFile(qfoto);
                                            }
                                            else if (bulundu == 2)
                                            {
                                                DateTime dateTime = Convert.ToDateTime(giris_tarih);
                                                // The file name is the entry time as year, two-digit
                                                // month and day, an underscore, then two-digit hour
                                                // and minute. ToString("00") pads to at least two
                                                // digits, so the year keeps all four. With the card
                                                // number appended, names take the form
                                                // yyyyMMdd_HHmm_<kartno>.jpg.
                                                string foto = dateTime.Year.ToString("00") + dateTime.Month.ToString("00") + dateTime.Day.ToString("00") + "_" + dateTime.Hour.ToString("00") + dateTime.Minute.ToString("00");
                                                qfoto = "ZIYARETCI\\" + foto + "_" + kartno + ".jpg";
                                                pictureBox8.Image = Image.FromFile(qfoto);
                                            }
                                        }
                                        catch
                                        {
                                            pictureBox8.Image = w_panel_opr.Properties.Resources.camera;
                                        }
                                    }
                                    // satir18 must stay equal to the index of the row just added.
                                    // Writing through it assumes nothing else adds or removes rows
                                    // in dataGridView18.
                                    dataGridView18.Rows.Add();
                                    // The columns hold the card number, sicil, first name,
                                    // surname, the read time as HH:mm:ss and the place name.
                                    dataGridView18[0, satir18].Value = kartno;
                                    dataGridView18[1, satir18].Value = sicil;
                                    dataGridView18[2, satir18].Value = ad;
                                    dataGridView18[3, satir18].Value = soyad;
                                    dataGridView18[4, satir18].Value = okunan.ToString("HH:mm:ss");
                                    dataGridView18[5, satir18].Value = r_tanim;
                                    dataGridView18[1, satir18].Value = sicil;
                                    // This moves the highlight from the previous row to the new
                                    // one. For the first row, where satir18 is 0, there is no
                                    // previous row to clear.
                                    if (satir18 > 0)
                                    {
                                        dataGridView18.Rows[satir18 - 1].Selected = false;
                                        dataGridView18.Rows[satir18].Selected = true;
                                    }
                                    dataGridView18.Focus();
                                    // Making the new row's first cell current scrolls the grid so
                                    // that the latest pass stays in view.
                                    dataGridView18.CurrentCell = dataGridView18.Rows[satir18].Cells[0];
                                    satir18 += 1;
                                }
                            }
                        }
                        Con.Close();
                    }
                    // Returning here skips the connection step, the status checks and the
                    // re-enable at the end. timer12 therefore stays off after a sweep until it is
                    // enabled again.
                    return;
                }
                // Row nbag of dataGridView13 describes the terminal: column 0 is an enable check
                // box, column 1 the IP address, column 2 the port and column 3 the terminal id. An
                // unchecked row gives durum 1, which closes that slot's connection below. An empty
                // IP gives durum 3.
                if (!Convert.ToBoolean(dataGridView13[0, nbag].Value))
                {
                    durum = 1;
                }
                else
                {
                    object ip = dataGridView13[1, nbag].Value;
                    port = Convert.ToInt32(dataGridView13[2, nbag].Value);
                    tpsonl = Convert.ToString(ip);
                    if (tpsonl == "") durum = 3;
                    else terminalid = Convert.ToInt16(dataGridView13[3, nbag].Value);
                }
            }
            if (durum == 0)
            {
                // A new connection is forced only when the tick has just advanced and the slot has
                // never had a client. Otherwise the loop reconnects only while the existing client
                // reports it is not connected, so a connected client is reused across ticks and
                // rounds.
                bool baglan = aynit != 1 && tcpClient[nbag] == null;
                while (durum == 0 && (baglan || !tcpClient[nbag].Connected))
                {
                    baglan = false;
                    tcpClient[nbag] = new TcpClient();
                    try
                    {
                        // The connect waits at most one second. A timeout or any exception gives
                        // durum 2 and ends the loop. A successful connect makes Connected true, so
                        // the loop exits after the receive buffer is set to 516 bytes.
                        if (!tcpClient[nbag].ConnectAsync(tpsonl, port).Wait(1000))
                        {
                            durum = 2;
                        }
                        else
                        {
                            tcpClient[nbag].ReceiveBufferSize = 516;
                        }
                    }
                    catch
                    {
                        durum = 2;
                    }
                }
            }
            if (durum == 0)
            {
                // The request frame is byte 0 = 0x29, bytes 1 to 6 zero, byte 7 the sum of bytes 0
                // to 6 modulo 256, and byte 8 = 0x09. Here the sum is 41 + 0 = 41, so byte 7 is 41
                // (0x29). Byte 8 is outside the sum, so setting it before byte 7 does not change
                // the result.
                ethtx9[0] = 0x29;
                ethtx9[1] = 0;
                ethtx9[2] = 0;
                ethtx9[3] = 0;
                ethtx9[4] = 0;
                ethtx9[5] = 0;
                ethtx9[6] = 0;
                ethtx9[8] = 0x09;
                ethtx9[7] = Convert.ToByte((ethtx9[0] + ethtx9[1] + ethtx9[2] + ethtx9[3] + ethtx9[4] + ethtx9[5] + ethtx9[6]) % 256);
                // After no(1) returns, the reply is read from bytes. Byte 0 equal to 0x31 or 0x32
                // marks a record reply; anything else ends the exchange with this terminal.
                no(1);
                if ((bytes[0] == 0x31) || (bytes[0] == 0x32))
                {
                    // A reply whose bytes 1 to 5 are all zero carries no card. durum 1 then closes
                    // the link and clears aynit, so the next tick moves to the next terminal.
                    if (bytes[1] == 0 && bytes[2] == 0 && bytes[3] == 0 && bytes[4] == 0 && bytes[5] == 0)
                    {
                        durum = 1;
                    }
                    else
                    {
                        byte ff1;
                        byte ff2;
                        byte ff3;
                        byte ff4;
                        byte ff5;
                        byte ff6;
                        byte ff7;
                        byte ff8;
                        byte ff9;
                        byte ff10;
                        byte ff11;
                        byte ff12;
                        byte ff13;
                        byte ff14;
                        // The reply layout used below is:
                        ff1 = bytes[1];
                        ff2 = bytes[2];
                        ff3 = bytes[3];
                        ff4 = bytes[4];
                        ff5 = bytes[5];
                        ff6 = bytes[6];
                        ff7 = bytes[7];
                        ff8 = bytes[8];
                        ff9 = bytes[9];
                        ff10 = bytes[10];
                        ff11 = bytes[11];
                        ff12 = bytes[12];
                        ff13 = bytes[13];
                        ff14 = bytes[14];
                        // A record whose top four card bytes are zero is not listed, so a card
                        // number that fits in byte 5 alone is dropped. aynit and transferhata are
                        // still cleared below.
                        if (!(ff1 == 0 && ff2 == 0 && ff3 == 0 && ff4 == 0))
                        {
                            string wuzero = "00000";
                            ulong deger1 = ff1;
                            ulong deger2 = ff2;
                            // Card number assembly. ff1, ff2, ff3 and ff4 go into bits 32, 24, 16
                            // and 8, and ff5 is the lowest byte. For example, ff1 = 0, ff2 = 0,
                            // ff3 = 1, ff4 = 2 and ff5 = 3 give 65536 + 512 + 3 = 66051.
                            deger1 <<= 32;
                            deger2 <<= 24;
                            ulong deger3 = ff3;
                            deger3 <<= 16;
                            ulong deger4 = ff4;
                            deger4 <<= 8;
                            ulong deger = deger1 + deger2 + deger3 + deger4 + ff5;
                            // tamkartno holds the same untrimmed sum as deger. Only deger is cut
                            // down by the textBox32 setting below.
                            ulong tamkartno = deger1 + deger2 + deger3 + deger4 + ff5;
                            string d2 = "0000000000000";
                            // The sum is at most about 1.1e12, so it already fits in 13
                            // digits. The modulo guarantees that the 13-digit format below never
                            // widens and so shifts the fixed column positions used when the line
                            // is read back.
                            tamkartno %= 10000000000000;
                            // textBox32 sets how many trailing digits the display line shows.
                            // deger keeps its last n digits, and wuzero pads it to exactly n; with
                            // n = 3, 66051 becomes 51 and is shown as "051". Any text other than
                            // "1" to "13" leaves deger whole, shown with at least five digits.
                            switch (textBox32.Text)
                            {
                                case "1":
                                    wuzero = "0";
                                    deger %= 10;
                                    break;
                                case "2":
                                    wuzero = "00";
                                    deger %= 100;
                                    break;
                                case "3":
                                    wuzero = "000";
                                    deger %= 1000;
                                    break;
                                case "4":
                                    wuzero = "0000";
                                    deger %= 10000;
                                    break;
                                case "5":
                                    wuzero = "00000";
                                    deger %= 100000;
                                    break;
                                case "6":
                                    wuzero = "000000";
                                    deger %= 1000000;
                                    break;
                                case "7":
                                    wuzero = "0000000";
                                    deger %= 10000000;
                                    break;
                                case "8":
                                    wuzero = "00000000";
                                    deger %= 100000000;
                                    break;
                                case "9":
                                    wuzero = "000000000";
                                    deger %= 1000000000;
                                    break;
                                case "10":
                                    wuzero = "0000000000";
                                    deger %= 10000000000;
                                    break;
                                case "11":
                                    wuzero = "00000000000";
                                    deger %= 100000000000;
                                    break;
                                case "12":
                                    wuzero = "000000000000";
                                    deger %= 1000000000000;
                                    break;
                                case "13":
                                    wuzero = "0000000000000";
                                    deger %= 10000000000000;
                                    break;
                            }
                            // radioButton13 selects whether the listBox5 display line includes
                            // seconds. Either way, the date is written as day-month-20yy, using
                            // the year byte as the last two digits.
                            if (radioButton13.Checked)
                            {
                                string aa = ff6.ToString("00") + "-" + ff7.ToString("00") + "-20" + ff8.ToString("00") + "  " + ff9.ToString("00") + ":" + ff10.ToString("00") + ":" + ff11.ToString("00") + "  " + deger.ToString(wuzero) + "  " + ff12.ToString("00") + "  " + ff13.ToString("00");
                                listBox5.Items.Add(aa);
                            }
                            else
                            {
                                string aa = ff6.ToString("00") + "-" + ff7.ToString("00") + "-20" + ff8.ToString("00") + "  " + ff9.ToString("00") + ":" + ff10.ToString("00") + "  " + deger.ToString(wuzero) + "  " + ff12.ToString("00") + "  " + ff13.ToString("00");
                                listBox5.Items.Add(aa);
                            }
                            // listBox7 always gets the full form: seconds, the 13-digit card
                            // number from tamkartno, and the direction code. The sweep reads this
                            // back at fixed columns, so every field here must keep its width and
                            // its two-space separators.
                            listBox7.Items.Add(ff6.ToString("00") + "-" + ff7.ToString("00") + "-20" + ff8.ToString("00") + "  " + ff9.ToString("00") + ":" + ff10.ToString("00") + ":" + ff11.ToString("00") + "  " + tamkartno.ToString(d2) + "  " + ff12.ToString("00") + "  " + ff13.ToString("00") + "  " + ff14.ToString("00"));
                        }
                        // With aynit cleared after a record, the next tick advances nbag unless
                        // aynit is set again before then. Each tick therefore reads a single reply
                        // before the poll moves on.
                        aynit = 0;
                        transferhata = 0;
                    }
                }
                else
                {
                    // Any other reply closes the connection when turb is 0 and leaves it open
                    // otherwise. durum stays 0, so the durum 1 and durum 2 branches below do not
                    // run.
                    if (turb == 0)
                    {
                        try
                        {
                            tcpClient[nbag].Close();
                        }
                        catch { };
                    }
                    tusaktif = 0;
                    aynit = 0;
                }
            }
            if (durum == 1)
            {
                // durum 1 clears aynit, tusaktif and onl, and it closes the client only when turb
                // is 0.
                if (turb == 0)
                {
                    try
                    {
                        tcpClient[nbag].Close();
                    }
                    catch { };
                }
                aynit = 0;
                tusaktif = 0;
                onl = 0;
            }
            else if (durum == 2)
            {
                // durum 2 clears onl and tusaktif but leaves aynit and the client as they are.
                // durum 3 changes none of these.
                onl = 0;
                tusaktif = 0;
            }
            // textBox62 is tested for the notices in a fixed order, and the first match wins. Its
            // text and textBox66 are copied into textBox39 and textBox40, which the checks further
            // down read. When nothing matches, both copies keep their earlier values.
            if (textBox62.Text.Contains("AKTIF DEGIL"))
            {
                textBox39.Text = textBox62.Text;
                textBox40.Text = textBox66.Text;
            }
            else if (textBox62.Text.Contains("KAPI ZORLAMA"))
            {
                textBox39.Text = textBox62.Text;
                textBox40.Text = textBox66.Text;
                // The door number is word 7 after splitting on single spaces, and runs of spaces
                // give empty words that count toward that index. Doors 1 to 4 stamp the current
                // time into textBox41 to textBox44, which starts each door's six-second hold
                // below.
                string[] words1 = textBox39.Text.Split(' ');
                if (words1[7] == "1")
                {
                    textBox41.Text = DateTime.Now.ToString();
                }
                else if (words1[7] == "2")
                {
                    textBox42.Text = DateTime.Now.ToString();
                }
                else if (words1[7] == "3")
                {
                    textBox43.Text = DateTime.Now.ToString();
                }
                else if (words1[7] == "4")
                {
                    textBox44.Text = DateTime.Now.ToString();
                }
            }
            else if (textBox62.Text.Contains("KAPASITE"))
            {
                textBox39.Text = textBox62.Text;
                textBox40.Text = textBox66.Text;
                // A full-capacity notice replaces the main display text and picture.
                textBox12.Text = "KAPASİTE DOLU";
                textBox13.Text = "DİKKAT";
                pictureBox8.Image = w_panel_opr.Properties.Resources.delete;
            }
            else if (textBox62.Text.Contains("ALARM"))
            {
                textBox39.Text = textBox62.Text;
                textBox40.Text = textBox66.Text;
                textBox12.Text = "ALARM";
                textBox13.Text = "DİKKAT";
                pictureBox8.Image = w_panel_opr.Properties.Resources.fire_alarm;
                // An alarm shows all four alarm door icons (pictureBox24 to 27) and hides the
                // normal ones (pictureBox20 to 23). The restore branch at the end skips status
                // text that contains ALARM, so the icons stay this way while the alarm notice
                // remains.
                pictureBox24.Visible = true;
                pictureBox25.Visible = true;
                pictureBox26.Visible = true;
                pictureBox27.Visible = true;
                pictureBox20.Visible = false;
                pictureBox21.Visible = false;
                pictureBox22.Visible = false;
                pictureBox23.Visible = false;
            }
            // These checks read the copied status in textBox39. A notice copied on an earlier tick
            // keeps acting until a later status replaces it or a sweep clears it.
            using (SqlCeConnection Con = new SqlCeConnection(conString))
            {
                Con.Open();
                if (textBox39.Text.Contains("AKTIF DEGIL"))
                {
                    // Word 1 is shown as the card number. The reader is the word that follows the
                    // first "DEGIL" found among words 3 to 14; if none of them is "DEGIL",
                    // textBox13 keeps its previous text.
                    string[] words = textBox39.Text.Split(' ');
                    pictureBox8.Image = w_panel_opr.Properties.Resources.alarm;
                    textBox12.Text = "İZİNSİZ DENEME   " + words[1];
                    if (words[3] == "DEGIL") textBox13.Text = " OKUYUCU - " + words[4];
                    else if (words[4] == "DEGIL") textBox13.Text = " OKUYUCU - " + words[5];
                    else if (words[5] == "DEGIL") textBox13.Text = " OKUYUCU - " + words[6];
                    else if (words[6] == "DEGIL") textBox13.Text = " OKUYUCU - " + words[7];
                    else if (words[7] == "DEGIL") textBox13.Text = " OKUYUCU - " + words[8];
                    else if (words[8] == "DEGIL") textBox13.Text = " OKUYUCU - " + words[9];
                    else if (words[9] == "DEGIL") textBox13.Text = " OKUYUCU - " + words[10];
                    else if (words[10] == "DEGIL") textBox13.Text = " OKUYUCU - " + words[11];
                    else if (words[11] == "DEGIL") textBox13.Text = " OKUYUCU - " + words[12];
                    else if (words[12] == "DEGIL") textBox13.Text = " OKUYUCU - " + words[13];
                    else if (words[13] == "DEGIL") textBox13.Text = " OKUYUCU - " + words[14];
                    else if (words[14] == "DEGIL") textBox13.Text = " OKUYUCU - " + words[15];
                    // This finds the terminal row whose IP in column 1 equals the status source in
                    // textBox40. When that row's id in column 3 differs from textBox27, the four
                    // reader labels are reloaded for that terminal, exactly as the sweep does.
                    for (int i = 0; i < dataGridView13.RowCount - 1; i++)
                    {
                        if (dataGridView13[1, i].Value.ToString() == textBox40.Text)
                        {
                            if (textBox27.Text == "" || textBox27.Text == null || textBox27.Text != dataGridView13[3, i].Value.ToString())
                            {
                                textBox27.Text = dataGridView13[3, i].Value.ToString();
                                try
                                {
                                        using (SqlCeCommand cmd3 = new SqlCeCommand("SELECT r_id,tanim,giris_kont FROM reader where r_termid = @r_termid order by r_id", Con))
                                    {
                                        cmd3.Parameters.AddWithValue("@r_termid", dataGridView13[3, i].Value.ToString());
                                        SqlCeDataReader dr2 = cmd3.ExecuteReader();
                                            while (dr2.Read())
                                            {
                                                if (dr2[0].ToString() == "1")
                                                {
                                                    label34.Text = "1- " + dr2[1].ToString();
                                                    textBox45.Text = dr2[2].ToString();
                                                }
                                                else if (dr2[0].ToString() == "2")
                                                {
                                                    label35.Text = "2- " + dr2[1].ToString();
                                                    textBox46.Text = dr2[2].ToString();
                                                }
                                                else if (dr2[0].ToString() == "3")
                                                {
                                                    label36.Text = "3- " + dr2[1].ToString();
                                                    textBox47.Text = dr2[2].ToString();
                                                }
                                                else if (dr2[0].ToString() == "4")
                                                {
                                                    label37.Text = "4- " + dr2[1].ToString();
                                                    textBox48.Text = dr2[2].ToString();
                                                }
                                            }
                                        }
                                }
                                catch { };
                            }
                        }
                    }
                }
                if (textBox39.Text.Contains("KAPI ZORLAMA"))
                {
                    // Door numbers map to icon pairs: door 1 shows pictureBox24 in place of
                    // pictureBox23, door 2 pictureBox25 in place of 22, door 3 pictureBox26 in
                    // place of 21, and door 4 pictureBox27 in place of 20.
                    pictureBox8.Image = w_panel_opr.Properties.Resources.security_control;
                    string[] words1 = textBox39.Text.Split(' ');
                            if (words1[7] == "1")
                        {
                            pictureBox24.Visible = true;
                            pictureBox23.Visible = false;
                            textBox12.Text = "KAPI ZORLAMA";
                            textBox13.Text = "DİKKAT - KAPI 1";
                            // A forced-door warning stays on screen until six seconds after the
                            // last tick that found the forcing in the status text, which renews
                            // the stamp. Then the door icon goes back to its normal image and
                            // the notice is cleared.
                            if ((System.DateTime.Now - Convert.ToDateTime(textBox41.Text)).TotalSeconds > 6)
                                {
                                    pictureBox23.Visible = true;
                                pictureBox24.Visible = false;
                                    textBox12.Text = "";
                                    textBox13.Text = "";
                                    pictureBox8.Image = null;
                            }
                        }
                            else if (words1[7] == "2")
                        {
                            pictureBox25.Visible = true;
                            pictureBox22.Visible = false;
                            textBox12.Text = "KAPI ZORLAMA";
                            textBox13.Text = "DİKKAT - KAPI 2";
                            // This is the same six-second hold as door 1. Doors 2, 3 and 4 are
                            // timed from the stamps in textBox42, textBox43 and textBox44.
                            if ((System.DateTime.Now - Convert.ToDateTime(textBox42.Text)).TotalSeconds > 6)
                                {
                                    pictureBox22.Visible = true;
                                pictureBox25.Visible = false;
                                    textBox12.Text = "";
                                    textBox13.Text = "";
                                    pictureBox8.Image = null;
                            }
                        }
                            else if (words1[7] == "3")
                        {
                            pictureBox26.Visible = true;
                            pictureBox21.Visible = false;
                            textBox12.Text = "KAPI ZORLAMA";
                            textBox13.Text = "DİKKAT - KAPI 3";
                            if ((System.DateTime.Now - Convert.ToDateTime(textBox43.Text)).TotalSeconds > 6)
                                {
                                    pictureBox21.Visible = true;
                                pictureBox26.Visible = false;
                                    textBox12.Text = "";
                                    textBox13.Text = "";
                                    pictureBox8.Image = null;
                            }
                        }
                            else if (words1[7] == "4")
                        {
                        pictureBox27.Visible = true;
                        pictureBox20.Visible = false;
                            textBox12.Text = "KAPI ZORLAMA";
                            textBox13.Text = "DİKKAT - KAPI 4";
                            if ((System.DateTime.Now - Convert.ToDateTime(textBox44.Text)).TotalSeconds > 6)
                                {
                                    pictureBox20.Visible = true;
                                pictureBox27.Visible = false;
                                    textBox12.Text = "";
                                    textBox13.Text = "";
                                    pictureBox8.Image = null;
                            }
                        }
                    // The terminal that sent the forcing notice gets its reader labels loaded the
                    // same way as for an inactive-reader notice.
                    for (int i = 0; i < dataGridView13.RowCount - 1; i++)
                    {
                        if (dataGridView13[1, i].Value.ToString() == textBox40.Text)
                        {
                            if (textBox27.Text == "" || textBox27.Text == null || textBox27.Text != dataGridView13[3, i].Value.ToString())
                            {
                                textBox27.Text = dataGridView13[3, i].Value.ToString();
                                try
                                {
                                        using (SqlCeCommand cmd3 = new SqlCeCommand("SELECT r_id,tanim,giris_kont FROM reader where r_termid = @r_termid order by r_id", Con))
                                    {
                                        cmd3.Parameters.AddWithValue("@r_termid", dataGridView13[3, i].Value.ToString());
                                        SqlCeDataReader dr2 = cmd3.ExecuteReader();
                                            while (dr2.Read())
                                            {
                                                if (dr2[0].ToString() == "1")
                                                {
                                                    label34.Text = "1- " + dr2[1].ToString();
                                                    textBox45.Text = dr2[2].ToString();
                                                }
                                                else if (dr2[0].ToString() == "2")
                                                {
                                                    label35.Text = "2- " + dr2[1].ToString();
                                                    textBox46.Text = dr2[2].ToString();
                                                }
                                                else if (dr2[0].ToString() == "3")
                                                {
                                                    label36.Text = "3- " + dr2[1].ToString();
                                                    textBox47.Text = dr2[2].ToString();
                                                }
                                                else if (dr2[0].ToString() == "4")
                                                {
                                                    label37.Text = "4- " + dr2[1].ToString();
                                                    textBox48.Text = dr2[2].ToString();
                                                }
                                            }
                                        }
                                }
                                catch { };
                            }
                        }
                    }
                }
                else if (!textBox39.Text.Contains("ALARM"))
                {
                    // Any status that is neither door forcing nor alarm, including an empty one,
                    // puts every door back to its normal icon and hides the alarm icons.
                    pictureBox23.Visible = true;
                    pictureBox22.Visible = true;
                    pictureBox21.Visible = true;
                    pictureBox20.Visible = true;
                    pictureBox24.Visible = false;
                    pictureBox25.Visible = false;
                    pictureBox26.Visible = false;
                    pictureBox27.Visible = false;
                }
                Con.Close();
            }
                        // Re-enabling only here also restarts the interval from the end of the
                        // tick. The one-second connect wait and the database work therefore add to
                        // the gap between steps instead of shortening it.
                        timer12.Enabled = true; 
        }
        private void dataGridView13_Click(object sender, EventArgs e)
        {
            // Turning timer11 off and on again restarts its interval, so each click on the
            // terminal grid delays its next tick by a full period.
            timer11.Enabled = false;
            timer11.Enabled = true;
        }
        /// <summary>
        /// This masks textBox10 as an HH:mm entry when a key is released. Navigation and editing
        /// keys pass through, and any key other than a top-row digit (48–57) or keypad digit
        /// (96–105) clears the box with a warning. A colon is added after two characters, and five
        /// characters are checked as a time.
        /// </summary>
        private void textBox10_KeyUp(object sender, KeyEventArgs e)
        {
            if (e.KeyCode == Keys.Back)
            {
                return;
            }
            if (e.KeyCode == Keys.Return)
            {
                return;
            }
            // Key values 9, 13, 32, 8 and 46 are Tab, Enter, Space, Backspace and Delete, and they
            // pass without any check.
            if (e.KeyValue == 9 || e.KeyValue == 13 || e.KeyValue == 32 || e.KeyValue == 8 || e.KeyValue == 46)
            {
                return;
            }
            if (e.KeyValue < 48 || e.KeyValue > 57)
            {
                if (e.KeyValue < 96 || e.KeyValue > 105)
                {
                    MessageBox.Show("NUMERİK GİRİŞ YAPILMALI");
                    textBox10.Text = "";
                    return;
                }
            }
            // The handler runs after the key has been typed, so the second digit makes the text
            // two characters long and the colon is added at once; for example, "07" becomes "07:".
            if (this.textBox10.Text.Length == 2)
            {
                textBox10.Text = textBox10.Text + ":";
                textBox10.SelectionStart = 4;
            }
            else if (this.textBox10.Text.Length == 5)
            {
                try
                {
                    // The time is checked by parsing it with the enGB culture, and the parsed
                    // value itself is discarded. "07:30" passes, while "25:10" fails, shows
                    // "Hatalı saat" and clears the box.
                    DateTime dateTime = Convert.ToDateTime(textBox10.Text, enGB);
                }
                catch
                {
                    MessageBox.Show("Hatalı saat");
                    textBox10.Text = "";
                }
            }
        }

        /// <summary>
        /// This applies the same HH:mm mask and checks to textBox11.
        /// </summary>
        private void textBox11_KeyUp(object sender, KeyEventArgs e)
        {
            if (e.KeyCode == Keys.Back)
            {
                return;
            }
            if (e.KeyCode == Keys.Return)
            {
                return;
            }
            if (e.KeyValue == 9 || e.KeyValue == 13 || e.KeyValue == 32 || e.KeyValue == 8 || e.KeyValue == 46)
            {
                return;
            }
            if (e.KeyValue < 48 || e.KeyValue > 57)
            {
                if (e.KeyValue < 96 || e.KeyValue > 105)
                {
                    MessageBox.Show("NUMERİK GİRİŞ YAPILMALI");
                    textBox11.Text = "";
                    return;
                }
            }
            if (this.textBox11.Text.Length == 2)
            {
                textBox11.Text = textBox11.Text + ":";
                textBox11.SelectionStart = 4;
            }
            else if (this.textBox11.Text.Length == 5)
            {
                try
                {
                    DateTime dateTime = Convert.ToDateTime(textBox11.Text, enGB);
                }
                catch
                {
                    MessageBox.Show("Hatalı saat");
                    textBox11.Text = "";
                }
            }
        }
        /// <summary>
        /// This re-marks dataGridView6. First every row's check box in column 0 is cleared. Then a
        /// row is checked again when its column 1 matches column 1 of a dataGridView13 row whose
        /// enable box is ticked. Both loops stop one row short of each grid's row count.
        /// </summary>
        private void button11_Click(object sender, EventArgs e)
        {
            int re = 0;
            int tsatir=0;
            for (re = 0; re < dataGridView6.Rows.Count - 1; re++)
            {
                dataGridView6[0, re].Value = false;
            }
            for (re = 0; re < dataGridView6.Rows.Count - 1; re++)
            {
                for (tsatir = 0; tsatir < dataGridView13.Rows.Count - 1; tsatir++)
                {
                    if (dataGridView6[1, re].Value.ToString() == this.dataGridView13[1, tsatir].Value.ToString() && Convert.ToBoolean(dataGridView13[0, tsatir].Value))
                    {
                        dataGridView6[0, re].Value = true;
                    }
                }
            }
        }
    }
}
