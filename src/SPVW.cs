using System;

namespace CL3D;

/// <summary>  Klasse SPVW: Speicherverwaltung der Zellenmatrix und Ablaufkennzeichen des Modells.
/// </summary>
[CLSCompliant(true)]
public class SPVW
{
	private readonly zenraTra.BASIS_GLOBALS BGlobals;
	private readonly CLIFE3D_GLOBALS CL3DGlobals;
	public CLIFE3D CLife3D_SPVW;

	/// <summary>  Zellen [Ebene, Zeile * MatrixSpalten + Spalte]: Bit 128 lebt, Bit 64 neu, höheres Byte Farbindex.
	/// </summary>
	public short[,] MatrixX;
	/// <summary>  Lebende Zellen je Ebene und Zeile bzw. Spalte.
	/// </summary>
	public int[,] ZproZ, ZproS;
	public int MatrixEbenen, MatrixZeilen, MatrixSpalten;
	/// <summary>  Erste (Eb) und letzte (Lb) Ebene, Zeile und Spalte mit lebenden Zellen.
	/// </summary>
	public int EbE, LbE, EbZ, LbZ, EbS, LbS;

	/// <summary>  Angezeigte Ebene, 1-basiert.
	/// </summary>
	public int AusgabeEbene;
	/// <summary>  Bitfelder: Bit 128 und Bit 0 vermerken eine neue Generation 0.
	/// </summary>
	public int Gen_0_Eing;
	/// <summary>  Bitfelder: Bit 128 neue Eingabe für Generation 0, Bit 0 neue Eingabe für die Berechnung.
	/// </summary>
	public int NeueEingabe;
	/// <summary>  Bitfelder: Bit 0 Übernahme der ganzen Matrix, Bit 4 Grenzen und Regeln neu lesen.
	/// </summary>
	public int Transfer;
	/// <summary>  Bitfelder: Bit 128 Startmodell der Generation 0 neu setzen.
	/// </summary>
	public int Gestalten_Neu;
	/// <summary>  Neue Feldgröße in X bzw. Y anstehend.
	/// </summary>
	public System.Drawing.Point FZGrNeu;

	public SPVW(zenraTra.BASIS_GLOBALS BasisGlobals, CLIFE3D_GLOBALS CLife3DGlobals)
	{
		BGlobals = BasisGlobals;
		CL3DGlobals = CLife3DGlobals;
	}

	/// <summary>  Legt die Matrix an; jede Richtung hat einen Rand von zwei Zellen, den die Berechnung liest.
	/// </summary>
	public void Matrix_anlegen(int Ebenen, int Zeilen, int Spalten)
	{
		MatrixEbenen = Ebenen;
		MatrixZeilen = Zeilen;
		MatrixSpalten = Spalten;
		MatrixX = new short[Ebenen, Zeilen * Spalten];
		ZproZ = new int[Ebenen, Zeilen];
		ZproS = new int[Ebenen, Spalten];
		EbE = LbE = EbZ = LbZ = EbS = LbS = 0;
		AusgabeEbene = Ebenen / 2;
		CL3DGlobals.Matrix_Speicherbedarf = (Ebenen * (double)Zeilen * Spalten * sizeof(short) + Ebenen * (double)(Zeilen + Spalten) * sizeof(int)) / (1024 * 1024);
	}

	/// <summary>  Löscht alle Zellen, wenn eine neue Generation 0 beginnt.
	/// </summary>
	public void Matrix_loeschen()
	{
		Array.Clear(MatrixX, 0, MatrixX.Length);
		Array.Clear(ZproZ, 0, ZproZ.Length);
		Array.Clear(ZproS, 0, ZproS.Length);
		EbE = LbE = EbZ = LbZ = EbS = LbS = 0;
		CL3DGlobals.ZellenAnz = 0;
	}

	/// <summary>  Hält das Modell vor jeder Berechnung im Inneren der Matrix, denn die Berechnung liest eine Zelle
	///  über das Modell hinaus: reicht es in die Randebenen, wird es in die Mitte der Ebenen verschoben, soweit
	///  es passt; Zellen, die dann noch im Rand von zwei Zellen liegen, werden entfernt.
	/// </summary>
	public void Rand_bereinigen()
	{
		if (CL3DGlobals.ZellenAnz == 0 || (EbE > 1 && LbE < MatrixEbenen - 2 && EbZ > 1 && LbZ < MatrixZeilen - 2 && EbS > 1 && LbS < MatrixSpalten - 2))
		{
			return;
		}
		int Tiefe = LbE - EbE + 1;
		if ((EbE <= 1 || LbE >= MatrixEbenen - 2) && Tiefe <= MatrixEbenen - 4)
		{
			int Verschiebung = (MatrixEbenen - Tiefe) / 2 - EbE;
			short[,] NeuX = new short[MatrixEbenen, MatrixZeilen * MatrixSpalten];
			int[,] NeuZ = new int[MatrixEbenen, MatrixZeilen];
			int[,] NeuS = new int[MatrixEbenen, MatrixSpalten];
			for (int E = EbE; E <= LbE; E++)
			{
				Array.Copy(MatrixX, E * MatrixZeilen * MatrixSpalten, NeuX, (E + Verschiebung) * MatrixZeilen * MatrixSpalten, MatrixZeilen * MatrixSpalten);
				Array.Copy(ZproZ, E * MatrixZeilen, NeuZ, (E + Verschiebung) * MatrixZeilen, MatrixZeilen);
				Array.Copy(ZproS, E * MatrixSpalten, NeuS, (E + Verschiebung) * MatrixSpalten, MatrixSpalten);
			}
			MatrixX = NeuX;
			ZproZ = NeuZ;
			ZproS = NeuS;
			EbE += Verschiebung;
			LbE += Verschiebung;
			AusgabeEbene = Math.Max(3, Math.Min(AusgabeEbene + Verschiebung, MatrixEbenen - 2));
			CLife3D_SPVW.Transfer |= 1;
		}
		for (int E = 0; E < MatrixEbenen; E++)
		{
			for (int Z = 0; Z < MatrixZeilen; Z++)
			{
				for (int S = 0; S < MatrixSpalten; S++)
				{
					bool Rand = E <= 1 || E >= MatrixEbenen - 2 || Z <= 1 || Z >= MatrixZeilen - 2 || S <= 1 || S >= MatrixSpalten - 2;
					int Index = Z * MatrixSpalten + S;
					if (Rand && MatrixX[E, Index] != 0)
					{
						if ((MatrixX[E, Index] & WERTEMASKEN.ZELLSETZEN2) != 0)
						{
							ZproZ[E, Z]--;
							ZproS[E, S]--;
							CL3DGlobals.ZellenAnz--;
						}
						MatrixX[E, Index] = 0;
					}
				}
			}
		}
		EbE = Math.Max(EbE, 2);
		LbE = Math.Min(LbE, MatrixEbenen - 3);
		EbZ = Math.Max(EbZ, 2);
		LbZ = Math.Min(LbZ, MatrixZeilen - 3);
		EbS = Math.Max(EbS, 2);
		LbS = Math.Min(LbS, MatrixSpalten - 3);
	}
}
