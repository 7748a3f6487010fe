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
	public CLIFE3D_Sounddaten[] SoundWeck_BA = new CLIFE3D_Sounddaten[2];
	public CLIFE3D_Sounddaten[] SoundWeck_CD = new CLIFE3D_Sounddaten[2];
	public CLIFE3D_Sounddaten[] SoundK4Qs_CD = new CLIFE3D_Sounddaten[2];
	public CLIFE3D_Sounddaten[] SoundK4Qs_GH = new CLIFE3D_Sounddaten[2];
	public CLIFE3D_Sounddaten SoundMusic = new CLIFE3D_Sounddaten();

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
	public XYZ_Koordinaten[] Gen_0_Koord = new XYZ_Koordinaten[255];

	public CLIFE3D_PlaystationsFarben[] PS1Farben = new CLIFE3D_PlaystationsFarben[16];
	public CLIFE3D_PlaystationsFarben[] PS2Farben = new CLIFE3D_PlaystationsFarben[17];
	public CALIFE3D Color3DLIFE;
	public CLIFE3D CLife3DNull;
	/// <summary>
	/// Three model instances; the calculating one is handed to RECHNEN as CLife3D_RECHNEN.
	/// </summary>
	public CLIFE3D[] CLife3D = new CLIFE3D[3];

	public CLIFE3D_TRIP Trip_Init, Trip_PSInit;
	public CLIFE3D_TRIP[] Trip = new CLIFE3D_TRIP[2], Trip_PS = new CLIFE3D_TRIP[2];
	public CLIFE3D_TRIP_Bewegung[] TripB = new CLIFE3D_TRIP_Bewegung[2], TripB_Blickpunkt = new CLIFE3D_TRIP_Bewegung[2];

	/// <summary>  Ordnerpfad des Programmes.
	/// </summary>
	public string ProgOrdnerpfad;
	/// <summary>  Dateipfad der RegelRahmenTexte.txt
	/// </summary>
	public string RR_Dateiname;
	public string Gestaltungsablauf_Dateiname;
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

	/// <summary>  User_Aktion - lokale Kopie von BasisGlobals.BPrj.Aktion
	/// </summary>
	public int FarbbitsAnzahl;
	public int Farbanzahl;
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
	public BinContainerReader ModellbildDatei;
	public System.IO.StreamReader ProjektDatei;
	public System.IO.StreamReader SuchenDatei;
}
