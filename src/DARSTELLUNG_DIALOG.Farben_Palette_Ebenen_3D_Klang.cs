/*
 * Lets the user edit display settings for layers, room graphics, colours, the cell palette and
 * sound graphics, all of which live in static fields of CL3DGlobals. Each *_Init method re-runs
 * itself on the UI thread through BeginInvoke when needed. It raises its own flag so that
 * ValueChanged handlers ignore control changes made by code, copies globals into controls and
 * localized texts, and, while Darstellungdialog_Init is false, copies the values into Abbr* fields
 * for a cancel. Event handlers work the other way: they check control input, write globals between
 * ThreadSynchroStart and ThreadSynchroEnde, and usually set Ausgabezwang. Palette edits work on
 * the 259-entry arrays ZellenPal and ZPalAnwender, where index 0 is the background and 16 rows of
 * 16 colours start at index 3, and each palette handler ends by calling Palette_Init to redraw.
 */
namespace CL3D {
	using System;
	using System.Windows.Forms;
	using System.Drawing;


	public partial class DARSTELLUNG_DIALOG : System.Windows.Forms.Form {
		/// <summary>
		///  Event Handler für Mausklick auf Grundfarben-Button
		/// </summary>
		private void Grundfarben_Button_Click(object sender, System.EventArgs e) {
			// The finally block always calls Palette_Init, so the colour field is redrawn even
			// when the Windows colour dialog is switched off, cancelled or fails. With the dialog
			// switched off, the click only toggles the colour field view.
			try {
				// ColorDialog.CustomColors holds 16 custom colour slots, one for the first colour
				// of each palette row.
				int[] customcolors = new int[16];
				// Toggles the field between step widths (1) and base colours (2). From 1 it goes
				// to 2; from 2, from the background view (3) or from a palette row (10..25) it
				// goes to 1.
				if (CL3DGlobals.Farbfeldanzeige == 1) CL3DGlobals.Farbfeldanzeige = 2; else CL3DGlobals.Farbfeldanzeige = 1;
				CL3DGlobals.Farbfeldindex = 1;

				if (CL3DGlobals.WindowsFarbendialog)
				{
					// Redraws with the new view before ZellenPal is read, so the field shows the
					// base colours while the modal dialog is open.
					Palette_Init(true, false, true);
					int argb; int Farbplatz = 0; int rgb_i = 3;
					// Reads the start of each row: rgb_i runs 3, 19, 35, … 243. Each value goes
					// through Farbwert_Format_Umwandlung with true, and values coming back from
					// the dialog go through it with false.
					while (Farbplatz < 16) { customcolors[Farbplatz] = CL3DGlobals.ZellenPal[rgb_i].ToArgb(); CLIFE3D_PROCS.Farbwert_Format_Umwandlung(ref customcolors[Farbplatz], true); Farbplatz++; rgb_i += 16; }
					ColorDialog farbendialog = new ColorDialog();
					farbendialog.AllowFullOpen = true; farbendialog.AnyColor = true; farbendialog.CustomColors = customcolors; farbendialog.Color = CL3DGlobals.ZellenPal[3];
					farbendialog.ShowHelp = true; farbendialog.HelpRequest += new EventHandler(FarbenDialog_HelpRequest);
					// The code 300 tells FarbenDialog_HelpRequest which help topic to open, so it
					// has to be set before ShowDialog.
					CL3DGlobals.Farbendialog = 300;
					if (farbendialog.ShowDialog() == DialogResult.OK)
					{
						// Palette writes are bracketed by ThreadSynchroStart and
						// ThreadSynchroEnde, the same as every other write to the shared globals
						// in this class.
						BGlobals.BPrj.ThreadSynchroStart(); Farbplatz = 0; rgb_i = 3;
						// Writes the 16 edited colours back to the same row starts, 3 + 16·k, but
						// in ZPalAnwender and not in ZellenPal.
						while (Farbplatz < 16) { argb = farbendialog.CustomColors[Farbplatz]; CLIFE3D_PROCS.Farbwert_Format_Umwandlung(ref argb, false); CL3DGlobals.ZPalAnwender[rgb_i] = Color.FromArgb(argb); Farbplatz++; rgb_i += 16; }
						// Keeps the current background in the user palette, because only the row
						// starts were written above.
						CL3DGlobals.ZPalAnwender[0] = CL3DGlobals.ZellenPal[0];
						// Schattierungen gets the whole user palette together with eine_Grundfarbe
						// and the three step widths after the row starts have changed.
						CL3DGlobals.Color3DLIFE.CL3DProcs.Schattierungen(CL3DGlobals.ZPalAnwender, CL3DGlobals.eine_Grundfarbe, CL3DGlobals.Farbschrw_rot, CL3DGlobals.Farbschrw_gruen, CL3DGlobals.Farbschrw_blau);
						// List entry 4 is the user palette, so the display now follows
						// ZPalAnwender's edited values.
						CL3DGlobals.PalettenListenIndex = 4; CL3DGlobals.Ausgabezwang = true;
						BGlobals.BPrj.ThreadSynchroEnde();
					}
					// Detaches the help handler and disposes the dialog after either result, so a
					// later click starts with a fresh dialog and a single subscription.
					farbendialog.HelpRequest -= new EventHandler(FarbenDialog_HelpRequest); farbendialog.Dispose();
				}
			}
			catch (Exception ex) { System.Media.SystemSounds.Hand.Play(); BGlobals.BPrj.Ausnahmeprotokollierung(ex, true); }
			finally { Palette_Init(true, false, true); }
		}

		/// <summary>
		///  Event Handler für Mausklick auf Hintergrund-Button
		/// </summary>
		private void Hintergrund_Button_Click(object sender, System.EventArgs e) {
			// Puts the colour field into background view (3) with index 0. Palette_Init keeps
			// index 0 only in this view.
			try {
				int[] customcolors = new int[16];

				CL3DGlobals.Farbfeldanzeige = 3; CL3DGlobals.Farbfeldindex = 0;
				// Only slot 0 of the custom colours gets the current background. The other 15
				// slots stay 0.
				customcolors[0] = CL3DGlobals.ZellenPal[0].ToArgb(); CLIFE3D_PROCS.Farbwert_Format_Umwandlung(ref customcolors[0], true);

				if (CL3DGlobals.WindowsFarbendialog)
				{
					int argb;
					ColorDialog farbendialog = new ColorDialog();
					farbendialog.AllowFullOpen = true; farbendialog.AnyColor = true; farbendialog.CustomColors = customcolors; farbendialog.Color = CL3DGlobals.ZellenPal[0];
					farbendialog.ShowHelp = true; farbendialog.HelpRequest += new EventHandler(FarbenDialog_HelpRequest);
					// Code 305 selects the background help topic in FarbenDialog_HelpRequest.
					CL3DGlobals.Farbendialog = 305;
					if (farbendialog.ShowDialog() == DialogResult.OK)
					{
						BGlobals.BPrj.ThreadSynchroStart();
						// This is a reference comparison. When the two palettes are separate
						// arrays, all 259 entries are copied first, so the user palette starts
						// from what is on screen before the background is replaced.
						if (CL3DGlobals.ZellenPal != CL3DGlobals.ZPalAnwender) for (int i = 0; i < 259; i++) CL3DGlobals.ZPalAnwender[i] = CL3DGlobals.ZellenPal[i];
						// The new background is read from the first custom colour slot, not from
						// farbendialog.Color.
						argb = farbendialog.CustomColors[0]; CLIFE3D_PROCS.Farbwert_Format_Umwandlung(ref argb, false); CL3DGlobals.ZPalAnwender[0] = Color.FromArgb(argb);
						// Unlike the base colour handler, Schattierungen is not called, because
						// only entry 0 changes.
						CL3DGlobals.PalettenListenIndex = 4; CL3DGlobals.Ausgabezwang = true;
						BGlobals.BPrj.ThreadSynchroEnde();
					}
					farbendialog.HelpRequest -= new EventHandler(FarbenDialog_HelpRequest); farbendialog.Dispose();
				}
			}
			catch (Exception ex) { System.Media.SystemSounds.Hand.Play(); BGlobals.BPrj.Ausnahmeprotokollierung(ex, true); }
			finally { Palette_Init(true, false, true); }
		}

		/// <summary>
		///  Event Handler für Mausklick auf Palette-Button
		/// </summary>
		private void Palette_Button_Click(object sender, System.EventArgs e) {
			// Shows one palette row of 16 colours in the Windows colour dialog and writes the
			// edited row into the user palette.
			try {
				int[] customcolors = new int[16];
				// Steps through palette rows 10..25, which are rows 0..15. For example 10 becomes
				// 11 and 24 becomes 25; 25, and any value below 10 such as 2, wraps to 10.
				if (CL3DGlobals.Farbfeldanzeige < 10 || CL3DGlobals.Farbfeldanzeige >= 25) CL3DGlobals.Farbfeldanzeige = 10; else CL3DGlobals.Farbfeldanzeige++;
				CL3DGlobals.Farbfeldindex = 1;

				if (CL3DGlobals.WindowsFarbendialog)
				{
					Palette_Init(true, false, true);
					// rgb_i is the first entry of the row. For Farbfeldanzeige 12 it is 2·16+3 =
					// 35, so the dialog gets entries 35..50. rgb_ix walks the row while rgb_i
					// keeps its start.
					int argb; int rgb_i = ((CL3DGlobals.Farbfeldanzeige - 10) * 16) + 3; int rgb_ix = rgb_i; int Farbplatz = 0;
					while (Farbplatz < 16) { customcolors[Farbplatz] = CL3DGlobals.ZellenPal[rgb_ix].ToArgb(); CLIFE3D_PROCS.Farbwert_Format_Umwandlung(ref customcolors[Farbplatz], true); rgb_ix++; Farbplatz++; }
					ColorDialog farbendialog = new ColorDialog();
					// The dialog's start colour is ZellenPal[3] for every row. The row itself is
					// passed through the custom slots.
					farbendialog.AllowFullOpen = true; farbendialog.AnyColor = true; farbendialog.CustomColors = customcolors; farbendialog.Color = CL3DGlobals.ZellenPal[3];
					farbendialog.ShowHelp = true; farbendialog.HelpRequest += new EventHandler(FarbenDialog_HelpRequest);
					// Code 310 selects the palette help topic.
					CL3DGlobals.Farbendialog = 310;
					if (farbendialog.ShowDialog() == DialogResult.OK)
					{
						BGlobals.BPrj.ThreadSynchroStart();
						// rgb_ix also serves as the counter for this copy, so it is reset to the
						// row start on the next line before the write-back.
						if (CL3DGlobals.ZellenPal != CL3DGlobals.ZPalAnwender) for (rgb_ix = 0; rgb_ix < 259; rgb_ix++) CL3DGlobals.ZPalAnwender[rgb_ix] = CL3DGlobals.ZellenPal[rgb_ix];
						rgb_ix = rgb_i; Farbplatz = 0;
						// Writes the 16 custom slots back in order into the same row of
						// ZPalAnwender.
						while (Farbplatz < 16) { argb = farbendialog.CustomColors[Farbplatz]; CLIFE3D_PROCS.Farbwert_Format_Umwandlung(ref argb, false); CL3DGlobals.ZPalAnwender[rgb_ix] = Color.FromArgb(argb); rgb_ix++; Farbplatz++; }
						CL3DGlobals.PalettenListenIndex = 4; CL3DGlobals.Ausgabezwang = true;
						BGlobals.BPrj.ThreadSynchroEnde();
					}
					farbendialog.HelpRequest -= new EventHandler(FarbenDialog_HelpRequest); farbendialog.Dispose();
				}
			}
			catch (Exception ex) { System.Media.SystemSounds.Hand.Play(); BGlobals.BPrj.Ausnahmeprotokollierung(ex, true); }
			finally { Palette_Init(true, false, true); }
		}

		/// <summary>
		///  Event Handler für Help-Anforderung im Farbendialog
		/// </summary>
		private void FarbenDialog_HelpRequest(object sender, System.EventArgs e) {
			// Farbendialog is set by the button handlers just before ShowDialog, so it tells which
			// colour dialog asked for help. Any other code opens nothing.
			if (CL3DGlobals.Farbendialog == 300) // Muster-Farbendialog
			{
				// Help_Language 1..7 selects a compiled help file per language. Any other value
				// shows no help.
				switch (BGlobals.Help_Language)
				{
					// All three dialogs open the same page. The background and palette dialogs add
					// an anchor for their section.
					case 1: Help.ShowHelp(this, "Universum_des_Lebens_7_0_Deutsch.chm", @"html/clif45k7.htm"); break;
					case 2: Help.ShowHelp(this, "Universum_des_Lebens_7_0_English.chm", @"html/clif45k7.htm"); break;
					case 3: Help.ShowHelp(this, "Universum_des_Lebens_7_0_Spanish.chm", @"html/clif45k7.htm"); break;
					case 4: Help.ShowHelp(this, "Universum_des_Lebens_7_0_Portuguese.chm", @"html/clif45k7.htm"); break;
					case 5: Help.ShowHelp(this, "Universum_des_Lebens_7_0_Italian.chm", @"html/clif45k7.htm"); break;
					case 6: Help.ShowHelp(this, "Universum_des_Lebens_7_0_French.chm", @"html/clif45k7.htm"); break;
					case 7: Help.ShowHelp(this, "Universum_des_Lebens_7_0_other.chm", @"html/clif45k7.htm"); break;
				}
			}
			else if (CL3DGlobals.Farbendialog == 305) // Hintergrund-Farbendialog
			{
				// The same language table as above, with the background dialog anchor.
				switch (BGlobals.Help_Language)
				{
					case 1: Help.ShowHelp(this, "Universum_des_Lebens_7_0_Deutsch.chm", @"html/clif45k7.htm#idh_hintergrunddialog"); break;
					case 2: Help.ShowHelp(this, "Universum_des_Lebens_7_0_English.chm", @"html/clif45k7.htm#idh_hintergrunddialog"); break;
					case 3: Help.ShowHelp(this, "Universum_des_Lebens_7_0_Spanish.chm", @"html/clif45k7.htm#idh_hintergrunddialog"); break;
					case 4: Help.ShowHelp(this, "Universum_des_Lebens_7_0_Portuguese.chm", @"html/clif45k7.htm#idh_hintergrunddialog"); break;
					case 5: Help.ShowHelp(this, "Universum_des_Lebens_7_0_Italian.chm", @"html/clif45k7.htm#idh_hintergrunddialog"); break;
					case 6: Help.ShowHelp(this, "Universum_des_Lebens_7_0_French.chm", @"html/clif45k7.htm#idh_hintergrunddialog"); break;
					case 7: Help.ShowHelp(this, "Universum_des_Lebens_7_0_other.chm", @"html/clif45k7.htm#idh_hintergrunddialog"); break;
				}
			}
			else if (CL3DGlobals.Farbendialog == 310) // Paletten-Farbendialog
			{
				// The same language table as above, with the palette dialog anchor.
				switch (BGlobals.Help_Language)
				{
					case 1: Help.ShowHelp(this, "Universum_des_Lebens_7_0_Deutsch.chm", @"html/clif45k7.htm#idh_palettendialog"); break;
					case 2: Help.ShowHelp(this, "Universum_des_Lebens_7_0_English.chm", @"html/clif45k7.htm#idh_palettendialog"); break;
					case 3: Help.ShowHelp(this, "Universum_des_Lebens_7_0_Spanish.chm", @"html/clif45k7.htm#idh_palettendialog"); break;
					case 4: Help.ShowHelp(this, "Universum_des_Lebens_7_0_Portuguese.chm", @"html/clif45k7.htm#idh_palettendialog"); break;
					case 5: Help.ShowHelp(this, "Universum_des_Lebens_7_0_Italian.chm", @"html/clif45k7.htm#idh_palettendialog"); break;
					case 6: Help.ShowHelp(this, "Universum_des_Lebens_7_0_French.chm", @"html/clif45k7.htm#idh_palettendialog"); break;
					case 7: Help.ShowHelp(this, "Universum_des_Lebens_7_0_other.chm", @"html/clif45k7.htm#idh_palettendialog"); break;
				}
			}
		}

		/// <summary>
		///  Event Handler für Click auf Palette-Speichern-Button
		/// </summary>
		private void Palette_Speichern_Button_Click(object sender, System.EventArgs e) {
			// Pal_Datei serves both saving and loading. This handler passes false, and
			// Palette_Laden_Button_Click passes true. The returned Lösch_erlaubt is not used, and
			// neither try/catch nor Palette_Init follows here.
			bool Lösch_erlaubt = true;
			CL3DGlobals.Color3DLIFE.CL3DProcs.Pal_Datei(false, ref Lösch_erlaubt);
		}

		/// <summary>
		///  Event Handler für Click auf Palette-Laden-Button
		/// </summary>
		private void Palette_Laden_Button_Click(object sender, System.EventArgs e) {
			bool Lösch_erlaubt = true;
			try
			{
				// After the call, Lösch_erlaubt tells which path to take: only if Pal_Datei has
				// set it to false does the handler switch to the user palette.
				CL3DGlobals.Color3DLIFE.CL3DProcs.Pal_Datei(true, ref Lösch_erlaubt);
				if (!Lösch_erlaubt)
				{
					// The list index, step widths and flags are changed together while shared
					// access is bracketed.
					BGlobals.BPrj.ThreadSynchroStart();
					CL3DGlobals.PalettenListenIndex = 4; CL3DGlobals.Ausgabezwang = true;
					// Recovers the step widths and eine_Grundfarbe from the user palette, so that
					// the base colour and step controls match the palette that was just loaded.
					Palettenwerte(CL3DGlobals.ZPalAnwender, ref CL3DGlobals.eine_Grundfarbe, ref CL3DGlobals.Farbschrw_rot, ref CL3DGlobals.Farbschrw_gruen, ref CL3DGlobals.Farbschrw_blau);
					// Palette_Init copies this and eine_Grundfarbe into the check boxes when the
					// finally block runs.
					CL3DGlobals.Grundfarben_fortlaufend = false;
					BGlobals.BPrj.ThreadSynchroEnde();
				}
			}
			catch (Exception ex) { System.Media.SystemSounds.Hand.Play(); BGlobals.BPrj.Ausnahmeprotokollierung(ex, true); }
			finally { Palette_Init(true, false, true); }
		}

		/// <summary>
		///  Event Handler für verlassen RGB TextBoxen
		/// </summary>
		private void RGB_TextBoxes_LostFocus(object sender, System.EventArgs e) {
			// Only RGB_Farbwert is restored on failure. The text box itself is rewritten by
			// Palette_Init in the finally block from the current values, so bad input disappears.
			Color altfarbe = RGB_Farbwert;
			try
			{
				// Start and end are paired through the finally block, so ThreadSynchroEnde also
				// runs when the input is rejected.
				BGlobals.BPrj.ThreadSynchroStart();
				int pal_index;
				int neuer_Wert, argb;
				TextBox uebergabeTextBox = ((TextBox)sender);
				// Convert.ToInt32 throws for text that is not a number or is out of the Int32
				// range, which sends the handler to the catch.
				neuer_Wert = System.Convert.ToInt32(uebergabeTextBox.Text);
				// In base colour mode the value must lie in -17..17. In the other modes only the
				// range 0..255 is accepted here. Bad input, including text that is not a
				// number, lands in the catch, which sounds a tone and restores RGB_Farbwert.
				if (CL3DGlobals.Farbfeldanzeige == 1 && Math.Abs(neuer_Wert) > 17 || CL3DGlobals.Farbfeldanzeige != 1 && (neuer_Wert < 0 || neuer_Wert > 255)) throw new NotSupportedException();
				// This is a reference comparison: when the arrays are separate, the user palette
				// first becomes a full copy of the displayed one.
				if (CL3DGlobals.ZellenPal != CL3DGlobals.ZPalAnwender) for (pal_index = 0; pal_index < 259; pal_index++) CL3DGlobals.ZPalAnwender[pal_index] = CL3DGlobals.ZellenPal[pal_index];
				CL3DGlobals.PalettenListenIndex = 4;
				// In step width mode the value is not a colour channel but the step per entry for
				// one channel.
				if (CL3DGlobals.Farbfeldanzeige == 1)  // Muster-Grundfarben
				{
					if (uebergabeTextBox == rot_TextBox)
						CL3DGlobals.Farbschrw_rot = neuer_Wert;
					else if (uebergabeTextBox == gruen_TextBox)
						CL3DGlobals.Farbschrw_gruen = neuer_Wert;
					else if (uebergabeTextBox == blau_TextBox)
						CL3DGlobals.Farbschrw_blau = neuer_Wert;
				}
				else
				{
					// For base colours, Farbfeldindex 5 gives (5−1)·16+3 = 67, the start of the
					// fifth row. For a row view, Farbfeldanzeige 12 with index 4 gives 2·16+3+3 =
					// 38.
					if (CL3DGlobals.Farbfeldanzeige == 2)
						pal_index = ((CL3DGlobals.Farbfeldindex - 1) * 16) + 3;
					else if (CL3DGlobals.Farbfeldanzeige == 3)
						pal_index = 0;
					else
						pal_index = ((CL3DGlobals.Farbfeldanzeige - 10) * 16) + 3 + CL3DGlobals.Farbfeldindex - 1;
					// The channel is replaced in the entry's current colour taken from ZellenPal.
					RGB_Farbwert = CL3DGlobals.ZellenPal[pal_index];
					if (uebergabeTextBox == rot_TextBox)
					{
						// This swaps only the red byte of the packed ARGB value. For example,
						// A=255 R=10 G=20 B=30 with neuer_Wert 200 becomes 0xFFC8141E. Alpha, green and
						// blue stay as they were.
						argb = ((RGB_Farbwert.A << 24) | (neuer_Wert << 16) | (RGB_Farbwert.G << 8) | (RGB_Farbwert.B));
						RGB_Farbwert = Color.FromArgb(argb);
					}
					else if (uebergabeTextBox == gruen_TextBox)
					{
						// Only the green byte is swapped.
						argb = ((RGB_Farbwert.A << 24) | (RGB_Farbwert.R << 16) | (neuer_Wert << 8) | (RGB_Farbwert.B));
						RGB_Farbwert = Color.FromArgb(argb);
					}
					else if (uebergabeTextBox == blau_TextBox)
					{
						// Only the blue byte is swapped.
						argb = ((RGB_Farbwert.A << 24) | (RGB_Farbwert.R << 16) | (RGB_Farbwert.G << 8) | (neuer_Wert));
						RGB_Farbwert = Color.FromArgb(argb);
					}
					// The changed colour is stored back into ZellenPal at the same index.
					CL3DGlobals.ZellenPal[pal_index] = RGB_Farbwert;
				}
				// Shades are recomputed only in step width and base colour mode. A background or
				// single palette entry changes just that one colour.
				if (CL3DGlobals.Farbfeldanzeige < 3)
					CL3DGlobals.Color3DLIFE.CL3DProcs.Schattierungen(CL3DGlobals.ZPalAnwender, CL3DGlobals.eine_Grundfarbe, CL3DGlobals.Farbschrw_rot, CL3DGlobals.Farbschrw_gruen, CL3DGlobals.Farbschrw_blau);
				CL3DGlobals.Ausgabezwang = true;
			}
			catch
			{ System.Media.SystemSounds.Hand.Play(); RGB_Farbwert = altfarbe; }
			finally
			{
				BGlobals.BPrj.ThreadSynchroEnde();
				Palette_Init(true, false, true);
			}
		}

		/// <summary>
		///  Event Handler für geänderte RGB-ScrollBars
		/// </summary>
		private void RGB_ScrollBars_ValueChanged(object sender, System.EventArgs e) {
			// Palette_Init raises PaletteInit while it sets the bars' range and value, so those
			// changes made by code return here without writing anything.
			if (PaletteInit) return;
			Color altfarbe = RGB_Farbwert;
			int pal_index; int neuer_Wert; int argb;

			ScrollBar uebergabeScrollBar = ((ScrollBar)sender);
			// The value is read before the try, so the wrap below can adjust it.
			neuer_Wert = uebergabeScrollBar.Value;
			try
			{
				BGlobals.BPrj.ThreadSynchroStart();
				// This is the same reference comparison and full copy as in the text box handler.
				if (CL3DGlobals.ZellenPal != CL3DGlobals.ZPalAnwender) for (pal_index = 0; pal_index < 259; pal_index++) CL3DGlobals.ZPalAnwender[pal_index] = CL3DGlobals.ZellenPal[pal_index];
				CL3DGlobals.PalettenListenIndex = 4;
				// The bars go one step beyond the allowed range, and that step wraps to the other
				// end. In mode 1, 18 becomes −17 and −18 becomes 17; otherwise 256 becomes 0 and
				// −1 becomes 255.
				if (CL3DGlobals.Farbfeldanzeige == 1)
				{ if (neuer_Wert > 17) neuer_Wert = -17; if (neuer_Wert < -17) neuer_Wert = 17; }
				else
				{ if (neuer_Wert > 255) neuer_Wert = 0; if (neuer_Wert < 0) neuer_Wert = 255; }

				if (CL3DGlobals.Farbfeldanzeige == 1)	// Muster-Grundfarben
				{
					if (uebergabeScrollBar == rot_ScrollBar)
						CL3DGlobals.Farbschrw_rot = neuer_Wert;
					else if (uebergabeScrollBar == gruen_ScrollBar)
						CL3DGlobals.Farbschrw_gruen = neuer_Wert;
					else if (uebergabeScrollBar == blau_ScrollBar)
						CL3DGlobals.Farbschrw_blau = neuer_Wert;
				}
				else
				{
					// The index is worked out the same way as in RGB_TextBoxes_LostFocus. For
					// example, Farbfeldanzeige 25 with index 16 gives 15·16+3+15 = 258, the last
					// entry.
					if (CL3DGlobals.Farbfeldanzeige == 2)
						pal_index = ((CL3DGlobals.Farbfeldindex - 1) * 16) + 3;
					else if (CL3DGlobals.Farbfeldanzeige == 3)
						pal_index = 0;
					else
						pal_index = ((CL3DGlobals.Farbfeldanzeige - 10) * 16) + 3 + CL3DGlobals.Farbfeldindex - 1;
					RGB_Farbwert = CL3DGlobals.ZellenPal[pal_index];
					if (uebergabeScrollBar == rot_ScrollBar)
					{
						// Replaces only the red byte of the current colour.
						argb = ((RGB_Farbwert.A << 24) | (neuer_Wert << 16) | (RGB_Farbwert.G << 8) | (RGB_Farbwert.B));
						RGB_Farbwert = Color.FromArgb(argb);
					}
					else if (uebergabeScrollBar == gruen_ScrollBar)
					{
						argb = ((RGB_Farbwert.A << 24) | (RGB_Farbwert.R << 16) | (neuer_Wert << 8) | (RGB_Farbwert.B));
						RGB_Farbwert = Color.FromArgb(argb);
					}
					else if (uebergabeScrollBar == blau_ScrollBar)
					{
						argb = ((RGB_Farbwert.A << 24) | (RGB_Farbwert.R << 16) | (RGB_Farbwert.G << 8) | (neuer_Wert));
						RGB_Farbwert = Color.FromArgb(argb);
					}
					// The result is written into ZellenPal at the computed index, the same as the
					// text box handler does.
					CL3DGlobals.ZellenPal[pal_index] = RGB_Farbwert;
				}
				// Only the step width and base colour views recompute the shades.
				if (CL3DGlobals.Farbfeldanzeige < 3)
					CL3DGlobals.Color3DLIFE.CL3DProcs.Schattierungen(CL3DGlobals.ZPalAnwender, CL3DGlobals.eine_Grundfarbe, CL3DGlobals.Farbschrw_rot, CL3DGlobals.Farbschrw_gruen, CL3DGlobals.Farbschrw_blau);
				CL3DGlobals.Ausgabezwang = true;
				// The text box shows the wrapped value. Setting Text does not raise LostFocus.
				if (uebergabeScrollBar == rot_ScrollBar)
					rot_TextBox.Text = neuer_Wert.ToString();
				else if (uebergabeScrollBar == gruen_ScrollBar)
					gruen_TextBox.Text = neuer_Wert.ToString();
				else if (uebergabeScrollBar == blau_ScrollBar)
					blau_TextBox.Text = neuer_Wert.ToString();
				// When the value wrapped, this assignment changes the bar and raises ValueChanged
				// again, which then runs with the in-range value.
				uebergabeScrollBar.Value = neuer_Wert;
			}
			catch
			{ System.Media.SystemSounds.Hand.Play(); RGB_Farbwert = altfarbe; }
			finally
			{
				BGlobals.BPrj.ThreadSynchroEnde();
				Palette_Init(true, false, true);
			}
		}

		/// <summary>
		///  Ebenen-Darstellungswerte initialisieren
		/// </summary>
		public void Ebenen_Init(bool Kontrollen_Init, bool Text_Init) {
			// BeginInvoke only queues the call for the UI thread and returns at once, so callers
			// on another thread must not expect the controls to be updated yet.
			try
			{ if (this.InvokeRequired) { this.BeginInvoke(new DialogDelegate(Ebenen_Init), new object[] { Kontrollen_Init, Text_Init }); return; }
				// While EbenenInit is set, the two layer scrollbar handlers return at once, so
				// setting the bars below does not write back.
				EbenenInit = true;

				// In the test version, modes 5 and 6 and the contours option are turned off, and a
				// display mode above 4 is lowered to 4.
				if (BGlobals.TESTVERSION)
				{ Form1_3D_RadioButton.Enabled = false; Form2_3D_RadioButton.Enabled = false; nur_Konturen_CheckBox.Enabled = false; CL3DGlobals.nur_Konturen = false;
					if (CL3DGlobals.Ebenen_Darstellung > 4) CL3DGlobals.Ebenen_Darstellung = 4; }
				if (Kontrollen_Init)
				{
					Ebenen_SW_TextBox.Text = CL3DGlobals.Ebenen_Schrittweite.ToString(); Ebenen_MZ_TextBox.Text = CL3DGlobals.Ebenen_Mindestzeit.ToString();
					// The text box shows the full value, while the bar is capped at its Maximum.
					if (CL3DGlobals.Ebenen_Schrittweite <= Ebenen_SW_ScrollBar.Maximum) Ebenen_SW_ScrollBar.Value = CL3DGlobals.Ebenen_Schrittweite; else Ebenen_SW_ScrollBar.Value = Ebenen_SW_ScrollBar.Maximum;
					if (CL3DGlobals.Ebenen_Mindestzeit <= Ebenen_MZ_ScrollBar.Maximum) Ebenen_MZ_ScrollBar.Value = CL3DGlobals.Ebenen_Mindestzeit; else Ebenen_MZ_ScrollBar.Value = Ebenen_MZ_ScrollBar.Maximum;
					// Only values 1..6 check a radio button. Any other value leaves the buttons as
					// they are.
					switch (CL3DGlobals.Ebenen_Darstellung)
					{
						case 1: Ebenen_2D_RadioButton.Checked = true; break;
						case 2: Ansicht_2D_RadioButton.Checked = true; break;
						case 3: Ebenen_3D_RadioButton.Checked = true; break;
						case 4: Ansicht_3D_RadioButton.Checked = true; break;
						case 5: Form1_3D_RadioButton.Checked = true; break;
						case 6: Form2_3D_RadioButton.Checked = true; break;
					}
					nur_Konturen_CheckBox.Checked = CL3DGlobals.nur_Konturen;
				}
				if (Text_Init)
				{
					// The text tables are indexed [language, row, column]: column 0 is the
					// caption, column 1 the tooltip, and column 2 the help string, which uses
					// helplang instead of userlang.
					Darstellung_GroupBox.Text = DD_Texte.EbenenDlg_Texte[userlang, 0, 0]; DialogToolTip.SetToolTip(Darstellung_GroupBox, DD_Texte.EbenenDlg_Texte[userlang, 0, 1]);
					Ebenen_2D_RadioButton.Text = DD_Texte.EbenenDlg_Texte[userlang, 1, 0]; DialogToolTip.SetToolTip(Ebenen_2D_RadioButton, DD_Texte.EbenenDlg_Texte[userlang, 1, 1]);
					Ansicht_2D_RadioButton.Text = DD_Texte.EbenenDlg_Texte[userlang, 2, 0]; DialogToolTip.SetToolTip(Ansicht_2D_RadioButton, DD_Texte.EbenenDlg_Texte[userlang, 2, 1]);
					Ebenen_3D_RadioButton.Text = DD_Texte.EbenenDlg_Texte[userlang, 3, 0]; DialogToolTip.SetToolTip(Ebenen_3D_RadioButton, DD_Texte.EbenenDlg_Texte[userlang, 3, 1]);
					Ansicht_3D_RadioButton.Text = DD_Texte.EbenenDlg_Texte[userlang, 4, 0]; DialogToolTip.SetToolTip(Ansicht_3D_RadioButton, DD_Texte.EbenenDlg_Texte[userlang, 4, 1]);
					Form1_3D_RadioButton.Text = DD_Texte.EbenenDlg_Texte[userlang, 5, 0]; DialogToolTip.SetToolTip(Form1_3D_RadioButton, DD_Texte.EbenenDlg_Texte[userlang, 5, 1]);
					Form2_3D_RadioButton.Text = DD_Texte.EbenenDlg_Texte[userlang, 6, 0]; DialogToolTip.SetToolTip(Form2_3D_RadioButton, DD_Texte.EbenenDlg_Texte[userlang, 6, 1]);
					Ebenen_SW_GroupBox.Text = DD_Texte.EbenenDlg_Texte[userlang, 7, 0]; DialogToolTip.SetToolTip(Ebenen_SW_TextBox, DD_Texte.EbenenDlg_Texte[userlang, 7, 1]);
					// The help string is stored with SetShowHelp set to false.
					DialogHilfe.SetHelpString(Ebenen_SW_TextBox, DD_Texte.EbenenDlg_Texte[helplang, 7, 2]); DialogHilfe.SetShowHelp(Ebenen_SW_TextBox, false);
					Ebenen_MZ_GroupBox.Text = DD_Texte.EbenenDlg_Texte[userlang, 8, 0]; DialogToolTip.SetToolTip(Ebenen_MZ_TextBox, DD_Texte.EbenenDlg_Texte[userlang, 8, 1]);
					DialogHilfe.SetHelpString(Ebenen_MZ_TextBox, DD_Texte.EbenenDlg_Texte[helplang, 8, 2]); DialogHilfe.SetShowHelp(Ebenen_MZ_TextBox, false);
					nur_Konturen_CheckBox.Text = DD_Texte.EbenenDlg_Texte[userlang, 9, 0]; DialogToolTip.SetToolTip(nur_Konturen_CheckBox, DD_Texte.EbenenDlg_Texte[userlang, 9, 1]);
				}
				// These Abbr copies are what a cancel goes back to. They are taken only while
				// Darstellungdialog_Init is false.
				if (!CL3DGlobals.Darstellungdialog_Init)
				{
					CL3DGlobals.AbbrEbenen_Darst = CL3DGlobals.Ebenen_Darstellung;
					CL3DGlobals.Abbrnur_Konturen = CL3DGlobals.nur_Konturen;
					CL3DGlobals.AbbrEbenen_MZ = CL3DGlobals.Ebenen_Mindestzeit;
					CL3DGlobals.AbbrEbenen_SW = CL3DGlobals.Ebenen_Schrittweite;
				}
				// The catch below also clears the flag, so that a logged exception does not leave
				// the scrollbar handlers blocked.
				EbenenInit = false;
			}
			catch (Exception ex)
			{ BGlobals.BPrj.Ausnahmeprotokollierung(ex, true); EbenenInit = false; }
		}

		/// <summary>
		///  Event Handler für Klick in Ebenen-Darstellungs-RadioButton
		/// </summary>
		private void Ebenen_Darstellung_RadioButton_Click(object sender, System.EventArgs e) {
			BGlobals.BPrj.ThreadSynchroStart();
			// The first checked button in this order sets the mode, 1..6. If none is checked,
			// Ebenen_Darstellung stays as it was.
			if (Ebenen_2D_RadioButton.Checked) CL3DGlobals.Ebenen_Darstellung = 1; else
				if (Ansicht_2D_RadioButton.Checked) CL3DGlobals.Ebenen_Darstellung = 2; else
					if (Ebenen_3D_RadioButton.Checked) CL3DGlobals.Ebenen_Darstellung = 3; else
						if (Ansicht_3D_RadioButton.Checked) CL3DGlobals.Ebenen_Darstellung = 4; else
							if (Form1_3D_RadioButton.Checked) CL3DGlobals.Ebenen_Darstellung = 5; else
								if (Form2_3D_RadioButton.Checked) CL3DGlobals.Ebenen_Darstellung = 6;
			CL3DGlobals.Ausgabezwang = true;
			BGlobals.BPrj.ThreadSynchroEnde();
		}

		/// <summary>
		///  Event-Handler für verlassen Ebenen-Mindestzeit TextBox
		/// </summary>
		private void Ebenen_MZ_TextBox_LostFocus(object sender, System.EventArgs e) {
			// The global is written before it is checked. The catch puts back both the global and
			// the text. No ThreadSynchro bracket and no Ausgabezwang are used here.
			int alte_Mindestzeit = CL3DGlobals.Ebenen_Mindestzeit;
			try
			{
				CL3DGlobals.Ebenen_Mindestzeit = System.Convert.ToInt32(Ebenen_MZ_TextBox.Text);
				// Zero is allowed and negative values are rejected.
				if (CL3DGlobals.Ebenen_Mindestzeit < 0) throw new NotSupportedException();
				// This flag matters when the typed value is above the bar's Maximum. The bar then
				// shows Maximum, and without the flag ValueChanged would overwrite the typed value
				// with Maximum.
				EbenenInit = true;
				if (CL3DGlobals.Ebenen_Mindestzeit <= Ebenen_MZ_ScrollBar.Maximum) Ebenen_MZ_ScrollBar.Value = CL3DGlobals.Ebenen_Mindestzeit; else Ebenen_MZ_ScrollBar.Value = Ebenen_MZ_ScrollBar.Maximum;
				EbenenInit = false;
			}
			catch { System.Media.SystemSounds.Hand.Play(); CL3DGlobals.Ebenen_Mindestzeit = alte_Mindestzeit; Ebenen_MZ_TextBox.Text = alte_Mindestzeit.ToString(); }
		}

		/// <summary>
		///  Event-Handler für bewegen Ebenen-Mindestzeit ScrollBar
		/// </summary>
		private void Ebenen_MZ_ScrollBar_ValueChanged(object sender, System.EventArgs e) {
			// Returns during Ebenen_Init and when the bar only echoes the current value.
			if (EbenenInit || CL3DGlobals.Ebenen_Mindestzeit == Ebenen_MZ_ScrollBar.Value) return;
			// Negative bar values are ignored, but the text below is still refreshed from the
			// global.
			if (Ebenen_MZ_ScrollBar.Value >= 0) CL3DGlobals.Ebenen_Mindestzeit = Ebenen_MZ_ScrollBar.Value;
			Ebenen_MZ_TextBox.Text = CL3DGlobals.Ebenen_Mindestzeit.ToString();
		}

		/// <summary>
		///  Event-Handler für verlassen Ebenen-Schrittweite TextBox
		/// </summary>
		private void Ebenen_SW_TextBox_LostFocus(object sender, System.EventArgs e) {
			// Like the minimum time field, the global is written first and restored in the catch.
			// Here the whole step is bracketed by ThreadSynchroStart and ThreadSynchroEnde.
			int alte_Schrittweite = CL3DGlobals.Ebenen_Schrittweite;
			try
			{
				BGlobals.BPrj.ThreadSynchroStart();
				CL3DGlobals.Ebenen_Schrittweite = System.Convert.ToInt32(Ebenen_SW_TextBox.Text);
				// An unchanged value skips the range check and the bar update, so a value already
				// stored, even a negative one, stays.
				if (CL3DGlobals.Ebenen_Schrittweite != alte_Schrittweite)
				{
					if (CL3DGlobals.Ebenen_Schrittweite < 0) throw new NotSupportedException();
					// The flag stops ValueChanged from replacing a value above Maximum with
					// Maximum.
					EbenenInit = true;
					if (CL3DGlobals.Ebenen_Schrittweite <= Ebenen_SW_ScrollBar.Maximum) Ebenen_SW_ScrollBar.Value = CL3DGlobals.Ebenen_Schrittweite; else Ebenen_SW_ScrollBar.Value = Ebenen_SW_ScrollBar.Maximum;
					EbenenInit = false;
					// Ausgabezwang is set only when the step width leaves 0. Other changes do not
					// request it here.
					if (alte_Schrittweite == 0) CL3DGlobals.Ausgabezwang = true;
				}
			}
			catch { System.Media.SystemSounds.Hand.Play(); CL3DGlobals.Ebenen_Schrittweite = alte_Schrittweite; Ebenen_SW_TextBox.Text = alte_Schrittweite.ToString(); }
			finally { BGlobals.BPrj.ThreadSynchroEnde(); }
		}

		/// <summary>
		///  Event-Handler für bewegen Ebenen-Schrittweite ScrollBar
		/// </summary>
		private void Ebenen_SW_ScrollBar_ValueChanged(object sender, System.EventArgs e) {
			// Returns during Ebenen_Init and when the bar shows the value already stored.
			if (EbenenInit || CL3DGlobals.Ebenen_Schrittweite == Ebenen_SW_ScrollBar.Value) return;
			BGlobals.BPrj.ThreadSynchroStart();
			// Wie Ebenen_SW_TextBox_LostFocus: neu ausgegeben wird, wenn die Schrittweite von 0 wechselt.
			if (CL3DGlobals.Ebenen_Schrittweite == 0) CL3DGlobals.Ausgabezwang = true;
			// The new value is written after the zero check above, which has to look at the old
			// value.
			CL3DGlobals.Ebenen_Schrittweite = Ebenen_SW_ScrollBar.Value;
			BGlobals.BPrj.ThreadSynchroEnde();
			// The text is set after ThreadSynchroEnde. Setting Text raises no LostFocus, so the
			// value is not parsed again.
			Ebenen_SW_TextBox.Text = CL3DGlobals.Ebenen_Schrittweite.ToString();
		}

		/// <summary>
		/// Copies the contours check box into the global and sets Ausgabezwang.
		/// </summary>
		private void nur_Konturen_CheckBox_Click(object sender, System.EventArgs e) {
			BGlobals.BPrj.ThreadSynchroStart();
			CL3DGlobals.nur_Konturen = nur_Konturen_CheckBox.Checked;
			CL3DGlobals.Ausgabezwang = true;
			BGlobals.BPrj.ThreadSynchroEnde();
		}

		/// <summary>
		///  3D-Grafik-Werte initialisieren
		/// </summary>
		public void Grafik_3D_Init(bool Kontrollen_Init, bool Text_Init) {
			// Follows the same pattern as Ebenen_Init: UI-thread hand-off, the Grafik3DInit guard,
			// controls, texts and Abbr copies.
			try
			{ if (this.InvokeRequired) { this.BeginInvoke(new DialogDelegate(Grafik_3D_Init), new object[] { Kontrollen_Init, Text_Init }); return; }
				Grafik3DInit = true;

				if (Kontrollen_Init)
				{
					// Raumgrafik 0..3 maps to the four radio buttons. Other values leave them
					// unchanged.
					switch (CL3DGlobals.Raumgrafik)
					{
						// Value 0 selects the no-room option.
						case 0: kein_Raum_RadioButton.Checked = true; break;
						case 1: Raum1_RadioButton.Checked = true; break;
						case 2: Raum2_RadioButton.Checked = true; break;
						case 3: Raum3_RadioButton.Checked = true; break;
					}
					Raumgrafik_Farbwechsel_CheckBox.Checked = CL3DGlobals.Raumgrafik_Farbwechsel;
					// Der Lichtsensor kann Werte außerhalb 0..255 liefern: die TextBox zeigt den Wert, der Rollbalken bleibt im Bereich.
					Umgebungslicht_TextBox.Text = CL3DGlobals.Umgebungslichtwert.ToString();
					Umgebungslicht_ScrollBar.Value = Math.Max(0, Math.Min(255, CL3DGlobals.Umgebungslichtwert));
					Lichtsensor_CheckBox.Checked = CL3DGlobals.Lichtsensor_aktiv;
				}
				if (Text_Init)
				{
					// Rows 0..7 of Grafik3DDlg_Texte give the caption, tooltip and help string for
					// each control, in the column order used throughout.
					Raumgrafik_GroupBox.Text = DD_Texte.Grafik3DDlg_Texte[userlang, 0, 0]; DialogToolTip.SetToolTip(Raumgrafik_GroupBox, DD_Texte.Grafik3DDlg_Texte[userlang, 0, 1]);
					DialogHilfe.SetHelpString(Raumgrafik_GroupBox, DD_Texte.Grafik3DDlg_Texte[helplang, 0, 2]); DialogHilfe.SetShowHelp(Raumgrafik_GroupBox, false);
					kein_Raum_RadioButton.Text = DD_Texte.Grafik3DDlg_Texte[userlang, 1, 0]; DialogToolTip.SetToolTip(kein_Raum_RadioButton, DD_Texte.Grafik3DDlg_Texte[userlang, 1, 1]);
					Raum1_RadioButton.Text = DD_Texte.Grafik3DDlg_Texte[userlang, 2, 0]; DialogToolTip.SetToolTip(Raum1_RadioButton, DD_Texte.Grafik3DDlg_Texte[userlang, 2, 1]);
					Raum2_RadioButton.Text = DD_Texte.Grafik3DDlg_Texte[userlang, 3, 0]; DialogToolTip.SetToolTip(Raum2_RadioButton, DD_Texte.Grafik3DDlg_Texte[userlang, 3, 1]);
					Raum3_RadioButton.Text = DD_Texte.Grafik3DDlg_Texte[userlang, 4, 0]; DialogToolTip.SetToolTip(Raum3_RadioButton, DD_Texte.Grafik3DDlg_Texte[userlang, 4, 1]);
					Raumgrafik_Farbwechsel_CheckBox.Text = DD_Texte.Grafik3DDlg_Texte[userlang, 5, 0]; DialogToolTip.SetToolTip(Raumgrafik_Farbwechsel_CheckBox, DD_Texte.Grafik3DDlg_Texte[userlang, 5, 1]);
					DialogHilfe.SetHelpString(Raumgrafik_Farbwechsel_CheckBox, DD_Texte.Grafik3DDlg_Texte[helplang, 5, 2]); DialogHilfe.SetShowHelp(Raumgrafik_Farbwechsel_CheckBox, false);
					Umgebungslicht_GroupBox.Text = DD_Texte.Grafik3DDlg_Texte[userlang, 6, 0]; DialogToolTip.SetToolTip(Umgebungslicht_TextBox, DD_Texte.Grafik3DDlg_Texte[userlang, 6, 1]);
					// The scrollbar shares the text box's tooltip.
					DialogToolTip.SetToolTip(Umgebungslicht_ScrollBar, DD_Texte.Grafik3DDlg_Texte[userlang, 6, 1]);
					DialogHilfe.SetHelpString(Umgebungslicht_GroupBox, DD_Texte.Grafik3DDlg_Texte[helplang, 6, 2]); DialogHilfe.SetShowHelp(Umgebungslicht_GroupBox, false);
					Lichtsensor_CheckBox.Text = DD_Texte.Grafik3DDlg_Texte[userlang, 7, 0]; DialogToolTip.SetToolTip(Lichtsensor_CheckBox, DD_Texte.Grafik3DDlg_Texte[userlang, 7, 1]);
					DialogHilfe.SetHelpString(Lichtsensor_CheckBox, DD_Texte.Grafik3DDlg_Texte[helplang, 7, 2]); DialogHilfe.SetShowHelp(Lichtsensor_CheckBox, false);
				}
				if (!CL3DGlobals.Darstellungdialog_Init) // Falls Dialog mit Abbrechen beendet wird, werden diese Werte benutzt.
				{
					// These are the 3D values a cancel restores.
					CL3DGlobals.AbbrRaumgrafik = CL3DGlobals.Raumgrafik;
					CL3DGlobals.AbbrRaumgrafik_Farbwechsel = CL3DGlobals.Raumgrafik_Farbwechsel;
					CL3DGlobals.AbbrUmgebungslichtwert = CL3DGlobals.Umgebungslichtwert;
					CL3DGlobals.AbbrLichtsensor_aktiv = CL3DGlobals.Lichtsensor_aktiv;
				}
				// The catch clears the flag as well, so the ambient light bar keeps reacting after
				// a logged exception.
				Grafik3DInit = false;
			}
			catch (Exception ex)
			{ BGlobals.BPrj.Ausnahmeprotokollierung(ex, true); Grafik3DInit = false; }
		}

		/// <summary>
		///  Event Handler für Klick in Raumgrafik-RadioButton
		/// </summary>
		private void Raumgrafik_RadioButton_Click(object sender, System.EventArgs e) {
			BGlobals.BPrj.ThreadSynchroStart();
			// The first checked button sets Raumgrafik 0..3. If none is checked, the value stays
			// as it was.
			if (kein_Raum_RadioButton.Checked) CL3DGlobals.Raumgrafik = 0; else
				if (Raum1_RadioButton.Checked) CL3DGlobals.Raumgrafik = 1; else
					if (Raum2_RadioButton.Checked) CL3DGlobals.Raumgrafik = 2; else
						if (Raum3_RadioButton.Checked) CL3DGlobals.Raumgrafik = 3;
			CL3DGlobals.Ausgabezwang = true;
			BGlobals.BPrj.ThreadSynchroEnde();
		}

		/// <summary>
		/// Shared by the colour change and light sensor check boxes. It copies both each time, so
		/// either click brings both globals in line.
		/// </summary>
		private void Grafik_3D_CheckBox_Click(object sender, System.EventArgs e) {
			BGlobals.BPrj.ThreadSynchroStart();
			CL3DGlobals.Raumgrafik_Farbwechsel = Raumgrafik_Farbwechsel_CheckBox.Checked;
			CL3DGlobals.Lichtsensor_aktiv = Lichtsensor_CheckBox.Checked;
			CL3DGlobals.Ausgabezwang = true;
			BGlobals.BPrj.ThreadSynchroEnde();
		}

		/// <summary>
		///  Event-Handler für verlassen Umgebungslicht TextBox
		/// </summary>
		private void Umgebungslicht_TextBox_LostFocus(object sender, System.EventArgs e) {
			// The global is only written after the check, so the catch only has to put the old
			// text back.
			int alter_Lichtwert = CL3DGlobals.Umgebungslichtwert;
			try
			{
				// Text that is not a number or is outside Int32 throws and goes to the catch.
				int neuer_Wert = System.Convert.ToInt32(Umgebungslicht_TextBox.Text);
				// 0..255 wie in Programm_Init_Kontrolle; ein unveränderter Sensorwert außerhalb bleibt stehen.
				if (neuer_Wert != alter_Lichtwert && (neuer_Wert < 0 || neuer_Wert > 255)) throw new NotSupportedException();
				// For example, a stored sensor value of 300 left unchanged in the box passes,
				// while typing 300 over a stored 120 is rejected.
				BGlobals.BPrj.ThreadSynchroStart();
				CL3DGlobals.Umgebungslichtwert = neuer_Wert; CL3DGlobals.Ausgabezwang = true;
				BGlobals.BPrj.ThreadSynchroEnde();
				// Redraws the 3D controls so the bar follows the typed value, kept within 0..255,
				// with Grafik3DInit blocking the bar's handler. If Darstellungdialog_Init is
				// false, this call also refreshes the Abbr copies.
				Grafik_3D_Init(true, false);
			}
			catch { System.Media.SystemSounds.Hand.Play(); Umgebungslicht_TextBox.Text = alter_Lichtwert.ToString(); }
		}

		/// <summary>
		/// The bar only covers 0..255, so values from it need no check.
		/// </summary>
		private void Umgebungslicht_ScrollBar_ValueChanged(object sender, System.EventArgs e) {
			// Returns during Grafik_3D_Init and when the bar only echoes the stored value.
			if (Grafik3DInit || CL3DGlobals.Umgebungslichtwert == Umgebungslicht_ScrollBar.Value) return;
			BGlobals.BPrj.ThreadSynchroStart();
			CL3DGlobals.Umgebungslichtwert = Umgebungslicht_ScrollBar.Value; CL3DGlobals.Ausgabezwang = true;
			BGlobals.BPrj.ThreadSynchroEnde();
			// The text box is synced after the global is written. Setting Text does not raise
			// LostFocus.
			Umgebungslicht_TextBox.Text = CL3DGlobals.Umgebungslichtwert.ToString();
		}

		/// <summary>
		///  Farbwerte initialisieren
		/// </summary>
		public void Farben_Init(bool Kontrollen_Init, bool Text_Init) {
			// Follows the same pattern as the other Init methods, guarded by FarbenInit.
			try
			{ if (this.InvokeRequired) { this.BeginInvoke(new DialogDelegate(Farben_Init), new object[] { Kontrollen_Init, Text_Init }); return; }
				FarbenInit = true;

				// Testversion: keine Farbmischung und kein Windows-Farbendialog.
				if (BGlobals.TESTVERSION)
				{ Farbmischung_CheckBox.Enabled = false; WindowsFarbendialog_CheckBox.Enabled = false; CL3DGlobals.Farbmischung = 0; CL3DGlobals.WindowsFarbendialog = false; }
				if (Kontrollen_Init)
				{
					// Farbmodus 1..3 maps to the three radio buttons. Other values check none of
					// them.
					switch (CL3DGlobals.Farbmodus)
					{
						case 1: Farbalter_RadioButton.Checked = true; break;
						case 2: Farbebene_RadioButton.Checked = true; break;
						case 3: Zufallsfarbe_RadioButton.Checked = true; break;
					}
					// Both counts are shown as plain text, with no bar to clamp.
					Farbwechsel_TextBox.Text = CL3DGlobals.Farbwechsel.ToString(); Farbanzahl_TextBox.Text = CL3DGlobals.Farbanzahl.ToString();
					bunte_Generationen_CheckBox.Checked = CL3DGlobals.bunte_Generationen;
					// Farbmischung is an int. Any value other than 0 shows as checked.
					Farbmischung_CheckBox.Checked = CL3DGlobals.Farbmischung != 0;
					eine_Grundfarbe_CheckBox.Checked = CL3DGlobals.eine_Grundfarbe;
					Grundfarben_fortlaufend_CheckBox.Checked = CL3DGlobals.Grundfarben_fortlaufend;
					WindowsFarbendialog_CheckBox.Checked = CL3DGlobals.WindowsFarbendialog;
				}
				if (Text_Init)
				{
					// Rows 0..11 of FarbenDlg_Texte give each control's caption, tooltip and help
					// string.
					Farbmodus_GroupBox.Text = DD_Texte.FarbenDlg_Texte[userlang, 0, 0]; DialogToolTip.SetToolTip(Farbmodus_GroupBox, DD_Texte.FarbenDlg_Texte[userlang, 0, 1]);
					DialogHilfe.SetHelpString(Farbmodus_GroupBox, DD_Texte.FarbenDlg_Texte[helplang, 0, 2]); DialogHilfe.SetShowHelp(Farbmodus_GroupBox, false);
					Farbalter_RadioButton.Text = DD_Texte.FarbenDlg_Texte[userlang, 1, 0]; DialogToolTip.SetToolTip(Farbalter_RadioButton, DD_Texte.FarbenDlg_Texte[userlang, 1, 1]);
					Farbebene_RadioButton.Text = DD_Texte.FarbenDlg_Texte[userlang, 2, 0]; DialogToolTip.SetToolTip(Farbebene_RadioButton, DD_Texte.FarbenDlg_Texte[userlang, 2, 1]);
					Zufallsfarbe_RadioButton.Text = DD_Texte.FarbenDlg_Texte[userlang, 3, 0]; DialogToolTip.SetToolTip(Zufallsfarbe_RadioButton, DD_Texte.FarbenDlg_Texte[userlang, 3, 1]);
					// The group box gets the caption and the text box gets the tooltip, the same
					// split as for the layer groups.
					Farbwechsel_GroupBox.Text = DD_Texte.FarbenDlg_Texte[userlang, 4, 0]; DialogToolTip.SetToolTip(Farbwechsel_TextBox, DD_Texte.FarbenDlg_Texte[userlang, 4, 1]);
					DialogHilfe.SetHelpString(Farbwechsel_TextBox, DD_Texte.FarbenDlg_Texte[helplang, 4, 2]); DialogHilfe.SetShowHelp(Farbwechsel_TextBox, false);
					Farbanzahl_GroupBox.Text = DD_Texte.FarbenDlg_Texte[userlang, 5, 0]; DialogToolTip.SetToolTip(Farbanzahl_TextBox, DD_Texte.FarbenDlg_Texte[userlang, 5, 1]);
					DialogHilfe.SetHelpString(Farbanzahl_TextBox, DD_Texte.FarbenDlg_Texte[helplang, 5, 2]); DialogHilfe.SetShowHelp(Farbanzahl_TextBox, false);
					bunte_Generationen_CheckBox.Text = DD_Texte.FarbenDlg_Texte[userlang, 6, 0]; DialogToolTip.SetToolTip(bunte_Generationen_CheckBox, DD_Texte.FarbenDlg_Texte[userlang, 6, 1]);
					DialogHilfe.SetHelpString(bunte_Generationen_CheckBox, DD_Texte.FarbenDlg_Texte[helplang, 6, 2]); DialogHilfe.SetShowHelp(bunte_Generationen_CheckBox, false);
					Farbmischung_CheckBox.Text = DD_Texte.FarbenDlg_Texte[userlang, 7, 0]; DialogToolTip.SetToolTip(Farbmischung_CheckBox, DD_Texte.FarbenDlg_Texte[userlang, 7, 1]);
					DialogHilfe.SetHelpString(Farbmischung_CheckBox, DD_Texte.FarbenDlg_Texte[helplang, 7, 2]); DialogHilfe.SetShowHelp(Farbmischung_CheckBox, false);
					Grundfarben_GroupBox.Text = DD_Texte.FarbenDlg_Texte[userlang, 8, 0]; DialogToolTip.SetToolTip(Grundfarben_GroupBox, DD_Texte.FarbenDlg_Texte[userlang, 8, 1]);
					eine_Grundfarbe_CheckBox.Text = DD_Texte.FarbenDlg_Texte[userlang, 9, 0]; DialogToolTip.SetToolTip(eine_Grundfarbe_CheckBox, DD_Texte.FarbenDlg_Texte[userlang, 9, 1]);
					DialogHilfe.SetHelpString(eine_Grundfarbe_CheckBox, DD_Texte.FarbenDlg_Texte[helplang, 9, 2]); DialogHilfe.SetShowHelp(eine_Grundfarbe_CheckBox, false);
					Grundfarben_fortlaufend_CheckBox.Text = DD_Texte.FarbenDlg_Texte[userlang, 10, 0]; DialogToolTip.SetToolTip(Grundfarben_fortlaufend_CheckBox, DD_Texte.FarbenDlg_Texte[userlang, 10, 1]);
					DialogHilfe.SetHelpString(Grundfarben_fortlaufend_CheckBox, DD_Texte.FarbenDlg_Texte[helplang, 10, 2]); DialogHilfe.SetShowHelp(Grundfarben_fortlaufend_CheckBox, false);
					WindowsFarbendialog_CheckBox.Text = DD_Texte.FarbenDlg_Texte[userlang, 11, 0]; DialogToolTip.SetToolTip(WindowsFarbendialog_CheckBox, DD_Texte.FarbenDlg_Texte[userlang, 11, 1]);
					DialogHilfe.SetHelpString(WindowsFarbendialog_CheckBox, DD_Texte.FarbenDlg_Texte[helplang, 11, 2]); DialogHilfe.SetShowHelp(WindowsFarbendialog_CheckBox, false);
				}
				if (!CL3DGlobals.Darstellungdialog_Init) // Falls Dialog mit Abbrechen beendet wird, werden diese Werte benutzt.
				{
					// The palette step widths and palette options are copied here too, so a cancel
					// also brings them back.
					CL3DGlobals.AbbrFarbmodus = CL3DGlobals.Farbmodus;
					CL3DGlobals.AbbrFarbwechsel = CL3DGlobals.Farbwechsel;
					CL3DGlobals.Abbrbunte_Generationen = CL3DGlobals.bunte_Generationen;
					CL3DGlobals.AbbrFarbmischung = CL3DGlobals.Farbmischung;
					CL3DGlobals.AbbrFarbanzahl = CL3DGlobals.Farbanzahl;
					CL3DGlobals.AbbrFarbschrw_rot = CL3DGlobals.Farbschrw_rot;
					CL3DGlobals.AbbrFarbschrw_gruen = CL3DGlobals.Farbschrw_gruen;
					CL3DGlobals.AbbrFarbschrw_blau = CL3DGlobals.Farbschrw_blau;
					CL3DGlobals.Abbreine_Grundfarbe = CL3DGlobals.eine_Grundfarbe;
					CL3DGlobals.AbbrGrundfarben_fortlaufend = CL3DGlobals.Grundfarben_fortlaufend;
					CL3DGlobals.AbbrWindowsFarbendialog = CL3DGlobals.WindowsFarbendialog;
				}
				// The catch clears FarbenInit as well.
				FarbenInit = false;
			}
			catch (Exception ex)
			{ BGlobals.BPrj.Ausnahmeprotokollierung(ex, true); FarbenInit = false; }
		}

		/// <summary>
		///  Event Handler für Klick in Farbmodus-RadioButton
		/// </summary>
		private void Farbmodus_RadioButton_Click(object sender, System.EventArgs e) {
			// The first checked button sets Farbmodus 1..3. Unlike the other radio handlers, no
			// Ausgabezwang is set.
			BGlobals.BPrj.ThreadSynchroStart();
			if (Farbalter_RadioButton.Checked) CL3DGlobals.Farbmodus = 1; else
				if (Farbebene_RadioButton.Checked) CL3DGlobals.Farbmodus = 2; else
					if (Zufallsfarbe_RadioButton.Checked) CL3DGlobals.Farbmodus = 3;
			BGlobals.BPrj.ThreadSynchroEnde();
		}

		/// <summary>
		///  Event-Handler für verlassen Farbwechsel- und Farbanzahl-TextBox
		/// </summary>
		private void Farben_TextBoxes_LostFocus(object sender, System.EventArgs e) {
			// Shared by the colour change and colour count text boxes. Which global is meant
			// follows from the sender.
			TextBox uebergabeTextBox = ((TextBox)sender);
			bool Wechsel = uebergabeTextBox == Farbwechsel_TextBox;
			// The old value of the chosen global is kept for the catch to restore the text.
			int alt = Wechsel ? CL3DGlobals.Farbwechsel : CL3DGlobals.Farbanzahl;
			try
			{
				// Text that is not a number throws and lands in the catch.
				int neuer_Wert = System.Convert.ToInt32(uebergabeTextBox.Text);
				// Bereiche wie in Programm_Init_Kontrolle: Farbwechsel 1..255, Farbanzahl 1..256.
				if (neuer_Wert < 1 || neuer_Wert > (Wechsel ? 255 : 256)) throw new NotSupportedException();
				// Only a value that passed the check is written. For example, 256 is accepted for
				// the colour count but rejected for the colour change value.
				BGlobals.BPrj.ThreadSynchroStart();
				// No Ausgabezwang is set for either count.
				if (Wechsel) CL3DGlobals.Farbwechsel = neuer_Wert; else CL3DGlobals.Farbanzahl = neuer_Wert;
				BGlobals.BPrj.ThreadSynchroEnde();
			}
			catch { System.Media.SystemSounds.Hand.Play(); uebergabeTextBox.Text = alt.ToString(); }
		}

		/// <summary>
		/// Shared by five check boxes. It copies all of them each time, so one click brings every
		/// colour flag in line with its box.
		/// </summary>
		private void Farben_CheckBox_Click(object sender, System.EventArgs e) {
			BGlobals.BPrj.ThreadSynchroStart();
			CL3DGlobals.bunte_Generationen = bunte_Generationen_CheckBox.Checked;
			// Farbmischung is stored as 1 or 0.
			CL3DGlobals.Farbmischung = Farbmischung_CheckBox.Checked ? 1 : 0;
			CL3DGlobals.eine_Grundfarbe = eine_Grundfarbe_CheckBox.Checked;
			CL3DGlobals.Grundfarben_fortlaufend = Grundfarben_fortlaufend_CheckBox.Checked;
			// The Windows dialog flag decides whether the base colour, background and palette
			// buttons open the ColorDialog.
			CL3DGlobals.WindowsFarbendialog = WindowsFarbendialog_CheckBox.Checked;
			CL3DGlobals.Ausgabezwang = true; // Farbmischung
			BGlobals.BPrj.ThreadSynchroEnde();
		}

		/// <summary>
		///  Palettenwerte initialisieren; Farbfeld_Init zeigt das Farbfeld und die RGB-Kontrollen neu an.
		/// </summary>
		public void Palette_Init(bool Kontrollen_Init, bool Text_Init, bool Farbfeld_Init) {
			// Palette_Init has its own delegate because it takes three flags.
			try
			{ if (this.InvokeRequired) { this.BeginInvoke(new PaletteDelegate(Palette_Init), new object[] { Kontrollen_Init, Text_Init, Farbfeld_Init }); return; }
				// Solange PaletteInit gesetzt ist, übergeht RGB_ScrollBars_ValueChanged die Änderungen der Rollbalken.
				PaletteInit = true;

				// Testversion: kein Windows-Farbendialog, nur die Paletten 0 bis 8.
				if (BGlobals.TESTVERSION)
				{ WindowsFarbendialog_CheckBox.Enabled = false; CL3DGlobals.WindowsFarbendialog = false;
					// In the test version, a palette list index above 8 falls back to 0.
					if (CL3DGlobals.PalettenListenIndex > 8) CL3DGlobals.PalettenListenIndex = 0; }
				if (Kontrollen_Init)
				{
					// The caption is a localized prefix plus the name from Palettenname.
					Palettenname_Label.Text = DD_Texte.PaletteDlg_Texte[userlang, 15, 0] + Palettenname(CL3DGlobals.PalettenListenIndex);
					// Shows the palette file title after its localized label.
					Palettendatei_Label.Text = DD_Texte.PaletteDlg_Texte[userlang, 13, 0] + CL3DGlobals.Pal_Dateititel.ToString();
					// Laden einer Palette ändert eine_Grundfarbe und Grundfarben_fortlaufend (s. Palette_Laden_Button_Click).
					eine_Grundfarbe_CheckBox.Checked = CL3DGlobals.eine_Grundfarbe;
					// Loading a palette changes these flags, so they are re-read here.
					Grundfarben_fortlaufend_CheckBox.Checked = CL3DGlobals.Grundfarben_fortlaufend;
					WindowsFarbendialog_CheckBox.Checked = CL3DGlobals.WindowsFarbendialog;
				}
				if (Farbfeld_Init)
				{
					// Pal refers to the same array as ZellenPal, not a copy.
					Color[] Pal = CL3DGlobals.ZellenPal;
					int anzeige = CL3DGlobals.Farbfeldanzeige;
					// Unbekannte Anzeigen auf die Farbschrittweiten zurücksetzen, sonst berechnen die RGB-Handler keinen gültigen Palettenindex.
					if (anzeige != 1 && anzeige != 2 && anzeige != 3 && (anzeige < 10 || anzeige > 25)) CL3DGlobals.Farbfeldanzeige = anzeige = 1;
					// In background view the index stays at 0. Elsewhere, any index outside 1..16,
					// such as 0 or 17, is reset to 1.
					if (anzeige != 3 && (CL3DGlobals.Farbfeldindex < 1 || CL3DGlobals.Farbfeldindex > 16)) CL3DGlobals.Farbfeldindex = 1;
					int index = CL3DGlobals.Farbfeldindex;
					// markiert stays −1 in step width and background view, which draws no outline.
					int rot, gruen, blau, textindex, markiert = -1;
					Color[] Feld = new Color[16];
					string feldtext;
					if (anzeige == 1) // Farbschrittweiten: die erste Palettenreihe zeigt ihre Wirkung.
					{
						rot = CL3DGlobals.Farbschrw_rot; gruen = CL3DGlobals.Farbschrw_gruen; blau = CL3DGlobals.Farbschrw_blau;
						// Shows the first palette row, entries 3..18, so the effect of the step
						// widths can be seen.
						for (int k = 0; k < 16; k++) Feld[k] = Pal[3 + k];
						// Rows 9..12 of the table are the captions and tooltips for the four
						// views.
						textindex = 9; feldtext = DD_Texte.PaletteDlg_Texte[userlang, 9, 0];
					}
					else
					{
						int pal_index;
						if (anzeige == 2) // Grundfarben: die Anfänge der 16 Reihen.
						{
							// The selected base colour is the start of row index−1, and its box is
							// outlined.
							pal_index = ((index - 1) * 16) + 3; markiert = index - 1;
							// Row starts are entries 3, 19, … 243.
							for (int k = 0; k < 16; k++) Feld[k] = Pal[(k * 16) + 3];
							// The caption is formatted with the 1-based index.
							textindex = 10; feldtext = string.Format(DD_Texte.PaletteDlg_Texte[userlang, 10, 0], index);
						}
						else if (anzeige == 3) // Hintergrund
						{
							pal_index = 0;
							// All 16 boxes show the background colour.
							for (int k = 0; k < 16; k++) Feld[k] = Pal[0];
							textindex = 11; feldtext = DD_Texte.PaletteDlg_Texte[userlang, 11, 0];
						}
						else // Palettenreihe anzeige - 10
						{
							int reihe = anzeige - 10;
							// For example, Farbfeldanzeige 25 (row 15) with index 16 gives
							// 15·16+3+15 = 258, the last entry.
							pal_index = (reihe * 16) + 3 + index - 1; markiert = index - 1;
							for (int k = 0; k < 16; k++) Feld[k] = Pal[(reihe * 16) + 3 + k];
							// The caption is formatted with the 1-based row and the index.
							textindex = 12; feldtext = string.Format(DD_Texte.PaletteDlg_Texte[userlang, 12, 0], reihe + 1, index);
						}
						// RGB_Farbwert holds the entry the RGB handlers start from.
						RGB_Farbwert = Pal[pal_index];
						// In the step width view the boxes instead show step widths, which can be
						// negative.
						rot = RGB_Farbwert.R; gruen = RGB_Farbwert.G; blau = RGB_Farbwert.B;
					}
					Farbfeld_Label.Text = feldtext;
					// Tooltips are only set when the tooltip component exists.
					if (DialogToolTip != null)
					{ DialogToolTip.SetToolTip(Farbfeld_Label, DD_Texte.PaletteDlg_Texte[userlang, textindex, 1]); DialogToolTip.SetToolTip(Farbfeld_PictureBox, DD_Texte.PaletteDlg_Texte[userlang, textindex, 1]); }
					// The text boxes show the raw values. The bars below are clamped.
					rot_TextBox.Text = rot.ToString(); gruen_TextBox.Text = gruen.ToString(); blau_TextBox.Text = blau.ToString();
					// Die Rollbalken reichen je einen Schritt über den gültigen Bereich hinaus; diesen Schritt lässt
					// RGB_ScrollBars_ValueChanged zum anderen Ende umlaufen (-17..17 bzw. 0..255).
					if (anzeige == 1)
					{
						// Range −18..18 with a large step of 2. The value is first kept within
						// −17..17.
						RGB_ScrollBar_Setzen(rot_ScrollBar, -18, 18, 2, Math.Max(-17, Math.Min(17, rot)));
						RGB_ScrollBar_Setzen(gruen_ScrollBar, -18, 18, 2, Math.Max(-17, Math.Min(17, gruen)));
						RGB_ScrollBar_Setzen(blau_ScrollBar, -18, 18, 2, Math.Max(-17, Math.Min(17, blau)));
					}
					else
					{
						// Range −1..256 with a large step of 16. RGB_ScrollBar_Setzen keeps the
						// value within that range.
						RGB_ScrollBar_Setzen(rot_ScrollBar, -1, 256, 16, rot);
						RGB_ScrollBar_Setzen(gruen_ScrollBar, -1, 256, 16, gruen);
						RGB_ScrollBar_Setzen(blau_ScrollBar, -1, 256, 16, blau);
					}
					// Farbfeld: 16 Farbkästchen, das gewählte (Farbfeldindex) umrandet.
					int breite = Math.Max(16, Farbfeld_PictureBox.ClientSize.Width), hoehe = Math.Max(4, Farbfeld_PictureBox.ClientSize.Height);
					Bitmap Farbfeld = new Bitmap(breite, hoehe);
					using (Graphics gr = Graphics.FromImage(Farbfeld))
					{
						// The box width is a float. For example, 200 pixels give 12.5 per box.
						float kb = breite / 16f;
						for (int k = 0; k < 16; k++)
							using (SolidBrush pinsel = new SolidBrush(Color.FromArgb(255, Feld[k]))) gr.FillRectangle(pinsel, k * kb, 0, kb + 1, hoehe);
						if (markiert >= 0)
						{ gr.DrawRectangle(Pens.Black, markiert * kb, 0, kb - 1, hoehe - 1); gr.DrawRectangle(Pens.White, (markiert * kb) + 1, 1, kb - 3, hoehe - 3); }
					}
					// The new image is set before the old one is disposed, so the PictureBox never
					// shows a disposed image.
					Image altes_Farbfeld = Farbfeld_PictureBox.Image;
					Farbfeld_PictureBox.Image = Farbfeld;
					if (altes_Farbfeld != null) altes_Farbfeld.Dispose();
				}
				if (Text_Init)
				{
					// Rows 0..8 of PaletteDlg_Texte give the captions, tooltips and help strings
					// of the palette controls.
					Grundfarben_Button.Text = DD_Texte.PaletteDlg_Texte[userlang, 0, 0]; DialogToolTip.SetToolTip(Grundfarben_Button, DD_Texte.PaletteDlg_Texte[userlang, 0, 1]);
					DialogHilfe.SetHelpString(Grundfarben_Button, DD_Texte.PaletteDlg_Texte[helplang, 0, 2]); DialogHilfe.SetShowHelp(Grundfarben_Button, false);
					Hintergrund_Button.Text = DD_Texte.PaletteDlg_Texte[userlang, 1, 0]; DialogToolTip.SetToolTip(Hintergrund_Button, DD_Texte.PaletteDlg_Texte[userlang, 1, 1]);
					DialogHilfe.SetHelpString(Hintergrund_Button, DD_Texte.PaletteDlg_Texte[helplang, 1, 2]); DialogHilfe.SetShowHelp(Hintergrund_Button, false);
					Palette_Button.Text = DD_Texte.PaletteDlg_Texte[userlang, 2, 0]; DialogToolTip.SetToolTip(Palette_Button, DD_Texte.PaletteDlg_Texte[userlang, 2, 1]);
					DialogHilfe.SetHelpString(Palette_Button, DD_Texte.PaletteDlg_Texte[helplang, 2, 2]); DialogHilfe.SetShowHelp(Palette_Button, false);
					Palette_Speichern_Button.Text = DD_Texte.PaletteDlg_Texte[userlang, 3, 0]; DialogToolTip.SetToolTip(Palette_Speichern_Button, DD_Texte.PaletteDlg_Texte[userlang, 3, 1]);
					Palette_Laden_Button.Text = DD_Texte.PaletteDlg_Texte[userlang, 4, 0]; DialogToolTip.SetToolTip(Palette_Laden_Button, DD_Texte.PaletteDlg_Texte[userlang, 4, 1]);
					RGB_GroupBox.Text = DD_Texte.PaletteDlg_Texte[userlang, 5, 0]; DialogToolTip.SetToolTip(RGB_GroupBox, DD_Texte.PaletteDlg_Texte[userlang, 5, 1]);
					DialogHilfe.SetHelpString(RGB_GroupBox, DD_Texte.PaletteDlg_Texte[helplang, 5, 2]); DialogHilfe.SetShowHelp(RGB_GroupBox, false);
					// Each channel's text box and scrollbar share one tooltip.
					rot_Label.Text = DD_Texte.PaletteDlg_Texte[userlang, 6, 0]; DialogToolTip.SetToolTip(rot_TextBox, DD_Texte.PaletteDlg_Texte[userlang, 6, 1]); DialogToolTip.SetToolTip(rot_ScrollBar, DD_Texte.PaletteDlg_Texte[userlang, 6, 1]);
					gruen_Label.Text = DD_Texte.PaletteDlg_Texte[userlang, 7, 0]; DialogToolTip.SetToolTip(gruen_TextBox, DD_Texte.PaletteDlg_Texte[userlang, 7, 1]); DialogToolTip.SetToolTip(gruen_ScrollBar, DD_Texte.PaletteDlg_Texte[userlang, 7, 1]);
					blau_Label.Text = DD_Texte.PaletteDlg_Texte[userlang, 8, 0]; DialogToolTip.SetToolTip(blau_TextBox, DD_Texte.PaletteDlg_Texte[userlang, 8, 1]); DialogToolTip.SetToolTip(blau_ScrollBar, DD_Texte.PaletteDlg_Texte[userlang, 8, 1]);
					DialogToolTip.SetToolTip(Palettendatei_Label, DD_Texte.PaletteDlg_Texte[userlang, 13, 1]);
				}
				if (!CL3DGlobals.Darstellungdialog_Init) // Falls Dialog mit Abbrechen beendet wird, wird die Anwenderpalette wiederhergestellt.
				{
					// Palette_Init runs after every palette edit, so while Darstellungdialog_Init
					// is false these copies of the user palette are refreshed each time.
					for (int i = 0; i < 259; i++) CL3DGlobals.AbbrGesamtZPalAnwender[i] = CL3DGlobals.ZPalAnwender[i];
				}
				// The catch clears PaletteInit as well, so that the RGB bars keep working after a
				// logged exception.
				PaletteInit = false;
			}
			catch (Exception ex)
			{ BGlobals.BPrj.Ausnahmeprotokollierung(ex, true); PaletteInit = false; }
		}

		/// <summary>
		///  Setzt Bereich und Wert eines RGB-Rollbalkens; Maximum so, dass Oben (mit LargeChange) mit der Maus erreichbar ist.
		/// </summary>
		private void RGB_ScrollBar_Setzen(ScrollBar Rollbalken, int Unten, int Oben, int Grosser_Schritt, int Wert) {
			// Minimum is set first, then Maximum, LargeChange and, last, Value, so the value is
			// checked against the new range.
			Rollbalken.Minimum = Unten;
			// A WinForms scrollbar can only be moved up to Maximum − LargeChange + 1. For example,
			// Oben 256 with step 16 gives Maximum 271, and 271 − 16 + 1 = 256 can be reached.
			Rollbalken.Maximum = Oben + Grosser_Schritt - 1;
			Rollbalken.LargeChange = Grosser_Schritt;
			Rollbalken.SmallChange = 1;
			// The value is clamped to Unten..Oben. For example, 300 is set as 256 and −5 as −1.
			Rollbalken.Value = Math.Max(Unten, Math.Min(Oben, Wert));
		}

		/// <summary>
		///  Event Handler für Mausklick in das Farbfeld: wählt den Eintrag (Farbfeldindex), den die RGB-Kontrollen bearbeiten.
		/// </summary>
		private void Farbfeld_PictureBox_MouseClick(object sender, MouseEventArgs e) {
			// 16 gleich breite Kästchen über die Breite des Bildes, wie Palette_Init es zeichnet.
			CL3DGlobals.Farbfeldindex = Math.Max(1, Math.Min(16, (e.X * 16 / Math.Max(16, Farbfeld_PictureBox.ClientSize.Width)) + 1));
			// Redraws so that the outline and the RGB controls follow the new entry.
			Palette_Init(true, false, true);
		}

		/// <summary>
		///  Klanggrafik-Werte initialisieren
		/// </summary>
		public void Klanggrafik_Init(bool Kontrollen_Init, bool Text_Init) {
			// Follows the same pattern as the other Init methods, guarded by KlanggrafikInit.
			try
			{ if (this.InvokeRequired) { this.BeginInvoke(new DialogDelegate(Klanggrafik_Init), new object[] { Kontrollen_Init, Text_Init }); return; }
				// In the test version, sound graphics is turned off and its check box is disabled.
				KlanggrafikInit = true;

				// Testversion: keine Klanggrafik.
				if (BGlobals.TESTVERSION)
				{ Klanggrafik_CheckBox.Enabled = false; CL3DGlobals.Klanggrafik = false; }
				if (Kontrollen_Init)
				{
					// Copies the three sound flags into their check boxes.
					Klanggrafik_CheckBox.Checked = CL3DGlobals.Klanggrafik;
					Sound_Bewegung_CheckBox.Checked = CL3DGlobals.Sound_Bewegung;
					Leerfeldpunkt_CheckBox.Checked = CL3DGlobals.Leerfeldpunkt;
				}
				if (Text_Init)
				{
					// Rows 0..5 of KlanggrafikDlg_Texte give the captions, tooltips and help
					// strings.
					Klanggrafik_CheckBox.Text = DD_Texte.KlanggrafikDlg_Texte[userlang, 0, 0]; DialogToolTip.SetToolTip(Klanggrafik_CheckBox, DD_Texte.KlanggrafikDlg_Texte[userlang, 0, 1]);
					DialogHilfe.SetHelpString(Klanggrafik_CheckBox, DD_Texte.KlanggrafikDlg_Texte[helplang, 0, 2]); DialogHilfe.SetShowHelp(Klanggrafik_CheckBox, false);
					Sound_Bewegung_CheckBox.Text = DD_Texte.KlanggrafikDlg_Texte[userlang, 1, 0]; DialogToolTip.SetToolTip(Sound_Bewegung_CheckBox, DD_Texte.KlanggrafikDlg_Texte[userlang, 1, 1]);
					DialogHilfe.SetHelpString(Sound_Bewegung_CheckBox, DD_Texte.KlanggrafikDlg_Texte[helplang, 1, 2]); DialogHilfe.SetShowHelp(Sound_Bewegung_CheckBox, false);
					Leerfeldpunkt_CheckBox.Text = DD_Texte.KlanggrafikDlg_Texte[userlang, 2, 0]; DialogToolTip.SetToolTip(Leerfeldpunkt_CheckBox, DD_Texte.KlanggrafikDlg_Texte[userlang, 2, 1]);
					DialogHilfe.SetHelpString(Leerfeldpunkt_CheckBox, DD_Texte.KlanggrafikDlg_Texte[helplang, 2, 2]); DialogHilfe.SetShowHelp(Leerfeldpunkt_CheckBox, false);
					Positionen_GroupBox.Text = DD_Texte.KlanggrafikDlg_Texte[userlang, 3, 0]; DialogToolTip.SetToolTip(Positionen_GroupBox, DD_Texte.KlanggrafikDlg_Texte[userlang, 3, 1]);
					Sounds_Label.Text = DD_Texte.KlanggrafikDlg_Texte[userlang, 4, 0]; DialogToolTip.SetToolTip(Sounds_Label, DD_Texte.KlanggrafikDlg_Texte[userlang, 4, 1]);
					Zuhörer_Label.Text = DD_Texte.KlanggrafikDlg_Texte[userlang, 5, 0]; DialogToolTip.SetToolTip(Zuhörer_Label, DD_Texte.KlanggrafikDlg_Texte[userlang, 5, 1]);
				}
				if (!CL3DGlobals.Darstellungdialog_Init) // Falls Dialog mit Abbrechen beendet wird, werden diese Werte benutzt.
				{
					// These are the sound values a cancel restores.
					CL3DGlobals.AbbrKlanggrafik = CL3DGlobals.Klanggrafik;
					CL3DGlobals.AbbrSound_Bewegung = CL3DGlobals.Sound_Bewegung;
					CL3DGlobals.AbbrLeerfeldpunkt = CL3DGlobals.Leerfeldpunkt;
				}
				KlanggrafikInit = false;
			}
			catch (Exception ex)
			{ BGlobals.BPrj.Ausnahmeprotokollierung(ex, true); KlanggrafikInit = false; }
		}

		/// <summary>
		/// Shared by the three sound check boxes. It copies all three each time and sets
		/// Ausgabezwang.
		/// </summary>
		private void Klanggrafik_CheckBox_Click(object sender, System.EventArgs e) {
			BGlobals.BPrj.ThreadSynchroStart();
			CL3DGlobals.Klanggrafik = Klanggrafik_CheckBox.Checked;
			CL3DGlobals.Sound_Bewegung = Sound_Bewegung_CheckBox.Checked;
			CL3DGlobals.Leerfeldpunkt = Leerfeldpunkt_CheckBox.Checked;
			CL3DGlobals.Ausgabezwang = true;
			BGlobals.BPrj.ThreadSynchroEnde();
		}

		/// <summary>
		///  Palettenliste füllen und den PalettenListenIndex wählen (Eintrag 4 ist die Anwenderpalette).
		/// </summary>
		private void Paletten_ListBox_Init() {
			// Mindestens bis zur Anwenderpalette (Eintrag 4); die Testversion bietet nur die Paletten 0 bis 8 an.
			int anzahl = Math.Max(CL3DGlobals.Paletten.Length, 5);
			// The list has at least 5 entries so that entry 4, the user palette, is always there.
			// In the test version it is cut to 9.
			if (BGlobals.TESTVERSION && anzahl > 9) anzahl = 9;
			// BeginUpdate and EndUpdate keep the list from redrawing once per added item.
			Paletten_ListBox.BeginUpdate();
			Paletten_ListBox.Items.Clear();
			for (int i = 0; i < anzahl; i++) Paletten_ListBox.Items.Add(Palettenname(i));
			Paletten_ListBox.EndUpdate();
			// An index outside the list selects nothing, since Clear has already removed the
			// selection.
			if (CL3DGlobals.PalettenListenIndex >= 0 && CL3DGlobals.PalettenListenIndex < anzahl) Paletten_ListBox.SelectedIndex = CL3DGlobals.PalettenListenIndex;
			// The tooltip and help come from row 9 of GrafikDlg_Texte.
			DialogToolTip.SetToolTip(Paletten_ListBox, DD_Texte.GrafikDlg_Texte[userlang, 9, 1]);
			DialogHilfe.SetHelpString(Paletten_ListBox, DD_Texte.GrafikDlg_Texte[helplang, 9, 2]); DialogHilfe.SetShowHelp(Paletten_ListBox, false);
		}

		/// <summary>
		///  Name der Palette Index in der Benutzersprache.
		/// </summary>
		private string Palettenname(int Index) {
			// Indexes covered by the name table get their localized name. Any other index gets a
			// generic localized text plus the 1-based number, so index 20 becomes that text
			// followed by " 21".
			if (Index >= 0 && Index < DD_Texte.Palettennamen.GetLength(1)) return DD_Texte.Palettennamen[userlang, Index];
			return DD_Texte.PaletteDlg_Texte[userlang, 14, 0] + " " + (Index + 1).ToString();
		}

		/// <summary>
		///  Umkehrung von CLIFE3D_PROCS.Schattierungen: die Farbschrittweiten aus den ersten beiden Farben,
		///  eine_Grundfarbe, wenn jeder Reihenanfang aus der ersten Grundfarbe und den Schrittweiten folgt.
		/// </summary>
		private void Palettenwerte(System.Drawing.Color[] Pal, ref bool eine_Grundfarbe, ref int rot, ref int gruen, ref int blau) {
			// Schrittweiten wie in Programm_Init_Kontrolle auf -17..17 begrenzt (fremde Palettendateien).
			rot = Math.Max(-17, Math.Min(17, Pal[4].R - Pal[3].R)); gruen = Math.Max(-17, Math.Min(17, Pal[4].G - Pal[3].G)); blau = Math.Max(-17, Math.Min(17, Pal[4].B - Pal[3].B));
			// eine_Grundfarbe starts as true and is cleared by the first row start that does not
			// fit.
			eine_Grundfarbe = true;
			// Checks rows 1..15. The start of row r has to equal entry 3 plus 16·r·step per
			// channel, clamped. With R 100 and rot 5, row 1 must have R 180 and row 2 must have
			// 255.
			for (int r = 1; r < 16; r++)
			{
				Color s = Pal[3 + (16 * r)];
				if (s.R != Farbkanal(Pal[3].R + (16 * r * rot)) || s.G != Farbkanal(Pal[3].G + (16 * r * gruen)) || s.B != Farbkanal(Pal[3].B + (16 * r * blau)))
				{ eine_Grundfarbe = false; break; }
			}
		}

		/// <summary>
		///  Begrenzt einen Farbanteil auf 0..255.
		/// </summary>
		private static int Farbkanal(int Wert) {
			// Clamps to 0..255. For example, 260 becomes 255 and −4 becomes 0.
			return Wert < 0 ? 0 : (Wert > 255 ? 255 : Wert);
		}
	}
}
