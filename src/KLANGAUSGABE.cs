using System;
using System.Collections.Generic;
using System.Drawing;
using Point3D = zenraTra.BASIS_GLOBALS.Point3D;

namespace CL3D;

/// <summary>  Klasse KLANGAUSGABE: macht die Generationen hörbar. Ein Klangzeiger läuft im Klangtakt zeilenweise durch
///  die Ausgabeebene und die Klangtiefe Ebenen darüber und darunter; jede lebende Zelle, auf die er trifft, wählt nach
///  dem Klangmodus einen der 24 Klänge, der ertönt, wenn ClSounds ihn erlaubt.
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
	/// <summary>  Position des Klanges und des Zuhörers im Zellenraum (Spalte, Zeile, Ebene, ab 1).
	/// </summary>
	public zenraTra.BASIS_GLOBALS.Point3D SoundPos, ZuhoererPos;
	public bool Neue_Positionen;

	/// <summary>  Klangzeiger: zuletzt erklungene Zelle (Matrixindizes); Spalte -1 ist der Anfang der Zeile.
	/// </summary>
	private int Klangebene, Klangzeile, Klangspalte = -1;
	/// <summary>  Zeitpunkt des letzten Klanges, Beginn der laufenden Sekunde und die Zellen, die darin erklangen.
	/// </summary>
	private int Klangzeit, Sekundenbeginn, Zellen_in_Sekunde;
	private bool Klang_an;

	public KLANGAUSGABE(zenraTra.BASIS_GLOBALS BasisGlobals, CLIFE3D_GLOBALS CLife3DGlobals) : base(BasisGlobals, CLife3DGlobals)
	{
		BGlobals = BasisGlobals;
		CL3DGlobals = CLife3DGlobals;
	}

	/// <summary>  Ein Schritt der Klangausgabe.
	/// </summary>
	public void Klangausgabe()
	{
		jkDSound.DIRECTSOUND DSound = CL3DGlobals.DSound;
		ClKlangausgabe = false;
		if (CL3DGlobals.DS_Art == 0 || DSound == null || !DSound.DS_Ausg || MatrixX == null)
		{
			// Klang aus: alle Klänge beenden
			for (int n = 1; DSound != null && n <= DSound.Klangdateien; n++)
			{
				DSound.Stop_Sound(n);
			}
			if (Klang_an)
			{
				Klang_an = false;
				Klangtakt = 0;
				Neuer_Klangtakt = true;
			}
			return;
		}

		int Jetzt = Environment.TickCount;
		int Ebene = Math.Max(0, Math.Min(AusgabeEbene - 1, MatrixEbenen - 1));
		if (!Klang_an || DSound.Thema != CL3DGlobals.DS_Art || CL3DGlobals.ClGrafikklangInit != 0)
		{
			// Einschalten oder neue Einstellungen: Klänge des Themas, Klangzeiger an den Anfang, Klang und Zuhörer in die Mitte
			_ = DSound.Klaenge_erzeugen(CL3DGlobals.DS_Art, CL3DGlobals.ClSoundsLautstaerke);
			Klangspalte = -1;
			Klangzeile = 0;
			Klangebene = Ebene;
			SoundPos = ZuhoererPos = Ort(Ausschnittspunkt(1, Ebene));
			Neue_Positionen = true;
			CL3DGlobals.ClGrafikklangInit = 0;
			if (!Klang_an)
			{
				Klang_an = true;
				Sekundenbeginn = Jetzt;
				Zellen_in_Sekunde = 0;
				Klangzeit = unchecked(Jetzt - CL3DGlobals.ClKlangtakt);
			}
		}

		int Dauer = unchecked(Jetzt - Sekundenbeginn);
		if (Dauer >= 1000)
		{
			Klangtakt = (int)(Zellen_in_Sekunde * 1000L / Dauer);
			Neuer_Klangtakt = true;
			Zellen_in_Sekunde = 0;
			Sekundenbeginn = Jetzt;
		}
		int Seit = unchecked(Jetzt - Klangzeit);
		if (Seit < CL3DGlobals.ClKlangtakt)
		{
			return;
		}
		// im Takt bleiben; wer mehr als einen Takt zurückliegt, beginnt neu
		Klangzeit = Seit < 2 * CL3DGlobals.ClKlangtakt ? unchecked(Klangzeit + CL3DGlobals.ClKlangtakt) : Jetzt;

		// Die nächste lebende Zelle, mit Musterausgabe alle Zellen der nächsten belebten Zeile (ein Akkord)
		var Zellen = new List<Point3D>();
		Naechste_Zellen(Math.Max(0, Ebene - CL3DGlobals.ClKlangtiefe), Math.Min(MatrixEbenen - 1, Ebene + CL3DGlobals.ClKlangtiefe), Zellen);
		bool Leerfeld = Zellen.Count == 0;
		if (Leerfeld)
		{
			// Leere Ebenen: es erklingt der Leerfeldpunkt, wenn er eingeschaltet ist
			if (!CL3DGlobals.Leerfeldpunkt)
			{
				return;
			}
			Zellen.Add(Ausschnittspunkt(CL3DGlobals.ClLeerfeldpos, Ebene));
		}

		foreach (Point3D P in Zellen)
		{
			int k = Klangnummer(P);
			if ((CL3DGlobals.ClSounds >> k & 1) != 0)
			{
				_ = DSound.Play_Sound(k + 1);
				Zellen_in_Sekunde++;
			}
		}

		Positionen(Zellen[0]);
		if (CL3DGlobals.Klanggrafik)
		{
			Klanggrafik(Zellen, Leerfeld);
		}
	}

	/// <summary>  Rückt den Klangzeiger in den Ebenen E0 ... E1 zur nächsten lebenden Zelle vor (mit Musterausgabe zur
	///  nächsten Zeile mit lebenden Zellen, deren Zellen alle erklingen); leer, wenn keine Zelle lebt.
	/// </summary>
	private void Naechste_Zellen(int E0, int E1, List<Point3D> Zellen)
	{
		int E = Klangebene, Z = Klangzeile, S = Klangspalte + 1;
		if (E < E0 || E > E1 || Z >= MatrixZeilen)
		{
			E = E0;
			Z = 0;
			S = 0;
		}
		// Eine Zeile mehr als alle, damit die Anfangszeile auch vor dem Klangzeiger durchsucht wird
		for (int r = (E1 - E0 + 1) * MatrixZeilen; r >= 0; r--)
		{
			if (ZproZ[E, Z] != 0)
			{
				for (int Sp = S; Sp < MatrixSpalten; Sp++)
				{
					if ((MatrixX[E, Z * MatrixSpalten + Sp] & WERTEMASKEN.ZELLSETZEN2) != 0)
					{
						Zellen.Add(new Point3D(Sp, Z, E));
						if (!CL3DGlobals.Musterausgabe)
						{
							break;
						}
					}
				}
				if (Zellen.Count > 0)
				{
					Klangebene = E;
					Klangzeile = Z;
					Klangspalte = CL3DGlobals.Musterausgabe ? MatrixSpalten - 1 : Zellen[0].X;
					return;
				}
			}
			S = 0;
			if (++Z >= MatrixZeilen)
			{
				Z = 0;
				if (++E > E1)
				{
					E = E0;
				}
			}
		}
	}

	/// <summary>  Der Klang (0 ... 23), den eine Zelle nach dem Klangmodus wählt.
	/// </summary>
	private int Klangnummer(Point3D P)
	{
		int Wert = CL3DGlobals.ClKlangmodus switch
		{
			1 => P.X,                                                  // Spalte
			2 => P.Y,                                                  // Zeile
			3 => (MatrixX[P.Z, P.Y * MatrixSpalten + P.X] >> 8) & 255,  // Farbe der Zelle
			4 => ZproZ[P.Z, P.Y] - 1,                                  // lebende Zellen der Zeile
			5 => ZproS[P.Z, P.X] - 1,                                  // lebende Zellen der Spalte
			_ => Nachbarn(P) * 23 / 26                                 // lebende Nachbarn im Raum (0 ... 26)
		};
		return (Wert % 24 + 24) % 24;
	}

	private int Nachbarn(Point3D P)
	{
		int Anzahl = 0;
		for (int E = Math.Max(0, P.Z - 1); E <= Math.Min(MatrixEbenen - 1, P.Z + 1); E++)
		{
			for (int Z = Math.Max(0, P.Y - 1); Z <= Math.Min(MatrixZeilen - 1, P.Y + 1); Z++)
			{
				for (int S = Math.Max(0, P.X - 1); S <= Math.Min(MatrixSpalten - 1, P.X + 1); S++)
				{
					if ((MatrixX[E, Z * MatrixSpalten + S] & WERTEMASKEN.ZELLSETZEN2) != 0 && (E != P.Z || Z != P.Y || S != P.X))
					{
						Anzahl++;
					}
				}
			}
		}
		return Anzahl;
	}

	/// <summary>  Ein Punkt des sichtbaren Ausschnitts der Ebene E (Matrixindizes): 1 Mitte, 2 links oben, 3 rechts oben,
	///  4 links unten, 5 rechts unten.
	/// </summary>
	private Point3D Ausschnittspunkt(int Lage, int E)
	{
		int S0 = CL3DGlobals.MatrAusgNp.X - 1, Z0 = CL3DGlobals.MatrAusgNp.Y - 1;
		int S1 = S0 + Math.Max(1, CL3DGlobals.FensterGr.X) - 1, Z1 = Z0 + Math.Max(1, CL3DGlobals.FensterGr.Y) - 1;
		int S = Lage == 2 || Lage == 4 ? S0 : Lage == 3 || Lage == 5 ? S1 : (S0 + S1) / 2;
		int Z = Lage == 2 || Lage == 3 ? Z0 : Lage == 4 || Lage == 5 ? Z1 : (Z0 + Z1) / 2;
		return new Point3D(Math.Max(0, Math.Min(S, MatrixSpalten - 1)), Math.Max(0, Math.Min(Z, MatrixZeilen - 1)), E);
	}

	private static Point3D Ort(Point3D P)
	{
		return new Point3D(P.X + 1, P.Y + 1, P.Z + 1);
	}

	/// <summary>  Mit Soundbewegung folgt der Klang der erklingenden Zelle und der Zuhörer ihm je Klang um eine Zelle;
	///  sonst bleiben beide in der Mitte des Ausschnitts der Ausgabeebene.
	/// </summary>
	private void Positionen(Point3D P)
	{
		Point3D Klang_alt = SoundPos, Zuhoerer_alt = ZuhoererPos;
		if (CL3DGlobals.Sound_Bewegung)
		{
			SoundPos = Ort(P);
			ZuhoererPos = new Point3D(ZuhoererPos.X + Math.Sign(SoundPos.X - ZuhoererPos.X),
				ZuhoererPos.Y + Math.Sign(SoundPos.Y - ZuhoererPos.Y), ZuhoererPos.Z + Math.Sign(SoundPos.Z - ZuhoererPos.Z));
		}
		else
		{
			SoundPos = ZuhoererPos = Ort(Ausschnittspunkt(1, Math.Max(0, Math.Min(AusgabeEbene - 1, MatrixEbenen - 1))));
		}
		if (!SoundPos.Equals(Klang_alt) || !ZuhoererPos.Equals(Zuhoerer_alt))
		{
			Neue_Positionen = true;
		}
	}

	/// <summary>  Klanggrafik: rahmt die erklingenden Zellen der Ausgabeebene (den Leerfeldpunkt gestrichelt) und zeigt den
	///  Zuhörer als Kreis, in der Gegenfarbe des Hintergrundes, bis die Ausgabe sie übermalt.
	/// </summary>
	private void Klanggrafik(List<Point3D> Zellen, bool Leerfeld)
	{
		Graphics G = BGlobals.GDIPlus;
		if (G == null || BGlobals.SymbolSize)
		{
			return;
		}
		float d = CL3DGlobals.ZPGr > 4 ? CL3DGlobals.ZPGr : CL3DGlobals.ZPGr < 0 ? 1f / -CL3DGlobals.ZPGr : CL3DGlobals.Zellen_d;
		Color Hintergrund = CL3DGlobals.ZellenPal[0];
		using var Stift = new Pen(Color.FromArgb(255 - Hintergrund.R, 255 - Hintergrund.G, 255 - Hintergrund.B));
		if (Leerfeld)
		{
			Stift.DashStyle = System.Drawing.Drawing2D.DashStyle.Dash;
		}
		foreach (Point3D P in Zellen)
		{
			if (P.Z == AusgabeEbene - 1)
			{
				G.DrawRectangle(Stift, (P.X + 1 - CL3DGlobals.MatrAusgNp.X) * d - 1, (P.Y + 1 - CL3DGlobals.MatrAusgNp.Y) * d - 1, d + 1, d + 1);
			}
		}
		G.DrawEllipse(Stift, (ZuhoererPos.X - CL3DGlobals.MatrAusgNp.X + 0.5f) * d - 4, (ZuhoererPos.Y - CL3DGlobals.MatrAusgNp.Y + 0.5f) * d - 4, 8, 8);
	}
}
