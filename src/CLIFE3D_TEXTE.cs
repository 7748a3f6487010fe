using System;

namespace CL3D
{
    /// <summary>
    /// Projekt- und Meldungstexte, Zeilenindex = User_Language - 1 (Deutsch, Englisch, Spanisch,
    /// Portugiesisch, Italienisch, Französisch wie in CLIFE3D_MENUE_TEXTE).
    /// </summary>
    [CLSCompliant(true)]
    public static class CLIFE3D_TEXTE
    {
        /// <summary>
        /// 0 ... Titel, 1 ... Info-Text mit den Links, 2 ... Version, 3 ... Titel der Testversion,
        /// 4 ... Kurzname, 5 ... Programmmenü
        /// </summary>
        public static readonly string[,] ProjektTexte =
        {
            { "Universum des Lebens Klang", "Universum des Lebens Klang 7.0\nZellen im Raum, hörbar gemacht.\n\nwww.vendor.example\nVollversion im Download-Shop\nInformationen für Entwickler", "Version 7.0", "Universum des Lebens Klang - Testversion", "CLife3D", "Universum" },
            { "Universe of LIFE Sound", "Universe of LIFE Sound 7.0\nCells in space, made audible.\n\nwww.vendor.example\nFull version in the Download-Shop\nInformation for developers", "Version 7.0", "Universe of LIFE Sound - test version", "CLife3D", "Universe" },
            { "Universo de VIDA Sonido", "Universo de VIDA Sonido 7.0\nCélulas en el espacio, hechas audibles.\n\nwww.vendor.example\nVersión completa en la Descargar-tienda\nInformación para diseñadores", "Versión 7.0", "Universo de VIDA Sonido - versión de prueba", "CLife3D", "Universo" },
            { "Universo de VIDA Som", "Universo de VIDA Som 7.0\nCelas no espaço, tornadas audíveis.\n\nwww.vendor.example\nVersão completa na Baixar-loja\nInformações para o fomentador", "Versão 7.0", "Universo de VIDA Som - versão de teste", "CLife3D", "Universo" },
            { "Universo della Vita Suono", "Universo della Vita Suono 7.0\nCelle nello spazio, rese udibili.\n\nwww.vendor.example\nVersione completa nel Scarica-negozio\nInformazioni per lo sviluppatore", "Versione 7.0", "Universo della Vita Suono - versione di prova", "CLife3D", "Universo" },
            { "Univers de VIE Son", "Univers de VIE Son 7.0\nDes cellules dans l'espace, rendues audibles.\n\nwww.vendor.example\nVersion complète : Téléchargez le magasin\nInformations pour les développeurs", "Version 7.0", "Univers de VIE Son - version d'essai", "CLife3D", "Univers" },
        };

        /// <summary>
        /// 1 ... Zellengröße nicht ganzzahlig, 3 ... Gestaltungsablauf endet, 5 ... Startmodell passt nicht,
        /// 8 ... Regelrahmen ungültig, 11 ... Ablauf im Symbolzustand beendet; die übrigen sind frei.
        /// </summary>
        public static readonly string[,] MessageBoxTexte =
        {
            { "", "Generationen laufen nur mit ganzzahliger Zellengröße. Bitte eine ganze Zellengröße wählen.", "", "Der Gestaltungsablauf endet mit der nächsten Generation.", "", "Das Startmodell passt nicht in das Fenster und wird nicht weiter gestaltet.", "", "", "Der Regelrahmen ist ungültig.", "", "", "Der Generationenablauf ist beendet." },
            { "", "Generations run only with a whole cell size. Please choose a whole cell size.", "", "The design run ends with the next generation.", "", "The start model does not fit into the window and is not designed further.", "", "", "The rule frame is invalid.", "", "", "The course of the generations has finished." },
            { "", "Las generaciones solo funcionan con un tamaño de célula entero. Elija un tamaño entero.", "", "El diseño termina con la próxima generación.", "", "El modelo inicial no cabe en la ventana y no se sigue diseñando.", "", "", "El marco de reglas no es válido.", "", "", "El curso de las generaciones ha terminado." },
            { "", "As gerações só correm com um tamanho de cela inteiro. Escolha um tamanho inteiro.", "", "O desenho termina com a próxima geração.", "", "O modelo inicial não cabe na janela e não é mais desenhado.", "", "", "O quadro de regras é inválido.", "", "", "O curso das gerações terminou." },
            { "", "Le generazioni funzionano solo con una dimensione intera della cella. Scegliere una dimensione intera.", "", "La progettazione termina con la prossima generazione.", "", "Il modello iniziale non entra nella finestra e non viene più progettato.", "", "", "La cornice delle regole non è valida.", "", "", "Il corso delle generazioni è terminato." },
            { "", "Les générations ne tournent qu'avec une taille de cellule entière. Choisissez une taille entière.", "", "La conception se termine avec la prochaine génération.", "", "Le modèle de départ ne tient pas dans la fenêtre et n'est plus conçu.", "", "", "Le cadre de règles n'est pas valide.", "", "", "Le déroulement des générations est terminé." },
        };

        /// <summary>
        /// 0 ... kein Speicher für das Bild
        /// </summary>
        public static readonly string[,] MessageBoxTexte2 =
        {
            { "Für das Bild ist nicht genug Speicher frei." },
            { "There is not enough memory for the picture." },
            { "No hay memoria suficiente para la imagen." },
            { "Não há memória suficiente para a imagem." },
            { "Non c'è abbastanza memoria per l'immagine." },
            { "Il n'y a pas assez de mémoire pour l'image." },
        };
    }
}
