using System;
using System.IO;
using System.Windows.Forms;

[assembly: Xunit.CollectionBehavior(DisableTestParallelization = true)]

namespace CL3D.Tests
{
    /// <summary>
    /// Baut das Hauptfenster, wie das Programm es baut, im Programmordner der Tests.
    /// </summary>
    internal static class TestFenster
    {
        public static string Einstellungen => Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "CLife3D_Daten.bin");

        /// <summary>Öffnet das Hauptfenster; ohne gespeicherte Einstellungen, wenn neu.</summary>
        public static COLOR_3D_LIFE Oeffnen(bool neu = true)
        {
            if (neu)
            {
                File.Delete(Einstellungen);
            }
            COLOR_3D_LIFE Fenster = new COLOR_3D_LIFE();
            Fenster.Show();
            Application.DoEvents();
            return Fenster;
        }

        /// <summary>Führt Programmschritte aus, bis die Bedingung gilt (höchstens Anzahl).</summary>
        public static void Schritte(COLOR_3D_LIFE Fenster, Func<bool> bis, int Anzahl = 2000)
        {
            for (int i = 0; i < Anzahl && !bis(); i++)
            {
                Fenster.CLife3D.CLife3D();
            }
        }

        /// <summary>Klickt mit der linken Taste auf die Zelle (Spalte, Zeile) des Ausschnitts.</summary>
        public static void Zelle_klicken(COLOR_3D_LIFE Fenster, int Spalte, int Zeile)
        {
            int d = (int)Fenster.CL3DGlobals.Zellen_d;
            Fenster.CL3DProcs.LMausTaste(new MouseEventArgs(MouseButtons.Left, 1, Spalte * d + 1, Zeile * d + 1, 0));
            Fenster.CLife3D.CLife3D();
        }
    }
}
