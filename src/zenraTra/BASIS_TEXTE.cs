using System;

namespace zenraTra
{
    /// <summary>
    /// Texte des Basisprojekts in den sechs Benutzersprachen (Deutsch, Englisch, Spanisch,
    /// Portugiesisch, Italienisch, Französisch), Zeilenindex = User_Language - 1.
    /// </summary>
    [CLSCompliant(true)]
    public static class BASIS_TEXTE
    {
        /// <summary>
        /// 0 ... Programmname für Meldungsfenster
        /// </summary>
        public static readonly string[,] BasisTexte =
        {
            { "Universum des Lebens" },
            { "Universe of LIFE" },
            { "Universo de VIDA" },
            { "Universo de VIDA" },
            { "Universo della Vita" },
            { "Univers de VIE" },
        };

        /// <summary>
        /// 0 ... Ausnahme, 1 ... Testversion, 2 ... Einstellungen nicht lesbar, 3 ... Einstellungen nicht schreibbar
        /// </summary>
        public static readonly string[,] MessageBoxTexte =
        {
            { "Ein Fehler ist aufgetreten: ", "Testversion", "Die Einstellungen konnten nicht gelesen werden. Es gelten die Vorgabewerte.", "Die Einstellungen konnten nicht gespeichert werden." },
            { "An error occurred: ", "Test version", "The settings could not be read. The default values apply.", "The settings could not be saved." },
            { "Se ha producido un error: ", "Versión de prueba", "No se pudieron leer los ajustes. Se aplican los valores predeterminados.", "No se pudieron guardar los ajustes." },
            { "Ocorreu um erro: ", "Versão de teste", "Não foi possível ler as configurações. Valem os valores padrão.", "Não foi possível salvar as configurações." },
            { "Si è verificato un errore: ", "Versione di prova", "Impossibile leggere le impostazioni. Valgono i valori predefiniti.", "Impossibile salvare le impostazioni." },
            { "Une erreur est survenue : ", "Version d'essai", "Les réglages n'ont pas pu être lus. Les valeurs par défaut s'appliquent.", "Les réglages n'ont pas pu être enregistrés." },
        };

        /// <summary>
        /// Hauptmenü: 0 ... Programm, 1 ... Hilfe
        /// </summary>
        public static readonly string[,] HauptMenueTexte =
        {
            { "&Programm", "&Hilfe" },
            { "&Program", "&Help" },
            { "&Programa", "&Ayuda" },
            { "&Programa", "&Ajuda" },
            { "&Programma", "&Guida" },
            { "&Programme", "&Aide" },
        };

        /// <summary>
        /// Basismenüpunkte [Sprache, Punkt, 0 ... Text / 1 ... Hinweis in der Statuszeile]:
        /// 0 ... Pause, 1 ... Hilfethemen, 2 ... Online-Hilfe, 3 ... Info
        /// </summary>
        public static readonly string[,,] MenueTexte =
        {
            {
                { "&Pause", "hält den Programmablauf an oder setzt ihn fort" },
                { "&Hilfethemen", "öffnet das Inhaltsverzeichnis der Hilfe" },
                { "&Online-Hilfe", "öffnet die Einführung der Hilfe" },
                { "&Info...", "zeigt Programminformationen an" },
            },
            {
                { "&Pause", "pauses or continues the program" },
                { "&Help topics", "opens the contents of the help" },
                { "&Online help", "opens the introduction of the help" },
                { "&About...", "shows the program information" },
            },
            {
                { "&Pausa", "detiene o continúa el programa" },
                { "&Temas de ayuda", "abre el contenido de la ayuda" },
                { "Ayuda en &línea", "abre la introducción de la ayuda" },
                { "&Acerca de...", "muestra la información del programa" },
            },
            {
                { "&Pausa", "pausa ou continua o programa" },
                { "&Tópicos da ajuda", "abre o conteúdo da ajuda" },
                { "Ajuda &online", "abre a introdução da ajuda" },
                { "&Sobre...", "mostra as informações do programa" },
            },
            {
                { "&Pausa", "sospende o riprende il programma" },
                { "&Argomenti della guida", "apre il sommario della guida" },
                { "Guida &online", "apre l'introduzione della guida" },
                { "&Informazioni...", "mostra le informazioni sul programma" },
            },
            {
                { "&Pause", "interrompt ou reprend le programme" },
                { "&Rubriques d'aide", "ouvre le sommaire de l'aide" },
                { "Aide en &ligne", "ouvre l'introduction de l'aide" },
                { "À &propos...", "affiche les informations du programme" },
            },
        };
    }
}
