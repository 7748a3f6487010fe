/*
 * Tests the rule-frame and design features through the real main window: saving rules once,
 * writing and reading design (.Gen) files, the 100 start models, and the design run that changes
 * the rule every Gen_Wechsel generations. Most run tests start with Gestalten_starten, which
 * parses the chosen rule, places a model in generation 0 and re-enables Gestalten after F5.
 * Regelrahmen_bei then steps to a generation and returns RRIndex, RRLeben and RRNeue. Masken
 * yields the triple a list entry should produce, so the two compare directly. Schliessen clears
 * the design and save flags before closing, because closing writes the settings.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Text;
using Xunit;
using Point3D = zenraTra.BASIS_GLOBALS.Point3D;

namespace CL3D.Tests
{
    /// <summary>
    /// Gespeicherte Regelrahmen, Gestaltungsdateien, die Startmodelle und der Gestaltungsablauf (Spalte, Zeile, Ebene).
    /// </summary>
    public class GestaltenTests
    {
        // Bleibt unter jedem Regelrahmen konstant, der 7 Nachbarn leben und bei 1, 2 und 4 nichts neu entstehen lässt
        // (RRAdr 9, 10 "Leben4-7 Neue6", "Leben6-7 Neue5-6"); stirbt unter dem klassischen Regelrahmen aus.
        private static readonly int[,] Wuerfel = { { 0, 0, 0 }, { 1, 0, 0 }, { 0, 1, 0 }, { 1, 1, 0 }, { 0, 0, 1 }, { 1, 0, 1 }, { 0, 1, 1 }, { 1, 1, 1 } };
        // flach auf einer Ebene: stirbt unter dem klassischen Regelrahmen in der ersten Generation aus
        private static readonly int[,] Flach = { { 0, 0, 0 }, { 1, 0, 0 }, { 2, 0, 0 }, { 1, 1, 0 } };

        /// <summary>
        /// Turns a coordinate list into text such as "x,y,z;x,y,z". It stops at the first entry
        /// with X == -1 and skips entries with X == -2; {(2,0,1), (-2,-2,-2), (0,3,0), (-1,-1,-1)}
        /// gives "2,0,1;0,3,0".
        /// </summary>
        private static string Zellen(Point3D[] Koordinaten) => string.Join(";", Koordinaten.TakeWhile(k => k.X != -1).Where(k => k.X != -2).Select(k => k.X + "," + k.Y + "," + k.Z));

        /// <summary>Setzt das Modell mit dem Regelrahmen RRIndex in die Generation 0 und lässt es im Gestaltungsablauf laufen.</summary>
        private static Testhauptfenster Gestalten_starten(int RRIndex, int[,] Modell)
        {
            Testhauptfenster Fenster = TestFenster.Oeffnen();
            CLIFE3D_GLOBALS G = Fenster.CL3DGlobals;
            G.Mindestzeit = 0;
            G.RRIndex = RRIndex;
            // RREingUmw parses the rule text into bit masks, where bit n means n neighbours:
            // "Leben4-7 Neue6" gives RRLeben 0xf0 (bits 4 to 7) and RRNeue 0x40 (bit 6).
            Assert.True(Fenster.CL3DProcs.RREingUmw(ref G.RRLeben, ref G.RRNeue, G.RRAdr[RRIndex].ToString()));
            TestFenster.Modell_setzen(Fenster, Modell);
            G.ProgrammMenueItems[2].PerformClick(); // F5; die Testversion schaltet dabei Gestalten aus
            // Set again after the click, since the trial version clears it on every menu click.
            G.Gestalten = true;
            // The rule changes at every multiple of 2: generations 2, 4, 6 and so on.
            G.Gen_Wechsel = 2;
            return Fenster;
        }

        /// <summary>Läuft bis zur Generation; der konstante Würfel springt je Berechnung zum nächsten Vielfachen von
        /// Gen_Wechsel, wo der Regelrahmen wechselt. Gibt RRIndex, RRLeben und RRNeue zurück.</summary>
        private static int[] Regelrahmen_bei(Testhauptfenster Fenster, int Generation)
        {
            CLIFE3D_GLOBALS G = Fenster.CL3DGlobals;
            // Waiting for Ausg_Aktion == 0 as well makes the values read only once the output of
            // that generation is finished.
            TestFenster.Schritte(Fenster, () => G.Generation >= Generation && Fenster.CLife3D.Ausg_Aktion == 0);
            // Equality, not >=, checks that the run stops exactly at the change point and does not
            // skip past it.
            Assert.Equal(Generation, G.Generation);
            // Eight cells show the cube is still unchanged, so the new rule kept it alive.
            Assert.Equal(8, G.ZellenAnz);
            return new[] { G.RRIndex, G.RRLeben, G.RRNeue };
        }

        /// <summary>Schließt das Fenster; ohne Gestalten und Speichern in den Einstellungen, die es dabei schreibt.</summary>
        private static void Schliessen(Testhauptfenster Fenster)
        {
            Fenster.CL3DGlobals.Gestalten = Fenster.CL3DGlobals.Suchen_Speichern = false;
            Fenster.Close();
        }

        /// <summary>
        /// Parses list entry RRIndex into fresh masks, without touching the globals, and returns
        /// them in the same order Regelrahmen_bei uses.
        /// </summary>
        private static int[] Masken(Testhauptfenster Fenster, int RRIndex)
        {
            int Leben = 0, Neue = 0;
            Assert.True(Fenster.CL3DProcs.RREingUmw(ref Leben, ref Neue, Fenster.CL3DGlobals.RRAdr[RRIndex].ToString()));
            return new[] { RRIndex, Leben, Neue };
        }

        [Fact]
        public void Gespeicherter_Regelrahmen_steht_einmal_in_der_Datei()
        {
            Testhauptfenster Fenster = TestFenster.Oeffnen();
            string Datei = Path.GetTempFileName();
            try
            {
                CLIFE3D_GLOBALS G = Fenster.CL3DGlobals;
                // The test works on a copy of the program's rule file, so RRSpeichern appends to
                // the temporary file only.
                File.Copy(G.RR_Dateiname, Datei, true);
                G.RRDateiname.Clear().Append(Datei);
                int Anzahl = File.ReadAllLines(Datei).Length;
                StringBuilder[] RR = { new StringBuilder("Leben4-5 Neue5"), new StringBuilder("Leben3,7-9 Neue6,8 gefunden") };
                bool Pruefung = true;
                Fenster.CL3DProcs.RRSpeichern(0, RR, ref Pruefung);
                Assert.False(Pruefung); // der klassische steht schon darin, mit Kommentar
                // The first save of entry 1 appends it and sets Pruefung to true; the second finds
                // it already present and sets Pruefung to false.
                foreach (bool Angefuegt in new[] { true, false })
                {
                    Fenster.CL3DProcs.RRSpeichern(1, RR, ref Pruefung);
                    Assert.Equal(Angefuegt, Pruefung);
                }
                string[] Zeilen = File.ReadAllLines(Datei);
                // Only one line was added, so the repeated save wrote nothing.
                Assert.Equal(Anzahl + 1, Zeilen.Length);
                Assert.Equal("Leben3,7-9 Neue6,8 gefunden", Zeilen.Last());
            }
            finally
            {
                Fenster.Close();
                File.Delete(Datei);
            }
        }

        [Fact]
        public void Gestaltungsdatei_gibt_gelesen_dieselben_Zellen_und_denselben_Regelrahmen()
        {
            Testhauptfenster Fenster = TestFenster.Oeffnen();
            string Datei = Path.Combine(Path.GetTempPath(), Path.GetRandomFileName() + ".Gen");
            try
            {
                CLIFE3D_GLOBALS G = Fenster.CL3DGlobals;
                // The -2 entry is skipped when writing and -1 ends the list, so only two cells go
                // into the file.
                Point3D[] Koordinaten = { new Point3D(2, 0, 1), new Point3D(-2, -2, -2), new Point3D(0, 3, 0), new Point3D(-1, -1, -1) };
                StringBuilder RR = new StringBuilder("Leben5-7 Neue6 Gleiter 3D (5766)"), Gelesen_RR = new StringBuilder();
                // The read buffer is larger than needed; the reader marks the end itself with X ==
                // -1.
                Point3D[] Gelesen = new Point3D[255];
                bool Erfolg = false;
                Assert.True(Fenster.CL3DProcs.Gen_Datei(true, true, new StringBuilder(Datei), Koordinaten, RR, ref Erfolg) && Erfolg);
                // The first argument picks writing (true) or reading (false) of the same file.
                Assert.True(Fenster.CL3DProcs.Gen_Datei(false, true, new StringBuilder(Datei), Gelesen, Gelesen_RR, ref Erfolg) && Erfolg);
                Assert.Equal("2,0,1;0,3,0", Zellen(Gelesen));
                Assert.Equal(-1, Gelesen[2].X);
                // The rule text returns unchanged, including the trailing words after the rule.
                Assert.Equal(RR.ToString(), Gelesen_RR.ToString());
                // Reading also loads the rule into the current and the generation-0 masks:
                // "Leben5-7 Neue6" gives bits 5 to 7 = 0xe0 and bit 6 = 0x40.
                Assert.Equal(new[] { 0xe0, 0x40, 0xe0, 0x40 }, new[] { G.RRLeben, G.RRNeue, G.Gen0_RRLeben, G.Gen0_RRNeue });
                // The file read becomes the current design file, from which the folder walk
                // continues.
                Assert.Equal(Datei, G.Gestaltungsablauf_Dateiname.ToString());
            }
            finally
            {
                Fenster.Close();
                File.Delete(Datei);
            }
        }

        [Fact]
        public void Startmodelle_sind_verschieden_und_enden_nach_dem_letzten()
        {
            Testhauptfenster Fenster = TestFenster.Oeffnen();
            try
            {
                CLIFE3D_GLOBALS G = Fenster.CL3DGlobals;
                HashSet<string> Modelle = new HashSet<string>();
                bool Ende = false;
                for (int Index = 1; Index <= 100; Index++)
                {
                    Fenster.CL3DProcs.Gen0_Koordinaten(true, Index, ref Ende);
                    Assert.False(Ende);
                    // HashSet.Add returns false on a repeat, so each of the 100 models must differ
                    // from all earlier ones.
                    Assert.True(Modelle.Add(Zellen(G.Gen_0_Koord)));
                    // Every cell of every model lies in columns and rows 0 to 3 and layers 0 to 2.
                    Assert.All(G.Gen_0_Koord.TakeWhile(k => k.X != -1), k => Assert.True(k.X < 4 && k.Y < 4 && k.Z < 3));
                }
                // Index 101 is past the last model and sets Ende.
                Fenster.CL3DProcs.Gen0_Koordinaten(false, 101, ref Ende);
                Assert.True(Ende);
            }
            finally
            {
                Fenster.Close();
            }
        }

        [Fact]
        public void Gestalten_wechselt_die_Regelrahmen_der_Liste_der_Reihe_nach()
        {
            Testhauptfenster Fenster = Gestalten_starten(9, Wuerfel);
            try
            {
                CLIFE3D_GLOBALS G = Fenster.CL3DGlobals;
                // With the list mode on, the rule index steps through the list range instead of
                // changing the masks.
                G.ausRRListe = true;
                G.Schrw_Leben = 10; // Listeneinträge 10 bis 11, RRIndex 9 und 10
                G.Schrw_Neue = 11;
                // From 9 it moves to 10, then wraps back to 9 after the range end, then 10 again.
                Assert.Equal(Masken(Fenster, 10), Regelrahmen_bei(Fenster, 2));
                Assert.Equal(Masken(Fenster, 9), Regelrahmen_bei(Fenster, 4));
                Assert.Equal(Masken(Fenster, 10), Regelrahmen_bei(Fenster, 6));
            }
            finally
            {
                Schliessen(Fenster);
            }
        }

        [Fact]
        public void Gestalten_waehlt_die_Regelrahmen_der_Liste_zufaellig_im_Bereich()
        {
            Testhauptfenster Fenster = Gestalten_starten(9, Wuerfel);
            try
            {
                CLIFE3D_GLOBALS G = Fenster.CL3DGlobals;
                G.ausRRListe = G.Schrw_Zufall = true;
                G.Schrw_Leben = 10;
                G.Schrw_Neue = 11;
                // Seeding the program's generator and a local one with 3 makes the local draws
                // mirror the program's, so each expected index is 9 plus a value from 0 to 1.
                Fenster.BGlobals.rand = new Random(3);
                Random Zufall = new Random(3);
                for (int Generation = 2; Generation <= 8; Generation += 2)
                {
                    Assert.Equal(Masken(Fenster, 9 + Zufall.Next(2)), Regelrahmen_bei(Fenster, Generation));
                }
            }
            finally
            {
                Schliessen(Fenster);
            }
        }

        [Fact]
        public void Gestalten_schreitet_die_Regelrahmen_mit_der_Schrittweite_fort()
        {
            Testhauptfenster Fenster = Gestalten_starten(9, Wuerfel);
            try
            {
                CLIFE3D_GLOBALS G = Fenster.CL3DGlobals;
                // Leben4-7 Neue6 = 0xf0, 0x40; ohne Schrw_Neue wächst RRLeben um Schrw_Leben, sonst RRNeue um 2 * Schrw_Neue
                G.Schrw_Leben = 0x100;
                G.Schrw_Neue = 0;
                // At generation 2, 0xf0 + 0x100 = 0x1f0, bits 4 to 8; RRNeue stays 0x40.
                Assert.Equal(new[] { 9, 0x1f0, 0x40 }, Regelrahmen_bei(Fenster, 2));
                // The stepped masks are written back as text into list entry 9.
                Assert.Equal("Leben4-8 Neue6", G.RRAdr[9].ToString());
                // At generation 4, 0x1f0 + 0x100 = 0x2f0, bits 4 to 7 and 9.
                Assert.Equal(new[] { 9, 0x2f0, 0x40 }, Regelrahmen_bei(Fenster, 4));
                G.Schrw_Neue = 0x40;
                // With Schrw_Neue set, RRNeue grows by 2 * 0x40 = 0x80 to 0xc0 (bits 6 and 7),
                // while RRLeben stays 0x2f0.
                Assert.Equal(new[] { 9, 0x2f0, 0xc0 }, Regelrahmen_bei(Fenster, 6));
                Assert.Equal("Leben4-7,9 Neue6-7", G.RRAdr[9].ToString());
            }
            finally
            {
                Schliessen(Fenster);
            }
        }

        [Fact]
        public void Gestalten_endet_bei_Gen_Ende_speichert_den_Regelrahmen_mit_Gestaltungsdatei_und_beginnt_mit_dem_Startmodell_neu()
        {
            Testhauptfenster Fenster = Gestalten_starten(9, Wuerfel);
            CLIFE3D_GLOBALS G = Fenster.CL3DGlobals;
            // The design file sits in the Gestalten folder under the program folder and is named
            // after the rule text.
            string Datei = Path.GetTempFileName(), Gendatei = Path.Combine(G.ProgOrdnerpfad, "Gestalten", "Leben4-8 Neue6.Gen");
            try
            {
                G.RRDateiname.Clear().Append(Datei);
                G.Schrw_Leben = 0x100;
                G.Schrw_Neue = 0;
                // The run ends at generation 4, after the rule stepped once, at generation 2, to
                // 0x1f0.
                G.Gen_Ende = 4;
                G.Suchen_Speichern = G.Suchen_GenDatei_Speichern = true;
                G.Suchen_Farbtiefe = 0;
                Regelrahmen_bei(Fenster, 4);
                // Steps until the generation falls below 4, which happens when the run restarts
                // from the start model.
                TestFenster.Schritte(Fenster, () => G.Generation < 4 && Fenster.CLife3D.Ausg_Aktion == 0);
                Assert.Equal(1, G.Generation);
                Assert.Equal(8, G.ZellenAnz);
                // The saved rule is the one in effect from generation 2 to the end, not a further
                // stepped one.
                Assert.Equal(new[] { "Leben4-8 Neue6" }, File.ReadAllLines(Datei)); // der Regelrahmen bis Gen_Ende
                string[] Gestaltung = File.ReadAllLines(Gendatei); // seine Gestaltungsdatei: er und die 8 Zellen des Startmodells
                Assert.Equal(("Leben4-8 Neue6", 9), (Gestaltung[0], Gestaltung.Length));
            }
            finally
            {
                Schliessen(Fenster);
                File.Delete(Datei);
                File.Delete(Gendatei);
            }
        }

        [Fact]
        public void Gestalten_nimmt_nach_dem_Aussterben_die_naechste_Gestaltungsdatei_des_Ordners()
        {
            // The flat model under rule 0 dies in its first generation, which starts the folder
            // walk.
            Testhauptfenster Fenster = Gestalten_starten(0, Flach);
            string Ordner = Path.Combine(Path.GetTempPath(), Path.GetRandomFileName());
            try
            {
                CLIFE3D_GLOBALS G = Fenster.CL3DGlobals;
                Directory.CreateDirectory(Ordner);
                string A = Path.Combine(Ordner, "A.Gen"), B = Path.Combine(Ordner, "B.Gen");
                Point3D[] Koordinaten = { new Point3D(0, 0, 0), new Point3D(1, 0, 0), new Point3D(0, 1, 0), new Point3D(1, 1, 0), new Point3D(0, 0, 1), new Point3D(1, 0, 1), new Point3D(0, 1, 1), new Point3D(1, 1, 1), new Point3D(-1, -1, -1) };
                bool Erfolg = false;
                // A and B hold the same cube with different rules; the wait below shows the run
                // takes B once A is the current file.
                Assert.True(Fenster.CL3DProcs.Gen_Datei(true, true, new StringBuilder(A), Koordinaten, new StringBuilder("Leben4-5 Neue5"), ref Erfolg));
                Assert.True(Fenster.CL3DProcs.Gen_Datei(true, true, new StringBuilder(B), Koordinaten, new StringBuilder("Leben4-7 Neue6 Wuerfel"), ref Erfolg));
                // A is set as the current file, so the next one in the folder is B.
                G.Gestaltungsablauf_Dateiname.Clear().Append(A);
                G.ausGenOrdner = true;
                // Waits until B is current and its cells are placed, so the cell count is not read
                // while the field is still empty.
                TestFenster.Schritte(Fenster, () => G.Gestaltungsablauf_Dateiname.ToString() == B && G.ZellenAnz > 0 && Fenster.CLife3D.Ausg_Aktion == 0);
                // The whole first line of B, trailing word included, becomes the list entry at the
                // current index.
                Assert.Equal("Leben4-7 Neue6 Wuerfel", G.RRAdr[G.RRIndex].ToString());
                Assert.Equal(new[] { 0xf0, 0x40 }, new[] { G.RRLeben, G.RRNeue });
                Assert.Equal(8, G.ZellenAnz); // das Startmodell aus B.Gen
            }
            finally
            {
                Schliessen(Fenster);
                Directory.Delete(Ordner, true);
            }
        }

        [Fact]
        public void Gestalten_ohne_den_Ordner_der_Gestaltungsdatei_behaelt_den_Regelrahmen()
        {
            Testhauptfenster Fenster = Gestalten_starten(0, Flach);
            try
            {
                CLIFE3D_GLOBALS G = Fenster.CL3DGlobals;
                // The random folder is never created, so no next design file can be found.
                G.Gestaltungsablauf_Dateiname.Clear().Append(Path.Combine(Path.GetTempPath(), Path.GetRandomFileName(), "A.Gen"));
                G.ausGenOrdner = true;
                TestFenster.Schritte(Fenster, () => false, 3);
                // The model died, but the rule index stayed 0.
                Assert.Equal((true, 0), (G.ausgestorben, G.RRIndex));
            }
            finally
            {
                Schliessen(Fenster);
            }
        }

        [Fact]
        public void Ausgestorbenes_Modell_beginnt_mit_dem_naechsten_Startmodell()
        {
            Testhauptfenster Fenster = TestFenster.Oeffnen();
            try
            {
                CLIFE3D_GLOBALS G = Fenster.CL3DGlobals;
                G.Mindestzeit = 0;
                G.Suchen_Gen_0_veraendern = G.Suchen_Gen_0_automatisch = true;
                // With 2 passes, the start-model index runs 1, 2 and then back to 1.
                G.Suchen_Gen_0_Durchlaeufe = 2;
                TestFenster.Modell_setzen(Fenster, Flach);
                List<string> Modelle = new List<string>();
                foreach (int Index in new[] { 1, 2, 1 })
                {
                    G.ProgrammMenueItems[2].PerformClick(); // F5: das Modell läuft, stirbt aus, die Generation 0 hält das nächste
                    // Steps until the program is back in the generation-0 input after the model
                    // died.
                    TestFenster.Schritte(Fenster, () => G.GenNull);
                    Assert.Equal(Index, G.Gen_0_Koord_Index);
                    Assert.Equal(0, G.Generation);
                    Modelle.Add(Zellen(G.Gen_0_Koord));
                    // The field holds exactly as many cells as the loaded start model lists.
                    Assert.Equal(Modelle.Last().Split(';').Length, G.ZellenAnz);
                }
                Assert.NotEqual(Modelle[0], Modelle[1]);
                // The third model equals the first, so the index wrapped after 2 passes.
                Assert.Equal(Modelle[0], Modelle[2]);
            }
            finally
            {
                Fenster.Close();
            }
        }
    }
}
