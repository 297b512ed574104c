/*
 * Checks a user name and password against the kullanici table, then opens Form2 and hides itself.
 * The database connection string comes from Form2.pth_oku.
 */
using System;
using System.Data.SqlServerCe;
using System.Windows.Forms;

namespace w_panel_opr
{
    /// <summary>
    /// The login. The user name and password are checked against table kullanici; the name is
    /// kept in text for Form2, which this form opens and hides behind.
    /// </summary>
    public partial class Form1 : Form
    {
        public string text;

        public Form1()
        {
            InitializeComponent();
        }

        private void button1_Click(object sender, EventArgs e)
        {
            // An empty name stops here before the database is touched; an empty password is still
            // looked up.
            if (textBox1.Text == "")
            {
                MessageBox.Show("KULLANICI ADI GİRİNİZ");
                return;
            }
            // Form2.pth_oku is static, so the connection string is available before any Form2
            // exists.
            string conString = Form2.pth_oku();
            bool dogru = false;
            using (SqlCeConnection con = new SqlCeConnection(conString))
            {
                try
                {
                    // If the database cannot be opened, the whole application exits rather than
                    // letting the user retry.
                    con.Open();
                }
                catch
                {
                    MessageBox.Show("DATABASE DOSYANIZ BULUNAMADI. Pth.ini'yi kontrol ediniz.");
                    Application.Exit();
                    return;
                }
                using (SqlCeCommand cmd = new SqlCeCommand("SELECT sifre FROM kullanici WHERE kullanici=@kullanici", con))
                {
                    cmd.Parameters.AddWithValue("@kullanici", textBox1.Text);
                    SqlCeDataReader dr = cmd.ExecuteReader();
                    // Only the first matching row is read, and its stored password must equal the
                    // typed text exactly; an unknown name leaves dogru false.
                    if (dr.Read() && dr[0].ToString() == textBox2.Text) dogru = true;
                    dr.Close();
                }
                con.Close();
            }
            if (!dogru)
            {
                MessageBox.Show("KULLANICI ADI VEYA ŞİFRE HATALI");
                return;
            }
            text = textBox1.Text;
            Form2 form2 = new Form2();
            form2.form1 = this;
            // Form1 stays alive while hidden, so closing Form2 also closes it.
            form2.FormClosed += delegate { this.Close(); };
            form2.Show();
            this.Hide();
        }
    }
}
