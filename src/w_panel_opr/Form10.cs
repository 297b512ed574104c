/*
 * Shows a date-range report from the local database in a grid. The text of a Form2 button chooses
 * between manual door openings and card movements. For card movements, rows are read and then
 * filtered in memory by an optional hour window and by the ticked rows of Form2's door, card,
 * group and department grids. Values on both sides pass through deger, so numbers match regardless
 * of leading zeros.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;
using System.Data.SqlServerCe;

namespace w_panel_opr
{
    public partial class Form10 : Form
    {
        /// <summary>
        /// Must be assigned before the form loads, since Load, the report button and the connection
        /// string all read through it.
        /// </summary>
        public Form2 form2;

        public Form10()
        {
            InitializeComponent();
        }

        private void Form10_Load(object sender, EventArgs e)
        {
            this.Text = form2.button7.Text;
        }

        // Numbers are compared as plain digits, so "01" in a grid matches 1 from the database.
        private string deger(object v)
        {
            long n;
            string s = Convert.ToString(v);
            // Text that parses as a long comes back without leading zeros, so "007" becomes "7";
            // anything else, including text too large for a long, is returned as is, and null
            // becomes an empty string.
            return long.TryParse(s, out n) ? n.ToString() : s;
        }

        // The values of the ticked rows of a report filter grid (column 0 the tick); none ticked = all.
        private List<string> secilenler(DataGridView dg, int c1, int c2)
        {
            List<string> liste = new List<string>();
            for (int i = 0; i < dg.Rows.Count; i++)
            {
                // Rows whose column 1 is empty are skipped even when ticked.
                if (dg[1, i].Value != null && Convert.ToBoolean(dg[0, i].Value) == true)
                {
                    // With c2 given, the value is a pair such as "3-1", which is matched against
                    // the terminal-reader pair built from each database row.
                    liste.Add(c2 < 0 ? deger(dg[c1, i].Value) : deger(dg[c1, i].Value) + "-" + deger(dg[c2, i].Value));
                }
            }
            return liste;
        }

        private void button1_Click(object sender, EventArgs e)
        {
            string rapor = form2.button7.Text;
            bool manuel = rapor == "MANUEL KAPI AÇMA RAPORU GÖRÜNTÜLE";
            bool saatli = rapor == "SAAT ARALIĞI GEÇİŞ RAPORU GÖRÜNTÜLE";
            TimeSpan saat1 = TimeSpan.Zero, saat2 = TimeSpan.Zero;
            // Both fields must parse as two-digit hh:mm, such as "08:30"; anything else stops
            // before the grid is cleared.
            if (saatli && (!TimeSpan.TryParseExact(form2.textBox10.Text, @"hh\:mm", null, out saat1) || !TimeSpan.TryParseExact(form2.textBox11.Text, @"hh\:mm", null, out saat2)))
            {
                MessageBox.Show("SAAT ARALIĞINI SS:DD OLARAK GİRİNİZ");
                return;
            }
            List<string> kapilar = secilenler(form2.dataGridView8, 2, 4);
            List<string> kartlar = secilenler(form2.dataGridView10, 1, -1);
            List<string> gruplar = secilenler(form2.dataGridView11, 1, -1);
            List<string> bolumler = secilenler(form2.dataGridView12, 1, -1);

            string[] basliklar;
            string sql;
            if (manuel)
            {
                basliklar = new string[] { "TARİH", "TERMİNAL", "OKUYUCU", "TANIM", "KULLANICI" };
                // The manual report ignores the hour window and all filter grids.
                sql = "SELECT tarih,term_id,reader_id,tanim,kullanici FROM kapi_ac_det where tarih>=@tarih1 and tarih<@tarih2 order by tarih";
            }
            else
            {
                basliklar = new string[] { "KART NO", "TARİH", "TERMİNAL", "OKUYUCU", "AD", "SOYAD", "SİCİL", "BÖLÜM", "GRUP", "OKUYUCU TANIMI", "TERMİNAL TANIMI", "SAAT ÜCRET", "GİRİŞ/ÇIKIŞ" };
                sql = "SELECT kartno,tarih,term_id,reader_id,ad,soyad,sicil,bolum,kart_grup,reader_tanim,term_tanim,saat_ucret,gir_cik FROM kart_hareket where tarih>=@tarih1 and tarih<@tarih2 order by tarih";
            }
            dataGridView1.Rows.Clear();
            dataGridView1.Columns.Clear();
            foreach (string baslik in basliklar)
            {
                dataGridView1.Columns.Add(baslik, baslik);
            }

            using (SqlCeConnection cn = new SqlCeConnection(form2.conString))
            {
                try
                {
                    cn.Open();
                    SqlCeCommand cmd = new SqlCeCommand(sql, cn);
                    cmd.Parameters.AddWithValue("@tarih1", dateTimePicker1.Value.Date);
                    // The end date becomes exclusive at the following midnight, so picking the
                    // same day in both pickers covers that whole day.
                    cmd.Parameters.AddWithValue("@tarih2", dateTimePicker2.Value.Date.AddDays(1));
                    SqlCeDataReader dr = cmd.ExecuteReader();
                    while (dr.Read())
                    {
                        if (!manuel)
                        {
                            TimeSpan saat = Convert.ToDateTime(dr[1]).TimeOfDay;
                            // The window is inclusive and compares the full time of day, so with
                            // an end of 17:00 a pass at 17:00:30 is dropped; a start later than
                            // the end drops every row.
                            if (saatli && (saat < saat1 || saat > saat2)) continue;
                            if (kapilar.Count > 0 && !kapilar.Contains(deger(dr[2]) + "-" + deger(dr[3]))) continue;
                            if (kartlar.Count > 0 && !kartlar.Contains(deger(dr[0]))) continue;
                            if (gruplar.Count > 0 && !gruplar.Contains(deger(dr[8]))) continue;
                            if (bolumler.Count > 0 && !bolumler.Contains(deger(dr[7]))) continue;
                        }
                        object[] satir = new object[basliklar.Length];
                        for (int i = 0; i < satir.Length; i++)
                        {
                            // Reader columns are copied by position, which relies on the SELECT
                            // listing its columns in the same order as basliklar.
                            satir[i] = dr[i];
                        }
                        dataGridView1.Rows.Add(satir);
                    }
                    cn.Close();
                }
                catch (SqlCeException ex)
                {
                    MessageBox.Show(ex.Message);
                }
            }
            // Counts the rows actually shown, so records removed by the filters are not included.
            textBox1.Text = dataGridView1.Rows.Count.ToString();
        }
    }
}
