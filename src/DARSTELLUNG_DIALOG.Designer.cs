namespace CL3D {
	using System;
	using System.Windows.Forms;
	using System.Drawing;


	public partial class DARSTELLUNG_DIALOG : System.Windows.Forms.Form {
		// Globale Werte des Projektes
		private zenraTra.BASIS_GLOBALS BGlobals;
		private CLIFE3D_GLOBALS CL3DGlobals;
		// Zeilen der Texttabellen (0-basiert), gesetzt im LoadHandler.
		private int userlang, helplang;
		private System.Windows.Forms.ToolTip DialogToolTip;
		private System.Windows.Forms.HelpProvider DialogHilfe;
		/// <summary>  Zuletzt bearbeiteter Farbwert der RGB-Kontrollen (für die Wiederherstellung bei Fehleingaben).
		/// </summary>
		private Color RGB_Farbwert;
		// Wahr, solange die Kontrollen einer Seite vom Programm gesetzt werden.
		private bool GrafikInit, FarbenInit, PaletteInit, EbenenInit, Grafik3DInit, KlanggrafikInit;

		public delegate void LoadHandlerDelegate(object sender, EventArgs e);
		public delegate void DialogDelegate(bool Kontrollen_Init, bool Text_Init);
		public delegate void PaletteDelegate(bool Kontrollen_Init, bool Text_Init, bool Farbfeld_Init);

		private System.ComponentModel.IContainer components = null;

		// Allgemein
		private System.Windows.Forms.TabControl tabControl1;
		private System.Windows.Forms.TabPage Grafik_TabPage, Farben_TabPage, Palette_TabPage, Ebenen_TabPage, Grafik_3D_TabPage, Klanggrafik_TabPage;
		private System.Windows.Forms.Button OK, Abbrechen, Hilfe;
		// Grafik
		private System.Windows.Forms.GroupBox Ausgabemodus_GroupBox, Zellengroesse_GroupBox, Paletten_GroupBox;
		private System.Windows.Forms.RadioButton Zellenform_RadioButton, Linienform_RadioButton, beide_Modi_RadioButton;
		private System.Windows.Forms.TextBox Zellendurchmesser_TextBox;
		private System.Windows.Forms.HScrollBar Zellendurchmesser_ScrollBar;
		private System.Windows.Forms.CheckBox variabel_CheckBox, kleiner_eins_CheckBox, dezimal_CheckBox;
		private System.Windows.Forms.ListBox Paletten_ListBox;
		// Farben
		private System.Windows.Forms.GroupBox Farbmodus_GroupBox, Farbwechsel_GroupBox, Farbanzahl_GroupBox, Grundfarben_GroupBox;
		private System.Windows.Forms.RadioButton Farbalter_RadioButton, Farbebene_RadioButton, Zufallsfarbe_RadioButton;
		private System.Windows.Forms.TextBox Farbwechsel_TextBox, Farbanzahl_TextBox;
		private System.Windows.Forms.CheckBox bunte_Generationen_CheckBox, Farbmischung_CheckBox, eine_Grundfarbe_CheckBox, Grundfarben_fortlaufend_CheckBox, WindowsFarbendialog_CheckBox;
		// Palette
		private System.Windows.Forms.Button Grundfarben_Button, Hintergrund_Button, Palette_Button, Palette_Speichern_Button, Palette_Laden_Button;
		private System.Windows.Forms.Label Palettenname_Label, Farbfeld_Label, Palettendatei_Label;
		private System.Windows.Forms.PictureBox Farbfeld_PictureBox;
		private System.Windows.Forms.GroupBox RGB_GroupBox;
		private System.Windows.Forms.Label rot_Label, gruen_Label, blau_Label;
		private System.Windows.Forms.TextBox rot_TextBox, gruen_TextBox, blau_TextBox;
		private System.Windows.Forms.HScrollBar rot_ScrollBar, gruen_ScrollBar, blau_ScrollBar;
		// Ebenen
		private System.Windows.Forms.GroupBox Darstellung_GroupBox, Ebenen_SW_GroupBox, Ebenen_MZ_GroupBox;
		private System.Windows.Forms.RadioButton Ebenen_2D_RadioButton, Ansicht_2D_RadioButton, Ebenen_3D_RadioButton, Ansicht_3D_RadioButton, Form1_3D_RadioButton, Form2_3D_RadioButton;
		private System.Windows.Forms.CheckBox nur_Konturen_CheckBox;
		private System.Windows.Forms.TextBox Ebenen_SW_TextBox, Ebenen_MZ_TextBox;
		private System.Windows.Forms.HScrollBar Ebenen_SW_ScrollBar, Ebenen_MZ_ScrollBar;
		// Grafik 3D
		private System.Windows.Forms.GroupBox Raumgrafik_GroupBox, Umgebungslicht_GroupBox;
		private System.Windows.Forms.RadioButton kein_Raum_RadioButton, Raum1_RadioButton, Raum2_RadioButton, Raum3_RadioButton;
		private System.Windows.Forms.CheckBox Raumgrafik_Farbwechsel_CheckBox, Lichtsensor_CheckBox;
		private System.Windows.Forms.TextBox Umgebungslicht_TextBox;
		private System.Windows.Forms.HScrollBar Umgebungslicht_ScrollBar;
		// Klanggrafik
		private System.Windows.Forms.CheckBox Klanggrafik_CheckBox, Sound_Bewegung_CheckBox, Leerfeldpunkt_CheckBox;
		private System.Windows.Forms.GroupBox Positionen_GroupBox;
		private System.Windows.Forms.Label X_Label, Y_Label, Z_Label, Sounds_Label, Zuhörer_Label;
		/// <summary>  Positionsanzeigen, werden vom Timer des Hauptfensters (Color_3D_LIFE) beschrieben.
		/// </summary>
		public System.Windows.Forms.Label Sounds_X_Label, Sounds_Y_Label, Sounds_Z_Label;
		public System.Windows.Forms.Label Zuhörer_X_Label, Zuhörer_Y_Label, Zuhörer_Z_Label;

		public DARSTELLUNG_DIALOG(CLIFE3D_GLOBALS CLife3DGlobals, zenraTra.BASIS_GLOBALS BasisGlobals) {
			CL3DGlobals = CLife3DGlobals;
			BGlobals = BasisGlobals;
			InitializeComponent();
		}

		/// <summary>
		///  Die verwendeten Ressourcen bereinigen.
		/// </summary>
		protected override void Dispose(bool disposing) {
			if (disposing)
			{
				components?.Dispose();
				// Das Farbfeld-Bitmap wird in Palette_Init erzeugt und von der PictureBox nicht freigegeben.
				if (Farbfeld_PictureBox != null && Farbfeld_PictureBox.Image != null) { Farbfeld_PictureBox.Image.Dispose(); Farbfeld_PictureBox.Image = null; }
			}
			base.Dispose(disposing);
		}

		#region Vom Designer generierter Code
		private void InitializeComponent() {
			this.components = new System.ComponentModel.Container();
			this.tabControl1 = new System.Windows.Forms.TabControl();
			this.Grafik_TabPage = new System.Windows.Forms.TabPage();
			this.Farben_TabPage = new System.Windows.Forms.TabPage();
			this.Palette_TabPage = new System.Windows.Forms.TabPage();
			this.Ebenen_TabPage = new System.Windows.Forms.TabPage();
			this.Grafik_3D_TabPage = new System.Windows.Forms.TabPage();
			this.Klanggrafik_TabPage = new System.Windows.Forms.TabPage();
			this.OK = new System.Windows.Forms.Button();
			this.Abbrechen = new System.Windows.Forms.Button();
			this.Hilfe = new System.Windows.Forms.Button();
			this.Ausgabemodus_GroupBox = new System.Windows.Forms.GroupBox();
			this.Zellenform_RadioButton = new System.Windows.Forms.RadioButton();
			this.Linienform_RadioButton = new System.Windows.Forms.RadioButton();
			this.beide_Modi_RadioButton = new System.Windows.Forms.RadioButton();
			this.Zellengroesse_GroupBox = new System.Windows.Forms.GroupBox();
			this.Zellendurchmesser_TextBox = new System.Windows.Forms.TextBox();
			this.Zellendurchmesser_ScrollBar = new System.Windows.Forms.HScrollBar();
			this.variabel_CheckBox = new System.Windows.Forms.CheckBox();
			this.kleiner_eins_CheckBox = new System.Windows.Forms.CheckBox();
			this.dezimal_CheckBox = new System.Windows.Forms.CheckBox();
			this.Paletten_GroupBox = new System.Windows.Forms.GroupBox();
			this.Paletten_ListBox = new System.Windows.Forms.ListBox();
			this.Farbmodus_GroupBox = new System.Windows.Forms.GroupBox();
			this.Farbalter_RadioButton = new System.Windows.Forms.RadioButton();
			this.Farbebene_RadioButton = new System.Windows.Forms.RadioButton();
			this.Zufallsfarbe_RadioButton = new System.Windows.Forms.RadioButton();
			this.Farbwechsel_GroupBox = new System.Windows.Forms.GroupBox();
			this.Farbwechsel_TextBox = new System.Windows.Forms.TextBox();
			this.Farbanzahl_GroupBox = new System.Windows.Forms.GroupBox();
			this.Farbanzahl_TextBox = new System.Windows.Forms.TextBox();
			this.bunte_Generationen_CheckBox = new System.Windows.Forms.CheckBox();
			this.Farbmischung_CheckBox = new System.Windows.Forms.CheckBox();
			this.Grundfarben_GroupBox = new System.Windows.Forms.GroupBox();
			this.eine_Grundfarbe_CheckBox = new System.Windows.Forms.CheckBox();
			this.Grundfarben_fortlaufend_CheckBox = new System.Windows.Forms.CheckBox();
			this.WindowsFarbendialog_CheckBox = new System.Windows.Forms.CheckBox();
			this.Grundfarben_Button = new System.Windows.Forms.Button();
			this.Hintergrund_Button = new System.Windows.Forms.Button();
			this.Palette_Button = new System.Windows.Forms.Button();
			this.Palette_Speichern_Button = new System.Windows.Forms.Button();
			this.Palette_Laden_Button = new System.Windows.Forms.Button();
			this.Palettenname_Label = new System.Windows.Forms.Label();
			this.Farbfeld_Label = new System.Windows.Forms.Label();
			this.Farbfeld_PictureBox = new System.Windows.Forms.PictureBox();
			this.Palettendatei_Label = new System.Windows.Forms.Label();
			this.RGB_GroupBox = new System.Windows.Forms.GroupBox();
			this.rot_Label = new System.Windows.Forms.Label();
			this.gruen_Label = new System.Windows.Forms.Label();
			this.blau_Label = new System.Windows.Forms.Label();
			this.rot_TextBox = new System.Windows.Forms.TextBox();
			this.gruen_TextBox = new System.Windows.Forms.TextBox();
			this.blau_TextBox = new System.Windows.Forms.TextBox();
			this.rot_ScrollBar = new System.Windows.Forms.HScrollBar();
			this.gruen_ScrollBar = new System.Windows.Forms.HScrollBar();
			this.blau_ScrollBar = new System.Windows.Forms.HScrollBar();
			this.Darstellung_GroupBox = new System.Windows.Forms.GroupBox();
			this.Ebenen_2D_RadioButton = new System.Windows.Forms.RadioButton();
			this.Ansicht_2D_RadioButton = new System.Windows.Forms.RadioButton();
			this.Ebenen_3D_RadioButton = new System.Windows.Forms.RadioButton();
			this.Ansicht_3D_RadioButton = new System.Windows.Forms.RadioButton();
			this.Form1_3D_RadioButton = new System.Windows.Forms.RadioButton();
			this.Form2_3D_RadioButton = new System.Windows.Forms.RadioButton();
			this.nur_Konturen_CheckBox = new System.Windows.Forms.CheckBox();
			this.Ebenen_SW_GroupBox = new System.Windows.Forms.GroupBox();
			this.Ebenen_SW_TextBox = new System.Windows.Forms.TextBox();
			this.Ebenen_SW_ScrollBar = new System.Windows.Forms.HScrollBar();
			this.Ebenen_MZ_GroupBox = new System.Windows.Forms.GroupBox();
			this.Ebenen_MZ_TextBox = new System.Windows.Forms.TextBox();
			this.Ebenen_MZ_ScrollBar = new System.Windows.Forms.HScrollBar();
			this.Raumgrafik_GroupBox = new System.Windows.Forms.GroupBox();
			this.kein_Raum_RadioButton = new System.Windows.Forms.RadioButton();
			this.Raum1_RadioButton = new System.Windows.Forms.RadioButton();
			this.Raum2_RadioButton = new System.Windows.Forms.RadioButton();
			this.Raum3_RadioButton = new System.Windows.Forms.RadioButton();
			this.Raumgrafik_Farbwechsel_CheckBox = new System.Windows.Forms.CheckBox();
			this.Umgebungslicht_GroupBox = new System.Windows.Forms.GroupBox();
			this.Umgebungslicht_TextBox = new System.Windows.Forms.TextBox();
			this.Umgebungslicht_ScrollBar = new System.Windows.Forms.HScrollBar();
			this.Lichtsensor_CheckBox = new System.Windows.Forms.CheckBox();
			this.Klanggrafik_CheckBox = new System.Windows.Forms.CheckBox();
			this.Sound_Bewegung_CheckBox = new System.Windows.Forms.CheckBox();
			this.Leerfeldpunkt_CheckBox = new System.Windows.Forms.CheckBox();
			this.Positionen_GroupBox = new System.Windows.Forms.GroupBox();
			this.X_Label = new System.Windows.Forms.Label();
			this.Y_Label = new System.Windows.Forms.Label();
			this.Z_Label = new System.Windows.Forms.Label();
			this.Sounds_Label = new System.Windows.Forms.Label();
			this.Zuhörer_Label = new System.Windows.Forms.Label();
			this.Sounds_X_Label = new System.Windows.Forms.Label();
			this.Sounds_Y_Label = new System.Windows.Forms.Label();
			this.Sounds_Z_Label = new System.Windows.Forms.Label();
			this.Zuhörer_X_Label = new System.Windows.Forms.Label();
			this.Zuhörer_Y_Label = new System.Windows.Forms.Label();
			this.Zuhörer_Z_Label = new System.Windows.Forms.Label();
			this.tabControl1.SuspendLayout();
			this.SuspendLayout();
			//
			// tabControl1: die Reihenfolge der Seiten ist festgelegt (0 Grafik, 1 Farben, 2 Palette, 3 Ebenen, 4 Grafik 3D, 5 Klanggrafik).
			//
			this.tabControl1.Controls.Add(this.Grafik_TabPage);
			this.tabControl1.Controls.Add(this.Farben_TabPage);
			this.tabControl1.Controls.Add(this.Palette_TabPage);
			this.tabControl1.Controls.Add(this.Ebenen_TabPage);
			this.tabControl1.Controls.Add(this.Grafik_3D_TabPage);
			this.tabControl1.Controls.Add(this.Klanggrafik_TabPage);
			this.tabControl1.Location = new System.Drawing.Point(8, 8); this.tabControl1.Size = new System.Drawing.Size(540, 340);
			this.tabControl1.Name = "tabControl1"; this.tabControl1.SelectedIndex = 0; this.tabControl1.TabIndex = 0;
			this.tabControl1.SelectedIndexChanged += new System.EventHandler(this.TabControl1_SelectedIndexChanged);
			this.Grafik_TabPage.Name = "Grafik_TabPage"; this.Grafik_TabPage.Text = "Grafik"; this.Grafik_TabPage.TabIndex = 0;
			this.Farben_TabPage.Name = "Farben_TabPage"; this.Farben_TabPage.Text = "Farben"; this.Farben_TabPage.TabIndex = 1;
			this.Palette_TabPage.Name = "Palette_TabPage"; this.Palette_TabPage.Text = "Palette"; this.Palette_TabPage.TabIndex = 2;
			this.Ebenen_TabPage.Name = "Ebenen_TabPage"; this.Ebenen_TabPage.Text = "Ebenen"; this.Ebenen_TabPage.TabIndex = 3;
			this.Grafik_3D_TabPage.Name = "Grafik_3D_TabPage"; this.Grafik_3D_TabPage.Text = "3D-Grafik"; this.Grafik_3D_TabPage.TabIndex = 4;
			this.Klanggrafik_TabPage.Name = "Klanggrafik_TabPage"; this.Klanggrafik_TabPage.Text = "Klanggrafik"; this.Klanggrafik_TabPage.TabIndex = 5;
			//
			// OK, Abbrechen, Hilfe
			//
			this.OK.Location = new System.Drawing.Point(296, 356); this.OK.Size = new System.Drawing.Size(80, 26);
			this.OK.Name = "OK"; this.OK.Text = "OK"; this.OK.TabIndex = 1;
			this.OK.Click += new System.EventHandler(this.OKButton_Click);
			this.Abbrechen.Location = new System.Drawing.Point(382, 356); this.Abbrechen.Size = new System.Drawing.Size(80, 26);
			this.Abbrechen.Name = "Abbrechen"; this.Abbrechen.Text = "Abbrechen"; this.Abbrechen.TabIndex = 2;
			this.Abbrechen.Click += new System.EventHandler(this.AbbrechenButton_Click);
			this.Hilfe.Location = new System.Drawing.Point(468, 356); this.Hilfe.Size = new System.Drawing.Size(80, 26);
			this.Hilfe.Name = "Hilfe"; this.Hilfe.Text = "Hilfe"; this.Hilfe.TabIndex = 3;
			this.Hilfe.Click += new System.EventHandler(this.HilfeButton_Click);
			//
			// Grafik_TabPage
			//
			this.Ausgabemodus_GroupBox.Controls.Add(this.Zellenform_RadioButton);
			this.Ausgabemodus_GroupBox.Controls.Add(this.Linienform_RadioButton);
			this.Ausgabemodus_GroupBox.Controls.Add(this.beide_Modi_RadioButton);
			this.Ausgabemodus_GroupBox.Location = new System.Drawing.Point(8, 8); this.Ausgabemodus_GroupBox.Size = new System.Drawing.Size(210, 106);
			this.Ausgabemodus_GroupBox.Name = "Ausgabemodus_GroupBox"; this.Ausgabemodus_GroupBox.TabIndex = 0; this.Ausgabemodus_GroupBox.TabStop = false;
			this.Zellenform_RadioButton.Location = new System.Drawing.Point(12, 22); this.Zellenform_RadioButton.Size = new System.Drawing.Size(190, 22);
			this.Zellenform_RadioButton.Name = "Zellenform_RadioButton"; this.Zellenform_RadioButton.TabIndex = 0;
			this.Zellenform_RadioButton.Click += new System.EventHandler(this.AusgabemodusRadioButton_Click);
			this.Linienform_RadioButton.Location = new System.Drawing.Point(12, 48); this.Linienform_RadioButton.Size = new System.Drawing.Size(190, 22);
			this.Linienform_RadioButton.Name = "Linienform_RadioButton"; this.Linienform_RadioButton.TabIndex = 1;
			this.Linienform_RadioButton.Click += new System.EventHandler(this.AusgabemodusRadioButton_Click);
			this.beide_Modi_RadioButton.Location = new System.Drawing.Point(12, 74); this.beide_Modi_RadioButton.Size = new System.Drawing.Size(190, 22);
			this.beide_Modi_RadioButton.Name = "beide_Modi_RadioButton"; this.beide_Modi_RadioButton.TabIndex = 2;
			this.beide_Modi_RadioButton.Click += new System.EventHandler(this.AusgabemodusRadioButton_Click);
			this.Zellengroesse_GroupBox.Controls.Add(this.Zellendurchmesser_TextBox);
			this.Zellengroesse_GroupBox.Controls.Add(this.Zellendurchmesser_ScrollBar);
			this.Zellengroesse_GroupBox.Controls.Add(this.variabel_CheckBox);
			this.Zellengroesse_GroupBox.Controls.Add(this.kleiner_eins_CheckBox);
			this.Zellengroesse_GroupBox.Controls.Add(this.dezimal_CheckBox);
			this.Zellengroesse_GroupBox.Location = new System.Drawing.Point(8, 122); this.Zellengroesse_GroupBox.Size = new System.Drawing.Size(210, 176);
			this.Zellengroesse_GroupBox.Name = "Zellengroesse_GroupBox"; this.Zellengroesse_GroupBox.TabIndex = 1; this.Zellengroesse_GroupBox.TabStop = false;
			this.Zellendurchmesser_TextBox.Location = new System.Drawing.Point(12, 24); this.Zellendurchmesser_TextBox.Size = new System.Drawing.Size(56, 20);
			this.Zellendurchmesser_TextBox.Name = "Zellendurchmesser_TextBox"; this.Zellendurchmesser_TextBox.TabIndex = 0;
			this.Zellendurchmesser_TextBox.LostFocus += new System.EventHandler(this.Zellendurchmesser_TextBox_LostFocus);
			this.Zellendurchmesser_ScrollBar.Location = new System.Drawing.Point(74, 24); this.Zellendurchmesser_ScrollBar.Size = new System.Drawing.Size(124, 20);
			this.Zellendurchmesser_ScrollBar.Name = "Zellendurchmesser_ScrollBar"; this.Zellendurchmesser_ScrollBar.TabIndex = 1;
			this.Zellendurchmesser_ScrollBar.Minimum = 0; this.Zellendurchmesser_ScrollBar.Maximum = 39; this.Zellendurchmesser_ScrollBar.LargeChange = 1; this.Zellendurchmesser_ScrollBar.SmallChange = 1;
			this.Zellendurchmesser_ScrollBar.ValueChanged += new System.EventHandler(this.Zellendurchmesser_ScrollBar_ValueChanged);
			this.variabel_CheckBox.Location = new System.Drawing.Point(12, 60); this.variabel_CheckBox.Size = new System.Drawing.Size(190, 22);
			this.variabel_CheckBox.Name = "variabel_CheckBox"; this.variabel_CheckBox.TabIndex = 2;
			this.variabel_CheckBox.Click += new System.EventHandler(this.Zellengroesse_CheckBox_Click);
			this.kleiner_eins_CheckBox.Location = new System.Drawing.Point(12, 88); this.kleiner_eins_CheckBox.Size = new System.Drawing.Size(190, 22);
			this.kleiner_eins_CheckBox.Name = "kleiner_eins_CheckBox"; this.kleiner_eins_CheckBox.TabIndex = 3;
			this.kleiner_eins_CheckBox.Click += new System.EventHandler(this.Zellengroesse_CheckBox_Click);
			this.dezimal_CheckBox.Location = new System.Drawing.Point(12, 116); this.dezimal_CheckBox.Size = new System.Drawing.Size(190, 22);
			this.dezimal_CheckBox.Name = "dezimal_CheckBox"; this.dezimal_CheckBox.TabIndex = 4;
			this.dezimal_CheckBox.Click += new System.EventHandler(this.Zellengroesse_CheckBox_Click);
			this.Paletten_GroupBox.Controls.Add(this.Paletten_ListBox);
			this.Paletten_GroupBox.Location = new System.Drawing.Point(226, 8); this.Paletten_GroupBox.Size = new System.Drawing.Size(298, 290);
			this.Paletten_GroupBox.Name = "Paletten_GroupBox"; this.Paletten_GroupBox.TabIndex = 2; this.Paletten_GroupBox.TabStop = false;
			this.Paletten_ListBox.Location = new System.Drawing.Point(10, 22); this.Paletten_ListBox.Size = new System.Drawing.Size(278, 258);
			this.Paletten_ListBox.Name = "Paletten_ListBox"; this.Paletten_ListBox.TabIndex = 0; this.Paletten_ListBox.IntegralHeight = false;
			this.Paletten_ListBox.SelectedIndexChanged += new System.EventHandler(this.Paletten_ListBox_SelectedIndexChanged);
			this.Grafik_TabPage.Controls.Add(this.Ausgabemodus_GroupBox);
			this.Grafik_TabPage.Controls.Add(this.Zellengroesse_GroupBox);
			this.Grafik_TabPage.Controls.Add(this.Paletten_GroupBox);
			//
			// Farben_TabPage
			//
			this.Farbmodus_GroupBox.Controls.Add(this.Farbalter_RadioButton);
			this.Farbmodus_GroupBox.Controls.Add(this.Farbebene_RadioButton);
			this.Farbmodus_GroupBox.Controls.Add(this.Zufallsfarbe_RadioButton);
			this.Farbmodus_GroupBox.Location = new System.Drawing.Point(8, 8); this.Farbmodus_GroupBox.Size = new System.Drawing.Size(210, 106);
			this.Farbmodus_GroupBox.Name = "Farbmodus_GroupBox"; this.Farbmodus_GroupBox.TabIndex = 0; this.Farbmodus_GroupBox.TabStop = false;
			this.Farbalter_RadioButton.Location = new System.Drawing.Point(12, 22); this.Farbalter_RadioButton.Size = new System.Drawing.Size(190, 22);
			this.Farbalter_RadioButton.Name = "Farbalter_RadioButton"; this.Farbalter_RadioButton.TabIndex = 0;
			this.Farbalter_RadioButton.Click += new System.EventHandler(this.Farbmodus_RadioButton_Click);
			this.Farbebene_RadioButton.Location = new System.Drawing.Point(12, 48); this.Farbebene_RadioButton.Size = new System.Drawing.Size(190, 22);
			this.Farbebene_RadioButton.Name = "Farbebene_RadioButton"; this.Farbebene_RadioButton.TabIndex = 1;
			this.Farbebene_RadioButton.Click += new System.EventHandler(this.Farbmodus_RadioButton_Click);
			this.Zufallsfarbe_RadioButton.Location = new System.Drawing.Point(12, 74); this.Zufallsfarbe_RadioButton.Size = new System.Drawing.Size(190, 22);
			this.Zufallsfarbe_RadioButton.Name = "Zufallsfarbe_RadioButton"; this.Zufallsfarbe_RadioButton.TabIndex = 2;
			this.Zufallsfarbe_RadioButton.Click += new System.EventHandler(this.Farbmodus_RadioButton_Click);
			this.Farbwechsel_GroupBox.Controls.Add(this.Farbwechsel_TextBox);
			this.Farbwechsel_GroupBox.Location = new System.Drawing.Point(8, 122); this.Farbwechsel_GroupBox.Size = new System.Drawing.Size(210, 54);
			this.Farbwechsel_GroupBox.Name = "Farbwechsel_GroupBox"; this.Farbwechsel_GroupBox.TabIndex = 1; this.Farbwechsel_GroupBox.TabStop = false;
			this.Farbwechsel_TextBox.Location = new System.Drawing.Point(12, 22); this.Farbwechsel_TextBox.Size = new System.Drawing.Size(56, 20);
			this.Farbwechsel_TextBox.Name = "Farbwechsel_TextBox"; this.Farbwechsel_TextBox.TabIndex = 0; this.Farbwechsel_TextBox.MaxLength = 3;
			this.Farbwechsel_TextBox.LostFocus += new System.EventHandler(this.Farben_TextBoxes_LostFocus);
			this.Farbanzahl_GroupBox.Controls.Add(this.Farbanzahl_TextBox);
			this.Farbanzahl_GroupBox.Location = new System.Drawing.Point(8, 184); this.Farbanzahl_GroupBox.Size = new System.Drawing.Size(210, 54);
			this.Farbanzahl_GroupBox.Name = "Farbanzahl_GroupBox"; this.Farbanzahl_GroupBox.TabIndex = 2; this.Farbanzahl_GroupBox.TabStop = false;
			this.Farbanzahl_TextBox.Location = new System.Drawing.Point(12, 22); this.Farbanzahl_TextBox.Size = new System.Drawing.Size(56, 20);
			this.Farbanzahl_TextBox.Name = "Farbanzahl_TextBox"; this.Farbanzahl_TextBox.TabIndex = 0; this.Farbanzahl_TextBox.MaxLength = 3;
			this.Farbanzahl_TextBox.LostFocus += new System.EventHandler(this.Farben_TextBoxes_LostFocus);
			this.bunte_Generationen_CheckBox.Location = new System.Drawing.Point(228, 14); this.bunte_Generationen_CheckBox.Size = new System.Drawing.Size(296, 22);
			this.bunte_Generationen_CheckBox.Name = "bunte_Generationen_CheckBox"; this.bunte_Generationen_CheckBox.TabIndex = 3;
			this.bunte_Generationen_CheckBox.Click += new System.EventHandler(this.Farben_CheckBox_Click);
			this.Farbmischung_CheckBox.Location = new System.Drawing.Point(228, 42); this.Farbmischung_CheckBox.Size = new System.Drawing.Size(296, 22);
			this.Farbmischung_CheckBox.Name = "Farbmischung_CheckBox"; this.Farbmischung_CheckBox.TabIndex = 4;
			this.Farbmischung_CheckBox.Click += new System.EventHandler(this.Farben_CheckBox_Click);
			this.Grundfarben_GroupBox.Controls.Add(this.eine_Grundfarbe_CheckBox);
			this.Grundfarben_GroupBox.Controls.Add(this.Grundfarben_fortlaufend_CheckBox);
			this.Grundfarben_GroupBox.Controls.Add(this.WindowsFarbendialog_CheckBox);
			this.Grundfarben_GroupBox.Location = new System.Drawing.Point(226, 122); this.Grundfarben_GroupBox.Size = new System.Drawing.Size(298, 116);
			this.Grundfarben_GroupBox.Name = "Grundfarben_GroupBox"; this.Grundfarben_GroupBox.TabIndex = 5; this.Grundfarben_GroupBox.TabStop = false;
			this.eine_Grundfarbe_CheckBox.Location = new System.Drawing.Point(10, 22); this.eine_Grundfarbe_CheckBox.Size = new System.Drawing.Size(280, 22);
			this.eine_Grundfarbe_CheckBox.Name = "eine_Grundfarbe_CheckBox"; this.eine_Grundfarbe_CheckBox.TabIndex = 0;
			this.eine_Grundfarbe_CheckBox.Click += new System.EventHandler(this.Farben_CheckBox_Click);
			this.Grundfarben_fortlaufend_CheckBox.Location = new System.Drawing.Point(10, 50); this.Grundfarben_fortlaufend_CheckBox.Size = new System.Drawing.Size(280, 22);
			this.Grundfarben_fortlaufend_CheckBox.Name = "Grundfarben_fortlaufend_CheckBox"; this.Grundfarben_fortlaufend_CheckBox.TabIndex = 1;
			this.Grundfarben_fortlaufend_CheckBox.Click += new System.EventHandler(this.Farben_CheckBox_Click);
			this.WindowsFarbendialog_CheckBox.Location = new System.Drawing.Point(10, 78); this.WindowsFarbendialog_CheckBox.Size = new System.Drawing.Size(280, 22);
			this.WindowsFarbendialog_CheckBox.Name = "WindowsFarbendialog_CheckBox"; this.WindowsFarbendialog_CheckBox.TabIndex = 2;
			this.WindowsFarbendialog_CheckBox.Click += new System.EventHandler(this.Farben_CheckBox_Click);
			this.Farben_TabPage.Controls.Add(this.Farbmodus_GroupBox);
			this.Farben_TabPage.Controls.Add(this.Farbwechsel_GroupBox);
			this.Farben_TabPage.Controls.Add(this.Farbanzahl_GroupBox);
			this.Farben_TabPage.Controls.Add(this.bunte_Generationen_CheckBox);
			this.Farben_TabPage.Controls.Add(this.Farbmischung_CheckBox);
			this.Farben_TabPage.Controls.Add(this.Grundfarben_GroupBox);
			//
			// Palette_TabPage
			//
			this.Grundfarben_Button.Location = new System.Drawing.Point(8, 8); this.Grundfarben_Button.Size = new System.Drawing.Size(132, 26);
			this.Grundfarben_Button.Name = "Grundfarben_Button"; this.Grundfarben_Button.TabIndex = 0;
			this.Grundfarben_Button.Click += new System.EventHandler(this.Grundfarben_Button_Click);
			this.Hintergrund_Button.Location = new System.Drawing.Point(8, 40); this.Hintergrund_Button.Size = new System.Drawing.Size(132, 26);
			this.Hintergrund_Button.Name = "Hintergrund_Button"; this.Hintergrund_Button.TabIndex = 1;
			this.Hintergrund_Button.Click += new System.EventHandler(this.Hintergrund_Button_Click);
			this.Palette_Button.Location = new System.Drawing.Point(8, 72); this.Palette_Button.Size = new System.Drawing.Size(132, 26);
			this.Palette_Button.Name = "Palette_Button"; this.Palette_Button.TabIndex = 2;
			this.Palette_Button.Click += new System.EventHandler(this.Palette_Button_Click);
			this.Palette_Speichern_Button.Location = new System.Drawing.Point(8, 236); this.Palette_Speichern_Button.Size = new System.Drawing.Size(132, 26);
			this.Palette_Speichern_Button.Name = "Palette_Speichern_Button"; this.Palette_Speichern_Button.TabIndex = 3;
			this.Palette_Speichern_Button.Click += new System.EventHandler(this.Palette_Speichern_Button_Click);
			this.Palette_Laden_Button.Location = new System.Drawing.Point(8, 268); this.Palette_Laden_Button.Size = new System.Drawing.Size(132, 26);
			this.Palette_Laden_Button.Name = "Palette_Laden_Button"; this.Palette_Laden_Button.TabIndex = 4;
			this.Palette_Laden_Button.Click += new System.EventHandler(this.Palette_Laden_Button_Click);
			this.Palettenname_Label.Location = new System.Drawing.Point(150, 8); this.Palettenname_Label.Size = new System.Drawing.Size(374, 20);
			this.Palettenname_Label.Name = "Palettenname_Label";
			this.Farbfeld_Label.Location = new System.Drawing.Point(150, 32); this.Farbfeld_Label.Size = new System.Drawing.Size(374, 20);
			this.Farbfeld_Label.Name = "Farbfeld_Label";
			this.Farbfeld_PictureBox.Location = new System.Drawing.Point(150, 54); this.Farbfeld_PictureBox.Size = new System.Drawing.Size(370, 28);
			this.Farbfeld_PictureBox.Name = "Farbfeld_PictureBox"; this.Farbfeld_PictureBox.TabStop = false;
			this.Farbfeld_PictureBox.MouseClick += new System.Windows.Forms.MouseEventHandler(this.Farbfeld_PictureBox_MouseClick);
			this.Farbfeld_PictureBox.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
			this.RGB_GroupBox.Controls.Add(this.rot_Label);
			this.RGB_GroupBox.Controls.Add(this.rot_TextBox);
			this.RGB_GroupBox.Controls.Add(this.rot_ScrollBar);
			this.RGB_GroupBox.Controls.Add(this.gruen_Label);
			this.RGB_GroupBox.Controls.Add(this.gruen_TextBox);
			this.RGB_GroupBox.Controls.Add(this.gruen_ScrollBar);
			this.RGB_GroupBox.Controls.Add(this.blau_Label);
			this.RGB_GroupBox.Controls.Add(this.blau_TextBox);
			this.RGB_GroupBox.Controls.Add(this.blau_ScrollBar);
			this.RGB_GroupBox.Location = new System.Drawing.Point(150, 90); this.RGB_GroupBox.Size = new System.Drawing.Size(374, 120);
			this.RGB_GroupBox.Name = "RGB_GroupBox"; this.RGB_GroupBox.TabIndex = 5; this.RGB_GroupBox.TabStop = false;
			this.rot_Label.Location = new System.Drawing.Point(10, 24); this.rot_Label.Size = new System.Drawing.Size(50, 20); this.rot_Label.Name = "rot_Label";
			this.gruen_Label.Location = new System.Drawing.Point(10, 56); this.gruen_Label.Size = new System.Drawing.Size(50, 20); this.gruen_Label.Name = "gruen_Label";
			this.blau_Label.Location = new System.Drawing.Point(10, 88); this.blau_Label.Size = new System.Drawing.Size(50, 20); this.blau_Label.Name = "blau_Label";
			this.rot_TextBox.Location = new System.Drawing.Point(62, 22); this.rot_TextBox.Size = new System.Drawing.Size(44, 20);
			this.rot_TextBox.Name = "rot_TextBox"; this.rot_TextBox.TabIndex = 0; this.rot_TextBox.MaxLength = 4;
			this.rot_TextBox.LostFocus += new System.EventHandler(this.RGB_TextBoxes_LostFocus);
			this.gruen_TextBox.Location = new System.Drawing.Point(62, 54); this.gruen_TextBox.Size = new System.Drawing.Size(44, 20);
			this.gruen_TextBox.Name = "gruen_TextBox"; this.gruen_TextBox.TabIndex = 2; this.gruen_TextBox.MaxLength = 4;
			this.gruen_TextBox.LostFocus += new System.EventHandler(this.RGB_TextBoxes_LostFocus);
			this.blau_TextBox.Location = new System.Drawing.Point(62, 86); this.blau_TextBox.Size = new System.Drawing.Size(44, 20);
			this.blau_TextBox.Name = "blau_TextBox"; this.blau_TextBox.TabIndex = 4; this.blau_TextBox.MaxLength = 4;
			this.blau_TextBox.LostFocus += new System.EventHandler(this.RGB_TextBoxes_LostFocus);
			// Bereich der RGB-Rollbalken: Palette_Init setzt ihn je nach Farbfeldanzeige
			// (-18..18 für die Farbschrittweiten, -1..256 für Farbwerte; die Werte außerhalb lässt der Handler umlaufen).
			this.rot_ScrollBar.Location = new System.Drawing.Point(112, 22); this.rot_ScrollBar.Size = new System.Drawing.Size(252, 20);
			this.rot_ScrollBar.Name = "rot_ScrollBar"; this.rot_ScrollBar.TabIndex = 1;
			this.rot_ScrollBar.Minimum = -18; this.rot_ScrollBar.Maximum = 19; this.rot_ScrollBar.LargeChange = 2; this.rot_ScrollBar.SmallChange = 1;
			this.rot_ScrollBar.ValueChanged += new System.EventHandler(this.RGB_ScrollBars_ValueChanged);
			this.gruen_ScrollBar.Location = new System.Drawing.Point(112, 54); this.gruen_ScrollBar.Size = new System.Drawing.Size(252, 20);
			this.gruen_ScrollBar.Name = "gruen_ScrollBar"; this.gruen_ScrollBar.TabIndex = 3;
			this.gruen_ScrollBar.Minimum = -18; this.gruen_ScrollBar.Maximum = 19; this.gruen_ScrollBar.LargeChange = 2; this.gruen_ScrollBar.SmallChange = 1;
			this.gruen_ScrollBar.ValueChanged += new System.EventHandler(this.RGB_ScrollBars_ValueChanged);
			this.blau_ScrollBar.Location = new System.Drawing.Point(112, 86); this.blau_ScrollBar.Size = new System.Drawing.Size(252, 20);
			this.blau_ScrollBar.Name = "blau_ScrollBar"; this.blau_ScrollBar.TabIndex = 5;
			this.blau_ScrollBar.Minimum = -18; this.blau_ScrollBar.Maximum = 19; this.blau_ScrollBar.LargeChange = 2; this.blau_ScrollBar.SmallChange = 1;
			this.blau_ScrollBar.ValueChanged += new System.EventHandler(this.RGB_ScrollBars_ValueChanged);
			this.Palettendatei_Label.Location = new System.Drawing.Point(150, 218); this.Palettendatei_Label.Size = new System.Drawing.Size(374, 40);
			this.Palettendatei_Label.Name = "Palettendatei_Label";
			this.Palette_TabPage.Controls.Add(this.Grundfarben_Button);
			this.Palette_TabPage.Controls.Add(this.Hintergrund_Button);
			this.Palette_TabPage.Controls.Add(this.Palette_Button);
			this.Palette_TabPage.Controls.Add(this.Palette_Speichern_Button);
			this.Palette_TabPage.Controls.Add(this.Palette_Laden_Button);
			this.Palette_TabPage.Controls.Add(this.Palettenname_Label);
			this.Palette_TabPage.Controls.Add(this.Farbfeld_Label);
			this.Palette_TabPage.Controls.Add(this.Farbfeld_PictureBox);
			this.Palette_TabPage.Controls.Add(this.RGB_GroupBox);
			this.Palette_TabPage.Controls.Add(this.Palettendatei_Label);
			//
			// Ebenen_TabPage
			//
			this.Darstellung_GroupBox.Controls.Add(this.Ebenen_2D_RadioButton);
			this.Darstellung_GroupBox.Controls.Add(this.Ansicht_2D_RadioButton);
			this.Darstellung_GroupBox.Controls.Add(this.Ebenen_3D_RadioButton);
			this.Darstellung_GroupBox.Controls.Add(this.Ansicht_3D_RadioButton);
			this.Darstellung_GroupBox.Controls.Add(this.Form1_3D_RadioButton);
			this.Darstellung_GroupBox.Controls.Add(this.Form2_3D_RadioButton);
			this.Darstellung_GroupBox.Location = new System.Drawing.Point(8, 8); this.Darstellung_GroupBox.Size = new System.Drawing.Size(210, 194);
			this.Darstellung_GroupBox.Name = "Darstellung_GroupBox"; this.Darstellung_GroupBox.TabIndex = 0; this.Darstellung_GroupBox.TabStop = false;
			this.Ebenen_2D_RadioButton.Location = new System.Drawing.Point(12, 22); this.Ebenen_2D_RadioButton.Size = new System.Drawing.Size(190, 22);
			this.Ebenen_2D_RadioButton.Name = "Ebenen_2D_RadioButton"; this.Ebenen_2D_RadioButton.TabIndex = 0;
			this.Ebenen_2D_RadioButton.Click += new System.EventHandler(this.Ebenen_Darstellung_RadioButton_Click);
			this.Ansicht_2D_RadioButton.Location = new System.Drawing.Point(12, 50); this.Ansicht_2D_RadioButton.Size = new System.Drawing.Size(190, 22);
			this.Ansicht_2D_RadioButton.Name = "Ansicht_2D_RadioButton"; this.Ansicht_2D_RadioButton.TabIndex = 1;
			this.Ansicht_2D_RadioButton.Click += new System.EventHandler(this.Ebenen_Darstellung_RadioButton_Click);
			this.Ebenen_3D_RadioButton.Location = new System.Drawing.Point(12, 78); this.Ebenen_3D_RadioButton.Size = new System.Drawing.Size(190, 22);
			this.Ebenen_3D_RadioButton.Name = "Ebenen_3D_RadioButton"; this.Ebenen_3D_RadioButton.TabIndex = 2;
			this.Ebenen_3D_RadioButton.Click += new System.EventHandler(this.Ebenen_Darstellung_RadioButton_Click);
			this.Ansicht_3D_RadioButton.Location = new System.Drawing.Point(12, 106); this.Ansicht_3D_RadioButton.Size = new System.Drawing.Size(190, 22);
			this.Ansicht_3D_RadioButton.Name = "Ansicht_3D_RadioButton"; this.Ansicht_3D_RadioButton.TabIndex = 3;
			this.Ansicht_3D_RadioButton.Click += new System.EventHandler(this.Ebenen_Darstellung_RadioButton_Click);
			this.Form1_3D_RadioButton.Location = new System.Drawing.Point(12, 134); this.Form1_3D_RadioButton.Size = new System.Drawing.Size(190, 22);
			this.Form1_3D_RadioButton.Name = "Form1_3D_RadioButton"; this.Form1_3D_RadioButton.TabIndex = 4;
			this.Form1_3D_RadioButton.Click += new System.EventHandler(this.Ebenen_Darstellung_RadioButton_Click);
			this.Form2_3D_RadioButton.Location = new System.Drawing.Point(12, 162); this.Form2_3D_RadioButton.Size = new System.Drawing.Size(190, 22);
			this.Form2_3D_RadioButton.Name = "Form2_3D_RadioButton"; this.Form2_3D_RadioButton.TabIndex = 5;
			this.Form2_3D_RadioButton.Click += new System.EventHandler(this.Ebenen_Darstellung_RadioButton_Click);
			this.nur_Konturen_CheckBox.Location = new System.Drawing.Point(20, 210); this.nur_Konturen_CheckBox.Size = new System.Drawing.Size(198, 22);
			this.nur_Konturen_CheckBox.Name = "nur_Konturen_CheckBox"; this.nur_Konturen_CheckBox.TabIndex = 1;
			this.nur_Konturen_CheckBox.Click += new System.EventHandler(this.nur_Konturen_CheckBox_Click);
			this.Ebenen_SW_GroupBox.Controls.Add(this.Ebenen_SW_TextBox);
			this.Ebenen_SW_GroupBox.Controls.Add(this.Ebenen_SW_ScrollBar);
			this.Ebenen_SW_GroupBox.Location = new System.Drawing.Point(226, 8); this.Ebenen_SW_GroupBox.Size = new System.Drawing.Size(298, 60);
			this.Ebenen_SW_GroupBox.Name = "Ebenen_SW_GroupBox"; this.Ebenen_SW_GroupBox.TabIndex = 2; this.Ebenen_SW_GroupBox.TabStop = false;
			this.Ebenen_SW_TextBox.Location = new System.Drawing.Point(10, 24); this.Ebenen_SW_TextBox.Size = new System.Drawing.Size(50, 20);
			this.Ebenen_SW_TextBox.Name = "Ebenen_SW_TextBox"; this.Ebenen_SW_TextBox.TabIndex = 0; this.Ebenen_SW_TextBox.MaxLength = 4;
			this.Ebenen_SW_TextBox.LostFocus += new System.EventHandler(this.Ebenen_SW_TextBox_LostFocus);
			this.Ebenen_SW_ScrollBar.Location = new System.Drawing.Point(66, 24); this.Ebenen_SW_ScrollBar.Size = new System.Drawing.Size(222, 20);
			this.Ebenen_SW_ScrollBar.Name = "Ebenen_SW_ScrollBar"; this.Ebenen_SW_ScrollBar.TabIndex = 1;
			this.Ebenen_SW_ScrollBar.Minimum = 0; this.Ebenen_SW_ScrollBar.Maximum = 100; this.Ebenen_SW_ScrollBar.LargeChange = 1; this.Ebenen_SW_ScrollBar.SmallChange = 1;
			this.Ebenen_SW_ScrollBar.ValueChanged += new System.EventHandler(this.Ebenen_SW_ScrollBar_ValueChanged);
			this.Ebenen_MZ_GroupBox.Controls.Add(this.Ebenen_MZ_TextBox);
			this.Ebenen_MZ_GroupBox.Controls.Add(this.Ebenen_MZ_ScrollBar);
			this.Ebenen_MZ_GroupBox.Location = new System.Drawing.Point(226, 76); this.Ebenen_MZ_GroupBox.Size = new System.Drawing.Size(298, 60);
			this.Ebenen_MZ_GroupBox.Name = "Ebenen_MZ_GroupBox"; this.Ebenen_MZ_GroupBox.TabIndex = 3; this.Ebenen_MZ_GroupBox.TabStop = false;
			this.Ebenen_MZ_TextBox.Location = new System.Drawing.Point(10, 24); this.Ebenen_MZ_TextBox.Size = new System.Drawing.Size(50, 20);
			this.Ebenen_MZ_TextBox.Name = "Ebenen_MZ_TextBox"; this.Ebenen_MZ_TextBox.TabIndex = 0; this.Ebenen_MZ_TextBox.MaxLength = 6;
			this.Ebenen_MZ_TextBox.LostFocus += new System.EventHandler(this.Ebenen_MZ_TextBox_LostFocus);
			// Maximum 1000 + LargeChange - 1: 1000 ms ist mit der Maus erreichbar.
			this.Ebenen_MZ_ScrollBar.Location = new System.Drawing.Point(66, 24); this.Ebenen_MZ_ScrollBar.Size = new System.Drawing.Size(222, 20);
			this.Ebenen_MZ_ScrollBar.Name = "Ebenen_MZ_ScrollBar"; this.Ebenen_MZ_ScrollBar.TabIndex = 1;
			this.Ebenen_MZ_ScrollBar.Minimum = 0; this.Ebenen_MZ_ScrollBar.Maximum = 1009; this.Ebenen_MZ_ScrollBar.LargeChange = 10; this.Ebenen_MZ_ScrollBar.SmallChange = 1;
			this.Ebenen_MZ_ScrollBar.ValueChanged += new System.EventHandler(this.Ebenen_MZ_ScrollBar_ValueChanged);
			this.Ebenen_TabPage.Controls.Add(this.Darstellung_GroupBox);
			this.Ebenen_TabPage.Controls.Add(this.nur_Konturen_CheckBox);
			this.Ebenen_TabPage.Controls.Add(this.Ebenen_SW_GroupBox);
			this.Ebenen_TabPage.Controls.Add(this.Ebenen_MZ_GroupBox);
			//
			// Grafik_3D_TabPage
			//
			this.Raumgrafik_GroupBox.Controls.Add(this.kein_Raum_RadioButton);
			this.Raumgrafik_GroupBox.Controls.Add(this.Raum1_RadioButton);
			this.Raumgrafik_GroupBox.Controls.Add(this.Raum2_RadioButton);
			this.Raumgrafik_GroupBox.Controls.Add(this.Raum3_RadioButton);
			this.Raumgrafik_GroupBox.Location = new System.Drawing.Point(8, 8); this.Raumgrafik_GroupBox.Size = new System.Drawing.Size(210, 134);
			this.Raumgrafik_GroupBox.Name = "Raumgrafik_GroupBox"; this.Raumgrafik_GroupBox.TabIndex = 0; this.Raumgrafik_GroupBox.TabStop = false;
			this.kein_Raum_RadioButton.Location = new System.Drawing.Point(12, 22); this.kein_Raum_RadioButton.Size = new System.Drawing.Size(190, 22);
			this.kein_Raum_RadioButton.Name = "kein_Raum_RadioButton"; this.kein_Raum_RadioButton.TabIndex = 0;
			this.kein_Raum_RadioButton.Click += new System.EventHandler(this.Raumgrafik_RadioButton_Click);
			this.Raum1_RadioButton.Location = new System.Drawing.Point(12, 48); this.Raum1_RadioButton.Size = new System.Drawing.Size(190, 22);
			this.Raum1_RadioButton.Name = "Raum1_RadioButton"; this.Raum1_RadioButton.TabIndex = 1;
			this.Raum1_RadioButton.Click += new System.EventHandler(this.Raumgrafik_RadioButton_Click);
			this.Raum2_RadioButton.Location = new System.Drawing.Point(12, 74); this.Raum2_RadioButton.Size = new System.Drawing.Size(190, 22);
			this.Raum2_RadioButton.Name = "Raum2_RadioButton"; this.Raum2_RadioButton.TabIndex = 2;
			this.Raum2_RadioButton.Click += new System.EventHandler(this.Raumgrafik_RadioButton_Click);
			this.Raum3_RadioButton.Location = new System.Drawing.Point(12, 100); this.Raum3_RadioButton.Size = new System.Drawing.Size(190, 22);
			this.Raum3_RadioButton.Name = "Raum3_RadioButton"; this.Raum3_RadioButton.TabIndex = 3;
			this.Raum3_RadioButton.Click += new System.EventHandler(this.Raumgrafik_RadioButton_Click);
			this.Raumgrafik_Farbwechsel_CheckBox.Location = new System.Drawing.Point(20, 150); this.Raumgrafik_Farbwechsel_CheckBox.Size = new System.Drawing.Size(420, 22);
			this.Raumgrafik_Farbwechsel_CheckBox.Name = "Raumgrafik_Farbwechsel_CheckBox"; this.Raumgrafik_Farbwechsel_CheckBox.TabIndex = 1;
			this.Raumgrafik_Farbwechsel_CheckBox.Click += new System.EventHandler(this.Grafik_3D_CheckBox_Click);
			this.Umgebungslicht_GroupBox.Controls.Add(this.Umgebungslicht_TextBox);
			this.Umgebungslicht_GroupBox.Controls.Add(this.Umgebungslicht_ScrollBar);
			this.Umgebungslicht_GroupBox.Controls.Add(this.Lichtsensor_CheckBox);
			this.Umgebungslicht_GroupBox.Location = new System.Drawing.Point(226, 8); this.Umgebungslicht_GroupBox.Size = new System.Drawing.Size(298, 90);
			this.Umgebungslicht_GroupBox.Name = "Umgebungslicht_GroupBox"; this.Umgebungslicht_GroupBox.TabIndex = 2; this.Umgebungslicht_GroupBox.TabStop = false;
			this.Umgebungslicht_TextBox.Location = new System.Drawing.Point(10, 24); this.Umgebungslicht_TextBox.Size = new System.Drawing.Size(50, 20);
			this.Umgebungslicht_TextBox.Name = "Umgebungslicht_TextBox"; this.Umgebungslicht_TextBox.TabIndex = 0; this.Umgebungslicht_TextBox.MaxLength = 3;
			this.Umgebungslicht_TextBox.LostFocus += new System.EventHandler(this.Umgebungslicht_TextBox_LostFocus);
			this.Umgebungslicht_ScrollBar.Location = new System.Drawing.Point(66, 24); this.Umgebungslicht_ScrollBar.Size = new System.Drawing.Size(222, 20);
			this.Umgebungslicht_ScrollBar.Name = "Umgebungslicht_ScrollBar"; this.Umgebungslicht_ScrollBar.TabIndex = 1;
			this.Umgebungslicht_ScrollBar.Minimum = 0; this.Umgebungslicht_ScrollBar.Maximum = 270; this.Umgebungslicht_ScrollBar.LargeChange = 16; this.Umgebungslicht_ScrollBar.SmallChange = 1;
			this.Umgebungslicht_ScrollBar.ValueChanged += new System.EventHandler(this.Umgebungslicht_ScrollBar_ValueChanged);
			this.Lichtsensor_CheckBox.Location = new System.Drawing.Point(10, 56); this.Lichtsensor_CheckBox.Size = new System.Drawing.Size(280, 22);
			this.Lichtsensor_CheckBox.Name = "Lichtsensor_CheckBox"; this.Lichtsensor_CheckBox.TabIndex = 2;
			this.Lichtsensor_CheckBox.Click += new System.EventHandler(this.Grafik_3D_CheckBox_Click);
			this.Grafik_3D_TabPage.Controls.Add(this.Raumgrafik_GroupBox);
			this.Grafik_3D_TabPage.Controls.Add(this.Raumgrafik_Farbwechsel_CheckBox);
			this.Grafik_3D_TabPage.Controls.Add(this.Umgebungslicht_GroupBox);
			//
			// Klanggrafik_TabPage
			//
			this.Klanggrafik_CheckBox.Location = new System.Drawing.Point(12, 12); this.Klanggrafik_CheckBox.Size = new System.Drawing.Size(300, 22);
			this.Klanggrafik_CheckBox.Name = "Klanggrafik_CheckBox"; this.Klanggrafik_CheckBox.TabIndex = 0;
			this.Klanggrafik_CheckBox.Click += new System.EventHandler(this.Klanggrafik_CheckBox_Click);
			this.Sound_Bewegung_CheckBox.Location = new System.Drawing.Point(12, 40); this.Sound_Bewegung_CheckBox.Size = new System.Drawing.Size(300, 22);
			this.Sound_Bewegung_CheckBox.Name = "Sound_Bewegung_CheckBox"; this.Sound_Bewegung_CheckBox.TabIndex = 1;
			this.Sound_Bewegung_CheckBox.Click += new System.EventHandler(this.Klanggrafik_CheckBox_Click);
			this.Leerfeldpunkt_CheckBox.Location = new System.Drawing.Point(12, 68); this.Leerfeldpunkt_CheckBox.Size = new System.Drawing.Size(300, 22);
			this.Leerfeldpunkt_CheckBox.Name = "Leerfeldpunkt_CheckBox"; this.Leerfeldpunkt_CheckBox.TabIndex = 2;
			this.Leerfeldpunkt_CheckBox.Click += new System.EventHandler(this.Klanggrafik_CheckBox_Click);
			this.Positionen_GroupBox.Controls.Add(this.X_Label);
			this.Positionen_GroupBox.Controls.Add(this.Y_Label);
			this.Positionen_GroupBox.Controls.Add(this.Z_Label);
			this.Positionen_GroupBox.Controls.Add(this.Sounds_Label);
			this.Positionen_GroupBox.Controls.Add(this.Sounds_X_Label);
			this.Positionen_GroupBox.Controls.Add(this.Sounds_Y_Label);
			this.Positionen_GroupBox.Controls.Add(this.Sounds_Z_Label);
			this.Positionen_GroupBox.Controls.Add(this.Zuhörer_Label);
			this.Positionen_GroupBox.Controls.Add(this.Zuhörer_X_Label);
			this.Positionen_GroupBox.Controls.Add(this.Zuhörer_Y_Label);
			this.Positionen_GroupBox.Controls.Add(this.Zuhörer_Z_Label);
			this.Positionen_GroupBox.Location = new System.Drawing.Point(8, 102); this.Positionen_GroupBox.Size = new System.Drawing.Size(320, 96);
			this.Positionen_GroupBox.Name = "Positionen_GroupBox"; this.Positionen_GroupBox.TabIndex = 3; this.Positionen_GroupBox.TabStop = false;
			this.X_Label.Location = new System.Drawing.Point(120, 18); this.X_Label.Size = new System.Drawing.Size(60, 18); this.X_Label.Name = "X_Label"; this.X_Label.Text = "X";
			this.Y_Label.Location = new System.Drawing.Point(184, 18); this.Y_Label.Size = new System.Drawing.Size(60, 18); this.Y_Label.Name = "Y_Label"; this.Y_Label.Text = "Y";
			this.Z_Label.Location = new System.Drawing.Point(248, 18); this.Z_Label.Size = new System.Drawing.Size(60, 18); this.Z_Label.Name = "Z_Label"; this.Z_Label.Text = "Z";
			this.Sounds_Label.Location = new System.Drawing.Point(10, 40); this.Sounds_Label.Size = new System.Drawing.Size(106, 18); this.Sounds_Label.Name = "Sounds_Label";
			this.Sounds_X_Label.Location = new System.Drawing.Point(120, 40); this.Sounds_X_Label.Size = new System.Drawing.Size(60, 18); this.Sounds_X_Label.Name = "Sounds_X_Label"; this.Sounds_X_Label.Text = "0";
			this.Sounds_Y_Label.Location = new System.Drawing.Point(184, 40); this.Sounds_Y_Label.Size = new System.Drawing.Size(60, 18); this.Sounds_Y_Label.Name = "Sounds_Y_Label"; this.Sounds_Y_Label.Text = "0";
			this.Sounds_Z_Label.Location = new System.Drawing.Point(248, 40); this.Sounds_Z_Label.Size = new System.Drawing.Size(60, 18); this.Sounds_Z_Label.Name = "Sounds_Z_Label"; this.Sounds_Z_Label.Text = "0";
			this.Zuhörer_Label.Location = new System.Drawing.Point(10, 66); this.Zuhörer_Label.Size = new System.Drawing.Size(106, 18); this.Zuhörer_Label.Name = "Zuhörer_Label";
			this.Zuhörer_X_Label.Location = new System.Drawing.Point(120, 66); this.Zuhörer_X_Label.Size = new System.Drawing.Size(60, 18); this.Zuhörer_X_Label.Name = "Zuhörer_X_Label"; this.Zuhörer_X_Label.Text = "0";
			this.Zuhörer_Y_Label.Location = new System.Drawing.Point(184, 66); this.Zuhörer_Y_Label.Size = new System.Drawing.Size(60, 18); this.Zuhörer_Y_Label.Name = "Zuhörer_Y_Label"; this.Zuhörer_Y_Label.Text = "0";
			this.Zuhörer_Z_Label.Location = new System.Drawing.Point(248, 66); this.Zuhörer_Z_Label.Size = new System.Drawing.Size(60, 18); this.Zuhörer_Z_Label.Name = "Zuhörer_Z_Label"; this.Zuhörer_Z_Label.Text = "0";
			this.Klanggrafik_TabPage.Controls.Add(this.Klanggrafik_CheckBox);
			this.Klanggrafik_TabPage.Controls.Add(this.Sound_Bewegung_CheckBox);
			this.Klanggrafik_TabPage.Controls.Add(this.Leerfeldpunkt_CheckBox);
			this.Klanggrafik_TabPage.Controls.Add(this.Positionen_GroupBox);
			//
			// DARSTELLUNG_DIALOG
			//
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
			this.ClientSize = new System.Drawing.Size(556, 390);
			this.Controls.Add(this.tabControl1);
			this.Controls.Add(this.OK);
			this.Controls.Add(this.Abbrechen);
			this.Controls.Add(this.Hilfe);
			this.CancelButton = this.Abbrechen;
			this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
			this.MaximizeBox = false; this.MinimizeBox = false; this.ShowInTaskbar = false;
			this.Name = "DARSTELLUNG_DIALOG"; this.Text = "Darstellung";
			this.Load += new System.EventHandler(this.LoadHandler);
			this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.DARSTELLUNG_DIALOG_FormClosing);
			this.FormClosed += new System.Windows.Forms.FormClosedEventHandler(this.DARSTELLUNG_DIALOG_FormClosed);
			this.HelpRequested += new System.Windows.Forms.HelpEventHandler(this.DARSTELLUNG_DIALOG_HelpRequested);
			this.tabControl1.ResumeLayout(false);
			this.ResumeLayout(false);
		}
		#endregion
	}
}
