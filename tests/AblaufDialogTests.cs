/*
 * Drives the flow dialog of a test main window as a user would: it is opened through the program
 * menu, the rule frame combo box, text boxes, check boxes and scroll bars are changed, and it is
 * left with OK, Cancel or the title bar close. Each test opens its own window with
 * TestFenster.Oeffnen and closes it in finally; one test relies on closing to write the settings
 * read by the next window. Controls are reached through their private fields by name. Results are
 * read back from CL3DGlobals to check that changes take effect at once and that Cancel restores
 * the state from when the dialog opened.
 */
using System;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;
using Xunit;

namespace CL3D.Tests
{
    /// <summary>
    /// Der Ablauf-Dialog, wie ihn ein Anwender bedient: über den Menüpunkt geöffnet, die Regelrahmenliste
    /// gewählt, mit OK oder Abbrechen verlassen.
    /// </summary>
    public class AblaufDialogTests
    {
        /// <summary>
        /// Uses the program menu item at index 3 and pumps messages once, so the dialog has loaded
        /// before any control is read. The NotNull check stops the test early if the click created
        /// no dialog.
        /// </summary>
        private static ABLAUF_DIALOG Dialog_oeffnen(Testhauptfenster Fenster)
        {
            Fenster.CL3DGlobals.ProgrammMenueItems[3].PerformClick(); // Ablauf... (Strg+A)
            Application.DoEvents(); // LoadHandler
            Assert.NotNull(Fenster.Ablauf_Dialog);
            return Fenster.Ablauf_Dialog;
        }

        /// <summary>
        /// Thin wrapper so the tests can name controls by their field names in the dialog class.
        /// </summary>
        private static T Kontrolle<T>(ABLAUF_DIALOG Dialog, string Name)
        {
            return TestFenster.Feld<T>(Dialog, Name);
        }

        /// <summary>
        /// Pumping messages after the click lets effects such as the dialog closing and
        /// Ablauf_Dialog becoming null happen before the next assertion.
        /// </summary>
        private static void Knopf(ABLAUF_DIALOG Dialog, string Name)
        {
            Kontrolle<Button>(Dialog, Name).PerformClick();
            Application.DoEvents();
        }

        /// <summary>
        /// Private instance members, used to find the dialog's event handlers by name.
        /// </summary>
        private const BindingFlags Privat = BindingFlags.NonPublic | BindingFlags.Instance;

        /// <summary>Ruft einen Handler des Dialogs direkt auf (die Knöpfe sind in der Testversion gesperrt).</summary>
        private static void Handler(ABLAUF_DIALOG Dialog, string Name) => typeof(ABLAUF_DIALOG).GetMethod(Name, Privat).Invoke(Dialog, new object[] { null, EventArgs.Empty });

        /// <summary>
        /// Setting Text alone is not enough: the value is only taken over when OnLostFocus runs, as
        /// when the user leaves the box.
        /// </summary>
        private static void Eingeben(ABLAUF_DIALOG Dialog, string Name, string Text)
        {
            Kontrolle<TextBox>(Dialog, Name).Text = Text;
            TestFenster.Ausloesen(Kontrolle<TextBox>(Dialog, Name), "OnLostFocus");
        }

        [Fact]
        public void Gewaehlter_Regelrahmen_gilt_sofort_und_Abbrechen_stellt_den_alten_wieder_her()
        {
            Testhauptfenster Fenster = TestFenster.Oeffnen();
            try
            {
                CLIFE3D_GLOBALS G = Fenster.CL3DGlobals;
                // Picks another index (2 if the current one is 1, otherwise 1) so the selection
                // really changes.
                int Leben = G.RRLeben, Neue = G.RRNeue, Index = G.RRIndex;
                int Neu = Index == 1 ? 2 : 1;
                int erwartet_Leben = 0, erwartet_Neue = 0;
                // Parses the chosen entry's rule text with RREingUmw to get the expected values
                // independently of the dialog. The NotEqual check ensures the two entries differ,
                // otherwise the test could not tell whether the values changed.
                Assert.True(Fenster.CL3DProcs.RREingUmw(ref erwartet_Leben, ref erwartet_Neue, G.RRAdr[Neu].ToString()));
                Assert.NotEqual((Leben, Neue), (erwartet_Leben, erwartet_Neue));

                ABLAUF_DIALOG Dialog = Dialog_oeffnen(Fenster);
                ComboBox Liste = Kontrolle<ComboBox>(Dialog, "Rechenregel_ComboBox");
                Assert.Equal(Index, Liste.SelectedIndex);
                // Only SelectedIndex is set, so the new values must apply before OK is pressed.
                Liste.SelectedIndex = Neu;
                Assert.Equal(Neu, G.RRIndex);
                Assert.Equal(erwartet_Leben, G.RRLeben);
                Assert.Equal(erwartet_Neue, G.RRNeue);
                Assert.Equal(G.RRAlpha_Leben, Kontrolle<TextBox>(Dialog, "RRLeben_TextBox").Text);

                // Cancel must close the dialog and bring back index, live value and new value as
                // they were when it opened.
                Knopf(Dialog, "Abbrechen");
                Assert.Null(Fenster.Ablauf_Dialog);
                Assert.Equal(Index, G.RRIndex);
                Assert.Equal(Leben, G.RRLeben);
                Assert.Equal(Neue, G.RRNeue);
            }
            finally
            {
                Fenster.Close();
            }
        }

        [Fact]
        public void Abbrechen_nach_Schliessen_ueber_die_Titelleiste_stellt_den_Stand_beim_neuen_Oeffnen_her()
        {
            Testhauptfenster Fenster = TestFenster.Oeffnen();
            try
            {
                CLIFE3D_GLOBALS G = Fenster.CL3DGlobals;
                ABLAUF_DIALOG Dialog = Dialog_oeffnen(Fenster);
                Kontrolle<ComboBox>(Dialog, "Rechenregel_ComboBox").SelectedIndex = 1;
                // Closing this way keeps index 1; the values read afterwards become what the next
                // Cancel has to restore.
                Dialog.Close(); // wie das Kreuz der Titelleiste
                Application.DoEvents();
                int Leben = G.RRLeben, Neue = G.RRNeue;

                Dialog = Dialog_oeffnen(Fenster);
                Kontrolle<ComboBox>(Dialog, "Rechenregel_ComboBox").SelectedIndex = 2;
                Knopf(Dialog, "Abbrechen");
                // Cancel in the second session returns to the state after the first close, not to
                // the state before the test.
                Assert.Equal((1, Leben, Neue), (G.RRIndex, G.RRLeben, G.RRNeue));
            }
            finally
            {
                Fenster.Close();
            }
        }

        [Fact]
        public void Verweigerter_Regelrahmen_laesst_die_Auswahl_wo_sie_war()
        {
            Testhauptfenster Fenster = TestFenster.Oeffnen();
            try
            {
                CLIFE3D_GLOBALS G = Fenster.CL3DGlobals;
                int Leben = G.RRLeben, Neue = G.RRNeue, Index = G.RRIndex;
                // The broken entry is 3 if the current index is 2, otherwise 2, so it is never the
                // selected one; its text is replaced by text the dialog is expected to refuse.
                int Falsch = Index == 2 ? 3 : 2;
                G.RRAdr[Falsch].Clear().Append("Quatsch");

                ABLAUF_DIALOG Dialog = Dialog_oeffnen(Fenster);
                ComboBox Liste = Kontrolle<ComboBox>(Dialog, "Rechenregel_ComboBox");
                // Choosing the refused entry must put the combo box back on the old index and
                // leave all three values unchanged.
                Liste.SelectedIndex = Falsch;
                Assert.Equal(Index, Liste.SelectedIndex);
                Assert.Equal(Index, G.RRIndex);
                Assert.Equal(Leben, G.RRLeben);
                Assert.Equal(Neue, G.RRNeue);
            }
            finally
            {
                Fenster.Close();
            }
        }

        [Fact]
        public void Menuepunkt_oeffnet_den_Dialog_einmal_und_OK_behaelt_Regelrahmen_und_Blatt()
        {
            Testhauptfenster Fenster = TestFenster.Oeffnen();
            try
            {
                CLIFE3D_GLOBALS G = Fenster.CL3DGlobals;
                ABLAUF_DIALOG Dialog = Dialog_oeffnen(Fenster);
                // A second menu click while the dialog is open must give the same instance rather
                // than a new dialog.
                Assert.Same(Dialog, Dialog_oeffnen(Fenster)); // der zweite Klick holt den offenen nach vorn
                Assert.Equal(25, Kontrolle<ComboBox>(Dialog, "Rechenregel_ComboBox").Items.Count);
                int Neu = G.RRIndex == 1 ? 2 : 1;
                Kontrolle<ComboBox>(Dialog, "Rechenregel_ComboBox").SelectedIndex = Neu;
                // Tab 3 is chosen to check that the dialog shows the same tab when it is opened
                // again.
                Kontrolle<TabControl>(Dialog, "tabControl1").SelectedIndex = 3;
                // Read after the selection, because the selection has already applied the new
                // values; OK must keep exactly these.
                int Leben = G.RRLeben, Neue = G.RRNeue;

                Knopf(Dialog, "OK");
                Assert.Null(Fenster.Ablauf_Dialog);
                Assert.Equal((Neu, Leben, Neue), (G.RRIndex, G.RRLeben, G.RRNeue));

                Dialog = Dialog_oeffnen(Fenster);
                Assert.Equal(3, Kontrolle<TabControl>(Dialog, "tabControl1").SelectedIndex);
                Assert.Equal(Neu, Kontrolle<ComboBox>(Dialog, "Rechenregel_ComboBox").SelectedIndex);
            }
            finally
            {
                Fenster.Close();
            }
        }

        [Fact]
        public void Zahlenfelder_weisen_falsche_Werte_ab_und_die_Rollbalken_folgen()
        {
            Testhauptfenster Fenster = TestFenster.Oeffnen();
            try
            {
                CLIFE3D_GLOBALS G = Fenster.CL3DGlobals;
                ABLAUF_DIALOG Dialog = Dialog_oeffnen(Fenster);
                int Mindestzeit = G.Mindestzeit, Farbtiefe = G.Suchen_Farbtiefe;
                // A non-number and a negative number are both refused: the global keeps its value
                // and the text box shows it again.
                foreach (string Falsch in new[] { "abc", "-7" })
                {
                    Eingeben(Dialog, "Mindestzeit_TextBox", Falsch);
                    Assert.Equal(Mindestzeit, G.Mindestzeit);
                    Assert.Equal(Mindestzeit.ToString(), Kontrolle<TextBox>(Dialog, "Mindestzeit_TextBox").Text);
                }
                // 101 is expected to be refused for the colour depth.
                Eingeben(Dialog, "Suchen_Farbtiefe_TextBox", "101");
                Assert.Equal(Farbtiefe, G.Suchen_Farbtiefe);
                // 5000 is accepted, yet the scroll bar stops at 2000, so the field can hold values
                // the bar cannot show.
                Eingeben(Dialog, "Mindestzeit_TextBox", "5000");
                Assert.Equal(5000, G.Mindestzeit);
                Assert.Equal(2000, Kontrolle<HScrollBar>(Dialog, "Mindestzeit_ScrollBar").Value);
                // The reverse direction: moving the step width scroll bar writes both the global
                // and its text box.
                Kontrolle<HScrollBar>(Dialog, "Schrittweite_ScrollBar").Value = 7;
                Assert.Equal(7, G.Schrittweite);
                Assert.Equal("7", Kontrolle<TextBox>(Dialog, "Schrittweite_TextBox").Text);
            }
            finally
            {
                Fenster.Close();
            }
        }

        [Fact]
        public void Abbrechen_stellt_Gestalten_Suchen_und_Klang_her_und_das_naechste_Oeffnen_zeigt_den_alten_Regelrahmen()
        {
            Testhauptfenster Fenster = TestFenster.Oeffnen();
            try
            {
                CLIFE3D_GLOBALS G = Fenster.CL3DGlobals;
                ABLAUF_DIALOG Dialog = Dialog_oeffnen(Fenster);
                string Kommentar = Kontrolle<TextBox>(Dialog, "RRKommentar_TextBox").Text;
                // Seven values captured before any change and compared as one tuple after Cancel.
                var alt = (G.Gen_Wechsel, G.ausRRListe, G.Suchen_Gen_0_automatisch, G.Suchen_Gen_0_Durchlaeufe, G.ClKlangmodus, G.Musterausgabe, G.ClSounds);
                Kontrolle<ComboBox>(Dialog, "Rechenregel_ComboBox").SelectedIndex = G.RRIndex == 1 ? 2 : 1;
                Eingeben(Dialog, "Gen_Wechsel_TextBox", "5");
                Eingeben(Dialog, "Durchlaeufe_TextBox", "7");
                Eingeben(Dialog, "Klangmodus_TextBox", "3");
                // OnClick toggles each check box like a mouse click. The second sound box (index
                // 1) switches the bit with value 2 in ClSounds, hence the XOR below; for example 5
                // becomes 7.
                foreach (Control Kaestchen in new Control[] { Kontrolle<CheckBox>(Dialog, "ausRRListe_CheckBox"), Kontrolle<CheckBox>(Dialog, "Suchen_Gen_0_automatisch_CheckBox"),
                                                               Kontrolle<CheckBox>(Dialog, "Musterausgabe_CheckBox"), Kontrolle<CheckBox[]>(Dialog, "Sounds_CheckBox")[1] })
                {
                    TestFenster.Ausloesen(Kaestchen, "OnClick");
                }
                Assert.Equal((5, !alt.ausRRListe, !alt.Suchen_Gen_0_automatisch, 7, 3, !alt.Musterausgabe, alt.ClSounds ^ 2),
                             (G.Gen_Wechsel, G.ausRRListe, G.Suchen_Gen_0_automatisch, G.Suchen_Gen_0_Durchlaeufe, G.ClKlangmodus, G.Musterausgabe, G.ClSounds));

                Knopf(Dialog, "Abbrechen");
                Assert.Equal(alt, (G.Gen_Wechsel, G.ausRRListe, G.Suchen_Gen_0_automatisch, G.Suchen_Gen_0_Durchlaeufe, G.ClKlangmodus, G.Musterausgabe, G.ClSounds));
                // Opening again after Cancel shows the comment of the old rule frame, so the
                // selection itself was reset as well.
                Assert.Equal(Kommentar, Kontrolle<TextBox>(Dialog_oeffnen(Fenster), "RRKommentar_TextBox").Text);
            }
            finally
            {
                Fenster.Close();
            }
        }

        [Fact]
        public void Einstellungen_mit_Gestalten_lassen_den_Gestaltungsablauf_in_der_Testversion_aus()
        {
            Testhauptfenster Fenster = TestFenster.Oeffnen();
            // Closing the window writes the settings, now with Gestalten set.
            Fenster.CL3DGlobals.Gestalten = true;
            Fenster.Close(); // schreibt die Einstellungen mit Gestalten
            // The second window is expected to read those settings; in the test version Gestalten
            // must come back false and its check box must be disabled.
            Fenster = TestFenster.Oeffnen(false);
            try
            {
                Assert.True(Fenster.BGlobals.TESTVERSION);
                Assert.False(Fenster.CL3DGlobals.Gestalten);
                Assert.False(Kontrolle<CheckBox>(Dialog_oeffnen(Fenster), "Gestalten_CheckBox").Enabled);
            }
            finally
            {
                Fenster.Close();
            }
        }

        [Fact]
        public void Regelrahmen_laden_bearbeiten_und_speichern()
        {
            Testhauptfenster Fenster = TestFenster.Oeffnen();
            // A file with a random name in the temp folder, deleted in finally.
            string Datei = Path.Combine(Path.GetTempPath(), Path.GetRandomFileName() + ".txt");
            try
            {
                CLIFE3D_GLOBALS G = Fenster.CL3DGlobals;
                // Two rule frames, one per line.
                File.WriteAllLines(Datei, new[] { "Leben2-3 Neue3 Eins", "Leben1 Neue1-2 Zwei" });
                ABLAUF_DIALOG Dialog = Dialog_oeffnen(Fenster);
                // The button is disabled here, so its handler is called directly.
                Assert.False(Kontrolle<Button>(Dialog, "RR_Laden_Button").Enabled); // in der Testversion gesperrt
                // The timer answers the file dialog with Datei; disposing it at the end of the
                // using block keeps it from answering later dialogs.
                using (DarstellungDialogTests.Dateidialog_beantworten(Datei))
                {
                    Handler(Dialog, "RR_Laden_Button_Click");
                }
                // The file's second line becomes combo entry 1, its first line entry 0, which is
                // now selected.
                Assert.Equal("Leben1 Neue1-2 Zwei", Kontrolle<ComboBox>(Dialog, "Rechenregel_ComboBox").Items[1].ToString());
                Assert.EndsWith(Path.GetFileName(Datei), Kontrolle<Label>(Dialog, "RRDateiname_Label").Text);
                // One bit per neighbour count: Leben2-3 gives bits 2 and 3, 4 + 8 = 0xc; Neue3
                // gives bit 3, 0x8.
                Assert.Equal((0, 0xc, 0x8), (G.RRIndex, G.RRLeben, G.RRNeue));

                // Only part of "3-x" is usable, so the box falls back to "3" and RRNeue stays 0x8.
                Eingeben(Dialog, "RRNeue_TextBox", "3-x");
                Assert.Equal(("3", 0x8), (Kontrolle<TextBox>(Dialog, "RRNeue_TextBox").Text, G.RRNeue));
                // Neue3-4 sets bits 3 and 4, 8 + 16 = 0x18, and the entry's text is rewritten to
                // match.
                Eingeben(Dialog, "RRNeue_TextBox", "3-4");
                Assert.Equal(("Leben2-3 Neue3-4 Eins", 0x18), (G.RRAdr[0].ToString(), G.RRNeue));
                // The edited frame must then appear as the last line of the file.
                Handler(Dialog, "RR_Speichern_Button_Click");
                Assert.Equal("Leben2-3 Neue3-4 Eins", File.ReadAllLines(Datei).Last());
            }
            finally
            {
                // The window is closed before the file is deleted.
                Fenster.Close();
                File.Delete(Datei);
            }
        }
    }
}
