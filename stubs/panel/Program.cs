// Stand-in for the access-control panel device that w_panel_opr talks to (TCP frames in,
// UDP status texts out). A plain stand-in that lets the program's panel code run: it listens
// on 127.0.0.1, hands each complete frame to its Panel and writes the one reply back, and
// turns lines of standard input (or --card options) into cards shown at a reader and into
// status texts. It only sends UDP, from an ephemeral port; it never binds the program's port.
using System;
using System.Collections.Generic;
using System.Net;
using System.Net.Sockets;
using System.Text;
using System.Threading;

namespace panel
{
    static class Program
    {
        const string Kullanim =
@"panel - stand-in for the access-control panel

usage: mono panel.exe --panel <id>:<port> [--panel <id>:<port> ...] [options]

  --panel <id>:<port>     a panel with id 1-99 listening on TCP 127.0.0.1:<port>
  --udp <host>:<port>     where status texts go (default 127.0.0.1:30409); sent
                          from an ephemeral port, the panel never binds this port
  --store <card>[@<id>]   card already in the panel's memory at start (no limits)
  --card <card> <reader>[@<id>]
                          card shown at a reader at start (after --delay)
  --delay <ms>            wait this long before the --card options are run

standard input, one command a line (<id> defaults to the first panel):
  <card> <reader> [<id> [<direction>]]
                          card shown at reader 1-9; direction 1 = entry, 2 = exit,
                          default: odd reader = entry, even reader = exit.
                          Known and inside its validity: log record + event;
                          else the UDP text 'KART <card> AKTIF DEGIL <reader> - ...'
  zorla <door> [<id>]     UDP 'T <id> KAPI ZORLAMA - - - <door>'
  kapasite                UDP 'KAPASITE DOLU'
  alarm                   UDP 'YANGIN ALARM'
  normal                  UDP 'NORMAL'
End of input does not stop the panel; it serves until it is killed.";

        public static readonly object Kilit = new object();
        static readonly List<Panel> paneller = new List<Panel>();
        static string udpHost = "127.0.0.1";
        static int udpPort = 30409;
        static UdpClient udp;

        public static void Log(string s)
        {
            lock (Kilit) { Console.Out.WriteLine(s); Console.Out.Flush(); }
        }

        public static void Udp(string metin)
        {
            byte[] b = Encoding.ASCII.GetBytes(metin);
            try
            {
                udp.Send(b, b.Length, udpHost, udpPort);
                Log("udp: '" + metin + "' sent to " + udpHost + ":" + udpPort);
            }
            catch (Exception ex) { Log("udp: '" + metin + "' not sent: " + ex.Message); }
        }

        static int Main(string[] args)
        {
            List<string[]> kartlar = new List<string[]>(), saklanan = new List<string[]>();
            int bekle = 0;
            try
            {
                for (int i = 0; i < args.Length; i++)
                {
                    if (args[i] == "--panel")
                    {
                        string[] p = args[++i].Split(':');
                        int id = int.Parse(p[0]);
                        if (id < 1 || id > 99) throw new FormatException("panel id must be 1-99");
                        paneller.Add(new Panel(id, int.Parse(p[1])));
                    }
                    else if (args[i] == "--udp")
                    {
                        string[] p = args[++i].Split(':');
                        udpHost = p[0];
                        udpPort = int.Parse(p[1]);
                    }
                    else if (args[i] == "--store") saklanan.Add(args[++i].Split('@'));
                    else if (args[i] == "--card") { kartlar.Add(new[] { args[i + 1], args[i + 2] }); i += 2; }
                    else if (args[i] == "--delay") bekle = int.Parse(args[++i]);
                    else throw new FormatException("unknown option " + args[i]);
                }
                if (paneller.Count == 0) throw new FormatException("no --panel given");
            }
            catch (Exception ex)
            {
                Console.Error.WriteLine("panel: " + ex.Message);
                Console.Error.WriteLine(Kullanim);
                return 2;
            }

            udp = new UdpClient();
            udp.EnableBroadcast = true;
            foreach (Panel p in paneller)
            {
                TcpListener l = new TcpListener(IPAddress.Loopback, p.Port);
                try
                {
                    l.Server.SetSocketOption(SocketOptionLevel.Socket, SocketOptionName.ReuseAddress, true);
                    l.Start();
                }
                catch (Exception ex) { Console.Error.WriteLine("panel " + p.Id + ": cannot listen on port " + p.Port + ": " + ex.Message); return 1; }
                Thread t = new Thread(() => Dinle(p, l));
                t.IsBackground = true;
                t.Start();
                Log("panel " + p.Id + ": listening on 127.0.0.1:" + p.Port);
            }
            foreach (string[] s in saklanan)
            {
                long no; Panel p;
                if (!long.TryParse(s[0], out no) || no < 1 || no > 1099511627775 || (p = Bul(s.Length > 1 ? s[1] : null)) == null)
                    Log("--store " + string.Join("@", s) + ": bad card or panel id");
                else lock (Kilit)
                {
                    Kart k = new Kart { No = no, Ad = "", Sicil = "", Kontor = 0xFF, Bayt46 = 0xFF, AntiPb = 0xFF };
                    p.Kartlar[no] = k;
                    Log("panel " + p.Id + ": card " + no + " stored (from command line)");
                }
            }
            Log("ready, status texts go to " + udpHost + ":" + udpPort);

            if (kartlar.Count > 0)
            {
                Thread.Sleep(bekle);
                foreach (string[] k in kartlar)
                {
                    string[] r = k[1].Split('@');
                    Komut(r.Length > 1 ? k[0] + " " + r[0] + " " + r[1] : k[0] + " " + r[0]);
                }
            }

            string satir;
            while ((satir = Console.In.ReadLine()) != null) Komut(satir);
            Thread.Sleep(Timeout.Infinite);
            return 0;
        }

        static Panel Bul(string id)
        {
            int n;
            if (id == null) return paneller[0];
            if (int.TryParse(id, out n)) foreach (Panel p in paneller) if (p.Id == n) return p;
            return null;
        }

        static void Komut(string satir)
        {
            string[] w = satir.Split(new[] { ' ', '\t' }, StringSplitOptions.RemoveEmptyEntries);
            if (w.Length == 0) return;
            switch (w[0].ToLowerInvariant())
            {
                case "zorla":
                    Panel zp = w.Length > 2 ? Bul(w[2]) : paneller[0];
                    if (w.Length < 2 || zp == null) { Log("usage: zorla <door> [<id>]"); return; }
                    Udp("T " + zp.Id.ToString("00") + " KAPI ZORLAMA - - - " + w[1]);
                    return;
                case "kapasite": Udp("KAPASITE DOLU"); return;
                case "alarm": Udp("YANGIN ALARM"); return;
                case "normal": Udp("NORMAL"); return;
            }
            long no; int okuyucu, yon = 0;
            Panel p = w.Length > 2 ? Bul(w[2]) : paneller[0];
            if (w.Length < 2 || !long.TryParse(w[0], out no) || no < 1 || no > 1099511627775
                || !int.TryParse(w[1], out okuyucu) || okuyucu < 1 || okuyucu > 9 || p == null
                || (w.Length > 3 && (!int.TryParse(w[3], out yon) || yon < 0 || yon > 99)))
            {
                Log("not understood: '" + satir + "' (<card> <reader> [<id> [<direction>]], zorla, kapasite, alarm, normal)");
                return;
            }
            if (yon == 0) yon = okuyucu % 2 == 1 ? 1 : 2;
            lock (Kilit) p.KartGoster(no, okuyucu, yon);
        }

        static void Dinle(Panel p, TcpListener l)
        {
            while (true)
            {
                TcpClient c;
                try { c = l.AcceptTcpClient(); }
                catch (Exception ex) { Log("panel " + p.Id + ": accept failed: " + ex.Message); Thread.Sleep(100); continue; }
                Thread t = new Thread(() => Baglanti(p, c));
                t.IsBackground = true;
                t.Start();
            }
        }

        // Frames have no length prefix: first byte 0x18 = 511 bytes, else 9. TCP may split them.
        static void Baglanti(Panel p, TcpClient c)
        {
            string uc = "?";
            try
            {
                uc = c.Client.RemoteEndPoint.ToString();
                c.NoDelay = true;
                Log("panel " + p.Id + ": connection from " + uc);
                NetworkStream s = c.GetStream();
                List<byte> gelen = new List<byte>();
                byte[] oku = new byte[4096];
                int n;
                while ((n = s.Read(oku, 0, oku.Length)) > 0)
                {
                    for (int i = 0; i < n; i++) gelen.Add(oku[i]);
                    while (gelen.Count > 0 && gelen.Count >= (gelen[0] == 0x18 ? 511 : 9))
                    {
                        int boy = gelen[0] == 0x18 ? 511 : 9;
                        byte[] f = gelen.GetRange(0, boy).ToArray();
                        gelen.RemoveRange(0, boy);
                        byte[] r;
                        lock (Kilit) r = p.Isle(f);
                        s.Write(r, 0, r.Length);
                    }
                }
                Log("panel " + p.Id + ": connection from " + uc + " closed by the program");
            }
            catch (Exception ex) { Log("panel " + p.Id + ": connection from " + uc + " ended: " + ex.Message); }
            c.Close();
        }
    }
}
