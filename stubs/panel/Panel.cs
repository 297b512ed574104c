// Stand-in for the access-control panel device that w_panel_opr talks to over TCP.
// A plain stand-in that lets the program's panel code run: one Panel keeps its card memory,
// its log memory (16-byte records), the events not yet polled and its relay states, and
// answers each request frame in the layout that the program's panel code reads.
using System;
using System.Collections.Generic;
using System.Text;

namespace panel
{
    /// <summary>A card as stored by the 0x18 frame with byte 6 = 0x22.</summary>
    class Kart
    {
        public long No;
        public string Ad, Sicil;
        public byte[] Bas = new byte[3], Bit = new byte[3]; // validity: day, month, year-2000; all 0 = none
        public byte Kontor, Bayt46;                         // credit (FF = no credit check), byte 46
        public byte[] Zonlar = new byte[25];                // 5 zones: start HH mm, end HH mm, counter
        public byte AntiPb;                                 // 00 = anti-passback on, FF = off
        public byte Roleler;                                // relay mask
    }

    class Panel
    {
        static readonly byte[] Bir = { 0x31 };             // '1'
        static readonly byte[] Hata = { 0x30, 0x30 };      // refused, no special reason

        public int Id, Port;
        public readonly Dictionary<long, Kart> Kartlar = new Dictionary<long, Kart>();
        public readonly List<byte[]> Kayitlar = new List<byte[]>();   // log memory, 16-byte records
        public readonly Queue<byte[]> Olaylar = new Queue<byte[]>();  // 15-byte event replies
        public readonly int[] RoleSayisi = new int[5];                // pulses per relay output 1-4
        public readonly DateTime[] RoleZamani = new DateTime[5];      // last pulse per output

        // Download cursor, kept per panel (the block number is capped at 10 by the program).
        byte[] aktarim; int aktarimBoy, konum;

        public Panel(int id, int port) { Id = id; Port = port; }

        void Log(string s) { Program.Log("panel " + Id + ": " + s); }

        static long KartNo(byte[] f, int i)
        {
            return ((long)f[i] << 32) | ((long)f[i + 1] << 24) | ((long)f[i + 2] << 16) | ((long)f[i + 3] << 8) | f[i + 4];
        }

        /// <summary>Handles one complete frame (511 or 9 bytes) and returns the one reply.</summary>
        public byte[] Isle(byte[] f)
        {
            if (f[0] == 0x18) return KartCercevesi(f);
            int t = 0;
            for (int i = 0; i < 7; i++) t += f[i];
            if ((byte)t != f[7] || f[8] != 9) { Log("frame " + Hex(f) + " bad checksum, refused"); return Hata; }
            switch (f[0])
            {
                case 0x01:
                    Log("keep-alive");
                    return Bir;
                case 0x08:
                    int n = Kayitlar.Count;
                    Kayitlar.Clear();
                    aktarim = null;
                    Log("log erased (" + n + " records dropped)");
                    return Bir;
                case 0x0E:
                    long no = KartNo(f, 1);
                    Kart k;
                    if (Kartlar.TryGetValue(no, out k))
                    {
                        k.AntiPb = (byte)(k.AntiPb == 0 ? 0xFF : 0);
                        Log("card " + no + " anti-passback " + (k.AntiPb == 0 ? "on" : "off"));
                    }
                    else Log("card " + no + " anti-passback change, card not stored");
                    return Bir;
                case 0x28:
                    if (f[1] < 1 || f[1] > 4) { Log("relay " + f[1] + " unknown, refused"); return Hata; }
                    RoleSayisi[f[1]]++;
                    RoleZamani[f[1]] = DateTime.Now;
                    Log("relay " + f[1] + " pulsed (door opened, " + RoleSayisi[f[1]] + " times)");
                    return Bir;
                case 0x29:
                    if (Olaylar.Count == 0) { Log("event poll: no event"); return new byte[] { 0x32, 0, 0, 0, 0, 0 }; }
                    byte[] e = Olaylar.Dequeue();
                    e[0] = (byte)(Olaylar.Count > 0 ? 0x31 : 0x32);
                    Log("event poll: card " + KartNo(e, 1) + " reader " + e[13] + " direction " + e[14] + " (" + Olaylar.Count + " left)");
                    return e;
                case 0x67:
                    return Blok(f[1], f[2], f[3]);
            }
            Log("frame " + Hex(f) + " unknown command, refused");
            return Hata;
        }

        byte[] KartCercevesi(byte[] f)
        {
            int t = 0;
            for (int i = 0; i < 509; i++) t += f[i];
            long no = KartNo(f, 1);
            if ((byte)t != f[509] || f[510] != 0xFF) { Log("card frame for " + no + " bad checksum, refused"); return Hata; }
            if (no == 0) { Log("card 0 refused"); return new byte[] { 0x30, 0x31 }; }
            if (f[6] == 0x21)
            {
                Log("card " + no + (Kartlar.Remove(no) ? " removed" : " removed (was not stored)"));
                return Bir;
            }
            if (f[6] != 0x22) { Log("card frame for " + no + " byte 6 = " + f[6].ToString("X2") + ", refused"); return Hata; }
            // A store of a card already in memory replaces it: the program re-sends a card after
            // every change of it (pictureBox9_Click updates the row and calls kartyukle again).
            Kart k = new Kart();
            k.No = no;
            k.Ad = Metin(f, 7);
            k.Sicil = Metin(f, 23);
            Array.Copy(f, 39, k.Bas, 0, 3);
            Array.Copy(f, 42, k.Bit, 0, 3);
            k.Kontor = f[45];
            k.Bayt46 = f[46];
            Array.Copy(f, 47, k.Zonlar, 0, 25);
            k.AntiPb = f[75];
            k.Roleler = f[76];
            bool vardi = Kartlar.ContainsKey(no);
            Kartlar[no] = k;
            StringBuilder z = new StringBuilder();
            for (int i = 0; i < 25; i += 5)
                if (k.Zonlar[i] + k.Zonlar[i + 1] + k.Zonlar[i + 2] + k.Zonlar[i + 3] + k.Zonlar[i + 4] != 0)
                    z.AppendFormat(" {0:00}:{1:00}-{2:00}:{3:00}/{4}", k.Zonlar[i], k.Zonlar[i + 1], k.Zonlar[i + 2], k.Zonlar[i + 3], k.Zonlar[i + 4]);
            Log("card " + no + " stored" + (vardi ? " (updated)" : "") + " name '" + k.Ad + "' sicil '" + k.Sicil + "'"
                + " valid " + Tarih(k.Bas) + ".." + Tarih(k.Bit) + " credit " + (k.Kontor == 0xFF ? "-" : k.Kontor.ToString())
                + " zones" + (z.Length == 0 ? " -" : z.ToString()) + " anti-passback " + (k.AntiPb == 0 ? "on" : "off")
                + " relays " + k.Roleler.ToString("X2"));
            return Bir;
        }

        // 16 bytes sent as Latin-1, space-padded.
        static string Metin(byte[] f, int i)
        {
            StringBuilder s = new StringBuilder();
            for (int j = i; j < i + 16; j++) s.Append((char)f[j]);
            return s.ToString().TrimEnd(' ');
        }

        static string Tarih(byte[] d)
        {
            return d[0] + d[1] + d[2] == 0 ? "-" : string.Format("{0:00}-{1:00}-20{2:00}", d[0], d[1], d[2]);
        }

        /// <summary>Log block 0x67. nn = 0 starts a transfer at the oldest record, any other nn
        /// sends the next block. b3 = 1 selects the 4-byte records, else 16-byte records.</summary>
        byte[] Blok(int nn, int tum, int bicim)
        {
            int boy = bicim == 1 ? 4 : 16;
            if (nn == 0 || aktarim == null || konum >= aktarim.Length || aktarimBoy != boy)
            {
                aktarim = boy == 4 ? DortBayt() : OnAltiBayt();
                aktarimBoy = boy;
                konum = 0;
            }
            int n = Math.Min(512, aktarim.Length - konum);
            bool son = konum + n >= aktarim.Length;
            byte[] r = new byte[1 + n + (son ? 3 : 0)];
            r[0] = (byte)(son ? 0x32 : 0x31);
            Array.Copy(aktarim, konum, r, 1, n);
            konum += n;
            if (son)
            {
                int t = 0;
                foreach (byte b in aktarim) t += b;
                r[1 + n] = 0x40;
                r[2 + n] = (byte)t;
                r[3 + n] = (byte)aktarim.Length;
            }
            Log("log block " + nn + (tum == 1 ? " (whole memory)" : "") + ", " + boy + "-byte records: sent " + n / boy
                + (son ? " (last block, " + aktarim.Length / boy + " in transfer)" : " (more follow)"));
            return r;
        }

        byte[] OnAltiBayt()
        {
            byte[] a = new byte[Kayitlar.Count * 16];
            for (int i = 0; i < Kayitlar.Count; i++) Array.Copy(Kayitlar[i], 0, a, i * 16, 16);
            return a;
        }

        // 4-byte layout: "80 dd MM yy" date marker before the first swipe of each date, then
        // "HH mm cardHi cardLo" (low 16 bits of the card).
        byte[] DortBayt()
        {
            List<byte> a = new List<byte>();
            int gun = -1;
            foreach (byte[] k in Kayitlar)
            {
                int g = k[0] | (k[1] << 8) | (k[2] << 16);
                if (g != gun) { a.Add(0x80); a.Add(k[0]); a.Add(k[1]); a.Add(k[2]); gun = g; }
                a.Add(k[3]); a.Add(k[4]); a.Add(k[9]); a.Add(k[10]);
            }
            return a.ToArray();
        }

        /// <summary>A card shown at a reader: a granted card makes a log record and an event; an
        /// unknown card or one outside its validity makes the "AKTIF DEGIL" status text.</summary>
        public void KartGoster(long no, int okuyucu, int yon)
        {
            DateTime t = DateTime.Now;
            Kart k;
            string neden = null;
            if (!Kartlar.TryGetValue(no, out k)) neden = "not stored";
            else if (!Icinde(k.Bas, t, true) || !Icinde(k.Bit, t, false)) neden = "outside its validity";
            if (neden != null)
            {
                Log("card " + no + " at reader " + okuyucu + " refused (" + neden + ")");
                Program.Udp("KART " + no + " AKTIF DEGIL " + okuyucu + " - - - - - - - - - -");
                return;
            }
            byte y = (byte)(t.Year - 2000);
            Kayitlar.Add(new byte[] { (byte)t.Day, (byte)t.Month, y, (byte)t.Hour, (byte)t.Minute, (byte)t.Second, (byte)(no >> 32),
                (byte)(no >> 24), (byte)(no >> 16), (byte)(no >> 8), (byte)no, (byte)Id, 0, (byte)okuyucu, 0, (byte)yon });
            Olaylar.Enqueue(new byte[] { 0x32, (byte)(no >> 32), (byte)(no >> 24), (byte)(no >> 16), (byte)(no >> 8), (byte)no,
                (byte)t.Day, (byte)t.Month, y, (byte)t.Hour, (byte)t.Minute, (byte)t.Second, (byte)Id, (byte)okuyucu, (byte)yon });
            Log("card " + no + " at reader " + okuyucu + " granted, direction " + yon + " (" + Kayitlar.Count + " records, "
                + Olaylar.Count + " events waiting)");
        }

        static bool Icinde(byte[] d, DateTime t, bool bas)
        {
            if (d[0] + d[1] + d[2] == 0) return true;
            try
            {
                DateTime x = new DateTime(2000 + d[2], d[1], d[0]);
                return bas ? t.Date >= x : t.Date <= x;
            }
            catch { return false; }
        }

        public static string Hex(byte[] f)
        {
            return BitConverter.ToString(f).Replace('-', ' ');
        }
    }
}
