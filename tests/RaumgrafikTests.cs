/*
 * Tests the room graphic and the light sensor. The first test draws with room mode 2 and checks
 * the floor pixel near the bottom edge, then turns the room off and finds the background colour
 * there. The second test reads lux from a file named by CL3D_LICHTSENSOR and checks which readings
 * change Umgebungslichtwert.
 */
using System;
using System.Drawing;
using System.IO;
using System.Windows.Forms;
using Xunit;

namespace CL3D.Tests
{
    public class RaumgrafikTests
    {
        [Fact]
        public void Raum_wird_hinter_den_Ebenen_gezeichnet_und_ohne_Raummodus_nicht()
        {
            Testhauptfenster Fenster = TestFenster.Oeffnen();
            try
            {
                CLIFE3D_GLOBALS G = Fenster.CL3DGlobals;
                G.Mindestzeit = 0;
                TestFenster.Modell_setzen(Fenster, GenerationenTests.Vergehend);
                G.ProgrammMenueItems[2].PerformClick();
                G.Raumgrafik = 2;
                G.Umgebungslichtwert = 200; // Lichtsensor aus: der Boden ist Silber mit 200/255
                G.Ebenen_Darstellung = 5;
                TestFenster.Schritte(Fenster, () => G.Generation == 1 && Fenster.CLife3D.Ausg_Aktion == 0);
                Size Flaeche = Fenster.BGlobals.GDIPlusClientSize;
                Assert.True(Fenster.CLife3D.Raumgrafik_3D);
                // The floor rectangle reaches the bottom edge of the drawing area.
                Assert.True(G.RaumbodenRect.Height > 0 && G.RaumbodenRect.Bottom == Flaeche.Height);
                Assert.False(G.Lichtsensor_aktiv);
                // Two rows above the bottom, in the middle, the pixel has the floor colour.
                Assert.Equal(Color.FromArgb(150, 150, 150).ToArgb(), Fenster.BGlobals.BasisBitmap.GetPixel(Flaeche.Width / 2, Flaeche.Height - 2).ToArgb());

                G.Raumgrafik = 0;
                TestFenster.Schritte(Fenster, () => G.Generation == 2 && Fenster.CLife3D.Ausg_Aktion == 0);
                Assert.False(Fenster.CLife3D.Raumgrafik_3D);
                // Without room mode, the same pixel shows palette colour 0.
                Assert.Equal(G.ZellenPal[0].ToArgb(), Fenster.BGlobals.BasisBitmap.GetPixel(Flaeche.Width / 2, Flaeche.Height - 2).ToArgb());
            }
            finally
            {
                Fenster.Close();
            }
        }

        [Fact]
        public void Lichtaenderung_ab_10_erreicht_den_Umgebungslichtwert_nur_bei_eingeschaltetem_Lichtsensor()
        {
            string Lichtdatei = Path.GetTempFileName();
            File.WriteAllText(Lichtdatei, "100");
            // Set before the window opens, so the first reading, 100, becomes the start value.
            Environment.SetEnvironmentVariable("CL3D_LICHTSENSOR", Lichtdatei);
            Testhauptfenster Fenster = TestFenster.Oeffnen();
            try
            {
                // Writes a new reading and handles events for about 1.5 seconds, so the window can
                // read the file again.
                void Messen(string Lux)
                {
                    File.WriteAllText(Lichtdatei, Lux);
                    for (int i = 0; i < 15; i++)
                    {
                        System.Threading.Thread.Sleep(100);
                        Application.DoEvents();
                    }
                }
                Assert.Equal(100, Fenster.CL3DGlobals.Umgebungslichtwert);
                Messen("150");
                // With the sensor off, a reading of 150 is ignored.
                Assert.Equal(100, Fenster.CL3DGlobals.Umgebungslichtwert);
                Fenster.CL3DGlobals.Lichtsensor_aktiv = true;
                // 109 differs from 100 by 9, less than 10, so the value stays 100.
                Messen("109");
                Assert.Equal(100, Fenster.CL3DGlobals.Umgebungslichtwert);
                // 130 differs by 30, so it is taken over.
                Messen("130");
                Assert.Equal(130, Fenster.CL3DGlobals.Umgebungslichtwert);
            }
            finally
            {
                Fenster.Close();
                Environment.SetEnvironmentVariable("CL3D_LICHTSENSOR", null);
                File.Delete(Lichtdatei);
            }
        }
    }
}
