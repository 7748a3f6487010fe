/*
 * Checks the main window as the program builds it: the image order of the main, context and help
 * menus; the trial version that a wrong stored key leaves in place; and the settings that closing
 * writes and the next start reads back. A last test starts the program as a separate mono process
 * with no display. It checks that the output names the display error and no
 * NullReferenceException.
 */
using System.Drawing;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using Xunit;

namespace CL3D.Tests
{
    public class HauptfensterTests
    {
        [Fact]
        public void Menues_werden_wie_im_Programm_gebaut()
        {
            COLOR_3D_LIFE Fenster = TestFenster.Oeffnen();
            try
            {
                // Lists the image index of each menu item in order, which shows the items were
                // added in the program's order.
                int[] Programmmenue = Fenster.BGlobals.HauptMenueItems[0].DropDownItems.OfType<ToolStripMenuItem>().Select(m => m.ImageIndex).ToArray();
                Assert.Equal(new[] { 0, 1, 2, 3, 4, 5, 6 }, Programmmenue);
                // The list entry and the menu item are the same object, so clicking either affects
                // the same item.
                Assert.Same(Fenster.BGlobals.ProgrammMenueItems[0], Fenster.BGlobals.HauptMenueItems[0].DropDownItems[0]);

                int[] Kontextmenue = Fenster.BGlobals.BasisKontextMenue.Items.OfType<ToolStripMenuItem>().Select(m => m.ImageIndex).ToArray();
                Assert.Equal(Enumerable.Range(0, 9).ToArray(), Kontextmenue);

                // The help menu starts at image 1, not 0.
                int[] Hilfemenue = Fenster.BGlobals.HilfeMenueItems[0].DropDownItems.OfType<ToolStripMenuItem>().Select(m => m.ImageIndex).ToArray();
                Assert.Equal(new[] { 1, 2, 3 }, Hilfemenue);
            }
            finally
            {
                Fenster.Close();
            }
        }

        [Fact]
        public void Ohne_gespeicherten_Schluessel_laeuft_die_Testversion()
        {
            COLOR_3D_LIFE Fenster = TestFenster.Oeffnen();
            // Closing writes a fresh settings file, which the test then edits.
            Fenster.Close();
            // ein gespeicherter, aber falscher Schlüssel schaltet nichts frei
            byte[] Daten = File.ReadAllBytes(TestFenster.Einstellungen);
            // Rewrites the file: two Int32 values and a length-prefixed string replace its first 9
            // bytes. The bytes from offset 9 on are copied back unchanged.
            using (BinaryWriter Schreiber = new BinaryWriter(File.Create(TestFenster.Einstellungen)))
            {
                Schreiber.Write(2);
                Schreiber.Write(2);
                Schreiber.Write("FALSCHER-SCHLUESSEL");
                Schreiber.Write(Daten, 9, Daten.Length - 9);
            }
            // Opens without deleting the settings, so the edited file is read.
            Fenster = TestFenster.Oeffnen(false);
            try
            {
                Assert.True(Fenster.BGlobals.TESTVERSION);
                Assert.Equal(CLIFE3D_TEXTE.ProjektTexte[1, 3], Fenster.Text);
                // die Testversion sperrt bei jedem Menüklick, was ihr nicht zusteht
                Fenster.CL3DGlobals.Gestalten = true;
                // A display mode above what the trial version allows; the next menu click lowers
                // it to 4.
                Fenster.CL3DGlobals.Ebenen_Darstellung = 6;
                Fenster.CL3DGlobals.ProgrammMenueItems[0].PerformClick();
                Assert.False(Fenster.CL3DGlobals.Gestalten);
                Assert.Equal(4, Fenster.CL3DGlobals.Ebenen_Darstellung);
            }
            finally
            {
                Fenster.Close();
            }
        }

        [Fact]
        public void Einstellungen_werden_beim_Schliessen_geschrieben_und_beim_Start_gelesen()
        {
            COLOR_3D_LIFE Fenster = TestFenster.Oeffnen();
            CLIFE3D_GLOBALS G = Fenster.CL3DGlobals;
            G.Grafikmodus = ZELLENAUSGABE.ANZEIGEN_UMR;
            G.Mindestzeit = 250;
            G.RRIndex = 3;
            G.Ebenen_Darstellung = 3;
            G.Farbanzahl = 100;
            G.Farbschrw_rot = -5;
            G.ZPalAnwender[10] = Color.FromArgb(255, 1, 2, 3);
            G.Raumgrafik = 2;
            G.ClSounds = 4095;
            G.ClSoundsLautstaerke[23] = -500;
            G.Suchen_Gen_0_automatisch = true;
            G.Suchen_Gen_0_Durchlaeufe = 12;
            G.Pal_Dateiname.Clear().Append("/tmp/meine.pal");
            // Closing writes every value set above to the settings file.
            Fenster.Close();

            // Opening with false keeps that file, so the new window reads the saved values.
            Fenster = TestFenster.Oeffnen(false);
            try
            {
                G = Fenster.CL3DGlobals;
                Assert.Equal(ZELLENAUSGABE.ANZEIGEN_UMR, G.Grafikmodus);
                Assert.Equal(250, G.Mindestzeit);
                Assert.Equal(3, G.RRIndex);
                Assert.Equal(3, G.Ebenen_Darstellung);
                Assert.Equal(100, G.Farbanzahl);
                Assert.Equal(-5, G.Farbschrw_rot);
                Assert.Equal(Color.FromArgb(255, 1, 2, 3).ToArgb(), G.ZPalAnwender[10].ToArgb());
                Assert.Equal(2, G.Raumgrafik);
                Assert.Equal(4095, G.ClSounds);
                Assert.Equal(-500, G.ClSoundsLautstaerke[23]);
                Assert.True(G.Suchen_Gen_0_automatisch);
                Assert.Equal(12, G.Suchen_Gen_0_Durchlaeufe);
                // ein zweites Lesen ersetzt den Namen der Palettendatei, statt ihn voranzustellen
                Fenster.Programm_Init(1, "");
                Assert.Equal(("/tmp/meine.pal", "/tmp/meine.pal"), (G.Pal_Dateiname.ToString(), G.Pal_Dateititel.ToString()));
            }
            finally
            {
                Fenster.Close();
            }
        }

        [Fact]
        public void Ohne_Anzeige_meldet_der_Start_den_urspruenglichen_Fehler()
        {
            // Runs the built program under mono as a child process, with its output redirected so
            // the test can read it.
            System.Diagnostics.ProcessStartInfo Start = new System.Diagnostics.ProcessStartInfo("mono", "\"" + Path.Combine(System.AppDomain.CurrentDomain.BaseDirectory, "CL3D.exe") + "\"")
            {
                UseShellExecute = false,
                RedirectStandardError = true,
                RedirectStandardOutput = true
            };
            // Without DISPLAY, the Windows Forms startup cannot open an X display.
            Start.EnvironmentVariables.Remove("DISPLAY");
            using (System.Diagnostics.Process Programm = System.Diagnostics.Process.Start(Start))
            {
                // Both streams are read to the end, which returns once the process closes them.
                string Meldung = Programm.StandardError.ReadToEnd() + Programm.StandardOutput.ReadToEnd();
                // The process must end within 60 seconds.
                Assert.True(Programm.WaitForExit(60000));
                Assert.True(Meldung.Contains("Could not open display"), Meldung);
                Assert.DoesNotContain("NullReferenceException", Meldung);
            }
        }
    }
}
