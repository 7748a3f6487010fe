using System;
using System.Drawing;

namespace CL3D;

/// <summary>  Klasse ZELLENAUSGABE: Farben und Zeichnen einzelner Zellen.
/// </summary>
[CLSCompliant(true)]
public class ZELLENAUSGABE : KLANGAUSGABE
{
	/// <summary>  Grafikmodus: beide Hälften, links Zellen, rechts Linien.
	/// </summary>
	public const int ANZEIGEN = 204;
	/// <summary>  Grafikmodus: Linien zu den Nachbarzellen.
	/// </summary>
	public const int ANZEIGEN_UMR = 203;

	private readonly zenraTra.BASIS_GLOBALS BGlobals;
	private readonly CLIFE3D_GLOBALS CL3DGlobals;
	public CLIFE3D CLife3D_ZELLAUSG;

	/// <summary>  Die in der laufenden Ausgabe benutzten Farbindizes.
	/// </summary>
	public bool[] Palettenfarben = new bool[256];
	public bool Rollbalken_Grafik;
	/// <summary>  Wahr, wenn der Raum hinter den Ebenen gezeichnet ist.
	/// </summary>
	public bool Raumgrafik_3D;
	/// <summary>  Teiler für die Mischung der Ebenenfarben im Raum.
	/// </summary>
	private float Ebenen_Divisor = 1;
	/// <summary>  Richtung zum Nachbarn je Nachbarbit: 0 links unten, 1 unten, 2 rechts unten, 3 rechts; die Eingabe liefert
	///  auch 4 rechts oben, 5 oben, 6 links oben, 7 links.
	/// </summary>
	private static readonly int[,] Richtung = { { -1, 1 }, { 0, 1 }, { 1, 1 }, { 1, 0 }, { 1, -1 }, { 0, -1 }, { -1, -1 }, { -1, 0 } };

	public ZELLENAUSGABE(zenraTra.BASIS_GLOBALS BasisGlobals, CLIFE3D_GLOBALS CLife3DGlobals) : base(BasisGlobals, CLife3DGlobals)
	{
		BGlobals = BasisGlobals;
		CL3DGlobals = CLife3DGlobals;
	}

	/// <summary>  Farbe einer Zelle aus ihrem Farbindex über die gewählte Palette.
	/// </summary>
	public void Zellenfarbe(short Zelle, out Color Farbe, out short Farbcode)
	{
		Farbcode = (short)((Zelle >> 8) & 0xff);
		Farbe = CL3DGlobals.ZellenPal[3 + Farbcode];
		Palettenfarben[Farbcode] = true;
	}

	/// <summary>  Setzt (neue Zelle) oder verändert (überlebende Zelle) den Farbindex einer Zelle.
	///  Wird aus den Ebenen-Threads aufgerufen und ändert nur das Farbbyte dieser einen Zelle.
	/// </summary>
	public void Farbbits(bool neu, int Index, int Ebene)
	{
		int Zelle = CLife3D_ZELLAUSG.MatrixX[Ebene, Index];
		int Farbcode = (Zelle >> 8) & 0xff;
		int Anzahl = Math.Max(1, CL3DGlobals.Farbanzahl);
		if (neu || (Zelle & WERTEMASKEN.ZELLSETZEN2) == 0)
		{
			switch (CL3DGlobals.Farbmodus)
			{
				case 2: // nach Ebene
					Farbcode = Ebene * CL3DGlobals.Farbwechsel;
					break;
				case 3: // zufällig, aber ohne gemeinsamen Zufallsgenerator der Threads
					Farbcode = (int)((uint)(Index * 7919 + Ebene * 104729 + CL3DGlobals.Generation * 1299709) % 65521);
					break;
				default: // nach Alter, neue Zellen beginnen bei 0 oder bei der Farbe der Generation
					Farbcode = CL3DGlobals.bunte_Generationen ? CL3DGlobals.Generation * CL3DGlobals.Farbwechsel : 0;
					break;
			}
		}
		else if (CL3DGlobals.Farbmodus == 1)
		{
			Farbcode += CL3DGlobals.Farbwechsel;
		}
		Farbcode %= Anzahl;
		CLife3D_ZELLAUSG.MatrixX[Ebene, Index] = (short)((Zelle & 0xff) | (Farbcode << 8));
	}

	/// <summary>  Teiler für die Mischung der Ebenenfarben, wenn der Raum gezeichnet wird und Farbmischung gilt.
	/// </summary>
	public void Diffuser_Ebenendivisor(float Ebenen_je_Seite)
	{
		Ebenen_Divisor = Math.Max(1, Ebenen_je_Seite);
	}

	/// <summary>  Zeichnet oder löscht eine Zelle. ZPGr > 4 ist die Pixelgröße, sonst gilt Z_d; ZPGr &lt; 0 heißt
	///  -ZPGr Zellen je Pixel. In den Modi 203 und 204 zeichnen die Nachbarbits Linien zu den Nachbarn.
	/// </summary>
	public void Zellenausgabe(int Modus, Graphics Grafik, Bitmap Bild, int Nachbarn, Point Position, int ZPGr, float Z_d, bool Setzen, Color Farbe, bool direkt)
	{
		if (Grafik == null)
		{
			return;
		}
		float d = ZPGr > 4 ? ZPGr : (ZPGr < 0 ? 1 : Z_d);
		Color Stift_Farbe = Setzen ? Farbe : CL3DGlobals.ZellenPal[0];
		if (Setzen && Raumgrafik_3D && CL3DGlobals.Farbmischung != 0 && Ebenen_Divisor > 1)
		{
			Stift_Farbe = Color.FromArgb(Math.Max(32, (int)(255 / Ebenen_Divisor)), Stift_Farbe);
		}
		using (SolidBrush Pinsel = new SolidBrush(Stift_Farbe))
		{
			if (Modus != ANZEIGEN_UMR)
			{
				float Luecke = d > 3 ? 1 : 0;
				Grafik.FillRectangle(Pinsel, Position.X, Position.Y, Math.Max(1, d - Luecke), Math.Max(1, d - Luecke));
			}
			if (Modus == ANZEIGEN_UMR || Modus == ANZEIGEN)
			{
				float x = Position.X + (Modus == ANZEIGEN ? CL3DGlobals.ClHalbe2 : 0) + d / 2;
				float y = Position.Y + d / 2;
				float Punkt = Math.Max(1, d / 3);
				Grafik.FillRectangle(Pinsel, x - Punkt / 2, y - Punkt / 2, Punkt, Punkt);
				using (Pen Stift = new Pen(Stift_Farbe, Math.Max(1, d / 6)))
				{
					for (int i = 0; i < 8; i++)
					{
						if ((Nachbarn & (1 << i)) != 0)
						{
							Grafik.DrawLine(Stift, x, y, x + Richtung[i, 0] * d, y + Richtung[i, 1] * d);
						}
					}
				}
			}
		}
	}
}
