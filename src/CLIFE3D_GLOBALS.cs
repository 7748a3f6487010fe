using System;
using zenraTra;

namespace CL3D;

/// <summary>  Klasse in welcher alle globalen fuer CLIFE3D gebrauchte Variablen angelegt sind.
/// </summary>
[CLSCompliant(true)]
public class CLIFE3D_GLOBALS
{
	/// <summary>
	/// Shared by reference with the base project; this class only holds it so that the parts of
	/// CLIFE3D reach one common set of values.
	/// </summary>
	public BASIS_GLOBALS BGlobals;

	/// <summary>  Struktur in welcher die Koordinaten einer Bodenzelle fuer die Initialisierung
	///  des Gestaltungsablaufes vom Startlebensmodell gespeichert werden.
	///  </summary>
	public struct XYZ_Koordinaten
	{
		public short e;
		public short s, z;
	}
	/// <summary>
	/// Fixed capacity of 255 start coordinates; a start model with more ground cells does not fit.
	/// </summary>
	public BASIS_GLOBALS.Point3D[] Gen_0_Koord = new BASIS_GLOBALS.Point3D[255];

	public COLOR_3D_LIFE Color3DLIFE;
	public CLIFE3D CLife3DNull;
	/// <summary>
	/// Three model instances; the calculating one is handed to RECHNEN as CLife3D_RECHNEN.
	/// </summary>
	public CLIFE3D[] CLife3D = new CLIFE3D[3];


	/// <summary>  Ordnerpfad des Programmes.
	/// </summary>
	public string ProgOrdnerpfad;
	/// <summary>  Dateipfad der RegelRahmenTexte.txt
	/// </summary>
	public string RR_Dateiname;
	public System.Text.StringBuilder Gestaltungsablauf_Dateiname = new System.Text.StringBuilder(260);
	public string Gestaltungsablauf_Ordnerpfad;
	public string Suchen_Dateiname;
	public System.Text.StringBuilder Gen_Dateiname = new System.Text.StringBuilder(260);
	public string Suchen_DirDateiname, Gestaltungsablauf_DirDateiname, Aktuellordner;
	public string ScreenshotZielordner;

	/// <summary>  Liste mit Grauwerten von 0...255.
	/// </summary>
	public ushort[] GSWerte = new ushort[256];


	public int ModellbildSpalten, ModellbildZeilen;
	/// <summary>  X, Y, Z = Faktoren fuer Bewegung der Ebenenanordnung.
	///  H_Z = immer positive Summe der Z-Verschiebung der Ebenen.
	/// </summary>
	public float H_Z;
	public float Ecklaenge;
	/// <summary>  Faktor x = Ecklaenge * nZDelta(2/3);, y = H_Z * x.
	///  Zelle.   ; als Toolbox-Option = "Pixelbunt".
	/// </summary>
	public float Zelle;
	public float farbVordefiniert;
	public float ZelleDunkel;
	public float ZelleHell;
	public float ZelleRand;
	public float ZelleCyan;
	public float ZelleMagenta;
	public float ZelleGelb;
	public float ZelleUmgebung;
	public float KoerperSicht;
	/// <summary>  Alle weiteren Parameter beziehen sich auf den 2D-Bildschirmmodus
	/// </summary>
	public int bildschirmModus0;
	public float zAxis0, xAxis0, yAxis0, xYAxisPerspective0, xReal0, yReal0;
	public int lastHow0;

	/// <summary>  Farbeinstellungen .BGL-Datei
	/// </summary>
	public ulong ModellbildKoerperfarben;
	public ulong ModellbildZellenfarben;
	public string Anz_Dateiname;
	public System.Drawing.Color Mo_3DHintergrund;
	public System.Drawing.Color Mo_3DUmlinie;
	public System.Drawing.Color CoAchse;
	public System.Drawing.Color CoVordergrund;

	public int FarbbitsAnzahl;
	public int Farbanzahl;
	/// <summary>  User_Aktion - lokale Kopie von BasisGlobals.BPrj.Aktion
	/// </summary>
	public int U_Aktion, U_Aktion_Alt;
	public int RRAnzahl, RRZeigen_Anzahl;
	public int DRZeigen_Anzahl;
	public int farbe, farbeInv, colColor;
	public ulong farbChg;
	public int ColColor_Zuordnung;
	public int ColorClear;
	public bool TRIP_PS;
	/// <summary>  Modusuebergabeparameter beim Programmstart per Kommandozeile.
	/// </summary>
	public string ParamAuswahl;
	public int NameIndex;
	public int ProjektIndex;

	/// <summary>  Darstellung_Modell: Anfang FALSCH;
	///  ? 3D-Bildberechnung wurde unterbrochen und nicht komplett fertiggestellt.  ;  OpenGL3D = wahr / LabelPaintEvent, PictureBox3D.
	/// </summary>
	public bool Unterbrechung, Skalieren;
	/// <summary>  Darstellung_Modell: Ende
	/// </summary>
	public bool Updated, Locked, TransparentTransform2, OnUnCheckRunning;
	public int Staerke, StaerkeInv;
	/// <summary>
	/// Number of living cells after the last completed generation; zero makes Rechnen report the
	/// model as died out instead of calculating.
	/// </summary>
	public long ZellenAnz;
	/// <summary>
	/// ausRRListe and ausGenOrdner choose where the next rule frame comes from at each rule change;
	/// if neither is set, the rules are stepped by Schrw_Leben and Schrw_Neue.
	/// </summary>
	public bool ausRRListe, ausGenOrdner, ausgestorben;
	/// <summary>
	/// konstant is set when a generation changed no cell; alternierend is set when the last five
	/// cell counts were equal.
	/// </summary>
	public bool konstant;
	public bool alternierend;
	public bool Spiegelung, Weiterzen, Auto_Blickpunkt;
	public bool GenNull;
	public bool HzGenNull;
	public bool DialogeOffen;
	public bool Suchen_Speichern;
	public int Suchen_Farbtiefe;

	/// <summary>  Variablen aus dem Projekt CLIFE3D.csproj ab Version 5.05 zur Benutzung durch Rechnen.cs
	/// </summary>
	public int Aktion;
	public int Gestalten_Neu;
	public int Generation;
	/// <summary>
	/// Rule change interval in generations; Gestaltung divides by it, so it must not be zero while
	/// Gestalten is set.
	/// </summary>
	public int Gen_Wechsel;
	/// <summary>
	/// Generation at which a design run ends; at that point matching rules may be saved and GenNull
	/// is set.
	/// </summary>
	public int Gen_Ende;
	public bool Gestalten;
	public bool Gen0_Nachfrage;
	public bool GenDateiAusgefuehrt;
	public bool Schrittweite_Jede;
	/// <summary>
	/// Rule bits at generation 0; a random step always starts again from these, not from the
	/// current rules.
	/// </summary>
	public int Gen0_RRLeben;
	public int Gen0_RRNeue;
	/// <summary>
	/// Step widths; in list mode they are the 1-based first and last list entry, in the range 1 to
	/// 25 with Schrw_Leben &lt;= Schrw_Neue.
	/// </summary>
	public int Schrw_Leben;
	public int Schrw_Neue;
	/// <summary>  Schrittweite_Zufall
	/// </summary>
	public bool Schrw_Zufall;
	/// <summary>
	/// Zero-based index into RRAdr of the rule frame in use.
	/// </summary>
	public int RRIndex;
	public int RRAnz_Init;
	/// <summary>
	/// Bit n set means a living cell with n live neighbours survives; only bits 0 to 26 count,
	/// because a cell has 26 neighbours.
	/// </summary>
	public int RRLeben;
	/// <summary>
	/// Bit n set means an empty cell with n live neighbours is born; kept within 27 bits like
	/// RRLeben.
	/// </summary>
	public int RRNeue;
	public System.Text.StringBuilder RRText = new System.Text.StringBuilder(127);
	public System.Text.StringBuilder RR_String = new System.Text.StringBuilder(127);
	public System.Text.StringBuilder Anz_String = new System.Text.StringBuilder(127);
	public System.Text.StringBuilder DR_String = new System.Text.StringBuilder(127);
	/// <summary>
	/// One text per rule frame; RRIndex must stay below 27.
	/// </summary>
	public System.Text.StringBuilder[] RRAdr = new System.Text.StringBuilder[27];
	public System.Text.StringBuilder StringBuffer = new System.Text.StringBuilder(127);
	public System.Text.StringBuilder Suchen_RRText = new System.Text.StringBuilder(127);
	public System.Text.StringBuilder KarteiText = new System.Text.StringBuilder(127);
	public System.Text.StringBuilder MscDateiname = new System.Text.StringBuilder(127);
	public System.Text.StringBuilder Bmp_Dateiname = new System.Text.StringBuilder(127);
	public System.Text.StringBuilder Gif_Dateiname = new System.Text.StringBuilder(127);

	public System.IO.StreamReader RegRahmenDatei;
	public System.IO.StreamReader AnzahlDatei;
	public System.IO.StreamReader DrehPointDatei;
	public System.IO.StreamReader EditTextDatei;
	public System.IO.StreamReader GenDatei;
	public System.IO.StreamReader ProjektDatei;
	public System.IO.StreamReader SuchenDatei;

	/// <summary>  Anzahl der Hintergrundpuffer der Klangausgabe.
	/// </summary>
	public readonly int CL3DBACKBUFFERANZ = 2;

	/// <summary>  Anzeigewerte der Zellengröße im ganzzahligen Modus, die Werte unter 1 zuerst.
	/// </summary>
	public static readonly float[] EDITANZ_EINF =
	{
		0.125f, 0.2f, 0.25f, 0.5f, 1, 2, 3, 4, 5, 6, 7, 8, 9, 10, 11, 12, 13, 14, 15, 16,
		17, 18, 19, 20, 21, 22, 23, 24, 25, 26, 27, 28, 29, 30, 31, 32, 33, 34, 35, 36
	};
	/// <summary>  Anzeigewerte der Zellengröße im Dezimalmodus.
	/// </summary>
	public static readonly float[] EDITANZ_DEZI =
	{
		0.1f, 0.125f, 0.15f, 0.2f, 0.25f, 0.3f, 0.35f, 0.4f, 0.5f, 0.6f, 0.7f, 0.8f, 0.9f,
		1, 1.25f, 1.5f, 1.75f, 2, 2.25f, 2.5f, 2.75f, 3, 3.25f, 3.5f, 3.75f, 4,
		4.5f, 5, 5.5f, 6, 6.5f, 7, 7.5f, 8,
		9, 10, 11, 12, 13, 14, 15, 16, 17, 18, 19, 20, 21, 22, 23, 24, 25, 26, 27, 28, 29, 30,
		31, 32, 33, 34, 35, 36, 37, 38, 39, 40, 41
	};
	/// <summary>  Zellengröße zu EDITANZ_DEZI; die Einträge 0 bis 7 liegen unter 0.5.
	/// </summary>
	public static readonly float[] Z_D_DEZI = (float[])EDITANZ_DEZI.Clone();
	/// <summary>  Zoompotenz zu EDITANZ_DEZI: > 4 Pixel je Zelle, 1 bis 4 Ausgabe über Z_d, &lt; 0 Zellen je Pixel.
	/// </summary>
	public static readonly int[] ZPGR_DEZI =
	{
		-10, -8, -7, -5, -4, -3, -3, -3, -2, -2, -1, -1, -1,
		1, 1, 1, 1, 2, 2, 2, 2, 3, 3, 3, 3, 4,
		4, 5, 4, 6, 4, 7, 4, 8,
		9, 10, 11, 12, 13, 14, 15, 16, 17, 18, 19, 20, 21, 22, 23, 24, 25, 26, 27, 28, 29, 30,
		31, 32, 33, 34, 35, 36, 37, 38, 39, 40, 41
	};

	// Programmablauf
	public bool Prog_Init;
	public bool AktGen;
	public bool Ende;
	public bool Ausgabezwang;
	public bool LMTaste;
	public System.Drawing.Point CursorPos;
	public System.Drawing.Point MausZellenPos;
	public int DS_Art;
	public int Gr_Init;
	public int ClGrafikklangInit;
	public int Ebenen_Ausgaben;
	public double Matrix_Speicherbedarf;
	public string CL3D_Daten_FileNamePath;
	public System.Windows.Forms.ToolStripMenuItem[] ProgrammMenueItems;
	public System.Windows.Forms.ToolStripMenuItem[] KontextMenueItems;
	public System.Windows.Forms.StatusStrip CLife3D_StBar;
	public bool Blinker;
	public System.Timers.Timer BlinkerTimer;
	public int Tonsignal;
	public jkDSound.DIRECTSOUND DSound;

	// Grafik
	public int Grafikmodus = 202;
	/// <summary>  Zeichenmodus der Zellen, der Grafikmodus (202 Zellen, 203 Linien, 204 beide Hälften).
	/// </summary>
	public int Zellenausgabemodus => Grafikmodus;
	public float Zellen_d = 8;
	public float Z_dDef = 8;
	public int ZPGr = 8;
	public bool ZPGrvar;
	public bool ZPGrkleiner1;
	public bool Dezimaler_Z_d;
	public int Z_d_Einf_Index = 11;
	public int Z_d_Dezi_Index = 33;
	public int ClHalbe2;
	/// <summary>  Sichtbare Spalten (X) und Zeilen (Y) der Matrix.
	/// </summary>
	public System.Drawing.Point FensterGr;
	/// <summary>  Matrixposition (1-basiert) der linken oberen Ecke des Ausschnitts.
	/// </summary>
	public System.Drawing.Point MatrAusgNp = new System.Drawing.Point(3, 3);
	public int Ebenen_Darstellung = 2;
	public bool nur_Konturen;
	public int Ebenen_Mindestzeit;
	public int Ebenen_Schrittweite;
	public int Mindestzeit = 100;
	public int Schrittweite = 1;
	public int Raumgrafik;
	public bool Raumgrafik_Farbwechsel;
	public int Umgebungslichtwert = 100;
	public bool neuer_Umgebungslichtwert;
	public bool Lichtsensor_aktiv;
	public System.Drawing.PointF Raumfaktor;
	public System.Drawing.Rectangle RaumbodenRect;

	// Farben
	public int Farbmodus = 1;
	public int Farbwechsel = 1;
	public int Farbmischung;
	public bool bunte_Generationen;
	public bool eine_Grundfarbe;
	public bool Grundfarben_fortlaufend;
	public bool WindowsFarbendialog;
	public int Grundfarbenzuwachs = 1;
	public int Farbschrw_rot = 12, Farbschrw_gruen = 12, Farbschrw_blau = 12;
	public int Farbfeldanzeige = 1;
	public int Farbfeldindex = 1;
	public int Farbendialog;
	/// <summary>  Index der Palettenliste; 4 ist die Anwenderpalette ZPalAnwender.
	/// </summary>
	public int PalettenListenIndex;
	/// <summary>  Eingebaute Paletten, Index wie PalettenListenIndex (Eintrag 4 ist ZPalAnwender).
	/// </summary>
	public System.Drawing.Color[][] Paletten;
	/// <summary>  Anwenderpalette: Eintrag 0 Hintergrund, 1 Mittelgrau, 2 Randfarbe, ab 3 16 Reihen zu 16 Farben.
	/// </summary>
	public System.Drawing.Color[] ZPalAnwender = new System.Drawing.Color[259];
	/// <summary>  Die Palette, mit der gezeichnet wird: die von PalettenListenIndex gewählte.
	/// </summary>
	public System.Drawing.Color[] ZellenPal => PalettenListenIndex == 4 ? ZPalAnwender : Paletten[PalettenListenIndex];
	public System.Text.StringBuilder Pal_Dateiname = new System.Text.StringBuilder(260);
	public System.Text.StringBuilder Pal_Dateititel = new System.Text.StringBuilder(260);

	// Regelrahmen und Gestalten
	public System.Text.StringBuilder RRDateiname = new System.Text.StringBuilder(260);
	public System.Text.StringBuilder RRDateititel = new System.Text.StringBuilder(260);
	public string RRAlpha_Leben = "", RRAlpha_Neue = "", RRAlpha_Kommentar = "";
	public System.Text.StringBuilder Gen_0_RR = new System.Text.StringBuilder(127);
	public int Gen_0_Koord_Index;
	public bool Suchen_GenDatei_Speichern;
	public bool Suchen_Gen_0_veraendern;
	public bool Suchen_Gen_0_automatisch;
	public int Suchen_Gen_0_Durchlaeufe = 30;

	// Klang
	public bool Klanggrafik;
	public bool Leerfeldpunkt;
	public bool Sound_Bewegung;
	public bool Musterausgabe;
	public int ClKlangmodus = 1;
	public int ClLeerfeldpos = 1;
	public int ClKlangtiefe = 1;
	public int ClKlangtakt = 100;
	public int ClSounds = 16777215;
	public int ClKlangthema = 1;
	public System.Text.StringBuilder Klang_Dateiname = new System.Text.StringBuilder(260);
	public int[] ClSoundsLautstaerke = new int[24];

	// Dialoge und ihre Abbrechen-Kopien
	public int AblaufDialogSeite, DarstellungDialogSeite;
	public bool Ablaufdialog_Init, Darstellungdialog_Init;
	public int AbbrRRLeben, AbbrRRNeue, AbbrMindestzeit, AbbrSchrittweite, AbbrRRIndex;
	public string[] AbbrRRAdr = new string[25];
	public bool AbbrGestalten, AbbrausRRListe, AbbrausGenOrdner, AbbrSchrw_Zufall, AbbrGen0_Nachfrage;
	public int AbbrSchrw_Leben, AbbrSchrw_Neue, AbbrGen_Wechsel, AbbrGen_Ende;
	public int AbbrSuchen_Farbtiefe, AbbrSuchen_Gen_0_Durchlaeufe;
	public bool AbbrSuchen_Speichern, AbbrSuchen_GenDatei_Speichern, AbbrSuchen_Gen_0_veraendern, AbbrSuchen_Gen_0_automatisch;
	public int AbbrClKlangtakt, AbbrClKlangmodus, AbbrClLeerfeldpos, AbbrClKlangtiefe, AbbrClSounds;
	public bool AbbrMusterausgabe;
	public int AbbrGrafikmodus, AbbrPalettenListenIndex;
	public float AbbrZellen_d;
	public bool AbbrZPGrvar, AbbrZPGrkleiner1, AbbrDezimaler_Z_d;
	public int AbbrFarbmodus, AbbrFarbwechsel, AbbrFarbmischung, AbbrFarbanzahl;
	public int AbbrFarbschrw_rot, AbbrFarbschrw_gruen, AbbrFarbschrw_blau;
	public bool Abbrbunte_Generationen, Abbreine_Grundfarbe, AbbrGrundfarben_fortlaufend, AbbrWindowsFarbendialog;
	public System.Drawing.Color[] AbbrGesamtZPalAnwender = new System.Drawing.Color[259];
	public int AbbrEbenen_Darst, AbbrEbenen_MZ, AbbrEbenen_SW;
	public bool Abbrnur_Konturen;
	public int AbbrRaumgrafik, AbbrUmgebungslichtwert;
	public bool AbbrRaumgrafik_Farbwechsel, AbbrLichtsensor_aktiv;
	public bool AbbrKlanggrafik, AbbrSound_Bewegung, AbbrLeerfeldpunkt;

	/// <summary>  Legt die Vorgabewerte für den ersten Programmstart an.
	/// </summary>
	public CLIFE3D_GLOBALS(COLOR_3D_LIFE Color_3D_LIFE, BASIS_GLOBALS BasisGlobals)
	{
		Color3DLIFE = Color_3D_LIFE;
		_ = new CLIFE3D_MENUE_TEXTE();
		BGlobals = BasisGlobals;
		for (int i = 0; i < RRAdr.Length; i++)
		{
			RRAdr[i] = new System.Text.StringBuilder(127);
		}
		Gen_0_Koord[0].X = Gen_0_Koord[0].Y = Gen_0_Koord[0].Z = -1;
		Farbanzahl = 256;
		Schrw_Leben = 1;
		Schrw_Neue = 25;
		Gen_Wechsel = 10;
		Gen_Ende = 100;
		Suchen_Farbtiefe = 50;
		Paletten = CLIFE3D_PROCS.Eingebaute_Paletten();
		System.Array.Copy(Paletten[0], ZPalAnwender, 259);
	}
}
