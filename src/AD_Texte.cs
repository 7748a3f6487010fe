namespace CL3D
{
    /// <summary>
    /// Texte des Ablauf-Dialogs (ABLAUF_DIALOG) in sechs Sprachen.
    /// Erster Index = Sprache: 0 deutsch, 1 english, 2 espanol, 3 portugues, 4 italiano, 5 francais.
    /// Bei den dreistufigen Tabellen ist der letzte Index die Textart:
    /// 0 ... Text, 1 ... Tooltip, 2 ... Hilfetext.
    /// </summary>
    public static class AD_Texte
    {
        /// <summary>
        /// 0 ... Titelvorsatz vor der Beschriftung des Hauptfensters, 1 ... 6 Blattnamen
        /// (Programm, Generationen, Gestalten, Suchen, Klang, Sounds), 7 ... Hinweis "keine Hilfe".
        /// </summary>
        public static readonly string[,] Dialogtexte =
        {
            // deutsch
            { "Ablauf - ", "Programm", "Generationen", "Gestalten", "Suchen", "Klang", "Sounds",
              "F\u00FCr dieses Element gibt es keine Hilfe." },
            // english
            { "Course - ", "Program", "Generations", "Design", "Search", "Sound", "Sounds",
              "There is no help for this element." },
            // espanol
            { "Curso - ", "Programa", "Generaciones", "Diseño", "Búsqueda", "Sonido", "Sonidos",
              "No hay ayuda para este elemento." },
            // portugues
            { "Curso - ", "Programa", "Gerações", "Desenho", "Busca", "Som", "Sons",
              "Não há ajuda para este elemento." },
            // italiano
            { "Corso - ", "Programma", "Generazioni", "Disegno", "Ricerca", "Suono", "Suoni",
              "Non c'è aiuto per questo elemento." },
            // francais
            { "Déroulement - ", "Programme", "Générations", "Conception", "Recherche", "Son", "Sons",
              "Il n'y a pas d'aide pour cet élément." }
        };

        /// <summary>
        /// Dialogknoepfe: 0 ... OK, 1 ... Abbrechen, 2 ... Hilfe; Textart 0 Text, 1 Tooltip.
        /// </summary>
        public static readonly string[,,] Basistexte =
        {
            {
                { "OK", "\u00FCbernimmt die Einstellungen und schlie\u00DFt den Dialog" },
                { "Abbrechen", "stellt die Einstellungen beim \u00D6ffnen wieder her und schlie\u00DFt den Dialog" },
                { "Hilfe", "zeigt die Hilfe zum aktuellen Blatt" }
            },
            {
                { "OK", "keeps the settings and closes the dialog" },
                { "Cancel", "restores the settings from the opening and closes the dialog" },
                { "Help", "shows the help for the current page" }
            },
            {
                { "Aceptar", "conserva los ajustes y cierra el diálogo" },
                { "Cancelar", "restablece los ajustes de la apertura y cierra el diálogo" },
                { "Ayuda", "muestra la ayuda de la página actual" }
            },
            {
                { "OK", "mantém as configurações e fecha o diálogo" },
                { "Cancelar", "restaura as configurações da abertura e fecha o diálogo" },
                { "Ajuda", "mostra a ajuda da página atual" }
            },
            {
                { "OK", "mantiene le impostazioni e chiude il dialogo" },
                { "Annulla", "ripristina le impostazioni dell'apertura e chiude il dialogo" },
                { "Aiuto", "mostra l'aiuto della pagina attuale" }
            },
            {
                { "OK", "garde les réglages et ferme le dialogue" },
                { "Annuler", "rétablit les réglages de l'ouverture et ferme le dialogue" },
                { "Aide", "affiche l'aide de la page actuelle" }
            }
        };

        /// <summary>
        /// Programm-Blatt: 0 ... Pause-Knopf, 1 ... Ebenenausgaben je Sekunde, 2 ... Ebenen,
        /// 3 ... Speicherbedarf, 4 ... 6 nicht belegt, 7 ... Info-Knopf.
        /// </summary>
        public static readonly string[,,] ProgrammDlg_Texte =
        {
            {
                { "Pause", "unterbricht den Ablauf oder setzt ihn fort",
                  "Der Knopf Pause unterbricht den Ablauf der Generationen; ein weiterer Klick setzt ihn fort." },
                { "Ebenenausgaben je Sekunde", "Anzahl der in der letzten Sekunde ausgegebenen Ebenen",
                  "Zeigt, wie viele Ebenen in der letzten Sekunde ausgegeben wurden." },
                { "Ebenen", "Anzahl der Ebenen der Zellenmatrix", "Zeigt die Anzahl der Ebenen der Zellenmatrix." },
                { "Speicherbedarf", "Speicherbedarf der Zellenmatrix",
                  "Zeigt den Speicherbedarf der Zellenmatrix in Megabyte." },
                { "", "", "" }, { "", "", "" }, { "", "", "" },
                { "Info...", "zeigt Informationen \u00FCber das Programm",
                  "\u00D6ffnet das Fenster mit Informationen \u00FCber das Programm." }
            },
            {
                { "Pause", "pauses the course or continues it",
                  "The Pause button pauses the course of the generations; another click continues it." },
                { "Layer outputs per second", "number of layers output in the last second",
                  "Shows how many layers were output in the last second." },
                { "Layers", "number of layers of the cell matrix", "Shows the number of layers of the cell matrix." },
                { "Memory requirement", "memory requirement of the cell matrix",
                  "Shows the memory requirement of the cell matrix in megabytes." },
                { "", "", "" }, { "", "", "" }, { "", "", "" },
                { "Info...", "shows information about the program",
                  "Opens the window with information about the program." }
            },
            {
                { "Pausa", "interrumpe el curso o lo continúa",
                  "El botón Pausa interrumpe el curso de las generaciones; otro clic lo continúa." },
                { "Salidas de capas por segundo", "número de capas mostradas en el último segundo",
                  "Muestra cuántas capas se mostraron en el último segundo." },
                { "Capas", "número de capas de la matriz de células", "Muestra el número de capas de la matriz de células." },
                { "Memoria necesaria", "memoria necesaria de la matriz de células",
                  "Muestra la memoria necesaria de la matriz de células en megabytes." },
                { "", "", "" }, { "", "", "" }, { "", "", "" },
                { "Info...", "muestra información sobre el programa",
                  "Abre la ventana con información sobre el programa." }
            },
            {
                { "Pausa", "interrompe o curso ou continua-o",
                  "O botão Pausa interrompe o curso das gerações; outro clique continua-o." },
                { "Saídas de camadas por segundo", "número de camadas mostradas no último segundo",
                  "Mostra quantas camadas foram mostradas no último segundo." },
                { "Camadas", "número de camadas da matriz de células", "Mostra o número de camadas da matriz de células." },
                { "Memória necessária", "memória necessária da matriz de células",
                  "Mostra a memória necessária da matriz de células em megabytes." },
                { "", "", "" }, { "", "", "" }, { "", "", "" },
                { "Info...", "mostra informações sobre o programa",
                  "Abre a janela com informações sobre o programa." }
            },
            {
                { "Pausa", "interrompe il corso o lo riprende",
                  "Il pulsante Pausa interrompe il corso delle generazioni; un altro clic lo riprende." },
                { "Uscite di strati al secondo", "numero di strati mostrati nell'ultimo secondo",
                  "Mostra quanti strati sono stati mostrati nell'ultimo secondo." },
                { "Strati", "numero di strati della matrice di celle", "Mostra il numero di strati della matrice di celle." },
                { "Memoria necessaria", "memoria necessaria della matrice di celle",
                  "Mostra la memoria necessaria della matrice di celle in megabyte." },
                { "", "", "" }, { "", "", "" }, { "", "", "" },
                { "Info...", "mostra informazioni sul programma",
                  "Apre la finestra con informazioni sul programma." }
            },
            {
                { "Pause", "interrompt le déroulement ou le reprend",
                  "Le bouton Pause interrompt le déroulement des générations ; un autre clic le reprend." },
                { "Sorties de couches par seconde", "nombre de couches affichées dans la dernière seconde",
                  "Affiche combien de couches ont été affichées dans la dernière seconde." },
                { "Couches", "nombre de couches de la matrice de cellules", "Affiche le nombre de couches de la matrice de cellules." },
                { "Mémoire nécessaire", "mémoire nécessaire de la matrice de cellules",
                  "Affiche la mémoire nécessaire de la matrice de cellules en mégaoctets." },
                { "", "", "" }, { "", "", "" }, { "", "", "" },
                { "Info...", "affiche des informations sur le programme",
                  "Ouvre la fenêtre avec des informations sur le programme." }
            }
        };

        /// <summary>
        /// Generationen-Blatt: 0 ... Rechenregel, 1 ... Schrittweite, 2 ... Mindestzeit,
        /// 3 ... Regelrahmen speichern, 4 ... Regelrahmen laden, 5 ... Leben, 6 ... Neue, 7 ... Kommentar.
        /// </summary>
        public static readonly string[,,] GenerationenDlg_Texte =
        {
            {
                { "Rechenregel", "w\u00E4hlt den Regelrahmen aus der Liste",
                  "Der gew\u00E4hlte Regelrahmen bestimmt, welche Zellen \u00FCberleben und welche neu entstehen." },
                { "Schrittweite", "nur jede n-te Generation wird ausgegeben",
                  "Die Schrittweite legt fest, die wievielte Generation jeweils ausgegeben wird." },
                { "Mindestzeit (ms)", "Mindestdauer einer Generation in Millisekunden",
                  "Jede Generation dauert mindestens so viele Millisekunden." },
                { "Speichern", "speichert die Regelrahmen in eine Datei", "Speichert die Liste der Regelrahmen in eine Datei." },
                { "Laden", "l\u00E4dt Regelrahmen aus einer Datei", "L\u00E4dt eine Liste von Regelrahmen aus einer Datei." },
                { "Leben:", "Nachbarzahlen, bei denen eine Zelle \u00FCberlebt",
                  "Anzahlen lebender Nachbarn (0 bis 26), bei denen eine lebende Zelle weiterlebt." },
                { "Neue:", "Nachbarzahlen, bei denen eine Zelle entsteht",
                  "Anzahlen lebender Nachbarn (0 bis 26), bei denen in einem leeren Feld eine Zelle entsteht." },
                { "Kommentar:", "Kommentar zum Regelrahmen", "Ein frei w\u00E4hlbarer Kommentar zum Regelrahmen." }
            },
            {
                { "Rule", "chooses the rule frame from the list",
                  "The chosen rule frame decides which cells survive and which are born." },
                { "Step width", "only every n-th generation is output",
                  "The step width sets which generation is output each time." },
                { "Minimum time (ms)", "minimum duration of a generation in milliseconds",
                  "Each generation takes at least this many milliseconds." },
                { "Save", "saves the rule frames to a file", "Saves the list of rule frames to a file." },
                { "Load", "loads rule frames from a file", "Loads a list of rule frames from a file." },
                { "Life:", "neighbour counts at which a cell survives",
                  "Numbers of living neighbours (0 to 26) at which a living cell survives." },
                { "New:", "neighbour counts at which a cell is born",
                  "Numbers of living neighbours (0 to 26) at which a cell is born in an empty field." },
                { "Comment:", "comment on the rule frame", "A free comment on the rule frame." }
            },
            {
                { "Regla", "elige el marco de reglas de la lista",
                  "El marco de reglas elegido decide qué células sobreviven y cuáles nacen." },
                { "Paso", "sólo se muestra cada n-ésima generación",
                  "El paso fija qué generación se muestra cada vez." },
                { "Tiempo mínimo (ms)", "duración mínima de una generación en milisegundos",
                  "Cada generación dura al menos estos milisegundos." },
                { "Guardar", "guarda los marcos de reglas en un archivo", "Guarda la lista de marcos de reglas en un archivo." },
                { "Cargar", "carga marcos de reglas de un archivo", "Carga una lista de marcos de reglas de un archivo." },
                { "Vida:", "números de vecinos con que una célula sobrevive",
                  "Números de vecinos vivos (0 a 26) con que una célula viva sobrevive." },
                { "Nuevas:", "números de vecinos con que nace una célula",
                  "Números de vecinos vivos (0 a 26) con que nace una célula en un campo vacío." },
                { "Comentario:", "comentario sobre el marco de reglas", "Un comentario libre sobre el marco de reglas." }
            },
            {
                { "Regra", "escolhe a moldura de regras da lista",
                  "A moldura de regras escolhida decide que células sobrevivem e quais nascem." },
                { "Passo", "só cada n-ésima geração é mostrada",
                  "O passo define que geração é mostrada de cada vez." },
                { "Tempo mínimo (ms)", "duração mínima de uma geração em milissegundos",
                  "Cada geração dura pelo menos estes milissegundos." },
                { "Guardar", "guarda as molduras de regras num arquivo", "Guarda a lista de molduras de regras num arquivo." },
                { "Carregar", "carrega molduras de regras de um arquivo", "Carrega uma lista de molduras de regras de um arquivo." },
                { "Vida:", "números de vizinhos com que uma célula sobrevive",
                  "Números de vizinhos vivos (0 a 26) com que uma célula viva sobrevive." },
                { "Novas:", "números de vizinhos com que nasce uma célula",
                  "Números de vizinhos vivos (0 a 26) com que nasce uma célula num campo vazio." },
                { "Comentário:", "comentário sobre a moldura de regras", "Um comentário livre sobre a moldura de regras." }
            },
            {
                { "Regola", "sceglie la cornice di regole dalla lista",
                  "La cornice di regole scelta decide quali celle sopravvivono e quali nascono." },
                { "Passo", "viene mostrata solo ogni n-esima generazione",
                  "Il passo stabilisce quale generazione viene mostrata ogni volta." },
                { "Tempo minimo (ms)", "durata minima di una generazione in millisecondi",
                  "Ogni generazione dura almeno questi millisecondi." },
                { "Salva", "salva le cornici di regole in un file", "Salva la lista delle cornici di regole in un file." },
                { "Carica", "carica cornici di regole da un file", "Carica una lista di cornici di regole da un file." },
                { "Vita:", "numeri di vicini con cui una cella sopravvive",
                  "Numeri di vicini vivi (da 0 a 26) con cui una cella viva sopravvive." },
                { "Nuove:", "numeri di vicini con cui nasce una cella",
                  "Numeri di vicini vivi (da 0 a 26) con cui nasce una cella in un campo vuoto." },
                { "Commento:", "commento sulla cornice di regole", "Un commento libero sulla cornice di regole." }
            },
            {
                { "Règle", "choisit le cadre de règles dans la liste",
                  "Le cadre de règles choisi décide quelles cellules survivent et lesquelles naissent." },
                { "Pas", "seule chaque n-ième génération est affichée",
                  "Le pas fixe quelle génération est affichée à chaque fois." },
                { "Temps minimal (ms)", "durée minimale d'une génération en millisecondes",
                  "Chaque génération dure au moins ces millisecondes." },
                { "Enregistrer", "enregistre les cadres de règles dans un fichier", "Enregistre la liste des cadres de règles dans un fichier." },
                { "Charger", "charge des cadres de règles depuis un fichier", "Charge une liste de cadres de règles depuis un fichier." },
                { "Vie :", "nombres de voisins pour lesquels une cellule survit",
                  "Nombres de voisins vivants (0 à 26) pour lesquels une cellule vivante survit." },
                { "Nouvelles :", "nombres de voisins pour lesquels une cellule naît",
                  "Nombres de voisins vivants (0 à 26) pour lesquels une cellule naît dans un champ vide." },
                { "Commentaire :", "commentaire sur le cadre de règles", "Un commentaire libre sur le cadre de règles." }
            }
        };

        /// <summary>
        /// Gestalten-Blatt: 0 ... Gestaltungsablauf, 1 ... Gestaltungsdatei, 2 ... Regelwechsel,
        /// 3 ... aus Regelliste, 4 ... aus Gen-Ordner, 5 ... Schrittweite Leben, 6 ... Schrittweite Neue,
        /// 7 ... zufaellig, 8 ... Generationen, 9 ... Wechsel, 10 ... Ende, 11 ... Nachfrage.
        /// </summary>
        public static readonly string[,,] GestaltenDlg_Texte =
        {
            {
                { "Gestaltungsablauf", "der Gestaltungsablauf mit Regelwechseln ist eingeschaltet",
                  "Im Gestaltungsablauf wechselt der Regelrahmen nach einer festen Zahl von Generationen." },
                { "Gestaltungsdatei", "Datei, mit der der Gestaltungsablauf beginnt",
                  "Die Gen-Datei, mit der der Gestaltungsablauf beginnt." },
                { "Regelwechsel", "woher der n\u00E4chste Regelrahmen kommt",
                  "Legt fest, woher beim Regelwechsel der n\u00E4chste Regelrahmen genommen wird." },
                { "aus der Regelliste", "der n\u00E4chste Regelrahmen kommt aus der Liste",
                  "Der n\u00E4chste Regelrahmen wird der Regelrahmenliste entnommen." },
                { "aus dem Gen-Ordner", "der n\u00E4chste Regelrahmen kommt aus dem Gen-Ordner",
                  "Der n\u00E4chste Regelrahmen wird der n\u00E4chsten Gen-Datei im Ordner entnommen." },
                { "Schrittweite Leben:", "Schrittweite bzw. erster Listeneintrag",
                  "Schrittweite der Regel f\u00FCr das Leben; bei der Regelliste der erste Eintrag (1 bis 25)." },
                { "Schrittweite Neue:", "Schrittweite bzw. letzter Listeneintrag",
                  "Schrittweite der Regel f\u00FCr neue Zellen; bei der Regelliste der letzte Eintrag (1 bis 25)." },
                { "zuf\u00E4llige Auswahl", "der n\u00E4chste Regelrahmen wird zuf\u00E4llig gew\u00E4hlt",
                  "Der n\u00E4chste Regelrahmen wird zuf\u00E4llig aus dem Bereich gew\u00E4hlt." },
                { "Generationen", "Regelwechsel und Ende des Gestaltungsablaufs",
                  "Generationen, nach denen der Regelrahmen wechselt und der Gestaltungsablauf endet." },
                { "Wechsel alle:", "Regelwechsel nach so vielen Generationen",
                  "Nach dieser Anzahl von Generationen wechselt der Regelrahmen." },
                { "Ende bei:", "Generation, bei der der Ablauf endet",
                  "Bei dieser Generation endet der Gestaltungsablauf und beginnt bei Generation 0 neu." },
                { "Meldung vor dem Ende", "vor dem Ende des Ablaufs erscheint eine Meldung",
                  "Eine Generation vor dem Ende des Gestaltungsablaufs erscheint eine Meldung." }
            },
            {
                { "Design run", "the design run with rule changes is switched on",
                  "In the design run the rule frame changes after a fixed number of generations." },
                { "Design file", "file with which the design run starts",
                  "The Gen file with which the design run starts." },
                { "Rule change", "where the next rule frame comes from",
                  "Sets where the next rule frame is taken from at a rule change." },
                { "from the rule list", "the next rule frame comes from the list",
                  "The next rule frame is taken from the rule frame list." },
                { "from the Gen folder", "the next rule frame comes from the Gen folder",
                  "The next rule frame is taken from the next Gen file in the folder." },
                { "Step width life:", "step width or first list entry",
                  "Step width of the life rule; with the rule list the first entry (1 to 25)." },
                { "Step width new:", "step width or last list entry",
                  "Step width of the rule for new cells; with the rule list the last entry (1 to 25)." },
                { "random choice", "the next rule frame is chosen at random",
                  "The next rule frame is chosen at random from the range." },
                { "Generations", "rule change and end of the design run",
                  "Generations after which the rule frame changes and the design run ends." },
                { "Change every:", "rule change after this many generations",
                  "The rule frame changes after this number of generations." },
                { "End at:", "generation at which the run ends",
                  "At this generation the design run ends and starts again at generation 0." },
                { "Message before the end", "a message appears before the end of the run",
                  "One generation before the end of the design run a message appears." }
            },
            {
                { "Diseño", "el diseño con cambios de reglas está activado",
                  "En el diseño el marco de reglas cambia tras un número fijo de generaciones." },
                { "Archivo de diseño", "archivo con que empieza el diseño",
                  "El archivo Gen con que empieza el diseño." },
                { "Cambio de regla", "de dónde viene el próximo marco de reglas",
                  "Fija de dónde se toma el próximo marco de reglas en un cambio de regla." },
                { "de la lista de reglas", "el próximo marco de reglas viene de la lista",
                  "El próximo marco de reglas se toma de la lista de marcos de reglas." },
                { "de la carpeta Gen", "el próximo marco de reglas viene de la carpeta Gen",
                  "El próximo marco de reglas se toma del próximo archivo Gen de la carpeta." },
                { "Paso vida:", "paso o primera entrada de la lista",
                  "Paso de la regla de vida; con la lista de reglas la primera entrada (1 a 25)." },
                { "Paso nuevas:", "paso o última entrada de la lista",
                  "Paso de la regla de células nuevas; con la lista de reglas la última entrada (1 a 25)." },
                { "elección al azar", "el próximo marco de reglas se elige al azar",
                  "El próximo marco de reglas se elige al azar dentro del rango." },
                { "Generaciones", "cambio de regla y fin del diseño",
                  "Generaciones tras las que cambia el marco de reglas y termina el diseño." },
                { "Cambio cada:", "cambio de regla tras tantas generaciones",
                  "El marco de reglas cambia tras este número de generaciones." },
                { "Fin en:", "generación en que termina el curso",
                  "En esta generación termina el diseño y empieza de nuevo en la generación 0." },
                { "Aviso antes del fin", "antes del fin del curso aparece un aviso",
                  "Una generación antes del fin del diseño aparece un aviso." }
            },
            {
                { "Desenho", "o desenho com mudanças de regras está ligado",
                  "No desenho a moldura de regras muda após um número fixo de gerações." },
                { "Arquivo de desenho", "arquivo com que começa o desenho",
                  "O arquivo Gen com que começa o desenho." },
                { "Mudança de regra", "de onde vem a próxima moldura de regras",
                  "Define de onde é tirada a próxima moldura de regras numa mudança de regra." },
                { "da lista de regras", "a próxima moldura de regras vem da lista",
                  "A próxima moldura de regras é tirada da lista de molduras de regras." },
                { "da pasta Gen", "a próxima moldura de regras vem da pasta Gen",
                  "A próxima moldura de regras é tirada do próximo arquivo Gen da pasta." },
                { "Passo vida:", "passo ou primeira entrada da lista",
                  "Passo da regra de vida; com a lista de regras a primeira entrada (1 a 25)." },
                { "Passo novas:", "passo ou última entrada da lista",
                  "Passo da regra de células novas; com a lista de regras a última entrada (1 a 25)." },
                { "escolha aleatória", "a próxima moldura de regras é escolhida ao acaso",
                  "A próxima moldura de regras é escolhida ao acaso dentro do intervalo." },
                { "Gerações", "mudança de regra e fim do desenho",
                  "Gerações após as quais muda a moldura de regras e termina o desenho." },
                { "Mudança cada:", "mudança de regra após tantas gerações",
                  "A moldura de regras muda após este número de gerações." },
                { "Fim em:", "geração em que termina o curso",
                  "Nesta geração termina o desenho e começa de novo na geração 0." },
                { "Aviso antes do fim", "antes do fim do curso aparece um aviso",
                  "Uma geração antes do fim do desenho aparece um aviso." }
            },
            {
                { "Disegno", "il disegno con cambi di regole è attivato",
                  "Nel disegno la cornice di regole cambia dopo un numero fisso di generazioni." },
                { "File di disegno", "file con cui inizia il disegno",
                  "Il file Gen con cui inizia il disegno." },
                { "Cambio di regola", "da dove viene la prossima cornice di regole",
                  "Stabilisce da dove si prende la prossima cornice di regole a un cambio di regola." },
                { "dalla lista di regole", "la prossima cornice di regole viene dalla lista",
                  "La prossima cornice di regole viene presa dalla lista delle cornici di regole." },
                { "dalla cartella Gen", "la prossima cornice di regole viene dalla cartella Gen",
                  "La prossima cornice di regole viene presa dal prossimo file Gen della cartella." },
                { "Passo vita:", "passo o prima voce della lista",
                  "Passo della regola di vita; con la lista di regole la prima voce (da 1 a 25)." },
                { "Passo nuove:", "passo o ultima voce della lista",
                  "Passo della regola per celle nuove; con la lista di regole l'ultima voce (da 1 a 25)." },
                { "scelta casuale", "la prossima cornice di regole è scelta a caso",
                  "La prossima cornice di regole è scelta a caso nell'intervallo." },
                { "Generazioni", "cambio di regola e fine del disegno",
                  "Generazioni dopo le quali cambia la cornice di regole e finisce il disegno." },
                { "Cambio ogni:", "cambio di regola dopo tante generazioni",
                  "La cornice di regole cambia dopo questo numero di generazioni." },
                { "Fine a:", "generazione in cui finisce il corso",
                  "A questa generazione il disegno finisce e ricomincia dalla generazione 0." },
                { "Avviso prima della fine", "prima della fine del corso appare un avviso",
                  "Una generazione prima della fine del disegno appare un avviso." }
            },
            {
                { "Conception", "la conception avec changements de règles est activée",
                  "Dans la conception, le cadre de règles change après un nombre fixe de générations." },
                { "Fichier de conception", "fichier par lequel la conception commence",
                  "Le fichier Gen par lequel la conception commence." },
                { "Changement de règle", "d'où vient le prochain cadre de règles",
                  "Fixe d'où le prochain cadre de règles est pris lors d'un changement de règle." },
                { "de la liste de règles", "le prochain cadre de règles vient de la liste",
                  "Le prochain cadre de règles est pris dans la liste des cadres de règles." },
                { "du dossier Gen", "le prochain cadre de règles vient du dossier Gen",
                  "Le prochain cadre de règles est pris dans le prochain fichier Gen du dossier." },
                { "Pas vie :", "pas ou première entrée de la liste",
                  "Pas de la règle de vie ; avec la liste de règles, la première entrée (1 à 25)." },
                { "Pas nouvelles :", "pas ou dernière entrée de la liste",
                  "Pas de la règle des nouvelles cellules ; avec la liste de règles, la dernière entrée (1 à 25)." },
                { "choix aléatoire", "le prochain cadre de règles est choisi au hasard",
                  "Le prochain cadre de règles est choisi au hasard dans la plage." },
                { "Générations", "changement de règle et fin de la conception",
                  "Générations après lesquelles le cadre de règles change et la conception se termine." },
                { "Changement tous les :", "changement de règle après autant de générations",
                  "Le cadre de règles change après ce nombre de générations." },
                { "Fin à :", "génération à laquelle le déroulement se termine",
                  "À cette génération la conception se termine et recommence à la génération 0." },
                { "Message avant la fin", "un message apparaît avant la fin du déroulement",
                  "Une génération avant la fin de la conception, un message apparaît." }
            }
        };

        /// <summary>
        /// Suchen-Blatt: 0 ... Farbtiefe, 1 ... aktuelle Farbtiefe, 2 ... Speichern, 3 ... Regelrahmen
        /// speichern, 4 ... Gen-Datei speichern, 5 ... Generation 0, 6 ... veraendern, 7 ... automatisch,
        /// 8 ... Durchlaeufe, 9 ... Startmuster.
        /// </summary>
        public static readonly string[,,] SuchenDlg_Texte =
        {
            {
                { "Farbtiefe (%)", "Mindestanteil der benutzten Palettenfarben",
                  "Ein Regelrahmen gilt als gefunden, wenn am Ende mindestens dieser Anteil der Palettenfarben benutzt ist." },
                { "aktuell:", "Anteil der zurzeit benutzten Palettenfarben",
                  "Zeigt den Anteil der Palettenfarben, die zurzeit benutzt werden." },
                { "Speichern", "was beim Suchen gespeichert wird", "Legt fest, was beim Suchen gespeichert wird." },
                { "gefundene Regelrahmen speichern", "speichert Regelrahmen, die die Farbtiefe erreichen",
                  "Regelrahmen, die am Ende des Ablaufs die Farbtiefe erreichen, werden gespeichert." },
                { "Gen-Datei speichern", "speichert auch die Gen-Datei",
                  "Zu einem gefundenen Regelrahmen wird auch die Gen-Datei gespeichert." },
                { "Generation 0", "Ver\u00E4nderung der Generation 0 beim Suchen",
                  "Legt fest, ob und wie die Generation 0 beim Suchen ver\u00E4ndert wird." },
                { "Generation 0 ver\u00E4ndern", "die Generation 0 wird bei jedem Durchlauf ver\u00E4ndert",
                  "Bei jedem neuen Durchlauf wird die Generation 0 ver\u00E4ndert." },
                { "automatisch erzeugen", "die Generation 0 wird aus Startmustern erzeugt",
                  "Die Generation 0 wird automatisch aus vordefinierten Startmustern erzeugt." },
                { "Durchl\u00E4ufe:", "Anzahl der Startmuster, die nacheinander benutzt werden",
                  "So viele vordefinierte Startmuster werden nacheinander benutzt, dann beginnt es wieder beim ersten." },
                { "Startmuster:", "Nummer des zurzeit benutzten Startmusters",
                  "Zeigt die Nummer des zurzeit benutzten Startmusters." }
            },
            {
                { "Colour depth (%)", "minimum share of palette colours in use",
                  "A rule frame counts as found when at the end at least this share of the palette colours is in use." },
                { "current:", "share of palette colours in use now",
                  "Shows the share of palette colours in use now." },
                { "Save", "what is saved while searching", "Sets what is saved while searching." },
                { "save found rule frames", "saves rule frames that reach the colour depth",
                  "Rule frames that reach the colour depth at the end of the run are saved." },
                { "save Gen file", "also saves the Gen file",
                  "For a found rule frame the Gen file is saved as well." },
                { "Generation 0", "change of generation 0 while searching",
                  "Sets whether and how generation 0 is changed while searching." },
                { "change generation 0", "generation 0 is changed at every pass",
                  "At every new pass generation 0 is changed." },
                { "create automatically", "generation 0 is created from start patterns",
                  "Generation 0 is created automatically from predefined start patterns." },
                { "Passes:", "number of start patterns used one after another",
                  "This many predefined start patterns are used one after another, then it starts again with the first." },
                { "Start pattern:", "number of the start pattern in use",
                  "Shows the number of the start pattern in use." }
            },
            {
                { "Profundidad de color (%)", "parte mínima de colores de la paleta usados",
                  "Un marco de reglas se considera encontrado si al final se usa al menos esta parte de los colores de la paleta." },
                { "actual:", "parte de colores de la paleta usados ahora",
                  "Muestra la parte de colores de la paleta usados ahora." },
                { "Guardar", "qué se guarda al buscar", "Fija qué se guarda al buscar." },
                { "guardar marcos encontrados", "guarda los marcos de reglas que alcanzan la profundidad de color",
                  "Se guardan los marcos de reglas que alcanzan la profundidad de color al final del curso." },
                { "guardar archivo Gen", "guarda también el archivo Gen",
                  "Con un marco de reglas encontrado se guarda también el archivo Gen." },
                { "Generación 0", "cambio de la generación 0 al buscar",
                  "Fija si y cómo se cambia la generación 0 al buscar." },
                { "cambiar generación 0", "la generación 0 se cambia en cada pasada",
                  "En cada nueva pasada se cambia la generación 0." },
                { "crear automáticamente", "la generación 0 se crea de patrones iniciales",
                  "La generación 0 se crea automáticamente de patrones iniciales predefinidos." },
                { "Pasadas:", "número de patrones iniciales usados uno tras otro",
                  "Se usan tantos patrones iniciales predefinidos uno tras otro y luego se vuelve al primero." },
                { "Patrón inicial:", "número del patrón inicial en uso",
                  "Muestra el número del patrón inicial en uso." }
            },
            {
                { "Profundidade de cor (%)", "parte mínima das cores da paleta usadas",
                  "Uma moldura de regras conta como encontrada se no fim pelo menos esta parte das cores da paleta é usada." },
                { "atual:", "parte das cores da paleta usadas agora",
                  "Mostra a parte das cores da paleta usadas agora." },
                { "Guardar", "o que é guardado na busca", "Define o que é guardado na busca." },
                { "guardar molduras encontradas", "guarda as molduras de regras que atingem a profundidade de cor",
                  "São guardadas as molduras de regras que atingem a profundidade de cor no fim do curso." },
                { "guardar arquivo Gen", "guarda também o arquivo Gen",
                  "Com uma moldura de regras encontrada guarda-se também o arquivo Gen." },
                { "Geração 0", "mudança da geração 0 na busca",
                  "Define se e como a geração 0 é mudada na busca." },
                { "mudar geração 0", "a geração 0 é mudada em cada passagem",
                  "Em cada nova passagem a geração 0 é mudada." },
                { "criar automaticamente", "a geração 0 é criada de padrões iniciais",
                  "A geração 0 é criada automaticamente de padrões iniciais predefinidos." },
                { "Passagens:", "número de padrões iniciais usados um após outro",
                  "São usados tantos padrões iniciais predefinidos um após outro e depois volta-se ao primeiro." },
                { "Padrão inicial:", "número do padrão inicial em uso",
                  "Mostra o número do padrão inicial em uso." }
            },
            {
                { "Profondità di colore (%)", "quota minima dei colori della tavolozza usati",
                  "Una cornice di regole vale come trovata se alla fine è usata almeno questa quota dei colori della tavolozza." },
                { "attuale:", "quota dei colori della tavolozza usati ora",
                  "Mostra la quota dei colori della tavolozza usati ora." },
                { "Salva", "cosa viene salvato durante la ricerca", "Stabilisce cosa viene salvato durante la ricerca." },
                { "salva cornici trovate", "salva le cornici di regole che raggiungono la profondità di colore",
                  "Vengono salvate le cornici di regole che raggiungono la profondità di colore alla fine del corso." },
                { "salva file Gen", "salva anche il file Gen",
                  "Con una cornice di regole trovata viene salvato anche il file Gen." },
                { "Generazione 0", "modifica della generazione 0 durante la ricerca",
                  "Stabilisce se e come la generazione 0 viene modificata durante la ricerca." },
                { "modifica generazione 0", "la generazione 0 viene modificata a ogni passata",
                  "A ogni nuova passata la generazione 0 viene modificata." },
                { "crea automaticamente", "la generazione 0 viene creata da modelli iniziali",
                  "La generazione 0 viene creata automaticamente da modelli iniziali predefiniti." },
                { "Passate:", "numero di modelli iniziali usati uno dopo l'altro",
                  "Vengono usati tanti modelli iniziali predefiniti uno dopo l'altro, poi si ricomincia dal primo." },
                { "Modello iniziale:", "numero del modello iniziale in uso",
                  "Mostra il numero del modello iniziale in uso." }
            },
            {
                { "Profondeur de couleur (%)", "part minimale des couleurs de la palette utilisées",
                  "Un cadre de règles compte comme trouvé si à la fin au moins cette part des couleurs de la palette est utilisée." },
                { "actuelle :", "part des couleurs de la palette utilisées maintenant",
                  "Affiche la part des couleurs de la palette utilisées maintenant." },
                { "Enregistrer", "ce qui est enregistré pendant la recherche", "Fixe ce qui est enregistré pendant la recherche." },
                { "enregistrer les cadres trouvés", "enregistre les cadres de règles qui atteignent la profondeur de couleur",
                  "Les cadres de règles qui atteignent la profondeur de couleur à la fin du déroulement sont enregistrés." },
                { "enregistrer le fichier Gen", "enregistre aussi le fichier Gen",
                  "Pour un cadre de règles trouvé, le fichier Gen est aussi enregistré." },
                { "Génération 0", "modification de la génération 0 pendant la recherche",
                  "Fixe si et comment la génération 0 est modifiée pendant la recherche." },
                { "modifier la génération 0", "la génération 0 est modifiée à chaque passage",
                  "À chaque nouveau passage, la génération 0 est modifiée." },
                { "créer automatiquement", "la génération 0 est créée à partir de motifs de départ",
                  "La génération 0 est créée automatiquement à partir de motifs de départ prédéfinis." },
                { "Passages :", "nombre de motifs de départ utilisés l'un après l'autre",
                  "Autant de motifs de départ prédéfinis sont utilisés l'un après l'autre, puis on recommence au premier." },
                { "Motif de départ :", "numéro du motif de départ utilisé",
                  "Affiche le numéro du motif de départ utilisé." }
            }
        };

        /// <summary>
        /// Klang-Blatt: 0 ... Klangtakt, 1 ... Zellen je Sekunde, 2 ... Klangmodus, 3 ... Leerfeldposition,
        /// 4 ... Klangtiefe, 5 ... Musterausgabe.
        /// </summary>
        public static readonly string[,,] KlangDlg_Texte =
        {
            {
                { "Klangtakt", "eingestellter Takt der Klangausgabe", "Der eingestellte Takt der Klangausgabe." },
                { "Zellen/s:", "zurzeit ausgegebene Zellen je Sekunde",
                  "Zeigt, wie viele Zellen je Sekunde zurzeit als Klang ausgegeben werden." },
                { "Klangmodus (1-6)", "gew\u00E4hlter Klangmodus",
                  "Der Klangmodus (1 bis 6) bestimmt, wie die Zellen in Kl\u00E4nge umgesetzt werden." },
                { "Leerfeldposition (1-5)", "Lage der Leerfelder bei der Klangausgabe",
                  "Die Leerfeldposition (1 bis 5) legt fest, wie leere Felder bei der Klangausgabe ber\u00FCcksichtigt werden." },
                { "Klangtiefe (0-99)", "Tiefe der Klangausgabe", "Die Klangtiefe (0 bis 99) der Klangausgabe." },
                { "Musterausgabe", "Zellmuster werden als Klang ausgegeben",
                  "Bei eingeschalteter Musterausgabe werden Zellmuster h\u00F6rbar gemacht." }
            },
            {
                { "Sound cycle", "set cycle of the sound output", "The set cycle of the sound output." },
                { "Cells/s:", "cells output per second now",
                  "Shows how many cells per second are output as sound now." },
                { "Sound mode (1-6)", "chosen sound mode",
                  "The sound mode (1 to 6) decides how the cells are turned into sounds." },
                { "Empty field position (1-5)", "position of the empty fields in the sound output",
                  "The empty field position (1 to 5) sets how empty fields are taken into account in the sound output." },
                { "Sound depth (0-99)", "depth of the sound output", "The sound depth (0 to 99) of the sound output." },
                { "Pattern output", "cell patterns are output as sound",
                  "With pattern output switched on, cell patterns are made audible." }
            },
            {
                { "Ritmo de sonido", "ritmo fijado de la salida de sonido", "El ritmo fijado de la salida de sonido." },
                { "Células/s:", "células emitidas por segundo ahora",
                  "Muestra cuántas células por segundo se emiten ahora como sonido." },
                { "Modo de sonido (1-6)", "modo de sonido elegido",
                  "El modo de sonido (1 a 6) decide cómo se convierten las células en sonidos." },
                { "Posición de campo vacío (1-5)", "posición de los campos vacíos en la salida de sonido",
                  "La posición de campo vacío (1 a 5) fija cómo se tienen en cuenta los campos vacíos en la salida de sonido." },
                { "Profundidad de sonido (0-99)", "profundidad de la salida de sonido",
                  "La profundidad (0 a 99) de la salida de sonido." },
                { "Salida de patrones", "los patrones de células se emiten como sonido",
                  "Con la salida de patrones activada, los patrones de células se hacen audibles." }
            },
            {
                { "Ritmo de som", "ritmo definido da saída de som", "O ritmo definido da saída de som." },
                { "Células/s:", "células emitidas por segundo agora",
                  "Mostra quantas células por segundo são emitidas agora como som." },
                { "Modo de som (1-6)", "modo de som escolhido",
                  "O modo de som (1 a 6) decide como as células são convertidas em sons." },
                { "Posição de campo vazio (1-5)", "posição dos campos vazios na saída de som",
                  "A posição de campo vazio (1 a 5) define como os campos vazios são considerados na saída de som." },
                { "Profundidade de som (0-99)", "profundidade da saída de som",
                  "A profundidade (0 a 99) da saída de som." },
                { "Saída de padrões", "os padrões de células são emitidos como som",
                  "Com a saída de padrões ligada, os padrões de células tornam-se audíveis." }
            },
            {
                { "Ritmo del suono", "ritmo impostato dell'uscita del suono", "Il ritmo impostato dell'uscita del suono." },
                { "Celle/s:", "celle emesse al secondo ora",
                  "Mostra quante celle al secondo vengono emesse ora come suono." },
                { "Modo del suono (1-6)", "modo del suono scelto",
                  "Il modo del suono (da 1 a 6) decide come le celle vengono trasformate in suoni." },
                { "Posizione campo vuoto (1-5)", "posizione dei campi vuoti nell'uscita del suono",
                  "La posizione del campo vuoto (da 1 a 5) stabilisce come si tiene conto dei campi vuoti nell'uscita del suono." },
                { "Profondità del suono (0-99)", "profondità dell'uscita del suono",
                  "La profondità (da 0 a 99) dell'uscita del suono." },
                { "Uscita dei modelli", "i modelli di celle vengono emessi come suono",
                  "Con l'uscita dei modelli attivata, i modelli di celle diventano udibili." }
            },
            {
                { "Cadence du son", "cadence réglée de la sortie du son", "La cadence réglée de la sortie du son." },
                { "Cellules/s :", "cellules émises par seconde maintenant",
                  "Affiche combien de cellules par seconde sont émises maintenant comme son." },
                { "Mode du son (1-6)", "mode du son choisi",
                  "Le mode du son (1 à 6) décide comment les cellules sont transformées en sons." },
                { "Position du champ vide (1-5)", "position des champs vides dans la sortie du son",
                  "La position du champ vide (1 à 5) fixe comment les champs vides sont pris en compte dans la sortie du son." },
                { "Profondeur du son (0-99)", "profondeur de la sortie du son",
                  "La profondeur (0 à 99) de la sortie du son." },
                { "Sortie des motifs", "les motifs de cellules sont émis comme son",
                  "Avec la sortie des motifs activée, les motifs de cellules deviennent audibles." }
            }
        };

        /// <summary>
        /// Sounds-Blatt: 0 ... erlaubte Klaenge (Tooltip und Hilfe fuer jedes der 24 Kaestchen),
        /// 1 ... Klangthema.
        /// </summary>
        public static readonly string[,,] SoundsDlg_Texte =
        {
            {
                { "Erlaubte Kl\u00E4nge", "dieser Klang darf ert\u00F6nen",
                  "Nur die angekreuzten der 24 Kl\u00E4nge d\u00FCrfen ert\u00F6nen." },
                { "Klangthema (1-4)", "Klangthema beim Einschalten des Klanges",
                  "Das Klangthema (1 bis 4) wird beim Einschalten der Klangausgabe benutzt." }
            },
            {
                { "Allowed sounds", "this sound may play", "Only the ticked ones of the 24 sounds may play." },
                { "Sound theme (1-4)", "sound theme when the sound is switched on",
                  "The sound theme (1 to 4) is used when the sound output is switched on." }
            },
            {
                { "Sonidos permitidos", "este sonido puede sonar", "Sólo pueden sonar los marcados de los 24 sonidos." },
                { "Tema de sonido (1-4)", "tema de sonido al activar el sonido",
                  "El tema de sonido (1 a 4) se usa al activar la salida de sonido." }
            },
            {
                { "Sons permitidos", "este som pode tocar", "Só podem tocar os marcados dos 24 sons." },
                { "Tema de som (1-4)", "tema de som ao ligar o som",
                  "O tema de som (1 a 4) é usado ao ligar a saída de som." }
            },
            {
                { "Suoni permessi", "questo suono può suonare", "Possono suonare solo i segnati dei 24 suoni." },
                { "Tema del suono (1-4)", "tema del suono all'accensione del suono",
                  "Il tema del suono (da 1 a 4) viene usato all'accensione dell'uscita del suono." }
            },
            {
                { "Sons autorisés", "ce son peut retentir", "Seuls les sons cochés parmi les 24 peuvent retentir." },
                { "Thème du son (1-4)", "thème du son à l'activation du son",
                  "Le thème du son (1 à 4) est utilisé à l'activation de la sortie du son." }
            }
        };
    }
}
