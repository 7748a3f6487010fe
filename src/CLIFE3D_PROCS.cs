using System;
using System.Drawing;
using System.IO;
using System.Text;
using System.Windows.Forms;

using zenraTra;

namespace CL3D
{
    /// <summary>
    /// Prozeduren des Hauptfensters: Statuszeile, Aufbau, Maus und Rollbalken, Zellengröße,
    /// Regelrahmen, Gestaltungsdateien, Startmodelle, Paletten und Raumgrafik.
    /// </summary>
    [CLSCompliant(true)]
    public class CLIFE3D_PROCS
    {
        private readonly BASIS_GLOBALS BGlobals;
        private readonly CLIFE3D_GLOBALS CL3DGlobals;

        /// <summary>
        /// Texte der Statuszeile: 0 Generation, 1 Ebene, 2 Zellen, 3 Zelle, 4 Generation 0 eingeben,
        /// 5 Zelleneingabe, 6 Pause, 7 konstant, 8 alternierend, 9 ausgestorben, 10 läuft
        /// </summary>
        private static readonly string[,] StatusTexte =
        {
            { "Generation", "Ebene", "Zellen", "Zelle", "Generation 0 eingeben", "Zelleneingabe", "Pause", "konstant", "alternierend", "ausgestorben", "läuft" },
            { "Generation", "Layer", "Cells", "Cell", "Generation 0 input", "Cell input", "Pause", "constant", "alternating", "died out", "running" },
            { "Generación", "Capa", "Células", "Célula", "Entrada generación 0", "Entrada de células", "Pausa", "constante", "alternante", "extinguido", "en marcha" },
            { "Geração", "Camada", "Celas", "Cela", "Introduzir geração 0", "Introduzir celas", "Pausa", "constante", "alternante", "extinto", "em curso" },
            { "Generazione", "Strato", "Celle", "Cella", "Entrata generazione 0", "Entrata celle", "Pausa", "costante", "alternante", "estinto", "in corso" },
            { "Génération", "Couche", "Cellules", "Cellule", "Entrée génération 0", "Entrée de cellules", "Pause", "constant", "alternant", "éteint", "en cours" },
        };

        public CLIFE3D_PROCS(BASIS_GLOBALS BasisGlobals, CLIFE3D_GLOBALS CLife3DGlobals)
        {
            BGlobals = BasisGlobals;
            CL3DGlobals = CLife3DGlobals;
        }

        private CLIFE3D Modell => CL3DGlobals.Color3DLIFE.CLife3D;

#region Statuszeile
        /// <summary>
        /// Baut die Statuszeile des Programmes (Zustand, Generation, Ebene, Zellen, Zelle unter der Maus) über der
        /// Hinweiszeile. Die Eingabetaste rechnet Fensterkoordinaten mit der Höhe dieser Leiste in Koordinaten der
        /// Zeichenfläche um; die Leiste ist darum so hoch wie das Hauptmenü über der Zeichenfläche.
        /// </summary>
        public void ErzeugeCLife3DStatusBar(ref StatusStrip StatusBar)
        {
            if (StatusBar == null)
            {
                StatusBar = new StatusStrip { Dock = DockStyle.Bottom, SizingGrip = false, AutoSize = false };
                for (int i = 0; i < 5; i++)
                {
                    StatusBar.Items.Add(new ToolStripStatusLabel { Spring = i == 0, TextAlign = ContentAlignment.MiddleLeft, BorderSides = ToolStripStatusLabelBorderSides.Left });
                }
                CL3DGlobals.Color3DLIFE.Controls.Add(StatusBar);
                // zwischen Hinweiszeile und Rollbalken
                CL3DGlobals.Color3DLIFE.Controls.SetChildIndex(StatusBar, CL3DGlobals.Color3DLIFE.Controls.GetChildIndex(BGlobals.StBar));
            }
            StatusBar.Height = BGlobals.HauptMenue.Height;
            StatusBarText_Init(false);
        }

        /// <summary>
        /// Schreibt die Statuszeile; Anweisung 65535 erneuert alle Felder, RASTERAUSG_BERECNG die Werte der
        /// ganzen Generation, ANZEIGE_EBENENWECHSEL die der ausgegebenen Ebene.
        /// </summary>
        public void StatusBarText(int Anweisung, int Aktion, bool konstant, bool alternierend, bool ausgestorben, int Generation, int Ebene, long Zellen, Point MausZellenPos, int Gestalten_Neu)
        {
            StatusStrip Leiste = CL3DGlobals.CLife3D_StBar;
            if (Leiste == null || Leiste.Items.Count < 5)
            {
                return;
            }
            int Sprache = BGlobals.User_Language - 1;
            int Zustand = 10;
            if (CL3DGlobals.GenNull)
            {
                Zustand = 4;
            }
            else if (CL3DGlobals.AktGen)
            {
                Zustand = 5;
            }
            else if (ausgestorben)
            {
                Zustand = 9;
            }
            else if (konstant)
            {
                Zustand = 7;
            }
            else if (alternierend)
            {
                Zustand = 8;
            }
            else if (BGlobals.Pause)
            {
                Zustand = 6;
            }
            Leiste.Items[0].Text = StatusTexte[Sprache, Zustand];
            Leiste.Items[1].Text = StatusTexte[Sprache, 0] + ": " + Generation;
            if (Anweisung != ANWEISUNGSART.RASTERAUSG_BERECNG)
            {
                Leiste.Items[2].Text = StatusTexte[Sprache, 1] + ": " + (Ebene > 0 ? Ebene.ToString() : "-");
            }
            Leiste.Items[3].Text = StatusTexte[Sprache, 2] + ": " + Zellen;
            if (Anweisung == 65535)
            {
                Leiste.Items[4].Text = StatusTexte[Sprache, 3] + ": " + MausZellenPos.X + ", " + MausZellenPos.Y;
            }
        }

        /// <summary>
        /// Leert den Menühinweis und schreibt die Statuszeile aus dem aktuellen Stand; mit nur_Generation
        /// (übersprungene Generationen) nur den Generationenzähler.
        /// </summary>
        public void StatusBarText_Init(bool nur_Generation)
        {
            if (BGlobals.StBar != null && BGlobals.StBar.Items.Count > 0)
            {
                BGlobals.StBar.Items[0].Text = "";
            }
            if (nur_Generation)
            {
                if (CL3DGlobals.CLife3D_StBar != null && CL3DGlobals.CLife3D_StBar.Items.Count > 1)
                {
                    CL3DGlobals.CLife3D_StBar.Items[1].Text = StatusTexte[BGlobals.User_Language - 1, 0] + ": " + CL3DGlobals.Generation;
                }
                return;
            }
            StatusBarText(65535, CL3DGlobals.Aktion, CL3DGlobals.konstant, CL3DGlobals.alternierend, CL3DGlobals.ausgestorben, CL3DGlobals.Generation, Modell == null ? 0 : Modell.AusgabeEbene, CL3DGlobals.ZellenAnz, CL3DGlobals.MausZellenPos, Modell == null ? 0 : Modell.Gestalten_Neu);
        }
#endregion

#region Aufbau und Kontrolle
        /// <summary>
        /// Erster Aufbau beim Laden: Regelrahmen, Matrix, Ausschnitt und der Beginn in der Eingabe der Generation 0.
        /// </summary>
        public void Aufbauen()
        {
            CL3DGlobals.RR_Dateiname = CL3DGlobals.ProgOrdnerpfad + @"\RegelRahmenTexte.txt";
            if (CL3DGlobals.RRDateiname.Length == 0 || !File.Exists(CL3DGlobals.RRDateiname.ToString()))
            {
                CL3DGlobals.RRDateiname.Clear().Append(CL3DGlobals.RR_Dateiname);
            }
            Regelrahmen_lesen();

            Size Flaeche = BGlobals.GDIPlusClientSize;
            int Spalten = Math.Max(128, (int)(Flaeche.Width / CL3DGlobals.Zellen_d) + 8);
            int Zeilen = Math.Max(128, (int)(Flaeche.Height / CL3DGlobals.Zellen_d) + 8);
            Modell.Matrix_anlegen(64, Zeilen, Spalten);
            Zellen_d_Array_Index(0);
            CL3DGlobals.MatrAusgNp = new Point((Spalten - CL3DGlobals.FensterGr.X) / 2, (Zeilen - CL3DGlobals.FensterGr.Y) / 2);

            CL3DGlobals.GenNull = CL3DGlobals.HzGenNull = true;
            CL3DGlobals.Ausgabezwang = true;
            StatusBarText_Init(false);
        }

        /// <summary>
        /// Liest die Regelrahmen aus RRDateiname (eine Zeile je Regelrahmen) in RRAdr und wählt den von RRIndex.
        /// </summary>
        public void Regelrahmen_lesen()
        {
            string[] Zeilen = File.Exists(CL3DGlobals.RRDateiname.ToString()) ? File.ReadAllLines(CL3DGlobals.RRDateiname.ToString()) : new string[0];
            int k = 0;
            foreach (string Zeile in Zeilen)
            {
                if (k < 25 && Zeile.Trim().Length > 0)
                {
                    CL3DGlobals.RRAdr[k++].Clear().Append(Zeile.Trim());
                }
            }
            CL3DGlobals.RRAnzahl = k;
            CL3DGlobals.RRDateititel.Clear().Append(Dateititel(CL3DGlobals.RRDateiname.ToString()));
            RREingUmw(ref CL3DGlobals.RRLeben, ref CL3DGlobals.RRNeue, CL3DGlobals.RRAdr[CL3DGlobals.RRIndex].ToString());
        }

        /// <summary>
        /// Der Dateiname ohne den Programmordner, wenn die Datei in ihm liegt; sonst der ganze Pfad.
        /// </summary>
        private string Dateititel(string Dateiname)
        {
            return Dateiname.StartsWith(CL3DGlobals.ProgOrdnerpfad, StringComparison.Ordinal) ? Dateiname.Substring(CL3DGlobals.ProgOrdnerpfad.Length).TrimStart('\\', '/') : Dateiname;
        }

        /// <summary>
        /// Bringt die aus der Einstellungsdatei gelesenen Werte in ihre gültigen Bereiche.
        /// </summary>
        public void Programm_Init_Kontrolle()
        {
            CLIFE3D_GLOBALS G = CL3DGlobals;
            if (G.Grafikmodus < 202 || G.Grafikmodus > 204)
            {
                G.Grafikmodus = 202;
            }
            if (G.PalettenListenIndex < 0 || G.PalettenListenIndex >= G.Paletten.Length)
            {
                G.PalettenListenIndex = 0;
            }
            G.Mindestzeit = Math.Max(0, G.Mindestzeit);
            G.RRIndex = Math.Max(0, Math.Min(G.RRIndex, 24));
            if (G.Ebenen_Darstellung < 1 || G.Ebenen_Darstellung > 6)
            {
                G.Ebenen_Darstellung = 2;
            }
            G.Ebenen_Mindestzeit = Math.Max(0, G.Ebenen_Mindestzeit);
            G.Ebenen_Schrittweite = Math.Max(0, G.Ebenen_Schrittweite);
            G.Gen_Wechsel = Math.Max(1, G.Gen_Wechsel);
            G.Gen_Ende = Math.Max(1, G.Gen_Ende);
            G.Gestalten &= !BGlobals.TESTVERSION; // die Testversion hat keinen Gestaltungsablauf, wie in den Menüklicks
            if (G.Farbmodus < 1 || G.Farbmodus > 3)
            {
                G.Farbmodus = 1;
            }
            G.Farbwechsel = Math.Max(1, Math.Min(G.Farbwechsel, 255));
            G.Farbanzahl = Math.Max(1, Math.Min(G.Farbanzahl, 256));
            G.Farbmischung = Math.Max(0, Math.Min(G.Farbmischung, 1));
            G.Farbschrw_rot = Math.Max(-17, Math.Min(G.Farbschrw_rot, 17));
            G.Farbschrw_gruen = Math.Max(-17, Math.Min(G.Farbschrw_gruen, 17));
            G.Farbschrw_blau = Math.Max(-17, Math.Min(G.Farbschrw_blau, 17));
            G.Raumgrafik = Math.Max(0, Math.Min(G.Raumgrafik, 3));
            G.Umgebungslichtwert = Math.Max(0, Math.Min(G.Umgebungslichtwert, 255));
            G.Suchen_Farbtiefe = Math.Max(0, Math.Min(G.Suchen_Farbtiefe, 100));
            if (G.Zellen_d <= 0)
            {
                G.Zellen_d = G.Z_dDef;
            }
            Zellen_d_Array_Index(0);
        }
#endregion

#region Maus und Rollbalken
        /// <summary>
        /// Linke Maustaste: in den Eingabemodi wird die Zelle unter dem Zeiger im nächsten Programmschritt gesetzt oder gelöscht;
        /// nur wo eine Zelle der Matrix gezeichnet ist (im Ausschnitt FensterGr).
        /// </summary>
        public void LMausTaste(MouseEventArgs e)
        {
            int X = CL3DGlobals.Grafikmodus == ZELLENAUSGABE.ANZEIGEN && e.X >= CL3DGlobals.ClHalbe2 ? e.X - CL3DGlobals.ClHalbe2 : e.X;
            if ((CL3DGlobals.AktGen || CL3DGlobals.GenNull) && X / CL3DGlobals.Zellen_d < CL3DGlobals.FensterGr.X && e.Y / CL3DGlobals.Zellen_d < CL3DGlobals.FensterGr.Y)
            {
                CL3DGlobals.CursorPos = e.Location;
                CL3DGlobals.LMTaste = true;
            }
        }

        /// <summary>
        /// Rechte Maustaste: öffnet das Kontextmenü.
        /// </summary>
        public void RMausTaste(MouseEventArgs e)
        {
            BGlobals.BasisKontextMenue.Show(BGlobals.FormPanel, e.Location);
        }

        /// <summary>
        /// Zeigt die Zelle unter dem Mauszeiger in der Statuszeile.
        /// </summary>
        public void Mausbewegung(MouseEventArgs e)
        {
            if (CL3DGlobals.CLife3D_StBar == null || CL3DGlobals.Zellen_d <= 0)
            {
                return;
            }
            int X = e.X;
            if (CL3DGlobals.Grafikmodus == ZELLENAUSGABE.ANZEIGEN && X >= CL3DGlobals.ClHalbe2)
            {
                X -= CL3DGlobals.ClHalbe2;
            }
            CL3DGlobals.MausZellenPos = new Point(CL3DGlobals.MatrAusgNp.X - 1 + (int)(X / CL3DGlobals.Zellen_d), CL3DGlobals.MatrAusgNp.Y - 1 + (int)(e.Y / CL3DGlobals.Zellen_d));
            CL3DGlobals.CLife3D_StBar.Items[4].Text = StatusTexte[BGlobals.User_Language - 1, 3] + ": " + CL3DGlobals.MausZellenPos.X + ", " + CL3DGlobals.MausZellenPos.Y;
        }

        public void VertRollbalken(ScrollEventArgs sea, Point FensterGr, ref Point MatrAusgNp, out bool Grafik)
        {
            Grafik = MatrAusgNp.Y != sea.NewValue;
            MatrAusgNp.Y = sea.NewValue;
        }

        public void HorzRollbalken(ScrollEventArgs sea, Point FensterGr, ref Point MatrAusgNp, out bool Grafik)
        {
            Grafik = MatrAusgNp.X != sea.NewValue;
            MatrAusgNp.X = sea.NewValue;
        }

        /// <summary>
        /// Stellt die Rollbalken ein: Vertikal und Horizontal geben Minimum (X) und Maximum (Y) des Ausschnittbeginns;
        /// ist das Minimum größer als das Maximum, wird der Rollbalken ausgeblendet.
        /// </summary>
        public void Rollbalkenverw(Point Vertikal, Point Horizontal, Point MatrAusgNp, bool Raumges)
        {
            MatrAusgNp.Y = Rollbalken_setzen(BGlobals.VSProps, Vertikal, MatrAusgNp.Y, CL3DGlobals.FensterGr.Y);
            MatrAusgNp.X = Rollbalken_setzen(BGlobals.HSProps, Horizontal, MatrAusgNp.X, CL3DGlobals.FensterGr.X);
            if (Raumges)
            {
                CL3DGlobals.Ausgabezwang |= MatrAusgNp != CL3DGlobals.MatrAusgNp;
            }
            CL3DGlobals.MatrAusgNp = MatrAusgNp;
        }

        private static int Rollbalken_setzen(ScrollBar Balken, Point Bereich, int Wert, int Fenster)
        {
            bool sichtbar = Bereich.X <= Bereich.Y;
            int Minimum = sichtbar ? Bereich.X : Wert;
            int Maximum = sichtbar ? Bereich.Y : Wert;
            Wert = Math.Max(Minimum, Math.Min(Wert, Maximum));
            // erst erweitern, dann den Wert setzen, dann eingrenzen: Value darf nie außerhalb des Bereichs liegen
            Balken.Minimum = Math.Min(Balken.Minimum, Minimum);
            Balken.Maximum = Math.Max(Balken.Maximum, Maximum);
            Balken.Value = Wert;
            Balken.Minimum = Minimum;
            Balken.Maximum = Maximum;
            Balken.LargeChange = Math.Max(1, Fenster / 2);
            Balken.Visible = sichtbar;
            return Wert;
        }
#endregion

#region Zellengröße
        /// <summary>
        /// Leitet aus Zellen_d (um Schritt Tabelleneinträge verschoben) die Tabellenindizes, ZPGr und den sichtbaren
        /// Ausschnitt FensterGr ab.
        /// </summary>
        public void Zellen_d_Array_Index(int Schritt)
        {
            CLIFE3D_GLOBALS G = CL3DGlobals;
            int Einf = Tabellenindex(CLIFE3D_GLOBALS.EDITANZ_EINF, G.Zellen_d);
            int Dezi = Tabellenindex(CLIFE3D_GLOBALS.EDITANZ_DEZI, G.Zellen_d);
            if (Schritt != 0)
            {
                if (G.Dezimaler_Z_d)
                {
                    Dezi = Math.Max(0, Math.Min(Dezi + Schritt, CLIFE3D_GLOBALS.EDITANZ_DEZI.Length - 1));
                    G.Zellen_d = CLIFE3D_GLOBALS.Z_D_DEZI[Dezi];
                    Einf = Tabellenindex(CLIFE3D_GLOBALS.EDITANZ_EINF, G.Zellen_d);
                }
                else
                {
                    Einf = Math.Max(0, Math.Min(Einf + Schritt, CLIFE3D_GLOBALS.EDITANZ_EINF.Length - 1));
                    G.Zellen_d = CLIFE3D_GLOBALS.EDITANZ_EINF[Einf];
                    Dezi = Tabellenindex(CLIFE3D_GLOBALS.EDITANZ_DEZI, G.Zellen_d);
                }
            }
            G.Z_d_Einf_Index = Einf;
            G.Z_d_Dezi_Index = Dezi;
            G.ZPGr = G.Zellen_d >= 1 ? (G.Zellen_d > 4 && G.Zellen_d % 1 == 0 ? (int)G.Zellen_d : Math.Min((int)G.Zellen_d, 4)) : -(int)(1 / G.Zellen_d + 0.5f);

            if (Modell == null || Modell.MatrixX == null)
            {
                return;
            }
            float Pixel = G.ZPGr < 0 ? 1f / -G.ZPGr : G.Zellen_d;
            int Breite = G.Grafikmodus == ZELLENAUSGABE.ANZEIGEN ? G.ClHalbe2 : BGlobals.GDIPlusClientSize.Width;
            G.FensterGr = new Point(Math.Max(1, Math.Min((int)(Breite / Pixel), Modell.MatrixSpalten - 5)), Math.Max(1, Math.Min((int)(BGlobals.GDIPlusClientSize.Height / Pixel), Modell.MatrixZeilen - 5)));
            G.MatrAusgNp = new Point(Math.Max(3, Math.Min(G.MatrAusgNp.X, Modell.MatrixSpalten - G.FensterGr.X - 2)), Math.Max(3, Math.Min(G.MatrAusgNp.Y, Modell.MatrixZeilen - G.FensterGr.Y - 2)));
            G.Ausgabezwang = true;
        }

        private static int Tabellenindex(float[] Tabelle, float Z_d)
        {
            int i = 0;
            while (i < Tabelle.Length - 1 && Tabelle[i] < Z_d - 0.0001f)
            {
                i++;
            }
            return i;
        }
#endregion

#region Regelrahmen
        /// <summary>
        /// Liest einen Regelrahmen "Leben&lt;Zahlen&gt; Neue&lt;Zahlen&gt; [Kommentar]" (Zahlen 0 bis 26, Bereiche wie 1-3,5)
        /// in die beiden Bitmasken und RRAlpha_Leben, RRAlpha_Neue, RRAlpha_Kommentar.
        /// </summary>
        /// <returns>false, wenn der Text kein Regelrahmen ist; die Masken bleiben dann unverändert.</returns>
        public bool RREingUmw(ref int RRLeben, ref int RRNeue, string RRText)
        {
            string Text = (RRText ?? "").Trim();
            int Neue = Text.IndexOf(" Neue", StringComparison.Ordinal);
            if (!Text.StartsWith("Leben", StringComparison.Ordinal) || Neue < 0)
            {
                return false;
            }
            string Leben_Liste = Text.Substring(5, Neue - 5).Trim();
            string Rest = Text.Substring(Neue + 5);
            int Leerzeichen = Rest.IndexOf(' ');
            string Neue_Liste = (Leerzeichen < 0 ? Rest : Rest.Substring(0, Leerzeichen)).Trim();
            string Kommentar = Leerzeichen < 0 ? "" : Rest.Substring(Leerzeichen + 1).Trim();
            if (!Bitliste(Leben_Liste, out int Leben) || !Bitliste(Neue_Liste, out int Geburt))
            {
                return false;
            }
            RRLeben = Leben;
            RRNeue = Geburt;
            CL3DGlobals.RRAlpha_Leben = Leben_Liste;
            CL3DGlobals.RRAlpha_Neue = Neue_Liste;
            CL3DGlobals.RRAlpha_Kommentar = Kommentar;
            return true;
        }

        private static bool Bitliste(string Liste, out int Bits)
        {
            Bits = 0;
            if (Liste.Length == 0)
            {
                return true;
            }
            foreach (string Teil in Liste.Split(','))
            {
                string[] Grenzen = Teil.Split('-');
                if (Grenzen.Length > 2 || !int.TryParse(Grenzen[0], out int Von) || !int.TryParse(Grenzen[Grenzen.Length - 1], out int Bis) || Von < 0 || Bis > 26 || Von > Bis)
                {
                    return false;
                }
                for (int i = Von; i <= Bis; i++)
                {
                    Bits |= 1 << i;
                }
            }
            return true;
        }

        /// <summary>
        /// Fügt den Regelrahmen RRAdr[Index] als neue Zeile an die Regelrahmendatei RRDateiname an, wenn dort noch keiner
        /// mit denselben Regeln (Leben und Neue, ohne Kommentar verglichen) steht.
        /// </summary>
        /// <param name="Pruefung">wahr, wenn er angefügt wurde</param>
        public void RRSpeichern(int Index, StringBuilder[] RRAdr, ref bool Pruefung)
        {
            Pruefung = false;
            try
            {
                string Datei = CL3DGlobals.RRDateiname.ToString(), Regel = RRAdr[Index].ToString().Trim();
                string Inhalt = File.Exists(Datei) ? File.ReadAllText(Datei) : "";
                long Masken = RRMasken(Regel);
                if (Masken < 0 || Array.Exists(Inhalt.Split('\n'), Zeile => RRMasken(Zeile) == Masken))
                {
                    return;
                }
                File.AppendAllText(Datei, (Inhalt.Length > 0 && !Inhalt.EndsWith("\n") ? Environment.NewLine : "") + Regel + Environment.NewLine);
                Pruefung = true;
            }
            catch (Exception ex)
            {
                _ = BGlobals.BPrj.Ausnahmeprotokollierung(ex, false);
            }
        }

        /// <summary>
        /// Die Bitmasken eines Regelrahmentextes in einer Zahl (Leben in den oberen 32 Bit), -1 wenn er keiner ist;
        /// RRAlpha_Leben, RRAlpha_Neue und RRAlpha_Kommentar bleiben dabei, wie sie sind.
        /// </summary>
        private long RRMasken(string Text)
        {
            string[] Alpha = { CL3DGlobals.RRAlpha_Leben, CL3DGlobals.RRAlpha_Neue, CL3DGlobals.RRAlpha_Kommentar };
            int Leben = 0, Neue = 0;
            bool Regel = RREingUmw(ref Leben, ref Neue, Text);
            CL3DGlobals.RRAlpha_Leben = Alpha[0];
            CL3DGlobals.RRAlpha_Neue = Alpha[1];
            CL3DGlobals.RRAlpha_Kommentar = Alpha[2];
            return Regel ? ((long)Leben << 32) | (uint)Neue : -1;
        }
#endregion

#region Gestaltungsdateien und Startmodelle
        /// <summary>
        /// Liest oder schreibt eine Gestaltungsdatei (*.Gen), eine Textdatei: die erste Zeile ist der Regelrahmen
        /// ("Leben... Neue... [Kommentar]"), jede weitere eine Zelle der Generation 0 als "X Y Z" in Zelleneinheiten
        /// (geschrieben bis zur Endmarke X = -1, ohne die gelöschten Einträge X = -2; höchstens 99 Zellen).
        /// Beim Lesen stehen die Zellen danach mit der Endmarke in Koordinaten und der Regelrahmen in RRText; er gilt dann
        /// (RRLeben/RRNeue, Gen0_RRLeben/Gen0_RRNeue, Gen_0_RR), Gestaltungsablauf_Dateiname ist die Datei und das Startmodell
        /// wird mit der nächsten Generation 0 gesetzt. Ohne ohne_Dialog wählt ein Dateidialog den Namen.
        /// </summary>
        /// <returns>wie Erfolg: wahr, wenn die Datei gelesen bzw. geschrieben wurde</returns>
        public bool Gen_Datei(bool Speichern, bool ohne_Dialog, StringBuilder Dateiname, BASIS_GLOBALS.Point3D[] Koordinaten, StringBuilder RRText, ref bool Erfolg)
        {
            Erfolg = false;
            try
            {
                if (!ohne_Dialog)
                {
                    using (FileDialog Dialog = Speichern ? new SaveFileDialog() : new OpenFileDialog())
                    {
                        Dialog.Filter = "Gen (*.Gen)|*.Gen";
                        Dialog.InitialDirectory = CL3DGlobals.ProgOrdnerpfad + @"\Gestalten";
                        Dialog.FileName = Path.GetFileName(Dateiname.ToString());
                        if (Dialog.ShowDialog(CL3DGlobals.Color3DLIFE) != DialogResult.OK)
                        {
                            return false;
                        }
                        Dateiname.Clear().Append(Dialog.FileName);
                    }
                }
                var Zeilen = new System.Collections.Generic.List<string>();
                if (Speichern)
                {
                    Zeilen.Add(RRText.ToString().Trim());
                    for (int i = 0; i < Koordinaten.Length && Koordinaten[i].X != -1 && Zeilen.Count <= 99; i++)
                    {
                        if (Koordinaten[i].X != -2)
                        {
                            Zeilen.Add(Koordinaten[i].X + " " + Koordinaten[i].Y + " " + Koordinaten[i].Z);
                        }
                    }
                    File.WriteAllLines(Dateiname.ToString(), Zeilen);
                    return Erfolg = true;
                }
                Zeilen.AddRange(File.ReadAllLines(Dateiname.ToString()));
                var Zellen = new System.Collections.Generic.List<BASIS_GLOBALS.Point3D>();
                for (int i = 1; i < Zeilen.Count; i++)
                {
                    int[] Wert = Array.ConvertAll(Zeilen[i].Split((char[])null, StringSplitOptions.RemoveEmptyEntries), int.Parse);
                    if (Wert.Length != 0 && (Wert.Length != 3 || Math.Min(Wert[0], Math.Min(Wert[1], Wert[2])) < 0))
                    {
                        return false;
                    }
                    if (Wert.Length == 3)
                    {
                        Zellen.Add(new BASIS_GLOBALS.Point3D(Wert[0], Wert[1], Wert[2]));
                    }
                }
                if (Zeilen.Count == 0 || Zellen.Count > Math.Min(99, Koordinaten.Length - 1) || !RREingUmw(ref CL3DGlobals.RRLeben, ref CL3DGlobals.RRNeue, Zeilen[0]))
                {
                    return false;
                }
                Zellen.Add(new BASIS_GLOBALS.Point3D(-1, -1, -1));
                Zellen.CopyTo(Koordinaten);
                CL3DGlobals.Gen0_RRLeben = CL3DGlobals.RRLeben;
                CL3DGlobals.Gen0_RRNeue = CL3DGlobals.RRNeue;
                RRText.Clear().Append(Zeilen[0].Trim());
                CL3DGlobals.Gen_0_RR.Clear().Append(RRText);
                CL3DGlobals.Gestaltungsablauf_Dateiname.Clear().Append(Dateiname);
                // wie nach dem Lesen der Einstellungen: die nächste Generation 0 setzt das gelesene Startmodell
                Modell.Gestalten_Neu = 255;
                return Erfolg = true;
            }
            catch (Exception ex)
            {
                _ = BGlobals.BPrj.Ausnahmeprotokollierung(ex, false);
                return false;
            }
        }

        /// <summary>
        /// Das Startmodell mit dem Index 1 bis 100, aus den eigenen Daten des Programmes: 4 bis 11 Zellen in einem Kasten
        /// von 4 x 4 x 3 Zellen, stets mit der Ecke (0, 0, 0), von Index zu Index verschieden. Mit Setzen steht es danach
        /// in Gen_0_Koord, mit X = -1 abgeschlossen.
        /// </summary>
        /// <param name="Ende">wahr, wenn der Index hinter dem letzten Modell liegt</param>
        public void Gen0_Koordinaten(bool Setzen, int Index, ref bool Ende)
        {
            Ende = Index < 1 || Index > 100;
            if (Ende || !Setzen)
            {
                return;
            }
            // Zellen p = 0 ... 47 des Kastens (X = p % 4, Y = p / 4 % 4, Z = p / 16) aus einem linearen Kongruenzgenerator
            // mit dem Index als Keim; die Ecke 0 gehört immer dazu, so ist kein Modell ein verschobenes anderes.
            ulong Zahl = (ulong)Index;
            var Zellen = new System.Collections.Generic.List<int> { 0 };
            while (Zellen.Count < 4 + Index % 8)
            {
                Zahl = Zahl * 6364136223846793005UL + 1442695040888963407UL;
                int p = (int)(Zahl >> 33) % 48;
                if (!Zellen.Contains(p))
                {
                    Zellen.Add(p);
                }
            }
            for (int i = 0; i <= Zellen.Count; i++)
            {
                CL3DGlobals.Gen_0_Koord[i] = i < Zellen.Count ? new BASIS_GLOBALS.Point3D(Zellen[i] % 4, Zellen[i] / 4 % 4, Zellen[i] / 16) : new BASIS_GLOBALS.Point3D(-1, -1, -1);
            }
        }
#endregion

#region Paletten
        /// <summary>
        /// Die eingebauten Paletten; Eintrag 4 ist der Platz der Anwenderpalette und hält ihre Vorgabe.
        /// </summary>
        public static Color[][] Eingebaute_Paletten()
        {
            // Farbton von, Farbton bis, Sättigung, Helligkeit, Schritte rot, grün, blau
            float[,] Art =
            {
                { 0, 360, 1f, 0.7f, 12, 12, 12 },      // Standard
                { 0, 360, 0.35f, 0.6f, 12, 12, 12 },   // Pastell
                { 0, 0, 0f, 0.3f, 12, 12, 12 },        // Grau
                { 0, 180, 1f, 1f, 12, 12, 12 },        // Kontrast
                { 0, 360, 1f, 0.7f, 12, 12, 12 },      // Anwender
                { 0, 60, 1f, 0.8f, 8, 4, 0 },          // Feuer
                { 180, 240, 1f, 0.6f, 0, 4, 8 },       // Wasser
                { 60, 150, 0.8f, 0.5f, 2, 8, 2 },      // Wald
                { 220, 300, 0.8f, 0.4f, 4, 4, 8 },     // Nacht
                { 200, 220, 0.15f, 0.5f, 6, 6, 7 },    // Metall
                { 0, 360, 1f, 1f, -8, -8, -8 },        // Neon
                { 20, 50, 0.6f, 0.4f, 5, 4, 2 },       // Erde
            };
            Color[][] Paletten = new Color[Art.GetLength(0)][];
            for (int p = 0; p < Paletten.Length; p++)
            {
                Color[] Pal = new Color[259];
                Pal[0] = Color.Black;
                Pal[FARBCODE.MittelGrau] = Color.FromArgb(128, 128, 128);
                Pal[2] = Color.FromArgb(192, 192, 192);
                for (int Reihe = 0; Reihe < 16; Reihe++)
                {
                    // Farbton der Reihe; bei Grau steigt die Helligkeit
                    float Ton = Art[p, 0] + (Art[p, 1] - Art[p, 0]) * Reihe / 16;
                    float Hell = Art[p, 2] == 0 ? Reihe / 20f : Art[p, 3];
                    Pal[3 + 16 * Reihe] = HSV_Farbe(Ton, Art[p, 2], Hell);
                }
                Schattierungen_berechnen(Pal, false, (int)Art[p, 4], (int)Art[p, 5], (int)Art[p, 6]);
                Paletten[p] = Pal;
            }
            return Paletten;
        }

        private static Color HSV_Farbe(float Ton, float Saettigung, float Helligkeit)
        {
            float c = Helligkeit * Saettigung;
            float x = c * (1 - Math.Abs(Ton / 60 % 2 - 1));
            float m = Helligkeit - c;
            float r, g, b;
            switch ((int)(Ton / 60) % 6)
            {
                case 0: r = c; g = x; b = 0; break;
                case 1: r = x; g = c; b = 0; break;
                case 2: r = 0; g = c; b = x; break;
                case 3: r = 0; g = x; b = c; break;
                case 4: r = x; g = 0; b = c; break;
                default: r = c; g = 0; b = x; break;
            }
            return Color.FromArgb((int)((r + m) * 255), (int)((g + m) * 255), (int)((b + m) * 255));
        }

        /// <summary>
        /// Berechnet die 16 Reihen einer Palette aus ihren Reihenanfängen (Einträge 3, 19, ..., 243) mit den Schritten
        /// je Farbanteil; mit eine_Grundfarbe setzt auch jede Reihe die erste um 16 Schritte je Reihe fort.
        /// </summary>
        public void Schattierungen(Color[] Palette, bool eine_Grundfarbe, int rot, int gruen, int blau)
        {
            Schattierungen_berechnen(Palette, eine_Grundfarbe, rot, gruen, blau);
        }

        private static void Schattierungen_berechnen(Color[] Palette, bool eine_Grundfarbe, int rot, int gruen, int blau)
        {
            for (int Reihe = 0; Reihe < 16; Reihe++)
            {
                Color Anfang = eine_Grundfarbe ? Farbschritt(Palette[3], 16 * Reihe, rot, gruen, blau) : Palette[3 + 16 * Reihe];
                for (int k = 0; k < 16; k++)
                {
                    Palette[3 + 16 * Reihe + k] = Farbschritt(Anfang, k, rot, gruen, blau);
                }
            }
        }

        private static Color Farbschritt(Color Farbe, int Schritte, int rot, int gruen, int blau)
        {
            return Color.FromArgb(Farbe.A, Math.Max(0, Math.Min(255, Farbe.R + Schritte * rot)), Math.Max(0, Math.Min(255, Farbe.G + Schritte * gruen)), Math.Max(0, Math.Min(255, Farbe.B + Schritte * blau)));
        }

        /// <summary>
        /// Speichert die gezeichnete Palette in eine Palettendatei (*.pal, je Zeile ein ARGB-Wert) oder lädt eine in die
        /// Anwenderpalette; nach dem Laden ist Lösch_erlaubt falsch.
        /// </summary>
        public void Pal_Datei(bool Laden, ref bool Lösch_erlaubt)
        {
            FileDialog Dateidialog = Laden ? new OpenFileDialog() : new SaveFileDialog();
            try
            {
                Dateidialog.Filter = "Palette (*.pal)|*.pal";
                Dateidialog.DefaultExt = "pal";
                Dateidialog.InitialDirectory = CL3DGlobals.ProgOrdnerpfad;
                if (CL3DGlobals.Pal_Dateiname.Length > 0) Dateidialog.FileName = Path.GetFileName(CL3DGlobals.Pal_Dateiname.ToString());
                if (Dateidialog.ShowDialog() != DialogResult.OK) return;
                string Dateiname = Dateidialog.FileName;
                if (Laden)
                {
                    // Erst die ganze Datei prüfen: genau 259 ARGB-Hexwerte, sonst bleibt die Anwenderpalette unverändert.
                    Color[] Pal = new Color[259];
                    int n = 0, Wert;
                    foreach (string Zeile in File.ReadAllLines(Dateiname))
                    {
                        string z = Zeile.Trim();
                        if (z.Length == 0) continue;
                        if (n == Pal.Length || z.Length > 8 || !int.TryParse(z, System.Globalization.NumberStyles.AllowHexSpecifier, null, out Wert)) { n = -1; break; }
                        Pal[n++] = Color.FromArgb(Wert);
                    }
                    if (n != Pal.Length)
                    {
                        System.Media.SystemSounds.Hand.Play();
                        return;
                    }
                    BGlobals.BPrj.ThreadSynchroStart();
                    Array.Copy(Pal, CL3DGlobals.ZPalAnwender, Pal.Length);
                    BGlobals.BPrj.ThreadSynchroEnde();
                    Lösch_erlaubt = false;
                }
                else
                {
                    StringBuilder Text = new StringBuilder();
                    for (int i = 0; i < 259; i++) Text.AppendLine(CL3DGlobals.ZellenPal[i].ToArgb().ToString("X8"));
                    File.WriteAllText(Dateiname, Text.ToString());
                }
                CL3DGlobals.Pal_Dateiname.Clear().Append(Dateiname);
                CL3DGlobals.Pal_Dateititel.Clear().Append(Dateititel(Dateiname));
                // Nach dem Speichern zeigt der offene Dialog den Dateinamen; nach dem Laden tut es der Aufrufer.
                if (!Laden) CL3DGlobals.Color3DLIFE.Darstellung_Dialog?.Palette_Init(true, false, false);
            }
            catch (Exception)
            {
                System.Media.SystemSounds.Hand.Play();
            }
            finally
            {
                Dateidialog.Dispose();
            }
        }

        /// <summary>
        /// Mittelwert zweier Farben.
        /// </summary>
        public static Color Color_Add(Color Farbe1, Color Farbe2)
        {
            return Color.FromArgb((Farbe1.A + Farbe2.A) / 2, (Farbe1.R + Farbe2.R) / 2, (Farbe1.G + Farbe2.G) / 2, (Farbe1.B + Farbe2.B) / 2);
        }

        /// <summary>
        /// Wandelt einen ARGB-Wert in die Form 0x00BBGGRR der ColorDialog.CustomColors (nach_BGR) oder zurück (Alpha 255).
        /// </summary>
        public static void Farbwert_Format_Umwandlung(ref int Farbwert, bool nach_BGR)
        {
            int Getauscht = ((Farbwert & 0xff) << 16) | (Farbwert & 0xff00) | ((Farbwert >> 16) & 0xff);
            Farbwert = nach_BGR ? Getauscht : unchecked((int)0xff000000) | Getauscht;
        }
#endregion

#region Raumgrafik
        /// <summary>
        /// Zeichnet den Raum hinter den Ebenen, wenn Raumgrafik nicht 0 ist, und legt den Raumboden fest.
        /// </summary>
        public void Raumgrafik(int Modus, PointF Raumfaktor, ref Rectangle RaumbodenRect, bool Farbwechsel, out bool gezeichnet)
        {
            gezeichnet = false;
            Graphics Grafik = BGlobals.BitmapGrafik;
            if (Grafik == null)
            {
                return;
            }
            Grafik.Clear(CL3DGlobals.ZellenPal[0]);
            if (Modus == 0)
            {
                RaumbodenRect = Rectangle.Empty;
                return;
            }
            Size Flaeche = BGlobals.GDIPlusClientSize;
            // Je mehr Ebenen auf eine Spalte oder Zeile kommen, desto tiefer der Raum und desto kleiner die Rückwand.
            float Tiefe = Math.Min(0.4f, 0.1f + 0.05f * Math.Max(Raumfaktor.X, Raumfaktor.Y));
            Rectangle Rueckwand = Rectangle.Round(new RectangleF(Flaeche.Width * Tiefe, Flaeche.Height * Tiefe, Flaeche.Width * (1 - 2 * Tiefe), Flaeche.Height * (1 - 2 * Tiefe)));
            RaumbodenRect = new Rectangle(0, Rueckwand.Bottom, Flaeche.Width, Flaeche.Height - Rueckwand.Bottom);

            // Helligkeit nach dem Umgebungslicht (0..255); Farbe nach der Generation bei Farbwechsel
            int Licht = Math.Max(0, Math.Min(CL3DGlobals.Umgebungslichtwert, 255));
            Color Grund = Farbwechsel ? CL3DGlobals.ZellenPal[3 + 16 * (CL3DGlobals.Generation % 16)] : Color.Silver;
            Color Boden = Color.FromArgb(Grund.R * Licht / 255, Grund.G * Licht / 255, Grund.B * Licht / 255);
            Color Wand = Color.FromArgb(Boden.R * 2 / 3, Boden.G * 2 / 3, Boden.B * 2 / 3);
            Point[] Bodenflaeche = { new Point(0, Flaeche.Height), new Point(Flaeche.Width, Flaeche.Height), new Point(Rueckwand.Right, Rueckwand.Bottom), new Point(Rueckwand.Left, Rueckwand.Bottom) };
            Point[] Linke_Wand = { new Point(0, 0), new Point(Rueckwand.Left, Rueckwand.Top), new Point(Rueckwand.Left, Rueckwand.Bottom), new Point(0, Flaeche.Height) };
            Point[] Rechte_Wand = { new Point(Flaeche.Width, 0), new Point(Rueckwand.Right, Rueckwand.Top), new Point(Rueckwand.Right, Rueckwand.Bottom), new Point(Flaeche.Width, Flaeche.Height) };
            // Modus 1 Kanten, 2 dazu der Boden, 3 dazu die Wände
            if (Modus >= 2)
            {
                using (SolidBrush Pinsel = new SolidBrush(Boden))
                {
                    Grafik.FillPolygon(Pinsel, Bodenflaeche);
                }
            }
            if (Modus >= 3)
            {
                using (SolidBrush Pinsel = new SolidBrush(Wand))
                {
                    Grafik.FillPolygon(Pinsel, Linke_Wand);
                    Grafik.FillPolygon(Pinsel, Rechte_Wand);
                }
            }
            using (Pen Kante = new Pen(Modus >= 2 ? Color.FromArgb(Math.Min(255, Boden.R + 40), Math.Min(255, Boden.G + 40), Math.Min(255, Boden.B + 40)) : Boden))
            {
                Grafik.DrawRectangle(Kante, Rueckwand);
                Grafik.DrawLine(Kante, 0, 0, Rueckwand.Left, Rueckwand.Top);
                Grafik.DrawLine(Kante, Flaeche.Width, 0, Rueckwand.Right, Rueckwand.Top);
                Grafik.DrawLine(Kante, 0, Flaeche.Height, Rueckwand.Left, Rueckwand.Bottom);
                Grafik.DrawLine(Kante, Flaeche.Width, Flaeche.Height, Rueckwand.Right, Rueckwand.Bottom);
            }
            gezeichnet = true;
        }
#endregion
    }
}
