using System.Windows.Forms;
using Xunit;

namespace CL3D.Tests
{
    /// <summary>
    /// Der Ablauf-Dialog, wie ihn ein Anwender bedient: über den Menüpunkt geöffnet, die Regelrahmenliste
    /// gewählt, mit OK oder Abbrechen verlassen.
    /// </summary>
    public class AblaufDialogTests
    {
        private static ABLAUF_DIALOG Dialog_oeffnen(Testhauptfenster Fenster)
        {
            Fenster.CL3DGlobals.ProgrammMenueItems[3].PerformClick(); // Ablauf... (Strg+A)
            Application.DoEvents(); // LoadHandler
            Assert.NotNull(Fenster.Ablauf_Dialog);
            return Fenster.Ablauf_Dialog;
        }

        private static T Kontrolle<T>(ABLAUF_DIALOG Dialog, string Name)
        {
            return TestFenster.Feld<T>(Dialog, Name);
        }

        private static void Knopf(ABLAUF_DIALOG Dialog, string Name)
        {
            Kontrolle<Button>(Dialog, Name).PerformClick();
            Application.DoEvents();
        }

        [Fact]
        public void Gewaehlter_Regelrahmen_gilt_sofort_und_Abbrechen_stellt_den_alten_wieder_her()
        {
            Testhauptfenster Fenster = TestFenster.Oeffnen();
            try
            {
                CLIFE3D_GLOBALS G = Fenster.CL3DGlobals;
                int Leben = G.RRLeben, Neue = G.RRNeue, Index = G.RRIndex;
                int Neu = Index == 1 ? 2 : 1;
                int erwartet_Leben = 0, erwartet_Neue = 0;
                Assert.True(Fenster.CL3DProcs.RREingUmw(ref erwartet_Leben, ref erwartet_Neue, G.RRAdr[Neu].ToString()));
                Assert.NotEqual((Leben, Neue), (erwartet_Leben, erwartet_Neue));

                ABLAUF_DIALOG Dialog = Dialog_oeffnen(Fenster);
                ComboBox Liste = Kontrolle<ComboBox>(Dialog, "Rechenregel_ComboBox");
                Assert.Equal(Index, Liste.SelectedIndex);
                Liste.SelectedIndex = Neu;
                Assert.Equal(Neu, G.RRIndex);
                Assert.Equal(erwartet_Leben, G.RRLeben);
                Assert.Equal(erwartet_Neue, G.RRNeue);
                Assert.Equal(G.RRAlpha_Leben, Kontrolle<TextBox>(Dialog, "RRLeben_TextBox").Text);

                Knopf(Dialog, "Abbrechen");
                Assert.Null(Fenster.Ablauf_Dialog);
                Assert.Equal(Index, G.RRIndex);
                Assert.Equal(Leben, G.RRLeben);
                Assert.Equal(Neue, G.RRNeue);
            }
            finally
            {
                Fenster.Close();
            }
        }

        [Fact]
        public void Abbrechen_nach_Schliessen_ueber_die_Titelleiste_stellt_den_Stand_beim_neuen_Oeffnen_her()
        {
            Testhauptfenster Fenster = TestFenster.Oeffnen();
            try
            {
                CLIFE3D_GLOBALS G = Fenster.CL3DGlobals;
                ABLAUF_DIALOG Dialog = Dialog_oeffnen(Fenster);
                Kontrolle<ComboBox>(Dialog, "Rechenregel_ComboBox").SelectedIndex = 1;
                Dialog.Close(); // wie das Kreuz der Titelleiste
                Application.DoEvents();
                int Leben = G.RRLeben, Neue = G.RRNeue;

                Dialog = Dialog_oeffnen(Fenster);
                Kontrolle<ComboBox>(Dialog, "Rechenregel_ComboBox").SelectedIndex = 2;
                Knopf(Dialog, "Abbrechen");
                Assert.Equal((1, Leben, Neue), (G.RRIndex, G.RRLeben, G.RRNeue));
            }
            finally
            {
                Fenster.Close();
            }
        }

        [Fact]
        public void Verweigerter_Regelrahmen_laesst_die_Auswahl_wo_sie_war()
        {
            Testhauptfenster Fenster = TestFenster.Oeffnen();
            try
            {
                CLIFE3D_GLOBALS G = Fenster.CL3DGlobals;
                int Leben = G.RRLeben, Neue = G.RRNeue, Index = G.RRIndex;
                int Falsch = Index == 2 ? 3 : 2;
                G.RRAdr[Falsch].Clear().Append("Quatsch");

                ABLAUF_DIALOG Dialog = Dialog_oeffnen(Fenster);
                ComboBox Liste = Kontrolle<ComboBox>(Dialog, "Rechenregel_ComboBox");
                Liste.SelectedIndex = Falsch;
                Assert.Equal(Index, Liste.SelectedIndex);
                Assert.Equal(Index, G.RRIndex);
                Assert.Equal(Leben, G.RRLeben);
                Assert.Equal(Neue, G.RRNeue);
            }
            finally
            {
                Fenster.Close();
            }
        }

        [Fact]
        public void Menuepunkt_oeffnet_den_Dialog_einmal_und_OK_behaelt_Regelrahmen_und_Blatt()
        {
            Testhauptfenster Fenster = TestFenster.Oeffnen();
            try
            {
                CLIFE3D_GLOBALS G = Fenster.CL3DGlobals;
                ABLAUF_DIALOG Dialog = Dialog_oeffnen(Fenster);
                Assert.Same(Dialog, Dialog_oeffnen(Fenster)); // der zweite Klick holt den offenen nach vorn
                Assert.Equal(25, Kontrolle<ComboBox>(Dialog, "Rechenregel_ComboBox").Items.Count);
                int Neu = G.RRIndex == 1 ? 2 : 1;
                Kontrolle<ComboBox>(Dialog, "Rechenregel_ComboBox").SelectedIndex = Neu;
                Kontrolle<TabControl>(Dialog, "tabControl1").SelectedIndex = 3;
                int Leben = G.RRLeben, Neue = G.RRNeue;

                Knopf(Dialog, "OK");
                Assert.Null(Fenster.Ablauf_Dialog);
                Assert.Equal((Neu, Leben, Neue), (G.RRIndex, G.RRLeben, G.RRNeue));

                Dialog = Dialog_oeffnen(Fenster);
                Assert.Equal(3, Kontrolle<TabControl>(Dialog, "tabControl1").SelectedIndex);
                Assert.Equal(Neu, Kontrolle<ComboBox>(Dialog, "Rechenregel_ComboBox").SelectedIndex);
            }
            finally
            {
                Fenster.Close();
            }
        }
    }
}
