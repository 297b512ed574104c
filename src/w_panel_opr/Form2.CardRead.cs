/*
 * Drives the card-reading side of the main form. timer13 binds a broadcast UDP socket once and
 * keeps an asynchronous receive chain that copies each incoming text and its sender into two text
 * boxes. timer14 polls the panel rows one per tick: it opens a TCP connection to the row's address
 * and port, fills the ethtx9 frame, calls no(1) and reads a card number from bytes into textBox1.
 * The grid handlers load or delete cards and terminals in the SQL CE database at conString, and
 * kart_islem_yaz logs card operations. The settings buttons close sockets, stop timers 11, 13 and
 * 14 and open Form5, while nbag, tcpClient, bytes and the onl, tusaktif and aynit flags are shared
 * across these handlers.
 */
using AForge.Video;
using System;
using System.Windows.Forms;
using System.Net;
using System.Net.Sockets;
using System.Drawing;
using System.Drawing.Imaging;
using System.Data.SqlServerCe;
using AForge.Video.DirectShow;
using System.Management;

namespace w_panel_opr
{
	public partial class Form2 : Form
	{
        /// <summary>
        /// Periodic handler that keeps trying to set up the GlobalUDP1 socket until the bind
        /// succeeds. Each tick after that does nothing.
        /// </summary>
        private void timer13_Tick(object sender, EventArgs e)
        {
            // udpbagli latches after a successful bind, so the broadcast socket is set up only once. A
            // failure stops the timer and exits the application.
            if (udpbagli == 0)
            {
                // The client is created only when missing, so a tick that follows a failed attempt
                // reuses the same UdpClient instead of leaking a new one.
                if (GlobalUDP1.UDPClient == null)
                    GlobalUDP1.UDPClient = new UdpClient();
                try
                {
                    // Broadcast destination kept in GlobalUDP1.EP for senders elsewhere. It uses
                    // the same port, 30409, as the local bind below, so this machine listens on
                    // the port it broadcasts to.
                    GlobalUDP1.EP = new IPEndPoint(IPAddress.Parse("255.255.255.255"), 30409);
                    IPEndPoint ip = new IPEndPoint(IPAddress.Any, 30409);
                    // Bind must come before BeginReceive. If another socket already holds port
                    // 30409, Bind throws and control drops to the catch, which shuts the
                    // application down.
                    GlobalUDP1.UDPClient.Client.Bind(ip);
                    udpbagli = 1;
                    GlobalUDP1.UDPClient.EnableBroadcast = true;
                    // Loopback is switched off so the form does not receive copies of its own
                    // multicast sends.
                    GlobalUDP1.UDPClient.MulticastLoopback = false;
                    // Starts the receive chain. GlobalUDP1 is passed as the state object, so
                    // ReceiveCallback1 can reach the same client on every later round.
                    GlobalUDP1.UDPClient.BeginReceive(ReceiveCallback1, GlobalUDP1);
                }
                catch
                {
                    // The timer is stopped before the message box, because MessageBox.Show pumps
                    // messages and would otherwise let further ticks run while the error is on
                    // screen.
                    timer13.Enabled = false;
                    MessageBox.Show("Panellere mesaj gönderilemiyor. Network bağlantınızı kontrol ediniz.", "Bağlantı Hatası", MessageBoxButtons.OK, MessageBoxIcon.Error);
                    Application.DoEvents();
                    Application.Exit();
                    Message.Beep(700, 50);
                }
            }
        }

        /// <summary>
        /// Receive callback of GlobalUDP1: the status text goes to textBox62 and the sender's
        /// address to textBox66 on the UI thread, then the next receive is armed. A closed socket
        /// ends the chain.
        /// </summary>
        private void ReceiveCallback1(IAsyncResult ar)
        {
            UdpState u = (UdpState)ar.AsyncState;
            try
            {
                // Placeholder endpoint; EndReceive overwrites it with the sender's address, which
                // is then shown in textBox66.
                IPEndPoint ep = new IPEndPoint(IPAddress.Any, 0);
                byte[] receiveBytes = u.UDPClient.EndReceive(ar, ref ep);
                // The datagram is decoded as ASCII, so any byte above 127 turns into '?' in the
                // displayed text.
                string receiveString = System.Text.Encoding.ASCII.GetString(receiveBytes);
                string gonderen = ep.Address.ToString();
                // The text and the address are taken into locals before BeginInvoke, so the UI
                // delegate runs later without touching the socket.
                BeginInvoke((MethodInvoker)delegate
                {
                    textBox62.Text = receiveString;
                    textBox66.Text = gonderen;
                });
                // The next receive is armed only after the current one completes, so there is at
                // most one outstanding receive on the client at any time.
                u.UDPClient.BeginReceive(ReceiveCallback1, u);
            }
            catch (ObjectDisposedException) { }
            catch (SocketException) { }
        }
       
        /// <summary>
        /// Turning the timer off and on again restarts its interval, so the next timer13 tick comes
        /// a full interval after the click.
        /// </summary>
        private void dataGridView6_Click(object sender, EventArgs e)
		{
            timer13.Enabled = false;
            timer13.Enabled = true;
		}

		/// <summary>
		/// Loads the clicked card into the edit fields, then refreshes its details, its group and
		/// the group's detail view.
		/// </summary>
		private void dataGridView7_Click(object sender, EventArgs e)
		{
            int x = dataGridView7.CurrentRow.Index;
            long kart_grup=0;

            // A row whose first cell holds no value is ignored, which keeps the ToString calls
            // below from running on null.
            if (dataGridView7[0, x].Value == "" || dataGridView7[0, x].Value == null)
                return;
            // Grid columns 0 to 3 go to textBox1, textBox4, textBox3 and textBox2 in that order.
            textBox1.Text = dataGridView7[0, x].Value.ToString();
            textBox4.Text = dataGridView7[1, x].Value.ToString();
            textBox3.Text = dataGridView7[2, x].Value.ToString();
            textBox2.Text = dataGridView7[3, x].Value.ToString();
            // Update repaints the form so the new field values are drawn before kart_oku runs.
            this.Update();
            kart_oku();
           

            // Every checked row overwrites kart_grup, so the last checked row wins. For example,
            // if rows 1 and 3 are checked with values 5 and 8, kart_grup ends as 8; if none is
            // checked it stays 0.
            for (int i = 0; i < dataGridView5.RowCount; i++)
            {
                if (Convert.ToBoolean(dataGridView5[0, i].Value) == true)
                {
                    if (dataGridView5[1, i].Value != null)
                    {
                        kart_grup = Convert.ToInt64(dataGridView5[1, i].Value);
                    }
                }
            }

            ipleri_oku();

            // The group number is written to textBox22 before kart_grubu_detay_oku is called.
            textBox22.Text = kart_grup.ToString();            
            kart_grubu_detay_oku();
		}
        
          
        /// <summary>
        /// A right click deletes the card in the current row. The silk flag must be 1, otherwise
        /// only a message is shown.
        /// </summary>
        private void dataGridView7_MouseDown(object sender, System.Windows.Forms.MouseEventArgs e)
        {
            if (e.Button == MouseButtons.Right)
            {
                if (silk != 1)
                    MessageBox.Show("Silme Yetkiniz Yoktur.");
                else
                {
                    int x = dataGridView7.CurrentRow.Index;
                    if (dataGridView7[0, x].Value != null)
                        textBox1.Text = dataGridView7[0, x].Value.ToString();
                    else
                    {
                        MessageBox.Show("Lütfen bir kart seçiniz.");
                        return;
                    }

                    if (MessageBox.Show("SEÇİLMİŞ SATIR SİLİNECEKTİR", "SATIR SİL", MessageBoxButtons.OKCancel) == DialogResult.OK)
                    {
                        // kartsils is set to 1 before kartsil() runs. A value of 0 afterwards
                        // counts as failure and stops the delete before the database is touched.
                        kartsils = 1;

                        kartsil();

                        if (kartsils == 0)
                        {
                            rchmesaj.Text = "İşlem tamamlanamadı tekrar deneyiniz";
                            // The failure text is shown through rchmesaj with timer1 started and
                            // mesajsayac reset to 0.
                            timer1.Enabled = true;
                            rchmesaj.Visible = true;
                            mesajsayac = 0;
                            return;
                        }

                        using (SqlCeConnection g = new SqlCeConnection(conString))
                        {
                        g.Open();
                        Int64 t = Convert.ToInt64(textBox1.Text);
                        
                        // The card is logged to silinen_kartlar with the current time before it is
                        // removed. A failure of this insert is swallowed and does not stop the
                        // delete.
                        using (SqlCeCommand cmd = new SqlCeCommand("INSERT INTO silinen_kartlar(kartno,tarih) VALUES (@kartno,@tarih)", g))
                        {
                            cmd.Parameters.AddWithValue("@kartno", t);
                            cmd.Parameters.AddWithValue("@tarih", DateTime.Now);

                            try
                            {
                                cmd.ExecuteNonQuery();
                            }

                            catch 
                            {
                                
                            }
                        }

                        // On success every card field is reset: text boxes are cleared, no
                        // department is selected, the photo is dropped, checkboxes go back to
                        // fixed values and all group rows in dataGridView5 are unchecked.
                        using (SqlCeCommand cmd = new SqlCeCommand("DELETE from kartlar where kartno=@kartno", g))
                        {
                            cmd.Parameters.AddWithValue("@kartno", t);
                            try
                            {
                                cmd.ExecuteNonQuery();
                                textBox1.Text = "";
                                textBox4.Text = "";
                                textBox3.Text = "";
                                textBox2.Text = "";

                                textBox30.Text = "";
                                textBox37.Text = "";

                                textBox26.Text = "";
                                textBox28.Text = "";
                                textBox29.Text = "";

                                comboBox1.SelectedIndex = -1;
                                pictureBox1.Image = null;

                                checkBox2.Checked = true;
                                checkBox3.Checked = true;
                                checkBox4.Checked = true;
                                checkBox5.Checked = true;

                                checkBox6.Checked = false;
                                checkBox1.Checked = false;
                                checkBox7.Checked = true;
                                checkBox8.Checked = true;


                                for (int i = 0; i < dataGridView5.RowCount; i++)
                                {
                                    dataGridView5[0, i].Value = false;
                                }
                            }
                            catch (SqlCeException ex)
                            {
                                g.Close();
                                MessageBox.Show("delete kartlar " + ex.NativeError.ToString());
                                return;
                            }
                        }
                        g.Close();
                        }
                        // A failed DELETE returns above, so the row stays in the grid.
                        dataGridView7.Rows.RemoveAt(x);
                    }
                }
            }
        }

        /// <summary>
        /// Starts panel polling. nbag starts at -1 because each tick increments it first, so the
        /// first tick polls row 0.
        /// </summary>
        private void button17_Click(object sender, EventArgs e)
        {
            nbag = -1;
            timer14.Enabled = true;
        }
        /// <summary>
        /// Each tick handles one panel row, nbag. It connects if needed, then reads bytes to update
        /// textBox1 with a card number.
        /// </summary>
        private void timer14_Tick(object sender, EventArgs e)
        {
            nbag++;   
            // The wrap is checked against dataGridView2's row count while the address comes from
            // dataGridView6. With 4 rows, nbag runs 0, 1, 2, then 3 is reset to 0, onl and
            // tusaktif are cleared, and row 0 is polled in the same tick.
            if (nbag >=dataGridView2.RowCount-1)
            {
                nbag = 0;
                timer14.Enabled = false;
                onl = 0;
                tusaktif = 0;
                Application.DoEvents();                
            }
            // Column 1 of dataGridView6 holds the address and column 2 the port. An empty address
            // skips all network work for this row.
            object tp = dataGridView6[1, nbag].Value;
            port = Convert.ToInt32(dataGridView6[2, nbag].Value);
            tpsonl = Convert.ToString(tp);
            if (tpsonl != "")
            {
                bool baglandi = true;
                // Reconnects only when this row has no client or a disconnected one. Each pass
                // makes one attempt with a 1 second limit; a timeout or an exception clears
                // baglandi and ends the loop, and success ends it because Connected becomes true.
                while (baglandi && (tcpClient[nbag] == null || tcpClient[nbag].Connected == false))
                {
                    tcpClient[nbag] = new TcpClient();
                    try
                    {
                        if(!tcpClient[nbag].ConnectAsync(tpsonl, port).Wait(1000))
                            baglandi = false;
                        else
                            tcpClient[nbag].ReceiveBufferSize = 516;
                    }
                    catch 
                    {
                        baglandi = false;
                    }
                }
                if (baglandi)
                {
                    ethtx9[0] = 0x29;
                    ethtx9[1] = 0;
                    ethtx9[2] = 0;
                    ethtx9[3] = 0;
                    ethtx9[4] = 0;
                    ethtx9[5] = 0;
                    ethtx9[6] = 0;
                    ethtx9[8] = 9;
                    // Byte 7 is the sum of bytes 0 to 6 modulo 256, written after byte 8. With the
                    // values set here the sum is 0x29 + 0 = 41, so byte 7 is 41.
                    ethtx9[7] = Convert.ToByte((ethtx9[0] + ethtx9[1] + ethtx9[2] + ethtx9[3] + ethtx9[4] + ethtx9[5] + ethtx9[6]) % 256);

                    no(1);
                    // bytes[0] is compared with the characters '1' and '2', that is the values 49
                    // and 50. Any other first byte goes to the else branch further down.
                    if (bytes[0] == '1' || bytes[0] == '2')
                    {
                        // Bytes 1 to 5 all zero mean no card number. When turb is 0 the connection
                        // is closed so the next visit to this row reconnects.
                        if (bytes[1] == 0 && bytes[2] == 0 && bytes[3] == 0 && bytes[4] == 0 && bytes[5] == 0)
                        {
                            if (turb == 0)
                            {
                                try
                                {
                                    tcpClient[nbag].Close();
                                }
                                catch
                                {
                                }
                            }
                            aynit = 0;
                            tusaktif = 0;
                            onl = 0;
                        }
                        else
                        {
                        byte x0, x1, x2, x3, x4;
                        x0 = bytes[1];
                        x1 = bytes[2];
                        x2 = bytes[3];
                        x3 = bytes[4];
                        x4 = bytes[5];
                        // Only bytes 1 to 4 are tested here, so a reply whose single nonzero byte
                        // is byte 5 leaves textBox1 unchanged.
                        if (!(x0 == 0 && x1 == 0 && x2 == 0 && x3 == 0))
                        {
                        // Bytes 1..5 form the card number, most significant byte first: byte 1 is
                        // shifted 32, bytes 2..4 are shifted 24/16/8 and byte 5 is the lowest.
                        // Example: 00 00 00 02 03 gives 0x0203 = 515.
                        long a1 = x0;
                        a1 = a1 << 32;
                        long a2 = x1;
                        a2 = a2 << 24;
                        long a3 = x2;
                        a3 = a3 << 16;
                        long a4 = x3;
                        a4 = a4 << 8;
                        long aa= a1 + a2 + a3 + a4 + x4;
                       // textBox32 gives how many low decimal digits of the number to keep. For
                       // example, 1234567 with "4" becomes 4567; any text other than "1" to "13"
                       // keeps the full value.
                       switch (textBox32.Text)
                        {
                            case "1":
                                aa = aa % 10;
                                break;
                            case "2":
                                aa = aa % 100;
                                break;
                            case "3":
                                aa = aa % 1000;
                                break;
                            case "4":
                                aa = aa % 10000;
                                break;
                            case "5":
                                aa = aa % 100000;
                                break;
                            case "6":
                                aa = aa % 1000000;
                                break;
                            case "7":
                                aa = aa % 10000000;
                                break;
                            case "8":
                                aa = aa % 100000000;
                                break;
                            case "9":
                                aa = aa % 1000000000;
                                break;
                            case "10":
                                aa = aa % 10000000000;
                                break;
                            case "11":
                                aa = aa % 100000000000;
                                break;
                            case "12":
                                aa = aa % 1000000000000;
                                break;
                            case "13":
                                aa = aa % 10000000000000;
                                break;
                        }
                        
                            // textBox1 is cleared before it is set, so a TextChanged handler also
                            // sees an empty value when the same number is read twice.
                            textBox1.Text = "";
                            textBox1.Text = aa.ToString();
                        }

                        aynit = 0;
                        aynit = 0;
                        transferhata = 0;
                        }
                    }
                    else
                    {
                        if (turb == 0)
                        {
                            try
                            {
                                tcpClient[nbag].Close();
                            }
                            catch
                            {
                            }
                        }
                        tusaktif = 0;
                        aynit = 0;
                    }                    
                }
                else
                {
                    // The connect attempt failed, so onl and tusaktif are cleared and the row is
                    // tried again on its next turn.
                    onl = 0;
                    tusaktif = 0;
                }
            }

            // Runs on every tick, whatever happened on the TCP side. When the latest UDP text in
            // textBox62 contains "AKTIF DEGIL", its second space-separated word goes to textBox1.
            if (textBox62.Text.Contains("AKTIF DEGIL"))
            {
                string[] sa = textBox62.Text.Split(' ');
                textBox1.Text = "";
                textBox1.Text = sa[1];
            }

            // Every tick ends by enabling timer14, including the tick that wrapped nbag to 0, so
            // polling goes on through the rows until a settings button stops it.
            timer14.Enabled = true;
        }

		private void printDocument1_BeginPrint(object sender, System.Drawing.Printing.PrintEventArgs e)
        {

        }

        private void printDocument1_PrintPage(object sender, System.Drawing.Printing.PrintPageEventArgs e)
        {

        }

        private void button14_Click(object sender, EventArgs e)
        {

        }

        /// <summary>
        /// A right click removes the current terminal row, only for the user whose form1.text is
        /// "admin" and only after an OK confirmation.
        /// </summary>
        private void dataGridView9_MouseDown(object sender, System.Windows.Forms.MouseEventArgs e)
        {
            if (e.Button == MouseButtons.Right)
            {
                if (form1.text == "admin")
                {
                    if (MessageBox.Show("SEÇİLMİŞ SATIR SİLİNECEKTİR", "SATIR SİL", MessageBoxButtons.OKCancel) == DialogResult.OK)
                    {
                    int x = dataGridView9.CurrentRow.Index;
                    using (SqlCeConnection g = new SqlCeConnection(conString))
                    {
                    g.Open();
                    using (SqlCeCommand cmd = new SqlCeCommand("DELETE from terminal where term_id=@term_id", g))
                    {
                        // The terminal is matched by the value in grid column 1, passed as
                        // term_id.
                        cmd.Parameters.AddWithValue("@term_id", dataGridView9[1,x].Value);

                        try
                        {
                            cmd.ExecuteNonQuery();
                        }
                        catch (SqlCeException ex)
                        {
                            g.Close();
                            MessageBox.Show("delete panel " + ex.NativeError.ToString());
                        }
                    }
                    g.Close();
                    }
                    dataGridView9.Rows.RemoveAt(x);
                    }                 
                }
            }
            }

        /// <summary>
        /// The new credit plus the existing credit in textBox37 may not exceed 250. A new credit
        /// that is not a number is refused.
        /// </summary>
        private void textBox30_TextChanged(object sender, EventArgs e)
        {
            if (textBox30.Text == "")
                return;
            // An empty existing credit counts as 0, and this is written back into textBox37.
            if (textBox37.Text == "")
                textBox37.Text = "0";
            short yeni;
            // short.TryParse rejects text that is not a whole number in the short range, for
            // example "12a" or "40000", and clears the field.
            if (!short.TryParse(textBox30.Text, out yeni))
            {
                MessageBox.Show("Numerik giriş yapılmalı.", "Giriş Hatası", MessageBoxButtons.OK, MessageBoxIcon.Error);
                textBox30.Text = "";
                return;
            }
            // The sum may reach 250 but not go over it. For example, 200 existing plus 50 new is
            // 250 and is accepted, while 200 plus 60 is 260 and clears textBox30.
            int g = yeni + Convert.ToInt16(textBox37.Text);
            if (g > 250)
            {
                MessageBox.Show("Toplam kontör 250'den büyük olamaz.", "Giriş Hatası", MessageBoxButtons.OK, MessageBoxIcon.Error);
                textBox30.Text = "";
            }
        }

        /// <summary>
        /// Writes one row to kart_islem for the card in textBox1, with user form1.text and the
        /// current time. dd picks the record: 1 stores a credit amount, 2 a date range, 3 both; any
        /// other value opens the connection and inserts nothing.
        /// </summary>
        private void kart_islem_yaz(int dd)
        {
            using (SqlCeConnection g = new SqlCeConnection(conString))
            {
            g.Open();
            Int64 t = Convert.ToInt64(textBox1.Text);
            Int64 kart_grup = 0;

            // Same group pick as the card click handler: the last checked row of dataGridView5
            // wins, and 0 is used when none is checked.
            for (int i = 0; i < dataGridView5.RowCount; i++)
            {
                if (Convert.ToBoolean(dataGridView5[0, i].Value) == true)
                {
                    if (dataGridView5[1, i].Value != null)
                    {
                        kart_grup = Convert.ToInt64(dataGridView5[1, i].Value);
                    }
                }
            }

            // bolum takes the selected department from comboBox1, or an empty string when
            // SelectedIndex is -1.
            int bo = comboBox1.SelectedIndex;
            string bb = form1.text;
            if (dd == 1)
            {
                using (SqlCeCommand cmd = new SqlCeCommand("INSERT INTO kart_islem(kartno,tarih,ad,soyad,islem,kullanici,kontor,bolum,kart_grup) VALUES(@kartno,@tarih,@ad,@soyad,@islem,@kullanici,@kontor,@bolum,@kart_grup)", g))
                {
                    cmd.Parameters.AddWithValue("@kartno", t);
                    cmd.Parameters.AddWithValue("@tarih", DateTime.Now);
                    cmd.Parameters.AddWithValue("@islem", "KONTOR");
                    cmd.Parameters.AddWithValue("@ad", textBox4.Text);
                    cmd.Parameters.AddWithValue("@soyad", textBox3.Text);
                    cmd.Parameters.AddWithValue("@kullanici", bb);
                    // The credit amount is read from textBox30 as a double.
                    cmd.Parameters.AddWithValue("@kontor", Convert.ToDouble(textBox30.Text));
                    cmd.Parameters.AddWithValue("@kart_grup", kart_grup);

                    if (bo >= 0)
                    {
                        cmd.Parameters.AddWithValue("@bolum", comboBox1.SelectedItem);
                    }
                    else
                        cmd.Parameters.AddWithValue("@bolum", "");

                    try
                    {
                        cmd.ExecuteNonQuery();
                    }

                    catch(SqlCeException ea)
                    {
                        MessageBox.Show("işlem-kayıt "+ea.NativeError.ToString());
                    }
                }
            }
            else if (dd == 2)
            {
                using (SqlCeCommand cmd = new SqlCeCommand("INSERT INTO kart_islem(kartno,tarih,ad,soyad,islem,kullanici,tarih1,tarih2,bolum,kart_grup) VALUES(@kartno,@tarih,@ad,@soyad,@islem,@kullanici,@tarih1,@tarih2,@bolum,@kart_grup)", g))
                {
                    cmd.Parameters.AddWithValue("@kartno", t);
                    cmd.Parameters.AddWithValue("@tarih", DateTime.Now);
                    cmd.Parameters.AddWithValue("@islem", "TARİH");
                    cmd.Parameters.AddWithValue("@ad", textBox4.Text);
                    cmd.Parameters.AddWithValue("@soyad", textBox3.Text);
                    cmd.Parameters.AddWithValue("@kullanici", bb);
                    cmd.Parameters.AddWithValue("@tarih1", dateTimePicker1.Value);
                    cmd.Parameters.AddWithValue("@tarih2", dateTimePicker2.Value);
                    cmd.Parameters.AddWithValue("@kart_grup", kart_grup);

                    if (bo >= 0)
                    {
                        cmd.Parameters.AddWithValue("@bolum", comboBox1.SelectedItem);
                    }
                    else
                        cmd.Parameters.AddWithValue("@bolum", "");

                    try
                    {
                        cmd.ExecuteNonQuery();
                        // After a successful insert the range is copied into dateTimePicker5 and
                        // dateTimePicker6, so those pickers show the range just recorded.
                        dateTimePicker5.Value = dateTimePicker1.Value;
                        dateTimePicker6.Value = dateTimePicker2.Value;
                    }
                    catch(SqlCeException ea)
                    {
                        MessageBox.Show("işlem-kayıt2 "+ea.NativeError.ToString());
                    }
                }
            }
            else if (dd == 3)
            {
                using (SqlCeCommand cmd = new SqlCeCommand("INSERT INTO kart_islem(kartno,tarih,ad,soyad,islem,kullanici,tarih1,tarih2,kontor,bolum,kart_grup) VALUES(@kartno,@tarih,@ad,@soyad,@islem,@kullanici,@tarih1,@tarih2,@kontor,@bolum,@kart_grup)", g))
                {
                    cmd.Parameters.AddWithValue("@kartno", t);
                    cmd.Parameters.AddWithValue("@tarih", DateTime.Now);
                    cmd.Parameters.AddWithValue("@islem", "KONT+TAR.");
                    cmd.Parameters.AddWithValue("@ad", textBox4.Text);
                    cmd.Parameters.AddWithValue("@soyad", textBox3.Text);
                    cmd.Parameters.AddWithValue("@kullanici", bb);
                    cmd.Parameters.AddWithValue("@tarih1", dateTimePicker1.Value);
                    cmd.Parameters.AddWithValue("@tarih2", dateTimePicker2.Value);
                    cmd.Parameters.AddWithValue("@kontor", Convert.ToDouble(textBox30.Text));
                    cmd.Parameters.AddWithValue("@kart_grup", kart_grup);

                    if (bo >= 0)
                    {
                        cmd.Parameters.AddWithValue("@bolum", comboBox1.SelectedItem);
                    }
                    else
                        cmd.Parameters.AddWithValue("@bolum", "");

                    try
                    {
                        cmd.ExecuteNonQuery();
                        dateTimePicker5.Value = dateTimePicker1.Value;
                        dateTimePicker6.Value = dateTimePicker2.Value;
                    }
                    catch(SqlCeException ea)
                    {
                        MessageBox.Show("işlem-kayıt3 "+ea.NativeError.ToString());
                    }
                }

            }
            g.Close();
            }
        }

        /// <summary>
        /// Switches to the user-management panel. Child forms Form3, Form4 and Form6 to Form11 are
        /// closed by name first.
        /// </summary>
        private void buttonkullanici_Click(object sender, EventArgs e)
        {
            pilk++;
            Form f3 = Application.OpenForms["Form3"];
            if (f3 != null)            
                f3.Close();
            
            Form f4 = Application.OpenForms["Form4"];
            if (f4 != null)
                f4.Close();

            Form f6 = Application.OpenForms["Form6"];
            if (f6 != null)
                f6.Close();            

            Form f7 = Application.OpenForms["Form7"];
            if (f7 != null)
                f7.Close();


            Form f8 = Application.OpenForms["Form8"];
            if (f8 != null)
                f8.Close();

            Form f9 = Application.OpenForms["Form9"];
            if (f9 != null)
                f9.Close();

            Form f10 = Application.OpenForms["Form10"];
            if (f10 != null)
                f10.Close();

            Form f11 = Application.OpenForms["Form11"];
            if (f11 != null)
                f11.Close();

            // If Form5 is open, this click only closes it and shows the first panel; the user
            // panel does not open until the next click.
            Form f5 = Application.OpenForms["Form5"];
            if (f5 != null)
            {

                f5.Close();
                panelilk.Visible = true;
            }
            else
            if (form1.text != "admin")
            {
                MessageBox.Show("Kullanıcı sayfasına giriş yetkiniz yok.");
            }
            else
            {
                // The user panel is shown, every other panel is hidden, and the buttons are
                // recoloured so only buttonkullanici is highlighted.
                panelkullanici.Visible = true;
                paneltanitim.Visible = false;
                panelilk.Visible = false;
                panelonline.Visible = false;
                panelkart.Visible = false;
                panelrapor.Visible = false;
                paneldataindir.Visible = false;
                panelziyaretci.Visible = false;
                buttononline.BackColor = Color.LightSlateGray;
                buttonkartlar.BackColor = Color.LightSlateGray;
                buttonrapor.BackColor = Color.LightSlateGray;
                buttondataindir.BackColor = Color.LightSlateGray;
                buttontanitim.BackColor = Color.LightSlateGray;
                buttonkullanici.BackColor = SystemColors.Highlight;
                buttonayar.BackColor = Color.LightSlateGray;
                buttonziyaretci.BackColor = Color.LightSlateGray;
                picboxinfo.Visible = true;
                rchmesaj.Visible = true;
                progressBar1.Visible = true;
                pictureBox8.Image = null;
                textBox12.Text = "";
                textBox13.Text = "";
            }
        }

        /// <summary>
        /// Opens the settings form, Form5. First it closes the other child forms and the GlobalUDP
        /// socket and the TCP client of the current panel, and stops polling.
        /// </summary>
        private void buttonayar_Click(object sender, EventArgs e)
        {
            pilk++;
            Form f3 = Application.OpenForms["Form3"];
            if (f3 != null)
                f3.Close();
           
            Form f4 = Application.OpenForms["Form4"];
            if (f4 != null)
                f4.Close();

            Form f6 = Application.OpenForms["Form6"];
            if (f6 != null)
                f6.Close();

            Form f7 = Application.OpenForms["Form7"];
            if (f7 != null)
                f7.Close();

            Form f8 = Application.OpenForms["Form8"];
            if (f8 != null)
                f8.Close();

            Form f9 = Application.OpenForms["Form9"];
            if (f9 != null)
                f9.Close();

            Form f10 = Application.OpenForms["Form10"];
            if (f10 != null)
                f10.Close();

            Form f11 = Application.OpenForms["Form11"];
            if (f11 != null)
                f11.Close();

            Form f5 = Application.OpenForms["Form5"];
            if (f5 != null)
            {
                f5.Close();
                panelilk.Visible = true;
            }

            // Each close is in its own try, so a failure closing one object, for example a null
            // client, does not skip the closes after it.
            try
            {
                GlobalUDP.UDPClient.Close();
            }

            catch (Exception)
            { }

            try
            {
                GlobalUDP.UDPClient.Client.Close();
            }
            catch (Exception)
            { }


            try
            {

                // Only the client of the row nbag points at is closed; clients kept for other rows
                // in tcpClient stay open.
                tcpClient[nbag].GetStream().Close();
                tcpClient[nbag].Close();
            }

            catch (Exception)
            {
            }
            // timer13, timer14 and timer11 are stopped before Form5 opens, so no tick runs while
            // settings are being edited.
            timer11.Enabled = false;
            timer13.Enabled = false;
            timer14.Enabled = false;
            Form5 f = new Form5();
            // Form5 gets a reference back to this form through its form2 field.
            f.form2 = this;
            f.Show();
            // Form5 is placed at the bottom-right corner of this form. For example, Right 1200 and
            // a Form5 width of 400 give x = 800.
            int x1 = (this.Right - f.Width);
            int y1 = this.Bottom - f.Height;
            f.Location = new Point(x1, y1);
            pictureBox8.Image = null;
            textBox12.Text = "";
            textBox13.Text = "";
            panelrapor.Visible = false;
            panelilk.Visible = false;
            panelonline.Visible = false;
            panelkart.Visible = false;
            paneldataindir.Visible = false;
            paneltanitim.Visible = false;
            panelkullanici.Visible = false;
            panelziyaretci.Visible = false;
            buttononline.BackColor = Color.LightSlateGray;
            buttonkartlar.BackColor = Color.LightSlateGray;
            buttonrapor.BackColor = Color.LightSlateGray;
            buttondataindir.BackColor = Color.LightSlateGray;
            buttontanitim.BackColor = Color.LightSlateGray;
            buttonkullanici.BackColor = Color.LightSlateGray;
            buttonayar.BackColor = SystemColors.Highlight;
            buttonziyaretci.BackColor = Color.LightSlateGray;
            picboxinfo.Visible = true;
            rchmesaj.Visible = true;
            progressBar1.Visible = true;
        }

        /// <summary>
        /// Same as the settings button, but it also closes the GlobalUDP1 broadcast socket. udpbagli is
        /// not reset, so timer13 will not bind again after this.
        /// </summary>
        private void pictureBox28_Click(object sender, EventArgs e)
        {
            pilk++;
            Form f3 = Application.OpenForms["Form3"];
            if (f3 != null)
                f3.Close();

            Form f4 = Application.OpenForms["Form4"];
            if (f4 != null)
                f4.Close();
            // Unlike the settings button, only Form3, Form4 and Form5 are closed here before Form5
            // is opened again.
            Form f5 = Application.OpenForms["Form5"];
            if (f5 != null)
            {
                f5.Close();
                panelilk.Visible = true;
            }

            try
            {
                GlobalUDP.UDPClient.Close();
            }

            catch (Exception)
            { }

            try
            {
                GlobalUDP.UDPClient.Client.Close();
            }
            catch (Exception)
            { }

            // Closing GlobalUDP1 also makes its pending EndReceive throw ObjectDisposedException,
            // which ReceiveCallback1 catches.
            try
            {
                GlobalUDP1.UDPClient.Close();
            }

            catch (Exception)
            { }

            try
            {
                GlobalUDP1.UDPClient.Client.Close();
            }
            catch (Exception)
            { }

            try
            {

                tcpClient[nbag].GetStream().Close();
                tcpClient[nbag].Close();
            }

            catch (Exception)
            {
            }
            timer11.Enabled = false;
            timer13.Enabled = false;
            timer14.Enabled = false;
            Form5 f = new Form5();
            f.form2 = this;
            f.Show();
            int x1 = (this.Right - f.Width);
            int y1 = this.Bottom - f.Height;
            f.Location = new Point(x1, y1);
            panelrapor.Visible = false;
            panelilk.Visible = false;
            panelonline.Visible = false;
            panelkart.Visible = false;
            paneldataindir.Visible = false;
            paneltanitim.Visible = false;
            panelkullanici.Visible = false;
            buttononline.BackColor = Color.LightSlateGray;
            buttonkartlar.BackColor = Color.LightSlateGray;
            buttonrapor.BackColor = Color.LightSlateGray;
            buttondataindir.BackColor = Color.LightSlateGray;
            buttontanitim.BackColor = Color.LightSlateGray;
            buttonkullanici.BackColor = Color.LightSlateGray;
            buttonayar.BackColor = SystemColors.Highlight;
            picboxinfo.Visible = true;
            rchmesaj.Visible = true;
            progressBar1.Visible = true;
        }


	}
}
