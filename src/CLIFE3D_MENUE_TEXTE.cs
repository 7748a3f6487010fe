/*
 * Holds the main-menu captions and their info-line hints for six languages in one static
 * three-dimensional string table, which the constructor fills. The array is allocated when the
 * class is first used, but its entries stay null until an instance is constructed. Each later
 * construction rewrites the same values. Callers read an entry by language, menu item and text
 * kind, so [1, 3, 0] gives the English caption "&Course..." and [1, 3, 1] gives its hint.
 */
using System;
namespace CL3D
{
    /// <summary>
    /// This class is for internal language differences for the menu items
    /// </summary>
    [CLSCompliant(true)]
    public class CLIFE3D_MENUE_TEXTE
    {
        /// <summary>
        /// Text fields for the main menu, indexed by language, menu item
        /// and text kind (0 ... text, 1 ... hint in info line)
        /// </summary>
        public static string[,,] CLife3DMenueTexte = new string[6, 6, 2];

        /// <summary>
        /// Writes all 72 entries (6 languages times 6 items times 2 kinds) into the shared static
        /// table, so it has to run before any caller reads the table, or each lookup returns null.
        /// Every index is a literal inside the declared bounds. Adding a language or a menu item
        /// therefore also means enlarging the array in its declaration, or the write throws
        /// IndexOutOfRangeException.
        /// </summary>
        public CLIFE3D_MENUE_TEXTE()
        {
            // german
            CLife3DMenueTexte[0, 0, 0] = "&Zelleneingabe";
            // A C# \x escape takes up to four hex digits, so \xF6 yields ö here only because the
            // next character, g, is not a hex digit. A following digit or a to f would be
            // swallowed into the character code.
            CLife3DMenueTexte[0, 0, 1] = "erm\xF6glicht die Eingabe von Zellen in die Generation";
            CLife3DMenueTexte[0, 1, 0] = "&Klangausgabe";
            CLife3DMenueTexte[0, 1, 1] = "startet die Klangausgabe f\xFCr die Generation";
            CLife3DMenueTexte[0, 2, 0] = "&Generation 0 eingeben !";
            CLife3DMenueTexte[0, 2, 1] = "erm\xF6glicht eine Ver\xE4nderung der Generation 0";
            CLife3DMenueTexte[0, 3, 0] = "&Ablauf...";
            CLife3DMenueTexte[0, 3, 1] = "\u00F6ffnet das Dialogfenster zum Ablauf der Generationen";
            CLife3DMenueTexte[0, 4, 0] = "&Darstellung...";
            CLife3DMenueTexte[0, 4, 1] = "\u00F6ffnet das Dialogfenster zur Darstellung der Generationen";
            CLife3DMenueTexte[0, 5, 0] = "&Beenden !";
            CLife3DMenueTexte[0, 5, 1] = "beendet Universum des Lebens Klang";

            // english
            CLife3DMenueTexte[1, 0, 0] = "Cell &input";
            // Every language block lists the items in the same order, so one item index picks the
            // matching entry in each language.
            CLife3DMenueTexte[1, 0, 1] = "makes possible the input of cells in the generation";
            CLife3DMenueTexte[1, 1, 0] = "&Sound output";
            CLife3DMenueTexte[1, 1, 1] = "starts the sound output for the generation";
            CLife3DMenueTexte[1, 2, 0] = "&Generation 0 input !";
            CLife3DMenueTexte[1, 2, 1] = "enables an alteration of the generation 0";
            CLife3DMenueTexte[1, 3, 0] = "&Course...";
            CLife3DMenueTexte[1, 3, 1] = "opens the dialog-window to the course of the generations";
            CLife3DMenueTexte[1, 4, 0] = "&Representation...";
            CLife3DMenueTexte[1, 4, 1] = "opens the dialog-window to the representation of the generations";
            CLife3DMenueTexte[1, 5, 0] = "&End !";
            CLife3DMenueTexte[1, 5, 1] = "terminates Universe of LIFE Sound";

            // spanish
            CLife3DMenueTexte[2, 0, 0] = "Célula-&entrada";
            // The Spanish block writes accented letters directly rather than as escapes, so the
            // source file's encoding has to keep them intact.
            CLife3DMenueTexte[2, 0, 1] = "las hechuras posible la entrada de células en la generación";
            CLife3DMenueTexte[2, 1, 0] = "&Sonido-rendimiento";
            CLife3DMenueTexte[2, 1, 1] = "las salidas el sonido-rendimiento para la generación";
            CLife3DMenueTexte[2, 2, 0] = "&Generación 0 entrada !";
            CLife3DMenueTexte[2, 2, 1] = "permite una alteración de la generación 0";
            CLife3DMenueTexte[2, 3, 0] = "&Curso...";
            CLife3DMenueTexte[2, 3, 1] = "abre el diálogo-ventana al curso de las generaciones";
            CLife3DMenueTexte[2, 4, 0] = "&Representación...";
            CLife3DMenueTexte[2, 4, 1] = "abre el diálogo-ventana a la representación de las generaciones";
            CLife3DMenueTexte[2, 5, 0] = "&Extremo !";
            CLife3DMenueTexte[2, 5, 1] = "termina el Universo de VIDA Sonido";

            // portugese
            CLife3DMenueTexte[3, 0, 0] = "Cela-&introduzir";
            // Portuguese texts sit at language index 3, between Spanish and Italian.
            CLife3DMenueTexte[3, 0, 1] = "torna possível a introduzir de celas na geração";
            CLife3DMenueTexte[3, 1, 0] = "&Som-produção";
            CLife3DMenueTexte[3, 1, 1] = "começos a som-produção da geração";
            CLife3DMenueTexte[3, 2, 0] = "&Geração 0 introduzir !";
            CLife3DMenueTexte[3, 2, 1] = "permite uma alteração da geração 0";
            CLife3DMenueTexte[3, 3, 0] = "&Curso...";
            CLife3DMenueTexte[3, 3, 1] = "abre o dialogar-janela ao curso das gerações";
            CLife3DMenueTexte[3, 4, 0] = "&Representação...";
            CLife3DMenueTexte[3, 4, 1] = "abre o dialogar-janela à representação das gerações";
            CLife3DMenueTexte[3, 5, 0] = "&Fim !";
            CLife3DMenueTexte[3, 5, 1] = "termina de Universo de VIDA Som";

            // italian
            CLife3DMenueTexte[4, 0, 0] = "Cella-&entrata";
            // The apostrophe needs no escaping inside a C# string literal.
            CLife3DMenueTexte[4, 0, 1] = "fa possibile l'immissione dati di celle nella generazione";
            CLife3DMenueTexte[4, 1, 0] = "&Suono-produzione";
            CLife3DMenueTexte[4, 1, 1] = "inizi la produzione di suono per la generazione";
            CLife3DMenueTexte[4, 2, 0] = "&Generazione 0 entrata !";
            CLife3DMenueTexte[4, 2, 1] = "consente una modifica della generazione 0";
            CLife3DMenueTexte[4, 3, 0] = "&Corso...";
            CLife3DMenueTexte[4, 3, 1] = "apre la dialogo-finestra al corso delle generazioni";
            CLife3DMenueTexte[4, 4, 0] = "&Rappresentazione...";
            CLife3DMenueTexte[4, 4, 1] = "apre la dialogo-finestra alla rappresentazione delle generazioni";
            CLife3DMenueTexte[4, 5, 0] = "&Fine !";
            CLife3DMenueTexte[4, 5, 1] = "termina Universo della Vita Suono";

            // french
            CLife3DMenueTexte[5, 0, 0] = "Donnée de &cellule";
            // French uses index 5, the last slot of the first dimension, so a seventh language
            // would fall outside new string[6, 6, 2].
            CLife3DMenueTexte[5, 0, 1] = "fait possible l'entrée de cellules dans la génération";
            CLife3DMenueTexte[5, 1, 0] = "Dépense de &son";
            CLife3DMenueTexte[5, 1, 1] = "démarre la sortie du son pour la génération";
            CLife3DMenueTexte[5, 2, 0] = "&Génération 0 entrée!";
            CLife3DMenueTexte[5, 2, 1] = "permet une modification de la génération 0";
            CLife3DMenueTexte[5, 3, 0] = "&Déroulement...";
            CLife3DMenueTexte[5, 3, 1] = "ouvre la dialogue fenêtre au cours des générations";
            CLife3DMenueTexte[5, 4, 0] = "&Représentation...";
            CLife3DMenueTexte[5, 4, 1] = "ouvre la dialogue fenêtre à la représentation des générations";
            // Captions at kind 0 keep an ampersand before one letter, while hints at kind 1 carry
            // none. Callers have to pick the kind to match where the text is shown.
            CLife3DMenueTexte[5, 5, 0] = "&Fin !";
            CLife3DMenueTexte[5, 5, 1] = "termine le Univers de VIE Son";

        } /* END CLIFE3D_MENUE_TEXTE() */

    } /* END class CLIFE3D_MENUE_TEXTE */
} /* END namespace CL3D */
