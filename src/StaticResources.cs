/*
 * Holds the program's shared lookup data: first-name pools, one array of places per setting, three
 * action dictionaries keyed by string, and the personality questions. Each question array starts
 * with a situation code, then the question text, then its answers. SituationQ picks one of Q1 or
 * Q2 and one of Q3 or Q4 per situation with a coin toss on Random.value. PersonalityQ then
 * shuffles the eight picked arrays and reads the code to learn which counter each answer adds to.
 */
using System.Collections.Generic;
using UnityEngine;
using UnityEngine.UI;

/// <summary>
/// All members are static fields set by their initializers before first use. They are not readonly,
/// so every caller shares the same arrays and dictionaries. SituationQ keeps the array references
/// themselves, so changing an element here changes what every questionnaire shows.
/// </summary>
public static class StaticResources {
     /// <summary>
    /// Listas con nombres de hombres y mujeres
    /// </summary>
    public static string[] hombresNames = new string[]{"Pepe", "Raul", "Jorge", "Antonio", "Jose", "Horacio", "Joel", "Fernando", "Mauro", "Francisco", "Ruben",
        "Angel", "Jaime", "Ivan", "Adrian", "Carlos", "Oscar", "Arturo", "Cesar", "Roberto", "Alberto", "Ernesto", "Ezequiel", "Iñigo", "Javier", "Leo", "Axel",
        "Ignacio", "Paco", "Alejandro", "Anacleto", "Rodolfo", "Alfredo", "David", "Sergio", "Dario", "Enrique", "Emilio", "Felipe", "Gabriel", "Facundo", "Hugo",
        "Marcos", "Manu", "Alex", "Aimar", "Marlon", "Lujan", "Morgan", "Noah", "Pau", "Yael", "Denis", "Gael"};
    /// <summary>
    /// The female pool kept apart from the male one, so a caller picking a name by gender indexes
    /// only the matching array, from 0 to Length - 1.
    /// </summary>
    public static string[] mujeresNames = new string[]{"Laura", "Amelia", "Sara", "Sofia", "Carmen", "Ana", "Maria", "Carolina", "Nuria", "Marina", "Susana",
        "Anabel", "Sandra", "Rosa", "Miriam", "Mireia", "Paula", "Clara", "Conchi", "Bea", "Lucia", "Lorena", "Daniela", "Elena", "Vanesa", "Marta", "Blanca",
        "Valeria", "Africa", "Raquel", "Alicia", "Erika", "Estrella", "Aurora", "Ines", "Lidia", "Angela", "Cristina", "Naiara", "Naira", "Victoria", "Noelia",
        "Isabel", "Patricia", "Andrea", "Ariel", "Mar", "Cameron", "Paris", "Paz", "Sasha", "Cruz", "Jade", "Carmina"};
    
    /// <summary>
    /// Lugares de cada ambientación
    /// </summary>
    public static Lugar[] cavernas = new Lugar[] {new Lugar("Tribu","una"), new Lugar("Caverna","una"), new Lugar("Precipicio","un"), new Lugar("Desierto Rocoso","un"), new
        Lugar("Bosque","un"), new Lugar("Río","un"), new Lugar("Montaña","una"), new Lugar("Planicie","una"), new Lugar("Estepa","una"), new Lugar("Pradera","una"), new
        Lugar("Pantano","un"), new Lugar("Lago","un"), new Lugar("Valle","un"), new Lugar("Cascada","una"), new Lugar("Volcán","un")};
    /// <summary>
    /// The second Lugar argument is the Spanish article that goes with the place name. It is set
    /// per entry, so "Casa del Árbol" takes "la" here while most other places take an indefinite
    /// article. Each new Lugar is its own instance, so "Tribu" here and in cavernas are two
    /// separate objects.
    /// </summary>
    public static Lugar[] amazonas = new Lugar[] {new Lugar("Tribu","una"), new Lugar("Selva","una"), new Lugar("Río","un"), new Lugar("Pantano","un"), new
        Lugar("Foso","un"), new Lugar("Montaña","una"), new Lugar("Cascada","una"), new Lugar("Casa del Árbol","la"), new Lugar("Zona de Reunión","la"), new
        Lugar("Casa del Chamán","la"), new Lugar("Cueva","una"),new Lugar("Precipicio","un"),new Lugar("Sendero","un"),new Lugar("Templo Dioses","el"),new
        Lugar("Volcán","un")};
    /// <summary>
    /// Eleven places, one of the two smallest sets, with oeste. Plural names such as "Dunas" and
    /// "Tumbas" carry plural articles ("unas"), so the article agrees with the name in number.
    /// </summary>
    public static Lugar[] egipto = new Lugar[] {new Lugar("Pueblo","un"), new Lugar("Pirámide","la"), new Lugar("Desierto","el"), new Lugar("Río","un"), new
        Lugar("Dunas","unas"), new Lugar("Tumbas","unas"), new Lugar("Sendero","un"), new Lugar("Catacumbas","las"), new Lugar("Aposentos del Faraón","los"), new
        Lugar("Túnel","un"), new Lugar("Galería Subterránea","una")};
    public static Lugar[] roma = new Lugar[] {new Lugar("Palacio","un"), new Lugar("Ciudadela","la"), new Lugar("Anfiteatro","un"), new Lugar("Coliseo","el"), new
        Lugar("Puente","un"), new Lugar("Mar","el"), new Lugar("Sendero","un"), new Lugar("Castillo","un"), new Lugar("Catacumbas","las"), new Lugar("Base del Regimiento","la"),
        new Lugar("Pozo","un"), new Lugar("Ruinas","unas"), new Lugar("Pradera","una"), new Lugar("Escuela","una"), new
        Lugar("Volcán","un")};
    /// <summary>
    /// Entries mix definite articles ("el Valhalla") and indefinite ones ("un Iceberg"), each taken
    /// from its own entry.
    /// </summary>
    public static Lugar[] vikingo = new Lugar[] {new Lugar("Pueblo nórdico","un"), new Lugar("Valhalla","el"), new Lugar("Taberna","una"), new Lugar("Cueva","una"),
        new Lugar("Cascada","una"), new Lugar("Picos Nevados","los"), new Lugar("Ruinas","unas"), new Lugar("Barco Drakkar","el"), new Lugar("Isla","una"), new
        Lugar("Península","una"), new Lugar("Mar","el"), new Lugar("Tundra","una"), new Lugar("Iceberg","un")};
    /// <summary>
    /// Twenty-four places, the largest set, tied with metropoli.
    /// </summary>
    public static Lugar[] feudo = new Lugar[] {new Lugar("Aldea","una"), new Lugar("Castillo","un"), new Lugar("Palacio Real","el"), new Lugar("Monasterio","un"), new
        Lugar("Zona Alta","la"), new Lugar("Zona Baja","la"), new Lugar("Campo Cultivo","un"), new Lugar("Yermo","un"), new Lugar("Iglesia","una"), new
        Lugar("Caballerizas","las"), new Lugar("Biblioteca","una"), new Lugar("Torreón","un"), new Lugar("Mirador","un"), new Lugar("Foso","un"), new
        Lugar("Muralla","una"), new Lugar("Herrería","una"), new Lugar("Almenas","las"), new Lugar("Patio de Armas","el"), new Lugar("Lago","un"), new
        Lugar("Pradera","una"), new Lugar("Bosque","un"), new Lugar("Cascada","una"), new Lugar("Pozo","un"), new Lugar("Sendero","un")};
    public static Lugar[] shogun = new Lugar[] {new Lugar("Aldea","una"), new Lugar("Palacio del Emperador","el"), new Lugar("Cuartel Militar","un"), new
        Lugar("Montaña","una"), new Lugar("Bosque","un"), new Lugar("Guarida del Clan","la"), new Lugar("Campo Cultivo","un"), new Lugar("Templo","un"), new
        Lugar("Llanura","una"), new Lugar("Pradera","una"), new Lugar("Valle","un"), new Lugar("Jardín Zen","el"), new Lugar("Campo de Cerezos","un")};
    /// <summary>
    /// The plural "Vías ferrocarril" takes "las", showing that agreement in number is also set per
    /// entry.
    /// </summary>
    public static Lugar[] oeste = new Lugar[] {new Lugar("Campamento","un"), new Lugar("Ciudad","una"), new Lugar("Vías ferrocarril","las"), new Lugar("Desfiladero","un"), new
        Lugar("Desierto Rocoso","un"), new Lugar("Pozo","un"), new Lugar("Comisaría del Sheriff","la"), new Lugar("Gran Cañón","el"), new Lugar("Rancho","un"), new
        Lugar("Cabaret","un"), new Lugar("Territorio Indio","el")};
    public static Lugar[] caribe = new Lugar[] {new Lugar("Isla","una"), new Lugar("Guarida del Tesoro","la"), new Lugar("Barco Pirata","un"), new Lugar("Selva","una"),
        new Lugar("Ciudad Portuaria","una"), new Lugar("Costa","una"), new Lugar("Embarcadero","un"), new Lugar("Playa","la"), new Lugar("Cascada","una"), new
        Lugar("Galeón","un"), new Lugar("Mar","el"), new Lugar("Taberna","una"), new Lugar("Cueva","una"), new Lugar("Acantilado","un"), new
        Lugar("Volcán","un")};
    /// <summary>
    /// "Laboratorio" takes "un" here as in cyberpunk; each article is taken from its own entry.
    /// </summary>
    public static Lugar[] metropoli = new Lugar[] {new Lugar("Edificio","un"), new Lugar("Polígono Industrial","un"), new Lugar("Jardín","un"), new
        Lugar("Rascacielos","un"), new Lugar("Museo","un"), new Lugar("Biblioteca","una"), new Lugar("Río","un"), new Lugar("Puente","un"), new
        Lugar("Restaurante","un"), new Lugar("Túnel","un"), new Lugar("Fábrica","una"), new Lugar("Empresa","una"), new Lugar("Despachos","los"), new
        Lugar("Almacenes","unos"), new Lugar("Puerto","el"), new Lugar("Carretera","una"), new Lugar("Laboratorio","un"), new Lugar("Alcantarillas","unas"), new
        Lugar("Parque","un"), new Lugar("Barrio de Tiendas","el"), new Lugar("Tienda","una"), new Lugar("Costa","la"), new Lugar("Desguace","el"), new
        Lugar("Estación","la")};
    /// <summary>
    /// Articles differ from metropoli for the same names: "Barrio de Tiendas" and "Desguace" take
    /// "el" there and "un" here. Anything built from a Lugar gets whichever article its own entry
    /// holds.
    /// </summary>
    public static Lugar[] cyberpunk = new Lugar[] {new Lugar("Barrio de Tiendas","un"), new Lugar("Edificio Abandonado","un"), new Lugar("Museo","un"), new
        Lugar("Biblioteca","una"), new Lugar("Puente","un"), new Lugar("Parque","un"), new Lugar("Polígono Industrial","un"), new Lugar("Túnel","un"), new
        Lugar("Fábrica","una"), new Lugar("Empresa","una"), new Lugar("Laboratorio","un"), new Lugar("Almacenes","unos"), new Lugar("Descampado","un"), new
        Lugar("Alcantarillas","unas"), new Lugar("Desguace","un"), new Lugar("Tienda","una"), new Lugar("Taller","un"), new Lugar("Burdel","un"), new
        Lugar("Rascacielos","un"), new Lugar("Restaurante","un"), new Lugar("Carretera","una")};
    /// <summary>
    /// Entries are Lugar objects built the same way as the other settings, with name first and
    /// article second.
    /// </summary>
    public static Lugar[] espacio = new Lugar[]{new Lugar("Puerto Espacial","un"), new Lugar("Nave Nodriza","la"), new Lugar("Nave","una"), new Lugar("Portal","un"),
        new Lugar("Cabina Comunicaciones","una"), new Lugar("Vía Galáctica","la"), new Lugar("Planeta","un"), new Lugar("Cuásar","el"), new Lugar("Nebulosa","una"), new
        Lugar("Cinturón Asteroides","un"), new Lugar("Cúmulo Estrellas","un"), new Lugar("Estrella","una"), new Lugar("Planeta Desierto","un")};
    
    /// <summary>
    /// Acciones
    /// </summary>
    public static Dictionary<string, Accion> acciones = new Dictionary<string, Accion>();
    /// <summary>
    /// Both dictionaries start empty when the class initializes. A lookup through the indexer for a
    /// key that was never added throws KeyNotFoundException, so entries must exist before they are
    /// read.
    /// </summary>
    public static Dictionary<string, Accion> accionesFinalizadoras = new Dictionary<string, Accion>();
    public static Dictionary<string, Accion> accionesInicializadoras = new Dictionary<string, Accion>();

     /// <summary>
    /// Preguntas del test de personalidad
    /// </summary>
    public static string[] socialQ1 = new string[] {"S", "Te gusta una persona. ¿CÓmo das el paso?", "Me declaro", "Me acerco y digo tonterías", "La miro de lejos"};
    /// <summary>
    /// Five elements: code "S", question, and three answers, so PersonalityQ.EsTriple is true for
    /// it (Length == 5). The arrays hold no scores. The value added for an answer comes from the
    /// short passed to EvaluarResultados.
    /// </summary>
    public static string[] socialQ2 = new string[] {"S", "Un extranjero te habla y no le entiendes. ¿Qué le dices?", "¿Perdón?", "Asientes y le sonríes", "Lo siento, tengo prisa"};
    /// <summary>
    /// Four elements: code, question and two answers, so EsTriple is false. Each Q3 and Q4 array
    /// has two answers and each Q1 and Q2 array has three. Every questionnaire therefore has four
    /// three-answer and four two-answer questions.
    /// </summary>
    public static string[] socialQ3 = new string[] {"S", "Un amigo llega tarde a una cita. ¿Qué haces?", "Seguir esperando", "Largarse enfadado"};
    public static string[] socialQ4 = new string[] {"S", "¿Te sientes mejor haciendo reir a la gente o que te hagan reir?", "Hacer reir", "Reirme yo"};
    /// <summary>
    /// Code "A" makes GetSituacion return Situacion.Actividad, so this answer's value goes into
    /// actividadValue.
    /// </summary>
    public static string[] activityQ1 = new string[] {"A", "Estas planeando un viaje. ¿A dónde prefieres ir?", "Una gran ciudad", "Montaña tranquila", "Paso de viajar"};
    public static string[] activityQ2 = new string[] {"A", "El sol está radiante hoy. ¿Cómo te sientes?", "De  maravilla", "Ojalá lloviese...", "¡Quiero irme a casa!"};
    /// <summary>
    /// This array is split across two source lines, but it still has four elements: code, question,
    /// "Si" and "No".
    /// </summary>
    public static string[] activityQ3 = new string[] {"A", "Vas a hacer puenting. Pruebas lanzando primero una muñeca y la cuerda se rompe. ¿Saltarías de todas formas?",
        "Si", "No"};
    public static string[] activityQ4 = new string[] {"A", "Tienes la tarde libre pero todos tus amigos están ocupados. ¿Qué prefieres?", "Hacer deporte", "Leer"};
    /// <summary>
    /// Code "I" maps to Situacion.Inspeccion. With activityQ1 and socialQ1, it shows that the first
    /// answer of each three-answer array is an option in its own right, not a header.
    /// </summary>
    public static string[] inspecQ1 = new string[] {"I", "¿Cómo te preparas para un examen?", "Estudio mucho", "Último dia", "¿Había examen?"};
    /// <summary>
    /// The third answer starts with a space, which is kept and shown as written.
    /// </summary>
    public static string[] inspecQ2 = new string[] {"I", "Vas por la calle y ves una cartera con dinero en el suelo. ¿Qué haces?", "Avisar a la policía", "Dudas",
        " Si nadie me ve..."};
    /// <summary>
    /// Paired with inspecQ4 in SituationQ.GetQuestion2. Random.value below 0.5 picks this one, so
    /// each of the two is chosen with about equal odds.
    /// </summary>
    public static string[] inspecQ3 = new string[] {"I", "Te invitan a una fiesta, pero no has terminado tus tareas de hoy. ¿Qué respondes?", "Mejor otro dia", "¡Fiesta!"};
    public static string[] inspecQ4 = new string[] {"I", "¿Qué harías con el dinero si te toca la loteria?", "Ahorrar", "Gastarlo"};
    /// <summary>
    /// "E" has no case of its own in GetSituacion. It reaches Situacion.Enfrentamiento through the
    /// fallback return, as would any code other than S, A or I.
    /// </summary>
    public static string[] confrontQ1 = new string[] {"E", "¡Nos invaden los aliens! ¿Qué haces?", "¡Luchar!", "Unirse a ellos", "Huir"};
    public static string[] confrontQ2 = new string[] {"E", "Un tipo raro está molestando a una chica por la calle. ¿Qué haces?", "Ayudar", "Llamar a la policia", "Pasar"};
    public static string[] confrontQ3 = new string[] {"E", "¿Entrarías a una casa encantada?", "Sin problema", "¡Ay, qué miedo!"};
    /// <summary>
    /// Last of the sixteen question arrays: four per situation, of which SituationQ keeps two.
    /// </summary>
    public static string[] confrontQ4 = new string[] {"E", "¿Prefieres dormir a oscuras o con la luz encendida?", "A oscuras", "Con luz"};
}
