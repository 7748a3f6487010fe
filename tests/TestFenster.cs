using System;
using System.IO;
using System.Windows.Forms;

[assembly: Xunit.CollectionBehavior(DisableTestParallelization = true)]

namespace CL3D.Tests
{
    /// <summary>
    /// Das Hauptfenster des Programmes; reicht Tasten und Mausrad an seine Ereignishandler weiter.
    /// </summary>
    internal class Testhauptfenster : COLOR_3D_LIFE
    {
        public void Taste(Keys Taste) => OnKeyDown(new KeyEventArgs(Taste));
        public void Mausrad(int Delta) => OnMouseWheel(new MouseEventArgs(MouseButtons.None, 0, 10, 10, Delta));
        public void Groesse() => OnResize(EventArgs.Empty);
    }

    /// <summary>
    /// Baut das Hauptfenster, wie das Programm es baut, im Programmordner der Tests.
    /// </summary>
    internal static class TestFenster
    {
        public static string Einstellungen => Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "CLife3D_Daten.bin");

        /// <summary>Ein privates Feld eines Objektes, etwa ein Steuerelement eines Dialogs (Typ: die Klasse, die es deklariert).</summary>
        public static T Feld<T>(object Objekt, string Name, Type Typ = null) => (T)(Typ ?? Objekt.GetType()).GetField(Name, System.Reflection.BindingFlags.NonPublic | System.Reflection.BindingFlags.Instance).GetValue(Objekt);

        /// <summary>Löst ein Ereignis einer Kontrolle aus wie die Oberfläche: über ihre geschützte Methode (OnClick, OnLostFocus).</summary>
        public static void Ausloesen(Control Kontrolle, string Methode) => typeof(Control).GetMethod(Methode, System.Reflection.BindingFlags.NonPublic | System.Reflection.BindingFlags.Instance).Invoke(Kontrolle, new object[] { EventArgs.Empty });

        /// <summary>Öffnet das Hauptfenster; ohne gespeicherte Einstellungen, wenn neu.</summary>
        public static Testhauptfenster Oeffnen(bool neu = true)
        {
            if (neu)
            {
                File.Delete(Einstellungen);
            }
            Testhauptfenster Fenster = new Testhauptfenster();
            Fenster.Show();
            Application.DoEvents();
            // der erste Programmschritt beginnt die Generation 0
            Fenster.CLife3D.CLife3D();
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

        /// <summary>Setzt in der Eingabe der Generation 0 die Zellen (Spalte, Zeile, Ebene) ab der angezeigten Ebene.</summary>
        public static void Modell_setzen(COLOR_3D_LIFE Fenster, int[,] Zellen)
        {
            int Ebene = Fenster.CLife3D.AusgabeEbene;
            for (int i = 0; i < Zellen.GetLength(0); i++)
            {
                Fenster.CLife3D.AusgabeEbene = Ebene + Zellen[i, 2];
                Zelle_klicken(Fenster, 5 + Zellen[i, 0], 5 + Zellen[i, 1]);
            }
            Fenster.CLife3D.AusgabeEbene = Ebene;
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
