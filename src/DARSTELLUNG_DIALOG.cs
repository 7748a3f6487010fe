/*
 * Partial Windows Forms dialog class with several tab pages that lets the user change display
 * settings held in CL3DGlobals, and undo them with Cancel. LoadHandler switches to the UI thread,
 * fills captions and tooltips for the active language, and runs each tab's Init method. While
 * Darstellungdialog_Init is still false, those Init methods copy the live values into the
 * Abbr-prefixed fields. Control handlers write changes straight into CL3DGlobals between
 * BGlobals.BPrj.ThreadSynchroStart and ThreadSynchroEnde. OK keeps the changes, and Cancel copies
 * the Abbr values back; both then close the form, and FormClosing clears the owner's reference and
 * the init flag.
 */
using System;
using System.Windows.Forms;
using System.Drawing;

namespace CL3D
{
    /// <summary>
    /// Zusammenfassung für DARSTELLUNG_DIALOG.
    /// </summary>
    public partial class DARSTELLUNG_DIALOG : System.Windows.Forms.Form
    {
        /// <summary>
        /// Runs on first load and again on each language switch. The first call creates the tooltip
        /// and help provider, and later calls only refresh texts and control values. Owner must
        /// already be set, because Owner.Icon and Owner.Text are read here; any exception goes to
        /// the project's exception log.
        /// </summary>
        public void LoadHandler(object sender, System.EventArgs e)
        {
            try
            {
                if (this.InvokeRequired)
                {
                    // BeginInvoke queues the same call with the same sender and args on the UI
                    // thread and returns at once, so everything below only ever runs on the UI
                    // thread.
                    this.BeginInvoke(new LoadHandlerDelegate(LoadHandler), new object[] { sender, e });
                    return;
                }

                // The language settings are 1-based and the text tables 0-based, so User_Language
                // 1 reads row 0. A Help_Language of 7 gives helplang 6, which is above 5, so help
                // texts fall back to the user language row; Help_Language 6 gives 5 and is kept.
                userlang = BGlobals.User_Language - 1;
                helplang = BGlobals.Help_Language - 1;
                if (helplang > 5) helplang = userlang;
                // A null DialogToolTip marks the first pass, so the tooltip and help provider are
                // created only once per form instance.
                if (DialogToolTip == null) // Erste Initialisierung.
                {
                    // Reopens the tab that OKButton_Click last stored. The SelectedIndexChanged
                    // event this raises returns early, because Darstellungdialog_Init is still
                    // false here.
                    tabControl1.SelectedIndex = CL3DGlobals.DarstellungDialogSeite;
                    Icon = Owner.Icon;
                    DialogToolTip = new System.Windows.Forms.ToolTip();
                    DialogToolTip.AutoPopDelay = 5000;
                    DialogToolTip.InitialDelay = 500;
                    DialogToolTip.ReshowDelay = 500;
                    DialogToolTip.ShowAlways = true;
                    DialogHilfe = new System.Windows.Forms.HelpProvider();
                }
                // Die folgenden Initialisierungen laufen bei jeder Sprachumschaltung.
                // Allgemeines
                Text = DD_Texte.Dialogtexte[userlang, 0] + Owner.Text;
                Grafik_TabPage.Text = DD_Texte.Dialogtexte[userlang, 1];
                // The 3D page reuses the caption at column 1 with a fixed prefix, so it has no
                // text entry of its own.
                Grafik_3D_TabPage.Text = "3D-" + DD_Texte.Dialogtexte[userlang, 1];
                Farben_TabPage.Text = DD_Texte.Dialogtexte[userlang, 2];
                Palette_TabPage.Text = DD_Texte.Dialogtexte[userlang, 3];
                Ebenen_TabPage.Text = DD_Texte.Dialogtexte[userlang, 4];
                Klanggrafik_TabPage.Text = DD_Texte.Dialogtexte[userlang, 5];
                // In Basistexte, the third index 0 holds the button caption and index 1 its
                // tooltip.
                OK.Text = DD_Texte.Basistexte[userlang, 0, 0];
                DialogToolTip.SetToolTip(OK, DD_Texte.Basistexte[userlang, 0, 1]);
                Abbrechen.Text = DD_Texte.Basistexte[userlang, 1, 0];
                DialogToolTip.SetToolTip(Abbrechen, DD_Texte.Basistexte[userlang, 1, 1]);
                Hilfe.Text = DD_Texte.Basistexte[userlang, 2, 0];
                DialogToolTip.SetToolTip(Hilfe, DD_Texte.Basistexte[userlang, 2, 1]);
                // Initialisierungen
                Grafik_Init(true, true);
                Grafik_3D_Init(true, true);
                Farben_Init(true, true);
                Palette_Init(true, true, true);
                Ebenen_Init(true, true);
                Klanggrafik_Init(true, true);
                // The flag is set only after all Init calls, so on the first pass they still see
                // false and take their Abbr snapshots, while later language switches leave the
                // snapshots alone. TabControl1_SelectedIndexChanged also does nothing until this
                // is true.
                CL3DGlobals.Darstellungdialog_Init = true;
            }
            catch (Exception ex)
            {
                BGlobals.BPrj.Ausnahmeprotokollierung(ex, true);
            }
        }

        /// <summary>
        /// Handles F1 and the title-bar help button. It finds the control the request is about,
        /// shows its help string from DialogHilfe in a MessageBox, or shows the generic text
        /// Dialogtexte[helplang, 6] when that string is empty.
        /// </summary>
        private void DARSTELLUNG_DIALOG_HelpRequested(object sender, System.Windows.Forms.HelpEventArgs hea)
        {
            Control ctl = null;
            System.Windows.Forms.TabPage aktive_Seite = tabControl1.SelectedTab;
            // Control.MousePosition is in screen coordinates; converting it to the selected page's
            // client coordinates lets the ClientRectangle test below decide whether the pointer is
            // over the page.
            Point mousePos = aktive_Seite.PointToClient(Control.MousePosition); // MousePosition ist systemweit.
            // With no mouse button down, the request is treated as coming from the keyboard, and
            // the focused control is used.
            if (MouseButtons == MouseButtons.None) // Tastatureingabe
            {
                ctl = ActiveControl; // Den jeweils aktiven Controller holen für kontextbezogenen HilfeString.
            }
            else if (aktive_Seite.ClientRectangle.Contains(mousePos)) // Mauseingabe im Tab
            {
                // Suche: Die komplette d.h. unterste Kette aller Controls zum Controller im Tab mit dem MousePosition-Pointer holen.
                try
                {
                    // Searches two levels deep: first the page's child under the pointer (for
                    // example a group box), then that child's own child. The inner control is used
                    // only if it has a non-empty help string. If no child lies under the pointer,
                    // ctl is null and the next call throws; the empty catch keeps whatever ctl was
                    // found.
                    ctl = aktive_Seite.GetChildAtPoint(mousePos);
                    mousePos = ctl.PointToClient(Control.MousePosition);
                    Control ctl2 = ctl.GetChildAtPoint(mousePos);
                    String HelpString = DialogHilfe.GetHelpString(ctl2);
                    if (HelpString.Length > 0) ctl = ctl2;
                }
                catch { }
            }
            else // Mauseingabe außerhalb Tab
            {
                // Kein Control im Tab, dann Suche auf der Form.
                mousePos = PointToClient(hea.MousePos);
                // Here the pointer position comes from the event arguments, which are also in
                // screen coordinates.
                ctl = GetChildAtPoint(mousePos);
            }
            try
            {
                // A help string set with SetShowHelp false is not shown by the provider itself, so
                // this is the only place it reaches the user.
                String helpstring = DialogHilfe.GetHelpString(ctl);
                if (helpstring.Length > 0)
                    MessageBox.Show(helpstring, CLIFE3D_TEXTE.ProjektTexte[helplang, 0], MessageBoxButtons.OK, MessageBoxIcon.Information, MessageBoxDefaultButton.Button1);
                else
                    MessageBox.Show(DD_Texte.Dialogtexte[helplang, 6], CLIFE3D_TEXTE.ProjektTexte[helplang, 0], MessageBoxButtons.OK, MessageBoxIcon.Information, MessageBoxDefaultButton.Button1);
            }
            catch
            {
                // When the lookup throws, the generic text is shown only if a control was found,
                // so the request can end with no message at all.
                if (ctl != null)
                    MessageBox.Show(DD_Texte.Dialogtexte[helplang, 6], CLIFE3D_TEXTE.ProjektTexte[helplang, 0], MessageBoxButtons.OK, MessageBoxIcon.Information, MessageBoxDefaultButton.Button1);
            }
            // Marking the request as handled keeps it from being passed on to parent controls.
            hea.Handled = true;
            return;
        }

        /// <summary>
        /// Runs for the close box and for OK and Cancel, since both call Close. Clearing the flag
        /// makes the next LoadHandler take fresh Abbr snapshots, so a later Cancel returns to the
        /// values at that opening.
        /// </summary>
        protected void DARSTELLUNG_DIALOG_FormClosing(object sender, System.Windows.Forms.FormClosingEventArgs e)
        {
            // Referenzzeiger im Color3DLIFE auf null setzen.
            CL3DGlobals.Color3DLIFE.Darstellung_Dialog = null;
            CL3DGlobals.Darstellungdialog_Init = false; // auch beim Schließkreuz: nächstes Öffnen nimmt neue Abbrechen-Werte
        }

        /// <summary>
        /// Disposes the tooltip and help provider that LoadHandler created, then the form itself,
        /// so a closed instance cannot be shown again.
        /// </summary>
        protected void DARSTELLUNG_DIALOG_FormClosed(object sender, System.Windows.Forms.FormClosedEventArgs e)
        {
            DialogToolTip.Dispose();
            DialogHilfe.Dispose();
            Dispose();
        }

        /// <summary>
        /// Ignored until LoadHandler has finished. Page 0 resyncs the palette list box with the
        /// global index, which may have been changed from another page. Page 2 reruns Palette_Init
        /// with its first and third flags set and its second flag cleared.
        /// </summary>
        private void TabControl1_SelectedIndexChanged(object sender, System.EventArgs e)
        {
            if (!CL3DGlobals.Darstellungdialog_Init) return;
            if (tabControl1.SelectedIndex == 0) Paletten_ListBox.SelectedIndex = CL3DGlobals.PalettenListenIndex;
            else if (tabControl1.SelectedIndex == 2) Palette_Init(true, false, true); // ToolString hierzu in Palette_Init
        }

        /// <summary>
        /// The live settings are already applied as controls change, so OK only stores the current
        /// page for the next opening and closes. FormClosing clears the flag again.
        /// </summary>
        private void OKButton_Click(object sender, System.EventArgs e)
        {
            // Close() Aufruf: OK-Button und Form-Abbrechen-Kreuz
            try
            {
                CL3DGlobals.DarstellungDialogSeite = tabControl1.SelectedIndex;
                CL3DGlobals.Darstellungdialog_Init = false;
                Close();
            }
            catch (Exception ex)
            {
                BGlobals.BPrj.Ausnahmeprotokollierung(ex, true);
            }
        }

        /// <summary>
        /// Restores every Abbr snapshot under the thread lock. Close and ThreadSynchroEnde sit in
        /// the finally block, so the dialog closes and the lock is released even when a restore
        /// step throws. Close therefore runs FormClosing while the lock is still held.
        /// </summary>
        private void AbbrechenButton_Click(object sender, System.EventArgs e)
        {
            try
            {
                BGlobals.BPrj.ThreadSynchroStart();
                // Alte Einstellungen wiederherstellen.
                // Grafik-TabPage
                CL3DGlobals.Grafikmodus = CL3DGlobals.AbbrGrafikmodus; // Vor Zellen_d setzen wg. Skalierung
                CL3DGlobals.Zellen_d = CL3DGlobals.AbbrZellen_d;
                CL3DGlobals.ZPGrvar = CL3DGlobals.AbbrZPGrvar;
                CL3DGlobals.ZPGrkleiner1 = CL3DGlobals.AbbrZPGrkleiner1;
                CL3DGlobals.Dezimaler_Z_d = CL3DGlobals.AbbrDezimaler_Z_d;
                // Recomputes the derived size indices from the restored Zellen_d. It must come
                // after Grafikmodus, Zellen_d, ZPGrvar and Dezimaler_Z_d are restored, because it
                // reads them.
                CL3DGlobals.Color3DLIFE.CL3DProcs.Zellen_d_Array_Index(0);
                CL3DGlobals.PalettenListenIndex = CL3DGlobals.AbbrPalettenListenIndex;
                // s.a. Anfangswerte in CLIFE3D_GLOBALS
                if (CL3DGlobals.PalettenListenIndex < 4)
                {
                    CL3DGlobals.Farbschrw_rot = CL3DGlobals.Farbschrw_gruen = CL3DGlobals.Farbschrw_blau = 12;
                    CL3DGlobals.eine_Grundfarbe = false;
                    CL3DGlobals.Grundfarben_fortlaufend = false;
                }
                else
                {
                    Palettenwerte(CL3DGlobals.ZellenPal, ref CL3DGlobals.eine_Grundfarbe, ref CL3DGlobals.Farbschrw_rot, ref CL3DGlobals.Farbschrw_gruen, ref CL3DGlobals.Farbschrw_blau);
                    CL3DGlobals.Grundfarben_fortlaufend = false;
                }
                // Farben-TabPage
                CL3DGlobals.Farbmodus = CL3DGlobals.AbbrFarbmodus;
                CL3DGlobals.Farbwechsel = CL3DGlobals.AbbrFarbwechsel;
                CL3DGlobals.bunte_Generationen = CL3DGlobals.Abbrbunte_Generationen;
                CL3DGlobals.Farbmischung = CL3DGlobals.AbbrFarbmischung;
                CL3DGlobals.Farbanzahl = CL3DGlobals.AbbrFarbanzahl;
                CL3DGlobals.Farbschrw_rot = CL3DGlobals.AbbrFarbschrw_rot;
                CL3DGlobals.Farbschrw_gruen = CL3DGlobals.AbbrFarbschrw_gruen;
                CL3DGlobals.Farbschrw_blau = CL3DGlobals.AbbrFarbschrw_blau;
                CL3DGlobals.eine_Grundfarbe = CL3DGlobals.Abbreine_Grundfarbe;
                CL3DGlobals.Grundfarben_fortlaufend = CL3DGlobals.AbbrGrundfarben_fortlaufend;
                CL3DGlobals.WindowsFarbendialog = CL3DGlobals.AbbrWindowsFarbendialog;
                // Palette-TabPage
                CL3DGlobals.PalettenListenIndex = CL3DGlobals.AbbrPalettenListenIndex;
                // Copies indices 0 through 258, which is 259 entries, so both arrays must hold at
                // least that many.
                for (int i = 0; i <= 258; i++) CL3DGlobals.ZPalAnwender[i] = CL3DGlobals.AbbrGesamtZPalAnwender[i]; // Anwenderpalette immer wiederherstellen.
                // Ebenen-TabPage
                CL3DGlobals.Ausgabezwang = true; // Ob Ebenendarstellungsänderung oder nicht soll auf jeden Fall aktualisiert werden.
                CL3DGlobals.Ebenen_Darstellung = CL3DGlobals.AbbrEbenen_Darst;
                CL3DGlobals.nur_Konturen = CL3DGlobals.Abbrnur_Konturen;
                CL3DGlobals.Ebenen_Mindestzeit = CL3DGlobals.AbbrEbenen_MZ;
                CL3DGlobals.Ebenen_Schrittweite = CL3DGlobals.AbbrEbenen_SW;
                // Grafik3D-TabPage
                CL3DGlobals.Raumgrafik = CL3DGlobals.AbbrRaumgrafik;
                CL3DGlobals.Raumgrafik_Farbwechsel = CL3DGlobals.AbbrRaumgrafik_Farbwechsel;
                CL3DGlobals.Umgebungslichtwert = CL3DGlobals.AbbrUmgebungslichtwert;
                CL3DGlobals.Lichtsensor_aktiv = CL3DGlobals.AbbrLichtsensor_aktiv;
                // Klanggrafik-TabPage
                CL3DGlobals.Klanggrafik = CL3DGlobals.AbbrKlanggrafik;
                CL3DGlobals.Sound_Bewegung = CL3DGlobals.AbbrSound_Bewegung;
                CL3DGlobals.Leerfeldpunkt = CL3DGlobals.AbbrLeerfeldpunkt;
                // Cleared before Close, so anything that runs during closing already sees the
                // dialog as not initialised.
                CL3DGlobals.Darstellungdialog_Init = false;
            }
            catch (Exception ex)
            {
                BGlobals.BPrj.Ausnahmeprotokollierung(ex, true);
            }
            finally
            {
                Close();
                BGlobals.BPrj.ThreadSynchroEnde();
            }
        }

        /// <summary>
        /// Opens the help file topic for the selected page. Help_Language 1 to 7 picks one of seven
        /// help files, and each page has its own topic. Any other language value returns without
        /// help, and a page not listed here shows nothing.
        /// </summary>
        private void HilfeButton_Click(object sender, System.EventArgs e)
        {
            TabPage aktive_Seite = tabControl1.SelectedTab;
            if (aktive_Seite == Grafik_TabPage)
            {
                // The default label comes first, but that changes nothing: only values outside 1
                // to 7 reach it and return.
                switch (BGlobals.Help_Language)
                {
                    default: return; // Unknown - no help file.
                    case 1: Help.ShowHelp(this, "Universum_des_Lebens_7_0_Deutsch.chm", "html/clif8vcj.htm"); break; // German
                    case 2: Help.ShowHelp(this, "Universum_des_Lebens_7_0_English.chm", "html/clif8vcj.htm"); break; // English
                    case 3: Help.ShowHelp(this, "Universum_des_Lebens_7_0_Spanish.chm", "html/clif8vcj.htm"); break; // Spanish
                    case 4: Help.ShowHelp(this, "Universum_des_Lebens_7_0_Portuguese.chm", "html/clif8vcj.htm"); break; // Portuguese
                    case 5: Help.ShowHelp(this, "Universum_des_Lebens_7_0_Italian.chm", "html/clif8vcj.htm"); break; // Italian
                    case 6: Help.ShowHelp(this, "Universum_des_Lebens_7_0_French.chm", "html/clif8vcj.htm"); break; // French
                    // Value 7 selects the separate help file; in LoadHandler, this same value
                    // makes helplang fall back to the user language for help texts.
                    case 7: Help.ShowHelp(this, "Universum_des_Lebens_7_0_other.chm", "html/clif8vcj.htm"); break; // other
                }
            }
            else if (aktive_Seite == Farben_TabPage)
            {
                switch (BGlobals.Help_Language)
                {
                    default: return; // Unknown - no help file.
                    case 1: Help.ShowHelp(this, "Universum_des_Lebens_7_0_Deutsch.chm", "html/clif4ysz.htm"); break; // German
                    case 2: Help.ShowHelp(this, "Universum_des_Lebens_7_0_English.chm", "html/clif4ysz.htm"); break; // English
                    case 3: Help.ShowHelp(this, "Universum_des_Lebens_7_0_Spanish.chm", "html/clif4ysz.htm"); break; // Spanish
                    case 4: Help.ShowHelp(this, "Universum_des_Lebens_7_0_Portuguese.chm", "html/clif4ysz.htm"); break; // Portuguese
                    case 5: Help.ShowHelp(this, "Universum_des_Lebens_7_0_Italian.chm", "html/clif4ysz.htm"); break; // Italian
                    case 6: Help.ShowHelp(this, "Universum_des_Lebens_7_0_French.chm", "html/clif4ysz.htm"); break; // French
                    case 7: Help.ShowHelp(this, "Universum_des_Lebens_7_0_other.chm", "html/clif4ysz.htm"); break; // other
                }
            }
            else if (aktive_Seite == Palette_TabPage)
            {
                switch (BGlobals.Help_Language)
                {
                    default: return; // Unknown - no help file.
                    case 1: Help.ShowHelp(this, "Universum_des_Lebens_7_0_Deutsch.chm", "html/clif1zdw.htm"); break; // German
                    case 2: Help.ShowHelp(this, "Universum_des_Lebens_7_0_English.chm", "html/clif1zdw.htm"); break; // English
                    case 3: Help.ShowHelp(this, "Universum_des_Lebens_7_0_Spanish.chm", "html/clif1zdw.htm"); break; // Spanish
                    case 4: Help.ShowHelp(this, "Universum_des_Lebens_7_0_Portuguese.chm", "html/clif1zdw.htm"); break; // Portuguese
                    case 5: Help.ShowHelp(this, "Universum_des_Lebens_7_0_Italian.chm", "html/clif1zdw.htm"); break; // Italian
                    case 6: Help.ShowHelp(this, "Universum_des_Lebens_7_0_French.chm", "html/clif1zdw.htm"); break; // French
                    case 7: Help.ShowHelp(this, "Universum_des_Lebens_7_0_other.chm", "html/clif1zdw.htm"); break; // other
                }
            }
            else if (aktive_Seite == Ebenen_TabPage)
            {
                switch (BGlobals.Help_Language)
                {
                    default: return; // Unknown - no help file.
                    case 1: Help.ShowHelp(this, "Universum_des_Lebens_7_0_Deutsch.chm", "html/clifebenen.htm"); break; // German
                    case 2: Help.ShowHelp(this, "Universum_des_Lebens_7_0_English.chm", "html/clifebenen.htm"); break; // English
                    case 3: Help.ShowHelp(this, "Universum_des_Lebens_7_0_Spanish.chm", "html/clifebenen.htm"); break; // Spanish
                    case 4: Help.ShowHelp(this, "Universum_des_Lebens_7_0_Portuguese.chm", "html/clifebenen.htm"); break; // Portuguese
                    case 5: Help.ShowHelp(this, "Universum_des_Lebens_7_0_Italian.chm", "html/clifebenen.htm"); break; // Italian
                    case 6: Help.ShowHelp(this, "Universum_des_Lebens_7_0_French.chm", "html/clifebenen.htm"); break; // French
                    case 7: Help.ShowHelp(this, "Universum_des_Lebens_7_0_other.chm", "html/clifebenen.htm"); break; // other
                }
            }
            else if (aktive_Seite == Grafik_3D_TabPage)
            {
                switch (BGlobals.Help_Language)
                {
                    default: return; // Unknown - no help file.
                    case 1: Help.ShowHelp(this, "Universum_des_Lebens_7_0_Deutsch.chm", "html/clif3dgrafik.htm"); break; // German
                    case 2: Help.ShowHelp(this, "Universum_des_Lebens_7_0_English.chm", "html/clif3dgrafik.htm"); break; // English
                    case 3: Help.ShowHelp(this, "Universum_des_Lebens_7_0_Spanish.chm", "html/clif3dgrafik.htm"); break; // Spanish
                    case 4: Help.ShowHelp(this, "Universum_des_Lebens_7_0_Portuguese.chm", "html/clif3dgrafik.htm"); break; // Portuguese
                    case 5: Help.ShowHelp(this, "Universum_des_Lebens_7_0_Italian.chm", "html/clif3dgrafik.htm"); break; // Italian
                    case 6: Help.ShowHelp(this, "Universum_des_Lebens_7_0_French.chm", "html/clif3dgrafik.htm"); break; // French
                    case 7: Help.ShowHelp(this, "Universum_des_Lebens_7_0_other.chm", "html/clif3dgrafik.htm"); break; // other
                }
            }
            else if (aktive_Seite == Klanggrafik_TabPage)
            {
                switch (BGlobals.Help_Language)
                {
                    default: return; // Unknown - no help file.
                    case 1: Help.ShowHelp(this, "Universum_des_Lebens_7_0_Deutsch.chm", "html/clifklanggrafik.htm"); break; // German
                    case 2: Help.ShowHelp(this, "Universum_des_Lebens_7_0_English.chm", "html/clifklanggrafik.htm"); break; // English
                    case 3: Help.ShowHelp(this, "Universum_des_Lebens_7_0_Spanish.chm", "html/clifklanggrafik.htm"); break; // Spanish
                    case 4: Help.ShowHelp(this, "Universum_des_Lebens_7_0_Portuguese.chm", "html/clifklanggrafik.htm"); break; // Portuguese
                    case 5: Help.ShowHelp(this, "Universum_des_Lebens_7_0_Italian.chm", "html/clifklanggrafik.htm"); break; // Italian
                    case 6: Help.ShowHelp(this, "Universum_des_Lebens_7_0_French.chm", "html/clifklanggrafik.htm"); break; // French
                    case 7: Help.ShowHelp(this, "Universum_des_Lebens_7_0_other.chm", "html/clifklanggrafik.htm"); break; // other
                }
            }
        }

        // Grafik
        public void Grafik_Init(bool Kontrollen_Init, bool Text_Init)
        {
            // Fills the graphics page: scroll bar range and position, size text and output-mode
            // radio buttons when Kontrollen_Init is set, and captions, tooltips and help strings
            // when Text_Init is set. While Darstellungdialog_Init is false it also snapshots the
            // graphics values for Cancel. Zellendurchmesser_setzen calls it with (true, false) to
            // refresh only the values.
            try
            {
                if (this.InvokeRequired)
                {
                    // Queued to the UI thread with the same two flags, in the same way as
                    // LoadHandler.
                    this.BeginInvoke(new DialogDelegate(Grafik_Init), new object[] { Kontrollen_Init, Text_Init });
                    return;
                }
                // While GrafikInit is true, the scroll bar and palette list handlers ignore the
                // change events this method causes by setting control values. It is cleared at the
                // end and in the catch block, so a failure cannot leave those handlers blocked.
                GrafikInit = true;
                // In the test version, decimal sizes are switched off, and a palette index above 8
                // is reset to 0 before any control is filled.
                if (BGlobals.TESTVERSION)
                {
                    dezimal_CheckBox.Enabled = false;
                    CL3DGlobals.Dezimaler_Z_d = false;
                    if (CL3DGlobals.PalettenListenIndex > 8) CL3DGlobals.PalettenListenIndex = 0;
                }
                if (Kontrollen_Init)
                {
                    // The scroll bar minimum is the first table index whose size is at least 1,
                    // capped at the last index (66 or 39). For example, if the first three entries
                    // of the plain table are below 1 and entry 3 is 1, the minimum becomes 3. With
                    // ZPGrkleiner1 set, the minimum is 0, so sizes below 1 can be chosen.
                    int Min_Einf_Index = 0, Min_Dezi_Index = 0;
                    if (CL3DGlobals.ZPGrkleiner1) Zellendurchmesser_ScrollBar.Minimum = 0;
                    else if (CL3DGlobals.Dezimaler_Z_d) // Dezimalindex holen .
                    {
                        while ((CLIFE3D_GLOBALS.EDITANZ_DEZI[Min_Dezi_Index] < 1) && (Min_Dezi_Index < 66)) Min_Dezi_Index++;
                        Zellendurchmesser_ScrollBar.Minimum = Min_Dezi_Index;
                    }
                    else // Einfachindex holen. Zu dieser "Glättung" s.a. CLIFE3D_PROCS.Zellen_d_Array_Index
                    {
                        while ((CLIFE3D_GLOBALS.EDITANZ_EINF[Min_Einf_Index] < 1) && (Min_Einf_Index < 39)) Min_Einf_Index++;
                        Zellendurchmesser_ScrollBar.Minimum = Min_Einf_Index;
                    }
                    // The decimal and plain tables differ in length, so the maximum is switched
                    // with them. Setting Value outside Minimum to Maximum throws
                    // ArgumentOutOfRangeException, which the catch block logs.
                    if (CL3DGlobals.Dezimaler_Z_d)
                    {
                        Zellendurchmesser_TextBox.Text = CLIFE3D_GLOBALS.EDITANZ_DEZI[CL3DGlobals.Z_d_Dezi_Index].ToString();
                        Zellendurchmesser_TextBox.MaxLength = 5;
                        Zellendurchmesser_ScrollBar.Maximum = 66;
                        Zellendurchmesser_ScrollBar.Value = CL3DGlobals.Z_d_Dezi_Index;
                    }
                    else
                    {
                        Zellendurchmesser_TextBox.Text = CLIFE3D_GLOBALS.EDITANZ_EINF[CL3DGlobals.Z_d_Einf_Index].ToString();
                        Zellendurchmesser_TextBox.MaxLength = 5;
                        Zellendurchmesser_ScrollBar.Maximum = 39;
                        Zellendurchmesser_ScrollBar.Value = CL3DGlobals.Z_d_Einf_Index;
                    }
                    // Only these three mode values check a radio button; any other value leaves
                    // the buttons as they are.
                    switch (CL3DGlobals.Grafikmodus)
                    {
                        case 202: Zellenform_RadioButton.Checked = true; break;
                        case ZELLENAUSGABE.ANZEIGEN_UMR: Linienform_RadioButton.Checked = true; break;
                        case ZELLENAUSGABE.ANZEIGEN: beide_Modi_RadioButton.Checked = true; break;
                    }
                    variabel_CheckBox.Checked = CL3DGlobals.ZPGrvar;
                    kleiner_eins_CheckBox.Checked = CL3DGlobals.ZPGrkleiner1;
                    dezimal_CheckBox.Checked = CL3DGlobals.Dezimaler_Z_d;
                }
                if (Text_Init)
                {
                    // In GrafikDlg_Texte, the third index 0 is the caption and 1 the tooltip, both
                    // in userlang. Index 2 is the help string, which is read with helplang.
                    Ausgabemodus_GroupBox.Text = DD_Texte.GrafikDlg_Texte[userlang, 0, 0];
                    DialogToolTip.SetToolTip(Ausgabemodus_GroupBox, DD_Texte.GrafikDlg_Texte[userlang, 0, 1]);
                    Zellenform_RadioButton.Text = DD_Texte.GrafikDlg_Texte[userlang, 1, 0];
                    DialogToolTip.SetToolTip(Zellenform_RadioButton, DD_Texte.GrafikDlg_Texte[userlang, 1, 1]);
                    Linienform_RadioButton.Text = DD_Texte.GrafikDlg_Texte[userlang, 2, 0];
                    DialogToolTip.SetToolTip(Linienform_RadioButton, DD_Texte.GrafikDlg_Texte[userlang, 2, 1]);
                    beide_Modi_RadioButton.Text = DD_Texte.GrafikDlg_Texte[userlang, 3, 0];
                    DialogToolTip.SetToolTip(beide_Modi_RadioButton, DD_Texte.GrafikDlg_Texte[userlang, 3, 1]);

                    Zellengroesse_GroupBox.Text = DD_Texte.GrafikDlg_Texte[userlang, 4, 0];
                    DialogToolTip.SetToolTip(Zellengroesse_GroupBox, DD_Texte.GrafikDlg_Texte[userlang, 4, 1]);
                    DialogToolTip.SetToolTip(Zellendurchmesser_TextBox, DD_Texte.GrafikDlg_Texte[userlang, 4, 1]);
                    DialogHilfe.SetHelpString(Zellendurchmesser_TextBox, DD_Texte.GrafikDlg_Texte[helplang, 4, 2]);
                    DialogHilfe.SetShowHelp(Zellendurchmesser_TextBox, false); // HelpString wird wg. MessageBox (s.Hilfemeldungen) auswertet.

                    variabel_CheckBox.Text = DD_Texte.GrafikDlg_Texte[userlang, 5, 0];
                    DialogToolTip.SetToolTip(variabel_CheckBox, DD_Texte.GrafikDlg_Texte[userlang, 5, 1]);
                    DialogHilfe.SetHelpString(variabel_CheckBox, DD_Texte.GrafikDlg_Texte[helplang, 5, 2]);
                    DialogHilfe.SetShowHelp(variabel_CheckBox, false); // HelpString wird wg. MessageBox (s.Hilfemeldungen) auswertet.

                    kleiner_eins_CheckBox.Text = DD_Texte.GrafikDlg_Texte[userlang, 6, 0];
                    DialogToolTip.SetToolTip(kleiner_eins_CheckBox, DD_Texte.GrafikDlg_Texte[userlang, 6, 1]);

                    dezimal_CheckBox.Text = DD_Texte.GrafikDlg_Texte[userlang, 7, 0];
                    DialogToolTip.SetToolTip(dezimal_CheckBox, DD_Texte.GrafikDlg_Texte[userlang, 7, 1]);
                    DialogHilfe.SetHelpString(dezimal_CheckBox, DD_Texte.GrafikDlg_Texte[helplang, 7, 2]);
                    DialogHilfe.SetShowHelp(dezimal_CheckBox, false); // HelpString wird wg. MessageBox (s.Hilfemeldungen) auswertet.

                    Paletten_GroupBox.Text = DD_Texte.GrafikDlg_Texte[userlang, 10, 0];
                    DialogToolTip.SetToolTip(Paletten_GroupBox, DD_Texte.GrafikDlg_Texte[userlang, 10, 1]);
                    DialogHilfe.SetHelpString(Paletten_GroupBox, DD_Texte.GrafikDlg_Texte[helplang, 10, 2]);
                    DialogHilfe.SetShowHelp(Paletten_GroupBox, false); // HelpString wird wg. MessageBox (s.Hilfemeldungen) auswertet.
                    // This runs only when Text_Init is set, so the (true, false) refresh from
                    // Zellendurchmesser_setzen does not rebuild the palette list.
                    Paletten_ListBox_Init(); // Enthält wichtige Initialisierungen.
                }
                if (!CL3DGlobals.Darstellungdialog_Init) // Falls Dialog mit Abbrechen beendet wird, werden diese Werte benutzt.
                {
                    // This snapshot is what AbbrechenButton_Click copies back for the graphics
                    // page.
                    CL3DGlobals.AbbrGrafikmodus = CL3DGlobals.Grafikmodus;
                    CL3DGlobals.AbbrZellen_d = CL3DGlobals.Zellen_d;
                    CL3DGlobals.AbbrDezimaler_Z_d = CL3DGlobals.Dezimaler_Z_d;
                    CL3DGlobals.AbbrZPGrvar = CL3DGlobals.ZPGrvar;
                    CL3DGlobals.AbbrZPGrkleiner1 = CL3DGlobals.ZPGrkleiner1;
                    CL3DGlobals.AbbrPalettenListenIndex = CL3DGlobals.PalettenListenIndex;
                }
                GrafikInit = false;
            }
            catch (Exception ex)
            {
                BGlobals.BPrj.Ausnahmeprotokollierung(ex, true);
                GrafikInit = false;
            }
        }

        /// <summary>
        /// Maps the checked radio button to the output mode, then sets ClGrafikklangInit to 2 and
        /// forces a redraw, all under the thread lock.
        /// </summary>
        private void AusgabemodusRadioButton_Click(object sender, System.EventArgs e)
        {
            BGlobals.BPrj.ThreadSynchroStart();
            if (Zellenform_RadioButton.Checked) CL3DGlobals.Grafikmodus = 202;
            else if (Linienform_RadioButton.Checked) CL3DGlobals.Grafikmodus = ZELLENAUSGABE.ANZEIGEN_UMR;
            else if (beide_Modi_RadioButton.Checked) CL3DGlobals.Grafikmodus = ZELLENAUSGABE.ANZEIGEN;
            CL3DGlobals.ClGrafikklangInit = 2;
            CL3DGlobals.Ausgabezwang = true; // Soll auf jeden Fall aktualisiert werden.
            BGlobals.BPrj.ThreadSynchroEnde();
        }

        /// <summary>
        ///  Setzt die Zellengröße wie die Zifferntasten (COLOR_3D_LIFE.OnKeyDown): Zellen_d_Array_Index leitet
        ///  Tabellenindizes, ZPGr und Ausschnitt ab und verlangt die Neuausgabe.
        /// </summary>
        private void Zellendurchmesser_setzen(float Z_d, bool variabel)
        {
            // The lock covers only the global writes and the index recomputation. It is released
            // before Grafik_Init refreshes the controls. Zellengroesse_CheckBox_Click calls this
            // while holding its own ThreadSynchroStart.
            BGlobals.BPrj.ThreadSynchroStart();
            CL3DGlobals.Zellen_d = Z_d;
            CL3DGlobals.ZPGrvar = variabel;
            CL3DGlobals.Color3DLIFE.CL3DProcs.Zellen_d_Array_Index(0);
            BGlobals.BPrj.ThreadSynchroEnde();
            // Refreshes the text and scroll bar from the new table index. The Value change this
            // causes is ignored through GrafikInit, and because Darstellungdialog_Init is true
            // here, the Abbr snapshot is not taken again.
            Grafik_Init(true, false);
        }

        /// <summary>
        /// Accepts only a value that is exactly a table entry, using Convert.ToSingle with the
        /// current culture. Text that cannot be parsed, or that is not in the table (IndexOf gives
        /// -1), or whose index is below the scroll bar minimum, ends in the catch block: it beeps,
        /// and Grafik_Init puts the current size back into the text box.
        /// </summary>
        private void Zellendurchmesser_TextBox_LostFocus(object sender, System.EventArgs e)
        {
            float[] Tabelle = CL3DGlobals.Dezimaler_Z_d ? CLIFE3D_GLOBALS.EDITANZ_DEZI : CLIFE3D_GLOBALS.EDITANZ_EINF;
            try
            {
                // Nur die Größen, die der Rollbalken anbietet: ein Tabellenwert ab seinem Minimum (unter 1 nur mit "kleiner 1").
                int Index = Array.IndexOf(Tabelle, System.Convert.ToSingle(Zellendurchmesser_TextBox.Text));
                if (Index < Zellendurchmesser_ScrollBar.Minimum) throw new NotSupportedException();
                // Re-entering the current size changes nothing. Any other size is set with
                // variabel false, so typing a size clears ZPGrvar.
                if (Tabelle[Index] != CL3DGlobals.Zellen_d) Zellendurchmesser_setzen(Tabelle[Index], false);
            }
            catch { System.Media.SystemSounds.Hand.Play(); Grafik_Init(true, false); }
        }

        private void Zellendurchmesser_ScrollBar_ValueChanged(object sender, System.EventArgs e)
        {
            // Ignores Value changes made by Grafik_Init. A change by the user takes the table
            // entry at the scroll position, for example index 5 of the active table, and, like
            // typing a size, clears ZPGrvar.
            if (GrafikInit) return;
            Zellendurchmesser_setzen((CL3DGlobals.Dezimaler_Z_d ? CLIFE3D_GLOBALS.EDITANZ_DEZI : CLIFE3D_GLOBALS.EDITANZ_EINF)[Zellendurchmesser_ScrollBar.Value], false);
        }

        private void Zellengroesse_CheckBox_Click(object sender, System.EventArgs e)
        {
            // Reads all three size checkboxes. The current table index of the table now selected
            // gives the new size; without ZPGrkleiner1 a size below 1 is raised to 1. For example,
            // an entry of 0.5 becomes 1.
            BGlobals.BPrj.ThreadSynchroStart();
            CL3DGlobals.ZPGrkleiner1 = kleiner_eins_CheckBox.Checked;
            CL3DGlobals.Dezimaler_Z_d = dezimal_CheckBox.Checked;
            // Die Zellengröße geht auf den Wert der nun gültigen Tabelle, ohne "kleiner 1" mindestens 1 (Minimum des Rollbalkens).
            float Z_d = CL3DGlobals.Dezimaler_Z_d ? CLIFE3D_GLOBALS.EDITANZ_DEZI[CL3DGlobals.Z_d_Dezi_Index] : CLIFE3D_GLOBALS.EDITANZ_EINF[CL3DGlobals.Z_d_Einf_Index];
            Zellendurchmesser_setzen(CL3DGlobals.ZPGrkleiner1 || Z_d >= 1 ? Z_d : 1, variabel_CheckBox.Checked);
            BGlobals.BPrj.ThreadSynchroEnde();
        }

        private void Paletten_ListBox_SelectedIndexChanged(object sender, System.EventArgs e)
        {
            // Ignores changes made while the graphics page is filled, and re-selection of the
            // palette that is already active.
            if (GrafikInit || Paletten_ListBox.SelectedIndex == CL3DGlobals.PalettenListenIndex) return;
            BGlobals.BPrj.ThreadSynchroStart();
            CL3DGlobals.PalettenListenIndex = Paletten_ListBox.SelectedIndex;
            // Schrittweiten und Grundfarbe der gewählten Palette wie in AbbrechenButton_Click.
            if (CL3DGlobals.PalettenListenIndex < 4) { CL3DGlobals.Farbschrw_rot = CL3DGlobals.Farbschrw_gruen = CL3DGlobals.Farbschrw_blau = 12; CL3DGlobals.eine_Grundfarbe = false; }
            else Palettenwerte(CL3DGlobals.ZellenPal, ref CL3DGlobals.eine_Grundfarbe, ref CL3DGlobals.Farbschrw_rot, ref CL3DGlobals.Farbschrw_gruen, ref CL3DGlobals.Farbschrw_blau);
            // After the lock is released, Farben_Init(true, false) refreshes the colour page so it
            // shows the steps and base-colour flag just set from the new palette.
            CL3DGlobals.Grundfarben_fortlaufend = false;
            CL3DGlobals.Ausgabezwang = true;
            BGlobals.BPrj.ThreadSynchroEnde();
            Farben_Init(true, false);
        }
    }
}
