/*
 * Manages the operator user list in the kullanici table, and downloads or erases the event memory
 * of a panel reached over TCP. User rows are saved from dataGridView25 by insert-then-update and
 * read back with the password masked; a status icon hidden by timer15 reports each outcome. A
 * right-click handler starts a memory download by opening slot 33 of tcpClient and starting
 * timer18. Each tick then builds a request in ethtx9, appends the reply's 16-byte records to the
 * data buffer and re-arms itself until the final block, then validates and decodes everything into
 * three list boxes. The tusaktif flag blocks a second download while one runs, and timer17 blinks
 * status text in rchmesaj.
 */
using System;
using System.Data;
using System.Drawing;
using System.Linq;
using System.Text;
using System.Windows.Forms;

using System.Net.Sockets;
using System.Timers;
using System.IO.Ports;
using System.Data.SqlServerCe;

namespace w_panel_opr
{
	public partial class Form2 : Form
	{
		/// <summary>
		/// Saves every grid row as a user, one row after another on a single open connection.
		/// </summary>
		private void btnkaydetkullanici_Click(object sender, EventArgs e)
		{
			using (SqlCeConnection scon = new SqlCeConnection(conString))
			{
				scon.Open();
				// RowCount - 1 leaves out the grid's trailing new-entry row.
				for (int i=0;i<dataGridView25.RowCount-1;i++)
				{
					// A row missing its name or password halts the save at that row; rows before
					// it are already written, and the grid is not reloaded.
					if(dataGridView25[1,i].Value==null || dataGridView25[0,i].Value==null){scon.Close();MessageBox.Show("SATIRDA KULLANICI VE ŞİFRE HÜCRELERİ BOŞ GEÇİLEMEZ");olumsuz11();return;}
					char[] sis;
					// Ticked boxes in columns 3 to 13 set positions 0 to 10 of a 20-character
					// string, and positions 11 to 19 stay '0'; ticking only columns 3 and 5 gives
					// "10100000000000000000".
					string yetkiler = "00000000000000000000";
					sis=yetkiler.ToCharArray();	
					for(int ji=3;ji<14;ji++)	{if(Convert.ToBoolean(dataGridView25[ji,i].Value)) {int jj=ji-3; sis[jj]='1';}}
					yetkiler="";
					for(int ji=0;ji<20;ji++) yetkiler+=sis[ji];
                    // The admin user always receives every permission, whatever its boxes show.
                    if (Convert.ToString(dataGridView25[0, i].Value) == "admin") yetkiler = "11111111111111111111";

					// Inserting first gives a new name its creation time in tarih, while an
					// existing name keeps its stored time because neither update below sets tarih.
					using (SqlCeCommand cmd = new SqlCeCommand("INSERT INTO kullanici(kullanici,sifre,tarih,sistemler,aciklama) VALUES (@kullanici,@sifre,@tarih,@sistemler,@aciklama)", scon))
					{
						cmd.Parameters.AddWithValue("@kullanici",dataGridView25[0,i].Value);
						cmd.Parameters.AddWithValue("@sifre",dataGridView25[1,i].Value);
						cmd.Parameters.AddWithValue("@tarih",DateTime.Now);
						cmd.Parameters.AddWithValue("@aciklama",Convert.ToString(dataGridView25[14,i].Value));
						cmd.Parameters.AddWithValue("@sistemler",yetkiler);
						try
						{cmd.ExecuteNonQuery();}
						catch (SqlCeException err)
						{
							// Only this error code turns the row into an update; any other insert
							// error stops the save at this row.
							if (err.NativeError == 25016)//Similar keys
							{
								// If the password cell still holds the mask written by
								// kullanici_oku, it was not edited, so this update keeps the
								// stored password.
								if (dataGridView25[1, i].Value == "******")
								{
									using (SqlCeCommand cmdup = new SqlCeCommand("UPDATE kullanici SET  aciklama = @aciklama , sistemler = @sistemler  WHERE kullanici = @kullanici", scon))
									{
										cmdup.Parameters.AddWithValue("@kullanici", dataGridView25[0, i].Value);
										cmdup.Parameters.AddWithValue("@sifre", dataGridView25[1, i].Value);
										cmdup.Parameters.AddWithValue("@aciklama", Convert.ToString(dataGridView25[14, i].Value));
										cmdup.Parameters.AddWithValue("@sistemler", yetkiler);
										try
										{ cmdup.ExecuteNonQuery(); }
										catch (SqlCeException errup)
										{ MessageBox.Show("UPD " + errup.NativeError.ToString()); }
									}
								}
								else
								{
									// An edited password cell replaces the stored password along
									// with the description and permissions.
									using (SqlCeCommand cmdup = new SqlCeCommand("UPDATE kullanici SET  aciklama = @aciklama , sistemler = @sistemler , sifre = @sifre WHERE kullanici = @kullanici", scon))
									{
										cmdup.Parameters.AddWithValue("@kullanici", dataGridView25[0, i].Value);
										cmdup.Parameters.AddWithValue("@sifre", dataGridView25[1, i].Value);
										cmdup.Parameters.AddWithValue("@aciklama", Convert.ToString(dataGridView25[14, i].Value));
										cmdup.Parameters.AddWithValue("@sistemler", yetkiler);
										try
										{ cmdup.ExecuteNonQuery(); }
										catch (SqlCeException errup)
										{ MessageBox.Show("UPD " + errup.NativeError.ToString()); }
									}
								}
							}
							else { scon.Close(); MessageBox.Show("INS " + err.NativeError.ToString()); olumsuz11(); return; }
						}						
						// Runs after each row that did not abort, even one whose update showed an
						// error, so the icon left showing reflects the last row reached.
						olumlu11();			
					}
				}
				scon.Close();
				// Reloading from the table replaces typed passwords with the mask and shows the
				// stored tarih.
				dataGridView25.Rows.Clear();
                kullanici_oku();
			}
		}

		/// <summary>
		/// Same save as btnkaydetkullanici_Click, reached from a picture box.
		/// </summary>
		private void pictureBox30_Click(object sender, EventArgs e)
		{
            using (SqlCeConnection scon = new SqlCeConnection(conString))
            {
                scon.Open();
                for (int i = 0; i < dataGridView25.RowCount - 1; i++)
                {
                    if (dataGridView25[1, i].Value == null || dataGridView25[0, i].Value == null) { scon.Close(); MessageBox.Show("SATIRDA KULLANICI VE ŞİFRE HÜCRELERİ BOŞ GEÇİLEMEZ"); olumsuz11(); return; }
                    char[] sis;
                    string yetkiler = "00000000000000000000";
                    sis = yetkiler.ToCharArray();
                    for (int ji = 3; ji < 14; ji++) { if (Convert.ToBoolean(dataGridView25[ji, i].Value)) { int jj = ji - 3; sis[jj] = '1'; } }
                    yetkiler = "";
                    for (int ji = 0; ji < 20; ji++) yetkiler += sis[ji];
                    if (Convert.ToString(dataGridView25[0, i].Value) == "admin") yetkiler = "11111111111111111111";

                    using (SqlCeCommand cmd = new SqlCeCommand("INSERT INTO kullanici(kullanici,sifre,tarih,sistemler,aciklama) VALUES (@kullanici,@sifre,@tarih,@sistemler,@aciklama)", scon))
                    {
                        cmd.Parameters.AddWithValue("@kullanici", dataGridView25[0, i].Value);
                        cmd.Parameters.AddWithValue("@sifre", dataGridView25[1, i].Value);
                        cmd.Parameters.AddWithValue("@tarih", DateTime.Now);
                        cmd.Parameters.AddWithValue("@aciklama", Convert.ToString(dataGridView25[14, i].Value));
                        cmd.Parameters.AddWithValue("@sistemler", yetkiler);
                        try
                        { cmd.ExecuteNonQuery(); }
                        catch (SqlCeException err)
                        {
                            if (err.NativeError == 25016)//Similar keys
                            {
                                if (dataGridView25[1, i].Value == "******")
                                {
                                    using (SqlCeCommand cmdup = new SqlCeCommand("UPDATE kullanici SET  aciklama = @aciklama , sistemler = @sistemler  WHERE kullanici = @kullanici", scon))
                                    {
                                        cmdup.Parameters.AddWithValue("@kullanici", dataGridView25[0, i].Value);
                                        cmdup.Parameters.AddWithValue("@sifre", dataGridView25[1, i].Value);
                                        cmdup.Parameters.AddWithValue("@aciklama", Convert.ToString(dataGridView25[14, i].Value));
                                        cmdup.Parameters.AddWithValue("@sistemler", yetkiler);
                                        try
                                        { cmdup.ExecuteNonQuery(); }
                                        catch (SqlCeException errup)
                                        { MessageBox.Show("UPD " + errup.NativeError.ToString()); }
                                    }
                                }
                                else
                                {
                                    using (SqlCeCommand cmdup = new SqlCeCommand("UPDATE kullanici SET  aciklama = @aciklama , sistemler = @sistemler , sifre = @sifre WHERE kullanici = @kullanici", scon))
                                    {
                                        cmdup.Parameters.AddWithValue("@kullanici", dataGridView25[0, i].Value);
                                        cmdup.Parameters.AddWithValue("@sifre", dataGridView25[1, i].Value);
                                        cmdup.Parameters.AddWithValue("@aciklama", Convert.ToString(dataGridView25[14, i].Value));
                                        cmdup.Parameters.AddWithValue("@sistemler", yetkiler);
                                        try
                                        { cmdup.ExecuteNonQuery(); }
                                        catch (SqlCeException errup)
                                        { MessageBox.Show("UPD " + errup.NativeError.ToString()); }
                                    }
                                }
                            }
                            else { scon.Close(); MessageBox.Show("INS " + err.NativeError.ToString()); olumsuz11(); return; }
                        }
                        olumlu11();
                    }
                }
                scon.Close();
                dataGridView25.Rows.Clear();
                kullanici_oku();
            }
		
		}

        /// <summary>
        /// Fills dataGridView25 from the table ordered by user name, adding one grid row per
        /// record, so rn always indexes the row just added.
        /// </summary>
        private void kullanici_oku()
        {
            dataGridView25.Rows.Clear();
            using (SqlCeConnection scon = new SqlCeConnection(conString))
            {
                scon.Open();
                using (SqlCeCommand com = new SqlCeCommand("SELECT kullanici,sifre,tarih,sistemler,aciklama FROM KULLANICI order by kullanici", scon))
                {
                    SqlCeDataReader rdr = com.ExecuteReader();
                    int rn = 0;
                    while (rdr.Read())
                    {
                        dataGridView25.Rows.Add();
                        dataGridView25[0, rn].Value = rdr[0];
                        // The real password is never shown; this mask is the value the save
                        // handlers test for to leave the password unchanged.
                        dataGridView25[1, rn].Value = "******";
                        dataGridView25[2, rn].Value = rdr[2];
                        dataGridView25[14, rn].Value = rdr[4];
                        // Reverses the save encoding: characters 0 to 10 of sistemler tick columns
                        // 3 to 13, so the stored string needs at least 11 characters.
                        string sis = rdr[3].ToString();
                        char[] re = sis.ToCharArray();
                        for (int i = 3; i < 14; i++)
                        {
                            int j = i - 3;
                            if (re[j].ToString() == "1")
                                dataGridView25[i, rn].Value = true;
                            else
                                dataGridView25[i, rn].Value = false;
                        }
                        rn++;
                    }
                    scon.Close();
                }
            }
        }
        

		/// <summary>
		/// A right-click deletes the grid's current row, which is not necessarily the row under the
		/// pointer, after confirmation.
		/// </summary>
		private void dataGridView25_MouseDown(object sender, MouseEventArgs e)
		{
            if (e.Button == MouseButtons.Right)
            {			
				if(MessageBox.Show("SEÇİLMİŞ SATIR SİLİNECEKTİR","SATIR SİL",MessageBoxButtons.OKCancel)==DialogResult.OK)
				{                        
					int row = dataGridView25.CurrentRow.Index;
                    // The new-entry row has no database record to delete.
                    if (dataGridView25.Rows[row].IsNewRow) return;
                    if (Convert.ToString(dataGridView25[0, row].Value) == "admin") { MessageBox.Show("admin kullanıcısını SİLEMEZSİNİZ!"); }
                    else
                    {
                        using (SqlCeConnection scond = new SqlCeConnection(conString))
                        {
                            scond.Open();
                            // The query also excludes admin, so the database keeps that user even
                            // if the grid check above is passed.
                            using (SqlCeCommand cmdd = new SqlCeCommand("DELETE from kullanici where kullanici=@kullanici and kullanici != 'admin'", scond))
                            {
                                cmdd.Parameters.AddWithValue("@kullanici", dataGridView25[0, row].Value);
                                try
                                { cmdd.ExecuteNonQuery(); }
                                catch (SqlCeException err)
                                { scond.Close(); MessageBox.Show("delete kullanici " + err.NativeError.ToString()); }
                            }
                            scond.Close();
                        }
                        dataGridView25.Rows.RemoveAt(row);
                    }
				}
            }
		}

		/// <summary>
		/// Hides the result icon after one interval and stops, so each olumlu11 or olumsuz11 call
		/// shows the icon once.
		/// </summary>
		private void timer15_Tick(object sender, EventArgs e)
		{
			pictureBox33.Visible=false;
			timer15.Enabled=false;
		}


		/// <summary>
		/// Shows the success icon and starts timer15 to hide it again.
		/// </summary>
		private void olumlu11()
		{
			pictureBox33.Image=Properties.Resources.checked__1_;
			pictureBox33.Visible=true;
			timer15.Enabled=true;
		}
		
		/// <summary>
		/// Failure counterpart of olumlu11, using the cancel image.
		/// </summary>
		private void olumsuz11()
		{
			pictureBox33.Image=Properties.Resources.cancel;
			pictureBox33.Visible=true;
			timer15.Enabled=true;
		}

        /// <summary>
        /// Blinks rchmesaj: after a hide, the next interval keeps it hidden for 1200 ms; after a
        /// show, it stays visible for 1600 ms. Empty text is never shown.
        /// </summary>
        private void timer17_Tick(object sender, EventArgs e)
        {
            if (rchmesaj.Visible)
            {
                rchmesaj.Visible = false;
                timer17.Interval = 1200;
            }
            else
            {
                if (rchmesaj.Text != "")
                {
                    rchmesaj.Visible = true;
                }
                timer17.Interval = 1600;
            }
            // Callers reset mesajsayac to 0 when they post a message; on the sixth tick after
            // that, the text is cleared and the blinking stops.
            mesajsayac++;
            if (mesajsayac > 5)
            {
                rchmesaj.Text = "";
                rchmesaj.Visible = false;
                timer17.Enabled = false;
            }
        }

        /// <summary>
        /// Runs one step of a memory download started by the right-click handlers, which prepare
        /// data, datau, datasayisi and tusaktif beforehand.
        /// </summary>
        private void timer18_Tick(object sender, EventArgs e)
        {
            // The timer stays off while this step runs and is re-armed only when the reply says
            // more blocks follow.
            timer18.Enabled=false;
            listBox5.Items.Clear();
            listBox7.Items.Clear();
            listBox9.Items.Clear();
            Int64 m;
            int n;
            byte myc = 0;
            bool tasma = false;
            
            byte bi, bj, bk, bl, bm, bo, bp, bq, br, bs, btt;

            int bw= Convert.ToInt16(panelid);
            // Byte 1 carries datasayisi, so each request repeats the running count, which is
            // capped at 10 further down.
            ethtx9[0] = 103;
            ethtx9[1] = datasayisi;
            ethtx9[2] = 1;
            ethtx9[3] = 0;
            ethtx9[4] = 0;
            ethtx9[5] = 0;
            ethtx9[6] = 0;
            ethtx9[8] = 9;
            // Byte 7 is the sum of bytes 0 to 6 modulo 256; on the first request this gives 103 +
            // 0 + 1 = 104.
            ethtx9[7] = Convert.ToByte((ethtx9[0] + ethtx9[1] + ethtx9[2] + ethtx9[3] + ethtx9[4] + ethtx9[5] + ethtx9[6]) % 256);
            no(1);

            // Only a reply starting with '1' or '2' and with a non-space second byte is processed;
            // every other reply falls to the failure path at the end.
            if (bytes[0] == '1' || bytes[0] == '2')
            {
                if (bytes[1] != ' ')
                {
                    // The bar only cycles from 0 to 127 to show activity, not real progress.
                    progressBar1.Value = progressBar1.Value + 1;
                    if (progressBar1.Value > 127) { progressBar1.Value = 0; }

                    // Walks the reply in 16-byte records starting at index 1. A record starting
                    // with a space ends the block, and one starting with '@' is a trailer whose
                    // next two bytes carry the expected checksum and length.
                    for (int i = 1; i < 514; i = i + 16)
                    {
                        bs = bytes[i]; 
                        if (bs == ' ') { break; }
                        else if (bs == '@') { chksum = bytes[i + 1];datauzunluk = bytes[i + 2]; break; }
                        // Stops copying once another record would not fit in data; tasma then
                        // forces the failure path instead of a continue.
                        if (data == null || datau + 16 > data.Length) { tasma = true; break; }
                        data[datau] = bytes[i]; datau++;
                        data[datau] = bytes[i + 1]; datau++;
                        data[datau] = bytes[i + 2]; datau++;
                        data[datau] = bytes[i + 3]; datau++;
                        data[datau] = bytes[i + 4]; datau++;
                        data[datau] = bytes[i + 5]; datau++;
                        data[datau] = bytes[i + 6]; datau++;
                        data[datau] = bytes[i + 7]; datau++;
                        data[datau] = bytes[i + 8]; datau++;
                        data[datau] = bytes[i + 9]; datau++;
                        data[datau] = bytes[i + 10]; datau++;
                        data[datau] = bytes[i + 11]; datau++;
                        data[datau] = bytes[i + 12]; datau++;
                        data[datau] = bytes[i + 13]; datau++;
                        data[datau] = bytes[i + 14]; datau++;
                        data[datau] = bytes[i + 15]; datau++;
                    }
                    // A '1' reply with no overflow means the download continues: the request count
                    // rises, the timer is re-armed, and the records stay in data for the next
                    // tick.
                    if (bytes[0] == '1' && !tasma)
                    {
                        datasayisi = (byte)(datasayisi + 1);
                        if (datasayisi > 10) datasayisi = 10;
                        yuzdes++;
                        // Every 41 continuing blocks raise yuzde by one, and the percent text
                        // appears only once yuzde exceeds 5.
                        if (yuzdes > 40)
                        {
                            yuzdes = 0;
                            yuzde++;
                            if (!rchmesaj.Visible) { rchmesaj.Visible = true; }
                            if (yuzde > 5) rchmesaj.Text = (yuzde).ToString() + " %";
                        }
                        timer18.Enabled = true;
                        transferhata = 0; return;
                    }
                    // The trailer length is only the low byte of the total: 20 records give datau
                    // 320, which must match 320 % 256 = 64. This check and the checksum below are
                    // both skipped once datau reaches 2,047,000.
                    bool hatali = tasma || (datauzunluk != datau % 256 && datau < (2047 * 1000));
                    if (!hatali)
                    {
                        myc = 0;

                        // The checksum is the byte sum of all collected data with wraparound; for
                        // example, bytes 200 and 100 add to 44.
                        for (int ms = 0; ms < datau; ms++) { myc = (byte)(myc + data[ms]); }
                        hatali = myc != chksum && datau < (2047 * 1000);
                    }

                    if (!hatali)
                    {
                        // Decodes each collected 16-byte record; bytes 12 and 14 are not read.
                        for(int jk=0;jk<datau;jk=jk+16)
                        {
                            bi = data[jk];
                            bj = data[jk + 1];
                            bk = data[jk + 2];
                            bl = data[jk + 3];
                            bm = data[jk + 4];
                            n = data[jk + 5];
                            bo = data[jk + 6];
                            bp = data[jk + 7];
                            bq = data[jk + 8];
                            br = data[jk + 9];
                            bs = data[jk + 10];
                            btt = data[jk + 11];
                            m = data[jk + 13];
                            int q = data[jk + 15];
                            // A record whose first four bytes are zero produces no output.
                            if (bi == 0 && bj == 0 && bk == 0 && bl == 0)
                            {
                            }
                            else
                            {
                                // A record whose first four bytes are all 255 is skipped as well.
                                if (bi == 255 && bj == 255 && bk == 255 && bl == 255) continue;
                                string index = "00000";
                                string index2 = "00000";
                                // Bytes 6 to 10 form a 40-bit big-endian number; the bytes 0, 1,
                                // 0, 2, 3 give 16,777,216 + 512 + 3 = 16,777,731.
                                long ku = bo; ku = ku << 32; long kd = bp; kd = kd << 24; long kt = bq; kt = kt << 16; long ks = br; ks = ks << 8;
                                long kp10 = ku + kd + kt + ks + bs;

                                long kg = ku + kd + kt + ks + bs;
                                index2 = "0000000000000";
                                // kg keeps at most 13 digits and is always printed with 13,
                                // zero-padded, in listBox7.
                                kg = kg % 10000000000000;//13
                                // textBox32 sets how many low digits kp10 keeps and pads to; with
                                // "6", the example number becomes 777731. Text outside 1 to 13
                                // keeps the full number with a five-digit minimum.
                                switch (textBox32.Text)
                                {
                                    case "1": { index = "0"; kp10 = kp10 % 10; break; }
                                    case "2": { index = "00"; kp10 = kp10 % 100; break; }
                                    case "3": { index = "000"; kp10 = kp10 % 1000; break; }
                                    case "4": { index = "0000"; kp10 = kp10 % 10000; break; }
                                    case "5": { index = "00000"; kp10 = kp10 % 100000; break; }
                                    case "6": { index = "000000"; kp10 = kp10 % 1000000; break; }
                                    case "7": { index = "0000000"; kp10 = kp10 % 10000000; break; }
                                    case "8": { index = "00000000"; kp10 = kp10 % 100000000; break; }
                                    case "9": { index = "000000000"; kp10 = kp10 % 1000000000; break; }
                                    case "10": { index = "0000000000"; kp10 = kp10 % 10000000000; break; }
                                    case "11": { index = "00000000000"; kp10 = kp10 % 100000000000; break; }
                                    case "12": { index = "000000000000"; kp10 = kp10 % 1000000000000; break; }
                                    case "13": { index = "0000000000000"; kp10 = kp10 % 10000000000000; break; }
                                }
                                string date_tim = "";

                                // Seconds are added to the listBox5 line only when radioButton13
                                // is checked; listBox7 always includes them.
                                if (radioButton13.Checked == true)
                                {
                                    date_tim = bi.ToString("00") + "-" + bj.ToString("00") + "-20" + bk.ToString("00") + "  " + bl.ToString("00") + ":" + bm.ToString("00") + ":" + n.ToString("00");
                                }
                                else
                                {
                                    date_tim = bi.ToString("00") + "-" + bj.ToString("00") + "-20" + bk.ToString("00") + "  " + bl.ToString("00") + ":" + bm.ToString("00");
                                }


                                listBox5.Items.Add(date_tim + "  " + kp10.ToString(index) + "  " + m.ToString("00") + "  " + btt.ToString("00"));

                                listBox7.Items.Add(bi.ToString("00") + "-" + bj.ToString("00") + "-20" + bk.ToString("00") + "  " + bl.ToString("00") + ":" + bm.ToString("00") + ":" + n.ToString("00") + "  " + kg.ToString(index2) + "  " + m.ToString("00") + "  " + btt.ToString("00") + "  " + q.ToString("00"));

                                string gir_cik;
                                // A byte 15 of 1 gives gir_cik "1", a 2 gives "0", and any other
                                // value also gives "1".
                                if (q.ToString("00") == "01") gir_cik = "1";
                                else if (q.ToString("00") == "02") gir_cik = "0";
                                else gir_cik = "1";

                                // Builds a comma-separated line: two-digit btt with m appended,
                                // kp10 padded to ten digits, then gir_cik, the date as 20 plus bk,
                                // bj and bi, the time and " 000". With btt 2, m 1, byte 15 equal
                                // to 2 and the number above cut to six digits, the line begins
                                // "021,0000777731,0".
                                string kurtar_satir = btt.ToString("00") + m.ToString("0") + "," + kp10.ToString("0000000000") + "," + gir_cik + " 20" + bk.ToString("00") + "/" + bj.ToString("00") + "/" + bi.ToString("00") + " " + bl.ToString("00") + ":" + bm.ToString("00") + ":" + n.ToString("00") + " 000";
                                listBox9.Items.Add(kurtar_satir);
                            }
                        }
                        rchmesaj.Text = "";
                        textBox31.Text = Convert.ToString(listBox5.Items.Count);
                        // listBox5's count decides between the success and empty messages;
                        // textBox31 shows that count either way.
                        if (listBox5.Items.Count > 0) { rchmesaj.Text = "Datalar indirildi"; listBox6.Items.Add("Datalar indirildi"); button18.Visible=true; progressBar1.Value = 0; timer17.Enabled = true; rchmesaj.Visible = true; mesajsayac = 0;}
                        else { rchmesaj.Text = "Panelde listelenecek bilgi yok"; listBox6.Items.Add("Panelde listelenecek bilgi yok"); timer17.Enabled = true; rchmesaj.Visible = true; mesajsayac = 0; }
                        // Clearing tusaktif lets the right-click handlers start another download.
                        tusaktif = 0; return;
                    }
                }
            }
            // Reached for an unusable reply, an overflow, or a failed length or checksum check;
            // the download ends, the buffered data is left as it is, and transferhata counts the
            // failure.
            transferhata++;
            rchmesaj.Text = "İşlem tamamlanamadı tekrar deneyiniz";
            listBox6.Items.Add("İşlem tamamlanamadı tekrar deneyiniz");
            timer17.Enabled = true;
            rchmesaj.Visible = true;
            mesajsayac = 0;
            timer18.Enabled = false;
            tusaktif = 0;
        }

       
        /// <summary>
        /// Starts a full memory download from the single panel ticked in dataGridView1, on
        /// right-click only.
        /// </summary>
        private void btndatalarigoruntule_MouseDown_1(object sender, MouseEventArgs e)
        {
            if (e.Button == MouseButtons.Right)
            {
                textBox32.Focus();
                listBox6.Items.Clear();
                listBox5.Items.Clear();
                listBox7.Items.Clear();
                listBox9.Items.Clear();
                int say = 0;
                int i = 0; int secim = 0;
                // Counts the ticked rows, leaving out the trailing new-entry row, and remembers
                // the index of the last ticked one.
                for (i = 0; i < dataGridView1.RowCount - 1; i++)
                { if (Convert.ToBoolean(dataGridView1[0, i].Value)) { secim = i; say++; } }//Kaç seçili var ve kaçıncı seçili var
                if (say == 0) { MessageBox.Show("Yukarıdaki tabloda ilgili paneli seçiniz."); }
                else if (say > 1) { MessageBox.Show("Yukarıdaki tabloda ilgili tek bir panel seçiniz."); }
                else
                {
                    if (MessageBox.Show("TÜM BİLGİLER LİSTELENECEK", "TÜM HAFIZAYI GÖRÜNTÜLE", MessageBoxButtons.OKCancel) == DialogResult.OK)
                    {
                        // If a download is already running, the click has no effect beyond the
                        // confirmation.
                        if (tusaktif == 0)
                        {

                            string tp = (dataGridView1[1, secim].Value).ToString();
                            // Columns 1, 2 and 3 of the chosen row hold the host, port and panel
                            // id.
                            port = Convert.ToInt32(dataGridView1[2, secim].Value);
                            panelid = (dataGridView1[3, secim].Value).ToString();

                            // Downloads always use slot 33 of tcpClient; a new client is stored
                            // there on each start.
                            nbag = 33;

                            tcpClient[nbag] = new TcpClient();
                            try
                            {
                                // A connection that does not complete within 1000 ms, or that
                                // throws, is logged in listBox6, and nothing else changes.
                                if (!tcpClient[nbag].ConnectAsync(tp, port).Wait(1000))
                                {
                                    listBox6.Items.Add("Panel ID " + panelid + " bağlantı kurulamıyor");
                                    return;
                                }
                                tcpClient[nbag].ReceiveBufferSize = 516;

                            }
                            catch { listBox6.Items.Add("Panel ID " + panelid + " bağlantı kurulamıyor"); return; }
                            listBox5.Items.Clear();
                            listBox7.Items.Clear();
                            transferhata = 0;
                            tusaktif = 1;
                            progressBar1.Value = 0;
                            rchmesaj.Text = "Datalar indiriliyor";
                            timer17.Enabled = true;
                            rchmesaj.Visible = true;
                            mesajsayac = 0;
                            timer18.Enabled = true;
                            yuzde = 0; yuzdes = 0;

                            datasayisi = 0;
                            Message.Beep(700, 10);
                            // A fresh buffer of 3,040,000 bytes, all set to the space byte, holds
                            // up to 190,000 records before the overflow check trips.
                            data = System.Text.Encoding.ASCII.GetBytes(new String(' ', 3040000));
                            datau = 0;
                        }
                    }
                }
            }
        }

        /// <summary>
        /// Same download start as btndatalarigoruntule_MouseDown_1, bound to a picture box.
        /// </summary>
        private void pictureBox12_MouseDown(object sender, MouseEventArgs e)
        {
            if (e.Button == MouseButtons.Right)
            {
                textBox32.Focus();
                listBox6.Items.Clear();
                listBox5.Items.Clear();
                listBox7.Items.Clear();
                listBox9.Items.Clear();
                int say = 0;
                int i = 0; int secim = 0;
                for (i = 0; i < dataGridView1.RowCount - 1; i++)
                { if (Convert.ToBoolean(dataGridView1[0, i].Value)) { secim = i; say++; } }//Kaç seçili var ve kaçıncı seçili var
                if (say == 0) { MessageBox.Show("Yukarıdaki tabloda ilgili paneli seçiniz."); }
                else if (say > 1) { MessageBox.Show("Yukarıdaki tabloda ilgili tek bir panel seçiniz."); }
                else
                {
                    if (MessageBox.Show("TÜM BİLGİLER LİSTELENECEK", "TÜM HAFIZAYI GÖRÜNTÜLE", MessageBoxButtons.OKCancel) == DialogResult.OK)
                    {
                        if (tusaktif == 0)
                        {

                            string tp = (dataGridView1[1, secim].Value).ToString();
                            port = Convert.ToInt32(dataGridView1[2, secim].Value);
                            panelid = (dataGridView1[3, secim].Value).ToString();

                            nbag = 33;

                            tcpClient[nbag] = new TcpClient();
                            try
                            {
                                if (!tcpClient[nbag].ConnectAsync(tp, port).Wait(1000))
                                {
                                    listBox6.Items.Add("Panel ID " + panelid + " bağlantı kurulamıyor");
                                    return;
                                }
                                tcpClient[nbag].ReceiveBufferSize = 516;

                            }
                            catch { listBox6.Items.Add("Panel ID " + panelid + " bağlantı kurulamıyor"); return; }
                            listBox5.Items.Clear();
                            listBox7.Items.Clear();
                            transferhata = 0;
                            tusaktif = 1;
                            progressBar1.Value = 0;
                            rchmesaj.Text = "Datalar indiriliyor";
                            timer17.Enabled = true;
                            rchmesaj.Visible = true;
                            mesajsayac = 0;
                            timer18.Enabled = true;
                            yuzde = 0; yuzdes = 0;

                            datasayisi = 0;
                            Message.Beep(700, 10);
                            data = System.Text.Encoding.ASCII.GetBytes(new String(' ', 3040000));
                            datau = 0;
                        }
                    }
                }
            }
        }

        /// <summary>
        /// Erases the memory of the single ticked panel after confirmation, using a single frame
        /// exchange instead of timer18.
        /// </summary>
        private void btndatalarikaydet_MouseDown_1(object sender, MouseEventArgs e)
        {
            if (e.Button == MouseButtons.Right)
            {
                textBox32.Focus();
                listBox6.Items.Clear();
                int say = 0;
                int i = 0; int secim = 0;
                for (i = 0; i < dataGridView1.RowCount - 1; i++)
                { if (Convert.ToBoolean(dataGridView1[0, i].Value)) { secim = i; say++; } }//Kaç seçili var ve kaçıncı seçili var
                if (say==0) { MessageBox.Show("Yukarıdaki tabloda ilgili paneli seçiniz."); }
                else if (say>1) { MessageBox.Show("Yukarıdaki tabloda ilgili tek bir panel seçiniz."); }
                else
                {
                    if (MessageBox.Show("TÜM DATALAR SİLİNECEKTİR", "HAFIZA SİL", MessageBoxButtons.OKCancel) == DialogResult.OK)
                    {
                        // Whatever client the current nbag slot holds is closed before the slot
                        // switches to 40.
                        if (tcpClient[nbag] != null) tcpClient[nbag].Close();
                        if (tcpClient[nbag] == null){ }
                        else if (tcpClient[nbag].Client != null && tcpClient[nbag].Connected) tcpClient[nbag].Close();
                        nbag = 40;
                        tcpClient[nbag] = new TcpClient();
                        tps = Convert.ToString(dataGridView1[1, secim].Value);
                        port = Convert.ToInt32(dataGridView1[2, secim].Value);
                        try
                        {
                            // A connect that times out after 1000 ms, or that throws, shows an
                            // error box and stops before any frame is built.
                            if (!tcpClient[nbag].ConnectAsync(tps, port).Wait(1000))
                            {
                                MessageBox.Show("PANEL IP " + tps + " mesaj gönderilemiyor. Network bağlantınızı ve diğer kullanıcıların bu IP" + "'ye bağlı olup olmadıklarını kontrol ediniz.", "Bağlantı Hatası", MessageBoxButtons.OK, MessageBoxIcon.Error);
                                return;
                            }
                            tcpClient[nbag].ReceiveBufferSize = 516;
                        }
                        catch
                        {
                            MessageBox.Show("PANEL IP " + tps + " mesaj gönderilemiyor. Network bağlantınızı ve diğer kullanıcıların bu IP" + "'ye bağlı olup olmadıklarını kontrol ediniz.", "Bağlantı Hatası", MessageBoxButtons.OK, MessageBoxIcon.Error);
                            return;
                        }
                        progressBar1.Value = 0; transferhata = 0;

                        // The erase frame has 8 in byte 0 and zeros after it, so its checksum in
                        // byte 7 is also 8.
                        ethtx9[0] = 8;
                        ethtx9[1] = 0;
                        ethtx9[2] = 0;
                        ethtx9[3] = 0;
                        ethtx9[4] = 0;
                        ethtx9[5] = 0;
                        ethtx9[6] = 0;
                        ethtx9[8] = 9;
                        ethtx9[7] = Convert.ToByte((ethtx9[0] + ethtx9[1] + ethtx9[2] + ethtx9[3] + ethtx9[4] + ethtx9[5] + ethtx9[6]) % 256);
                        no(1);
                        // Only a reply starting with '1' counts as success; any other content
                        // reports a failure.
                        if (bytes[0] == '1')
                        {
                            tcpClient[nbag].Close();
                            rchmesaj.Text = "Tüm datalar silindi";
                            listBox6.Items.Add("Tüm datalar silindi"); 
                            timer17.Enabled = true; rchmesaj.Visible = true; mesajsayac = 0;
                        }
                        else
                        {
                            rchmesaj.Text = "İşlem tamamlanamadı tekrar deneyiniz";
                            listBox6.Items.Add("İşlem tamamlanamadı tekrar deneyiniz");
                            timer17.Enabled = true;
                            rchmesaj.Visible = true;
                            mesajsayac = 0;
                        }
                        // Closed again whatever the outcome, with any error ignored.
                        try { tcpClient[nbag].Close(); }
                        catch { }
                        // tpse is overwritten after every confirmed erase that gets this far.
                        tpse = "1.1.1.1";
                    }
                }
            }

        }
	}
}
