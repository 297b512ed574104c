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
            dataGridView14.Rows.Add();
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
                        string exde = Convert.ToString(range.get_Value(Type.Missing));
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
                xlKitap.Close(false);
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
                    xlKitap.Close(false);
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

        /// <summary>
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        protected override void Dispose(bool disposing)
        {
            if (disposing && components != null)
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Windows Form Designer generated code

        /// <summary>
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            this.buttononline = new System.Windows.Forms.Button();
            this.buttonkartlar = new System.Windows.Forms.Button();
            this.buttonrapor = new System.Windows.Forms.Button();
            this.buttondataindir = new System.Windows.Forms.Button();
            this.buttontanitim = new System.Windows.Forms.Button();
            this.buttonkullanici = new System.Windows.Forms.Button();
            this.buttonayar = new System.Windows.Forms.Button();
            this.buttonziyaretci = new System.Windows.Forms.Button();
            this.picboxinfo = new System.Windows.Forms.PictureBox();
            this.textBox62 = new System.Windows.Forms.TextBox();
            this.textBox66 = new System.Windows.Forms.TextBox();
            this.rchmesaj = new System.Windows.Forms.RichTextBox();
            this.progressBar1 = new System.Windows.Forms.ProgressBar();
            this.panelilk = new System.Windows.Forms.Panel();
            this.panelkart = new System.Windows.Forms.Panel();
            this.panelonline = new System.Windows.Forms.Panel();
            this.panelrapor = new System.Windows.Forms.Panel();
            this.paneldataindir = new System.Windows.Forms.Panel();
            this.paneltanitim = new System.Windows.Forms.Panel();
            this.panelkullanici = new System.Windows.Forms.Panel();
            this.panelziyaretci = new System.Windows.Forms.Panel();
            this.label1 = new System.Windows.Forms.Label();
            this.pictureBox3 = new System.Windows.Forms.PictureBox();
            this.label2 = new System.Windows.Forms.Label();
            this.pictureBox4 = new System.Windows.Forms.PictureBox();
            this.label3 = new System.Windows.Forms.Label();
            this.pictureBox5 = new System.Windows.Forms.PictureBox();
            this.label4 = new System.Windows.Forms.Label();
            this.label5 = new System.Windows.Forms.Label();
            this.textBox1 = new System.Windows.Forms.TextBox();
            this.label6 = new System.Windows.Forms.Label();
            this.textBox4 = new System.Windows.Forms.TextBox();
            this.label7 = new System.Windows.Forms.Label();
            this.textBox3 = new System.Windows.Forms.TextBox();
            this.label8 = new System.Windows.Forms.Label();
            this.textBox2 = new System.Windows.Forms.TextBox();
            this.label9 = new System.Windows.Forms.Label();
            this.comboBox1 = new System.Windows.Forms.ComboBox();
            this.label10 = new System.Windows.Forms.Label();
            this.textBox29 = new System.Windows.Forms.TextBox();
            this.label11 = new System.Windows.Forms.Label();
            this.textBox28 = new System.Windows.Forms.TextBox();
            this.label12 = new System.Windows.Forms.Label();
            this.textBox30 = new System.Windows.Forms.TextBox();
            this.label13 = new System.Windows.Forms.Label();
            this.textBox37 = new System.Windows.Forms.TextBox();
            this.label14 = new System.Windows.Forms.Label();
            this.dateTimePicker1 = new System.Windows.Forms.DateTimePicker();
            this.label15 = new System.Windows.Forms.Label();
            this.dateTimePicker2 = new System.Windows.Forms.DateTimePicker();
            this.checkBox1 = new System.Windows.Forms.CheckBox();
            this.checkBox2 = new System.Windows.Forms.CheckBox();
            this.checkBox3 = new System.Windows.Forms.CheckBox();
            this.checkBox4 = new System.Windows.Forms.CheckBox();
            this.checkBox5 = new System.Windows.Forms.CheckBox();
            this.checkBox6 = new System.Windows.Forms.CheckBox();
            this.checkBox7 = new System.Windows.Forms.CheckBox();
            this.checkBox8 = new System.Windows.Forms.CheckBox();
            this.pictureBox1 = new System.Windows.Forms.PictureBox();
            this.button34 = new System.Windows.Forms.Button();
            this.dataGridView5 = new System.Windows.Forms.DataGridView();
            this.pictureBox9 = new System.Windows.Forms.PictureBox();
            this.label16 = new System.Windows.Forms.Label();
            this.pictureBox19 = new System.Windows.Forms.PictureBox();
            this.button17 = new System.Windows.Forms.Button();
            this.button1 = new System.Windows.Forms.Button();
            this.button3 = new System.Windows.Forms.Button();
            this.dataGridView6 = new System.Windows.Forms.DataGridView();
            this.button11 = new System.Windows.Forms.Button();
            this.pictureBox7 = new System.Windows.Forms.PictureBox();
            this.dataGridView7 = new System.Windows.Forms.DataGridView();
            this.label17 = new System.Windows.Forms.Label();
            this.textBox6 = new System.Windows.Forms.TextBox();
            this.button40 = new System.Windows.Forms.Button();
            this.listBox1 = new System.Windows.Forms.ListBox();
            this.dataGridView4 = new System.Windows.Forms.DataGridView();
            this.textBox22 = new System.Windows.Forms.TextBox();
            this.textBox24 = new System.Windows.Forms.TextBox();
            this.textBox5 = new System.Windows.Forms.TextBox();
            this.textBox26 = new System.Windows.Forms.TextBox();
            this.dateTimePicker5 = new System.Windows.Forms.DateTimePicker();
            this.dateTimePicker6 = new System.Windows.Forms.DateTimePicker();
            this.dataGridView8 = new System.Windows.Forms.DataGridView();
            this.dataGridView9 = new System.Windows.Forms.DataGridView();
            this.dataGridView10 = new System.Windows.Forms.DataGridView();
            this.dataGridView11 = new System.Windows.Forms.DataGridView();
            this.dataGridView12 = new System.Windows.Forms.DataGridView();
            this.label18 = new System.Windows.Forms.Label();
            this.label19 = new System.Windows.Forms.Label();
            this.textBox10 = new System.Windows.Forms.TextBox();
            this.label20 = new System.Windows.Forms.Label();
            this.textBox11 = new System.Windows.Forms.TextBox();
            this.pictureBox10 = new System.Windows.Forms.PictureBox();
            this.label21 = new System.Windows.Forms.Label();
            this.button7 = new System.Windows.Forms.Button();
            this.textBox7 = new System.Windows.Forms.TextBox();
            this.dataGridView1 = new System.Windows.Forms.DataGridView();
            this.listBox6 = new System.Windows.Forms.ListBox();
            this.btndatalarigoruntule = new System.Windows.Forms.Button();
            this.btndatalarikaydet = new System.Windows.Forms.Button();
            this.btnkartdosyasi = new System.Windows.Forms.Button();
            this.button18 = new System.Windows.Forms.Button();
            this.pictureBox12 = new System.Windows.Forms.PictureBox();
            this.label22 = new System.Windows.Forms.Label();
            this.textBox31 = new System.Windows.Forms.TextBox();
            this.label23 = new System.Windows.Forms.Label();
            this.textBox32 = new System.Windows.Forms.TextBox();
            this.radioButton13 = new System.Windows.Forms.RadioButton();
            this.radioButton14 = new System.Windows.Forms.RadioButton();
            this.label24 = new System.Windows.Forms.Label();
            this.textBox33 = new System.Windows.Forms.TextBox();
            this.label25 = new System.Windows.Forms.Label();
            this.textBox34 = new System.Windows.Forms.TextBox();
            this.listBox5 = new System.Windows.Forms.ListBox();
            this.listBox7 = new System.Windows.Forms.ListBox();
            this.listBox9 = new System.Windows.Forms.ListBox();
            this.dataGridView2 = new System.Windows.Forms.DataGridView();
            this.label26 = new System.Windows.Forms.Label();
            this.textBox20 = new System.Windows.Forms.TextBox();
            this.label27 = new System.Windows.Forms.Label();
            this.textBox14 = new System.Windows.Forms.TextBox();
            this.label28 = new System.Windows.Forms.Label();
            this.textBox15 = new System.Windows.Forms.TextBox();
            this.label29 = new System.Windows.Forms.Label();
            this.textBox16 = new System.Windows.Forms.TextBox();
            this.label30 = new System.Windows.Forms.Label();
            this.textBox17 = new System.Windows.Forms.TextBox();
            this.pictureBox14 = new System.Windows.Forms.PictureBox();
            this.label31 = new System.Windows.Forms.Label();
            this.pictureBox17 = new System.Windows.Forms.PictureBox();
            this.label32 = new System.Windows.Forms.Label();
            this.comboBox2 = new System.Windows.Forms.ComboBox();
            this.label33 = new System.Windows.Forms.Label();
            this.textBox49 = new System.Windows.Forms.TextBox();
            this.label38 = new System.Windows.Forms.Label();
            this.textBox50 = new System.Windows.Forms.TextBox();
            this.label39 = new System.Windows.Forms.Label();
            this.textBox51 = new System.Windows.Forms.TextBox();
            this.button24 = new System.Windows.Forms.Button();
            this.pictureBox32 = new System.Windows.Forms.PictureBox();
            this.dataGridView3 = new System.Windows.Forms.DataGridView();
            this.button12 = new System.Windows.Forms.Button();
            this.pictureBox18 = new System.Windows.Forms.PictureBox();
            this.listBox4 = new System.Windows.Forms.ListBox();
            this.label40 = new System.Windows.Forms.Label();
            this.button37 = new System.Windows.Forms.Button();
            this.textBox81 = new System.Windows.Forms.TextBox();
            this.label41 = new System.Windows.Forms.Label();
            this.textBox82 = new System.Windows.Forms.TextBox();
            this.label42 = new System.Windows.Forms.Label();
            this.textBox64 = new System.Windows.Forms.TextBox();
            this.label43 = new System.Windows.Forms.Label();
            this.textBox65 = new System.Windows.Forms.TextBox();
            this.label44 = new System.Windows.Forms.Label();
            this.textBox75 = new System.Windows.Forms.TextBox();
            this.label45 = new System.Windows.Forms.Label();
            this.textBox77 = new System.Windows.Forms.TextBox();
            this.label46 = new System.Windows.Forms.Label();
            this.textBox79 = new System.Windows.Forms.TextBox();
            this.label47 = new System.Windows.Forms.Label();
            this.textBox80 = new System.Windows.Forms.TextBox();
            this.button38 = new System.Windows.Forms.Button();
            this.button39 = new System.Windows.Forms.Button();
            this.pictureBox2 = new System.Windows.Forms.PictureBox();
            this.dataGridView14 = new System.Windows.Forms.DataGridView();
            this.textBox83 = new System.Windows.Forms.TextBox();
            this.textBox84 = new System.Windows.Forms.TextBox();
            this.textBox85 = new System.Windows.Forms.TextBox();
            this.textBox86 = new System.Windows.Forms.TextBox();
            this.textBox87 = new System.Windows.Forms.TextBox();
            this.textBox88 = new System.Windows.Forms.TextBox();
            this.textBox18 = new System.Windows.Forms.TextBox();
            this.textBox23 = new System.Windows.Forms.TextBox();
            this.dataGridView13 = new System.Windows.Forms.DataGridView();
            this.label48 = new System.Windows.Forms.Label();
            this.textBox40 = new System.Windows.Forms.TextBox();
            this.label49 = new System.Windows.Forms.Label();
            this.textBox27 = new System.Windows.Forms.TextBox();
            this.button23 = new System.Windows.Forms.Button();
            this.label34 = new System.Windows.Forms.Label();
            this.pictureBox24 = new System.Windows.Forms.PictureBox();
            this.pictureBox23 = new System.Windows.Forms.PictureBox();
            this.button19 = new System.Windows.Forms.Button();
            this.textBox45 = new System.Windows.Forms.TextBox();
            this.textBox41 = new System.Windows.Forms.TextBox();
            this.label35 = new System.Windows.Forms.Label();
            this.pictureBox25 = new System.Windows.Forms.PictureBox();
            this.pictureBox22 = new System.Windows.Forms.PictureBox();
            this.button20 = new System.Windows.Forms.Button();
            this.textBox46 = new System.Windows.Forms.TextBox();
            this.textBox42 = new System.Windows.Forms.TextBox();
            this.label36 = new System.Windows.Forms.Label();
            this.pictureBox26 = new System.Windows.Forms.PictureBox();
            this.pictureBox21 = new System.Windows.Forms.PictureBox();
            this.button21 = new System.Windows.Forms.Button();
            this.textBox47 = new System.Windows.Forms.TextBox();
            this.textBox43 = new System.Windows.Forms.TextBox();
            this.label37 = new System.Windows.Forms.Label();
            this.pictureBox27 = new System.Windows.Forms.PictureBox();
            this.pictureBox20 = new System.Windows.Forms.PictureBox();
            this.button22 = new System.Windows.Forms.Button();
            this.textBox48 = new System.Windows.Forms.TextBox();
            this.textBox44 = new System.Windows.Forms.TextBox();
            this.textBox39 = new System.Windows.Forms.TextBox();
            this.textBox61 = new System.Windows.Forms.TextBox();
            this.textBox63 = new System.Windows.Forms.TextBox();
            this.pictureBox8 = new System.Windows.Forms.PictureBox();
            this.textBox12 = new System.Windows.Forms.TextBox();
            this.textBox13 = new System.Windows.Forms.TextBox();
            this.dataGridView18 = new System.Windows.Forms.DataGridView();
            this.dataGridView25 = new System.Windows.Forms.DataGridView();
            this.btnkaydetkullanici = new System.Windows.Forms.Button();
            this.pictureBox30 = new System.Windows.Forms.PictureBox();
            this.pictureBox33 = new System.Windows.Forms.PictureBox();
            this.label50 = new System.Windows.Forms.Label();
            this.textBox54 = new System.Windows.Forms.TextBox();
            this.label51 = new System.Windows.Forms.Label();
            this.textBox74 = new System.Windows.Forms.TextBox();
            this.label52 = new System.Windows.Forms.Label();
            this.textBox72 = new System.Windows.Forms.TextBox();
            this.label53 = new System.Windows.Forms.Label();
            this.textBox71 = new System.Windows.Forms.TextBox();
            this.label54 = new System.Windows.Forms.Label();
            this.textBox73 = new System.Windows.Forms.TextBox();
            this.label55 = new System.Windows.Forms.Label();
            this.textBox67 = new System.Windows.Forms.TextBox();
            this.label56 = new System.Windows.Forms.Label();
            this.textBox68 = new System.Windows.Forms.TextBox();
            this.label57 = new System.Windows.Forms.Label();
            this.textBox78 = new System.Windows.Forms.TextBox();
            this.label58 = new System.Windows.Forms.Label();
            this.maskedTextBox1 = new System.Windows.Forms.MaskedTextBox();
            this.label59 = new System.Windows.Forms.Label();
            this.textBox69 = new System.Windows.Forms.TextBox();
            this.label60 = new System.Windows.Forms.Label();
            this.textBox76 = new System.Windows.Forms.TextBox();
            this.label61 = new System.Windows.Forms.Label();
            this.comboBox5 = new System.Windows.Forms.ComboBox();
            this.label62 = new System.Windows.Forms.Label();
            this.comboBox6 = new System.Windows.Forms.ComboBox();
            this.label63 = new System.Windows.Forms.Label();
            this.dateTimePicker8 = new System.Windows.Forms.DateTimePicker();
            this.button29 = new System.Windows.Forms.Button();
            this.pictureBox13 = new System.Windows.Forms.PictureBox();
            this.button26 = new System.Windows.Forms.Button();
            this.pictureBox35 = new System.Windows.Forms.PictureBox();
            this.pictureBox28 = new System.Windows.Forms.PictureBox();
            this.button33 = new System.Windows.Forms.Button();
            this.button32 = new System.Windows.Forms.Button();
            this.button30 = new System.Windows.Forms.Button();
            this.button31 = new System.Windows.Forms.Button();
            this.dataGridView28 = new System.Windows.Forms.DataGridView();
            this.dataGridView27 = new System.Windows.Forms.DataGridView();
            this.dataGridView26 = new System.Windows.Forms.DataGridView();
            this.label64 = new System.Windows.Forms.Label();
            this.textBox70 = new System.Windows.Forms.TextBox();
            this.textBox55 = new System.Windows.Forms.TextBox();
            this.textBox58 = new System.Windows.Forms.TextBox();
            this.textBox60 = new System.Windows.Forms.TextBox();
            this.textBox56 = new System.Windows.Forms.TextBox();
            this.textBox57 = new System.Windows.Forms.TextBox();
            this.textBox59 = new System.Windows.Forms.TextBox();
            this.col5Sec = new System.Windows.Forms.DataGridViewCheckBoxColumn();
            this.col5Grup = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.col5Tanim = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.col6Sec = new System.Windows.Forms.DataGridViewCheckBoxColumn();
            this.col6Ip = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.col6Port = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.col7KartNo = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.col7Ad = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.col7Soyad = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.col7Sicil = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.col4Id = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.col4Tanim = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.col4Grup = new System.Windows.Forms.DataGridViewCheckBoxColumn();
            this.col4Saat11 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.col4Saat12 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.col4Ip = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.col4Kontor1 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.col4Saat21 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.col4Saat22 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.col4Kontor2 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.col4Saat31 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.col4Saat32 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.col4Kontor3 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.col4AntiPb = new System.Windows.Forms.DataGridViewCheckBoxColumn();
            this.col4Port = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.col4Saat41 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.col4Saat42 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.col4Kontor4 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.col4Saat51 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.col4Saat52 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.col4Kontor5 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.col4Roleler = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.col8Sec = new System.Windows.Forms.DataGridViewCheckBoxColumn();
            this.col8Kapi = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.col8Terminal = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.col8Secili = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.col8Okuyucu = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.col9Sec = new System.Windows.Forms.DataGridViewCheckBoxColumn();
            this.col9TermId = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.col9Tanim = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.col10Sec = new System.Windows.Forms.DataGridViewCheckBoxColumn();
            this.col10KartNo = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.col10Ad = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.col10Soyad = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.col10Sicil = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.col10Secili = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.col11Sec = new System.Windows.Forms.DataGridViewCheckBoxColumn();
            this.col11Grup = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.col11Tanim = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.col12Sec = new System.Windows.Forms.DataGridViewCheckBoxColumn();
            this.col12Bolum = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.col1Sec = new System.Windows.Forms.DataGridViewCheckBoxColumn();
            this.col1Ip = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.col1Port = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.col1Id = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.col1Ad = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.col2Ip = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.col2Port = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.col2Vpn = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.col2Sm = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.col2IdAd = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.col2Durum = new System.Windows.Forms.DataGridViewImageColumn();
            this.col2Ag = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.col2IpTipi = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.col3Id = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.col3Ad = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.col3Sec = new System.Windows.Forms.DataGridViewCheckBoxColumn();
            this.col3Ip = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.col3Port = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.col14KartNo = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.col14Ad = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.col14Soyad = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.col14Sicil = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.col14Bolum = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.col14Grup = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.col13Izle = new System.Windows.Forms.DataGridViewCheckBoxColumn();
            this.col13Ip = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.col13Port = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.col13Id = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.col13Ad = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.col18KartNo = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.col18Sicil = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.col18Ad = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.col18Soyad = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.col18Saat = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.col18Okuyucu = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.col25Kullanici = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.col25Sifre = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.col25Tarih = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.col25KartEkle = new System.Windows.Forms.DataGridViewCheckBoxColumn();
            this.col25KartSil = new System.Windows.Forms.DataGridViewCheckBoxColumn();
            this.col25Yetki3 = new System.Windows.Forms.DataGridViewCheckBoxColumn();
            this.col25Yetki4 = new System.Windows.Forms.DataGridViewCheckBoxColumn();
            this.col25Yetki5 = new System.Windows.Forms.DataGridViewCheckBoxColumn();
            this.col25Yetki6 = new System.Windows.Forms.DataGridViewCheckBoxColumn();
            this.col25Yetki7 = new System.Windows.Forms.DataGridViewCheckBoxColumn();
            this.col25Yetki8 = new System.Windows.Forms.DataGridViewCheckBoxColumn();
            this.col25Yetki9 = new System.Windows.Forms.DataGridViewCheckBoxColumn();
            this.col25Yetki10 = new System.Windows.Forms.DataGridViewCheckBoxColumn();
            this.col25Yetki11 = new System.Windows.Forms.DataGridViewCheckBoxColumn();
            this.col25Aciklama = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.col28Sec = new System.Windows.Forms.DataGridViewCheckBoxColumn();
            this.col28Grup = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.col28Tanim = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.col27Sec = new System.Windows.Forms.DataGridViewCheckBoxColumn();
            this.col27Kapi = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.col27Terminal = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.col27Okuyucu = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.col26Id = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.col26KartNo = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.col26Giris = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.col26Ad = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.col26Soyad = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.contextMenuStrip2 = new System.Windows.Forms.ContextMenuStrip(this.components);
            this.kAPIGEÇİŞRAPORUToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.sAATARALIĞIGEÇİŞLERİToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.kAPIAÇMARAPORUToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.timer1 = new System.Windows.Forms.Timer(this.components);
            this.timer2 = new System.Windows.Forms.Timer(this.components);
            this.timer3 = new System.Windows.Forms.Timer(this.components);
            this.timer4 = new System.Windows.Forms.Timer(this.components);
            this.timer5 = new System.Windows.Forms.Timer(this.components);
            this.timer6 = new System.Windows.Forms.Timer(this.components);
            this.timer7 = new System.Windows.Forms.Timer(this.components);
            this.timer8 = new System.Windows.Forms.Timer(this.components);
            this.timer9 = new System.Windows.Forms.Timer(this.components);
            this.timer10 = new System.Windows.Forms.Timer(this.components);
            this.timer11 = new System.Windows.Forms.Timer(this.components);
            this.timer12 = new System.Windows.Forms.Timer(this.components);
            this.timer13 = new System.Windows.Forms.Timer(this.components);
            this.timer14 = new System.Windows.Forms.Timer(this.components);
            this.timer15 = new System.Windows.Forms.Timer(this.components);
            this.timer17 = new System.Windows.Forms.Timer(this.components);
            this.timer18 = new System.Windows.Forms.Timer(this.components);
            this.openFileDialog1 = new System.Windows.Forms.OpenFileDialog();
            this.panelilk.SuspendLayout();
            this.panelkart.SuspendLayout();
            this.panelonline.SuspendLayout();
            this.panelrapor.SuspendLayout();
            this.paneldataindir.SuspendLayout();
            this.paneltanitim.SuspendLayout();
            this.panelkullanici.SuspendLayout();
            this.panelziyaretci.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.dataGridView5)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.dataGridView6)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.dataGridView7)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.dataGridView4)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.dataGridView8)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.dataGridView9)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.dataGridView10)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.dataGridView11)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.dataGridView12)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.dataGridView1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.dataGridView2)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.dataGridView3)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.dataGridView14)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.dataGridView13)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.dataGridView18)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.dataGridView25)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.dataGridView28)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.dataGridView27)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.dataGridView26)).BeginInit();
            this.contextMenuStrip2.SuspendLayout();
            this.SuspendLayout();
            // buttononline
            this.buttononline.BackColor = System.Drawing.Color.LightSlateGray;
            this.buttononline.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Bold);
            this.buttononline.ForeColor = System.Drawing.Color.White;
            this.buttononline.Location = new System.Drawing.Point(10, 10);
            this.buttononline.Name = "buttononline";
            this.buttononline.Size = new System.Drawing.Size(160, 50);
            this.buttononline.Text = "ONLİNE İZLEME";
            this.buttononline.UseVisualStyleBackColor = false;
            this.buttononline.Click += new System.EventHandler(this.pictureBox1_Click);
            // buttonkartlar
            this.buttonkartlar.BackColor = System.Drawing.Color.LightSlateGray;
            this.buttonkartlar.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Bold);
            this.buttonkartlar.ForeColor = System.Drawing.Color.White;
            this.buttonkartlar.Location = new System.Drawing.Point(10, 65);
            this.buttonkartlar.Name = "buttonkartlar";
            this.buttonkartlar.Size = new System.Drawing.Size(160, 50);
            this.buttonkartlar.Text = "KARTLAR";
            this.buttonkartlar.UseVisualStyleBackColor = false;
            this.buttonkartlar.Click += new System.EventHandler(this.buttonkartlar_Click);
            // buttonrapor
            this.buttonrapor.BackColor = System.Drawing.Color.LightSlateGray;
            this.buttonrapor.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Bold);
            this.buttonrapor.ForeColor = System.Drawing.Color.White;
            this.buttonrapor.Location = new System.Drawing.Point(10, 120);
            this.buttonrapor.Name = "buttonrapor";
            this.buttonrapor.Size = new System.Drawing.Size(160, 50);
            this.buttonrapor.Text = "RAPORLAR";
            this.buttonrapor.UseVisualStyleBackColor = false;
            this.buttonrapor.Click += new System.EventHandler(this.buttonrapor_Click);
            // buttondataindir
            this.buttondataindir.BackColor = System.Drawing.Color.LightSlateGray;
            this.buttondataindir.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Bold);
            this.buttondataindir.ForeColor = System.Drawing.Color.White;
            this.buttondataindir.Location = new System.Drawing.Point(10, 175);
            this.buttondataindir.Name = "buttondataindir";
            this.buttondataindir.Size = new System.Drawing.Size(160, 50);
            this.buttondataindir.Text = "DATA İNDİR";
            this.buttondataindir.UseVisualStyleBackColor = false;
            this.buttondataindir.Click += new System.EventHandler(this.buttondataindir_Click);
            // buttontanitim
            this.buttontanitim.BackColor = System.Drawing.Color.LightSlateGray;
            this.buttontanitim.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Bold);
            this.buttontanitim.ForeColor = System.Drawing.Color.White;
            this.buttontanitim.Location = new System.Drawing.Point(10, 230);
            this.buttontanitim.Name = "buttontanitim";
            this.buttontanitim.Size = new System.Drawing.Size(160, 50);
            this.buttontanitim.Text = "TANITIM";
            this.buttontanitim.UseVisualStyleBackColor = false;
            this.buttontanitim.Click += new System.EventHandler(this.buttontanitim_Click);
            // buttonkullanici
            this.buttonkullanici.BackColor = System.Drawing.Color.LightSlateGray;
            this.buttonkullanici.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Bold);
            this.buttonkullanici.ForeColor = System.Drawing.Color.White;
            this.buttonkullanici.Location = new System.Drawing.Point(10, 285);
            this.buttonkullanici.Name = "buttonkullanici";
            this.buttonkullanici.Size = new System.Drawing.Size(160, 50);
            this.buttonkullanici.Text = "KULLANICILAR";
            this.buttonkullanici.UseVisualStyleBackColor = false;
            this.buttonkullanici.Click += new System.EventHandler(this.buttonkullanici_Click);
            // buttonayar
            this.buttonayar.BackColor = System.Drawing.Color.LightSlateGray;
            this.buttonayar.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Bold);
            this.buttonayar.ForeColor = System.Drawing.Color.White;
            this.buttonayar.Location = new System.Drawing.Point(10, 340);
            this.buttonayar.Name = "buttonayar";
            this.buttonayar.Size = new System.Drawing.Size(160, 50);
            this.buttonayar.Text = "AYARLAR";
            this.buttonayar.UseVisualStyleBackColor = false;
            this.buttonayar.Click += new System.EventHandler(this.buttonayar_Click);
            // buttonziyaretci
            this.buttonziyaretci.BackColor = System.Drawing.Color.LightSlateGray;
            this.buttonziyaretci.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Bold);
            this.buttonziyaretci.ForeColor = System.Drawing.Color.White;
            this.buttonziyaretci.Location = new System.Drawing.Point(10, 395);
            this.buttonziyaretci.Name = "buttonziyaretci";
            this.buttonziyaretci.Size = new System.Drawing.Size(160, 50);
            this.buttonziyaretci.Text = "ZİYARETÇİ";
            this.buttonziyaretci.UseVisualStyleBackColor = false;
            this.buttonziyaretci.Click += new System.EventHandler(this.buttonziyaretci_Click);
            // picboxinfo
            this.picboxinfo.Location = new System.Drawing.Point(10, 455);
            this.picboxinfo.Name = "picboxinfo";
            this.picboxinfo.Size = new System.Drawing.Size(160, 150);
            // textBox62
            this.textBox62.Location = new System.Drawing.Point(10, 615);
            this.textBox62.Name = "textBox62";
            this.textBox62.Size = new System.Drawing.Size(75, 20);
            this.textBox62.Visible = false;
            // textBox66
            this.textBox66.Location = new System.Drawing.Point(95, 615);
            this.textBox66.Name = "textBox66";
            this.textBox66.Size = new System.Drawing.Size(75, 20);
            this.textBox66.Visible = false;
            // rchmesaj
            this.rchmesaj.Location = new System.Drawing.Point(180, 655);
            this.rchmesaj.Name = "rchmesaj";
            this.rchmesaj.ReadOnly = true;
            this.rchmesaj.Size = new System.Drawing.Size(700, 55);
            // progressBar1
            this.progressBar1.Location = new System.Drawing.Point(890, 665);
            this.progressBar1.Maximum = 128;
            this.progressBar1.Name = "progressBar1";
            this.progressBar1.Size = new System.Drawing.Size(300, 23);
            // panelilk
            this.panelilk.Controls.Add(this.label1);
            this.panelilk.Controls.Add(this.pictureBox3);
            this.panelilk.Controls.Add(this.label2);
            this.panelilk.Controls.Add(this.pictureBox4);
            this.panelilk.Controls.Add(this.label3);
            this.panelilk.Controls.Add(this.pictureBox5);
            this.panelilk.Controls.Add(this.label4);
            this.panelilk.Location = new System.Drawing.Point(180, 10);
            this.panelilk.Name = "panelilk";
            this.panelilk.Size = new System.Drawing.Size(1010, 640);
            // panelkart
            this.panelkart.Controls.Add(this.label5);
            this.panelkart.Controls.Add(this.textBox1);
            this.panelkart.Controls.Add(this.label6);
            this.panelkart.Controls.Add(this.textBox4);
            this.panelkart.Controls.Add(this.label7);
            this.panelkart.Controls.Add(this.textBox3);
            this.panelkart.Controls.Add(this.label8);
            this.panelkart.Controls.Add(this.textBox2);
            this.panelkart.Controls.Add(this.label9);
            this.panelkart.Controls.Add(this.comboBox1);
            this.panelkart.Controls.Add(this.label10);
            this.panelkart.Controls.Add(this.textBox29);
            this.panelkart.Controls.Add(this.label11);
            this.panelkart.Controls.Add(this.textBox28);
            this.panelkart.Controls.Add(this.label12);
            this.panelkart.Controls.Add(this.textBox30);
            this.panelkart.Controls.Add(this.label13);
            this.panelkart.Controls.Add(this.textBox37);
            this.panelkart.Controls.Add(this.label14);
            this.panelkart.Controls.Add(this.dateTimePicker1);
            this.panelkart.Controls.Add(this.label15);
            this.panelkart.Controls.Add(this.dateTimePicker2);
            this.panelkart.Controls.Add(this.checkBox1);
            this.panelkart.Controls.Add(this.checkBox2);
            this.panelkart.Controls.Add(this.checkBox3);
            this.panelkart.Controls.Add(this.checkBox4);
            this.panelkart.Controls.Add(this.checkBox5);
            this.panelkart.Controls.Add(this.checkBox6);
            this.panelkart.Controls.Add(this.checkBox7);
            this.panelkart.Controls.Add(this.checkBox8);
            this.panelkart.Controls.Add(this.pictureBox1);
            this.panelkart.Controls.Add(this.button34);
            this.panelkart.Controls.Add(this.dataGridView5);
            this.panelkart.Controls.Add(this.pictureBox9);
            this.panelkart.Controls.Add(this.label16);
            this.panelkart.Controls.Add(this.pictureBox19);
            this.panelkart.Controls.Add(this.button17);
            this.panelkart.Controls.Add(this.button1);
            this.panelkart.Controls.Add(this.button3);
            this.panelkart.Controls.Add(this.dataGridView6);
            this.panelkart.Controls.Add(this.button11);
            this.panelkart.Controls.Add(this.pictureBox7);
            this.panelkart.Controls.Add(this.dataGridView7);
            this.panelkart.Controls.Add(this.label17);
            this.panelkart.Controls.Add(this.textBox6);
            this.panelkart.Controls.Add(this.button40);
            this.panelkart.Controls.Add(this.listBox1);
            this.panelkart.Controls.Add(this.dataGridView4);
            this.panelkart.Controls.Add(this.textBox22);
            this.panelkart.Controls.Add(this.textBox24);
            this.panelkart.Controls.Add(this.textBox5);
            this.panelkart.Controls.Add(this.textBox26);
            this.panelkart.Controls.Add(this.dateTimePicker5);
            this.panelkart.Controls.Add(this.dateTimePicker6);
            this.panelkart.Location = new System.Drawing.Point(180, 10);
            this.panelkart.Name = "panelkart";
            this.panelkart.Size = new System.Drawing.Size(1010, 640);
            this.panelkart.Visible = false;
            // panelonline
            this.panelonline.Controls.Add(this.dataGridView13);
            this.panelonline.Controls.Add(this.label48);
            this.panelonline.Controls.Add(this.textBox40);
            this.panelonline.Controls.Add(this.label49);
            this.panelonline.Controls.Add(this.textBox27);
            this.panelonline.Controls.Add(this.button23);
            this.panelonline.Controls.Add(this.label34);
            this.panelonline.Controls.Add(this.pictureBox24);
            this.panelonline.Controls.Add(this.pictureBox23);
            this.panelonline.Controls.Add(this.button19);
            this.panelonline.Controls.Add(this.textBox45);
            this.panelonline.Controls.Add(this.textBox41);
            this.panelonline.Controls.Add(this.label35);
            this.panelonline.Controls.Add(this.pictureBox25);
            this.panelonline.Controls.Add(this.pictureBox22);
            this.panelonline.Controls.Add(this.button20);
            this.panelonline.Controls.Add(this.textBox46);
            this.panelonline.Controls.Add(this.textBox42);
            this.panelonline.Controls.Add(this.label36);
            this.panelonline.Controls.Add(this.pictureBox26);
            this.panelonline.Controls.Add(this.pictureBox21);
            this.panelonline.Controls.Add(this.button21);
            this.panelonline.Controls.Add(this.textBox47);
            this.panelonline.Controls.Add(this.textBox43);
            this.panelonline.Controls.Add(this.label37);
            this.panelonline.Controls.Add(this.pictureBox27);
            this.panelonline.Controls.Add(this.pictureBox20);
            this.panelonline.Controls.Add(this.button22);
            this.panelonline.Controls.Add(this.textBox48);
            this.panelonline.Controls.Add(this.textBox44);
            this.panelonline.Controls.Add(this.textBox39);
            this.panelonline.Controls.Add(this.textBox61);
            this.panelonline.Controls.Add(this.textBox63);
            this.panelonline.Controls.Add(this.pictureBox8);
            this.panelonline.Controls.Add(this.textBox12);
            this.panelonline.Controls.Add(this.textBox13);
            this.panelonline.Controls.Add(this.dataGridView18);
            this.panelonline.Location = new System.Drawing.Point(180, 10);
            this.panelonline.Name = "panelonline";
            this.panelonline.Size = new System.Drawing.Size(1010, 640);
            this.panelonline.Visible = false;
            // panelrapor
            this.panelrapor.Controls.Add(this.dataGridView8);
            this.panelrapor.Controls.Add(this.dataGridView9);
            this.panelrapor.Controls.Add(this.dataGridView10);
            this.panelrapor.Controls.Add(this.dataGridView11);
            this.panelrapor.Controls.Add(this.dataGridView12);
            this.panelrapor.Controls.Add(this.label18);
            this.panelrapor.Controls.Add(this.label19);
            this.panelrapor.Controls.Add(this.textBox10);
            this.panelrapor.Controls.Add(this.label20);
            this.panelrapor.Controls.Add(this.textBox11);
            this.panelrapor.Controls.Add(this.pictureBox10);
            this.panelrapor.Controls.Add(this.label21);
            this.panelrapor.Controls.Add(this.button7);
            this.panelrapor.Controls.Add(this.textBox7);
            this.panelrapor.Location = new System.Drawing.Point(180, 10);
            this.panelrapor.Name = "panelrapor";
            this.panelrapor.Size = new System.Drawing.Size(1010, 640);
            this.panelrapor.Visible = false;
            // paneldataindir
            this.paneldataindir.Controls.Add(this.dataGridView1);
            this.paneldataindir.Controls.Add(this.listBox6);
            this.paneldataindir.Controls.Add(this.btndatalarigoruntule);
            this.paneldataindir.Controls.Add(this.btndatalarikaydet);
            this.paneldataindir.Controls.Add(this.btnkartdosyasi);
            this.paneldataindir.Controls.Add(this.button18);
            this.paneldataindir.Controls.Add(this.pictureBox12);
            this.paneldataindir.Controls.Add(this.label22);
            this.paneldataindir.Controls.Add(this.textBox31);
            this.paneldataindir.Controls.Add(this.label23);
            this.paneldataindir.Controls.Add(this.textBox32);
            this.paneldataindir.Controls.Add(this.radioButton13);
            this.paneldataindir.Controls.Add(this.radioButton14);
            this.paneldataindir.Controls.Add(this.label24);
            this.paneldataindir.Controls.Add(this.textBox33);
            this.paneldataindir.Controls.Add(this.label25);
            this.paneldataindir.Controls.Add(this.textBox34);
            this.paneldataindir.Controls.Add(this.listBox5);
            this.paneldataindir.Controls.Add(this.listBox7);
            this.paneldataindir.Controls.Add(this.listBox9);
            this.paneldataindir.Location = new System.Drawing.Point(180, 10);
            this.paneldataindir.Name = "paneldataindir";
            this.paneldataindir.Size = new System.Drawing.Size(1010, 640);
            this.paneldataindir.Visible = false;
            // paneltanitim
            this.paneltanitim.Controls.Add(this.dataGridView2);
            this.paneltanitim.Controls.Add(this.label26);
            this.paneltanitim.Controls.Add(this.textBox20);
            this.paneltanitim.Controls.Add(this.label27);
            this.paneltanitim.Controls.Add(this.textBox14);
            this.paneltanitim.Controls.Add(this.label28);
            this.paneltanitim.Controls.Add(this.textBox15);
            this.paneltanitim.Controls.Add(this.label29);
            this.paneltanitim.Controls.Add(this.textBox16);
            this.paneltanitim.Controls.Add(this.label30);
            this.paneltanitim.Controls.Add(this.textBox17);
            this.paneltanitim.Controls.Add(this.pictureBox14);
            this.paneltanitim.Controls.Add(this.label31);
            this.paneltanitim.Controls.Add(this.pictureBox17);
            this.paneltanitim.Controls.Add(this.label32);
            this.paneltanitim.Controls.Add(this.comboBox2);
            this.paneltanitim.Controls.Add(this.label33);
            this.paneltanitim.Controls.Add(this.textBox49);
            this.paneltanitim.Controls.Add(this.label38);
            this.paneltanitim.Controls.Add(this.textBox50);
            this.paneltanitim.Controls.Add(this.label39);
            this.paneltanitim.Controls.Add(this.textBox51);
            this.paneltanitim.Controls.Add(this.button24);
            this.paneltanitim.Controls.Add(this.pictureBox32);
            this.paneltanitim.Controls.Add(this.dataGridView3);
            this.paneltanitim.Controls.Add(this.button12);
            this.paneltanitim.Controls.Add(this.pictureBox18);
            this.paneltanitim.Controls.Add(this.listBox4);
            this.paneltanitim.Controls.Add(this.label40);
            this.paneltanitim.Controls.Add(this.button37);
            this.paneltanitim.Controls.Add(this.textBox81);
            this.paneltanitim.Controls.Add(this.label41);
            this.paneltanitim.Controls.Add(this.textBox82);
            this.paneltanitim.Controls.Add(this.label42);
            this.paneltanitim.Controls.Add(this.textBox64);
            this.paneltanitim.Controls.Add(this.label43);
            this.paneltanitim.Controls.Add(this.textBox65);
            this.paneltanitim.Controls.Add(this.label44);
            this.paneltanitim.Controls.Add(this.textBox75);
            this.paneltanitim.Controls.Add(this.label45);
            this.paneltanitim.Controls.Add(this.textBox77);
            this.paneltanitim.Controls.Add(this.label46);
            this.paneltanitim.Controls.Add(this.textBox79);
            this.paneltanitim.Controls.Add(this.label47);
            this.paneltanitim.Controls.Add(this.textBox80);
            this.paneltanitim.Controls.Add(this.button38);
            this.paneltanitim.Controls.Add(this.button39);
            this.paneltanitim.Controls.Add(this.pictureBox2);
            this.paneltanitim.Controls.Add(this.dataGridView14);
            this.paneltanitim.Controls.Add(this.textBox83);
            this.paneltanitim.Controls.Add(this.textBox84);
            this.paneltanitim.Controls.Add(this.textBox85);
            this.paneltanitim.Controls.Add(this.textBox86);
            this.paneltanitim.Controls.Add(this.textBox87);
            this.paneltanitim.Controls.Add(this.textBox88);
            this.paneltanitim.Controls.Add(this.textBox18);
            this.paneltanitim.Controls.Add(this.textBox23);
            this.paneltanitim.Location = new System.Drawing.Point(180, 10);
            this.paneltanitim.Name = "paneltanitim";
            this.paneltanitim.Size = new System.Drawing.Size(1010, 640);
            this.paneltanitim.Visible = false;
            // panelkullanici
            this.panelkullanici.Controls.Add(this.dataGridView25);
            this.panelkullanici.Controls.Add(this.btnkaydetkullanici);
            this.panelkullanici.Controls.Add(this.pictureBox30);
            this.panelkullanici.Controls.Add(this.pictureBox33);
            this.panelkullanici.Location = new System.Drawing.Point(180, 10);
            this.panelkullanici.Name = "panelkullanici";
            this.panelkullanici.Size = new System.Drawing.Size(1010, 640);
            this.panelkullanici.Visible = false;
            // panelziyaretci
            this.panelziyaretci.Controls.Add(this.label50);
            this.panelziyaretci.Controls.Add(this.textBox54);
            this.panelziyaretci.Controls.Add(this.label51);
            this.panelziyaretci.Controls.Add(this.textBox74);
            this.panelziyaretci.Controls.Add(this.label52);
            this.panelziyaretci.Controls.Add(this.textBox72);
            this.panelziyaretci.Controls.Add(this.label53);
            this.panelziyaretci.Controls.Add(this.textBox71);
            this.panelziyaretci.Controls.Add(this.label54);
            this.panelziyaretci.Controls.Add(this.textBox73);
            this.panelziyaretci.Controls.Add(this.label55);
            this.panelziyaretci.Controls.Add(this.textBox67);
            this.panelziyaretci.Controls.Add(this.label56);
            this.panelziyaretci.Controls.Add(this.textBox68);
            this.panelziyaretci.Controls.Add(this.label57);
            this.panelziyaretci.Controls.Add(this.textBox78);
            this.panelziyaretci.Controls.Add(this.label58);
            this.panelziyaretci.Controls.Add(this.maskedTextBox1);
            this.panelziyaretci.Controls.Add(this.label59);
            this.panelziyaretci.Controls.Add(this.textBox69);
            this.panelziyaretci.Controls.Add(this.label60);
            this.panelziyaretci.Controls.Add(this.textBox76);
            this.panelziyaretci.Controls.Add(this.label61);
            this.panelziyaretci.Controls.Add(this.comboBox5);
            this.panelziyaretci.Controls.Add(this.label62);
            this.panelziyaretci.Controls.Add(this.comboBox6);
            this.panelziyaretci.Controls.Add(this.label63);
            this.panelziyaretci.Controls.Add(this.dateTimePicker8);
            this.panelziyaretci.Controls.Add(this.button29);
            this.panelziyaretci.Controls.Add(this.pictureBox13);
            this.panelziyaretci.Controls.Add(this.button26);
            this.panelziyaretci.Controls.Add(this.pictureBox35);
            this.panelziyaretci.Controls.Add(this.pictureBox28);
            this.panelziyaretci.Controls.Add(this.button33);
            this.panelziyaretci.Controls.Add(this.button32);
            this.panelziyaretci.Controls.Add(this.button30);
            this.panelziyaretci.Controls.Add(this.button31);
            this.panelziyaretci.Controls.Add(this.dataGridView28);
            this.panelziyaretci.Controls.Add(this.dataGridView27);
            this.panelziyaretci.Controls.Add(this.dataGridView26);
            this.panelziyaretci.Controls.Add(this.label64);
            this.panelziyaretci.Controls.Add(this.textBox70);
            this.panelziyaretci.Controls.Add(this.textBox55);
            this.panelziyaretci.Controls.Add(this.textBox58);
            this.panelziyaretci.Controls.Add(this.textBox60);
            this.panelziyaretci.Controls.Add(this.textBox56);
            this.panelziyaretci.Controls.Add(this.textBox57);
            this.panelziyaretci.Controls.Add(this.textBox59);
            this.panelziyaretci.Location = new System.Drawing.Point(180, 10);
            this.panelziyaretci.Name = "panelziyaretci";
            this.panelziyaretci.Size = new System.Drawing.Size(1010, 640);
            this.panelziyaretci.Visible = false;
            // label1
            this.label1.AutoSize = true;
            this.label1.Font = new System.Drawing.Font("Microsoft Sans Serif", 20.25F, System.Drawing.FontStyle.Bold);
            this.label1.Location = new System.Drawing.Point(380, 80);
            this.label1.Name = "label1";
            this.label1.Text = "PANEL OPERATÖR";
            // pictureBox3
            this.pictureBox3.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.pictureBox3.Location = new System.Drawing.Point(130, 200);
            this.pictureBox3.Name = "pictureBox3";
            this.pictureBox3.Size = new System.Drawing.Size(200, 150);
            this.pictureBox3.Click += new System.EventHandler(this.pictureBox3_Click);
            // label2
            this.label2.AutoSize = true;
            this.label2.Location = new System.Drawing.Point(130, 360);
            this.label2.Name = "label2";
            this.label2.Text = "KARTLAR";
            // pictureBox4
            this.pictureBox4.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.pictureBox4.Location = new System.Drawing.Point(410, 200);
            this.pictureBox4.Name = "pictureBox4";
            this.pictureBox4.Size = new System.Drawing.Size(200, 150);
            this.pictureBox4.Click += new System.EventHandler(this.pictureBox4_Click);
            // label3
            this.label3.AutoSize = true;
            this.label3.Location = new System.Drawing.Point(410, 360);
            this.label3.Name = "label3";
            this.label3.Text = "DATA İNDİR";
            // pictureBox5
            this.pictureBox5.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.pictureBox5.Location = new System.Drawing.Point(690, 200);
            this.pictureBox5.Name = "pictureBox5";
            this.pictureBox5.Size = new System.Drawing.Size(200, 150);
            this.pictureBox5.Click += new System.EventHandler(this.pictureBox5_Click);
            // label4
            this.label4.AutoSize = true;
            this.label4.Location = new System.Drawing.Point(690, 360);
            this.label4.Name = "label4";
            this.label4.Text = "TANITIM";
            // label5
            this.label5.AutoSize = true;
            this.label5.Location = new System.Drawing.Point(10, 13);
            this.label5.Name = "label5";
            this.label5.Text = "KART NO";
            // textBox1
            this.textBox1.Location = new System.Drawing.Point(110, 10);
            this.textBox1.Name = "textBox1";
            this.textBox1.Size = new System.Drawing.Size(160, 20);
            // label6
            this.label6.AutoSize = true;
            this.label6.Location = new System.Drawing.Point(10, 38);
            this.label6.Name = "label6";
            this.label6.Text = "ADI";
            // textBox4
            this.textBox4.Location = new System.Drawing.Point(110, 35);
            this.textBox4.Name = "textBox4";
            this.textBox4.Size = new System.Drawing.Size(160, 20);
            // label7
            this.label7.AutoSize = true;
            this.label7.Location = new System.Drawing.Point(10, 63);
            this.label7.Name = "label7";
            this.label7.Text = "SOYADI";
            // textBox3
            this.textBox3.Location = new System.Drawing.Point(110, 60);
            this.textBox3.Name = "textBox3";
            this.textBox3.Size = new System.Drawing.Size(160, 20);
            // label8
            this.label8.AutoSize = true;
            this.label8.Location = new System.Drawing.Point(10, 88);
            this.label8.Name = "label8";
            this.label8.Text = "SİCİL";
            // textBox2
            this.textBox2.Location = new System.Drawing.Point(110, 85);
            this.textBox2.Name = "textBox2";
            this.textBox2.Size = new System.Drawing.Size(160, 20);
            // label9
            this.label9.AutoSize = true;
            this.label9.Location = new System.Drawing.Point(10, 113);
            this.label9.Name = "label9";
            this.label9.Text = "BÖLÜM";
            // comboBox1
            this.comboBox1.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.comboBox1.Location = new System.Drawing.Point(110, 110);
            this.comboBox1.Name = "comboBox1";
            this.comboBox1.Size = new System.Drawing.Size(160, 21);
            // label10
            this.label10.AutoSize = true;
            this.label10.Location = new System.Drawing.Point(10, 138);
            this.label10.Name = "label10";
            this.label10.Text = "GÜNLÜK GEÇİŞ";
            // textBox29
            this.textBox29.Location = new System.Drawing.Point(110, 135);
            this.textBox29.Name = "textBox29";
            this.textBox29.Size = new System.Drawing.Size(70, 20);
            // label11
            this.label11.AutoSize = true;
            this.label11.Location = new System.Drawing.Point(10, 163);
            this.label11.Name = "label11";
            this.label11.Text = "GEÇİŞ SÜRESİ";
            // textBox28
            this.textBox28.Location = new System.Drawing.Point(110, 160);
            this.textBox28.Name = "textBox28";
            this.textBox28.Size = new System.Drawing.Size(70, 20);
            // label12
            this.label12.AutoSize = true;
            this.label12.Location = new System.Drawing.Point(10, 188);
            this.label12.Name = "label12";
            this.label12.Text = "KONTÖR YÜKLE";
            // textBox30
            this.textBox30.Location = new System.Drawing.Point(110, 185);
            this.textBox30.Name = "textBox30";
            this.textBox30.Size = new System.Drawing.Size(70, 20);
            this.textBox30.TextChanged += new System.EventHandler(this.textBox30_TextChanged);
            // label13
            this.label13.AutoSize = true;
            this.label13.Location = new System.Drawing.Point(10, 213);
            this.label13.Name = "label13";
            this.label13.Text = "TOPLAM KONTÖR";
            // textBox37
            this.textBox37.Location = new System.Drawing.Point(110, 210);
            this.textBox37.Name = "textBox37";
            this.textBox37.Size = new System.Drawing.Size(70, 20);
            // label14
            this.label14.AutoSize = true;
            this.label14.Location = new System.Drawing.Point(10, 238);
            this.label14.Name = "label14";
            this.label14.Text = "BAŞLANGIÇ";
            // dateTimePicker1
            this.dateTimePicker1.Location = new System.Drawing.Point(110, 235);
            this.dateTimePicker1.Name = "dateTimePicker1";
            this.dateTimePicker1.Size = new System.Drawing.Size(160, 20);
            // label15
            this.label15.AutoSize = true;
            this.label15.Location = new System.Drawing.Point(10, 263);
            this.label15.Name = "label15";
            this.label15.Text = "BİTİŞ";
            // dateTimePicker2
            this.dateTimePicker2.Location = new System.Drawing.Point(110, 260);
            this.dateTimePicker2.Name = "dateTimePicker2";
            this.dateTimePicker2.Size = new System.Drawing.Size(160, 20);
            // checkBox1
            this.checkBox1.Location = new System.Drawing.Point(285, 10);
            this.checkBox1.Name = "checkBox1";
            this.checkBox1.Size = new System.Drawing.Size(180, 20);
            this.checkBox1.Text = "KAPASİTE KONTROL";
            // checkBox2
            this.checkBox2.Location = new System.Drawing.Point(285, 33);
            this.checkBox2.Name = "checkBox2";
            this.checkBox2.Size = new System.Drawing.Size(180, 20);
            this.checkBox2.Text = "ANTI PASSBACK";
            // checkBox3
            this.checkBox3.Location = new System.Drawing.Point(285, 56);
            this.checkBox3.Name = "checkBox3";
            this.checkBox3.Size = new System.Drawing.Size(180, 20);
            this.checkBox3.Text = "GG KONTROL";
            // checkBox4
            this.checkBox4.Location = new System.Drawing.Point(285, 79);
            this.checkBox4.Name = "checkBox4";
            this.checkBox4.Size = new System.Drawing.Size(180, 20);
            this.checkBox4.Text = "GG GEÇİŞ KONTROL";
            // checkBox5
            this.checkBox5.Location = new System.Drawing.Point(285, 102);
            this.checkBox5.Name = "checkBox5";
            this.checkBox5.Size = new System.Drawing.Size(180, 20);
            this.checkBox5.Text = "GEÇİŞ SÜRE KONTROL";
            // checkBox6
            this.checkBox6.Location = new System.Drawing.Point(285, 125);
            this.checkBox6.Name = "checkBox6";
            this.checkBox6.Size = new System.Drawing.Size(180, 20);
            this.checkBox6.Text = "KONTÖR KONTROL";
            // checkBox7
            this.checkBox7.Location = new System.Drawing.Point(285, 148);
            this.checkBox7.Name = "checkBox7";
            this.checkBox7.Size = new System.Drawing.Size(180, 20);
            this.checkBox7.Text = "S.KONTÖR KONTROL";
            // checkBox8
            this.checkBox8.Location = new System.Drawing.Point(285, 171);
            this.checkBox8.Name = "checkBox8";
            this.checkBox8.Size = new System.Drawing.Size(180, 20);
            this.checkBox8.Text = "S.DIŞI KONTROL";
            // pictureBox1
            this.pictureBox1.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.pictureBox1.Location = new System.Drawing.Point(480, 10);
            this.pictureBox1.Name = "pictureBox1";
            this.pictureBox1.Size = new System.Drawing.Size(130, 160);
            this.pictureBox1.SizeMode = System.Windows.Forms.PictureBoxSizeMode.Zoom;
            // button34
            this.button34.Location = new System.Drawing.Point(480, 175);
            this.button34.Name = "button34";
            this.button34.Size = new System.Drawing.Size(130, 25);
            this.button34.Text = "FOTOĞRAF ÇEK";
            this.button34.Click += new System.EventHandler(this.button34_Click);
            // dataGridView5
            this.dataGridView5.AllowUserToAddRows = false;
            this.dataGridView5.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this.dataGridView5.Columns.AddRange(new System.Windows.Forms.DataGridViewColumn[] {
            this.col5Sec,
            this.col5Grup,
            this.col5Tanim});
            this.dataGridView5.Location = new System.Drawing.Point(285, 205);
            this.dataGridView5.Name = "dataGridView5";
            this.dataGridView5.Size = new System.Drawing.Size(325, 85);
            // col5Sec
            this.col5Sec.HeaderText = "SEÇ";
            this.col5Sec.Name = "col5Sec";
            this.col5Sec.Width = 40;
            // col5Grup
            this.col5Grup.HeaderText = "GRUP";
            this.col5Grup.Name = "col5Grup";
            this.col5Grup.Width = 80;
            // col5Tanim
            this.col5Tanim.HeaderText = "TANIM";
            this.col5Tanim.Name = "col5Tanim";
            this.col5Tanim.Width = 160;
            // pictureBox9
            this.pictureBox9.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.pictureBox9.Location = new System.Drawing.Point(10, 300);
            this.pictureBox9.Name = "pictureBox9";
            this.pictureBox9.Size = new System.Drawing.Size(48, 48);
            this.pictureBox9.Click += new System.EventHandler(this.pictureBox9_Click);
            // label16
            this.label16.AutoSize = true;
            this.label16.Location = new System.Drawing.Point(62, 317);
            this.label16.Name = "label16";
            this.label16.Text = "KAYDET VE YÜKLE";
            // pictureBox19
            this.pictureBox19.Location = new System.Drawing.Point(200, 300);
            this.pictureBox19.Name = "pictureBox19";
            this.pictureBox19.Size = new System.Drawing.Size(48, 48);
            this.pictureBox19.Visible = false;
            // button17
            this.button17.Location = new System.Drawing.Point(10, 355);
            this.button17.Name = "button17";
            this.button17.Size = new System.Drawing.Size(125, 30);
            this.button17.Text = "KART OKUT";
            this.button17.Click += new System.EventHandler(this.button17_Click);
            // button1
            this.button1.Location = new System.Drawing.Point(140, 355);
            this.button1.Name = "button1";
            this.button1.Size = new System.Drawing.Size(135, 30);
            this.button1.Text = "ANTI PASSBACK DEĞİŞTİR";
            this.button1.Click += new System.EventHandler(this.button1_Click);
            // button3
            this.button3.Location = new System.Drawing.Point(10, 390);
            this.button3.Name = "button3";
            this.button3.Size = new System.Drawing.Size(265, 30);
            this.button3.Text = "TEST KARTLARINI SİL";
            this.button3.Click += new System.EventHandler(this.button3_Click);
            // dataGridView6
            this.dataGridView6.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this.dataGridView6.Columns.AddRange(new System.Windows.Forms.DataGridViewColumn[] {
            this.col6Sec,
            this.col6Ip,
            this.col6Port});
            this.dataGridView6.Location = new System.Drawing.Point(285, 300);
            this.dataGridView6.Name = "dataGridView6";
            this.dataGridView6.Size = new System.Drawing.Size(245, 120);
            this.dataGridView6.Click += new System.EventHandler(this.dataGridView6_Click);
            // col6Sec
            this.col6Sec.HeaderText = "SEÇ";
            this.col6Sec.Name = "col6Sec";
            this.col6Sec.Width = 40;
            // col6Ip
            this.col6Ip.HeaderText = "IP";
            this.col6Ip.Name = "col6Ip";
            this.col6Ip.Width = 110;
            // col6Port
            this.col6Port.HeaderText = "PORT";
            this.col6Port.Name = "col6Port";
            this.col6Port.Width = 60;
            // button11
            this.button11.Location = new System.Drawing.Point(535, 300);
            this.button11.Name = "button11";
            this.button11.Size = new System.Drawing.Size(75, 45);
            this.button11.Text = "PANELLERİ SEÇ";
            this.button11.Click += new System.EventHandler(this.button11_Click);
            // pictureBox7
            this.pictureBox7.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.pictureBox7.Location = new System.Drawing.Point(535, 350);
            this.pictureBox7.Name = "pictureBox7";
            this.pictureBox7.Size = new System.Drawing.Size(40, 40);
            this.pictureBox7.Click += new System.EventHandler(this.pictureBox7_Click);
            // dataGridView7
            this.dataGridView7.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this.dataGridView7.Columns.AddRange(new System.Windows.Forms.DataGridViewColumn[] {
            this.col7KartNo,
            this.col7Ad,
            this.col7Soyad,
            this.col7Sicil});
            this.dataGridView7.Location = new System.Drawing.Point(625, 10);
            this.dataGridView7.Name = "dataGridView7";
            this.dataGridView7.ReadOnly = true;
            this.dataGridView7.Size = new System.Drawing.Size(375, 330);
            this.dataGridView7.Click += new System.EventHandler(this.dataGridView7_Click);
            this.dataGridView7.MouseDown += new System.Windows.Forms.MouseEventHandler(this.dataGridView7_MouseDown);
            // col7KartNo
            this.col7KartNo.HeaderText = "KART NO";
            this.col7KartNo.Name = "col7KartNo";
            this.col7KartNo.Width = 90;
            // col7Ad
            this.col7Ad.HeaderText = "ADI";
            this.col7Ad.Name = "col7Ad";
            this.col7Ad.Width = 90;
            // col7Soyad
            this.col7Soyad.HeaderText = "SOYADI";
            this.col7Soyad.Name = "col7Soyad";
            this.col7Soyad.Width = 90;
            // col7Sicil
            this.col7Sicil.HeaderText = "SİCİL";
            this.col7Sicil.Name = "col7Sicil";
            this.col7Sicil.Width = 70;
            // label17
            this.label17.AutoSize = true;
            this.label17.Location = new System.Drawing.Point(625, 348);
            this.label17.Name = "label17";
            this.label17.Text = "KART SAYISI";
            // textBox6
            this.textBox6.Location = new System.Drawing.Point(720, 345);
            this.textBox6.Name = "textBox6";
            this.textBox6.Size = new System.Drawing.Size(70, 20);
            // button40
            this.button40.Location = new System.Drawing.Point(800, 341);
            this.button40.Name = "button40";
            this.button40.Size = new System.Drawing.Size(200, 28);
            this.button40.Text = "TANIMSIZ KARTLAR";
            this.button40.Click += new System.EventHandler(this.button40_Click);
            // listBox1
            this.listBox1.Location = new System.Drawing.Point(625, 375);
            this.listBox1.Name = "listBox1";
            this.listBox1.Size = new System.Drawing.Size(375, 108);
            // dataGridView4
            this.dataGridView4.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this.dataGridView4.Columns.AddRange(new System.Windows.Forms.DataGridViewColumn[] {
            this.col4Id,
            this.col4Tanim,
            this.col4Grup,
            this.col4Saat11,
            this.col4Saat12,
            this.col4Ip,
            this.col4Kontor1,
            this.col4Saat21,
            this.col4Saat22,
            this.col4Kontor2,
            this.col4Saat31,
            this.col4Saat32,
            this.col4Kontor3,
            this.col4AntiPb,
            this.col4Port,
            this.col4Saat41,
            this.col4Saat42,
            this.col4Kontor4,
            this.col4Saat51,
            this.col4Saat52,
            this.col4Kontor5,
            this.col4Roleler});
            this.dataGridView4.Location = new System.Drawing.Point(10, 495);
            this.dataGridView4.Name = "dataGridView4";
            this.dataGridView4.Size = new System.Drawing.Size(990, 135);
            // col4Id
            this.col4Id.HeaderText = "ID";
            this.col4Id.Name = "col4Id";
            this.col4Id.Width = 40;
            // col4Tanim
            this.col4Tanim.HeaderText = "TANIM";
            this.col4Tanim.Name = "col4Tanim";
            this.col4Tanim.Width = 100;
            // col4Grup
            this.col4Grup.HeaderText = "GRUP";
            this.col4Grup.Name = "col4Grup";
            this.col4Grup.Width = 45;
            // col4Saat11
            this.col4Saat11.HeaderText = "SAAT1 BAŞ";
            this.col4Saat11.Name = "col4Saat11";
            this.col4Saat11.Width = 70;
            // col4Saat12
            this.col4Saat12.HeaderText = "SAAT1 BİT";
            this.col4Saat12.Name = "col4Saat12";
            this.col4Saat12.Width = 70;
            // col4Ip
            this.col4Ip.HeaderText = "IP";
            this.col4Ip.Name = "col4Ip";
            this.col4Ip.Width = 100;
            // col4Kontor1
            this.col4Kontor1.HeaderText = "KONTÖR1";
            this.col4Kontor1.Name = "col4Kontor1";
            this.col4Kontor1.Width = 60;
            // col4Saat21
            this.col4Saat21.HeaderText = "SAAT2 BAŞ";
            this.col4Saat21.Name = "col4Saat21";
            this.col4Saat21.Width = 70;
            // col4Saat22
            this.col4Saat22.HeaderText = "SAAT2 BİT";
            this.col4Saat22.Name = "col4Saat22";
            this.col4Saat22.Width = 70;
            // col4Kontor2
            this.col4Kontor2.HeaderText = "KONTÖR2";
            this.col4Kontor2.Name = "col4Kontor2";
            this.col4Kontor2.Width = 60;
            // col4Saat31
            this.col4Saat31.HeaderText = "SAAT3 BAŞ";
            this.col4Saat31.Name = "col4Saat31";
            this.col4Saat31.Width = 70;
            // col4Saat32
            this.col4Saat32.HeaderText = "SAAT3 BİT";
            this.col4Saat32.Name = "col4Saat32";
            this.col4Saat32.Width = 70;
            // col4Kontor3
            this.col4Kontor3.HeaderText = "KONTÖR3";
            this.col4Kontor3.Name = "col4Kontor3";
            this.col4Kontor3.Width = 60;
            // col4AntiPb
            this.col4AntiPb.HeaderText = "ANTI PB";
            this.col4AntiPb.Name = "col4AntiPb";
            this.col4AntiPb.Width = 55;
            // col4Port
            this.col4Port.HeaderText = "PORT";
            this.col4Port.Name = "col4Port";
            this.col4Port.Width = 50;
            // col4Saat41
            this.col4Saat41.HeaderText = "SAAT4 BAŞ";
            this.col4Saat41.Name = "col4Saat41";
            this.col4Saat41.Width = 70;
            // col4Saat42
            this.col4Saat42.HeaderText = "SAAT4 BİT";
            this.col4Saat42.Name = "col4Saat42";
            this.col4Saat42.Width = 70;
            // col4Kontor4
            this.col4Kontor4.HeaderText = "KONTÖR4";
            this.col4Kontor4.Name = "col4Kontor4";
            this.col4Kontor4.Width = 60;
            // col4Saat51
            this.col4Saat51.HeaderText = "SAAT5 BAŞ";
            this.col4Saat51.Name = "col4Saat51";
            this.col4Saat51.Width = 70;
            // col4Saat52
            this.col4Saat52.HeaderText = "SAAT5 BİT";
            this.col4Saat52.Name = "col4Saat52";
            this.col4Saat52.Width = 70;
            // col4Kontor5
            this.col4Kontor5.HeaderText = "KONTÖR5";
            this.col4Kontor5.Name = "col4Kontor5";
            this.col4Kontor5.Width = 60;
            // col4Roleler
            this.col4Roleler.HeaderText = "RÖLELER";
            this.col4Roleler.Name = "col4Roleler";
            this.col4Roleler.Width = 60;
            // textBox22
            this.textBox22.Location = new System.Drawing.Point(140, 430);
            this.textBox22.Name = "textBox22";
            this.textBox22.Size = new System.Drawing.Size(30, 20);
            this.textBox22.Visible = false;
            this.textBox22.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.textBox22_KeyPress);
            // textBox24
            this.textBox24.Location = new System.Drawing.Point(175, 430);
            this.textBox24.Name = "textBox24";
            this.textBox24.Size = new System.Drawing.Size(30, 20);
            this.textBox24.Text = "0";
            this.textBox24.Visible = false;
            // textBox5
            this.textBox5.Location = new System.Drawing.Point(210, 430);
            this.textBox5.Name = "textBox5";
            this.textBox5.Size = new System.Drawing.Size(30, 20);
            this.textBox5.Visible = false;
            // textBox26
            this.textBox26.Location = new System.Drawing.Point(245, 430);
            this.textBox26.Name = "textBox26";
            this.textBox26.Size = new System.Drawing.Size(30, 20);
            this.textBox26.Visible = false;
            // dateTimePicker5
            this.dateTimePicker5.Location = new System.Drawing.Point(10, 460);
            this.dateTimePicker5.Name = "dateTimePicker5";
            this.dateTimePicker5.Size = new System.Drawing.Size(120, 20);
            this.dateTimePicker5.Visible = false;
            // dateTimePicker6
            this.dateTimePicker6.Location = new System.Drawing.Point(140, 460);
            this.dateTimePicker6.Name = "dateTimePicker6";
            this.dateTimePicker6.Size = new System.Drawing.Size(120, 20);
            this.dateTimePicker6.Visible = false;
            // dataGridView8
            this.dataGridView8.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this.dataGridView8.Columns.AddRange(new System.Windows.Forms.DataGridViewColumn[] {
            this.col8Sec,
            this.col8Kapi,
            this.col8Terminal,
            this.col8Secili,
            this.col8Okuyucu});
            this.dataGridView8.Location = new System.Drawing.Point(10, 10);
            this.dataGridView8.Name = "dataGridView8";
            this.dataGridView8.Size = new System.Drawing.Size(300, 260);
            this.dataGridView8.CellEndEdit += new System.Windows.Forms.DataGridViewCellEventHandler(this.dataGridView8_CellEndEdit);
            // col8Sec
            this.col8Sec.HeaderText = "SEÇ";
            this.col8Sec.Name = "col8Sec";
            this.col8Sec.Width = 40;
            // col8Kapi
            this.col8Kapi.HeaderText = "KAPI";
            this.col8Kapi.Name = "col8Kapi";
            this.col8Kapi.Width = 120;
            // col8Terminal
            this.col8Terminal.HeaderText = "TERMİNAL";
            this.col8Terminal.Name = "col8Terminal";
            this.col8Terminal.Width = 70;
            // col8Secili
            this.col8Secili.HeaderText = "SEÇİLİ";
            this.col8Secili.Name = "col8Secili";
            this.col8Secili.Width = 50;
            // col8Okuyucu
            this.col8Okuyucu.HeaderText = "OKUYUCU";
            this.col8Okuyucu.Name = "col8Okuyucu";
            this.col8Okuyucu.Width = 60;
            // dataGridView9
            this.dataGridView9.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this.dataGridView9.Columns.AddRange(new System.Windows.Forms.DataGridViewColumn[] {
            this.col9Sec,
            this.col9TermId,
            this.col9Tanim});
            this.dataGridView9.Location = new System.Drawing.Point(320, 10);
            this.dataGridView9.Name = "dataGridView9";
            this.dataGridView9.Size = new System.Drawing.Size(300, 260);
            this.dataGridView9.MouseDown += new System.Windows.Forms.MouseEventHandler(this.dataGridView9_MouseDown);
            // col9Sec
            this.col9Sec.HeaderText = "SEÇ";
            this.col9Sec.Name = "col9Sec";
            this.col9Sec.Width = 40;
            // col9TermId
            this.col9TermId.HeaderText = "TERM ID";
            this.col9TermId.Name = "col9TermId";
            this.col9TermId.Width = 70;
            // col9Tanim
            this.col9Tanim.HeaderText = "TANIM";
            this.col9Tanim.Name = "col9Tanim";
            this.col9Tanim.Width = 140;
            // dataGridView10
            this.dataGridView10.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this.dataGridView10.Columns.AddRange(new System.Windows.Forms.DataGridViewColumn[] {
            this.col10Sec,
            this.col10KartNo,
            this.col10Ad,
            this.col10Soyad,
            this.col10Sicil,
            this.col10Secili});
            this.dataGridView10.Location = new System.Drawing.Point(630, 10);
            this.dataGridView10.Name = "dataGridView10";
            this.dataGridView10.Size = new System.Drawing.Size(370, 260);
            this.dataGridView10.CellEndEdit += new System.Windows.Forms.DataGridViewCellEventHandler(this.dataGridView10_CellEndEdit);
            // col10Sec
            this.col10Sec.HeaderText = "SEÇ";
            this.col10Sec.Name = "col10Sec";
            this.col10Sec.Width = 40;
            // col10KartNo
            this.col10KartNo.HeaderText = "KART NO";
            this.col10KartNo.Name = "col10KartNo";
            this.col10KartNo.Width = 80;
            // col10Ad
            this.col10Ad.HeaderText = "ADI";
            this.col10Ad.Name = "col10Ad";
            this.col10Ad.Width = 70;
            // col10Soyad
            this.col10Soyad.HeaderText = "SOYADI";
            this.col10Soyad.Name = "col10Soyad";
            this.col10Soyad.Width = 70;
            // col10Sicil
            this.col10Sicil.HeaderText = "SİCİL";
            this.col10Sicil.Name = "col10Sicil";
            this.col10Sicil.Width = 60;
            // col10Secili
            this.col10Secili.HeaderText = "SEÇİLİ";
            this.col10Secili.Name = "col10Secili";
            this.col10Secili.Width = 50;
            // dataGridView11
            this.dataGridView11.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this.dataGridView11.Columns.AddRange(new System.Windows.Forms.DataGridViewColumn[] {
            this.col11Sec,
            this.col11Grup,
            this.col11Tanim});
            this.dataGridView11.Location = new System.Drawing.Point(10, 280);
            this.dataGridView11.Name = "dataGridView11";
            this.dataGridView11.Size = new System.Drawing.Size(300, 260);
            // col11Sec
            this.col11Sec.HeaderText = "SEÇ";
            this.col11Sec.Name = "col11Sec";
            this.col11Sec.Width = 40;
            // col11Grup
            this.col11Grup.HeaderText = "GRUP";
            this.col11Grup.Name = "col11Grup";
            this.col11Grup.Width = 80;
            // col11Tanim
            this.col11Tanim.HeaderText = "TANIM";
            this.col11Tanim.Name = "col11Tanim";
            this.col11Tanim.Width = 130;
            // dataGridView12
            this.dataGridView12.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this.dataGridView12.Columns.AddRange(new System.Windows.Forms.DataGridViewColumn[] {
            this.col12Sec,
            this.col12Bolum});
            this.dataGridView12.Location = new System.Drawing.Point(320, 280);
            this.dataGridView12.Name = "dataGridView12";
            this.dataGridView12.Size = new System.Drawing.Size(300, 260);
            // col12Sec
            this.col12Sec.HeaderText = "SEÇ";
            this.col12Sec.Name = "col12Sec";
            this.col12Sec.Width = 40;
            // col12Bolum
            this.col12Bolum.HeaderText = "BÖLÜM";
            this.col12Bolum.Name = "col12Bolum";
            this.col12Bolum.Width = 200;
            // label18
            this.label18.AutoSize = true;
            this.label18.Location = new System.Drawing.Point(630, 283);
            this.label18.Name = "label18";
            this.label18.Text = "SAAT ARALIĞI (SS:DD)";
            // label19
            this.label19.AutoSize = true;
            this.label19.Location = new System.Drawing.Point(630, 308);
            this.label19.Name = "label19";
            this.label19.Text = "BAŞLANGIÇ";
            // textBox10
            this.textBox10.Location = new System.Drawing.Point(730, 305);
            this.textBox10.Name = "textBox10";
            this.textBox10.Size = new System.Drawing.Size(70, 20);
            this.textBox10.KeyUp += new System.Windows.Forms.KeyEventHandler(this.textBox10_KeyUp);
            // label20
            this.label20.AutoSize = true;
            this.label20.Location = new System.Drawing.Point(630, 333);
            this.label20.Name = "label20";
            this.label20.Text = "BİTİŞ";
            // textBox11
            this.textBox11.Location = new System.Drawing.Point(730, 330);
            this.textBox11.Name = "textBox11";
            this.textBox11.Size = new System.Drawing.Size(70, 20);
            this.textBox11.KeyUp += new System.Windows.Forms.KeyEventHandler(this.textBox11_KeyUp);
            // pictureBox10
            this.pictureBox10.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.pictureBox10.Location = new System.Drawing.Point(630, 380);
            this.pictureBox10.Name = "pictureBox10";
            this.pictureBox10.Size = new System.Drawing.Size(60, 60);
            this.pictureBox10.MouseDown += new System.Windows.Forms.MouseEventHandler(this.pictureBox10_MouseDown);
            // label21
            this.label21.AutoSize = true;
            this.label21.Location = new System.Drawing.Point(630, 445);
            this.label21.Name = "label21";
            this.label21.Text = "RAPOR MENÜSÜ";
            // button7
            this.button7.Location = new System.Drawing.Point(700, 380);
            this.button7.Name = "button7";
            this.button7.Size = new System.Drawing.Size(250, 60);
            this.button7.Text = "RAPOR SEÇİNİZ";
            // textBox7
            this.textBox7.Location = new System.Drawing.Point(730, 450);
            this.textBox7.Name = "textBox7";
            this.textBox7.Size = new System.Drawing.Size(30, 20);
            this.textBox7.Visible = false;
            // dataGridView1
            this.dataGridView1.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this.dataGridView1.Columns.AddRange(new System.Windows.Forms.DataGridViewColumn[] {
            this.col1Sec,
            this.col1Ip,
            this.col1Port,
            this.col1Id,
            this.col1Ad});
            this.dataGridView1.Location = new System.Drawing.Point(10, 10);
            this.dataGridView1.Name = "dataGridView1";
            this.dataGridView1.Size = new System.Drawing.Size(500, 200);
            // col1Sec
            this.col1Sec.HeaderText = "SEÇ";
            this.col1Sec.Name = "col1Sec";
            this.col1Sec.Width = 40;
            // col1Ip
            this.col1Ip.HeaderText = "IP";
            this.col1Ip.Name = "col1Ip";
            this.col1Ip.Width = 110;
            // col1Port
            this.col1Port.HeaderText = "PORT";
            this.col1Port.Name = "col1Port";
            this.col1Port.Width = 60;
            // col1Id
            this.col1Id.HeaderText = "ID";
            this.col1Id.Name = "col1Id";
            this.col1Id.Width = 40;
            // col1Ad
            this.col1Ad.HeaderText = "ADI";
            this.col1Ad.Name = "col1Ad";
            this.col1Ad.Width = 180;
            // listBox6
            this.listBox6.Location = new System.Drawing.Point(520, 10);
            this.listBox6.Name = "listBox6";
            this.listBox6.Size = new System.Drawing.Size(480, 199);
            // btndatalarigoruntule
            this.btndatalarigoruntule.Location = new System.Drawing.Point(10, 220);
            this.btndatalarigoruntule.Name = "btndatalarigoruntule";
            this.btndatalarigoruntule.Size = new System.Drawing.Size(160, 40);
            this.btndatalarigoruntule.Text = "DATALARI GÖRÜNTÜLE";
            this.btndatalarigoruntule.MouseDown += new System.Windows.Forms.MouseEventHandler(this.btndatalarigoruntule_MouseDown_1);
            this.btndatalarigoruntule.Click += new System.EventHandler(this.btndatalarigoruntule_Click);
            // btndatalarikaydet
            this.btndatalarikaydet.Location = new System.Drawing.Point(180, 220);
            this.btndatalarikaydet.Name = "btndatalarikaydet";
            this.btndatalarikaydet.Size = new System.Drawing.Size(160, 40);
            this.btndatalarikaydet.Text = "DATALARI KAYDET";
            this.btndatalarikaydet.MouseDown += new System.Windows.Forms.MouseEventHandler(this.btndatalarikaydet_MouseDown_1);
            this.btndatalarikaydet.Click += new System.EventHandler(this.btndatalarikaydet_Click);
            // btnkartdosyasi
            this.btnkartdosyasi.Location = new System.Drawing.Point(350, 220);
            this.btnkartdosyasi.Name = "btnkartdosyasi";
            this.btnkartdosyasi.Size = new System.Drawing.Size(160, 40);
            this.btnkartdosyasi.Text = "KART DOSYASI";
            this.btnkartdosyasi.Click += new System.EventHandler(this.btnkartdosyasi_Click);
            // button18
            this.button18.Location = new System.Drawing.Point(520, 220);
            this.button18.Name = "button18";
            this.button18.Size = new System.Drawing.Size(160, 40);
            this.button18.Text = "KURTAR";
            this.button18.Visible = false;
            this.button18.Click += new System.EventHandler(this.button18_Click);
            // pictureBox12
            this.pictureBox12.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.pictureBox12.Location = new System.Drawing.Point(690, 220);
            this.pictureBox12.Name = "pictureBox12";
            this.pictureBox12.Size = new System.Drawing.Size(40, 40);
            this.pictureBox12.MouseDown += new System.Windows.Forms.MouseEventHandler(this.pictureBox12_MouseDown);
            this.pictureBox12.Click += new System.EventHandler(this.pictureBox12_Click);
            // label22
            this.label22.AutoSize = true;
            this.label22.Location = new System.Drawing.Point(10, 273);
            this.label22.Name = "label22";
            this.label22.Text = "KAYIT SAYISI";
            // textBox31
            this.textBox31.Location = new System.Drawing.Point(110, 270);
            this.textBox31.Name = "textBox31";
            this.textBox31.Size = new System.Drawing.Size(70, 20);
            // label23
            this.label23.AutoSize = true;
            this.label23.Location = new System.Drawing.Point(190, 273);
            this.label23.Name = "label23";
            this.label23.Text = "KART HANE SAYISI";
            // textBox32
            this.textBox32.Location = new System.Drawing.Point(300, 270);
            this.textBox32.Name = "textBox32";
            this.textBox32.Size = new System.Drawing.Size(40, 20);
            // radioButton13
            this.radioButton13.Location = new System.Drawing.Point(360, 270);
            this.radioButton13.Name = "radioButton13";
            this.radioButton13.Size = new System.Drawing.Size(150, 20);
            this.radioButton13.Text = "SANİYELİ GÖSTER";
            // radioButton14
            this.radioButton14.Checked = true;
            this.radioButton14.Location = new System.Drawing.Point(520, 270);
            this.radioButton14.Name = "radioButton14";
            this.radioButton14.Size = new System.Drawing.Size(150, 20);
            this.radioButton14.Text = "SANİYESİZ GÖSTER";
            // label24
            this.label24.AutoSize = true;
            this.label24.Location = new System.Drawing.Point(10, 303);
            this.label24.Name = "label24";
            this.label24.Text = "DATA KLASÖRÜ";
            // textBox33
            this.textBox33.Location = new System.Drawing.Point(110, 300);
            this.textBox33.Name = "textBox33";
            this.textBox33.Size = new System.Drawing.Size(390, 20);
            this.textBox33.TextChanged += new System.EventHandler(this.textBox33_TextChanged);
            this.textBox33.MouseClick += new System.Windows.Forms.MouseEventHandler(this.textBox33_MouseClick);
            // label25
            this.label25.AutoSize = true;
            this.label25.Location = new System.Drawing.Point(520, 303);
            this.label25.Name = "label25";
            this.label25.Text = "AYLIK KLASÖR";
            // textBox34
            this.textBox34.Location = new System.Drawing.Point(610, 300);
            this.textBox34.Name = "textBox34";
            this.textBox34.Size = new System.Drawing.Size(390, 20);
            this.textBox34.TextChanged += new System.EventHandler(this.textBox34_TextChanged);
            this.textBox34.MouseClick += new System.Windows.Forms.MouseEventHandler(this.textBox34_MouseClick);
            // listBox5
            this.listBox5.Location = new System.Drawing.Point(10, 335);
            this.listBox5.Name = "listBox5";
            this.listBox5.Size = new System.Drawing.Size(490, 290);
            this.listBox5.MouseDown += new System.Windows.Forms.MouseEventHandler(this.listBox5_MouseDown);
            // listBox7
            this.listBox7.Location = new System.Drawing.Point(510, 335);
            this.listBox7.Name = "listBox7";
            this.listBox7.Size = new System.Drawing.Size(490, 147);
            // listBox9
            this.listBox9.Location = new System.Drawing.Point(510, 490);
            this.listBox9.Name = "listBox9";
            this.listBox9.Size = new System.Drawing.Size(490, 134);
            // dataGridView2
            this.dataGridView2.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this.dataGridView2.Columns.AddRange(new System.Windows.Forms.DataGridViewColumn[] {
            this.col2Ip,
            this.col2Port,
            this.col2Vpn,
            this.col2Sm,
            this.col2IdAd,
            this.col2Durum,
            this.col2Ag,
            this.col2IpTipi});
            this.dataGridView2.Location = new System.Drawing.Point(10, 10);
            this.dataGridView2.Name = "dataGridView2";
            this.dataGridView2.Size = new System.Drawing.Size(620, 170);
            this.dataGridView2.CellEndEdit += new System.Windows.Forms.DataGridViewCellEventHandler(this.dataGridView2_CellEndEdit);
            this.dataGridView2.MouseDown += new System.Windows.Forms.MouseEventHandler(this.dataGridView2_MouseDown);
            // col2Ip
            this.col2Ip.HeaderText = "IP";
            this.col2Ip.Name = "col2Ip";
            this.col2Ip.Width = 100;
            // col2Port
            this.col2Port.HeaderText = "PORT";
            this.col2Port.Name = "col2Port";
            this.col2Port.Width = 50;
            // col2Vpn
            this.col2Vpn.HeaderText = "VPN";
            this.col2Vpn.Name = "col2Vpn";
            this.col2Vpn.Width = 50;
            // col2Sm
            this.col2Sm.HeaderText = "SM";
            this.col2Sm.Name = "col2Sm";
            this.col2Sm.Width = 50;
            // col2IdAd
            this.col2IdAd.HeaderText = "ID + ADI";
            this.col2IdAd.Name = "col2IdAd";
            this.col2IdAd.Width = 120;
            // col2Durum
            this.col2Durum.HeaderText = "DURUM";
            this.col2Durum.Name = "col2Durum";
            this.col2Durum.Width = 50;
            // col2Ag
            this.col2Ag.HeaderText = "AĞ";
            this.col2Ag.Name = "col2Ag";
            this.col2Ag.Width = 50;
            // col2IpTipi
            this.col2IpTipi.HeaderText = "IP TİPİ";
            this.col2IpTipi.Name = "col2IpTipi";
            this.col2IpTipi.Width = 80;
            // label26
            this.label26.AutoSize = true;
            this.label26.Location = new System.Drawing.Point(10, 188);
            this.label26.Name = "label26";
            this.label26.Text = "BU BİLGİSAYARIN IP ADRESİ";
            // textBox20
            this.textBox20.Location = new System.Drawing.Point(190, 185);
            this.textBox20.Name = "textBox20";
            this.textBox20.Size = new System.Drawing.Size(150, 20);
            // label27
            this.label27.AutoSize = true;
            this.label27.Location = new System.Drawing.Point(640, 13);
            this.label27.Name = "label27";
            this.label27.Text = "ŞİRKET";
            // textBox14
            this.textBox14.Location = new System.Drawing.Point(720, 10);
            this.textBox14.Name = "textBox14";
            this.textBox14.Size = new System.Drawing.Size(150, 20);
            this.textBox14.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.textBox14_KeyPress);
            // label28
            this.label28.AutoSize = true;
            this.label28.Location = new System.Drawing.Point(640, 38);
            this.label28.Name = "label28";
            this.label28.Text = "SÜRE";
            // textBox15
            this.textBox15.Location = new System.Drawing.Point(720, 35);
            this.textBox15.Name = "textBox15";
            this.textBox15.Size = new System.Drawing.Size(150, 20);
            this.textBox15.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.textBox15_KeyPress);
            // label29
            this.label29.AutoSize = true;
            this.label29.Location = new System.Drawing.Point(640, 63);
            this.label29.Name = "label29";
            this.label29.Text = "SAYI";
            // textBox16
            this.textBox16.Location = new System.Drawing.Point(720, 60);
            this.textBox16.Name = "textBox16";
            this.textBox16.Size = new System.Drawing.Size(150, 20);
            this.textBox16.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.textBox16_KeyPress);
            // label30
            this.label30.AutoSize = true;
            this.label30.Location = new System.Drawing.Point(640, 88);
            this.label30.Name = "label30";
            this.label30.Text = "KATSAYI";
            // textBox17
            this.textBox17.Location = new System.Drawing.Point(720, 85);
            this.textBox17.Name = "textBox17";
            this.textBox17.Size = new System.Drawing.Size(150, 20);
            this.textBox17.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.textBox17_KeyPress);
            // pictureBox14
            this.pictureBox14.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.pictureBox14.Location = new System.Drawing.Point(880, 10);
            this.pictureBox14.Name = "pictureBox14";
            this.pictureBox14.Size = new System.Drawing.Size(48, 48);
            this.pictureBox14.Click += new System.EventHandler(this.pictureBox14_Click);
            // label31
            this.label31.AutoSize = true;
            this.label31.Location = new System.Drawing.Point(880, 62);
            this.label31.Name = "label31";
            this.label31.Text = "KAYDET";
            // pictureBox17
            this.pictureBox17.Location = new System.Drawing.Point(940, 10);
            this.pictureBox17.Name = "pictureBox17";
            this.pictureBox17.Size = new System.Drawing.Size(48, 48);
            this.pictureBox17.Visible = false;
            // label32
            this.label32.AutoSize = true;
            this.label32.Location = new System.Drawing.Point(10, 218);
            this.label32.Name = "label32";
            this.label32.Text = "KART GRUBU";
            // comboBox2
            this.comboBox2.Location = new System.Drawing.Point(100, 215);
            this.comboBox2.Name = "comboBox2";
            this.comboBox2.Size = new System.Drawing.Size(180, 21);
            // label33
            this.label33.AutoSize = true;
            this.label33.Location = new System.Drawing.Point(10, 243);
            this.label33.Name = "label33";
            this.label33.Text = "İLK KART";
            // textBox49
            this.textBox49.Location = new System.Drawing.Point(100, 240);
            this.textBox49.Name = "textBox49";
            this.textBox49.Size = new System.Drawing.Size(180, 20);
            this.textBox49.KeyUp += new System.Windows.Forms.KeyEventHandler(this.textBox49_KeyUp);
            // label38
            this.label38.AutoSize = true;
            this.label38.Location = new System.Drawing.Point(10, 268);
            this.label38.Name = "label38";
            this.label38.Text = "SON KART";
            // textBox50
            this.textBox50.Location = new System.Drawing.Point(100, 265);
            this.textBox50.Name = "textBox50";
            this.textBox50.Size = new System.Drawing.Size(180, 20);
            this.textBox50.KeyUp += new System.Windows.Forms.KeyEventHandler(this.textBox50_KeyUp);
            // label39
            this.label39.AutoSize = true;
            this.label39.Location = new System.Drawing.Point(10, 293);
            this.label39.Name = "label39";
            this.label39.Text = "YÜKLENEN";
            // textBox51
            this.textBox51.Location = new System.Drawing.Point(100, 290);
            this.textBox51.Name = "textBox51";
            this.textBox51.Size = new System.Drawing.Size(180, 20);
            // button24
            this.button24.Location = new System.Drawing.Point(10, 320);
            this.button24.Name = "button24";
            this.button24.Size = new System.Drawing.Size(240, 30);
            this.button24.Text = "KARTLARI EKLE VE YÜKLE";
            this.button24.Click += new System.EventHandler(this.button24_Click);
            // pictureBox32
            this.pictureBox32.Location = new System.Drawing.Point(255, 320);
            this.pictureBox32.Name = "pictureBox32";
            this.pictureBox32.Size = new System.Drawing.Size(30, 30);
            this.pictureBox32.Visible = false;
            // dataGridView3
            this.dataGridView3.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this.dataGridView3.Columns.AddRange(new System.Windows.Forms.DataGridViewColumn[] {
            this.col3Id,
            this.col3Ad,
            this.col3Sec,
            this.col3Ip,
            this.col3Port});
            this.dataGridView3.Location = new System.Drawing.Point(300, 215);
            this.dataGridView3.Name = "dataGridView3";
            this.dataGridView3.Size = new System.Drawing.Size(330, 140);
            this.dataGridView3.CurrentCellChanged += new System.EventHandler(this.dataGridView3_CurrentCellChanged);
            // col3Id
            this.col3Id.HeaderText = "ID";
            this.col3Id.Name = "col3Id";
            this.col3Id.Width = 40;
            // col3Ad
            this.col3Ad.HeaderText = "ADI";
            this.col3Ad.Name = "col3Ad";
            this.col3Ad.Width = 100;
            // col3Sec
            this.col3Sec.HeaderText = "SEÇ";
            this.col3Sec.Name = "col3Sec";
            this.col3Sec.Width = 40;
            // col3Ip
            this.col3Ip.HeaderText = "IP";
            this.col3Ip.Name = "col3Ip";
            this.col3Ip.Width = 90;
            // col3Port
            this.col3Port.HeaderText = "PORT";
            this.col3Port.Name = "col3Port";
            this.col3Port.Width = 50;
            // button12
            this.button12.Location = new System.Drawing.Point(300, 360);
            this.button12.Name = "button12";
            this.button12.Size = new System.Drawing.Size(200, 30);
            this.button12.Text = "TÜM KARTLARI YÜKLE";
            this.button12.Click += new System.EventHandler(this.button12_Click);
            // pictureBox18
            this.pictureBox18.Location = new System.Drawing.Point(505, 360);
            this.pictureBox18.Name = "pictureBox18";
            this.pictureBox18.Size = new System.Drawing.Size(30, 30);
            this.pictureBox18.Visible = false;
            // listBox4
            this.listBox4.Location = new System.Drawing.Point(10, 400);
            this.listBox4.Name = "listBox4";
            this.listBox4.Size = new System.Drawing.Size(620, 225);
            // label40
            this.label40.AutoSize = true;
            this.label40.Location = new System.Drawing.Point(640, 115);
            this.label40.Name = "label40";
            this.label40.Text = "EXCEL'DEN KART AKTARIMI";
            // button37
            this.button37.Location = new System.Drawing.Point(640, 135);
            this.button37.Name = "button37";
            this.button37.Size = new System.Drawing.Size(100, 25);
            this.button37.Text = "DOSYA SEÇ";
            this.button37.Click += new System.EventHandler(this.button37_Click);
            // textBox81
            this.textBox81.Location = new System.Drawing.Point(745, 137);
            this.textBox81.Name = "textBox81";
            this.textBox81.Size = new System.Drawing.Size(255, 20);
            // label41
            this.label41.AutoSize = true;
            this.label41.Location = new System.Drawing.Point(640, 170);
            this.label41.Name = "label41";
            this.label41.Text = "İLK SATIR";
            // textBox82
            this.textBox82.Location = new System.Drawing.Point(720, 167);
            this.textBox82.Name = "textBox82";
            this.textBox82.Size = new System.Drawing.Size(50, 20);
            this.textBox82.Text = "1";
            this.textBox82.KeyUp += new System.Windows.Forms.KeyEventHandler(this.textBox82_KeyUp);
            // label42
            this.label42.AutoSize = true;
            this.label42.Location = new System.Drawing.Point(640, 198);
            this.label42.Name = "label42";
            this.label42.Text = "KART NO SÜT.";
            // textBox64
            this.textBox64.Location = new System.Drawing.Point(720, 195);
            this.textBox64.Name = "textBox64";
            this.textBox64.Size = new System.Drawing.Size(50, 20);
            this.textBox64.KeyUp += new System.Windows.Forms.KeyEventHandler(this.textBox64_KeyUp);
            // label43
            this.label43.AutoSize = true;
            this.label43.Location = new System.Drawing.Point(820, 198);
            this.label43.Name = "label43";
            this.label43.Text = "ADI SÜT.";
            // textBox65
            this.textBox65.Location = new System.Drawing.Point(900, 195);
            this.textBox65.Name = "textBox65";
            this.textBox65.Size = new System.Drawing.Size(50, 20);
            this.textBox65.KeyUp += new System.Windows.Forms.KeyEventHandler(this.textBox65_KeyUp);
            // label44
            this.label44.AutoSize = true;
            this.label44.Location = new System.Drawing.Point(640, 223);
            this.label44.Name = "label44";
            this.label44.Text = "SOYADI SÜT.";
            // textBox75
            this.textBox75.Location = new System.Drawing.Point(720, 220);
            this.textBox75.Name = "textBox75";
            this.textBox75.Size = new System.Drawing.Size(50, 20);
            this.textBox75.KeyUp += new System.Windows.Forms.KeyEventHandler(this.textBox75_KeyUp);
            // label45
            this.label45.AutoSize = true;
            this.label45.Location = new System.Drawing.Point(820, 223);
            this.label45.Name = "label45";
            this.label45.Text = "SİCİL SÜT.";
            // textBox77
            this.textBox77.Location = new System.Drawing.Point(900, 220);
            this.textBox77.Name = "textBox77";
            this.textBox77.Size = new System.Drawing.Size(50, 20);
            this.textBox77.KeyUp += new System.Windows.Forms.KeyEventHandler(this.textBox77_KeyUp);
            // label46
            this.label46.AutoSize = true;
            this.label46.Location = new System.Drawing.Point(640, 248);
            this.label46.Name = "label46";
            this.label46.Text = "BÖLÜM SÜT.";
            // textBox79
            this.textBox79.Location = new System.Drawing.Point(720, 245);
            this.textBox79.Name = "textBox79";
            this.textBox79.Size = new System.Drawing.Size(50, 20);
            this.textBox79.KeyUp += new System.Windows.Forms.KeyEventHandler(this.textBox79_KeyUp);
            // label47
            this.label47.AutoSize = true;
            this.label47.Location = new System.Drawing.Point(820, 248);
            this.label47.Name = "label47";
            this.label47.Text = "GRUP SÜT.";
            // textBox80
            this.textBox80.Location = new System.Drawing.Point(900, 245);
            this.textBox80.Name = "textBox80";
            this.textBox80.Size = new System.Drawing.Size(50, 20);
            this.textBox80.KeyUp += new System.Windows.Forms.KeyEventHandler(this.textBox80_KeyUp);
            // button38
            this.button38.Location = new System.Drawing.Point(640, 275);
            this.button38.Name = "button38";
            this.button38.Size = new System.Drawing.Size(100, 30);
            this.button38.Text = "ÖNİZLE";
            this.button38.Click += new System.EventHandler(this.button38_Click);
            // button39
            this.button39.Location = new System.Drawing.Point(750, 275);
            this.button39.Name = "button39";
            this.button39.Size = new System.Drawing.Size(100, 30);
            this.button39.Text = "AKTAR";
            this.button39.Click += new System.EventHandler(this.button39_Click);
            // pictureBox2
            this.pictureBox2.Location = new System.Drawing.Point(860, 275);
            this.pictureBox2.Name = "pictureBox2";
            this.pictureBox2.Size = new System.Drawing.Size(30, 30);
            this.pictureBox2.Visible = false;
            // dataGridView14
            this.dataGridView14.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this.dataGridView14.Columns.AddRange(new System.Windows.Forms.DataGridViewColumn[] {
            this.col14KartNo,
            this.col14Ad,
            this.col14Soyad,
            this.col14Sicil,
            this.col14Bolum,
            this.col14Grup});
            this.dataGridView14.Location = new System.Drawing.Point(640, 315);
            this.dataGridView14.Name = "dataGridView14";
            this.dataGridView14.Size = new System.Drawing.Size(360, 310);
            // col14KartNo
            this.col14KartNo.HeaderText = "KART NO";
            this.col14KartNo.Name = "col14KartNo";
            this.col14KartNo.Width = 70;
            // col14Ad
            this.col14Ad.HeaderText = "ADI";
            this.col14Ad.Name = "col14Ad";
            this.col14Ad.Width = 60;
            // col14Soyad
            this.col14Soyad.HeaderText = "SOYADI";
            this.col14Soyad.Name = "col14Soyad";
            this.col14Soyad.Width = 60;
            // col14Sicil
            this.col14Sicil.HeaderText = "SİCİL";
            this.col14Sicil.Name = "col14Sicil";
            this.col14Sicil.Width = 50;
            // col14Bolum
            this.col14Bolum.HeaderText = "BÖLÜM";
            this.col14Bolum.Name = "col14Bolum";
            this.col14Bolum.Width = 60;
            // col14Grup
            this.col14Grup.HeaderText = "GRUP";
            this.col14Grup.Name = "col14Grup";
            this.col14Grup.Width = 50;
            // textBox83
            this.textBox83.Location = new System.Drawing.Point(900, 275);
            this.textBox83.Name = "textBox83";
            this.textBox83.Size = new System.Drawing.Size(10, 20);
            this.textBox83.Visible = false;
            // textBox84
            this.textBox84.Location = new System.Drawing.Point(912, 275);
            this.textBox84.Name = "textBox84";
            this.textBox84.Size = new System.Drawing.Size(10, 20);
            this.textBox84.Visible = false;
            // textBox85
            this.textBox85.Location = new System.Drawing.Point(924, 275);
            this.textBox85.Name = "textBox85";
            this.textBox85.Size = new System.Drawing.Size(10, 20);
            this.textBox85.Visible = false;
            // textBox86
            this.textBox86.Location = new System.Drawing.Point(936, 275);
            this.textBox86.Name = "textBox86";
            this.textBox86.Size = new System.Drawing.Size(10, 20);
            this.textBox86.Visible = false;
            // textBox87
            this.textBox87.Location = new System.Drawing.Point(948, 275);
            this.textBox87.Name = "textBox87";
            this.textBox87.Size = new System.Drawing.Size(10, 20);
            this.textBox87.Visible = false;
            // textBox88
            this.textBox88.Location = new System.Drawing.Point(960, 275);
            this.textBox88.Name = "textBox88";
            this.textBox88.Size = new System.Drawing.Size(10, 20);
            this.textBox88.Visible = false;
            // textBox18
            this.textBox18.Location = new System.Drawing.Point(972, 275);
            this.textBox18.Name = "textBox18";
            this.textBox18.Size = new System.Drawing.Size(10, 20);
            this.textBox18.Visible = false;
            this.textBox18.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.textBox18_KeyPress);
            // textBox23
            this.textBox23.Location = new System.Drawing.Point(984, 275);
            this.textBox23.Name = "textBox23";
            this.textBox23.Size = new System.Drawing.Size(10, 20);
            this.textBox23.Visible = false;
            this.textBox23.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.textBox23_KeyPress);
            // dataGridView13
            this.dataGridView13.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this.dataGridView13.Columns.AddRange(new System.Windows.Forms.DataGridViewColumn[] {
            this.col13Izle,
            this.col13Ip,
            this.col13Port,
            this.col13Id,
            this.col13Ad});
            this.dataGridView13.Location = new System.Drawing.Point(10, 10);
            this.dataGridView13.Name = "dataGridView13";
            this.dataGridView13.Size = new System.Drawing.Size(420, 200);
            this.dataGridView13.Click += new System.EventHandler(this.dataGridView13_Click);
            // col13Izle
            this.col13Izle.HeaderText = "İZLE";
            this.col13Izle.Name = "col13Izle";
            this.col13Izle.Width = 40;
            // col13Ip
            this.col13Ip.HeaderText = "IP";
            this.col13Ip.Name = "col13Ip";
            this.col13Ip.Width = 110;
            // col13Port
            this.col13Port.HeaderText = "PORT";
            this.col13Port.Name = "col13Port";
            this.col13Port.Width = 50;
            // col13Id
            this.col13Id.HeaderText = "ID";
            this.col13Id.Name = "col13Id";
            this.col13Id.Width = 40;
            // col13Ad
            this.col13Ad.HeaderText = "ADI";
            this.col13Ad.Name = "col13Ad";
            this.col13Ad.Width = 130;
            // label48
            this.label48.AutoSize = true;
            this.label48.Location = new System.Drawing.Point(440, 13);
            this.label48.Name = "label48";
            this.label48.Text = "PANEL IP";
            // textBox40
            this.textBox40.Location = new System.Drawing.Point(510, 10);
            this.textBox40.Name = "textBox40";
            this.textBox40.Size = new System.Drawing.Size(120, 20);
            // label49
            this.label49.AutoSize = true;
            this.label49.Location = new System.Drawing.Point(640, 13);
            this.label49.Name = "label49";
            this.label49.Text = "TERMİNAL";
            // textBox27
            this.textBox27.Location = new System.Drawing.Point(710, 10);
            this.textBox27.Name = "textBox27";
            this.textBox27.Size = new System.Drawing.Size(50, 20);
            // button23
            this.button23.Location = new System.Drawing.Point(780, 5);
            this.button23.Name = "button23";
            this.button23.Size = new System.Drawing.Size(150, 30);
            this.button23.Text = "SONRAKİ PANEL";
            this.button23.Click += new System.EventHandler(this.button23_Click);
            // label34
            this.label34.AutoSize = true;
            this.label34.Location = new System.Drawing.Point(440, 50);
            this.label34.Name = "label34";
            this.label34.Text = "1- OKUYUCU";
            // pictureBox24
            this.pictureBox24.Location = new System.Drawing.Point(440, 70);
            this.pictureBox24.Name = "pictureBox24";
            this.pictureBox24.Size = new System.Drawing.Size(60, 60);
            this.pictureBox24.Visible = false;
            // pictureBox23
            this.pictureBox23.Location = new System.Drawing.Point(440, 70);
            this.pictureBox23.Name = "pictureBox23";
            this.pictureBox23.Size = new System.Drawing.Size(60, 60);
            // button19
            this.button19.Location = new System.Drawing.Point(440, 135);
            this.button19.Name = "button19";
            this.button19.Size = new System.Drawing.Size(120, 30);
            this.button19.Text = "KAPI 1 AÇ";
            this.button19.Click += new System.EventHandler(this.button19_Click);
            // textBox45
            this.textBox45.Location = new System.Drawing.Point(440, 170);
            this.textBox45.Name = "textBox45";
            this.textBox45.Size = new System.Drawing.Size(40, 20);
            // textBox41
            this.textBox41.Location = new System.Drawing.Point(485, 170);
            this.textBox41.Name = "textBox41";
            this.textBox41.Size = new System.Drawing.Size(40, 20);
            this.textBox41.Visible = false;
            // label35
            this.label35.AutoSize = true;
            this.label35.Location = new System.Drawing.Point(580, 50);
            this.label35.Name = "label35";
            this.label35.Text = "2- OKUYUCU";
            // pictureBox25
            this.pictureBox25.Location = new System.Drawing.Point(580, 70);
            this.pictureBox25.Name = "pictureBox25";
            this.pictureBox25.Size = new System.Drawing.Size(60, 60);
            this.pictureBox25.Visible = false;
            // pictureBox22
            this.pictureBox22.Location = new System.Drawing.Point(580, 70);
            this.pictureBox22.Name = "pictureBox22";
            this.pictureBox22.Size = new System.Drawing.Size(60, 60);
            // button20
            this.button20.Location = new System.Drawing.Point(580, 135);
            this.button20.Name = "button20";
            this.button20.Size = new System.Drawing.Size(120, 30);
            this.button20.Text = "KAPI 2 AÇ";
            this.button20.Click += new System.EventHandler(this.button20_Click);
            // textBox46
            this.textBox46.Location = new System.Drawing.Point(580, 170);
            this.textBox46.Name = "textBox46";
            this.textBox46.Size = new System.Drawing.Size(40, 20);
            // textBox42
            this.textBox42.Location = new System.Drawing.Point(625, 170);
            this.textBox42.Name = "textBox42";
            this.textBox42.Size = new System.Drawing.Size(40, 20);
            this.textBox42.Visible = false;
            // label36
            this.label36.AutoSize = true;
            this.label36.Location = new System.Drawing.Point(720, 50);
            this.label36.Name = "label36";
            this.label36.Text = "3- OKUYUCU";
            // pictureBox26
            this.pictureBox26.Location = new System.Drawing.Point(720, 70);
            this.pictureBox26.Name = "pictureBox26";
            this.pictureBox26.Size = new System.Drawing.Size(60, 60);
            this.pictureBox26.Visible = false;
            // pictureBox21
            this.pictureBox21.Location = new System.Drawing.Point(720, 70);
            this.pictureBox21.Name = "pictureBox21";
            this.pictureBox21.Size = new System.Drawing.Size(60, 60);
            // button21
            this.button21.Location = new System.Drawing.Point(720, 135);
            this.button21.Name = "button21";
            this.button21.Size = new System.Drawing.Size(120, 30);
            this.button21.Text = "KAPI 3 AÇ";
            this.button21.Click += new System.EventHandler(this.button21_Click);
            // textBox47
            this.textBox47.Location = new System.Drawing.Point(720, 170);
            this.textBox47.Name = "textBox47";
            this.textBox47.Size = new System.Drawing.Size(40, 20);
            // textBox43
            this.textBox43.Location = new System.Drawing.Point(765, 170);
            this.textBox43.Name = "textBox43";
            this.textBox43.Size = new System.Drawing.Size(40, 20);
            this.textBox43.Visible = false;
            // label37
            this.label37.AutoSize = true;
            this.label37.Location = new System.Drawing.Point(860, 50);
            this.label37.Name = "label37";
            this.label37.Text = "4- OKUYUCU";
            // pictureBox27
            this.pictureBox27.Location = new System.Drawing.Point(860, 70);
            this.pictureBox27.Name = "pictureBox27";
            this.pictureBox27.Size = new System.Drawing.Size(60, 60);
            this.pictureBox27.Visible = false;
            // pictureBox20
            this.pictureBox20.Location = new System.Drawing.Point(860, 70);
            this.pictureBox20.Name = "pictureBox20";
            this.pictureBox20.Size = new System.Drawing.Size(60, 60);
            // button22
            this.button22.Location = new System.Drawing.Point(860, 135);
            this.button22.Name = "button22";
            this.button22.Size = new System.Drawing.Size(120, 30);
            this.button22.Text = "KAPI 4 AÇ";
            this.button22.Click += new System.EventHandler(this.button22_Click);
            // textBox48
            this.textBox48.Location = new System.Drawing.Point(860, 170);
            this.textBox48.Name = "textBox48";
            this.textBox48.Size = new System.Drawing.Size(40, 20);
            // textBox44
            this.textBox44.Location = new System.Drawing.Point(905, 170);
            this.textBox44.Name = "textBox44";
            this.textBox44.Size = new System.Drawing.Size(40, 20);
            this.textBox44.Visible = false;
            // textBox39
            this.textBox39.Location = new System.Drawing.Point(440, 195);
            this.textBox39.Name = "textBox39";
            this.textBox39.Size = new System.Drawing.Size(40, 20);
            this.textBox39.Visible = false;
            // textBox61
            this.textBox61.Location = new System.Drawing.Point(485, 195);
            this.textBox61.Name = "textBox61";
            this.textBox61.Size = new System.Drawing.Size(40, 20);
            this.textBox61.Visible = false;
            // textBox63
            this.textBox63.Location = new System.Drawing.Point(530, 195);
            this.textBox63.Name = "textBox63";
            this.textBox63.Size = new System.Drawing.Size(40, 20);
            this.textBox63.Visible = false;
            // pictureBox8
            this.pictureBox8.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.pictureBox8.Location = new System.Drawing.Point(10, 220);
            this.pictureBox8.Name = "pictureBox8";
            this.pictureBox8.Size = new System.Drawing.Size(150, 180);
            this.pictureBox8.SizeMode = System.Windows.Forms.PictureBoxSizeMode.Zoom;
            // textBox12
            this.textBox12.Location = new System.Drawing.Point(170, 220);
            this.textBox12.Name = "textBox12";
            this.textBox12.Size = new System.Drawing.Size(430, 20);
            // textBox13
            this.textBox13.Location = new System.Drawing.Point(170, 245);
            this.textBox13.Name = "textBox13";
            this.textBox13.Size = new System.Drawing.Size(430, 20);
            // dataGridView18
            this.dataGridView18.AllowUserToAddRows = false;
            this.dataGridView18.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this.dataGridView18.Columns.AddRange(new System.Windows.Forms.DataGridViewColumn[] {
            this.col18KartNo,
            this.col18Sicil,
            this.col18Ad,
            this.col18Soyad,
            this.col18Saat,
            this.col18Okuyucu});
            this.dataGridView18.Location = new System.Drawing.Point(10, 410);
            this.dataGridView18.Name = "dataGridView18";
            this.dataGridView18.ReadOnly = true;
            this.dataGridView18.Size = new System.Drawing.Size(990, 220);
            // col18KartNo
            this.col18KartNo.HeaderText = "KART NO";
            this.col18KartNo.Name = "col18KartNo";
            this.col18KartNo.Width = 100;
            // col18Sicil
            this.col18Sicil.HeaderText = "SİCİL";
            this.col18Sicil.Name = "col18Sicil";
            this.col18Sicil.Width = 100;
            // col18Ad
            this.col18Ad.HeaderText = "ADI";
            this.col18Ad.Name = "col18Ad";
            this.col18Ad.Width = 150;
            // col18Soyad
            this.col18Soyad.HeaderText = "SOYADI";
            this.col18Soyad.Name = "col18Soyad";
            this.col18Soyad.Width = 150;
            // col18Saat
            this.col18Saat.HeaderText = "SAAT";
            this.col18Saat.Name = "col18Saat";
            this.col18Saat.Width = 80;
            // col18Okuyucu
            this.col18Okuyucu.HeaderText = "OKUYUCU";
            this.col18Okuyucu.Name = "col18Okuyucu";
            this.col18Okuyucu.Width = 300;
            // dataGridView25
            this.dataGridView25.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this.dataGridView25.Columns.AddRange(new System.Windows.Forms.DataGridViewColumn[] {
            this.col25Kullanici,
            this.col25Sifre,
            this.col25Tarih,
            this.col25KartEkle,
            this.col25KartSil,
            this.col25Yetki3,
            this.col25Yetki4,
            this.col25Yetki5,
            this.col25Yetki6,
            this.col25Yetki7,
            this.col25Yetki8,
            this.col25Yetki9,
            this.col25Yetki10,
            this.col25Yetki11,
            this.col25Aciklama});
            this.dataGridView25.Location = new System.Drawing.Point(10, 10);
            this.dataGridView25.Name = "dataGridView25";
            this.dataGridView25.Size = new System.Drawing.Size(990, 520);
            this.dataGridView25.MouseDown += new System.Windows.Forms.MouseEventHandler(this.dataGridView25_MouseDown);
            // col25Kullanici
            this.col25Kullanici.HeaderText = "KULLANICI";
            this.col25Kullanici.Name = "col25Kullanici";
            this.col25Kullanici.Width = 100;
            // col25Sifre
            this.col25Sifre.HeaderText = "ŞİFRE";
            this.col25Sifre.Name = "col25Sifre";
            this.col25Sifre.Width = 80;
            // col25Tarih
            this.col25Tarih.HeaderText = "TARİH";
            this.col25Tarih.Name = "col25Tarih";
            this.col25Tarih.Width = 110;
            // col25KartEkle
            this.col25KartEkle.HeaderText = "KART EKLE";
            this.col25KartEkle.Name = "col25KartEkle";
            this.col25KartEkle.Width = 55;
            // col25KartSil
            this.col25KartSil.HeaderText = "KART SİL";
            this.col25KartSil.Name = "col25KartSil";
            this.col25KartSil.Width = 55;
            // col25Yetki3
            this.col25Yetki3.HeaderText = "YETKİ 3";
            this.col25Yetki3.Name = "col25Yetki3";
            this.col25Yetki3.Width = 55;
            // col25Yetki4
            this.col25Yetki4.HeaderText = "YETKİ 4";
            this.col25Yetki4.Name = "col25Yetki4";
            this.col25Yetki4.Width = 55;
            // col25Yetki5
            this.col25Yetki5.HeaderText = "YETKİ 5";
            this.col25Yetki5.Name = "col25Yetki5";
            this.col25Yetki5.Width = 55;
            // col25Yetki6
            this.col25Yetki6.HeaderText = "YETKİ 6";
            this.col25Yetki6.Name = "col25Yetki6";
            this.col25Yetki6.Width = 55;
            // col25Yetki7
            this.col25Yetki7.HeaderText = "YETKİ 7";
            this.col25Yetki7.Name = "col25Yetki7";
            this.col25Yetki7.Width = 55;
            // col25Yetki8
            this.col25Yetki8.HeaderText = "YETKİ 8";
            this.col25Yetki8.Name = "col25Yetki8";
            this.col25Yetki8.Width = 55;
            // col25Yetki9
            this.col25Yetki9.HeaderText = "YETKİ 9";
            this.col25Yetki9.Name = "col25Yetki9";
            this.col25Yetki9.Width = 55;
            // col25Yetki10
            this.col25Yetki10.HeaderText = "YETKİ 10";
            this.col25Yetki10.Name = "col25Yetki10";
            this.col25Yetki10.Width = 55;
            // col25Yetki11
            this.col25Yetki11.HeaderText = "YETKİ 11";
            this.col25Yetki11.Name = "col25Yetki11";
            this.col25Yetki11.Width = 55;
            // col25Aciklama
            this.col25Aciklama.HeaderText = "AÇIKLAMA";
            this.col25Aciklama.Name = "col25Aciklama";
            this.col25Aciklama.Width = 150;
            // btnkaydetkullanici
            this.btnkaydetkullanici.Location = new System.Drawing.Point(10, 540);
            this.btnkaydetkullanici.Name = "btnkaydetkullanici";
            this.btnkaydetkullanici.Size = new System.Drawing.Size(150, 40);
            this.btnkaydetkullanici.Text = "KAYDET";
            this.btnkaydetkullanici.Click += new System.EventHandler(this.btnkaydetkullanici_Click);
            // pictureBox30
            this.pictureBox30.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.pictureBox30.Location = new System.Drawing.Point(170, 540);
            this.pictureBox30.Name = "pictureBox30";
            this.pictureBox30.Size = new System.Drawing.Size(40, 40);
            this.pictureBox30.Click += new System.EventHandler(this.pictureBox30_Click);
            // pictureBox33
            this.pictureBox33.Location = new System.Drawing.Point(220, 540);
            this.pictureBox33.Name = "pictureBox33";
            this.pictureBox33.Size = new System.Drawing.Size(40, 40);
            this.pictureBox33.Visible = false;
            // label50
            this.label50.AutoSize = true;
            this.label50.Location = new System.Drawing.Point(10, 13);
            this.label50.Name = "label50";
            this.label50.Text = "TC KİMLİK NO";
            // textBox54
            this.textBox54.Location = new System.Drawing.Point(155, 10);
            this.textBox54.Name = "textBox54";
            this.textBox54.Size = new System.Drawing.Size(170, 20);
            this.textBox54.TextChanged += new System.EventHandler(this.textBox54_TextChanged);
            this.textBox54.KeyUp += new System.Windows.Forms.KeyEventHandler(this.textBox54_KeyUp);
            // label51
            this.label51.AutoSize = true;
            this.label51.Location = new System.Drawing.Point(10, 38);
            this.label51.Name = "label51";
            this.label51.Text = "KART NO";
            // textBox74
            this.textBox74.Location = new System.Drawing.Point(155, 35);
            this.textBox74.Name = "textBox74";
            this.textBox74.Size = new System.Drawing.Size(170, 20);
            this.textBox74.KeyUp += new System.Windows.Forms.KeyEventHandler(this.textBox74_KeyUp);
            this.textBox74.Leave += new System.EventHandler(this.textBox74_Leave);
            // label52
            this.label52.AutoSize = true;
            this.label52.Location = new System.Drawing.Point(10, 63);
            this.label52.Name = "label52";
            this.label52.Text = "ADI";
            // textBox72
            this.textBox72.Location = new System.Drawing.Point(155, 60);
            this.textBox72.Name = "textBox72";
            this.textBox72.Size = new System.Drawing.Size(170, 20);
            // label53
            this.label53.AutoSize = true;
            this.label53.Location = new System.Drawing.Point(10, 88);
            this.label53.Name = "label53";
            this.label53.Text = "SOYADI";
            // textBox71
            this.textBox71.Location = new System.Drawing.Point(155, 85);
            this.textBox71.Name = "textBox71";
            this.textBox71.Size = new System.Drawing.Size(170, 20);
            // label54
            this.label54.AutoSize = true;
            this.label54.Location = new System.Drawing.Point(10, 113);
            this.label54.Name = "label54";
            this.label54.Text = "KOD";
            // textBox73
            this.textBox73.Location = new System.Drawing.Point(155, 110);
            this.textBox73.Name = "textBox73";
            this.textBox73.Size = new System.Drawing.Size(170, 20);
            // label55
            this.label55.AutoSize = true;
            this.label55.Location = new System.Drawing.Point(10, 138);
            this.label55.Name = "label55";
            this.label55.Text = "FİRMA";
            // textBox67
            this.textBox67.Location = new System.Drawing.Point(155, 135);
            this.textBox67.Name = "textBox67";
            this.textBox67.Size = new System.Drawing.Size(170, 20);
            // label56
            this.label56.AutoSize = true;
            this.label56.Location = new System.Drawing.Point(10, 163);
            this.label56.Name = "label56";
            this.label56.Text = "AÇIKLAMA";
            // textBox68
            this.textBox68.Location = new System.Drawing.Point(155, 160);
            this.textBox68.Name = "textBox68";
            this.textBox68.Size = new System.Drawing.Size(170, 20);
            // label57
            this.label57.AutoSize = true;
            this.label57.Location = new System.Drawing.Point(10, 188);
            this.label57.Name = "label57";
            this.label57.Text = "KİŞİ SAYISI";
            // textBox78
            this.textBox78.Location = new System.Drawing.Point(155, 185);
            this.textBox78.Name = "textBox78";
            this.textBox78.Size = new System.Drawing.Size(170, 20);
            this.textBox78.Text = "1";
            // label58
            this.label58.AutoSize = true;
            this.label58.Location = new System.Drawing.Point(10, 213);
            this.label58.Name = "label58";
            this.label58.Text = "TELEFON";
            // maskedTextBox1
            this.maskedTextBox1.Location = new System.Drawing.Point(155, 210);
            this.maskedTextBox1.Name = "maskedTextBox1";
            this.maskedTextBox1.Size = new System.Drawing.Size(170, 20);
            // label59
            this.label59.AutoSize = true;
            this.label59.Location = new System.Drawing.Point(10, 238);
            this.label59.Name = "label59";
            this.label59.Text = "ZİYARET EDİLEN ADI";
            // textBox69
            this.textBox69.Location = new System.Drawing.Point(155, 235);
            this.textBox69.Name = "textBox69";
            this.textBox69.Size = new System.Drawing.Size(170, 20);
            // label60
            this.label60.AutoSize = true;
            this.label60.Location = new System.Drawing.Point(10, 263);
            this.label60.Name = "label60";
            this.label60.Text = "ZİYARET EDİLEN SOYADI";
            // textBox76
            this.textBox76.Location = new System.Drawing.Point(155, 260);
            this.textBox76.Name = "textBox76";
            this.textBox76.Size = new System.Drawing.Size(170, 20);
            // label61
            this.label61.AutoSize = true;
            this.label61.Location = new System.Drawing.Point(10, 288);
            this.label61.Name = "label61";
            this.label61.Text = "BÖLÜM";
            // comboBox5
            this.comboBox5.Location = new System.Drawing.Point(155, 285);
            this.comboBox5.Name = "comboBox5";
            this.comboBox5.Size = new System.Drawing.Size(170, 21);
            // label62
            this.label62.AutoSize = true;
            this.label62.Location = new System.Drawing.Point(10, 313);
            this.label62.Name = "label62";
            this.label62.Text = "ROTA";
            // comboBox6
            this.comboBox6.Location = new System.Drawing.Point(155, 310);
            this.comboBox6.Name = "comboBox6";
            this.comboBox6.Size = new System.Drawing.Size(170, 21);
            this.comboBox6.MouseDown += new System.Windows.Forms.MouseEventHandler(this.comboBox6_MouseDown);
            this.comboBox6.SelectedIndexChanged += new System.EventHandler(this.comboBox6_SelectedIndexChanged);
            this.comboBox6.TextChanged += new System.EventHandler(this.comboBox6_TextChanged);
            // label63
            this.label63.AutoSize = true;
            this.label63.Location = new System.Drawing.Point(10, 338);
            this.label63.Name = "label63";
            this.label63.Text = "GİRİŞ ZAMANI";
            // dateTimePicker8
            this.dateTimePicker8.Location = new System.Drawing.Point(155, 335);
            this.dateTimePicker8.Name = "dateTimePicker8";
            this.dateTimePicker8.Size = new System.Drawing.Size(170, 20);
            // button29
            this.button29.Location = new System.Drawing.Point(10, 370);
            this.button29.Name = "button29";
            this.button29.Size = new System.Drawing.Size(150, 35);
            this.button29.Text = "KAYDET";
            this.button29.Click += new System.EventHandler(this.button29_Click);
            // pictureBox13
            this.pictureBox13.Location = new System.Drawing.Point(165, 370);
            this.pictureBox13.Name = "pictureBox13";
            this.pictureBox13.Size = new System.Drawing.Size(35, 35);
            this.pictureBox13.Visible = false;
            // button26
            this.button26.Location = new System.Drawing.Point(210, 370);
            this.button26.Name = "button26";
            this.button26.Size = new System.Drawing.Size(115, 35);
            this.button26.Text = "ÇIKIŞ YAP";
            this.button26.Click += new System.EventHandler(this.button26_Click);
            // pictureBox35
            this.pictureBox35.Location = new System.Drawing.Point(330, 370);
            this.pictureBox35.Name = "pictureBox35";
            this.pictureBox35.Size = new System.Drawing.Size(35, 35);
            this.pictureBox35.Visible = false;
            // pictureBox28
            this.pictureBox28.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.pictureBox28.Location = new System.Drawing.Point(340, 10);
            this.pictureBox28.Name = "pictureBox28";
            this.pictureBox28.Size = new System.Drawing.Size(160, 190);
            this.pictureBox28.SizeMode = System.Windows.Forms.PictureBoxSizeMode.Zoom;
            // button33
            this.button33.Location = new System.Drawing.Point(340, 205);
            this.button33.Name = "button33";
            this.button33.Size = new System.Drawing.Size(160, 30);
            this.button33.Text = "FOTOĞRAF ÇEK";
            this.button33.Click += new System.EventHandler(this.button33_Click);
            // button32
            this.button32.Location = new System.Drawing.Point(340, 240);
            this.button32.Name = "button32";
            this.button32.Size = new System.Drawing.Size(160, 30);
            this.button32.Text = "ROTA TANIMLA";
            this.button32.Click += new System.EventHandler(this.button32_Click);
            // button30
            this.button30.Location = new System.Drawing.Point(340, 275);
            this.button30.Name = "button30";
            this.button30.Size = new System.Drawing.Size(160, 30);
            this.button30.Text = "FORM 6";
            this.button30.Click += new System.EventHandler(this.button30_Click);
            // button31
            this.button31.Location = new System.Drawing.Point(340, 310);
            this.button31.Name = "button31";
            this.button31.Size = new System.Drawing.Size(160, 30);
            this.button31.Text = "FORM 7";
            this.button31.Click += new System.EventHandler(this.button31_Click);
            // dataGridView28
            this.dataGridView28.AllowUserToAddRows = false;
            this.dataGridView28.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this.dataGridView28.Columns.AddRange(new System.Windows.Forms.DataGridViewColumn[] {
            this.col28Sec,
            this.col28Grup,
            this.col28Tanim});
            this.dataGridView28.Location = new System.Drawing.Point(510, 10);
            this.dataGridView28.Name = "dataGridView28";
            this.dataGridView28.Size = new System.Drawing.Size(240, 190);
            this.dataGridView28.CurrentCellChanged += new System.EventHandler(this.dataGridView28_CurrentCellChanged);
            // col28Sec
            this.col28Sec.HeaderText = "SEÇ";
            this.col28Sec.Name = "col28Sec";
            this.col28Sec.Width = 40;
            // col28Grup
            this.col28Grup.HeaderText = "GRUP";
            this.col28Grup.Name = "col28Grup";
            this.col28Grup.Width = 60;
            // col28Tanim
            this.col28Tanim.HeaderText = "TANIM";
            this.col28Tanim.Name = "col28Tanim";
            this.col28Tanim.Width = 100;
            // dataGridView27
            this.dataGridView27.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this.dataGridView27.Columns.AddRange(new System.Windows.Forms.DataGridViewColumn[] {
            this.col27Sec,
            this.col27Kapi,
            this.col27Terminal,
            this.col27Okuyucu});
            this.dataGridView27.Location = new System.Drawing.Point(760, 10);
            this.dataGridView27.Name = "dataGridView27";
            this.dataGridView27.Size = new System.Drawing.Size(240, 190);
            // col27Sec
            this.col27Sec.HeaderText = "SEÇ";
            this.col27Sec.Name = "col27Sec";
            this.col27Sec.Width = 40;
            // col27Kapi
            this.col27Kapi.HeaderText = "KAPI";
            this.col27Kapi.Name = "col27Kapi";
            this.col27Kapi.Width = 90;
            // col27Terminal
            this.col27Terminal.HeaderText = "TERM";
            this.col27Terminal.Name = "col27Terminal";
            this.col27Terminal.Width = 45;
            // col27Okuyucu
            this.col27Okuyucu.HeaderText = "OKU";
            this.col27Okuyucu.Name = "col27Okuyucu";
            this.col27Okuyucu.Width = 45;
            // dataGridView26
            this.dataGridView26.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this.dataGridView26.Columns.AddRange(new System.Windows.Forms.DataGridViewColumn[] {
            this.col26Id,
            this.col26KartNo,
            this.col26Giris,
            this.col26Ad,
            this.col26Soyad});
            this.dataGridView26.Location = new System.Drawing.Point(510, 210);
            this.dataGridView26.Name = "dataGridView26";
            this.dataGridView26.ReadOnly = true;
            this.dataGridView26.Size = new System.Drawing.Size(490, 380);
            this.dataGridView26.Click += new System.EventHandler(this.dataGridView26_Click);
            // col26Id
            this.col26Id.HeaderText = "ID";
            this.col26Id.Name = "col26Id";
            this.col26Id.Width = 50;
            // col26KartNo
            this.col26KartNo.HeaderText = "KART NO";
            this.col26KartNo.Name = "col26KartNo";
            this.col26KartNo.Width = 90;
            // col26Giris
            this.col26Giris.HeaderText = "GİRİŞ TARİHİ";
            this.col26Giris.Name = "col26Giris";
            this.col26Giris.Width = 120;
            // col26Ad
            this.col26Ad.HeaderText = "ADI";
            this.col26Ad.Name = "col26Ad";
            this.col26Ad.Width = 90;
            // col26Soyad
            this.col26Soyad.HeaderText = "SOYADI";
            this.col26Soyad.Name = "col26Soyad";
            this.col26Soyad.Width = 90;
            // label64
            this.label64.AutoSize = true;
            this.label64.Location = new System.Drawing.Point(510, 603);
            this.label64.Name = "label64";
            this.label64.Text = "İÇERİDEKİ ZİYARETÇİ";
            // textBox70
            this.textBox70.Location = new System.Drawing.Point(650, 600);
            this.textBox70.Name = "textBox70";
            this.textBox70.Size = new System.Drawing.Size(60, 20);
            // textBox55
            this.textBox55.Location = new System.Drawing.Point(10, 420);
            this.textBox55.Name = "textBox55";
            this.textBox55.Size = new System.Drawing.Size(30, 20);
            this.textBox55.Visible = false;
            // textBox58
            this.textBox58.Location = new System.Drawing.Point(45, 420);
            this.textBox58.Name = "textBox58";
            this.textBox58.Size = new System.Drawing.Size(30, 20);
            this.textBox58.Text = "0";
            this.textBox58.Visible = false;
            // textBox60
            this.textBox60.Location = new System.Drawing.Point(80, 420);
            this.textBox60.Name = "textBox60";
            this.textBox60.Size = new System.Drawing.Size(30, 20);
            this.textBox60.Visible = false;
            // textBox56
            this.textBox56.Location = new System.Drawing.Point(115, 420);
            this.textBox56.Name = "textBox56";
            this.textBox56.Size = new System.Drawing.Size(30, 20);
            this.textBox56.Text = "0";
            this.textBox56.Visible = false;
            // textBox57
            this.textBox57.Location = new System.Drawing.Point(150, 420);
            this.textBox57.Name = "textBox57";
            this.textBox57.Size = new System.Drawing.Size(30, 20);
            this.textBox57.Text = "0";
            this.textBox57.Visible = false;
            // textBox59
            this.textBox59.Location = new System.Drawing.Point(185, 420);
            this.textBox59.Name = "textBox59";
            this.textBox59.Size = new System.Drawing.Size(30, 20);
            this.textBox59.Visible = false;
            // contextMenuStrip2
            this.contextMenuStrip2.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.kAPIGEÇİŞRAPORUToolStripMenuItem,
            this.sAATARALIĞIGEÇİŞLERİToolStripMenuItem,
            this.kAPIAÇMARAPORUToolStripMenuItem});
            this.contextMenuStrip2.Name = "contextMenuStrip2";
            this.contextMenuStrip2.Size = new System.Drawing.Size(210, 70);
            // kAPIGEÇİŞRAPORUToolStripMenuItem
            this.kAPIGEÇİŞRAPORUToolStripMenuItem.Name = "kAPIGEÇİŞRAPORUToolStripMenuItem";
            this.kAPIGEÇİŞRAPORUToolStripMenuItem.Size = new System.Drawing.Size(209, 22);
            this.kAPIGEÇİŞRAPORUToolStripMenuItem.Text = "KAPI GEÇİŞ RAPORU";
            this.kAPIGEÇİŞRAPORUToolStripMenuItem.Click += new System.EventHandler(this.kAPIGEÇİŞRAPORUToolStripMenuItem_Click);
            // sAATARALIĞIGEÇİŞLERİToolStripMenuItem
            this.sAATARALIĞIGEÇİŞLERİToolStripMenuItem.Name = "sAATARALIĞIGEÇİŞLERİToolStripMenuItem";
            this.sAATARALIĞIGEÇİŞLERİToolStripMenuItem.Size = new System.Drawing.Size(209, 22);
            this.sAATARALIĞIGEÇİŞLERİToolStripMenuItem.Text = "SAAT ARALIĞI GEÇİŞLERİ";
            this.sAATARALIĞIGEÇİŞLERİToolStripMenuItem.Click += new System.EventHandler(this.sAATARALIĞIGEÇİŞLERİToolStripMenuItem_Click);
            // kAPIAÇMARAPORUToolStripMenuItem
            this.kAPIAÇMARAPORUToolStripMenuItem.Name = "kAPIAÇMARAPORUToolStripMenuItem";
            this.kAPIAÇMARAPORUToolStripMenuItem.Size = new System.Drawing.Size(209, 22);
            this.kAPIAÇMARAPORUToolStripMenuItem.Text = "KAPI AÇMA RAPORU";
            this.kAPIAÇMARAPORUToolStripMenuItem.Click += new System.EventHandler(this.kAPIAÇMARAPORUToolStripMenuItem_Click);
            // timer1
            this.timer1.Tick += new System.EventHandler(this.timer1_Tick);
            // timer2
            this.timer2.Tick += new System.EventHandler(this.timer2_Tick);
            // timer3
            this.timer3.Tick += new System.EventHandler(this.timer3_Tick);
            // timer4
            this.timer4.Tick += new System.EventHandler(this.timer4_Tick);
            // timer5
            this.timer5.Tick += new System.EventHandler(this.timer5_Tick);
            // timer6
            this.timer6.Tick += new System.EventHandler(this.timer6_Tick);
            // timer7
            this.timer7.Tick += new System.EventHandler(this.timer7_Tick);
            // timer8
            this.timer8.Tick += new System.EventHandler(this.timer8_Tick);
            // timer9
            this.timer9.Tick += new System.EventHandler(this.timer9_Tick_1);
            // timer10
            this.timer10.Tick += new System.EventHandler(this.timer10_Tick);
            // timer11
            this.timer11.Interval = 1000;
            this.timer11.Tick += new System.EventHandler(this.timer11_Tick);
            // timer12
            this.timer12.Tick += new System.EventHandler(this.timer12_Tick);
            // timer13
            this.timer13.Tick += new System.EventHandler(this.timer13_Tick);
            // timer14
            this.timer14.Tick += new System.EventHandler(this.timer14_Tick);
            // timer15
            this.timer15.Tick += new System.EventHandler(this.timer15_Tick);
            // timer17
            this.timer17.Tick += new System.EventHandler(this.timer17_Tick);
            // timer18
            this.timer18.Tick += new System.EventHandler(this.timer18_Tick);
            // openFileDialog1
            this.openFileDialog1.FileName = "";
            this.openFileDialog1.FileOk += new System.ComponentModel.CancelEventHandler(this.openFileDialog1_FileOk);
            // Form2
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(1200, 720);
            this.Controls.Add(this.buttononline);
            this.Controls.Add(this.buttonkartlar);
            this.Controls.Add(this.buttonrapor);
            this.Controls.Add(this.buttondataindir);
            this.Controls.Add(this.buttontanitim);
            this.Controls.Add(this.buttonkullanici);
            this.Controls.Add(this.buttonayar);
            this.Controls.Add(this.buttonziyaretci);
            this.Controls.Add(this.picboxinfo);
            this.Controls.Add(this.textBox62);
            this.Controls.Add(this.textBox66);
            this.Controls.Add(this.rchmesaj);
            this.Controls.Add(this.progressBar1);
            this.Controls.Add(this.panelilk);
            this.Controls.Add(this.panelkart);
            this.Controls.Add(this.panelonline);
            this.Controls.Add(this.panelrapor);
            this.Controls.Add(this.paneldataindir);
            this.Controls.Add(this.paneltanitim);
            this.Controls.Add(this.panelkullanici);
            this.Controls.Add(this.panelziyaretci);
            this.Name = "Form2";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "PANEL OPERATÖR";
            this.Load += new System.EventHandler(this.Form2_Load);
            this.panelilk.ResumeLayout(false);
            this.panelilk.PerformLayout();
            this.panelkart.ResumeLayout(false);
            this.panelkart.PerformLayout();
            this.panelonline.ResumeLayout(false);
            this.panelonline.PerformLayout();
            this.panelrapor.ResumeLayout(false);
            this.panelrapor.PerformLayout();
            this.paneldataindir.ResumeLayout(false);
            this.paneldataindir.PerformLayout();
            this.paneltanitim.ResumeLayout(false);
            this.paneltanitim.PerformLayout();
            this.panelkullanici.ResumeLayout(false);
            this.panelkullanici.PerformLayout();
            this.panelziyaretci.ResumeLayout(false);
            this.panelziyaretci.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.dataGridView5)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.dataGridView6)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.dataGridView7)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.dataGridView4)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.dataGridView8)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.dataGridView9)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.dataGridView10)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.dataGridView11)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.dataGridView12)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.dataGridView1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.dataGridView2)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.dataGridView3)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.dataGridView14)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.dataGridView13)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.dataGridView18)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.dataGridView25)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.dataGridView28)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.dataGridView27)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.dataGridView26)).EndInit();
            this.contextMenuStrip2.ResumeLayout(false);
            this.ResumeLayout(false);
        }

        #endregion

        private System.Windows.Forms.Button buttononline;
        private System.Windows.Forms.Button buttonkartlar;
        private System.Windows.Forms.Button buttonrapor;
        private System.Windows.Forms.Button buttondataindir;
        private System.Windows.Forms.Button buttontanitim;
        private System.Windows.Forms.Button buttonkullanici;
        private System.Windows.Forms.Button buttonayar;
        private System.Windows.Forms.Button buttonziyaretci;
        private System.Windows.Forms.PictureBox picboxinfo;
        private System.Windows.Forms.TextBox textBox62;
        private System.Windows.Forms.TextBox textBox66;
        private System.Windows.Forms.RichTextBox rchmesaj;
        private System.Windows.Forms.ProgressBar progressBar1;
        private System.Windows.Forms.Panel panelilk;
        private System.Windows.Forms.Panel panelkart;
        private System.Windows.Forms.Panel panelonline;
        private System.Windows.Forms.Panel panelrapor;
        private System.Windows.Forms.Panel paneldataindir;
        private System.Windows.Forms.Panel paneltanitim;
        private System.Windows.Forms.Panel panelkullanici;
        private System.Windows.Forms.Panel panelziyaretci;
        private System.Windows.Forms.Label label1;
        private System.Windows.Forms.PictureBox pictureBox3;
        private System.Windows.Forms.Label label2;
        private System.Windows.Forms.PictureBox pictureBox4;
        private System.Windows.Forms.Label label3;
        private System.Windows.Forms.PictureBox pictureBox5;
        private System.Windows.Forms.Label label4;
        private System.Windows.Forms.Label label5;
        public System.Windows.Forms.TextBox textBox1;
        private System.Windows.Forms.Label label6;
        private System.Windows.Forms.TextBox textBox4;
        private System.Windows.Forms.Label label7;
        private System.Windows.Forms.TextBox textBox3;
        private System.Windows.Forms.Label label8;
        private System.Windows.Forms.TextBox textBox2;
        private System.Windows.Forms.Label label9;
        private System.Windows.Forms.ComboBox comboBox1;
        private System.Windows.Forms.Label label10;
        private System.Windows.Forms.TextBox textBox29;
        private System.Windows.Forms.Label label11;
        private System.Windows.Forms.TextBox textBox28;
        private System.Windows.Forms.Label label12;
        private System.Windows.Forms.TextBox textBox30;
        private System.Windows.Forms.Label label13;
        private System.Windows.Forms.TextBox textBox37;
        private System.Windows.Forms.Label label14;
        private System.Windows.Forms.DateTimePicker dateTimePicker1;
        private System.Windows.Forms.Label label15;
        private System.Windows.Forms.DateTimePicker dateTimePicker2;
        private System.Windows.Forms.CheckBox checkBox1;
        private System.Windows.Forms.CheckBox checkBox2;
        private System.Windows.Forms.CheckBox checkBox3;
        private System.Windows.Forms.CheckBox checkBox4;
        private System.Windows.Forms.CheckBox checkBox5;
        private System.Windows.Forms.CheckBox checkBox6;
        private System.Windows.Forms.CheckBox checkBox7;
        private System.Windows.Forms.CheckBox checkBox8;
        public System.Windows.Forms.PictureBox pictureBox1;
        private System.Windows.Forms.Button button34;
        private System.Windows.Forms.DataGridView dataGridView5;
        private System.Windows.Forms.DataGridViewCheckBoxColumn col5Sec;
        private System.Windows.Forms.DataGridViewTextBoxColumn col5Grup;
        private System.Windows.Forms.DataGridViewTextBoxColumn col5Tanim;
        private System.Windows.Forms.PictureBox pictureBox9;
        private System.Windows.Forms.Label label16;
        private System.Windows.Forms.PictureBox pictureBox19;
        private System.Windows.Forms.Button button17;
        private System.Windows.Forms.Button button1;
        private System.Windows.Forms.Button button3;
        private System.Windows.Forms.DataGridView dataGridView6;
        private System.Windows.Forms.DataGridViewCheckBoxColumn col6Sec;
        private System.Windows.Forms.DataGridViewTextBoxColumn col6Ip;
        private System.Windows.Forms.DataGridViewTextBoxColumn col6Port;
        private System.Windows.Forms.Button button11;
        private System.Windows.Forms.PictureBox pictureBox7;
        private System.Windows.Forms.DataGridView dataGridView7;
        private System.Windows.Forms.DataGridViewTextBoxColumn col7KartNo;
        private System.Windows.Forms.DataGridViewTextBoxColumn col7Ad;
        private System.Windows.Forms.DataGridViewTextBoxColumn col7Soyad;
        private System.Windows.Forms.DataGridViewTextBoxColumn col7Sicil;
        private System.Windows.Forms.Label label17;
        private System.Windows.Forms.TextBox textBox6;
        private System.Windows.Forms.Button button40;
        private System.Windows.Forms.ListBox listBox1;
        private System.Windows.Forms.DataGridView dataGridView4;
        private System.Windows.Forms.DataGridViewTextBoxColumn col4Id;
        private System.Windows.Forms.DataGridViewTextBoxColumn col4Tanim;
        private System.Windows.Forms.DataGridViewCheckBoxColumn col4Grup;
        private System.Windows.Forms.DataGridViewTextBoxColumn col4Saat11;
        private System.Windows.Forms.DataGridViewTextBoxColumn col4Saat12;
        private System.Windows.Forms.DataGridViewTextBoxColumn col4Ip;
        private System.Windows.Forms.DataGridViewTextBoxColumn col4Kontor1;
        private System.Windows.Forms.DataGridViewTextBoxColumn col4Saat21;
        private System.Windows.Forms.DataGridViewTextBoxColumn col4Saat22;
        private System.Windows.Forms.DataGridViewTextBoxColumn col4Kontor2;
        private System.Windows.Forms.DataGridViewTextBoxColumn col4Saat31;
        private System.Windows.Forms.DataGridViewTextBoxColumn col4Saat32;
        private System.Windows.Forms.DataGridViewTextBoxColumn col4Kontor3;
        private System.Windows.Forms.DataGridViewCheckBoxColumn col4AntiPb;
        private System.Windows.Forms.DataGridViewTextBoxColumn col4Port;
        private System.Windows.Forms.DataGridViewTextBoxColumn col4Saat41;
        private System.Windows.Forms.DataGridViewTextBoxColumn col4Saat42;
        private System.Windows.Forms.DataGridViewTextBoxColumn col4Kontor4;
        private System.Windows.Forms.DataGridViewTextBoxColumn col4Saat51;
        private System.Windows.Forms.DataGridViewTextBoxColumn col4Saat52;
        private System.Windows.Forms.DataGridViewTextBoxColumn col4Kontor5;
        private System.Windows.Forms.DataGridViewTextBoxColumn col4Roleler;
        private System.Windows.Forms.TextBox textBox22;
        private System.Windows.Forms.TextBox textBox24;
        private System.Windows.Forms.TextBox textBox5;
        private System.Windows.Forms.TextBox textBox26;
        private System.Windows.Forms.DateTimePicker dateTimePicker5;
        private System.Windows.Forms.DateTimePicker dateTimePicker6;
        public System.Windows.Forms.DataGridView dataGridView8;
        private System.Windows.Forms.DataGridViewCheckBoxColumn col8Sec;
        private System.Windows.Forms.DataGridViewTextBoxColumn col8Kapi;
        private System.Windows.Forms.DataGridViewTextBoxColumn col8Terminal;
        private System.Windows.Forms.DataGridViewTextBoxColumn col8Secili;
        private System.Windows.Forms.DataGridViewTextBoxColumn col8Okuyucu;
        private System.Windows.Forms.DataGridView dataGridView9;
        private System.Windows.Forms.DataGridViewCheckBoxColumn col9Sec;
        private System.Windows.Forms.DataGridViewTextBoxColumn col9TermId;
        private System.Windows.Forms.DataGridViewTextBoxColumn col9Tanim;
        public System.Windows.Forms.DataGridView dataGridView10;
        private System.Windows.Forms.DataGridViewCheckBoxColumn col10Sec;
        private System.Windows.Forms.DataGridViewTextBoxColumn col10KartNo;
        private System.Windows.Forms.DataGridViewTextBoxColumn col10Ad;
        private System.Windows.Forms.DataGridViewTextBoxColumn col10Soyad;
        private System.Windows.Forms.DataGridViewTextBoxColumn col10Sicil;
        private System.Windows.Forms.DataGridViewTextBoxColumn col10Secili;
        public System.Windows.Forms.DataGridView dataGridView11;
        private System.Windows.Forms.DataGridViewCheckBoxColumn col11Sec;
        private System.Windows.Forms.DataGridViewTextBoxColumn col11Grup;
        private System.Windows.Forms.DataGridViewTextBoxColumn col11Tanim;
        public System.Windows.Forms.DataGridView dataGridView12;
        private System.Windows.Forms.DataGridViewCheckBoxColumn col12Sec;
        private System.Windows.Forms.DataGridViewTextBoxColumn col12Bolum;
        private System.Windows.Forms.Label label18;
        private System.Windows.Forms.Label label19;
        public System.Windows.Forms.TextBox textBox10;
        private System.Windows.Forms.Label label20;
        public System.Windows.Forms.TextBox textBox11;
        private System.Windows.Forms.PictureBox pictureBox10;
        private System.Windows.Forms.Label label21;
        public System.Windows.Forms.Button button7;
        private System.Windows.Forms.TextBox textBox7;
        private System.Windows.Forms.DataGridView dataGridView1;
        private System.Windows.Forms.DataGridViewCheckBoxColumn col1Sec;
        private System.Windows.Forms.DataGridViewTextBoxColumn col1Ip;
        private System.Windows.Forms.DataGridViewTextBoxColumn col1Port;
        private System.Windows.Forms.DataGridViewTextBoxColumn col1Id;
        private System.Windows.Forms.DataGridViewTextBoxColumn col1Ad;
        private System.Windows.Forms.ListBox listBox6;
        private System.Windows.Forms.Button btndatalarigoruntule;
        private System.Windows.Forms.Button btndatalarikaydet;
        private System.Windows.Forms.Button btnkartdosyasi;
        private System.Windows.Forms.Button button18;
        private System.Windows.Forms.PictureBox pictureBox12;
        private System.Windows.Forms.Label label22;
        private System.Windows.Forms.TextBox textBox31;
        private System.Windows.Forms.Label label23;
        private System.Windows.Forms.TextBox textBox32;
        private System.Windows.Forms.RadioButton radioButton13;
        private System.Windows.Forms.RadioButton radioButton14;
        private System.Windows.Forms.Label label24;
        private System.Windows.Forms.TextBox textBox33;
        private System.Windows.Forms.Label label25;
        private System.Windows.Forms.TextBox textBox34;
        private System.Windows.Forms.ListBox listBox5;
        private System.Windows.Forms.ListBox listBox7;
        private System.Windows.Forms.ListBox listBox9;
        private System.Windows.Forms.DataGridView dataGridView2;
        private System.Windows.Forms.DataGridViewTextBoxColumn col2Ip;
        private System.Windows.Forms.DataGridViewTextBoxColumn col2Port;
        private System.Windows.Forms.DataGridViewTextBoxColumn col2Vpn;
        private System.Windows.Forms.DataGridViewTextBoxColumn col2Sm;
        private System.Windows.Forms.DataGridViewTextBoxColumn col2IdAd;
        private System.Windows.Forms.DataGridViewImageColumn col2Durum;
        private System.Windows.Forms.DataGridViewTextBoxColumn col2Ag;
        private System.Windows.Forms.DataGridViewTextBoxColumn col2IpTipi;
        private System.Windows.Forms.Label label26;
        private System.Windows.Forms.TextBox textBox20;
        private System.Windows.Forms.Label label27;
        private System.Windows.Forms.TextBox textBox14;
        private System.Windows.Forms.Label label28;
        private System.Windows.Forms.TextBox textBox15;
        private System.Windows.Forms.Label label29;
        private System.Windows.Forms.TextBox textBox16;
        private System.Windows.Forms.Label label30;
        private System.Windows.Forms.TextBox textBox17;
        private System.Windows.Forms.PictureBox pictureBox14;
        private System.Windows.Forms.Label label31;
        private System.Windows.Forms.PictureBox pictureBox17;
        private System.Windows.Forms.Label label32;
        private System.Windows.Forms.ComboBox comboBox2;
        private System.Windows.Forms.Label label33;
        private System.Windows.Forms.TextBox textBox49;
        private System.Windows.Forms.Label label38;
        private System.Windows.Forms.TextBox textBox50;
        private System.Windows.Forms.Label label39;
        private System.Windows.Forms.TextBox textBox51;
        private System.Windows.Forms.Button button24;
        private System.Windows.Forms.PictureBox pictureBox32;
        private System.Windows.Forms.DataGridView dataGridView3;
        private System.Windows.Forms.DataGridViewTextBoxColumn col3Id;
        private System.Windows.Forms.DataGridViewTextBoxColumn col3Ad;
        private System.Windows.Forms.DataGridViewCheckBoxColumn col3Sec;
        private System.Windows.Forms.DataGridViewTextBoxColumn col3Ip;
        private System.Windows.Forms.DataGridViewTextBoxColumn col3Port;
        private System.Windows.Forms.Button button12;
        private System.Windows.Forms.PictureBox pictureBox18;
        private System.Windows.Forms.ListBox listBox4;
        private System.Windows.Forms.Label label40;
        private System.Windows.Forms.Button button37;
        private System.Windows.Forms.TextBox textBox81;
        private System.Windows.Forms.Label label41;
        private System.Windows.Forms.TextBox textBox82;
        private System.Windows.Forms.Label label42;
        private System.Windows.Forms.TextBox textBox64;
        private System.Windows.Forms.Label label43;
        private System.Windows.Forms.TextBox textBox65;
        private System.Windows.Forms.Label label44;
        private System.Windows.Forms.TextBox textBox75;
        private System.Windows.Forms.Label label45;
        private System.Windows.Forms.TextBox textBox77;
        private System.Windows.Forms.Label label46;
        private System.Windows.Forms.TextBox textBox79;
        private System.Windows.Forms.Label label47;
        private System.Windows.Forms.TextBox textBox80;
        private System.Windows.Forms.Button button38;
        private System.Windows.Forms.Button button39;
        private System.Windows.Forms.PictureBox pictureBox2;
        private System.Windows.Forms.DataGridView dataGridView14;
        private System.Windows.Forms.DataGridViewTextBoxColumn col14KartNo;
        private System.Windows.Forms.DataGridViewTextBoxColumn col14Ad;
        private System.Windows.Forms.DataGridViewTextBoxColumn col14Soyad;
        private System.Windows.Forms.DataGridViewTextBoxColumn col14Sicil;
        private System.Windows.Forms.DataGridViewTextBoxColumn col14Bolum;
        private System.Windows.Forms.DataGridViewTextBoxColumn col14Grup;
        private System.Windows.Forms.TextBox textBox83;
        private System.Windows.Forms.TextBox textBox84;
        private System.Windows.Forms.TextBox textBox85;
        private System.Windows.Forms.TextBox textBox86;
        private System.Windows.Forms.TextBox textBox87;
        private System.Windows.Forms.TextBox textBox88;
        private System.Windows.Forms.TextBox textBox18;
        private System.Windows.Forms.TextBox textBox23;
        private System.Windows.Forms.DataGridView dataGridView13;
        private System.Windows.Forms.DataGridViewCheckBoxColumn col13Izle;
        private System.Windows.Forms.DataGridViewTextBoxColumn col13Ip;
        private System.Windows.Forms.DataGridViewTextBoxColumn col13Port;
        private System.Windows.Forms.DataGridViewTextBoxColumn col13Id;
        private System.Windows.Forms.DataGridViewTextBoxColumn col13Ad;
        private System.Windows.Forms.Label label48;
        private System.Windows.Forms.TextBox textBox40;
        private System.Windows.Forms.Label label49;
        private System.Windows.Forms.TextBox textBox27;
        private System.Windows.Forms.Button button23;
        private System.Windows.Forms.Label label34;
        private System.Windows.Forms.PictureBox pictureBox24;
        private System.Windows.Forms.PictureBox pictureBox23;
        private System.Windows.Forms.Button button19;
        private System.Windows.Forms.TextBox textBox45;
        private System.Windows.Forms.TextBox textBox41;
        private System.Windows.Forms.Label label35;
        private System.Windows.Forms.PictureBox pictureBox25;
        private System.Windows.Forms.PictureBox pictureBox22;
        private System.Windows.Forms.Button button20;
        private System.Windows.Forms.TextBox textBox46;
        private System.Windows.Forms.TextBox textBox42;
        private System.Windows.Forms.Label label36;
        private System.Windows.Forms.PictureBox pictureBox26;
        private System.Windows.Forms.PictureBox pictureBox21;
        private System.Windows.Forms.Button button21;
        private System.Windows.Forms.TextBox textBox47;
        private System.Windows.Forms.TextBox textBox43;
        private System.Windows.Forms.Label label37;
        private System.Windows.Forms.PictureBox pictureBox27;
        private System.Windows.Forms.PictureBox pictureBox20;
        private System.Windows.Forms.Button button22;
        private System.Windows.Forms.TextBox textBox48;
        private System.Windows.Forms.TextBox textBox44;
        private System.Windows.Forms.TextBox textBox39;
        private System.Windows.Forms.TextBox textBox61;
        private System.Windows.Forms.TextBox textBox63;
        private System.Windows.Forms.PictureBox pictureBox8;
        private System.Windows.Forms.TextBox textBox12;
        private System.Windows.Forms.TextBox textBox13;
        private System.Windows.Forms.DataGridView dataGridView18;
        private System.Windows.Forms.DataGridViewTextBoxColumn col18KartNo;
        private System.Windows.Forms.DataGridViewTextBoxColumn col18Sicil;
        private System.Windows.Forms.DataGridViewTextBoxColumn col18Ad;
        private System.Windows.Forms.DataGridViewTextBoxColumn col18Soyad;
        private System.Windows.Forms.DataGridViewTextBoxColumn col18Saat;
        private System.Windows.Forms.DataGridViewTextBoxColumn col18Okuyucu;
        private System.Windows.Forms.DataGridView dataGridView25;
        private System.Windows.Forms.DataGridViewTextBoxColumn col25Kullanici;
        private System.Windows.Forms.DataGridViewTextBoxColumn col25Sifre;
        private System.Windows.Forms.DataGridViewTextBoxColumn col25Tarih;
        private System.Windows.Forms.DataGridViewCheckBoxColumn col25KartEkle;
        private System.Windows.Forms.DataGridViewCheckBoxColumn col25KartSil;
        private System.Windows.Forms.DataGridViewCheckBoxColumn col25Yetki3;
        private System.Windows.Forms.DataGridViewCheckBoxColumn col25Yetki4;
        private System.Windows.Forms.DataGridViewCheckBoxColumn col25Yetki5;
        private System.Windows.Forms.DataGridViewCheckBoxColumn col25Yetki6;
        private System.Windows.Forms.DataGridViewCheckBoxColumn col25Yetki7;
        private System.Windows.Forms.DataGridViewCheckBoxColumn col25Yetki8;
        private System.Windows.Forms.DataGridViewCheckBoxColumn col25Yetki9;
        private System.Windows.Forms.DataGridViewCheckBoxColumn col25Yetki10;
        private System.Windows.Forms.DataGridViewCheckBoxColumn col25Yetki11;
        private System.Windows.Forms.DataGridViewTextBoxColumn col25Aciklama;
        private System.Windows.Forms.Button btnkaydetkullanici;
        private System.Windows.Forms.PictureBox pictureBox30;
        private System.Windows.Forms.PictureBox pictureBox33;
        private System.Windows.Forms.Label label50;
        private System.Windows.Forms.TextBox textBox54;
        private System.Windows.Forms.Label label51;
        private System.Windows.Forms.TextBox textBox74;
        private System.Windows.Forms.Label label52;
        private System.Windows.Forms.TextBox textBox72;
        private System.Windows.Forms.Label label53;
        private System.Windows.Forms.TextBox textBox71;
        private System.Windows.Forms.Label label54;
        private System.Windows.Forms.TextBox textBox73;
        private System.Windows.Forms.Label label55;
        private System.Windows.Forms.TextBox textBox67;
        private System.Windows.Forms.Label label56;
        private System.Windows.Forms.TextBox textBox68;
        private System.Windows.Forms.Label label57;
        private System.Windows.Forms.TextBox textBox78;
        private System.Windows.Forms.Label label58;
        private System.Windows.Forms.MaskedTextBox maskedTextBox1;
        private System.Windows.Forms.Label label59;
        private System.Windows.Forms.TextBox textBox69;
        private System.Windows.Forms.Label label60;
        private System.Windows.Forms.TextBox textBox76;
        private System.Windows.Forms.Label label61;
        private System.Windows.Forms.ComboBox comboBox5;
        private System.Windows.Forms.Label label62;
        private System.Windows.Forms.ComboBox comboBox6;
        private System.Windows.Forms.Label label63;
        private System.Windows.Forms.DateTimePicker dateTimePicker8;
        private System.Windows.Forms.Button button29;
        private System.Windows.Forms.PictureBox pictureBox13;
        private System.Windows.Forms.Button button26;
        private System.Windows.Forms.PictureBox pictureBox35;
        public System.Windows.Forms.PictureBox pictureBox28;
        private System.Windows.Forms.Button button33;
        private System.Windows.Forms.Button button32;
        private System.Windows.Forms.Button button30;
        private System.Windows.Forms.Button button31;
        private System.Windows.Forms.DataGridView dataGridView28;
        private System.Windows.Forms.DataGridViewCheckBoxColumn col28Sec;
        private System.Windows.Forms.DataGridViewTextBoxColumn col28Grup;
        private System.Windows.Forms.DataGridViewTextBoxColumn col28Tanim;
        private System.Windows.Forms.DataGridView dataGridView27;
        private System.Windows.Forms.DataGridViewCheckBoxColumn col27Sec;
        private System.Windows.Forms.DataGridViewTextBoxColumn col27Kapi;
        private System.Windows.Forms.DataGridViewTextBoxColumn col27Terminal;
        private System.Windows.Forms.DataGridViewTextBoxColumn col27Okuyucu;
        private System.Windows.Forms.DataGridView dataGridView26;
        private System.Windows.Forms.DataGridViewTextBoxColumn col26Id;
        private System.Windows.Forms.DataGridViewTextBoxColumn col26KartNo;
        private System.Windows.Forms.DataGridViewTextBoxColumn col26Giris;
        private System.Windows.Forms.DataGridViewTextBoxColumn col26Ad;
        private System.Windows.Forms.DataGridViewTextBoxColumn col26Soyad;
        private System.Windows.Forms.Label label64;
        private System.Windows.Forms.TextBox textBox70;
        private System.Windows.Forms.TextBox textBox55;
        private System.Windows.Forms.TextBox textBox58;
        private System.Windows.Forms.TextBox textBox60;
        private System.Windows.Forms.TextBox textBox56;
        private System.Windows.Forms.TextBox textBox57;
        private System.Windows.Forms.TextBox textBox59;
        private System.Windows.Forms.ContextMenuStrip contextMenuStrip2;
        private System.Windows.Forms.ToolStripMenuItem kAPIGEÇİŞRAPORUToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem sAATARALIĞIGEÇİŞLERİToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem kAPIAÇMARAPORUToolStripMenuItem;
        private System.Windows.Forms.Timer timer1;
        private System.Windows.Forms.Timer timer2;
        private System.Windows.Forms.Timer timer3;
        private System.Windows.Forms.Timer timer4;
        private System.Windows.Forms.Timer timer5;
        private System.Windows.Forms.Timer timer6;
        private System.Windows.Forms.Timer timer7;
        private System.Windows.Forms.Timer timer8;
        private System.Windows.Forms.Timer timer9;
        private System.Windows.Forms.Timer timer10;
        private System.Windows.Forms.Timer timer11;
        private System.Windows.Forms.Timer timer12;
        private System.Windows.Forms.Timer timer13;
        private System.Windows.Forms.Timer timer14;
        private System.Windows.Forms.Timer timer15;
        private System.Windows.Forms.Timer timer17;
        private System.Windows.Forms.Timer timer18;
        private System.Windows.Forms.OpenFileDialog openFileDialog1;
    }
}
