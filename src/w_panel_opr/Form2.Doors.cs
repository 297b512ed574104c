/*
 * Handles direct commands to access-control panels over TCP: erasing a panel's memory, saving
 * recovered card lines to a text file and the database, opening doors, and stepping through the
 * panel list. Each command takes IP and port from a grid row and opens a TcpClient in the
 * tcpClient array at index nbag, closing the client already in that slot first. It fills the
 * nine-byte ethtx9 frame, calls no(1), and counts the step as done only when bytes[0] holds the
 * character '1'. Results go to rchmesaj, listBox6, timer17 and mesajsayac. Door commands rely on
 * textBox40 and textBox27, which button23_Click fills, and they log successful openings through
 * kapi_ac_yaz.
 */
using System;
using System.IO;
using System.Net.Sockets;
using System.Windows;
using System.Windows.Forms;
using System.IO.Ports;
using System.Data;
using System.Data.SqlClient;
using System.Data.SqlServerCe;
using System.Net.Mail;

namespace w_panel_opr
{
    public partial class Form2 : Form
    {
        /// <summary>
        /// Right-click handler that erases a panel's data. It needs exactly one checked row in
        /// dataGridView1 and an OK on the confirmation before it connects to that row's panel.
        /// </summary>
        private void pictureBox13_MouseDown(object sender, MouseEventArgs e)
        {
            // Only the right mouse button starts the erase; any other button does nothing.
            if (e.Button == MouseButtons.Right)
            {
                textBox32.Focus();
                
                    listBox6.Items.Clear();
                    int say = 0;
                    int iaktf = 0;
                    // RowCount - 1 skips the grid's trailing new-entry row. say counts the checked
                    // rows and iaktf keeps the index of the last one.
                    for (int ddi = 0; ddi < dataGridView1.RowCount - 1; ddi++)
                    {
                        if (Convert.ToBoolean(dataGridView1[0, ddi].Value) == true)
                        {
                            iaktf = ddi;
                            say++;
                        }

                    }
                    // Exactly one checked row is required. With none or several, a message is
                    // shown and the handler returns before any socket is touched.
                    if (say == 0)
                    {
                        MessageBox.Show("Yukarıdaki tabloda ilgili paneli seçiniz.");
                        return;
                    }
                    else if (say > 1)
                    {
                        MessageBox.Show("Yukarıdaki tabloda ilgili tek bir panel seçiniz.");
                        return;
                    }
                
                
                // The confirmation warns that all data will be deleted. Cancel leaves every
                // connection and the nbag index unchanged.
                if (MessageBox.Show("TÜM DATALAR SİLİNECEKTİR", "HAFIZA SİL", MessageBoxButtons.OKCancel) == DialogResult.OK)
                {
                    // Whatever connection is in the current slot is closed before the slot index
                    // changes. A closed client has no socket left, so the second check skips it.
                    if (tcpClient[nbag] != null)
                        tcpClient[nbag].Close();
                    if (tcpClient[nbag] != null)
                        if (tcpClient[nbag].Client != null && tcpClient[nbag].Connected == true)
                            tcpClient[nbag].Close();

                    // The erase always uses slot 40, whatever slot nbag held before. The door
                    // handlers later continue their slot numbering from this value.
                    nbag = 40;

                    tcpClient[nbag] = new TcpClient();
                    // Column 1 of the checked row supplies the IP and column 2 the port.
                    tps = Convert.ToString(dataGridView1[1, iaktf].Value);
                    port = (Convert.ToInt32(dataGridView1[2, iaktf].Value));
                    try
                        {
                        // This Connect blocks with no timeout of its own, where the door handlers
                        // wait at most one second. On failure nothing is sent, and slot 40 keeps
                        // the unconnected client.
                        tcpClient[nbag].Connect(tps, port);
                        tcpClient[nbag].ReceiveBufferSize = 516;
                    }
                    catch
                    {
                        MessageBox.Show("PANEL IP " + tps + " mesaj gönderilemiyor. Network bağlantınızı ve diğer kullanıcıların bu IP'ye bağlı olup olmadıklarını kontrol ediniz.","Bağlantı Hatası", MessageBoxButtons.OK, MessageBoxIcon.Error);
                        return;
                    }

                    // The progress bar and transferhata are reset before the frame is built.
                    progressBar1.Value = 0;
                    transferhata = 0;
                    // Frame layout: byte 0 is 8, bytes 1 to 6 are zero, byte 7 is the checksum and
                    // byte 8 is fixed at 9.
                    ethtx9[0] = 8;
                    ethtx9[1] = 0;
                    ethtx9[2] = 0;
                    ethtx9[3] = 0;
                    ethtx9[4] = 0;
                    ethtx9[5] = 0;
                    ethtx9[6] = 0;
                    ethtx9[8] = 9;
                    // The checksum is the sum of bytes 0 to 6 modulo 256, here 8 + 0 × 6 = 8. Byte
                    // 8 is set before byte 7, which is harmless because it is not part of the sum.
                    ethtx9[7] = (byte)((ethtx9[0] + ethtx9[1] + ethtx9[2] + ethtx9[3] + ethtx9[4] + ethtx9[5] + ethtx9[6]) % 256);
                    // ethtx9 must be completely filled before no(1) is called, because the result
                    // is judged from bytes[0] right afterwards.
                    no(1);
                    // Only the character '1' in bytes[0] counts as success. Any other value gives
                    // the retry message.
                    if (bytes[0] == '1')
                    {
                        tcpClient[nbag].Close();
                        rchmesaj.Text = ("Tüm datalar silindi");
                        listBox6.Items.Add("Tüm datalar silindi");
                        timer17.Enabled = true;
                        rchmesaj.Visible = true;
                        mesajsayac = 0;
                        
                    }
                    else
                    {
                        rchmesaj.Text = ("İşlem tamamlanamadı tekrar deneyiniz");
                        listBox6.Items.Add("İşlem tamamlanamadı tekrar deneyiniz");
                        timer17.Enabled = true;
                        rchmesaj.Visible = true;
                        mesajsayac = 0;
                        
                    }
                    // The client may already be closed on the success path, so this close is
                    // wrapped to keep any exception from escaping the handler.
                    try
                    {
                        tcpClient[nbag].Close();
                    }
                    catch
                    {
                    }
                    
                    // tpse is set to a fixed string once a connected erase attempt has finished.
                    tpse = "1.1.1.1";
                }
            }
        }
        /// <summary>
        /// Writes every listBox9 line to kurtar.txt. It then parses each listBox7 line into a
        /// kart_hareket row, filling in names and labels from the terminal, reader and kartlar
        /// tables.
        /// </summary>
        private void button18_Click(object sender, EventArgs e)
        {

            listBox6.Items.Clear();
            progressBar1.Value = 0;
            Application.DoEvents();
            listBox6.Items.Add("Tüm kayıtlar KURTAR.TXT dosyasına kaydedilecektir.");
            listBox6.Items.Add("İşlem sonuna kadar bekleyiniz.");
            Application.DoEvents();
            // The old file is deleted first because AppendText would otherwise add to it. The new
            // file holds only this run's lines, in listBox9 order.
            if (File.Exists("kurtar.txt"))
                File.Delete("kurtar.txt");
            string line;

            StreamWriter dosya = File.AppendText("kurtar.txt");
            for (int i = 0; i < listBox9.Items.Count; i++)
            {
                line = listBox9.Items[i].ToString();
                dosya.WriteLine(line);
            }
            dosya.Close();

            // data becomes a buffer of 3,040,000 ASCII space bytes, and its counters are zeroed.
            // This method reads none of them afterwards.
            data = System.Text.Encoding.ASCII.GetBytes(new string(' ', 3040000));
            datau = 0;
            datasayisi = 0;
            chksum = 0;
            // nbag is advanced here without the wrap above 90 that the door handlers apply.
            nbag++;
            int term_id, r_id;
            {
                // One connection serves every line of the loop and is closed after the last line.
                using (SqlCeConnection cn = new SqlCeConnection(conString))
                {
                    cn.Open();

                    for (int c = 0; c < listBox7.Items.Count; c++)
                    {

                        string satir = Convert.ToString(listBox7.Items[c]);

                        // Empty lines are skipped before any Substring call, which would throw on
                        // them.
                        if (satir == "")
                            continue;

                        string ad = "";
                        string soyad = "";
                        string sicil = "";
                        string bolum = "";
                        long kart_grup = 0;
                        double saat_ucret = 0;
                        string t_tanim = "";
                        string r_tanim = "";

                        // The card number sits right-aligned in a 13-character field from index 22
                        // to 34. textBox32 gives how many trailing digits to take. For example, 10
                        // gives start 22 + 3 = 25 and length 10 (characters 25 to 34), and 13
                        // takes the whole field. The value must be from 1 to 13.
                        long kartno = Convert.ToInt64(satir.Substring(22 + (13 - Convert.ToInt16(textBox32.Text)), (Convert.ToInt16(textBox32.Text))));

                        // Fixed positions: the terminal id is at characters 41–42, the reader id
                        // at 37–38 and the in/out code at 45–46. A line therefore needs at least
                        // 47 characters.
                        term_id = Convert.ToInt16(satir.Substring(41, 2));
                        r_id = Convert.ToInt16(satir.Substring(37, 2));

                        DateTime _trh;
                        try
                        {
                            // The first 20 characters hold the timestamp with two spaces between
                            // date and time (10 + 2 + 8 = 20). A line whose timestamp does not
                            // parse is skipped and does not advance the progress bar.
                            _trh = DateTime.ParseExact(satir.Substring(0, 20), "dd-MM-yyyy  HH:mm:ss", culture);
                        }
                        catch
                        {
                            continue;
                        }

                        int gir_cik = Convert.ToInt16(satir.Substring(45, 2));

                        // If several terminal rows match, the last one read wins. If none match,
                        // t_tanim stays empty.
                        using (SqlCeCommand command = new SqlCeCommand("SELECT t.tanim FROM terminal t where t.term_id=@term_id", cn))
                        {
                            command.Parameters.AddWithValue("@term_id", term_id);
                            using (SqlCeDataReader reader = command.ExecuteReader())
                            while (reader.Read())
                            {
                                t_tanim = Convert.ToString(reader[0]);

                            }
                        }
                        // Default reader label: code 1 gives "GİRİŞ-" plus the reader id, code 2
                        // gives "ÇIKIŞ-" plus the reader id, and any other code gives just the id.
                        // For example, code 2 with reader 5 gives "ÇIKIŞ-5".
                        if (gir_cik == 1)
                            r_tanim = "GİRİŞ-" + Convert.ToString(r_id);
                        else if (gir_cik == 2)
                            r_tanim = "ÇIKIŞ-" + Convert.ToString(r_id);
                        else
                            r_tanim = Convert.ToString(r_id);

                        // A matching reader row replaces the default label. Any exception during
                        // this lookup is ignored, so the default label stays.
                        try
                        {
                            using (SqlCeCommand command = new SqlCeCommand("SELECT r_id,tanim FROM reader where r_termid = @r_termid and r_id=@r_id", cn))
                            {
                                command.Parameters.AddWithValue("@r_termid", term_id);
                                command.Parameters.AddWithValue("@r_id", r_id);
                                using (SqlCeDataReader reader = command.ExecuteReader())
                                while (reader.Read())
                                {
                                    r_tanim = Convert.ToString(reader[1]);
                                }
                            }
                        }
                        catch (System.Exception)
                        {
                        }
                        // The query only matches cards with kart_grup > 0. An unknown card, or one
                        // in group 0, leaves kart_grup at 0. A null saat_ucret becomes 0.
                        using (SqlCeCommand command = new SqlCeCommand("SELECT ad,soyad,sicil,bolum,kart_grup,saat_ucret FROM kartlar where kartno=@kartno and kart_grup>0", cn))
                        {
                            command.Parameters.AddWithValue("@kartno", kartno);
                            using (SqlCeDataReader reader = command.ExecuteReader())
                            while (reader.Read())
                            {
                                ad = reader[0].ToString();//1
                                soyad = reader[1].ToString();//2
                                sicil = reader[2].ToString();//3
                                bolum = reader[3].ToString();//4
                                kart_grup = Convert.ToInt64(reader[4]);//5
                                saat_ucret = reader[5] == DBNull.Value ? 0 : Convert.ToDouble(reader[5]);
                            }
                        }
                            // Lines whose card was not found are neither inserted nor counted on
                            // the progress bar.
                            if (kart_grup == 0)
                                continue;

                        using (SqlCeCommand command = new SqlCeCommand("INSERT INTO kart_hareket(kartno,tarih,term_id,reader_id,ad,soyad,sicil,bolum,kart_grup,reader_tanim,term_tanim,saat_ucret,gir_cik) VALUES (@kartno,@tarih,@term_id,@reader_id,@ad,@soyad,@sicil,@bolum,@kart_grup,@r_tanim,@t_tanim,@saat_ucret,@gir_cik )", cn))
                        {
                            command.Parameters.AddWithValue("@kartno", kartno);
                            command.Parameters.AddWithValue("@tarih", _trh);
                            command.Parameters.AddWithValue("@term_id", term_id);
                            command.Parameters.AddWithValue("@reader_id", r_id);
                            command.Parameters.AddWithValue("@ad", ad);
                            command.Parameters.AddWithValue("@soyad", soyad);
                            command.Parameters.AddWithValue("@sicil", sicil);
                            command.Parameters.AddWithValue("@bolum", bolum);
                            command.Parameters.AddWithValue("@kart_grup", kart_grup);
                              command.Parameters.AddWithValue("@saat_ucret", saat_ucret);
                              command.Parameters.AddWithValue("@r_tanim", r_tanim);
                              command.Parameters.AddWithValue("@t_tanim", t_tanim);
                            command.Parameters.AddWithValue("@gir_cik", gir_cik);

                            // An SqlCeException from the insert is swallowed. That line is lost
                            // and the loop goes on with the next one.
                            try
                            {
                                command.ExecuteNonQuery();
                            }
                            catch (SqlCeException)
                            {
                            }
                        }
                        // Maximum is 128 and the bar rises by one per inserted line. It resets to
                        // 0 once it passes 127, so it wraps every 128 lines. DoEvents lets the
                        // window repaint during the long loop.
                        progressBar1.Maximum = 128;
                        progressBar1.Value++;
                        Application.DoEvents();
                        if (progressBar1.Value > 127)
                        {
                            progressBar1.Value = 0;
                        }

                    }
                    cn.Close();
                }
                // Reached after all lines are processed. button18 is then hidden, so the recovery
                // cannot be run again from it.
                rchmesaj.Text = ("Kayıt işlemi tamamlandı");
                listBox6.Items.Add("Kayıt işlemi tamamlandı");
                progressBar1.Value = 0;
                button18.Visible = false;
                timer17.Enabled = true;
                rchmesaj.Visible = true;
                mesajsayac = 0;
            }
        }

        /// <summary>
        /// Door command for reader 1 of the panel whose IP equals textBox40. It builds one or two
        /// frames according to the bits of textBox45, calls no(1) for each, and logs the opening
        /// when either frame succeeds.
        /// </summary>
        private void button19_Click(object sender, EventArgs e)
        {
            int fer1 = 0;
            // timer11 is stopped while this handler uses the socket and is restarted at the end,
            // and also when the connect fails.
            timer11.Enabled = false;
            // -1 marks an unset slot index and is treated as 0.
            if (nbag == -1)
                nbag = 0;
            // The client in the current slot is closed before the index moves on, so a stale
            // socket is not left open in the old slot.
            if (tcpClient[nbag] != null)
                tcpClient[nbag].Close();
            // Above 90 the index wraps to 0. After the increment below, the new client lands in
            // slots 1 to 91, so from 90 it goes to 91.
            if (nbag > 90)
                nbag = 0;
            int say = 0;
            int iaktf = 0;
            // Finds the last row whose column 1 matches textBox40. With no match, iaktf stays 0
            // and row 0's IP and port are used.
            for (int ddi = 0; ddi < dataGridView13.RowCount - 1; ddi++)
            {
                if (dataGridView13[1, ddi].Value.ToString() == textBox40.Text)
                {
                    iaktf = ddi;
                    say++;
                }

            }
            nbag++;
            tcpClient[nbag] = new TcpClient();

            tps = Convert.ToString(dataGridView13[1, iaktf].Value);
            port = (Convert.ToInt32(dataGridView13[2, iaktf].Value));

            try
            {
                // Waits at most 1000 ms for the connection. A timeout and an exception are handled
                // the same way: a message is shown, timer11 is restarted and the handler returns
                // without building a frame.
                if (!tcpClient[nbag].ConnectAsync(tps, port).Wait(1000))
                {
                    MessageBox.Show("PANEL IP " + tps + " mesaj gönderilemiyor. Network bağlantınızı ve diğer kullanıcıların bu IP'ye bağlı olup olmadıklarını kontrol ediniz.", "Bağlantı Hatası", MessageBoxButtons.OK, MessageBoxIcon.Error);
                    timer11.Enabled = true;
                    return;
                }
                tcpClient[nbag].ReceiveBufferSize = 516;
            }
            catch
            {
                MessageBox.Show("PANEL IP " + tps + " mesaj gönderilemiyor. Network bağlantınızı ve diğer kullanıcıların bu IP'ye bağlı olup olmadıklarını kontrol ediniz.", "Bağlantı Hatası", MessageBoxButtons.OK, MessageBoxIcon.Error);
                timer11.Enabled = true;
                return;
            }
            // textBox45 must parse as a byte from 0 to 255. Bit 0 selects the frame with byte 1 =
            // 1 and bit 1 the frame with byte 1 = 2. For example, 3 sends both over the same
            // connection, 2 sends only the second and 0 sends none.
            if ((Convert.ToByte(textBox45.Text) & 1) == 1)
            {
                ethtx9[0] = 40;
                ethtx9[1] = 1;
                ethtx9[2] = 0;
                ethtx9[3] = 0;
                ethtx9[4] = 0;
                ethtx9[5] = 0;
                ethtx9[6] = 0;
                // Checksum for this frame: 40 + 1 = 41.
                ethtx9[7] = (byte)((ethtx9[0] + ethtx9[1] + ethtx9[2] + ethtx9[3] + ethtx9[4] + ethtx9[5] + ethtx9[6]) % 256);
                ethtx9[8] = 9;
                no(1);
                if (bytes[0] == '1')
                {
                    rchmesaj.Text = ("Kapı açıldı");
                    pictureBox24.Visible = true;
                    pictureBox23.Visible = false;
                    timer17.Enabled = true;
                    rchmesaj.Visible = true;
                    mesajsayac = 0;
                    // fer1 records that at least one frame got '1' back. A later failure does not
                    // clear it.
                    fer1 = 1;
                }
                else
                {
                    rchmesaj.Text = ("İşlem tamamlanamadı tekrar deneyiniz");
                    timer17.Enabled = true;
                    rchmesaj.Visible = true;
                    mesajsayac = 0;
                }
            }
            if ((Convert.ToByte(textBox45.Text) & 2) == 2)
            {
                ethtx9[0] = 40;
                ethtx9[1] = 2;
                ethtx9[2] = 0;
                ethtx9[3] = 0;
                ethtx9[4] = 0;
                ethtx9[5] = 0;
                ethtx9[6] = 0;
                // Checksum for this frame: 40 + 2 = 42.
                ethtx9[7] = (byte)((ethtx9[0] + ethtx9[1] + ethtx9[2] + ethtx9[3] + ethtx9[4] + ethtx9[5] + ethtx9[6]) % 256);
                ethtx9[8] = 9;
                no(1);
                if (bytes[0] == '1')
                {
                    rchmesaj.Text = ("Kapı açıldı");
                    pictureBox24.Visible = true;
                    pictureBox23.Visible = false;
                    timer17.Enabled = true;
                    rchmesaj.Visible = true;
                    mesajsayac = 0;
                    fer1 = 1;
                }
                else
                {
                    rchmesaj.Text = ("İşlem tamamlanamadı tekrar deneyiniz");
                    timer17.Enabled = true;
                    rchmesaj.Visible = true;
                    mesajsayac = 0;
                }
            }
            // The socket is closed before timer11 resumes.
            if (tcpClient[nbag] != null)
                tcpClient[nbag].Close();

            timer11.Enabled = true;
            // The opening is logged only if at least one frame succeeded.
            if (fer1 == 1)
            {
                // textBox61 carries reader id "1" into kapi_ac_yaz.
                textBox61.Text = "1";
                string strOrig = label34.Text;
                // label34 must contain a space, because IndexOf returns -1 otherwise and Substring
                // throws. The text after the first space becomes the logged description; for
                // example, "1 Main Door" gives "Main Door".
                int ti = strOrig.IndexOf(" ");
                string retVal = strOrig.Substring(0, ti);
                textBox63.Text = strOrig.Substring(ti + 1);

                // kapi_ac_yaz reads textBox27, textBox61 and textBox63, so all three must be set
                // before this call.
                kapi_ac_yaz();
            }
        }
        /// <summary>
        /// Same sequence as button19_Click for reader 2: the mask comes from textBox46, success
        /// toggles pictureBox25 and pictureBox22, and the log uses label35.
        /// </summary>
        private void button20_Click(object sender, EventArgs e)
        {
            int fer1 = 0;
            timer11.Enabled = false;
            if (nbag == -1)
                nbag = 0;
            if (tcpClient[nbag] != null)
                tcpClient[nbag].Close();
            if (nbag > 90)
                nbag = 0;
            int say = 0;
            int iaktf = 0;
            for (int ddi = 0; ddi < dataGridView13.RowCount - 1; ddi++)
            {
                if (dataGridView13[1, ddi].Value.ToString() == textBox40.Text)
                {
                    iaktf = ddi;
                    say++;
                }

            }
            nbag++;
            tcpClient[nbag] = new TcpClient();

            tps = Convert.ToString(dataGridView13[1, iaktf].Value);
            port = (Convert.ToInt32(dataGridView13[2, iaktf].Value));
            try
            {
                if (!tcpClient[nbag].ConnectAsync(tps, port).Wait(1000))
                {
                    MessageBox.Show("PANEL IP " + tps + " mesaj gönderilemiyor. Network bağlantınızı ve diğer kullanıcıların bu IP'ye bağlı olup olmadıklarını kontrol ediniz.", "Bağlantı Hatası", MessageBoxButtons.OK, MessageBoxIcon.Error);
                    timer11.Enabled = true;
                    return;
                }
                tcpClient[nbag].ReceiveBufferSize = 516;
            }
            catch
            {
                MessageBox.Show("PANEL IP " + tps + " mesaj gönderilemiyor. Network bağlantınızı ve diğer kullanıcıların bu IP'ye bağlı olup olmadıklarını kontrol ediniz.", "Bağlantı Hatası", MessageBoxButtons.OK, MessageBoxIcon.Error);
                timer11.Enabled = true;
                return;
            }
            // As in button19_Click, bit 0 gives the frame with byte 1 = 1 (checksum 41) and bit 1
            // gives the frame with byte 1 = 2 (checksum 42).
            if ((Convert.ToByte(textBox46.Text) & 1) == 1)
            {
                ethtx9[0] = 40;
                ethtx9[1] = 1;
                ethtx9[2] = 0;
                ethtx9[3] = 0;
                ethtx9[4] = 0;
                ethtx9[5] = 0;
                ethtx9[6] = 0;
                ethtx9[7] = (byte)((ethtx9[0] + ethtx9[1] + ethtx9[2] + ethtx9[3] + ethtx9[4] + ethtx9[5] + ethtx9[6]) % 256);
                ethtx9[8] = 9;
                no(1);
                if (bytes[0] == '1')
                {
                    rchmesaj.Text = ("Kapı açıldı");
                    pictureBox25.Visible = true;
                    pictureBox22.Visible = false;
                    timer17.Enabled = true;
                    rchmesaj.Visible = true;
                    mesajsayac = 0;
                    fer1 = 1;
                }
                else
                {
                    rchmesaj.Text = ("İşlem tamamlanamadı tekrar deneyiniz");
                    timer17.Enabled = true;
                    rchmesaj.Visible = true;
                    mesajsayac = 0;
                }
            }
            if ((Convert.ToByte(textBox46.Text) & 2) == 2)
            {
                ethtx9[0] = 40;
                ethtx9[1] = 2;
                ethtx9[2] = 0;
                ethtx9[3] = 0;
                ethtx9[4] = 0;
                ethtx9[5] = 0;
                ethtx9[6] = 0;
                ethtx9[7] = (byte)((ethtx9[0] + ethtx9[1] + ethtx9[2] + ethtx9[3] + ethtx9[4] + ethtx9[5] + ethtx9[6]) % 256);
                ethtx9[8] = 9;
                no(1);
                if (bytes[0] == '1')
                {
                    rchmesaj.Text = ("Kapı açıldı");
                    pictureBox25.Visible = true;
                    pictureBox22.Visible = false;
                    timer17.Enabled = true;
                    rchmesaj.Visible = true;
                    mesajsayac = 0;
                    fer1 = 1;
                }
                else
                {
                    rchmesaj.Text = ("İşlem tamamlanamadı tekrar deneyiniz");
                    timer17.Enabled = true;
                    rchmesaj.Visible = true;
                    mesajsayac = 0;
                }
            }
            if (tcpClient[nbag] != null)
                tcpClient[nbag].Close();
           
            timer11.Enabled = true;
            if (fer1 == 1)
            {
                // Reader id "2" is logged, and the description comes from label35, which must
                // contain a space.
                textBox61.Text = "2";
                string strOrig = label35.Text;
                int ti = strOrig.IndexOf(" ");
                string retVal = strOrig.Substring(0, ti);
                textBox63.Text = strOrig.Substring(ti + 1);

                kapi_ac_yaz();
            }
        }

        /// <summary>
        /// Same sequence as button19_Click for reader 3: the mask comes from textBox47, success
        /// toggles pictureBox26 and pictureBox21, and the log uses label36.
        /// </summary>
        private void button21_Click(object sender, EventArgs e)
        {
            int fer1 = 0;
            timer11.Enabled = false;
            if (nbag == -1)
                nbag = 0;
            if (tcpClient[nbag] != null)
                tcpClient[nbag].Close();
            if (nbag > 90)
                nbag = 0;
            int say = 0;
            int iaktf = 0;
            for (int ddi = 0; ddi < dataGridView13.RowCount - 1; ddi++)
            {
                if (dataGridView13[1, ddi].Value.ToString() == textBox40.Text)
                {
                    iaktf = ddi;
                    say++;
                }

            }
            nbag++;
            tcpClient[nbag] = new TcpClient();

            tps = Convert.ToString(dataGridView13[1, iaktf].Value);
            port = (Convert.ToInt32(dataGridView13[2, iaktf].Value));
            try
            {
                if (!tcpClient[nbag].ConnectAsync(tps, port).Wait(1000))
                {
                    MessageBox.Show("PANEL IP " + tps + " mesaj gönderilemiyor. Network bağlantınızı ve diğer kullanıcıların bu IP'ye bağlı olup olmadıklarını kontrol ediniz.", "Bağlantı Hatası", MessageBoxButtons.OK, MessageBoxIcon.Error);
                    timer11.Enabled = true;
                    return;
                }
                tcpClient[nbag].ReceiveBufferSize = 516;
            }
            catch
            {
                MessageBox.Show("PANEL IP " + tps + " mesaj gönderilemiyor. Network bağlantınızı ve diğer kullanıcıların bu IP'ye bağlı olup olmadıklarını kontrol ediniz.", "Bağlantı Hatası", MessageBoxButtons.OK, MessageBoxIcon.Error);
                timer11.Enabled = true;
                return;
            }
            // textBox47 must hold a byte value. Each set bit among the lowest two produces one
            // frame on the same connection.
            if ((Convert.ToByte(textBox47.Text) & 1) == 1)
            {
                ethtx9[0] = 40;
                ethtx9[1] = 1;
                ethtx9[2] = 0;
                ethtx9[3] = 0;
                ethtx9[4] = 0;
                ethtx9[5] = 0;
                ethtx9[6] = 0;
                ethtx9[7] = (byte)((ethtx9[0] + ethtx9[1] + ethtx9[2] + ethtx9[3] + ethtx9[4] + ethtx9[5] + ethtx9[6]) % 256);
                ethtx9[8] = 9;
                no(1);
                if (bytes[0] == '1')
                {
                    rchmesaj.Text = ("Kapı açıldı");
                    pictureBox26.Visible = true;
                    pictureBox21.Visible = false;
                    timer17.Enabled = true;
                    rchmesaj.Visible = true;
                    mesajsayac = 0;
                    fer1 = 1;
                }
                else
                {
                    rchmesaj.Text = ("İşlem tamamlanamadı tekrar deneyiniz");
                    timer17.Enabled = true;
                    rchmesaj.Visible = true;
                    mesajsayac = 0;
                }
            }
            if ((Convert.ToByte(textBox47.Text) & 2) == 2)
            {
                ethtx9[0] = 40;
                ethtx9[1] = 2;
                ethtx9[2] = 0;
                ethtx9[3] = 0;
                ethtx9[4] = 0;
                ethtx9[5] = 0;
                ethtx9[6] = 0;
                ethtx9[7] = (byte)((ethtx9[0] + ethtx9[1] + ethtx9[2] + ethtx9[3] + ethtx9[4] + ethtx9[5] + ethtx9[6]) % 256);
                ethtx9[8] = 9;
                no(1);
                if (bytes[0] == '1')
                {
                    rchmesaj.Text = ("Kapı açıldı");
                    pictureBox26.Visible = true;
                    pictureBox21.Visible = false;
                    timer17.Enabled = true;
                    rchmesaj.Visible = true;
                    mesajsayac = 0;
                    fer1 = 1;
                }
                else
                {
                    rchmesaj.Text = ("İşlem tamamlanamadı tekrar deneyiniz");
                    timer17.Enabled = true;
                    rchmesaj.Visible = true;
                    mesajsayac = 0;
                }
            }
            if (tcpClient[nbag] != null)
                tcpClient[nbag].Close();
           
            timer11.Enabled = true;
            if (fer1 == 1)
            {
                // Reader id "3" is logged, and the description comes from label36, which must
                // contain a space.
                textBox61.Text = "3";
                string strOrig = label36.Text;
                int ti = strOrig.IndexOf(" ");
                string retVal = strOrig.Substring(0, ti);
                textBox63.Text = strOrig.Substring(ti + 1);

                kapi_ac_yaz();
            }
        }

        /// <summary>
        /// Same sequence as button19_Click for reader 4: the mask comes from textBox48, success
        /// toggles pictureBox27 and pictureBox20, and the log uses label37.
        /// </summary>
        private void button22_Click(object sender, EventArgs e)
        {
            int fer1 = 0;
            timer11.Enabled = false;
            if (nbag == -1)
                nbag = 0;
            if (tcpClient[nbag] != null)
                tcpClient[nbag].Close();
            if (nbag > 90)
                nbag = 0;
            int say = 0;
            int iaktf = 0;
            for (int ddi = 0; ddi < dataGridView13.RowCount - 1; ddi++)
            {
                if (dataGridView13[1, ddi].Value.ToString() == textBox40.Text)
                {
                    iaktf = ddi;
                    say++;
                }

            }
            nbag++;
            tcpClient[nbag] = new TcpClient();

            tps = Convert.ToString(dataGridView13[1, iaktf].Value);
            port = (Convert.ToInt32(dataGridView13[2, iaktf].Value));
            try
            {
                if (!tcpClient[nbag].ConnectAsync(tps, port).Wait(1000))
                {
                    MessageBox.Show("PANEL IP " + tps + " mesaj gönderilemiyor. Network bağlantınızı ve diğer kullanıcıların bu IP'ye bağlı olup olmadıklarını kontrol ediniz.", "Bağlantı Hatası", MessageBoxButtons.OK, MessageBoxIcon.Error);
                    timer11.Enabled = true;
                    return;
                }
                tcpClient[nbag].ReceiveBufferSize = 516;
            }
            catch
            {
                MessageBox.Show("PANEL IP " + tps + " mesaj gönderilemiyor. Network bağlantınızı ve diğer kullanıcıların bu IP'ye bağlı olup olmadıklarını kontrol ediniz.", "Bağlantı Hatası", MessageBoxButtons.OK, MessageBoxIcon.Error);
                timer11.Enabled = true;
                return;
            }
            // textBox48 must hold a byte value. Each set bit among the lowest two produces one
            // frame on the same connection.
            if ((Convert.ToByte(textBox48.Text) & 1) == 1)
            {
                ethtx9[0] = 40;
                ethtx9[1] = 1;
                ethtx9[2] = 0;
                ethtx9[3] = 0;
                ethtx9[4] = 0;
                ethtx9[5] = 0;
                ethtx9[6] = 0;
                ethtx9[7] = (byte)((ethtx9[0] + ethtx9[1] + ethtx9[2] + ethtx9[3] + ethtx9[4] + ethtx9[5] + ethtx9[6]) % 256);
                ethtx9[8] = 9;
                no(1);
                if (bytes[0] == '1')
                {
                    rchmesaj.Text = ("Kapı açıldı");
                    pictureBox27.Visible = true;
                    pictureBox20.Visible = false;
                    timer17.Enabled = true;
                    rchmesaj.Visible = true;
                    mesajsayac = 0;
                    fer1 = 1;
                }
                else
                {
                    rchmesaj.Text = ("İşlem tamamlanamadı tekrar deneyiniz");
                    timer17.Enabled = true;
                    rchmesaj.Visible = true;
                    mesajsayac = 0;
                }
            }
            if ((Convert.ToByte(textBox48.Text) & 2) == 2)
            {
                ethtx9[0] = 40;
                ethtx9[1] = 2;
                ethtx9[2] = 0;
                ethtx9[3] = 0;
                ethtx9[4] = 0;
                ethtx9[5] = 0;
                ethtx9[6] = 0;
                ethtx9[7] = (byte)((ethtx9[0] + ethtx9[1] + ethtx9[2] + ethtx9[3] + ethtx9[4] + ethtx9[5] + ethtx9[6]) % 256);
                ethtx9[8] = 9;
                no(1);
                if (bytes[0] == '1')
                {
                    rchmesaj.Text = ("Kapı açıldı");
                    pictureBox27.Visible = true;
                    pictureBox20.Visible = false;
                    timer17.Enabled = true;
                    rchmesaj.Visible = true;
                    mesajsayac = 0;
                    fer1 = 1;
                }
                else
                {
                    rchmesaj.Text = ("İşlem tamamlanamadı tekrar deneyiniz");
                    timer17.Enabled = true;
                    rchmesaj.Visible = true;
                    mesajsayac = 0;
                }
            }
            if (tcpClient[nbag] != null)
                tcpClient[nbag].Close();
            
            timer11.Enabled = true;
            if (fer1 == 1)
            {
                // Reader id "4" is logged, and the description comes from label37, which must
                // contain a space.
                textBox61.Text = "4";
                string strOrig = label37.Text;
                int ti = strOrig.IndexOf(" ");
                string retVal = strOrig.Substring(0, ti);
                textBox63.Text = strOrig.Substring(ti + 1);

                kapi_ac_yaz();
            }
        }
/// <summary>
/// Adds one kapi_ac_det row for a successful door command. The terminal id comes from textBox27
/// (filled by button23_Click from grid column 3), the reader id from textBox61, the description
/// from textBox63 and the user from form1.text; the time is the local clock. The text box values
/// are passed as strings.
/// </summary>
private void kapi_ac_yaz()
        {
            string kullanici = form1.text;
            using (SqlCeConnection cn = new SqlCeConnection(conString))
            {
                cn.Open();

                using (SqlCeCommand command = new SqlCeCommand("INSERT INTO kapi_ac_det(tarih,term_id,reader_id,tanim,kullanici) VALUES (@tarih,@term_id,@reader_id,@tanim,@kullanici)", cn))
                {
                    command.Parameters.AddWithValue("@term_id", textBox27.Text);
                    command.Parameters.AddWithValue("@reader_id", textBox61.Text);
                    command.Parameters.AddWithValue("@tanim", textBox63.Text);
                    command.Parameters.AddWithValue("@tarih", DateTime.Now);
                    command.Parameters.AddWithValue("@kullanici", kullanici);

                    try
                    {
                        command.ExecuteNonQuery();

                    }
                    catch (SqlCeException ex) 
                    {
                        // An insert failure shows its native error code and is not rethrown, so
                        // the door result already shown stands.
                        MessageBox.Show("insert kapı_aç " + ex.NativeError.ToString());
                    }
                }
                cn.Close();
                
            }
        }
        /// <summary>
        /// Moves to the next panel row in dataGridView13. It puts that row's IP (column 1) in
        /// textBox40 and column 3 in textBox27, then calls okuyucu_oku.
        /// </summary>
        private void button23_Click(object sender, EventArgs e)
        {
            int say = 0;
            int iaktf = 0;
            for (int ddi = 0; ddi < dataGridView13.RowCount - 1; ddi++)
            {
                if (dataGridView13[1, ddi].Value.ToString() == textBox40.Text)
                {
                    iaktf = ddi;
                    say++;
                }

            }
            // RowCount - 1 is the number of data rows, since the last grid row is the new-entry
            // row. With 3 data rows, RowCount is 4, so row 2 gives 3 == 3 and wraps to 0;
            // otherwise the index moves on by one. With no match, iaktf starts at 0 and moves to
            // row 1.
            if (iaktf + 1 == dataGridView13.RowCount - 1)
            {
                iaktf = 0;

            }
            else
            {
                iaktf++;
            }

            // The door handlers find their panel by this textBox40 value, and kapi_ac_yaz logs
            // textBox27 as the terminal id.
            textBox40.Text = dataGridView13[1, iaktf].Value.ToString();
            textBox27.Text = dataGridView13[3, iaktf].Value.ToString();
            okuyucu_oku();
        }
    }
}
