/*
 * Edits the run settings held in CL3DGlobals on six tab pages, shows localized captions, tooltips
 * and context help, and refreshes three run figures once a second. LoadHandler calls the six page
 * Init methods, which fill the controls from the globals and, while Ablaufdialog_Init is still
 * false, copy the values into the Abbr fields; LoadHandler then raises that flag, so the copies
 * are taken once per opening. Change handlers write straight into the globals between
 * ThreadSynchroStart and ThreadSynchroEnde. OK keeps the edits, Abbrechen copies the Abbr fields
 * back, and closing lowers the flag again. Calls from another thread are re-posted to the form's
 * thread with BeginInvoke.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Drawing;
using System.Windows.Forms;
using System.Threading;

namespace CL3D
  {
    public partial class ABLAUF_DIALOG : System.Windows.Forms.Form
    {
      /// <summary>
      /// Public and thread-checked, so it can run more than once. The one-time setup (start page,
      /// icon, tooltip, help provider) is keyed on DialogToolTip being null, while the texts and
      /// all six pages are rebuilt on every call. Ablaufdialog_Init is raised only after the six
      /// Init calls, because they take their Abbr snapshots only while it is still false.
      /// </summary>
      public void LoadHandler(Object sender, System.EventArgs e)
        {
          try   // zum Abfangen von Ausnahmefehlern
            {
              if (this.InvokeRequired)
                {
                  // BeginInvoke queues the same call with the same arguments on the form's thread
                  // and returns at once, so the caller does not wait for the texts and pages to be
                  // set.
                  this.BeginInvoke(new LoadHandlerDelegate(LoadHandler), new Object[] { sender, e });
                }
              else    // kein Zugriff auf eine andere Methode
                {
                  // Both language settings are lowered by one to index the text tables from row 0;
                  // for example a Help_Language of 2 gives helplang 1, the row used for all help
                  // strings and message boxes.
                  userlang = (BGlobals.User_Language) - 1;
                  helplang = (BGlobals.Help_Language) - 1;
                  // Help rows above 5 are not used; for example a Help_Language of 7 gives
                  // helplang 6, which is replaced by the user language row. HilfeButton_Click
                  // reads Help_Language itself and does not go through this fallback.
                  if (helplang > 5)
                      helplang = userlang;
                  // DialogToolTip doubles as the first-load marker: only while it is null are the
                  // start page, icon, tooltip and help provider set, so a repeated LoadHandler
                  // call keeps the page the user is on and reuses the same tooltip and help
                  // objects.
                  if (DialogToolTip == null)
                    {
                      // AblaufDialogSeite is written by OKButton_Click, so the dialog reopens on
                      // the page last left with OK.
                      tabControl1.SelectedIndex = CL3DGlobals.AblaufDialogSeite;
                      // The form needs an Owner before it loads, since both the icon here and the
                      // title below are taken from it.
                      this.Icon = this.Owner.Icon;
                      DialogToolTip = new ToolTip();
                      // Each tooltip stays for 5000 ms and appears after 500 ms; once one is
                      // shown, the next control's tip follows after 500 ms. ShowAlways shows tips
                      // even while the form is not the active window.
                      DialogToolTip.AutoPopDelay = 5000;
                      DialogToolTip.InitialDelay = 500;
                      DialogToolTip.ReshowDelay = 500;
                      DialogToolTip.ShowAlways = true;
                      // The help provider only holds the strings: the page Init methods call
                      // SetShowHelp(..., false) so it does not show them itself, and
                      // ABLAUF_DIALOG_HelpRequested fetches them with GetHelpString instead.
                      DialogHilfe = new HelpProvider();
                    }
                  // The title is the localized prefix followed by the owner's own title.
                  this.Text = AD_Texte.Dialogtexte[userlang, 0] + this.Owner.Text;
                  Programm_TabPage.Text = AD_Texte.Dialogtexte[userlang, 1];
                  Generationen_TabPage.Text = AD_Texte.Dialogtexte[userlang, 2];
                  Gestalten_TabPage.Text = AD_Texte.Dialogtexte[userlang, 3];
                  Suchen_TabPage.Text = AD_Texte.Dialogtexte[userlang, 4];
                  Klang_TabPage.Text = AD_Texte.Dialogtexte[userlang, 5];
                  Sounds_TabPage.Text = AD_Texte.Dialogtexte[userlang, 6];

                  // Basistexte rows 0, 1 and 2 belong to the OK, Abbrechen and Hilfe buttons;
                  // column 0 holds the caption and column 1 the tooltip.
                  OK.Text = AD_Texte.Basistexte[userlang, 0, 0];
                  DialogToolTip.SetToolTip(this.OK,
                    AD_Texte.Basistexte[userlang, 0, 1]);
                  Abbrechen.Text = AD_Texte.Basistexte[userlang, 1, 0];
                  DialogToolTip.SetToolTip(this.Abbrechen,
                    AD_Texte.Basistexte[userlang, 1, 1]);
                  Hilfe.Text = AD_Texte.Basistexte[userlang, 2, 0];
                  DialogToolTip.SetToolTip(this.Hilfe,
                    AD_Texte.Basistexte[userlang, 2, 1]);

                  // Both flags true make each page fill its controls from CL3DGlobals and also set
                  // its texts, tooltips and help strings; on the first pass each page also stores
                  // its Abbr snapshot.
                  Programm_Init(true, true);
                  Generationen_Init(true, true);
                  Gestalten_Init(true, true);
                  Suchen_Init(true, true);
                  Klang_Init(true, true);
                  Sounds_Init(true, true);
                  // From here on, Init calls made while the dialog is open only refresh controls
                  // and texts and leave the snapshots as they were at opening.
                  CL3DGlobals.Ablaufdialog_Init = true;
                }
            }
          catch (Exception Ausnahme)
            {
              // A failure anywhere in the load is passed to the project's exception logging; the
              // remaining steps are skipped, so Ablaufdialog_Init may stay false.
              BGlobals.BPrj.Ausnahmeprotokollierung(Ausnahme, true);
            }
        }
      /* ----------------------------------------------------------------- */
      private void ABLAUF_DIALOG_HelpRequested(object sender,
        System.Windows.Forms.HelpEventArgs hea)
        {
          // Finds the control the help is about and shows its help string in a message box, or a
          // general note when it has none. With no mouse button down the focused control is taken;
          // with a button down over the selected page the control under the pointer is taken, one
          // level deeper if that nested control has its own text; otherwise the form's child at
          // the event position is used.
          System.Windows.Forms.Control hControl = null;
          System.Windows.Forms.Control hChildControl;
          System.Drawing.Point hMausPos;
          System.Windows.Forms.TabPage hTabPage = tabControl1.SelectedTab;
          string hString;
          // The pointer is turned into page coordinates first, so the test against the page's
          // client rectangle and the child lookup use the same frame.
          hMausPos = hTabPage.PointToClient(System.Windows.Forms.Control.MousePosition);
          if (System.Windows.Forms.Control.MouseButtons == MouseButtons.None)
            {
              hControl = this.ActiveControl;
            }
          else if (hTabPage.ClientRectangle.Contains(hMausPos))
            {
              try
                {
                  // GetChildAtPoint returns a direct child of the page, such as a group box; the
                  // second lookup goes one level further, e.g. to a text box inside that group
                  // box. If nothing lies under the pointer, the next call throws and the empty
                  // catch leaves hControl as found, possibly null.
                  hControl = hTabPage.GetChildAtPoint(hMausPos);
                  hMausPos = hControl.PointToClient(System.Windows.Forms.Control.MousePosition);
                  hChildControl = hControl.GetChildAtPoint(hMausPos);
                  hString = DialogHilfe.GetHelpString(hChildControl);
                  // The nested control replaces the outer one only if it has a help text of its
                  // own; otherwise help is shown for the outer control.
                  if (hString.Length != 0)
                      hControl = hChildControl;
                }
              catch { }
            }
          else
            {
              // Outside the selected page the event's own MousePos is tested against the whole
              // form, which covers the controls that are not on a tab page.
              hMausPos = this.PointToClient(hea.MousePos);
              hControl = this.GetChildAtPoint(hMausPos);
            }
          try
            {
              // An empty help string selects the general note in Dialogtexte row 7; both boxes
              // take their caption from ProjektTexte column 0 in the help language.
              hString = DialogHilfe.GetHelpString(hControl);
              if (hString.Length != 0)
                {
                  MessageBox.Show(hString,
                                  CLIFE3D_TEXTE.ProjektTexte[helplang, 0],
                                  MessageBoxButtons.OK,
                                  MessageBoxIcon.Information,
                                  MessageBoxDefaultButton.Button1);
                }
              else
                {
                  MessageBox.Show(AD_Texte.Dialogtexte[helplang, 7],
                                  CLIFE3D_TEXTE.ProjektTexte[helplang, 0],
                                  MessageBoxButtons.OK,
                                  MessageBoxIcon.Information,
                                  MessageBoxDefaultButton.Button1);
                }
            }
          catch
            {
              // If the lookup throws, the general note is shown only when a control was found;
              // with none, no box appears.
              if (hControl != null)
                MessageBox.Show(AD_Texte.Dialogtexte[helplang, 7],
                              CLIFE3D_TEXTE.ProjektTexte[helplang, 0],
                              MessageBoxButtons.OK,
                              MessageBoxIcon.Information,
                              MessageBoxDefaultButton.Button1);
            }
          // Marking the event handled ends the help request here in every case, also when no box
          // was shown.
          hea.Handled = true;
        } // ABLAUF_DIALOG_HelpRequested

      /* ----------------------------------------------------------------- */
      protected void ABLAUF_DIALOG_FormClosing(object sender,
        System.Windows.Forms.FormClosingEventArgs e)
        {
          // wird aufgerufen, bevor das Fenster geschlossen wird
          CL3DGlobals.Color3DLIFE.Ablauf_Dialog = null;
          // Lowering the flag on every kind of close (OK, Abbrechen or the window's close box)
          // makes the next opening take fresh Abbr snapshots; the main window's reference to the
          // dialog is cleared first.
          CL3DGlobals.Ablaufdialog_Init = false;
        } // ABLAUF_DIALOG_FormClosing


    /* ----------------------------------------------------------------- */
      protected void ABLAUF_DIALOG_FormClosed(object sender,
        System.Windows.Forms.FormClosedEventArgs e)
        {
          // wird aufgerufen, nachdem das Fenster geschlossen ist
          try   // zum Abfangen von Ausnahmefehlern
            {
              // The timer is stopped and its Tick handler removed before disposal, so
              // AufrufeSekTimer no longer writes into labels of the closed form; setting it to
              // null lets Programm_Init create a new one.
              CLifeSDlgSekTimer.Stop();
              CLifeSDlgSekTimer.Tick -= new EventHandler(AufrufeSekTimer);
              CLifeSDlgSekTimer.Dispose();
              CLifeSDlgSekTimer = null;
              // The tooltip and the help provider were created with new in LoadHandler, outside
              // the form's component container, so they are released here by hand, followed by the
              // form itself.
              DialogToolTip.Dispose();
              DialogHilfe.Dispose();
              Dispose();
            }
          catch (Exception Ausnahme)
            {
              BGlobals.BPrj.Ausnahmeprotokollierung(Ausnahme, true);
            }
        }           // ABLAUF_DIALOG_FormClosed 
      /* ----------------------------------------------------------------- */
      private void OKButton_Click(System.Object sender, System.EventArgs e)
        {
          // wird aufgerufen, wenn der OK-Knopf geklickt wurde
          try   // zum Abfangen von Ausnahmefehlern
            {
              // The current page is stored for the next opening; the edits need no further step,
              // because the handlers already wrote them into CL3DGlobals.
              CL3DGlobals.AblaufDialogSeite = tabControl1.SelectedIndex;
              // Lowered here as well as in FormClosing, before Close starts the closing events.
              CL3DGlobals.Ablaufdialog_Init = false;
              Close();
            }
          catch (Exception Ausnahme)
            {
              BGlobals.BPrj.Ausnahmeprotokollierung(Ausnahme, true);
            }
        } // OKButton_Click
      /* ----------------------------------------------------------------- */
      private void AbbrechenButton_Click(System.Object sender, System.EventArgs e)
        {
          // wird aufgerufen, wenn der Abbrechen-Knopf geklickt wurde
          try   // zum Abfangen von Ausnahmefehlern
            {
              // The whole restore runs inside one ThreadSynchroStart and ThreadSynchroEnde pair;
              // the finally closes the form and ends the pair even when a restore step throws, so
              // the remaining steps are then skipped but the section is still released.
              BGlobals.BPrj.ThreadSynchroStart();
              // Each value editable on the Generationen page is set back from the Abbr copy that
              // Generationen_Init took when the dialog opened.
              CL3DGlobals.RRLeben = CL3DGlobals.AbbrRRLeben;
              CL3DGlobals.RRNeue = CL3DGlobals.AbbrRRNeue;
              CL3DGlobals.Mindestzeit = CL3DGlobals.AbbrMindestzeit;
              CL3DGlobals.Schrittweite = CL3DGlobals.AbbrSchrittweite;
              CL3DGlobals.RRIndex = CL3DGlobals.AbbrRRIndex;
              // The 25 rule-frame entries (index 0 to 24, the same range Generationen_Init lists
              // and copies) are edited in place: their text is removed and the saved string
              // inserted, so every entry object stays the same and only its content returns to the
              // snapshot.
              for (int i = 0; i <= 24; i++)
                {
                  CL3DGlobals.RRAdr[i].Remove(0, CL3DGlobals.RRAdr[i].Length);
                  CL3DGlobals.RRAdr[i].Insert(0, CL3DGlobals.AbbrRRAdr[i]);
                }
              // RRAlpha_Leben, RRAlpha_Neue und RRAlpha_Kommentar folgen dem wiederhergestellten Regelrahmen,
              // damit das naechste Oeffnen ihn zeigt.
              CL3DGlobals.Color3DLIFE.CL3DProcs.RREingUmw(ref CL3DGlobals.RRLeben, ref CL3DGlobals.RRNeue,
                                        CL3DGlobals.RRAdr[CL3DGlobals.RRIndex].ToString());
              // The Gestalten, Suchen, Klang and Sounds values follow, each from the Abbr copy
              // taken by the matching page Init method.
              CL3DGlobals.Gestalten = CL3DGlobals.AbbrGestalten;
              CL3DGlobals.ausRRListe = CL3DGlobals.AbbrausRRListe;
              CL3DGlobals.ausGenOrdner = CL3DGlobals.AbbrausGenOrdner;
              CL3DGlobals.Schrw_Leben = CL3DGlobals.AbbrSchrw_Leben;
              CL3DGlobals.Schrw_Neue = CL3DGlobals.AbbrSchrw_Neue;
              CL3DGlobals.Schrw_Zufall = CL3DGlobals.AbbrSchrw_Zufall;
              CL3DGlobals.Gen_Wechsel = CL3DGlobals.AbbrGen_Wechsel;
              CL3DGlobals.Gen_Ende = CL3DGlobals.AbbrGen_Ende;
              CL3DGlobals.Gen0_Nachfrage = CL3DGlobals.AbbrGen0_Nachfrage;
              CL3DGlobals.Suchen_Farbtiefe = CL3DGlobals.AbbrSuchen_Farbtiefe;
              CL3DGlobals.Suchen_Speichern = CL3DGlobals.AbbrSuchen_Speichern;
              CL3DGlobals.Suchen_GenDatei_Speichern = CL3DGlobals.AbbrSuchen_GenDatei_Speichern;
              CL3DGlobals.Suchen_Gen_0_veraendern = CL3DGlobals.AbbrSuchen_Gen_0_veraendern;
              CL3DGlobals.Suchen_Gen_0_automatisch = CL3DGlobals.AbbrSuchen_Gen_0_automatisch;
              CL3DGlobals.Suchen_Gen_0_Durchlaeufe = CL3DGlobals.AbbrSuchen_Gen_0_Durchlaeufe;
              CL3DGlobals.ClKlangtakt = CL3DGlobals.AbbrClKlangtakt;
              CL3DGlobals.ClKlangmodus = CL3DGlobals.AbbrClKlangmodus;
              CL3DGlobals.Musterausgabe = CL3DGlobals.AbbrMusterausgabe;
              CL3DGlobals.ClLeerfeldpos = CL3DGlobals.AbbrClLeerfeldpos;
              CL3DGlobals.ClKlangtiefe = CL3DGlobals.AbbrClKlangtiefe;
              CL3DGlobals.ClSounds = CL3DGlobals.AbbrClSounds;
              // ClGrafikklangInit is set to 3 on cancel only; OKButton_Click leaves it as it is.
              CL3DGlobals.ClGrafikklangInit = 3;
              CL3DGlobals.Ablaufdialog_Init = false;
            }
          catch (Exception Ausnahme)
            {
              BGlobals.BPrj.Ausnahmeprotokollierung(Ausnahme, true);
            }
          finally
            {
              // Close runs before ThreadSynchroEnde, so FormClosing and FormClosed happen while
              // the section is still held.
              Close();
              BGlobals.BPrj.ThreadSynchroEnde();
            }
        }   // AbbrechenButton_Click

      /* ----------------------------------------------------------------- */
      private void HilfeButton_Click(System.Object sender, System.EventArgs e)
        {
          // wird aufgerufen, wenn der Hilfe-Knopf geklickt wurde
          TabPage CurrentTabPage = tabControl1.SelectedTab;

          // Opens the compiled HTML help for the current language at the topic of the selected
          // page. Each page branch maps Help_Language 1 to 7 to one help file and uses one topic
          // for all languages; any other Help_Language value, or a page not listed, opens nothing.
          // Help_Language is used here as it stands, without the shift by one or the fallback of
          // LoadHandler.
          if (CurrentTabPage == Programm_TabPage)
            {
              switch (BGlobals.Help_Language)
                {
                  case 1: // deutsch
                      Help.ShowHelp(this, "Universum_des_Lebens_7_0_Deutsch.chm", "html/clifprogramm.htm");
                      break;
                  case 2: // english
                      Help.ShowHelp(this, "Universum_des_Lebens_7_0_English.chm", "html/clifprogramm.htm");
                      break;
                  case 3: // espanol
                      Help.ShowHelp(this, "Universum_des_Lebens_7_0_Spanish.chm", "html/clifprogramm.htm");
                      break;
                  case 4: // portugues
                      Help.ShowHelp(this, "Universum_des_Lebens_7_0_Portuguese.chm", "html/clifprogramm.htm");
                      break;
                  case 5: // italiano
                      Help.ShowHelp(this, "Universum_des_Lebens_7_0_Italian.chm", "html/clifprogramm.htm");
                      break;
                  case 6: // francais
                      Help.ShowHelp(this, "Universum_des_Lebens_7_0_French.chm", "html/clifprogramm.htm");
                      break;
                  case 7: // other
                      Help.ShowHelp(this, "Universum_des_Lebens_7_0_other.chm", "html/clifprogramm.htm");
                      break;
                }
            }
          else if (CurrentTabPage == Generationen_TabPage)
            {
              // Same language mapping as above, with the topic of the Generationen page.
              switch (BGlobals.Help_Language)
                {
                  case 1: // deutsch
                      Help.ShowHelp(this, "Universum_des_Lebens_7_0_Deutsch.chm", "html/clif4egc.htm");
                      break;
                  case 2: // english
                      Help.ShowHelp(this, "Universum_des_Lebens_7_0_English.chm", "html/clif4egc.htm");
                      break;
                  case 3: // espanol
                      Help.ShowHelp(this, "Universum_des_Lebens_7_0_Spanish.chm", "html/clif4egc.htm");
                      break;
                  case 4: // portugues
                      Help.ShowHelp(this, "Universum_des_Lebens_7_0_Portuguese.chm", "html/clif4egc.htm");
                      break;
                  case 5: // italiano
                      Help.ShowHelp(this, "Universum_des_Lebens_7_0_Italian.chm", "html/clif4egc.htm");
                      break;
                  case 6: // francais
                      Help.ShowHelp(this, "Universum_des_Lebens_7_0_French.chm", "html/clif4egc.htm");
                      break;
                  case 7: // other
                      Help.ShowHelp(this, "Universum_des_Lebens_7_0_other.chm", "html/clif4egc.htm");
                      break;
                }
            }
          else if (CurrentTabPage == Gestalten_TabPage)
            {
              switch (BGlobals.Help_Language)
                {
                  case 1: // deutsch
                      Help.ShowHelp(this, "Universum_des_Lebens_7_0_Deutsch.chm", "html/clif66cu.htm");
                      break;
                  case 2: // english
                      Help.ShowHelp(this, "Universum_des_Lebens_7_0_English.chm", "html/clif66cu.htm");
                      break;
                  case 3: // espanol
                      Help.ShowHelp(this, "Universum_des_Lebens_7_0_Spanish.chm", "html/clif66cu.htm");
                      break;
                  case 4: // portugues
                      Help.ShowHelp(this, "Universum_des_Lebens_7_0_Portuguese.chm", "html/clif66cu.htm");
                      break;
                  case 5: // italiano
                      Help.ShowHelp(this, "Universum_des_Lebens_7_0_Italian.chm", "html/clif66cu.htm");
                      break;
                  case 6: // francais
                      Help.ShowHelp(this, "Universum_des_Lebens_7_0_French.chm", "html/clif66cu.htm");
                      break;
                  case 7: // other
                      Help.ShowHelp(this, "Universum_des_Lebens_7_0_other.chm", "html/clif66cu.htm");
                      break;
                }
            }
          else if (CurrentTabPage == Suchen_TabPage)
            {
              switch (BGlobals.Help_Language)
                {
                  case 1: // deutsch
                      Help.ShowHelp(this, "Universum_des_Lebens_7_0_Deutsch.chm", "html/clif3dsuchen.htm");
                      break;
                  case 2: // english
                      Help.ShowHelp(this, "Universum_des_Lebens_7_0_English.chm", "html/clif3dsuchen.htm");
                      break;
                  case 3: // espanol
                      Help.ShowHelp(this, "Universum_des_Lebens_7_0_Spanish.chm", "html/clif3dsuchen.htm");
                      break;
                  case 4: // portugues
                      Help.ShowHelp(this, "Universum_des_Lebens_7_0_Portuguese.chm", "html/clif3dsuchen.htm");
                      break;
                  case 5: // italiano
                      Help.ShowHelp(this, "Universum_des_Lebens_7_0_Italian.chm", "html/clif3dsuchen.htm");
                      break;
                  case 6: // francais
                      Help.ShowHelp(this, "Universum_des_Lebens_7_0_French.chm", "html/clif3dsuchen.htm");
                      break;
                  case 7: // other
                      Help.ShowHelp(this, "Universum_des_Lebens_7_0_other.chm", "html/clif3dsuchen.htm");
                      break;
                }
            }
          else if (CurrentTabPage == Klang_TabPage)
            {
              switch (BGlobals.Help_Language)
                {
                  case 1: // deutsch
                      Help.ShowHelp(this, "Universum_des_Lebens_7_0_Deutsch.chm", "html/clif2up1.htm");
                      break;
                  case 2: // english
                      Help.ShowHelp(this, "Universum_des_Lebens_7_0_English.chm", "html/clif2up1.htm");
                      break;
                  case 3: // espanol
                      Help.ShowHelp(this, "Universum_des_Lebens_7_0_Spanish.chm", "html/clif2up1.htm");
                      break;
                  case 4: // portugues
                      Help.ShowHelp(this, "Universum_des_Lebens_7_0_Portuguese.chm", "html/clif2up1.htm");
                      break;
                  case 5: // italiano
                      Help.ShowHelp(this, "Universum_des_Lebens_7_0_Italian.chm", "html/clif2up1.htm");
                      break;
                  case 6: // francais
                      Help.ShowHelp(this, "Universum_des_Lebens_7_0_French.chm", "html/clif2up1.htm");
                      break;
                  case 7: // other
                      Help.ShowHelp(this, "Universum_des_Lebens_7_0_other.chm", "html/clif2up1.htm");
                      break;
                }
            }
          else if (CurrentTabPage == Sounds_TabPage)
            {
              // Same language mapping, with the topic of the Sounds page; the Klang and Sounds
              // pages open different topics.
              switch (BGlobals.Help_Language)
                {
                  case 1: // deutsch
                      Help.ShowHelp(this, "Universum_des_Lebens_7_0_Deutsch.chm", "html/clif05gr.htm");
                      break;
                  case 2: // english
                      Help.ShowHelp(this, "Universum_des_Lebens_7_0_English.chm", "html/clif05gr.htm");
                      break;
                  case 3: // espanol
                      Help.ShowHelp(this, "Universum_des_Lebens_7_0_Spanish.chm", "html/clif05gr.htm");
                      break;
                  case 4: // portugues
                      Help.ShowHelp(this, "Universum_des_Lebens_7_0_Portuguese.chm", "html/clif05gr.htm");
                      break;
                  case 5: // italiano
                      Help.ShowHelp(this, "Universum_des_Lebens_7_0_Italian.chm", "html/clif05gr.htm");
                      break;
                  case 6: // francais
                      Help.ShowHelp(this, "Universum_des_Lebens_7_0_French.chm", "html/clif05gr.htm");
                      break;
                  case 7: // other
                      Help.ShowHelp(this, "Universum_des_Lebens_7_0_other.chm", "html/clif05gr.htm");
                      break;
                }
            }
        } // HilfeButton_Click

      /* ----------------------------------------------------------------- */
      public void Programm_Init(bool Kontrollen_Init, bool Text_Init)
        {
          // Initialisierung des Programm-Blatt von ABLAUF_DIALOG
          try   // zum Abfangen von Ausnahmefehlern
            {
              // Sets up the Programm page: it starts the one-second refresh timer once and, with
              // Text_Init, sets captions, tooltips and the pause button's help string. The figures
              // on this page are filled by AufrufeSekTimer, not from Kontrollen_Init.
              if (this.InvokeRequired)
                {
                  // As in LoadHandler, a call from another thread is queued on the form's thread
                  // with the same two arguments.
                  this.BeginInvoke(new DialogDelegate(Programm_Init), new Object[] { Kontrollen_Init, Text_Init });
                }
              else    // kein Zugriff auf eine andere Methode
                {
                  // ProgrammInit is raised for the length of the setup and lowered at the end or
                  // in the catch, in the same way as the flags of the other pages.
                  ProgrammInit = true;
                  // Only one timer exists per form; a later Programm_Init call while it exists
                  // keeps the running one, so ticks are not doubled.
                  if (CLifeSDlgSekTimer == null)
                    {
                      CLifeSDlgSekTimer = new System.Windows.Forms.Timer();
                      // Ticks of 1000 ms turn the counts that AufrufeSekTimer resets into
                      // per-second figures.
                      CLifeSDlgSekTimer.Interval = 1000;
                      CLifeSDlgSekTimer.Tick += new EventHandler(AufrufeSekTimer);
                      CLifeSDlgSekTimer.Start();
                    }
                  if (Text_Init == true)
                    {
                      PauseButton.Text = AD_Texte.ProgrammDlg_Texte[userlang, 0, 0];
                      DialogToolTip.SetToolTip(this.PauseButton,
                      AD_Texte.ProgrammDlg_Texte[userlang, 0, 1]);
                      // Help strings come from column 2 of the help language row, while captions
                      // (column 0) and tooltips (column 1) use the user language row.
                      DialogHilfe.SetHelpString(PauseButton,
                      AD_Texte.ProgrammDlg_Texte[helplang, 0, 2]);
                      DialogHilfe.SetShowHelp(PauseButton, false);

                      AufrufeGroupBox.Text = AD_Texte.ProgrammDlg_Texte[userlang, 1, 0];
                      // For the three figure boxes the tooltip goes to the value label inside each
                      // group box, the label AufrufeSekTimer fills.
                      DialogToolTip.SetToolTip(this.AufrufeLabel,
                      AD_Texte.ProgrammDlg_Texte[userlang, 1, 1]);
                      
                      EbenenGroupBox.Text = AD_Texte.ProgrammDlg_Texte[userlang, 2, 0];
                      DialogToolTip.SetToolTip(this.EbenenLabel,
                      AD_Texte.ProgrammDlg_Texte[userlang, 2, 1]);
                      
                      SpeicherbedarfGroupBox.Text = AD_Texte.ProgrammDlg_Texte[userlang, 3, 0];
                      DialogToolTip.SetToolTip(this.SpeicherbedarfLabel,
                      AD_Texte.ProgrammDlg_Texte[userlang, 3, 1]);
                      // The group box is hidden again each time the texts are set.
                      CLifeTheaterGroupBox.Visible = false;

                  InfoButton.Text = AD_Texte.ProgrammDlg_Texte[userlang, 7, 0];
                      DialogToolTip.SetToolTip(this.InfoButton,
                      AD_Texte.ProgrammDlg_Texte[userlang, 7, 1]);
                    } // if Text_Init == true   

                  if (ProgrammInit) { ProgrammInit = false; }
                } // kein Zugriff auf eine andere Methode
            }
          catch (Exception Ausnahme)
            {
              BGlobals.BPrj.Ausnahmeprotokollierung(Ausnahme, true);
              // Lowering the flag in the catch keeps it from staying raised after a failed setup.
              ProgrammInit = false;
            }
        }   // Programm_Init
      /* ----------------------------------------------------------------- */
      private void AufrufeSekTimer(Object obj, EventArgs ea)
        {
          // Ebenen_Ausgaben is read and then reset to 0, so each tick shows what was counted since
          // the previous one; e.g. a count of 30 shows "30" and the next second starts again from
          // 0.
          AufrufeLabel.Text = CL3DGlobals.Ebenen_Ausgaben.ToString();
          CL3DGlobals.Ebenen_Ausgaben = 0;
          // MatrixEbenen is read through Color3DLIFE.CLife3D on each tick, so both must exist
          // while the dialog is open.
          EbenenLabel.Text = CL3DGlobals.Color3DLIFE.CLife3D.MatrixEbenen.ToString();
          // "F1" gives one decimal, so 12.34 shows as "12.3 MB", with the decimal separator of the
          // current culture.
          SpeicherbedarfLabel.Text = CL3DGlobals.Matrix_Speicherbedarf.ToString("F1") + " MB";
        }
      /* ----------------------------------------------------------------- */
      private void PauseButton_Click(System.Object sender, System.EventArgs e)
        {
          // When Aktion is MBAUSG the pause menu item is clicked twice, otherwise once: a repeated
          // click on the active item ends the pause.
          if (CL3DGlobals.Aktion == CL3D_EINGABE_AKTIONEN.MBAUSG)
            { // falls ein aktivierter Menuepunkt angeklickt wurde
              BGlobals.ProgrammMenueItems[0].PerformClick();  // nochmaliges Klicken deaktiviert die Programmpause
            }
          // Pausing runs through the click handler of the first program menu item, so menu and
          // button share one code path.
          BGlobals.ProgrammMenueItems[0].PerformClick();
        }
      /* ----------------------------------------------------------------- */
      private void InfoButton_Click(System.Object sender, System.EventArgs e)
        {
          // Info triggers the fourth help menu item's click, so it opens whatever that menu entry
          // opens.
          BGlobals.HilfeMenueItems[3].PerformClick();
        }

      /* ----------------------------------------------------------------- */
      public void Generationen_Init(bool Kontrollen_Init, bool Text_Init = false)
        {

          // Initialisierung des Generationen-Blatt von Ablauf_Dialog
          try   // zum Abfangen von Ausnahmefehlern
            {
              // Fills the Generationen page: with Kontrollen_Init the step, minimum time, rule
              // list and rule texts from CL3DGlobals, with Text_Init the captions and help
              // strings. RR_TextBox_LostFocus and RR_Laden_Button_Click call it with
              // Kontrollen_Init alone to show a changed rule frame.
              if (this.InvokeRequired)
                {
                  this.BeginInvoke(new DialogDelegate(Generationen_Init), new Object[] { Kontrollen_Init, Text_Init });
                }
              else    // kein Zugriff auf eine andere Methode
                {
                  // While GenerationenInit is true, Rechenregel_ComboBox_SelectedIndexChanged and
                  // Generationen_ScrollBar_ValueChanged return without acting, so the values set
                  // below are not written back into CL3DGlobals.
                  GenerationenInit = true;
                  // In the test build rule frames can only be picked from the list: loading,
                  // saving, typing into the list and editing the three rule texts are disabled,
                  // and no code of this form enables them again.
                  if (BGlobals.TESTVERSION)
                    {
                      RR_Laden_Button.Enabled = RR_Speichern_Button.Enabled = false;
                      Rechenregel_ComboBox.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
                      RRLeben_TextBox.Enabled =
                      RRNeue_TextBox.Enabled =
                      RRKommentar_TextBox.Enabled = false;
                    } // if BGlobals.TESTVERSION

                  if (Kontrollen_Init == true)
                    {
                      Schrittweite_TextBox.Text = CL3DGlobals.Schrittweite.ToString();
                      Mindestzeit_TextBox.Text = CL3DGlobals.Mindestzeit.ToString();
                      // Assigning ScrollBar.Value outside Minimum to Maximum throws, so the step
                      // is clamped first: if Maximum were 100, a Schrittweite of 250 keeps "250"
                      // in the text box and puts the bar at 100.
                      if (CL3DGlobals.Schrittweite > Schrittweite_ScrollBar.Maximum)
                          Schrittweite_ScrollBar.Value = Schrittweite_ScrollBar.Maximum;
                      else
                          if (CL3DGlobals.Schrittweite < Schrittweite_ScrollBar.Minimum)
                            Schrittweite_ScrollBar.Value = Schrittweite_ScrollBar.Minimum;
                        else
                            Schrittweite_ScrollBar.Value = CL3DGlobals.Schrittweite;
                      // Mindestzeit is capped at the bar's Maximum; Zahl_uebernehmen only accepts
                      // values from 0 up.
                      if (CL3DGlobals.Mindestzeit <= Mindestzeit_ScrollBar.Maximum)
                        { Mindestzeit_ScrollBar.Value = CL3DGlobals.Mindestzeit; }
                      else
                        { Mindestzeit_ScrollBar.Value = Mindestzeit_ScrollBar.Maximum; }
                      // The list is rebuilt from the first 25 entries of RRAdr, the same 25 that
                      // the Abbr snapshot and AbbrechenButton_Click handle; each item shows its
                      // entry's text.
                      Rechenregel_ComboBox.Items.Clear();
                      Rechenregel_ComboBox.Items.AddRange(CL3DGlobals.RRAdr.Take(25).ToArray());
                      // Setting Text to the current entry's text selects the matching item, which
                      // raises SelectedIndexChanged; GenerationenInit makes that handler ignore
                      // it.
                      Rechenregel_ComboBox.Text = CL3DGlobals.RRAdr[CL3DGlobals.RRIndex].ToString();
                      RRDateiname_Label.TextAlign = ContentAlignment.MiddleCenter;
                      RRDateiname_Label.Text = CL3DGlobals.RRDateititel.ToString();
                      RRLeben_TextBox.Text = CL3DGlobals.RRAlpha_Leben;
                      RRNeue_TextBox.Text = CL3DGlobals.RRAlpha_Neue;
                      RRKommentar_TextBox.Text = CL3DGlobals.RRAlpha_Kommentar;
                    } // if Kontrollen_Init == true
                  if (Text_Init == true)
                    {
                      Rechenregel_GroupBox.Text = AD_Texte.GenerationenDlg_Texte[userlang, 0, 0];
                      DialogToolTip.SetToolTip(this.Rechenregel_ComboBox,
                      AD_Texte.GenerationenDlg_Texte[userlang, 0, 1]);
                      DialogHilfe.SetHelpString(Rechenregel_ComboBox,
                      AD_Texte.GenerationenDlg_Texte[helplang, 0, 2]);
                      DialogHilfe.SetShowHelp(Rechenregel_ComboBox, false);

                      Schrittweite_GroupBox.Text = AD_Texte.GenerationenDlg_Texte[userlang, 1, 0];
                      DialogToolTip.SetToolTip(this.Schrittweite_TextBox,
                      AD_Texte.GenerationenDlg_Texte[userlang, 1, 1]);
                      DialogHilfe.SetHelpString(Schrittweite_TextBox,
                      AD_Texte.GenerationenDlg_Texte[helplang, 1, 2]);
                      DialogHilfe.SetShowHelp(Schrittweite_TextBox, false);

                      Mindestzeit_GroupBox.Text = AD_Texte.GenerationenDlg_Texte[userlang, 2, 0];
                      DialogToolTip.SetToolTip(this.Mindestzeit_TextBox,
                      AD_Texte.GenerationenDlg_Texte[userlang, 2, 1]);
                      DialogHilfe.SetHelpString(Mindestzeit_TextBox,
                      AD_Texte.GenerationenDlg_Texte[helplang, 2, 2]);
                      DialogHilfe.SetShowHelp(Mindestzeit_TextBox, false);

                      RR_Speichern_Button.Text = AD_Texte.GenerationenDlg_Texte[userlang, 3, 0];
                      DialogToolTip.SetToolTip(this.RR_Speichern_Button,
                      AD_Texte.GenerationenDlg_Texte[userlang, 3, 1]);
                      DialogHilfe.SetHelpString(RR_Speichern_Button,
                      AD_Texte.GenerationenDlg_Texte[helplang, 3, 2]);
                      DialogHilfe.SetShowHelp(RR_Speichern_Button, false);

                      RR_Laden_Button.Text = AD_Texte.GenerationenDlg_Texte[userlang, 4, 0];
                      DialogToolTip.SetToolTip(this.RR_Laden_Button,
                      AD_Texte.GenerationenDlg_Texte[userlang, 4, 1]);
                      DialogHilfe.SetHelpString(RR_Laden_Button,
                      AD_Texte.GenerationenDlg_Texte[helplang, 4, 2]);
                      DialogHilfe.SetShowHelp(RR_Laden_Button, false);

                      RRLeben_Label.Text = AD_Texte.GenerationenDlg_Texte[userlang, 5, 0];
                      DialogToolTip.SetToolTip(this.RRLeben_TextBox,
                      AD_Texte.GenerationenDlg_Texte[userlang, 5, 1]);
                      DialogHilfe.SetHelpString(RRLeben_TextBox,
                      AD_Texte.GenerationenDlg_Texte[helplang, 5, 2]);

                      RRNeue_Label.Text = AD_Texte.GenerationenDlg_Texte[userlang, 6, 0];
                      DialogToolTip.SetToolTip(this.RRNeue_TextBox,
                      AD_Texte.GenerationenDlg_Texte[userlang, 6, 1]);

                      RRKommentar_Label.Text = AD_Texte.GenerationenDlg_Texte[userlang, 7, 0];
                      DialogToolTip.SetToolTip(this.RRKommentar_TextBox,
                      AD_Texte.GenerationenDlg_Texte[userlang, 7, 1]);
                    } // if Text_Init == true
                  // The snapshot is taken only on the first call after opening, while
                  // Ablaufdialog_Init is still false; later calls, such as after a rule edit or a
                  // load, leave it alone, so Abbrechen still returns to the state at opening.
                  if (!CL3DGlobals.Ablaufdialog_Init)
                    {
                      CL3DGlobals.AbbrRRLeben = CL3DGlobals.RRLeben;
                      CL3DGlobals.AbbrRRNeue = CL3DGlobals.RRNeue;
                      CL3DGlobals.AbbrMindestzeit = CL3DGlobals.Mindestzeit;
                      CL3DGlobals.AbbrSchrittweite = CL3DGlobals.Schrittweite;
                      CL3DGlobals.AbbrRRIndex = CL3DGlobals.RRIndex;
                      for (int i = 0; i <= 24; i++)
                        {
                          // ToString copies each entry's text, so later in-place edits of RRAdr do
                          // not reach the snapshot.
                          CL3DGlobals.AbbrRRAdr[i] = CL3DGlobals.RRAdr[i].ToString();
                        }
                    } // if (!CL3DGlobals.Ablaufdialog_Init) 

                  if (GenerationenInit) { GenerationenInit = false; }
                } // kein Zugriff auf eine andere Methode
            }
          catch (Exception Ausnahme)
            {
              BGlobals.BPrj.Ausnahmeprotokollierung(Ausnahme, true);
              // Lowering the flag after a failure lets the list and scroll bar handlers work
              // again.
              GenerationenInit = false;
            }
        }   // Generationen_Init

      /* ----------------------------------------------------------------- */
      private void Rechenregel_ComboBox_SelectedIndexChanged(System.Object sender, System.EventArgs e)
        {
          // wird aufgerufen, wenn die Rechenregel-Anzeige veraendert wurde
          if (GenerationenInit == false &&
            CL3DGlobals.RRIndex != Rechenregel_ComboBox.SelectedIndex)
            {
              // Ablaufstop, falls Programm-Ablauf unterbrochen wurde
              BGlobals.BPrj.ThreadSynchroStart();
              // Reached only for a choice that differs from RRIndex. RREingUmw parses the chosen
              // entry's text into RRLeben and RRNeue; on success the index is taken over, the
              // Ende, konstant and alternierend flags are cleared, and the three rule text boxes
              // are refilled.
              string hRRAdr = Rechenregel_ComboBox.SelectedItem.ToString();
              if (CL3DGlobals.Color3DLIFE.CL3DProcs.RREingUmw(ref CL3DGlobals.RRLeben,
                                        ref CL3DGlobals.RRNeue, hRRAdr))
                {
                  CL3DGlobals.RRIndex = Rechenregel_ComboBox.SelectedIndex;
                  CL3DGlobals.Ende = false;
                  CL3DGlobals.konstant = false;
                  CL3DGlobals.alternierend = false;
                  RRLeben_TextBox.Text = CL3DGlobals.RRAlpha_Leben;
                  RRNeue_TextBox.Text = CL3DGlobals.RRAlpha_Neue;
                  RRKommentar_TextBox.Text = CL3DGlobals.RRAlpha_Kommentar;
                }
              else
                {
                  // A refused entry puts the selection back on RRIndex; the event this raises
                  // stops at the guard above, because the selected index and RRIndex then agree.
                  Rechenregel_ComboBox.SelectedIndex = CL3DGlobals.RRIndex;
                }
              // Ablaufsynchronisation, falls Programm-Ablauf unterbrochen war
              BGlobals.BPrj.ThreadSynchroEnde();
            }
        }
      /* ----------------------------------------------------------------- */
      private void RR_TextBox_LostFocus(System.Object sender, System.EventArgs e)
        {
          // Leben, Neue und Kommentar bilden den gewaehlten Regelrahmen neu, in der Form, die RREingUmw liest
          // ("Leben4-5 Neue5 Kommentar"). Einen Text, den RREingUmw verweigert, weist das Signal ab; die Felder
          // zeigen dann wieder den alten Regelrahmen.
          string hRRAdr = ("Leben" + RRLeben_TextBox.Text.Trim() + " Neue" + RRNeue_TextBox.Text.Trim() + " " +
                           RRKommentar_TextBox.Text.Trim()).Trim();
          // Example: Leben " 4-5 ", Neue "5" and an empty comment give "Leben4-5 Neue5 " and,
          // after the outer Trim, "Leben4-5 Neue5". Text equal to the current entry returns before
          // synchronizing, so leaving a field unchanged parses nothing.
          if (hRRAdr == CL3DGlobals.RRAdr[CL3DGlobals.RRIndex].ToString())
              return;
          BGlobals.BPrj.ThreadSynchroStart();
          if (CL3DGlobals.Color3DLIFE.CL3DProcs.RREingUmw(ref CL3DGlobals.RRLeben, ref CL3DGlobals.RRNeue, hRRAdr))
            {
              // Wie bei der Auswahl in der Liste laeuft das Programm mit dem geaenderten Regelrahmen weiter.
              CL3DGlobals.RRAdr[CL3DGlobals.RRIndex].Clear().Append(hRRAdr);
              // The chained assignment clears all three state flags in one statement.
              CL3DGlobals.Ende = CL3DGlobals.konstant = CL3DGlobals.alternierend = false;
            }
          else
              System.Media.SystemSounds.Hand.Play();
          // Runs on success and on refusal: it reloads the list and text boxes from the globals,
          // so a refused text gives way to the entry still in force and an accepted one appears in
          // the list. It runs inside the synchronized section.
          Generationen_Init(true);
          BGlobals.BPrj.ThreadSynchroEnde();
        }
      /* ----------------------------------------------------------------- */
      private void RR_Laden_Button_Click(System.Object sender, System.EventArgs e)
        {
          // Liest eine andere Regelrahmendatei, wie beim Programmstart RR_Dateiname; die Liste zeigt danach ihre
          // Regelrahmen und RRDateiname_Label ihren Titel.
          try   // zum Abfangen von Ausnahmefehlern
            {
              // The using block disposes the file dialog once a file has been chosen or the choice
              // cancelled.
              using (OpenFileDialog Dateidialog = new OpenFileDialog())
                {
                  // Only .txt files are offered, starting in the program folder; cancelling leaves
                  // the rule frames and RRDateiname as they were.
                  Dateidialog.Filter = "RegelRahmenTexte (*.txt)|*.txt";
                  Dateidialog.InitialDirectory = CL3DGlobals.ProgOrdnerpfad;
                  if (Dateidialog.ShowDialog(this) != DialogResult.OK)
                      return;
                  BGlobals.BPrj.ThreadSynchroStart();
                  // The chosen path goes into RRDateiname in place before Regelrahmen_lesen is
                  // called, and the state flags are cleared after it, all inside the synchronized
                  // section.
                  CL3DGlobals.RRDateiname.Clear().Append(Dateidialog.FileName);
                  CL3DGlobals.Color3DLIFE.CL3DProcs.Regelrahmen_lesen();
                  CL3DGlobals.Ende = CL3DGlobals.konstant = CL3DGlobals.alternierend = false;
                  // Refreshes the controls only; the Abbr snapshot is not taken again while the
                  // dialog is open.
                  Generationen_Init(true);
                }
            }
          catch (Exception Ausnahme)
            {
              BGlobals.BPrj.Ausnahmeprotokollierung(Ausnahme, true);
            }
          finally
            {
              BGlobals.BPrj.ThreadSynchroEnde();
            }
        }
      /* ----------------------------------------------------------------- */
      private void RR_Speichern_Button_Click(System.Object sender, System.EventArgs e)
        {
          // Fuegt den gewaehlten Regelrahmen an die Regelrahmendatei an; steht er dort schon, ertoent das Signal.
          bool Pruefung = true;
          // RRSpeichern receives the current index and the whole RRAdr array; Pruefung starts
          // true, and a Pruefung handed back as false gives the beep.
          CL3DGlobals.Color3DLIFE.CL3DProcs.RRSpeichern(CL3DGlobals.RRIndex, CL3DGlobals.RRAdr, ref Pruefung);
          if (!Pruefung)
              System.Media.SystemSounds.Hand.Play();
        }
      /* ----------------------------------------------------------------- */
      private void Generationen_ScrollBar_ValueChanged(System.Object sender, System.EventArgs e)
        {
          // Waehrend GenerationenInit stellt das Programm die Rollbalken selbst ein.
          if (GenerationenInit)
              return;
          // One handler serves both bars, chosen by sender; any sender other than
          // Schrittweite_ScrollBar counts as the Mindestzeit bar. Each assignment stores the bar's
          // value in the global and echoes it into the text box in one expression; e.g. moving the
          // Mindestzeit bar to 40 sets Mindestzeit to 40 and the box to "40".
          BGlobals.BPrj.ThreadSynchroStart();
          if (sender == Schrittweite_ScrollBar)
              Schrittweite_TextBox.Text = (CL3DGlobals.Schrittweite = Schrittweite_ScrollBar.Value).ToString();
          else
              Mindestzeit_TextBox.Text = (CL3DGlobals.Mindestzeit = Mindestzeit_ScrollBar.Value).ToString();
          BGlobals.BPrj.ThreadSynchroEnde();
        }
      /* ----------------------------------------------------------------- */
      private void Zahlenfeld_LostFocus(System.Object sender, System.EventArgs e)
        {
          // Jedes Zahlenfeld mit dem Bereich, den sein Wert schon hat: beim Einlesen der Einstellungen, in
          // Programm_Init_Kontrolle, auf dem Rollbalken und im Code, der ihn liest (Schrw_Leben und Schrw_Neue:
          // RRvonSchrittweite nimmt jede Schrittweite ab 0, RRvonListe grenzt sie selbst auf die Liste ein).
          if (sender == Schrittweite_TextBox) Zahl_uebernehmen(Schrittweite_TextBox, ref CL3DGlobals.Schrittweite, 1, int.MaxValue);
          else if (sender == Mindestzeit_TextBox) Zahl_uebernehmen(Mindestzeit_TextBox, ref CL3DGlobals.Mindestzeit, 0, int.MaxValue);
          else if (sender == Schrw_Leben_TextBox) Zahl_uebernehmen(Schrw_Leben_TextBox, ref CL3DGlobals.Schrw_Leben, 0, int.MaxValue);
          else if (sender == Schrw_Neue_TextBox) Zahl_uebernehmen(Schrw_Neue_TextBox, ref CL3DGlobals.Schrw_Neue, 0, int.MaxValue);
          else if (sender == Gen_Wechsel_TextBox) Zahl_uebernehmen(Gen_Wechsel_TextBox, ref CL3DGlobals.Gen_Wechsel, 1, int.MaxValue);
          else if (sender == Gen_Ende_TextBox) Zahl_uebernehmen(Gen_Ende_TextBox, ref CL3DGlobals.Gen_Ende, 1, int.MaxValue);
          else if (sender == Suchen_Farbtiefe_TextBox) Zahl_uebernehmen(Suchen_Farbtiefe_TextBox, ref CL3DGlobals.Suchen_Farbtiefe, 0, 100);
          else if (sender == Durchlaeufe_TextBox) Zahl_uebernehmen(Durchlaeufe_TextBox, ref CL3DGlobals.Suchen_Gen_0_Durchlaeufe, 1, 100);
          else if (sender == Klangtakt_TextBox) Zahl_uebernehmen(Klangtakt_TextBox, ref CL3DGlobals.ClKlangtakt, 0, 20000);
          else if (sender == Klangmodus_TextBox) Zahl_uebernehmen(Klangmodus_TextBox, ref CL3DGlobals.ClKlangmodus, 1, 6);
          else if (sender == Leerfeldpos_TextBox) Zahl_uebernehmen(Leerfeldpos_TextBox, ref CL3DGlobals.ClLeerfeldpos, 1, 5);
          else if (sender == Klangtiefe_TextBox) Zahl_uebernehmen(Klangtiefe_TextBox, ref CL3DGlobals.ClKlangtiefe, 0, 99);
          // Die Rollbalken folgen, wie in Generationen_Init eingegrenzt; GenerationenInit haelt ihren Handler an.
          GenerationenInit = true;
          // Clamping avoids the exception ScrollBar.Value throws outside its range; e.g. with a
          // Maximum of 100 a Schrittweite of 250 moves the bar to 100 while the global and the
          // text box keep 250. The bars are reset after every field, also after fields that do not
          // concern them.
          Schrittweite_ScrollBar.Value = Math.Max(Schrittweite_ScrollBar.Minimum, Math.Min(CL3DGlobals.Schrittweite, Schrittweite_ScrollBar.Maximum));
          // Only the upper end is clamped here, as in Generationen_Init.
          Mindestzeit_ScrollBar.Value = Math.Min(CL3DGlobals.Mindestzeit, Mindestzeit_ScrollBar.Maximum);
          GenerationenInit = false;
        }

      /// <summary>
      /// Parses a field straight into the referenced global. Wert is written before the range test,
      /// so an out-of-range number sits in the global only until the catch restores the old one,
      /// both before ThreadSynchroEnde. Examples: "7" for Klangmodus (1 to 6), "abc", an empty box
      /// or a number beyond int all beep and bring back the old value and its text.
      /// </summary>
      private void Zahl_uebernehmen(TextBox Zahlenfeld, ref int Wert, int Minimum, int Maximum)
        {
          int alt = Wert;
          try
            {
              BGlobals.BPrj.ThreadSynchroStart();
              // Convert.ToInt32 parses with the current culture and allows surrounding spaces; an
              // accepted text stays in the box as typed.
              Wert = System.Convert.ToInt32(Zahlenfeld.Text);
              // Ein Wert ausserhalb des Bereiches wird abgewiesen; der catch stellt den alten Wert und seinen Text her.
              if (Wert < Minimum || Wert > Maximum) throw new NotSupportedException();
            }
          catch { System.Media.SystemSounds.Hand.Play(); Wert = alt; Zahlenfeld.Text = alt.ToString(); }
          finally { BGlobals.BPrj.ThreadSynchroEnde(); }
        }
      /* ----------------------------------------------------------------- */
      private void Kontrollkaestchen_Click(System.Object sender, System.EventArgs e)
        {
          // Jedes Kontrollkaestchen setzt seinen Schalter, die Sounds-Kaestchen ihr Bit von ClSounds (Bit i = Klang
          // i + 1). Die Klangausgabe liest die Klangwerte bei jedem Klang und folgt so sofort.
          bool an = ((CheckBox)sender).Checked;
          // The box's new state is read before the section starts; each box writes its own global,
          // and any box not named below is taken as one of the Sounds boxes.
          BGlobals.BPrj.ThreadSynchroStart();
          if (sender == Gestalten_CheckBox) CL3DGlobals.Gestalten = an;
          else if (sender == ausRRListe_CheckBox) CL3DGlobals.ausRRListe = an;
          else if (sender == ausGenOrdner_CheckBox) CL3DGlobals.ausGenOrdner = an;
          else if (sender == Schrw_Zufall_CheckBox) CL3DGlobals.Schrw_Zufall = an;
          else if (sender == Gen0_Nachfrage_CheckBox) CL3DGlobals.Gen0_Nachfrage = an;
          else if (sender == Suchen_Speichern_CheckBox) CL3DGlobals.Suchen_Speichern = an;
          else if (sender == Suchen_GenDatei_Speichern_CheckBox) CL3DGlobals.Suchen_GenDatei_Speichern = an;
          else if (sender == Suchen_Gen_0_veraendern_CheckBox) CL3DGlobals.Suchen_Gen_0_veraendern = an;
          else if (sender == Suchen_Gen_0_automatisch_CheckBox) CL3DGlobals.Suchen_Gen_0_automatisch = an;
          else if (sender == Musterausgabe_CheckBox) CL3DGlobals.Musterausgabe = an;
          else
            {
              // The box's index in Sounds_CheckBox picks the bit: e.g. the third box (index 2)
              // gives 4; checking ORs it into ClSounds, unchecking ANDs with ~4, and the other
              // bits stay as they were.
              int Bit = 1 << Array.IndexOf(Sounds_CheckBox, sender);
              CL3DGlobals.ClSounds = an ? CL3DGlobals.ClSounds | Bit : CL3DGlobals.ClSounds & ~Bit;
            }
          BGlobals.BPrj.ThreadSynchroEnde();
        }
      /* ----------------------------------------------------------------- */
      public void Gestalten_Init(bool Kontrollen_Init, bool Text_Init = false)
        {
          // Initialisierung des Gestalten-Blatt von ABLAUF_DIALOG (Anzeige der Einstellungen)
          try   // zum Abfangen von Ausnahmefehlern
            {
              // Fills the Gestalten page in the same way as Generationen_Init: values with
              // Kontrollen_Init, texts with Text_Init and the Abbr copies on the first call after
              // opening, each queued on the form's thread when called from another one.
              if (this.InvokeRequired)
                {
                  this.BeginInvoke(new DialogDelegate(Gestalten_Init), new Object[] { Kontrollen_Init, Text_Init });
                }
              else    // kein Zugriff auf eine andere Methode
                {
                  GestaltenInit = true;
                  // In der Testversion ist der Gestaltungsablauf gesperrt; die Sperre wird bei
                  // jedem Aufruf erneuert und nirgends aufgehoben.
                  if (BGlobals.TESTVERSION)
                    {
                      Gestalten_CheckBox.Enabled =
                      Gestaltungsdatei_GroupBox.Enabled =
                      Regelwechsel_GroupBox.Enabled =
                      GenAblauf_GroupBox.Enabled = false;
                    } // if BGlobals.TESTVERSION

                  // Assigning Checked in code raises no Click event, and the number boxes are read
                  // only when they lose focus, so filling the page writes nothing back into
                  // CL3DGlobals.
                  if (Kontrollen_Init == true)
                    {
                      Gestalten_CheckBox.Checked = CL3DGlobals.Gestalten;
                      Gestaltungsdatei_Label.Text = CL3DGlobals.Gestaltungsablauf_Dateiname.ToString();
                      ausRRListe_CheckBox.Checked = CL3DGlobals.ausRRListe;
                      ausGenOrdner_CheckBox.Checked = CL3DGlobals.ausGenOrdner;
                      Schrw_Leben_TextBox.Text = CL3DGlobals.Schrw_Leben.ToString();
                      Schrw_Neue_TextBox.Text = CL3DGlobals.Schrw_Neue.ToString();
                      Schrw_Zufall_CheckBox.Checked = CL3DGlobals.Schrw_Zufall;
                      Gen_Wechsel_TextBox.Text = CL3DGlobals.Gen_Wechsel.ToString();
                      Gen_Ende_TextBox.Text = CL3DGlobals.Gen_Ende.ToString();
                      Gen0_Nachfrage_CheckBox.Checked = CL3DGlobals.Gen0_Nachfrage;
                    } // if Kontrollen_Init == true
                  if (Text_Init == true)
                    {
                      // Rows 0 to 11 of GestaltenDlg_Texte follow the page from top to bottom;
                      // several group boxes take their tooltip and help string themselves, not
                      // through a control inside them.
                      Gestalten_CheckBox.Text = AD_Texte.GestaltenDlg_Texte[userlang, 0, 0];
                      DialogToolTip.SetToolTip(this.Gestalten_CheckBox,
                      AD_Texte.GestaltenDlg_Texte[userlang, 0, 1]);
                      DialogHilfe.SetHelpString(Gestalten_CheckBox,
                      AD_Texte.GestaltenDlg_Texte[helplang, 0, 2]);
                      DialogHilfe.SetShowHelp(Gestalten_CheckBox, false);

                      Gestaltungsdatei_GroupBox.Text = AD_Texte.GestaltenDlg_Texte[userlang, 1, 0];
                      DialogToolTip.SetToolTip(this.Gestaltungsdatei_Label,
                      AD_Texte.GestaltenDlg_Texte[userlang, 1, 1]);
                      DialogHilfe.SetHelpString(Gestaltungsdatei_Label,
                      AD_Texte.GestaltenDlg_Texte[helplang, 1, 2]);
                      DialogHilfe.SetShowHelp(Gestaltungsdatei_Label, false);

                      Regelwechsel_GroupBox.Text = AD_Texte.GestaltenDlg_Texte[userlang, 2, 0];
                      DialogToolTip.SetToolTip(this.Regelwechsel_GroupBox,
                      AD_Texte.GestaltenDlg_Texte[userlang, 2, 1]);
                      DialogHilfe.SetHelpString(Regelwechsel_GroupBox,
                      AD_Texte.GestaltenDlg_Texte[helplang, 2, 2]);
                      DialogHilfe.SetShowHelp(Regelwechsel_GroupBox, false);

                      ausRRListe_CheckBox.Text = AD_Texte.GestaltenDlg_Texte[userlang, 3, 0];
                      DialogToolTip.SetToolTip(this.ausRRListe_CheckBox,
                      AD_Texte.GestaltenDlg_Texte[userlang, 3, 1]);
                      DialogHilfe.SetHelpString(ausRRListe_CheckBox,
                      AD_Texte.GestaltenDlg_Texte[helplang, 3, 2]);
                      DialogHilfe.SetShowHelp(ausRRListe_CheckBox, false);

                      ausGenOrdner_CheckBox.Text = AD_Texte.GestaltenDlg_Texte[userlang, 4, 0];
                      DialogToolTip.SetToolTip(this.ausGenOrdner_CheckBox,
                      AD_Texte.GestaltenDlg_Texte[userlang, 4, 1]);
                      DialogHilfe.SetHelpString(ausGenOrdner_CheckBox,
                      AD_Texte.GestaltenDlg_Texte[helplang, 4, 2]);
                      DialogHilfe.SetShowHelp(ausGenOrdner_CheckBox, false);

                      Schrw_Leben_Label.Text = AD_Texte.GestaltenDlg_Texte[userlang, 5, 0];
                      DialogToolTip.SetToolTip(this.Schrw_Leben_TextBox,
                      AD_Texte.GestaltenDlg_Texte[userlang, 5, 1]);
                      DialogHilfe.SetHelpString(Schrw_Leben_TextBox,
                      AD_Texte.GestaltenDlg_Texte[helplang, 5, 2]);
                      DialogHilfe.SetShowHelp(Schrw_Leben_TextBox, false);

                      Schrw_Neue_Label.Text = AD_Texte.GestaltenDlg_Texte[userlang, 6, 0];
                      DialogToolTip.SetToolTip(this.Schrw_Neue_TextBox,
                      AD_Texte.GestaltenDlg_Texte[userlang, 6, 1]);
                      DialogHilfe.SetHelpString(Schrw_Neue_TextBox,
                      AD_Texte.GestaltenDlg_Texte[helplang, 6, 2]);
                      DialogHilfe.SetShowHelp(Schrw_Neue_TextBox, false);

                      Schrw_Zufall_CheckBox.Text = AD_Texte.GestaltenDlg_Texte[userlang, 7, 0];
                      DialogToolTip.SetToolTip(this.Schrw_Zufall_CheckBox,
                      AD_Texte.GestaltenDlg_Texte[userlang, 7, 1]);
                      DialogHilfe.SetHelpString(Schrw_Zufall_CheckBox,
                      AD_Texte.GestaltenDlg_Texte[helplang, 7, 2]);
                      DialogHilfe.SetShowHelp(Schrw_Zufall_CheckBox, false);

                      GenAblauf_GroupBox.Text = AD_Texte.GestaltenDlg_Texte[userlang, 8, 0];
                      DialogToolTip.SetToolTip(this.GenAblauf_GroupBox,
                      AD_Texte.GestaltenDlg_Texte[userlang, 8, 1]);
                      DialogHilfe.SetHelpString(GenAblauf_GroupBox,
                      AD_Texte.GestaltenDlg_Texte[helplang, 8, 2]);
                      DialogHilfe.SetShowHelp(GenAblauf_GroupBox, false);

                      Gen_Wechsel_Label.Text = AD_Texte.GestaltenDlg_Texte[userlang, 9, 0];
                      DialogToolTip.SetToolTip(this.Gen_Wechsel_TextBox,
                      AD_Texte.GestaltenDlg_Texte[userlang, 9, 1]);
                      DialogHilfe.SetHelpString(Gen_Wechsel_TextBox,
                      AD_Texte.GestaltenDlg_Texte[helplang, 9, 2]);
                      DialogHilfe.SetShowHelp(Gen_Wechsel_TextBox, false);

                      Gen_Ende_Label.Text = AD_Texte.GestaltenDlg_Texte[userlang, 10, 0];
                      DialogToolTip.SetToolTip(this.Gen_Ende_TextBox,
                      AD_Texte.GestaltenDlg_Texte[userlang, 10, 1]);
                      DialogHilfe.SetHelpString(Gen_Ende_TextBox,
                      AD_Texte.GestaltenDlg_Texte[helplang, 10, 2]);
                      DialogHilfe.SetShowHelp(Gen_Ende_TextBox, false);

                      Gen0_Nachfrage_CheckBox.Text = AD_Texte.GestaltenDlg_Texte[userlang, 11, 0];
                      DialogToolTip.SetToolTip(this.Gen0_Nachfrage_CheckBox,
                      AD_Texte.GestaltenDlg_Texte[userlang, 11, 1]);
                      DialogHilfe.SetHelpString(Gen0_Nachfrage_CheckBox,
                      AD_Texte.GestaltenDlg_Texte[helplang, 11, 2]);
                      DialogHilfe.SetShowHelp(Gen0_Nachfrage_CheckBox, false);
                    } // if Text_Init == true
                  // Abbrechen-Kopien nur beim ersten Aufruf nach dem Oeffnen, wie in Generationen_Init
                  if (!CL3DGlobals.Ablaufdialog_Init)
                    {
                      // These nine values are what AbbrechenButton_Click sets back for this page.
                      CL3DGlobals.AbbrGestalten = CL3DGlobals.Gestalten;
                      CL3DGlobals.AbbrausRRListe = CL3DGlobals.ausRRListe;
                      CL3DGlobals.AbbrausGenOrdner = CL3DGlobals.ausGenOrdner;
                      CL3DGlobals.AbbrSchrw_Leben = CL3DGlobals.Schrw_Leben;
                      CL3DGlobals.AbbrSchrw_Neue = CL3DGlobals.Schrw_Neue;
                      CL3DGlobals.AbbrSchrw_Zufall = CL3DGlobals.Schrw_Zufall;
                      CL3DGlobals.AbbrGen_Wechsel = CL3DGlobals.Gen_Wechsel;
                      CL3DGlobals.AbbrGen_Ende = CL3DGlobals.Gen_Ende;
                      CL3DGlobals.AbbrGen0_Nachfrage = CL3DGlobals.Gen0_Nachfrage;
                    } // if (!CL3DGlobals.Ablaufdialog_Init)

                  if (GestaltenInit) { GestaltenInit = false; }
                } // kein Zugriff auf eine andere Methode
            }
          catch (Exception Ausnahme)
            {
              BGlobals.BPrj.Ausnahmeprotokollierung(Ausnahme, true);
              GestaltenInit = false;
            }
        }   // Gestalten_Init

      /* ----------------------------------------------------------------- */
      public void Suchen_Init(bool Kontrollen_Init, bool Text_Init)
        {
          // Initialisierung des Suchen-Blatt von ABLAUF_DIALOG (Anzeige der Einstellungen)
          try   // zum Abfangen von Ausnahmefehlern
            {
              // Fills the Suchen page from the search settings in CL3DGlobals and sets its texts;
              // the same thread check, flag and first-call snapshot apply as on the other pages.
              if (this.InvokeRequired)
                {
                  this.BeginInvoke(new DialogDelegate(Suchen_Init), new Object[] { Kontrollen_Init, Text_Init });
                }
              else    // kein Zugriff auf eine andere Methode
                {
                  SuchenInit = true;
                  if (Kontrollen_Init == true)
                    {
                      Suchen_Farbtiefe_TextBox.Text = CL3DGlobals.Suchen_Farbtiefe.ToString();
                      Suchen_Speichern_CheckBox.Checked = CL3DGlobals.Suchen_Speichern;
                      Suchen_GenDatei_Speichern_CheckBox.Checked = CL3DGlobals.Suchen_GenDatei_Speichern;
                      Suchen_Gen_0_veraendern_CheckBox.Checked = CL3DGlobals.Suchen_Gen_0_veraendern;
                      Suchen_Gen_0_automatisch_CheckBox.Checked = CL3DGlobals.Suchen_Gen_0_automatisch;
                      // The number shown is accepted on edit from 1 to 100, the colour depth from
                      // 0 to 100, as Zahlenfeld_LostFocus checks.
                      Durchlaeufe_TextBox.Text = CL3DGlobals.Suchen_Gen_0_Durchlaeufe.ToString();
                      // Gleiche Form wie im Sekundentakt des Hauptfensters, das den Wert danach fortschreibt
                      Gen0_Koord_Label.Text = "Koord_" + CL3DGlobals.Gen_0_Koord_Index.ToString();
                    } // if Kontrollen_Init == true
                  if (Text_Init == true)
                    {
                      Farbtiefe_GroupBox.Text = AD_Texte.SuchenDlg_Texte[userlang, 0, 0];
                      DialogToolTip.SetToolTip(this.Suchen_Farbtiefe_TextBox,
                      AD_Texte.SuchenDlg_Texte[userlang, 0, 1]);
                      DialogHilfe.SetHelpString(Suchen_Farbtiefe_TextBox,
                      AD_Texte.SuchenDlg_Texte[helplang, 0, 2]);
                      DialogHilfe.SetShowHelp(Suchen_Farbtiefe_TextBox, false);

                      // The caption goes to Farbtiefe_aktuell_Label, while the tooltip and help
                      // string go to Farbtiefe_Suchen_Label.
                      Farbtiefe_aktuell_Label.Text = AD_Texte.SuchenDlg_Texte[userlang, 1, 0];
                      DialogToolTip.SetToolTip(this.Farbtiefe_Suchen_Label,
                      AD_Texte.SuchenDlg_Texte[userlang, 1, 1]);
                      DialogHilfe.SetHelpString(Farbtiefe_Suchen_Label,
                      AD_Texte.SuchenDlg_Texte[helplang, 1, 2]);
                      DialogHilfe.SetShowHelp(Farbtiefe_Suchen_Label, false);

                      Speichern_GroupBox.Text = AD_Texte.SuchenDlg_Texte[userlang, 2, 0];
                      DialogToolTip.SetToolTip(this.Speichern_GroupBox,
                      AD_Texte.SuchenDlg_Texte[userlang, 2, 1]);
                      DialogHilfe.SetHelpString(Speichern_GroupBox,
                      AD_Texte.SuchenDlg_Texte[helplang, 2, 2]);
                      DialogHilfe.SetShowHelp(Speichern_GroupBox, false);

                      Suchen_Speichern_CheckBox.Text = AD_Texte.SuchenDlg_Texte[userlang, 3, 0];
                      DialogToolTip.SetToolTip(this.Suchen_Speichern_CheckBox,
                      AD_Texte.SuchenDlg_Texte[userlang, 3, 1]);
                      DialogHilfe.SetHelpString(Suchen_Speichern_CheckBox,
                      AD_Texte.SuchenDlg_Texte[helplang, 3, 2]);
                      DialogHilfe.SetShowHelp(Suchen_Speichern_CheckBox, false);

                      Suchen_GenDatei_Speichern_CheckBox.Text = AD_Texte.SuchenDlg_Texte[userlang, 4, 0];
                      DialogToolTip.SetToolTip(this.Suchen_GenDatei_Speichern_CheckBox,
                      AD_Texte.SuchenDlg_Texte[userlang, 4, 1]);
                      DialogHilfe.SetHelpString(Suchen_GenDatei_Speichern_CheckBox,
                      AD_Texte.SuchenDlg_Texte[helplang, 4, 2]);
                      DialogHilfe.SetShowHelp(Suchen_GenDatei_Speichern_CheckBox, false);

                      Suchen_Gen0_GroupBox.Text = AD_Texte.SuchenDlg_Texte[userlang, 5, 0];
                      DialogToolTip.SetToolTip(this.Suchen_Gen0_GroupBox,
                      AD_Texte.SuchenDlg_Texte[userlang, 5, 1]);
                      DialogHilfe.SetHelpString(Suchen_Gen0_GroupBox,
                      AD_Texte.SuchenDlg_Texte[helplang, 5, 2]);
                      DialogHilfe.SetShowHelp(Suchen_Gen0_GroupBox, false);

                      Suchen_Gen_0_veraendern_CheckBox.Text = AD_Texte.SuchenDlg_Texte[userlang, 6, 0];
                      DialogToolTip.SetToolTip(this.Suchen_Gen_0_veraendern_CheckBox,
                      AD_Texte.SuchenDlg_Texte[userlang, 6, 1]);
                      DialogHilfe.SetHelpString(Suchen_Gen_0_veraendern_CheckBox,
                      AD_Texte.SuchenDlg_Texte[helplang, 6, 2]);
                      DialogHilfe.SetShowHelp(Suchen_Gen_0_veraendern_CheckBox, false);

                      Suchen_Gen_0_automatisch_CheckBox.Text = AD_Texte.SuchenDlg_Texte[userlang, 7, 0];
                      DialogToolTip.SetToolTip(this.Suchen_Gen_0_automatisch_CheckBox,
                      AD_Texte.SuchenDlg_Texte[userlang, 7, 1]);
                      DialogHilfe.SetHelpString(Suchen_Gen_0_automatisch_CheckBox,
                      AD_Texte.SuchenDlg_Texte[helplang, 7, 2]);
                      DialogHilfe.SetShowHelp(Suchen_Gen_0_automatisch_CheckBox, false);

                      Durchlaeufe_Label.Text = AD_Texte.SuchenDlg_Texte[userlang, 8, 0];
                      DialogToolTip.SetToolTip(this.Durchlaeufe_TextBox,
                      AD_Texte.SuchenDlg_Texte[userlang, 8, 1]);
                      DialogHilfe.SetHelpString(Durchlaeufe_TextBox,
                      AD_Texte.SuchenDlg_Texte[helplang, 8, 2]);
                      DialogHilfe.SetShowHelp(Durchlaeufe_TextBox, false);

                      Gen0_Koord_Text_Label.Text = AD_Texte.SuchenDlg_Texte[userlang, 9, 0];
                      DialogToolTip.SetToolTip(this.Gen0_Koord_Label,
                      AD_Texte.SuchenDlg_Texte[userlang, 9, 1]);
                      DialogHilfe.SetHelpString(Gen0_Koord_Label,
                      AD_Texte.SuchenDlg_Texte[helplang, 9, 2]);
                      DialogHilfe.SetShowHelp(Gen0_Koord_Label, false);
                    } // if Text_Init == true
                  if (!CL3DGlobals.Ablaufdialog_Init)
                    {
                      // The six search values copied here are set back by AbbrechenButton_Click;
                      // Gen_0_Koord_Index is not part of the copy.
                      CL3DGlobals.AbbrSuchen_Farbtiefe = CL3DGlobals.Suchen_Farbtiefe;
                      CL3DGlobals.AbbrSuchen_Speichern = CL3DGlobals.Suchen_Speichern;
                      CL3DGlobals.AbbrSuchen_GenDatei_Speichern = CL3DGlobals.Suchen_GenDatei_Speichern;
                      CL3DGlobals.AbbrSuchen_Gen_0_veraendern = CL3DGlobals.Suchen_Gen_0_veraendern;
                      CL3DGlobals.AbbrSuchen_Gen_0_automatisch = CL3DGlobals.Suchen_Gen_0_automatisch;
                      CL3DGlobals.AbbrSuchen_Gen_0_Durchlaeufe = CL3DGlobals.Suchen_Gen_0_Durchlaeufe;
                    } // if (!CL3DGlobals.Ablaufdialog_Init)

                  if (SuchenInit) { SuchenInit = false; }
                } // kein Zugriff auf eine andere Methode
            }
          catch (Exception Ausnahme)
            {
              BGlobals.BPrj.Ausnahmeprotokollierung(Ausnahme, true);
              SuchenInit = false;
            }
        }   // Suchen_Init

      /* ----------------------------------------------------------------- */
      public void Klang_Init(bool Kontrollen_Init, bool Text_Init)
        {
          // Initialisierung des Klang-Blatt von ABLAUF_DIALOG (Anzeige der Einstellungen)
          try   // zum Abfangen von Ausnahmefehlern
            {
              // Fills the Klang page with the sound settings and their texts, following the same
              // pattern as the other page Init methods.
              if (this.InvokeRequired)
                {
                  this.BeginInvoke(new DialogDelegate(Klang_Init), new Object[] { Kontrollen_Init, Text_Init });
                }
              else    // kein Zugriff auf eine andere Methode
                {
                  KlangInit = true;
                  if (Kontrollen_Init == true)
                    {
                      // Edits of these four numbers are accepted in the ranges
                      // Zahlenfeld_LostFocus checks: Klangtakt 0 to 20000, Klangmodus 1 to 6,
                      // Leerfeldpos 1 to 5 and Klangtiefe 0 to 99.
                      Klangtakt_TextBox.Text = CL3DGlobals.ClKlangtakt.ToString();
                      Klangmodus_TextBox.Text = CL3DGlobals.ClKlangmodus.ToString();
                      Leerfeldpos_TextBox.Text = CL3DGlobals.ClLeerfeldpos.ToString();
                      Klangtiefe_TextBox.Text = CL3DGlobals.ClKlangtiefe.ToString();
                      Musterausgabe_CheckBox.Checked = CL3DGlobals.Musterausgabe;
                      // Startwert der Anzeige; danach schreibt sie das Hauptfenster bei jedem neuen Klangtakt
                      if (CL3DGlobals.Color3DLIFE != null && CL3DGlobals.Color3DLIFE.CLife3D != null)
                          Zellen_s_Ausgabelabel.Text = CL3DGlobals.Color3DLIFE.CLife3D.Klangtakt.ToString();
                    } // if Kontrollen_Init == true
                  if (Text_Init == true)
                    {
                      Klangtakt_GroupBox.Text = AD_Texte.KlangDlg_Texte[userlang, 0, 0];
                      DialogToolTip.SetToolTip(this.Klangtakt_TextBox,
                      AD_Texte.KlangDlg_Texte[userlang, 0, 1]);
                      DialogHilfe.SetHelpString(Klangtakt_TextBox,
                      AD_Texte.KlangDlg_Texte[helplang, 0, 2]);
                      DialogHilfe.SetShowHelp(Klangtakt_TextBox, false);

                      Zellen_s_Label.Text = AD_Texte.KlangDlg_Texte[userlang, 1, 0];
                      DialogToolTip.SetToolTip(this.Zellen_s_Ausgabelabel,
                      AD_Texte.KlangDlg_Texte[userlang, 1, 1]);
                      DialogHilfe.SetHelpString(Zellen_s_Ausgabelabel,
                      AD_Texte.KlangDlg_Texte[helplang, 1, 2]);
                      DialogHilfe.SetShowHelp(Zellen_s_Ausgabelabel, false);

                      Klangmodus_GroupBox.Text = AD_Texte.KlangDlg_Texte[userlang, 2, 0];
                      DialogToolTip.SetToolTip(this.Klangmodus_TextBox,
                      AD_Texte.KlangDlg_Texte[userlang, 2, 1]);
                      DialogHilfe.SetHelpString(Klangmodus_TextBox,
                      AD_Texte.KlangDlg_Texte[helplang, 2, 2]);
                      DialogHilfe.SetShowHelp(Klangmodus_TextBox, false);

                      Leerfeldpos_GroupBox.Text = AD_Texte.KlangDlg_Texte[userlang, 3, 0];
                      DialogToolTip.SetToolTip(this.Leerfeldpos_TextBox,
                      AD_Texte.KlangDlg_Texte[userlang, 3, 1]);
                      DialogHilfe.SetHelpString(Leerfeldpos_TextBox,
                      AD_Texte.KlangDlg_Texte[helplang, 3, 2]);
                      DialogHilfe.SetShowHelp(Leerfeldpos_TextBox, false);

                      Klangtiefe_GroupBox.Text = AD_Texte.KlangDlg_Texte[userlang, 4, 0];
                      DialogToolTip.SetToolTip(this.Klangtiefe_TextBox,
                      AD_Texte.KlangDlg_Texte[userlang, 4, 1]);
                      DialogHilfe.SetHelpString(Klangtiefe_TextBox,
                      AD_Texte.KlangDlg_Texte[helplang, 4, 2]);
                      DialogHilfe.SetShowHelp(Klangtiefe_TextBox, false);

                      Musterausgabe_CheckBox.Text = AD_Texte.KlangDlg_Texte[userlang, 5, 0];
                      DialogToolTip.SetToolTip(this.Musterausgabe_CheckBox,
                      AD_Texte.KlangDlg_Texte[userlang, 5, 1]);
                      DialogHilfe.SetHelpString(Musterausgabe_CheckBox,
                      AD_Texte.KlangDlg_Texte[helplang, 5, 2]);
                      DialogHilfe.SetShowHelp(Musterausgabe_CheckBox, false);
                    } // if Text_Init == true
                  if (!CL3DGlobals.Ablaufdialog_Init)
                    {
                      // These five values are the ones AbbrechenButton_Click restores for the
                      // Klang page.
                      CL3DGlobals.AbbrClKlangtakt = CL3DGlobals.ClKlangtakt;
                      CL3DGlobals.AbbrClKlangmodus = CL3DGlobals.ClKlangmodus;
                      CL3DGlobals.AbbrMusterausgabe = CL3DGlobals.Musterausgabe;
                      CL3DGlobals.AbbrClLeerfeldpos = CL3DGlobals.ClLeerfeldpos;
                      CL3DGlobals.AbbrClKlangtiefe = CL3DGlobals.ClKlangtiefe;
                    } // if (!CL3DGlobals.Ablaufdialog_Init)

                  if (KlangInit) { KlangInit = false; }
                } // kein Zugriff auf eine andere Methode
            }
          catch (Exception Ausnahme)
            {
              BGlobals.BPrj.Ausnahmeprotokollierung(Ausnahme, true);
              KlangInit = false;
            }
        }   // Klang_Init

      /* ----------------------------------------------------------------- */
      public void Sounds_Init(bool Kontrollen_Init, bool Text_Init)
        {
          // Initialisierung des Sounds-Blatt von ABLAUF_DIALOG (Anzeige der Einstellungen)
          try   // zum Abfangen von Ausnahmefehlern
            {
              // Fills the Sounds page: one check box per bit of ClSounds and the Klangthema
              // number, with one shared tooltip and help string for all sound boxes.
              if (this.InvokeRequired)
                {
                  this.BeginInvoke(new DialogDelegate(Sounds_Init), new Object[] { Kontrollen_Init, Text_Init });
                }
              else    // kein Zugriff auf eine andere Methode
                {
                  SoundsInit = true;
                  if (Kontrollen_Init == true)
                    {
                      // Bit i von ClSounds erlaubt den Klang i + 1
                      for (int i = 0; i < Sounds_CheckBox.Length; i++)
                        {
                          // Box i shows bit i of ClSounds; e.g. ClSounds 5 (binary 101) checks the
                          // first and third boxes and clears the rest. The number of boxes sets
                          // how many bits are shown.
                          Sounds_CheckBox[i].Checked = (CL3DGlobals.ClSounds & (1 << i)) != 0;
                        }
                      // Klangthema is shown here but is not part of the number fields that
                      // Zahlenfeld_LostFocus reads back.
                      Klangthema_TextBox.Text = CL3DGlobals.ClKlangthema.ToString();
                    } // if Kontrollen_Init == true
                  if (Text_Init == true)
                    {
                      Sounds_GroupBox.Text = AD_Texte.SoundsDlg_Texte[userlang, 0, 0];
                      // Every sound box receives the same tooltip and help string from row 0, in
                      // the user and help languages respectively.
                      for (int i = 0; i < Sounds_CheckBox.Length; i++)
                        {
                          DialogToolTip.SetToolTip(this.Sounds_CheckBox[i],
                          AD_Texte.SoundsDlg_Texte[userlang, 0, 1]);
                          DialogHilfe.SetHelpString(Sounds_CheckBox[i],
                          AD_Texte.SoundsDlg_Texte[helplang, 0, 2]);
                          DialogHilfe.SetShowHelp(Sounds_CheckBox[i], false);
                        }

                      Klangthema_GroupBox.Text = AD_Texte.SoundsDlg_Texte[userlang, 1, 0];
                      DialogToolTip.SetToolTip(this.Klangthema_TextBox,
                      AD_Texte.SoundsDlg_Texte[userlang, 1, 1]);
                      DialogHilfe.SetHelpString(Klangthema_TextBox,
                      AD_Texte.SoundsDlg_Texte[helplang, 1, 2]);
                      DialogHilfe.SetShowHelp(Klangthema_TextBox, false);
                    } // if Text_Init == true
                  if (!CL3DGlobals.Ablaufdialog_Init)
                    {
                      // Only ClSounds is copied for this page; AbbrechenButton_Click sets it back
                      // together with the Klang values.
                      CL3DGlobals.AbbrClSounds = CL3DGlobals.ClSounds;
                    } // if (!CL3DGlobals.Ablaufdialog_Init)

                  if (SoundsInit) { SoundsInit = false; }
                } // kein Zugriff auf eine andere Methode
            }
          catch (Exception Ausnahme)
            {
              BGlobals.BPrj.Ausnahmeprotokollierung(Ausnahme, true);
              SoundsInit = false;
            }
        }   // Sounds_Init
      /* ----------------------------------------------------------------- */
    }
  }
