/*
 * Lists stored cards, shows one card's details and pushes that card to each panel listed on the
 * form, using an SQL Server Compact database and TCP connections. kartlar_oku and tanimsiz_kartlar
 * fill the same two grids from KARTLAR, split on whether kart_grup is set. kart_oku reads the card
 * number in textBox1, fills the text boxes, check boxes, date pickers and group grid, and calls
 * kartoku when one flag is set. kartyukle then reads those same controls, together with each panel
 * row of dataGridView4, into the ethtx511 frame and calls no(7) once per reachable panel. The
 * tcpClient array indexed by the nbag field, tps, port, ethtx511, ethtx9 and bytes are fields
 * shared with other parts of the class. The olumlu/olumsuz methods show a status picture, and
 * timer10 hides it again.
 */
using System;
using System.Data.SqlServerCe;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;
using System.Net.Sockets;

namespace w_panel_opr
{
    public partial class Form2 : Form
    {
        /// <summary>
        /// Fills dataGridView7 and dataGridView10 with every card whose kart_grup is set, ordered
        /// by card number, and puts a count in textBox6.
        /// </summary>
        private void kartlar_oku()
        {
            dataGridView7.Rows.Clear();
            dataGridView10.Rows.Clear();
            // textBox24 records which list the grids hold: "0" here and "1" in tanimsiz_kartlar.
            textBox24.Text = "0";

            using (SqlCeConnection cn = new SqlCeConnection(conString))
            {
                // When the database cannot be opened, the user is told to check Pth.ini and the
                // application is asked to exit. Application.Exit does not stop this method, so the
                // return is what keeps the query from running on a closed connection.
                try { cn.Open(); }
                catch
                {
                    cn.Close();
                    MessageBox.Show("DATABASE DOSYANIZ BULUNAMADI. Pth.ini'yi kontrol ediniz.");
                    Application.Exit();
                    return;
                }

                using (SqlCeCommand cmd = new SqlCeCommand("SELECT kartno,ad,soyad,sicil FROM KARTLAR where kart_grup is not null order by kartno", cn))
                {
                    SqlCeDataReader dr = cmd.ExecuteReader();
                    // z is the index of the row just added. Both grids were cleared above, so row
                    // z is always the newest row in each grid.
                    int z = 0;
                    while (dr.Read())
                    {
                        dataGridView7.Rows.Add();
                        dataGridView7[0, z].Value = dr[0];
                        dataGridView7[1, z].Value = dr[1];
                        dataGridView7[2, z].Value = dr[2];
                        dataGridView7[3, z].Value = dr[3];

                        dataGridView10.Rows.Add();
                        // dataGridView10 takes the same four values one column to the right, and
                        // column 0 is left at its default.
                        dataGridView10[1, z].Value = dr[0];
                        dataGridView10[2, z].Value = dr[1];
                        dataGridView10[3, z].Value = dr[2];
                        dataGridView10[4, z].Value = dr[3];

                        z++;
                    }
                    cn.Close();

                    // The shown count is one less than the grid's RowCount, so 5 rows in the grid
                    // give "4".
                    textBox6.Text = (dataGridView7.RowCount - 1).ToString();
                }
            }
        }

        /// <summary>
        /// The counterpart of kartlar_oku for the cards with no group (kart_grup is null).
        /// </summary>
        private void tanimsiz_kartlar()
        {
            dataGridView7.Rows.Clear();
            dataGridView10.Rows.Clear();
            // The same fill as kartlar_oku, except that the marker is "1" and only cards with a
            // null kart_grup are selected.
            textBox24.Text = "1";

            using (SqlCeConnection cn = new SqlCeConnection(conString))
            {
                try { cn.Open(); }
                catch
                {
                    cn.Close();
                    MessageBox.Show("DATABASE DOSYANIZ BULUNAMADI. Pth.ini'yi kontrol ediniz.");
                    Application.Exit();
                    return;
                }

                using (SqlCeCommand cmd = new SqlCeCommand("SELECT kartno,ad,soyad,sicil FROM KARTLAR where kart_grup is null order by kartno", cn))
                {
                    SqlCeDataReader dr = cmd.ExecuteReader();
                    int z = 0;
                    while (dr.Read())
                    {
                        dataGridView7.Rows.Add();
                        dataGridView7[0, z].Value = dr[0];
                        dataGridView7[1, z].Value = dr[1];
                        dataGridView7[2, z].Value = dr[2];
                        dataGridView7[3, z].Value = dr[3];

                        dataGridView10.Rows.Add();
                        dataGridView10[1, z].Value = dr[0];
                        dataGridView10[2, z].Value = dr[1];
                        dataGridView10[3, z].Value = dr[2];
                        dataGridView10[4, z].Value = dr[3];

                        z++;
                    }
                    cn.Close();

                    textBox6.Text = (dataGridView7.RowCount - 1).ToString();
                }
            }
        }

        /// <summary>
        /// TANIMSIZ KARTLAR lists the cards with no group; KARTLAR lists every card again.
        /// </summary>
        private void button40_Click(object sender, EventArgs e)
        {
            tanimsiz_kartlar();
        }

        /// <summary>
        /// Loads the card whose number is in textBox1 into the edit controls and ticks its group in
        /// dataGridView5. If no row matches, the text boxes stay cleared, while the check boxes,
        /// pickers and group ticks keep their previous state.
        /// </summary>
        private void kart_oku()
        {
            long kartno;
            using (SqlCeConnection cn = new SqlCeConnection(conString))
            {
                cn.Open();
                // textBox1 must hold a whole number. Convert.ToInt64 throws on anything else, and
                // it does so before any box is cleared.
                kartno = Convert.ToInt64(textBox1.Text);
                textBox4.Text = "";
                textBox3.Text = "";
                textBox2.Text = "";
                textBox30.Text = "";
                textBox37.Text = "";
                textBox26.Text = "";
                textBox28.Text = "";
                textBox29.Text = "";
                textBox5.Text = "";

                using (SqlCeCommand cmd = new SqlCeCommand("SELECT ad,soyad,sicil,bolum,saat_ucret,tarih1,tarih2,g_gecis,g_sure,genel_kontor,anti_pb,gg_kont,gs_kont,kapasite_kont,kontor_kont,skontor_kont,s_disi_kont,gg_gec_kont,kart_grup FROM kartlar where kartno=@kartno", cn))
                {
                    cmd.Parameters.AddWithValue("@kartno", kartno);
                    SqlCeDataReader dr = cmd.ExecuteReader();


                    //======verilerin tespiti===========
                    while (dr.Read())
                    {
                        textBox4.Text = dr[0].ToString();
                        textBox3.Text = dr[1].ToString();
                        textBox2.Text = dr[2].ToString();
                        // A null or unparsable date leaves both pickers of the pair unchanged
                        // instead of stopping the load. Pickers 1 and 5 show the same start date,
                        // and pickers 2 and 6 show the same end date.
                        try { dateTimePicker1.Value = Convert.ToDateTime(dr[5]); dateTimePicker5.Value = Convert.ToDateTime(dr[5]); } catch { }
                        try { dateTimePicker2.Value = Convert.ToDateTime(dr[6]); dateTimePicker6.Value = Convert.ToDateTime(dr[6]); } catch { }
                        try
                        {
                            string s = dr[3].ToString();
                            // IndexOf returns -1 when the stored bolum is not one of the combo
                            // items, and index -1 leaves the combo with no selection.
                            comboBox1.SelectedIndex = comboBox1.Items.IndexOf(s);
                        }
                        catch { }

                        // Each flag column counts as set only when its text is exactly "1". Null,
                        // "0" or any other value clears the box.
                        if (Convert.ToString(dr[10]) == "1") { checkBox2.Checked = true; }
                        else checkBox2.Checked = false;

                        if (Convert.ToString(dr[11]) == "1") { checkBox3.Checked = true; }
                        else checkBox3.Checked = false;

                        if (Convert.ToString(dr[12]) == "1") { checkBox5.Checked = true; }
                        else checkBox5.Checked = false;

                        if (Convert.ToString(dr[13]) == "1") { checkBox1.Checked = true; }
                        else checkBox1.Checked = false;

                        // With this flag set, the card's credit is fetched again through kartoku
                        // into textBox37. kartyukle later sends that value as a byte.
                        if (Convert.ToString(dr[14]) == "1") { checkBox6.Checked = true; kartoku(); }
                        else checkBox6.Checked = false;

                        if (Convert.ToString(dr[15]) == "1") { checkBox7.Checked = true; }
                        else checkBox7.Checked = false;

                        if (Convert.ToString(dr[16]) == "1") { checkBox8.Checked = true; }
                        else checkBox8.Checked = false;

                        if (Convert.ToString(dr[17]) == "1") { checkBox4.Checked = true; }
                        else checkBox4.Checked = false;

                        textBox29.Text = dr[7].ToString();
                        textBox28.Text = dr[8].ToString();


                        //TV
                        if (dr[18].ToString() == "")
                        {
                            // A card with no group unticks every row of dataGridView5.
                            for (int q = 0; q < dataGridView5.RowCount; q++)
                            {
                                dataGridView5[0, q].Value = false;
                            }
                        }
                        else
                        {
                            // Otherwise only the row whose column 1 equals the group number is
                            // ticked and selected. For group 3, the row holding 3 is ticked and
                            // all others are cleared.
                            long grupno = Convert.ToInt64(dr[18].ToString());
                            for (int q = 0; q < dataGridView5.RowCount; q++)
                            {
                                if (grupno == Convert.ToInt64(dataGridView5[1, q].Value))
                                {
                                    dataGridView5[0, q].Value = true;
                                    dataGridView5[0, q].Selected = true;
                                }
                                else
                                {
                                    dataGridView5[0, q].Value = false;
                                    dataGridView5[0, q].Selected = false;
                                }
                            }
                        }
                        // TV
                    }
                    cn.Close();


                    // The photo is looked up as PERSONEL\<card number>.jpg under directorym. A
                    // missing or unreadable file leaves the picture empty instead of failing. The
                    // picture is a copy, so the file is not kept open.
                    string fullFilePath2 = directorym + "PERSONEL\\" + Convert.ToInt64(textBox1.Text) + ".jpg";

                    try
                    {
                        using (Image foto = Image.FromFile(fullFilePath2)) pictureBox1.Image = new Bitmap(foto);
                    }
                    catch
                    {
                        pictureBox1.Image = null;
                    }
                }
            }
        }

        /// <summary>
        /// Puts the credit (genel_kontor) of the card in textBox1 into textBox37; "0" when the
        /// card is not stored yet or has no credit.
        /// </summary>
        private void kartoku()
        {
            textBox37.Text = "0";
            using (SqlCeConnection cn = new SqlCeConnection(conString))
            {
                try { cn.Open(); }
                catch
                {
                    cn.Close();
                    MessageBox.Show("DATABASE DOSYANIZ BULUNAMADI. Pth.ini'yi kontrol ediniz.");
                    Application.Exit();
                    return;
                }

                using (SqlCeCommand cmd = new SqlCeCommand("SELECT genel_kontor FROM kartlar where kartno=@kartno", cn))
                {
                    cmd.Parameters.AddWithValue("@kartno", Convert.ToInt64(textBox1.Text));
                    SqlCeDataReader dr = cmd.ExecuteReader();
                    while (dr.Read())
                    {
                        // An empty credit value keeps the "0" set at the top, so textBox37 always
                        // ends with a value that can be converted.
                        if (dr[0].ToString() != "") textBox37.Text = dr[0].ToString();
                    }
                    cn.Close();
                }
            }
        }
        
        /// <summary>
        /// A single tick hides all seven status pictures and turns the timer off. An indicator
        /// shown shortly before a tick disappears together with the older ones.
        /// </summary>
        private void timer10_Tick(object sender, EventArgs e)
        {
            pictureBox17.Visible = false;
            pictureBox18.Visible = false;
            pictureBox19.Visible = false;
            pictureBox32.Visible = false;
            pictureBox13.Visible = false;
            pictureBox35.Visible = false;
            pictureBox2.Visible = false;
            timer10.Enabled = false;
        }

        /// <summary>
        /// Each olumlu/olumsuz pair drives one picture box. olumlu shows the checked image and
        /// olumsuz shows the cancel image, and both start timer10 so that the picture is hidden on
        /// its next tick.
        /// </summary>
        private void olumlu1()
        {
            pictureBox19.Image = Properties.Resources.checked__1_;
            pictureBox19.Visible = true;
            timer10.Enabled = true;
        }
        private void olumsuz1()
        {
            pictureBox19.Image = Properties.Resources.cancel;
            pictureBox19.Visible = true;
            timer10.Enabled = true;
        }
        private void olumlu3()
        {
            pictureBox17.Image = Properties.Resources.checked__1_;
            pictureBox17.Visible = true;
            timer10.Enabled = true;
        }
        private void olumsuz3()
        {
            pictureBox17.Image = Properties.Resources.cancel;
            pictureBox17.Visible = true;
            timer10.Enabled = true;
        }
        private void olumlu4()
        {
            pictureBox18.Image = Properties.Resources.checked__1_;
            pictureBox18.Visible = true;
            timer10.Enabled = true;
        }
        private void olumsuz4()
        {
            pictureBox18.Image = Properties.Resources.cancel;
            pictureBox18.Visible = true;
            timer10.Enabled = true;
        }
        private void olumlu5()
        {
            pictureBox32.Image = Properties.Resources.checked__1_;
            pictureBox32.Visible = true;
            timer10.Enabled = true;
        }
        private void olumsuz5()
        {
            pictureBox32.Image = Properties.Resources.cancel;
            pictureBox32.Visible = true;
            timer10.Enabled = true;
        }
        private void olumlu6()
        {
            pictureBox13.Image = Properties.Resources.checked__1_;
            pictureBox13.Visible = true;
            timer10.Enabled = true;
        }
        private void olumsuz6()
        {
            pictureBox13.Image = Properties.Resources.cancel;
            pictureBox13.Visible = true;
            timer10.Enabled = true;
        }
        private void olumlu7()
        {
            pictureBox35.Image = Properties.Resources.checked__1_;
            pictureBox35.Visible = true;
            timer10.Enabled = true;
        }
        private void olumsuz7()
        {
            pictureBox35.Image = Properties.Resources.cancel;
            pictureBox35.Visible = true;
            timer10.Enabled = true;
        }
        private void olumlu8()
        {
            pictureBox2.Image = Properties.Resources.checked__1_;
            pictureBox2.Visible = true;
            timer10.Enabled = true;
        }
        private void olumsuz8()
        {
            pictureBox2.Image = Properties.Resources.cancel;
            pictureBox2.Visible = true;
            timer10.Enabled = true;
        }

        //==============================================

        private void kartyukle()
        {
            // Closes whatever client the nbag field still points at from an earlier run, before
            // the loop below reuses nbag as its index.
            if (tcpClient[nbag] != null) tcpClient[nbag].Close();


            // dataGridView4 needs at least two rows, because the loop skips its last row. With 3
            // rows, panels 0 and 1 are sent and row 2 is not.
            if (dataGridView4.Rows.Count < 2) listBox1.Items.Add("Panel listesi boş kayıt yapılamadı");
            else
            {

                for (nbag = 0; nbag < dataGridView4.Rows.Count - 1; nbag++)
                {
                    int sayac;
                    int ipbulundu = 0;
                    for (sayac = 0; sayac < dataGridView1.RowCount; sayac++)
                    {
                        // A panel is tried only if its address in column 5 appears, compared as
                        // text, in column 1 of dataGridView1.
                        if (Convert.ToString(dataGridView4[5, nbag].Value) == Convert.ToString(dataGridView1[1, sayac].Value))
                        {
                            ipbulundu = 1;
                        }
                    }
                    if (ipbulundu == 0) { listBox1.Items.Add("PANEL IP " + Convert.ToString(dataGridView4[5, nbag].Value) + " bağlantı kurulamıyor"); }
                    else
                    {
                        if (tcpClient[nbag] == null) { } else { try { tcpClient[nbag].Close(); } catch { } }
                        // Each panel gets a new TcpClient, and any older client at that index is
                        // closed first with its errors ignored.
                        tcpClient[nbag] = new TcpClient();
                        tps = Convert.ToString(dataGridView4[5, nbag].Value);
                        // The port comes from column 14. A non-numeric cell throws in Convert.ToInt32.
                        port = Convert.ToInt32(dataGridView4[14, nbag].Value);
                        bool baglandi = true;
                        try
                        {
                            // Wait(1000) waits at most one second for the connection. A timeout or
                            // an exception from the connect attempt logs the panel as unreachable
                            // and skips sending to it.
                            if (!tcpClient[nbag].ConnectAsync(tps, port).Wait(1000))
                            {
                                listBox1.Items.Add("PANEL IP " + tps + " bağlantı kurulamıyor");
                                baglandi = false;
                            }
                            else
                            {
                                tcpClient[nbag].ReceiveBufferSize = 516;
                                //bağlantı varsa
                            }
                        }
                        catch { listBox1.Items.Add("PANEL IP " + tps + " bağlantı kurulamıyor"); baglandi = false; }

                        if (baglandi)
                        {
                            // When kartyuklemedegiskeni is 0, a short ethtx9 frame is built and
                            // passed to no(4) before the card frame.
                            if (kartyuklemedegiskeni == 0)
                            {
                                ethtx9[0] = 1; ethtx9[1] = 0; ethtx9[2] = 0; ethtx9[3] = 0; ethtx9[4] = 0; ethtx9[5] = 0; ethtx9[6] = 0;
                                // Byte 7 is the sum of bytes 0 to 6 modulo 256. Here that is
                                // 1+0+0+0+0+0+0 = 1.
                                ethtx9[7] = Convert.ToByte((ethtx9[0] + ethtx9[1] + ethtx9[2] + ethtx9[3] + ethtx9[4] + ethtx9[5] + ethtx9[6]) % 256);
                                ethtx9[8] = 9; no(4);
                            }


                            progressBar1.Value = 0;


                            //kart numarası
                            long c = Convert.ToInt64(textBox1.Text);
                            // The card number becomes ten lowercase hex digits, padded on the
                            // left. For 123456 this gives "1e240" and then "000001e240".
                            string b = String.Format("{0:x}", c);
                            while (b.Length < 10) { b = "0" + b; }

                            byte b1, b2, b3, b4, b5;
                            // The ten digits are split into five bytes, most significant first.
                            // "000001e240" gives 0x00, 0x00, 0x01, 0xE2 and 0x40, which go into
                            // frame bytes 1 to 5.
                            b1 = Convert.ToByte(Convert.ToInt16((b.Substring(0,2)),16));
                            b2 = Convert.ToByte(Convert.ToInt16((b.Substring(2,2)),16));
                            b3 = Convert.ToByte(Convert.ToInt16((b.Substring(4,2)),16));
                            b4 = Convert.ToByte(Convert.ToInt16((b.Substring(6,2)),16));
                            b5 = Convert.ToByte(Convert.ToInt16((b.Substring(8,2)),16));


                            //ad
                            int x1;
                            String a = "                 ";
                            // The first name in textBox4 is padded with spaces to 17 characters.
                            // The loop below copies only the first 16 into bytes 7 to 22, so
                            // longer names are cut.
                            a = textBox4.Text;
                            while (a.Length < 17) a += " ";
                            x1 = 0;//gidilen değer
                            for (c = 7; c < 23; c++)
                            {
                                char chr = Convert.ToChar(a.Substring(x1, 1));
                                // Turkish letters are mapped to plain ASCII. Convert.ToByte(char)
                                // throws for any character above 255, and ğ, ı, İ, ş and their
                                // pairs are above 255, so without this step those names would
                                // throw.
                                if (chr == '\u011f') chr = 'g'; if (chr == '\u011e') chr = 'G';
                                if (chr == '\u0130') chr = 'I'; if (chr == '\u0131') chr = 'i';
                                if (chr == '\u00d6') chr = 'O'; if (chr == '\u00f6') chr = 'o';
                                if (chr == '\u00e7') chr = 'c'; if (chr == '\u00c7') chr = 'C';
                                if (chr == '\u00fc') chr = 'u'; if (chr == '\u00dc') chr = 'U';
                                if (chr == '\u015f') chr = 's'; if (chr == '\u015e') chr = 'S';
                                ethtx511[c] = Convert.ToByte(chr);
                                x1++;
                            }
                            //sicil, yoksa soyad
                            a = "                 ";
                            // Bytes 23 to 38 carry the sicil from textBox2, or the surname from
                            // textBox3 when sicil is empty or a single space. They are padded, cut
                            // to 16 characters and mapped the same way as the name.
                            if (textBox2.Text != null && textBox2.Text != "" && textBox2.Text != " ") a = textBox2.Text;
                            else a = textBox3.Text;
                            while (a.Length < 17) a += " ";
                            x1 = 0;
                            for (c = 23; c < 39; c++)
                            {
                                char chr = Convert.ToChar(a.Substring(x1, 1));
                                if (chr == '\u011f') chr = 'g'; if (chr == '\u011e') chr = 'G';
                                if (chr == '\u0130') chr = 'I'; if (chr == '\u0131') chr = 'i';
                                if (chr == '\u00d6') chr = 'O'; if (chr == '\u00f6') chr = 'o';
                                if (chr == '\u00e7') chr = 'c'; if (chr == '\u00c7') chr = 'C';
                                if (chr == '\u00fc') chr = 'u'; if (chr == '\u00dc') chr = 'U';
                                if (chr == '\u015f') chr = 's'; if (chr == '\u015e') chr = 'S';
                                ethtx511[c] = Convert.ToByte(chr);
                                x1++;
                            }

                            //Mifare kart tarihleri
                            if (checkBox1.Checked)
                            {
                                // With checkBox1 ticked, bytes 39 to 44 hold the start and end
                                // dates as day, month and year minus 2000. Year 2000+N is sent as
                                // N, so the picker years must lie from 2000 to 2255 or
                                // Convert.ToByte throws.
                                ethtx511[39] = Convert.ToByte(dateTimePicker1.Value.Day);
                                ethtx511[40] = Convert.ToByte(dateTimePicker1.Value.Month);
                                ethtx511[41] = Convert.ToByte(dateTimePicker1.Value.Year - 2000);
                                ethtx511[42] = Convert.ToByte(dateTimePicker2.Value.Day);
                                ethtx511[43] = Convert.ToByte(dateTimePicker2.Value.Month);
                                ethtx511[44] = Convert.ToByte(dateTimePicker2.Value.Year - 2000);
                            }
                            else
                            {
                                // Without checkBox1, all six date bytes are zero. Byte 45 then
                                // carries textBox37 when checkBox6 is ticked, else 255, so
                                // textBox37 must then hold a value from 0 to 255.
                                ethtx511[39] = 0; ethtx511[40] = 0; ethtx511[41] = 0; ethtx511[42] = 0; ethtx511[43] = 0; ethtx511[44] = 0;
                            }

                            //Üye İşyeri
                            if (checkBox6.Checked == true) ethtx511[45] = Convert.ToByte(textBox37.Text);
                            else ethtx511[45] = 255;

                            //kantin kodu
                            ethtx511[46] = 255;


                            //Valsi başlangıç
                            a = Convert.ToString(dataGridView4[3, nbag].Value);
                            // Each time field of the panel row is read as "HH?MM", with the hour
                            // at characters 0–1 and the minute at characters 3–4. "07:30" gives 7
                            // and 30. A null, short or non-numeric cell sets both bytes to 0.
                            try
                            {
                                
                                ethtx511[47] = Convert.ToByte(a.Substring(0, 2));
                                ethtx511[48] = Convert.ToByte(a.Substring(3, 2));
                            }
                            catch { ethtx511[47] = 0; ethtx511[48] = 0; }

                            //Valsi bitiş
                            a = Convert.ToString(dataGridView4[4, nbag].Value);
                            try
                            {
                                ethtx511[49] = Convert.ToByte(a.Substring(0, 2));
                                ethtx511[50] = Convert.ToByte(a.Substring(3, 2));
                            }
                            catch { ethtx511[49] = 0; ethtx511[50] = 0; }

                            //Porsiyon say
                            try
                            {
                                // Each portion count is converted to int and then to byte. A null
                                // cell gives 0, and a value outside 0–255 or a non-numeric one
                                // throws and is caught as 0.
                                ethtx511[51] = Convert.ToByte(Convert.ToInt32(dataGridView4[6, nbag].Value));
                            }
                            catch
                            {
                                ethtx511[51] = 0;
                            }

                            //Kahvaltı valsi başlangıç
                            a = Convert.ToString(dataGridView4[7, nbag].Value);
                            try
                            {

                                ethtx511[52] = Convert.ToByte(a.Substring(0, 2));
                                ethtx511[53] = Convert.ToByte(a.Substring(3, 2));
                            }
                            catch { ethtx511[52] = 0; ethtx511[53] = 0; }

                            //Kahvaltı valsi bitiş
                            a = Convert.ToString(dataGridView4[8, nbag].Value);
                            try
                            {
                                ethtx511[54] = Convert.ToByte(a.Substring(0, 2));
                                ethtx511[55] = Convert.ToByte(a.Substring(3, 2));
                            }
                            catch { ethtx511[54] = 0; ethtx511[55] = 0; }

                            //kahvaltı Porsiyon say
                            try
                            {
                                ethtx511[56] = Convert.ToByte(Convert.ToInt32(dataGridView4[9, nbag].Value));
                            }
                            catch
                            {
                                ethtx511[56] = 0;
                            }

                            //Öğle valsi başlangıç
                            a = Convert.ToString(dataGridView4[10, nbag].Value);
                            try
                            {
                                ethtx511[57] = Convert.ToByte(a.Substring(0, 2));
                                ethtx511[58] = Convert.ToByte(a.Substring(3, 2));
                            }
                            catch { ethtx511[57] = 0; ethtx511[58] = 0; }

                            //Öğle valsi bitiş
                            a = Convert.ToString(dataGridView4[11, nbag].Value);
                            try
                            {
                                ethtx511[59] = Convert.ToByte(a.Substring(0, 2));
                                ethtx511[60] = Convert.ToByte(a.Substring(3, 2));
                            }
                            catch { ethtx511[59] = 0; ethtx511[60] = 0; }

                            //Öğle Porsiyon say
                            try
                            {
                                ethtx511[61] = Convert.ToByte(Convert.ToInt32(dataGridView4[12, nbag].Value));
                            }
                            catch
                            {
                                ethtx511[61] = 0;
                            }

                            //Aksam valsi başlangıç
                            a = Convert.ToString(dataGridView4[15, nbag].Value);
                            // The evening window uses columns 15 to 17. Columns 13 and 14 hold the
                            // flag sent in byte 75 and the port.
                            try
                            {
                                ethtx511[62] = Convert.ToByte(a.Substring(0, 2));
                                ethtx511[63] = Convert.ToByte(a.Substring(3, 2));
                            }
                            catch { ethtx511[62] = 0; ethtx511[63] = 0; }

                            //aksam valsi bitiş
                            a = Convert.ToString(dataGridView4[16, nbag].Value);
                            try
                            {
                                ethtx511[64] = Convert.ToByte(a.Substring(0, 2));
                                ethtx511[65] = Convert.ToByte(a.Substring(3, 2));
                            }
                            catch { ethtx511[64] = 0; ethtx511[65] = 0; }

                            //ak Porsiyon say
                            try
                            {
                                ethtx511[66] = Convert.ToByte(Convert.ToInt32(dataGridView4[17, nbag].Value));
                            }
                            catch
                            {
                                ethtx511[66] = 0;
                            }

                            //gg valsi başlangıç
                            a = Convert.ToString(dataGridView4[18, nbag].Value);
                            try
                            {

                                ethtx511[67] = Convert.ToByte(a.Substring(0, 2));
                                ethtx511[68] = Convert.ToByte(a.Substring(3, 2));
                            }
                            catch { ethtx511[67] = 0; ethtx511[68] = 0; }

                            //gg valsi bitiş
                            a = Convert.ToString(dataGridView4[19, nbag].Value);
                            try
                            {
                                ethtx511[69] = Convert.ToByte(a.Substring(0, 2));
                                ethtx511[70] = Convert.ToByte(a.Substring(3, 2));
                            }
                            catch { ethtx511[69] = 0; ethtx511[70] = 0; }

                            //gg Porsiyon say
                            try
                            {
                                ethtx511[71] = Convert.ToByte(Convert.ToInt32(dataGridView4[20, nbag].Value));
                            }
                            catch
                            {
                                ethtx511[71] = 0;
                            }

                            //isim tarih yaz
                            ethtx511[72] = 255;
                            //Kantin restaurant
                            ethtx511[73] = 255;
                            //persTip
                            ethtx511[74] = 255;
                            //mifare saat
                            if (Convert.ToBoolean(dataGridView4[13, nbag].Value) == true)
                            {
                                // Byte 75 is 0 when column 13 is true and 255 otherwise. A null
                                // cell converts to false, so it gives 255.
                                ethtx511[75] = 0;
                            }
                            else ethtx511[75] = 255;


                            // Byte 0 and byte 6 are fixed header values. Byte 6 switches from 0x22
                            // to 0x21 only when column 2 of the panel row is false.
                            ethtx511[0] = 0x18;

                            ethtx511[1] = b1;
                            ethtx511[2] = b2;
                            ethtx511[3] = b3;
                            ethtx511[4] = b4;
                            ethtx511[5] = b5;
                            ethtx511[6] = 0x22;
                            if (Convert.ToBoolean(dataGridView4[2, nbag].Value) == false)
                                ethtx511[6] = 0x21;

                            // Byte 76 comes from column 21 with no fallback, so that cell must
                            // hold a number from 0 to 255 or the whole send throws.
                            ethtx511[76] = Convert.ToByte(Convert.ToInt32(dataGridView4[21, nbag].Value));

                            //boş byte
                            for (c = 77; c < 509; c++)
                                ethtx511[c] = 0;


                            //Toplam
                            byte toplam;
                            toplam = 0;
                            // Bytes 77 to 508 are zero, and byte 509 is the sum of bytes 0 to 508
                            // wrapped at 256, because byte addition here is unchecked. A total of
                            // 300 is stored as 44.
                            for (c = 0; c < 509; c++)
                            {
                                toplam += ethtx511[c];
                            }
                            ethtx511[509] = toplam;
                            // Byte 510 closes the frame, so the frame fills indices 0 to 510.
                            ethtx511[510] = 255;

                            try
                            {
                                // no(7) is passed the frame number, and the reply is read from the
                                // shared bytes array right after it returns.
                                no(7);
                            }
                            catch { MessageBox.Show("deneme"); }

                            // bytes[0] selects success. Otherwise bytes[1] picks the message for a
                            // zero card number or a duplicate card, and any other value logs a
                            // generic failure with the panel name from column 1.
                            if (bytes[0] == 49) listBox1.Items.Add(tps + " PANELİNE " + textBox1.Text + " KART YÜKLENDİ");
                            else
                            {
                                if (bytes[1] == 49) listBox1.Items.Add("SIFIR No'lu KART yüklenmedi");
                                else if (bytes[1] == 50) listBox1.Items.Add(textBox1.Text + " TEKRARLANAN KART kullanılamaz");
                                else
                                {
                                    a = Convert.ToString(dataGridView4[1, nbag].Value);
                                    listBox1.Items.Add(tps + " " + a + " PANELİNE KART YÜKLENEMEDİ");
                                }
                            }
                        }

                        // DoEvents lets the list box and progress bar repaint between panels,
                        // because the loop runs on the UI thread.
                        Application.DoEvents();

                        // The client is closed for every panel whose address was found, whether or
                        // not the connection or the send succeeded.
                        tcpClient[nbag].Close();
                    }
                }
                // This line is added once after the loop, whatever each panel answered.
                listBox1.Items.Add(textBox1.Text + " KART db2.sdf dosyasına yüklendi");
            }

            try
            {
                // After the loop, nbag equals Rows.Count - 1, and the client at that index may be
                // null. Any error from closing it is swallowed.
                tcpClient[nbag].Close();
            }
            catch { }
        }
    }
}
