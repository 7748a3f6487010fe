using System;

namespace CL3D;

/// <summary>  Klasse KLANGAUSGABE: macht die Generationen hörbar.
/// </summary>
[CLSCompliant(true)]
public class KLANGAUSGABE : SPVW
{
	private readonly zenraTra.BASIS_GLOBALS BGlobals;
	private readonly CLIFE3D_GLOBALS CL3DGlobals;
	public CLIFE3D CLife3D_KLANGAUSG;

	/// <summary>  Lässt die Klangausgabe noch einmal laufen, um alle Klänge zu beenden.
	/// </summary>
	public bool ClKlangausgabe;
	/// <summary>  Klänge je Sekunde, für die Anzeige im Ablaufdialog.
	/// </summary>
	public int Klangtakt;
	public bool Neuer_Klangtakt;
	/// <summary>  Position des Klanges und des Zuhörers im Zellenraum.
	/// </summary>
	public zenraTra.BASIS_GLOBALS.Point3D SoundPos, ZuhoererPos;
	public bool Neue_Positionen;

	public KLANGAUSGABE(zenraTra.BASIS_GLOBALS BasisGlobals, CLIFE3D_GLOBALS CLife3DGlobals) : base(BasisGlobals, CLife3DGlobals)
	{
		BGlobals = BasisGlobals;
		CL3DGlobals = CLife3DGlobals;
	}

	/// <summary>  Ein Schritt der Klangausgabe.
	/// </summary>
	public void Klangausgabe()
	{
		// open: issue #7
		ClKlangausgabe = false;
	}
}
