/*
 * Builds a fixed-size information dialog with a stretched logo on the left, a product-name label
 * and a bordered description panel on the right, and one OK button; the caller fills text and
 * image into the public fields after construction.
 */
using System;
using System.Drawing;
using System.Windows.Forms;

namespace CL3D
{
    /// <summary>
    /// Infofenster mit Programmname, Logo und Beschreibung; Texte und Logo setzt der Aufrufer.
    /// </summary>
    [CLSCompliant(true)]
    public class ABOUTBOX : Form
    {
        public Label labelProductName;
        public PictureBox logoPictureBox;
        /// <summary>Fläche der Beschreibung; der Aufrufer legt ein LinkLabel hinein.</summary>
        public Panel textBoxDescription;
        private Button okButton;

        public ABOUTBOX()
        {
            logoPictureBox = new PictureBox { Location = new Point(12, 12), Size = new Size(120, 200), SizeMode = PictureBoxSizeMode.StretchImage };
            labelProductName = new Label { Location = new Point(144, 12), Size = new Size(300, 20) };
            textBoxDescription = new Panel { Location = new Point(144, 40), Size = new Size(300, 172), BorderStyle = BorderStyle.Fixed3D };
            okButton = new Button { Location = new Point(369, 222), Size = new Size(75, 23), Text = "OK", DialogResult = DialogResult.OK };
            Controls.AddRange(new Control[] { logoPictureBox, labelProductName, textBoxDescription, okButton });
            // One button serves as both accept and cancel button, so Enter and Esc both close a
            // dialog opened with ShowDialog, returning DialogResult.OK.
            AcceptButton = okButton;
            CancelButton = okButton;
            // Sized for a 12-pixel right and bottom margin: 144+300+12 = 456 and 222+23+12 = 257.
            ClientSize = new Size(456, 257);
            FormBorderStyle = FormBorderStyle.FixedDialog;
            MaximizeBox = MinimizeBox = false;
            ShowInTaskbar = false;
            StartPosition = FormStartPosition.CenterParent;
        }
    }
}
