using System;

namespace w_panel_opr
{
    public partial class Form2 : System.Windows.Forms.Form
    {
        #region 151 EXCEL TOPLU KART AKTARIMI
        #region 152 raporlar
        private void dataGridView8_CellEndEdit(object sender, System.Windows.Forms.DataGridViewCellEventArgs e)
        {
            if (dataGridView8.CurrentCell == null) { return; }
            int satir = dataGridView8.CurrentRow.Index;
            int sutun = dataGridView8.CurrentCell.ColumnIndex;
            if (dataGridView8[1, satir].Value != null && Convert.ToBoolean(dataGridView8[0, satir].Value) == true)
            {
                dataGridView8[3, satir].Value = "1";

            }
            else
            {
                dataGridView8[3, satir].Value = "0";
            }
        }

        private void dataGridView10_CellEndEdit(object sender, System.Windows.Forms.DataGridViewCellEventArgs e)
        {
            if (dataGridView10.CurrentCell == null) { return; }
            int satir = dataGridView10.CurrentRow.Index;
            int sutun = dataGridView10.CurrentCell.ColumnIndex;
            if (dataGridView10[1, satir].Value != null && Convert.ToBoolean(dataGridView10[0, satir].Value) == true)
            {
                dataGridView10[5, satir].Value = "1";

            }
            else
            {
                dataGridView10[5, satir].Value = "0";
            }
        }

        private void kAPIGEÇİŞRAPORUToolStripMenuItem_Click(object sender, System.EventArgs e)
        {
            textBox7.Focus();
            button7.Text = "KAPI GEÇİŞ RAPORU GÖRÜNTÜLE";
            if (button7.Text != "RAPOR SEÇİNİZ")
            {
                Form10 a = new Form10();
                a.form2 = this;
                a.Show();
                int x = this.Right - a.Width;
                int y = this.Bottom - a.Height;
                a.Location = new System.Drawing.Point(x, y);
            }
            else
            {
                System.Windows.Forms.MessageBox.Show("LÜTFEN RAPOR SEÇİNİZ");
            }
        }

        private void sAATARALIĞIGEÇİŞLERİToolStripMenuItem_Click(object sender, System.EventArgs e)
        {
            textBox7.Focus();
            button7.Text = "SAAT ARALIĞI GEÇİŞ RAPORU GÖRÜNTÜLE";
            if (button7.Text != "RAPOR SEÇİNİZ")
            {
                Form10 a = new Form10();
                a.form2 = this;
                a.Show();
                int x = this.Right - a.Width;
                int y = this.Bottom - a.Height;
                a.Location = new System.Drawing.Point(x, y);
            }
            else
            {
                System.Windows.Forms.MessageBox.Show("LÜTFEN RAPOR SEÇİNİZ");
            }
        }

        private void kAPIAÇMARAPORUToolStripMenuItem_Click(object sender, System.EventArgs e)
        {
            textBox7.Focus();
            button7.Text = "MANUEL KAPI AÇMA RAPORU GÖRÜNTÜLE";
            if (button7.Text != "RAPOR SEÇİNİZ")
            {
                Form10 a = new Form10();
                a.form2 = this;
                a.Show();
                int x = this.Right - a.Width;
                int y = this.Bottom - a.Height;
                a.Location = new System.Drawing.Point(x, y);
            }
            else
            {
                System.Windows.Forms.MessageBox.Show("LÜTFEN RAPOR SEÇİNİZ");
            }
        }
        #endregion
        private void button37_Click(object sender, System.EventArgs e)
        {
            this.openFileDialog1.InitialDirectory = directorym;
            openFileDialog1.ShowDialog();
        }

        private void openFileDialog1_FileOk(object sender, System.ComponentModel.CancelEventArgs e)
        {
            textBox81.Text = openFileDialog1.FileName;
        }

        private void button38_Click(object sender, System.EventArgs e)
        {
            dataGridView14.Rows.Clear();
            if (textBox81.Text == "" || textBox81.Text == null)
            {
                System.Windows.Forms.MessageBox.Show("Lütfen Excel Dosyasını Seçiniz");
            }
            else
            {
                if (textBox82.Text == "" || textBox82.Text == null)
                {
                    System.Windows.Forms.MessageBox.Show("Excel Veri Başlangıç Satırı Girilmediğinden Otomatik '1' Olarak Ayarlandı");
                    textBox82.Text = "1";
                }
                xlUygulama = new Microsoft.Office.Interop.Excel.Application();
                xlKitap = xlUygulama.Workbooks.Open(textBox81.Text, 0, true, 5, "", "", true, Microsoft.Office.Interop.Excel.XlPlatform.xlWindows, "\t", false, false, 0, true, 1, 0);
                xlSayfa = (Microsoft.Office.Interop.Excel.Worksheet)xlKitap.Sheets[1];

                range = xlSayfa.UsedRange;
                int satirsayisi = range.Rows.Count;
                int sutunsayisi = range.Columns.Count;
                int excelsatir = Convert.ToInt16(textBox82.Text);
                satireee = excelsatir;
                for (; satireee <= excelsatir; satireee++)
                {
                    sutuneee = 1;
                    for (; sutuneee <= sutunsayisi; sutuneee++)
                    {
                        range = xlSayfa.Cells[satireee, sutuneee] as Microsoft.Office.Interop.Excel.Range;
                        string exde = range.get_Value(Type.Missing).ToString();
                        if (textBox64.Text != null && textBox64.Text != "")
                        {
                            if (Convert.ToInt16(textBox64.Text) == sutuneee)
                            {
                                dataGridView14[0, 0].Value = exde;
                            }
                        }
                        if (textBox65.Text != null && textBox65.Text != "")
                        {
                            if (Convert.ToInt16(textBox65.Text) == sutuneee)
                            {
                                dataGridView14[1, 0].Value = exde;
                            }
                        }
                        if (textBox75.Text != null && textBox75.Text != "")
                        {
                            if (Convert.ToInt16(textBox75.Text) == sutuneee)
                            {
                                dataGridView14[2, 0].Value = exde;
                            }
                        }
                        if (textBox77.Text != null && textBox77.Text != "")
                        {
                            if (Convert.ToInt16(textBox77.Text) == sutuneee)
                            {
                                dataGridView14[3, 0].Value = exde;
                            }
                        }
                        if (textBox79.Text != null && textBox79.Text != "")
                        {
                            if (Convert.ToInt16(textBox79.Text) == sutuneee)
                            {
                                dataGridView14[4, 0].Value = exde;
                            }
                        }
                        if (textBox80.Text != null && textBox80.Text != "")
                        {
                            if (Convert.ToInt16(textBox80.Text) == sutuneee)
                            {
                                dataGridView14[5, 0].Value = exde;
                            }
                        }
                        else
                        {
                            dataGridView14[5, 0].Value = "1";
                        }
                    }
                }
                xlKitap.Close(true);
                xlUygulama.Quit();
                try
                {
                    System.Runtime.InteropServices.Marshal.ReleaseComObject(xlUygulama);
                    xlUygulama = null;
                }
                catch (Exception ex)
                {
                    xlUygulama = null;
                    System.Windows.Forms.MessageBox.Show("Hata " + ex.ToString());
                }
                finally
                {
                    GC.Collect();
                }
            }
        }

        private void textBox64_KeyUp(object sender, System.Windows.Forms.KeyEventArgs e)
        {
            if (e.KeyValue == 9 || e.KeyValue == 13 || e.KeyValue == 32 || e.KeyValue == 8 || e.KeyValue == 46)
            {

            }
            else
            {
                if (e.KeyValue < 48 || e.KeyValue > 57)
                {
                    if (e.KeyValue >= 96 && e.KeyValue <= 105)
                    {
                    }
                    else
                    {
                        System.Windows.Forms.MessageBox.Show("NUMERİK GİRİŞ YAPILMALI");
                        textBox64.Text = "";
                    }
                }
            }
        }

        private void textBox65_KeyUp(object sender, System.Windows.Forms.KeyEventArgs e)
        {
            if (e.KeyValue == 9 || e.KeyValue == 13 || e.KeyValue == 32 || e.KeyValue == 8 || e.KeyValue == 46)
            {

            }
            else
            {
                if (e.KeyValue < 48 || e.KeyValue > 57)
                {
                    if (e.KeyValue >= 96 && e.KeyValue <= 105)
                    {
                    }
                    else
                    {
                        System.Windows.Forms.MessageBox.Show("NUMERİK GİRİŞ YAPILMALI");
                        textBox65.Text = "";
                    }
                }
            }
        }

        private void textBox75_KeyUp(object sender, System.Windows.Forms.KeyEventArgs e)
        {
            if (e.KeyValue == 9 || e.KeyValue == 13 || e.KeyValue == 32 || e.KeyValue == 8 || e.KeyValue == 46)
            {

            }
            else
            {
                if (e.KeyValue < 48 || e.KeyValue > 57)
                {
                    if (e.KeyValue >= 96 && e.KeyValue <= 105)
                    {
                    }
                    else
                    {
                        System.Windows.Forms.MessageBox.Show("NUMERİK GİRİŞ YAPILMALI");
                        textBox75.Text = "";
                    }
                }
            }
        }

        private void textBox77_KeyUp(object sender, System.Windows.Forms.KeyEventArgs e)
        {
            if (e.KeyValue == 9 || e.KeyValue == 13 || e.KeyValue == 32 || e.KeyValue == 8 || e.KeyValue == 46)
            {

            }
            else
            {
                if (e.KeyValue < 48 || e.KeyValue > 57)
                {
                    if (e.KeyValue >= 96 && e.KeyValue <= 105)
                    {
                    }
                    else
                    {
                        System.Windows.Forms.MessageBox.Show("NUMERİK GİRİŞ YAPILMALI");
                        textBox77.Text = "";
                    }
                }
            }
        }

        private void textBox79_KeyUp(object sender, System.Windows.Forms.KeyEventArgs e)
        {
            if (e.KeyValue == 9 || e.KeyValue == 13 || e.KeyValue == 32 || e.KeyValue == 8 || e.KeyValue == 46)
            {

            }
            else
            {
                if (e.KeyValue < 48 || e.KeyValue > 57)
                {
                    if (e.KeyValue >= 96 && e.KeyValue <= 105)
                    {
                    }
                    else
                    {
                        System.Windows.Forms.MessageBox.Show("NUMERİK GİRİŞ YAPILMALI");
                        textBox79.Text = "";
                    }
                }
            }
        }

        private void textBox80_KeyUp(object sender, System.Windows.Forms.KeyEventArgs e)
        {
            if (e.KeyValue == 9 || e.KeyValue == 13 || e.KeyValue == 32 || e.KeyValue == 8 || e.KeyValue == 46)
            {

            }
            else
            {
                if (e.KeyValue < 48 || e.KeyValue > 57)
                {
                    if (e.KeyValue >= 96 && e.KeyValue <= 105)
                    {
                    }
                    else
                    {
                        System.Windows.Forms.MessageBox.Show("NUMERİK GİRİŞ YAPILMALI");
                        textBox80.Text = "";
                    }
                }
            }
        }

        private void textBox82_KeyUp(object sender, System.Windows.Forms.KeyEventArgs e)
        {
            if (e.KeyValue == 9 || e.KeyValue == 13 || e.KeyValue == 32 || e.KeyValue == 8 || e.KeyValue == 46)
            {

            }
            else
            {
                if (e.KeyValue < 48 || e.KeyValue > 57)
                {
                    if (e.KeyValue >= 96 && e.KeyValue <= 105)
                    {
                    }
                    else
                    {
                        System.Windows.Forms.MessageBox.Show("NUMERİK GİRİŞ YAPILMALI");
                        textBox82.Text = "";
                    }
                }
            }
        }

        private void button39_Click(object sender, System.EventArgs e)
        {
            listBox4.Items.Clear();
            long kartno = 0;
            if (textBox81.Text == "" || textBox81.Text == null)
            {
                System.Windows.Forms.MessageBox.Show("Lütfen Excel Dosyasını Seçiniz");
                olumsuz8();
            }
            else
            {
                if (textBox82.Text == "" || textBox82.Text == null)
                {
                    System.Windows.Forms.MessageBox.Show("Excel Veri Başlangıç Satırı Girilmediğinden Otomatik '1' Olarak Ayarlandı");
                    textBox82.Text = "1";
                }
                using (var baglanti = new System.Data.SqlServerCe.SqlCeConnection(conString))
                {
                    baglanti.Open();
                    xlUygulama = new Microsoft.Office.Interop.Excel.Application();
                    xlKitap = xlUygulama.Workbooks.Open(textBox81.Text, 0, true, 5, "", "", true, Microsoft.Office.Interop.Excel.XlPlatform.xlWindows, "\t", false, false, 0, true, 1, 0);
                    xlSayfa = (Microsoft.Office.Interop.Excel.Worksheet)xlKitap.Sheets[1];

                    range = xlSayfa.UsedRange;
                    int satirsayisi = range.Rows.Count;
                    int sutunsayisi = range.Columns.Count;
                    int excelsatir = Convert.ToInt16(textBox82.Text);
                    string exde = "";
                    satireee = excelsatir;
                    for (; satireee <= satirsayisi; satireee++)
                    {
                        textBox83.Text = "0";
                        textBox84.Text = "";
                        textBox85.Text = "";
                        textBox86.Text = "";
                        textBox87.Text = "";
                        textBox88.Text = "1";
                        sutuneee = 1;
                        for (; sutuneee <= sutunsayisi; sutuneee++)
                        {
                            range = xlSayfa.Cells[satireee, sutuneee] as Microsoft.Office.Interop.Excel.Range;
                            if (range.get_Value(Type.Missing) == null || range.get_Value(Type.Missing).ToString() == "")
                            {
                                exde = "";
                            }
                            else
                            {
                                exde = range.get_Value(Type.Missing).ToString();
                            }
                            if (textBox64.Text != null && textBox64.Text != "")
                            {
                                if (Convert.ToInt16(textBox64.Text) == sutuneee)
                                {
                                    textBox83.Text = exde;
                                }
                            }
                            if (textBox65.Text != null && textBox65.Text != "")
                            {
                                if (Convert.ToInt16(textBox65.Text) == sutuneee)
                                {
                                    textBox84.Text = exde;
                                }
                            }
                            if (textBox75.Text != null && textBox75.Text != "")
                            {
                                if (Convert.ToInt16(textBox75.Text) == sutuneee)
                                {
                                    textBox85.Text = exde;
                                }
                            }
                            if (textBox77.Text != null && textBox77.Text != "")
                            {
                                if (Convert.ToInt16(textBox77.Text) == sutuneee)
                                {
                                    textBox86.Text = exde;
                                }
                            }
                            if (textBox79.Text != null && textBox79.Text != "")
                            {
                                if (Convert.ToInt16(textBox79.Text) == sutuneee)
                                {
                                    textBox87.Text = exde;
                                }
                            }
                            if (textBox80.Text != null && textBox80.Text != "")
                            {
                                if (Convert.ToInt16(textBox80.Text) == sutuneee)
                                {
                                    textBox88.Text = exde;
                                }
                            }
                        }
                        try
                        {
                            kartno = Convert.ToInt64(textBox83.Text);
                        }
                        catch
                        {
                            System.Windows.Forms.MessageBox.Show("HATALI KART NO " + textBox83.Text);
                            continue;
                        }
                        using (var command = new System.Data.SqlServerCe.SqlCeCommand("INSERT INTO kartlar (kartno,ad,soyad,tarih1,tarih2,kart_grup,saat_ucret,kart,hesap,giris_tarih,bolum,sicil) VALUES (@kartno,@ad,@soyad,@tarih1,@tarih2,@kart_grup,@saat_ucret,@kartno,@hesap,@tarih1,@bolum,@sicil)", baglanti))
                        {
                            command.Parameters.AddWithValue("@kartno", Convert.ToInt64(textBox83.Text));
                            command.Parameters.AddWithValue("@ad", textBox84.Text);
                            command.Parameters.AddWithValue("@soyad", textBox85.Text);
                            command.Parameters.AddWithValue("@sicil", textBox86.Text);
                            command.Parameters.AddWithValue("@bolum", textBox87.Text);
                            command.Parameters.AddWithValue("@tarih1", DateTime.Now);
                            command.Parameters.AddWithValue("@tarih2", DateTime.Now.AddMonths(120));
                            command.Parameters.AddWithValue("@kart_grup", textBox88.Text);
                            command.Parameters.AddWithValue("@hesap", "0");
                            command.Parameters.AddWithValue("@saat_ucret", "0");
                            try
                            {
                                command.ExecuteNonQuery();
                                listBox4.Items.Add(textBox83.Text + " NOLU KART YAZILDI");
                                System.Windows.Forms.Application.DoEvents();
                            }
                            catch (System.Data.SqlServerCe.SqlCeException sqlEx)
                            {

                                if (sqlEx.NativeError == 25016)
                                {
                                    System.Windows.Forms.MessageBox.Show("TEKRARLANAN KART " + Convert.ToInt64(textBox83.Text).ToString());
                                }
                                else
                                {
                                    System.Windows.Forms.MessageBox.Show("HATA " + sqlEx.NativeError.ToString() + " KART NO " + textBox83.Text);
                                }
                            }
                        }
                        if (textBox87.Text != null && textBox87.Text != "")
                        {
                            using (var command = new System.Data.SqlServerCe.SqlCeCommand("INSERT INTO bolum(bolum) VALUES (@bolum)", baglanti))
                            {
                                command.Parameters.AddWithValue("@bolum", textBox87.Text);
                                try
                                {
                                    command.ExecuteNonQuery();
                                }
                                catch (System.Data.SqlServerCe.SqlCeException)
                                {

                                }
                            }
                        }
                    }
                    System.Windows.Forms.MessageBox.Show("EXCEL DOSYASI YAZILDI");
                    olumlu8();
                    kartlar_oku();
                    bolum_oku();
                    xlKitap.Close(true);
                    xlUygulama.Quit();
                    try
                    {
                        System.Runtime.InteropServices.Marshal.ReleaseComObject(xlUygulama);
                        xlUygulama = null;
                    }
                    catch (Exception ex)
                    {
                        xlUygulama = null;
                        System.Windows.Forms.MessageBox.Show("Hata " + ex.ToString());
                    }
                    finally
                    {
                        GC.Collect();
                    }
                    baglanti.Close();
                }
            }
        }
        #endregion

        protected override void Dispose(bool disposing)
        {
            if (disposing && components != null)
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }
    }
}
