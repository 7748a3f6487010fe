/*
 * Runs a three-dimensional life simulation inside a form derived from BASISPROJEKT, and passes
 * window, menu, mouse, keyboard and light-sensor events into it. The constructor builds
 * CL3DGlobals first and then hands it to CLIFE3D_PROCS and CLIFE3D, so all three share one
 * settings object, and a DIRECTSOUND instance is stored in it for sound. Programm_Init reads or
 * writes a fixed-order binary settings record padded to stream offset 2800. Most handlers change
 * shared state only between ThreadSynchroStart and ThreadSynchroEnde, and set Ausgabezwang to
 * request a redraw. OnLoad starts a 100 ms UI timer that copies computed values into open dialogs,
 * then sets Prog_Init so that Programm begins calling the calculation.
 */
#region Using-Direktiven

using System;
using System.ComponentModel; 
using System.Drawing; 
using System.IO; 
using System.Media;
using System.Windows.Forms; 
using Windows.Devices.Sensors;

using zenraTra; 
using jkDSound; 

#endregion Using-Direktiven

namespace CL3D
{ 
  // Globale Form-Klasse
  [System.CLSCompliant(true)]
  public class COLOR_3D_LIFE : BASISPROJEKT
  { 
    // Datenfeld 
    private static readonly string[] Passwort = { "PASSWORD_PLACEHOLDER_1", "PASSWORD_PLACEHOLDER_2", "PASSWORD_PLACEHOLDER_3", "PASSWORD_PLACEHOLDER_4", "PASSWORD_PLACEHOLDER_5" }; 
    // Alle notwendigen Klassen für die Color 3D LIFE-Instanzen
    public CLIFE3D_GLOBALS CL3DGlobals; 
    /// <summary>
    /// The computation object; the constructor points all six of its role fields back at this same
    /// instance, so any role-based call lands on one object and one state.
    /// </summary>
    public CLIFE3D CLife3D; 
    /// <summary>
    /// Procedures for input, status bar and setup; they share BGlobals and CL3DGlobals with
    /// CLife3D.
    /// </summary>
    public CLIFE3D_PROCS CL3DProcs; 
    /// <summary>
    /// Stays null until the program or context menu opens it; the timer, menu rebuild and Gen 0
    /// code check for null before using it.
    /// </summary>
    public ABLAUF_DIALOG Ablauf_Dialog; 
    /// <summary>
    /// Created lazily the same way as Ablauf_Dialog; both menus share this field, so at most one
    /// instance is open at a time.
    /// </summary>
    public DARSTELLUNG_DIALOG Darstellung_Dialog;

    // Zusätzliche Datenfelder 
    private readonly System.ComponentModel.Container components = null;
   
    /// <summary>
    /// Programm_Init compares only the file name part of this value with the caller's name, so the
    /// leading backslash does not affect that test.
    /// </summary>
    private readonly string Init_Dateiname = @"\CLife3D_Daten.bin";
  
    /// <summary>
    /// A Windows Forms timer, so its Tick handler runs on the UI thread and may touch dialog labels
    /// directly; it is created in OnLoad and stopped in OnClosed.
    /// </summary>
    private System.Windows.Forms.Timer CLife3DTimer;

    // Konstruktor 
    public COLOR_3D_LIFE() : base(Passwort, true)
    { 
      // Spiel-Globals
      CL3DGlobals = new CLIFE3D_GLOBALS(this, BGlobals); 

      // analog CL3DGlobals initialisieren
      CL3DProcs = new CLIFE3D_PROCS(BGlobals, CL3DGlobals)
      { };

      // analog CL3DProcs initialisieren
      CLife3D = new CLIFE3D(BGlobals, CL3DGlobals)
      { CL3DProcs = CL3DProcs };
      // Each role field refers to the same CLIFE3D object, so calculation, input, output, cell
      // output and sound output all read and write one set of fields.
      CLife3D.CLife3D_SPVW = CLife3D;
      CLife3D.CLife3D_RECHNEN = CLife3D;
      CLife3D.CLife3D_EINGABE = CLife3D;
      CLife3D.CLife3D_AUSGABE = CLife3D;
      CLife3D.CLife3D_ZELLAUSG = CLife3D;
      CLife3D.CLife3D_KLANGAUSG = CLife3D;

      // CL3DGlobals initialisieren 
      CL3DGlobals.DSound = new DIRECTSOUND(BGlobals, CL3DGlobals, Handle, 4, 24, CL3DGlobals.CL3DBACKBUFFERANZ);

    } // Konstruktor

     
    /// <summary>
    /// Sets a fixed 490 x 520 client area with a 100 x 150 minimum and centres the form;
    /// ResumeLayout(false) applies the settings without forcing an immediate layout pass.
    /// </summary>
    protected override void InitializeComponent()
    { 
      SuspendLayout();
      AutoScaleBaseSize = new System.Drawing.Size(5, 13);
      MinimumSize = new System.Drawing.Size(100, 150);
      StartPosition = FormStartPosition.CenterScreen; 
      ClientSize = new System.Drawing.Size(490, 520);
      Name = "COLOR_3D_LIFE";
      Text = "Color 3D LIFE";
      ResumeLayout(false);
    } // InitializeComponent  

    // Programm_Init ist Methode der Basisklasse BASISPROJEKT, sie initialisiert
    // Stringfeld: Initialisierungsdateiname = Programm_Init(Zugriffsoptionen, Initialisierungsdateiname)
    //   Aktion = 1: Lesezugriff
    //   Aktion = 2: Schreibzugriff
    // Anwendungsspezifische Initialisierungen, Übergaben und Defaultwerte  
    public override string Programm_Init(int Aktion, string FileName)
    { 
      // One counter is shared by the coordinate, palette and volume loops of both branches.
      int i = 0;

      // uebernimmt den Dateinamen
      string Dateiname;
      // If the caller names a different file, the base class is given the fixed settings name
      // instead; if the file names match, the caller's full path is kept, including its folder.
      if (Path.GetFileName(FileName) != Path.GetFileName(Init_Dateiname))
      {
        Dateiname = base.Programm_Init(Aktion, Init_Dateiname);
      }
      else
      {
        Dateiname = base.Programm_Init(Aktion, FileName);
      }

      // The resolved path is kept for later use, whatever the outcome of the read or write below.
      CL3DGlobals.CL3D_Daten_FileNamePath = Dateiname;

      // Both stay null unless their branch runs, so only the reader or only the writer is ever
      // created in one call.
      BinaryReader BinReader = null;
      BinaryWriter BinWriter = null;

      // diretory path des progpfads
      CL3DGlobals.ProgOrdnerpfad = DirectoryPath;
  
      // The stream is opened in a separate try block, so a missing or locked file returns quietly
      // with the path and leaves every setting unchanged.
      FileStream FileSt = null;

      // An Aktion value other than 1 or 2 opens nothing and touches no setting.
      try
      {
        // zum Einlesen oeffnen 
        if (Aktion == 1)
        { 
          // Reading starts at BGlobals.FileStreamPos, not at the start of the file, so this record
          // begins after whatever comes before that offset.
          FileSt = new FileStream(Dateiname, FileMode.Open, FileAccess.Read); 
          // Setting Position before the reader is created means that every read below is counted
          // from this offset.
          FileSt.Position = BGlobals.FileStreamPos; 
        }
        else if (Aktion == 2)
        {
          // Append mode puts the new record after the existing file content, and Position starts
          // at the current file length.
          FileSt = new FileStream(Dateiname, FileMode.Append, FileAccess.Write); 
        }
      } 
      catch
      { 
        // A failed open ends the method here, with no message and no change to the settings.
        return Dateiname;
      }

      // The read sequence below must match the write sequence in the Aktion == 2 branch field by
      // field; adding, removing or reordering a field on one side only shifts every later value.
      try 
      {
        // zum Einlesen oeffnen 
        if (Aktion == 1)
        { 
          // The reader is closed in the finally block, which also closes FileSt.
          BinReader = new BinaryReader(FileSt); 
     
          CL3DGlobals.Grafikmodus = BinReader.ReadInt32(); 
          CL3DGlobals.PalettenListenIndex = BinReader.ReadInt32(); 
          CL3DGlobals.ZPGrkleiner1 = BinReader.ReadBoolean(); 
          CL3DGlobals.Dezimaler_Z_d = BinReader.ReadBoolean();
          CL3DGlobals.Mindestzeit = BinReader.ReadInt32();
          CL3DGlobals.Schrittweite = BinReader.ReadInt32();
          // A negative stored step becomes positive, for example -3 becomes 3; a stored 0 stays 0
          // here, because only the writer turns 0 into 1.
          CL3DGlobals.Schrittweite = System.Math.Abs(CL3DGlobals.Schrittweite);
         
          // RRDateiname is emptied and refilled in place, so code holding the same StringBuilder
          // sees the loaded name.
          CL3DGlobals.RRDateiname.Clear(); 
          CL3DGlobals.RRDateiname.Insert(0, BinReader.ReadString()); 
          CL3DGlobals.RRIndex = BinReader.ReadInt32();

          CL3DGlobals.Ebenen_Darstellung = BinReader.ReadInt32();
          CL3DGlobals.nur_Konturen = BinReader.ReadBoolean();
          CL3DGlobals.Ebenen_Mindestzeit = BinReader.ReadInt32();
          CL3DGlobals.Ebenen_Schrittweite = BinReader.ReadInt32();

          // Gestaltungen mit Berechnungsschritten
          CL3DGlobals.Gestalten = BinReader.ReadBoolean();
          // Gestalten, read just above, decides whether the optional design block further down is
          // present in the record.
          CL3DGlobals.ausRRListe = BinReader.ReadBoolean();

          CL3DGlobals.Schrw_Leben = BinReader.ReadInt32();
          CL3DGlobals.Schrw_Neue = BinReader.ReadInt32();
          CL3DGlobals.Schrw_Zufall = BinReader.ReadBoolean();

          CL3DGlobals.Gen_Wechsel = BinReader.ReadInt32();
          CL3DGlobals.Gen_Ende = BinReader.ReadInt32();
          CL3DGlobals.Gen0_Nachfrage = BinReader.ReadBoolean();

          // The design block exists only when Gestalten was true at save time, because the writer
          // uses the same condition; the record length therefore varies, and the padding to 2800
          // evens it out.
          if (CL3DGlobals.Gestalten == true)
          {
            CL3DGlobals.Gestaltungsablauf_Dateiname.Clear().Insert(0, BinReader.ReadString());
            // Gestaltungsablauf_FileNamePath
            CL3DGlobals.Gen_Dateiname.Clear().Insert(0, Path.GetFileNameWithoutExtension(CL3DGlobals.Gestaltungsablauf_Dateiname.ToString()));

            // Gen0_RRLeben and Gen0_RRNeue are read only inside the design block, so they keep
            // their previous values when Gestalten is false.
            CL3DGlobals.Gen0_RRLeben = BinReader.ReadInt32();
            CL3DGlobals.Gen0_RRNeue = BinReader.ReadInt32();
                       
            // The writer stores RRAdr[RRIndex] in this slot, so the string loaded here is the rule
            // entry selected by the saved index.
            CL3DGlobals.Gen_0_RR.Remove(0, CL3DGlobals.Gen_0_RR.Length);
            CL3DGlobals.Gen_0_RR.Insert(0, BinReader.ReadString());

            // Up to 100 X/Y/Z triples are read; the first X of -1 ends the list after its own
            // triple has been consumed, just as the writer stops after writing it, so both sides
            // stay aligned.
            for (i = 0; i < 100; i++)
            {
              CL3DGlobals.Gen_0_Koord[i].X = BinReader.ReadInt32();
              CL3DGlobals.Gen_0_Koord[i].Y = BinReader.ReadInt32();
              CL3DGlobals.Gen_0_Koord[i].Z = BinReader.ReadInt32();

              if (CL3DGlobals.Gen_0_Koord[i].X == -1)
              {
                 break;
              }
            }
            // After a design block is loaded, Gestalten_Neu is set to 255; the Gen 0 menu entries
            // set it to 0 instead.
            CLife3D.Gestalten_Neu = 255; // Festlegung der Zelle 0
          }

          // Farbtabelle
          CL3DGlobals.Farbmodus = BinReader.ReadInt32();
          // The colour settings follow the optional design block, so their offset depends on how
          // many coordinate triples came before them.
          CL3DGlobals.Farbwechsel = BinReader.ReadInt32();
          CL3DGlobals.Farbanzahl = BinReader.ReadInt32();
          CL3DGlobals.Farbmischung = BinReader.ReadInt32();
          CL3DGlobals.bunte_Generationen = BinReader.ReadBoolean();
          CL3DGlobals.eine_Grundfarbe = BinReader.ReadBoolean();
          CL3DGlobals.Grundfarben_fortlaufend = BinReader.ReadBoolean();
          CL3DGlobals.WindowsFarbendialog = BinReader.ReadBoolean();
          CL3DGlobals.Grundfarbenzuwachs = BinReader.ReadInt32();
          CL3DGlobals.Farbschrw_rot = BinReader.ReadInt32();
          CL3DGlobals.Farbschrw_gruen = BinReader.ReadInt32();
          CL3DGlobals.Farbschrw_blau = BinReader.ReadInt32();

          // 259 palette colours are stored as 32-bit ARGB integers; Color.FromArgb(int) restores
          // alpha as well as red, green and blue.
          for (i = 0; i < 259; i++)
          {
            CL3DGlobals.ZPalAnwender[i] = Color.FromArgb(BinReader.ReadInt32());
          }

          CL3DGlobals.Pal_Dateiname.Clear().Insert(0, BinReader.ReadString());
          // A stored name of length 0 or 1 counts as no palette file and is emptied.
          if (CL3DGlobals.Pal_Dateiname.Length <= 1)
          {
            CL3DGlobals.Pal_Dateiname.Remove(0, CL3DGlobals.Pal_Dateiname.Length);
          }
          // The display title is the palette path with every occurrence of the program folder path
          // removed, so a file inside the program folder appears as a relative name.
          CL3DGlobals.Pal_Dateititel.Clear().Insert(0, CL3DGlobals.Pal_Dateiname.ToString());
          CL3DGlobals.Pal_Dateititel.Replace(CL3DGlobals.ProgOrdnerpfad, "");

          // weitere Grafik-Einstellungen
          CL3DGlobals.Raumgrafik = BinReader.ReadInt32();
          // Raumgrafik itself is read on the line above; the rest of the graphics block follows in
          // the writer's order.
          CL3DGlobals.Raumgrafik_Farbwechsel = BinReader.ReadBoolean();
          CL3DGlobals.Umgebungslichtwert = BinReader.ReadInt32();
          // When Lichtsensor_aktiv is false, Lichtsensor_Handler ignores every reading.
          CL3DGlobals.Lichtsensor_aktiv = BinReader.ReadBoolean();
          CL3DGlobals.Suchen_Farbtiefe = BinReader.ReadInt32();
          CL3DGlobals.Suchen_Speichern = BinReader.ReadBoolean();

          // The sound-related block starts here, in the same order as the writer's "Klang"
          // section.
          CL3DGlobals.Klanggrafik = BinReader.ReadBoolean();
          CL3DGlobals.Leerfeldpunkt = BinReader.ReadBoolean();

          CL3DGlobals.Sound_Bewegung = BinReader.ReadBoolean();

          // The writer stores DS_Art != 0 in this slot, so the loaded flag tells whether sound
          // output was active at save time.
          CL3DGlobals.Color3DLIFE.CLife3D.ClKlangausgabe = BinReader.ReadBoolean();
          CL3DGlobals.ClKlangmodus = BinReader.ReadInt32();
          // Out-of-range values fall back to defaults, for example a stored ClKlangmodus of 7
          // becomes 1.
          if (CL3DGlobals.ClKlangmodus < 1 || CL3DGlobals.ClKlangmodus > 6)
          {
            CL3DGlobals.ClKlangmodus = 1;
          }

          CL3DGlobals.Musterausgabe = BinReader.ReadBoolean();
          CL3DGlobals.ClLeerfeldpos = BinReader.ReadInt32();
          // Only 1 to 5 is accepted; anything else, including 0, becomes 1.
          if (CL3DGlobals.ClLeerfeldpos < 1 || CL3DGlobals.ClLeerfeldpos > 5)
          {
            CL3DGlobals.ClLeerfeldpos = 1;
          }

          CL3DGlobals.ClKlangtiefe = BinReader.ReadInt32();
          // The accepted range 0 to 99 includes 0, but the fallback for a bad value is 1, not 0.
          if (CL3DGlobals.ClKlangtiefe < 0 || CL3DGlobals.ClKlangtiefe > 99)
          {
            CL3DGlobals.ClKlangtiefe = 1;
          }

          CL3DGlobals.ClKlangtakt = BinReader.ReadInt32();
          // Values from 0 to 20000 are kept; for example, a stored -5 becomes 100.
          if (CL3DGlobals.ClKlangtakt < 0 || CL3DGlobals.ClKlangtakt > 20000)
          {
            CL3DGlobals.ClKlangtakt = 100;
          }

          CL3DGlobals.ClSounds = BinReader.ReadInt32();
          // The accepted range is 0 to 16777215; any value outside it falls back to 1.
          if (CL3DGlobals.ClSounds < 0 || CL3DGlobals.ClSounds > 16777215)
          {
            CL3DGlobals.ClSounds = 1;
          }


          CL3DGlobals.ClKlangthema = BinReader.ReadInt32(); // 4 klang
          // Only themes 1 to 4 are accepted; the sound menu later copies ClKlangthema into DS_Art
          // to switch sound on.
          if (CL3DGlobals.ClKlangthema < 1 || CL3DGlobals.ClKlangthema > 4)
          {
            CL3DGlobals.ClKlangthema = 1;
          }

          CL3DGlobals.Klang_Dateiname.Clear().Insert(0, BinReader.ReadString()); // 5 klang
          // A sound file name of length 0 or 1 counts as none and is emptied, the same rule as for
          // the palette name.
          if (CL3DGlobals.Klang_Dateiname.Length <= 1)
          {
            CL3DGlobals.Klang_Dateiname.Remove(0, CL3DGlobals.Klang_Dateiname.Length);
          }

          // 24 volume values are read; any value above 0 or below -1000000 is reset to 0, so -500
          // is kept while 5 becomes 0.
          for (i = 0; i < 24; i++) // 6 klang
          {
            CL3DGlobals.ClSoundsLautstaerke[i] = BinReader.ReadInt32();
            if (CL3DGlobals.ClSoundsLautstaerke[i] > 0 || CL3DGlobals.ClSoundsLautstaerke[i] < -1000000 ) // VolumeMinWert der in DirectSound.SetVolume benutzt wird
            {
              CL3DGlobals.ClSoundsLautstaerke[i] = 0;
            }
          }

          // Einstellungen im Dialog 
          CL3DGlobals.ausGenOrdner = BinReader.ReadBoolean(); // 11 
          // The dialog settings come last before the padding; the numbers in the trailing comments
          // are kept unchanged in the writer.
          CL3DGlobals.Suchen_GenDatei_Speichern = BinReader.ReadBoolean(); // 13
          CL3DGlobals.Suchen_Gen_0_veraendern = BinReader.ReadBoolean();
          CL3DGlobals.Suchen_Gen_0_automatisch = BinReader.ReadBoolean(); // 14
          CL3DGlobals.Suchen_Gen_0_Durchlaeufe = BinReader.ReadInt32(); // 15

          // A run count from 1 to 100 is kept; any other value resets it to 30 and turns both Gen
          // 0 search options off, so a damaged count never starts an automatic search.
          if (CL3DGlobals.Suchen_Gen_0_Durchlaeufe <= 100 && CL3DGlobals.Suchen_Gen_0_Durchlaeufe > 0)
          {
            // alles o.k.
          }
          else
          {
            CL3DGlobals.Suchen_Gen_0_Durchlaeufe = 30;
            CL3DGlobals.Suchen_Gen_0_veraendern = false; // 17 
            CL3DGlobals.Suchen_Gen_0_automatisch = false; // 18
          }

          // ReadBoolean consumes one byte per call, skipping the padding up to absolute offset
          // 2800; if the position is already at or past 2800, nothing is skipped.
          while (FileSt.Position < 2800)
          {
            BinReader.ReadBoolean();
          }          

          // The consistency check runs only after a complete read; an exception before this line
          // skips it.
          CL3DProcs.Programm_Init_Kontrolle();
        }
        else if (Aktion == 2)
        {
          // The writer is closed in the finally block, which also flushes and closes FileSt.
          BinWriter = new BinaryWriter(FileSt); 

          // Schreibt Daten.
    
          BinWriter.Write(CL3DGlobals.Grafikmodus); 
          BinWriter.Write(CL3DGlobals.PalettenListenIndex); 
          BinWriter.Write(CL3DGlobals.ZPGrkleiner1); 
          BinWriter.Write(CL3DGlobals.Dezimaler_Z_d);
          BinWriter.Write(CL3DGlobals.Mindestzeit);

          // A step of 0 is also changed to 1 in the live settings before it is written, not only
          // in the file.
          if (CL3DGlobals.Schrittweite == 0)
          {
            CL3DGlobals.Schrittweite = 1;
          }
          BinWriter.Write(CL3DGlobals.Schrittweite);

          // BinaryWriter writes each string with a length prefix, which is what
          // BinaryReader.ReadString expects on the reading side.
          BinWriter.Write(CL3DGlobals.RRDateiname.ToString()); 
          BinWriter.Write(CL3DGlobals.RRIndex);
         
          BinWriter.Write(CL3DGlobals.Ebenen_Darstellung);
          BinWriter.Write(CL3DGlobals.nur_Konturen);
          BinWriter.Write(CL3DGlobals.Ebenen_Mindestzeit);
          BinWriter.Write(CL3DGlobals.Ebenen_Schrittweite);

          // Gestaltungsproblem
          BinWriter.Write(CL3DGlobals.Gestalten);
          // This flag is written outside the design block, so the reader gets it whether Gestalten
          // is true or false.
          BinWriter.Write(CL3DGlobals.ausRRListe);

          BinWriter.Write(CL3DGlobals.Schrw_Leben);
          BinWriter.Write(CL3DGlobals.Schrw_Neue);
          BinWriter.Write(CL3DGlobals.Schrw_Zufall);

          BinWriter.Write(CL3DGlobals.Gen_Wechsel);
          BinWriter.Write(CL3DGlobals.Gen_Ende);
          BinWriter.Write(CL3DGlobals.Gen0_Nachfrage);

          // This condition must stay identical to the reader's, or every later field is read from
          // the wrong offset.
          if (CL3DGlobals.Gestalten == true)
          {
            BinWriter.Write(CL3DGlobals.Gestaltungsablauf_Dateiname.ToString());
            BinWriter.Write(CL3DGlobals.Gen0_RRLeben);
            BinWriter.Write(CL3DGlobals.Gen0_RRNeue);

            // The rule entry selected by RRIndex is written where the reader expects Gen_0_RR.
            BinWriter.Write((CL3DGlobals.RRAdr[CL3DGlobals.RRIndex]).ToString());

            // The -1 terminator triple is written before the loop stops, so the reader can find
            // the end of the list.
            for (i = 0; i < 100; i++)
            {
              BinWriter.Write(CL3DGlobals.Gen_0_Koord[i].X);
              BinWriter.Write(CL3DGlobals.Gen_0_Koord[i].Y);
              BinWriter.Write(CL3DGlobals.Gen_0_Koord[i].Z);
              if (CL3DGlobals.Gen_0_Koord[i].X == -1)
              {
                break;
              }
            }
          }

          // Farbtabelle
          BinWriter.Write(CL3DGlobals.Farbmodus);
          // The colour block follows in exactly the reader's order.
          BinWriter.Write(CL3DGlobals.Farbwechsel);
          BinWriter.Write(CL3DGlobals.Farbanzahl);
          BinWriter.Write(CL3DGlobals.Farbmischung);
          BinWriter.Write(CL3DGlobals.bunte_Generationen);
          BinWriter.Write(CL3DGlobals.eine_Grundfarbe);
          BinWriter.Write(CL3DGlobals.Grundfarben_fortlaufend);
          BinWriter.Write(CL3DGlobals.WindowsFarbendialog);
          BinWriter.Write(CL3DGlobals.Grundfarbenzuwachs);
          BinWriter.Write(CL3DGlobals.Farbschrw_rot);
          BinWriter.Write(CL3DGlobals.Farbschrw_gruen);
          BinWriter.Write(CL3DGlobals.Farbschrw_blau);

          // Each colour is written with ToArgb, the inverse of the FromArgb call on the reading
          // side.
          for (i = 0; i < 259; i++)
          {
            BinWriter.Write(CL3DGlobals.ZPalAnwender[i].ToArgb());
          }
          BinWriter.Write(CL3DGlobals.Pal_Dateiname.ToString());

          // weitere Grafik-Einstellungen 
          BinWriter.Write(CL3DGlobals.Raumgrafik);
          // The graphics block mirrors the reader, which follows Raumgrafik with this flag.
          BinWriter.Write(CL3DGlobals.Raumgrafik_Farbwechsel);
          BinWriter.Write(CL3DGlobals.Umgebungslichtwert);
          BinWriter.Write(CL3DGlobals.Lichtsensor_aktiv);
          BinWriter.Write(CL3DGlobals.Suchen_Farbtiefe);
          BinWriter.Write(CL3DGlobals.Suchen_Speichern);

          // Klang
          BinWriter.Write(CL3DGlobals.Klanggrafik);
          // Leerfeldpunkt is read back right after Klanggrafik, so these two writes must stay
          // together and in this order.
          BinWriter.Write(CL3DGlobals.Leerfeldpunkt);

          BinWriter.Write(CL3DGlobals.Sound_Bewegung);
          
          // The current sound state, not ClKlangausgabe, is written in the slot that the reader
          // loads into ClKlangausgabe.
          if (CL3DGlobals.DS_Art != 0)
          {
            BinWriter.Write(true);
          }
          else
          {
            BinWriter.Write(false);
          }
          // The sound values are written unchecked; the range checks are applied only when they
          // are read back.
          BinWriter.Write(CL3DGlobals.ClKlangmodus);
          BinWriter.Write(CL3DGlobals.Musterausgabe);
          BinWriter.Write(CL3DGlobals.ClLeerfeldpos);
          BinWriter.Write(CL3DGlobals.ClKlangtiefe);
          BinWriter.Write(CL3DGlobals.ClKlangtakt);
          BinWriter.Write(CL3DGlobals.ClSounds);

          BinWriter.Write(CL3DGlobals.ClKlangthema);
          BinWriter.Write(CL3DGlobals.Klang_Dateiname.ToString());

          // Exactly 24 volumes are written, matching the reader's loop.
          for (i = 0; i < 24; i++)
          {
            BinWriter.Write(CL3DGlobals.ClSoundsLautstaerke[i]);
          }

          // Einstellungen im Dialog 
          BinWriter.Write(CL3DGlobals.ausGenOrdner); // 11 
          // The dialog flags follow in the reader's order, including the unnumbered
          // Suchen_Gen_0_veraendern.
          BinWriter.Write(CL3DGlobals.Suchen_GenDatei_Speichern); // 13
          BinWriter.Write(CL3DGlobals.Suchen_Gen_0_veraendern);
          BinWriter.Write(CL3DGlobals.Suchen_Gen_0_automatisch); // 14
          BinWriter.Write(CL3DGlobals.Suchen_Gen_0_Durchlaeufe); // 15

          // Every Write(bool) adds one byte, so the file is padded up to absolute offset 2800;
          // when appending to a file already longer than that, no padding is added.
          while (FileSt.Position < 2800)
          {
            BinWriter.Write(false);
          }
          
        }
      } 
      catch
      { 
        // The message text comes from row User_Language - 1, column 2 for a failed read and column
        // 3 for a failed write; fields read before the exception keep their new values.
        if (Aktion == 1)
        {
          MessageBox.Show(BASIS_TEXTE.MessageBoxTexte[BGlobals.User_Language - 1, 2], BASIS_TEXTE.BasisTexte[BGlobals.User_Language - 1, 0], MessageBoxButtons.OK, MessageBoxIcon.Exclamation, MessageBoxDefaultButton.Button1);
        }
        else if (Aktion == 2)
        {
          MessageBox.Show(BASIS_TEXTE.MessageBoxTexte[BGlobals.User_Language - 1, 3], BASIS_TEXTE.BasisTexte[BGlobals.User_Language - 1, 0], MessageBoxButtons.OK, MessageBoxIcon.Exclamation, MessageBoxDefaultButton.Button1);
        }
      }
      finally
      {
        // Closing the reader or writer also closes the underlying FileStream.
        if (Aktion == 1)
        {
          BinReader.Close();
        }
        else if (Aktion == 2)
        {
          BinWriter.Close();
        }
      }

      // The resolved path is returned whether the transfer succeeded or not.
      return Dateiname; 
    } // Programm_Init

    /// <summary>
    /// Sets the caption from the project texts, row User_Language - 1: column 3 when TESTVERSION is
    /// set, otherwise column 0.
    /// </summary>
    protected override void Titeltext()
    {
      string str_titeltext = "";
      if (BGlobals.TESTVERSION == true)
      {
        str_titeltext = CLIFE3D_TEXTE.ProjektTexte[BGlobals.User_Language - 1, 3];
      }
      else
      {
        str_titeltext = CLIFE3D_TEXTE.ProjektTexte[BGlobals.User_Language - 1, 0];
      }

      Text = str_titeltext; // als Vorbelegung für die Titelzeile, wird für die unterschiedlichen Multimediafunktionen benötigt
    }

    // Programm wird vom Message-Loop-Handler in BASISPROJEKT aufgerufen 
    protected override void Programm()
    { 
      // An exception from the calculation is logged instead of ending the message loop.
      try
      {
        // Programmablauf, wird erst nach Übernahme der Initialisierungswerte ausgeführt 
        if (CL3DGlobals.Prog_Init == true)
        { 
          // No calculation happens until OnLoad has finished its setup and set Prog_Init.
          CLife3D.CLife3D();
        }
      }
      catch (System.Exception ex)
      {
        Ausnahmeprotokollierung(ex, true);
      }
    } // Programm

#region MenÜ-Funktionen
    // Funktion erstellt das Formmenü anwendungsspezifisch und hängt dies an das vorhandene Menü HauptMenue ran
    public override void ErzeugeFormMenues(ref MenuStrip BasisHauptMenue, ref ContextMenuStrip BasisKontextMenue, int User_Language)
    {
      // Rebuilds the program part of the main menu; any exception is logged.
      try
      {
        // A call from another thread is posted to the UI thread with BeginInvoke, and this call
        // returns without waiting for it.
        if (InvokeRequired)
        {
          BeginInvoke(new ErzeugeFormMenuesDelegate(ErzeugeFormMenues), new object[3] { BasisHauptMenue, BasisKontextMenue, User_Language });
          return;
        }

        base.ErzeugeFormMenues(ref BasisHauptMenue, ref BasisKontextMenue, User_Language);

        // Turns the 1-based language number into a 0-based text row; for example, language 2
        // becomes row 1, and 0 stays 0.
        int Sprache = User_Language;
        if (User_Language >= 1)
        {
          Sprache -= 1;
        }
        // The "&" marks the first letter of the renamed first main-menu entry as its access key.
        BGlobals.HauptMenueItems[0].Text = "&" + CLIFE3D_TEXTE.ProjektTexte[Sprache, 5];

        // MenüItems Click-Handler
        EventHandler MIHandlerClick = new EventHandler(ProgrammMenueOnClick);
        EventHandler MIHandlerSelect = new EventHandler(ProgrammMenueOnSelect);

        // One item is created for each entry in the second dimension of the menu text table.
        CL3DGlobals.ProgrammMenueItems = new ToolStripMenuItem[CLIFE3D_MENUE_TEXTE.CLife3DMenueTexte.GetLength(1)];

        // Texte füllen und Menue erzeugen
        for (int i = 0; i < CLIFE3D_MENUE_TEXTE.CLife3DMenueTexte.GetLength(1); i++)
        {
          // Each ImageIndex is offset by the number of base program items, which lets
          // ProgrammMenueOnClick and ProgrammMenueOnSelect tell base items (below that count) from
          // these.
          CL3DGlobals.ProgrammMenueItems[i] = new ToolStripMenuItem(CLIFE3D_MENUE_TEXTE.CLife3DMenueTexte[Sprache, i, 0], null, MIHandlerClick);
          // Ereignishandler für OnSelect ist für Zeiger = Index
          CL3DGlobals.ProgrammMenueItems[i].MouseHover += MIHandlerSelect;
       
          // Icons zuordnen
          // Programmmenueanzahl abrufen
          CL3DGlobals.ProgrammMenueItems[i].ImageIndex = BGlobals.ProgrammMenueItems.GetLength(0) + i;
        }


        // Shortcuts gesetzt
        CL3DGlobals.ProgrammMenueItems[0].ShortcutKeys  =  Keys.F2;          // Generation 
        // These assignments need at least five program items; the trailing comments name the
        // action of each item.
        CL3DGlobals.ProgrammMenueItems[1].ShortcutKeys=  Keys.F4;          // Klang 
        CL3DGlobals.ProgrammMenueItems[2].ShortcutKeys =  Keys.F5;          // vorlaufende Gen 0
        CL3DGlobals.ProgrammMenueItems[3].ShortcutKeys =  Keys.A  | Keys.Control; // 1  Ebene vorwaerts
        CL3DGlobals.ProgrammMenueItems[4].ShortcutKeys =  Keys.D  | Keys.Control; // 2  Ebene rueckwaerts

        // The new items are appended after any entries that the base class already put into this
        // dropdown.
        BGlobals.HauptMenueItems[0].DropDownItems.AddRange(CL3DGlobals.ProgrammMenueItems);

        // Each Insert shifts later entries, so the second separator at 8 ends up before the entry
        // that was originally 8th; for example, after the first insert the entries shift by one,
        // and position 8 now holds the original entry 7.
        BGlobals.HauptMenueItems[0].DropDownItems.Insert(5, new ToolStripSeparator());
        BGlobals.HauptMenueItems[0].DropDownItems.Insert(8, new ToolStripSeparator());

        if (BGlobals.Pause == false)
        {
          CL3DGlobals.GenNull = CL3DGlobals.GenNull;
          CL3DGlobals.AktGen = CL3DGlobals.AktGen;
          CL3DGlobals.DS_Art = CL3DGlobals.DS_Art;
          // While running with either generation mode active, the panel shows a cross cursor.
          if (CL3DGlobals.GenNull == true || CL3DGlobals.AktGen == true)
          {
            BGlobals.FormPanel.Cursor = Cursors.Cross;
          }
        }

        // Refreshes the status bar with the current generation, level, cell count and mouse
        // position.
        CL3DProcs.StatusBarText(65535, CL3DGlobals.Aktion, CL3DGlobals.konstant, CL3DGlobals.alternierend, CL3DGlobals.ausgestorben, CL3DGlobals.Generation, CLife3D.AusgabeEbene, CL3DGlobals.ZellenAnz, CL3DGlobals.MausZellenPos, CLife3D.Gestalten_Neu);
        // An open dialog runs its load handler again with a null sender after the menus have been
        // rebuilt.
        if (Darstellung_Dialog != null)
        {
          // Initialisierung gg. Referenzierungsfehler
          Darstellung_Dialog.LoadHandler(null, new EventArgs());
        }
        if (Ablauf_Dialog != null)
        {
          // Initialisierung gg. Referenzierungsfehler
          Ablauf_Dialog.LoadHandler(null, new EventArgs());
        }
      }
      catch (System.Exception ex)
      {
        Ausnahmeprotokollierung(ex, true);
      }
    } // ErzeugeFormMenues


    /// <summary>
    /// Appends the program's entries to the context menu; any exception is logged.
    /// </summary>
    public override void ErzeugeKontextMenue(ref ContextMenuStrip BasisKontextMenue, int User_Language)
    {
      try
      {
        base.ErzeugeKontextMenue(ref BasisKontextMenue, User_Language);

        // Same 1-based to 0-based language conversion as in ErzeugeFormMenues.
        int Sprache = User_Language;
        if (User_Language >= 1)
        {
          Sprache -= 1;
        }

        // KontextMenüItems Click-Handler
        EventHandler MIHandlerClick = new EventHandler(KontextMenueOnClick);
        EventHandler MIHandlerSelect = new EventHandler(KontextMenueOnSelect);

        // One text column fewer is used than for the main menu, so the context menu has one item
        // fewer than the program menu.
        int Menuetextzahl = CLIFE3D_MENUE_TEXTE.CLife3DMenueTexte.GetLength(1) - 1;
        // Zeiger auf ein Array des MenüItems anlegen
        ToolStripMenuItem[] CLifeKontextMenueItems;
        CLifeKontextMenueItems = new ToolStripMenuItem[Menuetextzahl];

        // Icons für KontextMenüItems in BasisMenueItems herausgesucht und dem MenüItemsArray zugeordnet
        for (int i = 0; i < Menuetextzahl; i++)
        {
          // The ImageIndex offset by the base context item count is how KontextMenueOnClick tells
          // these items from base items.
          CLifeKontextMenueItems[i] = new ToolStripMenuItem(CLIFE3D_MENUE_TEXTE.CLife3DMenueTexte[Sprache, i, 0], null, MIHandlerClick);
          CLifeKontextMenueItems[i].MouseHover += MIHandlerSelect;
          // Icons zuordnen
          // Programmmenueanzahl abrufen
          CLifeKontextMenueItems[i].ImageIndex = BGlobals.KontextMenueItems.GetLength(0) + i;
        }
        // The array is stored so that other code can reach the context items.
        CL3DGlobals.KontextMenueItems = CLifeKontextMenueItems;


        // The items are added to BGlobals.BasisKontextMenue, while the separators below go into
        // the BasisKontextMenue parameter.
        BGlobals.BasisKontextMenue.Items.AddRange(CL3DGlobals.KontextMenueItems);
        // Each insert counts the separators inserted before it, so positions 5, 9 and 12 refer to
        // the list as it stands after the earlier inserts.
        BasisKontextMenue.Items.Insert(1, new ToolStripSeparator());
        BasisKontextMenue.Items.Insert(5, new ToolStripSeparator());
        BasisKontextMenue.Items.Insert(9, new ToolStripSeparator());
        BasisKontextMenue.Items.Insert(12, new ToolStripSeparator());
      }
      catch (System.Exception ex)
      {
        Ausnahmeprotokollierung(ex, true);
      }
    } // ErzeugeKontextMenue
#endregion

    // Methode für den MessageLoop: hier sind alle auszuführenden Vorgänge vor Erscheinen der Form , z.B.Datenübernehmen, zusammenzustellen
    protected override void OnLoad(System.EventArgs e)
    {
      try
      {
        // The base class loads first, so BGlobals and the panel exist before the timer and cursor
        // are set up.
        base.OnLoad(e);

        CLife3DTimer = new System.Windows.Forms.Timer();
        // Dialog labels are refreshed at most ten times per second.
        CLife3DTimer.Interval = (100);
        CLife3DTimer.Tick += new System.EventHandler(CLife3DTimer_Proc);
        CLife3DTimer.Start();
        // The panel shows an arrow while paused or in design mode, and a cross otherwise.
        if (BGlobals.Pause == true || CL3DGlobals.Gestalten == true)
        {
          BGlobals.FormPanel.Cursor = Cursors.Arrow;
        }
        else
        {
          BGlobals.FormPanel.Cursor = Cursors.Cross;
        }

        System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(COLOR_3D_LIFE));
        // The as cast leaves Icon null if the resource is missing or is not an Icon.
        Icon = resources.GetObject("Mosaik_3D") as Icon;

        // Vorbelegung Programmausrichtung für 3D-Formen, ausgehend von Anzeigeposition
        CL3DProcs.Aufbauen();
        // Set last, so Programm cannot run the calculation before Aufbauen; if anything above
        // throws, Prog_Init stays false.
        CL3DGlobals.Prog_Init = true;
      }
      catch (System.Exception ex)
      {
        Ausnahmeprotokollierung(ex, true);
      }
    }

    /// <summary>
    /// Copies values produced by the calculation into open dialogs; because this is a Forms timer,
    /// it runs on the UI thread.
    /// </summary>
    private void CLife3DTimer_Proc(object obj, EventArgs ea)
    {
      if (Ablauf_Dialog != null)
      {
        int Anteil = 0;
        // Every true entry in Palettenfarben is counted and turned into a whole-number percentage
        // of Farbanzahl; for example, 37 true entries with Farbanzahl 256 give 3700 / 256 = 14%.
        foreach (bool Farbe in CLife3D.Palettenfarben)
        {
          if (Farbe == true)
          {
            Anteil++;
          }
        }
        Anteil = Anteil * 100 / CL3DGlobals.Farbanzahl;
        Ablauf_Dialog.Farbtiefe_Suchen_Label.Text = Anteil.ToString() + "%";

        Ablauf_Dialog.Gen0_Koord_Label.Text = "Koord_" + CL3DGlobals.Gen_0_Koord_Index.ToString();
      }

      if (Ablauf_Dialog != null)
      {
        // The calculation sets these flags, and they are cleared here after copying, so labels
        // change only when a new value arrives.
        if (CLife3D.Neuer_Klangtakt == true)
        {
          Ablauf_Dialog.Zellen_s_Ausgabelabel.Text = CLife3D.Klangtakt.ToString();
          CLife3D.Neuer_Klangtakt = false;
        }
      }

      if (Darstellung_Dialog != null)
      {
        // The sound source and listener positions are copied together, so all six labels belong to
        // the same update.
        if (CLife3D.Neue_Positionen == true)
        {
          Darstellung_Dialog.Sounds_X_Label.Text = CLife3D.SoundPos.X.ToString();
          Darstellung_Dialog.Sounds_Y_Label.Text = CLife3D.SoundPos.Y.ToString();
          Darstellung_Dialog.Sounds_Z_Label.Text = CLife3D.SoundPos.Z.ToString();

          Darstellung_Dialog.Zuhörer_X_Label.Text = CLife3D.ZuhoererPos.X.ToString();
          Darstellung_Dialog.Zuhörer_Y_Label.Text = CLife3D.ZuhoererPos.Y.ToString();
          Darstellung_Dialog.Zuhörer_Z_Label.Text = CLife3D.ZuhoererPos.Z.ToString();

          CLife3D.Neue_Positionen = false;
        }
      }
    }

#region Eventhandling

#region Sizing
    /// <summary>
    /// Resizing runs under the synchronisation lock; any exception is logged.
    /// </summary>
    protected override void OnResize(System.EventArgs e)
    { 
      try
      {
        // Zugriff des Progammablaufs auf die Handles für Anzeige und Eingabe 
        ThreadSynchroStart();

        // With SymbolSize set, the caption is reset before the base class handles the resize.
        if (BGlobals.SymbolSize == true)
        {
          // Text der Caption ändern 
          Titeltext();
        }

        base.OnResize(e); // erst nach den zuweisungen

        // The status bar is rebuilt after the base resize, so it uses the new form size.
        if (BGlobals.SymbolSize == false)
        {
          CL3DProcs.ErzeugeCLife3DStatusBar(ref CL3DGlobals.CLife3D_StBar);
        }

        // An active blinker is stopped: its timer is disabled, the handler is removed, the timer
        // is disposed, the flag is cleared and the program is paused.
        if (CL3DGlobals.Blinker == true)
        {
          CL3DGlobals.BlinkerTimer.Enabled = false;
          // Removing a new delegate instance works because delegate equality compares the target
          // and the method.
          CL3DGlobals.BlinkerTimer.Elapsed -= new System.Timers.ElapsedEventHandler(BlinkerTimerHandler);
          CL3DGlobals.BlinkerTimer.Dispose();
          CL3DGlobals.Blinker = false;

          BGlobals.Pause = true; // Spiel pausieren
        }
      }
      catch (System.Exception ex)
      {
        Ausnahmeprotokollierung(ex, true);
      }
      finally
      {
        // Runs even after an exception, so the lock is always released.
        ThreadSynchroEnde();
      }
    } // OnResize

    // Die übergeordnete Funktion OnResize geht bei der Größenveränderung auf BGlobals.FormPanel
    protected override void PanelOnResize(object panel, System.EventArgs e)
    {
      try
      {
        // Zugriff des Progammablaufs auf die Handles für Anzeige und Eingabe 
        ThreadSynchroStart();

        base.PanelOnResize(panel, e); // erst nach den zuweisungen

        // Panel layout values are recomputed only for the normal cell view and not in the
        // SymbolSize state.
        if (BGlobals.Multimedia_Anzeige == false && BGlobals.SymbolSize == false)
        {
          // Ausgabevorgaben für die Zellen-Default-Anzeige neu berechnen
          if (CL3DGlobals.ZPGr < 0)
          {
            // With a negative ZPGr, the half width is simply width / 2 + 1; for example, a width
            // of 490 gives 246.
            CL3DGlobals.ClHalbe2 = BGlobals.GDIPlusClientSize.Width / 2 + 1;
          }
          else
          {
            // The half width is rounded down to a multiple of ZPGr and one cell is added; for
            // example, width 490 and ZPGr 4 give 245 - 1 + 4 = 248.
            CL3DGlobals.ClHalbe2 = (BGlobals.GDIPlusClientSize.Width / 2 - (BGlobals.GDIPlusClientSize.Width / 2) % CL3DGlobals.ZPGr) + CL3DGlobals.ZPGr;
          }
          // Forces both the graphic and the sound-graphic setup to run again, followed by a
          // redraw.
          CL3DGlobals.Gr_Init = 65535;

          CL3DGlobals.ClGrafikklangInit = 1;
          CL3DGlobals.Ausgabezwang = true;
        }
      }
      catch (System.Exception ex)
      {
        Ausnahmeprotokollierung(ex, true);
      }
      finally
      {
        ThreadSynchroEnde();
      }
    }

    // Timer-Eventhandler für das Tonsignal
    public void BlinkerTimerHandler(object sender, System.Timers.ElapsedEventArgs e)
    {
      try
      {
        if (InvokeRequired)
        {
          // Aufruf aus einem anderen Thread auf den UI-Thread umleiten
          BeginInvoke(new BlinkerTimerDelegate(BlinkerTimerHandler), new object[2] { sender, e
          });
          return;
        }

        // Each tick plays one sound and counts Tonsignal down; with a value of 3, three ticks beep
        // and later ticks do nothing.
        if (CL3DGlobals.Tonsignal > 0)
        {
          SystemSounds.Exclamation.Play(); // Asterisk, Beep,  Exclamation, Hand, Question
          CL3DGlobals.Tonsignal--;
        }
      }
      catch (System.Exception ex)
      {
        Ausnahmeprotokollierung(ex, true);
      }
    }

    /// <summary>
    /// During a generation the paint request only asks the calculation loop to redraw; otherwise
    /// the stored bitmap is copied back onto the panel under the lock.
    /// </summary>
    protected override void PanelOnPaint(object panel, System.Windows.Forms.PaintEventArgs pea)
    { 
      if (BGlobals.Multimedia_Anzeige == true)
      {
        base.PanelOnPaint(panel, pea);

        // Abzweig bei geöffneten Filmen
        return;
      }

      // Nothing is drawn here while a generation runs; setting Ausgabezwang leaves the drawing to
      // the calculation.
      if (CL3DGlobals.AktGen == true || CL3DGlobals.GenNull == true)
      {
        // 3D-LifeZellen 
        CL3DGlobals.Ausgabezwang = true;
        return;       
      }

      if (BGlobals.SymbolSize == false)
      {
        ThreadSynchroStart();
        // und wieder das Bitmap zurück (ist kontinuierlich zu tun)
        if (BGlobals.BasisBitmap != null)
        {
          BGlobals.GDIPlus.DrawImage(BGlobals.BasisBitmap, 0, 0);
        }
        else
        {
          BGlobals.BasisBitmap = null;
        }
        ThreadSynchroEnde();
      }
    } //  PanelOnPaint 
#endregion

#region Maussteuerung
    /// <summary>
    /// While a movie is shown, the wheel is left entirely to the base class.
    /// </summary>
    protected override void OnMouseWheel(MouseEventArgs e)
    {
      if (BGlobals.Multimedia_Anzeige == true)
      {
        base.OnMouseWheel(e);

        // Abzweig bei geöffneten Filmen
        return;
      }

      ThreadSynchroStart();
      // Without a running generation, the wheel scrolls the view: the vertical axis when the
      // pointer is in the upper half of the client area, the horizontal axis in the lower half.
      if (CL3DGlobals.AktGen == false && CL3DGlobals.GenNull == false)
      {
        // verändert nur die Anzeige, über Rollbalken
        if (e.Y <= BGlobals.GDIPlusClientSize.Height / 2)
          if (e.Delta >= 0)
          {
            // For example, Y = 10 with LargeChange 5 and a forward turn gives 15, which is then
            // limited to the scrollbar maximum.
            CL3DGlobals.MatrAusgNp.Y += BGlobals.VSProps.LargeChange;
          }
          else
          {
            CL3DGlobals.MatrAusgNp.Y -= BGlobals.VSProps.LargeChange;
          }
        else if (e.Delta >= 0)
        {
          CL3DGlobals.MatrAusgNp.X += BGlobals.HSProps.LargeChange;
        }
        else
        {
          CL3DGlobals.MatrAusgNp.X -= BGlobals.HSProps.LargeChange;
        }
        if (CL3DGlobals.MatrAusgNp.Y < BGlobals.VSProps.Minimum)
        {
          CL3DGlobals.MatrAusgNp.Y = BGlobals.VSProps.Minimum;
        }
        if (CL3DGlobals.MatrAusgNp.Y > BGlobals.VSProps.Maximum)
        {
          CL3DGlobals.MatrAusgNp.Y = BGlobals.VSProps.Maximum;
        }
        // The scrollbar and a redraw are updated only when the clamped value actually changed.
        if (CL3DGlobals.MatrAusgNp.Y != BGlobals.VSProps.Value)
        {
          BGlobals.VSProps.Value = CL3DGlobals.MatrAusgNp.Y;
          CL3DGlobals.Ausgabezwang = true;
        }
        if (CL3DGlobals.MatrAusgNp.X < BGlobals.HSProps.Minimum)
        {
          CL3DGlobals.MatrAusgNp.X = BGlobals.HSProps.Minimum;
        }
        if (CL3DGlobals.MatrAusgNp.X > BGlobals.HSProps.Maximum)
        {
          CL3DGlobals.MatrAusgNp.X = BGlobals.HSProps.Maximum;
        }
        if (CL3DGlobals.MatrAusgNp.X != BGlobals.HSProps.Value)
        {
          BGlobals.HSProps.Value = CL3DGlobals.MatrAusgNp.X;
          CL3DGlobals.Ausgabezwang = true;
        }
      }
      else
      {
        // verändert die Ausgabeebene durch Mausrad
        if (e.Delta >= 0)
        {
          // During a generation the wheel moves the displayed level; going up, it stops at
          // MatrixEbenen - 2, for example 18 with 20 levels.
          CLife3D.AusgabeEbene++;
          CLife3D.AusgabeEbene = System.Math.Min(CLife3D.AusgabeEbene, CLife3D.MatrixEbenen - 2);
          CL3DGlobals.Ausgabezwang = true;
        }
        else
        {
          CLife3D.AusgabeEbene--;
          // Going down, the level never drops below 3.
          CLife3D.AusgabeEbene = System.Math.Max(CLife3D.AusgabeEbene, 3);
          CL3DGlobals.Ausgabezwang = true;
        }
      }
      ThreadSynchroEnde();
    } // OnMouseWheel

    // Mausklick in das Panel: linke und rechte Maustaste werden an die Programmabläufe weitergegeben
    protected override void PanelOnMouseDown(object panel, System.Windows.Forms.MouseEventArgs e)
    { 
      // The base class sees every click; only the left and right buttons also reach the program
      // procedures.
      base.PanelOnMouseDown(panel, e);
      if (e.Button == MouseButtons.Left)
      {
        CL3DProcs.LMausTaste(e);
      }
      else if (e.Button == MouseButtons.Right)
      {
        CL3DProcs.RMausTaste(e);
      }
    }

    // Mausbewegung über das Panel gelegt, zeigt die Koordinaten der Zellenstandsdarstellung an
    protected override void PanelOnMouseMove(object panel, System.Windows.Forms.MouseEventArgs e)
    {
      // Every move is passed on, including while a movie is shown.
      CL3DProcs.Mausbewegung(e);
    }

    // Gesteuert über vertikalen und horizontalen Rollbalken (Life-Fenster-Anzeige)
    protected override void PanelOnScroll(object panel, System.Windows.Forms.ScrollEventArgs sea)
    {
      if (BGlobals.Multimedia_Anzeige == true)
      {
        base.PanelOnScroll(panel, sea);

        return;
      }

      ThreadSynchroStart();
      // Reset first, so that an orientation other than vertical or horizontal leaves it false; the
      // out parameters below always assign it.
      CLife3D.Rollbalken_Grafik = false;
      // Rollbalken haben Vorrang
      if (sea.ScrollOrientation == System.Windows.Forms.ScrollOrientation.VerticalScroll)
      {
        // VertikaleScrollbar
        CL3DProcs.VertRollbalken(sea, CL3DGlobals.FensterGr, ref CL3DGlobals.MatrAusgNp, out CLife3D.Rollbalken_Grafik);
      }
      else if (sea.ScrollOrientation == System.Windows.Forms.ScrollOrientation.HorizontalScroll)
      {
        // Horizontalscrollbar
        CL3DProcs.HorzRollbalken(sea, CL3DGlobals.FensterGr, ref CL3DGlobals.MatrAusgNp, out CLife3D.Rollbalken_Grafik);
      }
      if (CLife3D.Rollbalken_Grafik == true)
      {
        // The view is redrawn at once when the calculation is running, a generation is active or
        // the 3D view is on; otherwise Pause_Aussetzen is set.
        if (BGlobals.Pause == false || CL3DGlobals.AktGen == true || CL3DGlobals.GenNull == true || CLife3D.Raumgrafik_3D == true)
        {
          CL3DGlobals.Ausgabezwang = true;
        }
        else
        {
          // wird bei den Berechnungen voll gesetzt (ClCoord)
          BGlobals.Pause_Aussetzen = true;
        }
      }
      ThreadSynchroEnde();

    } // PanelOnScroll

#endregion

#region Tastatursteuerung

    // Panelanzeige via PgUp, PgDn, Ende, Pos1 und Pfeiltasten, Mausklicksimulation via Enter-Taste
    // BASISPROJEKT's Ereignishandler für die Tastatur-Events
    protected override void OnKeyDown(System.Windows.Forms.KeyEventArgs e)
    {
      // While a movie is shown, keys are left to the base class.
      if (BGlobals.Multimedia_Anzeige == true)
      {
        base.OnKeyDown(e);

        // Abzweig bei geöffneten Filmen
        return;
      }

      ThreadSynchroStart();

      // Mausposition (Bildschirmkoordinaten) abrufen
      Point MausPos_Bildschirm = Cursor.Position;

      // Step in pixels for moving the mouse pointer with the arrow keys: one cell of ZPGr pixels,
      // or 1 when ZPGr is negative.
      int Schrittweite;
      if (CL3DGlobals.ZPGr < 0)
      {
        Schrittweite = 1;
      }
      else
      {
        Schrittweite = CL3DGlobals.ZPGr;
      }

      switch (e.KeyCode)
      {
        // Pause only stops the calculation; the scrollbar check after the switch still runs.
        case Keys.Pause:

          BGlobals.Pause = true;
          break;
        case Keys.Home:
          // Home and End jump only along axes whose scrollbar is visible.
          if (BGlobals.HSProps.Visible == true)
          {
            CL3DGlobals.MatrAusgNp.X = BGlobals.HSProps.Minimum;
          }
          if (BGlobals.VSProps.Visible == true)
          {
            CL3DGlobals.MatrAusgNp.Y = BGlobals.VSProps.Minimum;
          }
          break;
        case Keys.End:
          if (BGlobals.HSProps.Visible == true)
          {
            CL3DGlobals.MatrAusgNp.X = BGlobals.HSProps.Maximum;
          }
          if (BGlobals.VSProps.Visible == true)
          {
            CL3DGlobals.MatrAusgNp.Y = BGlobals.VSProps.Maximum;
          }
          break;
        // Page Down and Page Up move the view by one LargeChange within the scrollbar range.
        case Keys.Next:
          if (BGlobals.VSProps.Visible == true)
          {
            CL3DGlobals.MatrAusgNp.Y = System.Math.Min(BGlobals.VSProps.Maximum, CL3DGlobals.MatrAusgNp.Y + BGlobals.VSProps.LargeChange);
          }
          break;
        case Keys.Prior:
          if (BGlobals.VSProps.Visible == true)
          {
            CL3DGlobals.MatrAusgNp.Y = System.Math.Max(BGlobals.VSProps.Minimum, CL3DGlobals.MatrAusgNp.Y - BGlobals.VSProps.LargeChange);
          }
          break;

        // With a visible scrollbar the view moves by 1; without one, the mouse pointer moves by
        // Schrittweite pixels and is placed at the end of the method.
        case Keys.Right:
        case Keys.NumPad6:
          if (BGlobals.HSProps.Visible == true)
          {
            CL3DGlobals.MatrAusgNp.X = System.Math.Min(BGlobals.HSProps.Maximum, CL3DGlobals.MatrAusgNp.X + 1);
          }
          else
          {
            MausPos_Bildschirm.X = MausPos_Bildschirm.X + Schrittweite;
          }
          break;
        case Keys.Left:
        case Keys.NumPad4:
          if (BGlobals.HSProps.Visible == true)
          {
            CL3DGlobals.MatrAusgNp.X = System.Math.Max(BGlobals.HSProps.Minimum, CL3DGlobals.MatrAusgNp.X - 1);
          }
          else
          {
            MausPos_Bildschirm.X = MausPos_Bildschirm.X - Schrittweite;
          }
          break;
        case Keys.Down:
        case Keys.NumPad2:
          if (BGlobals.VSProps.Visible == true)
          {
            CL3DGlobals.MatrAusgNp.Y = System.Math.Min(BGlobals.VSProps.Maximum, CL3DGlobals.MatrAusgNp.Y + 1);
          }
          else
          {
            MausPos_Bildschirm.Y = MausPos_Bildschirm.Y + Schrittweite;
          }
          break;
        case Keys.Up:
        case Keys.NumPad8:
          if (BGlobals.VSProps.Visible == true)
          {
            CL3DGlobals.MatrAusgNp.Y = System.Math.Max(BGlobals.VSProps.Minimum, CL3DGlobals.MatrAusgNp.Y - 1);
          }
          else
          {
            MausPos_Bildschirm.Y = MausPos_Bildschirm.Y - Schrittweite;
          }
          break;
        // Space starts the calculation and clicks the first base program item; the scrollbar check
        // and the pointer update are skipped for this key.
        case Keys.Space:
          BGlobals.Pause = false;
          BGlobals.ProgrammMenueItems[0].PerformClick(); // Generation beenden  Neu
          BGlobals.Pause_Aussetzen = true; // wirkt auf Berechnungen
          break;
        case Keys.Return:
          // The screen position is converted to form client coordinates and moved up by the status
          // bar height before the left click is simulated there.
          Point PanelPos = PointToClient(MausPos_Bildschirm);
          PanelPos.Y = PanelPos.Y - CL3DGlobals.CLife3D_StBar.Height;
          MouseEventArgs eButton1 = new MouseEventArgs(MouseButtons.Left, 1, PanelPos.X, PanelPos.Y, 0);
          CL3DProcs.LMausTaste(eButton1);
          break;
        case Keys.D0:
        case Keys.D1:
        case Keys.D2:
        case Keys.D3:
        case Keys.D4:
        case Keys.D5:
        case Keys.D6:
        case Keys.D7:
        case Keys.D8:
        case Keys.D9:
          // Subtracting the code of D0 (48) turns the key code into the digit. For example, D3 is
          // 51, and 51 - 48 = 3. Key 0 sets the default value.
          CL3DGlobals.Zellen_d = (int)e.KeyCode - (int)Keys.D0;
          if (e.KeyCode == Keys.D0)
          {
            CL3DGlobals.Zellen_d = CL3DGlobals.Z_dDef; // Taste 0 setzt den Vorgabewert
          }

          // A digit fixes the cell spacing, clears ZPGrvar and forces a redraw before the spacing
          // index is recomputed.
          CL3DGlobals.ZPGrvar = false;
          CL3DGlobals.Ausgabezwang = true;

          CL3DProcs.Zellen_d_Array_Index(0);
          break; 
        case Keys.A:
          // A and S change the displayed level only during a generation, within the same limits 3
          // to MatrixEbenen - 2 as the wheel.
          if (CL3DGlobals.AktGen == true || CL3DGlobals.GenNull == true)
          {
            CLife3D.AusgabeEbene++;
            CLife3D.AusgabeEbene = System.Math.Min(CLife3D.AusgabeEbene, CLife3D.MatrixEbenen - 2);
            CL3DGlobals.Ausgabezwang = true;
          }
          break;
        case Keys.S:
          if (CL3DGlobals.AktGen == true || CL3DGlobals.GenNull == true)
          {
            CLife3D.AusgabeEbene--;
            CLife3D.AusgabeEbene = System.Math.Max(CLife3D.AusgabeEbene, 3);
            CL3DGlobals.Ausgabezwang = true;
          }
          break;

      } // switch

      // After every key except Space, the view position is clamped to both scrollbar ranges, and
      // the scrollbars are updated only where the value changed.
      if (e.KeyCode != Keys.Space)
      {
        // aktualisiert die Rollbalken 
        if (CL3DGlobals.MatrAusgNp.Y < BGlobals.VSProps.Minimum)
        {
          CL3DGlobals.MatrAusgNp.Y = BGlobals.VSProps.Minimum;
        }
        if (CL3DGlobals.MatrAusgNp.Y > BGlobals.VSProps.Maximum)
        {
          CL3DGlobals.MatrAusgNp.Y = BGlobals.VSProps.Maximum;
        }
        if (CL3DGlobals.MatrAusgNp.Y != BGlobals.VSProps.Value)
        {
          BGlobals.VSProps.Value = CL3DGlobals.MatrAusgNp.Y;
          CL3DGlobals.Ausgabezwang = true;
        }
        if (CL3DGlobals.MatrAusgNp.X < BGlobals.HSProps.Minimum)
        {
          CL3DGlobals.MatrAusgNp.X = BGlobals.HSProps.Minimum;
        }
        if (CL3DGlobals.MatrAusgNp.X > BGlobals.HSProps.Maximum)
        {
          CL3DGlobals.MatrAusgNp.X = BGlobals.HSProps.Maximum;
        }
        if (CL3DGlobals.MatrAusgNp.X != BGlobals.HSProps.Value)
        {
          BGlobals.HSProps.Value = CL3DGlobals.MatrAusgNp.X;
          CL3DGlobals.Ausgabezwang = true;
        }
        // The pointer is set even when no arrow key moved it, which puts it back at the position
        // read at the start.
        Cursor.Position = MausPos_Bildschirm; // setzt den Mauszeiger auf die neue Bildschirmposition
      }

      ThreadSynchroEnde();
   
    } // OnKeyDown

#endregion

#region Closed
    // Beim Schließen werden Statusleiste, Timer und Klangausgaben freigegeben
    protected override void OnClosed(System.EventArgs e)
    {
      // The base class closes first, and then the program's own resources are released.
      base.OnClosed(e);

      // Schließen der Instanzen in den Dateien
      if (CL3DGlobals.CLife3D_StBar != null)
      { 
        CL3DGlobals.CLife3D_StBar.Dispose();
        CL3DGlobals.CLife3D_StBar = null;
      } 

      // Schließroutine ruft CLife3D.Programm nicht mehr auf
      if (CLife3DTimer != null)
      {
        // The timer is stopped and unhooked before it is disposed, so no further Tick reaches the
        // dialogs.
        CLife3DTimer.Stop();
        CLife3DTimer.Tick -= new System.EventHandler(CLife3DTimer_Proc);
        CLife3DTimer.Dispose();
        CLife3DTimer = null;
      }

      if (CL3DGlobals.DSound != null)
      {
        // Beenden der DirectSound-Signale
        for (int i = 0; i < CL3DGlobals.DSound.Klangdateien; i++)
        {
          if (CL3DGlobals.DSound.Sounds[i] != null)
          {
            CL3DGlobals.DSound.Stop_Sound(i + 1);
            CL3DGlobals.DSound.Sounds[i].Dispose();
            CL3DGlobals.DSound.Sounds[i] = null;
          }
        }
        // SoundPlayer
        for (int i = 0; i < CL3DGlobals.DSound.Klangdateien; i++)
        {
          // The players are stopped and disposed, but the array entries are left in place.
          if (CL3DGlobals.DSound.MMSoundPlayer[i] != null)
          {
            CL3DGlobals.DSound.MMSoundPlayer[i].Stop();
            CL3DGlobals.DSound.MMSoundPlayer[i].Dispose();
          }
        }
      }

    } // OnClosed

    protected override void Dispose(bool disposing)
    {
      if (disposing)
      {
        components?.Dispose();
      }
      base.Dispose(disposing);
    }
#endregion

#region MenüItemClicks

#region MenüItem-Click
    /// <summary>
    /// Outside the movie view, a closing menu resets the status bar text.
    /// </summary>
    public override void MenuCompleteHandler(object menue, System.EventArgs e)
    {
      if (BGlobals.Multimedia_Anzeige == true)
      {
        base.MenuCompleteHandler(menue, e);

        return;
      }
      CL3DProcs.StatusBarText_Init(false);
    }
#endregion

#region Programmmenü-Click

    // Methodendarstellungen für kreuzende Threads
    private delegate void ProgrammMenueOnClickDelegate(object obj, System.EventArgs ea);
    /// <summary>
    /// These delegates let handlers repost themselves to the UI thread with matching signatures.
    /// </summary>
    private delegate void BlinkerTimerDelegate(object obj, System.Timers.ElapsedEventArgs eea);
    private delegate void ErzeugeFormMenuesDelegate(ref MenuStrip BasisHauptMenue, ref ContextMenuStrip BasisKontextMenue, int User_Language);

    public override void ProgrammMenueOnClick(object menue, System.EventArgs e)
    {
      try
      {
        if (InvokeRequired)
        {
          // Aufruf aus einem anderen Thread auf den UI-Thread umleiten und auf das Ende warten
          // Unlike the other cross-thread calls, this one waits until the menu action has finished
          // on the UI thread.
          EndInvoke(BeginInvoke(new ProgrammMenueOnClickDelegate(ProgrammMenueOnClick), new object[2] { menue, e}));
          return;
        }

        int MenueNr;
        int ProgrammMenueZahl;

        // In the test version, each click first forces the restricted settings; for example,
        // Ebenen_Darstellung 6 becomes 4 and PalettenListenIndex 9 becomes 0.
        if (BGlobals.TESTVERSION == true)
        {
          // Sperren evtl. nicht sichtbarer Menüs.
          CL3DGlobals.Dezimaler_Z_d = false;
          CL3DGlobals.Gestalten = false;
          CL3DGlobals.WindowsFarbendialog = false;
          CL3DGlobals.Farbmischung = 0;
          CL3DGlobals.nur_Konturen = false;
          if (CL3DGlobals.Ebenen_Darstellung > 4)
          {
            CL3DGlobals.Ebenen_Darstellung = 4;
          }
          if (CL3DGlobals.PalettenListenIndex > 8)
          {
            CL3DGlobals.PalettenListenIndex = 0;
          }

          CL3DGlobals.ClKlangthema = 1;
          CL3DGlobals.Klanggrafik = false;
        }

        // The ImageIndex set when the menu was built identifies the item.
        MenueNr = ((ToolStripMenuItem)menue).ImageIndex;

        ProgrammMenueZahl = BGlobals.ProgrammMenueItems.Length;

        // Base items go to the base class; if the program is paused afterwards, all generation
        // modes are cleared.
        if (MenueNr < ProgrammMenueZahl)
        {
          // Basismenü
          base.ProgrammMenueOnClick(menue, e);
          if (BGlobals.Pause == true)
          {
            CL3DGlobals.GenNull = false;
            CL3DGlobals.HzGenNull = false;
            CL3DGlobals.AktGen = false;
            CL3DGlobals.Ende = false;
          }

          return;
        }
        // The lock is taken only for the program's own items.
        ThreadSynchroStart();
        switch (MenueNr)
        {
          case 1: // Generation
            // The cell spacing must be whole; for example, 2.5 leaves 0.5 > 0.001, which pauses
            // and shows a message, while 3.0 toggles the generation on or off.
            if (CL3DGlobals.Zellen_d - (int)CL3DGlobals.Zellen_d > 0.001f)
            {
              BGlobals.Pause = true;
              MessageBox.Show(CLIFE3D_TEXTE.MessageBoxTexte[BGlobals.User_Language - 1, 1], CLIFE3D_TEXTE.ProjektTexte[BGlobals.User_Language - 1, 0], MessageBoxButtons.OK, MessageBoxIcon.Asterisk, MessageBoxDefaultButton.Button1);
            }
            else if (CL3DGlobals.AktGen == true || CL3DGlobals.GenNull == true)
            {
              CL3DGlobals.GenNull = false;
              CL3DGlobals.HzGenNull = false;
              CL3DGlobals.AktGen = false;
              CL3DGlobals.Ende = false;
            }
            else
            {
              CL3DGlobals.GenNull = false;
              CL3DGlobals.HzGenNull = false;
              BGlobals.Pause = false;
              CL3DGlobals.AktGen = true;
              CL3DGlobals.Ausgabezwang = true;
              // Starting a generation also unpauses the calculation and forces a redraw.
              BGlobals.FormPanel.Cursor = System.Windows.Forms.Cursors.Cross;
            }
            break;

          // Klang
          case 2:
            // Toggling works only while DirectSound output exists; DS_Art switches between 0 and
            // the chosen theme, otherwise a Question sound plays.
            if (CL3DGlobals.DSound.DS_Ausg == true)
            {
              if (CL3DGlobals.DS_Art == 0)
              {
                // Klang einschalten
                CL3DGlobals.DS_Art = CL3DGlobals.ClKlangthema;
              }
              else
              {
                // Klang ausschalten
                CL3DGlobals.DS_Art = 0;
                // When sound is switched off, ClKlangausgabe is set to true.
                CL3DGlobals.Color3DLIFE.CLife3D.ClKlangausgabe = true;
              }
              CL3DGlobals.Ausgabezwang = true;
            }
            else
            {
              SystemSounds.Question.Play(); // Asterisk, Beep,  Exclamation, Hand, Question
            }
            break;
          case 3: // vorlaufende Gen 0
            // Gen 0 is stopped only when it is active and not paused; in every other case it is
            // started fresh with Gestalten_Neu 0 and a variable cell size.
            if (CL3DGlobals.GenNull == true && BGlobals.Pause == false)
            {
              CL3DGlobals.GenNull = false;
              CL3DGlobals.HzGenNull = false;
              CL3DGlobals.Ende = false;
              CL3DGlobals.AktGen = false;
            }
            else
            {
              CL3DGlobals.AktGen = false;
              BGlobals.Pause = false;
              CL3DGlobals.GenNull = true;
              CL3DGlobals.HzGenNull = true;
              CLife3D.Gestalten_Neu = 0;
              CL3DGlobals.ZPGrvar = true;

              CL3DGlobals.Ausgabezwang = true;

              // An open display dialog reruns its graphic setup for the new Gen 0.
              Darstellung_Dialog?.Grafik_Init(true, false);
            }

            break;
          case 4:
            // Each dialog is created once with this form as owner; a later click only brings the
            // existing instance to the front.
            if (Ablauf_Dialog == null)
            {
              Ablauf_Dialog = new ABLAUF_DIALOG(CL3DGlobals, BGlobals)
              {
                Owner = this
              };
              Ablauf_Dialog.Show();
            }
            else
            {
              Ablauf_Dialog.Activate();
            }
            break;
          case 5:
            if (Darstellung_Dialog == null)
            {
              Darstellung_Dialog = new DARSTELLUNG_DIALOG(CL3DGlobals, BGlobals)
              {
                Owner = this
              };
              Darstellung_Dialog.Show();
            }
            else
            {
              Darstellung_Dialog.Activate();
            }
            break;
          case 6:
            // Closes the form and then ends the message loops of the application.
            Close();
            System.Windows.Forms.Application.Exit();
            break;
        }
        ThreadSynchroEnde();
      }
      catch (System.Exception ex)
      {
        Ausnahmeprotokollierung(ex, true);
      }
    } // ProgrammMenueOnClick

    /// <summary>
    /// Shows the item's help text in the status bar, or leaves base items to the base class.
    /// </summary>
    protected override void ProgrammMenueOnSelect(object menue, System.EventArgs e)
    {
      ToolStripMenuItem MenueZeiger = (ToolStripMenuItem)menue;

      int ProgrammMenueZahl = BGlobals.ProgrammMenueItems.Length;

      if (MenueZeiger.ImageIndex < ProgrammMenueZahl)
      {
        base.ProgrammMenueOnSelect(menue, e);

        return;
      }

      // Programmmenuespezifische Statusbarshow-Texte
      BGlobals.StBar.Items[0].Text = CLIFE3D_MENUE_TEXTE.CLife3DMenueTexte[BGlobals.User_Language - 1, MenueZeiger.ImageIndex - ProgrammMenueZahl, 1];
    }

#endregion

#region KontextMenü-Click

    /// <summary>
    /// Handles the program's context items with the same test-version restrictions and actions as
    /// the program menu, but with numbers 4 to 8.
    /// </summary>
    protected override void KontextMenueOnClick(object menue, System.EventArgs e)
    {
      try
      {
        int MenueNr;

        if (BGlobals.TESTVERSION == true)
        {
          // Sperren evtl. nicht sichtbarer Menüs.
          CL3DGlobals.Dezimaler_Z_d = false;
          CL3DGlobals.Gestalten = false;
          CL3DGlobals.WindowsFarbendialog = false;
          CL3DGlobals.Farbmischung = 0;
          CL3DGlobals.nur_Konturen = false;
          if (CL3DGlobals.Ebenen_Darstellung > 4)
          {
            CL3DGlobals.Ebenen_Darstellung = 4;
          }
          if (CL3DGlobals.PalettenListenIndex > 8)
          {
            CL3DGlobals.PalettenListenIndex = 0;
          }

          CL3DGlobals.ClKlangthema = 1;
          CL3DGlobals.Klanggrafik = false;
        }

        MenueNr = ((ToolStripMenuItem)menue).ImageIndex;

        // The limit is the number of base context items, matching the offset used when the context
        // menu was built.
        if (MenueNr < BGlobals.KontextMenueItems.Length)
        {
          base.KontextMenueOnClick(menue, e);

          return;
        }

        ThreadSynchroStart();
        switch (MenueNr)
        {
          #region CLife3D

          // Like the program menu's Generation item, except that the cursor is not changed when a
          // generation starts.
          case 4: // Generation
            if (CL3DGlobals.Zellen_d - (int)CL3DGlobals.Zellen_d > 0.001f)
            {
              BGlobals.Pause = true;
              MessageBox.Show(CLIFE3D_TEXTE.MessageBoxTexte[BGlobals.User_Language - 1, 1], CLIFE3D_TEXTE.ProjektTexte[BGlobals.User_Language - 1, 0], MessageBoxButtons.OK, MessageBoxIcon.Asterisk, MessageBoxDefaultButton.Button1);
            }
            else if (CL3DGlobals.AktGen == true || CL3DGlobals.GenNull == true)
            {
              CL3DGlobals.GenNull = false;
              CL3DGlobals.HzGenNull = false;
              CL3DGlobals.AktGen = false;
              CL3DGlobals.Ende = false;
            }
            else
            {
              CL3DGlobals.GenNull = false;
              CL3DGlobals.HzGenNull = false;
              BGlobals.Pause = false;
              CL3DGlobals.AktGen = true;
              CL3DGlobals.Ausgabezwang = true;
            }
            break;

          // Klang
          case 5:
            if (CL3DGlobals.DSound.DS_Ausg == true)
            {
              if (CL3DGlobals.DS_Art == 0)
              {
                // Klang einschalten
                CL3DGlobals.DS_Art = CL3DGlobals.ClKlangthema;
              }
              else
              {
                // Klang ausschalten
                CL3DGlobals.DS_Art = 0;
                CL3DGlobals.Color3DLIFE.CLife3D.ClKlangausgabe = true;
              }
              CL3DGlobals.Ausgabezwang = true;
            }
            else
            {
              SystemSounds.Question.Play(); // Asterisk, Beep,  Exclamation, Hand, Question
            }
            break;
          case 6: // vorlaufende Gen 0
            // Unlike the program menu, Gen 0 stops here whenever it is active, whether paused or
            // not.
            if (CL3DGlobals.GenNull == true)
            {
              CL3DGlobals.GenNull = false;
              CL3DGlobals.HzGenNull = false;
              CL3DGlobals.Ende = false;
              CL3DGlobals.AktGen = false;
            }
            else
            {
              CL3DGlobals.AktGen = false;
              BGlobals.Pause = false;
              CL3DGlobals.GenNull = true;
              CL3DGlobals.HzGenNull = true;
              CLife3D.Gestalten_Neu = 0;
              CL3DGlobals.ZPGrvar = true;

              CL3DGlobals.Ausgabezwang = true;

              Darstellung_Dialog?.Grafik_Init(true, false);
            }
            break;
          case 7:
            if (Ablauf_Dialog == null)
            {
              // The same dialog fields as in the program menu are used, so either menu reuses an
              // instance that is already open.
              Ablauf_Dialog = new ABLAUF_DIALOG(CL3DGlobals, BGlobals);
              Ablauf_Dialog.Owner = this;
              Ablauf_Dialog.Show();
            }
            else
            {
              Ablauf_Dialog.Activate();
            }
            break;
          case 8:
            if (Darstellung_Dialog == null)
            {
              Darstellung_Dialog = new DARSTELLUNG_DIALOG(CL3DGlobals, BGlobals);
              Darstellung_Dialog.Owner = this;
              Darstellung_Dialog.Show();
            }
            else
            {
              Darstellung_Dialog.Activate();
            }
            break;

            #endregion CLife3D
        }
        ThreadSynchroEnde();
      }
      catch (System.Exception ex)
      {
        Ausnahmeprotokollierung(ex, true);
      }
    } // KontextMenueOnClick

    /// <summary>
    /// Same status-bar text lookup as ProgrammMenueOnSelect, offset by the number of base context
    /// items.
    /// </summary>
    protected override void KontextMenueOnSelect(object menue, System.EventArgs e)
    {
      ToolStripMenuItem MenueZeiger = (ToolStripMenuItem)menue;

      int BasisKontextMenueZahl = BGlobals.KontextMenueItems.Length;
      if (MenueZeiger.ImageIndex < BasisKontextMenueZahl)
      {
        base.KontextMenueOnSelect(menue, e);

        return;
      }

      // Programmmenuespezifische Statusbarshow-Texte
      BGlobals.StBar.Items[0].Text = CLIFE3D_MENUE_TEXTE.CLife3DMenueTexte[BGlobals.User_Language - 1, MenueZeiger.ImageIndex - BasisKontextMenueZahl, 1];
    }
#endregion

#region HilfeMenü-Click

    /// <summary>
    /// Item 1 opens the table of contents and item 2 a fixed page of the help file for
    /// Help_Language 1 to 7; any other language value opens nothing, and item 3 shows the about
    /// box.
    /// </summary>
    protected override void HilfeMenueOnClick(object menue, System.EventArgs e)
    {
      int MenueNr = ((ToolStripMenuItem)menue).ImageIndex;

      // Welches Element des Menüarray wurde angeklickt
      switch (MenueNr)
      {
        case 1:
          // Hilfedatei 
          switch (BGlobals.Help_Language)
          {
            case 1:
              // Open HelpFile
              Help.ShowHelp(this, "Universum_des_Lebens_7_0_Deutsch.chm", HelpNavigator.TableOfContents);
              break;
            
            case 2:
              Help.ShowHelp(this, "Universum_des_Lebens_7_0_English.chm", HelpNavigator.TableOfContents);
              break;           

            case 3:
              Help.ShowHelp(this, "Universum_des_Lebens_7_0_Spanish.chm", HelpNavigator.TableOfContents);
              break;

            case 4:
              Help.ShowHelp(this, "Universum_des_Lebens_7_0_Portuguese.chm", HelpNavigator.TableOfContents);
              break;

            case 5:
              Help.ShowHelp(this, "Universum_des_Lebens_7_0_Italian.chm", HelpNavigator.TableOfContents);
              break;

            case 6:
              Help.ShowHelp(this, "Universum_des_Lebens_7_0_French.chm", HelpNavigator.TableOfContents);
              break;

            case 7:
              Help.ShowHelp(this, "Universum_des_Lebens_7_0_other.chm", HelpNavigator.TableOfContents);
              break;

          }
          break;
        case 2:
          // Online_Hilfe
          switch (BGlobals.Help_Language)
          {
            case 1:
              // Open HelpFile
              Help.ShowHelp(this, "Universum_des_Lebens_7_0_Deutsch.chm", "html/clif7011.htm");
              break;

            case 2:
              Help.ShowHelp(this, "Universum_des_Lebens_7_0_English.chm", "html/clif7011.htm");
              break;

            case 3:
              Help.ShowHelp(this, "Universum_des_Lebens_7_0_Spanish.chm", "html/clif7011.htm");
              break;

            case 4:
              Help.ShowHelp(this, "Universum_des_Lebens_7_0_Portuguese.chm", "html/clif7011.htm");
              break;

            case 5:
              Help.ShowHelp(this, "Universum_des_Lebens_7_0_Italian.chm", "html/clif7011.htm");
              break;

            case 6:
              Help.ShowHelp(this, "Universum_des_Lebens_7_0_French.chm", "html/clif7011.htm");
              break;

            case 7:
              Help.ShowHelp(this, "Universum_des_Lebens_7_0_other.chm", "html/clif7011.htm");
              break;

          }
          break;
        case 3:
          ABOUTBOX About = new ABOUTBOX();
          // The about box title and product label both take the form caption set by Titeltext.
          About.Text = About.labelProductName.Text = Text; // Text von Form
          System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(COLOR_3D_LIFE));
          About.logoPictureBox.Image = resources.GetObject("Blue-Text-Logo") as System.Drawing.Image;
          About.textBoxDescription.Text = "";

          // Set the label text to include a LinkLabel.
          LinkLabel WebLinkLabel = new LinkLabel();
          WebLinkLabel.Parent       = About.textBoxDescription;
          WebLinkLabel.Dock         = DockStyle.Fill;
          WebLinkLabel.Text         = CLIFE3D_TEXTE.ProjektTexte[BGlobals.User_Language - 1, 1];
          WebLinkLabel.TextAlign    = System.Drawing.ContentAlignment.MiddleCenter;

          // Event-Handler "LinkClicked" von LinkLabel anlegen.
          WebLinkLabel.LinkClicked += new LinkLabelLinkClickedEventHandler(WebLinkLabel_LinkClicked);
          // An die Eigenschaft "Links" von LinkLabel die Webadressen als LinkData übergeben
          string Linkwort = "www.vendor.example";
          // Each link word is found in the label text with IndexOf, and a link covering that word
          // is added with its address as LinkData.
          int iStart = WebLinkLabel.Text.IndexOf(Linkwort);
          WebLinkLabel.Links.Add(iStart, Linkwort.Length, "http://www.vendor.example");

          // Languages 1 to 6 add two more links; any other language keeps only the first one.
          switch (BGlobals.User_Language)
          {
            case 1: // Deutsch

              Linkwort = "Download-Shop";
              iStart = WebLinkLabel.Text.IndexOf(Linkwort);
              WebLinkLabel.Links.Add(iStart, Linkwort.Length, "https://www.vendor.example/PC-Spiele-NetV7");
              
              Linkwort = "Entwickler";
              iStart = WebLinkLabel.Text.IndexOf(Linkwort);
              WebLinkLabel.Links.Add(iStart, Linkwort.Length, "https://www.vendor.example/Entwicklung");

              break;

            case 2: // English

              Linkwort = "Download-Shop";
              iStart = WebLinkLabel.Text.IndexOf(Linkwort);
              WebLinkLabel.Links.Add(iStart, Linkwort.Length, "https://www.vendor.example/PC-Games-NetV7");

              Linkwort = "developers";
              iStart = WebLinkLabel.Text.IndexOf(Linkwort);
              WebLinkLabel.Links.Add(iStart, Linkwort.Length, "https://www.vendor.example/Development");

              break;

            case 3: // Spanish

              Linkwort = "Descargar-tienda";
              iStart = WebLinkLabel.Text.IndexOf(Linkwort);
              WebLinkLabel.Links.Add(iStart, Linkwort.Length, "https://www.vendor.example/PC-Games-NetV7");

              Linkwort = "diseñadores";
              iStart = WebLinkLabel.Text.IndexOf(Linkwort);
              WebLinkLabel.Links.Add(iStart, Linkwort.Length, "https://www.vendor.example/Development");

              break;

            case 4: // Portuguese

              Linkwort = "Baixar-loja";
              iStart = WebLinkLabel.Text.IndexOf(Linkwort);
              WebLinkLabel.Links.Add(iStart, Linkwort.Length, "https://www.vendor.example/PC-Games-NetV7");

              Linkwort = "fomentador";
              iStart = WebLinkLabel.Text.IndexOf(Linkwort);
              WebLinkLabel.Links.Add(iStart, Linkwort.Length, "https://www.vendor.example/Development");

              break;

            case 5: // Italy

              Linkwort = "Scarica-negozio";
              iStart = WebLinkLabel.Text.IndexOf(Linkwort);
              WebLinkLabel.Links.Add(iStart, Linkwort.Length, "https://www.vendor.example/PC-Games-NetV7");

              Linkwort = "sviluppatore";
              iStart = WebLinkLabel.Text.IndexOf(Linkwort);
              WebLinkLabel.Links.Add(iStart, Linkwort.Length, "https://www.vendor.example/Development");

              break;

            case 6: // French

              Linkwort = "Téléchargez le magasin";
              iStart = WebLinkLabel.Text.IndexOf(Linkwort);
              WebLinkLabel.Links.Add(iStart, Linkwort.Length, "https://www.vendor.example/PC-Games-NetV7");

              Linkwort = "développeurs";
              iStart = WebLinkLabel.Text.IndexOf(Linkwort);
              WebLinkLabel.Links.Add(iStart, Linkwort.Length, "https://www.vendor.example/Development");

              break;

          }

          // The font is disposed when the using block ends, after the modal dialog has closed and
          // been disposed.
          using (Font ArialWindowsText = new Font("Arial", 12, FontStyle.Bold, GraphicsUnit.Pixel))
          {
            WebLinkLabel.Font = ArialWindowsText;
            About.textBoxDescription.Font = ArialWindowsText;

            About.Owner = this;
            About.ShowDialog(); // nach dem Schließen ist die Form noch auf der Zeichenfläche sichtbar, bis auf dem Panel gezeichnet wird 
            About.Dispose();
          }
          break;
      }
    }
#endregion

#region Betriebssystem

    /// <summary>
    /// Opens the clicked link's address; on Unix it is passed to xdg-open, elsewhere directly to
    /// Process.Start.
    /// </summary>
    private void WebLinkLabel_LinkClicked(object sender, System.Windows.Forms.LinkLabelLinkClickedEventArgs ea)
    {
      // Die mit dem Link verbundene Webadresse an den Default-Browser übergeben
      // (Mono ab 6.6 reicht eine Webadresse unter Linux nicht mehr an xdg-open weiter: dort selbst starten)
      if (Environment.OSVersion.Platform == PlatformID.Unix)
        System.Diagnostics.Process.Start("xdg-open", ea.Link.LinkData as string);
      else
        System.Diagnostics.Process.Start(ea.Link.LinkData as string);
    }
#endregion
#endregion
#endregion Eventhandling

    /// <summary>
    /// Sensor readings arrive on another thread and are posted to the UI thread without waiting.
    /// </summary>
    public override void Lichtsensor_Handler(object sender, LightSensorReadingChangedEventArgs e)
    {
      try
      {
        if (InvokeRequired)
        {
          // Aufruf aus einem anderen Thread auf den UI-Thread umleiten
          // Sensor readings arrive on another thread and are sent to the UI thread without
          // waiting.
          BeginInvoke(new LichtsensorDelegate(Lichtsensor_Handler), new object[2] { sender, e
          });
          return;
        }
        // The base class updates the light value first; while the sensor option is off, the
        // reading goes no further.
        base.Lichtsensor_Handler(sender, e);
        // Der Messwert gilt nur, solange der Lichtsensor eingeschaltet ist.
        if (!CL3DGlobals.Lichtsensor_aktiv)
          return;

        // Only a change of at least 10 counts; for example, a stored 120 ignores 127 but takes
        // 131, sets the new-value flag and reruns the 3D graphic setup of an open dialog.
        if (System.Math.Abs(CL3DGlobals.Umgebungslichtwert - (int)Lichtstaerke) >= 10)
        {
          CL3DGlobals.Umgebungslichtwert = (int)Lichtstaerke;
          CL3DGlobals.neuer_Umgebungslichtwert = true;
          Darstellung_Dialog?.Grafik_3D_Init(true, false);
        }
      }
      catch (System.Exception ex)
      {
        BGlobals.BPrj.Ausnahmeprotokollierung(ex, true);
      }
    }
    /// <summary>
    /// Used to repost Lichtsensor_Handler to the UI thread.
    /// </summary>
    private delegate void LichtsensorDelegate(object sender, LightSensorReadingChangedEventArgs ea);
  } 
 // Klasse
} 
// Namespace
