/*
 * Provides the main window that a derived program class builds on; all shared state goes through
 * BASIS_GLOBALS. The constructor assumes the window is minimized, builds the drawing panel, scroll
 * bars, status bar and menu strips, then calls the virtual InitializeComponent. OnLoad reads the
 * settings block, decides between test and full version, wires the panel events, builds the menus,
 * subscribes to the light sensor and starts a 1 ms timer. On each timer tick the virtual Programm
 * runs, and a flag stops a tick from starting while an earlier step is still running. OnClosed
 * stops the timer, releases the sensor and writes the settings block back.
 */
using System;
using System.Drawing;
using System.Globalization;
using System.IO;
using System.Threading;
using System.Windows.Forms;
using Windows.Devices.Sensors;

namespace zenraTra
{
    /// <summary>
    /// Rahmen des Hauptfensters: Menüs, Statuszeile, Zeichenfläche mit Rollbalken, Programmschleife,
    /// Einstellungsdatei, Lizenzprüfung, Sprachen und Ausnahmeprotokoll.
    /// </summary>
    [CLSCompliant(true)]
    public class BASISPROJEKT : Form
    {
        /// <summary>
        /// Shared with derived classes and helpers; it is created in the constructor with a
        /// reference to this window.
        /// </summary>
        public BASIS_GLOBALS BGlobals;
        /// <summary>Ordner des Programmes, ohne abschließenden Trenner.</summary>
        public string DirectoryPath;
        /// <summary>Letzte Messung des Lichtsensors in Lux.</summary>
        public float Lichtstaerke;

        /// <summary>Schlüssel, die die Vollversion freischalten.</summary>
        private readonly string[] Schluessel;
        /// <summary>Gespeicherter Schlüssel aus der Einstellungsdatei.</summary>
        private string Gespeicherter_Schluessel = "";
        /// <summary>
        /// Stays true until OnLoad has wired everything. While it is true, Ausnahmeprotokollierung
        /// ignores exceptions and OnResize leaves SymbolSize as it is.
        /// </summary>
        private bool Aufbau = true;
        /// <summary>
        /// Guards against reentry: set for the length of one Programm step.
        /// </summary>
        private bool Programm_laeuft;
        private System.Windows.Forms.Timer ProgrammTimer;
        /// <summary>
        /// Lock object behind ThreadSynchroStart and ThreadSynchroEnde.
        /// </summary>
        private readonly object Synchro = new object();
        private LightSensor Lichtsensor;

        public BASISPROJEKT(string[] Passwort, bool Zeichenflaeche)
        {
            Schluessel = Passwort;
            BGlobals = new BASIS_GLOBALS(this);
            // Trailing separators are removed so that later joins do not produce doubled
            // separators.
            DirectoryPath = AppDomain.CurrentDomain.BaseDirectory.TrimEnd('\\', '/');
            // Bis zum Ende des Aufbaus gilt das Fenster als minimiert, so übergehen die abgeleiteten
            // Größenhandler alles, was erst nach dem Konstruktor der abgeleiteten Klasse besteht.
            BGlobals.SymbolSize = true;
            // Takes the languages from the system first; values in the settings file, read later
            // in OnLoad, override them when they are in range.
            Sprachen_vom_System();

            SuspendLayout();
            BGlobals.FormPanel = new Panel { Dock = DockStyle.Fill, BackColor = Color.Black };
            BGlobals.HSProps = new HScrollBar { Dock = DockStyle.Bottom, Visible = false };
            BGlobals.VSProps = new VScrollBar { Dock = DockStyle.Right, Visible = false };
            // AutoSize is off so the bar keeps a height of 22. Its single spring label (item 0)
            // carries the menu hints written by Menuehinweis and cleared by MenuCompleteHandler.
            BGlobals.StBar = new StatusStrip { Dock = DockStyle.Bottom, AutoSize = false, Height = 22 };
            BGlobals.StBar.Items.Add(new ToolStripStatusLabel { Spring = true, TextAlign = ContentAlignment.MiddleLeft });
            BGlobals.HauptMenue = new MenuStrip { Dock = DockStyle.Top };
            BGlobals.BasisKontextMenue = new ContextMenuStrip();
            // The order matters for docking. WinForms docks the control added last first, so the
            // menu takes the top, then the status bar and scroll bars take their edges, and the
            // Fill panel gets what is left.
            Controls.Add(BGlobals.FormPanel);
            Controls.Add(BGlobals.VSProps);
            Controls.Add(BGlobals.HSProps);
            Controls.Add(BGlobals.StBar);
            Controls.Add(BGlobals.HauptMenue);
            MainMenuStrip = BGlobals.HauptMenue;
            // The form receives key events before the focused child control does.
            KeyPreview = true;
            ResumeLayout(false);

            // This virtual call runs inside the base constructor. An override therefore sees the
            // derived field initializers but not anything set in the derived constructor body.
            InitializeComponent();
        }

        /// <summary>Legt Größe und Titel des Fensters fest, von der abgeleiteten Klasse überschrieben.</summary>
        protected virtual void InitializeComponent()
        {
        }

        /// <summary>Ein Programmschritt; wird von der Nachrichtenschleife immer wieder aufgerufen.</summary>
        protected virtual void Programm()
        {
        }

        protected virtual void Titeltext()
        {
            // User_Language is 1-based, so the row of the text table is User_Language - 1; column
            // 0 holds the program title.
            Text = BASIS_TEXTE.BasisTexte[BGlobals.User_Language - 1, 0];
        }

        /// <summary>Zeigt einen kurzen Text in der Titelzeile, solange das Fenster minimiert ist.</summary>
        public void Titeltext(string Kurztext, bool nur_Symbol)
        {
            // The short text replaces the title while the window is minimized, or at any time when
            // nur_Symbol is false.
            if (BGlobals.SymbolSize || !nur_Symbol)
            {
                Text = Kurztext;
            }
        }

#region Einstellungen und Lizenz
        /// <summary>
        /// Aktion 1 liest, Aktion 2 schreibt den Basisblock am Anfang der Einstellungsdatei im
        /// Programmordner; BGlobals.FileStreamPos zeigt danach auf sein Ende.
        /// </summary>
        /// <returns>Der vollständige Dateiname.</returns>
        public virtual string Programm_Init(int Aktion, string Datei)
        {
            // Leading separators are stripped because Path.Combine returns a rooted second
            // argument unchanged and would drop the program folder.
            string Dateiname = Path.Combine(DirectoryPath, Datei.TrimStart('\\', '/'));
            // Reset first, so that after a missing file or a failed read the derived class reads
            // from position 0.
            BGlobals.FileStreamPos = 0;
            try
            {
                if (Aktion == 1 && File.Exists(Dateiname))
                {
                    using (BinaryReader Leser = new BinaryReader(File.OpenRead(Dateiname)))
                    {
                        // The block is two Int32 values followed by a length-prefixed string from
                        // BinaryReader.ReadString. Writing (Aktion 2) uses the same order.
                        int Sprache = Leser.ReadInt32();
                        int Hilfesprache = Leser.ReadInt32();
                        // Values out of range leave the languages taken from the system. Help
                        // allows 7, the fallback used when the system language is not in the list.
                        if (Sprache >= 1 && Sprache <= 6)
                        {
                            BGlobals.User_Language = Sprache;
                        }
                        if (Hilfesprache >= 1 && Hilfesprache <= 7)
                        {
                            BGlobals.Help_Language = Hilfesprache;
                        }
                        Gespeicherter_Schluessel = Leser.ReadString();
                        // Records the end of the basic block so the derived class can continue
                        // reading its own data from there.
                        BGlobals.FileStreamPos = Leser.BaseStream.Position;
                    }
                }
                else if (Aktion == 2)
                {
                    // File.Create empties an existing file, so the derived class writes its data
                    // after FileStreamPos.
                    using (BinaryWriter Schreiber = new BinaryWriter(File.Create(Dateiname)))
                    {
                        Schreiber.Write(BGlobals.User_Language);
                        Schreiber.Write(BGlobals.Help_Language);
                        Schreiber.Write(Gespeicherter_Schluessel);
                        BGlobals.FileStreamPos = Schreiber.BaseStream.Position;
                    }
                }
            }
            catch (Exception)
            {
                // Any exception from opening, reading or writing ends here. The message column is
                // 2 for reading and 3 for writing, and the window title serves as the caption.
                MessageBox.Show(BASIS_TEXTE.MessageBoxTexte[BGlobals.User_Language - 1, Aktion == 1 ? 2 : 3], BASIS_TEXTE.BasisTexte[BGlobals.User_Language - 1, 0], MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
            }
            return Dateiname;
        }

        /// <summary>Die Vollversion gilt nur, wenn der gespeicherte Schlüssel einer der Schlüssel ist.</summary>
        private void Lizenz_pruefen()
        {
            // TESTVERSION is true whenever the stored key is not an element of the key list handed
            // to the constructor.
            BGlobals.TESTVERSION = Array.IndexOf(Schluessel, Gespeicherter_Schluessel) < 0;
        }

        /// <summary>Benutzer- und Hilfesprache aus der Sprache der Benutzeroberfläche des Systems.</summary>
        private void Sprachen_vom_System()
        {
            // Example: "fr" gives index 5, so both languages become 6. "nl" gives -1, so the user
            // language becomes 2 (English) and the help language becomes 7.
            int Index = Array.IndexOf(new[] { "de", "en", "es", "pt", "it", "fr" }, CultureInfo.CurrentUICulture.TwoLetterISOLanguageName);
            BGlobals.User_Language = Index < 0 ? 2 : Index + 1;
            BGlobals.Help_Language = Index < 0 ? 7 : Index + 1;
        }
#endregion

#region Programmschleife, Synchronisierung, Ausnahmen
        private void ProgrammTimer_Tick(object sender, EventArgs e)
        {
            // Meldungsfenster aus einem Programmschritt lassen die Nachrichtenschleife weiterlaufen;
            // ein Schritt darf dabei nicht erneut beginnen.
            if (Programm_laeuft)
            {
                return;
            }
            Programm_laeuft = true;
            try
            {
                Programm();
            }
            finally
            {
                // The finally block clears the flag even when Programm throws; otherwise every
                // later tick would return at once and the program would stop stepping.
                Programm_laeuft = false;
            }
        }

        public bool ThreadSynchroStart()
        {
            // Blocks until the lock is free; the same thread may enter again. The method always
            // returns true.
            Monitor.Enter(Synchro);
            return true;
        }

        public bool ThreadSynchroEnde()
        {
            // IsEntered checks ownership by the calling thread, so an end without a start returns
            // false instead of throwing. Because Monitor counts nested entries, each start needs
            // its own end.
            if (Monitor.IsEntered(Synchro))
            {
                Monitor.Exit(Synchro);
                return true;
            }
            return false;
        }

        public bool Arbeitsthread_pausieren(int Millisekunden)
        {
            // Blocks the calling thread; on the UI thread the window stops responding for that
            // time.
            Thread.Sleep(Millisekunden);
            return true;
        }

        /// <summary>
        /// Schreibt die Ausnahme in das Protokoll neben dem Programm und zeigt sie auf Wunsch an,
        /// sobald das Fenster besteht.
        /// </summary>
        public bool Ausnahmeprotokollierung(Exception Ausnahme, bool Meldung)
        {
            // Während des Aufbaus erreichen die Fensterereignisse die abgeleitete Klasse, bevor ihr Konstruktor
            // gelaufen ist; was dort fehlt, ist noch kein Fehler.
            if (Ausnahme == null || Aufbau)
            {
                return false;
            }
            try
            {
                // The timestamp uses the sortable "s" format. Exception.ToString includes type,
                // message and stack trace.
                File.AppendAllText(Path.Combine(DirectoryPath, "Ausnahmen.log"), DateTime.Now.ToString("s") + " " + Ausnahme + Environment.NewLine);
            }
            catch (Exception)
            {
                // ohne Protokoll weiter
            }
            if (Meldung)
            {
                MessageBox.Show(BASIS_TEXTE.MessageBoxTexte[BGlobals.User_Language - 1, 0] + Ausnahme.Message, BASIS_TEXTE.BasisTexte[BGlobals.User_Language - 1, 0], MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
            // True means the exception was handled here, even if writing the log failed.
            return true;
        }
#endregion

#region Menüs
        /// <summary>Baut Hauptmenü und Kontextmenü mit den Basispunkten in der Benutzersprache.</summary>
        public virtual void ErzeugeFormMenues(ref MenuStrip BasisHauptMenue, ref ContextMenuStrip BasisKontextMenue, int User_Language)
        {
            // The language becomes a 0-based row; values below 1 fall back to the first row.
            int Sprache = Math.Max(User_Language, 1) - 1;
            BasisHauptMenue.Items.Clear();

            // Two top menus are built: index 0 is the program menu and index 1 is the help menu.
            BGlobals.HauptMenueItems = new ToolStripMenuItem[2];
            for (int i = 0; i < 2; i++)
            {
                BGlobals.HauptMenueItems[i] = new ToolStripMenuItem(BASIS_TEXTE.HauptMenueTexte[Sprache, i]);
            }

            // Programmmenü: Pause und ein Trenner zu den Punkten der abgeleiteten Klasse
            BGlobals.ProgrammMenueItems = new ToolStripMenuItem[1];
            // Menu entries are identified by ImageIndex rather than by reference, and the click
            // handlers branch on it.
            BGlobals.ProgrammMenueItems[0] = Menuepunkt(Sprache, 0, ProgrammMenueOnClick, ProgrammMenueOnSelect);
            BGlobals.ProgrammMenueItems[0].ShortcutKeys = Keys.Pause;
            BGlobals.HauptMenueItems[0].DropDownItems.Add(BGlobals.ProgrammMenueItems[0]);
            BGlobals.HauptMenueItems[0].DropDownItems.Add(new ToolStripSeparator());

            // Hilfemenü: Punkt k trägt ImageIndex k, Punkt 0 ist das Menü selbst
            BGlobals.HilfeMenueItems = new ToolStripMenuItem[4];
            // Entry 0 of the help array is the top help menu itself. Its entries 1 to 3 carry
            // ImageIndex 1 to 3, the same numbers as the matching context menu entries.
            BGlobals.HilfeMenueItems[0] = BGlobals.HauptMenueItems[1];
            BGlobals.HilfeMenueItems[0].ImageIndex = 0;
            for (int i = 1; i < 4; i++)
            {
                BGlobals.HilfeMenueItems[i] = Menuepunkt(Sprache, i, HilfeMenueOnClick, HilfeMenueOnSelect);
                BGlobals.HilfeMenueItems[0].DropDownItems.Add(BGlobals.HilfeMenueItems[i]);
            }
            BGlobals.HilfeMenueItems[1].ShortcutKeys = Keys.F1;

            BasisHauptMenue.Items.AddRange(BGlobals.HauptMenueItems);
            // Removing the handler before adding it keeps a single subscription when the menus are
            // rebuilt.
            BasisHauptMenue.MenuDeactivate -= MenuCompleteHandler;
            BasisHauptMenue.MenuDeactivate += MenuCompleteHandler;

            ErzeugeKontextMenue(ref BasisKontextMenue, User_Language);
        }

        /// <summary>Baut das Kontextmenü mit den vier Basispunkten Pause, Hilfethemen, Online-Hilfe und Info.</summary>
        public virtual void ErzeugeKontextMenue(ref ContextMenuStrip BasisKontextMenue, int User_Language)
        {
            int Sprache = Math.Max(User_Language, 1) - 1;
            BasisKontextMenue.Items.Clear();
            // Context entries 0 to 3 use the same indices as Pause and the three help entries,
            // which KontextMenueOnClick relies on.
            BGlobals.KontextMenueItems = new ToolStripMenuItem[4];
            for (int i = 0; i < 4; i++)
            {
                BGlobals.KontextMenueItems[i] = Menuepunkt(Sprache, i, KontextMenueOnClick, KontextMenueOnSelect);
            }
            BasisKontextMenue.Items.AddRange(BGlobals.KontextMenueItems);
            BasisKontextMenue.Closed -= KontextMenueClosed;
            BasisKontextMenue.Closed += KontextMenueClosed;
        }

        private ToolStripMenuItem Menuepunkt(int Sprache, int Index, EventHandler Click, EventHandler Select)
        {
            // The constructor wires the click handler; hovering sets the hint text through the
            // select handler.
            ToolStripMenuItem Punkt = new ToolStripMenuItem(BASIS_TEXTE.MenueTexte[Sprache, Index, 0], null, Click);
            Punkt.MouseHover += Select;
            Punkt.ImageIndex = Index;
            return Punkt;
        }

        private void KontextMenueClosed(object sender, ToolStripDropDownClosedEventArgs e)
        {
            MenuCompleteHandler(sender, e);
        }

        public virtual void ProgrammMenueOnClick(object menue, EventArgs e)
        {
            // Only entry 0 toggles the pause here; other program entries are left to overrides.
            if (((ToolStripMenuItem)menue).ImageIndex == 0)
            {
                BGlobals.Pause = !BGlobals.Pause;
            }
        }

        protected virtual void ProgrammMenueOnSelect(object menue, EventArgs e)
        {
            Menuehinweis(((ToolStripMenuItem)menue).ImageIndex);
        }

        protected virtual void KontextMenueOnClick(object menue, EventArgs e)
        {
            int MenueNr = ((ToolStripMenuItem)menue).ImageIndex;
            // Example: entry 0 forwards to the Pause entry; entry 2 forwards to help entry 2 with
            // that entry as sender.
            if (MenueNr == 0)
            {
                ProgrammMenueOnClick(BGlobals.ProgrammMenueItems[0], e);
            }
            else if (MenueNr < BGlobals.HilfeMenueItems.Length)
            {
                HilfeMenueOnClick(BGlobals.HilfeMenueItems[MenueNr], e);
            }
        }

        protected virtual void KontextMenueOnSelect(object menue, EventArgs e)
        {
            Menuehinweis(((ToolStripMenuItem)menue).ImageIndex);
        }

        protected virtual void HilfeMenueOnClick(object menue, EventArgs e)
        {
        }

        protected virtual void HilfeMenueOnSelect(object menue, EventArgs e)
        {
            Menuehinweis(((ToolStripMenuItem)menue).ImageIndex);
        }

        private void Menuehinweis(int Index)
        {
            // Only indices 0 to 3 have hint texts; column 1 of the menu text table is the hint.
            if (Index >= 0 && Index < 4)
            {
                BGlobals.StBar.Items[0].Text = BASIS_TEXTE.MenueTexte[BGlobals.User_Language - 1, Index, 1];
            }
        }

        /// <summary>Ein Menü wurde geschlossen; die Hinweiszeile wird geleert.</summary>
        public virtual void MenuCompleteHandler(object menue, EventArgs e)
        {
            BGlobals.StBar.Items[0].Text = "";
        }
#endregion

#region Zeichenfläche
        protected virtual void PanelOnResize(object panel, EventArgs e)
        {
            BGlobals.GDIPlusClientSize = BGlobals.FormPanel.ClientSize;
            // A minimized or collapsed panel reports a zero size. The Graphics object is recreated
            // only for a real area, and the old one is disposed first.
            if (BGlobals.GDIPlusClientSize.Width > 0 && BGlobals.GDIPlusClientSize.Height > 0)
            {
                BGlobals.GDIPlus?.Dispose();
                BGlobals.GDIPlus = BGlobals.FormPanel.CreateGraphics();
            }
        }

        protected virtual void PanelOnPaint(object panel, PaintEventArgs pea)
        {
        }

        protected virtual void PanelOnMouseDown(object panel, MouseEventArgs e)
        {
        }

        protected virtual void PanelOnMouseMove(object panel, MouseEventArgs e)
        {
        }

        protected virtual void PanelOnScroll(object panel, ScrollEventArgs sea)
        {
        }

        public virtual void Lichtsensor_Handler(object sender, LightSensorReadingChangedEventArgs e)
        {
            Lichtstaerke = e.Reading.IlluminanceInLux;
        }
#endregion

#region Formereignisse
        protected override void OnLoad(EventArgs e)
        {
            base.OnLoad(e);
            Programm_Init(1, "");
            Lizenz_pruefen();
            Titeltext();

            BGlobals.FormPanel.Resize += PanelOnResize;
            BGlobals.FormPanel.Paint += PanelOnPaint;
            BGlobals.FormPanel.MouseDown += PanelOnMouseDown;
            BGlobals.FormPanel.MouseMove += PanelOnMouseMove;
            // Die Richtung wird hier gesetzt, so ist sie unabhängig davon, wie die Rollbalken ihr Ereignis füllen.
            BGlobals.HSProps.Scroll += (s, sea) => PanelOnScroll(BGlobals.FormPanel, new ScrollEventArgs(sea.Type, sea.OldValue, sea.NewValue, ScrollOrientation.HorizontalScroll));
            BGlobals.VSProps.Scroll += (s, sea) => PanelOnScroll(BGlobals.FormPanel, new ScrollEventArgs(sea.Type, sea.OldValue, sea.NewValue, ScrollOrientation.VerticalScroll));

            Aufbau = false;
            // The window stops pretending to be minimized from here on and reports its real state.
            BGlobals.SymbolSize = WindowState == FormWindowState.Minimized;
            // Explicit calls, because resize events raised before the handlers were wired were
            // missed. This creates GDIPlus and lets derived handlers size their content.
            PanelOnResize(BGlobals.FormPanel, EventArgs.Empty);
            OnResize(EventArgs.Empty);

            MenuStrip Hauptmenue = BGlobals.HauptMenue;
            ContextMenuStrip Kontextmenue = BGlobals.BasisKontextMenue;
            ErzeugeFormMenues(ref Hauptmenue, ref Kontextmenue, BGlobals.User_Language);

            // GetDefault returns null on a device without a light sensor; Lichtstaerke then keeps
            // its default.
            Lichtsensor = LightSensor.GetDefault();
            if (Lichtsensor != null)
            {
                Lichtsensor.ReadingChanged += Lichtsensor_Handler;
            }

            // Ticks arrive through the UI message loop. The 1 ms interval only asks for the
            // shortest delay; the real rate depends on timer resolution and on how long each
            // Programm step takes.
            ProgrammTimer = new System.Windows.Forms.Timer { Interval = 1 };
            ProgrammTimer.Tick += ProgrammTimer_Tick;
            ProgrammTimer.Start();
        }

        protected override void OnResize(EventArgs e)
        {
            base.OnResize(e);
            // During setup SymbolSize stays true, so the derived size handlers keep skipping their
            // work.
            if (!Aufbau)
            {
                BGlobals.SymbolSize = WindowState == FormWindowState.Minimized;
            }
        }

        protected override void OnClosed(EventArgs e)
        {
            if (ProgrammTimer != null)
            {
                // The timer stops before the settings are written, so no Programm step runs during
                // or after saving.
                ProgrammTimer.Stop();
                ProgrammTimer.Dispose();
                ProgrammTimer = null;
            }
            if (Lichtsensor != null)
            {
                Lichtsensor.ReadingChanged -= Lichtsensor_Handler;
                Lichtsensor = null;
            }
            // Writes the basic block; FileStreamPos then points to its end for a derived override.
            Programm_Init(2, "");
            base.OnClosed(e);
        }
#endregion
    }
}
