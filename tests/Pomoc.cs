using System;
using System.Collections.Concurrent;
using System.Collections.Generic;
using System.Diagnostics;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Runtime.ExceptionServices;
using System.Threading;
using System.Windows.Forms;
using MySqlConnector;
using Xunit;
using zensatia;

[assembly: CollectionBehavior(DisableTestParallelization = true)]

namespace tests
{
    // Every test body runs on one UI thread; modal windows (message boxes, dialogs) are handled by a timer there.
    static class Pomoc
    {
        /// <summary>
        /// Titles of modal windows the timer closed, in order; each UI call starts with it empty.
        /// </summary>
        public static readonly List<string> Komunikaty = new List<string>();
        /// <summary>
        /// Returns true when it dealt with the window itself; reset to null at the start of each UI
        /// call.
        /// </summary>
        public static Func<Form, bool> ObslugaOkna;
        public static readonly string Otwarte = Path.Combine(Path.GetTempPath(), "zenrilor_testy_otwarte.txt");
        static readonly string Programy = NowyFolder();

        // Mono on Linux opens a link or a mailto: by running a program of that name found on PATH:
        // this one notes what was opened.
        public static void Otwieracz(string cel)
        {
            // The target itself is the program name, so slashes in it become subfolders that must
            // exist before writing.
            string plik = Programy + "/" + cel;
            Directory.CreateDirectory(Path.GetDirectoryName(plik));
            File.WriteAllText(plik, "#!/bin/sh\necho '" + cel + "' >> " + Otwarte + "\n");
            // The script must be executable to be run from PATH.
            Process.Start(new ProcessStartInfo("chmod", "+x \"" + plik + "\"") { UseShellExecute = false }).WaitForExit();
        }

        static Pomoc()
        {
            // Put first so these scripts are found before any real program of the same name.
            Environment.SetEnvironmentVariable("PATH", Programy + ":" + Environment.GetEnvironmentVariable("PATH"));
            // a window manager, so that a window can be minimised
            Process.Start(new ProcessStartInfo("openbox") { UseShellExecute = false, RedirectStandardError = true });
            // Nothing signals that openbox is ready, so a fixed pause is given.
            Thread.Sleep(1000);
            Uruchom();
        }

        // Every test body runs on one UI thread (Mono's WinForms posts to the first one);
        // modal windows (message boxes, dialogs) are closed there by a timer, their titles kept.
        static readonly BlockingCollection<Action> kolejka = new BlockingCollection<Action>();
        static void Uruchom()
        {
            Thread t = new Thread(() =>
            {
                // BackgroundWorker events and other posted work come back to this thread through
                // this context.
                SynchronizationContext.SetSynchronizationContext(new WindowsFormsSynchronizationContext());
                System.Windows.Forms.Timer zamykacz = new System.Windows.Forms.Timer { Interval = 100 };
                zamykacz.Tick += (s, e) =>
                {
                    // Copied first, since closing a form changes OpenForms.
                    foreach (Form f in Application.OpenForms.Cast<Form>().Where(x => x.Modal).ToList())
                    {
                        // A window the handler took is neither recorded nor closed.
                        if (ObslugaOkna != null && ObslugaOkna(f)) continue;
                        Komunikaty.Add(f.Text);
                        f.Close();
                    }
                };
                zamykacz.Start();
                // Runs queued test bodies one after another for the life of the process; as a
                // background thread it does not keep the process alive.
                foreach (Action a in kolejka.GetConsumingEnumerable()) a();
            });
            t.IsBackground = true;
            // WinForms and its modal dialogs need an STA thread.
            t.SetApartmentState(ApartmentState.STA);
            t.Start();
        }

        public static void UI(Action akcja)
        {
            Exception blad = null;
            using (ManualResetEventSlim gotowe = new ManualResetEventSlim())
            {
                kolejka.Add(() =>
                {
                    Komunikaty.Clear();
                    ObslugaOkna = null;
                    // The failure is kept and rethrown on the calling thread with its original
                    // stack.
                    try { akcja(); } catch (Exception e) { blad = e; }
                    // Main windows are closed even after a failure; finally releases the waiting
                    // thread even if closing throws.
                    try { foreach (Wizrad w in Application.OpenForms.OfType<Wizrad>().ToList()) Zamknij(w); }
                    finally { gotowe.Set(); }
                });
                gotowe.Wait();
            }
            if (blad != null) ExceptionDispatchInfo.Capture(blad).Throw();
        }

        /// <summary>
        /// Keeps pumping messages while it polls, since the condition usually depends on this
        /// thread; fails after sekundy seconds (30 by default).
        /// </summary>
        public static void Czekaj(Func<bool> warunek, int sekundy = 30)
        {
            Stopwatch sw = Stopwatch.StartNew();
            while (!warunek())
            {
                Assert.True(sw.Elapsed.TotalSeconds < sekundy, "Przekroczono czas oczekiwania");
                Application.DoEvents();
                Thread.Sleep(20);
            }
        }

        public static void Pompuj(int milisekundy)
        {
            Stopwatch sw = Stopwatch.StartNew();
            while (sw.ElapsedMilliseconds < milisekundy) { Application.DoEvents(); Thread.Sleep(10); }
        }

        public static T K<T>(Control okno, string nazwa) where T : Control
        {
            // Single fails when the name is missing or found more than once.
            return (T)okno.Controls.Find(nazwa, true).Single();
        }

        // A field of an object, or a static one of a type (the window's flags are static).
        static FieldInfo PoleInfo(object obiekt, string nazwa)
        {
            // Given a Type, the field is read as static, with no instance.
            Type typ = obiekt as Type ?? obiekt.GetType();
            return typ.GetField(nazwa, BindingFlags.NonPublic | BindingFlags.Public | BindingFlags.Instance | BindingFlags.Static);
        }

        public static object Pole(object obiekt, string nazwa)
        {
            return PoleInfo(obiekt, nazwa).GetValue(obiekt is Type ? null : obiekt);
        }

        public static void UstawPole(Type typ, string nazwa, object wartosc)
        {
            PoleInfo(typ, nazwa).SetValue(null, wartosc);
        }

        public static void Wywolaj(object obiekt, string metoda, params object[] argumenty)
        {
            Type typ = obiekt.GetType();
            while (typ.GetMethod(metoda, BindingFlags.NonPublic | BindingFlags.Instance) == null) typ = typ.BaseType;
            typ.GetMethod(metoda, BindingFlags.NonPublic | BindingFlags.Instance).Invoke(obiekt, argumenty);
        }

        // The main window as Main opens it after the licence dialog in demo mode, with the settings of ui.xml.
        public static Wizrad Okno(bool ustawieniaDomyslne = true)
        {
            // Deleting ui.xml makes the window start from default choices.
            if (ustawieniaDomyslne) File.Delete(UstawieniaGlobalne.SciezkaUstawienUI);
            Wizrad w = new Wizrad(true, "demo");
            w.Show();
            Application.DoEvents();
            return w;
        }

        public static void Zamknij(Wizrad w)
        {
            // The worker and timer must be idle so nothing runs against a disposed window.
            Czekaj(() => !((System.ComponentModel.BackgroundWorker)Pole(w, "backgroundWorker1")).IsBusy);
            ((System.Windows.Forms.Timer)Pole(w, "timer1")).Enabled = false;
            w.Close();
            w.Dispose();
            // Dispose calls Application.Exit: its quit message must be taken before the next modal window
            Pompuj(500);
        }

        public static MySqlConnection Baza()
        {
            // Connects through the local Unix socket as the current system user, to the database
            // "subiekt".
            MySqlConnection c = new MySqlConnection("Server=/run/mysqld/mysqld.sock;Protocol=Unix;Database=subiekt;User ID=" + Environment.UserName);
            c.Open();
            return c;
        }

        public static void Sql(MySqlConnection c, string sql)
        {
            new MySqlCommand(sql, c).ExecuteNonQuery();
        }

        public static string NowyFolder()
        {
            string f = Path.Combine(Path.GetTempPath(), "zenrilor_" + Guid.NewGuid().ToString("N"));
            Directory.CreateDirectory(f);
            return f;
        }
    }
}
