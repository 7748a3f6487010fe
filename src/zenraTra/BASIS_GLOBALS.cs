using System;
using System.Drawing;
using System.Windows.Forms;

namespace zenraTra
{
    /// <summary>
    /// Globale Werte des Basisprojekts, von BASISPROJEKT angelegt und an die Programmteile weitergereicht.
    /// </summary>
    [CLSCompliant(true)]
    public class BASIS_GLOBALS
    {
        /// <summary>
        /// Punkt im Zellenraum: X Spalte, Y Zeile, Z Ebene.
        /// </summary>
        public struct Point3D
        {
            public int X, Y, Z;

            public Point3D(int x, int y, int z)
            {
                X = x;
                Y = y;
                Z = z;
            }
        }

        /// <summary>Das Hauptfenster, dem diese Werte gehören.</summary>
        public BASISPROJEKT BPrj;

        /// <summary>Sprache der Texte 1 ... 6 (Deutsch, Englisch, Spanisch, Portugiesisch, Italienisch, Französisch).</summary>
        public int User_Language = 2;
        /// <summary>Sprache der Hilfedatei 1 ... 7 (7 = andere).</summary>
        public int Help_Language = 2;
        /// <summary>Wahr, solange kein gültiger Schlüssel gespeichert ist.</summary>
        public bool TESTVERSION = true;

        /// <summary>Dateiposition hinter dem Einstellungsblock der Basis.</summary>
        public long FileStreamPos;

        public bool Pause;
        /// <summary>Lässt bei Pause einen einzelnen Programmschritt zu.</summary>
        public bool Pause_Aussetzen;
        /// <summary>Wahr, solange das Fenster minimiert ist.</summary>
        public bool SymbolSize;
        /// <summary>Wahr, solange Filme angezeigt werden; dann gehören Panel und Tasten der Basis.</summary>
        public bool Multimedia_Anzeige;

        public Random rand = new Random();

        // Fenster
        public MenuStrip HauptMenue;
        public ToolStripMenuItem[] HauptMenueItems;
        public ToolStripMenuItem[] ProgrammMenueItems;
        public ToolStripMenuItem[] HilfeMenueItems;
        public ContextMenuStrip BasisKontextMenue;
        public ToolStripMenuItem[] KontextMenueItems;
        public StatusStrip StBar;

        // Zeichenfläche
        public Panel FormPanel;
        public HScrollBar HSProps;
        public VScrollBar VSProps;
        public Graphics GDIPlus;
        public Size GDIPlusClientSize;
        public Bitmap BasisBitmap;
        public Graphics BitmapGrafik;
        public bool Grafik_Anzeige;

        public BASIS_GLOBALS(BASISPROJEKT Projekt)
        {
            BPrj = Projekt;
        }
    }
}
