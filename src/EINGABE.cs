/*
 * Turns mouse clicks on the cell display into toggles of cells in a three-dimensional cell matrix,
 * and keeps a list of generation-0 cell coordinates that can later be replayed into the matrix as
 * a pattern. Eingabe is the entry point: it first handles the end of a run through Gen_0_ausgest,
 * then snaps a released click to the grid, toggles that cell with MatrixKorrektur, refreshes the
 * status line and the cell, and while the generation is 0 passes on to Gen0_Daten. Gen0_Daten
 * records clicks through Gen0_Koord in CL3DGlobals.Gen_0_Koord, and on request normalizes that
 * list in Koord_Umw and replays it through MatrixKorrektur. Bit 128 of NeueEingabe, Gen_0_Eing and
 * Gestalten_Neu works as a one-shot request: the method that acts on it clears it afterwards.
 * Coordinate lists use X == -1 as the end marker and -2 for removed entries.
 */
using System;
using System.Drawing;
using System.Media;
using System.Windows.Forms;

namespace CL3D
{
    /// <summary>
    /// Verwaltung der Zelleneingabe in die Zellen-Matrix
    /// </summary>
    [CLSCompliant(true)]
    public class EINGABE : ZELLENAUSGABE
    {
        // Variablen-Deklaration
        private readonly zenraTra.BASIS_GLOBALS BGlobals;
        /// <summary>
        /// Both global objects come from the constructor and are also passed to the base class, so
        /// this class and ZELLENAUSGABE share the same state.
        /// </summary>
        private readonly CLIFE3D_GLOBALS CL3DGlobals;

        /// <summary>
        /// The CLIFE3D object whose matrix MatrixX, row and column counters ZproZ/ZproS, bounds and
        /// helper procedures every method here uses; the constructor does not assign it, so it has
        /// to be set before Eingabe is called.
        /// </summary>
        public CLIFE3D CLife3D_EINGABE;
        /// <summary>
        /// Working copy of the generation-0 list built by Koord_Umw, shifted to the origin and with
        /// X and Y scaled by the absolute zoom value; X == -1 ends it and -2 marks entries to skip.
        /// </summary>
        private readonly zenraTra.BASIS_GLOBALS.Point3D[] Z0_Koord = new zenraTra.BASIS_GLOBALS.Point3D[101];
        /// <summary>
        /// Stays true until the first automatic selection, so the first call of
        /// Gen0_Daten_automatisch always starts the pattern index at 1 whatever the stored index
        /// holds.
        /// </summary>
        private bool Index_Start_Merker = true;

        // Konstruktor
        public EINGABE(zenraTra.BASIS_GLOBALS BasisGlobals, CLIFE3D_GLOBALS CLife3DGlobals) :
           base(BasisGlobals, CLife3DGlobals)
        {
            BGlobals = BasisGlobals;
            CL3DGlobals = CLife3DGlobals;
        }

        // Methoden
        /// <summary>
        /// Eingabe in Matrix entgegennehmen
        /// </summary>
        public void Eingabe()
        {
            // Variablen
            Point ZellenPos = Point.Empty;
            zenraTra.BASIS_GLOBALS.Point3D ZellenKoord;
            ZellenKoord.X = ZellenKoord.Y = 0;
            // AusgabeEbene counts planes from 1 while the matrix counts from 0, so plane 1 becomes
            // index 0; X and Y stay 0 when no click is processed, and Gen0_Daten still receives
            // these values then.
            ZellenKoord.Z = CLife3D_EINGABE.AusgabeEbene - 1;
            int Nachbarn = 0;
            bool NeueZelle = false;
            var Farbwert = Color.Black;

            // Prüfung, ob der Zellenabstand korrekt ist.
            if (CL3DGlobals.Zellen_d - (int)CL3DGlobals.Zellen_d > 0.001f && (CLife3D_EINGABE.Gestalten_Neu & 128) == 0 && CL3DGlobals.ZellenAnz > 0)
            {
                // A spacing with a fractional part above 0.001, e.g. Zellen_d 2.5, is refused
                // while cells exist and no replay is pending (bit 128 of Gestalten_Neu clear).
                if (CL3DGlobals.Zellen_d - (int)CL3DGlobals.Zellen_d > 0.001f)
                {
                    _ = MessageBox.Show(CLIFE3D_TEXTE.MessageBoxTexte[BGlobals.User_Language - 1, 1],
                       CLIFE3D_TEXTE.ProjektTexte[BGlobals.User_Language - 1, 0],
                       MessageBoxButtons.OK, MessageBoxIcon.Asterisk, MessageBoxDefaultButton.Button1);
                }

                // Runs the handler of the first program menu item as if it were clicked, then
                // returns before any cell is changed.
                CL3DGlobals.Color3DLIFE.ProgrammMenueOnClick(BGlobals.ProgrammMenueItems[0], EventArgs.Empty);
                return;
            }

            // Any exception is logged and swallowed, so a failing step leaves the state changed
            // only up to that point.
            try
            {
                // Das Ende des Lebensprozesses:
                if (CL3DGlobals.HzGenNull || CL3DGlobals.ausgestorben || (CL3DGlobals.ZellenAnz == 0 && CL3DGlobals.Ausgabezwang))
                {
                    // Runs when a generation-0 restart is requested, the population has died out,
                    // or output is forced with no cells, so display and counters are reset before
                    // the click below is handled.
                    Gen_0_ausgest();
                }

                // Zelleneingabe
                // Die Eingabe wird erst durch Loslassen der linken Maustaste (LMTaste = false) verarbeitet.
                // So können mehrere Zellen ohne Berechnungen  am Bildschirm plaziert werden.
                if (CL3DGlobals.LMTaste)
                {
                    // Clearing LMTaste makes each release count once; the stable and alternating
                    // flags shown in the status line are reset because the pattern has just been
                    // changed by hand.
                    CL3DGlobals.LMTaste = CL3DGlobals.konstant = CL3DGlobals.alternierend = false;
                    // 255 sets bit 128, which Gen0_Daten tests to store this click; it is cleared
                    // again before Eingabe returns.
                    CLife3D_EINGABE.NeueEingabe = 255;

                    // Rasterung in Abhängigkeit von der Zoompotenz (ZPGr)
                    if (CL3DGlobals.ZPGr <= 1)
                    {
                        // Zoom 1 or below uses the raw cursor pixel.
                        ZellenPos.X = ZellenKoord.X = CL3DGlobals.CursorPos.X;
                        ZellenPos.Y = ZellenKoord.Y = CL3DGlobals.CursorPos.Y;
                    }
                    else if (CL3DGlobals.ZPGr < 4)
                    {
                        // Snaps down to a multiple of the spacing: Zellen_d 2.5 and cursor X 7
                        // give 7 / 2.5 = 2.8, truncated to 2, times 2.5 = 5.
                        ZellenPos.X = ZellenKoord.X = (int)(CL3DGlobals.Zellen_d * (int)(CL3DGlobals.CursorPos.X / CL3DGlobals.Zellen_d));
                        ZellenPos.Y = ZellenKoord.Y = (int)(CL3DGlobals.Zellen_d * (int)(CL3DGlobals.CursorPos.Y / CL3DGlobals.Zellen_d));
                    }
                    else
                    {
                        // Zoom 4 and above snaps down to a multiple of ZPGr: cursor X 13 with ZPGr
                        // 4 gives 13 - 1 = 12.
                        ZellenPos.X = ZellenKoord.X = CL3DGlobals.CursorPos.X - (CL3DGlobals.CursorPos.X % CL3DGlobals.ZPGr);
                        ZellenPos.Y = ZellenKoord.Y = CL3DGlobals.CursorPos.Y - (CL3DGlobals.CursorPos.Y % CL3DGlobals.ZPGr);
                    }

                    // Wenn Grafikmodus ANZEIGEN (beide Hälften), X-Koord bzw. ZellenPos.X in der rechten Hälfte
                    if (CL3DGlobals.Grafikmodus == ANZEIGEN && ZellenPos.X >= CL3DGlobals.ClHalbe2)
                    {
                        // In mode ANZEIGEN the right half mirrors the left half. A click at ClHalbe2 +
                        // 10 is therefore treated like X 10 of the left half.
                        ZellenPos.X -= CL3DGlobals.ClHalbe2;
                        // Drawing position and matrix coordinate are shifted together, so the
                        // toggled cell and its redraw agree.
                        ZellenKoord.X -= CL3DGlobals.ClHalbe2;
                    }

                    // Nachbarn, NeueZelle und Farbwert
                    MatrixKorrektur(out Nachbarn, out NeueZelle, out Farbwert, ZellenKoord);

                    // Text der Statuszeile
                    int Anzahl = 0;
                    // Sums the cells of the output plane over rows EbZ to LbZ; MatrixKorrektur has
                    // just recomputed these bounds, and rows outside them hold no cells, so this
                    // is the plane's full count.
                    for (int k = CLife3D_EINGABE.LbZ; k >= CLife3D_EINGABE.EbZ; k--)
                    {
                        Anzahl += CLife3D_EINGABE.ZproZ[(CLife3D_EINGABE.AusgabeEbene - 1), k];
                    }

                    // The status line gets the count of the shown plane, Anzahl, not the total
                    // ZellenAnz.
                    CLife3D_EINGABE.CL3DProcs.StatusBarText(ushort.MaxValue, CL3DGlobals.Aktion,
                       CL3DGlobals.konstant, CL3DGlobals.alternierend, CL3DGlobals.ausgestorben,
                       CL3DGlobals.Generation, CLife3D_EINGABE.AusgabeEbene, Anzahl,
                       CL3DGlobals.MausZellenPos, CLife3D_EINGABE.Gestalten_Neu);
                    // Redraws just the clicked cell with the neighbour mask, NeueZelle and
                    // Farbwert that MatrixKorrektur returned.
                    CLife3D_EINGABE.Zellenausgabe(CL3DGlobals.Zellenausgabemodus, BGlobals.GDIPlus, null, Nachbarn,
                       ZellenPos, CL3DGlobals.ZPGr, CL3DGlobals.Zellen_d, NeueZelle, Farbwert, true);
                }

                // Daten von Generation 0 in der Gen0_Koord-Matrix speichern bzw. aus ihr lesen.
                if (CL3DGlobals.Generation == 0)
                {
                    // Called on every pass in generation 0, even without a click, so pending
                    // requests in Gen_0_Eing and Gestalten_Neu are served here.
                    Gen0_Daten(ZellenKoord);
                }
                else
                {
                    // After generation 0 clicks still change the matrix but are not recorded; only
                    // the store request is dropped.
                    CLife3D_EINGABE.NeueEingabe &= 127;
                }
            }
            catch (Exception ex)
            {
                // The true flag is passed to the logger and the exception goes no further.
                _ = BGlobals.BPrj.Ausnahmeprotokollierung(ex, true);
            }
        }

        /// <summary>
        /// Ende der Generationsfolge, anstoßen neuer Generation 0.
        /// </summary>
        private void Gen_0_ausgest()
        {
            // Wipes the whole surface with palette entry 0.
            BGlobals.GDIPlus.Clear(CL3DGlobals.ZellenPal[0]);
            CLife3D_EINGABE.Raumgrafik_3D = false;

            // Anzeige der Mittelllinie im 3D-Modus Querformat
            if (CL3DGlobals.Grafikmodus == ANZEIGEN)
            {
                // In ANZEIGEN mode the divider between the halves is redrawn one pixel left of
                // ClHalbe2 over the full client height.
                using (var Stift = new Pen(CL3DGlobals.ZellenPal[3]))
                {
                    BGlobals.GDIPlus.DrawLine(Stift, CL3DGlobals.ClHalbe2 - 1, 0,
                       CL3DGlobals.ClHalbe2 - 1, BGlobals.GDIPlusClientSize.Height);
                }
            }

            // Only a died-out run that has no pending restart request (HzGenNull clear) enters
            // here.
            if (CL3DGlobals.ausgestorben && !CL3DGlobals.HzGenNull)
            {
                if (CL3DGlobals.Gestalten)
                {
                    // Weiterschalten, da eine Generation ohne lebende Zellen
                    CL3DGlobals.GenNull = false;
                }
                else
                {
                    // Ende des Programms
                    CL3DGlobals.AktGen = BGlobals.Pause = false;
                    // HzGenNull is set here but cleared again right after the status line below,
                    // so the block at the end of this method is not reached on this path.
                    CL3DGlobals.GenNull = true;
                    CL3DGlobals.HzGenNull = true;

                    // Generation die Null repräsentierende Daten in Initialwerte zurücksetzen
                    CLife3D_EINGABE.Gestalten_Neu = 0;
                    CL3DGlobals.ZPGrvar = CL3DGlobals.Ausgabezwang = true;
                    // The null-conditional call means Grafik_Init runs only while the display
                    // dialog exists.
                    CL3DGlobals.Color3DLIFE.Darstellung_Dialog?.Grafik_Init(true, false);
                }

                // Die Generation 0 repräsentierenden Daten in der Statuszeile anzeigen
                CLife3D_EINGABE.CL3DProcs.StatusBarText(ushort.MaxValue, CL3DGlobals.Aktion,
                   CL3DGlobals.konstant, CL3DGlobals.alternierend, CL3DGlobals.ausgestorben,
                   CL3DGlobals.Generation, CLife3D_EINGABE.AusgabeEbene, CL3DGlobals.ZellenAnz,
                   CL3DGlobals.MausZellenPos, CLife3D_EINGABE.Gestalten_Neu);
                // Cleared in both branches, so the final block only runs when the method is
                // entered with HzGenNull already set.
                CL3DGlobals.HzGenNull = false;

                // Anpassung der Rollbalken im 2D-Modus
                CLife3D_EINGABE.CL3DProcs.Rollbalkenverw(new Point(2, 1), new Point(2, 1), CL3DGlobals.MatrAusgNp, true);
                // Between automatic or modifying searches the worker thread is paused through
                // Arbeitsthread_pausieren(1000) before the next generation 0 starts.
                if (CL3DGlobals.Gestalten || CL3DGlobals.Suchen_Gen_0_veraendern)
                {
                    _ = BGlobals.BPrj.Arbeitsthread_pausieren(1000);
                }
            }

            // Reset on every call; clearing LMTaste discards a click that is pending at this
            // moment.
            CL3DGlobals.konstant = CL3DGlobals.alternierend =
            CL3DGlobals.LMTaste = CL3DGlobals.ausgestorben = CL3DGlobals.Ausgabezwang = false;
            CL3DGlobals.Generation = 0;
            CL3DGlobals.ZellenAnz = 0;
            // 255 sets bit 128, which Gen0_Daten serves in the same Eingabe call, since Generation
            // is now 0, by resetting the stored list and rule.
            CLife3D_EINGABE.Gen_0_Eing = 255;

            // Ausgabe des statischen Endzustandes (Die Anzeige wird geschlossen.)
            if (CL3DGlobals.HzGenNull)
            {
                // Reached only when the method was entered with HzGenNull set, i.e. on an explicit
                // restart request rather than a die-out.
                CLife3D_EINGABE.CL3DProcs.StatusBarText(ushort.MaxValue, CL3DGlobals.Aktion,
                   CL3DGlobals.konstant, CL3DGlobals.alternierend, CL3DGlobals.ausgestorben,
                   CL3DGlobals.Generation, CLife3D_EINGABE.AusgabeEbene, CL3DGlobals.ZellenAnz,
                   CL3DGlobals.MausZellenPos, CLife3D_EINGABE.Gestalten_Neu);

                // Anpassung der Rollbalken im 2D-Modus
                CLife3D_EINGABE.CL3DProcs.Rollbalkenverw(new Point(2, 1), new Point(2, 1), CL3DGlobals.MatrAusgNp, true);

                // Es geht weiter
                CL3DGlobals.HzGenNull = false;
            }
        }

        /// <summary>
        /// Setzen der Aktiv-Flags für Zellen der Generationen-Null-Bilddatei
        /// oder Zellen zum Gestalten der Mensch-Danke-Grafik.
        /// </summary>
        private void Gen0_Daten(zenraTra.BASIS_GLOBALS.Point3D ZellenKoord)
        {
            int Z;
            zenraTra.BASIS_GLOBALS.Point3D ZellKoord;

            // Gespeicherte Generation-0-Koordinaten rücksetzen
            // und Rasterung auf Ausgangswert setzen.
            if ((CLife3D_EINGABE.Gen_0_Eing & 128) != 0 && (CLife3D_EINGABE.Gestalten_Neu & 128) == 0)
            {
                // In modifying-search mode with an empty matrix the stored list is kept and a
                // replay is requested instead; otherwise entry 0 gets the end marker, which
                // empties the list.
                if (CL3DGlobals.Suchen_Gen_0_veraendern && CL3DGlobals.ZellenAnz == 0)
                {
                    CLife3D_EINGABE.Gestalten_Neu |= 128;
                }
                else
                {
                    CL3DGlobals.Gen_0_Koord[0].X = CL3DGlobals.Gen_0_Koord[0].Y = CL3DGlobals.Gen_0_Koord[0].Z = -1;
                }

                CL3DGlobals.Gen_0_RR.Clear();
                // The rule text is rebuilt from the selected RRAdr entry and parsed by RREingUmw
                // into Gen0_RRLeben and Gen0_RRNeue, so the new pattern is stored together with
                // the active rule.
                CL3DGlobals.Gen_0_RR.Insert(0, CL3DGlobals.RRAdr[CL3DGlobals.RRIndex].ToString());
                CL3DGlobals.Color3DLIFE.CL3DProcs.RREingUmw(ref CL3DGlobals.Gen0_RRLeben, ref CL3DGlobals.Gen0_RRNeue, CL3DGlobals.Gen_0_RR.ToString());
            }
            // Clearing bit 128 makes the reset a one-time action per request.
            CLife3D_EINGABE.Gen_0_Eing &= 127;

            // Abspeicherung der Generation-0-Zellenkoordinaten.
            if ((CLife3D_EINGABE.NeueEingabe & 128) != 0)
            {
                // Clicks are recorded only at the default spacing Z_dDef or in modifying-search
                // mode; X and Y are divided by ZPGr into cell units, e.g. screen X 12 with ZPGr 4
                // is stored as 3.
                if (CL3DGlobals.Zellen_d == CL3DGlobals.Z_dDef || CL3DGlobals.Suchen_Gen_0_veraendern)
                {
                    ZellKoord = ZellenKoord;
                    ZellKoord.X /= CL3DGlobals.ZPGr;
                    ZellKoord.Y /= CL3DGlobals.ZPGr;
                    Gen0_Koord(ZellKoord);
                }
            }

            // Cleared whether or not the click was stored, so one click is never stored twice.
            CLife3D_EINGABE.NeueEingabe &= 127;

            // Prüfung auf gültige Koordinaten bzw. Flags für die Generation 0 repräsentierenden Daten
            if ((CLife3D_EINGABE.Gestalten_Neu & 128) != 0)
            {
                // Automatische Generierung einer jeweils neuen Generation-0-Bilddatei
                if (CL3DGlobals.Suchen_Gen_0_automatisch)
                {
                    // In automatic search a new predefined pattern is loaded through
                    // Gen0_Koordinaten before the list is converted.
                    Gen0_Daten_automatisch(ref CL3DGlobals.Gen_0_Koord_Index, CL3DGlobals.Suchen_Gen_0_Durchlaeufe);
                }

                Koord_Umw();

                // Each entry that is not -2 toggles its cell through MatrixKorrektur, so an entry
                // whose cell is already set is switched off; the loop stops at the end marker or
                // after 99 entries.
                for (Z = 0; Z0_Koord[Z].X != -1 && Z < 99; Z++)
                {
                    if (Z0_Koord[Z].X != -2)
                    {
                        MatrixKorrektur(out _, out _, out _, Z0_Koord[Z]);
                    }
                }

                // The replay request is done once; clearing bit 128 stops it from repeating on the
                // next pass.
                CLife3D_EINGABE.Gestalten_Neu &= 127;

                // Wenn es Zellen gibt, übergib sie.
                if (CL3DGlobals.ZellenAnz > 0)
                {
                    // Forcing output makes the replayed pattern shown and passed on.
                    CL3DGlobals.Ausgabezwang = true;
                }

                // Wenn Gestalten, GenNull, Ende und Ausgabezwang abschalten,
                // ansonsten gegiebts dann die Generation-0-Datei nur zu sehen,
                // wenn der Bildschirm aktualisiert wird.
                if (CL3DGlobals.Gestalten && !CL3DGlobals.Suchen_Gen_0_veraendern)
                {
                    // Plain shaping stops the run flags, so the replayed pattern waits for the
                    // user.
                    CL3DGlobals.Ende = CL3DGlobals.AktGen = CL3DGlobals.HzGenNull = CL3DGlobals.GenNull = false;
                }
                else if (CL3DGlobals.Suchen_Gen_0_veraendern)
                {
                    // Modifying search keeps GenNull set so the search goes on from this pattern.
                    CL3DGlobals.GenNull = true;
                }
            }
        }

        /// <summary>
        /// Generation 0 repr.-Daten automatisch von internen Daten generieren
        /// </summary>
        /// <param name="Gen_0_Koord_Index">Laufvariable, Index für Liste der 
        /// vordefinierten Gen. 0 repr.-Daten</param>
        /// <param name="Gen_0_Koord_max">Anzahl der Gen_0-Koord</param>
        private void Gen0_Daten_automatisch(ref int Gen_0_Koord_Index, int Gen_0_Koord_max)
        {
            var Ende = false;

            // With a maximum of 3 the index runs 1, 2, 3, 1, …; it is passed by ref from
            // CL3DGlobals, so it persists between searches.
            if (Gen_0_Koord_Index >= Gen_0_Koord_max || Index_Start_Merker)
            {
                Index_Start_Merker = false;
                Gen_0_Koord_Index = 1;
            }
            else
            {
                Gen_0_Koord_Index++;
            }

            // The Ende value returned by Gen0_Koordinaten is not evaluated here.
            CL3DGlobals.Color3DLIFE.CL3DProcs.Gen0_Koordinaten(true, Gen_0_Koord_Index, ref Ende);
        }

        /// <summary>
        /// Speichern der Screen-Zellen-Koordinaten in persistente Matrix
        /// Gen_0_Koord (vom Typ Point3D) oder Entlöschen bereits
        /// vorhandener Gen Zellen-Koordinaten
        /// </summary>
        private void Gen0_Koord(zenraTra.BASIS_GLOBALS.Point3D ZellKoord)
        {
            int Z = 0;
            // First pass looks for an identical entry before the end marker; a hit is marked -2,
            // so a second click on the same cell removes it, matching the toggle in
            // MatrixKorrektur.
            while (CL3DGlobals.Gen_0_Koord[Z].X != -1 && Z < 99)
            {
                if (ZellKoord.X == CL3DGlobals.Gen_0_Koord[Z].X && ZellKoord.Y == CL3DGlobals.Gen_0_Koord[Z].Y &&
                   ZellKoord.Z == CL3DGlobals.Gen_0_Koord[Z].Z)
                {
                    CL3DGlobals.Gen_0_Koord[Z].X = CL3DGlobals.Gen_0_Koord[Z].Y = CL3DGlobals.Gen_0_Koord[Z].Z = -2;
                    break;
                }

                ++Z;
            }

            // No entry was removed, so the coordinate is added at the first end marker or -2 gap
            // within 99 entries.
            if (CL3DGlobals.Gen_0_Koord[Z].X != -2)
            {
                Z = 0;
                while (CL3DGlobals.Gen_0_Koord[Z].X != -1 && CL3DGlobals.Gen_0_Koord[Z].X != -2 && Z < 99)
                {
                    ++Z;
                }

                if (Z < 99)
                {
                    // Appending at the end marker moves the marker one entry down; filling a -2
                    // gap leaves it where it is.
                    if (CL3DGlobals.Gen_0_Koord[Z].X == -1)
                    {
                        CL3DGlobals.Gen_0_Koord[Z].X = ZellKoord.X;
                        CL3DGlobals.Gen_0_Koord[Z].Y = ZellKoord.Y;
                        CL3DGlobals.Gen_0_Koord[Z].Z = ZellKoord.Z;
                        CL3DGlobals.Gen_0_Koord[Z + 1].X = CL3DGlobals.Gen_0_Koord[Z + 1].Y =
                           CL3DGlobals.Gen_0_Koord[Z + 1].Z = -1;
                    }
                    else
                    {
                        CL3DGlobals.Gen_0_Koord[Z].X = ZellKoord.X;
                        CL3DGlobals.Gen_0_Koord[Z].Y = ZellKoord.Y;
                        CL3DGlobals.Gen_0_Koord[Z].Z = ZellKoord.Z;
                    }
                }
                else
                {
                    // With 99 entries in use the click is not recorded and a sound plays, although
                    // Eingabe has already toggled the cell in the matrix.
                    SystemSounds.Question.Play();
                }
            }
        }


        /// <summary>
        /// Aktive-Flag, Zellenzähler, Nachbarn, NeueZelle, Eb(E, Z, S) und Lb(E, Z, S)
        /// der Zellen-Matrix aktualisieren (MatrixX)
        /// </summary>
        private void MatrixKorrektur(out int Nachbarn, out bool NeueZelle, out Color Farbwert, zenraTra.BASIS_GLOBALS.Point3D ZellenKoord)
        {
            // User-Eingaben
            short MatrixInhalt;
            // Z starts as the plane of the clicked cell and is reused further down as the loop
            // variable over all planes.
            int Z = ZellenKoord.Z;
            int k, EbN;

            // Temporäre Zeilen- und Spalten-Variablen
            var MatrixPos = Point.Empty;

            NeueZelle = false;
            Nachbarn = 0;
            // These defaults are what the caller receives if an exception ends the method early.
            Farbwert = Color.White;
            try
            {
                // Die gemessenen "absoluten (geglätteten)" Bildschirmdaten übertragen
                if ((CLife3D_EINGABE.Gestalten_Neu & 128) != 0 && CL3DGlobals.ZPGr < 0)
                {
                    // During replay with negative zoom, coordinates scaled by |ZPGr| in Koord_Umw
                    // are divided by -ZPGr back into cells: X 6 with ZPGr -2 gives 3. The top-left
                    // display cell is matrix column MatrAusgNp.X - 1.
                    MatrixPos.X = CL3DGlobals.MatrAusgNp.X - 1 + (ZellenKoord.X / -CL3DGlobals.ZPGr);
                    MatrixPos.Y = CL3DGlobals.MatrAusgNp.Y - 1 + (ZellenKoord.Y / -CL3DGlobals.ZPGr);
                }
                else if (CL3DGlobals.ZPGr < 4)
                {
                    // X 5 with Zellen_d 2.5 gives a column offset of 2.
                    MatrixPos.X = CL3DGlobals.MatrAusgNp.X - 1 + (int)(ZellenKoord.X / CL3DGlobals.Zellen_d);
                    MatrixPos.Y = CL3DGlobals.MatrAusgNp.Y - 1 + (int)(ZellenKoord.Y / CL3DGlobals.Zellen_d);
                }
                else
                {
                    // X 12 with ZPGr 4 gives a column offset of 3.
                    MatrixPos.X = CL3DGlobals.MatrAusgNp.X - 1 + (ZellenKoord.X / CL3DGlobals.ZPGr);
                    MatrixPos.Y = CL3DGlobals.MatrAusgNp.Y - 1 + (ZellenKoord.Y / CL3DGlobals.ZPGr);
                }

                // Row-major flat index: row 2, column 5 with 40 columns gives 85.
                EbN = MatrixPos.Y * CLife3D_EINGABE.MatrixSpalten + MatrixPos.X;

                // Aktive-Flag, Zellenzähler, Nachbarn, NeueZelle, Eb(E, Z, S) und Lb(E, Z, S)
                MatrixInhalt = CLife3D_EINGABE.MatrixX[Z, EbN];

                // Any ZELLSETZEN2 bit marks a live cell: the click clears the whole entry and
                // lowers the counters; otherwise a cell is created.
                if ((MatrixInhalt & WERTEMASKEN.ZELLSETZEN2) != 0)
                {
                    NeueZelle = false;
                    CL3DGlobals.ZellenAnz--;
                    CLife3D_EINGABE.MatrixX[Z, EbN] = 0;

                    CLife3D_EINGABE.ZproZ[Z, MatrixPos.Y]--;
                    CLife3D_EINGABE.ZproS[Z, MatrixPos.X]--;
                }
                else
                {
                    NeueZelle = true;
                    CL3DGlobals.ZellenAnz++;
                    CLife3D_EINGABE.Farbbits(true, EbN, Z);
                    // Farbbits runs first, then bits 7 and 6 (192) are set in the entry.
                    CLife3D_EINGABE.MatrixX[Z, EbN] |= 192;

                    CLife3D_EINGABE.ZproZ[Z, MatrixPos.Y]++;
                    CLife3D_EINGABE.ZproS[Z, MatrixPos.X]++;
                }

                // Berechnung des aktuellen Zellenalters in Tages-Jahren 
                // und des aktuellen Farbwertes der Zelle (230 Zellenfarben).
                MatrixInhalt = CLife3D_EINGABE.MatrixX[Z, EbN];

                // The colour is taken from the updated entry, which for a removed cell is 0.
                CLife3D_EINGABE.Zellenfarbe(MatrixInhalt, out Farbwert, out _);

                // Nachbarnanzahl berechnen
                if ((CLife3D_EINGABE.MatrixX[Z, EbN - 1] & WERTEMASKEN.ZELLSETZEN2) != 0)
                {
                    // Neighbour mask from flat offsets: left 128, upper left 64, up 32, upper
                    // right 16, then right, lower right, down and lower left via
                    // ZELLRAENDER_8/4/2/1. With 40 columns, EbN 85 checks 44, 45, 46, 84, 86, 124,
                    // 125 and 126.
                    Nachbarn |= 128;
                }

                if ((CLife3D_EINGABE.MatrixX[Z, EbN - CLife3D_EINGABE.MatrixSpalten - 1] & WERTEMASKEN.ZELLSETZEN2) != 0)
                {
                    Nachbarn |= 64;
                }

                if ((CLife3D_EINGABE.MatrixX[Z, EbN - CLife3D_EINGABE.MatrixSpalten] & WERTEMASKEN.ZELLSETZEN2) != 0)
                {
                    Nachbarn |= 32;
                }

                if ((CLife3D_EINGABE.MatrixX[Z, EbN - CLife3D_EINGABE.MatrixSpalten + 1] & WERTEMASKEN.ZELLSETZEN2) != 0)
                {
                    Nachbarn |= 16;
                }

                if ((CLife3D_EINGABE.MatrixX[Z, EbN + 1] & WERTEMASKEN.ZELLSETZEN2) != 0)
                {
                    Nachbarn |= KOPFTEILMASKEN.ZELLRAENDER_8;
                }

                if ((CLife3D_EINGABE.MatrixX[Z, EbN + CLife3D_EINGABE.MatrixSpalten + 1] & WERTEMASKEN.ZELLSETZEN2) != 0)
                {
                    Nachbarn |= KOPFTEILMASKEN.ZELLRAENDER_4;
                }

                if ((CLife3D_EINGABE.MatrixX[Z, EbN + CLife3D_EINGABE.MatrixSpalten] & WERTEMASKEN.ZELLSETZEN2) != 0)
                {
                    Nachbarn |= KOPFTEILMASKEN.ZELLRAENDER_2;
                }

                if ((CLife3D_EINGABE.MatrixX[Z, EbN + CLife3D_EINGABE.MatrixSpalten - 1] & WERTEMASKEN.ZELLSETZEN2) != 0)
                {
                    Nachbarn |= KOPFTEILMASKEN.ZELLRAENDER_1;
                }

                // Eb(E...) und Lb(E...) berechnen
                CLife3D_EINGABE.EbE = CLife3D_EINGABE.MatrixEbenen;
                // Minima start at or above any valid index (EbE, EbZ, EbS), maxima at 0 (LbE, LbZ,
                // LbS).
                CLife3D_EINGABE.LbE = CLife3D_EINGABE.EbZ = CLife3D_EINGABE.LbZ = CLife3D_EINGABE.EbS = CLife3D_EINGABE.LbS = 0;
                CLife3D_EINGABE.EbZ = CLife3D_EINGABE.MatrixZeilen;
                CLife3D_EINGABE.EbS = CLife3D_EINGABE.MatrixSpalten;

                // Per plane the rows are scanned top-down: the first row with cells raises
                // LbE/LbZ. Example: cells only on plane 2 in rows 5 and 8, columns 3 and 7 give
                // EbE = LbE = 2, EbZ 5, LbZ 8, EbS 3, LbS 7.
                for (Z = CLife3D_EINGABE.MatrixEbenen - 1; Z >= 0; Z--)
                {
                    for (k = CLife3D_EINGABE.MatrixZeilen - 1; k >= 0; k--)
                    {
                        if (CLife3D_EINGABE.ZproZ[Z, k] != 0)
                        {
                            if (CLife3D_EINGABE.LbE < Z)
                            {
                                CLife3D_EINGABE.LbE = Z;
                            }

                            if (CLife3D_EINGABE.LbZ < k)
                            {
                                CLife3D_EINGABE.LbZ = k;
                            }

                            break;
                        }
                    }

                    // k >= 0 means a row was found; scanning on from that same row lets a
                    // single-row plane set both bounds.
                    if (k >= 0)
                    {
                        for (; k >= 0; k--)
                        {
                            if (CLife3D_EINGABE.ZproZ[Z, k] != 0)
                            {
                                if (CLife3D_EINGABE.EbE > Z)
                                {
                                    CLife3D_EINGABE.EbE = Z;
                                }

                                if (CLife3D_EINGABE.EbZ > k)
                                {
                                    CLife3D_EINGABE.EbZ = k;
                                }
                            }
                        }
                    }

                    for (k = CLife3D_EINGABE.MatrixSpalten - 1; k >= 0; k--)
                    {
                        if (CLife3D_EINGABE.ZproS[Z, k] != 0)
                        {
                            if (CLife3D_EINGABE.LbS < k)
                            {
                                CLife3D_EINGABE.LbS = k;
                            }

                            break;
                        }
                    }

                    // The column pass mirrors the row pass: first hit from the right raises LbS,
                    // the rest lowers EbS.
                    if (k >= 0)
                    {
                        for (; k >= 0; k--)
                        {
                            if (CLife3D_EINGABE.ZproS[Z, k] != 0 && CLife3D_EINGABE.EbS > k)
                            {
                                CLife3D_EINGABE.EbS = k;
                            }
                        }
                    }
                }

                // EbE untouched means no plane holds cells: every bound goes to 0 and the
                // generation restarts at 0.
                if (CLife3D_EINGABE.EbE >= CLife3D_EINGABE.MatrixEbenen)
                {
                    CLife3D_EINGABE.LbE = CLife3D_EINGABE.EbE = CLife3D_EINGABE.LbZ = CLife3D_EINGABE.EbZ = CLife3D_EINGABE.LbS =
                       CLife3D_EINGABE.EbS = 0;
                    CL3DGlobals.Generation = 0;
                }
            }
            catch (Exception ex)
            {
                _ = BGlobals.BPrj.Ausnahmeprotokollierung(ex, true);
            }
        }

        /// <summary>
        /// Vorbereitung der Bildumwandlung
        /// </summary>
        private void Koord_Umw()
        {
            int Z = 0;
            bool Max_Ueberschreitung = false;
            // Minima start at int.MaxValue so the first valid entry always replaces them.
            var Min_Koord = new zenraTra.BASIS_GLOBALS.Point3D(int.MaxValue, int.MaxValue, int.MaxValue);
            // Copies the list up to and including its end marker (at most 100 entries), taking
            // minima only over entries that are neither -1 nor -2.
            do
            {
                Z0_Koord[Z].X = CL3DGlobals.Gen_0_Koord[Z].X;
                Z0_Koord[Z].Y = CL3DGlobals.Gen_0_Koord[Z].Y;
                Z0_Koord[Z].Z = CL3DGlobals.Gen_0_Koord[Z].Z;

                // Min-Wert für X, Y und Z
                if (Z0_Koord[Z].X != -1 && Z0_Koord[Z].X != -2)
                {
                    if (Min_Koord.X > Z0_Koord[Z].X)
                    {
                        Min_Koord.X = Z0_Koord[Z].X;
                    }

                    if (Min_Koord.Y > Z0_Koord[Z].Y)
                    {
                        Min_Koord.Y = Z0_Koord[Z].Y;
                    }

                    if (Min_Koord.Z > Z0_Koord[Z].Z)
                    {
                        Min_Koord.Z = Z0_Koord[Z].Z;
                    }
                }

                ++Z;

            } while (CL3DGlobals.Gen_0_Koord[Z - 1].X != -1 && Z < 100);

            // The shift is written back into Gen_0_Koord as well, so the stored pattern stays at
            // the origin.
            Z = 0;

            // Subtraktion des Kleinsten der jeweiligen Achsenwerte vom aktuellen.
            while (Z0_Koord[Z].X != -1 && Z < 99)
            {
                if (Z0_Koord[Z].X != -2)
                {
                    // Example: entries (5,7,0) and (6,9,1) have minimum (5,7,0) and become (0,0,0)
                    // and (1,2,1).
                    Z0_Koord[Z].X -= Min_Koord.X;
                    Z0_Koord[Z].Y -= Min_Koord.Y;
                    Z0_Koord[Z].Z -= Min_Koord.Z;
                    CL3DGlobals.Gen_0_Koord[Z].X -= Min_Koord.X;
                    CL3DGlobals.Gen_0_Koord[Z].Y -= Min_Koord.Y;
                    CL3DGlobals.Gen_0_Koord[Z].Z -= Min_Koord.Z;

                    // An entry beyond FensterGr in X or Y, or beyond MatrixEbenen in Z, is marked
                    // -2 in both arrays and so dropped from replay and storage.
                    if (Z0_Koord[Z].X > CL3DGlobals.FensterGr.X || Z0_Koord[Z].Y > CL3DGlobals.FensterGr.Y || Z0_Koord[Z].Z > CLife3D_EINGABE.MatrixEbenen)
                    {
                        Z0_Koord[Z].X = CL3DGlobals.Gen_0_Koord[Z].X = -2;
                        Z0_Koord[Z].Y = CL3DGlobals.Gen_0_Koord[Z].Y = -2;
                        Z0_Koord[Z].Z = CL3DGlobals.Gen_0_Koord[Z].Z = -2;
                        Max_Ueberschreitung = true;
                    }
                    else
                    {
                        // Only X and Y are scaled, Z stays a plane index: with ZPGr 4, (1,2,1)
                        // becomes (4,8,1).
                        Z0_Koord[Z].X *= Math.Abs(CL3DGlobals.ZPGr);
                        Z0_Koord[Z].Y *= Math.Abs(CL3DGlobals.ZPGr);
                    }
                }

                ++Z;
            }

            // Any dropped entry cancels shaping: the flags return to a running state, the dialog
            // is reset if open, and the user is told with a sound and a message.
            if (Max_Ueberschreitung)
            {
                CL3DGlobals.Gestalten = false;
                CLife3D_EINGABE.Gestalten_Neu = 0;
                CL3DGlobals.GenNull = CL3DGlobals.HzGenNull = false;
                CL3DGlobals.AktGen = true;

                CL3DGlobals.Color3DLIFE.Ablauf_Dialog?.Gestalten_Init(true, false);
                SystemSounds.Question.Play();
                _ = MessageBox.Show(CLIFE3D_TEXTE.MessageBoxTexte[BGlobals.User_Language - 1, 5],
                   CLIFE3D_TEXTE.ProjektTexte[BGlobals.User_Language - 1, 0],
                   MessageBoxButtons.OK, MessageBoxIcon.Asterisk, MessageBoxDefaultButton.Button1);
            }
        }
    }
}
