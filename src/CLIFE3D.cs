using System;

namespace CL3D;

/// <summary>  Klasse CLIFE3D: das Modell mit allen Rollen, vom Hauptfenster Schritt für Schritt betrieben.
/// </summary>
[CLSCompliant(true)]
public class CLIFE3D : RECHNEN
{
	private readonly zenraTra.BASIS_GLOBALS BGlobals;
	private readonly CLIFE3D_GLOBALS CL3DGlobals;
	public CLIFE3D_PROCS CL3DProcs;
	/// <summary>  Zeitpunkte (Environment.TickCount) der letzten Generation und der letzten Ebene.
	/// </summary>
	private int Generationszeit, Ebenenzeit;
	/// <summary>  Längste Ausgabedauer eines Programmschrittes in ms, damit das Fenster bedienbar bleibt.
	/// </summary>
	private const int Schrittdauer = 50;

	public CLIFE3D(zenraTra.BASIS_GLOBALS BasisGlobals, CLIFE3D_GLOBALS CLife3DGlobals) : base(BasisGlobals, CLife3DGlobals)
	{
		BGlobals = BasisGlobals;
		CL3DGlobals = CLife3DGlobals;
	}

	/// <summary>  Ein Programmschritt: Eingabe, Klang, Berechnung einer Generation und schrittweise Ausgabe.
	/// </summary>
	public void CLife3D()
	{
		// Neue Fenster- oder Zellengröße: Ausschnitt neu berechnen, Bit 16 bleibt für die Rollbalken der Ausgabe
		if (CL3DGlobals.Gr_Init == 65535)
		{
			CL3DProcs.Zellen_d_Array_Index(0);
			CL3DGlobals.Gr_Init = 16;
		}
		// Neues Umgebungslicht: der Raum wird mit der nächsten Ausgabe neu gezeichnet.
		if (CL3DGlobals.neuer_Umgebungslichtwert)
		{
			CL3DGlobals.neuer_Umgebungslichtwert = false;
			CL3DGlobals.Ausgabezwang = true;
		}
		// Eine neue Generation 0 beginnt mit leerer Matrix.
		if (CL3DGlobals.HzGenNull || CL3DGlobals.ausgestorben)
		{
			Matrix_loeschen();
			Ausg_Aktion = 0;
		}
		Eingabe();

		if (CL3DGlobals.DS_Art != 0 || ClKlangausgabe)
		{
			Klangausgabe();
		}

		if (Ausg_Aktion == 0)
		{
			if (CL3DGlobals.AktGen || CL3DGlobals.GenNull)
			{
				// In den Eingabemodi wird nur die gewählte Ebene gezeigt, wenn es verlangt ist.
				if (!CL3DGlobals.Ausgabezwang)
				{
					return;
				}
			}
			else
			{
				// Angehalten oder beendet: eine verlangte Ausgabe wird gezeichnet, ohne eine Generation zu berechnen.
				if (CL3DGlobals.Ende || (BGlobals.Pause && !BGlobals.Pause_Aussetzen))
				{
					if (!CL3DGlobals.Ausgabezwang)
					{
						return;
					}
				}
				else
				{
					if (unchecked(Environment.TickCount - Generationszeit) < CL3DGlobals.Mindestzeit)
					{
						return;
					}
					Generationszeit = Environment.TickCount;
					Rand_bereinigen();
					Rechnen();
					if (CL3DGlobals.Aktion != 2)
					{
						return;
					}
				}
			}
		}
		else if (Ausg_Aktion == 2 && unchecked(Environment.TickCount - Ebenenzeit) < CL3DGlobals.Ebenen_Mindestzeit)
		{
			return;
		}

		int Beginn = Environment.TickCount;
		do
		{
			Ausgabe();
			if (Ausg_Aktion == 2 && CL3DGlobals.Ebenen_Mindestzeit > 0)
			{
				Ebenenzeit = Environment.TickCount;
				return;
			}
		} while (Ausg_Aktion != 0 && unchecked(Environment.TickCount - Beginn) < Schrittdauer);
	}
}
