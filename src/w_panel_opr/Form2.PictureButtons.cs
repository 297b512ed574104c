/*
 * Handles the main form's picture-button clicks: panel switching, saving a card, starting
 * downloads and writing settings to the SQL Server Compact database. Each navigation handler first
 * closes any open Form3, Form4 and Form5. If Form5 was open, the click only closes it and shows
 * panelilk. Otherwise one panel is shown and the rest hidden, its button gets the Highlight color
 * and the others LightSlateGray, and the timers and loaders for that panel are switched. The card
 * save validates textboxes, checks the IP grid against the ipler table, then inserts or updates a
 * kartlar row and logs a code through kart_islem_yaz. The two download handlers share the busy
 * flag tusaktif and only reset state and enable timer5 or timer7; no transfer happens inside the
 * handlers.
 */
using System;
using System.Drawing;
using System.Windows.Forms;
using System.Data.SqlServerCe;
using System.IO;
using AForge.Video;
using AForge.Video.DirectShow;

namespace w_panel_opr
{
    public partial class Form2 : Form
    {
        /// <summary>
        /// Opens the online panel. pilk counts every click, including ones that end early because
        /// Form5 was open. After the panel switch it enables timer1 for the message area and clears
        /// dataGridView18. When the first row of dataGridView13 has a value in column 1, it copies
        /// columns 1 and 3 of that row into textBox40 and textBox27 and then calls okuyucu_oku.
        /// </summary>
        private void pictureBox1_Click(object sender, EventArgs e)
        {
            pilk++;
            // OpenForms is searched by the form's Name property; a null result means no form with
            // that name is open.
            Form g = Application.OpenForms["Form3"];
            if (g != null)
                g.Close();
            Form m = Application.OpenForms["Form4"];
            if (m != null)
                m.Close();
            Form o = Application.OpenForms["Form5"];
            // With Form5 open, the click is used only to close it: no panel switch, no timer
            // change and no data load follow.
            if (o != null)
            {
                o.Close();
                panelilk.Visible = true;
                return;
            }
            panelonline.Visible = true;
            panelilk.Visible = false;
            panelkart.Visible = false;
            panelrapor.Visible = false;
            paneldataindir.Visible = false;
            paneltanitim.Visible = false;
            panelkullanici.Visible = false;
            // Only the selected section's button gets SystemColors.Highlight. buttonayar is set to
            // LightSlateGray by every navigation handler here.
            buttononline.BackColor = System.Drawing.SystemColors.Highlight;
            buttonkartlar.BackColor = System.Drawing.Color.LightSlateGray;
            buttonrapor.BackColor = System.Drawing.Color.LightSlateGray;
            buttondataindir.BackColor = System.Drawing.Color.LightSlateGray;
            buttontanitim.BackColor = System.Drawing.Color.LightSlateGray;
            buttonkullanici.BackColor = System.Drawing.Color.LightSlateGray;
            buttonayar.BackColor = System.Drawing.Color.LightSlateGray;
            picboxinfo.Visible = true;
            rchmesaj.Visible = true;
            progressBar1.Visible = true;
            timer1.Enabled = true;
            rchmesaj.Visible = true;
            // mesajsayac goes back to 0 each time rchmesaj is shown with timer1 enabled; the
            // download handlers repeat the same pair.
            mesajsayac = 0;
            dataGridView18.Rows.Clear();
            // The indexer needs dataGridView13 to have at least one row. A null cell skips the
            // okuyucu_oku load.
            if ((dataGridView13[1, 0].Value != null) && (dataGridView13[1, 0].Value != ""))
            {
                textBox40.Text = dataGridView13[1, 0].Value.ToString();
                textBox27.Text = dataGridView13[3, 0].Value.ToString();
                okuyucu_oku();
            }
            // satir18 is reset to 0 before timer11 is enabled. timer13 also runs for this view and
            // timer14 is stopped.
            timer13.Enabled = true;
            satir18 = 0;
            timer11.Enabled = true;
            timer14.Enabled = false;
        }

        /// <summary>
        /// Opens the card panel. Column 0 of dataGridView6 is cleared to false, timer11 and timer14
        /// are stopped, timer13 is started and grup_oku reloads the groups.
        /// </summary>
        private void pictureBox3_Click(object sender, EventArgs e)
        {
            pilk++;
            Form g = Application.OpenForms["Form3"];
            if (g != null)
                g.Close();
            Form m = Application.OpenForms["Form4"];
            if (m != null)
                m.Close();
            Form o = Application.OpenForms["Form5"];
            if (o != null)
            {
                o.Close();
                panelilk.Visible = true;
                return;
            }

            panelkart.Visible = true;
            panelilk.Visible = false;
            panelonline.Visible = false;
            panelrapor.Visible = false;
            paneldataindir.Visible = false;
            paneltanitim.Visible = false;
            panelkullanici.Visible = false;
            buttononline.BackColor = System.Drawing.Color.LightSlateGray;
            buttonkartlar.BackColor = System.Drawing.SystemColors.Highlight;
            buttonrapor.BackColor = System.Drawing.Color.LightSlateGray;
            buttondataindir.BackColor = System.Drawing.Color.LightSlateGray;
            buttontanitim.BackColor = System.Drawing.Color.LightSlateGray;
            buttonkullanici.BackColor = System.Drawing.Color.LightSlateGray;
            buttonayar.BackColor = System.Drawing.Color.LightSlateGray;
            picboxinfo.Visible = true;
            rchmesaj.Visible = true;
            progressBar1.Visible = true;

            // The Count - 1 bound leaves the grid's last row untouched; with 5 rows, rows 0 to 3
            // are cleared.
            for (int i = 0; i < dataGridView6.Rows.Count - 1; i++)
            {
                dataGridView6[0, i].Value = false;
            }
            timer11.Enabled = false;
            timer13.Enabled = true;
            timer14.Enabled = false;
            grup_oku();
        }

        /// <summary>
        /// Opens the report area. When lsn is 1, the report panel is shown inside this form and
        /// grup_oku loads it. For any other lsn, a new Form4 is shown, given this form through its
        /// form2 field, and every panel here is hidden. The report button is highlighted in both
        /// cases.
        /// </summary>
        private void pictureBox2_Click(object sender, EventArgs e)
        {
            pilk++;
            System.Windows.Forms.Form g = System.Windows.Forms.Application.OpenForms["Form3"];
            if (g != null)
                g.Close();
            System.Windows.Forms.Form m = System.Windows.Forms.Application.OpenForms["Form4"];
            if (m != null)
                m.Close();
            System.Windows.Forms.Form o = System.Windows.Forms.Application.OpenForms["Form5"];
            if (o != null)
            {
                o.Close();
                panelilk.Visible = true;
                return;
            }
            if (lsn == 1)
            {
                panelrapor.Visible = true;
                panelilk.Visible = false;
                panelonline.Visible = false;
                panelkart.Visible = false;
                paneldataindir.Visible = false;
                paneltanitim.Visible = false;
                panelkullanici.Visible = false;
                buttononline.BackColor = System.Drawing.Color.LightSlateGray;
                buttonkartlar.BackColor = System.Drawing.Color.LightSlateGray;
                buttonrapor.BackColor = System.Drawing.SystemColors.Highlight;
                buttondataindir.BackColor = System.Drawing.Color.LightSlateGray;
                buttontanitim.BackColor = System.Drawing.Color.LightSlateGray;
                buttonkullanici.BackColor = System.Drawing.Color.LightSlateGray;
                buttonayar.BackColor = System.Drawing.Color.LightSlateGray;
                picboxinfo.Visible = true;
                rchmesaj.Visible = true;
                progressBar1.Visible = true;

                timer11.Enabled = false;
                timer14.Enabled = false;
                grup_oku();
            }
            else
            {
                // Any Form4 already open was closed at the top of the handler before this one is
                // created.
                Form4 ay = new Form4();
                ay.form2 = this;
                ay.Show();
                panelrapor.Visible = false;
                panelilk.Visible = false;
                panelonline.Visible = false;
                panelkart.Visible = false;
                paneldataindir.Visible = false;
                paneltanitim.Visible = false;
                panelkullanici.Visible = false;
                buttononline.BackColor = System.Drawing.Color.LightSlateGray;
                buttonkartlar.BackColor = System.Drawing.Color.LightSlateGray;
                buttonrapor.BackColor = System.Drawing.SystemColors.Highlight;
                buttondataindir.BackColor = System.Drawing.Color.LightSlateGray;
                buttontanitim.BackColor = System.Drawing.Color.LightSlateGray;
                buttonkullanici.BackColor = System.Drawing.Color.LightSlateGray;
                buttonayar.BackColor = System.Drawing.Color.LightSlateGray;
                picboxinfo.Visible = true;
                rchmesaj.Visible = true;
                progressBar1.Visible = true;
            }
        }

        /// <summary>
        /// Opens the data download panel and stops timer11 and timer14. Unlike the other navigation
        /// handlers, closing an open Form5 here also resets pilk.
        /// </summary>
        private void pictureBox4_Click(object sender, EventArgs e)
        {
            pilk++;
            Form g = Application.OpenForms["Form3"];
            if (g != null)
                g.Close();
            Form m = Application.OpenForms["Form4"];
            if (m != null)
                m.Close();
            Form o = Application.OpenForms["Form5"];
            if (o != null)
            {
                o.Close();
                // pilk is set to 0 after the increment above, so the counter ends at 0 on this
                // path.
                pilk = 0;
                panelilk.Visible = true;
                return;
            }

            paneldataindir.Visible = true;
            panelilk.Visible = false;
            panelonline.Visible = false;
            panelkart.Visible = false;
            panelrapor.Visible = false;
            paneltanitim.Visible = false;
            panelkullanici.Visible = false;
            buttononline.BackColor = System.Drawing.Color.LightSlateGray;
            buttonkartlar.BackColor = System.Drawing.Color.LightSlateGray;
            buttonrapor.BackColor = System.Drawing.Color.LightSlateGray;
            buttondataindir.BackColor = System.Drawing.SystemColors.Highlight;
            buttontanitim.BackColor = System.Drawing.Color.LightSlateGray;
            buttonkullanici.BackColor = System.Drawing.Color.LightSlateGray;
            buttonayar.BackColor = System.Drawing.Color.LightSlateGray;
            picboxinfo.Visible = true;
            rchmesaj.Visible = true;
            progressBar1.Visible = true;
            timer11.Enabled = false;
            timer14.Enabled = false;
        }

        /// <summary>
        /// Opens the definition panel, stops timer11 and timer14 and reloads groups with grup_oku.
        /// </summary>
        private void pictureBox5_Click(object sender, EventArgs e)
        {
            pilk++;
            Form g = Application.OpenForms["Form3"];
            if (g != null)
                g.Close();
            Form m = Application.OpenForms["Form4"];
            if (m != null)
                m.Close();
            Form o = Application.OpenForms["Form5"];
            if (o != null)
            {
                o.Close();
                panelilk.Visible = true;
                return;
            }

            paneltanitim.Visible = true;
            panelilk.Visible = false;
            panelonline.Visible = false;
            panelkart.Visible = false;
            panelrapor.Visible = false;
            paneldataindir.Visible = false;
            panelkullanici.Visible = false;
            buttononline.BackColor = System.Drawing.Color.LightSlateGray;
            buttonkartlar.BackColor = System.Drawing.Color.LightSlateGray;
            buttonrapor.BackColor = System.Drawing.Color.LightSlateGray;
            buttondataindir.BackColor = System.Drawing.Color.LightSlateGray;
            buttontanitim.BackColor = System.Drawing.SystemColors.Highlight;
            buttonkullanici.BackColor = System.Drawing.Color.LightSlateGray;
            buttonayar.BackColor = System.Drawing.Color.LightSlateGray;
            picboxinfo.Visible = true;
            rchmesaj.Visible = true;
            progressBar1.Visible = true;
            timer11.Enabled = false;
            timer14.Enabled = false;
            grup_oku();
        }
        /// <summary>
        /// Ticks each row of dataGridView6 whose column 1 value matches column 1 of a ticked row in
        /// dataGridView13. All ticks are cleared first, then every pair of rows is compared, so the
        /// work grows with the product of the two row counts. Example: with 7 ticked and 9 unticked
        /// in dataGridView13, only the dataGridView6 row holding 7 ends up ticked.
        /// </summary>
        private void pictureBox7_Click(object sender, EventArgs e)
        {
            int i = 0;
            int j = 0;
            for (i = 0; i < dataGridView6.Rows.Count - 1; i++)
            {
                dataGridView6[0, i].Value = false;
            }
            for (i = 0; i < dataGridView6.Rows.Count - 1; i++)
            {
                for (j = 0; j < dataGridView13.Rows.Count - 1; j++)
                {
                    // Cells are compared as strings through ToString, so a null column 1 cell in
                    // either grid throws NullReferenceException. Convert.ToBoolean turns a null
                    // tick cell into false.
                    if (dataGridView6[1, i].Value.ToString() == dataGridView13[1, j].Value.ToString() && Convert.ToBoolean(dataGridView13[0, j].Value) )
                        dataGridView6[0, i].Value = true;
                }
            }
        }

        /// <summary>
        /// Saves the card shown in the form to kartlar. After validation, it checks the IP grid
        /// against ipler and reads the selected group. When eklek is 1 it tries an INSERT; a
        /// duplicate key, or eklek not being 1 with the card already present, leads to an UPDATE.
        /// olumlu1 and olumsuz1 report success and failure. Paths that reach the end reload the
        /// card grid and select the previous row again.
        /// </summary>
        private void pictureBox9_Click(object sender, EventArgs e)
        {
            
            // The card number must be non-empty, numeric and non-zero. It must also fit the
            // 4294967294 ceiling checked below, before any database work.
            long sayi;
            if (textBox1.Text == "" || textBox1.Text == "0")
            {
                MessageBox.Show("KART NUMARASI BOŞ VEYA SIFIR OLAMAZ");
                olumsuz1();
                return;
            }
            else if (!long.TryParse(textBox1.Text, out sayi))
            {
                MessageBox.Show("NUMERİK GİRİŞ YAPILMALI");
                olumsuz1();
                return;
            }
            else if (Convert.ToInt64(textBox1.Text) > 4294967294)
            {
                MessageBox.Show("KART NUMARASI 4.294.967.294'ten BÜYÜK OLAMAZ");
                olumsuz1();
                return;
            }

            // Empty fields default to "0" so the Convert calls below get numeric text. Non-numeric
            // text in textBox29 or textBox28 still throws in Convert.ToInt32.
            if (textBox37.Text == "") textBox37.Text = "0";
            if (textBox29.Text == "") textBox29.Text = "0";
            if (textBox28.Text == "") textBox28.Text = "0";
            // When textBox30 holds an amount, kartoku runs first, and textBox37 then becomes
            // textBox30 plus whatever textBox37 holds after that call. Example: "50" and "100"
            // give "150". An empty textBox30 becomes "0" and textBox37 is left alone.
            if (textBox30.Text == "") textBox30.Text = "0";
            else { kartoku();  textBox37.Text = Convert.ToString(Convert.ToDouble(textBox30.Text) + Convert.ToDouble(textBox37.Text));
                }

            // One connection serves every read and write of the save. The using block disposes it
            // on the early returns as well.
            using (SqlCeConnection baglan = new SqlCeConnection(conString))
            {
                baglan.Open();
                // Every IP row in dataGridView1 must exist in the ipler table with the same id. A
                // missing one is reported and stops the save.
                for (int i = 0; i < dataGridView1.RowCount - 1; i++)
                {
                    // Each row is looked up by its id from column 3, converted to Int16, and its
                    // IP text from column 1. An id outside the Int16 range makes Convert.ToInt16
                    // throw OverflowException.
                    using (SqlCeCommand sorgu5 = new SqlCeCommand("SELECT id_no,ip_no FROM ipler where id_no=@id_no and ip_no=@ip_no", baglan))
                    {
                        sorgu5.Parameters.AddWithValue("@id_no", Convert.ToInt16(dataGridView1[3, i].Value));
                        sorgu5.Parameters.AddWithValue("@ip_no", Convert.ToString(dataGridView1[1, i].Value));
                        SqlCeDataReader sdr = sorgu5.ExecuteReader();
                        int say = 0;
                        // A read error is swallowed and leaves say at 0, so that row is reported
                        // as missing, the same as an absent one.
                        try
                        {
                            while (sdr.Read())
                            {
                                say = 1;
                            }
                        }
                        catch
                        {
                        }
                        // The reader is closed before the loop moves on to the next row's command
                        // on the same connection.
                        sdr.Close();
                        if (say == 0)
                        {
                            // The message names the IP text. The return leaves the card unsaved
                            // and skips the reset of textBox30 further down.
                            MessageBox.Show(Convert.ToString(dataGridView1[1, i].Value) + " NOLU IP TANITIM TABLOSUNDA BULUNAMADI, AYAR BÖLÜMÜNDEN İLAVE EDİNİZ");
                            olumsuz1();
                            return;
                        }
                    }

                        
                }
                // kart_no is parsed again from textBox1; the validation above ensures it parses
                // and is at most 4294967294.
                long kart_no = Convert.ToInt64(textBox1.Text);

                string kart_ad = textBox4.Text;
                string kart_soyad = textBox3.Text;
                string sicil = textBox2.Text;
                // giris_grup and kart_sure go through Convert.ToInt32 and only then widen to long,
                // so text beyond the int range throws even though the target is long.
                long giris_grup = Convert.ToInt32(textBox29.Text);
                long kart_sure = Convert.ToInt32(textBox28.Text);
                // Every row of dataGridView5 is scanned with no break, so the last ticked row with
                // a value wins. Example: rows holding 4 and 6, both ticked, give kart_grup 6. A
                // result of 0, from no tick or a stored 0, stops the save.
                long kart_grup = 0;
                for (int i = 0; i < dataGridView5.RowCount; i++)
                {
                    if ((Convert.ToBoolean(dataGridView5[0, i].Value) == true) && (dataGridView5[1, i].Value!=null))
                    {
                        kart_grup = Convert.ToInt64(dataGridView5[1, i].Value);
                    }
                }
                if (kart_grup == 0)
                {
                    MessageBox.Show("GEÇİŞ GRUBU SEÇİNİZ");
                    olumsuz1();
                    return;
                }
                // ipleri_oku and kart_grubu_detay_oku run only once a group is known. textBox22 is
                // filled first, so the selected group is in place when kart_grubu_detay_oku is
                // called.
                ipleri_oku();
                textBox22.Text = kart_grup.ToString();
                kart_grubu_detay_oku();
                DateTime gecis_baslangic = dateTimePicker1.Value;
                DateTime gecis_bitis = dateTimePicker2.Value;
                // geneltop is read after the textBox37 sum above, so the stored credit includes
                // the amount from textBox30.
                double geneltop = Convert.ToDouble(textBox37.Text);

                // ucret stays 0 on every path, so saat_ucret is always written as 0.
                double ucret = 0;
                // SelectedIndex is -1 when nothing is selected; bolum is then stored as an empty
                // string instead of the item.
                int bolum = comboBox1.SelectedIndex;
                bool islem_bitti = false;
                bool kart_mevcut = false;
                
                // eklek decides whether an INSERT is tried at all. With any other value, the flow
                // goes straight to the existence check below.
                if (eklek == 1)
                {
                    // The same @kartno parameter fills both the kartno and kart columns. hesap
                    // starts at "0" and giris_tarih takes the local time of the save; the UPDATE
                    // further down sets neither.
                    using (SqlCeCommand Kmt = new SqlCeCommand("INSERT INTO kartlar(kartno,ad,soyad,sicil,bolum,saat_ucret,tarih1,tarih2,g_gecis,g_sure,genel_kontor,anti_pb,gg_kont,gs_kont,kapasite_kont,kontor_kont,skontor_kont,s_disi_kont,gg_gec_kont,kart_grup,kart,hesap,giris_tarih) VALUES (@kartno,@ad,@soyad,@sicil,@bolum,@saat_ucret,@tarih1,@tarih2,@g_gecis,@g_sure,@genel_kontor,@anti_pb,@gg_kont,@gs_kont,@kapasite_kont,@kontor_kont,@skontor_kont,@s_disi_kont,@gg_gec_kont,@kart_grup,@kartno,@hesap,@giris_tarih )", baglan))
                    {
                        Kmt.Parameters.AddWithValue("@kartno", kart_no);
                        Kmt.Parameters.AddWithValue("@ad", kart_ad);
                        Kmt.Parameters.AddWithValue("@soyad", kart_soyad);
                        Kmt.Parameters.AddWithValue("@sicil", sicil);
                        Kmt.Parameters.AddWithValue("@saat_ucret", ucret);
                        Kmt.Parameters.AddWithValue("@g_gecis", giris_grup);
                        Kmt.Parameters.AddWithValue("@g_sure", kart_sure);
                        Kmt.Parameters.AddWithValue("@tarih1", gecis_baslangic);
                        Kmt.Parameters.AddWithValue("@tarih2", gecis_bitis);
                        Kmt.Parameters.AddWithValue("@genel_kontor", geneltop);
                        Kmt.Parameters.AddWithValue("@kart_grup", kart_grup);
                        Kmt.Parameters.AddWithValue("@hesap","0");
                        if (!(bolum < 0))
                        {
                            Kmt.Parameters.AddWithValue("@bolum", comboBox1.SelectedItem);
                        }
                        else
                        {
                            Kmt.Parameters.AddWithValue("@bolum", "");
                        }
                        // Each check box is stored as the text "1" or "0" in its matching column,
                        // and the UPDATE below uses the same mapping.
                        if (checkBox2.Checked == true)
                        {
                            Kmt.Parameters.AddWithValue("@anti_pb", "1");
                        }
                        else { Kmt.Parameters.AddWithValue("@anti_pb", "0"); }
                        if (checkBox3.Checked == true)
                        {
                            Kmt.Parameters.AddWithValue("@gg_kont", "1");
                        }
                        else { Kmt.Parameters.AddWithValue("@gg_kont", "0"); }
                        if (checkBox4.Checked == true)
                        {
                            Kmt.Parameters.AddWithValue("@gg_gec_kont", "1");
                        }
                        else { Kmt.Parameters.AddWithValue("@gg_gec_kont", "0"); }
                        if (checkBox5.Checked == true)
                        {
                            Kmt.Parameters.AddWithValue("@gs_kont", "1");
                        }
                        else { Kmt.Parameters.AddWithValue("@gs_kont", "0"); }
                        if (checkBox6.Checked == true)
                        {
                            Kmt.Parameters.AddWithValue("@kontor_kont", "1");
                        }
                        else { Kmt.Parameters.AddWithValue("@kontor_kont", "0"); }
                        if (checkBox1.Checked == true)
                        {
                            Kmt.Parameters.AddWithValue("@kapasite_kont", "1");
                        }
                        else { Kmt.Parameters.AddWithValue("@kapasite_kont", "0"); }
                        if (checkBox7.Checked == true)
                        {
                            Kmt.Parameters.AddWithValue("@skontor_kont", "1");
                        }
                        else { Kmt.Parameters.AddWithValue("@skontor_kont", "0"); }
                        if (checkBox8.Checked == true)
                        {
                            Kmt.Parameters.AddWithValue("@s_disi_kont", "1");
                        }
                        else { Kmt.Parameters.AddWithValue("@s_disi_kont", "0"); }
                        Kmt.Parameters.AddWithValue("@giris_tarih", System.DateTime.Now);
                        try
                        {

                            // kartyukle runs only after the INSERT succeeded. textBox30 still
                            // holds the entered amount here because it is reset only after both
                            // paths.
                            Kmt.ExecuteNonQuery();
                            kartyukle();
                            // Picks the log code. It is 3 when the amount is above 0 and both
                            // checkBox6 and checkBox1 are ticked, and 1 when the amount is above 0
                            // with checkBox6 ticked. Otherwise it is 2 when checkBox1 is ticked,
                            // and nothing is logged in other cases. Example: amount "0" with
                            // checkBox1 ticked gives 2.
                            if (Convert.ToDouble(textBox30.Text) > 0 && checkBox6.Checked == true && checkBox1.Checked == true) kart_islem_yaz(3);
                            else if (Convert.ToDouble(textBox30.Text) > 0 && checkBox6.Checked == true) kart_islem_yaz(1);
                            else if (checkBox1.Checked == true) kart_islem_yaz(2);
                            olumlu1();
                            // Setting islem_bitti keeps the existence check and the UPDATE from
                            // running after a successful INSERT.
                            islem_bitti = true;
                        }
                        catch (SqlCeException ex)
                        {
                            // 25016 is the SQL Server Compact duplicate key error. It marks the
                            // card as already existing, which sends the flow to the update. Any
                            // other SQL error is shown and ends the save.
                            if (ex.NativeError == 25016)
                                kart_mevcut = true;
                            else { MessageBox.Show("HATA " + ex.NativeError.ToString()); olumsuz1(); return; }
                        }
                    }
                }

                // This path is reached when the insert was not tried. If the card does not already
                // exist, the user is told they are not allowed to create cards.
                if (!islem_bitti && !kart_mevcut)
                {
                    // When the card is found, say becomes 1, islem_bitti stays false and the
                    // UPDATE below overwrites the row.
                    using (SqlCeCommand Km2 = new SqlCeCommand("SELECT kartno FROM kartlar where kartno=@kartno", baglan))
                    {
                        Km2.Parameters.AddWithValue("@kartno", kart_no);
                        SqlCeDataReader sdr = Km2.ExecuteReader();
                        int say = 0;

                        try
                        {
                            while (sdr.Read())
                            {
                                say = 1;
                            }
                        }
                        catch
                        {
                        }
                        if (say == 0)
                        {
                            // islem_bitti is set so the UPDATE is skipped; the reset and grid
                            // reload below still run.
                            MessageBox.Show("YENİ KART KAYDETME YETKİNİZ YOK", "KULLANICI HATASI", MessageBoxButtons.OK, MessageBoxIcon.Hand);
                            olumsuz1();
                            islem_bitti = true;
                        }
                    }
                }

                // Reached after a duplicate-key INSERT or when the existence check found the card.
                // The row is matched on kartno; the credit parameter is named @g_kontor, though
                // the column is genel_kontor.
                if (!islem_bitti)
                {
                    using (SqlCeCommand Km1 = new SqlCeCommand("UPDATE kartlar SET  ad = @ad , soyad = @soyad , sicil = @sicil , bolum=@bolum ,saat_ucret=@saat_ucret ,tarih1=@tarih1 ,tarih2=@tarih2 ,g_gecis=@g_gecis ,g_sure=@g_sure ,genel_kontor=@g_kontor ,anti_pb=@anti_pb ,gg_kont=@gg_kont ,gs_kont=@gs_kont ,kapasite_kont=@kapasite_kont,kontor_kont=@kontor_kont,skontor_kont=@skontor_kont,s_disi_kont=@s_disi_kont,gg_gec_kont=@gg_gec_kont ,kart_grup=@kart_grup WHERE KARTNO = @kartno", baglan))
                    {
                        Km1.Parameters.AddWithValue("@kartno", kart_no);
                        Km1.Parameters.AddWithValue("@ad", kart_ad);
                        Km1.Parameters.AddWithValue("@soyad", kart_soyad);
                        Km1.Parameters.AddWithValue("@sicil", sicil);
                        Km1.Parameters.AddWithValue("@saat_ucret", ucret);
                        Km1.Parameters.AddWithValue("@g_gecis", giris_grup);
                        Km1.Parameters.AddWithValue("@g_sure", kart_sure);
                        Km1.Parameters.AddWithValue("@tarih1", gecis_baslangic);
                        Km1.Parameters.AddWithValue("@tarih2", gecis_bitis);
                        Km1.Parameters.AddWithValue("@g_kontor", geneltop);
                        Km1.Parameters.AddWithValue("@kart_grup", kart_grup);
                        if (!(bolum < 0))
                        {
                            Km1.Parameters.AddWithValue("@bolum", comboBox1.SelectedItem);
                        }
                        else
                        {
                            Km1.Parameters.AddWithValue("@bolum", "");
                        }
                        if (checkBox2.Checked == true)
                        {
                            Km1.Parameters.AddWithValue("@anti_pb", "1");
                        }
                        else { Km1.Parameters.AddWithValue("@anti_pb", "0"); }
                        if (checkBox3.Checked == true)
                        {
                            Km1.Parameters.AddWithValue("@gg_kont", "1");
                        }
                        else { Km1.Parameters.AddWithValue("@gg_kont", "0"); }
                        if (checkBox4.Checked == true)
                        {
                            Km1.Parameters.AddWithValue("@gg_gec_kont", "1");
                        }
                        else { Km1.Parameters.AddWithValue("@gg_gec_kont", "0"); }
                        if (checkBox5.Checked == true)
                        {
                            Km1.Parameters.AddWithValue("@gs_kont", "1");
                        }
                        else { Km1.Parameters.AddWithValue("@gs_kont", "0"); }
                        if (checkBox6.Checked == true)
                        {
                            Km1.Parameters.AddWithValue("@kontor_kont", "1");
                        }
                        else { Km1.Parameters.AddWithValue("@kontor_kont", "0"); }
                        if (checkBox1.Checked == true)
                        {
                            Km1.Parameters.AddWithValue("@kapasite_kont", "1");
                        }
                        else { Km1.Parameters.AddWithValue("@kapasite_kont", "0"); }
                        if (checkBox7.Checked == true)
                        {
                            Km1.Parameters.AddWithValue("@skontor_kont", "1");
                        }
                        else { Km1.Parameters.AddWithValue("@skontor_kont", "0"); }
                        if (checkBox8.Checked == true)
                        {
                            Km1.Parameters.AddWithValue("@s_disi_kont", "1");
                        }
                        else { Km1.Parameters.AddWithValue("@s_disi_kont", "0"); }
                        try
                        {

                            Km1.ExecuteNonQuery();
                            kartyukle();

                                // Codes 3 and 2 are logged only when either validity date differs
                                // from dateTimePicker5 or dateTimePicker6; code 1 needs no date
                                // change. Example: amount "0", checkBox1 ticked and both dates
                                // unchanged log nothing.
                                if (Convert.ToDouble(textBox30.Text) > 0 && checkBox6.Checked == true && checkBox1.Checked == true && (dateTimePicker1.Value != dateTimePicker5.Value || dateTimePicker2.Value != dateTimePicker6.Value)) kart_islem_yaz(3);
                                else if (Convert.ToDouble(textBox30.Text) > 0 && checkBox6.Checked == true) kart_islem_yaz(1);
                                else if (checkBox1.Checked == true && (dateTimePicker1.Value != dateTimePicker5.Value || dateTimePicker2.Value != dateTimePicker6.Value)) kart_islem_yaz(2);
                            olumlu1();
                        }
                        catch (SqlCeException ex)
                        {
                            // A failed UPDATE shows the native error but does not return, so the
                            // reset and grid reload below still run.
                            olumsuz1();
                            MessageBox.Show("HATA " + ex.NativeError.ToString());
                        }
                    }
                }
                // textBox30 is reset to "0" on every path that reaches here. The next save then
                // adds 0 to textBox37 unless a new amount is entered.
                textBox30.Text = "0";
                int selectedrowindex = -1;
                // CurrentRow is null when no row is current; the resulting NullReferenceException
                // is caught and selectedrowindex stays -1.
                try
                {
                    selectedrowindex = dataGridView7.CurrentRow.Index;
                }
                catch
                {
                }


                // The grid is reloaded, showing either undefined cards or all cards depending on
                // textBox24. After that the previous row index is selected again, when the
                // reloaded list still has that row.
                if (textBox24.Text == "1") tanimsiz_kartlar();
                else kartlar_oku();

                // With -1, or an index past the reloaded rows, nothing is selected. Example: index
                // 10 after a reload to 8 rows is skipped.
                if (selectedrowindex == -1 || selectedrowindex >= dataGridView7.Rows.Count)
                { }
                else
                {
                    dataGridView7.ClearSelection();
                    dataGridView7.Rows[selectedrowindex].Selected = true;
                }
                baglan.Close();
            }
        }

        /// <summary>
        /// Shows contextMenuStrip2 at a fixed offset from the active form's top-left corner, 570
        /// pixels right and 550 down, on any mouse button.
        /// </summary>
        private void pictureBox10_MouseDown(object sender, MouseEventArgs e)
        {
            contextMenuStrip2.Visible=true;
            contextMenuStrip2.Top = Form.ActiveForm.Top + 550; 
            contextMenuStrip2.Left = Form.ActiveForm.Left + 570;
        }

        /// <summary>
        /// Starts a download through timer5. Nothing happens when onl is 1 or tusaktif is not 0.
        /// tusaktif is set to 1 here as the busy flag, which pictureBox13 also checks.
        /// </summary>
        private void pictureBox12_Click(object sender, EventArgs e)
        {
            if (onl == 1) return;
            if (tusaktif == 0)
            {
                listBox5.Items.Clear();
                listBox7.Items.Clear();
                listBox6.Items.Clear();
                transferhata = 0;
                tusaktif = 1;
                // timer2 is stopped for the duration of the download.
                timer2.Enabled = false;
                // The progress bar restarts at 0 with a Maximum of 128.
                progressBar1.Maximum = 128;
                progressBar1.Value = 0;
                rchmesaj.Text = "Datalar indiriliyor";
                timer1.Enabled = true;
                rchmesaj.Visible = true;
                mesajsayac = 0;
                timer5.Enabled = true;
                datasayisi = 0;
                Message.Beep(700, 10);
                listBox5.Items.Clear();
                listBox7.Items.Clear();
                listBox6.Items.Clear();
                aynit = 0;
                // aynit starts at 0 and nbag at -1 for each new download, together with
                // transferhata and datasayisi above.
                nbag = -1;

                // DoEvents processes pending messages, so the enabled timers can tick here. Every
                // counter reset comes before this call, but the folder paths below get their
                // trailing backslash only after it.
                Application.DoEvents();
                // Both folder paths get a trailing backslash so file names can be added to them
                // directly.
                if (!textBox33.Text.EndsWith(@"\")) textBox33.Text = textBox33.Text + @"\";
                if (!textBox34.Text.EndsWith(@"\")) textBox34.Text = textBox34.Text + @"\";
            }
        }

        /// <summary>
        /// Starts the other download through timer7 when tusaktif is 0. If gecici.txt exists in
        /// directorym, the download is refused: a message goes to rchmesaj with a short beep
        /// pattern and tusaktif stays 0. Unlike pictureBox12, onl is not checked.
        /// </summary>
        private void pictureBox13_Click(object sender, EventArgs e)
        {
            if (tusaktif==0)
            {
                if (File.Exists(directorym + "gecici.txt"))
                {
                    rchmesaj.Text = "Son bilgi kaydetme işlemi yarım kalmış (gecici.txt)";
                    timer1.Enabled = true;
                    rchmesaj.Visible = true;
                    mesajsayac = 0;
                    Message.Beep(700, 50);
                    Message.Beep(0, 100);
                    Message.Beep(700, 50);
                }
                else
                {
                    listBox5.Items.Clear();
                    listBox7.Items.Clear();
                    listBox6.Items.Clear();
                    transferhata = 0;
                    // tusaktif becomes 1 here, so pictureBox12 and this handler both ignore clicks
                    // until it is reset.
                    tusaktif = 1;
                    timer2.Enabled = false;
                    progressBar1.Value = 0;
                    progressBar1.Maximum = 128;
                    rchmesaj.Text = "Datalar indiriliyor";
                    timer1.Enabled = true;
                    rchmesaj.Visible = true;
                    mesajsayac = 0;
                    // timer7 is enabled where pictureBox12 enables timer5; the other resets match.
                    timer7.Enabled = true;
                    datasayisi = 0;
                    Message.Beep(700, 10);
                    aynit = 0;
                    nbag = -1;

                    Application.DoEvents();
                    if (!textBox33.Text.EndsWith(@"\")) textBox33.Text = textBox33.Text + @"\";
                    if (!textBox34.Text.EndsWith(@"\")) textBox34.Text = textBox34.Text + @"\";
                }
            }
        }

        /// <summary>
        /// Saves textBox14 to textBox17 into the bilgi table as sirket, sure, sayi and katsayi.
        /// Empty numeric fields are first set to "0", "0" and "1", so katsayi defaults to 1.
        /// olumlu3 and olumsuz3 report the result.
        /// </summary>
        private void pictureBox14_Click(object sender, EventArgs e)
        {
            if (textBox15.Text == "") textBox15.Text = "0";
            if (textBox16.Text == "") textBox16.Text = "0";
            if (textBox17.Text == "") textBox17.Text = "1";

            using (SqlCeConnection baglan = new SqlCeConnection(conString))
            {
                baglan.Open();
                long sayi = 0;
                long sure = 0;
                double katsay = 0;
                int boslukk = 0;
                string aci = textBox14.Text;

                if (textBox16.Text == "") boslukk = 1; else sayi = Convert.ToInt32(textBox16.Text);
                if (textBox15.Text == "") boslukk = 1; else sure = Convert.ToInt32(textBox15.Text);
                if (textBox17.Text == "") boslukk = 1; else katsay = Convert.ToDouble(textBox17.Text);

                using (SqlCeCommand Kmt1 = new SqlCeCommand("INSERT INTO bilgi(sirket,sure,sayi,katsayi) VALUES (@sirket,@sure,@sayi,@katsayi)", baglan))
                {
                    Kmt1.Parameters.AddWithValue("@sirket", aci);
                    if (textBox16.Text == "") { Kmt1.Parameters.AddWithValue("@sayi", ""); } else { Kmt1.Parameters.AddWithValue("@sayi", sayi); }
                    if (textBox15.Text == "") { Kmt1.Parameters.AddWithValue("@sure", ""); } else { Kmt1.Parameters.AddWithValue("@sure", sure); }
                    if (textBox17.Text == "") { Kmt1.Parameters.AddWithValue("@katsayi", ""); } else { Kmt1.Parameters.AddWithValue("@katsayi", katsay); }
                    try
                    {
                        Kmt1.ExecuteNonQuery();
                        olumlu3();
                    }
                    catch (SqlCeException ex)
                    {
                        // On a duplicate key, the row is updated instead. That UPDATE has no WHERE
                        // clause, so it rewrites every row in bilgi. Any other SQL error shows the
                        // cancel icon.
                        if (ex.NativeError == 25016)
                        {
                            // The same parsed values bound for the INSERT are bound here.
                            using (SqlCeCommand Kmt = new SqlCeCommand("UPDATE bilgi SET  sirket = @sirket , sure = @sure , sayi = @sayi , katsayi = @katsayi", baglan))
                            {
                                Kmt.Parameters.AddWithValue("@sirket", aci);
                                Kmt.Parameters.AddWithValue("@sayi", sayi);
                                Kmt.Parameters.AddWithValue("@sure", sure);
                                Kmt.Parameters.AddWithValue("@katsayi", katsay);
                                try
                                {
                                    Kmt.ExecuteNonQuery();
                                    olumlu3();
                                }
                                catch
                                {
                                    // Any failure of the UPDATE, whatever its exception type, ends
                                    // in olumsuz3.
                                    olumsuz3();
                                }
                            }
                        }
                        else olumsuz3();
                    }
                }
                baglan.Close();
            }
        }

        /// <summary>
        /// Deletes every kartlar row whose kartno is greater than 1000000, with no confirmation;
        /// rows at or below that number stay. On a SQL error, the connection is closed and the
        /// native error number is shown.
        /// </summary>
        private void button3_Click(object sender, EventArgs e)
        {
            using (SqlCeConnection baglan = new SqlCeConnection(conString))
            {
                baglan.Open();
                long kartno = 1000000;
                using (SqlCeCommand Km1 = new SqlCeCommand("DELETE from kartlar where kartno>@kartno", baglan))
                {
                    Km1.Parameters.AddWithValue("@kartno", kartno);
                    try
                    {

                        Km1.ExecuteNonQuery();
                    }
                    catch (SqlCeException ex)
                    {
                        baglan.Close();
                        MessageBox.Show("delete kartlar " + ex.NativeError.ToString());
                    }
                }
                baglan.Close();
            }
        }
    }
}
