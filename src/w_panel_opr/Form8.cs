/*
 * Shows live video from the first video input device in pictureBox1 and, on the button, hands a
 * copy of the current frame to form2. Frames come through the AForge NewFrame event and are
 * swapped into the picture box on the UI thread. What the button does depends on form2.foto;
 * closing the form detaches the handler and signals the camera to stop.
 */
using System;
using System.Drawing;
using System.Drawing.Imaging;
using System.Windows.Forms;
using AForge.Video;
using AForge.Video.DirectShow;

namespace w_panel_opr
{
    public partial class Form8 : Form
    {
        public Form2 form2;
        /// <summary>
        /// Stays null when no device could be opened; the closing handler checks this.
        /// </summary>
        private VideoCaptureDevice kamera;

        public Form8()
        {
            InitializeComponent();
        }

        private void Form8_Load(object sender, EventArgs e)
        {
            try
            {
                FilterInfoCollection cihazlar = new FilterInfoCollection(FilterCategory.VideoInputDevice);
                // Index 0 throws when no video device exists, which lands in the catch below.
                kamera = new VideoCaptureDevice(cihazlar[0].MonikerString);
                kamera.NewFrame += kamera_NewFrame;
                kamera.Start();
            }
            catch
            {
                MessageBox.Show("KAMERA BULUNAMADI");
            }
        }

        // Frames arrive on the camera's thread: each one is cloned and handed to the picture box on the UI thread.
        private void kamera_NewFrame(object sender, NewFrameEventArgs eventArgs)
        {
            // A copy is taken so the picture box owns a bitmap of its own.
            Bitmap kare = (Bitmap)eventArgs.Frame.Clone();
            try
            {
                // If the form is already gone the call throws, and the copy is disposed in the
                // catch.
                pictureBox1.BeginInvoke((MethodInvoker)delegate
                {
                    Image eski = pictureBox1.Image;
                    pictureBox1.Image = kare;
                    // The previous frame is disposed only after it has been replaced, so the box
                    // never shows a disposed image.
                    if (eski != null) eski.Dispose();
                });
            }
            catch
            {
                kare.Dispose();
            }
        }

        // foto 2: the visitor photo goes to pictureBox28 (stored by the visitor save); foto 1: the card photo is saved as PERSONEL\<card>.jpg.
        private void button1_Click(object sender, EventArgs e)
        {
            if (pictureBox1.Image == null) { return; }
            // A separate copy, because the shown frame is disposed as soon as the next one
            // arrives.
            Bitmap resim = new Bitmap(pictureBox1.Image);
            if (form2.foto == 2)
            {
                form2.pictureBox28.Image = resim;
                form2.fotovarmi = 1;
            }
            else if (form2.foto == 1)
            {
                try
                {
                    // Convert.ToInt64 throws on non-numeric card text, and it drops leading zeros,
                    // so "007" gives 7.jpg.
                    string dosya = form2.directorym + "PERSONEL\\" + Convert.ToInt64(form2.textBox1.Text) + ".jpg";
                    Image eski = form2.pictureBox1.Image;
                    form2.pictureBox1.Image = null;
                    if (eski != null) eski.Dispose();
                    resim.Save(dosya, ImageFormat.Jpeg);
                    form2.pictureBox1.Image = resim;
                }
                catch (Exception ex)
                {
                    MessageBox.Show("FOTOĞRAF KAYDEDİLEMEDİ " + ex.Message);
                    // Returning keeps the window open so the photo can be taken again.
                    return;
                }
            }
            // With any other foto value the window just closes.
            this.Close();
        }

        private void Form8_FormClosing(object sender, FormClosingEventArgs e)
        {
            if (kamera != null)
            {
                // Detaching first stops frames from reaching the form while it closes;
                // SignalToStop does not wait.
                kamera.NewFrame -= kamera_NewFrame;
                kamera.SignalToStop();
            }
        }
    }
}
