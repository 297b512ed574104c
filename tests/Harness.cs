using System;
using System.Collections.Concurrent;
using System.Collections.Generic;
using System.Diagnostics;
using System.IO;
using System.Reflection;
using System.Threading;
using System.Windows.Forms;
using w_panel_opr;

namespace tests
{
    /// <summary>
    /// Opens the program as Program.Main does (Form1, then Form2 through the login) in a fresh
    /// program folder and database, runs everything on one UI thread, closes the message boxes
    /// the code shows (keeping their texts), and reaches Form2's private members by name.
    /// </summary>
    public static class H
    {
        public static readonly string Dir = AppDomain.CurrentDomain.BaseDirectory.TrimEnd(Path.DirectorySeparatorChar) + Path.DirectorySeparatorChar;
        public static readonly string Db = Dir + "test.db";
        public static readonly List<string> Boxes = new List<string>();
        static readonly BlockingCollection<Action> queue = new BlockingCollection<Action>();
        static System.Windows.Forms.Timer closer;

        static H()
        {
            var t = new Thread(() => { foreach (var a in queue.GetConsumingEnumerable()) a(); });
            t.IsBackground = true;
            t.SetApartmentState(ApartmentState.STA);
            t.Start();
        }

        /// <summary>Runs a test body on the UI thread and rethrows what it threw.</summary>
        public static void Ui(Action body)
        {
            Exception err = null;
            var done = new ManualResetEventSlim();
            queue.Add(() =>
            {
                try { body(); } catch (Exception e) { err = e; }
                finally { CloseAll(); StopPanels(); done.Set(); }
            });
            done.Wait();
            if (err != null) throw new Exception(err.Message, err);
        }

        /// <summary>A new database from schema.sql and a program folder without the files the code writes.</summary>
        public static void NewProgramFolder()
        {
            foreach (var f in Directory.GetFiles(Dir))
            {
                var n = Path.GetFileName(f);
                if (n.EndsWith(".txt") || n.EndsWith(".jpg") || n.StartsWith("test.db") || n == "Pth.ini") File.Delete(f);
            }
            var p = Process.Start(new ProcessStartInfo("sqlite3", Db) { RedirectStandardInput = true, UseShellExecute = false });
            p.StandardInput.Write(File.ReadAllText(Dir + "schema.sql"));
            p.StandardInput.Close();
            p.WaitForExit();
            File.WriteAllText(Dir + "Pth.ini", Db + "\n");
        }

        /// <summary>Logs in through Form1 and returns the Form2 it opened (null when refused).</summary>
        public static Form2 Login(string user = "admin", string password = "admin")
        {
            Boxes.Clear();
            if (closer == null)
            {
                closer = new System.Windows.Forms.Timer { Interval = 50 };
                closer.Tick += (s, e) =>
                {
                    foreach (Form f in new List<Form>(Application.OpenForms.Cast()))
                        if (f.GetType().Name == "MessageBoxForm" && f.DialogResult == DialogResult.None)
                        {
                            Boxes.Add((string)f.GetType().GetField("msgbox_text", BindingFlags.NonPublic | BindingFlags.Instance).GetValue(f));
                            if (ok) f.DialogResult = DialogResult.OK; else f.Close();
                        }
                };
            }
            closer.Start();
            var f1 = new Form1();
            f1.Show();
            f1.textBox1.Text = user;
            f1.textBox2.Text = password;
            f1.button1.PerformClick();
            Pump(50);
            return (Form2)Application.OpenForms["Form2"];
        }

        static bool ok;

        /// <summary>Runs an action whose message boxes are answered with OK instead of being closed.</summary>
        public static void Ok(Action a)
        {
            ok = true;
            try { a(); } finally { ok = false; }
        }

        static IEnumerable<Form> Cast(this FormCollection c) { foreach (Form f in c) yield return f; }

        /// <summary>Closes every form as the program's end does, stopping Form2's timers and UDP socket.</summary>
        public static void CloseAll()
        {
            foreach (Form f in new List<Form>(Application.OpenForms.Cast()))
            {
                var f2 = f as Form2;
                if (f2 != null)
                {
                    foreach (var n in new[] { "timer1", "timer2", "timer4", "timer5", "timer7", "timer11", "timer12", "timer13", "timer14", "timer17", "timer18" })
                        Get<System.Windows.Forms.Timer>(f2, n).Enabled = false;
                    var udp = Get<UdpState>(f2, "GlobalUDP1").UDPClient;
                    if (udp != null) udp.Close();
                }
                f.Dispose();
            }
            if (closer != null) closer.Stop();
        }

        /// <summary>Lets the timers and the message-box closer run for a while.</summary>
        public static void Pump(int ms)
        {
            var end = DateTime.Now.AddMilliseconds(ms);
            while (DateTime.Now < end) { Application.DoEvents(); Thread.Sleep(5); }
        }

        /// <summary>Pumps until the condition holds; fails after the time limit.</summary>
        public static void Until(Func<bool> cond, int ms = 15000)
        {
            var end = DateTime.Now.AddMilliseconds(ms);
            while (!cond())
            {
                if (DateTime.Now > end) throw new TimeoutException("condition not met in time");
                Application.DoEvents();
                Thread.Sleep(5);
            }
        }

        static FieldInfo Field(object o, string name)
        {
            return o.GetType().GetField(name, BindingFlags.NonPublic | BindingFlags.Public | BindingFlags.Instance);
        }

        public static T Get<T>(object o, string name) { return (T)Field(o, name).GetValue(o); }
        public static void Set(object o, string name, object v) { Field(o, name).SetValue(o, v); }

        public static object Call(object o, string name, params object[] args)
        {
            var m = o.GetType().GetMethod(name, BindingFlags.NonPublic | BindingFlags.Public | BindingFlags.Instance);
            try { return m.Invoke(o, args); }
            catch (TargetInvocationException e) { throw e.InnerException; }
        }

        /// <summary>Calls a handler with an empty EventArgs, as a click does.</summary>
        public static void Click(object o, string handler) { Call(o, handler, o, EventArgs.Empty); }

        public static void RightClick(object o, string handler)
        {
            Call(o, handler, o, new MouseEventArgs(MouseButtons.Right, 1, 0, 0, 0));
        }

        /// <summary>Runs SQL on the test database with the sqlite3 shell; each row's fields split at '|'.</summary>
        public static List<string[]> Sql(string sql)
        {
            var p = Process.Start(new ProcessStartInfo("sqlite3", Db) { RedirectStandardInput = true, RedirectStandardOutput = true, UseShellExecute = false });
            p.StandardInput.Write(".timeout 5000\n" + sql + ";\n");
            p.StandardInput.Close();
            var rows = new List<string[]>();
            string line;
            while ((line = p.StandardOutput.ReadLine()) != null) rows.Add(line.Split('|'));
            p.WaitForExit();
            return rows;
        }

        /// <summary>
        /// Starts the stand-in panel with the given id on a free port of 127.0.0.1 and defines it
        /// as the settings do: a line of ipler.txt, and rows of ipler, terminal, reader (readers 1-4)
        /// and kart_grubu_detay for group 1. Call it before Login; Stop() ends every panel.
        /// secenek: more options of the stand-in, e.g. "--store 4296201863".
        /// </summary>
        public static PanelProc Panel(int id, string secenek = "")
        {
            int port;
            while (true)
            {
                port = new Random().Next(10000, 32000);
                var l = new System.Net.Sockets.TcpListener(System.Net.IPAddress.Loopback, port);
                try { l.Start(); l.Stop(); break; } catch (System.Net.Sockets.SocketException) { }
            }
            var exe = Path.GetFullPath(Dir + "../../../../stubs/panel/bin/Debug/net48/panel.exe");
            var p = Process.Start(new ProcessStartInfo("mono", exe + " --panel " + id + ":" + port + " " + secenek)
            { RedirectStandardInput = true, RedirectStandardOutput = true, UseShellExecute = false });
            var pp = new PanelProc { Process = p, Port = port };
            p.OutputDataReceived += (s, e) => { if (e.Data != null) lock (pp.Lines) pp.Lines.Add(e.Data); };
            p.BeginOutputReadLine();
            panels.Add(pp);
            string pid = id.ToString("00");
            File.AppendAllText(Dir + "ipler.txt", "127.0.0.1;" + port + "; ; ;" + pid + "PANEL" + id + "; ; ;STATİK IP;\n");
            Sql("INSERT INTO ipler VALUES (" + id + ",'127.0.0.1','PANEL" + id + "'," + port + ");" +
                "INSERT INTO terminal VALUES (" + id + ",'TERMINAL" + id + "');" +
                "INSERT INTO reader VALUES (" + id + ",1,1,'GIRIS" + id + "',1),(" + id + ",2,1,'CIKIS" + id + "',3),(" + id + ",3,1,'KAPI3',1),(" + id + ",4,1,'KAPI4',2);" +
                "INSERT INTO kart_grubu_detay (kart_grup,id_no,ip_no,saat11,saat12,kontor1,kontor2,kontor3,roleler,anti_pb) VALUES (1," + id + ",'127.0.0.1','08:00','17:30',5,0,0,3,'1')");
            Until(() => pp.Has("ready"), 20000);
            return pp;
        }

        static readonly List<PanelProc> panels = new List<PanelProc>();

        public static void StopPanels()
        {
            foreach (var p in panels) { try { p.Process.Kill(); } catch { } }
            panels.Clear();
        }

        public class PanelProc
        {
            public Process Process;
            public int Port;
            public readonly List<string> Lines = new List<string>();
            public bool Has(string text) { lock (Lines) return Lines.Exists(l => l.Contains(text)); }
            /// <summary>A line on the panel's standard input, e.g. "1234567 1" shows a card at reader 1.</summary>
            public void Send(string line) { Process.StandardInput.WriteLine(line); Process.StandardInput.Flush(); }
        }
    }
}
