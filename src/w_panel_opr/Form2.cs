/*
 * Main window of a panel management program. On load it finds the database through Pth.ini and
 * fills the panel grid from ipler.txt. It then loads the lists and reads the user's add and delete
 * rights before starting a one-shot check that each panel IP shares its first two octets with this
 * computer's IPv4 address. The menu buttons close the child forms and show one panel at a time.
 * Panel traffic goes through no(), which sends one of the fixed-size ethtx buffers over the
 * TcpClient chosen by nbag. Errors are reported by restarting the timer1 blink of rchmesaj with
 * mesajsayac reset to 0. conString and form1 must be set before any database call, and Form2_Load
 * provides the first.
 */
using System;
using System.Data;
using System.Drawing;
using System.Drawing.Imaging;
using System.Net.Sockets;
using System.Windows.Forms;
using System.Drawing.Drawing2D;
using System.Data.SqlServerCe;
using System.Globalization;
using System.IO;
using System.Net;

namespace w_panel_opr
{
    public partial class Form2 : Form
    {
        /// <summary>
        /// Slots for up to 100 panel connections. no() always uses the slot picked by nbag, so nbag
        /// must point at an opened client before any send.
        /// </summary>
        TcpClient[] tcpClient = new TcpClient[100];
        /// <summary>
        /// terminalid only labels the "haberleşemiyor" error text built in no(). It does not choose
        /// the connection.
        /// </summary>
        int nbag, port, terminalid, turb;
        string tps, tpsonl, tpse, space, panelid;
        /// <summary>
        /// Outgoing command frames, one array per frame length. no() picks one of them by mode and
        /// writes the whole array, so each array's length is the exact number of bytes sent.
        /// </summary>
        byte[] ethtx9 = new byte[9];
        byte[] ethtx511 = new byte[511];
        byte[] ethtx10 = new byte[10];
        byte[] ethtx36 = new byte[36];
        byte[] ethtx128 = new byte[128];
        byte[] sendBytes;
        /// <summary>
        /// Receive buffers. no() replaces them with arrays of ReceiveBufferSize bytes on each read,
        /// so these first 516-byte arrays only stand until the first exchange.
        /// </summary>
        byte[] bytes = new byte[516];
        byte[] bytes1 = new byte[516];
        byte[] data;
        uint datau;
        byte datasayisi, chksum, datauzunluk;
        /// <summary>
        /// mesajsayac counts timer1 ticks of the status blink, and every error path sets it back to
        /// 0. tusaktif is the guard checked in timer2_Tick.
        /// </summary>
        int aynit, tusaktif, onl, transferhata, mesajsayac, yuzde, yuzdes;
        UdpState GlobalUDP = new UdpState();
        UdpState GlobalUDP1 = new UdpState();
        int udpbagli;
        public string conString;
        public string directorym;
        CultureInfo culture = new CultureInfo("tr-TR");
        CultureInfo enGB = new CultureInfo("en-GB");
        public Form1 form1;
        /// <summary>
        /// eklek and silk are 1 or 0 add and delete rights, set once in Form2_Load from the user's
        /// sistemler string.
        /// </summary>
        public int lsn, eklek, silk;
        int kartsils, kartyuklemedegiskeni, pilk, path_yaz, satir18;
        int dgw1c, dgw1r, dgw1e, dgw2e, dgw3e, ethhata, resimi, datasay, ind_buldu;
        public int foto, fotovarmi;
        string gizli_oku, gizli_yaz, row5, wsn;
        int satireee, sutuneee;
        Microsoft.Office.Interop.Excel.Application xlUygulama;
        Microsoft.Office.Interop.Excel.Workbook xlKitap;
        Microsoft.Office.Interop.Excel.Worksheet xlSayfa;
        Microsoft.Office.Interop.Excel.Range range;

        public Form2()
        {
            // The designer builds all controls here. Data loading waits for Form2_Load, because it
            // needs form1 to be assigned after construction.
            InitializeComponent();
        }

        /// <summary>
        /// The connection string from the first line of Pth.ini in the program's folder, or null
        /// when Pth.ini or the database file it names is missing.
        /// </summary>
        public static string pth_oku()
        {
            // The ini file is looked up in the program's own folder, not the working directory. So
            // starting from a shortcut with another working directory still finds it.
            string ini = Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "Pth.ini");
            if (!File.Exists(ini)) return null;
            // Only the first line counts, trimmed of spaces. A database path on a later line is
            // ignored.
            string db = File.ReadAllLines(ini)[0].Trim();
            if (!File.Exists(db)) return null;
            // Every SqlCeConnection in this form opens this string. Returning null here is what
            // makes Form2_Load exit before any query runs.
            return "Data Source=" + db;
        }

        private void Form2_Load(object sender, EventArgs e)
        {
            // The folder always ends with one separator, so file names such as "ipler.txt" can
            // simply be appended. For example, C:\App and C:\App\ both become C:\App\.
            directorym = AppDomain.CurrentDomain.BaseDirectory.TrimEnd(Path.DirectorySeparatorChar) + Path.DirectorySeparatorChar;
            conString = pth_oku();
            if (conString == null)
            {
                MessageBox.Show("DATABASE DOSYANIZ BULUNAMADI. Pth.ini'yi kontrol ediniz.");
                Application.Exit();
                return;
            }
            if (File.Exists(directorym + "ipler.txt"))
            {
                foreach (string satir in File.ReadAllLines(directorym + "ipler.txt"))
                {
                    string[] parca = satir.Split(';');
                    if (parca.Length < 8) continue;
                    int r = dataGridView2.Rows.Add();
                    for (int c = 0; c < 5; c++) dataGridView2[c, r].Value = parca[c];
                    dataGridView2[6, r].Value = parca[6].Trim();
                    dataGridView2[7, r].Value = parca[7];
                }
            }
            ip_oku();
            // Copies the first two columns of every dataGridView2 row except the last into
            // dataGridView6, each with an unchecked box in column 0. The loop runs after ip_oku,
            // so rows added by ip_oku are copied too.
            for (int i = 0; i < dataGridView2.RowCount - 1; i++)
            {
                dataGridView6.Rows.Add(false, dataGridView2[0, i].Value, dataGridView2[1, i].Value);
            }
            kartlar_oku();
            grup_oku();
            bolum_oku();
            terminal_oku();
            kullanici_oku();
            using (SqlCeConnection con = new SqlCeConnection(conString))
            {
                con.Open();
                // Only the first row of bilgi is read. With an empty table the four text boxes
                // keep their designer text.
                using (SqlCeCommand cmd = new SqlCeCommand("SELECT sirket,sure,sayi,katsayi FROM bilgi", con))
                {
                    SqlCeDataReader dr = cmd.ExecuteReader();
                    if (dr.Read())
                    {
                        textBox14.Text = dr[0].ToString();
                        textBox15.Text = dr[1].ToString();
                        textBox16.Text = dr[2].ToString();
                        textBox17.Text = dr[3].ToString();
                    }
                    dr.Close();
                }
                // Rights come from the sistemler column of the logged-in user's row, with
                // form1.text as the key. A missing user gives an empty string, and so no rights
                // unless the name is "admin".
                using (SqlCeCommand cmd = new SqlCeCommand("SELECT sistemler FROM kullanici WHERE kullanici=@kullanici", con))
                {
                    cmd.Parameters.AddWithValue("@kullanici", form1.text);
                    SqlCeDataReader dr = cmd.ExecuteReader();
                    string sis = dr.Read() ? dr[0].ToString() : "";
                    dr.Close();
                    // Columns 3 and 4 of dataGridView25: may add cards, may delete cards.
                    eklek = (form1.text == "admin" || (sis.Length > 0 && sis[0] == '1')) ? 1 : 0;
                    silk = (form1.text == "admin" || (sis.Length > 1 && sis[1] == '1')) ? 1 : 0;
                }
                con.Close();
            }
            path_yaz = 0;
            textBox33.Text = directorym;
            textBox34.Text = directorym;
            if (File.Exists(directorym + "path.txt"))
            {
                string[] yollar = File.ReadAllLines(directorym + "path.txt");
                if (yollar.Length > 1)
                {
                    textBox33.Text = yollar[0];
                    textBox34.Text = yollar[1];
                }
            }
            textBox32.Text = "10";
            // The first IPv4 address of this host goes into textBox20, and IPv6 addresses are
            // passed over. If there is none, textBox20 keeps its designer text, and timer4_Tick
            // parses whatever is there.
            foreach (IPAddress adres in Dns.GetHostAddresses(Dns.GetHostName()))
            {
                if (adres.AddressFamily == AddressFamily.InterNetwork)
                {
                    textBox20.Text = adres.ToString();
                    break;
                }
            }
            // Enabled only after textBox20 holds the local address, because timer4_Tick reads it
            // on its first tick and then turns itself off.
            timer4.Enabled = true;
        }

        /// <summary>
        /// Switches to the visitor section after the same window cleanup and Form5 early return as
        /// the card button, and loads the visitors inside, the doors, the groups and the routes.
        /// </summary>
        private void buttonziyaretci_Click(object sender, EventArgs e)
        {
            // Form5 is not in this list. It is handled separately below, because finding it open
            // ends the click.
            foreach (string ad in new string[] { "Form3", "Form4", "Form6", "Form7", "Form8", "Form9", "Form10", "Form11" })
            {
                Form GV = Application.OpenForms[ad];
                if (GV != null) GV.Close();
            }
            // If Form5 is open, this click only closes it and shows the start panel. A second
            // click is needed to reach the visitor section.
            Form EG = Application.OpenForms["Form5"];
            if (EG != null)
            {
                EG.Close();
                panelilk.Visible = true;
                return;
            }
            panelziyaretci.Visible = true;
            panelilk.Visible = false;
            panelonline.Visible = false;
            panelkart.Visible = false;
            panelrapor.Visible = false;
            paneldataindir.Visible = false;
            paneltanitim.Visible = false;
            panelkullanici.Visible = false;
            buttononline.BackColor = Color.LightSlateGray;
            buttonkartlar.BackColor = Color.LightSlateGray;
            buttonrapor.BackColor = Color.LightSlateGray;
            buttondataindir.BackColor = Color.LightSlateGray;
            buttontanitim.BackColor = Color.LightSlateGray;
            buttonkullanici.BackColor = Color.LightSlateGray;
            buttonayar.BackColor = Color.LightSlateGray;
            buttonziyaretci.BackColor = SystemColors.Highlight;
            picboxinfo.Visible = true;
            rchmesaj.Visible = true;
            progressBar1.Visible = true;
            // Both timers are stopped while this section is open, the same as in the other section
            // buttons. Only the card button turns timer13 on.
            timer11.Enabled = false;
            timer14.Enabled = false;
            kartlar_oku_ziyaretci();
            okuyucu_oku_ziyaretci();
            grup_oku();
            rota_oku();
            this.pictureBox8.Image = null;
            this.textBox12.Text = "";
            this.textBox13.Text = "";
        }

        private void buttonkartlar_Click(object sender, EventArgs e)
        {
            // Resets the card-load flag before the lists are reloaded further down. pilk is
            // counted up by each section button except the visitor button.
            kartyuklemedegiskeni = 0;
            pilk++;
            // Each child form is closed by its OpenForms name. A name that is not open gives null
            // and is skipped.
            Form GV = Application.OpenForms["Form3"];
            if(GV != null) GV.Close();
            Form EV = Application.OpenForms["Form4"];
            if(EV != null) EV.Close();
            Form FV = Application.OpenForms["Form6"];
            if(FV != null) FV.Close();
            Form GF = Application.OpenForms["Form7"];
            if(GF != null) GF.Close();
            Form HV = Application.OpenForms["Form8"];
            if(HV != null) HV.Close();
            Form IV = Application.OpenForms["Form9"];
            if(IV != null) IV.Close();
            Form JV = Application.OpenForms["Form10"];
            if(JV != null) JV.Close();
            Form KV = Application.OpenForms["Form11"];
            if(KV != null) KV.Close();
            // The same early return as in the other section buttons. Closing an open Form5 only
            // brings back the start panel.
            Form EG = Application.OpenForms["Form5"];
            if(EG != null)
            {
                EG.Close();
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
            panelziyaretci.Visible = false;
            buttononline.BackColor = Color.LightSlateGray;
            buttonkartlar.BackColor = SystemColors.Highlight;
            buttonrapor.BackColor = Color.LightSlateGray;
            buttondataindir.BackColor = Color.LightSlateGray;
            buttontanitim.BackColor = Color.LightSlateGray;
            buttonkullanici.BackColor = Color.LightSlateGray;
            buttonayar.BackColor = Color.LightSlateGray;
            buttonziyaretci.BackColor = Color.LightSlateGray;
            picboxinfo.Visible = true;
            rchmesaj.Visible = true;
            progressBar1.Visible = true;
            var row = 0;
            // Clears the tick in column 0 of every dataGridView6 row but the last. No panel stays
            // chosen from an earlier visit to the card section.
            for(row=0; row<dataGridView6.Rows.Count-1; row++)
            {
                dataGridView6[0,row].Value = false;
            }
            timer11.Enabled = false;
            // Only this section starts timer13. timer11 and timer14 are stopped as in every other
            // section.
            timer13.Enabled = true;
            timer14.Enabled = false;
            // The group list and the whole card list are reloaded before the form fields are cleared.
            grup_oku();
            kartlar_oku();
            textBox1.Text = "";
            textBox4.Text = "";
            textBox3.Text = "";
            textBox2.Text = "";
            textBox5.Text = "";
            textBox30.Text = "";
            textBox37.Text = "";
            textBox26.Text = "";
            textBox28.Text = "";
            textBox29.Text = "";
            // Index -1 leaves the combo box with no selection, so an empty form shows no leftover
            // choice.
            comboBox1.SelectedIndex = -1;
            pictureBox1.Image = null;
            // These are the default checkbox states for a new card. Boxes 2 to 5, 7 and 8 start
            // ticked, and boxes 1 and 6 start unticked.
            checkBox2.Checked = true;
            checkBox3.Checked = true;
            checkBox4.Checked = true;
            checkBox5.Checked = true;
            checkBox6.Checked = false;
            checkBox1.Checked = false;
            checkBox7.Checked = true;
            checkBox8.Checked = true;
            listBox1.Items.Clear();
            // Unlike the dataGridView6 loop above, this one goes over every row of dataGridView5,
            // the last row included.
            for (int row3 = 0; row3 < this.dataGridView5.RowCount; row3++)
            {
                this.dataGridView5[0, row3].Value = false;
            }
            this.pictureBox8.Image = null;
            this.textBox12.Text = "";
            this.textBox13.Text = "";
        }

        private void buttonrapor_Click(object sender, EventArgs e)
        {
            // The shared pilk counter is raised before any window is closed, so it counts the
            // click even when Form5 ends it early.
            pilk++;
            Form GV = Application.OpenForms["Form3"];
            if(GV != null) GV.Close();
            Form EV = Application.OpenForms["Form4"];
            if(EV != null) EV.Close();
            Form FV = Application.OpenForms["Form6"];
            if(FV != null) FV.Close();
            Form GF = Application.OpenForms["Form7"];
            if(GF != null) GF.Close();
            Form HV = Application.OpenForms["Form8"];
            if(HV != null) HV.Close();
            Form IV = Application.OpenForms["Form9"];
            if(IV != null) IV.Close();
            Form JV = Application.OpenForms["Form10"];
            if(JV != null) JV.Close();
            Form KV = Application.OpenForms["Form11"];
            if(KV != null) KV.Close();
            Form EG = Application.OpenForms["Form5"];
            if(EG != null)
            {
                EG.Close();
                panelilk.Visible = true;
                return;
            }
            // lsn picks the report path. When it is 1 the built-in report panel is shown and
            // filled. Any other value opens a separate Form4 instead, and every panel here is
            // hidden.
            if(lsn == 1)
            {
                this.panelrapor.Visible = true;
                this.panelilk.Visible = false;
                this.panelonline.Visible = false;
                this.panelkart.Visible = false;
                this.paneldataindir.Visible = false;
                this.paneltanitim.Visible = false;
                this.panelkullanici.Visible = false;
                this.panelziyaretci.Visible = false;
                this.buttononline.BackColor = Color.LightSlateGray;
                this.buttonkartlar.BackColor = Color.LightSlateGray;
                this.buttonrapor.BackColor = SystemColors.Highlight;
                this.buttondataindir.BackColor = Color.LightSlateGray;
                this.buttontanitim.BackColor = Color.LightSlateGray;
                this.buttonkullanici.BackColor = Color.LightSlateGray;
                this.buttonayar.BackColor = Color.LightSlateGray;
                this.buttonziyaretci.BackColor = Color.LightSlateGray;
                this.picboxinfo.Visible = true;
                this.rchmesaj.Visible = true;
                this.progressBar1.Visible = true;
                this.timer11.Enabled = false;
                this.timer14.Enabled = false;
                grup_oku();
                this.pictureBox8.Image = null;
                this.textBox12.Text = "";
                this.textBox13.Text = "";
                // Clears the cell-0,0 selection the five report grids get by default, so no row
                // looks chosen when the panel opens.
                this.dataGridView8[0, 0].Selected = false;
                this.dataGridView9[0, 0].Selected = false;
                this.dataGridView10[0, 0].Selected = false;
                this.dataGridView11[0, 0].Selected = false;
                this.dataGridView12[0, 0].Selected = false;
                ipleri_oku();
                kapi_oku();
            }
            else
            {
                // Form4 gets a reference back to this form through its form2 field before it is
                // shown. A new instance is made on each click, because any open Form4 was closed
                // above.
                Form4 sform = new Form4();
                sform.form2 = this;
                sform.Show();
                this.panelrapor.Visible = false;
                this.panelilk.Visible = false;
                this.panelonline.Visible = false;
                this.panelkart.Visible = false;
                this.paneldataindir.Visible = false;
                this.paneltanitim.Visible = false;
                this.panelkullanici.Visible = false;
                this.panelziyaretci.Visible = false;
                this.buttononline.BackColor = Color.LightSlateGray;
                this.buttonkartlar.BackColor = Color.LightSlateGray;
                this.buttonrapor.BackColor = SystemColors.Highlight;
                this.buttondataindir.BackColor = Color.LightSlateGray;
                this.buttontanitim.BackColor = Color.LightSlateGray;
                this.buttonkullanici.BackColor = Color.LightSlateGray;
                this.buttonayar.BackColor = Color.LightSlateGray;
                this.buttonziyaretci.BackColor = Color.LightSlateGray;
                this.picboxinfo.Visible = true;
                this.rchmesaj.Visible = true;
                this.progressBar1.Visible = true;
            }
        }

        /// <summary>
        /// The data download section only switches panels and clears the shared picture and text
        /// boxes. It loads no lists, unlike the card and definition sections.
        /// </summary>
        private void buttondataindir_Click(object sender, EventArgs e)
        {
            pilk++;
            Form GV = Application.OpenForms["Form3"];
            if(GV != null) GV.Close();
            Form EV = Application.OpenForms["Form4"];
            if(EV != null) EV.Close();
            Form FV = Application.OpenForms["Form6"];
            if(FV != null) FV.Close();
            Form GF = Application.OpenForms["Form7"];
            if(GF != null) GF.Close();
            Form HV = Application.OpenForms["Form8"];
            if(HV != null) HV.Close();
            Form IV = Application.OpenForms["Form9"];
            if(IV != null) IV.Close();
            Form JV = Application.OpenForms["Form10"];
            if(JV != null) JV.Close();
            Form KV = Application.OpenForms["Form11"];
            if(KV != null) KV.Close();
            Form EG = Application.OpenForms["Form5"];
            if(EG != null)
            {
                EG.Close();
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
            panelziyaretci.Visible = false;
            buttononline.BackColor = Color.LightSlateGray;
            buttonkartlar.BackColor = Color.LightSlateGray;
            buttonrapor.BackColor = Color.LightSlateGray;
            buttondataindir.BackColor = SystemColors.Highlight;
            buttontanitim.BackColor = Color.LightSlateGray;
            buttonkullanici.BackColor = Color.LightSlateGray;
            buttonayar.BackColor = Color.LightSlateGray;
            buttonziyaretci.BackColor = Color.LightSlateGray;
            picboxinfo.Visible = true;
            rchmesaj.Visible = true;
            progressBar1.Visible = true;
            this.timer11.Enabled = false;
            this.timer14.Enabled = false;
            this.pictureBox8.Image = null;
            this.textBox12.Text = "";
            this.textBox13.Text = "";
        }

        /// <summary>
        /// Same switch as the other sections, showing paneltanitim. Only the group list is
        /// reloaded.
        /// </summary>
        private void buttontanitim_Click(object sender, EventArgs e)
        {
            pilk++;
            Form GV = Application.OpenForms["Form3"];
            if(GV != null) GV.Close();
            Form EV = Application.OpenForms["Form4"];
            if(EV != null) EV.Close();
            Form FV = Application.OpenForms["Form6"];
            if(FV != null) FV.Close();
            Form GF = Application.OpenForms["Form7"];
            if(GF != null) GF.Close();
            Form HV = Application.OpenForms["Form8"];
            if(HV != null) HV.Close();
            Form IV = Application.OpenForms["Form9"];
            if(IV != null) IV.Close();
            Form JV = Application.OpenForms["Form10"];
            if(JV != null) JV.Close();
            Form KV = Application.OpenForms["Form11"];
            if(KV != null) KV.Close();
            Form EG = Application.OpenForms["Form5"];
            if(EG != null)
            {
                EG.Close();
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
            panelziyaretci.Visible = false;
            buttononline.BackColor = Color.LightSlateGray;
            buttonkartlar.BackColor = Color.LightSlateGray;
            buttonrapor.BackColor = Color.LightSlateGray;
            buttondataindir.BackColor = Color.LightSlateGray;
            buttontanitim.BackColor = SystemColors.Highlight;
            buttonkullanici.BackColor = Color.LightSlateGray;
            buttonayar.BackColor = Color.LightSlateGray;
            buttonziyaretci.BackColor = Color.LightSlateGray;
            picboxinfo.Visible = true;
            rchmesaj.Visible = true;
            progressBar1.Visible = true;
            this.timer11.Enabled = false;
            this.timer14.Enabled = false;
            grup_oku();
            this.pictureBox8.Image = null;
            this.textBox12.Text = "";
            this.textBox13.Text = "";
        }

        /// <summary>
        /// Looks for the key row5 + wsn in kart_index. Both fields must be set before the call, and
        /// ind_buldu is cleared first so callers can read whether the key was found.
        /// </summary>
        private void kart_index_oku()
        {
            using (SqlCeConnection con1 = new SqlCeConnection(conString))
            {
                ind_buldu = 0;
                con1.Open();
                using (SqlCeCommand cmd1 = new SqlCeCommand("SELECT kart_ind FROM kart_index",con1))
                {
                    SqlCeDataReader dr1 = cmd1.ExecuteReader();
                    // Reading goes on after a match, so every row with an equal key gets the same
                    // update. With an empty table ind_buldu stays 0.
                    while (dr1.Read())
                    {
                        gizli_oku = dr1[0].ToString();
                        if(gizli_oku == (row5 + wsn))
                        {
                            ind_buldu = 1;
                            // DateTime.Now.Date has its time part set to midnight, so tarih
                            // records the day of the last match only.
                            DateTime tarih1 = DateTime.Now.Date;
                            using (SqlCeCommand cmd2 = new SqlCeCommand("UPDATE kart_index SET tarih=@tarih where kart_ind=@gizli_oku",con1))
                            {
                                cmd2.Parameters.AddWithValue("@gizli_oku", gizli_oku);
                                cmd2.Parameters.AddWithValue("@tarih", tarih1);
                                try
                                {
                                   cmd2.ExecuteNonQuery();
                                }
                                catch (SqlCeException ex)
                                {
                                    con1.Close();                            
                                    System.Windows.Forms.MessageBox.Show("update index " + ex.NativeError.ToString());
                                }
                            }
                        }
                    }
                }
                con1.Close();
             }
            }

        /// <summary>
        /// Adds one kart_index row with the key taken from gizli_yaz, which must be set before the
        /// call, and today's date. The VALUES list is positional, so the table's first column must
        /// be the key and the second the date.
        /// </summary>
        private void kart_index_yaz()
        {
            using(SqlCeConnection con1 = new SqlCeConnection(conString))
            {
                con1.Open();
                using(SqlCeCommand cmd = new SqlCeCommand("SELECT count(kart_ind) FROM kart_index",con1))
                {
                    SqlCeDataReader dr1 = cmd.ExecuteReader();
                    while(dr1.Read())
                    {
                    }
                }
                DateTime tarih = DateTime.Now.Date;
                // Both values go in as parameters, so quotes in the key need no escaping.
                using(SqlCeCommand cmd = new SqlCeCommand("INSERT into kart_index values (@gizli_yaz,@tarih)", con1))
                {
                    cmd.Parameters.AddWithValue("@gizli_yaz", gizli_yaz);
                    cmd.Parameters.AddWithValue("@tarih", tarih);
                    try
                    {
                        cmd.ExecuteNonQuery();
                    }
                    catch (SqlCeException ex)
                    {
                        con1.Close();
                        System.Windows.Forms.MessageBox.Show("insert index " + ex.NativeError.ToString());
                    }
                }
                con1.Close();
            }
        }

        /// <summary>
        /// Blinks the status message. It stays hidden for 300 ms and then shows for 1200 ms while
        /// there is text. mesajsayac counts ticks: on the 11th tick the message is cleared and the timer
        /// stops. Setting mesajsayac back to 0 restarts the full blink period, which is what each error
        /// path does.
        /// </summary>
        private void timer1_Tick(object sender, EventArgs e)
        {
            if (rchmesaj.Visible == true)
            {
                rchmesaj.Visible = false;
                timer1.Interval = 300;
            }
            else
            {
                // With empty text the message stays hidden, but the tick is still counted toward
                // the limit of 10.
                if (rchmesaj.Text != "") 
                {
                    rchmesaj.Visible = true;
                    timer1.Interval = 1200;
                }
            }
            mesajsayac = mesajsayac + 1;
            if (mesajsayac > 10)
            {
                rchmesaj.Text = "";
                rchmesaj.Visible = false;
                timer1.Enabled = false;
            }
        }

        private void timer2_Tick(object sender, EventArgs e)
        {
            // Builds the 9-byte poll frame. Bytes 0 to 6 are the payload, byte 7 is their sum
            // modulo 256, and byte 8 is the fixed value 9. Here the sum is 1+0+0+0+0+0+0 = 1, so
            // byte 7 is 1.
            ethtx9[0] = 1;
            ethtx9[1] = 0;
            ethtx9[2] = 0;
            ethtx9[3] = 0;
            ethtx9[4] = 0;
            ethtx9[5] = 0;
            ethtx9[6] = 0;
            ethtx9[7] = Convert.ToByte((ethtx9[0] + ethtx9[1] + ethtx9[2] + ethtx9[3] + ethtx9[4] + ethtx9[5] + ethtx9[6])%256);
            ethtx9[8] = 9;
            // Mode 4 sends ethtx9 and reads the reply into bytes1 rather than bytes, so the poll
            // does not overwrite a reply that other commands left in bytes. bytes1 is cleared
            // first, so a poll that fails leaves no earlier reply to check.
            bytes1[0] = 0;
            no(4);
            // Only a reply whose first byte is 49 clears ethhata. Any other reply, or a failed
            // exchange, leaves ethhata as it was.
            if (bytes1[0] == 49)
            {
                if (tusaktif == 1) return;
                tusaktif = 1;
                ethhata = 0;
                tusaktif = 0;
            }
        }

        /// <summary>
        /// Rejects the twelve Turkish letters ş ç ğ ı İ ü ö and their capitals as each key is
        /// pressed, and shows an error box. Every other key passes. The check is per keystroke and
        /// does not look at the text already in the box.
        /// </summary>
        private void textBox15_KeyPress(object sender, KeyPressEventArgs e)
        {
            if(e.KeyChar == 'ş' || e.KeyChar == 'Ş' || e.KeyChar == 'ç' || e.KeyChar == 'Ç' || 
               e.KeyChar == 'ğ' || e.KeyChar == 'Ğ' || e.KeyChar == 'ı' || e.KeyChar == 'İ' || 
               e.KeyChar == 'ü' || e.KeyChar == 'Ü' || e.KeyChar == 'ö' || e.KeyChar == 'Ö')
            {
                e.Handled = true;
                System.Windows.Forms.MessageBox.Show("Türkçe harfleri kullanmayınız.", "Türkçe Hatası", System.Windows.Forms.MessageBoxButtons.OK, System.Windows.Forms.MessageBoxIcon.Error);
            }
        }

        /// <summary>
        /// Sends one command frame to the panel held in tcpClient[nbag] and reads the reply into a
        /// buffer sized to the client's ReceiveBufferSize. dd picks the frame: 1, 4 and 5 send
        /// ethtx9, 2 sends ethtx36, 3 sends ethtx128, 6 sends ethtx10 and 7 sends ethtx511. Any
        /// other value does nothing.
        /// </summary>
        private void no(int dd)
        {
            if(dd == 1)
            {
                try
                {
                    NetworkStream stream = tcpClient[nbag].GetStream();
                    sendBytes=null;
                    sendBytes=ethtx9;
                    stream.Write(sendBytes, 0, sendBytes.Length);
                    // The receive array is built from a string of spaces, so each byte the panel
                    // does not send keeps the value 32. For example, a 4-byte reply in an
                    // 8192-byte buffer leaves bytes 4 to 8191 at 32.
                    space = new string(' ', tcpClient[nbag].ReceiveBufferSize);
                    bytes=System.Text.Encoding.ASCII.GetBytes(space);
                    stream.Read(bytes, 0, tcpClient[nbag].ReceiveBufferSize);
                }
                catch
                {
                    rchmesaj.Text = "PANEL ID:" + terminalid +" haberleşemiyor";
                    timer1.Enabled = true;
                    rchmesaj.Visible = true;
                    mesajsayac = 0;
                }
            }
            else if(dd == 2)
            {
                try
                {
                    NetworkStream stream = tcpClient[nbag].GetStream();
                    sendBytes=null;
                    sendBytes=ethtx36;
                    stream.Write(sendBytes, 0, sendBytes.Length);
                    space = new string(' ', tcpClient[nbag].ReceiveBufferSize);
                    bytes=System.Text.Encoding.ASCII.GetBytes(space);
                    stream.Read(bytes, 0, tcpClient[nbag].ReceiveBufferSize);
                }
                catch
                {
                    rchmesaj.Text = "PANEL ID:" + terminalid +" haberleşemiyor";
                    timer1.Enabled = true;
                    rchmesaj.Visible = true;
                    mesajsayac = 0;
                }
            }
            else if(dd == 3)
            {
                try
                {
                    NetworkStream stream = tcpClient[nbag].GetStream();
                    sendBytes=null;
                    sendBytes=ethtx128;
                    stream.Write(sendBytes, 0, sendBytes.Length);
                    space = new string(' ', tcpClient[nbag].ReceiveBufferSize);
                    bytes=System.Text.Encoding.ASCII.GetBytes(space);
                    stream.Read(bytes, 0, tcpClient[nbag].ReceiveBufferSize);
                }
                catch
                {
                    rchmesaj.Text = "PANEL ID:" + terminalid +" haberleşemiyor";
                    timer1.Enabled = true;
                    rchmesaj.Visible = true;
                    mesajsayac = 0;
                }
            }
            else if(dd == 4)
            {
                try
                {
                    NetworkStream stream = tcpClient[nbag].GetStream();
                    sendBytes=null;
                    sendBytes=ethtx9;
                    stream.Write(sendBytes, 0, sendBytes.Length);
                    space = new string(' ', tcpClient[nbag].ReceiveBufferSize);
                    // Only mode 4 fills bytes1. The reply of the timer2 poll therefore leaves the
                    // reply of the last other command in bytes untouched.
                    bytes1=System.Text.Encoding.ASCII.GetBytes(space);
                    stream.Read(bytes1, 0, tcpClient[nbag].ReceiveBufferSize);
                }
                catch
                {
                    rchmesaj.Text = "PANEL ID:" + terminalid +" haberleşemiyor";
                    timer1.Enabled = true;
                    rchmesaj.Visible = true;
                    mesajsayac = 0;
                }
            }
            else if(dd == 5)
            {
                try
                {
                    NetworkStream stream = tcpClient[nbag].GetStream();
                    sendBytes=null;
                    // Mode 5 writes ethtx9 and reads nothing, leaving bytes null. Code after a
                    // mode 5 call cannot read a reply from bytes.
                    sendBytes=ethtx9;
                    stream.Write(sendBytes, 0, sendBytes.Length);
                    space = new string(' ', tcpClient[nbag].ReceiveBufferSize);
                    bytes=null;
                }
                catch
                {
                    rchmesaj.Text = "PANEL ID:" + terminalid +" haberleşemiyor";
                    timer1.Enabled = true;
                    rchmesaj.Visible = true;
                    mesajsayac = 0;
                }
            }
            else if(dd == 6)
            {
                try
                {
                    NetworkStream stream = tcpClient[nbag].GetStream();
                    sendBytes=null;
                    sendBytes=ethtx10;
                    stream.Write(sendBytes, 0, sendBytes.Length);
                    space = new string(' ', tcpClient[nbag].ReceiveBufferSize);
                    bytes=System.Text.Encoding.ASCII.GetBytes(space);
                    stream.Read(bytes, 0, tcpClient[nbag].ReceiveBufferSize);
                }
                catch
                {
                    rchmesaj.Text = "PANEL ID:" + terminalid +" haberleşemiyor";
                    timer1.Enabled = true;
                    rchmesaj.Visible = true;
                    mesajsayac = 0;
                }
            }
            else if(dd == 7)
            {
                try
                {
                    NetworkStream stream = tcpClient[nbag].GetStream();
                    sendBytes=null;
                    // Mode 7 sends the full 511-byte ethtx511. Its length is fixed, so unused tail
                    // bytes go out with whatever they hold.
                    sendBytes=ethtx511;
                    stream.Write(sendBytes, 0, sendBytes.Length);
                    space = new string(' ', tcpClient[nbag].ReceiveBufferSize);
                    bytes=System.Text.Encoding.ASCII.GetBytes(space);
                    stream.Read(bytes, 0, tcpClient[nbag].ReceiveBufferSize);
                }
                catch
                {
                    rchmesaj.Text = "PANEL ID:" + terminalid +" haberleşemiyor";
                    timer1.Enabled = true;
                    rchmesaj.Visible = true;
                    mesajsayac = 0;
                }
            }
        }
        private void timer3_Tick(object sender, EventArgs e)
        {
            // When dgw1e is 1, the cell at dgw1c and dgw1r is emptied, selected, made current and
            // given focus. The timer then turns itself off, so each enable does this at most once.
            if(dgw1e == 1)
            {
                dataGridView2.ClearSelection();
                dataGridView2[dgw1c, dgw1r].Value = "";
                dataGridView2[dgw1c, dgw1r].Selected = true;
                dataGridView2.CurrentCell = dataGridView2[dgw1c, dgw1r];
                dataGridView2.Select();
                dataGridView2.Focus();
            }
            timer3.Enabled = false;
        }

        private void textBox14_KeyPress(object sender, KeyPressEventArgs e)
        {
            // Backspace is always let through, so the user can still delete.
            if(e.KeyChar == '\b')
            {
                return;
            }
            // Any key that is not a number character is refused with an error box.
            if(!char.IsNumber(e.KeyChar))
            {
                System.Windows.Forms.MessageBox.Show("Numerik giriş yapılmalı.", "Giriş Hatası", System.Windows.Forms.MessageBoxButtons.OK, System.Windows.Forms.MessageBoxIcon.Error);
                e.Handled = true;
            }
            else
            {
                // Only the digits 1 to 5 are accepted, and '0' is refused as well. The check is on
                // each key, not on the value, so typing 5 then 5 gives "55".
                if(e.KeyChar > '5' || e.KeyChar < '1')
                {
                    System.Windows.Forms.MessageBox.Show("Değer 0'dan küçük, 5'ten büyük olamaz.", "Giriş Hatası", System.Windows.Forms.MessageBoxButtons.OK, System.Windows.Forms.MessageBoxIcon.Error);
                    e.Handled = true;
                }
            }
        }

        /// <summary>
        /// Same Turkish-letter filter as textBox15.
        /// </summary>
        private void textBox16_KeyPress(object sender, KeyPressEventArgs e)
        {
            if(e.KeyChar == 'ş' || e.KeyChar == 'Ş' || e.KeyChar == 'ç' || e.KeyChar == 'Ç' || 
              e.KeyChar == 'ğ' || e.KeyChar == 'Ğ' || e.KeyChar == 'ı' || e.KeyChar == 'İ' || 
              e.KeyChar == 'ü' || e.KeyChar == 'Ü' || e.KeyChar == 'ö' || e.KeyChar == 'Ö')
            {
                e.Handled = true;
                System.Windows.Forms.MessageBox.Show("Türkçe harfleri kullanmayınız.", "Türkçe Hatası", System.Windows.Forms.MessageBoxButtons.OK, System.Windows.Forms.MessageBoxIcon.Error);
            }
        }

        /// <summary>
        /// Same Turkish-letter filter as textBox15.
        /// </summary>
        private void textBox17_KeyPress(object sender, KeyPressEventArgs e)
        {
            if(e.KeyChar == 'ş' || e.KeyChar == 'Ş' || e.KeyChar == 'ç' || e.KeyChar == 'Ç' || 
              e.KeyChar == 'ğ' || e.KeyChar == 'Ğ' || e.KeyChar == 'ı' || e.KeyChar == 'İ' || 
              e.KeyChar == 'ü' || e.KeyChar == 'Ü' || e.KeyChar == 'ö' || e.KeyChar == 'Ö')
            {
                e.Handled = true;
                System.Windows.Forms.MessageBox.Show("Türkçe harfleri kullanmayınız.", "Türkçe Hatası", System.Windows.Forms.MessageBoxButtons.OK, System.Windows.Forms.MessageBoxIcon.Error);
            }
        }

        /// <summary>
        /// Same Turkish-letter filter as textBox15.
        /// </summary>
        private void textBox18_KeyPress(object sender, KeyPressEventArgs e)
        {
            if(e.KeyChar == 'ş' || e.KeyChar == 'Ş' || e.KeyChar == 'ç' || e.KeyChar == 'Ç' || 
              e.KeyChar == 'ğ' || e.KeyChar == 'Ğ' || e.KeyChar == 'ı' || e.KeyChar == 'İ' || 
              e.KeyChar == 'ü' || e.KeyChar == 'Ü' || e.KeyChar == 'ö' || e.KeyChar == 'Ö')
            {
                e.Handled = true;
                System.Windows.Forms.MessageBox.Show("Türkçe harfleri kullanmayınız.", "Türkçe Hatası", System.Windows.Forms.MessageBoxButtons.OK, System.Windows.Forms.MessageBoxIcon.Error);
            }
        }

        /// <summary>
        /// Same Turkish-letter filter as textBox15.
        /// </summary>
        private void textBox22_KeyPress(object sender, KeyPressEventArgs e)
        {
            if(e.KeyChar == 'ş' || e.KeyChar == 'Ş' || e.KeyChar == 'ç' || e.KeyChar == 'Ç' || 
              e.KeyChar == 'ğ' || e.KeyChar == 'Ğ' || e.KeyChar == 'ı' || e.KeyChar == 'İ' || 
              e.KeyChar == 'ü' || e.KeyChar == 'Ü' || e.KeyChar == 'ö' || e.KeyChar == 'Ö')
            {
                e.Handled = true;
                System.Windows.Forms.MessageBox.Show("Türkçe harfleri kullanmayınız.", "Türkçe Hatası", System.Windows.Forms.MessageBoxButtons.OK, System.Windows.Forms.MessageBoxIcon.Error);
            }
        }

        /// <summary>
        /// Compares the first two octets of this computer's address in textBox20 with those of
        /// every panel IP in column 0 of dataGridView2. Each row gets a tick or cross icon in
        /// column 5. The timer turns itself off first, so the check runs once per enable.
        /// </summary>
        private void timer4_Tick(object sender, EventArgs e)
        {
            timer4.Enabled = false;
            int index;
            int index2;
            var bilgisayar_ip = "";
            var dgw_ag = "";
            string panel_ip;
            var ip_sonuc = "";
            for(index = 0; index<4; index++)
            {
                if(Convert.ToChar(textBox20.Text.Substring(index, 1)) == '.')
                {
                    break;
                }
                bilgisayar_ip = bilgisayar_ip + textBox20.Text.Substring(index, 1);
            }
            index = index+1;
            bilgisayar_ip = bilgisayar_ip + ".";
            for(index2 = index; index2<9; index2++)
            {
                if(Convert.ToChar(textBox20.Text.Substring(index2, 1)) == '.')
                {
                    break;
                }
                bilgisayar_ip = bilgisayar_ip + textBox20.Text.Substring(index2, 1);
            }
            for(index = 0; index<dataGridView2.Rows.Count-1; index++)
            {
                ip_sonuc = "";
                // Column 6 holds LAN/WAN, as in dataGridView2_CellEndEdit; "WAN" exempts the row.
                dgw_ag = Convert.ToString(dataGridView2[6, index].Value);
                for(index2 = 0; index2<4; index2++)
                {
                    // A row with an empty IP is removed, and the whole check ends there. Rows
                    // after it keep their old icons until the timer runs again.
                    if(Convert.ToString(dataGridView2[0, index].Value) == "")
                    {
                        dataGridView2.Rows.RemoveAt(index);
                        return;
                    }
                    panel_ip = Convert.ToString(dataGridView2[0, index].Value);
                    if(Convert.ToChar(panel_ip.Substring(index2, 1)) == '.')
                    {
                        break;
                    }
                    ip_sonuc = ip_sonuc + panel_ip.Substring(index2, 1);
                }
                index2 = index2+1;
                ip_sonuc = ip_sonuc + ".";
                for(int index3 = index2; index3<9; index3++)
                {
                    panel_ip = Convert.ToString(dataGridView2[0, index].Value);
                    if(Convert.ToChar(panel_ip.Substring(index3, 1)) == '.')
                    {
                        break;
                    }
                    ip_sonuc = ip_sonuc + panel_ip.Substring(index3, 1);
                }
                // Matching prefixes get the tick icon. A mismatch gets the cross icon, a blinking
                // warning and three beeps, but only when column 6 is not "WAN" and column 7 is not
                // "AUTO IP". Rows with either value keep whatever icon they had.
                if(bilgisayar_ip == ip_sonuc)
                {
                    dataGridView2[5, index].Value = Properties.Resources.checked__1_;
                }
                else
                {
                    if((dgw_ag != "WAN") && (dataGridView2[7, index].Value.ToString() != "AUTO IP"))
                    {
                        dataGridView2[5, index].Value = Properties.Resources.cancel;
                        rchmesaj.Text = "PANEL ile BİLGİSAYAR arası IP uyuşmazlığı var";
                        timer1.Enabled = true;
                        rchmesaj.Visible = true;
                        mesajsayac = 0;
                        Message.Beep(500,50);Message.Beep(0,50);Message.Beep(1000,100);
                    }
                }
            }
        }

        /// <summary>
        /// Same Turkish-letter filter as textBox15.
        /// </summary>
        private void textBox23_KeyPress(object sender, KeyPressEventArgs e)
        {
            if(e.KeyChar == 'ş' || e.KeyChar == 'Ş' || e.KeyChar == 'ç' || e.KeyChar == 'Ç' || 
               e.KeyChar == 'ğ' || e.KeyChar == 'Ğ' || e.KeyChar == 'ı' || e.KeyChar == 'İ' || 
               e.KeyChar == 'ü' || e.KeyChar == 'Ü' || e.KeyChar == 'ö' || e.KeyChar == 'Ö')
            {
                e.Handled = true;
                System.Windows.Forms.MessageBox.Show("Türkçe harfleri kullanmayınız.", "Türkçe Hatası", System.Windows.Forms.MessageBoxButtons.OK, System.Windows.Forms.MessageBoxIcon.Error);
            }
        }
    }
}
