using System;
using System.Windows.Forms;
using System.IO;
using Microsoft.Win32;
using System.Threading;
using System.Security.Principal;

namespace DisallowRun
{
    public partial class Form1 : Form
    {
        //--------------------Globale Variablen-------------
        private static int dirCounter = 1;//Verzeichniszähler
        /// <summary>
        /// Only ever incremented by the directory scan and never read; the counts keep growing
        /// across repeated scans.
        /// </summary>
        private static int fileCounter = 0;//Dateizähler
        //Beising unregelmäßige Programme in seperaten Liste
        private static String block_this_programm = "explorer;DisallowRun;regedit;cmd";
        /// <summary>
        /// Not read or written anywhere.
        /// </summary>
        private static String alle_gefundenen_programme = "";
        
        

        //--------------------Konstruktor-------------------
        public Form1()
        {
            // Controls and the window handle must exist before the loader threads start, because
            // both threads insert into the list boxes through Invoke.
            InitializeComponent();
            CreateHandle();
            //----------------Thread initialisieren----------

            // The loaders run on background threads and hand each name to the list functions
            // through Invoke, so the list boxes are only touched on the UI thread.
            new Thread(this._laden_example_list).Start();

            // Both loaders run at once and each checks both lists for duplicates, so which list
            // wins a name that appears in both keys depends on timing.
            new Thread(this._laden_lock_list).Start();
        }
       
        //---------------Beim laden der Form------------------
        //-------------Registry durchsuchen-------------------
        private void _laden_example_list()
        {
            //-----Prüfen ob die benötigten Ordner exestieren. Wenn nicht dann anlegen-----
                if (SubKeyExist("Software\\Microsoft\\Windows\\CurrentVersion\\Policies\\Explorer\\Disallowrun_example"))
                {
                    // Opened read-only; only the values are listed here. The key is written back
                    // on Apply.
                    RegistryKey subkey = Registry.CurrentUser.OpenSubKey("Software\\Microsoft\\Windows\\CurrentVersion\\Policies\\Explorer\\Disallowrun_example",false);
                    String[] Namen = subkey.GetValueNames();
                    
                    //Daten in die Example Liste schreiben
                    for (int i = 0; i < Namen.Length; i++)
                    {
                        // A value name whose data is null would throw here and end the loader
                        // thread.
                        String daten = subkey.GetValue(Namen[i]).ToString();
                        int index = daten.ToLower().LastIndexOf(".exe");
                        // Everything from the last ".exe" on is cut off, in any case, e.g.
                        // "notepad.exe" gives "notepad". Data without ".exe" is kept as it is.
                        if (index >= 0) daten = daten.Remove(index);
                        // Names on the protected list are rejected here with a message box, even
                        // while loading.
                        this.Invoke(new Action<String>(_vergleichen_example_list), daten);
                        
                    }
                    subkey.Close();
                }
                
                else
                {
                    //Verzeichnisse anlegen
                    SubKeyCreateDisallowRun(@"Software\Microsoft\Windows\CurrentVersion\Policies\Explorer\Disallowrun_example");
                }           
        }

        //-------------Registry durchsuchen-------------------
        private void _laden_lock_list()
        {
            //-----Prüfen ob die benötigten Ordner exestieren. Wenn nicht dann anlegen-----
                if (SubKeyExist("Software\\Microsoft\\Windows\\CurrentVersion\\Policies\\Explorer\\Disallowrun"))
                {
                    // The same key Windows reads for the DisallowRun policy; each value holds one
                    // file name.
                    RegistryKey subkey = Registry.CurrentUser.OpenSubKey(@"Software\Microsoft\Windows\CurrentVersion\Policies\Explorer\Disallowrun");
                    String[] Namen = subkey.GetValueNames();
                    //Daten in die Sperrliste schreiben
                    for (int i = 0; i < Namen.Length; i++)
                    {
                        String daten = subkey.GetValue(Namen[i]).ToString();
                        int index = daten.ToLower().LastIndexOf(".exe");
                        // Same rule as the example key.
                        if (index >= 0) daten = daten.Remove(index);
                        this.Invoke(new Action<String>(_vergleichen_lock_list), daten);
                        
                    }
                    subkey.Close();
                }
                
                else
                {
                    //Verzeichnisse anlegen
                    SubKeyCreateDisallowRun(@"Software\Microsoft\Windows\CurrentVersion\Policies\Explorer\Disallowrun");
                }
            
        }
        // Erstellen eines Registry-Pfades unter HKEY_CURRENT_USER

        private void SubKeyCreateDisallowRun(string subkey)
        {
            // Builds every prefix of the path in turn, e.g. "Software", then "Software\Microsoft"
            // and so on, and creates any level that is missing.
            string[] subTree = subkey.Split('\\');
            RegistryKey tmpKey = Registry.CurrentUser;
            bool FirstLoop = true; string OldSubKey = "";
            foreach (string Tmpsubkey in subTree)
            {
                if (FirstLoop)
                {
                    OldSubKey = Tmpsubkey;
                    FirstLoop = false;
                }
                else
                {
                    OldSubKey += '\\';OldSubKey += Tmpsubkey;
                }
                if (SubKeyExist(OldSubKey))
                {
                    // The opened key is closed at once and tmpKey stays at HKEY_CURRENT_USER, so
                    // each CreateSubKey uses the full prefix path from the root.
                    using (tmpKey.OpenSubKey(Tmpsubkey, true)) { }
                }
                else
                {
                    tmpKey.CreateSubKey(OldSubKey).Close();
                    using (tmpKey.OpenSubKey(Tmpsubkey, true)) { }
                }
            }
            // This closes HKEY_CURRENT_USER itself, not the created key.
            tmpKey.Close();
        }
        private bool SubKeyExist (String Subkey)
        {
            // A null result means the key does not exist, or cannot be opened.
            RegistryKey subkey = Registry.CurrentUser.OpenSubKey(Subkey);
            if (subkey == null)
                return false;
            subkey.Close(); return true;

        
        }
        //Prüfen ob der wert die unbenutzbar
        private bool _check_blocking(String data)
        {
            // Names are compared without ".exe" and without regard to case, e.g. "CMD" matches
            // "cmd".
            String[] dyn_array =block_this_programm.Split(';');//Details: Alle Verbotenen Programme werden durch Semikolons getrennt
            foreach (String i in dyn_array)
            {
                if (data.ToLower() == i.ToLower())
                {
                    MessageBox.Show(i + ".exe sollte nicht gesperrt werden!");
                    return true;
                }
            }
            return false;

        }
        //Prüfen ob der wert die unbenutzbar
        private bool _check_blocking_ohne_message(String data)
        {
            String[] dyn_array = block_this_programm.Split(';');//Details: Alle Verbotenen Programme werden durch Semikolons getrennt
            foreach (String i in dyn_array)
            {
                // Same check as above but silent; used by the drive scan, which would otherwise
                // show one message box per hit.
                if (data.ToLower() == i.ToLower())
                {
                    return true;
                }
            }
            return false;
        }

        //Prg mal eben suchen ohne Find Files 
        private void button_programm_suchen_Click(object sender, EventArgs e)
        {//Programm suchen
            // If the dialog is cancelled, FileName keeps the previous choice, so that name is
            // entered again.
            openFileDialog.ShowDialog();
            if (openFileDialog.FileName != "")
            {
                //Programmname bekommen
                String data = openFileDialog.FileName;
                int index = data.LastIndexOf(Path.DirectorySeparatorChar);
                // Keeps only the file name after the last directory separator.
                data = data.Remove(0, index + 1);
                index = data.ToLower().LastIndexOf(".exe");
                // Matches in any case, so "APP.EXE" gives "APP".
                data = data.Remove(index);

                textBox_programm_name.Text = data;
            }

            
        }

        //---------------Bestimmte Logic------------------
        //-------------Vergleichen der Beispielliste--------
        private void _vergleichen_example_list(String Data)
        {//einfügen in der Liste

            // Empty names are never stored, because Apply adds ".exe" to every entry.
            if (Data != "")
            {
                if (!_check_blocking(Data))
                {

                    //Doppelten Wert in Belspiel liste vergleichen
                    Boolean dop = false;//Doppelt
                    int end = listBox_examplelist.Items.Count; // Anzahl der Einträge

                    // The loop only guards the empty case: Contains already searches the whole
                    // list, so with zero items dop stays false.
                    for (int i = 0; i <= end - 1; i++)
                    {
                        dop = listBox_examplelist.Items.Contains(Data);
                        if (dop) break;//Brecht ab wenn ein übereinstimmendes Element gefunden wird
                    }

                    //Doppelten Wert in Sperr liste vergleichen
                    end = listBox_locklist.Items.Count; // Anzahl der Einträge

                    for (int i = 0; i <= end - 1; i++)
                    {
                        // Keeps a hit from the first list. The rule is that a name must be in
                        // neither list before it is added.
                        dop = dop || listBox_locklist.Items.Contains(Data);
                        if (dop) break;//Brecht ab wenn ein übereinstimmendes Element gefunden wird
                    }

                    if (!dop)
                    {//in liste einfügen
                        listBox_examplelist.BeginUpdate();
                        listBox_examplelist.Items.Insert(listBox_examplelist.Items.Count, Data);
                        // Setting Sorted re-sorts the items, so inserting at the end still leaves
                        // the list in alphabetical order.
                        listBox_examplelist.Sorted = true;
                        listBox_examplelist.EndUpdate();
                    }
                }
                else return;
            }
            else return;
        }
        //-------------Vergleichen der Sperrliste--------
        private void _vergleichen_lock_list(String Data)
        {//einfügen in der Liste
            //Doppelten Wert vergleichen
            if (Data != "")
            {
                // Same rules as the example list: not protected, not empty, and not already in
                // either list.
                if (!_check_blocking(Data))
                {
                    
                    //Doppelten Wert in Belspiel liste vergleichen
                    Boolean dop = false;//Doppelt
                    int end = listBox_examplelist.Items.Count; // Anzahl der Einträge

                    for (int i = 0; i <= end - 1; i++)
                    {
                        dop = listBox_examplelist.Items.Contains(Data);
                        if (dop) break;//Brecht ab wenn ein übereinstimmendes Element gefunden wird
                    }

                    //Doppelten Wert in Sperr liste vergleichen
                    end = listBox_locklist.Items.Count; // Anzahl der Einträge

                    for (int i = 0; i <= end - 1; i++)
                    {
                        dop = dop || listBox_locklist.Items.Contains(Data);
                        if (dop) break;//Brecht ab wenn ein übereinstimmendes Element gefunden wird
                    }

                    if (!dop)
                    {//in liste einfügen
                        listBox_locklist.BeginUpdate();
                        listBox_locklist.Items.Insert(listBox_locklist.Items.Count, Data);
                        listBox_locklist.Sorted = true;
                        listBox_locklist.EndUpdate();
                    }
                }
                else return;
            }
            else return;
        }

        //---------------Button Events--------------------
        //-----Programm hinzufügen-----
        private void button_hinzufugen_Click(object sender, EventArgs e)
        {
            //-----Programmname extrahieren-----
            String programmname = textBox_programm_name.Text;
            int index = programmname.LastIndexOf(".exe");
            // "index > 0" keeps a bare ".exe" unchanged. The name is cut at the first ".exe" from
            // the end, so "a.exe.exe" gives "a.exe".
            if (index > 0) programmname = programmname.Remove(index);

            // Einfügen in eine der Listen
            if (radioButton_examplelist.Checked)
            {
                // Tests the raw text, so input made only of ".exe" still reaches the list
                // functions.
                if (textBox_programm_name.Text != "")
                    this._vergleichen_example_list(programmname);

            }
            else
            {
                if (textBox_programm_name.Text != "")
                    this._vergleichen_lock_list(programmname);
            }
        }

        //-----Von Beispielliste in die Sperrliste-----
        private void button_example_to_locklist_Click(object sender, EventArgs e)
        {
            // Text of the selected item; an empty string when nothing is selected.
            String text = listBox_examplelist.Text;

            if (text != "")
            {
                listBox_examplelist.BeginUpdate();
                // Moved without the protected-name or duplicate checks used by the add path.
                listBox_examplelist.Items.Remove(text);
                listBox_examplelist.Sorted = true;
                listBox_examplelist.EndUpdate();

                listBox_locklist.BeginUpdate();
                listBox_locklist.Items.Insert(listBox_locklist.Items.Count, text);
                listBox_locklist.Sorted = true;
                listBox_locklist.EndUpdate();
            }
        }

        //-----Von Sperrliste in die Beispielliste-----
        private void button_locklist_to_example_Click(object sender, EventArgs e)
        {

            String text = listBox_locklist.Text;
            if (text != "")
            {
                listBox_locklist.BeginUpdate();
                listBox_locklist.Items.Remove(text);
                listBox_locklist.Sorted = true;
                listBox_locklist.EndUpdate();

                listBox_examplelist.BeginUpdate();
                listBox_examplelist.Items.Insert(listBox_examplelist.Items.Count, text);
                listBox_examplelist.Sorted = true;
                listBox_examplelist.EndUpdate();
            }
        }

        //-----Aus Beispiellisteliste Löschen-----
        private void button_del_example_Click(object sender, EventArgs e)
        {
            // Deletes only from the candidate list; the registry keeps the entry until Apply.
            String text = listBox_examplelist.Text;
            if (text != "")
            {
                listBox_examplelist.BeginUpdate();
                listBox_examplelist.Items.Remove(text);
                listBox_examplelist.Sorted = true;
                listBox_examplelist.EndUpdate();
            }
        }

        //-----Anwenden in registry-----
        //Für Beispiel und BesonderheitenListe in Folder Disallowrun_example
        private void button_anwenden_Click(object sender, EventArgs e)
        {
            MessageBox.Show("Bitte warten sie bis sie eine weitere Meldung bekommen" +
                "\r\ndas sie die Anwendung schliessen können");
            // The value names are "1", "2", … and are rewritten densely on every Apply.
            int zaehler = 1;

            // Throws if the Explorer policy key is missing. This switches the policy on even when
            // the lock list is empty.
            RegistryKey subkey = Registry.CurrentUser.OpenSubKey(@"Software\Microsoft\Windows\CurrentVersion\Policies\Explorer", true);
            subkey.SetValue("DisallowRun", 1, RegistryValueKind.DWord);
            subkey.Close();


            //Loeschen in der DisallowRun Registry
            RegistryKey subkey_lock = Registry.CurrentUser.OpenSubKey(@"Software\Microsoft\Windows\CurrentVersion\Policies\Explorer\Disallowrun", true);
            int anzahl_lock = subkey_lock.ValueCount;
            // Deletes "1" up to the old count. This only clears everything if the old names
            // were a dense sequence starting at 1; other names are kept.
            for (zaehler = 1; zaehler <= anzahl_lock; zaehler++)
            {
                subkey_lock.DeleteValue(zaehler.ToString(), false);
            }

            //eintragen List in die DisallowRun Registry
            zaehler = 1;
            // Items are written in sorted order, each with ".exe" added back, e.g. "notepad"
            // is stored as "notepad.exe".
            foreach (String i in listBox_locklist.Items)
            {
                subkey_lock.SetValue(zaehler.ToString(), i + ".exe", RegistryValueKind.String);
                zaehler++;
            }
            subkey_lock.Close();
            MessageBox.Show("Sie können nun die Anwendung beenden");

            //Loeschen in der DisallowRun_example Registry
            RegistryKey subkey_example = Registry.CurrentUser.OpenSubKey(@"Software\Microsoft\Windows\CurrentVersion\Policies\Explorer\Disallowrun_example", true);
            int anzahl_example = subkey_example.ValueCount;
            for (zaehler = 1; zaehler <= anzahl_example; zaehler++)
            {
                subkey_example.DeleteValue(zaehler.ToString(), false);
            }
            //eintragen List in die DisallowRun_example Registry
            zaehler = 1;
            foreach (String i in listBox_examplelist.Items)
            {
                subkey_example.SetValue(zaehler.ToString(), i + ".exe", RegistryValueKind.String);
                zaehler++;
            }
            subkey_example.Close();
      }
        //Finde alle benutzbaren Programme
        private void button_suche_alle_progs_Click(object sender, EventArgs e)
        {
            //Programmsuche
            // The scan runs off the UI thread and adds through Invoke; the button can start several
            // scans at once.
            new Thread(this._suche_laufwerk_c).Start();
        }
        private void _suche_laufwerk_c()
        {
            
            // Only drive C is searched, whatever the system drive is.
            ExploreDirectory(new DirectoryInfo("C:\\"));//Festplatte C:\\ Durchsuchen
        }


        //Rekursive Funktion zum durchsuchen der Ordner nach Dateien
        void ExploreDirectory(DirectoryInfo dir)
        {
            String programmname = "";


            // The "*.exe" pattern can also match longer extensions, so the IndexOf check follows.
            FileInfo[] files = dir.GetFiles("*.exe");
            foreach (FileInfo file in files)
            {
                if (file.Name.IndexOf(".exe") > 0)
                {
                    programmname = file.Name;
                    int index = programmname.LastIndexOf('\\');
                    // file.Name has no backslash, so index is -1 and nothing is removed.
                    programmname = programmname.Remove(0, index + 1);
                    index = programmname.LastIndexOf(".exe");
                    // A name with ".EXE" only in upper case gives -1 and Remove throws; this
                    // aborts the whole directory.
                    programmname = programmname.Remove(index);
                    //prüfen ob der Programmname gesperrt werden darf
                    if (programmname != "" && !_check_blocking_ohne_message(programmname))
                        this.Invoke(new Action<String>(_vergleichen_example_list), programmname);//Beispielliste anpass
                }

                fileCounter += 1;
            }
            DirectoryInfo[] dirs = dir.GetDirectories();
            foreach (DirectoryInfo subdir in dirs)
            {
                dirCounter += 1;
                try
                {
                    // Inaccessible folders throw; the empty catch skips that subtree and goes on
                    // with its siblings. An error in the root folder itself is not caught.
                    ExploreDirectory(subdir);
                }
                catch { }
            }
        }
    }
}
