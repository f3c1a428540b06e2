/*
 * Exercises Form1 end to end against the real current-user registry. Each test starts without the
 * two policy subkeys, shows the form, drives its controls by name, and checks both list boxes and
 * the registry values the form writes. The helpers pump the WinForms message loop on the test
 * thread, so form handlers and timers run inside Warten and Meldungen calls. A dialog shown
 * outside a Meldungen call is not closed by these helpers. Parallel runs are switched off for the
 * assembly because all tests share the same registry keys and current directory.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;
using Microsoft.Win32;
using Xunit;

[assembly: CollectionBehavior(DisableTestParallelization = true)]

namespace DisallowRun.Tests
{
    public class Form1Tests
    {
        /// <summary>
        /// Base path of the policy key. Tests append Disallowrun and Disallowrun_example to it, and
        /// read DisallowRun as a value of this key itself.
        /// </summary>
        const String Explorer = @"Software\Microsoft\Windows\CurrentVersion\Policies\Explorer";

        // Jeder Test beginnt ohne die beiden Schlüssel; der Start legt sie wieder an.
        // Listen dürfen nur vom UI-Thread aus geändert werden.
        public Form1Tests()
        {
            Control.CheckForIllegalCrossThreadCalls = true;
            // Passing false means a missing key raises no error, so a registry without these keys
            // is fine.
            Registry.CurrentUser.DeleteSubKeyTree(Explorer + @"\Disallowrun", false);
            Registry.CurrentUser.DeleteSubKeyTree(Explorer + @"\Disallowrun_example", false);
        }

        /// <summary>
        /// Polls fertig up to 100 times, pumping messages and sleeping 50 ms each round, so it
        /// gives up after roughly five seconds without failing. Callers assert afterwards, and that
        /// is where a timeout shows. DoEvents lets the form's handlers and timers run on this
        /// thread.
        /// </summary>
        static void Warten(Func<bool> fertig)
        {
            for (int i = 0; i < 100 && !fertig(); i++)
            {
                Application.DoEvents();
                System.Threading.Thread.Sleep(50);
            }
        }

        static Form1 Starten()
        {
            Form1 form = new Form1();
            form.Show();
            // Waits until the form has created both subkeys. On timeout it still returns the form.
            Warten(() => Registry.CurrentUser.OpenSubKey(Explorer + @"\Disallowrun") != null
                && Registry.CurrentUser.OpenSubKey(Explorer + @"\Disallowrun_example") != null);
            return form;
        }

        static T Finden<T>(Form1 form, String name) where T : Control
        {
            // Also searches nested containers. An unknown name throws on [0], and a control of
            // another type throws on the cast, so a renamed control fails the test at once.
            return (T)form.Controls.Find(name, true)[0];
        }

        static String[] Liste(Form1 form, String name)
        {
            return Finden<ListBox>(form, name).Items.Cast<String>().ToArray();
        }

        static String[] Werte(String schluessel)
        {
            RegistryKey key = Registry.CurrentUser.OpenSubKey(Explorer + @"\" + schluessel);
            // Sorts by value name so the result is stable. For example, values 2=notepad.exe and
            // 1=calc.exe come back as { "1=calc.exe", "2=notepad.exe" }.
            return key.GetValueNames().OrderBy(n => n).Select(n => n + "=" + key.GetValue(n)).ToArray();
        }

        // Schließt jedes modale Fenster neben dem Form1 und gibt die Texte seiner Meldung zurück.
        static List<String> Meldungen(Form1 form, Action aktion)
        {
            List<String> texte = new List<String>();
            // A WinForms timer ticks on this thread. A modal form runs its own message loop, so
            // the tick still fires while aktion is blocked in ShowDialog.
            Timer timer = new Timer { Interval = 100 };
            timer.Tick += (s, e) =>
            {
                // ToList takes a snapshot of OpenForms first, because Close removes the form from
                // that collection during the loop.
                foreach (Form offen in Application.OpenForms.Cast<Form>().Where(f => f != form).ToList())
                {
                    // Every non-empty private string field of the window counts as a message text.
                    // That is why tests look for one expected text with Contains or Last.
                    texte.AddRange(offen.GetType().GetFields(BindingFlags.Instance | BindingFlags.NonPublic)
                        .Where(f => f.FieldType == typeof(String)).Select(f => (String)f.GetValue(offen))
                        .Where(t => !String.IsNullOrEmpty(t)));
                    offen.Close();
                }
            };
            timer.Start();
            aktion();
            // Stopping here keeps the tick from closing windows opened later in the test.
            timer.Stop();
            return texte;
        }

        static void Hinzufuegen(Form1 form, String name, String liste)
        {
            // The radio button is set before the click because it picks the target list.
            Finden<RadioButton>(form, liste).Checked = true;
            Finden<TextBox>(form, "textBox_programm_name").Text = name;
            Finden<Button>(form, "button_hinzufugen").PerformClick();
        }

        static void Klicken(Form1 form, String liste, String eintrag, String knopf)
        {
            // Selects by value, so eintrag must match the shown text, which has no .exe.
            Finden<ListBox>(form, liste).SelectedItem = eintrag;
            Finden<Button>(form, knopf).PerformClick();
        }

        [Fact]
        public void Start_LaedtBeideListen()
        {
            // Values are seeded before the form starts. Their names carry .exe in mixed case.
            RegistryKey beispiel = Registry.CurrentUser.CreateSubKey(Explorer + @"\Disallowrun_example");
            beispiel.SetValue("1", "zeta.exe");
            beispiel.SetValue("2", "alpha.exe");
            beispiel.SetValue("3", "Beta.EXE");
            RegistryKey sperre = Registry.CurrentUser.CreateSubKey(Explorer + @"\Disallowrun");
            sperre.SetValue("1", "notepad.exe");
            sperre.SetValue("2", "mspaint");
            using (Form1 form = Starten())
            {
                // Waits until the list counts are reached before asserting, so the form has time
                // to fill both lists.
                Warten(() => Liste(form, "listBox_examplelist").Length == 3 && Liste(form, "listBox_locklist").Length == 2);
                // Expects the extension dropped regardless of case (Beta.EXE becomes Beta) and a
                // case-insensitive order: alpha, Beta, zeta.
                Assert.Equal(new[] { "alpha", "Beta", "zeta" }, Liste(form, "listBox_examplelist"));
                Assert.Equal(new[] { "mspaint", "notepad" }, Liste(form, "listBox_locklist"));
            }
        }

        [Fact]
        public void Start_LegtFehlendePfadeAn()
        {
            // Removes the whole Policies subtree of the current user, not just Explorer, so the
            // form has to rebuild every level of the path.
            Registry.CurrentUser.DeleteSubKeyTree(@"Software\Microsoft\Windows\CurrentVersion\Policies", false);
            using (Form1 form = Starten())
            {
                Assert.NotNull(Registry.CurrentUser.OpenSubKey(Explorer + @"\Disallowrun"));
                Assert.NotNull(Registry.CurrentUser.OpenSubKey(Explorer + @"\Disallowrun_example"));
            }
        }

        [Fact]
        public void Hinzufuegen_SchneidetExeAbUndPrueftDieRegeln()
        {
            using (Form1 form = Starten())
            {
                // Adds calc to the lock list with the extension stripped. The empty name and the
                // second calc, which is already locked, must leave the example list empty.
                Hinzufuegen(form, "calc.exe", "radioButton_locklist");
                Hinzufuegen(form, "", "radioButton_examplelist");
                Hinzufuegen(form, "calc", "radioButton_examplelist");
                // Only this call is wrapped because it is expected to warn. CMD is matched without
                // regard to case and reported as cmd.exe.
                List<String> texte = Meldungen(form, () => Hinzufuegen(form, "CMD", "radioButton_examplelist"));

                Assert.Contains("cmd.exe sollte nicht gesperrt werden!", texte);
                Assert.Equal(new[] { "calc" }, Liste(form, "listBox_locklist"));
                Assert.Empty(Liste(form, "listBox_examplelist"));
            }
        }

        [Fact]
        public void Durchsuchen_UebernimmtDenProgrammnamen()
        {
            using (Form1 form = Starten())
            {
                foreach (String name in new[] { "gamma.exe", "DELTA.EXE" })
                {
                    String datei = Path.Combine(Path.GetTempPath(), name);
                    File.WriteAllText(datei, "");
                    // Die Wahl im Dialog: der Test setzt die Datei, Meldungen schließt den Dialog.
                    ((OpenFileDialog)typeof(Form1).GetField("openFileDialog", BindingFlags.Instance | BindingFlags.NonPublic)
                        .GetValue(form)).FileName = datei;
                    Meldungen(form, Finden<Button>(form, "button_programm_suchen").PerformClick);
                    // Removing the last four characters gives gamma and DELTA. The expected name
                    // keeps its case and loses the extension, whatever the extension's case.
                    Assert.Equal(name.Remove(name.Length - 4), Finden<TextBox>(form, "textBox_programm_name").Text);
                }
            }
        }

        [Fact]
        public void Verschieben_InDieSperrliste()
        {
            using (Form1 form = Starten())
            {
                Hinzufuegen(form, "calc", "radioButton_examplelist");
                Klicken(form, "listBox_examplelist", "calc", "button_example_to_locklist");
                Assert.Empty(Liste(form, "listBox_examplelist"));
                Assert.Equal(new[] { "calc" }, Liste(form, "listBox_locklist"));
            }
        }

        [Fact]
        public void Entfernen_ZurueckInDieBeispielliste()
        {
            using (Form1 form = Starten())
            {
                Hinzufuegen(form, "calc", "radioButton_locklist");
                Klicken(form, "listBox_locklist", "calc", "button_locklist_to_example");
                Assert.Empty(Liste(form, "listBox_locklist"));
                Assert.Equal(new[] { "calc" }, Liste(form, "listBox_examplelist"));
            }
        }

        [Fact]
        public void Loeschen_AusDerBeispielliste()
        {
            using (Form1 form = Starten())
            {
                Hinzufuegen(form, "calc", "radioButton_examplelist");
                Klicken(form, "listBox_examplelist", "calc", "button_del_example");
                Assert.Empty(Liste(form, "listBox_examplelist"));
            }
        }

        [Fact]
        public void Anwenden_SchreibtBeideListenAuchLeere()
        {
            using (Form1 form = Starten())
            {
                Hinzufuegen(form, "notepad", "radioButton_locklist");
                Hinzufuegen(form, "calc", "radioButton_locklist");
                Hinzufuegen(form, "zeta", "radioButton_examplelist");
                Hinzufuegen(form, "alpha", "radioButton_examplelist");
                Button anwenden = Finden<Button>(form, "button_anwenden");
                // Last is used because other texts may come before the closing message.
                List<String> texte = Meldungen(form, anwenden.PerformClick);

                Assert.Equal("Sie können nun die Anwendung beenden", texte.Last());
                // Equal compares against the boxed registry value, so DisallowRun must be written
                // as a DWORD 1. A string "1" would not match.
                Assert.Equal(1, Registry.CurrentUser.OpenSubKey(Explorer).GetValue("DisallowRun"));
                // Value names count from 1 in alphabetical order and carry .exe again. Notepad,
                // although added first, gets number 2.
                Assert.Equal(new[] { "1=calc.exe", "2=notepad.exe" }, Werte("Disallowrun"));
                Assert.Equal(new[] { "1=alpha.exe", "2=zeta.exe" }, Werte("Disallowrun_example"));

                Klicken(form, "listBox_locklist", "calc", "button_locklist_to_example");
                Klicken(form, "listBox_locklist", "notepad", "button_locklist_to_example");
                texte = Meldungen(form, anwenden.PerformClick);

                Assert.Equal("Sie können nun die Anwendung beenden", texte.Last());
                // Moving both entries back empties the lock list, and applying again must leave
                // its key without values. The example key then holds alpha, calc, notepad and
                // zeta, which makes 4.
                Assert.Empty(Werte("Disallowrun"));
                Assert.Equal(4, Werte("Disallowrun_example").Length);
            }
        }

        [Fact]
        public void Suche_FindetExeInAllenOrdnern()
        {
            String start = Environment.CurrentDirectory;
            // A random folder name keeps repeated runs apart.
            String ordner = Path.Combine(Path.GetTempPath(), Path.GetRandomFileName());
            Directory.CreateDirectory(Path.Combine(ordner, "C:", "unter"));
            // cmd.exe and notiz.txt are seeded as a name the search must leave out and a file that
            // is not an exe.
            File.WriteAllText(Path.Combine(ordner, "C:", "alpha.exe"), "");
            File.WriteAllText(Path.Combine(ordner, "C:", "cmd.exe"), "");
            File.WriteAllText(Path.Combine(ordner, "C:", "notiz.txt"), "");
            File.WriteAllText(Path.Combine(ordner, "C:", "unter", "beta.exe"), "");
            // The form is started with the new folder as the current directory. The finally block
            // restores the old directory and deletes the folder, so later tests see the original
            // state.
            Environment.CurrentDirectory = ordner;
            try
            {
                using (Form1 form = Starten())
                {
                    List<String> texte = Meldungen(form, () =>
                    {
                        Finden<Button>(form, "button_suche_alle_progs").PerformClick();
                        // Waiting inside the action keeps the timer running while the search may
                        // still be working. The wait ends once two entries appear.
                        Warten(() => Liste(form, "listBox_examplelist").Length >= 2);
                    });
                    // No dialog is expected. The list should hold alpha and beta from the
                    // subfolder, but neither cmd nor the text file.
                    Assert.Empty(texte);
                    Assert.Equal(new[] { "alpha", "beta" }, Liste(form, "listBox_examplelist"));
                }
            }
            finally
            {
                Environment.CurrentDirectory = start;
                Directory.Delete(ordner, true);
            }
        }
    }
}
