/*
 * Tests sound output with the window's sound object. The constructor points ALSA at the asoundrc
 * config found above the test folder, and names a unique raw file where played sound lands.
 * Dispose restores the old variable and deletes the file. Fenster_mit_Zellen places three cells in
 * the shown layer with column sound mode, and F4 turns sound on or off. Toenende_Klaenge lists
 * which sound numbers are playing.
 */
using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.IO;
using System.Linq;
using System.Threading;
using Xunit;

namespace CL3D.Tests
{
    /// <summary>
    /// Klangausgabe über den Stand-in der Soundkarte (stubs/alsa/asoundrc): die Klänge landen in einer Datei.
    /// </summary>
    public class KlangTests : IDisposable
    {
        /// <summary>
        /// A new GUID per test instance gives each test its own file.
        /// </summary>
        private readonly string Klangdatei = Path.Combine(Path.GetTempPath(), "CL3D_KlangTests_" + Guid.NewGuid().ToString("N") + ".raw");
        /// <summary>
        /// Kept so Dispose can restore the earlier value.
        /// </summary>
        private readonly string AlterAlsaPfad = Environment.GetEnvironmentVariable("ALSA_CONFIG_PATH");

        public KlangTests()
        {
            string Ordner = AppDomain.CurrentDomain.BaseDirectory;
            // Walks up from the test binary folder until a folder holding the asoundrc config is
            // found.
            while (!File.Exists(Path.Combine(Ordner, "stubs", "alsa", "asoundrc")))
            {
                Ordner = Path.GetDirectoryName(Ordner.TrimEnd(Path.DirectorySeparatorChar));
            }
            Environment.SetEnvironmentVariable("ALSA_CONFIG_PATH", Path.Combine(Ordner, "stubs", "alsa", "asoundrc"));
            // Set in the constructor, which xUnit runs before each test, so the window each test
            // opens sees both variables.
            Environment.SetEnvironmentVariable("CL3D_KLANGDATEI", Klangdatei);
        }

        public void Dispose()
        {
            Environment.SetEnvironmentVariable("ALSA_CONFIG_PATH", AlterAlsaPfad);
            Environment.SetEnvironmentVariable("CL3D_KLANGDATEI", null);
            File.Delete(Klangdatei);
        }

        /// <summary>
        /// Stays 0 until the first sound is written.
        /// </summary>
        private long Dateilaenge => File.Exists(Klangdatei) ? new FileInfo(Klangdatei).Length : 0;

        private static int[] Toenende_Klaenge(COLOR_3D_LIFE Fenster)
        {
            jkDSound.DIRECTSOUND DSound = Fenster.CL3DGlobals.DSound;
            // Sound numbers are 1-based, so the range runs from 1 to Klangdateien.
            return Enumerable.Range(1, DSound.Klangdateien).Where(DSound.Spielt).ToArray();
        }

        /// <summary>Generation 0 mit drei Zellen in der gezeigten Ebene, Klangmodus 1 (Spalte), jeder Schritt ein Klang.</summary>
        private static COLOR_3D_LIFE Fenster_mit_Zellen()
        {
            COLOR_3D_LIFE Fenster = TestFenster.Oeffnen();
            // das Programm beginnt in der Eingabe der Generation 0 (sonst F5)
            if (!Fenster.CL3DGlobals.GenNull)
            {
                Fenster.CL3DGlobals.ProgrammMenueItems[2].PerformClick();
            }
            // Cells are clicked only after the generation-0 and output flags are cleared.
            TestFenster.Schritte(Fenster, () => !Fenster.CL3DGlobals.HzGenNull && !Fenster.CL3DGlobals.Ausgabezwang);
            TestFenster.Zelle_klicken(Fenster, 4, 4);
            TestFenster.Zelle_klicken(Fenster, 5, 6);
            TestFenster.Zelle_klicken(Fenster, 9, 5);
            CLIFE3D_GLOBALS G = Fenster.CL3DGlobals;
            G.ClKlangmodus = 1;
            G.ClKlangtiefe = 0;
            G.ClKlangtakt = 0;
            G.Musterausgabe = false;
            return Fenster;
        }

        [Fact]
        public void Klaenge_folgen_den_Zellen_der_Ebene_und_den_erlaubten_Sounds()
        {
            COLOR_3D_LIFE Fenster = Fenster_mit_Zellen();
            try
            {
                CLIFE3D Modell = Fenster.CLife3D;
                // AusgabeEbene is 1-based; the matrix layer index is 0-based.
                int E = Modell.AusgabeEbene - 1;
                int[] Spalten = Enumerable.Range(0, Modell.MatrixZeilen * Modell.MatrixSpalten)
                    .Where(i => (Modell.MatrixX[E, i] & WERTEMASKEN.ZELLSETZEN2) != 0).Select(i => i % Modell.MatrixSpalten).Distinct().OrderBy(s => s).ToArray();
                Assert.Equal(3, Spalten.Length);
                // der Klang der rechten Zelle darf nicht ertönen
                Fenster.CL3DGlobals.ClSounds = 0xFFFFFF & ~(1 << (Spalten[2] % 24));

                Assert.True(Fenster.CL3DGlobals.DSound.DS_Ausg);
                Fenster.CL3DGlobals.ProgrammMenueItems[1].PerformClick(); // F4
                Assert.Equal(1, Fenster.CL3DGlobals.DS_Art);
                TestFenster.Schritte(Fenster, () => false, 12);

                // Column c plays sound c % 24 + 1, so only the two allowed columns sound.
                Assert.Equal(new[] { Spalten[0] % 24 + 1, Spalten[1] % 24 + 1 }, Toenende_Klaenge(Fenster));
                // der Stand-in schreibt, was gespielt wird, in die Klangdatei
                Stopwatch Uhr = Stopwatch.StartNew();
                while (Dateilaenge == 0 && Uhr.ElapsedMilliseconds < 10000)
                {
                    Thread.Sleep(50);
                }
                Assert.True(Dateilaenge > 0);
            }
            finally
            {
                Fenster.Close();
            }
        }

        [Fact]
        public void Ausschalten_beendet_alle_toenenden_Klaenge()
        {
            COLOR_3D_LIFE Fenster = Fenster_mit_Zellen();
            try
            {
                Fenster.CL3DGlobals.ProgrammMenueItems[1].PerformClick(); // F4: an
                // With all 24 sounds allowed, up to 12 steps are taken until all three columns
                // sound.
                TestFenster.Schritte(Fenster, () => Toenende_Klaenge(Fenster).Length == 3, 12);
                Assert.Equal(3, Toenende_Klaenge(Fenster).Length);

                Fenster.CL3DGlobals.ProgrammMenueItems[1].PerformClick(); // F4: aus
                Assert.Equal(0, Fenster.CL3DGlobals.DS_Art);
                // The click only changes DS_Art; output stays on until the next step.
                Assert.True(Fenster.CLife3D.ClKlangausgabe);
                Fenster.CLife3D.CLife3D();
                Assert.False(Fenster.CLife3D.ClKlangausgabe);
                Assert.Empty(Toenende_Klaenge(Fenster));

                // danach wächst die Klangdatei nicht mehr
                Thread.Sleep(300);
                long Laenge = Dateilaenge;
                TestFenster.Schritte(Fenster, () => false, 20);
                Thread.Sleep(300);
                Assert.Equal(Laenge, Dateilaenge);
            }
            finally
            {
                Fenster.Close();
            }
        }
    }
}
