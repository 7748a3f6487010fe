/*
 * Drives the display dialog of a test main window across its tabs: palette editing with RGB boxes,
 * scroll bars and the colour field, palette files, layer settings, cell size, colour modes, 3D
 * room graphics with the light sensor, and sound graphics. Helpers switch tabs, fire OnClick like
 * a mouse click and call the dialog's private LostFocus handlers by name with the box as sender.
 * File dialogs and message boxes are answered by a WinForms timer that scans
 * Application.OpenForms, so no modal window stops the run. Most tests open their own window and
 * close it in finally; two call Palettenwerte and the colour conversion without a window.
 */
using System;
using System.Drawing;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;
using Xunit;

namespace CL3D.Tests
{
    public class DarstellungDialogTests
    {
        /// <summary>
        /// Used for the dialog's handlers, Palettenwerte, Control.OnMouseClick and the file dialog
        /// form's owner field.
        /// </summary>
        private const BindingFlags Privat = BindingFlags.NonPublic | BindingFlags.Instance;

        /// <summary>Öffnet den Darstellungsdialog wie der Anwender über das Programmmenü.</summary>
        private static DARSTELLUNG_DIALOG Dialog_oeffnen(Testhauptfenster Fenster)
        {
            // Program menu item at index 4; pumps messages so the dialog has loaded. Unlike the
            // flow dialog helper, it does not check for null.
            Fenster.CL3DGlobals.ProgrammMenueItems[4].PerformClick();
            Application.DoEvents();
            return Fenster.Darstellung_Dialog;
        }

        /// <summary>
        /// Typ is given as typeof(FileDialog) where a field is looked up on a file dialog.
        /// </summary>
        private static T Feld<T>(object Objekt, string Name, Type Typ = null) => TestFenster.Feld<T>(Objekt, Name, Typ);

        private static void Seite(DARSTELLUNG_DIALOG Dialog, int Index)
        {
            // Pumping messages lets the page set up its controls before the test uses them.
            Feld<TabControl>(Dialog, "tabControl1").SelectedIndex = Index;
            Application.DoEvents();
        }

        private static void Klicken(DARSTELLUNG_DIALOG Dialog, string Knopf)
        {
            // Button, RadioButton oder CheckBox: OnClick, wie ein Mausklick (ein Kontrollkästchen schaltet um)
            TestFenster.Ausloesen(Feld<Control>(Dialog, Knopf), "OnClick");
            // Lets follow-up messages, such as the dialog closing after OK or Cancel, run before
            // the next assertion.
            Application.DoEvents();
        }

        /// <summary>Schreibt den Text in die TextBox und verlässt sie (ihr LostFocus-Handler).</summary>
        private static void Eingeben(DARSTELLUNG_DIALOG Dialog, string Name, string Text, string Handler)
        {
            // Text is set first, then the handler runs as if focus had left the box.
            TextBox Box = Feld<TextBox>(Dialog, Name);
            Box.Text = Text;
            // The same handler serves several boxes, such as rot, gruen and blau, so the box is
            // passed as sender.
            typeof(DARSTELLUNG_DIALOG).GetMethod(Handler, Privat).Invoke(Dialog, new object[] { Box, EventArgs.Empty });
        }

        /// <summary>Beantwortet den nächsten Dateidialog mit Datei (unter Mono eine verwaltete Form in
        /// Application.OpenForms) und schließt Meldungen, damit kein modales Fenster den Lauf anhält.</summary>
        internal static Timer Dateidialog_beantworten(string Datei)
        {
            // A WinForms timer ticks on the UI thread, so it still fires while the modal dialog
            // runs its own message loop.
            Timer Uhr = new Timer { Interval = 100 };
            Uhr.Tick += (s, e) =>
            {
                // Copied into an array first because forms are closed inside the loop.
                foreach (Form f in Application.OpenForms.Cast<Form>().ToArray())
                {
                    // Message boxes are found by type name and closed at once so they cannot block
                    // the run.
                    if (f.GetType().Name == "MessageBoxForm") f.Close();
                    // Only forms whose private owner field holds a FileDialog are answered; all
                    // others are skipped.
                    if (!(f.GetType().GetField("owner", Privat)?.GetValue(f) is FileDialog Dialog)) continue;
                    // Tag marks a form already answered; if it is still open on a later tick, the
                    // file was not accepted and the dialog is cancelled by closing it.
                    if (f.Tag != null) { f.Close(); continue; } // nicht angenommen: abbrechen
                    f.Tag = Datei;
                    Feld<ComboBox>(Dialog, "fileNameComboBox", typeof(FileDialog)).Text = Datei;
                    // Fills in the file name and presses the open or save button as the user
                    // would.
                    Feld<Button>(Dialog, "openSaveButton", typeof(FileDialog)).PerformClick();
                }
            };
            Uhr.Start();
            // The caller must dispose the timer, otherwise it goes on answering every later file
            // dialog.
            return Uhr;
        }

        [Fact]
        public void Darstellung_RGB_Eingabe_aendert_den_Paletteneintrag_und_die_Zellen_falsche_Werte_nicht()
        {
            Testhauptfenster Fenster = TestFenster.Oeffnen();
            try
            {
                CLIFE3D_GLOBALS G = Fenster.CL3DGlobals;
                DARSTELLUNG_DIALOG Dialog = Dialog_oeffnen(Fenster);
                Seite(Dialog, 2);
                Klicken(Dialog, "Palette_Button"); // Palettenreihe 1, Farbe 1 = Eintrag 3
                Eingeben(Dialog, "rot_TextBox", "200", "RGB_TextBoxes_LostFocus");
                // Editing a colour switches the palette list index to 4.
                Assert.Equal(4, G.PalettenListenIndex);
                Assert.Equal(200, G.ZPalAnwender[3].R);
                // A live cell with colour code 0 takes entry 3, so its red is now 200.
                Fenster.CLife3D.Zellenfarbe(WERTEMASKEN.ZELLSETZEN2, out Color Farbe, out _); // lebende Zelle mit Farbcode 0
                Assert.Equal(200, Farbe.R);

                // 256 and -5 lie outside 0 to 255 and "rot" is no number; each leaves entry 3 and
                // the box at 200.
                foreach (string Falsch in new[] { "256", "-5", "rot" })
                {
                    Eingeben(Dialog, "rot_TextBox", Falsch, "RGB_TextBoxes_LostFocus");
                    Assert.Equal(200, G.ZPalAnwender[3].R);
                    Assert.Equal("200", Feld<TextBox>(Dialog, "rot_TextBox").Text);
                }

                // Moving the green bar changes entry 3 and writes the value into the green box.
                Feld<ScrollBar>(Dialog, "gruen_ScrollBar").Value = 99;
                Assert.Equal(99, G.ZPalAnwender[3].G);
                Assert.Equal("99", Feld<TextBox>(Dialog, "gruen_TextBox").Text);
            }
            finally
            {
                Fenster.Close();
            }
        }

        [Fact]
        public void Darstellung_Grundfarben_Hintergrund_und_Palette_waehlen_die_bearbeiteten_Eintraege()
        {
            Testhauptfenster Fenster = TestFenster.Oeffnen();
            try
            {
                CLIFE3D_GLOBALS G = Fenster.CL3DGlobals;
                DARSTELLUNG_DIALOG Dialog = Dialog_oeffnen(Fenster);
                Seite(Dialog, 2);
                // The background colour is entry 0.
                Klicken(Dialog, "Hintergrund_Button");
                Eingeben(Dialog, "rot_TextBox", "7", "RGB_TextBoxes_LostFocus");
                Assert.Equal(7, G.ZPalAnwender[0].R);

                Klicken(Dialog, "Palette_Button");
                // Rows are 16 entries apart, so row 2 starts at 3 + 16 = 19.
                Klicken(Dialog, "Palette_Button"); // Palettenreihe 2 beginnt bei Eintrag 19
                Eingeben(Dialog, "blau_TextBox", "33", "RGB_TextBoxes_LostFocus");
                Assert.Equal(33, G.ZPalAnwender[19].B);

                // This click shows the colour step widths, so the red box now takes a step.
                Klicken(Dialog, "Grundfarben_Button"); // Farbschrittweiten
                Eingeben(Dialog, "rot_TextBox", "-3", "RGB_TextBoxes_LostFocus");
                Assert.Equal(-3, G.Farbschrw_rot);
                // A step of -3 rebuilds the row: entry 4's red is entry 3's red minus 3, but not
                // below 0; for example red 5 gives 2.
                Assert.Equal(Math.Max(0, G.ZPalAnwender[3].R - 3), G.ZPalAnwender[4].R);
                // 18 is refused as a step, so -3 stays.
                Eingeben(Dialog, "rot_TextBox", "18", "RGB_TextBoxes_LostFocus");
                Assert.Equal(-3, G.Farbschrw_rot);

                // The next click switches to the base colour of row 1.
                Klicken(Dialog, "Grundfarben_Button"); // Grundfarbe der Reihe 1 = Eintrag 3
                Eingeben(Dialog, "gruen_TextBox", "44", "RGB_TextBoxes_LostFocus");
                Assert.Equal(44, G.ZPalAnwender[3].G);
            }
            finally
            {
                Fenster.Close();
            }
        }

        [Fact]
        public void Darstellung_Farbwert_Format_Umwandlung_hin_und_zurueck_gibt_die_Farbe()
        {
            // ARGB 0xFF123456 becomes 0x00563412 with true: red ends in the lowest byte, blue in
            // the third, alpha is dropped. With false the opaque ARGB value comes back.
            int Farbwert = Color.FromArgb(255, 0x12, 0x34, 0x56).ToArgb();
            CLIFE3D_PROCS.Farbwert_Format_Umwandlung(ref Farbwert, true);
            Assert.Equal(0x00563412, Farbwert);
            CLIFE3D_PROCS.Farbwert_Format_Umwandlung(ref Farbwert, false);
            Assert.Equal(Color.FromArgb(255, 0x12, 0x34, 0x56).ToArgb(), Farbwert);
        }

        [Fact]
        public void Darstellung_Palettenwerte_geben_die_Schritte_der_Schattierungen_zurueck()
        {
            // The dialog is built with null arguments and never shown; Palettenwerte is called on
            // it directly.
            using (DARSTELLUNG_DIALOG Dialog = new DARSTELLUNG_DIALOG(null, null))
            {
                MethodInfo Palettenwerte = typeof(DARSTELLUNG_DIALOG).GetMethod("Palettenwerte", Privat);
                foreach (bool eine_Grundfarbe in new[] { true, false })
                {
                    // 259 entries: 3 before the rows and 16 rows of 16, the last row starting at 3
                    // + 16 × 15 = 243.
                    Color[] Pal = new Color[259];
                    // Each row start gets its own base colour.
                    for (int r = 0; r < 16; r++) Pal[3 + 16 * r] = Color.FromArgb(100 + r, 150 - 2 * r, 50 + 3 * r);
                    // Fills the rows from their starts with steps 3, -2 and 5, with one base
                    // colour or not.
                    new CLIFE3D_PROCS(null, null).Schattierungen(Pal, eine_Grundfarbe, 3, -2, 5);
                    // Reflection writes ref and out values back into this array. The flag starts
                    // inverted and the steps at 0, so the assertion passes only if Palettenwerte
                    // returns all four.
                    object[] Werte = { Pal, !eine_Grundfarbe, 0, 0, 0 };
                    Palettenwerte.Invoke(Dialog, Werte);
                    Assert.Equal(new object[] { eine_Grundfarbe, 3, -2, 5 }, Werte.Skip(1));
                }
            }
        }

        [Fact]
        public void Darstellung_gespeicherte_Palette_wird_gleich_geladen_andere_Dateien_aendern_nichts()
        {
            // A folder with a GUID name, removed with its contents in finally.
            string Ordner = Path.Combine(Path.GetTempPath(), "cl3d-pal-" + Guid.NewGuid().ToString("N"));
            Directory.CreateDirectory(Ordner);
            string Datei = Path.Combine(Ordner, "Test.pal"), Fremd = Path.Combine(Ordner, "fremd.pal");
            Testhauptfenster Fenster = TestFenster.Oeffnen();
            Timer Uhr = null;
            try
            {
                CLIFE3D_GLOBALS G = Fenster.CL3DGlobals;
                // Every entry gets its own colour (i, 7i, 13i, each modulo 256), so a shifted or
                // skipped entry would show; entry 40 is (40, 24, 8).
                for (int i = 0; i < 259; i++) G.ZPalAnwender[i] = Color.FromArgb(255, i % 256, (i * 7) % 256, (i * 13) % 256);
                Color[] Gespeichert = (Color[])G.ZPalAnwender.Clone();
                G.PalettenListenIndex = 4;
                DARSTELLUNG_DIALOG Dialog = Dialog_oeffnen(Fenster);
                Seite(Dialog, 2);
                // Answers the save dialog with Datei; the timer is disposed as soon as the click
                // returns.
                Uhr = Dateidialog_beantworten(Datei);
                Klicken(Dialog, "Palette_Speichern_Button");
                Uhr.Dispose();
                // One line per palette entry.
                Assert.Equal(259, File.ReadAllLines(Datei).Length);

                // Palette set to white and list index to 0, so the load must restore both.
                for (int i = 0; i < 259; i++) G.ZPalAnwender[i] = Color.White;
                G.PalettenListenIndex = 0;
                Uhr = Dateidialog_beantworten(Datei);
                Klicken(Dialog, "Palette_Laden_Button");
                Uhr.Dispose();
                Assert.Equal(Gespeichert.Select(f => f.ToArgb()), G.ZPalAnwender.Select(f => f.ToArgb()));
                Assert.Equal(4, G.PalettenListenIndex);
                Assert.Equal("Test.pal", Path.GetFileName(G.Pal_Dateititel.ToString()));

                // Same file, but the last of its 259 lines is no value.
                File.WriteAllLines(Fremd, File.ReadAllLines(Datei).Take(258).Concat(new[] { "kein Wert" }));
                G.ZPalAnwender[5] = Color.White;
                Uhr = Dateidialog_beantworten(Fremd);
                Klicken(Dialog, "Palette_Laden_Button");
                // Entry 5 stays white: the bad file changes no entry, not even those before the
                // bad line, and the palette file name still names the first file.
                Assert.Equal(Color.White.ToArgb(), G.ZPalAnwender[5].ToArgb());
                Assert.Equal(Datei, G.Pal_Dateiname.ToString());
            }
            finally
            {
                // The last timer is only disposed here.
                Uhr?.Dispose();
                Fenster.Close();
                Directory.Delete(Ordner, true);
            }
        }

        [Fact]
        public void Darstellung_OK_behaelt_die_Aenderungen_und_die_Seite_Abbrechen_stellt_alles_wieder_her()
        {
            Testhauptfenster Fenster = TestFenster.Oeffnen();
            try
            {
                CLIFE3D_GLOBALS G = Fenster.CL3DGlobals;
                // Captures mode, layer display, palette index and entry 3 for the Cancel check.
                int Modus = G.Grafikmodus, Ebenen = G.Ebenen_Darstellung, Palette = G.PalettenListenIndex;
                Color Farbe = G.ZPalAnwender[3];
                DARSTELLUNG_DIALOG Dialog = Dialog_oeffnen(Fenster);
                // The radio button changes Grafikmodus at once, before OK.
                Klicken(Dialog, "Linienform_RadioButton");
                Assert.Equal(ZELLENAUSGABE.ANZEIGEN_UMR, G.Grafikmodus);
                Seite(Dialog, 3);
                Klicken(Dialog, "Ebenen_3D_RadioButton");
                Assert.Equal(3, G.Ebenen_Darstellung);
                Seite(Dialog, 2);
                Klicken(Dialog, "Palette_Button");
                Eingeben(Dialog, "blau_TextBox", "1", "RGB_TextBoxes_LostFocus");
                // Cancel must close the dialog and restore mode, layers, palette index and entry
                // 3.
                Klicken(Dialog, "Abbrechen");
                Assert.Null(Fenster.Darstellung_Dialog);
                Assert.Equal(new[] { Modus, Ebenen, Palette }, new[] { G.Grafikmodus, G.Ebenen_Darstellung, G.PalettenListenIndex });
                Assert.Equal(Farbe.ToArgb(), G.ZPalAnwender[3].ToArgb());

                Dialog = Dialog_oeffnen(Fenster);
                // In a new session, both modes give ANZEIGEN, kept by OK; tab 3 must be shown
                // again on the next opening.
                Klicken(Dialog, "beide_Modi_RadioButton");
                Seite(Dialog, 3);
                Klicken(Dialog, "OK");
                Assert.Equal(ZELLENAUSGABE.ANZEIGEN, G.Grafikmodus);
                Dialog = Dialog_oeffnen(Fenster);
                Assert.Equal(3, Feld<TabControl>(Dialog, "tabControl1").SelectedIndex);
            }
            finally
            {
                Fenster.Close();
            }
        }

        [Fact]
        public void Darstellung_nach_dem_Schliesskreuz_stellt_Abbrechen_den_Stand_beim_Oeffnen_her()
        {
            Testhauptfenster Fenster = TestFenster.Oeffnen();
            try
            {
                DARSTELLUNG_DIALOG Dialog = Dialog_oeffnen(Fenster);
                Klicken(Dialog, "Linienform_RadioButton");
                // Closing through Close keeps the line shape; that becomes the state the next
                // Cancel restores.
                Dialog.Close();
                Application.DoEvents();
                Dialog = Dialog_oeffnen(Fenster);
                Klicken(Dialog, "beide_Modi_RadioButton");
                Klicken(Dialog, "Abbrechen");
                // Cancel returns to the state after the close, not to the state before the test.
                Assert.Equal(ZELLENAUSGABE.ANZEIGEN_UMR, Fenster.CL3DGlobals.Grafikmodus);
            }
            finally
            {
                Fenster.Close();
            }
        }

        [Fact]
        public void Darstellung_Ebenenwerte_nehmen_Zahlen_ab_0_an_und_lehnen_anderes_ab()
        {
            Testhauptfenster Fenster = TestFenster.Oeffnen();
            try
            {
                CLIFE3D_GLOBALS G = Fenster.CL3DGlobals;
                DARSTELLUNG_DIALOG Dialog = Dialog_oeffnen(Fenster);
                Seite(Dialog, 3);
                // Disabled in the test version.
                Assert.False(Feld<RadioButton>(Dialog, "Form1_3D_RadioButton").Enabled); // Testversion
                Eingeben(Dialog, "Ebenen_SW_TextBox", "3", "Ebenen_SW_TextBox_LostFocus");
                Eingeben(Dialog, "Ebenen_MZ_TextBox", "250", "Ebenen_MZ_TextBox_LostFocus");
                // -1 and "x" are refused by both boxes; both values and both texts stay as 3 and
                // 250.
                foreach (string Falsch in new[] { "-1", "x" })
                {
                    Eingeben(Dialog, "Ebenen_SW_TextBox", Falsch, "Ebenen_SW_TextBox_LostFocus");
                    Eingeben(Dialog, "Ebenen_MZ_TextBox", Falsch, "Ebenen_MZ_TextBox_LostFocus");
                    Assert.Equal(new[] { 3, 250 }, new[] { G.Ebenen_Schrittweite, G.Ebenen_Mindestzeit });
                    Assert.Equal("3", Feld<TextBox>(Dialog, "Ebenen_SW_TextBox").Text);
                    Assert.Equal("250", Feld<TextBox>(Dialog, "Ebenen_MZ_TextBox").Text);
                }
            }
            finally
            {
                Fenster.Close();
            }
        }

        [Fact]
        public void Darstellung_Palettenliste_faerbt_die_Zellen_Zellengroesse_nur_aus_der_Tabelle()
        {
            Testhauptfenster Fenster = TestFenster.Oeffnen();
            try
            {
                CLIFE3D_GLOBALS G = Fenster.CL3DGlobals;
                DARSTELLUNG_DIALOG Dialog = Dialog_oeffnen(Fenster);
                // List entry 2 applies palette 2: a live cell with colour code 0 takes entry 3 of
                // Paletten[2], which must differ from palette 0's entry 3.
                Feld<ListBox>(Dialog, "Paletten_ListBox").SelectedIndex = 2;
                Fenster.CLife3D.Zellenfarbe(WERTEMASKEN.ZELLSETZEN2, out Color Farbe, out _);
                Assert.Equal(new[] { 2, G.Paletten[2][3].ToArgb() }, new[] { G.PalettenListenIndex, Farbe.ToArgb() });
                Assert.NotEqual(G.Paletten[0][3].ToArgb(), Farbe.ToArgb());

                Eingeben(Dialog, "Zellendurchmesser_TextBox", "3", "Zellendurchmesser_TextBox_LostFocus");
                // Diameter 3 gives Zellen_d 3, ZPGr 3 and a scroll bar value of 6.
                Assert.Equal(new object[] { 3f, 3, 6 }, new object[] { G.Zellen_d, G.ZPGr, Feld<ScrollBar>(Dialog, "Zellendurchmesser_ScrollBar").Value });
                // 4.5, 0.5 without the box, 37 and "x" are all expected to be refused; the
                // decimals use the current culture's separator, as a user would type them.
                foreach (string Falsch in new[] { 4.5f.ToString(), 0.5f.ToString(), "37", "x" }) // unter 1 nur mit "kleiner 1"
                {
                    Eingeben(Dialog, "Zellendurchmesser_TextBox", Falsch, "Zellendurchmesser_TextBox_LostFocus");
                    Assert.Equal(3f, G.Zellen_d);
                    Assert.Equal("3", Feld<TextBox>(Dialog, "Zellendurchmesser_TextBox").Text);
                }
                Klicken(Dialog, "kleiner_eins_CheckBox");
                // With the box on, 0.5 is accepted and ZPGr becomes -2.
                Eingeben(Dialog, "Zellendurchmesser_TextBox", 0.5f.ToString(), "Zellendurchmesser_TextBox_LostFocus");
                Assert.Equal(new object[] { 0.5f, -2 }, new object[] { G.Zellen_d, G.ZPGr });
                // Turning the box off again clears ZPGrkleiner1 and sets the diameter to 1.
                Klicken(Dialog, "kleiner_eins_CheckBox");
                Assert.Equal(new object[] { false, 1f }, new object[] { G.ZPGrkleiner1, G.Zellen_d });
            }
            finally
            {
                Fenster.Close();
            }
        }

        [Fact]
        public void Darstellung_Klick_ins_Farbfeld_waehlt_den_Eintrag_der_Reihe_oder_die_Grundfarbe()
        {
            Testhauptfenster Fenster = TestFenster.Oeffnen();
            try
            {
                CLIFE3D_GLOBALS G = Fenster.CL3DGlobals;
                DARSTELLUNG_DIALOG Dialog = Dialog_oeffnen(Fenster);
                Seite(Dialog, 2);
                PictureBox Farbfeld = Feld<PictureBox>(Dialog, "Farbfeld_PictureBox");
                // Clicks at x = width × (2k − 1) / 32, the middle of box k when the field is split
                // into 16; with width 320 and k = 5, x = 90, the middle of 80 to 100.
                void Feldklick(int Kaestchen) => typeof(Control).GetMethod("OnMouseClick", Privat).Invoke(Farbfeld,
                    new object[] { new MouseEventArgs(MouseButtons.Left, 1, Farbfeld.ClientSize.Width * (2 * Kaestchen - 1) / 32, 5, 0) });
                Klicken(Dialog, "Palette_Button"); // Palettenreihe 1
                // Box 5 of row 1 is entry 3 + 5 − 1 = 7, where the red edit lands.
                Feldklick(5);
                Assert.Equal(5, G.Farbfeldindex);
                Eingeben(Dialog, "rot_TextBox", "201", "RGB_TextBoxes_LostFocus");
                Assert.Equal(201, G.ZPalAnwender[7].R);

                Klicken(Dialog, "Grundfarben_Button");
                // Two more clicks show the row starts; box 3 is the start of the third row, 3 + 16
                // × 2 = 35.
                Klicken(Dialog, "Grundfarben_Button"); // Grundfarben: Reihenanfänge
                Feldklick(3);
                Eingeben(Dialog, "gruen_TextBox", "45", "RGB_TextBoxes_LostFocus");
                Assert.Equal(45, G.ZPalAnwender[35].G);
            }
            finally
            {
                Fenster.Close();
            }
        }

        [Fact]
        public void Darstellung_Raumknopf_und_Lichtsensor_zeigen_den_Raum_ein_neuer_Messwert_hellt_ihn_auf()
        {
            string Lichtdatei = Path.GetTempFileName();
            // The sensor file starts at 100 lux. GetDefault gives null without the variable, so it
            // is set before the window opens.
            File.WriteAllText(Lichtdatei, "100");
            Environment.SetEnvironmentVariable("CL3D_LICHTSENSOR", Lichtdatei);
            Testhauptfenster Fenster = TestFenster.Oeffnen();
            try
            {
                CLIFE3D_GLOBALS G = Fenster.CL3DGlobals;
                // Loads a model so the room has cells to draw.
                TestFenster.Modell_setzen(Fenster, GenerationenTests.Vergehend); // Eingabe der Generation 0
                Color Boden()
                {
                    // Runs steps until no output is pending, then samples BasisBitmap at the
                    // middle, 2 pixels above the bottom edge.
                    TestFenster.Schritte(Fenster, () => !G.Ausgabezwang && Fenster.CLife3D.Ausg_Aktion == 0);
                    return Fenster.BGlobals.BasisBitmap.GetPixel(Fenster.BGlobals.GDIPlusClientSize.Width / 2, Fenster.BGlobals.GDIPlusClientSize.Height - 2);
                }
                DARSTELLUNG_DIALOG Dialog = Dialog_oeffnen(Fenster);
                Seite(Dialog, 4);
                Klicken(Dialog, "Raum2_RadioButton");
                Klicken(Dialog, "Lichtsensor_CheckBox");
                // OK applies room graphic 2 with the light sensor.
                Klicken(Dialog, "OK");
                Color Dunkel = Boden();
                Assert.True(Fenster.CLife3D.Raumgrafik_3D && G.Lichtsensor_aktiv && G.Raumgrafik == 2);
                // The floor must not be plain entry 0 of ZellenPal.
                Assert.NotEqual(G.ZellenPal[0].ToArgb(), Dunkel.ToArgb());

                // The sensor reads the file every 500 ms and raises ReadingChanged only when the
                // value changes. The loop waits 1.5 s in 100 ms steps, pumping messages so work on
                // the UI thread can run.
                File.WriteAllText(Lichtdatei, "200");
                for (int i = 0; i < 15; i++)
                {
                    System.Threading.Thread.Sleep(100);
                    Application.DoEvents();
                }
                Assert.True(Boden().R > Dunkel.R);
            }
            finally
            {
                Fenster.Close();
                // Clearing the variable gives later windows no sensor.
                Environment.SetEnvironmentVariable("CL3D_LICHTSENSOR", null);
                File.Delete(Lichtdatei);
            }
        }

        [Fact]
        public void Darstellung_Farben_3D_und_Klanggrafik_geaendert_Abbrechen_stellt_sie_wieder_her()
        {
            Testhauptfenster Fenster = TestFenster.Oeffnen();
            try
            {
                CLIFE3D_GLOBALS G = Fenster.CL3DGlobals;
                // Nine values in a fixed order, compared before and after.
                object[] Werte() => new object[] { G.Farbmodus, G.Farbwechsel, G.Farbanzahl, G.bunte_Generationen, G.Raumgrafik, G.Raumgrafik_Farbwechsel, G.Umgebungslichtwert, G.Sound_Bewegung, G.Leerfeldpunkt };
                object[] Vorher = Werte();
                DARSTELLUNG_DIALOG Dialog = Dialog_oeffnen(Fenster);
                Seite(Dialog, 1);
                // Random colour sets Farbmodus to 3.
                Klicken(Dialog, "Zufallsfarbe_RadioButton");
                Eingeben(Dialog, "Farbwechsel_TextBox", "7", "Farben_TextBoxes_LostFocus");
                // 257 is brought down to 256, not refused; the box then shows 256.
                Eingeben(Dialog, "Farbanzahl_TextBox", "257", "Farben_TextBoxes_LostFocus");
                Klicken(Dialog, "bunte_Generationen_CheckBox");
                Seite(Dialog, 4);
                Klicken(Dialog, "Raum3_RadioButton");
                Klicken(Dialog, "Raumgrafik_Farbwechsel_CheckBox");
                Eingeben(Dialog, "Umgebungslicht_TextBox", "30", "Umgebungslicht_TextBox_LostFocus");
                // 256 is refused for ambient light; box and scroll bar keep 30.
                Eingeben(Dialog, "Umgebungslicht_TextBox", "256", "Umgebungslicht_TextBox_LostFocus");
                Seite(Dialog, 5);
                Klicken(Dialog, "Sound_Bewegung_CheckBox");
                Klicken(Dialog, "Leerfeldpunkt_CheckBox");
                Assert.Equal(new object[] { 3, 7, 256, true, 3, true, 30, true, true }, Werte());
                Assert.Equal(new[] { "256", "30", "30" }, new[] { Feld<TextBox>(Dialog, "Farbanzahl_TextBox").Text, Feld<TextBox>(Dialog, "Umgebungslicht_TextBox").Text, Feld<ScrollBar>(Dialog, "Umgebungslicht_ScrollBar").Value.ToString() });
                // Cancel must restore all nine values across tabs 1, 4 and 5.
                Klicken(Dialog, "Abbrechen");
                Assert.Equal(Vorher, Werte());
            }
            finally
            {
                Fenster.Close();
            }
        }
    }
}
