/*
 * Defines routes: each is a numbered, named row in table rota, and its doors are rows in rota_det
 * keyed by terminal id and reader id. On load every reader row is put once into the right-hand
 * grid as a tickable door, and rota_listele fills the left-hand route list and clears the
 * selection. Clicking a route keeps its number in rotano, shows its name and ticks its stored
 * doors. Add and change first write the route row, then kapilari_yaz rewrites its door set on the
 * same connection; delete removes the doors and then the route. Each action ends with
 * rota_listele, so the next change needs a fresh selection, and every step opens its own
 * connection from form2.conString.
 */
using System;
using System.Windows.Forms;
using System.Data.SqlServerCe;

namespace w_panel_opr
{
    public partial class Form9 : Form
    {
        /// <summary>
        /// Supplies conString for every query; it must be assigned before the form loads, because
        /// Form9_Load reads it at once.
        /// </summary>
        public Form2 form2;
        /// <summary>
        /// rota_yaz also sets this to the new number before inserting, and rota_listele puts it
        /// back to 0.
        /// </summary>
        Int64 rotano = 0; // the route chosen in the list, 0 = none

        public Form9()
        {
            InitializeComponent();
        }

        /// <summary>
        /// The reader grid is filled only here and never reloaded. Rows come in
        /// terminal-then-reader order, and columns 2 and 3 hold r_termid and r_id as text that
        /// later code converts back to Int64.
        /// </summary>
        private void Form9_Load(object sender, EventArgs e)
        {
            using (SqlCeConnection conn = new SqlCeConnection(form2.conString))
            {
                conn.Open();
                using (SqlCeCommand cmd = new SqlCeCommand("SELECT tanim,r_termid,r_id FROM reader order by r_termid,r_id", conn))
                {
                    SqlCeDataReader dr = cmd.ExecuteReader();
                    while (dr.Read())
                        dataGridView2.Rows.Add(false, dr[0].ToString(), dr[1].ToString(), dr[2].ToString());
                }
                conn.Close();
            }
            // Runs after the readers are added, so its untick loop covers every door row.
            rota_listele();
        }

        /// <summary>
        /// Returns the form to the no-selection state: rotano 0, an empty name and every door
        /// unticked. It then reloads the route list in rota_no order, and it runs after load and
        /// after every add, change or delete.
        /// </summary>
        private void rota_listele()
        {
            rotano = 0;
            textBox1.Text = "";
            for (int i = 0; i < dataGridView2.RowCount; i++)
                dataGridView2[0, i].Value = false;
            dataGridView1.Rows.Clear();
            using (SqlCeConnection conn = new SqlCeConnection(form2.conString))
            {
                conn.Open();
                using (SqlCeCommand cmd = new SqlCeCommand("SELECT rota_no,tanim FROM rota order by rota_no", conn))
                {
                    SqlCeDataReader dr = cmd.ExecuteReader();
                    while (dr.Read())
                        dataGridView1.Rows.Add(dr[0].ToString(), dr[1].ToString());
                }
                conn.Close();
            }
        }

        /// <summary>
        /// Loads the clicked route into the editor. Every door is unticked first so ticks from an
        /// earlier route do not stay. Each rota_det row is then compared with every grid row on
        /// terminal and reader. For example, a stored row (3, 2) ticks the grid row whose TERMİNAL
        /// is 3 and OKUYUCU is 2, and a stored door with no matching reader row ticks nothing.
        /// </summary>
        private void dataGridView1_CellClick(object sender, DataGridViewCellEventArgs e)
        {
            // Clicking a column header gives RowIndex -1.
            if (e.RowIndex < 0) return;
            rotano = Convert.ToInt64(dataGridView1[0, e.RowIndex].Value);
            textBox1.Text = Convert.ToString(dataGridView1[1, e.RowIndex].Value);
            for (int i = 0; i < dataGridView2.RowCount; i++)
                dataGridView2[0, i].Value = false;
            using (SqlCeConnection conn = new SqlCeConnection(form2.conString))
            {
                conn.Open();
                using (SqlCeCommand cmd = new SqlCeCommand("SELECT term_id,reader_id FROM rota_det where rota_no=@rota_no", conn))
                {
                    cmd.Parameters.AddWithValue("@rota_no", rotano);
                    SqlCeDataReader dr = cmd.ExecuteReader();
                    while (dr.Read())
                    {
                        for (int i = 0; i < dataGridView2.RowCount; i++)
                        {
                            if ((Convert.ToInt64(dr[0].ToString()) == Convert.ToInt64(dataGridView2[2, i].Value)) && (Convert.ToInt64(dr[1].ToString()) == Convert.ToInt64(dataGridView2[3, i].Value)))
                                dataGridView2[0, i].Value = true;
                        }
                    }
                }
                conn.Close();
            }
        }

        // The route's doors are deleted and the doors ticked in the grid are written again.
        private void kapilari_yaz(SqlCeConnection conn)
        {
            // Commits a checkbox that is still in edit mode. Without this, the last click on a SEÇ
            // cell may not have reached Value yet, and that door would be written in its old
            // state.
            dataGridView2.EndEdit();
            // Deleting first and then inserting makes the stored set equal to the ticked set,
            // whatever was stored before.
            using (SqlCeCommand cmd = new SqlCeCommand("DELETE FROM rota_det where rota_no=@rota_no", conn))
            {
                cmd.Parameters.AddWithValue("@rota_no", rotano);
                cmd.ExecuteNonQuery();
            }
            for (int i = 0; i < dataGridView2.RowCount; i++)
            {
                // Unticked rows are skipped, so with no ticks the route keeps no doors.
                if (!Convert.ToBoolean(dataGridView2[0, i].Value)) continue;
                using (SqlCeCommand cmd = new SqlCeCommand("INSERT INTO rota_det(rota_no,term_id,reader_id) VALUES (@rota_no,@term_id,@reader_id)", conn))
                {
                    cmd.Parameters.AddWithValue("@rota_no", rotano);
                    cmd.Parameters.AddWithValue("@term_id", Convert.ToInt64(dataGridView2[2, i].Value));
                    cmd.Parameters.AddWithValue("@reader_id", Convert.ToInt64(dataGridView2[3, i].Value));
                    cmd.ExecuteNonQuery();
                }
            }
        }

        private void buttonekle_Click(object sender, EventArgs e)
        {
            rota_yaz(true);
        }

        private void buttondegistir_Click(object sender, EventArgs e)
        {
            rota_yaz(false);
        }

        // yeni: EKLE (rota_no = max+1, INSERT), else DEĞİŞTİR (UPDATE of the chosen route).
        private void rota_yaz(bool yeni)
        {
            // Changing needs a selected route and adding does not. The name must be non-empty in
            // both cases, though a name of only spaces still passes.
            if (!yeni && rotano == 0) { MessageBox.Show("LİSTEDEN ROTA SEÇİNİZ"); return; }
            if (textBox1.Text == "") { MessageBox.Show("ROTA ADI BOŞ GEÇİLEMEZ"); return; }
            using (SqlCeConnection conn = new SqlCeConnection(form2.conString))
            {
                conn.Open();
                if (yeni)
                {
                    // The new number is max(rota_no)+1. On an empty table max gives NULL, whose
                    // text is empty, so rotano stays 1. For example, routes 1, 2 and 5 give 6.
                    rotano = 1;
                    using (SqlCeCommand cmd = new SqlCeCommand("SELECT max(rota_no) FROM rota", conn))
                    {
                        SqlCeDataReader dr = cmd.ExecuteReader();
                        while (dr.Read())
                            if (dr[0].ToString() != "") rotano = Convert.ToInt64(dr[0]) + 1;
                    }
                }
                // Insert and update bind the same two parameters. The door rewrite that follows
                // uses this open connection, with rotano already holding the new or chosen number.
                using (SqlCeCommand cmd = new SqlCeCommand(yeni ? "INSERT INTO rota(rota_no,tanim) VALUES (@rota_no,@tanim)" : "UPDATE rota SET tanim = @tanim WHERE rota_no = @rota_no", conn))
                {
                    cmd.Parameters.AddWithValue("@rota_no", rotano);
                    cmd.Parameters.AddWithValue("@tanim", textBox1.Text);
                    cmd.ExecuteNonQuery();
                }
                kapilari_yaz(conn);
                conn.Close();
            }
            // The reload clears rotano and the ticks, so a route that was just added is not left
            // selected.
            rota_listele();
        }

        private void buttonsil_Click(object sender, EventArgs e)
        {
            // The doors are deleted before the route row, so no rota_det rows remain for a route
            // that no longer exists.
            if (rotano == 0) { MessageBox.Show("LİSTEDEN ROTA SEÇİNİZ"); return; }
            using (SqlCeConnection conn = new SqlCeConnection(form2.conString))
            {
                conn.Open();
                using (SqlCeCommand cmd = new SqlCeCommand("DELETE FROM rota_det WHERE rota_no = @rota_no", conn))
                {
                    cmd.Parameters.AddWithValue("@rota_no", rotano);
                    cmd.ExecuteNonQuery();
                }
                using (SqlCeCommand cmd = new SqlCeCommand("DELETE FROM rota WHERE rota_no = @rota_no", conn))
                {
                    cmd.Parameters.AddWithValue("@rota_no", rotano);
                    cmd.ExecuteNonQuery();
                }
                conn.Close();
            }
            rota_listele();
        }
    }
}
