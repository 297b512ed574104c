/*
 * Sends card-number frames to the panels listed in the grids over TCP, fills the panel grid from
 * the SQL CE tables, and checks a panel selection before a bulk card upload. ipleri_oku fills
 * dataGridView4 with each panel's id (column 0), name (column 1), IP (column 5) and port (column
 * 14), and kart_grubu_detay_oku then adds one card group's settings to those rows. kartsil walks
 * dataGridView4 and button1_Click walks dataGridView1. Each connects to one panel at a time
 * through the shared tcpClient array indexed by nbag, builds a frame from textBox1, calls no(...),
 * and judges the result by bytes[0]. kartsils records whether the last run failed or succeeded.
 */
using System;
using System.Windows.Forms;
using System.IO;
using System.IO.Ports;
using System.Data.SqlServerCe;
using System.Drawing.Drawing2D;
using System.Net.Sockets;
using System.Management;
using AForge.Video;
using AForge.Video.DirectShow;

namespace w_panel_opr
{
    public partial class Form2 : Form
    {
        /// <summary>
        /// Visits every panel row of dataGridView4 and sends each one a 511-byte frame holding the
        /// card number from textBox1. It writes one success or failure line per panel to listBox1.
        /// Any failure sets kartsils to 0, and nothing here sets it back to 1. At the start it
        /// closes the client at whatever index nbag still holds from the previous run.
        /// </summary>
        private void kartsil()
        {
            if(tcpClient[nbag] != null) tcpClient[nbag].Close();
            // The loop stops before the last row, so with fewer than two rows there is no panel to
            // visit.
            if (dataGridView4.Rows.Count < 2)
            {
                listBox1.Items.Add("Panel listesi boş kayıt yapılamadı");
            }
            else
            for (nbag = 0; nbag < dataGridView4.Rows.Count - 1; nbag++)
            {
                // The panel is used only if its IP (column 5) also appears in column 1 of
                // dataGridView1. Otherwise it is reported and skipped without any connection
                // attempt.
                int tut = 0;
                int dr;
                for (dr = 0; dr < dataGridView1.RowCount; dr++)
                {
                    if (Convert.ToString(dataGridView4[5, nbag].Value) == Convert.ToString(dataGridView1[1, dr].Value))
                    {
                        tut = 1; break;
                    }
                }
                if (tut == 0) { listBox1.Items.Add("PANEL IP " + Convert.ToString(dataGridView4[5, nbag].Value) + " bağlantı kurulamıyor"); olumsuz1(); kartsils = 0; continue; }
                // Any earlier client in this slot is closed before a new TcpClient replaces it, so
                // sockets from earlier runs do not stay open.
                if (tcpClient[nbag] == null)
                {
                }
                else if (tcpClient[nbag] != null) { try { tcpClient[nbag].Close(); } catch { } }
                tcpClient[nbag] = new TcpClient();
                tps = Convert.ToString(dataGridView4[5, nbag].Value);
                port = Convert.ToInt32(dataGridView4[14, nbag].Value);
                // The connection gets at most one second. On a timeout or an exception, the
                // failure is logged, the client is closed and the loop moves on to the next panel
                // instead of stopping.
                try { if (!tcpClient[nbag].ConnectAsync(tps, port) .Wait(1000)) { listBox1.Items.Add("PANEL IP " + tps + " bağlantı kurulamıyor"); olumsuz1(); kartsils = 0; tcpClient[nbag].Close(); continue; } tcpClient[nbag].ReceiveBufferSize = 516; }
                catch { listBox1.Items.Add("PANEL IP " + tps + " bağlantı kurulamıyor"); olumsuz1(); kartsils = 0; tcpClient[nbag].Close(); continue; }

                progressBar1.Value = 0;
                long u;
                byte hex1, hex2, hex3, hex4, hex5;

                // The card number becomes five bytes: lowercase hex, left-padded with zeros to ten
                // digits, then split into pairs. Example: 1234567 is 12d687, which pads to
                // 000012d687 and gives the bytes 0x00, 0x00, 0x12, 0xD6, 0x87. Text that is not a
                // number makes Convert.ToInt64 throw.
                long no1 = Convert.ToInt64(textBox1.Text);
                string kart = String.Format("{0:x}", no1);
                for (; kart.Length < 10; kart = "0" + kart) ;
                hex1 = Convert.ToByte(Convert.ToInt16(kart.Substring(0, 2), 16));
                hex2 = Convert.ToByte(Convert.ToInt16(kart.Substring(2, 2), 16));
                hex3 = Convert.ToByte(Convert.ToInt16(kart.Substring(4, 2), 16));
                hex4 = Convert.ToByte(Convert.ToInt16(kart.Substring(6, 2), 16));
                hex5 = Convert.ToByte(Convert.ToInt16(kart.Substring(8, 2), 16));

                int inc;
                // onay is only spaces, so bytes 7 to 22 are all 32. The character folding below
                // maps the listed non-ASCII characters to ASCII letters first, because
                // Convert.ToByte throws on any char above 255.
                string onay = "";
                while (onay.Length < 17) onay = onay + " ";
                inc = 0;
                u = 7;
                for (; u < 23; u++)
                {
                    char gcevir = Convert.ToChar(onay.Substring(inc, 1));
                    if (gcevir == 287) gcevir = 'g'; if (gcevir == 286) gcevir = 'G';
                    if (gcevir == 304) gcevir = 'I'; if (gcevir == 305) gcevir = 'i';
                    if (gcevir == 214) gcevir = 'O'; if (gcevir == 246) gcevir = 'o';
                    if (gcevir == 231) gcevir = 'c'; if (gcevir == 199) gcevir = 'C';
                    if (gcevir == 252) gcevir = 'u'; if (gcevir == 220) gcevir = 'U';
                    if (gcevir == 351) gcevir = 's'; if (gcevir == 350) gcevir = 'S';
                    ethtx511[u] = Convert.ToByte(gcevir);
                    inc = inc + 1;
                }

                // Bytes 23 to 38 are filled the same way, again with 16 spaces, so each of them is
                // also 32.
                onay = "";
                while (onay.Length < 17) onay = onay + " ";
                inc = 0;
                u = 23;
                for (; u < 39; u++)
                {
                    char gcevir = Convert.ToChar(onay.Substring(inc, 1));
                    if (gcevir == 287) gcevir = 'g'; if (gcevir == 286) gcevir = 'G';
                    if (gcevir == 304) gcevir = 'I'; if (gcevir == 305) gcevir = 'i';
                    if (gcevir == 214) gcevir = 'O'; if (gcevir == 246) gcevir = 'o';
                    if (gcevir == 231) gcevir = 'c'; if (gcevir == 199) gcevir = 'C';
                    if (gcevir == 252) gcevir = 'u'; if (gcevir == 220) gcevir = 'U';
                    if (gcevir == 351) gcevir = 's'; if (gcevir == 350) gcevir = 'S';
                    ethtx511[u] = Convert.ToByte(gcevir);
                    inc = inc + 1;
                }
                // Bytes 39 to 74 are cleared so that no data from an earlier frame in the shared
                // ethtx511 buffer gets into this one.
                ethtx511[39] = 0;
                ethtx511[40] = 0;
                ethtx511[41] = 0;
                ethtx511[42] = 0;
                ethtx511[43] = 0;
                ethtx511[44] = 0;
                ethtx511[45] = 0;
                ethtx511[46] = 0;
                ethtx511[47] = 0;
                ethtx511[48] = 0;
                ethtx511[49] = 0;
                ethtx511[50] = 0;
                ethtx511[51] = 0;
                ethtx511[52] = 0;
                ethtx511[53] = 0;
                ethtx511[54] = 0;
                ethtx511[55] = 0;
                ethtx511[56] = 0;
                ethtx511[57] = 0;
                ethtx511[58] = 0;
                ethtx511[59] = 0;
                ethtx511[60] = 0;
                ethtx511[61] = 0;
                ethtx511[62] = 0;
                ethtx511[63] = 0;
                ethtx511[64] = 0;

                ethtx511[65] = 0;
                ethtx511[66] = 0;
                ethtx511[67] = 0;
                ethtx511[68] = 0;
                ethtx511[69] = 0;
                ethtx511[70] = 0;
                ethtx511[71] = 0;
                ethtx511[72] = 0;
                ethtx511[73] = 0;
                ethtx511[74] = 0;
                if (Convert.ToBoolean(dataGridView4[13, nbag].Value) == true) ethtx511[75] = 0; else ethtx511[75] = 0;

                // Frame layout: byte 0 is 24, bytes 1 to 5 are the card, byte 6 is 33, then text
                // and zero padding up to byte 508, the checksum at 509 and 255 at 510.
                ethtx511[0] = 24;
                ethtx511[1] = hex1;
                ethtx511[2] = hex2;
                ethtx511[3] = hex3;
                ethtx511[4] = hex4;
                ethtx511[5] = hex5;
                ethtx511[6] = 33;
                u = 76;
                for (; u < 509; u++) ethtx511[u] = 0;

                // The checksum is the sum of bytes 0 to 508 held in a byte, so it wraps modulo
                // 256. For card 1234567: the header adds 24+0+0+18+214+135+33 = 424, and the 32
                // spaces add 1024. That makes 1448, and 1448 mod 256 = 168.
                byte toplam;
                toplam = 0; u = 0;
                for (; u < 509; u++) toplam += ethtx511[u];

                ethtx511[509] = toplam;
                ethtx511[510] = 255;
                // After no(7), the first byte of bytes decides the outcome. A value of 49 counts
                // as success, and any other value is logged as a failure.
                no(7);
                if (bytes[0] == 49) { olumlu1(); listBox1.Items.Add(tps + " PANELİNDEN " + textBox1.Text + " SİLİNDİ"); }
                else
                {
                    kartsils = 0; olumsuz1(); listBox1.Items.Add(tps + " PANELİNDEN " + textBox1.Text + " SİLİNEMEDİ");
                }
                tcpClient[nbag].Close();
            }
           
            // When the loop ends, nbag equals the row count minus one. This closes the client at
            // that index, and an exception there is ignored.
            try
            {
                tcpClient[nbag].Close();
            }
            catch { }
            
            // tpse is set to this fixed string at the end of both kartsil and button1_Click.
            tpse = "1.1.1.1";
        }

        /// <summary>
        /// Sends a 9-byte card frame to every panel in dataGridView1, using the IP from column 1
        /// and the port from column 2. It stops at the first panel that cannot be reached or
        /// answers with something other than 49. kartsils becomes 1 only when every panel
        /// succeeded. An empty textBox1 sends nothing but still runs the final close.
        /// </summary>
        private void button1_Click(object sender, EventArgs e)
        {
            if (textBox1.Text == "")
            {
            }
            else
            {
                if (tcpClient[nbag] != null) tcpClient[nbag].Close();

                bool hata = false;
                for (nbag = 0; nbag < dataGridView1.Rows.Count - 1; nbag++)
                {
                    if (tcpClient[nbag] == null)
                    {
                    }
                    else if (tcpClient[nbag] != null) { if (tcpClient[nbag].Client != null && tcpClient[nbag].Connected) tcpClient[nbag].Close(); ; }
                    tcpClient[nbag] = new TcpClient();
                    tps = Convert.ToString(dataGridView1[1, nbag].Value);
                    port = Convert.ToInt32(dataGridView1[2, nbag].Value);
                    try
                    {
                        // A failed or timed-out connection shows a message box and returns at
                        // once. That skips the final close and the tpse reset, and any panels
                        // after this one are not contacted.
                        if (!tcpClient[nbag].ConnectAsync(tps, port).Wait(1000))
                        {
                            System.Windows.Forms.MessageBox.Show("PANEL IP " + tps + " mesaj gönderilemiyor. Network bağlantınızı ve diğer kullanıcıların bu IP'ye bağlı olup olmadıklarını kontrol ediniz.", "Bağlantı Hatası", System.Windows.Forms.MessageBoxButtons.OK, System.Windows.Forms.MessageBoxIcon.Error);
                            return;
                        }
                        tcpClient[nbag].ReceiveBufferSize = 516;
                    }
                    catch
                    {
                        System.Windows.Forms.MessageBox.Show("PANEL IP " + tps + " mesaj gönderilemiyor. Network bağlantınızı ve diğer kullanıcıların bu IP'ye bağlı olup olmadıklarını kontrol ediniz.", "Bağlantı Hatası", System.Windows.Forms.MessageBoxButtons.OK, System.Windows.Forms.MessageBoxIcon.Error);
                        return;
                    }

                   
                    progressBar1.Value = 0;
                    byte hex1, hex2, hex3, hex4, hex5;

                    // The card number is split into five bytes exactly as in kartsil.
                    long no1 = Convert.ToInt64(textBox1.Text);
                    string kart = String.Format("{0:x}", no1);
                    for (; kart.Length < 10; kart = "0" + kart) ;
                    hex1 = Convert.ToByte(Convert.ToInt16(kart.Substring(0, 2), 16));
                    hex2 = Convert.ToByte(Convert.ToInt16(kart.Substring(2, 2), 16));
                    hex3 = Convert.ToByte(Convert.ToInt16(kart.Substring(4, 2), 16));
                    hex4 = Convert.ToByte(Convert.ToInt16(kart.Substring(6, 2), 16));
                    hex5 = Convert.ToByte(Convert.ToInt16(kart.Substring(8, 2), 16));

                    // Frame: byte 0 is 14, bytes 1 to 5 are the card, byte 6 is 0, byte 7 is the
                    // sum of bytes 0 to 6 mod 256, and byte 8 is 9. For card 1234567:
                    // 14+0+0+18+214+135+0 = 381, and 381 mod 256 = 125.
                    ethtx9[0] = 14;
                    ethtx9[1] = hex1;
                    ethtx9[2] = hex2;
                    ethtx9[3] = hex3;
                    ethtx9[4] = hex4;
                    ethtx9[5] = hex5;
                    ethtx9[6] = 00;
                    ethtx9[7] = Convert.ToByte((ethtx9[0] + ethtx9[1] + ethtx9[2] + ethtx9[3] + ethtx9[4] + ethtx9[5] + ethtx9[6]) % 256);
                    ethtx9[8] = 9;

                    no(1);

                    // On a non-49 reply, hata makes the loop break, so the remaining panels are
                    // not contacted. The client left open by the break is closed after the loop.
                    if (bytes[0] == 49) { }
                    else { rchmesaj.Text = "İşlem tamamlanamadı tekrar deneyiniz"; timer1.Enabled = true; rchmesaj.Visible = true; mesajsayac = 0; kartsils = 0; hata = true; break; }
                    tcpClient[nbag].Close();
                }
                // The confirmation text goes to rchmesaj, with timer1 enabled and mesajsayac
                // reset, in the same way as the failure text above.
                if (!hata) { rchmesaj.Text = textBox1.Text + " No'lu KART'ın Anti-Pass durumu değiştirildi"; timer1.Enabled = true; rchmesaj.Visible = true; mesajsayac = 0; kartsils = 1; }

            }
            
            try
            {
                tcpClient[nbag].Close();
            }
            catch { }

            tpse = "1.1.1.1";
        }

        /// <summary>
        /// For the card group number in textBox22, adds each matching kart_grubu_detay row to the
        /// dataGridView4 row that has the same id_no. It depends on ipleri_oku having filled column
        /// 0 first. Rows with no match keep whatever values they had, since nothing here sets
        /// column 2 back to false.
        /// </summary>
        private void kart_grubu_detay_oku()
        {
            if (textBox22.Text == null || textBox22.Text == "") return;
            using (SqlCeConnection cn = new SqlCeConnection(conString))
            {
                try
                { cn.Open(); }
                catch
                { cn.Close(); System.Windows.Forms.MessageBox.Show("DATABASE DOSYANIZ BULUNAMADI. Pth.ini'yi kontrol ediniz."); Application.Exit(); return; }
                // The last grid row is skipped, and so are rows without an id, because the id is
                // the query key.
                for (int i = 0; i < dataGridView4.RowCount - 1; i++)
                {
                    if (dataGridView4[0, i].Value == "" || dataGridView4[0, i].Value == null) continue;
                    using (SqlCeCommand cm = new SqlCeCommand("SELECT kart_grup,id_no,ip_no,saat11,saat12,saat21,saat22,saat31,saat32,kontor1,kontor2,kontor3,anti_pb,saat41,saat42,saat51,saat52,kontor4,kontor5,roleler FROM kart_grubu_detay where kart_grup=@kart_grup and id_no=@id_no", cn))
                    {
                        // Convert.ToInt32 and Convert.ToInt16 throw if textBox22 or the id cell is
                        // not numeric.
                        cm.Parameters.AddWithValue("@kart_grup", Convert.ToInt32(textBox22.Text));
                        cm.Parameters.AddWithValue("@id_no", Convert.ToInt16(dataGridView4[0, i].Value));
                        using (SqlCeDataReader dr = cm.ExecuteReader())
                        {
                            // If several rows match, each one overwrites the same cells, so the
                            // last row read wins.
                            while (dr.Read())
                            {
                                // Column 2 is checked to show the group has settings for this
                                // panel. Columns 6, 9 and 12 take kontor1 to kontor3.
                                dataGridView4[2, i].Value = true;
                                dataGridView4[6, i].Value = Convert.ToInt32(dr[9]);
                                dataGridView4[9, i].Value = Convert.ToInt32(dr[10]);
                                dataGridView4[12, i].Value = Convert.ToInt32(dr[11]);
                                // A DBNull value turns into an empty string through ToString(), so
                                // a missing kontor4, kontor5 or roleler is stored as 0 instead of
                                // making Convert.ToInt32 throw.
                                if (dr[17].ToString() == "" || dr[17].ToString() == null) dataGridView4[17, i].Value = 0; else dataGridView4[17, i].Value = Convert.ToInt32(dr[17]);
                                if (dr[18].ToString() == "" || dr[18].ToString() == null) dataGridView4[20, i].Value = 0; else dataGridView4[20, i].Value = Convert.ToInt32(dr[18]);
                                if (dr[19].ToString() == "" || dr[19].ToString() == null) dataGridView4[21, i].Value = 0; else dataGridView4[21, i].Value = Convert.ToInt32(dr[19]);
                                // anti_pb sets the column 13 checkbox only when its text is
                                // exactly "1". Any other value, including null, clears it.
                                if (dr[12].ToString() == "1") dataGridView4[13, i].Value = true; else dataGridView4[13, i].Value = false;
                                // Each time value is shown as HH:mm. If a value cannot be
                                // converted, for example DBNull, the exception is ignored and that
                                // cell keeps its previous content.
                                try { DateTime xtime = Convert.ToDateTime(dr[3]); dataGridView4[3, i].Value = xtime.Hour.ToString("00") + ":" + xtime.Minute.ToString("00"); } catch { }
                                try { DateTime xtime = Convert.ToDateTime(dr[4]); dataGridView4[4, i].Value = xtime.Hour.ToString("00") + ":" + xtime.Minute.ToString("00"); } catch { }
                                try { DateTime xtime = Convert.ToDateTime(dr[5]); dataGridView4[7, i].Value = xtime.Hour.ToString("00") + ":" + xtime.Minute.ToString("00"); } catch { }
                                try { DateTime xtime = Convert.ToDateTime(dr[6]); dataGridView4[8, i].Value = xtime.Hour.ToString("00") + ":" + xtime.Minute.ToString("00"); } catch { }
                                try { DateTime xtime = Convert.ToDateTime(dr[7]); dataGridView4[10, i].Value = xtime.Hour.ToString("00") + ":" + xtime.Minute.ToString("00"); } catch { }
                                try { DateTime xtime = Convert.ToDateTime(dr[8]); dataGridView4[11, i].Value = xtime.Hour.ToString("00") + ":" + xtime.Minute.ToString("00"); } catch { }
                                try { DateTime xtime = Convert.ToDateTime(dr[13]); dataGridView4[15, i].Value = xtime.Hour.ToString("00") + ":" + xtime.Minute.ToString("00"); } catch { }
                                try { DateTime xtime = Convert.ToDateTime(dr[14]); dataGridView4[16, i].Value = xtime.Hour.ToString("00") + ":" + xtime.Minute.ToString("00"); } catch { }
                                try { DateTime xtime = Convert.ToDateTime(dr[15]); dataGridView4[18, i].Value = xtime.Hour.ToString("00") + ":" + xtime.Minute.ToString("00"); } catch { }
                                try { DateTime xtime = Convert.ToDateTime(dr[16]); dataGridView4[19, i].Value = xtime.Hour.ToString("00") + ":" + xtime.Minute.ToString("00"); } catch { }
                            }
                        }
                    }
                }
                cn.Close();
            }
        }

        /// <summary>
        /// Rebuilds dataGridView4 from the ipler table, ordered by id_no, and writes only columns
        /// 0, 1, 5 and 14. kartsil and kart_grubu_detay_oku read these columns. If the database
        /// cannot be opened, a message is shown and the application exits.
        /// </summary>
        private void ipleri_oku()
        {
            using (SqlCeConnection cn = new SqlCeConnection(conString))
            {
                try
                { cn.Open(); }
                catch
                { cn.Close(); System.Windows.Forms.MessageBox.Show("DATABASE DOSYANIZ BULUNAMADI. Pth.ini'yi kontrol ediniz."); Application.Exit(); return; }
                // The rows are cleared first, so running this again does not add duplicate panels.
                dataGridView4.Rows.Clear();
                using (SqlCeCommand cm = new SqlCeCommand("SELECT id_no,ip_no,tanim,port FROM ipler order by id_no", cn))
                {
                    SqlCeDataReader dr = cm.ExecuteReader();
                    int i = 0;
                    while (dr.Read())
                    {
                        dataGridView4.Rows.Add();
                        dataGridView4[0, i].Value = dr[0];
                        dataGridView4[1, i].Value = dr[2];
                        dataGridView4[5, i].Value = dr[1];
                        dataGridView4[14, i].Value = dr[3];
                        i++;
                    }
                    dr.Close();
                    cn.Close();
                }
            }
        }

        /// <summary>
        /// Runs a WMI query on Win32_OperatingSystem and returns the SerialNumber of the last
        /// object listed. It returns an empty string if the query yields nothing.
        /// </summary>
        public static string getSerialNumber()
        {
            string drivenumber = string.Empty;
            ManagementObjectSearcher searcher = new
            ManagementObjectSearcher("Select * from Win32_OperatingSystem");

            ManagementObjectCollection theCollectionOfResults = searcher.Get();
            foreach (ManagementObject wmi_HD in theCollectionOfResults)
            {
                drivenumber = wmi_HD["SerialNumber"].ToString();
            }
            return drivenumber;
        }

        /// <summary>
        /// Builds row5 by joining three strings: the last-write time of Pth.ini in directorym, the
        /// user's domain name, and the creation time read through FileInfo on directorym itself.
        /// Both times go through DateTime.ToString(), so row5 depends on the current culture's date
        /// format.
        /// </summary>
        private void wintarihbul()
        {
            FileInfo fi = new FileInfo(directorym + "Pth.ini");
            string wrt = fi.LastWriteTime.ToString();
            string dmn, ctm;
            dmn = System.Environment.UserDomainName;
            fi = new FileInfo(directorym);
            ctm = fi.CreationTime.ToString();
            row5 = wrt + dmn + ctm;
            fi = null;
        }

        
        /// <summary>
        /// Checks the panel selection in dataGridView3 and then asks for confirmation before
        /// calling kartyukletum. Every return path inside the try still disposes the connection in
        /// the finally block. An exception from cn.Open is not caught here.
        /// </summary>
        private void button12_Click(object sender, EventArgs e)
        {
            listBox4.Items.Clear();
            long seriadd = 0;
            SqlCeConnection cn = new SqlCeConnection(conString);
            try
            {
                cn.Open();

                int dr1;
                for (dr1 = 0; dr1 < dataGridView3.RowCount; dr1++)
                {
                    // Only rows with column 2 checked and a value in column 1 are checked against
                    // ipler. The panel id comes from column 0 and the IP from column 3.
                    if (Convert.ToBoolean(dataGridView3[2, dr1].Value) == true && dataGridView3[1, dr1].Value != null)
                    {
                        // seriadd keeps the id of the last checked row. It stays 0 when no row is
                        // checked, and also when the checked panel's id is itself 0.
                        seriadd = Convert.ToInt64(dataGridView3[0, dr1].Value);
                        using (SqlCeCommand cm = new SqlCeCommand("SELECT id_no,ip_no FROM ipler where id_no=@id_no and ip_no=@ip_no", cn))
                        {
                            cm.Parameters.AddWithValue("@id_no", Convert.ToInt16(dataGridView3[0, dr1].Value));
                            cm.Parameters.AddWithValue("@ip_no", Convert.ToString(dataGridView3[3, dr1].Value));

                            SqlCeDataReader dr = cm.ExecuteReader();
                            int b1 = 0;
                            // Reaching any row, even one, is enough to show the id and IP pair
                            // exists. An exception while reading is ignored, and in that case b1
                            // stays 0 unless a row was already read.
                            try
                            {
                                while (dr.Read())
                                {
                                    b1 = 1;
                                }
                            }
                            catch { }
                            dr.Close();
                            if (b1 == 0)
                            {
                                System.Windows.Forms.MessageBox.Show(Convert.ToString(dataGridView3[3, dr1].Value) + " NOLU IP TANITIM TABLOSUNDA BULUNAMADI, AYAR BÖLÜMÜNDEN İLAVE EDİNİZ");
                                // A panel missing from ipler is reported and the upload is not started.
                                olumsuz4(); return;
                            }
                        }
                    }
                }
                if (seriadd == 0) { System.Windows.Forms.MessageBox.Show("PANEL SEÇİNİZ"); olumsuz1(); return; }

                // If any card in kartlar has kontor_kont equal to "1", the whole upload is
                // refused. The query groups by that column, so each distinct value is checked only
                // once.
                using (SqlCeCommand cmn = new SqlCeCommand("SELECT kontor_kont FROM kartlar group by kontor_kont", cn))
                {
                    SqlCeDataReader drn = cmn.ExecuteReader();
                    try
                    {
                        while (drn.Read())
                        {
                            if (drn[0].ToString() == "1")
                            {
                                System.Windows.Forms.MessageBox.Show("KONTÖR KONTROLÜ YAPILAN KART OLDUĞU İÇİN YÜKLEME YAPILAMAZ."); olumsuz1(); cn.Close(); return;
                            }
                        }
                    }
                    catch { }
                    drn.Close();
                }
                cn.Close();
            }
            finally
            {
                if (cn != null)
                    ((IDisposable)cn).Dispose();
            }

            // Nothing is uploaded unless the user presses OK.
            if (System.Windows.Forms.MessageBox.Show("TÜM KARTLAR SEÇTİĞİNİZ PANELE YÜKLENECEKTİR.", "YÜKLE", System.Windows.Forms.MessageBoxButtons.OKCancel) != System.Windows.Forms.DialogResult.OK)
            {
                return;
            }

            kartyukletum();

        }

        /// <summary>
        /// Makes the column 2 checkbox of dataGridView3 act as a single choice. When the current
        /// cell is in column 2, the checkbox is set to 0 on every other row, and also on the
        /// current row if that row has no id in column 0. The handler runs when the current cell
        /// moves, not when a value is edited.
        /// </summary>
        private void dataGridView3_CurrentCellChanged(object sender, EventArgs e)
        {
            if (dataGridView3.CurrentCell == null) return;
            int drr, dr = dataGridView3.CurrentRow.Index;
            int dc = dataGridView3.CurrentCell.ColumnIndex;
            if (dc == 2)
            {
                for (drr = 0; drr < dataGridView3.RowCount; drr++)
                {
                    if (drr == dr && dataGridView3[0, drr].Value != null) continue; else dataGridView3[2, drr].Value = 0;
                }
            }
        }

        /// <summary>
        /// Prepares the form for a transfer: it clears the result lists, resets the counters and
        /// nbag, and hands control from timer2 to timer12. Ticks that arrive while timer12 is
        /// already enabled do nothing.
        /// </summary>
        private void timer11_Tick(object sender, EventArgs e)
        {
            if (timer12.Enabled == true) return;
            listBox5.Items.Clear();
            listBox7.Items.Clear();
            listBox6.Items.Clear();
            transferhata = 0;
            tusaktif = 1;
            timer2.Enabled = false;
            // timer12 is enabled before DoEvents. Any tick handled during DoEvents therefore sees
            // it enabled and returns at the first line instead of resetting the state again.
            timer12.Enabled = true;

            datasayisi = 0;
            aynit = 0;
            nbag = -1;
            System.Windows.Forms.Application.DoEvents();

            // Both folder boxes are made to end with a backslash, so file names can be added to
            // their text directly.
            if (!textBox33.Text.EndsWith("\\")) textBox33.Text = textBox33.Text + "\\";
            if (!textBox34.Text.EndsWith("\\")) textBox34.Text = textBox34.Text + "\\";
        }

    }
}
