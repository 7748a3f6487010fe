using System;
namespace CL3D
{
    /// <summary>
    /// Texte des Darstellungsdialoges (DARSTELLUNG_DIALOG) in sechs Sprachen.
    /// Die erste Dimension ist die Sprache: 0 Deutsch, 1 Englisch, 2 Spanisch, 3 Portugiesisch,
    /// 4 Italienisch, 5 Französisch (wie CLIFE3D_MENUE_TEXTE). Bei dreidimensionalen Tabellen ist
    /// die letzte Dimension 0 Text, 1 Tooltip, 2 Hilfetext (leer = allgemeiner Hilfetext).
    /// </summary>
    [CLSCompliant(true)]
    public static class DD_Texte
    {
        /// <summary>
        /// 0 Titelvorsatz vor der Titelzeile des Hauptfensters, 1 Grafik, 2 Farben, 3 Palette,
        /// 4 Ebenen, 5 Klanggrafik, 6 keine Hilfe zu diesem Element.
        /// </summary>
        public static readonly string[,] Dialogtexte =
        {
            // german
            { "Darstellung - ", "Grafik", "Farben", "Palette", "Ebenen", "Klanggrafik", "Zu diesem Element gibt es keine Hilfe." },
            // english
            { "Representation - ", "Graphics", "Colours", "Palette", "Layers", "Sound graphics", "There is no help for this element." },
            // spanish
            { "Representación - ", "Gráfico", "Colores", "Paleta", "Capas", "Gráfico sonoro", "No hay ayuda para este elemento." },
            // portuguese
            { "Representação - ", "Gráfico", "Cores", "Paleta", "Camadas", "Gráfico sonoro", "Não há ajuda para este elemento." },
            // italian
            { "Rappresentazione - ", "Grafica", "Colori", "Tavolozza", "Strati", "Grafica sonora", "Non c'è aiuto per questo elemento." },
            // french
            { "Représentation - ", "Graphique", "Couleurs", "Palette", "Couches", "Graphique sonore", "Il n'y a pas d'aide pour cet élément." },
        };

        /// <summary>
        /// Schaltflächen: 0 OK, 1 Abbrechen, 2 Hilfe; je 0 Text, 1 Tooltip.
        /// </summary>
        public static readonly string[,,] Basistexte =
        {
            { { "OK", "übernimmt die Einstellungen und schließt den Dialog" }, { "Abbrechen", "stellt die alten Einstellungen wieder her und schließt den Dialog" }, { "Hilfe", "zeigt die Hilfe zur aktuellen Seite" } },
            { { "OK", "keeps the settings and closes the dialog" }, { "Cancel", "restores the previous settings and closes the dialog" }, { "Help", "shows the help for the current page" } },
            { { "Aceptar", "acepta los ajustes y cierra el diálogo" }, { "Cancelar", "restablece los ajustes anteriores y cierra el diálogo" }, { "Ayuda", "muestra la ayuda de la página actual" } },
            { { "OK", "aceita as configurações e fecha o diálogo" }, { "Cancelar", "restaura as configurações anteriores e fecha o diálogo" }, { "Ajuda", "mostra a ajuda da página atual" } },
            { { "OK", "accetta le impostazioni e chiude la finestra" }, { "Annulla", "ripristina le impostazioni precedenti e chiude la finestra" }, { "Aiuto", "mostra l'aiuto della pagina attuale" } },
            { { "OK", "accepte les réglages et ferme la boîte de dialogue" }, { "Annuler", "rétablit les réglages précédents et ferme la boîte de dialogue" }, { "Aide", "affiche l'aide de la page actuelle" } },
        };

        /// <summary>
        /// Seite Grafik: 0 Ausgabemodus, 1 Zellenform, 2 Linienform, 3 beide Formen, 4 Zellengröße,
        /// 5 variabel, 6 kleiner 1, 7 dezimal, 8 Zellendurchmesser, 9 Palettenliste, 10 Paletten.
        /// </summary>
        public static readonly string[,,] GrafikDlg_Texte =
        {
            { // german
                { "Ausgabemodus", "Art, in der die Zellen gezeichnet werden", "" },
                { "Zellenform", "Zellen als gefüllte Flächen zeichnen", "" },
                { "Linienform", "nur die Zellränder als Linien zeichnen", "" },
                { "beide Formen", "Flächen und Ränder zeichnen", "" },
                { "Zellengröße", "Durchmesser einer Zelle in Pixeln", "Der Zellendurchmesser bestimmt, wie viele Pixel eine Zelle im Fenster einnimmt. Werte unter 1 fassen mehrere Zellen in einem Pixel zusammen." },
                { "variabel", "die Zellengröße folgt der Fenstergröße", "Bei variabler Zellengröße wird der Durchmesser so gewählt, dass die Generation in das Fenster passt." },
                { "kleiner 1", "erlaubt Zellengrößen unter einem Pixel", "" },
                { "dezimal", "Zellengröße in feineren Dezimalstufen (nur Vollversion)", "Mit Dezimalstufen lässt sich die Zellengröße feiner einstellen. Diese Möglichkeit gibt es nur in der Vollversion." },
                { "Durchmesser", "Zellendurchmesser einstellen", "" },
                { "Palettenliste", "wählt die Farbpalette der Zellen", "Die Liste enthält die eingebauten Paletten und die Anwenderpalette, die sich auf der Seite Palette bearbeiten lässt." },
                { "Paletten", "Farbpalette der Zellen", "Die gewählte Palette bestimmt die Farben der Zellen. In der Testversion stehen nur die ersten neun Paletten zur Wahl." },
            },
            { // english
                { "Output mode", "way the cells are drawn", "" },
                { "Cell shape", "draw the cells as filled areas", "" },
                { "Line shape", "draw only the cell borders as lines", "" },
                { "both shapes", "draw areas and borders", "" },
                { "Cell size", "diameter of a cell in pixels", "The cell diameter sets how many pixels a cell takes in the window. Values below 1 put several cells into one pixel." },
                { "variable", "the cell size follows the window size", "With a variable cell size the diameter is chosen so that the generation fits into the window." },
                { "below 1", "allows cell sizes below one pixel", "" },
                { "decimal", "cell size in finer decimal steps (full version only)", "Decimal steps set the cell size more finely. This is available in the full version only." },
                { "Diameter", "set the cell diameter", "" },
                { "Palette list", "chooses the colour palette of the cells", "The list holds the built-in palettes and the user palette, which can be edited on the Palette page." },
                { "Palettes", "colour palette of the cells", "The chosen palette sets the colours of the cells. The test version offers only the first nine palettes." },
            },
            { // spanish
                { "Modo de salida", "forma de dibujar las células", "" },
                { "Forma de célula", "dibujar las células como superficies llenas", "" },
                { "Forma de línea", "dibujar sólo los bordes de las células", "" },
                { "ambas formas", "dibujar superficies y bordes", "" },
                { "Tamaño de célula", "diámetro de una célula en píxeles", "El diámetro indica cuántos píxeles ocupa una célula en la ventana. Los valores menores que 1 reúnen varias células en un píxel." },
                { "variable", "el tamaño sigue al tamaño de la ventana", "Con tamaño variable el diámetro se elige de modo que la generación quepa en la ventana." },
                { "menor que 1", "permite tamaños menores que un píxel", "" },
                { "decimal", "tamaño en pasos decimales más finos (sólo versión completa)", "Los pasos decimales ajustan el tamaño con más precisión. Sólo en la versión completa." },
                { "Diámetro", "ajustar el diámetro de la célula", "" },
                { "Lista de paletas", "elige la paleta de colores de las células", "La lista contiene las paletas integradas y la paleta del usuario, que se edita en la página Paleta." },
                { "Paletas", "paleta de colores de las células", "La paleta elegida determina los colores de las células. La versión de prueba sólo ofrece las nueve primeras paletas." },
            },
            { // portuguese
                { "Modo de saída", "forma de desenhar as células", "" },
                { "Forma de célula", "desenhar as células como áreas cheias", "" },
                { "Forma de linha", "desenhar só as bordas das células", "" },
                { "ambas as formas", "desenhar áreas e bordas", "" },
                { "Tamanho da célula", "diâmetro de uma célula em pixels", "O diâmetro define quantos pixels uma célula ocupa na janela. Valores abaixo de 1 juntam várias células num pixel." },
                { "variável", "o tamanho segue o tamanho da janela", "Com tamanho variável o diâmetro é escolhido para que a geração caiba na janela." },
                { "menor que 1", "permite tamanhos abaixo de um pixel", "" },
                { "decimal", "tamanho em passos decimais mais finos (só versão completa)", "Os passos decimais ajustam o tamanho com mais precisão. Só na versão completa." },
                { "Diâmetro", "ajustar o diâmetro da célula", "" },
                { "Lista de paletas", "escolhe a paleta de cores das células", "A lista contém as paletas incorporadas e a paleta do usuário, que se edita na página Paleta." },
                { "Paletas", "paleta de cores das células", "A paleta escolhida define as cores das células. A versão de teste oferece só as nove primeiras paletas." },
            },
            { // italian
                { "Modo di uscita", "modo di disegnare le cellule", "" },
                { "Forma a cella", "disegnare le cellule come superfici piene", "" },
                { "Forma a linea", "disegnare solo i bordi delle cellule", "" },
                { "entrambe le forme", "disegnare superfici e bordi", "" },
                { "Dimensione cellula", "diametro di una cellula in pixel", "Il diametro stabilisce quanti pixel occupa una cellula nella finestra. Valori sotto 1 riuniscono più cellule in un pixel." },
                { "variabile", "la dimensione segue la finestra", "Con dimensione variabile il diametro è scelto in modo che la generazione entri nella finestra." },
                { "minore di 1", "permette dimensioni sotto un pixel", "" },
                { "decimale", "dimensione in passi decimali più fini (solo versione completa)", "I passi decimali regolano la dimensione più finemente. Solo nella versione completa." },
                { "Diametro", "impostare il diametro della cellula", "" },
                { "Elenco tavolozze", "sceglie la tavolozza dei colori delle cellule", "L'elenco contiene le tavolozze incorporate e la tavolozza dell'utente, modificabile nella pagina Tavolozza." },
                { "Tavolozze", "tavolozza dei colori delle cellule", "La tavolozza scelta determina i colori delle cellule. La versione di prova offre solo le prime nove tavolozze." },
            },
            { // french
                { "Mode de sortie", "manière de dessiner les cellules", "" },
                { "Forme cellule", "dessiner les cellules en surfaces pleines", "" },
                { "Forme ligne", "dessiner seulement les bords des cellules", "" },
                { "les deux formes", "dessiner surfaces et bords", "" },
                { "Taille des cellules", "diamètre d'une cellule en pixels", "Le diamètre fixe le nombre de pixels qu'occupe une cellule dans la fenêtre. Les valeurs inférieures à 1 réunissent plusieurs cellules dans un pixel." },
                { "variable", "la taille suit celle de la fenêtre", "Avec une taille variable, le diamètre est choisi pour que la génération tienne dans la fenêtre." },
                { "inférieur à 1", "permet des tailles inférieures à un pixel", "" },
                { "décimal", "taille en pas décimaux plus fins (version complète seulement)", "Les pas décimaux règlent la taille plus finement. Seulement dans la version complète." },
                { "Diamètre", "régler le diamètre des cellules", "" },
                { "Liste des palettes", "choisit la palette de couleurs des cellules", "La liste contient les palettes intégrées et la palette de l'utilisateur, modifiable à la page Palette." },
                { "Palettes", "palette de couleurs des cellules", "La palette choisie fixe les couleurs des cellules. La version d'essai n'offre que les neuf premières palettes." },
            },
        };

        /// <summary>
        /// Seite Farben: 0 Farbmodus, 1 nach Zellalter, 2 nach Ebene, 3 Zufallsfarbe, 4 Farbwechsel,
        /// 5 Farbanzahl, 6 bunte Generationen, 7 Farbmischung, 8 Grundfarben, 9 eine Grundfarbe,
        /// 10 Grundfarben fortlaufend, 11 Windows-Farbendialog.
        /// </summary>
        public static readonly string[,,] FarbenDlg_Texte =
        {
            { // german
                { "Farbmodus", "wonach sich die Farbe einer Zelle richtet", "Die Zellfarbe richtet sich nach dem Alter der Zelle, nach ihrer Ebene oder wird bei der Geburt zufällig gewählt." },
                { "nach Zellalter", "die Farbe ändert sich mit dem Alter der Zelle", "" },
                { "nach Ebene", "jede Ebene hat ihre Farbe", "" },
                { "Zufallsfarbe", "zufällige Farbe bei der Geburt", "" },
                { "Farbwechsel je Generation", "Farbschritt je Generation (1 bis 255)", "Um so viele Farben rückt die Farbe einer Zelle je Generation weiter." },
                { "Farbanzahl", "Anzahl der benutzten Farben (1 bis 256)", "So viele Farben der Palette werden für die Zellen benutzt." },
                { "bunte Generationen", "neue Zellen erhalten die Farbe der Generation", "Neu geborene Zellen erhalten die Farbe ihrer Generation statt der Anfangsfarbe." },
                { "Farbmischung", "mischt die Farben der Ebenen (nur Vollversion)", "Die Farben der übereinanderliegenden Ebenen werden gemischt. Nur in der Vollversion." },
                { "Grundfarben", "Grundfarben der Palettenreihen", "" },
                { "eine Grundfarbe", "alle Reihen entstehen aus einer Grundfarbe", "Alle 16 Reihenanfänge werden mit den Farbschrittweiten aus der ersten Grundfarbe berechnet." },
                { "Grundfarben fortlaufend", "die Grundfarben ändern sich fortlaufend", "Die Grundfarben der Anwenderpalette werden während des Ablaufs fortlaufend verändert." },
                { "Windows-Farbendialog", "Farben mit dem Farbendialog wählen (nur Vollversion)", "Die Schaltflächen der Seite Palette öffnen den Farbendialog. Nur in der Vollversion." },
            },
            { // english
                { "Colour mode", "what the colour of a cell depends on", "The cell colour follows the age of the cell, its layer, or is chosen at random at birth." },
                { "by cell age", "the colour changes with the age of the cell", "" },
                { "by layer", "each layer has its colour", "" },
                { "random colour", "random colour at birth", "" },
                { "Colour change per generation", "colour step per generation (1 to 255)", "The colour of a cell moves on by this many colours each generation." },
                { "Number of colours", "number of colours used (1 to 256)", "This many colours of the palette are used for the cells." },
                { "colourful generations", "new cells take the colour of the generation", "Newborn cells take the colour of their generation instead of the first colour." },
                { "colour mixing", "mixes the colours of the layers (full version only)", "The colours of the layers lying on top of each other are mixed. Full version only." },
                { "Base colours", "base colours of the palette rows", "" },
                { "one base colour", "all rows come from one base colour", "All 16 row starts are computed from the first base colour with the colour steps." },
                { "base colours continuous", "the base colours change continuously", "The base colours of the user palette change continuously during the run." },
                { "Windows colour dialog", "choose colours with the colour dialog (full version only)", "The buttons of the Palette page open the colour dialog. Full version only." },
            },
            { // spanish
                { "Modo de color", "de qué depende el color de una célula", "El color sigue la edad de la célula, su capa, o se elige al azar al nacer." },
                { "por edad", "el color cambia con la edad de la célula", "" },
                { "por capa", "cada capa tiene su color", "" },
                { "color aleatorio", "color aleatorio al nacer", "" },
                { "Cambio por generación", "paso de color por generación (1 a 255)", "El color de una célula avanza tantos colores en cada generación." },
                { "Número de colores", "número de colores usados (1 a 256)", "Se usan tantos colores de la paleta para las células." },
                { "generaciones de colores", "las células nuevas toman el color de la generación", "Las células nacidas toman el color de su generación en lugar del primer color." },
                { "mezcla de colores", "mezcla los colores de las capas (sólo versión completa)", "Se mezclan los colores de las capas superpuestas. Sólo en la versión completa." },
                { "Colores base", "colores base de las filas de la paleta", "" },
                { "un color base", "todas las filas salen de un color base", "Los 16 comienzos de fila se calculan a partir del primer color base con los pasos de color." },
                { "colores base continuos", "los colores base cambian continuamente", "Los colores base de la paleta del usuario cambian continuamente durante el desarrollo." },
                { "Diálogo de colores de Windows", "elegir colores con el diálogo (sólo versión completa)", "Los botones de la página Paleta abren el diálogo de colores. Sólo en la versión completa." },
            },
            { // portuguese
                { "Modo de cor", "de que depende a cor de uma célula", "A cor segue a idade da célula, a sua camada, ou é escolhida ao acaso no nascimento." },
                { "pela idade", "a cor muda com a idade da célula", "" },
                { "pela camada", "cada camada tem a sua cor", "" },
                { "cor aleatória", "cor aleatória no nascimento", "" },
                { "Mudança por geração", "passo de cor por geração (1 a 255)", "A cor de uma célula avança tantas cores em cada geração." },
                { "Número de cores", "número de cores usadas (1 a 256)", "Usam-se tantas cores da paleta para as células." },
                { "gerações coloridas", "células novas recebem a cor da geração", "As células nascidas recebem a cor da sua geração em vez da primeira cor." },
                { "mistura de cores", "mistura as cores das camadas (só versão completa)", "As cores das camadas sobrepostas são misturadas. Só na versão completa." },
                { "Cores base", "cores base das linhas da paleta", "" },
                { "uma cor base", "todas as linhas vêm de uma cor base", "Os 16 inícios de linha são calculados a partir da primeira cor base com os passos de cor." },
                { "cores base contínuas", "as cores base mudam continuamente", "As cores base da paleta do usuário mudam continuamente durante o decurso." },
                { "Diálogo de cores do Windows", "escolher cores com o diálogo (só versão completa)", "Os botões da página Paleta abrem o diálogo de cores. Só na versão completa." },
            },
            { // italian
                { "Modo colore", "da cosa dipende il colore di una cellula", "Il colore segue l'età della cellula, il suo strato, o è scelto a caso alla nascita." },
                { "per età", "il colore cambia con l'età della cellula", "" },
                { "per strato", "ogni strato ha il suo colore", "" },
                { "colore casuale", "colore casuale alla nascita", "" },
                { "Cambio per generazione", "passo di colore per generazione (da 1 a 255)", "Il colore di una cellula avanza di tanti colori a ogni generazione." },
                { "Numero di colori", "numero di colori usati (da 1 a 256)", "Per le cellule si usano tanti colori della tavolozza." },
                { "generazioni colorate", "le nuove cellule prendono il colore della generazione", "Le cellule nate prendono il colore della loro generazione invece del primo colore." },
                { "miscela di colori", "mescola i colori degli strati (solo versione completa)", "I colori degli strati sovrapposti vengono mescolati. Solo nella versione completa." },
                { "Colori base", "colori base delle righe della tavolozza", "" },
                { "un colore base", "tutte le righe derivano da un colore base", "I 16 inizi di riga sono calcolati dal primo colore base con i passi di colore." },
                { "colori base continui", "i colori base cambiano di continuo", "I colori base della tavolozza dell'utente cambiano di continuo durante lo svolgimento." },
                { "Finestra colori di Windows", "scegliere i colori con la finestra (solo versione completa)", "I pulsanti della pagina Tavolozza aprono la finestra dei colori. Solo nella versione completa." },
            },
            { // french
                { "Mode de couleur", "ce dont dépend la couleur d'une cellule", "La couleur suit l'âge de la cellule, sa couche, ou est choisie au hasard à la naissance." },
                { "selon l'âge", "la couleur change avec l'âge de la cellule", "" },
                { "selon la couche", "chaque couche a sa couleur", "" },
                { "couleur aléatoire", "couleur aléatoire à la naissance", "" },
                { "Changement par génération", "pas de couleur par génération (1 à 255)", "La couleur d'une cellule avance d'autant de couleurs à chaque génération." },
                { "Nombre de couleurs", "nombre de couleurs utilisées (1 à 256)", "Autant de couleurs de la palette sont utilisées pour les cellules." },
                { "générations colorées", "les nouvelles cellules prennent la couleur de la génération", "Les cellules nées prennent la couleur de leur génération au lieu de la première couleur." },
                { "mélange des couleurs", "mélange les couleurs des couches (version complète seulement)", "Les couleurs des couches superposées sont mélangées. Version complète seulement." },
                { "Couleurs de base", "couleurs de base des rangées de la palette", "" },
                { "une couleur de base", "toutes les rangées viennent d'une couleur de base", "Les 16 débuts de rangée sont calculés à partir de la première couleur de base avec les pas de couleur." },
                { "couleurs de base continues", "les couleurs de base changent continuellement", "Les couleurs de base de la palette de l'utilisateur changent continuellement pendant le déroulement." },
                { "Dialogue de couleurs Windows", "choisir les couleurs avec le dialogue (version complète seulement)", "Les boutons de la page Palette ouvrent le dialogue de couleurs. Version complète seulement." },
            },
        };

        /// <summary>
        /// Seite Palette: 0 Grundfarben, 1 Hintergrund, 2 Palettenreihe, 3 Speichern, 4 Laden, 5 Farbwert,
        /// 6 Rot, 7 Grün, 8 Blau, 9 Farbfeld Farbschrittweiten, 10 Farbfeld Grundfarbe ({0} Reihe),
        /// 11 Farbfeld Hintergrund, 12 Farbfeld Palettenreihe ({0} Reihe, {1} Farbe), 13 Palettendatei,
        /// 14 allgemeiner Palettenname, 15 aktuelle Palette.
        /// </summary>
        public static readonly string[,,] PaletteDlg_Texte =
        {
            { // german
                { "Grundfarben", "wechselt zwischen Farbschrittweiten und Grundfarben", "Zeigt abwechselnd die Farbschrittweiten und die Grundfarben der 16 Palettenreihen." },
                { "Hintergrund", "zeigt die Hintergrundfarbe", "Zeigt die Hintergrundfarbe der Palette zum Bearbeiten." },
                { "Palettenreihe", "zeigt die nächste Reihe der Palette", "Zeigt nacheinander die 16 Reihen der Palette zum Bearbeiten." },
                { "Speichern...", "speichert die aktuelle Palette in einer Datei", "" },
                { "Laden...", "lädt eine Palette aus einer Datei", "" },
                { "Farbwert", "Rot-, Grün- und Blauanteil", "Farbanteile von 0 bis 255, bei den Farbschrittweiten von -17 bis 17. Jede Änderung macht die Anwenderpalette zur aktiven Palette." },
                { "Rot", "Rotanteil", "" },
                { "Grün", "Grünanteil", "" },
                { "Blau", "Blauanteil", "" },
                { "Farbschrittweiten (-17 bis 17)", "Farbänderung von Farbe zu Farbe einer Reihe", "" },
                { "Grundfarbe der Reihe {0}", "erste Farbe einer Palettenreihe", "" },
                { "Hintergrundfarbe", "Farbe der leeren Felder", "" },
                { "Palettenreihe {0}, Farbe {1}", "Farben einer Palettenreihe", "" },
                { "Palettendatei: ", "zuletzt geladene oder gespeicherte Palettendatei", "" },
                { "Palette", "", "" },
                { "Aktuelle Palette: ", "", "" },
            },
            { // english
                { "Base colours", "switches between colour steps and base colours", "Shows the colour steps and the base colours of the 16 palette rows in turn." },
                { "Background", "shows the background colour", "Shows the background colour of the palette for editing." },
                { "Palette row", "shows the next row of the palette", "Shows the 16 rows of the palette one after the other for editing." },
                { "Save...", "saves the current palette to a file", "" },
                { "Load...", "loads a palette from a file", "" },
                { "Colour value", "red, green and blue part", "Colour parts from 0 to 255, for the colour steps from -17 to 17. Every change makes the user palette the active palette." },
                { "Red", "red part", "" },
                { "Green", "green part", "" },
                { "Blue", "blue part", "" },
                { "Colour steps (-17 to 17)", "colour change from colour to colour within a row", "" },
                { "Base colour of row {0}", "first colour of a palette row", "" },
                { "Background colour", "colour of the empty fields", "" },
                { "Palette row {0}, colour {1}", "colours of a palette row", "" },
                { "Palette file: ", "palette file last loaded or saved", "" },
                { "Palette", "", "" },
                { "Current palette: ", "", "" },
            },
            { // spanish
                { "Colores base", "alterna entre pasos de color y colores base", "Muestra alternativamente los pasos de color y los colores base de las 16 filas de la paleta." },
                { "Fondo", "muestra el color de fondo", "Muestra el color de fondo de la paleta para editarlo." },
                { "Fila de paleta", "muestra la fila siguiente de la paleta", "Muestra una tras otra las 16 filas de la paleta para editarlas." },
                { "Guardar...", "guarda la paleta actual en un archivo", "" },
                { "Cargar...", "carga una paleta de un archivo", "" },
                { "Valor de color", "parte de rojo, verde y azul", "Partes de color de 0 a 255, para los pasos de color de -17 a 17. Cada cambio activa la paleta del usuario." },
                { "Rojo", "parte de rojo", "" },
                { "Verde", "parte de verde", "" },
                { "Azul", "parte de azul", "" },
                { "Pasos de color (-17 a 17)", "cambio de color a color dentro de una fila", "" },
                { "Color base de la fila {0}", "primer color de una fila de la paleta", "" },
                { "Color de fondo", "color de los campos vacíos", "" },
                { "Fila {0} de la paleta, color {1}", "colores de una fila de la paleta", "" },
                { "Archivo de paleta: ", "último archivo de paleta cargado o guardado", "" },
                { "Paleta", "", "" },
                { "Paleta actual: ", "", "" },
            },
            { // portuguese
                { "Cores base", "alterna entre passos de cor e cores base", "Mostra alternadamente os passos de cor e as cores base das 16 linhas da paleta." },
                { "Fundo", "mostra a cor de fundo", "Mostra a cor de fundo da paleta para edição." },
                { "Linha da paleta", "mostra a linha seguinte da paleta", "Mostra uma após outra as 16 linhas da paleta para edição." },
                { "Salvar...", "salva a paleta atual num arquivo", "" },
                { "Carregar...", "carrega uma paleta de um arquivo", "" },
                { "Valor de cor", "parte de vermelho, verde e azul", "Partes de cor de 0 a 255, para os passos de cor de -17 a 17. Cada mudança ativa a paleta do usuário." },
                { "Vermelho", "parte de vermelho", "" },
                { "Verde", "parte de verde", "" },
                { "Azul", "parte de azul", "" },
                { "Passos de cor (-17 a 17)", "mudança de cor a cor dentro de uma linha", "" },
                { "Cor base da linha {0}", "primeira cor de uma linha da paleta", "" },
                { "Cor de fundo", "cor dos campos vazios", "" },
                { "Linha {0} da paleta, cor {1}", "cores de uma linha da paleta", "" },
                { "Arquivo de paleta: ", "último arquivo de paleta carregado ou salvo", "" },
                { "Paleta", "", "" },
                { "Paleta atual: ", "", "" },
            },
            { // italian
                { "Colori base", "alterna tra passi di colore e colori base", "Mostra alternativamente i passi di colore e i colori base delle 16 righe della tavolozza." },
                { "Sfondo", "mostra il colore di sfondo", "Mostra il colore di sfondo della tavolozza da modificare." },
                { "Riga tavolozza", "mostra la riga successiva della tavolozza", "Mostra una dopo l'altra le 16 righe della tavolozza da modificare." },
                { "Salva...", "salva la tavolozza attuale in un file", "" },
                { "Carica...", "carica una tavolozza da un file", "" },
                { "Valore colore", "parte di rosso, verde e blu", "Parti di colore da 0 a 255, per i passi di colore da -17 a 17. Ogni modifica attiva la tavolozza dell'utente." },
                { "Rosso", "parte di rosso", "" },
                { "Verde", "parte di verde", "" },
                { "Blu", "parte di blu", "" },
                { "Passi di colore (da -17 a 17)", "cambio da colore a colore in una riga", "" },
                { "Colore base della riga {0}", "primo colore di una riga della tavolozza", "" },
                { "Colore di sfondo", "colore dei campi vuoti", "" },
                { "Riga {0} della tavolozza, colore {1}", "colori di una riga della tavolozza", "" },
                { "File tavolozza: ", "ultimo file di tavolozza caricato o salvato", "" },
                { "Tavolozza", "", "" },
                { "Tavolozza attuale: ", "", "" },
            },
            { // french
                { "Couleurs de base", "alterne entre pas de couleur et couleurs de base", "Affiche tour à tour les pas de couleur et les couleurs de base des 16 rangées de la palette." },
                { "Arrière-plan", "affiche la couleur d'arrière-plan", "Affiche la couleur d'arrière-plan de la palette pour la modifier." },
                { "Rangée de palette", "affiche la rangée suivante de la palette", "Affiche l'une après l'autre les 16 rangées de la palette pour les modifier." },
                { "Enregistrer...", "enregistre la palette actuelle dans un fichier", "" },
                { "Charger...", "charge une palette depuis un fichier", "" },
                { "Valeur de couleur", "part de rouge, vert et bleu", "Parts de couleur de 0 à 255, pour les pas de couleur de -17 à 17. Chaque modification active la palette de l'utilisateur." },
                { "Rouge", "part de rouge", "" },
                { "Vert", "part de vert", "" },
                { "Bleu", "part de bleu", "" },
                { "Pas de couleur (-17 à 17)", "changement de couleur en couleur dans une rangée", "" },
                { "Couleur de base de la rangée {0}", "première couleur d'une rangée de la palette", "" },
                { "Couleur d'arrière-plan", "couleur des champs vides", "" },
                { "Rangée {0} de la palette, couleur {1}", "couleurs d'une rangée de la palette", "" },
                { "Fichier de palette : ", "dernier fichier de palette chargé ou enregistré", "" },
                { "Palette", "", "" },
                { "Palette actuelle : ", "", "" },
            },
        };

        /// <summary>
        /// Namen der Paletten für Paletten_ListBox, Index wie PalettenListenIndex (4 = Anwenderpalette),
        /// in der Reihenfolge von CLIFE3D_PROCS.Eingebaute_Paletten.
        /// Weitere Paletten erhalten PaletteDlg_Texte[lang, 14, 0] mit ihrer Nummer.
        /// </summary>
        public static readonly string[,] Palettennamen =
        {
            { "Standard", "Pastell", "Graustufen", "Kontrast", "Anwenderpalette", "Feuer", "Wasser", "Wald", "Nacht", "Metall", "Neon", "Erde" },
            { "Standard", "Pastel", "Greyscale", "Contrast", "User palette", "Fire", "Water", "Forest", "Night", "Metal", "Neon", "Earth" },
            { "Estándar", "Pastel", "Escala de grises", "Contraste", "Paleta del usuario", "Fuego", "Agua", "Bosque", "Noche", "Metal", "Neón", "Tierra" },
            { "Padrão", "Pastel", "Tons de cinza", "Contraste", "Paleta do usuário", "Fogo", "Água", "Floresta", "Noite", "Metal", "Néon", "Terra" },
            { "Standard", "Pastello", "Scala di grigi", "Contrasto", "Tavolozza utente", "Fuoco", "Acqua", "Bosco", "Notte", "Metallo", "Neon", "Terra" },
            { "Standard", "Pastel", "Niveaux de gris", "Contraste", "Palette de l'utilisateur", "Feu", "Eau", "Forêt", "Nuit", "Métal", "Néon", "Terre" },
        };

        /// <summary>
        /// Seite Ebenen: 0 Darstellung, 1 Ebenen 2D, 2 Ansicht 2D, 3 Ebenen 3D, 4 Ansicht 3D, 5 3D-Form 1,
        /// 6 3D-Form 2, 7 Ebenenschrittweite, 8 Ebenen-Mindestzeit, 9 nur Konturen.
        /// </summary>
        public static readonly string[,,] EbenenDlg_Texte =
        {
            { // german
                { "Ebenendarstellung", "Anordnung der Ebenen im Fenster", "" },
                { "Ebenen 2D", "die Ebenen einzeln in der Fläche", "" },
                { "Ansicht 2D", "alle Ebenen übereinander in der Fläche", "" },
                { "Ebenen 3D", "die Ebenen räumlich gestaffelt", "" },
                { "Ansicht 3D", "räumliche Gesamtansicht", "" },
                { "3D-Form 1", "räumliche Form 1 (nur Vollversion)", "" },
                { "3D-Form 2", "räumliche Form 2 (nur Vollversion)", "" },
                { "Ebenenschrittweite", "Schrittweite beim Durchlaufen der Ebenen", "Legt fest, um wie viele Ebenen die Ausgabe jeweils weiterschaltet. 0 schaltet das Weiterschalten aus." },
                { "Ebenen-Mindestzeit (ms)", "Mindestzeit je Ebene in Millisekunden", "Jede Ebene wird mindestens so viele Millisekunden gezeigt." },
                { "nur Konturen", "nur die Umrisse zeichnen (nur Vollversion)", "" },
            },
            { // english
                { "Layer display", "arrangement of the layers in the window", "" },
                { "Layers 2D", "the layers one by one in the plane", "" },
                { "View 2D", "all layers on top of each other in the plane", "" },
                { "Layers 3D", "the layers staggered in space", "" },
                { "View 3D", "spatial overall view", "" },
                { "3D shape 1", "spatial shape 1 (full version only)", "" },
                { "3D shape 2", "spatial shape 2 (full version only)", "" },
                { "Layer step", "step when running through the layers", "Sets by how many layers the output moves on each time. 0 switches the stepping off." },
                { "Layer minimum time (ms)", "minimum time per layer in milliseconds", "Each layer is shown for at least this many milliseconds." },
                { "contours only", "draw only the outlines (full version only)", "" },
            },
            { // spanish
                { "Representación de capas", "disposición de las capas en la ventana", "" },
                { "Capas 2D", "las capas una a una en el plano", "" },
                { "Vista 2D", "todas las capas superpuestas en el plano", "" },
                { "Capas 3D", "las capas escalonadas en el espacio", "" },
                { "Vista 3D", "vista espacial de conjunto", "" },
                { "Forma 3D 1", "forma espacial 1 (sólo versión completa)", "" },
                { "Forma 3D 2", "forma espacial 2 (sólo versión completa)", "" },
                { "Paso de capas", "paso al recorrer las capas", "Indica cuántas capas avanza la salida cada vez. 0 desactiva el avance." },
                { "Tiempo mínimo por capa (ms)", "tiempo mínimo por capa en milisegundos", "Cada capa se muestra al menos tantos milisegundos." },
                { "sólo contornos", "dibujar sólo los contornos (sólo versión completa)", "" },
            },
            { // portuguese
                { "Representação das camadas", "disposição das camadas na janela", "" },
                { "Camadas 2D", "as camadas uma a uma no plano", "" },
                { "Vista 2D", "todas as camadas sobrepostas no plano", "" },
                { "Camadas 3D", "as camadas escalonadas no espaço", "" },
                { "Vista 3D", "vista espacial de conjunto", "" },
                { "Forma 3D 1", "forma espacial 1 (só versão completa)", "" },
                { "Forma 3D 2", "forma espacial 2 (só versão completa)", "" },
                { "Passo das camadas", "passo ao percorrer as camadas", "Define quantas camadas a saída avança de cada vez. 0 desliga o avanço." },
                { "Tempo mínimo por camada (ms)", "tempo mínimo por camada em milissegundos", "Cada camada é mostrada pelo menos durante tantos milissegundos." },
                { "só contornos", "desenhar só os contornos (só versão completa)", "" },
            },
            { // italian
                { "Rappresentazione strati", "disposizione degli strati nella finestra", "" },
                { "Strati 2D", "gli strati uno per uno nel piano", "" },
                { "Vista 2D", "tutti gli strati sovrapposti nel piano", "" },
                { "Strati 3D", "gli strati scaglionati nello spazio", "" },
                { "Vista 3D", "vista spaziale d'insieme", "" },
                { "Forma 3D 1", "forma spaziale 1 (solo versione completa)", "" },
                { "Forma 3D 2", "forma spaziale 2 (solo versione completa)", "" },
                { "Passo degli strati", "passo nello scorrere gli strati", "Stabilisce di quanti strati avanza l'uscita ogni volta. 0 disattiva l'avanzamento." },
                { "Tempo minimo per strato (ms)", "tempo minimo per strato in millisecondi", "Ogni strato viene mostrato almeno per tanti millisecondi." },
                { "solo contorni", "disegnare solo i contorni (solo versione completa)", "" },
            },
            { // french
                { "Représentation des couches", "disposition des couches dans la fenêtre", "" },
                { "Couches 2D", "les couches une à une dans le plan", "" },
                { "Vue 2D", "toutes les couches superposées dans le plan", "" },
                { "Couches 3D", "les couches échelonnées dans l'espace", "" },
                { "Vue 3D", "vue spatiale d'ensemble", "" },
                { "Forme 3D 1", "forme spatiale 1 (version complète seulement)", "" },
                { "Forme 3D 2", "forme spatiale 2 (version complète seulement)", "" },
                { "Pas des couches", "pas de parcours des couches", "Fixe de combien de couches la sortie avance chaque fois. 0 désactive l'avance." },
                { "Temps minimal par couche (ms)", "temps minimal par couche en millisecondes", "Chaque couche est affichée au moins pendant autant de millisecondes." },
                { "contours seulement", "dessiner seulement les contours (version complète seulement)", "" },
            },
        };

        /// <summary>
        /// Seite 3D-Grafik: 0 Raumgrafik, 1 kein Raum, 2 Raummodus 1, 3 Raummodus 2, 4 Raummodus 3,
        /// 5 Raumfarbwechsel, 6 Umgebungslicht, 7 Lichtsensor.
        /// </summary>
        public static readonly string[,,] Grafik3DDlg_Texte =
        {
            { // german
                { "Raumgrafik", "Raum hinter den Ebenen", "Zeichnet hinter den Ebenen einen Raum in einem der drei Raummodi." },
                { "kein Raum", "keinen Raum zeichnen", "" },
                { "Raummodus 1", "Raum in Darstellung 1", "" },
                { "Raummodus 2", "Raum in Darstellung 2", "" },
                { "Raummodus 3", "Raum in Darstellung 3", "" },
                { "Raumfarbwechsel", "die Raumfarben wechseln", "Die Farben des Raumes wechseln mit dem Ablauf." },
                { "Umgebungslicht (0-255)", "Helligkeit des Umgebungslichtes", "Helligkeit, mit der der Raum beleuchtet wird, von 0 (dunkel) bis 255 (hell)." },
                { "Lichtsensor", "Umgebungslicht vom Lichtsensor übernehmen", "Ist ein Lichtsensor vorhanden, folgt das Umgebungslicht seinen Messwerten." },
            },
            { // english
                { "Room graphics", "room behind the layers", "Draws a room behind the layers in one of the three room modes." },
                { "no room", "draw no room", "" },
                { "Room mode 1", "room in display 1", "" },
                { "Room mode 2", "room in display 2", "" },
                { "Room mode 3", "room in display 3", "" },
                { "room colour change", "the room colours change", "The colours of the room change as the run goes on." },
                { "Ambient light (0-255)", "brightness of the ambient light", "Brightness with which the room is lit, from 0 (dark) to 255 (bright)." },
                { "Light sensor", "take the ambient light from the light sensor", "If there is a light sensor, the ambient light follows its readings." },
            },
            { // spanish
                { "Gráfico de espacio", "espacio detrás de las capas", "Dibuja un espacio detrás de las capas en uno de los tres modos." },
                { "sin espacio", "no dibujar espacio", "" },
                { "Modo de espacio 1", "espacio en representación 1", "" },
                { "Modo de espacio 2", "espacio en representación 2", "" },
                { "Modo de espacio 3", "espacio en representación 3", "" },
                { "cambio de color del espacio", "los colores del espacio cambian", "Los colores del espacio cambian con el desarrollo." },
                { "Luz ambiente (0-255)", "brillo de la luz ambiente", "Brillo con el que se ilumina el espacio, de 0 (oscuro) a 255 (claro)." },
                { "Sensor de luz", "tomar la luz ambiente del sensor", "Si hay un sensor de luz, la luz ambiente sigue sus mediciones." },
            },
            { // portuguese
                { "Gráfico de espaço", "espaço atrás das camadas", "Desenha um espaço atrás das camadas num dos três modos." },
                { "sem espaço", "não desenhar espaço", "" },
                { "Modo de espaço 1", "espaço na representação 1", "" },
                { "Modo de espaço 2", "espaço na representação 2", "" },
                { "Modo de espaço 3", "espaço na representação 3", "" },
                { "mudança de cor do espaço", "as cores do espaço mudam", "As cores do espaço mudam com o decurso." },
                { "Luz ambiente (0-255)", "brilho da luz ambiente", "Brilho com que o espaço é iluminado, de 0 (escuro) a 255 (claro)." },
                { "Sensor de luz", "usar a luz ambiente do sensor", "Se houver um sensor de luz, a luz ambiente segue as suas medições." },
            },
            { // italian
                { "Grafica dello spazio", "spazio dietro gli strati", "Disegna uno spazio dietro gli strati in uno dei tre modi." },
                { "nessuno spazio", "non disegnare lo spazio", "" },
                { "Modo spazio 1", "spazio nella rappresentazione 1", "" },
                { "Modo spazio 2", "spazio nella rappresentazione 2", "" },
                { "Modo spazio 3", "spazio nella rappresentazione 3", "" },
                { "cambio colore dello spazio", "i colori dello spazio cambiano", "I colori dello spazio cambiano con lo svolgimento." },
                { "Luce ambiente (0-255)", "luminosità della luce ambiente", "Luminosità con cui è illuminato lo spazio, da 0 (scuro) a 255 (chiaro)." },
                { "Sensore di luce", "prendere la luce ambiente dal sensore", "Se c'è un sensore di luce, la luce ambiente segue le sue misure." },
            },
            { // french
                { "Graphique de l'espace", "espace derrière les couches", "Dessine un espace derrière les couches dans l'un des trois modes." },
                { "pas d'espace", "ne pas dessiner d'espace", "" },
                { "Mode d'espace 1", "espace en représentation 1", "" },
                { "Mode d'espace 2", "espace en représentation 2", "" },
                { "Mode d'espace 3", "espace en représentation 3", "" },
                { "changement de couleur de l'espace", "les couleurs de l'espace changent", "Les couleurs de l'espace changent au fil du déroulement." },
                { "Lumière ambiante (0-255)", "luminosité de la lumière ambiante", "Luminosité avec laquelle l'espace est éclairé, de 0 (sombre) à 255 (clair)." },
                { "Capteur de lumière", "prendre la lumière ambiante du capteur", "S'il y a un capteur de lumière, la lumière ambiante suit ses mesures." },
            },
        };

        /// <summary>
        /// Seite Klanggrafik: 0 Klanggrafik, 1 Soundbewegung, 2 Leerfeldpunkt, 3 Positionen,
        /// 4 Sounds, 5 Zuhörer.
        /// </summary>
        public static readonly string[,,] KlanggrafikDlg_Texte =
        {
            { // german
                { "Klanggrafik", "zeigt die Klangquellen in der Grafik (nur Vollversion)", "Die Klangquellen und der Zuhörer werden in der Grafik gezeigt. Nur in der Vollversion." },
                { "Soundbewegung", "die Klangquellen bewegen sich", "Die Klangquellen bewegen sich mit den Zellen durch den Raum." },
                { "Leerfeldpunkt", "markiert den Punkt des Leerfeldes", "Der Punkt des Leerfeldes wird in der Grafik markiert." },
                { "Positionen", "aktuelle Positionen von Klang und Zuhörer", "" },
                { "Sounds", "Position der Klangquelle", "" },
                { "Zuhörer", "Position des Zuhörers", "" },
            },
            { // english
                { "Sound graphics", "shows the sound sources in the graphics (full version only)", "The sound sources and the listener are shown in the graphics. Full version only." },
                { "sound movement", "the sound sources move", "The sound sources move through the room with the cells." },
                { "empty field point", "marks the point of the empty field", "The point of the empty field is marked in the graphics." },
                { "Positions", "current positions of sound and listener", "" },
                { "Sounds", "position of the sound source", "" },
                { "Listener", "position of the listener", "" },
            },
            { // spanish
                { "Gráfico sonoro", "muestra las fuentes de sonido (sólo versión completa)", "Las fuentes de sonido y el oyente se muestran en el gráfico. Sólo en la versión completa." },
                { "movimiento del sonido", "las fuentes de sonido se mueven", "Las fuentes de sonido se mueven por el espacio con las células." },
                { "punto de campo vacío", "marca el punto del campo vacío", "El punto del campo vacío se marca en el gráfico." },
                { "Posiciones", "posiciones actuales del sonido y del oyente", "" },
                { "Sonidos", "posición de la fuente de sonido", "" },
                { "Oyente", "posición del oyente", "" },
            },
            { // portuguese
                { "Gráfico sonoro", "mostra as fontes de som (só versão completa)", "As fontes de som e o ouvinte são mostrados no gráfico. Só na versão completa." },
                { "movimento do som", "as fontes de som movem-se", "As fontes de som movem-se pelo espaço com as células." },
                { "ponto de campo vazio", "marca o ponto do campo vazio", "O ponto do campo vazio é marcado no gráfico." },
                { "Posições", "posições atuais do som e do ouvinte", "" },
                { "Sons", "posição da fonte de som", "" },
                { "Ouvinte", "posição do ouvinte", "" },
            },
            { // italian
                { "Grafica sonora", "mostra le sorgenti sonore (solo versione completa)", "Le sorgenti sonore e l'ascoltatore sono mostrati nella grafica. Solo nella versione completa." },
                { "movimento del suono", "le sorgenti sonore si muovono", "Le sorgenti sonore si muovono nello spazio con le cellule." },
                { "punto del campo vuoto", "segna il punto del campo vuoto", "Il punto del campo vuoto viene segnato nella grafica." },
                { "Posizioni", "posizioni attuali di suono e ascoltatore", "" },
                { "Suoni", "posizione della sorgente sonora", "" },
                { "Ascoltatore", "posizione dell'ascoltatore", "" },
            },
            { // french
                { "Graphique sonore", "affiche les sources sonores (version complète seulement)", "Les sources sonores et l'auditeur sont affichés dans le graphique. Version complète seulement." },
                { "mouvement du son", "les sources sonores se déplacent", "Les sources sonores se déplacent dans l'espace avec les cellules." },
                { "point du champ vide", "marque le point du champ vide", "Le point du champ vide est marqué dans le graphique." },
                { "Positions", "positions actuelles du son et de l'auditeur", "" },
                { "Sons", "position de la source sonore", "" },
                { "Auditeur", "position de l'auditeur", "" },
            },
        };
    }
}
