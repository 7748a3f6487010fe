using System;
using System.Windows.Forms;

namespace CL3D
  {
    public partial class ABLAUF_DIALOG
    {
      // Globale Werte des Projekts und des Basisprojekts
      private zenraTra.BASIS_GLOBALS BGlobals;
      private CLIFE3D_GLOBALS CL3DGlobals;
      // Sprachindizes der Texttabellen (0 ... 5), in LoadHandler gesetzt
      private int userlang, helplang;
      // Erst beim ersten Laden angelegt; LoadHandler erkennt daran den ersten Aufruf.
      private ToolTip DialogToolTip;
      private HelpProvider DialogHilfe;
      // Wahr, solange ein Blatt initialisiert wird
      private bool ProgrammInit, GenerationenInit, GestaltenInit, SuchenInit, KlangInit, SoundsInit;
      // Sekundentakt fuer die Anzeigen des Programm-Blattes, in Programm_Init angelegt
      private System.Windows.Forms.Timer CLifeSDlgSekTimer;

      public delegate void LoadHandlerDelegate(object sender, EventArgs e);
      public delegate void DialogDelegate(bool Kontrollen_Init, bool Text_Init);

      /* ----------------------------------------------------------------- */
      public ABLAUF_DIALOG(CLIFE3D_GLOBALS CLife3DGlobals, zenraTra.BASIS_GLOBALS BasisGlobals)
        {
          CL3DGlobals = CLife3DGlobals;
          BGlobals = BasisGlobals;
          InitializeComponent();
        }

      // Dialogknoepfe und Blaetter
      private System.Windows.Forms.Button OK;
      private System.Windows.Forms.Button Abbrechen;
      private System.Windows.Forms.Button Hilfe;
      private System.Windows.Forms.TabControl tabControl1;
      private System.Windows.Forms.TabPage Programm_TabPage;
      private System.Windows.Forms.TabPage Generationen_TabPage;
      private System.Windows.Forms.TabPage Gestalten_TabPage;
      private System.Windows.Forms.TabPage Suchen_TabPage;
      private System.Windows.Forms.TabPage Klang_TabPage;
      private System.Windows.Forms.TabPage Sounds_TabPage;
      // Programm
      private System.Windows.Forms.Button PauseButton;
      private System.Windows.Forms.Button InfoButton;
      private System.Windows.Forms.GroupBox AufrufeGroupBox;
      private System.Windows.Forms.Label AufrufeLabel;
      private System.Windows.Forms.GroupBox EbenenGroupBox;
      private System.Windows.Forms.Label EbenenLabel;
      private System.Windows.Forms.GroupBox SpeicherbedarfGroupBox;
      private System.Windows.Forms.Label SpeicherbedarfLabel;
      private System.Windows.Forms.GroupBox CLifeTheaterGroupBox;
      // Generationen
      private System.Windows.Forms.GroupBox Rechenregel_GroupBox;
      private System.Windows.Forms.ComboBox Rechenregel_ComboBox;
      private System.Windows.Forms.Label RRDateiname_Label;
      private System.Windows.Forms.Button RR_Laden_Button;
      private System.Windows.Forms.Button RR_Speichern_Button;
      private System.Windows.Forms.Label RRLeben_Label;
      private System.Windows.Forms.TextBox RRLeben_TextBox;
      private System.Windows.Forms.Label RRNeue_Label;
      private System.Windows.Forms.TextBox RRNeue_TextBox;
      private System.Windows.Forms.Label RRKommentar_Label;
      private System.Windows.Forms.TextBox RRKommentar_TextBox;
      private System.Windows.Forms.GroupBox Schrittweite_GroupBox;
      private System.Windows.Forms.TextBox Schrittweite_TextBox;
      private System.Windows.Forms.HScrollBar Schrittweite_ScrollBar;
      private System.Windows.Forms.GroupBox Mindestzeit_GroupBox;
      private System.Windows.Forms.TextBox Mindestzeit_TextBox;
      private System.Windows.Forms.HScrollBar Mindestzeit_ScrollBar;
      // Gestalten
      private System.Windows.Forms.CheckBox Gestalten_CheckBox;
      private System.Windows.Forms.GroupBox Gestaltungsdatei_GroupBox;
      private System.Windows.Forms.Label Gestaltungsdatei_Label;
      private System.Windows.Forms.GroupBox Regelwechsel_GroupBox;
      private System.Windows.Forms.CheckBox ausRRListe_CheckBox;
      private System.Windows.Forms.CheckBox ausGenOrdner_CheckBox;
      private System.Windows.Forms.Label Schrw_Leben_Label;
      private System.Windows.Forms.TextBox Schrw_Leben_TextBox;
      private System.Windows.Forms.Label Schrw_Neue_Label;
      private System.Windows.Forms.TextBox Schrw_Neue_TextBox;
      private System.Windows.Forms.CheckBox Schrw_Zufall_CheckBox;
      private System.Windows.Forms.GroupBox GenAblauf_GroupBox;
      private System.Windows.Forms.Label Gen_Wechsel_Label;
      private System.Windows.Forms.TextBox Gen_Wechsel_TextBox;
      private System.Windows.Forms.Label Gen_Ende_Label;
      private System.Windows.Forms.TextBox Gen_Ende_TextBox;
      private System.Windows.Forms.CheckBox Gen0_Nachfrage_CheckBox;
      // Suchen (Farbtiefe_Suchen_Label und Gen0_Koord_Label schreibt das Hauptfenster)
      private System.Windows.Forms.GroupBox Farbtiefe_GroupBox;
      private System.Windows.Forms.TextBox Suchen_Farbtiefe_TextBox;
      private System.Windows.Forms.Label Farbtiefe_aktuell_Label;
      public System.Windows.Forms.Label Farbtiefe_Suchen_Label;
      private System.Windows.Forms.GroupBox Speichern_GroupBox;
      private System.Windows.Forms.CheckBox Suchen_Speichern_CheckBox;
      private System.Windows.Forms.CheckBox Suchen_GenDatei_Speichern_CheckBox;
      private System.Windows.Forms.GroupBox Suchen_Gen0_GroupBox;
      private System.Windows.Forms.CheckBox Suchen_Gen_0_veraendern_CheckBox;
      private System.Windows.Forms.CheckBox Suchen_Gen_0_automatisch_CheckBox;
      private System.Windows.Forms.Label Durchlaeufe_Label;
      private System.Windows.Forms.TextBox Durchlaeufe_TextBox;
      private System.Windows.Forms.Label Gen0_Koord_Text_Label;
      public System.Windows.Forms.Label Gen0_Koord_Label;
      // Klang (Zellen_s_Ausgabelabel schreibt das Hauptfenster)
      private System.Windows.Forms.GroupBox Klangtakt_GroupBox;
      private System.Windows.Forms.TextBox Klangtakt_TextBox;
      private System.Windows.Forms.Label Zellen_s_Label;
      public System.Windows.Forms.Label Zellen_s_Ausgabelabel;
      private System.Windows.Forms.GroupBox Klangmodus_GroupBox;
      private System.Windows.Forms.TextBox Klangmodus_TextBox;
      private System.Windows.Forms.GroupBox Leerfeldpos_GroupBox;
      private System.Windows.Forms.TextBox Leerfeldpos_TextBox;
      private System.Windows.Forms.GroupBox Klangtiefe_GroupBox;
      private System.Windows.Forms.TextBox Klangtiefe_TextBox;
      private System.Windows.Forms.CheckBox Musterausgabe_CheckBox;
      // Sounds; Sounds_CheckBox[i] setzt Bit i von ClSounds, also Klang i + 1; Klangthema nur Anzeige
      private System.Windows.Forms.GroupBox Sounds_GroupBox;
      private System.Windows.Forms.CheckBox[] Sounds_CheckBox;
      private System.Windows.Forms.GroupBox Klangthema_GroupBox;
      private System.Windows.Forms.TextBox Klangthema_TextBox;

      /* ----------------------------------------------------------------- */
      private void InitializeComponent()
        {
          this.OK = new System.Windows.Forms.Button();
          this.Abbrechen = new System.Windows.Forms.Button();
          this.Hilfe = new System.Windows.Forms.Button();
          this.tabControl1 = new System.Windows.Forms.TabControl();
          this.Programm_TabPage = new System.Windows.Forms.TabPage();
          this.Generationen_TabPage = new System.Windows.Forms.TabPage();
          this.Gestalten_TabPage = new System.Windows.Forms.TabPage();
          this.Suchen_TabPage = new System.Windows.Forms.TabPage();
          this.Klang_TabPage = new System.Windows.Forms.TabPage();
          this.Sounds_TabPage = new System.Windows.Forms.TabPage();
          this.PauseButton = new System.Windows.Forms.Button();
          this.InfoButton = new System.Windows.Forms.Button();
          this.AufrufeGroupBox = new System.Windows.Forms.GroupBox();
          this.AufrufeLabel = new System.Windows.Forms.Label();
          this.EbenenGroupBox = new System.Windows.Forms.GroupBox();
          this.EbenenLabel = new System.Windows.Forms.Label();
          this.SpeicherbedarfGroupBox = new System.Windows.Forms.GroupBox();
          this.SpeicherbedarfLabel = new System.Windows.Forms.Label();
          this.CLifeTheaterGroupBox = new System.Windows.Forms.GroupBox();
          this.Rechenregel_GroupBox = new System.Windows.Forms.GroupBox();
          this.Rechenregel_ComboBox = new System.Windows.Forms.ComboBox();
          this.RRDateiname_Label = new System.Windows.Forms.Label();
          this.RR_Laden_Button = new System.Windows.Forms.Button();
          this.RR_Speichern_Button = new System.Windows.Forms.Button();
          this.RRLeben_Label = new System.Windows.Forms.Label();
          this.RRLeben_TextBox = new System.Windows.Forms.TextBox();
          this.RRNeue_Label = new System.Windows.Forms.Label();
          this.RRNeue_TextBox = new System.Windows.Forms.TextBox();
          this.RRKommentar_Label = new System.Windows.Forms.Label();
          this.RRKommentar_TextBox = new System.Windows.Forms.TextBox();
          this.Schrittweite_GroupBox = new System.Windows.Forms.GroupBox();
          this.Schrittweite_TextBox = new System.Windows.Forms.TextBox();
          this.Schrittweite_ScrollBar = new System.Windows.Forms.HScrollBar();
          this.Mindestzeit_GroupBox = new System.Windows.Forms.GroupBox();
          this.Mindestzeit_TextBox = new System.Windows.Forms.TextBox();
          this.Mindestzeit_ScrollBar = new System.Windows.Forms.HScrollBar();
          this.Gestalten_CheckBox = new System.Windows.Forms.CheckBox();
          this.Gestaltungsdatei_GroupBox = new System.Windows.Forms.GroupBox();
          this.Gestaltungsdatei_Label = new System.Windows.Forms.Label();
          this.Regelwechsel_GroupBox = new System.Windows.Forms.GroupBox();
          this.ausRRListe_CheckBox = new System.Windows.Forms.CheckBox();
          this.ausGenOrdner_CheckBox = new System.Windows.Forms.CheckBox();
          this.Schrw_Leben_Label = new System.Windows.Forms.Label();
          this.Schrw_Leben_TextBox = new System.Windows.Forms.TextBox();
          this.Schrw_Neue_Label = new System.Windows.Forms.Label();
          this.Schrw_Neue_TextBox = new System.Windows.Forms.TextBox();
          this.Schrw_Zufall_CheckBox = new System.Windows.Forms.CheckBox();
          this.GenAblauf_GroupBox = new System.Windows.Forms.GroupBox();
          this.Gen_Wechsel_Label = new System.Windows.Forms.Label();
          this.Gen_Wechsel_TextBox = new System.Windows.Forms.TextBox();
          this.Gen_Ende_Label = new System.Windows.Forms.Label();
          this.Gen_Ende_TextBox = new System.Windows.Forms.TextBox();
          this.Gen0_Nachfrage_CheckBox = new System.Windows.Forms.CheckBox();
          this.Farbtiefe_GroupBox = new System.Windows.Forms.GroupBox();
          this.Suchen_Farbtiefe_TextBox = new System.Windows.Forms.TextBox();
          this.Farbtiefe_aktuell_Label = new System.Windows.Forms.Label();
          this.Farbtiefe_Suchen_Label = new System.Windows.Forms.Label();
          this.Speichern_GroupBox = new System.Windows.Forms.GroupBox();
          this.Suchen_Speichern_CheckBox = new System.Windows.Forms.CheckBox();
          this.Suchen_GenDatei_Speichern_CheckBox = new System.Windows.Forms.CheckBox();
          this.Suchen_Gen0_GroupBox = new System.Windows.Forms.GroupBox();
          this.Suchen_Gen_0_veraendern_CheckBox = new System.Windows.Forms.CheckBox();
          this.Suchen_Gen_0_automatisch_CheckBox = new System.Windows.Forms.CheckBox();
          this.Durchlaeufe_Label = new System.Windows.Forms.Label();
          this.Durchlaeufe_TextBox = new System.Windows.Forms.TextBox();
          this.Gen0_Koord_Text_Label = new System.Windows.Forms.Label();
          this.Gen0_Koord_Label = new System.Windows.Forms.Label();
          this.Klangtakt_GroupBox = new System.Windows.Forms.GroupBox();
          this.Klangtakt_TextBox = new System.Windows.Forms.TextBox();
          this.Zellen_s_Label = new System.Windows.Forms.Label();
          this.Zellen_s_Ausgabelabel = new System.Windows.Forms.Label();
          this.Klangmodus_GroupBox = new System.Windows.Forms.GroupBox();
          this.Klangmodus_TextBox = new System.Windows.Forms.TextBox();
          this.Leerfeldpos_GroupBox = new System.Windows.Forms.GroupBox();
          this.Leerfeldpos_TextBox = new System.Windows.Forms.TextBox();
          this.Klangtiefe_GroupBox = new System.Windows.Forms.GroupBox();
          this.Klangtiefe_TextBox = new System.Windows.Forms.TextBox();
          this.Musterausgabe_CheckBox = new System.Windows.Forms.CheckBox();
          this.Sounds_GroupBox = new System.Windows.Forms.GroupBox();
          this.Sounds_CheckBox = new System.Windows.Forms.CheckBox[24];
          for (int i = 0; i < 24; i++)
            {
              this.Sounds_CheckBox[i] = new System.Windows.Forms.CheckBox();
            }
          this.Klangthema_GroupBox = new System.Windows.Forms.GroupBox();
          this.Klangthema_TextBox = new System.Windows.Forms.TextBox();
          this.tabControl1.SuspendLayout();
          this.Programm_TabPage.SuspendLayout();
          this.Generationen_TabPage.SuspendLayout();
          this.Gestalten_TabPage.SuspendLayout();
          this.Suchen_TabPage.SuspendLayout();
          this.Klang_TabPage.SuspendLayout();
          this.Sounds_TabPage.SuspendLayout();
          this.SuspendLayout();
          //
          // OK
          //
          this.OK.Location = new System.Drawing.Point(176, 340);
          this.OK.Name = "OK";
          this.OK.Size = new System.Drawing.Size(80, 26);
          this.OK.TabIndex = 1;
          this.OK.Text = "OK";
          this.OK.Click += new System.EventHandler(this.OKButton_Click);
          //
          // Abbrechen
          //
          this.Abbrechen.Location = new System.Drawing.Point(264, 340);
          this.Abbrechen.Name = "Abbrechen";
          this.Abbrechen.Size = new System.Drawing.Size(80, 26);
          this.Abbrechen.TabIndex = 2;
          this.Abbrechen.Text = "Abbrechen";
          this.Abbrechen.Click += new System.EventHandler(this.AbbrechenButton_Click);
          //
          // Hilfe
          //
          this.Hilfe.Location = new System.Drawing.Point(352, 340);
          this.Hilfe.Name = "Hilfe";
          this.Hilfe.Size = new System.Drawing.Size(80, 26);
          this.Hilfe.TabIndex = 3;
          this.Hilfe.Text = "Hilfe";
          this.Hilfe.Click += new System.EventHandler(this.HilfeButton_Click);
          //
          // tabControl1 (Reihenfolge der Blaetter = CL3DGlobals.AblaufDialogSeite)
          //
          this.tabControl1.Controls.Add(this.Programm_TabPage);
          this.tabControl1.Controls.Add(this.Generationen_TabPage);
          this.tabControl1.Controls.Add(this.Gestalten_TabPage);
          this.tabControl1.Controls.Add(this.Suchen_TabPage);
          this.tabControl1.Controls.Add(this.Klang_TabPage);
          this.tabControl1.Controls.Add(this.Sounds_TabPage);
          this.tabControl1.Location = new System.Drawing.Point(8, 8);
          this.tabControl1.Name = "tabControl1";
          this.tabControl1.SelectedIndex = 0;
          this.tabControl1.Size = new System.Drawing.Size(424, 324);
          this.tabControl1.TabIndex = 0;
          //
          // Programm_TabPage
          //
          this.Programm_TabPage.Controls.Add(this.PauseButton);
          this.Programm_TabPage.Controls.Add(this.InfoButton);
          this.Programm_TabPage.Controls.Add(this.AufrufeGroupBox);
          this.Programm_TabPage.Controls.Add(this.EbenenGroupBox);
          this.Programm_TabPage.Controls.Add(this.SpeicherbedarfGroupBox);
          this.Programm_TabPage.Controls.Add(this.CLifeTheaterGroupBox);
          this.Programm_TabPage.Name = "Programm_TabPage";
          this.Programm_TabPage.Padding = new System.Windows.Forms.Padding(3);
          this.Programm_TabPage.TabIndex = 0;
          this.Programm_TabPage.Text = "Programm";
          this.Programm_TabPage.UseVisualStyleBackColor = true;
          //
          // PauseButton
          //
          this.PauseButton.Location = new System.Drawing.Point(16, 16);
          this.PauseButton.Name = "PauseButton";
          this.PauseButton.Size = new System.Drawing.Size(180, 28);
          this.PauseButton.TabIndex = 0;
          this.PauseButton.Click += new System.EventHandler(this.PauseButton_Click);
          //
          // InfoButton
          //
          this.InfoButton.Location = new System.Drawing.Point(220, 16);
          this.InfoButton.Name = "InfoButton";
          this.InfoButton.Size = new System.Drawing.Size(180, 28);
          this.InfoButton.TabIndex = 1;
          this.InfoButton.Click += new System.EventHandler(this.InfoButton_Click);
          //
          // AufrufeGroupBox
          //
          this.AufrufeGroupBox.Controls.Add(this.AufrufeLabel);
          this.AufrufeGroupBox.Location = new System.Drawing.Point(16, 60);
          this.AufrufeGroupBox.Name = "AufrufeGroupBox";
          this.AufrufeGroupBox.Size = new System.Drawing.Size(180, 56);
          this.AufrufeGroupBox.TabIndex = 2;
          this.AufrufeGroupBox.TabStop = false;
          //
          // AufrufeLabel
          //
          this.AufrufeLabel.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
          this.AufrufeLabel.Location = new System.Drawing.Point(12, 22);
          this.AufrufeLabel.Name = "AufrufeLabel";
          this.AufrufeLabel.Size = new System.Drawing.Size(156, 22);
          this.AufrufeLabel.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
          //
          // EbenenGroupBox
          //
          this.EbenenGroupBox.Controls.Add(this.EbenenLabel);
          this.EbenenGroupBox.Location = new System.Drawing.Point(220, 60);
          this.EbenenGroupBox.Name = "EbenenGroupBox";
          this.EbenenGroupBox.Size = new System.Drawing.Size(180, 56);
          this.EbenenGroupBox.TabIndex = 3;
          this.EbenenGroupBox.TabStop = false;
          //
          // EbenenLabel
          //
          this.EbenenLabel.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
          this.EbenenLabel.Location = new System.Drawing.Point(12, 22);
          this.EbenenLabel.Name = "EbenenLabel";
          this.EbenenLabel.Size = new System.Drawing.Size(156, 22);
          this.EbenenLabel.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
          //
          // SpeicherbedarfGroupBox
          //
          this.SpeicherbedarfGroupBox.Controls.Add(this.SpeicherbedarfLabel);
          this.SpeicherbedarfGroupBox.Location = new System.Drawing.Point(16, 128);
          this.SpeicherbedarfGroupBox.Name = "SpeicherbedarfGroupBox";
          this.SpeicherbedarfGroupBox.Size = new System.Drawing.Size(180, 56);
          this.SpeicherbedarfGroupBox.TabIndex = 4;
          this.SpeicherbedarfGroupBox.TabStop = false;
          //
          // SpeicherbedarfLabel
          //
          this.SpeicherbedarfLabel.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
          this.SpeicherbedarfLabel.Location = new System.Drawing.Point(12, 22);
          this.SpeicherbedarfLabel.Name = "SpeicherbedarfLabel";
          this.SpeicherbedarfLabel.Size = new System.Drawing.Size(156, 22);
          this.SpeicherbedarfLabel.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
          //
          // CLifeTheaterGroupBox (wird in Programm_Init ausgeblendet)
          //
          this.CLifeTheaterGroupBox.Location = new System.Drawing.Point(220, 128);
          this.CLifeTheaterGroupBox.Name = "CLifeTheaterGroupBox";
          this.CLifeTheaterGroupBox.Size = new System.Drawing.Size(180, 56);
          this.CLifeTheaterGroupBox.TabIndex = 5;
          this.CLifeTheaterGroupBox.TabStop = false;
          //
          // Generationen_TabPage
          //
          this.Generationen_TabPage.Controls.Add(this.Rechenregel_GroupBox);
          this.Generationen_TabPage.Controls.Add(this.Schrittweite_GroupBox);
          this.Generationen_TabPage.Controls.Add(this.Mindestzeit_GroupBox);
          this.Generationen_TabPage.Name = "Generationen_TabPage";
          this.Generationen_TabPage.Padding = new System.Windows.Forms.Padding(3);
          this.Generationen_TabPage.TabIndex = 1;
          this.Generationen_TabPage.Text = "Generationen";
          this.Generationen_TabPage.UseVisualStyleBackColor = true;
          //
          // Rechenregel_GroupBox
          //
          this.Rechenregel_GroupBox.Controls.Add(this.Rechenregel_ComboBox);
          this.Rechenregel_GroupBox.Controls.Add(this.RRDateiname_Label);
          this.Rechenregel_GroupBox.Controls.Add(this.RR_Laden_Button);
          this.Rechenregel_GroupBox.Controls.Add(this.RR_Speichern_Button);
          this.Rechenregel_GroupBox.Controls.Add(this.RRLeben_Label);
          this.Rechenregel_GroupBox.Controls.Add(this.RRLeben_TextBox);
          this.Rechenregel_GroupBox.Controls.Add(this.RRNeue_Label);
          this.Rechenregel_GroupBox.Controls.Add(this.RRNeue_TextBox);
          this.Rechenregel_GroupBox.Controls.Add(this.RRKommentar_Label);
          this.Rechenregel_GroupBox.Controls.Add(this.RRKommentar_TextBox);
          this.Rechenregel_GroupBox.Location = new System.Drawing.Point(8, 8);
          this.Rechenregel_GroupBox.Name = "Rechenregel_GroupBox";
          this.Rechenregel_GroupBox.Size = new System.Drawing.Size(400, 176);
          this.Rechenregel_GroupBox.TabIndex = 0;
          this.Rechenregel_GroupBox.TabStop = false;
          //
          // Rechenregel_ComboBox (Items: StringBuilder aus CL3DGlobals.RRAdr)
          //
          this.Rechenregel_ComboBox.Location = new System.Drawing.Point(12, 22);
          this.Rechenregel_ComboBox.MaxDropDownItems = 12;
          this.Rechenregel_ComboBox.Name = "Rechenregel_ComboBox";
          this.Rechenregel_ComboBox.Size = new System.Drawing.Size(376, 21);
          this.Rechenregel_ComboBox.TabIndex = 0;
          this.Rechenregel_ComboBox.SelectedIndexChanged += new System.EventHandler(this.Rechenregel_ComboBox_SelectedIndexChanged);
          //
          // RRDateiname_Label
          //
          this.RRDateiname_Label.AutoEllipsis = true;
          this.RRDateiname_Label.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
          this.RRDateiname_Label.Location = new System.Drawing.Point(12, 52);
          this.RRDateiname_Label.Name = "RRDateiname_Label";
          this.RRDateiname_Label.Size = new System.Drawing.Size(200, 22);
          //
          // RR_Laden_Button
          //
          this.RR_Laden_Button.Location = new System.Drawing.Point(220, 50);
          this.RR_Laden_Button.Name = "RR_Laden_Button";
          this.RR_Laden_Button.Size = new System.Drawing.Size(80, 26);
          this.RR_Laden_Button.TabIndex = 1;
          this.RR_Laden_Button.Click += new System.EventHandler(this.RR_Laden_Button_Click);
          //
          // RR_Speichern_Button
          //
          this.RR_Speichern_Button.Location = new System.Drawing.Point(308, 50);
          this.RR_Speichern_Button.Name = "RR_Speichern_Button";
          this.RR_Speichern_Button.Size = new System.Drawing.Size(80, 26);
          this.RR_Speichern_Button.TabIndex = 2;
          this.RR_Speichern_Button.Click += new System.EventHandler(this.RR_Speichern_Button_Click);
          //
          // RRLeben_Label, RRLeben_TextBox
          //
          this.RRLeben_Label.Location = new System.Drawing.Point(12, 88);
          this.RRLeben_Label.Name = "RRLeben_Label";
          this.RRLeben_Label.Size = new System.Drawing.Size(88, 20);
          this.RRLeben_TextBox.Location = new System.Drawing.Point(104, 86);
          this.RRLeben_TextBox.Name = "RRLeben_TextBox";
          this.RRLeben_TextBox.Size = new System.Drawing.Size(284, 20);
          this.RRLeben_TextBox.TabIndex = 3;
          this.RRLeben_TextBox.LostFocus += new System.EventHandler(this.RR_TextBox_LostFocus);
          //
          // RRNeue_Label, RRNeue_TextBox
          //
          this.RRNeue_Label.Location = new System.Drawing.Point(12, 116);
          this.RRNeue_Label.Name = "RRNeue_Label";
          this.RRNeue_Label.Size = new System.Drawing.Size(88, 20);
          this.RRNeue_TextBox.Location = new System.Drawing.Point(104, 114);
          this.RRNeue_TextBox.Name = "RRNeue_TextBox";
          this.RRNeue_TextBox.Size = new System.Drawing.Size(284, 20);
          this.RRNeue_TextBox.TabIndex = 4;
          this.RRNeue_TextBox.LostFocus += new System.EventHandler(this.RR_TextBox_LostFocus);
          //
          // RRKommentar_Label, RRKommentar_TextBox
          //
          this.RRKommentar_Label.Location = new System.Drawing.Point(12, 144);
          this.RRKommentar_Label.Name = "RRKommentar_Label";
          this.RRKommentar_Label.Size = new System.Drawing.Size(88, 20);
          this.RRKommentar_TextBox.Location = new System.Drawing.Point(104, 142);
          this.RRKommentar_TextBox.Name = "RRKommentar_TextBox";
          this.RRKommentar_TextBox.Size = new System.Drawing.Size(284, 20);
          this.RRKommentar_TextBox.TabIndex = 5;
          this.RRKommentar_TextBox.LostFocus += new System.EventHandler(this.RR_TextBox_LostFocus);
          //
          // Schrittweite_GroupBox
          //
          this.Schrittweite_GroupBox.Controls.Add(this.Schrittweite_TextBox);
          this.Schrittweite_GroupBox.Controls.Add(this.Schrittweite_ScrollBar);
          this.Schrittweite_GroupBox.Location = new System.Drawing.Point(8, 192);
          this.Schrittweite_GroupBox.Name = "Schrittweite_GroupBox";
          this.Schrittweite_GroupBox.Size = new System.Drawing.Size(196, 92);
          this.Schrittweite_GroupBox.TabIndex = 1;
          this.Schrittweite_GroupBox.TabStop = false;
          this.Schrittweite_TextBox.Location = new System.Drawing.Point(12, 24);
          this.Schrittweite_TextBox.Name = "Schrittweite_TextBox";
          this.Schrittweite_TextBox.Size = new System.Drawing.Size(72, 20);
          this.Schrittweite_TextBox.TabIndex = 0;
          this.Schrittweite_TextBox.LostFocus += new System.EventHandler(this.Zahlenfeld_LostFocus);
          this.Schrittweite_ScrollBar.LargeChange = 1;
          this.Schrittweite_ScrollBar.Location = new System.Drawing.Point(12, 58);
          this.Schrittweite_ScrollBar.Maximum = 100;
          this.Schrittweite_ScrollBar.Minimum = 1;
          this.Schrittweite_ScrollBar.Name = "Schrittweite_ScrollBar";
          this.Schrittweite_ScrollBar.Size = new System.Drawing.Size(172, 17);
          this.Schrittweite_ScrollBar.TabIndex = 1;
          this.Schrittweite_ScrollBar.Value = 1;
          this.Schrittweite_ScrollBar.ValueChanged += new System.EventHandler(this.Generationen_ScrollBar_ValueChanged);
          //
          // Mindestzeit_GroupBox
          //
          this.Mindestzeit_GroupBox.Controls.Add(this.Mindestzeit_TextBox);
          this.Mindestzeit_GroupBox.Controls.Add(this.Mindestzeit_ScrollBar);
          this.Mindestzeit_GroupBox.Location = new System.Drawing.Point(212, 192);
          this.Mindestzeit_GroupBox.Name = "Mindestzeit_GroupBox";
          this.Mindestzeit_GroupBox.Size = new System.Drawing.Size(196, 92);
          this.Mindestzeit_GroupBox.TabIndex = 2;
          this.Mindestzeit_GroupBox.TabStop = false;
          this.Mindestzeit_TextBox.Location = new System.Drawing.Point(12, 24);
          this.Mindestzeit_TextBox.Name = "Mindestzeit_TextBox";
          this.Mindestzeit_TextBox.Size = new System.Drawing.Size(72, 20);
          this.Mindestzeit_TextBox.TabIndex = 0;
          this.Mindestzeit_TextBox.LostFocus += new System.EventHandler(this.Zahlenfeld_LostFocus);
          this.Mindestzeit_ScrollBar.LargeChange = 1;
          this.Mindestzeit_ScrollBar.Location = new System.Drawing.Point(12, 58);
          this.Mindestzeit_ScrollBar.Maximum = 2000;
          this.Mindestzeit_ScrollBar.Minimum = 0;
          this.Mindestzeit_ScrollBar.Name = "Mindestzeit_ScrollBar";
          this.Mindestzeit_ScrollBar.Size = new System.Drawing.Size(172, 17);
          this.Mindestzeit_ScrollBar.TabIndex = 1;
          this.Mindestzeit_ScrollBar.ValueChanged += new System.EventHandler(this.Generationen_ScrollBar_ValueChanged);
          //
          // Gestalten_TabPage (in der Testversion gesperrt, s. Gestalten_Init)
          //
          this.Gestalten_TabPage.Controls.Add(this.Gestalten_CheckBox);
          this.Gestalten_TabPage.Controls.Add(this.Gestaltungsdatei_GroupBox);
          this.Gestalten_TabPage.Controls.Add(this.Regelwechsel_GroupBox);
          this.Gestalten_TabPage.Controls.Add(this.GenAblauf_GroupBox);
          this.Gestalten_TabPage.Name = "Gestalten_TabPage";
          this.Gestalten_TabPage.Padding = new System.Windows.Forms.Padding(3);
          this.Gestalten_TabPage.TabIndex = 2;
          this.Gestalten_TabPage.Text = "Gestalten";
          this.Gestalten_TabPage.UseVisualStyleBackColor = true;
          this.Gestalten_CheckBox.Click += new System.EventHandler(this.Kontrollkaestchen_Click);
          this.Gestalten_CheckBox.Location = new System.Drawing.Point(14, 8);
          this.Gestalten_CheckBox.Name = "Gestalten_CheckBox";
          this.Gestalten_CheckBox.Size = new System.Drawing.Size(392, 22);
          this.Gestalten_CheckBox.TabIndex = 0;
          //
          // Gestaltungsdatei_GroupBox
          //
          this.Gestaltungsdatei_GroupBox.Controls.Add(this.Gestaltungsdatei_Label);
          this.Gestaltungsdatei_GroupBox.Location = new System.Drawing.Point(8, 34);
          this.Gestaltungsdatei_GroupBox.Name = "Gestaltungsdatei_GroupBox";
          this.Gestaltungsdatei_GroupBox.Size = new System.Drawing.Size(400, 52);
          this.Gestaltungsdatei_GroupBox.TabIndex = 1;
          this.Gestaltungsdatei_GroupBox.TabStop = false;
          this.Gestaltungsdatei_Label.AutoEllipsis = true;
          this.Gestaltungsdatei_Label.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
          this.Gestaltungsdatei_Label.Location = new System.Drawing.Point(12, 20);
          this.Gestaltungsdatei_Label.Name = "Gestaltungsdatei_Label";
          this.Gestaltungsdatei_Label.Size = new System.Drawing.Size(376, 22);
          //
          // Regelwechsel_GroupBox
          //
          this.Regelwechsel_GroupBox.Controls.Add(this.ausRRListe_CheckBox);
          this.Regelwechsel_GroupBox.Controls.Add(this.ausGenOrdner_CheckBox);
          this.Regelwechsel_GroupBox.Controls.Add(this.Schrw_Leben_Label);
          this.Regelwechsel_GroupBox.Controls.Add(this.Schrw_Leben_TextBox);
          this.Regelwechsel_GroupBox.Controls.Add(this.Schrw_Neue_Label);
          this.Regelwechsel_GroupBox.Controls.Add(this.Schrw_Neue_TextBox);
          this.Regelwechsel_GroupBox.Controls.Add(this.Schrw_Zufall_CheckBox);
          this.Regelwechsel_GroupBox.Location = new System.Drawing.Point(8, 92);
          this.Regelwechsel_GroupBox.Name = "Regelwechsel_GroupBox";
          this.Regelwechsel_GroupBox.Size = new System.Drawing.Size(400, 108);
          this.Regelwechsel_GroupBox.TabIndex = 2;
          this.Regelwechsel_GroupBox.TabStop = false;
          this.ausRRListe_CheckBox.Click += new System.EventHandler(this.Kontrollkaestchen_Click);
          this.ausRRListe_CheckBox.Location = new System.Drawing.Point(12, 20);
          this.ausRRListe_CheckBox.Name = "ausRRListe_CheckBox";
          this.ausRRListe_CheckBox.Size = new System.Drawing.Size(184, 22);
          this.ausRRListe_CheckBox.TabIndex = 0;
          this.ausGenOrdner_CheckBox.Click += new System.EventHandler(this.Kontrollkaestchen_Click);
          this.ausGenOrdner_CheckBox.Location = new System.Drawing.Point(204, 20);
          this.ausGenOrdner_CheckBox.Name = "ausGenOrdner_CheckBox";
          this.ausGenOrdner_CheckBox.Size = new System.Drawing.Size(184, 22);
          this.ausGenOrdner_CheckBox.TabIndex = 1;
          this.Schrw_Leben_Label.Location = new System.Drawing.Point(12, 52);
          this.Schrw_Leben_Label.Name = "Schrw_Leben_Label";
          this.Schrw_Leben_Label.Size = new System.Drawing.Size(120, 20);
          this.Schrw_Leben_TextBox.Location = new System.Drawing.Point(136, 50);
          this.Schrw_Leben_TextBox.Name = "Schrw_Leben_TextBox";
          this.Schrw_Leben_TextBox.LostFocus += new System.EventHandler(this.Zahlenfeld_LostFocus);
          this.Schrw_Leben_TextBox.Size = new System.Drawing.Size(52, 20);
          this.Schrw_Leben_TextBox.TabIndex = 2;
          this.Schrw_Neue_Label.Location = new System.Drawing.Point(204, 52);
          this.Schrw_Neue_Label.Name = "Schrw_Neue_Label";
          this.Schrw_Neue_Label.Size = new System.Drawing.Size(120, 20);
          this.Schrw_Neue_TextBox.Location = new System.Drawing.Point(336, 50);
          this.Schrw_Neue_TextBox.Name = "Schrw_Neue_TextBox";
          this.Schrw_Neue_TextBox.LostFocus += new System.EventHandler(this.Zahlenfeld_LostFocus);
          this.Schrw_Neue_TextBox.Size = new System.Drawing.Size(52, 20);
          this.Schrw_Neue_TextBox.TabIndex = 3;
          this.Schrw_Zufall_CheckBox.Click += new System.EventHandler(this.Kontrollkaestchen_Click);
          this.Schrw_Zufall_CheckBox.Location = new System.Drawing.Point(12, 78);
          this.Schrw_Zufall_CheckBox.Name = "Schrw_Zufall_CheckBox";
          this.Schrw_Zufall_CheckBox.Size = new System.Drawing.Size(376, 22);
          this.Schrw_Zufall_CheckBox.TabIndex = 4;
          //
          // GenAblauf_GroupBox
          //
          this.GenAblauf_GroupBox.Controls.Add(this.Gen_Wechsel_Label);
          this.GenAblauf_GroupBox.Controls.Add(this.Gen_Wechsel_TextBox);
          this.GenAblauf_GroupBox.Controls.Add(this.Gen_Ende_Label);
          this.GenAblauf_GroupBox.Controls.Add(this.Gen_Ende_TextBox);
          this.GenAblauf_GroupBox.Controls.Add(this.Gen0_Nachfrage_CheckBox);
          this.GenAblauf_GroupBox.Location = new System.Drawing.Point(8, 206);
          this.GenAblauf_GroupBox.Name = "GenAblauf_GroupBox";
          this.GenAblauf_GroupBox.Size = new System.Drawing.Size(400, 80);
          this.GenAblauf_GroupBox.TabIndex = 3;
          this.GenAblauf_GroupBox.TabStop = false;
          this.Gen_Wechsel_Label.Location = new System.Drawing.Point(12, 24);
          this.Gen_Wechsel_Label.Name = "Gen_Wechsel_Label";
          this.Gen_Wechsel_Label.Size = new System.Drawing.Size(120, 20);
          this.Gen_Wechsel_TextBox.Location = new System.Drawing.Point(136, 22);
          this.Gen_Wechsel_TextBox.Name = "Gen_Wechsel_TextBox";
          this.Gen_Wechsel_TextBox.LostFocus += new System.EventHandler(this.Zahlenfeld_LostFocus);
          this.Gen_Wechsel_TextBox.Size = new System.Drawing.Size(52, 20);
          this.Gen_Wechsel_TextBox.TabIndex = 0;
          this.Gen_Ende_Label.Location = new System.Drawing.Point(204, 24);
          this.Gen_Ende_Label.Name = "Gen_Ende_Label";
          this.Gen_Ende_Label.Size = new System.Drawing.Size(120, 20);
          this.Gen_Ende_TextBox.Location = new System.Drawing.Point(336, 22);
          this.Gen_Ende_TextBox.Name = "Gen_Ende_TextBox";
          this.Gen_Ende_TextBox.LostFocus += new System.EventHandler(this.Zahlenfeld_LostFocus);
          this.Gen_Ende_TextBox.Size = new System.Drawing.Size(52, 20);
          this.Gen_Ende_TextBox.TabIndex = 1;
          this.Gen0_Nachfrage_CheckBox.Click += new System.EventHandler(this.Kontrollkaestchen_Click);
          this.Gen0_Nachfrage_CheckBox.Location = new System.Drawing.Point(12, 50);
          this.Gen0_Nachfrage_CheckBox.Name = "Gen0_Nachfrage_CheckBox";
          this.Gen0_Nachfrage_CheckBox.Size = new System.Drawing.Size(376, 22);
          this.Gen0_Nachfrage_CheckBox.TabIndex = 2;
          //
          // Suchen_TabPage
          //
          this.Suchen_TabPage.Controls.Add(this.Farbtiefe_GroupBox);
          this.Suchen_TabPage.Controls.Add(this.Speichern_GroupBox);
          this.Suchen_TabPage.Controls.Add(this.Suchen_Gen0_GroupBox);
          this.Suchen_TabPage.Name = "Suchen_TabPage";
          this.Suchen_TabPage.Padding = new System.Windows.Forms.Padding(3);
          this.Suchen_TabPage.TabIndex = 3;
          this.Suchen_TabPage.Text = "Suchen";
          this.Suchen_TabPage.UseVisualStyleBackColor = true;
          //
          // Farbtiefe_GroupBox
          //
          this.Farbtiefe_GroupBox.Controls.Add(this.Suchen_Farbtiefe_TextBox);
          this.Farbtiefe_GroupBox.Controls.Add(this.Farbtiefe_aktuell_Label);
          this.Farbtiefe_GroupBox.Controls.Add(this.Farbtiefe_Suchen_Label);
          this.Farbtiefe_GroupBox.Location = new System.Drawing.Point(8, 8);
          this.Farbtiefe_GroupBox.Name = "Farbtiefe_GroupBox";
          this.Farbtiefe_GroupBox.Size = new System.Drawing.Size(400, 56);
          this.Farbtiefe_GroupBox.TabIndex = 0;
          this.Farbtiefe_GroupBox.TabStop = false;
          this.Suchen_Farbtiefe_TextBox.Location = new System.Drawing.Point(12, 24);
          this.Suchen_Farbtiefe_TextBox.Name = "Suchen_Farbtiefe_TextBox";
          this.Suchen_Farbtiefe_TextBox.LostFocus += new System.EventHandler(this.Zahlenfeld_LostFocus);
          this.Suchen_Farbtiefe_TextBox.Size = new System.Drawing.Size(60, 20);
          this.Suchen_Farbtiefe_TextBox.TabIndex = 0;
          this.Farbtiefe_aktuell_Label.Location = new System.Drawing.Point(96, 26);
          this.Farbtiefe_aktuell_Label.Name = "Farbtiefe_aktuell_Label";
          this.Farbtiefe_aktuell_Label.Size = new System.Drawing.Size(180, 20);
          this.Farbtiefe_aktuell_Label.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
          this.Farbtiefe_Suchen_Label.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
          this.Farbtiefe_Suchen_Label.Location = new System.Drawing.Point(288, 24);
          this.Farbtiefe_Suchen_Label.Name = "Farbtiefe_Suchen_Label";
          this.Farbtiefe_Suchen_Label.Size = new System.Drawing.Size(100, 22);
          this.Farbtiefe_Suchen_Label.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
          //
          // Speichern_GroupBox
          //
          this.Speichern_GroupBox.Controls.Add(this.Suchen_Speichern_CheckBox);
          this.Speichern_GroupBox.Controls.Add(this.Suchen_GenDatei_Speichern_CheckBox);
          this.Speichern_GroupBox.Location = new System.Drawing.Point(8, 70);
          this.Speichern_GroupBox.Name = "Speichern_GroupBox";
          this.Speichern_GroupBox.Size = new System.Drawing.Size(400, 76);
          this.Speichern_GroupBox.TabIndex = 1;
          this.Speichern_GroupBox.TabStop = false;
          this.Suchen_Speichern_CheckBox.Click += new System.EventHandler(this.Kontrollkaestchen_Click);
          this.Suchen_Speichern_CheckBox.Location = new System.Drawing.Point(12, 20);
          this.Suchen_Speichern_CheckBox.Name = "Suchen_Speichern_CheckBox";
          this.Suchen_Speichern_CheckBox.Size = new System.Drawing.Size(376, 22);
          this.Suchen_Speichern_CheckBox.TabIndex = 0;
          this.Suchen_GenDatei_Speichern_CheckBox.Click += new System.EventHandler(this.Kontrollkaestchen_Click);
          this.Suchen_GenDatei_Speichern_CheckBox.Location = new System.Drawing.Point(12, 46);
          this.Suchen_GenDatei_Speichern_CheckBox.Name = "Suchen_GenDatei_Speichern_CheckBox";
          this.Suchen_GenDatei_Speichern_CheckBox.Size = new System.Drawing.Size(376, 22);
          this.Suchen_GenDatei_Speichern_CheckBox.TabIndex = 1;
          //
          // Suchen_Gen0_GroupBox
          //
          this.Suchen_Gen0_GroupBox.Controls.Add(this.Suchen_Gen_0_veraendern_CheckBox);
          this.Suchen_Gen0_GroupBox.Controls.Add(this.Suchen_Gen_0_automatisch_CheckBox);
          this.Suchen_Gen0_GroupBox.Controls.Add(this.Durchlaeufe_Label);
          this.Suchen_Gen0_GroupBox.Controls.Add(this.Durchlaeufe_TextBox);
          this.Suchen_Gen0_GroupBox.Controls.Add(this.Gen0_Koord_Text_Label);
          this.Suchen_Gen0_GroupBox.Controls.Add(this.Gen0_Koord_Label);
          this.Suchen_Gen0_GroupBox.Location = new System.Drawing.Point(8, 152);
          this.Suchen_Gen0_GroupBox.Name = "Suchen_Gen0_GroupBox";
          this.Suchen_Gen0_GroupBox.Size = new System.Drawing.Size(400, 134);
          this.Suchen_Gen0_GroupBox.TabIndex = 2;
          this.Suchen_Gen0_GroupBox.TabStop = false;
          this.Suchen_Gen_0_veraendern_CheckBox.Click += new System.EventHandler(this.Kontrollkaestchen_Click);
          this.Suchen_Gen_0_veraendern_CheckBox.Location = new System.Drawing.Point(12, 20);
          this.Suchen_Gen_0_veraendern_CheckBox.Name = "Suchen_Gen_0_veraendern_CheckBox";
          this.Suchen_Gen_0_veraendern_CheckBox.Size = new System.Drawing.Size(376, 22);
          this.Suchen_Gen_0_veraendern_CheckBox.TabIndex = 0;
          this.Suchen_Gen_0_automatisch_CheckBox.Click += new System.EventHandler(this.Kontrollkaestchen_Click);
          this.Suchen_Gen_0_automatisch_CheckBox.Location = new System.Drawing.Point(12, 46);
          this.Suchen_Gen_0_automatisch_CheckBox.Name = "Suchen_Gen_0_automatisch_CheckBox";
          this.Suchen_Gen_0_automatisch_CheckBox.Size = new System.Drawing.Size(376, 22);
          this.Suchen_Gen_0_automatisch_CheckBox.TabIndex = 1;
          this.Durchlaeufe_Label.Location = new System.Drawing.Point(12, 78);
          this.Durchlaeufe_Label.Name = "Durchlaeufe_Label";
          this.Durchlaeufe_Label.Size = new System.Drawing.Size(180, 20);
          this.Durchlaeufe_TextBox.Location = new System.Drawing.Point(196, 76);
          this.Durchlaeufe_TextBox.Name = "Durchlaeufe_TextBox";
          this.Durchlaeufe_TextBox.LostFocus += new System.EventHandler(this.Zahlenfeld_LostFocus);
          this.Durchlaeufe_TextBox.Size = new System.Drawing.Size(60, 20);
          this.Durchlaeufe_TextBox.TabIndex = 2;
          this.Gen0_Koord_Text_Label.Location = new System.Drawing.Point(12, 106);
          this.Gen0_Koord_Text_Label.Name = "Gen0_Koord_Text_Label";
          this.Gen0_Koord_Text_Label.Size = new System.Drawing.Size(180, 20);
          this.Gen0_Koord_Label.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
          this.Gen0_Koord_Label.Location = new System.Drawing.Point(196, 104);
          this.Gen0_Koord_Label.Name = "Gen0_Koord_Label";
          this.Gen0_Koord_Label.Size = new System.Drawing.Size(100, 22);
          this.Gen0_Koord_Label.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
          //
          // Klang_TabPage
          //
          this.Klang_TabPage.Controls.Add(this.Klangtakt_GroupBox);
          this.Klang_TabPage.Controls.Add(this.Klangmodus_GroupBox);
          this.Klang_TabPage.Controls.Add(this.Leerfeldpos_GroupBox);
          this.Klang_TabPage.Controls.Add(this.Klangtiefe_GroupBox);
          this.Klang_TabPage.Controls.Add(this.Musterausgabe_CheckBox);
          this.Klang_TabPage.Name = "Klang_TabPage";
          this.Klang_TabPage.Padding = new System.Windows.Forms.Padding(3);
          this.Klang_TabPage.TabIndex = 4;
          this.Klang_TabPage.Text = "Klang";
          this.Klang_TabPage.UseVisualStyleBackColor = true;
          //
          // Klangtakt_GroupBox
          //
          this.Klangtakt_GroupBox.Controls.Add(this.Klangtakt_TextBox);
          this.Klangtakt_GroupBox.Controls.Add(this.Zellen_s_Label);
          this.Klangtakt_GroupBox.Controls.Add(this.Zellen_s_Ausgabelabel);
          this.Klangtakt_GroupBox.Location = new System.Drawing.Point(8, 8);
          this.Klangtakt_GroupBox.Name = "Klangtakt_GroupBox";
          this.Klangtakt_GroupBox.Size = new System.Drawing.Size(400, 56);
          this.Klangtakt_GroupBox.TabIndex = 0;
          this.Klangtakt_GroupBox.TabStop = false;
          this.Klangtakt_TextBox.Location = new System.Drawing.Point(12, 24);
          this.Klangtakt_TextBox.Name = "Klangtakt_TextBox";
          this.Klangtakt_TextBox.LostFocus += new System.EventHandler(this.Zahlenfeld_LostFocus);
          this.Klangtakt_TextBox.Size = new System.Drawing.Size(60, 20);
          this.Klangtakt_TextBox.TabIndex = 0;
          this.Zellen_s_Label.Location = new System.Drawing.Point(96, 26);
          this.Zellen_s_Label.Name = "Zellen_s_Label";
          this.Zellen_s_Label.Size = new System.Drawing.Size(180, 20);
          this.Zellen_s_Label.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
          this.Zellen_s_Ausgabelabel.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
          this.Zellen_s_Ausgabelabel.Location = new System.Drawing.Point(288, 24);
          this.Zellen_s_Ausgabelabel.Name = "Zellen_s_Ausgabelabel";
          this.Zellen_s_Ausgabelabel.Size = new System.Drawing.Size(100, 22);
          this.Zellen_s_Ausgabelabel.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
          //
          // Klangmodus_GroupBox (1 ... 6)
          //
          this.Klangmodus_GroupBox.Controls.Add(this.Klangmodus_TextBox);
          this.Klangmodus_GroupBox.Location = new System.Drawing.Point(8, 72);
          this.Klangmodus_GroupBox.Name = "Klangmodus_GroupBox";
          this.Klangmodus_GroupBox.Size = new System.Drawing.Size(196, 56);
          this.Klangmodus_GroupBox.TabIndex = 1;
          this.Klangmodus_GroupBox.TabStop = false;
          this.Klangmodus_TextBox.Location = new System.Drawing.Point(12, 24);
          this.Klangmodus_TextBox.Name = "Klangmodus_TextBox";
          this.Klangmodus_TextBox.LostFocus += new System.EventHandler(this.Zahlenfeld_LostFocus);
          this.Klangmodus_TextBox.Size = new System.Drawing.Size(60, 20);
          this.Klangmodus_TextBox.TabIndex = 0;
          //
          // Leerfeldpos_GroupBox (1 ... 5)
          //
          this.Leerfeldpos_GroupBox.Controls.Add(this.Leerfeldpos_TextBox);
          this.Leerfeldpos_GroupBox.Location = new System.Drawing.Point(212, 72);
          this.Leerfeldpos_GroupBox.Name = "Leerfeldpos_GroupBox";
          this.Leerfeldpos_GroupBox.Size = new System.Drawing.Size(196, 56);
          this.Leerfeldpos_GroupBox.TabIndex = 2;
          this.Leerfeldpos_GroupBox.TabStop = false;
          this.Leerfeldpos_TextBox.Location = new System.Drawing.Point(12, 24);
          this.Leerfeldpos_TextBox.Name = "Leerfeldpos_TextBox";
          this.Leerfeldpos_TextBox.LostFocus += new System.EventHandler(this.Zahlenfeld_LostFocus);
          this.Leerfeldpos_TextBox.Size = new System.Drawing.Size(60, 20);
          this.Leerfeldpos_TextBox.TabIndex = 0;
          //
          // Klangtiefe_GroupBox (0 ... 99)
          //
          this.Klangtiefe_GroupBox.Controls.Add(this.Klangtiefe_TextBox);
          this.Klangtiefe_GroupBox.Location = new System.Drawing.Point(8, 136);
          this.Klangtiefe_GroupBox.Name = "Klangtiefe_GroupBox";
          this.Klangtiefe_GroupBox.Size = new System.Drawing.Size(196, 56);
          this.Klangtiefe_GroupBox.TabIndex = 3;
          this.Klangtiefe_GroupBox.TabStop = false;
          this.Klangtiefe_TextBox.Location = new System.Drawing.Point(12, 24);
          this.Klangtiefe_TextBox.Name = "Klangtiefe_TextBox";
          this.Klangtiefe_TextBox.LostFocus += new System.EventHandler(this.Zahlenfeld_LostFocus);
          this.Klangtiefe_TextBox.Size = new System.Drawing.Size(60, 20);
          this.Klangtiefe_TextBox.TabIndex = 0;
          this.Musterausgabe_CheckBox.Click += new System.EventHandler(this.Kontrollkaestchen_Click);
          this.Musterausgabe_CheckBox.Location = new System.Drawing.Point(224, 158);
          this.Musterausgabe_CheckBox.Name = "Musterausgabe_CheckBox";
          this.Musterausgabe_CheckBox.Size = new System.Drawing.Size(184, 22);
          this.Musterausgabe_CheckBox.TabIndex = 4;
          //
          // Sounds_TabPage
          //
          this.Sounds_TabPage.Controls.Add(this.Sounds_GroupBox);
          this.Sounds_TabPage.Controls.Add(this.Klangthema_GroupBox);
          this.Sounds_TabPage.Name = "Sounds_TabPage";
          this.Sounds_TabPage.Padding = new System.Windows.Forms.Padding(3);
          this.Sounds_TabPage.TabIndex = 5;
          this.Sounds_TabPage.Text = "Sounds";
          this.Sounds_TabPage.UseVisualStyleBackColor = true;
          //
          // Sounds_GroupBox: 24 Kaestchen, 6 Spalten zu 4 Reihen, Klang 1 bis 24
          //
          this.Sounds_GroupBox.Location = new System.Drawing.Point(8, 8);
          this.Sounds_GroupBox.Name = "Sounds_GroupBox";
          this.Sounds_GroupBox.Size = new System.Drawing.Size(400, 172);
          this.Sounds_GroupBox.TabIndex = 0;
          this.Sounds_GroupBox.TabStop = false;
          for (int i = 0; i < 24; i++)
            {
              this.Sounds_CheckBox[i].Click += new System.EventHandler(this.Kontrollkaestchen_Click);
              this.Sounds_CheckBox[i].Location = new System.Drawing.Point(16 + (i % 6) * 63, 24 + (i / 6) * 36);
              this.Sounds_CheckBox[i].Name = "Sounds_CheckBox" + (i + 1).ToString();
              this.Sounds_CheckBox[i].Size = new System.Drawing.Size(56, 22);
              this.Sounds_CheckBox[i].TabIndex = i;
              this.Sounds_CheckBox[i].Text = (i + 1).ToString();
              this.Sounds_GroupBox.Controls.Add(this.Sounds_CheckBox[i]);
            }
          //
          // Klangthema_GroupBox (1 ... 4, nur Anzeige: kein Abbrechen stellt es wieder her)
          //
          this.Klangthema_GroupBox.Controls.Add(this.Klangthema_TextBox);
          this.Klangthema_GroupBox.Location = new System.Drawing.Point(8, 188);
          this.Klangthema_GroupBox.Name = "Klangthema_GroupBox";
          this.Klangthema_GroupBox.Size = new System.Drawing.Size(196, 56);
          this.Klangthema_GroupBox.TabIndex = 1;
          this.Klangthema_GroupBox.TabStop = false;
          this.Klangthema_TextBox.Location = new System.Drawing.Point(12, 24);
          this.Klangthema_TextBox.Name = "Klangthema_TextBox";
          this.Klangthema_TextBox.ReadOnly = true;
          this.Klangthema_TextBox.Size = new System.Drawing.Size(60, 20);
          this.Klangthema_TextBox.TabIndex = 0;
          //
          // ABLAUF_DIALOG
          //
          this.AcceptButton = this.OK;
          this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
          this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
          this.CancelButton = this.Abbrechen;
          this.ClientSize = new System.Drawing.Size(440, 376);
          this.Controls.Add(this.tabControl1);
          this.Controls.Add(this.OK);
          this.Controls.Add(this.Abbrechen);
          this.Controls.Add(this.Hilfe);
          this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
          this.HelpButton = true;
          this.MaximizeBox = false;
          this.MinimizeBox = false;
          this.Name = "ABLAUF_DIALOG";
          this.ShowInTaskbar = false;
          this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
          this.Load += new System.EventHandler(this.LoadHandler);
          this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.ABLAUF_DIALOG_FormClosing);
          this.FormClosed += new System.Windows.Forms.FormClosedEventHandler(this.ABLAUF_DIALOG_FormClosed);
          this.HelpRequested += new System.Windows.Forms.HelpEventHandler(this.ABLAUF_DIALOG_HelpRequested);
          this.tabControl1.ResumeLayout(false);
          this.Programm_TabPage.ResumeLayout(false);
          this.Generationen_TabPage.ResumeLayout(false);
          this.Generationen_TabPage.PerformLayout();
          this.Gestalten_TabPage.ResumeLayout(false);
          this.Suchen_TabPage.ResumeLayout(false);
          this.Klang_TabPage.ResumeLayout(false);
          this.Sounds_TabPage.ResumeLayout(false);
          this.ResumeLayout(false);
        }
    }
  }
