using System;

namespace CL3D
{
    /// <summary>
    /// Ablaufzustände in CLIFE3D_GLOBALS.Aktion
    /// </summary>
    [CLSCompliant(true)]
    public static class CL3D_EINGABE_AKTIONEN
    {
        /// <summary>Die nächste Generation kann berechnet werden.</summary>
        public const int N = 0;
        /// <summary>Eine Ebene ist ausgegeben, die Ausgabe läuft weiter.</summary>
        public const int AKTION = 1;
        // 2: Die Generation ist berechnet, die Ausgabe folgt (RECHNEN).
        /// <summary>Die Generation wird wegen der Schrittweite nicht ausgegeben.</summary>
        public const int T = 3;
        /// <summary>Ausgabe einer Ebene in der Zelleneingabe.</summary>
        public const int MBAUSG = 4;
    }

    /// <summary>
    /// Anweisungen an CLIFE3D_PROCS.StatusBarText, welche Felder zu erneuern sind; 65535 erneuert alle.
    /// </summary>
    [CLSCompliant(true)]
    public static class ANWEISUNGSART
    {
        /// <summary>Ausgabe aller Ebenen einer Generation ist beendet.</summary>
        public const int RASTERAUSG_BERECNG = 1;
        /// <summary>Eine Ebene ist ausgegeben.</summary>
        public const int ANZEIGE_EBENENWECHSEL = 2;
    }

    /// <summary>
    /// Bits eines Zellenwertes der Matrix: Bit 7 lebt, Bit 6 neu in dieser Generation, das höhere Byte ist der Farbindex.
    /// </summary>
    [CLSCompliant(true)]
    public static class WERTEMASKEN
    {
        /// <summary>Zelle ausgegeben.</summary>
        public const short ZELLSETZEN1 = 1;
        /// <summary>Zelle lebt.</summary>
        public const short ZELLSETZEN2 = 128;
        /// <summary>Löscht das Ausgabekennzeichen.</summary>
        public const short ZELLVERLOESCHEN1 = ~ZELLSETZEN1;
    }

    /// <summary>
    /// Nachbarbits für die Zellenränder in den Grafikmodi 203 und 204.
    /// </summary>
    [CLSCompliant(true)]
    public static class KOPFTEILMASKEN
    {
        /// <summary>Nachbar links unten.</summary>
        public const int ZELLRAENDER_1 = 1;
        /// <summary>Nachbar unten.</summary>
        public const int ZELLRAENDER_2 = 2;
        /// <summary>Nachbar rechts unten.</summary>
        public const int ZELLRAENDER_4 = 4;
        /// <summary>Nachbar rechts.</summary>
        public const int ZELLRAENDER_8 = 8;
    }

    /// <summary>
    /// Feste Einträge der Zellenpaletten: 0 Hintergrund, 1 Mittelgrau, 2 Randfarbe, ab 3 die 256 Zellenfarben.
    /// </summary>
    [CLSCompliant(true)]
    public static class FARBCODE
    {
        public const int MittelGrau = 1;
    }
}
