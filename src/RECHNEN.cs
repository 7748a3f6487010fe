/*
 * Advances a three-dimensional cellular automaton by one generation and, in design mode, switches
 * the rule frame that governs it. Rechnen is the entry point. It may first call Gestaltung to
 * change rules. It then calls Ebenenberechnung_parallel, which takes its scan box from InitGenRech
 * and starts one Zeilenberechnung_parallel thread per layer. Finally it recounts the live cells,
 * recomputes the bounds of the live region and commits births and deaths in MatrixX. Cell state,
 * the row and column counts ZproZ and ZproS, and the bounds EbE..LbS live in CLife3D_RECHNEN,
 * which must be set before Rechnen is called. Rules, generation counters and flags live in
 * CL3DGlobals. A new rule comes from the list (RRvonListe), from the next .Gen file
 * (RRausGenDatei) or from stepping the rule bitmasks (RRvonSchrittweite, RRString, RRStringUmw).
 */
using System;

namespace CL3D;

/// <summary>  Alle fuer den Ablauf der Generationen und Verwaltung der Regelrahmen notwendigen Prozeduren.
/// </summary>
[CLSCompliant(true)]
public class RECHNEN : AUSGABE
{
	private readonly zenraTra.BASIS_GLOBALS BGlobals;
	private readonly CLIFE3D_GLOBALS CL3DGlobals;
	public CLIFE3D CLife3D_RECHNEN;
	/// <summary>
	/// Rechnen_Aktion is 0 when a new round may begin, 1 while the layer threads run, and back to 0
	/// once they have all finished.
	/// </summary>
	private int Rechnen_Aktion;
	/// <summary>
	/// Next slot of altern to be written, cycling 0 to 4.
	/// </summary>
	private int alternIndex;
	/// <summary>
	/// Preset to true when a round starts; any thread that kills or creates a cell clears it, so
	/// afterwards it tells whether the generation changed nothing.
	/// </summary>
	private bool Hzkonstant;
	/// <summary>
	/// Bounds of the live region from the previous generation. The commit pass in Rechnen covers
	/// the union of these and the new bounds, so cells that have left the region are still cleared.
	/// </summary>
	private int EbEalt;
	private int LbEalt;
	private int EbZalt;
	private int LbZalt;
	private int EbSalt;
	private int LbSalt;
	/// <summary>
	/// The last five live-cell totals; five equal values mark the model as alternierend.
	/// </summary>
	private readonly long[] altern = new long[5];
	/// <summary>
	/// Set by InitGenRech: the size and the start offsets of the box scanned this round.
	/// EbenenIndex advances once per started thread.
	/// </summary>
	private int EbenenAnz;
	private int ZeilenAnz;
	private int SpaltenAnz;
	private int LebenZelle;
	private int NeueZelle;
	private int EbenenIndex;
	private int MatrixXIndex;
	private int ZproZIndex;
	/// <summary>
	/// Scratch buffer for the rule text built or read by RRvonListe and RRString.
	/// </summary>
	public System.Text.StringBuilder RRText = new System.Text.StringBuilder(127);

	/// <summary>
	/// Per-thread copy of the scan box for one layer. It is passed boxed to the thread, so each
	/// thread advances its own MatrixX_Index and ZproZ_Index; only the Ebenen_Threadende array is
	/// shared, as a completion counter.
	/// </summary>
	private struct Ebenenparameter
	{
		public int Ebenen_Index;
		public int[] Ebenen_Threadende;
		public int Zeilen_Anz;
		public int Spalten_Anz;
		public int MatrixX_Index;
		public int ZproZ_Index;
	}

	public RECHNEN(zenraTra.BASIS_GLOBALS BasisGlobals, CLIFE3D_GLOBALS CLife3DGlobals) : base(BasisGlobals, CLife3DGlobals)
	{
		BGlobals = BasisGlobals;
		CL3DGlobals = CLife3DGlobals;
	}

	/// <summary>  Gestaltung, Vorbereitungen zum Berechnen einer neuen Generation.
	/// </summary>
	public void Rechnen()
	{
		int EbE, EbZ, EbS, LbE, LbZ, LbS;

		// Rule changes happen only between rounds. When the model is constant or alternating,
		// Generation jumps to the next multiple of Gen_Wechsel above it so that Gestaltung
		// switches the rule now; e.g. Gen_Wechsel 10 and Generation 23 give 30.
		if (CL3DGlobals.Gestalten && Rechnen_Aktion == 0)
		{
			if (CL3DGlobals.konstant || CL3DGlobals.alternierend)
			{
				int i = CL3DGlobals.Gen_Wechsel;
				while (i <= CL3DGlobals.Generation)
				{
					i = i + CL3DGlobals.Gen_Wechsel;
				}
				CL3DGlobals.Generation = i;
				BGlobals.BPrj.Arbeitsthread_pausieren(1000);
			}
			Gestaltung();
			// GenNull, set by Gestaltung, ends the run here without computing a generation.
			if (CL3DGlobals.GenNull)
			{
				return;
			}
		}

		// With no live cells there is nothing to compute: the model is reported extinct, and
		// Aktion 2 marks the end of the generation.
		if (CL3DGlobals.ZellenAnz > 0)
		{
			Ebenenberechnung_parallel(ref Rechnen_Aktion);
		}
		else
		{
			Rechnen_Aktion = 0;
			CL3DGlobals.ausgestorben = true;
			CL3DGlobals.Aktion = 2;
			return;
		}

		// Ebenenberechnung_parallel waits for all threads and returns with Rechnen_Aktion 0, so
		// this recount and commit follow every computed round.
		if (Rechnen_Aktion == 0)
		{ // Abgeschlossen

			// ggf. Algorithmenabbruch in Ebenenberechnung_parallel
			CL3DGlobals.ZellenAnz = 0;
			// Stays true unless some layer below has a nonzero row count.
			CL3DGlobals.ausgestorben = true;

			// The search box is the old lower bounds minus one (where above 0) and the old upper
			// bounds plus one, the same margin that was scanned for births.
			EbE = CLife3D_RECHNEN.EbE;
			if (CLife3D_RECHNEN.EbE > 0)
			{ // Ebeneeanfang gesetzt,    fuer Grafik
				EbE--;
			}
			EbZ = CLife3D_RECHNEN.EbZ;
			if (CLife3D_RECHNEN.EbZ > 0)
			{ // Zeileeanfang gesetzt,    fuer Grafik
				EbZ--;
			}
			EbS = CLife3D_RECHNEN.EbS;
			if (CLife3D_RECHNEN.EbS > 0)
			{ // Spalteeanfang gesetzt,    fuer Grafik
				EbS--;
			}
			int SuchanfangE = CLife3D_RECHNEN.LbE + 1;
			int SuchanfangZ = CLife3D_RECHNEN.LbZ + 1;
			int SuchanfangS = CLife3D_RECHNEN.LbS + 1;

			// Bounds are reset to their extremes, lower to the matrix size and upper to 0, so the
			// loops below can only narrow them to the actual live cells by taking minimums and
			// maximums.
			CLife3D_RECHNEN.EbE = CLife3D_RECHNEN.MatrixEbenen;
			CLife3D_RECHNEN.LbE = 0;
			CLife3D_RECHNEN.EbZ = CLife3D_RECHNEN.MatrixZeilen;
			CLife3D_RECHNEN.LbZ = 0;
			CLife3D_RECHNEN.EbS = CLife3D_RECHNEN.MatrixSpalten;
			CLife3D_RECHNEN.LbS = 0;
			// For each layer from the top down, the first nonzero row gives a candidate for LbE
			// and LbZ. The scan then continues from that same row downward, adding every nonzero
			// row count to ZellenAnz and lowering EbE and EbZ. Example: if rows 7 and 4 of a layer
			// are nonzero, LbZ becomes at least 7, EbZ at most 4, and both counts are added.
			for (int E = SuchanfangE; E >= EbE; E--)
			{
				int Z;
				for (Z = SuchanfangZ; Z >= EbZ; Z--)
				{
					if (CLife3D_RECHNEN.ZproZ[E, Z] != 0)
					{

						// Zeilenanfang und -ende beim Bildaufbau merken

						if (CLife3D_RECHNEN.LbE < E)
						{
							// +1    Zeile von der an    abgespeichert wird
							CLife3D_RECHNEN.LbE = E;
						}
						if (CLife3D_RECHNEN.LbZ < Z)
						{ // +1    die Zeile in der wie berechnet wird
							CLife3D_RECHNEN.LbZ = Z;
						}
						CL3DGlobals.ausgestorben = false;
						break; // Ende dieser Ebene zaehlen & Zeilenwerte merken
					}
				}
				if (Z >= EbZ)
				{ // neuer Zeilen-Beginn der Ebene
					for (; Z >= EbZ; Z--)
					{
						if (CLife3D_RECHNEN.ZproZ[E, Z] != 0)
						{ // Zaehlen, min. 1
							CL3DGlobals.ZellenAnz = CL3DGlobals.ZellenAnz + CLife3D_RECHNEN.ZproZ[E, Z];
							if (CLife3D_RECHNEN.EbE > E)
							{ // Ebene beim Bildaufbau,      Anfang
								CLife3D_RECHNEN.EbE = E;
							}
							if (CLife3D_RECHNEN.EbZ > Z)
							{ // wo die Zeilen beginnen
								CLife3D_RECHNEN.EbZ = Z;
							}
						}
					}
				}

				// The same search runs over ZproS, with Z reused as the column index: the highest
				// nonzero column raises LbS, and the rest of the scan lowers EbS. Cells are
				// counted only from the row counts, not here.
				for (Z = SuchanfangS; Z >= EbS; Z--)
				{
					if (CLife3D_RECHNEN.ZproS[E, Z] != 0)
					{ // Spaltenende, ab spalte<= Endspalte abspeichern
						if (CLife3D_RECHNEN.LbS >= Z)
						{
							break; // Ende dieser Zeile
						}
						CLife3D_RECHNEN.LbS = Z;
						break;
					}
				}
				if (Z >= EbS)
				{ // Z entspricht Spaltenanfang der Zeile; hier zu zaehlen
					for (; Z >= EbS; Z--)
					{
						if ((CLife3D_RECHNEN.ZproS[E, Z] != 0) && (CLife3D_RECHNEN.EbS > Z))
						{
							// Beginn der Spalten,wo die erste Zeile beginnt
							CLife3D_RECHNEN.EbS = Z;
						}
					}
				}
			}
			int Zellenindex, Column, Column_Anfang;

			// An extinct model gets all bounds set to zero; InitGenRech ignores them because
			// ZellenAnz is 0.
			if (CL3DGlobals.ausgestorben)
			{
				CLife3D_RECHNEN.EbE = CLife3D_RECHNEN.LbE = 0;
				CLife3D_RECHNEN.EbZ = CLife3D_RECHNEN.LbZ = 0;
				CLife3D_RECHNEN.EbS = CLife3D_RECHNEN.LbS = 0;
			}
			// konstant follows Hzkonstant only; alternierend is recomputed from the count history
			// below.
			CL3DGlobals.konstant = Hzkonstant;
			CL3DGlobals.alternierend = false;
			CL3DGlobals.Aktion = 2; // Ende der Generationenberechnung
			if (!CL3DGlobals.konstant)
			{
				altern[alternIndex] = CL3DGlobals.ZellenAnz;
				// After new input (NeueEingabe bit 0), the history is filled with five different
				// values so that the equality test below cannot fire on counts from before the
				// input.
				if ((CLife3D_RECHNEN.NeueEingabe & 1) != 0)
				{
					altern[0] = CL3DGlobals.ZellenAnz + 1;
					altern[1] = CL3DGlobals.ZellenAnz + 2;
					altern[2] = CL3DGlobals.ZellenAnz + 3;
					altern[3] = CL3DGlobals.ZellenAnz + 4;
					altern[4] = CL3DGlobals.ZellenAnz + 5;
				}
				if (++alternIndex > 4)
				{
					alternIndex = 0;
				}
				if ((altern[0] == altern[1]) && (altern[0] == altern[2]) && (altern[0] == altern[3]) && (altern[0] == altern[4]))
				{
					CL3DGlobals.alternierend = true;
				}
			}
			// Generation is not counted while the model is constant or alternating, except that
			// generation 0 always advances.
			if ((!CL3DGlobals.alternierend && !CL3DGlobals.konstant) || (CL3DGlobals.Generation == 0))
			{
				CL3DGlobals.Generation++;
			}
			// After a transfer or new input, the old bounds are widened to the whole interior, 1
			// to size minus 2, so the commit pass covers the full matrix once; bit 0 of both flags
			// is then cleared.
			if (((CLife3D_RECHNEN.Transfer & 1) != 0) || ((CLife3D_RECHNEN.NeueEingabe & 1) != 0))
			{
				// Uebernahme if Bereiche
				EbEalt = 1;
				LbEalt = CLife3D_RECHNEN.MatrixEbenen - 2;
				EbZalt = 1;
				LbZalt = CLife3D_RECHNEN.MatrixZeilen - 2;
				EbSalt = 1;
				LbSalt = CLife3D_RECHNEN.MatrixSpalten - 2;
				CLife3D_RECHNEN.Transfer &= 254;
				CLife3D_RECHNEN.NeueEingabe &= 254;
			}
			// Takes the union of old and new bounds: the smaller nonzero lower bound and the
			// larger upper bound. A zero new lower bound, as after extinction, falls back to the
			// old one.
			if ((CLife3D_RECHNEN.EbE != 0) && (CLife3D_RECHNEN.EbE <= EbEalt))
			{
				EbE = CLife3D_RECHNEN.EbE;
			}
			else
			{
				EbE = EbEalt;
			}
			if (CLife3D_RECHNEN.LbE >= LbEalt)
			{
				LbE = CLife3D_RECHNEN.LbE;
			}
			else
			{
				LbE = LbEalt;
			}

			if ((CLife3D_RECHNEN.EbZ != 0) && (CLife3D_RECHNEN.EbZ <= EbZalt))
			{
				EbZ = CLife3D_RECHNEN.EbZ;
			}
			else
			{
				EbZ = EbZalt;
			}
			if (CLife3D_RECHNEN.LbZ >= LbZalt)
			{
				LbZ = CLife3D_RECHNEN.LbZ;
			}
			else
			{
				LbZ = LbZalt;
			}

			if ((CLife3D_RECHNEN.EbS != 0) && (CLife3D_RECHNEN.EbS <= EbSalt))
			{
				EbS = CLife3D_RECHNEN.EbS;
			}
			else
			{
				EbS = EbSalt;
			}
			if (CLife3D_RECHNEN.LbS >= LbSalt)
			{
				LbS = CLife3D_RECHNEN.LbS;
			}
			else
			{
				LbS = LbSalt;
			}

			// EbZ is nonzero only while cells are alive, so an extinct generation keeps the
			// previous bounds for the next union.
			if (CLife3D_RECHNEN.EbZ != 0)
			{
				EbEalt = CLife3D_RECHNEN.EbE;
				LbEalt = CLife3D_RECHNEN.LbE;
				EbZalt = CLife3D_RECHNEN.EbZ;
				LbZalt = CLife3D_RECHNEN.LbZ;
				EbSalt = CLife3D_RECHNEN.EbS;
				LbSalt = CLife3D_RECHNEN.LbS;
			}

			// Commit pass over the union box in each layer. Zellenindex walks a row from EbS to
			// LbS, then jumps by MatrixSpalten minus the row width to the same column of the next
			// row. Values 0 and 192 stay unchanged; other values that carry bit 64 get ZELLSETZEN2
			// added, and the rest become 0.
			for (int E = EbE; E <= LbE; E++)
			{
				Zellenindex = (EbZ * CLife3D_RECHNEN.MatrixSpalten) + EbS;
				while (Zellenindex <= (LbZ * CLife3D_RECHNEN.MatrixSpalten) + EbS)
				{
					Column_Anfang = (LbS - EbS);
					for (Column = Column_Anfang; Column >= 0; Column--)
					{
						if ((CLife3D_RECHNEN.MatrixX[E, Zellenindex] != 0) && (CLife3D_RECHNEN.MatrixX[E, Zellenindex] != 192))
						{
							if ((CLife3D_RECHNEN.MatrixX[E, Zellenindex] & 64) != 0)
							{
								CLife3D_RECHNEN.MatrixX[E, Zellenindex] |= WERTEMASKEN.ZELLSETZEN2;
							}
							else
							{
								CLife3D_RECHNEN.MatrixX[E, Zellenindex] = 0;
							}
						}
						Zellenindex++;
					}
					Zellenindex += CLife3D_RECHNEN.MatrixSpalten - (LbS - EbS + 1);
				}
			}
			// When the model has just died out, Gestaltung runs at once so the next rule or start
			// model is ready for the next call.
			if (CL3DGlobals.Gestalten && CL3DGlobals.ausgestorben)
			{
				Gestaltung();
			}
		}
	}

	/// <summary>
	/// When RechAktion is 0 or Transfer bit 2 is set, it reinitialises the scan box through
	/// InitGenRech, clears that bit and presets Hzkonstant. It then starts EbenenAnz threads, one
	/// per layer from EbenenIndex upward. It polls every millisecond until all of them have
	/// incremented the shared counter, and leaves RechAktion at 0.
	/// </summary>
	private void Ebenenberechnung_parallel(ref int RechAktion)
	{
		// A one-element array, so that every struct copy refers to the same counter.
		int[] ThreadEnde = new int[1];
		if ((RechAktion == 0) || ((CLife3D_RECHNEN.Transfer & 4) != 0))
		{ // vorher Rechen_Thread_Ganze_Sichtbare_Matrix    asynchron
			RechAktion = 1;
			Hzkonstant = true;
			CLife3D_RECHNEN.Transfer &= 251;
			InitGenRech();
		}

		// EbenenIndex must be reset by InitGenRech first, because this loop leaves it one past the
		// last layer started. With EbenenAnz 0 no thread starts and the wait ends at once.
		Ebenenparameter[] Ebenen_Parameter = new Ebenenparameter[EbenenAnz];

		for (int EbenenIndex_jeweilige = 0; EbenenIndex_jeweilige < EbenenAnz; EbenenIndex_jeweilige++)
		{
			Ebenen_Parameter[EbenenIndex_jeweilige].Ebenen_Index = EbenenIndex;
			Ebenen_Parameter[EbenenIndex_jeweilige].Ebenen_Threadende = ThreadEnde;
			Ebenen_Parameter[EbenenIndex_jeweilige].Zeilen_Anz = ZeilenAnz;
			Ebenen_Parameter[EbenenIndex_jeweilige].Spalten_Anz = SpaltenAnz;
			Ebenen_Parameter[EbenenIndex_jeweilige].MatrixX_Index = MatrixXIndex;
			Ebenen_Parameter[EbenenIndex_jeweilige].ZproZ_Index = ZproZIndex;

			System.Threading.Thread thread = new(Zeilenberechnung_parallel);
			thread.Start(Ebenen_Parameter[EbenenIndex_jeweilige]);

			EbenenIndex++;
		}

		while (ThreadEnde[0] < EbenenAnz)
		{
			BGlobals.BPrj.Arbeitsthread_pausieren(1);
		}
		RechAktion = 0;
	}

	/// <summary>
	/// Computes one layer of the next generation. Summe counts the set ZELLSETZEN2 bits among the
	/// 26 neighbours: nine in the layer above, nine below and eight in the cell's own layer, giving
	/// 0 to 26. A live cell survives when bit Summe of LebenZelle is set; an empty cell is born
	/// when bit Summe of NeueZelle is set. Example: Summe 5 with LebenZelle 0x30 (bits 4 and 5)
	/// keeps the cell alive.
	/// </summary>
	private void Zeilenberechnung_parallel(object EbenenParam)
	{
		int Column, Spalte;
		Ebenenparameter P = (Ebenenparameter)EbenenParam;
		int currentE = P.Ebenen_Index;

		for (int Z = 0; Z < P.Zeilen_Anz; Z++)
		{
			Column = P.Spalten_Anz;
			// Spalte follows the column of P.MatrixX_Index, which starts one column left of EbS,
			// so each ZproS entry matches the cell being examined.
			Spalte = CLife3D_RECHNEN.EbS - 1;
			while (Column > 0)
			{
				// MatrixX is indexed by layer and by row times MatrixSpalten plus column, so row
				// neighbours are at plus or minus 1 and adjacent rows at plus or minus
				// MatrixSpalten. The reads reach one cell beyond the box on every side.
				short BWert = CLife3D_RECHNEN.MatrixX[currentE, P.MatrixX_Index];
				double Summe = 0;
				if (Summe == 0)
				{
					if ((CLife3D_RECHNEN.MatrixX[currentE + 1, P.MatrixX_Index - 1] & WERTEMASKEN.ZELLSETZEN2) != 0)
					{
						Summe = Summe + 1;
					}
					if ((CLife3D_RECHNEN.MatrixX[currentE + 1, P.MatrixX_Index - CLife3D_RECHNEN.MatrixSpalten - 1] & WERTEMASKEN.ZELLSETZEN2) != 0)
					{
						Summe = Summe + 1;
					}
					if ((CLife3D_RECHNEN.MatrixX[currentE + 1, P.MatrixX_Index - CLife3D_RECHNEN.MatrixSpalten] & WERTEMASKEN.ZELLSETZEN2) != 0)
					{
						Summe = Summe + 1;
					}
					if ((CLife3D_RECHNEN.MatrixX[currentE + 1, P.MatrixX_Index - CLife3D_RECHNEN.MatrixSpalten + 1] & WERTEMASKEN.ZELLSETZEN2) != 0)
					{
						Summe = Summe + 1;
					}
					if ((CLife3D_RECHNEN.MatrixX[currentE + 1, P.MatrixX_Index] & WERTEMASKEN.ZELLSETZEN2) != 0)
					{
						Summe = Summe + 1;
					}
					if ((CLife3D_RECHNEN.MatrixX[currentE + 1, P.MatrixX_Index + 1] & WERTEMASKEN.ZELLSETZEN2) != 0)
					{
						Summe = Summe + 1;
					}
					if ((CLife3D_RECHNEN.MatrixX[currentE + 1, P.MatrixX_Index + CLife3D_RECHNEN.MatrixSpalten + 1] & WERTEMASKEN.ZELLSETZEN2) != 0)
					{
						Summe = Summe + 1;
					}
					if ((CLife3D_RECHNEN.MatrixX[currentE + 1, P.MatrixX_Index + CLife3D_RECHNEN.MatrixSpalten] & WERTEMASKEN.ZELLSETZEN2) != 0)
					{
						Summe = Summe + 1;
					}
					if ((CLife3D_RECHNEN.MatrixX[currentE + 1, P.MatrixX_Index + CLife3D_RECHNEN.MatrixSpalten - 1] & WERTEMASKEN.ZELLSETZEN2) != 0)
					{
						Summe = Summe + 1;
					}
					if ((CLife3D_RECHNEN.MatrixX[currentE - 1, P.MatrixX_Index - 1] & WERTEMASKEN.ZELLSETZEN2) != 0)
					{
						Summe = Summe + 1;
					}
					if ((CLife3D_RECHNEN.MatrixX[currentE - 1, P.MatrixX_Index - CLife3D_RECHNEN.MatrixSpalten - 1] & WERTEMASKEN.ZELLSETZEN2) != 0)
					{
						Summe = Summe + 1;
					}
					if ((CLife3D_RECHNEN.MatrixX[currentE - 1, P.MatrixX_Index - CLife3D_RECHNEN.MatrixSpalten] & WERTEMASKEN.ZELLSETZEN2) != 0)
					{
						Summe = Summe + 1;
					}
					if ((CLife3D_RECHNEN.MatrixX[currentE - 1, P.MatrixX_Index - CLife3D_RECHNEN.MatrixSpalten + 1] & WERTEMASKEN.ZELLSETZEN2) != 0)
					{
						Summe = Summe + 1;
					}
					if ((CLife3D_RECHNEN.MatrixX[currentE - 1, P.MatrixX_Index] & WERTEMASKEN.ZELLSETZEN2) != 0)
					{
						Summe = Summe + 1;
					}
					if ((CLife3D_RECHNEN.MatrixX[currentE - 1, P.MatrixX_Index + 1] & WERTEMASKEN.ZELLSETZEN2) != 0)
					{
						Summe = Summe + 1;
					}
					if ((CLife3D_RECHNEN.MatrixX[currentE - 1, P.MatrixX_Index + CLife3D_RECHNEN.MatrixSpalten + 1] & WERTEMASKEN.ZELLSETZEN2) != 0)
					{
						Summe = Summe + 1;
					}
					if ((CLife3D_RECHNEN.MatrixX[currentE - 1, P.MatrixX_Index + CLife3D_RECHNEN.MatrixSpalten] & WERTEMASKEN.ZELLSETZEN2) != 0)
					{
						Summe = Summe + 1;
					}
					if ((CLife3D_RECHNEN.MatrixX[currentE - 1, P.MatrixX_Index + CLife3D_RECHNEN.MatrixSpalten - 1] & WERTEMASKEN.ZELLSETZEN2) != 0)
					{
						Summe = Summe + 1;
					}
				}

				if ((CLife3D_RECHNEN.MatrixX[currentE, P.MatrixX_Index - 1] & WERTEMASKEN.ZELLSETZEN2) != 0)
				{
					Summe = Summe + 1;
				}
				if ((CLife3D_RECHNEN.MatrixX[currentE, P.MatrixX_Index - CLife3D_RECHNEN.MatrixSpalten - 1] & WERTEMASKEN.ZELLSETZEN2) != 0)
				{
					Summe = Summe + 1;
				}
				if ((CLife3D_RECHNEN.MatrixX[currentE, P.MatrixX_Index - CLife3D_RECHNEN.MatrixSpalten] & WERTEMASKEN.ZELLSETZEN2) != 0)
				{
					Summe = Summe + 1;
				}
				if ((CLife3D_RECHNEN.MatrixX[currentE, P.MatrixX_Index - CLife3D_RECHNEN.MatrixSpalten + 1] & WERTEMASKEN.ZELLSETZEN2) != 0)
				{
					Summe = Summe + 1;
				}
				if ((CLife3D_RECHNEN.MatrixX[currentE, P.MatrixX_Index + 1] & WERTEMASKEN.ZELLSETZEN2) != 0)
				{
					Summe = Summe + 1;
				}
				if ((CLife3D_RECHNEN.MatrixX[currentE, P.MatrixX_Index + CLife3D_RECHNEN.MatrixSpalten + 1] & WERTEMASKEN.ZELLSETZEN2) != 0)
				{
					Summe = Summe + 1;
				}
				if ((CLife3D_RECHNEN.MatrixX[currentE, P.MatrixX_Index + CLife3D_RECHNEN.MatrixSpalten] & WERTEMASKEN.ZELLSETZEN2) != 0)
				{
					Summe = Summe + 1;
				}
				if ((CLife3D_RECHNEN.MatrixX[currentE, P.MatrixX_Index + CLife3D_RECHNEN.MatrixSpalten - 1] & WERTEMASKEN.ZELLSETZEN2) != 0)
				{
					Summe = Summe + 1;
				}

				if ((BWert & WERTEMASKEN.ZELLSETZEN2) != 0)
				{ // Lebenszelle

					if ((LebenZelle >> (int)Summe & 1) != 0)
					{
						// wechselnd - alternierend
						CLife3D_RECHNEN.Farbbits(false, P.MatrixX_Index, currentE);

					}
					else
					{ // Lebenszelle stirbt
						// A dying cell is set to ZELLSETZEN2 alone instead of cleared, so threads
						// on neighbouring layers still count it as alive this generation; the
						// commit pass in Rechnen clears it. Each thread writes only entries of its
						// own layer.
						Hzkonstant = false; // nicht konstant
						CLife3D_RECHNEN.ZproS[currentE, Spalte]--; // Spalte subtrahieren
						CLife3D_RECHNEN.ZproZ[currentE, P.ZproZ_Index]--; // Zeile subtrahieren
						CLife3D_RECHNEN.MatrixX[currentE, P.MatrixX_Index] = WERTEMASKEN.ZELLSETZEN2; // Zelle tot
					}
				}
				else
				{ // keine Lebenszelle
					if ((NeueZelle >> (int)Summe & 1) != 0)
					{ // Rechengrafikzelle
						CLife3D_RECHNEN.Farbbits(false, P.MatrixX_Index, currentE);
						Hzkonstant = false; // nicht konstant
						CLife3D_RECHNEN.ZproS[currentE, Spalte]++; // Spalte addieren
						CLife3D_RECHNEN.ZproZ[currentE, P.ZproZ_Index]++; // Zeile addieren
						// A birth sets only bit 64, not ZELLSETZEN2, so neighbours do not count
						// the new cell before the commit pass gives it ZELLSETZEN2.
						CLife3D_RECHNEN.MatrixX[currentE, P.MatrixX_Index] |= 64; // Zelle wird neu
					}
				}
				P.MatrixX_Index++;
				Spalte++;
				Column--;
			} // while Column

			// Moves to the box's first column in the next row.
			P.MatrixX_Index += CLife3D_RECHNEN.MatrixSpalten - P.Spalten_Anz;
			P.ZproZ_Index++;
		}
		// Signals completion to the polling loop in Ebenenberechnung_parallel.
		_ = System.Threading.Interlocked.Increment(ref P.Ebenen_Threadende[0]);
	}

	/// <summary>
	/// Copies the rule masks for the threads and sets the scan box to the live region plus one cell
	/// on each side. Example: EbE 4 and LbE 6 give EbenenAnz 5, starting at layer 3. An empty model
	/// gets zero sizes, so no thread starts.
	/// </summary>
	private void InitGenRech()
	{
		// Regelrahmen    g,h
		LebenZelle = CL3DGlobals.RRLeben;
		NeueZelle = CL3DGlobals.RRNeue;
		if (CL3DGlobals.ZellenAnz != 0)
		{
			EbenenAnz = CLife3D_RECHNEN.LbE - CLife3D_RECHNEN.EbE + 3;
			ZeilenAnz = CLife3D_RECHNEN.LbZ - CLife3D_RECHNEN.EbZ + 3;
			SpaltenAnz = CLife3D_RECHNEN.LbS - CLife3D_RECHNEN.EbS + 3;
			EbenenIndex = CLife3D_RECHNEN.EbE - 1;
			MatrixXIndex = ((CLife3D_RECHNEN.EbZ - 1) * CLife3D_RECHNEN.MatrixSpalten) + CLife3D_RECHNEN.EbS - 1;
			ZproZIndex = CLife3D_RECHNEN.EbZ - 1;
		}
		else
		{
			EbenenAnz = ZeilenAnz = SpaltenAnz = 0;
		}
	}

	/// <summary>
	/// On extinction Gestalten_Neu becomes 0xff. At Gen_Ende the run ends (GenNull and HzGenNull
	/// true), after an optional search save. Every Gen_Wechsel generations, or on extinction, a new
	/// rule comes from the list, the next .Gen file or a step of the masks.
	/// </summary>
	private void Gestaltung()
	{ // Manuelle Steuerung der Modellgenerationenberechnung
		if (CL3DGlobals.ausgestorben)
		{
			CLife3D_RECHNEN.Gestalten_Neu = 0xff;
		}
		if (CL3DGlobals.Generation >= CL3DGlobals.Gen_Ende)
		{
			// Farbtiefe is the percentage of palette entries in use: e.g. 128 of Farbanzahl 256
			// gives 50, which meets the constructor's Suchen_Farbtiefe of 50.
			int Farbtiefe = 0;
			foreach (bool Farbe in CLife3D_RECHNEN.Palettenfarben)
			{
				if (Farbe)
				{
					Farbtiefe++;
				}
			}
			Farbtiefe = (Farbtiefe * 100) / CL3DGlobals.Farbanzahl;
			// Only rules that do not come from the list are saved, and only when palette use
			// reaches Suchen_Farbtiefe. The .Gen file, named from RRAlpha_Leben and RRAlpha_Neue,
			// is written only when Pruefung comes back true.
			if (!CL3DGlobals.ausRRListe && CL3DGlobals.Suchen_Speichern && CL3DGlobals.Suchen_Farbtiefe <= Farbtiefe)
			{
				bool Pruefung = true;
				CL3DGlobals.Color3DLIFE.CL3DProcs.RRSpeichern(CL3DGlobals.RRIndex, CL3DGlobals.RRAdr, ref Pruefung);
				if (Pruefung)
				{
					System.Media.SystemSounds.Hand.Play();
					// mit dem Regelrahmen auch seine Gestaltungsdatei (Startmodell und Regelrahmen), nach den Regeln benannt
					if (CL3DGlobals.Suchen_GenDatei_Speichern)
					{
						System.Text.StringBuilder Gendatei = new System.Text.StringBuilder(CL3DGlobals.ProgOrdnerpfad + "\\Gestalten\\Leben" + CL3DGlobals.RRAlpha_Leben + " Neue" + CL3DGlobals.RRAlpha_Neue + ".Gen");
						_ = CL3DGlobals.Color3DLIFE.CL3DProcs.Gen_Datei(true, true, Gendatei, CL3DGlobals.Gen_0_Koord, CL3DGlobals.RRAdr[CL3DGlobals.RRIndex], ref Pruefung);
					}
				}
			}
			CL3DGlobals.GenNull = CL3DGlobals.HzGenNull = true;
			CLife3D_RECHNEN.Gestalten_Neu = 0xff;
		}
		// The Gen folder is used only on extinction or once Generation reaches Gen_Ende rounded
		// down to a multiple of Gen_Wechsel (Gen_Ende 100 and Gen_Wechsel 30 give 90). That branch
		// clears GenNull so Rechnen continues with the loaded model.
		if (((CL3DGlobals.Generation > 0) && ((CL3DGlobals.Generation % CL3DGlobals.Gen_Wechsel) == 0)) || CL3DGlobals.ausgestorben)
		{
			if (CL3DGlobals.ausRRListe)
			{
				RRvonListe();
			}
			else if (CL3DGlobals.ausGenOrdner && (CL3DGlobals.ausgestorben || (CL3DGlobals.Generation >= (CL3DGlobals.Gen_Ende - CL3DGlobals.Gen_Ende % CL3DGlobals.Gen_Wechsel))))
			{
				CL3DGlobals.GenNull = CL3DGlobals.HzGenNull = false;
				CLife3D_RECHNEN.Gestalten_Neu = 0;
				RRausGenDatei();
			}
			else
			{
				RRvonSchrittweite();
			}
		}
		// One generation before Gen_Ende, a message box is shown when Gen0_Nachfrage is set; it
		// blocks the calling thread until it is closed.
		if ((CL3DGlobals.Generation == (CL3DGlobals.Gen_Ende - 1)) && CL3DGlobals.Gen0_Nachfrage)
		{
			System.Media.SystemSounds.Exclamation.Play();
			_ = System.Windows.Forms.MessageBox.Show(CLIFE3D_TEXTE.MessageBoxTexte[BGlobals.User_Language - 1, 3], CLIFE3D_TEXTE.ProjektTexte[BGlobals.User_Language - 1, 0], System.Windows.Forms.MessageBoxButtons.OK,
			   System.Windows.Forms.MessageBoxIcon.Information, System.Windows.Forms.MessageBoxDefaultButton.Button1);
		}
	}

	/// <summary>
	/// Picks the next rule text from RRAdr. Schrw_Leben and Schrw_Neue act here as a 1-based range
	/// of list entries. When out of range they are forced into 1 ≤ Schrw_Leben ≤ Schrw_Neue ≤ 25,
	/// with a beep and a dialog refresh.
	/// </summary>
	private void RRvonListe()
	{ // vom eingelesenen Regelrahmenstringfeld vom Formular

		// schrw_Leben im Bereich 1 bis schrw_Neue, schrw_Leben <= schrw_Neue
		RRText.Remove(0, RRText.Length);
		_ = RRText.Insert(0, "Leben");
		if ((CL3DGlobals.Schrw_Leben <= 0) || (CL3DGlobals.Schrw_Leben > CL3DGlobals.Schrw_Neue) || (CL3DGlobals.Schrw_Leben > 25))
		{
			CL3DGlobals.Schrw_Leben = 1;
			System.Media.SystemSounds.Beep.Play();
			if (CL3DGlobals.Color3DLIFE.Ablauf_Dialog != null)
			{
				CL3DGlobals.Color3DLIFE.Ablauf_Dialog.Gestalten_Init(true);
			}
		}
		// schrw_Neue im Bereich schrw_Leben bis 25, schrw_Leben <= schrw_Neue
		if ((CL3DGlobals.Schrw_Neue <= 0) || (CL3DGlobals.Schrw_Neue < CL3DGlobals.Schrw_Leben) || (CL3DGlobals.Schrw_Neue > 25))
		{
			CL3DGlobals.Schrw_Neue = 25;
			System.Media.SystemSounds.Beep.Play();
			if (CL3DGlobals.Color3DLIFE.Ablauf_Dialog != null)
			{
				CL3DGlobals.Color3DLIFE.Ablauf_Dialog.Gestalten_Init(true);
			}
		}
		if (CL3DGlobals.Schrw_Zufall)
		{
			// RRIndex is 0-based: Schrw_Leben 3 and Schrw_Neue 7 give Next(5) + 2, so an index
			// from 2 to 6.
			CL3DGlobals.RRIndex = BGlobals.rand.Next(CL3DGlobals.Schrw_Neue - CL3DGlobals.Schrw_Leben + 1) + (CL3DGlobals.Schrw_Leben - 1);
		}
		else
		{
			CL3DGlobals.RRIndex++;
			// Sequential mode wraps back to the first entry of the range after the last one, or
			// when RRIndex starts outside the range.
			if ((CL3DGlobals.RRIndex >= CL3DGlobals.Schrw_Neue) || (CL3DGlobals.RRIndex < (CL3DGlobals.Schrw_Leben - 1)))
			{
				CL3DGlobals.RRIndex = CL3DGlobals.Schrw_Leben - 1;
			}
		}
		RRText.Remove(0, RRText.Length);
		_ = RRText.Insert(0, CL3DGlobals.RRAdr[CL3DGlobals.RRIndex].ToString());
		// RREingUmw parses the text into RRLeben and RRNeue; the dialog is refreshed only when
		// parsing succeeds.
		if (CL3DGlobals.Color3DLIFE.CL3DProcs.RREingUmw(ref CL3DGlobals.RRLeben, ref CL3DGlobals.RRNeue, RRText.ToString()) && (CL3DGlobals.Color3DLIFE.Ablauf_Dialog != null))
		{
			CL3DGlobals.Color3DLIFE.Ablauf_Dialog.Generationen_Init(true);
		}
	}

	/// <summary>  Regelrahmen, der zum Zeitpunkt des Stillstands ausgewählt ist, wird durch den nächstfolgenden im Gen-Ordner ersetzt.
	/// </summary>
	private void RRausGenDatei()
	{
		string GenOrdner, Gendatei_Pfadname;
		string[] GenFilenames;
		int GenNr;
		bool Erfolg;

		// Without a stored name, a path in the Gestalten folder is assumed. Only its folder is
		// used, so no file of that name has to exist.
		if (CL3DGlobals.Gestaltungsablauf_Dateiname.Length == 0)
		{ // kein Dateiname gespeichert
			Gendatei_Pfadname = CL3DGlobals.ProgOrdnerpfad + "\\Gestalten\\ABC.Gen";
		}
		else
		{
			Gendatei_Pfadname = CL3DGlobals.Gestaltungsablauf_Dateiname.ToString();
		}
		GenOrdner = System.IO.Path.GetDirectoryName(Gendatei_Pfadname);
		// If the stored folder does not exist, everything up to and including "\Release" (8
		// characters) is cut off and the rest is appended to ProgOrdnerpfad. A path ending in
		// "\Release\Gestalten\A.Gen" thus becomes ProgOrdnerpfad + "\Gestalten\A.Gen".
		if (!System.IO.Directory.Exists(GenOrdner))
		{
			// Ordner nicht vorhanden - Releaseordner
			string Hilfs = CL3DGlobals.Gestaltungsablauf_Dateiname.ToString();
			int index = Hilfs.IndexOf("\\Release");
			if (index != -1)
			{
				Hilfs = Hilfs.Remove(0, index + 8);
				Gendatei_Pfadname = CL3DGlobals.ProgOrdnerpfad + Hilfs;
				GenOrdner = System.IO.Path.GetDirectoryName(Gendatei_Pfadname);
			}
		}
		GenFilenames = System.IO.Directory.Exists(GenOrdner) ? System.IO.Directory.GetFiles(GenOrdner, "*.Gen") : new string[0];
		if (GenFilenames.Length == 0)
		{
			return;
		}
		GenNr = 0;
		// Chooses the file after the current one, in the order GetFiles returns them, using an
		// exact, case-sensitive comparison. After the last file, or when the current file is not
		// found, the first file is taken.
		for (int i = 0; i < GenFilenames.Length; i++)
		{
			if (Gendatei_Pfadname.Equals(GenFilenames[i]))
			{
				GenNr = i + 1;
				break;
			}
		}
		if (GenNr >= GenFilenames.Length)
		{ // vergleicht file-Array mit gen-Array
			GenNr = 0;
		}
		_ = CL3DGlobals.Gen_Dateiname.Clear();
		_ = CL3DGlobals.Gen_Dateiname.Insert(0, GenFilenames[GenNr]);
		Erfolg = true;
		// The chosen name is kept in Gen_Dateiname and passed to Gen_Datei together with the start
		// coordinates and the current rule entry.
		_ = CL3DGlobals.Color3DLIFE.CL3DProcs.Gen_Datei(false, true, CL3DGlobals.Gen_Dateiname, CL3DGlobals.Gen_0_Koord, CL3DGlobals.RRAdr[CL3DGlobals.RRIndex], ref Erfolg);
	}

	/// <summary>
	/// Both masks stay below 2^27 = 134217728, one bit per neighbour count from 0 to 26. Random
	/// mode restarts from the generation-0 rules and adds 0 to Schrw_Leben to RRLeben and twice 0
	/// to Schrw_Neue to RRNeue; the doubling leaves bit 0 of RRNeue unchanged.
	/// </summary>
	private void RRvonSchrittweite()
	{
		int RRL, RRN;
		if (CL3DGlobals.Schrw_Zufall)
		{
			CL3DGlobals.RRLeben = CL3DGlobals.Gen0_RRLeben;
			CL3DGlobals.RRNeue = CL3DGlobals.Gen0_RRNeue;
			RRL = BGlobals.rand.Next(CL3DGlobals.Schrw_Leben + 1);
			RRN = BGlobals.rand.Next(CL3DGlobals.Schrw_Neue + 1);
		}
		else
		{
			int i;
			// Sequential mode treats RRNeue like the low digit of a counter. i is the room left
			// below 2^27 minus the step 2*Schrw_Neue, and when the step reaches or passes 2^27,
			// RRLeben advances by Schrw_Leben. Example: RRNeue 134217720 and Schrw_Neue 5 give i =
			// -2, so RRLeben grows and RRNeue wraps to 2. With Schrw_Neue 0, i is 0, so only
			// RRLeben moves.
			if (CL3DGlobals.Schrw_Neue == 0)
			{
				i = 0;
			}
			else
			{
				i = 134217728 - CL3DGlobals.RRNeue;
			}
			i -= CL3DGlobals.Schrw_Neue * 2;
			if (i <= 0)
			{
				RRL = CL3DGlobals.Schrw_Leben;
			}
			else
			{
				RRL = 0;
			}
			RRN = CL3DGlobals.Schrw_Neue;
		}
		RRN *= 2;
		CL3DGlobals.RRLeben += RRL;
		CL3DGlobals.RRNeue += RRN;
		CL3DGlobals.RRLeben %= 134217728;
		CL3DGlobals.RRNeue %= 134217728;
		RRString();
	}

	/// <summary>
	/// Writes the masks as "Leben&lt;list&gt; Neue&lt;list&gt;" into RRText and into the current
	/// RRAdr entry, then parses the text back through RREingUmw. A failed parse shows a message;
	/// the dialog is refreshed either way.
	/// </summary>
	private void RRString()
	{
		RRText.Remove(0, RRText.Length);
		_ = RRText.Insert(0, "Leben");
		RRStringUmw(RRText, CL3DGlobals.RRLeben);
		_ = RRText.Append(" Neue");
		RRStringUmw(RRText, CL3DGlobals.RRNeue);
		CL3DGlobals.RRAdr[CL3DGlobals.RRIndex].Remove(0, CL3DGlobals.RRAdr[CL3DGlobals.RRIndex].Length);
		_ = CL3DGlobals.RRAdr[CL3DGlobals.RRIndex].Insert(0, RRText.ToString());
		if (!CL3DGlobals.Color3DLIFE.CL3DProcs.RREingUmw(ref CL3DGlobals.RRLeben, ref CL3DGlobals.RRNeue, RRText.ToString()))
		{
			System.Media.SystemSounds.Exclamation.Play();
			_ = System.Windows.Forms.MessageBox.Show(CLIFE3D_TEXTE.MessageBoxTexte[BGlobals.User_Language - 1, 8], CLIFE3D_TEXTE.ProjektTexte[BGlobals.User_Language - 1, 0], System.Windows.Forms.MessageBoxButtons.OK,
			   System.Windows.Forms.MessageBoxIcon.Information, System.Windows.Forms.MessageBoxDefaultButton.Button1);
		}
		if (CL3DGlobals.Color3DLIFE.Ablauf_Dialog != null)
		{
			CL3DGlobals.Color3DLIFE.Ablauf_Dialog.Generationen_Init(true);
		}
	}

	/// <summary>
	/// Appends bits 0 to 26 of RRBits as a list, writing runs of consecutive set bits as ranges.
	/// The pass at x = 27 uses an empty bit, so a range still open at 26 gets its end number.
	/// Example: bits 2, 3, 4 and 7 give "2-4,7"; bits 5 and 6 give "5-6"; no set bits append
	/// nothing.
	/// </summary>
	private static void RRStringUmw(System.Text.StringBuilder RRText_Param, int RRBits)
	{
		int x;
		bool First = false, Einzel = false, Range = false;
		for (x = 0; ; x++)
		{
			int HilfsBit;
			if (x == 27)
			{
				HilfsBit = 0;
			}
			else
			{
				HilfsBit = 1;
				HilfsBit <<= x;
			}
			if ((HilfsBit & RRBits) != 0)
			{
				// Einzel means the previous bit was set and already written. A second set bit in a
				// row opens a range with '-', and the range's end is written at the next clear
				// bit.
				if (Einzel)
				{
					if (!Range)
					{
						_ = RRText_Param.Append('-');
						Range = true;
					}
				}
				else
				{
					if (First)
					{
						_ = RRText_Param.Append(',');
					}
					_ = RRText_Param.Append(x);
					Einzel = true;
					First = true;
				}
			}
			else
			{
				if (Range)
				{
					_ = RRText_Param.Append(x - 1);
				}
				Einzel = false;
				Range = false;
			}
			if (x > 26)
			{
				break;
			}
		}
	}
}// RECHNEN
