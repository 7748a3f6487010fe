/*
 * Renders a layered 3D cell matrix into GDI+ bitmaps one small step per call, with the public
 * Ausg_Aktion value as the step state: 0 prepares a pass, 1 draws the next row of the current
 * layer (or, once the rows are used up, composes that layer), and 2 moves to the next layer or
 * ends the pass. Ausgabe is the entry point and has to be called again and again.
 * Init_Ebenenausgabe and Init_Matrixausgabe set the row, column and pixel counters that
 * ZeilenAusg_Einfach or ZeilenAusg_Dezimal then use up row by row. In the decimal path,
 * Fiktives_Matrixfeld reduces a group of matrix cells to one output value, and Fiktives_Ebenenfeld
 * blends that value with what earlier layers left in Ebenen_Zellenindizes and Ebenen_Zellenfarben.
 * State is shared through the two globals objects and CLife3D_AUSGABE, whose MatrixX cell words
 * carry the ZELLSETZEN2 and ZELLSETZEN1 flags and a colour index in bits 8 to 15.
 */
using System;
using System.Threading.Tasks;
using System.Drawing;
using System.Drawing.Imaging;
using System.Timers;
using System.Windows.Forms;

using zenraTra;

namespace CL3D
{
    /// <summary>Gibt das Ergebnis des aktuellen Outputs von CLIFE3D aus.</summary>
	[System.CLSCompliant(true)]
    public class AUSGABE : EINGABE
	{
		/// <summary>Gewährt Zugriff auf die globalen Objekte der Basisklassen des Projekts. Übergabeparameter beim Konstruktoraufruf.</summary>
		private readonly zenraTra.BASIS_GLOBALS BGlobals;
		/// <summary>Gewährt Zugriff auf die globalen Objekte der Klasse CLIFE3D. Übergabeparameter beim Konstruktoraufruf.</summary>
		private readonly CLIFE3D_GLOBALS CL3DGlobals;

        /// <summary>Öffentlicher Zugriff auf die globalen Objekte der Klasse CLIFE3D.</summary>
        public CLIFE3D CLife3D_AUSGABE;

        /// <summary>Aktueller Teilschritt der Ausgabe.</summary>
        /// <remarks>Werte: 0-Ausgabe initialisieren, 1-Ebenenausgabe, 2-Steuerungsaktion.</remarks>
        public int Ausg_Aktion;
        /// <summary>Zustand, der Überspringen der vereinbarten Schrittweiten erzwingt True.</summary>
        private bool HzAusgabezwang;
		/// <summary>Aktuelle Zeilenindex des temporären Ausgabefeldes.</summary>
		private int Zeilen;
        /// <summary>Anzahl der aktuell auszugebenden Ebenen.</summary>
        private int EbenenAnz;
        /// <summary>Anzahl der auszugebenden Matrixspalten, entspricht nicht der Anzahl Zellen.</summary>
        private int SpaltenAnz;
        /// <summary>Anzahl der auszugebenden Matrixzeilen, entspricht nicht der Anzahl Zellen.</summary>
        private int ZeilenAnz;
        /// <summary>Index der ersten zu prüfenden Matrixzeilen bzw. der letzten Zeile der 3D-Matrix mit darzustellenden Zellen, Ausgabefeld.</summary>
        private int EbZ_Ausgabe;
        /// <summary>Index der letzten zu prüfenden Matrixzeilen bzw. der ersten von unten gesuchten Zeile der 3D-Matrix mit darzustellenden Zellen, Ausgabefeld.</summary>
        private int LbZ_Ausgabe;
        /// <summary>Kennzeichen, dass das erste Ebenenbitmap gezeichnet wird.</summary>
        private bool erste_Ebenenbitmap;
        /// <summary>Kennzeichen der Initialisierung ist abgeschlossen.</summary>
        private bool Ebenen_Init;
        /// <summary>Bitmap der aktuellen Ebenenausgabe.</summary>
        private Bitmap EbenenBitmap;
        /// <summary>Grafikverweis zur Ebenenausgabe.</summary>
        private Graphics EbenenGrafik;
        /// <summary>Grafikverweis zur Gesamtausgabe.</summary>
        private Graphics GDIAusgabe;

        /// <summary>Index zur aktuellen Ebene.</summary>
        private int EbenenIndex;
		/// <summary>Index zum Matrixbeginn der linken Ecke des Ausschnitts.</summary>
		private int MatrixXIndex;
		/// <summary>Index der Zellen pro Zeile aus dem 3D-Array, entspricht dem Matrixzeilenindex für die erste Spalte.</summary>
		private int ZproZIndex;
        /// <summary>Ausgabekoordinaten der linken Ecke des Ausschnitts.</summary>
        private Point ZellenKoord;
        /// <summary>Skalierung der Ausgabe.</summary>
        /// <remarks>
        /// ZPGr_Ausgabe > 4 Zoomfaktor für die Zellengröße beim Aufruf der Ebenenausgabe
        /// ZPGr_Ausgabe < 0 Anzahl der Matrixzellen je Ausgabepixel
        /// </remarks>
        private int ZPGr_Ausgabe;
        /// <summary>Arbeitsvariable für die Zellengröße.</summary>
        private float Z_d_Ausgabe;
        /// <summary>Wahr wenn Bitmapberechnung durchgeführt wird, muss für die Drehung deaktiviert werden.</summary>
        private bool Bitmapberechnung;
		/// <summary>Koordinaten des finalen Ausgabefensters des Sichtfensters.</summary>
		private Rectangle ImageRect;
        /// <summary>Ausgabekoordinaten des finalen Ausgabefensters.</summary>
        private Point ImageKoord;
        /// <summary>Ausgabegröße des finalen Ausgabefensters.</summary>
        private Size ImageSize;
        /// <summary>Ausgabegröße des letzten Generationsausgabefensters.</summary>
        private Size ImageSizeAlt;
		/// <summary>Ausgabekoordinaten des letzten Generationsausgabefensters.</summary>
		private Point ImageKoordAlt;
        /// <summary>Kennzeichen, dass die Vorbereitung für die Ausgabe fertig ist.</summary>
        private bool vorbereitete_Ausgabe;
		/// <summary>Expandiertes Zellenarray für die Ebenenausgaben, vereinigt alle zeilenweise dargestellte Zellen einer Ebene.</summary>
		private short[] Ebenen_Zellenindizes;
		/// <summary>Expandiertes Farbwerte-Zellenarray für die Ebenenausgabe, vereinigt alle zeilenweise dargestellte Farben einer Ebene.</summary>
		private Color[] Ebenen_Zellenfarben;
        /// <summary>Aktuelle Generation zum Zeitpunkt der letzten geräteabhängigen Ausgabe der Generation im Projekttitel</summary>
        private int Symbol_Generation;

        /// <summary>
        /// Passes both globals objects to the EINGABE base and keeps them for this class as well.
        /// CLife3D_AUSGABE is not set here, but Ausgabe dereferences it, so it has to be assigned
        /// before the first output call.
        /// </summary>
        public AUSGABE(zenraTra.BASIS_GLOBALS BasisGlobals, CLIFE3D_GLOBALS CLife3DGlobals) : base(BasisGlobals, CLife3DGlobals)
		{
			this.BGlobals = BasisGlobals;
			this.CL3DGlobals = CLife3DGlobals;
		}


        /// <summary>Steuerungsmechanismus der Bildausgabe</summary>
        public void Ausgabe()
		{
            // With SymbolSize set, Iconverw updates the title or starts the notice, and any
            // pending Ausgabezwang request is dropped. The ZellenAnz check below is skipped on
            // this path, so output goes on even when there are no live cells.
            if (BGlobals.SymbolSize)
            {
                Iconverw(vorbereitete_Ausgabe);
                CL3DGlobals.Ausgabezwang = false;
            }
			else if (CL3DGlobals.ZellenAnz <= 0)
			{
				// Without live cells nothing is drawn: Aktion becomes N, and Ausg_Aktion and the
				// other step state are left as they are.
				CL3DGlobals.Aktion = CL3D_EINGABE_AKTIONEN.N;
				return;
			}
			// A forced output or bit 0 of Gen_0_Eing restarts the pass. Both requests are
			// consumed, HzAusgabezwang lets the step-width test below pass this time, and
			// Ausg_Aktion returns to 0 even if a pass was half done.
			if (CL3DGlobals.Ausgabezwang || (CLife3D_AUSGABE.Gen_0_Eing & 1) != 0)
			{
				CL3DGlobals.Ausgabezwang = false;
				HzAusgabezwang = true;
                if (CL3DGlobals.Generation == 0 && (CLife3D_AUSGABE.Gen_0_Eing & 1) != 0)
                {
                    // At generation 0 the view jumps to the middle layer, stored 1-based: with EbE
                    // = 2 and LbE = 9 this gives 2 + 7 / 2 + 1 = 6.
                    CLife3D_AUSGABE.AusgabeEbene = CLife3D_AUSGABE.EbE + (CLife3D_AUSGABE.LbE - CLife3D_AUSGABE.EbE) / 2 + 1;
                }
                // Masking with 254 clears bit 0, so the request fires once; it also drops any bits
                // above bit 7.
                CLife3D_AUSGABE.Gen_0_Eing &= 254;
                Ausg_Aktion = 0;
            }
            // Output happens when no step width is set, a pass is already running, output was
            // forced, the pattern is constant or alternating, or the generation is a multiple of
            // Schrittweite. The Schrittweite == 0 test comes first so the modulo never divides by
            // zero. With Schrittweite 5, generation 10 is drawn and generation 12 falls through to
            // the T action at the end.
            if (CL3DGlobals.Schrittweite == 0 || (Ausg_Aktion != 0 || HzAusgabezwang || CL3DGlobals.konstant || CL3DGlobals.alternierend) || CL3DGlobals.Generation % CL3DGlobals.Schrittweite <= 0)
			{
                if (Ausg_Aktion == 0)
                {
                    // Step 0 sets the next step first, resets the 256 palette usage flags, and
                    // builds the bitmaps and counters for the first layer of the pass.
                    Ausg_Aktion = 1;
                    Palettenfarben = new bool[256];
					CLife3D_AUSGABE.CL3DProcs.StatusBarText_Init(false);
                    Init_Ebenenausgabe(true);
                    // MatrMit works on rows (MatrixZeilen and FensterGr.Y) and MatrLR on columns;
                    // a nonzero FZGrNeu component replaces the pair for that axis with (2, 1).
                    // With MatrixZeilen 100 and FensterGr.Y 60, MatrMit starts as (3, 38).
                    Point MatrMit = new Point(3, CLife3D_AUSGABE.MatrixZeilen - CL3DGlobals.FensterGr.Y - 2);
                    Point MatrLR = new Point(3, CLife3D_AUSGABE.MatrixSpalten - CL3DGlobals.FensterGr.X - 2);
                    if (CLife3D_AUSGABE.FZGrNeu.X != 0)
                    {
                        MatrLR.X = 2;
                        MatrLR.Y = 1;
                    }
                    if (CLife3D_AUSGABE.FZGrNeu.Y != 0)
                    {
                        MatrMit.X = 2;
                        MatrMit.Y = 1;
                    }
                    // Bit 4 (value 16) of Gr_Init is handed to Rollbalkenverw as Raumges and
                    // cleared right after, so it reaches it once; the 0xffEF mask also clears
                    // everything above bit 15.
                    bool Raumges = 0 != (CL3DGlobals.Gr_Init & 16);
                    CL3DGlobals.Color3DLIFE.CL3DProcs.Rollbalkenverw(MatrMit, MatrLR, CL3DGlobals.MatrAusgNp, Raumges);
                    CL3DGlobals.Gr_Init &= 0xffEF;
                    return;
                }
				// Step 1 draws one row per call; Ebenenausgabe itself sets Ausg_Aktion to 2 once
				// the layer has no rows left.
				if (Ausg_Aktion == 1)
				{
					Ebenenausgabe();
					return;
				}
                // Step 2: unless a scroll bar redraw is pending, the remaining layer count and the
                // layer index drop together, by one at generation 0 or with no layer step,
                // otherwise by Ebenen_Schrittweite, and both can go below zero. With 8 layers
                // starting at index 9 and a step of 3, the layers drawn are 9, 6 and 3, after
                // which EbenenAnz is -1.
                if (!CLife3D_AUSGABE.Rollbalken_Grafik && EbenenAnz > 0)
                {
                    if (CL3DGlobals.Ebenen_Schrittweite == 0 || CL3DGlobals.Generation == 0)
                    {
                        EbenenAnz--;
                        EbenenIndex--;
                    }
                    else
                    {
                        EbenenAnz -= CL3DGlobals.Ebenen_Schrittweite;
                        EbenenIndex -= CL3DGlobals.Ebenen_Schrittweite;
                    }
                }
                // The forced flag lasts for one pass only.
                HzAusgabezwang = false;
                // When Rollbalken_Grafik is set, the counters above were left alone, so the same
                // layer is drawn again and Init_Ebenenausgabe rebuilds the bitmaps for it.
                if (EbenenAnz > 0)
                {
                    Ausg_Aktion = 1;
                    Init_Ebenenausgabe(false);
                    return;
                }
                // With SymbolSize set and a step width above 1 or one of the end states, the pass
                // is marked prepared and Ausg_Aktion stays 2. Each later call then lands here
                // again and calls Iconverw with true, until SymbolSize is cleared.
                if (BGlobals.SymbolSize)
                {
                    if (CL3DGlobals.Schrittweite > 1 || CL3DGlobals.alternierend || CL3DGlobals.ausgestorben || CL3DGlobals.konstant)
                    {
                        vorbereitete_Ausgabe = true;
                        return;
                    }
                }
                // End of a pass: the step state goes back to 0, Aktion becomes N and the pause
                // hold is released.
                vorbereitete_Ausgabe = false;

                Ausg_Aktion = 0;
                CL3DGlobals.Aktion = CL3D_EINGABE_AKTIONEN.N;
                BGlobals.Pause_Aussetzen = false;
                // A constant pattern ends the run unless Gestalten is active.
                if (CL3DGlobals.konstant && !CL3DGlobals.Gestalten)
                {
                    CL3DGlobals.Ende = true;
                }
                // For Ebenen_Darstellung 2 and from 4 on, a full pass is reported once here; with
                // no layer step, Ebenenausgabe writes no per-layer status in these modes.
                if (CL3DGlobals.Ebenen_Darstellung == 2 || CL3DGlobals.Ebenen_Darstellung >= 4)
                {
                    if (CL3DGlobals.AktGen == false && CL3DGlobals.GenNull == false)
                    {
                        CLife3D_AUSGABE.CL3DProcs.StatusBarText(ANWEISUNGSART.RASTERAUSG_BERECNG, CL3DGlobals.Aktion, CL3DGlobals.konstant, CL3DGlobals.alternierend, CL3DGlobals.ausgestorben,
                            CL3DGlobals.Generation, 0, CL3DGlobals.ZellenAnz, CL3DGlobals.MausZellenPos, CLife3D_AUSGABE.Gestalten_Neu);
                    }
                }
                CLife3D_AUSGABE.CL3DProcs.StatusBarText_Init(false);
                return;
			}
			// A generation skipped by the step width only sets action T and reinitialises the
			// status bar with true.
			CL3DGlobals.Aktion = CL3D_EINGABE_AKTIONEN.T;
            CLife3D_AUSGABE.CL3DProcs.StatusBarText_Init(true);
		}
        /// <summary>Initialisierung der Ausgabeparameter und Erzeugung des Ebenenbitmaps und Zeichengrafikobjekts.</summary>
        /// <param name="erste_EbenenBm">Kennzeichen, dass die erste Ebenenbitmap erzeugt wird.</param>
        private void Init_Ebenenausgabe(bool erste_EbenenBm)
        {
            // Zeilen restarts the row counter that the decimal row output uses for its y position.
            // The cell size and scale are copied so that Init_Matrixausgabe can rescale them for
            // this layer without changing the globals.
            Zeilen = 0;
            erste_Ebenenbitmap = erste_EbenenBm;
            Z_d_Ausgabe = CL3DGlobals.Zellen_d;
            ZPGr_Ausgabe = CL3DGlobals.ZPGr;
            if (erste_EbenenBm)
            {
                // AktGen or GenNull show only layer AusgabeEbene, which is 1-based, hence the -1.
                // Otherwise the pass runs from LbE down to EbE: EbE = 2 and LbE = 9 give 8 layers
                // starting at index 9.
                if (CL3DGlobals.AktGen || CL3DGlobals.GenNull)
                {
                    EbenenAnz = 1;
                    EbenenIndex = CLife3D_AUSGABE.AusgabeEbene - 1;
                }
                else
                {
                    EbenenAnz = CLife3D_AUSGABE.LbE - CLife3D_AUSGABE.EbE + 1;
                    EbenenIndex = CLife3D_AUSGABE.LbE;
                }
                if (CL3DGlobals.Dezimaler_Z_d)
                {
                    // The blend arrays are allocated fresh at the start of each pass and sized to
                    // the whole matrix, so what Fiktives_Ebenenfeld accumulates does not carry
                    // into the next pass.
                    Ebenen_Zellenindizes = new short[CLife3D_AUSGABE.MatrixZeilen * CLife3D_AUSGABE.MatrixSpalten];
                    Ebenen_Zellenfarben = new Color[CLife3D_AUSGABE.MatrixZeilen * CLife3D_AUSGABE.MatrixSpalten];
                }
            }
            Init_Matrixausgabe();
            // Ebenen_Init lets the contour row scan in the row routines run once, on the first row
            // drawn for this layer.
            Ebenen_Init = true;
            try
            {
                // New bitmaps are built only for the first layer and after a scroll bar change;
                // other layers keep drawing into the existing pair.
                if (erste_EbenenBm || CLife3D_AUSGABE.Rollbalken_Grafik)
                {
                    CLife3D_AUSGABE.Rollbalken_Grafik = false;
                    // The new bitmap and its Graphics are created before the old pair is disposed.
                    // GDIAusgabe is pointed at the layer bitmap, so the row routines draw off
                    // screen.
                    Bitmap NEbenenBitmap = new Bitmap(ImageSize.Width, ImageSize.Height, BGlobals.GDIPlus);
                    Graphics NEbenenGrafik = Graphics.FromImage(NEbenenBitmap);
                    if (null != EbenenBitmap)
                    {
                        EbenenBitmap.Dispose();
                        EbenenBitmap = null;
                    }
                    if (null != EbenenGrafik)
                    {
                        EbenenGrafik.Dispose();
                        EbenenGrafik = null;
                    }
                    EbenenBitmap = NEbenenBitmap;
                    EbenenGrafik = NEbenenGrafik;
                    GDIAusgabe = EbenenGrafik;

                    // The base bitmap covers the whole client area and collects every layer that
                    // Ebenenausgabe composes.
                    Size ClientBitSize = BGlobals.GDIPlusClientSize;
                    Bitmap NBasisBitmap = new Bitmap(ClientBitSize.Width, ClientBitSize.Height, BGlobals.GDIPlus);
                    Graphics NBitmapGrafik = Graphics.FromImage(NBasisBitmap);
                    if (null != BGlobals.BasisBitmap)
                    {
                        BGlobals.BasisBitmap.Dispose();
                        BGlobals.BasisBitmap = null;
                    }
                    if (null != BGlobals.BitmapGrafik)
                    {
                        BGlobals.BitmapGrafik.Dispose();
                        BGlobals.BitmapGrafik = null;
                    }
                    BGlobals.BasisBitmap = NBasisBitmap;
                    BGlobals.BitmapGrafik = NBitmapGrafik;
                    // Grafik_Anzeige marks that the off-screen objects exist; the error path
                    // checks it before releasing them.
                    BGlobals.Grafik_Anzeige = true;

                    // Raumfaktor is the layer depth per visible column and per visible row,
                    // clamped to 0.5 to 50. With LbE - EbE = 20 and SpaltenAnz = 10, X becomes 2;
                    // with 40 columns it becomes 0.5.
                    CL3DGlobals.Raumfaktor.X = Math.Max(0.5f, (float)(CLife3D_AUSGABE.LbE - CLife3D_AUSGABE.EbE) / (float)SpaltenAnz);
                    CL3DGlobals.Raumfaktor.X = Math.Min(CL3DGlobals.Raumfaktor.X, 50.0f);
                    CL3DGlobals.Raumfaktor.Y = Math.Max(0.5f, (float)(CLife3D_AUSGABE.LbE - CLife3D_AUSGABE.EbE) / (float)ZeilenAnz);
                    CL3DGlobals.Raumfaktor.Y = Math.Min(CL3DGlobals.Raumfaktor.Y, 50.0f);
                    CLife3D_AUSGABE.CL3DProcs.Raumgrafik(CL3DGlobals.Raumgrafik, CL3DGlobals.Raumfaktor, ref CL3DGlobals.RaumbodenRect, CL3DGlobals.Raumgrafik_Farbwechsel, out CLife3D_AUSGABE.Raumgrafik_3D);
                }
                // With a 3D room and colour mixing, the diffuser divisor is the remaining layer
                // count over the shorter visible side: 8 layers over min(20, 40) gives 0.4.
                if (CLife3D_AUSGABE.Raumgrafik_3D && CL3DGlobals.Farbmischung != 0)
                {
                    Diffuser_Ebenendivisor((float)EbenenAnz / Math.Min(ZeilenAnz, SpaltenAnz));
                }

                // Palette entry 0 is the background, so the layer bitmap starts empty; the same
                // colour is the key that Ebenenausgabe makes transparent.
                GDIAusgabe.Clear(CL3DGlobals.ZellenPal[0]);
            }
            catch
            {
                // Any failure while creating or clearing the bitmaps falls back to drawing
                // straight onto BGlobals.GDIPlus. The user is warned, the off-screen objects are
                // released and Grafik_Anzeige goes false; Ebenenausgabe then sees GDIAusgabe equal
                // to GDIPlus and skips composing.
                MessageBox.Show(CLIFE3D_TEXTE.MessageBoxTexte2[BGlobals.User_Language - 1, 0], CL3DGlobals.Color3DLIFE.Text,
                    MessageBoxButtons.OK, MessageBoxIcon.Warning, MessageBoxDefaultButton.Button1);
                if (BGlobals.Grafik_Anzeige)
                {
                    if (null != EbenenBitmap)
                    {
                        EbenenBitmap.Dispose();
                        EbenenBitmap = null;
                    }
                    if (null != EbenenGrafik)
                    {
                        EbenenGrafik.Dispose();
                        EbenenGrafik = null;
                    }
                    if (null != BGlobals.BasisBitmap)
                    {
                        BGlobals.BasisBitmap.Dispose();
                        BGlobals.BasisBitmap = null;
                    }
                    if (null != BGlobals.BitmapGrafik)
                    {
                        BGlobals.BitmapGrafik.Dispose();
                        BGlobals.BitmapGrafik = null;
                    }
                }
                BGlobals.Grafik_Anzeige = false;
                GDIAusgabe = BGlobals.GDIPlus;
                GDIAusgabe.Clear(CL3DGlobals.ZellenPal[0]);
            }
        }
        /// <summary>Initialisiert die Matrixausgabe, bestimmt die auszugebende Fenstergröße, die Koordinaten und Ausgaberanddaten.</summary>
        private void Init_Matrixausgabe()
        {
            // Works out which part of the occupied box EbS..LbS by EbZ..LbZ lies in the view,
            // which starts at the 1-based matrix position MatrAusgNp and is FensterGr cells wide
            // and high. It sets the start index, the counts and the pixel offset for the row
            // routines, then derives the screen rectangle ImageRect.
            Point LVZellenKoord;
            Size BitmapSize = Size.Empty;
            int LV_EbS;

            // When the box starts inside the view, drawing begins at its top-left cell. With
            // MatrAusgNp.X = 1, EbS = 4, LbS = 10, 50 visible columns and 6 pixels per cell, the
            // offset is (5 - 1) * 6 = 24 pixels and SpaltenAnz = 10 - 4 + 1 = 7.
            if (CLife3D_AUSGABE.EbS + 1 >= CL3DGlobals.MatrAusgNp.X)
            {
                // MatrixXIndex is a flat row-major index: row times MatrixSpalten plus column.
                MatrixXIndex = CLife3D_AUSGABE.EbZ * CLife3D_AUSGABE.MatrixSpalten + CLife3D_AUSGABE.EbS;
                LV_EbS = CLife3D_AUSGABE.EbS;
                // A ZPGr_Ausgabe above 4 is a whole pixel count per cell; otherwise the fractional
                // cell size Z_d_Ausgabe is used and the offset is truncated.
                if (ZPGr_Ausgabe > 4)
                {
                    ZellenKoord.X = (CLife3D_AUSGABE.EbS + 1 - CL3DGlobals.MatrAusgNp.X) * ZPGr_Ausgabe;
                }
                else
                {
                    ZellenKoord.X = (int)((CLife3D_AUSGABE.EbS + 1 - CL3DGlobals.MatrAusgNp.X) * Z_d_Ausgabe);
                }
                // If the box reaches past the right edge of the view, only the columns between the
                // box start and that edge are counted, with a minimum of 1.
                if (CLife3D_AUSGABE.LbS + 2 - CL3DGlobals.MatrAusgNp.X > CL3DGlobals.FensterGr.X)
                {
                    SpaltenAnz = Math.Max(1, CL3DGlobals.FensterGr.X - (CLife3D_AUSGABE.EbS + 1 - CL3DGlobals.MatrAusgNp.X));
                }
                else
                {
                    SpaltenAnz = CLife3D_AUSGABE.LbS - CLife3D_AUSGABE.EbS + 1;
                }
            }
            else
            {
                // When the box starts left of the view, drawing begins at the view's first column
                // at pixel 0 and counts the window width or the columns up to the box end, with a
                // minimum of 1.
                MatrixXIndex = CLife3D_AUSGABE.EbZ * CLife3D_AUSGABE.MatrixSpalten + CL3DGlobals.MatrAusgNp.X - 1;
                LV_EbS = CL3DGlobals.MatrAusgNp.X - 1;
                ZellenKoord.X = 0;
                if (CLife3D_AUSGABE.LbS + 2 - CL3DGlobals.MatrAusgNp.X > CL3DGlobals.FensterGr.X)
                {
                    SpaltenAnz = CL3DGlobals.FensterGr.X;
                }
                else
                {
                    SpaltenAnz = Math.Max(1, CLife3D_AUSGABE.LbS + 2 - CL3DGlobals.MatrAusgNp.X);
                }
            }
            // Rows follow the same rules; ZproZIndex is the matrix row of the first output row.
            if (CLife3D_AUSGABE.EbZ + 1 >= CL3DGlobals.MatrAusgNp.Y)
            {
                ZproZIndex = CLife3D_AUSGABE.EbZ;
                if (ZPGr_Ausgabe > 4)
                {
                    ZellenKoord.Y = (CLife3D_AUSGABE.EbZ + 1 - CL3DGlobals.MatrAusgNp.Y) * ZPGr_Ausgabe;
                }
                else
                {
                    ZellenKoord.Y = (int)((CLife3D_AUSGABE.EbZ + 1 - CL3DGlobals.MatrAusgNp.Y) * Z_d_Ausgabe);
                }
                if (CLife3D_AUSGABE.LbZ + 2 - CL3DGlobals.MatrAusgNp.Y > CL3DGlobals.FensterGr.Y)
                {
                    ZeilenAnz = Math.Max(1, CL3DGlobals.FensterGr.Y - (CLife3D_AUSGABE.EbZ + 1 - CL3DGlobals.MatrAusgNp.Y));
                }
                else
                {
                    ZeilenAnz = CLife3D_AUSGABE.LbZ - CLife3D_AUSGABE.EbZ + 1;
                }
            }
            else
            {
                ZproZIndex = CL3DGlobals.MatrAusgNp.Y - 1;
                ZellenKoord.Y = 0;
                if (CLife3D_AUSGABE.LbZ + 2 - CL3DGlobals.MatrAusgNp.Y > CL3DGlobals.FensterGr.Y)
                {
                    ZeilenAnz = CL3DGlobals.FensterGr.Y;
                }
                else
                {
                    ZeilenAnz = Math.Max(1, CLife3D_AUSGABE.LbZ + 2 - CL3DGlobals.MatrAusgNp.Y);
                }
                // MatrixXIndex still points at row EbZ here, so it is moved down to the view's
                // first row: with EbZ = 3 and MatrAusgNp.Y = 10 that is 6 rows.
                MatrixXIndex += (CL3DGlobals.MatrAusgNp.Y - CLife3D_AUSGABE.EbZ - 1) * CLife3D_AUSGABE.MatrixSpalten;
            }

            // Bitmap size: at 6 pixels per cell, 7 columns give 42 pixels; with Z_d_Ausgabe = 2.5
            // they give (int)(17.5 + 1) = 18.
            if (ZPGr_Ausgabe > 4)
            {
                BitmapSize.Width = ZPGr_Ausgabe * SpaltenAnz;
                BitmapSize.Height = ZPGr_Ausgabe * ZeilenAnz;
            }
            else
            {
                BitmapSize.Width = (int)(SpaltenAnz * Z_d_Ausgabe + 1);
                BitmapSize.Height = (int)(ZeilenAnz * Z_d_Ausgabe + 1);
            }
            if (CL3DGlobals.Grafikmodus == ANZEIGEN) // linke Rahmenbegrenzung
            {
                BitmapSize.Width += CL3DGlobals.ClHalbe2;
            }
            // Perspective factors: raummitab comes from the layers still to draw and raumakt from
            // the full depth LbE - EbE, each taken per visible column or row plus 1. With 11
            // layers left and 10 columns, raummitab.X is 0.5 * 10 / 10 + 1 = 1.5.
            PointF raummitab = new PointF()
            {
                X = 0.5f * (EbenenAnz - 1) / SpaltenAnz + 1,
                Y = 0.5f * (EbenenAnz - 1) / ZeilenAnz + 1
            };
            PointF raumakt = new PointF()
            {
                X = 0.5f * (CLife3D_AUSGABE.LbE - CLife3D_AUSGABE.EbE) / SpaltenAnz + 1,
                Y = 0.5f * (CLife3D_AUSGABE.LbE - CLife3D_AUSGABE.EbE) / ZeilenAnz + 1
            };
            LVZellenKoord = ZellenKoord;
            ImageKoord = LVZellenKoord;
            ImageSize = BitmapSize;
            // From the second layer on, unless paused, the rectangle keeps the previous layer's
            // smaller origin and larger size, so it covers at least the area last drawn.
            if (!erste_Ebenenbitmap && !BGlobals.Pause_Aussetzen)
            {
                if (LVZellenKoord.X > ImageKoordAlt.X)
                {
                    ImageKoord.X = ImageKoordAlt.X;
                }
                if (LVZellenKoord.Y > ImageKoordAlt.Y)
                {
                    ImageKoord.Y = ImageKoordAlt.Y;
                }
                if (BitmapSize.Width < ImageSizeAlt.Width)
                {
                    ImageSize.Width = ImageSizeAlt.Width;
                }
                if (BitmapSize.Height < ImageSizeAlt.Height)
                {
                    ImageSize.Height = ImageSizeAlt.Height;
                }
            }
            // The remembered size is one cell larger than this layer's bitmap: 42 + 6 = 48 pixels
            // at 6 pixels per cell.
            ImageKoordAlt = LVZellenKoord;
            if (ZPGr_Ausgabe > 4)
            {
                ImageSizeAlt.Width = BitmapSize.Width + ZPGr_Ausgabe;
                ImageSizeAlt.Height = BitmapSize.Height + ZPGr_Ausgabe;
            }
            else
            {
                ImageSizeAlt.Width = (int)(BitmapSize.Width + Z_d_Ausgabe + 1);
                ImageSizeAlt.Height = (int)(BitmapSize.Height + Z_d_Ausgabe + 1);
            }

            // The cell position restarts at 0 because the row routines draw into the layer bitmap
            // from its origin; the screen position is held only in ImageRect.
            ZellenKoord.X = ZellenKoord.Y = 0;
            ImageRect = new Rectangle(ImageKoord.X, ImageKoord.Y, ImageSize.Width, ImageSize.Height);
            // The rectangle is clipped to the client area but stays at least 5 pixels wide and
            // high, even when its origin lies beyond the edge.
            if (ImageRect.Width + ImageKoord.X > BGlobals.GDIPlusClientSize.Width)
            {
                ImageRect.Width = ImageSize.Width = Math.Max(5, BGlobals.GDIPlusClientSize.Width - ImageKoord.X);
            }
            if (ImageRect.Height + ImageKoord.Y > BGlobals.GDIPlusClientSize.Height)
            {
                ImageRect.Height = ImageSize.Height = Math.Max(5, BGlobals.GDIPlusClientSize.Height - ImageKoord.Y);
            }
            // Display modes from 3 on, when a full pass runs, shrink or move ImageRect by the
            // space the depth takes.
            if (CL3DGlobals.Ebenen_Darstellung >= 3 && CL3DGlobals.AktGen == false && CL3DGlobals.GenNull == false)
            {
                PointF Raumges, Raumbm, Scrollbm;
                // When the view cuts the box, the cell size is divided by the larger perspective
                // factor and floored at 0.1. The loop then finds the first index whose
                // EDITANZ_DEZI entry is not below that size, stopping at 66, and takes Z_D_DEZI
                // and ZPGR_DEZI at that index; a size of 3 at factor 1.5 enters the search as 2.
                if (SpaltenAnz < CLife3D_AUSGABE.LbS - CLife3D_AUSGABE.EbS || ZeilenAnz < CLife3D_AUSGABE.LbZ - CLife3D_AUSGABE.EbZ)
                {
                    Bitmapberechnung = true; // für drehen aktivieren
                    Z_d_Ausgabe /= Math.Max(raummitab.X, raummitab.Y);
                    Z_d_Ausgabe = Math.Max(Z_d_Ausgabe, 0.1f);
                    int i = 0;
                    while (i < 66 && CLIFE3D_GLOBALS.EDITANZ_DEZI[i] < Z_d_Ausgabe)
                    {
                        i++;
                    }
                    Z_d_Ausgabe = CLIFE3D_GLOBALS.Z_D_DEZI[i];
                    ZPGr_Ausgabe = CLIFE3D_GLOBALS.ZPGR_DEZI[i];
                    Size NeuBitmapSize = new Size(ImageSize.Width, ImageSize.Height);
                    int MatrixSpaltenS, MatrixZeilenZ;
                    // The frame width is removed before counting how many matrix cells fit at the
                    // new scale.
                    if (CL3DGlobals.Grafikmodus == ANZEIGEN)
                    {
                        NeuBitmapSize.Width -= CL3DGlobals.ClHalbe2;
                    }
                    // Cells that fit: the pixel count is divided by the pixels per cell or by the
                    // fractional size. A ZPGr of 0 or less means that many cells per pixel, so the
                    // count is multiplied instead: 120 pixels at ZPGr -2 hold 240 cells.
                    if (ZPGr_Ausgabe > 4)
                    {
                        MatrixSpaltenS = NeuBitmapSize.Width / ZPGr_Ausgabe;
                        MatrixZeilenZ = NeuBitmapSize.Height / ZPGr_Ausgabe;
                    }
                    else
                    {
                        if (CL3DGlobals.Dezimaler_Z_d)
                        {
                            MatrixSpaltenS = (int)(NeuBitmapSize.Width / Z_d_Ausgabe);
                            MatrixZeilenZ = (int)(NeuBitmapSize.Height / Z_d_Ausgabe);
                        }
                        else
                        {
                            if (ZPGr_Ausgabe > 0)
                            {
                                MatrixSpaltenS = NeuBitmapSize.Width / ZPGr_Ausgabe;
                                MatrixZeilenZ = NeuBitmapSize.Height / ZPGr_Ausgabe;
                            }
                            else
                            {
                                MatrixSpaltenS = NeuBitmapSize.Width * (-ZPGr_Ausgabe);
                                MatrixZeilenZ = NeuBitmapSize.Height * (-ZPGr_Ausgabe);
                            }
                        }
                    }
                    // The counts are rebuilt from the box extent, measured from the chosen start
                    // column and row, then capped to what fits.
                    SpaltenAnz = CLife3D_AUSGABE.LbS - LV_EbS + 1;
                    ZeilenAnz = CLife3D_AUSGABE.LbZ - ZproZIndex + 1;
                    if (SpaltenAnz > MatrixSpaltenS)
                    {
                        SpaltenAnz = MatrixSpaltenS;
                    }
                    if (ZeilenAnz > MatrixZeilenZ)
                    {
                        ZeilenAnz = MatrixZeilenZ;
                    }
                }
                else
                {
                    Bitmapberechnung = false;
                }
                Raumges = PointF.Empty;
                Raumbm = PointF.Empty;
                Scrollbm = PointF.Empty;

                // Raumges and Raumbm are the pixels lost to perspective: 300 pixels at factor 1.5
                // leave 200, so 100 go to depth.
                Raumges.X = ImageRect.Width - ImageRect.Width / raummitab.X;
                Raumges.Y = ImageRect.Height - ImageRect.Height / raummitab.Y;
                Raumbm.X = ImageRect.Width - ImageRect.Width / raumakt.X;
                Raumbm.Y = ImageRect.Height - ImageRect.Height / raumakt.Y;

                if (CL3DGlobals.Ebenen_Darstellung >= 5)
                {
                    // Scrollbm is half the difference between the full-depth shrink and the
                    // remaining-depth shrink. Mode 5 keeps the origin no further right or down
                    // than a fifth of RaumbodenRect and then shifts it by the larger Scrollbm
                    // component; the size shrinks only when Bitmapberechnung is off.
                    Scrollbm.X = (Raumbm.X - Raumges.X) / 2;
                    Scrollbm.Y = (Raumbm.Y - Raumges.Y) / 2;
                    if (CL3DGlobals.Ebenen_Darstellung == 5)
                    {
                        Point Wandgrenze = new Point()
                        {
                            X = CL3DGlobals.RaumbodenRect.Width / 5,
                            Y = CL3DGlobals.RaumbodenRect.Height / 5
                        };
                        if (Wandgrenze.X < ImageRect.X)
                        {
                            ImageRect.X = Wandgrenze.X;
                        }
                        if (Wandgrenze.Y < ImageRect.Y)
                        {
                            ImageRect.Y = Wandgrenze.Y;
                        }
                        ImageRect.X += (int)(Math.Max(Scrollbm.X, Scrollbm.Y));
                        ImageRect.Y += (int)(Math.Max(Scrollbm.X, Scrollbm.Y));
                        if (!Bitmapberechnung)
                        {
                            ImageRect.Width -= (int)(Raumges.X + Scrollbm.X);
                            ImageRect.Height -= (int)(Raumges.Y + Scrollbm.Y);
                        }
                    }
                    else
                    {
                        // Modes above 5 push the rectangle right or down until its far edge
                        // reaches to within a fifth of RaumbodenRect of the client's right or
                        // bottom edge, then shift it by Raumges.
                        Point Wandgrenze = new Point()
                        {
                            X = BGlobals.GDIPlusClientSize.Width - CL3DGlobals.RaumbodenRect.Width / 5,
                            Y = BGlobals.GDIPlusClientSize.Height - CL3DGlobals.RaumbodenRect.Height / 5
                        };
                        Wandgrenze.X -= ImageRect.Width;
                        Wandgrenze.Y -= ImageRect.Height;
                        if (Wandgrenze.X > ImageRect.X)
                        {
                            ImageRect.X = Wandgrenze.X;
                        }
                        if (Wandgrenze.Y > ImageRect.Y)
                        {
                            ImageRect.Y = Wandgrenze.Y;
                        }
                        ImageRect.X += (int)Raumges.X;
                        ImageRect.Y += (int)Raumges.Y;
                        if (!Bitmapberechnung)
                        {
                            ImageRect.Width -= (int)(Raumges.X + Scrollbm.X);
                            ImageRect.Height -= (int)(Raumges.Y + Scrollbm.Y);
                        }
                    }
                }
                else if (CL3DGlobals.Ebenen_Darstellung == 3 || CL3DGlobals.Ebenen_Darstellung == 4)
                {
                    // Modes 3 and 4 centre the shrink: with Raumges.X = 100, the left edge moves
                    // by 50 and the width drops by 100.
                    ImageRect.X += (int)Math.Ceiling(Raumges.X / 2);
                    ImageRect.Y += (int)Math.Ceiling(Raumges.Y / 2);
                    ImageRect.Width -= (int)Math.Floor(Raumges.X);
                    ImageRect.Height -= (int)Math.Floor(Raumges.Y);
                }
                // Sizes are clamped to one pixel, so later drawing never gets a zero or negative
                // rectangle.
                if (ImageRect.Width < 1)
                {
                    ImageRect.Width = 1;
                }
                if (ImageRect.Height < 1)
                {
                    ImageRect.Height = 1;
                }
                if (ImageSize.Width < 1)
                {
                    ImageSize.Width = 1;
                }
                if (ImageSize.Height < 1)
                {
                    ImageSize.Height = 1;
                }
            }
        }
		/// <summary>
		/// Does one unit of layer work per call. While rows remain, it draws the next row;
		/// otherwise it puts the finished layer bitmap onto the base bitmap and, depending on layer
		/// step, display mode and pause, onto the screen, reports the layer and sets Ausg_Aktion to
		/// 2. Exceptions are logged, not rethrown.
		/// </summary>
		private void Ebenenausgabe()
		{
			try
			{
				if (ZeilenAnz > 0)
				{
					// The decimal path runs whenever Dezimaler_Z_d is on; it can merge several
					// matrix cells into one output cell and blend layers.
					if (CL3DGlobals.Dezimaler_Z_d)
					{
						ZeilenAusg_Dezimal(CL3DGlobals.Farbmischung);
					}
					else
					{
						ZeilenAusg_Einfach();
					}
				}
				else
				{
                    if (CL3DGlobals.Grafikmodus == ANZEIGEN) // Ausgabe des Nulllinienrahmens
                    {
                        // The frame line sits at ClHalbe2 - 1 on the screen, or at half the layer
                        // bitmap width when drawing off screen.
                        Pen RahmenPen = new Pen(CL3DGlobals.ZellenPal[FARBCODE.MittelGrau]);
                        if (GDIAusgabe == BGlobals.GDIPlus)
                        {
                            GDIAusgabe.DrawLine(RahmenPen, CL3DGlobals.ClHalbe2 - 1, 0, CL3DGlobals.ClHalbe2 - 1, BGlobals.GDIPlusClientSize.Height);
                        }
                        else
                        {
                            GDIAusgabe.DrawLine(RahmenPen, ImageSize.Width / 2, 0, ImageSize.Width / 2, ImageSize.Height);
                        }
                        RahmenPen.Dispose();
                    }

                    if (GDIAusgabe != BGlobals.GDIPlus)
					{
						ImageAttributes bm_trans = new ImageAttributes();

						// Background pixels become transparent only in modes 2 and from 4 on, and
						// only when a room graphic is shown or this is not the first layer, so
						// what earlier layers left on the base bitmap shows through.
						if (CL3DGlobals.Raumgrafik != 0 || !erste_Ebenenbitmap)
						{
                            if (CL3DGlobals.Ebenen_Darstellung == 2 || CL3DGlobals.Ebenen_Darstellung >= 4)
                            {
                                bm_trans.SetColorKey(CL3DGlobals.ZellenPal[0], CL3DGlobals.ZellenPal[0]);
                            }
                        }
						// The layer is composed onto BasisBitmap in every case; the screen gets
						// either the layer alone or the whole base bitmap.
						BGlobals.BitmapGrafik.DrawImage(EbenenBitmap, ImageRect, 0, 0, ImageSize.Width, ImageSize.Height, GraphicsUnit.Pixel, bm_trans);
						// Ebenen_Ausgaben counts composed layers; in this class it is only
						// incremented.
						CL3DGlobals.Ebenen_Ausgaben++;
						if (!BGlobals.SymbolSize)
						{
							if (erste_Ebenenbitmap && CL3DGlobals.Ebenen_Schrittweite > 0)
							{
								BGlobals.GDIPlus.DrawImage(BGlobals.BasisBitmap, 0, 0);
							}
							else
							{
                                // Otherwise, unless paused, the layer alone goes to the screen
                                // when a layer step is set or the mode is 1 or 3. With no layer
                                // step in the other modes, the screen gets the base bitmap only
                                // after the last layer (EbenenAnz - 1 <= 0), so the finished
                                // composite appears at once.
                                if (!BGlobals.Pause_Aussetzen && (CL3DGlobals.Ebenen_Schrittweite != 0 || CL3DGlobals.Ebenen_Darstellung == 1 || CL3DGlobals.Ebenen_Darstellung == 3))
								{
									BGlobals.GDIPlus.DrawImage(EbenenBitmap, ImageRect, 0, 0, ImageSize.Width, ImageSize.Height, GraphicsUnit.Pixel, bm_trans);
								}
								else if ((BGlobals.Pause_Aussetzen && (CL3DGlobals.Ebenen_Schrittweite > 0 || CL3DGlobals.Ebenen_Darstellung == 1 || CL3DGlobals.Ebenen_Darstellung == 3)) || (CL3DGlobals.Ebenen_Schrittweite == 0 && EbenenAnz - 1 <= 0))
								{
									BGlobals.GDIPlus.DrawImage(BGlobals.BasisBitmap, 0, 0);
								}
							}
						}
						bm_trans.Dispose();
					}
					// AusgabeEbene is stored 1-based, the inverse of the -1 in Init_Ebenenausgabe.
					CLife3D_AUSGABE.AusgabeEbene = EbenenIndex + 1;
					if (CL3DGlobals.Ebenen_Schrittweite != 0 || CL3DGlobals.Ebenen_Darstellung == 1 || CL3DGlobals.Ebenen_Darstellung == 3
						|| CL3DGlobals.AktGen || CL3DGlobals.GenNull)
					{
						// The layer's cell count is the sum of its per-row counts ZproZ from LbZ
						// down to EbZ.
						int Ebenenzellen = 0;
						for (int i = CLife3D_AUSGABE.LbZ; i >= CLife3D_AUSGABE.EbZ; i--)
						{
							Ebenenzellen += CLife3D_AUSGABE.ZproZ[EbenenIndex, i];
						}
						// When a single layer is shown, the status uses the MBAUSG action instead
						// of the current one.
						int Aktionsanweisung = CL3DGlobals.Aktion;
						if (CL3DGlobals.AktGen || CL3DGlobals.GenNull)
						{
							Aktionsanweisung = CL3D_EINGABE_AKTIONEN.MBAUSG;
						}
						CL3DGlobals.Color3DLIFE.CL3DProcs.StatusBarText(ANWEISUNGSART.ANZEIGE_EBENENWECHSEL, Aktionsanweisung, CL3DGlobals.konstant, CL3DGlobals.alternierend,
							CL3DGlobals.ausgestorben, CL3DGlobals.Generation, CLife3D_AUSGABE.AusgabeEbene, Ebenenzellen, CL3DGlobals.MausZellenPos, CLife3D_AUSGABE.Gestalten_Neu);
					}
					// During a pause, Aktion is left untouched. A layer step, or a scroll redraw
					// in modes 1 and 3, releases the pause so the next step can go on.
					if (!BGlobals.Pause_Aussetzen)
					{
						CL3DGlobals.Aktion = CL3D_EINGABE_AKTIONEN.AKTION;
					}
					if (CL3DGlobals.Ebenen_Schrittweite != 0 || (CLife3D_AUSGABE.Rollbalken_Grafik && (CL3DGlobals.Ebenen_Darstellung == 1 || CL3DGlobals.Ebenen_Darstellung == 3)))
					{
						BGlobals.Pause_Aussetzen = false;
					}
					Ausg_Aktion = 2;
				}
			}
			catch (Exception e)
			{
				BGlobals.BPrj.Ausnahmeprotokollierung(e, true);
            }
		}
        /// <summary>Betreut die Programmitelanzeige und die Blinkmeldung</summary>
        /// <param name="Vorb_Ausgabe">Kennzeichen, dass die Vorbereitung für die Ausgabe fertig ist.</param>
        private void Iconverw(bool Vorb_Ausgabe)
        {
            try
            {
                // The title shows "G. " plus the generation and is rewritten only when the
                // generation differs from the one last shown.
                if (!Vorb_Ausgabe && CL3DGlobals.Generation != Symbol_Generation)
                {
                    CL3DGlobals.Color3DLIFE.Titeltext("G. " + CL3DGlobals.Generation.ToString(), true);
                    Symbol_Generation = CL3DGlobals.Generation;
                }
                // Once output is prepared, a one-second System.Timers.Timer is started; its
                // Elapsed handler runs on a pool thread because no SynchronizingObject is set, and
                // then a modal notice is shown. Blinker is set before the notice, so the repeated
                // calls from Ausgabe create no further timers.
                if (Vorb_Ausgabe && !CL3DGlobals.Blinker)
                {
                    CL3DGlobals.BlinkerTimer = new System.Timers.Timer();
                    CL3DGlobals.BlinkerTimer.Interval = 1000;
                    CL3DGlobals.BlinkerTimer.Elapsed += new System.Timers.ElapsedEventHandler(CL3DGlobals.Color3DLIFE.BlinkerTimerHandler);
                    CL3DGlobals.BlinkerTimer.Enabled = true;
                    CL3DGlobals.Tonsignal = 0;
                    CL3DGlobals.Blinker = true;

                    MessageBox.Show(CLIFE3D_TEXTE.MessageBoxTexte[BGlobals.User_Language - 1, 11],
                        CLIFE3D_TEXTE.ProjektTexte[BGlobals.User_Language - 1, 0], MessageBoxButtons.OK, MessageBoxIcon.Information, MessageBoxDefaultButton.Button1);
                }
            }
            catch (Exception e)
            {
                BGlobals.BPrj.Ausnahmeprotokollierung(e, true);
            }
        }
		/// <summary>Zeichnet die zeilenweisen Ausgaben in die Ebenenbitmap.</summary>
		private void ZeilenAusg_Einfach()
		{
            // Draws one output row per call and advances the row state. For ZPGr_Ausgabe below 0,
            // only every -ZPGr_Ausgabe-th matrix cell along the row and down the rows is read,
            // each giving one pixel.
            int RandMasken = 0;
            short LV_MatrixX;
			bool Raender = CL3DGlobals.nur_Konturen;
			int ErsteSpRand = -1;
			int LetzteSpRand = -1;
			// Rows whose ZproZ count is 0 are skipped inside this call, so a layer with few
			// occupied rows needs fewer calls. With ZPGr_Ausgabe = -2, each skip moves two matrix
			// rows and one pixel.
			while (ZeilenAnz > 0 && CLife3D_AUSGABE.ZproZ[EbenenIndex, ZproZIndex] == 0)
			{
				if (ZPGr_Ausgabe < 0)
				{
					ZproZIndex -= ZPGr_Ausgabe;
					ZeilenAnz += ZPGr_Ausgabe;
					ZellenKoord.Y++;
					MatrixXIndex += CLife3D_AUSGABE.MatrixSpalten * (-ZPGr_Ausgabe);
				}
				else
				{
					ZproZIndex++;
					ZeilenAnz--;
					ZellenKoord.Y += ZPGr_Ausgabe;
					MatrixXIndex += CLife3D_AUSGABE.MatrixSpalten;
				}
			}
			// Contours are not used when a single layer is shown via AktGen or GenNull.
			if (CL3DGlobals.AktGen || CL3DGlobals.GenNull)
			{
				Raender = false;
			}
			// On a layer's first drawn row, the remaining row counts of the first and last
			// occupied rows are recorded; rows are later matched by ZeilenAnz, not by index. With
			// 10 rows left and occupied rows at positions 3 and 7, EbZ_Ausgabe = 8 and LbZ_Ausgabe
			// = 4.
			if (Raender && Ebenen_Init)
			{
				int LVZproZix = ZproZIndex;
				LbZ_Ausgabe = EbZ_Ausgabe = 0;
				int LV_ZeilenAnz = ZeilenAnz;
				while (LV_ZeilenAnz > 0)
				{
					if (CLife3D_AUSGABE.ZproZ[EbenenIndex, LVZproZix] != 0)
					{
						if (EbZ_Ausgabe == 0)
						{
							EbZ_Ausgabe = LV_ZeilenAnz;
						}
						LbZ_Ausgabe = LV_ZeilenAnz;
					}
					if (ZPGr_Ausgabe < 0)
					{
						LVZproZix -= ZPGr_Ausgabe;
						LV_ZeilenAnz += ZPGr_Ausgabe;
					}
					else
					{
						LVZproZix++;
						LV_ZeilenAnz--;
					}
				}
				Ebenen_Init = false;
			}
			// On inner layers, the first and last occupied columns of this row are found, again as
			// remaining column counts; the outer layers LbE and EbE are drawn in full.
			if (Raender && EbenenIndex != CLife3D_AUSGABE.LbE && EbenenIndex != CLife3D_AUSGABE.EbE)
			{
				int LVMatrixXIndex = MatrixXIndex;
				int LVSpaltenAnz = SpaltenAnz;
				while (LVSpaltenAnz > 0)
				{
					LV_MatrixX = CLife3D_AUSGABE.MatrixX[EbenenIndex, LVMatrixXIndex];
                    if ((LV_MatrixX & WERTEMASKEN.ZELLSETZEN2) != 0)
					{
						if (ErsteSpRand < 0)
						{
							ErsteSpRand = LVSpaltenAnz;
						}
						LetzteSpRand = LVSpaltenAnz;
					}
					if (ZPGr_Ausgabe < 0)
					{
						LVSpaltenAnz += ZPGr_Ausgabe;
						LVMatrixXIndex -= ZPGr_Ausgabe;
					}
					else
					{
						LVSpaltenAnz--;
						LVMatrixXIndex++;
					}
				}
			}
            // Drawing walks a copy of the pixel position and of the column count, but advances
            // MatrixXIndex itself, which the row advance below relies on.
            int LVSpaltenAnz2 = SpaltenAnz;
			Point LVZellenKoord = ZellenKoord;
            if (ZeilenAnz > 0)
            {
                // A cell is drawn if it is set and either contours are off, it lies on an outer
                // layer, it is the first or last occupied column of the row, or it lies in the
                // first or last occupied row.
                while (LVSpaltenAnz2 > 0)
                {
                    LV_MatrixX = CLife3D_AUSGABE.MatrixX[EbenenIndex, MatrixXIndex];
                    if ((LV_MatrixX & WERTEMASKEN.ZELLSETZEN2) != 0
                        && (!Raender || (Raender && (EbenenIndex == CLife3D_AUSGABE.LbE || EbenenIndex == CLife3D_AUSGABE.EbE || LVSpaltenAnz2 == LetzteSpRand || LVSpaltenAnz2 == ErsteSpRand || ZeilenAnz == LbZ_Ausgabe || ZeilenAnz == EbZ_Ausgabe))))
                    {
                        CLife3D_AUSGABE.MatrixX[EbenenIndex, MatrixXIndex] |= WERTEMASKEN.ZELLSETZEN1; // Zel-Ausgabekennz. bitsetzen welches das ganze Array für die lokale Bearbeitung und Ausgabezwecke bekommt
                        // Above 2 pixels per cell, in display modes ANZEIGEN and ANZEIGEN_UMR, the
                        // set state of the right neighbour and of the left, lower and right cells
                        // in the next row goes to Zellenausgabe as border bits.
                        if (Z_d_Ausgabe > 2)
                        {
                            if (CL3DGlobals.Grafikmodus == ANZEIGEN || CL3DGlobals.Grafikmodus == ANZEIGEN_UMR)
                            {
                                RandMasken = 0;
                                if ((CLife3D_AUSGABE.MatrixX[EbenenIndex, MatrixXIndex + CLife3D_AUSGABE.MatrixSpalten - 1] & WERTEMASKEN.ZELLSETZEN2) != 0) { RandMasken |= KOPFTEILMASKEN.ZELLRAENDER_1; }
                                if ((CLife3D_AUSGABE.MatrixX[EbenenIndex, MatrixXIndex + CLife3D_AUSGABE.MatrixSpalten] & WERTEMASKEN.ZELLSETZEN2) != 0) { RandMasken |= KOPFTEILMASKEN.ZELLRAENDER_2; }
                                if ((CLife3D_AUSGABE.MatrixX[EbenenIndex, MatrixXIndex + CLife3D_AUSGABE.MatrixSpalten + 1] & WERTEMASKEN.ZELLSETZEN2) != 0) { RandMasken |= KOPFTEILMASKEN.ZELLRAENDER_4; }
                                if ((CLife3D_AUSGABE.MatrixX[EbenenIndex, MatrixXIndex + 1] & WERTEMASKEN.ZELLSETZEN2) != 0) { RandMasken |= KOPFTEILMASKEN.ZELLRAENDER_8; }
                            }
                        }
                        CLife3D_AUSGABE.Zellenfarbe(LV_MatrixX, out Color Farbe, out _);
                        CLife3D_AUSGABE.Zellenausgabe(CL3DGlobals.Zellenausgabemodus, GDIAusgabe, EbenenBitmap, RandMasken, LVZellenKoord, ZPGr_Ausgabe, Z_d_Ausgabe, true, Farbe, false);
                    }
                    else
                    {
                        // Cells that are not drawn lose the ZELLSETZEN1 bit that drawn cells get,
                        // so the bit follows the latest output of each visited cell.
                        LV_MatrixX &= WERTEMASKEN.ZELLVERLOESCHEN1;
                        CLife3D_AUSGABE.MatrixX[EbenenIndex, MatrixXIndex] = LV_MatrixX;
                    }
                    if (ZPGr_Ausgabe < 0)
                    {
                        LVZellenKoord.X++;
                        LVSpaltenAnz2 += ZPGr_Ausgabe;
                        MatrixXIndex -= ZPGr_Ausgabe;
                    }
                    else
                    {
                        LVZellenKoord.X += ZPGr_Ausgabe;
                        LVSpaltenAnz2--;
                        MatrixXIndex++;
                    }
                }
            }
            // With ZPGr_Ausgabe >= 0, the column loop added SpaltenAnz, so adding MatrixSpalten -
            // SpaltenAnz (100 - 7 = 93) lands on the next row's start. With ZPGr_Ausgabe = -2 and
            // 7 columns, the loop made 4 steps of 2 and left LVSpaltenAnz2 at -1, so -1 - 7
            // cancels the 8 and 2 * MatrixSpalten moves two rows down.
            if (ZeilenAnz > 0)
            {
                if (ZPGr_Ausgabe < 0)
                {
                    ZeilenAnz += ZPGr_Ausgabe;
                    ZproZIndex -= ZPGr_Ausgabe;
                    ZellenKoord.Y++;
                    MatrixXIndex += LVSpaltenAnz2;
                    MatrixXIndex += (-ZPGr_Ausgabe * CLife3D_AUSGABE.MatrixSpalten) - SpaltenAnz;
                }
                else
                {
                    ZeilenAnz--;
                    ZproZIndex++;
                    ZellenKoord.Y += ZPGr_Ausgabe;
                    MatrixXIndex += CLife3D_AUSGABE.MatrixSpalten - SpaltenAnz;
                }
            }
        }
		/// <summary>Zeichnet die zeilenweisen Ausgaben in die Ebenenbitmap.</summary>
		/// <param name="Farbmischung">Gibt an, ob die Individualfarben zu allen für die aktuelle Ebene relevanten Zellen gemischt auszugeben sind, wenn > 0.</param>
        private void ZeilenAusg_Dezimal(int Farbmischung)
        {
            // Draws one output row in which each output cell stands for a group of matrix cells.
            // All cells of the row are first reduced in parallel, then contours are found and the
            // cells are drawn in order. Unlike ZeilenAusg_Einfach, empty rows are not skipped, and
            // the y position comes from the Zeilen counter.
            int RestSpalten, AusgabeSpalten;
            int WahreSpalte = 0;
            bool Raender = CL3DGlobals.nur_Konturen;
            int ErsteSpRand = -1;
            int LetzteSpRand = -1;
            Point LVZellenKoord = Point.Empty;
            LVZellenKoord.X = ZellenKoord.X;
            // The y position is recomputed from the row number each time, so truncating a
            // fractional cell size never adds up: row 3 at 2.5 pixels starts at 7.
            if (ZPGr_Ausgabe > 4)
            {
                LVZellenKoord.Y = ZellenKoord.Y + Zeilen * ZPGr_Ausgabe;
            }
            else
            {
                LVZellenKoord.Y = ZellenKoord.Y + (int)(Zeilen * Z_d_Ausgabe);
            }
            RestSpalten = AusgabeSpalten = SpaltenAnz;
            // For ZPGr_Ausgabe below 0, the output column count is SpaltenAnz divided by the group
            // width, rounded up: 7 columns at -3 give 3 output columns and leave RestSpalten at
            // -2, which the row advance uses.
            if (ZPGr_Ausgabe < 0)
            {
                AusgabeSpalten = 0;
                while (RestSpalten > 0)
                {
                    RestSpalten += ZPGr_Ausgabe;
                    AusgabeSpalten++;
                }
            }
            short[] ZeilenInhalt = new short[AusgabeSpalten];
            Color[] ZeilenFarben = new Color[AusgabeSpalten];
            int[] ZeilenNachbarn = new int[AusgabeSpalten];
            // Each index writes only its own slots of the three row arrays; MatrixXIndex and the
            // other fields read here change only after the loop.
            Parallel.For(0, AusgabeSpalten, i =>
            {
                ZeilenInhalt[i] = Fiktives_Matrixfeld(EbenenIndex, MatrixXIndex, i, Farbmischung, out ZeilenFarben[i], out ZeilenNachbarn[i], ZeilenAnz, CLife3D_AUSGABE.MatrixSpalten);
                // Layers are blended except in modes 1 and 3.
                if (CL3DGlobals.Ebenen_Darstellung != 1 && CL3DGlobals.Ebenen_Darstellung != 3)
                {
                    Fiktives_Ebenenfeld(i, Farbmischung, ref ZeilenInhalt[i], ref ZeilenFarben[i]);
                }
            });
            if (CL3DGlobals.AktGen || CL3DGlobals.GenNull)
            {
                Raender = false;
            }
            if (Raender && Ebenen_Init)
            {
                int LV_ZProZ = ZproZIndex;
                LbZ_Ausgabe = EbZ_Ausgabe = 0;
                int LV_ZeilenAnz = ZeilenAnz;
                while (LV_ZeilenAnz > 0)
                {
                    if (CLife3D_AUSGABE.ZproZ[EbenenIndex, LV_ZProZ] != 0)
                    {
                        if (EbZ_Ausgabe == 0)
                        {
                            EbZ_Ausgabe = LV_ZeilenAnz;
                        }
                        LbZ_Ausgabe = LV_ZeilenAnz;
                    }
                    if (ZPGr_Ausgabe < 0)
                    {
                        LV_ZeilenAnz += ZPGr_Ausgabe;
                        LV_ZProZ -= ZPGr_Ausgabe;
                    }
                    else
                    {
                        LV_ZeilenAnz--;
                        LV_ZProZ++;
                    }
                }
                Ebenen_Init = false;
            }
            // Here the first and last occupied columns are kept as output column numbers counted
            // from 0, not as remaining counts as in ZeilenAusg_Einfach; the raw MatrixX cell at
            // each group start decides.
            if (Raender && EbenenIndex != CLife3D_AUSGABE.LbE && EbenenIndex != CLife3D_AUSGABE.EbE)
            {
                int tempMatrixX = MatrixXIndex;
                for (int Spalte = 0; Spalte < AusgabeSpalten; Spalte++)
                {
                    if ((CLife3D_AUSGABE.MatrixX[EbenenIndex, tempMatrixX] & WERTEMASKEN.ZELLSETZEN2) != 0)
                    {
                        if (ErsteSpRand < 0)
                        {
                            ErsteSpRand = Spalte;
                        }
                        LetzteSpRand = Spalte;
                    }
                    if (ZPGr_Ausgabe < 0)
                    {
                        tempMatrixX -= ZPGr_Ausgabe;
                    }
                    else
                    {
                        tempMatrixX++;
                    }
                }
            }
            for (int Spalte = 0; Spalte < AusgabeSpalten; Spalte++)
            {
                // Drawing uses the reduced value, not the raw cell. With Farbmischung 1 the mixed
                // colour from Fiktives_Matrixfeld is used; otherwise the palette colour of the
                // reduced index is used.
                if ((ZeilenInhalt[Spalte] & WERTEMASKEN.ZELLSETZEN2) != 0
                    && (!Raender || (Raender && (EbenenIndex == CLife3D_AUSGABE.LbE || EbenenIndex == CLife3D_AUSGABE.EbE || Spalte == LetzteSpRand || Spalte == ErsteSpRand || ZeilenAnz == LbZ_Ausgabe || ZeilenAnz == EbZ_Ausgabe))))
                {
                    CLife3D_AUSGABE.MatrixX[EbenenIndex, MatrixXIndex] |= WERTEMASKEN.ZELLSETZEN1; // Zel-Ausgabekennz. bitsetzen welches das ganze Array für die lokale Bearbeitung und Ausgabezwecke bekommt
                    if (Farbmischung == 1)
                    {
                        CLife3D_AUSGABE.Zellenausgabe(CL3DGlobals.Zellenausgabemodus, GDIAusgabe, EbenenBitmap, ZeilenNachbarn[Spalte], LVZellenKoord, ZPGr_Ausgabe, Z_d_Ausgabe, true, ZeilenFarben[Spalte], false);
                    }
                    else
                    {
                        CLife3D_AUSGABE.Zellenfarbe(ZeilenInhalt[Spalte], out Color Farbe, out _);
                        CLife3D_AUSGABE.Zellenausgabe(CL3DGlobals.Zellenausgabemodus, GDIAusgabe, EbenenBitmap, ZeilenNachbarn[Spalte], LVZellenKoord, ZPGr_Ausgabe, Z_d_Ausgabe, true, Farbe, false);
                    }
                }
                else
                {
                    // Only the first matrix cell of each group gets ZELLSETZEN1 set or cleared;
                    // the other cells of the group keep theirs.
                    CLife3D_AUSGABE.MatrixX[EbenenIndex, MatrixXIndex] &= WERTEMASKEN.ZELLVERLOESCHEN1;
                }
                // WahreSpalte counts the matrix columns covered so far, and for fractional sizes x
                // is recomputed from it: after 5 columns at 1.5 pixels, x is 7.
                if (ZPGr_Ausgabe < 0)
                {
                    WahreSpalte -= ZPGr_Ausgabe;
                    MatrixXIndex -= ZPGr_Ausgabe;
                }
                else
                {
                    WahreSpalte++;
                    MatrixXIndex++;
                }
                if (ZPGr_Ausgabe > 4)
                {
                    LVZellenKoord.X += ZPGr_Ausgabe;
                }
                else
                {
                    LVZellenKoord.X = ZellenKoord.X + (int)(WahreSpalte * Z_d_Ausgabe);
                }
            }
            // Row advance works as in ZeilenAusg_Einfach, with RestSpalten as the leftover count;
            // Zeilen grows by the matrix rows consumed, for example by 3 at ZPGr_Ausgabe = -3.
            if (ZeilenAnz > 0)
            {
                if (ZPGr_Ausgabe < 0)
                {
                    ZeilenAnz += ZPGr_Ausgabe;
                    Zeilen -= ZPGr_Ausgabe;
                    ZproZIndex -= ZPGr_Ausgabe;
                    MatrixXIndex += RestSpalten;
                    MatrixXIndex += (-ZPGr_Ausgabe * CLife3D_AUSGABE.MatrixSpalten) - SpaltenAnz;
                }
                else
                {
                    ZeilenAnz--;
                    Zeilen++;
                    ZproZIndex++;
                    MatrixXIndex += CLife3D_AUSGABE.MatrixSpalten - SpaltenAnz;
                }
            }
        }
        /// <summary>Liefert den Ausgabeindex für das zu druckende Matrixfeld bei Dezimalgrafikausgabe, also Gesamtnachbarn je nach ZPGr_Ausgabe und Graustufe nach Restzellenmittelwert.</summary>
        /// <param name="Ebenen_Index">Index der aktuellen Ausgabeebene.</param>
        /// <param name="MatrixX_Index">Ausgangsindex auf das Matrixfeld, welches Ausgangspunkt der Mittelwert- und Nachbarnberechnung sein soll.</param>
        /// <param name="Ausgabespalte">Aktuelle Spaltenposition in der Ausgabezeile, für ZPGr_Ausgabe < 0 subtraktiv.</param>
        /// <param name="Farbmischung">Gibt an, ob die Individualfarben zu allen für die aktuelle Ebene relevanten Zellen gemischt auszugeben sind, wenn > 0.</param>
        /// <param name="Farbmittelwert">Rückgabeparameter, Farbwert.</param>
        /// <param name="Nachbarn">Rückgabeparameter, Nachbarbits.</param>
        /// <param name="Zeilen_Anz">Aktuell noch zu druckende Zeilen.</param>
        /// <param name="MatrixSpalten">Anzahl der Matrixspalten nach Systeminit.</param>
        /// <returns>Zellwert mit gemitteltem Farbindex.</returns>
        public short Fiktives_Matrixfeld(int Ebenen_Index, int MatrixX_Index, int Ausgabespalte, int Farbmischung, out Color Farbmittelwert, out int Nachbarn, int Zeilen_Anz, int MatrixSpalten)
        {
            // Reduces the cells one output cell stands for to a single value. The colour bytes of
            // the first cell and its sampled neighbours are averaged and put back in bits 8 to 15
            // with ZELLSETZEN2, the mixed colour is returned in Farbmittelwert, and Nachbarn gets
            // the border bits. Below 4 pixels per cell the right, lower and lower-right cells are
            // read, and below 0.5 further columns are read in rounds tied to Z_D_DEZI.
            int FarbIndex = 0, Zaehler = 0, GesamtZZ, Gesamtwert = 0;
            int i, j, k, Zeilenversatz, LVMaZeilen;
            int Farbindexsumme = 0;
            Color Zellfarbe = Color.Black;
            Color Nachbarfarbe;
            Color Mittelwerte_Summand = Color.Black;
            float LV_Z_d_Ausgabe = Z_d_Ausgabe;
            bool Indexsetz = false;
            int ZellAnzaehler = 0;
            short LV_MatrixX;
            Farbmittelwert = Zellfarbe;
            Nachbarn = 0;
            try
            {
                if (ZPGr_Ausgabe < 0)
                {
                    // For ZPGr_Ausgabe < 0 each output pixel covers -ZPGr_Ausgabe matrix cells, so
                    // the i-th output column starts at i * (-ZPGr_Ausgabe) cells; with
                    // ZPGr_Ausgabe = -3 and Ausgabespalte = 4 the index advances by 12.
                    MatrixX_Index -= ZPGr_Ausgabe * Ausgabespalte;
                }
                else
                {
                    MatrixX_Index += Ausgabespalte;
                }
                // These are the same border bits as in ZeilenAusg_Einfach, taken from the group's
                // first cell.
                if (Z_d_Ausgabe > 2)
                {
                    if (CL3DGlobals.Grafikmodus == ANZEIGEN || CL3DGlobals.Grafikmodus == ANZEIGEN_UMR)
                    {
                        if ((CLife3D_AUSGABE.MatrixX[Ebenen_Index, MatrixX_Index + CLife3D_AUSGABE.MatrixSpalten - 1] & WERTEMASKEN.ZELLSETZEN2) != 0) { Nachbarn |= KOPFTEILMASKEN.ZELLRAENDER_1; }
                        if ((CLife3D_AUSGABE.MatrixX[Ebenen_Index, MatrixX_Index + CLife3D_AUSGABE.MatrixSpalten] & WERTEMASKEN.ZELLSETZEN2) != 0) { Nachbarn |= KOPFTEILMASKEN.ZELLRAENDER_2; }
                        if ((CLife3D_AUSGABE.MatrixX[Ebenen_Index, MatrixX_Index + CLife3D_AUSGABE.MatrixSpalten + 1] & WERTEMASKEN.ZELLSETZEN2) != 0) { Nachbarn |= KOPFTEILMASKEN.ZELLRAENDER_4; }
                        if ((CLife3D_AUSGABE.MatrixX[Ebenen_Index, MatrixX_Index + 1] & WERTEMASKEN.ZELLSETZEN2) != 0) { Nachbarn |= KOPFTEILMASKEN.ZELLRAENDER_8; }
                    }
                }
                // A set first cell counts once in ZellAnzaehler and gives the starting colour
                // index; with mixing, its palette colour becomes the base colour.
                LV_MatrixX = CLife3D_AUSGABE.MatrixX[Ebenen_Index, MatrixX_Index];
                if ((LV_MatrixX & WERTEMASKEN.ZELLSETZEN2) != 0)
                {
                    Indexsetz = true;
                    ZellAnzaehler++;
                    FarbIndex = (LV_MatrixX >> 8) & 0x00ff;
                    if (Farbmischung != 0)
                    {
                        CLife3D_AUSGABE.Zellenfarbe(LV_MatrixX, out Zellfarbe, out _);
                    }
                }
                // The right cell is read in every case; the lower and lower-right cells are read
                // only while more than one row is left. The lower-right cell adds to the colour
                // mix only when Farbmischung is 1.
                if (LV_Z_d_Ausgabe < 4)
                {
                    LV_MatrixX = CLife3D_AUSGABE.MatrixX[Ebenen_Index, MatrixX_Index + 1];    // rechte Zelle
                    if ((LV_MatrixX & WERTEMASKEN.ZELLSETZEN2) != 0)
                    {
                        Zaehler++;
                        Gesamtwert += (LV_MatrixX >> 8) & 0x00ff;
                        if (Farbmischung != 0)
                        {
                            CLife3D_AUSGABE.Zellenfarbe(LV_MatrixX, out Nachbarfarbe, out _);
                            Mittelwerte_Summand = Nachbarfarbe;
                        }
                    }
                    if (Zeilen_Anz > 1)
                    {
                        LV_MatrixX = CLife3D_AUSGABE.MatrixX[Ebenen_Index, MatrixX_Index + MatrixSpalten];    // untere Zelle
                        if ((LV_MatrixX & WERTEMASKEN.ZELLSETZEN2) != 0)
                        {
                            Zaehler++;
                            Gesamtwert += (LV_MatrixX >> 8) & 0x00ff;
                            if (Farbmischung != 0)
                            {
                                CLife3D_AUSGABE.Zellenfarbe(LV_MatrixX, out Nachbarfarbe, out _);
                                if (Zaehler > 1)
                                {
                                    Mittelwerte_Summand = CLIFE3D_PROCS.Color_Add(Mittelwerte_Summand, Nachbarfarbe);
                                }
                                else
                                {
                                    Mittelwerte_Summand = Nachbarfarbe;
                                }
                            }
                        }
                        LV_MatrixX = CLife3D_AUSGABE.MatrixX[Ebenen_Index, MatrixX_Index + MatrixSpalten + 1];    // rechte Eckzelle
                        if ((LV_MatrixX & WERTEMASKEN.ZELLSETZEN2) != 0)
                        {
                            Zaehler++;
                            Gesamtwert += (LV_MatrixX >> 8) & 0x00ff;
                            if (Farbmischung != 0)
                            {
                                CLife3D_AUSGABE.Zellenfarbe(LV_MatrixX, out Nachbarfarbe, out _);
                                if (Farbmischung == 1)
                                {
                                    if (Zaehler > 1)
                                    {
                                        Mittelwerte_Summand = CLIFE3D_PROCS.Color_Add(Mittelwerte_Summand, Nachbarfarbe);
                                    }
                                    else
                                    {
                                        Mittelwerte_Summand = Nachbarfarbe;
                                    }
                                }
                            }
                        }
                    }
                }
                // Neighbours change the result only for a fractional cell size, where their
                // average counts as one more contribution. With a cell index of 40 and neighbours
                // 20 and 60, FarbIndex becomes 40 + 40 = 80 over 2 contributions, which gives 40
                // after the division below.
                if (Zaehler == 0 || LV_Z_d_Ausgabe % 1 == 0)
                {
                    Farbmittelwert = Zellfarbe;
                }
                else
                {
                    ZellAnzaehler++;
                    FarbIndex = FarbIndex + Gesamtwert / Zaehler;
                    if (Farbmischung != 0)
                    {
                        // The mixed colour is the cell's colour combined with the neighbours' via
                        // Color_Add, or the neighbours' alone if the first cell is empty.
                        if (Indexsetz)
                        {
                            Farbmittelwert = CLIFE3D_PROCS.Color_Add(Zellfarbe, Mittelwerte_Summand);
                        }
                        else
                        {
                            Farbmittelwert = Mittelwerte_Summand;
                        }
                    }
                }
                // Above 0.5, the output cell is set only if its first cell is, and neighbours only
                // shade it; at exactly 0.5, any set contribution is enough.
                if (LV_Z_d_Ausgabe > 0.5)
                {
                    if (Indexsetz)
                    {
                        FarbIndex /= ZellAnzaehler;
                        FarbIndex <<= 8;
                        FarbIndex |= WERTEMASKEN.ZELLSETZEN2;
                    }
                    else
                    {
                        FarbIndex = 0;
                    }
                    return (short)FarbIndex;
                }
                else if (LV_Z_d_Ausgabe >= 0.5)
                {
                    if (ZellAnzaehler > 0)
                    {
                        FarbIndex /= ZellAnzaehler;
                        FarbIndex <<= 8;
                        FarbIndex |= WERTEMASKEN.ZELLSETZEN2;
                    }
                    else
                    {
                        FarbIndex = 0;
                    }
                    return (short)FarbIndex;
                }
                else
                {
                    // Below 0.5, rounds run for k from 7 down. Column offset j starts at 2 and
                    // LVMaZeilen at 5, growing by 1 and 2 per round, until Z_d_Ausgabe reaches
                    // Z_D_DEZI[k]; each round with a set cell adds its average as one more
                    // contribution.
                    j = 0x02;
                    LVMaZeilen = 0x05;
                    for (k = 7; k >= 0; k--)
                    {
                        int LV_MatrixSpaltenrand = j;
                        Zeilenversatz = 0;
                        Farbindexsumme = Zaehler = 0;
                        Mittelwerte_Summand = Color.Black;
                        GesamtZZ = Zeilen_Anz;
                        // Within a round, column j is read at row offsets 0 up to j and then at
                        // row j for the remaining samples: j = 2 with 5 samples reads rows 0, 1,
                        // 2, 2, 2. GesamtZZ ends the round early when the rows left to print run
                        // out, so with 2 rows left only rows 0 and 1 are read.
                        for (i = 0; i < LVMaZeilen; i++)
                        {
                            LV_MatrixX = CLife3D_AUSGABE.MatrixX[Ebenen_Index, MatrixX_Index + j + Zeilenversatz * MatrixSpalten];
                            if ((LV_MatrixX & WERTEMASKEN.ZELLSETZEN2) != 0)
                            {
                                Zaehler++;
                                Farbindexsumme += (LV_MatrixX >> 8) & 0x00ff;
                                if (Farbmischung != 0)
                                {
                                    CLife3D_AUSGABE.Zellenfarbe(LV_MatrixX, out Nachbarfarbe, out _);
                                    if (Zaehler > 1)
                                    {
                                        Mittelwerte_Summand = CLIFE3D_PROCS.Color_Add(Mittelwerte_Summand, Nachbarfarbe);
                                    }
                                    else
                                    {
                                        Mittelwerte_Summand = Nachbarfarbe;
                                    }
                                }
                            }
                            if (Zeilenversatz < LV_MatrixSpaltenrand)
                            {
                                Zeilenversatz++;
                                GesamtZZ--;
                            }
                            else
                            {
                                LV_MatrixSpaltenrand--;
                            }
                            if (GesamtZZ <= 0)
                            {
                                break;
                            }
                        }
                        // Rounds without a set cell add nothing and do not count as a
                        // contribution.
                        if (Zaehler > 0)
                        {
                            ZellAnzaehler++;
                            FarbIndex += Farbindexsumme / Zaehler;
                            if (Farbmischung != 0)
                            {
                                Farbmittelwert = CLIFE3D_PROCS.Color_Add(Farbmittelwert, Mittelwerte_Summand);
                            }
                        }
                        // The result is normalised and returned in the first round whose threshold
                        // is met.
                        if (LV_Z_d_Ausgabe >= CLIFE3D_GLOBALS.Z_D_DEZI[k])
                        {
                            if (ZellAnzaehler > 0)
                            {
                                FarbIndex /= ZellAnzaehler;
                                FarbIndex <<= 8;
                                FarbIndex |= WERTEMASKEN.ZELLSETZEN2;
                            }
                            else
                            {
                                FarbIndex = 0;
                            }
                            break;
                        }
                        else
                        {
                            j++;
                            LVMaZeilen += 2;
                        }
                    }
                    return (short)FarbIndex;
                }
            }
            catch (Exception e)
            {
                // On an exception, the value built so far is returned as it stands, after logging.
                BGlobals.BPrj.Ausnahmeprotokollierung(e, true);
                return (short)FarbIndex;
            }
        }
        /// <summary>Mischt Farbindex und Farbwert mit den in den Ebenenarrays gespeicherten Werten und legt das Ergebnis dort ab.</summary>
        /// <param name="Ausgabespalte">Aktuelle Zielposition.</param>
        /// <param name="Farbmischung">Festlegung, ob der mittlere Farbwert aus den Mischungsfarben der aktuelle ist.</param>
        /// <param name="FarbIndex">Aktuelle zu verändernde Farbindex.</param>
        /// <param name="Farbmittelwert">Aktuelle zu verändernde Farbmittelwert.</param>
        private void Fiktives_Ebenenfeld(int Ausgabespalte, int Farbmischung, ref short FarbIndex, ref Color Farbmittelwert)
        {
            // Blends one output column's value with what earlier layers of this pass stored at the
            // same slot of Ebenen_Zellenindizes and Ebenen_Zellenfarben, and stores the result.
            // The slot is CLife3D_AUSGABE.MatrixXIndex plus the column, scaled by the group width
            // when ZPGr_Ausgabe is below 0.
            int LVMatrixX = CLife3D_AUSGABE.MatrixXIndex;
            if (ZPGr_Ausgabe < 0)
            {
                LVMatrixX -= ZPGr_Ausgabe * Ausgabespalte;
            }
            else
            {
                LVMatrixX += Ausgabespalte;
            }
            try
            {
                // When both are set, the colour bytes are averaged (100 and 50 give 75) and the
                // stored entry is replaced, so each new layer weighs as much as all earlier ones
                // together.
                if ((Ebenen_Zellenindizes[LVMatrixX] & WERTEMASKEN.ZELLSETZEN2) != 0)
                {
                    if ((FarbIndex & WERTEMASKEN.ZELLSETZEN2) != 0)
                    {
                        int Farbbyte_Zelle = FarbIndex;
                        Farbbyte_Zelle >>= 8;
                        Farbbyte_Zelle &= 0x00ff;
                        int Farbbyte_Ebene = Ebenen_Zellenindizes[LVMatrixX];
                        Farbbyte_Ebene >>= 8;
                        Farbbyte_Ebene &= 0x00ff;
                        Farbbyte_Zelle = (Farbbyte_Zelle + Farbbyte_Ebene) / 2;
                        Farbbyte_Zelle <<= 8;
                        FarbIndex = (short)Farbbyte_Zelle;
                        FarbIndex |= WERTEMASKEN.ZELLSETZEN2;
                        Ebenen_Zellenindizes[LVMatrixX] = FarbIndex;
                        // The stored colour is replaced by the current one even when Farbmischung
                        // is 0; with mixing, the current colour is first combined with the stored
                        // one.
                        if (Farbmischung != 0)
                        {
                            Farbmittelwert = CLIFE3D_PROCS.Color_Add(Farbmittelwert, Ebenen_Zellenfarben[LVMatrixX]);
                        }
                        Ebenen_Zellenfarben[LVMatrixX] = Farbmittelwert;
                    }
                }
                else
                {
                    // A set value at an empty slot is stored unchanged. An empty value leaves both
                    // the slot and the returned value untouched, so that cell is not drawn for
                    // this layer.
                    if ((FarbIndex & WERTEMASKEN.ZELLSETZEN2) != 0)
                    {
                        Ebenen_Zellenindizes[LVMatrixX] = FarbIndex;
                        Ebenen_Zellenfarben[LVMatrixX] = Farbmittelwert;
                    }
                }
            }
            catch (Exception e)
            {
                BGlobals.BPrj.Ausnahmeprotokollierung(e, true);
            }
        }
    }
}
