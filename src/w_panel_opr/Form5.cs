/*
 * Edits six configuration tables of a SQL Server Compact database, each in its own tab and grid,
 * using the connection string held by form2. On load every grid is filled by tablo_oku; on save
 * buttonkaydet_Click checks the key cells, rewrites each table through tablo_yaz on one shared
 * connection, and reloads the grids only if no row was refused. Grid column j always matches
 * column j in the tablolar list, which both the read and the write rely on. The hata field carries
 * refusals from tablo_yaz back to the save.
 */
using System;
using System.Windows.Forms;
using System.Data.SqlServerCe;

namespace w_panel_opr
{
    public partial class Form5 : Form
    {
        /// <summary>
        /// Must be set before the form loads, since tablo_oku and the save both open connections
        /// with its conString.
        /// </summary>
        public Form2 form2;
        // The definition tables: table name, columns, number of key columns (the first ones).
        string[][] tablolar = new string[][]
        {
            new string[] { "ipler", "id_no,ip_no,tanim,port", "1" },
            new string[] { "terminal", "term_id,tanim", "1" },
            new string[] { "reader", "r_termid,r_id,r_grup,tanim,giris_kont", "2" },
            new string[] { "KART_grubu", "KART_grup,tanim", "1" },
            new string[] { "kart_grubu_detay", "kart_grup,id_no,ip_no,saat11,saat12,saat21,saat22,saat31,saat32,saat41,saat42,saat51,saat52,kontor1,kontor2,kontor3,kontor4,kontor5,roleler,anti_pb", "2" },
            new string[] { "ziyaretci_kod", "kartno,id", "1" }
        };
        /// <summary>
        /// One grid per tablolar entry at the same index, built in Form5_Load.
        /// </summary>
        DataGridView[] gridler;
        /// <summary>
        /// Set by tablo_yaz when an insert or update is refused; reset at the start of each save.
        /// </summary>
        bool hata;

        public Form5()
        {
            InitializeComponent();
        }

        private void Form5_Load(object sender, EventArgs e)
        {
            // One tab and one grid for each table; the headers are the table's column names.
            gridler = new DataGridView[tablolar.Length];
            for (int t = 0; t < tablolar.Length; t++)
            {
                DataGridView dgw = new DataGridView();
                dgw.Name = "dataGridView" + (t + 1);
                dgw.Dock = DockStyle.Fill;
                // Columns are added in list order, so grid column j stands for the j-th listed
                // column.
                foreach (string sutun in tablolar[t][1].Split(','))
                    dgw.Columns.Add(sutun, sutun);
                TabPage sayfa = new TabPage(tablolar[t][0]);
                sayfa.Controls.Add(dgw);
                tabControl1.TabPages.Add(sayfa);
                gridler[t] = dgw;
                // Called after gridler[t] is set, because tablo_oku reads the grid from that
                // array.
                tablo_oku(t);
            }
        }

        /// <summary>
        /// Refills grid t from its table: the SELECT lists the columns in tablolar order, so reader
        /// field j goes straight into grid column j.
        /// </summary>
        private void tablo_oku(int t)
        {
            DataGridView dgw = gridler[t];
            int sutunsayisi = dgw.ColumnCount;
            dgw.Rows.Clear();
            using (SqlCeConnection conn = new SqlCeConnection(form2.conString))
            {
                conn.Open();
                using (SqlCeCommand cmd = new SqlCeCommand("SELECT " + tablolar[t][1] + " FROM " + tablolar[t][0], conn))
                {
                    SqlCeDataReader dr = cmd.ExecuteReader();
                    while (dr.Read())
                    {
                        // Rows.Add returns the index of the new row, which the cells are then
                        // addressed by.
                        int satir = dgw.Rows.Add();
                        for (int j = 0; j < sutunsayisi; j++)
                            dgw[j, satir].Value = dr[j];
                    }
                }
                conn.Close();
            }
        }

        // The table's rows are deleted and every grid row is written again, so rows deleted in the
        // grid leave the table too. A key that stands twice in the grid is updated by the last row.
        private void tablo_yaz(SqlCeConnection scon, int t)
        {
            DataGridView dgw = gridler[t];
            string tablo = tablolar[t][0];
            string[] sutunlar = tablolar[t][1].Split(',');
            // The first anahtar columns form the key, e.g. 2 for reader makes r_termid and r_id
            // the key.
            int anahtar = Convert.ToInt32(tablolar[t][2]);
            string set = "", where = "";
            // For reader this gives where "r_termid = @r_termid AND r_id = @r_id" and set "r_grup
            // = @r_grup , tanim = @tanim , giris_kont = @giris_kont".
            for (int j = 0; j < sutunlar.Length; j++)
            {
                if (j < anahtar) where += (where == "" ? "" : " AND ") + sutunlar[j] + " = @" + sutunlar[j];
                else set += (set == "" ? "" : " , ") + sutunlar[j] + " = @" + sutunlar[j];
            }
            using (SqlCeCommand cmd = new SqlCeCommand("DELETE FROM " + tablo, scon))
            {
                cmd.ExecuteNonQuery();
            }
            // RowCount - 1 leaves out the grid's last row, the empty new-entry row.
            for (int i = 0; i < dgw.RowCount - 1; i++)
            {
                // For terminal the text is "INSERT INTO terminal(term_id,tanim) VALUES
                // (@term_id,@tanim)".
                using (SqlCeCommand cmd = new SqlCeCommand("INSERT INTO " + tablo + "(" + tablolar[t][1] + ") VALUES (@" + tablolar[t][1].Replace(",", ",@") + ")", scon))
                {
                    for (int j = 0; j < sutunlar.Length; j++)
                        cmd.Parameters.AddWithValue("@" + sutunlar[j], dgw[j, i].Value ?? DBNull.Value);
                    try
                    { cmd.ExecuteNonQuery(); }
                    catch (SqlCeException err)
                    {
                        // Only this error number leads to the UPDATE; any other sets hata and
                        // shows the table name with the number.
                        if (err.NativeError == 25016)//Similar keys
                        {
                            // Every column gets a parameter, the key ones matched by the WHERE and
                            // the rest written by SET.
                            using (SqlCeCommand cmdup = new SqlCeCommand("UPDATE " + tablo + " SET " + set + " WHERE " + where, scon))
                            {
                                for (int j = 0; j < sutunlar.Length; j++)
                                    cmdup.Parameters.AddWithValue("@" + sutunlar[j], dgw[j, i].Value ?? DBNull.Value);
                                try
                                { cmdup.ExecuteNonQuery(); }
                                catch (SqlCeException errup)
                                { hata = true; MessageBox.Show("UPD " + errup.NativeError.ToString()); }
                            }
                        }
                        else { hata = true; MessageBox.Show(tablo + " " + err.NativeError.ToString()); }
                    }
                }
            }
        }

        private void buttonkaydet_Click(object sender, EventArgs e)
        {
            // A row with an empty key cell stops the save before any table is written.
            for (int t = 0; t < tablolar.Length; t++)
            {
                // Commits a cell still being edited so its typed value is seen by the check and
                // the write.
                gridler[t].EndEdit();
                int anahtar = Convert.ToInt32(tablolar[t][2]);
                for (int i = 0; i < gridler[t].RowCount - 1; i++)
                    for (int j = 0; j < anahtar; j++)
                        if (Convert.ToString(gridler[t][j, i].Value) == "")
                        {
                            // Brings the offending table's tab to the front before the message is
                            // shown.
                            tabControl1.SelectedIndex = t;
                            MessageBox.Show(tablolar[t][0] + " TABLOSUNDA " + gridler[t].Columns[j].HeaderText + " HÜCRESİ BOŞ GEÇİLEMEZ");
                            return;
                        }
            }
            hata = false;
            // One connection serves all six tables, written in tablolar order.
            using (SqlCeConnection scon = new SqlCeConnection(form2.conString))
            {
                scon.Open();
                for (int t = 0; t < tablolar.Length; t++)
                    tablo_yaz(scon, t);
                scon.Close();
            }
            // After a refused row the grids keep what was typed, so a corrected save writes it all.
            if (hata) return;
            // Reloading shows the rows as the database now holds them.
            for (int t = 0; t < tablolar.Length; t++)
                tablo_oku(t);
        }
    }
}
