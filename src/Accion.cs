/*
 * Defines story actions as nodes of a directed graph and fills shared lookup tables with them.
 * CrearDiccionario first adds every Accion to StaticResources.acciones under a short text key. It
 * then wires each node's list of possible next actions by looking those keys up, and finally
 * copies chosen nodes into StaticResources.accionesInicializadoras and
 * StaticResources.accionesFinalizadoras. RecibirAccionInicializadora and RecibirAccionFinalizadora
 * draw a random start or end from those two subsets, so CrearDiccionario has to have run before
 * either is called. Each node keeps a masculine and a feminine phrase, the getters pick one from
 * the acting Personaje's gender, and EsFinalizador treats a node with no followers as an ending.
 */
using System.Collections.Generic;
using UnityEngine;

/// <summary>
/// One node of the action graph. It holds a phrase, a continuation phrase, a small score, a
/// Situacion category, a flag for whether the phrase needs another character after it, and the list
/// of actions that may follow. All state is set in a constructor, except the follower list, which
/// AddEncadenantes fills later. Nodes are shared by reference between the three tables in
/// StaticResources, so one object can be a starter and also appear in other nodes' follower lists.
/// </summary>
public class Accion
{
    /// <summary>
    /// Two slots: index 0 is returned for any ejecutor not matched as female, and index 1 for a
    /// female one. Constructors that take a single phrase copy it into both slots, so both genders
    /// then read identical text. GetNombre always reads slot 0.
    /// </summary>
    private string[] nombreAccion;

    /// <summary>
    /// Continuation text in the same two-slot layout, for example 'sigue mirando a' for 'mira a' or
    /// 'se relaja otra vez' for 'se relaja'. GetGerundio picks the slot by the same gender rule
    /// used for nombreAccion.
    /// </summary>
    private string[] gerundio;
    /// <summary>
    /// Per-action score, set only in the constructors and read through GetValorSituacional. Every
    /// entry created in CrearDiccionario passes a value from 0 to 5. Those integer literals reach
    /// this short field through C#'s implicit constant conversion, so a literal outside the short
    /// range would not compile.
    /// </summary>
    private short valorSituacional;
    private float ritmo;
    /// <summary>
    /// True when the phrase reads as complete without naming anyone else, as with 'suspira' or 'se
    /// relaja'. Most entries created with false end in a word such as 'a', 'con' or 'de', leaving
    /// room for another character's name, as in 'habla con'.
    /// </summary>
    private bool intransitiva;
    /// <summary>
    /// Category from the Situacion enum, chosen per entry by its constructor argument. It does not
    /// follow the section labels written above groups of entries in CrearDiccionario. For example,
    /// 'acercarse' sits under an Inspeccion label but is created with Situacion.Actividad.
    /// </summary>
    private Situacion sit;

    /// <summary>
    /// Actions that may follow this one, stored as references to the same objects kept in
    /// StaticResources.acciones. Because of that the graph can loop: 'mirar' lists 'sonreir' and
    /// 'sonreir' lists 'mirar'. An empty list is what makes EsFinalizador return true.
    /// </summary>
    private List<Accion> encadenantes;



    /// <summary>
    /// Single phrase and single continuation for both genders. Most entries use this overload, for
    /// example 'hablar', which stores 'habla con' and 'sigue hablando con' in both slots of their
    /// arrays.
    /// </summary>
    public Accion(string name, Situacion s, short value, bool t, string g)
    {
        // Both arrays are created with exactly two slots before they are filled. The gender
        // getters index 0 and 1 directly, so any new constructor must fill both slots to keep
        // those reads valid.
        nombreAccion = new string[2];
        gerundio = new string[2];
        nombreAccion[0] = name;
        nombreAccion[1] = name;
        sit = s;
        valorSituacional = value;
        intransitiva = t;
        gerundio[0] = g;
        gerundio[1] = g;
        // Every constructor starts the follower list empty. A freshly built action therefore
        // counts as an ending until AddEncadenantes gives it followers.
        encadenantes = new List<Accion>();
    }
    /// <summary>
    /// Separate masculine and feminine forms for both the phrase and the continuation. 'permanecer
    /// escondido' uses this overload, so a female actor gets 'permanece escondida' and then 'sigue
    /// escondida'.
    /// </summary>
    public Accion(string nameMasc, string nameFem, Situacion s, short value, bool t, string gMasc, string gFem)
    {
        nombreAccion = new string[2];
        gerundio = new string[2];
        nombreAccion[0] = nameMasc;
        nombreAccion[1] = nameFem;
        sit = s;
        valorSituacional = value;
        intransitiva = t;
        gerundio[0] = gMasc;
        gerundio[1] = gFem;
        encadenantes = new List<Accion>();
    }

    /// <summary>
    /// Gendered phrase with one shared continuation. This overload and the next both take six
    /// arguments, and C# tells them apart by where the Situacion argument falls. Here it is third,
    /// after the two phrases, so 'acercarse' with 'le ve y se acerca contento'/'contenta' and the
    /// shared 'sigue acercándose' lands here.
    /// </summary>
    public Accion(string nameMasc, string nameFem, Situacion s, short value, bool t, string g)
    {
        nombreAccion = new string[2];
        gerundio = new string[2];
        nombreAccion[0] = nameMasc;
        nombreAccion[1] = nameFem;
        sit = s;
        valorSituacional = value;
        intransitiva = t;
        gerundio[0] = g;
        gerundio[1] = g;
        encadenantes = new List<Accion>();
    }
    /// <summary>
    /// One shared phrase with gendered continuations. It is selected when Situacion is the second
    /// argument and two strings trail the bool, as in 'separación' with the shared phrase and 'está
    /// solo'/'está sola'.
    /// </summary>
    public Accion(string name, Situacion s, short value, bool t, string gMasc, string gFem)
    {
        nombreAccion = new string[2];
        gerundio = new string[2];
        nombreAccion[0] = name;
        nombreAccion[1] = name;
        sit = s;
        valorSituacional = value;
        intransitiva = t;
        gerundio[0] = gMasc;
        gerundio[1] = gFem;
        encadenantes = new List<Accion>();
    }

    /// <summary>
    /// Builds the whole action graph in three phases whose order matters: add every node, link the
    /// nodes, then copy starters and enders into their own tables. The linking lines look each key
    /// up in StaticResources.acciones, so a node must be added before any line that names it. Keys
    /// are added without checking whether they are already there, so the method expects tables that
    /// do not yet hold these keys.
    /// </summary>
    public static void CrearDiccionario()
    {
        // The dictionary key is the short name that every later lookup uses. The stored phrase is
        // what the getters return. Renaming a key means changing every lookup line that mentions
        // it, while editing a phrase changes only the displayed text.
        StaticResources.acciones.Add("tropezar", new Accion("va caminando y se tropieza con", Situacion.Inspeccion, 2, false, "se tropieza de nuevo con"));
        StaticResources.acciones.Add("conversar", new Accion("inicia conversación con", Situacion.Inspeccion, 5, false, "inicia una nueva conversación con"));
        StaticResources.acciones.Add("robar", new Accion("intenta robar a", Situacion.Inspeccion, 0, false, "intenta robar de nuevo a"));
        // A starter whose only followers, set further down, are 'pesadilla1' to 'pesadilla6'. Each
        // of those leads only to 'salir de casa con furia', so this branch always takes three
        // steps before it joins the general graph.
        StaticResources.acciones.Add("dormirse y pesadilla", new Accion("está durmiendo y sufre una pesadilla donde aparece", Situacion.Actividad, 0, false, "sufre otra pesadilla donde aparece"));
        StaticResources.acciones.Add("salir de casa", new Accion("se levanta de la cama y sale de casa", Situacion.Actividad, 3, true, "sale de casa de nuevo"));
        StaticResources.acciones.Add("cita", new Accion("tiene una cita con", Situacion.Social, 5, false, "se reune con"));
        StaticResources.acciones.Add("secreto", new Accion("descubre la existencia de un gran secreto que nadie conoce", Situacion.Actividad, 5, true, "redescubre la existencia de un gran secreto"));
        StaticResources.acciones.Add("gamberrada", new Accion("hace gamberradas y se topa con", Situacion.Inspeccion, 0, false, "sigue haciendo gamberradas mientras huye de"));
        // Two phrases come before Situacion.Actividad, so the overload with gendered phrases and
        // one shared continuation is used: 'estaba tranquilo'/'estaba tranquila', with 'no deja de
        // tener visiones' for both.
        StaticResources.acciones.Add("premonicion", new Accion("estaba tranquilo hasta que tiene una visión del futuro", "estaba tranquila hasta que tiene una visión del futuro", Situacion.Actividad, 0, true, "no deja de tener visiones"));
        StaticResources.acciones.Add("escoltar", new Accion("se encuentra ante el gran monarca del reino", Situacion.Social, 4, true, "sigue ante el rey"));
        StaticResources.acciones.Add("hada", new Accion("va paseando y aparece de la nada una criatura mágica llamada", Situacion.Enfrentamiento, 2, false, "no se lo puede creer"));
        // Two strings trailing the bool select the overload with a shared phrase and gendered
        // continuations. Only the continuation 'está solo'/'está sola' changes with the actor.
        StaticResources.acciones.Add("separación", new Accion("sufre un accidente y se separa de su grupo de amigos", Situacion.Inspeccion, 2, true, "está solo", "está sola"));
        StaticResources.acciones.Add("añorar", new Accion("añora los buenos tiempos antes de la llegada de", Situacion.Inspeccion, 5, false, "sigue añorando los tiempos antes de la llegada de"));

        //Inspeccion
        StaticResources.acciones.Add("acercarse", new Accion("le ve y se acerca contento", "le ve y se acerca contenta", Situacion.Actividad, 3, true, "sigue acercándose"));

        //Social
        StaticResources.acciones.Add("hablar", new Accion("habla con", Situacion.Social, 4, false, "sigue hablando con"));
        StaticResources.acciones.Add("disculparse", new Accion("se disculpa a", Situacion.Social, 4, false, "continúa disculpándose a"));
        StaticResources.acciones.Add("abrazar", new Accion("abraza a", Situacion.Social, 4, false, "sigue abrazando a"));
        // Created with Situacion.Actividad even though its neighbours in this group are Social.
        // The category comes from each entry's own argument.
        StaticResources.acciones.Add("sonreir", new Accion("sonríe a", Situacion.Actividad, 2, false, "sigue sonriendo a"));
        StaticResources.acciones.Add("coger manos", new Accion("coge de las manos a", Situacion.Social, 5, false, "sigue cogiéndole las manos a"));
        StaticResources.acciones.Add("mirar", new Accion("mira a", Situacion.Actividad, 1, false, "sigue mirando a"));
        // Intransitive: the phrase 'suspira' needs no one after it. Compare 'mira a' just above,
        // which is created with false because it ends in 'a'.
        StaticResources.acciones.Add("suspirar", new Accion("suspira", Situacion.Actividad, 0, true, "suspira de nuevo"));
        StaticResources.acciones.Add("bostezar", new Accion("bosteza", Situacion.Actividad, 0, true, "sigue bostezando"));
        StaticResources.acciones.Add("relajarse", new Accion("se relaja", Situacion.Actividad, 2, true, "se relaja otra vez"));

        StaticResources.acciones.Add("perseguir", new Accion("persigue a", Situacion.Actividad, 4, false, "sigue persiguiendo a"));
        StaticResources.acciones.Add("buscar", new Accion("busca a", Situacion.Actividad, 5, false, "sigue buscando a"));
        // Seven arguments, so both the phrase and the continuation have separate masculine and
        // feminine text.
        StaticResources.acciones.Add("permanecer escondido", new Accion("permanece escondido", "permanece escondida", Situacion.Inspeccion, 4, true, "sigue escondido", "sigue escondida"));
        StaticResources.acciones.Add("ser capturado", new Accion("es capturado", "es capturada", Situacion.Inspeccion, 1, true, "sigue capturado", "sigue capturada"));
        StaticResources.acciones.Add("burlarse", new Accion("se burla de", Situacion.Inspeccion, 0, false, "se burla de nuevo de"));
        // Shared phrase 'se mosquea', while the continuation changes with gender through the
        // trailing pair 'sigue mosqueado'/'sigue mosqueada'.
        StaticResources.acciones.Add("mosquearse", new Accion("se mosquea", Situacion.Inspeccion, 1, true, "sigue mosqueado", "sigue mosqueada"));
        StaticResources.acciones.Add("encontrar", new Accion("encuentra a", Situacion.Inspeccion, 3, false, "encuentra otra vez a"));
        StaticResources.acciones.Add("seguir rollo", new Accion("le sigue el rollo", Situacion.Inspeccion, 3, true, "continúa siguiéndole el rollo"));

        //Enfrentamiento
        StaticResources.acciones.Add("huir", new Accion("huye de", Situacion.Enfrentamiento, 0, false, "sigue huyendo de"));
        // Created with Situacion.Actividad although it sits under the Enfrentamiento label. Like
        // every entry, its category comes only from its argument.
        StaticResources.acciones.Add("permanecer quieto", new Accion("permanece quieto", "permanece quieta", Situacion.Actividad, 1, true, "sigue sin moverse"));
        StaticResources.acciones.Add("esconderse", new Accion("se esconde", Situacion.Enfrentamiento, 2, true, "sigue escondido", "sigue escondida"));
        StaticResources.acciones.Add("insultar", new Accion("insulta a", Situacion.Social, 0, false, "insulta de nuevo a"));
        StaticResources.acciones.Add("discutir", new Accion("discute con", Situacion.Social, 1, false, "sigue discutiendo con"));
        StaticResources.acciones.Add("pelear", new Accion("se pelea con", Situacion.Inspeccion, 0, false, "sigue peleándose con"));
        StaticResources.acciones.Add("enfadarse", new Accion("se enfada", Situacion.Social, 0, true, "sigue enfadado", "sigue enfadada"));
        StaticResources.acciones.Add("devolver insulto", new Accion("devuelve el insulto a", Situacion.Social, 1, false, "sigue devolviendo insultos a"));
        StaticResources.acciones.Add("mirada asesina", new Accion("lanza una mirada asesina a", Situacion.Inspeccion, 1, false, "continúa asesinando con la mirada a"));
        StaticResources.acciones.Add("mandar a callar", new Accion("manda a callar a", Situacion.Social, 1, false, "manda otra vez a callar a"));
        StaticResources.acciones.Add("gritar", new Accion("grita a", Situacion.Social, 1, false, "sigue gritando a"));

        //Social
        StaticResources.acciones.Add("ignorar", new Accion("le ignora", Situacion.Social, 2, true, "continúa ignorándole"));
        // Same pattern as 'mosquearse': one phrase and gendered continuations chosen by the two
        // trailing strings.
        StaticResources.acciones.Add("callar", new Accion("se calla", Situacion.Social, 2, true, "sigue callado", "sigue callada"));
        StaticResources.acciones.Add("perdonar", new Accion("le pide perdón", Situacion.Social, 3, true, "le perdona de nuevo"));
        StaticResources.acciones.Add("dar la razón", new Accion("da la razón a", Situacion.Social, 3, false, "sigue dándole la razón a"));
        StaticResources.acciones.Add("llorar", new Accion("llora", Situacion.Social, 3, true, "no deja de llorar"));
        StaticResources.acciones.Add("rechazar beso", new Accion("rechaza el beso de", Situacion.Social, 3, false, "rechaza otra vez el beso de"));
        StaticResources.acciones.Add("aceptar tímidamente", new Accion("acepta tímidamente", Situacion.Social, 3, true, "sigue aceptando tímidamente"));
        StaticResources.acciones.Add("ruborizarse", new Accion("se ruboriza", Situacion.Social, 3, true, "sigue ruborizado", "sigue ruborizada"));


        StaticResources.acciones.Add("flirtear", new Accion("flirtea con", Situacion.Social, 5, false, "sigue flirteando con"));
        StaticResources.acciones.Add("tontear", new Accion("tontea con", Situacion.Social, 5, false, "sigue tonteando con"));
        StaticResources.acciones.Add("besar", new Accion("besa a", Situacion.Social, 5, false, "besa de nuevo a"));
        StaticResources.acciones.Add("aceptar insulto", new Accion("acepta el insulto", Situacion.Social, 5, true, "acepta el insulto de nuevo"));
        StaticResources.acciones.Add("piropo", new Accion("piropea a", Situacion.Social, 5, false, "piropea de nuevo a"));
        StaticResources.acciones.Add("reir", new Accion("se ríe", Situacion.Social, 5, true, "sigue riéndose"));

        // Score 0 with Situacion.Enfrentamiento. Scores in this table range from 0 to 5 and are
        // exposed only through GetValorSituacional.
        StaticResources.acciones.Add("rendirse", new Accion("se rinde", Situacion.Enfrentamiento, 0, true, "se sigue rindiendo"));
        StaticResources.acciones.Add("dialogar", new Accion("intenta dialogar con", Situacion.Enfrentamiento, 1, false, "intenta dialogar de nuevo con"));
        StaticResources.acciones.Add("tranquilizar", new Accion("intenta tranquilizar a", Situacion.Inspeccion, 5, false, "sigue intentando tranquilizar a"));
        StaticResources.acciones.Add("defenderse", new Accion("se defiende", Situacion.Enfrentamiento, 2, true, "sigue defendiéndose"));
        StaticResources.acciones.Add("intimidar", new Accion("intimida a", Situacion.Enfrentamiento, 3, false, "sigue intimidando a"));
        StaticResources.acciones.Add("bofetada", new Accion("da una bofetada a", Situacion.Enfrentamiento, 3, false, "da otra bofetada a"));


        // Transitive combat entries. Each ends in 'a', 'con' or 'sobre', waiting for another
        // character's name, and each gets its own follower list further down.
        StaticResources.acciones.Add("atacar", new Accion("ataca a", Situacion.Enfrentamiento, 4, false, "sigue atacando a"));
        StaticResources.acciones.Add("forcejear", new Accion("forcejea con", Situacion.Enfrentamiento, 4, false, "sigue forcejeando con"));
        StaticResources.acciones.Add("golpear inesperadamente", new Accion("golpea inesperadamente a", Situacion.Enfrentamiento, 5, false, "lanza otro golpe a"));
        StaticResources.acciones.Add("abalanzarse", new Accion("se abalanza sobre", Situacion.Enfrentamiento, 5, false, "se abalanza de nuevo sobre"));
        StaticResources.acciones.Add("amenazar", new Accion("amenaza a", Situacion.Enfrentamiento, 5, false, "sigue amenazando a"));

        StaticResources.acciones.Add("carcajada", new Accion("suelta una carcajada", Situacion.Inspeccion, 2, true, "suelta otra carcajada"));
        StaticResources.acciones.Add("esquivar", new Accion("esquiva a", Situacion.Actividad, 5, false, "sigue esquivando a"));
        StaticResources.acciones.Add("sorprenderse", new Accion("se sorprende", Situacion.Inspeccion, 4, true, "sigue sorprendido", "sigue sorprendida"));

        StaticResources.acciones.Add("bajar humos", new Accion("intenta bajarle los humos", Situacion.Enfrentamiento, 2, true, "sigue intentando bajarle los humos"));
        StaticResources.acciones.Add("hacer foto", new Accion("saca la cámara para hacerse una foto con", Situacion.Actividad, 2, false, "se hace otra foto con"));
        StaticResources.acciones.Add("foto borrosa", new Accion("se entristece porque la foto ha salido borrosa", Situacion.Social, 1, true, "se entristece porque la foto vuelve a salir borrosa"));
        StaticResources.acciones.Add("foto bonita", new Accion("se alegra de lo bien que han salido en la foto", Situacion.Actividad, 2, true, "se alegra de lo bien que han salido de nuevo"));
        // Transitive: 'está feliz de estar con' ends waiting for a name, so intransitiva is false.
        StaticResources.acciones.Add("estar feliz", new Accion("está feliz de estar con", Situacion.Inspeccion, 3, false, "sigue feliz de estar con"));
        StaticResources.acciones.Add("cansarse", new Accion("se cansa", Situacion.Actividad, 0, true, "sigue cansado", "sigue cansada"));
        StaticResources.acciones.Add("aburrirse", new Accion("se aburre", Situacion.Actividad, 3, true, "sigue aburrido", "sigue aburrida"));
        // Seven-argument form with both gendered phrases and gendered continuations. The key
        // 'nervioso' is what every follower list uses to reach it.
        StaticResources.acciones.Add("nervioso", new Accion("se pone nervioso", "se pone nerviosa", Situacion.Social, 2, true, "sigue nervioso", "sigue nerviosa"));
        StaticResources.acciones.Add("calmarse", new Accion("se calma", Situacion.Enfrentamiento, 3, true, "sigue calmado", "sigue calmada"));
        StaticResources.acciones.Add("agradecer", new Accion("lo agradece", Situacion.Enfrentamiento, 2, true, "lo agradece de nuevo"));
        StaticResources.acciones.Add("desviar mirada", new Accion("desvia la mirada", Situacion.Social, 3, true, "sigue sin mirarle"));
        StaticResources.acciones.Add("darse cuenta", new Accion("se da cuenta", Situacion.Inspeccion, 5, true, "sigue alerta"));
        StaticResources.acciones.Add("no dejar de mirar", new Accion("no deja de mirar a", Situacion.Social, 3, false, "sigue mirando a"));
        StaticResources.acciones.Add("vengarse", new Accion("quiere vengarse de", Situacion.Inspeccion, 1, false, "sigue queriendo vengarse de"));
        StaticResources.acciones.Add("sentir algo", new Accion("cree que siente algo por", Situacion.Inspeccion, 2, false, "sigue sintiendo algo por"));

        // The shared exit of the pesadilla, premonicion and añorar3 branches. It is transitive
        // because its phrase ends in 'en busca de', and it gets its own followers further down.
        StaticResources.acciones.Add("salir de casa con furia", new Accion("se levanta rápidamente de la cama y sale en busca de", Situacion.Actividad, 3, false, "sale de casa de nuevo en busca de"));

        // 'pesadilla1' to 'pesadilla6' are linked to only from 'dormirse y pesadilla'. Their keys
        // must match, digit suffix included, the spellings used in the link lines below.
        StaticResources.acciones.Add("pesadilla1", new Accion("quiere sabotear la boda de", Situacion.Enfrentamiento, 4, false, "sigue queriendo sabotear la boda de"));
        StaticResources.acciones.Add("pesadilla2", new Accion("le ha puesto los cuernos con otro", Situacion.Social, 1, true, "le pone los cuernos de nuevo"));
        StaticResources.acciones.Add("pesadilla3", new Accion("está preparando un ataque contra", Situacion.Inspeccion, 5, false, "sigue preparando un ataque contra"));
        StaticResources.acciones.Add("pesadilla4", new Accion("quiere construir un muro", Situacion.Enfrentamiento, 1, true, "sigue queriendo construir un muro"));
        StaticResources.acciones.Add("pesadilla5", new Accion("le roba un boleto y gana la lotería", Situacion.Actividad, 3, true, "le roba otro boleto y gana de nuevo"));
        // Seven-argument form. A female actor gets 'se casa con el hombre que tanto ama' and the
        // continuation 'le quita de nuevo a su marido'.
        StaticResources.acciones.Add("pesadilla6", new Accion("se casa con la mujer que tanto ama", "se casa con el hombre que tanto ama", Situacion.Social, 5, true, "le quita de nuevo a su esposa", "le quita de nuevo a su marido"));

        // A separate node from 'acercarse' even though both continuations read 'sigue
        // acercándose'. The two have different followers: this one leads into capture and
        // confrontation.
        StaticResources.acciones.Add("acercarse con malicia", new Accion("le ve y se acerca con malicia", Situacion.Social, 0, true, "sigue acercándose"));

        //Premoniciones
        StaticResources.acciones.Add("premonicion1", new Accion("desencadenará una catástrofe climática", Situacion.Inspeccion, 1, true, "provocará el caos"));
        // 'premonicion1' to 'premonicion4' are reached only from 'premonicion'. Each shares the
        // same four exits, set in the SALIDA PREMONICIONES block.
        StaticResources.acciones.Add("premonicion2", new Accion("gobernará con tiranía en cuanto suba al poder esa misma tarde", Situacion.Social, 0, true, "provocará el caos"));
        StaticResources.acciones.Add("premonicion3", new Accion("va a asesinarle ese mismo día", Situacion.Enfrentamiento, 5, true, "acabará con su vida"));
        StaticResources.acciones.Add("premonicion4", new Accion("es un monstruo derrotado hace milenios que va a resurgir y causar el caos", Situacion.Social, 2, true, "provocará el caos"));

        //Secretos
        StaticResources.acciones.Add("secreto1", new Accion("le observa atentamente a escondidas", Situacion.Enfrentamiento, 2, true, "sigue observando sin que se de cuenta"));
        // 'secretoTesoro', 'secretoGema' and 'secretoPluma' are the three outcomes linked from
        // 'secreto1'. Each of them then leads to 'secreto2' or 'secreto3'.
        StaticResources.acciones.Add("secretoTesoro", new Accion("ha encontrado un mapa de un tesoro lleno de fortunas", Situacion.Actividad, 5, true, "está entusiasmado por el tesoro", "está entusiasmada por el tesoro"));
        StaticResources.acciones.Add("secretoGema", new Accion("ha encontrado un mapa de una gema que cumple todos tus deseos", Situacion.Inspeccion, 3, true, "está entusiasmado por la gema", "está entusiasmada por la gema"));
        StaticResources.acciones.Add("secretoPluma", new Accion("ha encontrado un mapa de una pluma que hace que todos se enamoren del portador", Situacion.Social, 5, true, "está entusiasmado por la pluma", "está entusiasmada por la pluma"));
        // Reached only from the three map outcomes. Its followers, set below, are the same five
        // actions that follow 'robar'.
        StaticResources.acciones.Add("secreto2", new Accion("le roba el mapa de repente y se larga", Situacion.Social, 1, true, "sigue largándose"));
        StaticResources.acciones.Add("secreto3", new Accion("aparece y se propone acompañarle en su búsqueda", Situacion.Social, 4, true, "le acompaña"));

        //Gamberradas
        StaticResources.acciones.Add("gamberrada1", new Accion("es la autoridad y exige que pare", Situacion.Inspeccion, 4, true, "sigue exigiendo que se de detenga"));
        // Its phrase and its continuation are the same text as the continuation of 'gamberrada'.
        // Its only follower is 'perseguir'.
        StaticResources.acciones.Add("gamberrada2", new Accion("sigue haciendo gamberradas mientras huye de", Situacion.Actividad, 5, false, "sigue haciendo gamberradas mientras huye de"));
        StaticResources.acciones.Add("gamberrada3", new Accion("provoca a", Situacion.Inspeccion, 0, false, "sigue provocando a"));

        //Principio cuento
        StaticResources.acciones.Add("escoltar1", new Accion("es el príncipe y necesita cruzar el reino", "es la princesa y necesita cruzar el reino", Situacion.Actividad, 1, true, "debe cruzar el reino y no puede hacerlo solo", "debe cruzar el reino y no puede hacerlo sola"));
        // Transitive, because 'escoltar a' needs a name. The continuation repeats the phrase in
        // both gendered forms.
        StaticResources.acciones.Add("escoltar2", new Accion("es encomendado la misión de escoltar a", "es encomendada la misión de escoltar a", Situacion.Actividad, 4, false, "es encomendado la misión de escoltar a", "es encomendada la misión de escoltar a"));

        StaticResources.acciones.Add("hada1", new Accion("le entrega un diamante brillante y le dice que lo guarde", Situacion.Social, 3, true, "insiste que lo guarde"));
        // Gendered phrases with a shared continuation 'ya lo ha guardado'. It is the second step
        // of the fixed 'hada' sequence.
        StaticResources.acciones.Add("hada2", new Accion("guarda el diamante extrañado y siente un poder extraño que le recorre su cuerpo", "guarda el diamante extrañada y siente un poder extraño que le recorre su cuerpo", Situacion.Enfrentamiento, 0, true, "ya lo ha guardado"));
        StaticResources.acciones.Add("hada3", new Accion("le dice que es la energía del bosque mágico y sin ella, todas las criaturas del reino perecerían", Situacion.Enfrentamiento, 1, true, "le repite que es la energía del bosque mágico y sin ella, todas las criaturas del reino perecería"));
        StaticResources.acciones.Add("hada4", new Accion("entiende que debe proteger el diamante que le ha dado", Situacion.Actividad, 1, false, "debe proteger el diamante que le ha dado"));

        StaticResources.acciones.Add("separación1", new Accion("sale de su escondite y saluda hostilmente a", Situacion.Enfrentamiento, 5, false, "sigue saludando hostilmente a"));
        StaticResources.acciones.Add("separación2", new Accion("sale de su escondite y saluda amablemente a", Situacion.Enfrentamiento, 1, false, "sigue saludando amablemente a"));

        // The first step of the 'añorar' sequence: añorar1, then añorar2, then añorar3, and then
        // the same four exits the premonitions use.
        StaticResources.acciones.Add("añorar1", new Accion("es el tirano que gobierna, oprime y abusa de su poder", "es la tirana que gobierna, oprime y abusa de su poder", Situacion.Social, 0, true, "gobierna con tiranía"));
        StaticResources.acciones.Add("añorar2", new Accion("está dispuesto a salvar el reino", "está dispuesta a salvar el reino", Situacion.Enfrentamiento, 3, true, "está dispuesto a salvar el reino", "está dispuesta a salvar el reino"));
        StaticResources.acciones.Add("añorar3", new Accion("se convierte en el objetivo de", Situacion.Inspeccion, 4, false, "es el objetivo de"));

        // From here to 'desaparecer' are the eight endings. None of them receives followers below,
        // so each stays empty and EsFinalizador reports it as an ending. All eight are also copied
        // into accionesFinalizadoras at the end of the method.
        StaticResources.acciones.Add("irse", new Accion("se va", Situacion.Actividad, 3, true, "se ha ido"));
        StaticResources.acciones.Add("aceptar", new Accion("acepta y se despiden", Situacion.Inspeccion, 4, true, "se ha ido"));
        StaticResources.acciones.Add("despedirse", new Accion("se despide", Situacion.Social, 3, true, "se ha ido"));
        StaticResources.acciones.Add("escapar", new Accion("escapa", Situacion.Actividad, 5, true, "ha escapado"));
        StaticResources.acciones.Add("ser noqueado", new Accion("es noqueado", "es noqueada", Situacion.Enfrentamiento, 1, true, "sigue noqueado", "sigue noqueada"));
        // Gendered phrase 'acompañado de'/'acompañada de' with the shared continuation 'llega a
        // casa junto a'. Like the other endings, it never gets followers.
        StaticResources.acciones.Add("volverse juntos", new Accion("se vuelve a casa acompañado de", "se vuelve a casa acompañada de", Situacion.Social, 5, false, "llega a casa junto a"));
        StaticResources.acciones.Add("perder objetivo", new Accion("le pierde de vista y se va", Situacion.Inspeccion, 2, true, "se ha ido"));
        StaticResources.acciones.Add("desaparecer", new Accion("desaparece sin dejar rastro", Situacion.Social, 2, true, "ha desaparecido"));

        //Inspección
        StaticResources.acciones["acercarse"].AddEncadenantes(new Accion[] { StaticResources.acciones["desaparecer"], StaticResources.acciones["hablar"], StaticResources.acciones["ignorar"], StaticResources.acciones["estar feliz"] });

        //Social
        StaticResources.acciones["cita"].AddEncadenantes(new Accion[] { StaticResources.acciones["acercarse"], StaticResources.acciones["sonreir"], StaticResources.acciones["tontear"], StaticResources.acciones["estar feliz"], StaticResources.acciones["abrazar"], StaticResources.acciones["no dejar de mirar"] });
        // Each AddEncadenantes call appends to that node's own list. Every lookup returns the
        // object created above, so the 'ignorar' in this list is the same node that every other
        // list points to, and its followers apply wherever it is reached.
        StaticResources.acciones["hablar"].AddEncadenantes(new Accion[] { StaticResources.acciones["ignorar"], StaticResources.acciones["discutir"], StaticResources.acciones["tontear"], StaticResources.acciones["reir"], StaticResources.acciones["dar la razón"], StaticResources.acciones["bostezar"], StaticResources.acciones["seguir rollo"], StaticResources.acciones["mirar"], StaticResources.acciones["despedirse"], StaticResources.acciones["hacer foto"], StaticResources.acciones["aburrirse"], StaticResources.acciones["no dejar de mirar"] });
        StaticResources.acciones["disculparse"].AddEncadenantes(new Accion[] { StaticResources.acciones["perdonar"], StaticResources.acciones["aceptar"], StaticResources.acciones["sonreir"], StaticResources.acciones["relajarse"],StaticResources.acciones["mosquearse"], StaticResources.acciones["suspirar"], StaticResources.acciones["amenazar"], StaticResources.acciones["ignorar"], StaticResources.acciones["mandar a callar"], StaticResources.acciones["irse"], StaticResources.acciones["agradecer"] });
        StaticResources.acciones["abrazar"].AddEncadenantes(new Accion[] { StaticResources.acciones["sonreir"], StaticResources.acciones["reir"], StaticResources.acciones["relajarse"], StaticResources.acciones["suspirar"], StaticResources.acciones["tontear"], StaticResources.acciones["mirada asesina"], StaticResources.acciones["despedirse"], StaticResources.acciones["esquivar"], StaticResources.acciones["sorprenderse"], StaticResources.acciones["hacer foto"] });
        StaticResources.acciones["sonreir"].AddEncadenantes(new Accion[] { StaticResources.acciones["besar"], StaticResources.acciones["irse"], StaticResources.acciones["mirar"], StaticResources.acciones["despedirse"], StaticResources.acciones["piropo"], StaticResources.acciones["hacer foto"], StaticResources.acciones["estar feliz"], StaticResources.acciones["agradecer"], StaticResources.acciones["calmarse"], StaticResources.acciones["no dejar de mirar"], StaticResources.acciones["sentir algo"] });
        StaticResources.acciones["coger manos"].AddEncadenantes(new Accion[] { StaticResources.acciones["estar feliz"], StaticResources.acciones["besar"], StaticResources.acciones["mirar"], StaticResources.acciones["huir"], StaticResources.acciones["tontear"], StaticResources.acciones["aceptar tímidamente"], StaticResources.acciones["enfadarse"], StaticResources.acciones["bofetada"], StaticResources.acciones["sorprenderse"], StaticResources.acciones["no dejar de mirar"], StaticResources.acciones["sentir algo"], StaticResources.acciones["volverse juntos"] });
        StaticResources.acciones["mirar"].AddEncadenantes(new Accion[] { StaticResources.acciones["mosquearse"], StaticResources.acciones["bostezar"], StaticResources.acciones["irse"], StaticResources.acciones["esconderse"], StaticResources.acciones["huir"], StaticResources.acciones["intimidar"], StaticResources.acciones["flirtear"], StaticResources.acciones["sonreir"], StaticResources.acciones["callar"], StaticResources.acciones["permanecer quieto"], StaticResources.acciones["hacer foto"] });
        StaticResources.acciones["suspirar"].AddEncadenantes(new Accion[] { StaticResources.acciones["disculparse"], StaticResources.acciones["abrazar"], StaticResources.acciones["irse"], StaticResources.acciones["burlarse"], StaticResources.acciones["relajarse"], StaticResources.acciones["permanecer quieto"], StaticResources.acciones["calmarse"], StaticResources.acciones["sentir algo"] });
        // 'bostezar' lists itself among its followers, so a chain that follows this list can name
        // it twice in a row.
        StaticResources.acciones["bostezar"].AddEncadenantes(new Accion[] { StaticResources.acciones["desaparecer"], StaticResources.acciones["bostezar"], StaticResources.acciones["disculparse"], StaticResources.acciones["burlarse"], StaticResources.acciones["mosquearse"], StaticResources.acciones["enfadarse"], StaticResources.acciones["sonreir"], StaticResources.acciones["reir"], StaticResources.acciones["conversar"], StaticResources.acciones["calmarse"] });
        StaticResources.acciones["relajarse"].AddEncadenantes(new Accion[] { StaticResources.acciones["hablar"], StaticResources.acciones["irse"], StaticResources.acciones["ignorar"], StaticResources.acciones["conversar"], StaticResources.acciones["agradecer"], StaticResources.acciones["calmarse"], StaticResources.acciones["no dejar de mirar"] });

        // Mixes endings ('desaparecer', 'escapar') with ongoing actions. A chain from here can
        // therefore stop at once or continue through 'esconderse', 'forcejear' and similar nodes.
        StaticResources.acciones["perseguir"].AddEncadenantes(new Accion[] { StaticResources.acciones["desaparecer"], StaticResources.acciones["esconderse"], StaticResources.acciones["forcejear"], StaticResources.acciones["escapar"], StaticResources.acciones["ser capturado"], StaticResources.acciones["defenderse"], StaticResources.acciones["llorar"], StaticResources.acciones["esquivar"], StaticResources.acciones["cansarse"] });
        StaticResources.acciones["buscar"].AddEncadenantes(new Accion[] { StaticResources.acciones["desaparecer"], StaticResources.acciones["ser capturado"], StaticResources.acciones["escapar"], StaticResources.acciones["permanecer escondido"], StaticResources.acciones["tropezar"] });
        // A hiding node that can end the chain through 'irse' or 'perder objetivo', or continue
        // through 'encontrar' or 'acercarse con malicia'.
        StaticResources.acciones["permanecer escondido"].AddEncadenantes(new Accion[] { StaticResources.acciones["irse"], StaticResources.acciones["acercarse con malicia"], StaticResources.acciones["encontrar"], StaticResources.acciones["perder objetivo"], StaticResources.acciones["tropezar"], StaticResources.acciones["vengarse"] });
        StaticResources.acciones["ser capturado"].AddEncadenantes(new Accion[] { StaticResources.acciones["atacar"], StaticResources.acciones["amenazar"], StaticResources.acciones["intimidar"], StaticResources.acciones["burlarse"], StaticResources.acciones["reir"], StaticResources.acciones["gritar"], StaticResources.acciones["robar"], StaticResources.acciones["vengarse"] });
        StaticResources.acciones["burlarse"].AddEncadenantes(new Accion[] { StaticResources.acciones["llorar"], StaticResources.acciones["enfadarse"], StaticResources.acciones["gritar"], StaticResources.acciones["callar"], StaticResources.acciones["insultar"], StaticResources.acciones["golpear inesperadamente"], StaticResources.acciones["bofetada"], StaticResources.acciones["aceptar insulto"], StaticResources.acciones["permanecer quieto"], StaticResources.acciones["dar la razón"], StaticResources.acciones["carcajada"], StaticResources.acciones["sorprenderse"] });
        StaticResources.acciones["mosquearse"].AddEncadenantes(new Accion[] { StaticResources.acciones["ignorar"], StaticResources.acciones["abrazar"], StaticResources.acciones["perdonar"], StaticResources.acciones["hablar"], StaticResources.acciones["mirar"], StaticResources.acciones["sonreir"], StaticResources.acciones["sorprenderse"], StaticResources.acciones["bajar humos"] });
        StaticResources.acciones["encontrar"].AddEncadenantes(new Accion[] { StaticResources.acciones["ser capturado"], StaticResources.acciones["forcejear"], StaticResources.acciones["dialogar"],StaticResources.acciones["sorprenderse"], StaticResources.acciones["darse cuenta"] });
        StaticResources.acciones["seguir rollo"].AddEncadenantes(new Accion[] { StaticResources.acciones["besar"], StaticResources.acciones["tontear"], StaticResources.acciones["piropo"], StaticResources.acciones["reir"], StaticResources.acciones["sonreir"], StaticResources.acciones["hacer foto"], StaticResources.acciones["agradecer"] });

        //Enfrentamiento
        StaticResources.acciones["huir"].AddEncadenantes(new Accion[] { StaticResources.acciones["perseguir"], StaticResources.acciones["permanecer quieto"], StaticResources.acciones["cansarse"] });
        StaticResources.acciones["permanecer quieto"].AddEncadenantes(new Accion[] { StaticResources.acciones["irse"], StaticResources.acciones["bostezar"], StaticResources.acciones["sorprenderse"], StaticResources.acciones["nervioso"] });
        StaticResources.acciones["esconderse"].AddEncadenantes(new Accion[] { StaticResources.acciones["acercarse con malicia"], StaticResources.acciones["buscar"], StaticResources.acciones["perder objetivo"], StaticResources.acciones["encontrar"] });
        // The longest fan-out in this block. It spans escalation ('pelear', 'abalanzarse'),
        // retreat ('huir') and calming ('dar la razón'), and includes no ending.
        StaticResources.acciones["insultar"].AddEncadenantes(new Accion[] { StaticResources.acciones["enfadarse"], StaticResources.acciones["pelear"], StaticResources.acciones["devolver insulto"], StaticResources.acciones["llorar"], StaticResources.acciones["mandar a callar"], StaticResources.acciones["ignorar"], StaticResources.acciones["gritar"], StaticResources.acciones["mirada asesina"], StaticResources.acciones["dar la razón"], StaticResources.acciones["aceptar insulto"], StaticResources.acciones["golpear inesperadamente"], StaticResources.acciones["defenderse"], StaticResources.acciones["huir"], StaticResources.acciones["amenazar"], StaticResources.acciones["abalanzarse"], StaticResources.acciones["bofetada"], StaticResources.acciones["bostezar"], StaticResources.acciones["vengarse"] });
        StaticResources.acciones["discutir"].AddEncadenantes(new Accion[] { StaticResources.acciones["enfadarse"], StaticResources.acciones["insultar"], StaticResources.acciones["ignorar"], StaticResources.acciones["besar"], StaticResources.acciones["gritar"], StaticResources.acciones["defenderse"], StaticResources.acciones["amenazar"], StaticResources.acciones["irse"], StaticResources.acciones["burlarse"], StaticResources.acciones["dialogar"], StaticResources.acciones["callar"], StaticResources.acciones["suspirar"], StaticResources.acciones["bofetada"], StaticResources.acciones["dar la razón"], StaticResources.acciones["despedirse"], StaticResources.acciones["robar"]});
        StaticResources.acciones["pelear"].AddEncadenantes(new Accion[] { StaticResources.acciones["huir"], StaticResources.acciones["atacar"], StaticResources.acciones["rendirse"], StaticResources.acciones["dialogar"], StaticResources.acciones["esconderse"], StaticResources.acciones["forcejear"], StaticResources.acciones["defenderse"], StaticResources.acciones["intimidar"], StaticResources.acciones["abalanzarse"], StaticResources.acciones["robar"], StaticResources.acciones["nervioso"]});
        StaticResources.acciones["enfadarse"].AddEncadenantes(new Accion[] { StaticResources.acciones["tranquilizar"], StaticResources.acciones["disculparse"], StaticResources.acciones["dar la razón"], StaticResources.acciones["perdonar"], StaticResources.acciones["callar"], StaticResources.acciones["ignorar"], StaticResources.acciones["burlarse"], StaticResources.acciones["insultar"], StaticResources.acciones["besar"], StaticResources.acciones["insultar"], StaticResources.acciones["besar"], StaticResources.acciones["irse"], StaticResources.acciones["dialogar"], StaticResources.acciones["piropo"], StaticResources.acciones["forcejear"], StaticResources.acciones["bofetada"], StaticResources.acciones["despedirse"], StaticResources.acciones["bajar humos"] });
        StaticResources.acciones["devolver insulto"].AddEncadenantes(new Accion[] { StaticResources.acciones["pelear"], StaticResources.acciones["mirada asesina"], StaticResources.acciones["gritar"], StaticResources.acciones["insultar"], StaticResources.acciones["aceptar insulto"], StaticResources.acciones["golpear inesperadamente"], StaticResources.acciones["abalanzarse"], StaticResources.acciones["amenazar"], StaticResources.acciones["ignorar"], StaticResources.acciones["mandar a callar"], StaticResources.acciones["atacar"], StaticResources.acciones["intimidar"], StaticResources.acciones["rendirse"], StaticResources.acciones["callar"], StaticResources.acciones["llorar"], StaticResources.acciones["suspirar"], StaticResources.acciones["forcejear"], StaticResources.acciones["despedirse"]});
        StaticResources.acciones["mirada asesina"].AddEncadenantes(new Accion[] { StaticResources.acciones["enfadarse"], StaticResources.acciones["ignorar"], StaticResources.acciones["irse"], StaticResources.acciones["insultar"], StaticResources.acciones["intimidar"], StaticResources.acciones["amenazar"], StaticResources.acciones["tranquilizar"], StaticResources.acciones["disculparse"], StaticResources.acciones["perdonar"], StaticResources.acciones["permanecer quieto"], StaticResources.acciones["despedirse"], StaticResources.acciones["burlarse"], StaticResources.acciones["darse cuenta"] });
        StaticResources.acciones["mandar a callar"].AddEncadenantes(new Accion[] { StaticResources.acciones["amenazar"], StaticResources.acciones["ignorar"], StaticResources.acciones["golpear inesperadamente"], StaticResources.acciones["enfadarse"], StaticResources.acciones["insultar"], StaticResources.acciones["besar"], StaticResources.acciones["discutir"], StaticResources.acciones["pelear"], StaticResources.acciones["irse"], StaticResources.acciones["rendirse"], StaticResources.acciones["callar"], StaticResources.acciones["bofetada"], StaticResources.acciones["aceptar"], StaticResources.acciones["huir"], StaticResources.acciones["permanecer quieto"], StaticResources.acciones["dar la razón"], StaticResources.acciones["sorprenderse"] });
        StaticResources.acciones["gritar"].AddEncadenantes(new Accion[] { StaticResources.acciones["amenazar"], StaticResources.acciones["tranquilizar"], StaticResources.acciones["discutir"], StaticResources.acciones["mandar a callar"], StaticResources.acciones["llorar"], StaticResources.acciones["suspirar"], StaticResources.acciones["atacar"], StaticResources.acciones["intimidar"], StaticResources.acciones["ignorar"], StaticResources.acciones["mirada asesina"], StaticResources.acciones["pelear"], StaticResources.acciones["bofetada"], StaticResources.acciones["bajar humos"] });

        //Social
        StaticResources.acciones["ignorar"].AddEncadenantes(new Accion[] { StaticResources.acciones["irse"], StaticResources.acciones["callar"], StaticResources.acciones["burlarse"], StaticResources.acciones["suspirar"],
            StaticResources.acciones["relajarse"], StaticResources.acciones["bostezar"], StaticResources.acciones["llorar"], StaticResources.acciones["mosquearse"],StaticResources.acciones["permanecer quieto"], StaticResources.acciones["robar"], StaticResources.acciones["aburrirse"]});
        StaticResources.acciones["callar"].AddEncadenantes(new Accion[] { StaticResources.acciones["irse"], StaticResources.acciones["suspirar"], StaticResources.acciones["llorar"], StaticResources.acciones["relajarse"],StaticResources.acciones["disculparse"], StaticResources.acciones["dialogar"], StaticResources.acciones["besar"], StaticResources.acciones["mirar"], StaticResources.acciones["permanecer quieto"], StaticResources.acciones["conversar"], StaticResources.acciones["aburrirse"]});
        StaticResources.acciones["perdonar"].AddEncadenantes(new Accion[] { StaticResources.acciones["enfadarse"], StaticResources.acciones["aceptar tímidamente"], StaticResources.acciones["relajarse"], StaticResources.acciones["suspirar"], StaticResources.acciones["irse"], StaticResources.acciones["bofetada"], StaticResources.acciones["mirar"], StaticResources.acciones["sonreir"], StaticResources.acciones["coger manos"], StaticResources.acciones["aceptar"], StaticResources.acciones["despedirse"], StaticResources.acciones["carcajada"], StaticResources.acciones["calmarse"]});
        StaticResources.acciones["dar la razón"].AddEncadenantes(new Accion[] { StaticResources.acciones["irse"], StaticResources.acciones["ignorar"], StaticResources.acciones["aceptar"], StaticResources.acciones["reir"], StaticResources.acciones["mosquearse"], StaticResources.acciones["abrazar"], StaticResources.acciones["mirar"], StaticResources.acciones["sonreir"], StaticResources.acciones["permanecer quieto"], StaticResources.acciones["calmarse"]});
        StaticResources.acciones["llorar"].AddEncadenantes(new Accion[] { StaticResources.acciones["tranquilizar"], StaticResources.acciones["suspirar"], StaticResources.acciones["dialogar"], StaticResources.acciones["ignorar"], StaticResources.acciones["burlarse"], StaticResources.acciones["irse"], StaticResources.acciones["perdonar"], StaticResources.acciones["callar"], StaticResources.acciones["disculparse"], StaticResources.acciones["abrazar"], StaticResources.acciones["dar la razón"], StaticResources.acciones["coger manos"], StaticResources.acciones["nervioso"] });
        StaticResources.acciones["rechazar beso"].AddEncadenantes(new Accion[] { StaticResources.acciones["mosquearse"], StaticResources.acciones["perdonar"], StaticResources.acciones["suspirar"], StaticResources.acciones["tontear"], StaticResources.acciones["ruborizarse"], StaticResources.acciones["disculparse"], StaticResources.acciones["huir"], StaticResources.acciones["abrazar"], StaticResources.acciones["permanecer quieto"], StaticResources.acciones["despedirse"], StaticResources.acciones["sorprenderse"]});
        StaticResources.acciones["aceptar tímidamente"].AddEncadenantes(new Accion[] { StaticResources.acciones["besar"], StaticResources.acciones["abrazar"], StaticResources.acciones["mosquearse"], StaticResources.acciones["irse"], StaticResources.acciones["sonreir"], StaticResources.acciones["coger manos"], StaticResources.acciones["agradecer"], StaticResources.acciones["no dejar de mirar"] });
        StaticResources.acciones["ruborizarse"].AddEncadenantes(new Accion[] { StaticResources.acciones["reir"], StaticResources.acciones["burlarse"], StaticResources.acciones["piropo"], StaticResources.acciones["besar"], StaticResources.acciones["tontear"], StaticResources.acciones["mirar"], StaticResources.acciones["sonreir"], StaticResources.acciones["coger manos"] });
        StaticResources.acciones["flirtear"].AddEncadenantes(new Accion[] { StaticResources.acciones["mandar a callar"], StaticResources.acciones["huir"], StaticResources.acciones["bofetada"], StaticResources.acciones["irse"], StaticResources.acciones["reir"], StaticResources.acciones["aceptar tímidamente"], StaticResources.acciones["ruborizarse"], StaticResources.acciones["seguir rollo"], StaticResources.acciones["tontear"], StaticResources.acciones["mirar"], StaticResources.acciones["ignorar"], StaticResources.acciones["mirada asesina"], StaticResources.acciones["besar"], StaticResources.acciones["despedirse"]});
        StaticResources.acciones["tontear"].AddEncadenantes(new Accion[] { StaticResources.acciones["flirtear"], StaticResources.acciones["reir"], StaticResources.acciones["burlarse"], StaticResources.acciones["seguir rollo"], StaticResources.acciones["piropo"], StaticResources.acciones["besar"], StaticResources.acciones["suspirar"], StaticResources.acciones["abrazar"], StaticResources.acciones["sonreir"], StaticResources.acciones["coger manos"], StaticResources.acciones["callar"], StaticResources.acciones["ignorar"], StaticResources.acciones["hacer foto"], StaticResources.acciones["volverse juntos"] });
        StaticResources.acciones["besar"].AddEncadenantes(new Accion[] { StaticResources.acciones["rechazar beso"], StaticResources.acciones["estar feliz"], StaticResources.acciones["aceptar tímidamente"], StaticResources.acciones["disculparse"], StaticResources.acciones["bofetada"], StaticResources.acciones["enfadarse"], StaticResources.acciones["ruborizarse"],
            StaticResources.acciones["sonreir"], StaticResources.acciones["coger manos"], StaticResources.acciones["esquivar"], StaticResources.acciones["sentir algo"], StaticResources.acciones["volverse juntos"] });
        StaticResources.acciones["aceptar insulto"].AddEncadenantes(new Accion[] { StaticResources.acciones["carcajada"], StaticResources.acciones["burlarse"], StaticResources.acciones["irse"], StaticResources.acciones["mosquearse"], StaticResources.acciones["calmarse"], StaticResources.acciones["dar la razón"], StaticResources.acciones["suspirar"], StaticResources.acciones["despedirse"] });
        StaticResources.acciones["piropo"].AddEncadenantes(new Accion[] { StaticResources.acciones["bofetada"], StaticResources.acciones["tontear"], StaticResources.acciones["flirtear"], StaticResources.acciones["ruborizarse"], StaticResources.acciones["mirada asesina"], StaticResources.acciones["mosquearse"],StaticResources.acciones["aceptar tímidamente"], StaticResources.acciones["reir"], StaticResources.acciones["dar la razón"], StaticResources.acciones["sonreir"], StaticResources.acciones["irse"]});
        StaticResources.acciones["reir"].AddEncadenantes(new Accion[] { StaticResources.acciones["estar feliz"], StaticResources.acciones["hablar"], StaticResources.acciones["abrazar"], StaticResources.acciones["mirar"], StaticResources.acciones["tontear"], StaticResources.acciones["besar"], StaticResources.acciones["piropo"],
            StaticResources.acciones["relajarse"], StaticResources.acciones["sonreir"], StaticResources.acciones["coger manos"], StaticResources.acciones["hacer foto"], StaticResources.acciones["agradecer"], StaticResources.acciones["no dejar de mirar"], StaticResources.acciones["despedirse"], StaticResources.acciones["volverse juntos"]});
        // Reaches two endings, 'aceptar' and 'ser noqueado', among thirteen followers. The other
        // followers keep the confrontation going.
        StaticResources.acciones["rendirse"].AddEncadenantes(new Accion[] { StaticResources.acciones["aceptar"], StaticResources.acciones["burlarse"], StaticResources.acciones["atacar"], StaticResources.acciones["ignorar"], StaticResources.acciones["intimidar"], StaticResources.acciones["abalanzarse"], StaticResources.acciones["mirar"], StaticResources.acciones["mandar a callar"], StaticResources.acciones["pelear"], StaticResources.acciones["carcajada"], StaticResources.acciones["despedirse"], StaticResources.acciones["ser noqueado"], StaticResources.acciones["irse"] });
        StaticResources.acciones["dialogar"].AddEncadenantes(new Accion[] { StaticResources.acciones["hablar"], StaticResources.acciones["atacar"], StaticResources.acciones["intimidar"], StaticResources.acciones["mosquearse"], StaticResources.acciones["mandar a callar"], StaticResources.acciones["enfadarse"], StaticResources.acciones["carcajada"], StaticResources.acciones["conversar"], StaticResources.acciones["calmarse"], StaticResources.acciones["vengarse"] });
        StaticResources.acciones["tranquilizar"].AddEncadenantes(new Accion[] { StaticResources.acciones["calmarse"], StaticResources.acciones["mirar"], StaticResources.acciones["discutir"], StaticResources.acciones["bostezar"], StaticResources.acciones["suspirar"], StaticResources.acciones["permanecer quieto"], StaticResources.acciones["enfadarse"], StaticResources.acciones["aceptar"], StaticResources.acciones["amenazar"], StaticResources.acciones["nervioso"], StaticResources.acciones["agradecer"], StaticResources.acciones["vengarse"] });
        StaticResources.acciones["defenderse"].AddEncadenantes(new Accion[] { StaticResources.acciones["atacar"], StaticResources.acciones["abalanzarse"], StaticResources.acciones["forcejear"], StaticResources.acciones["rendirse"] });
        StaticResources.acciones["intimidar"].AddEncadenantes(new Accion[] { StaticResources.acciones["huir"], StaticResources.acciones["esconderse"], StaticResources.acciones["tranquilizar"], StaticResources.acciones["defenderse"], StaticResources.acciones["rendirse"], StaticResources.acciones["permanecer quieto"], StaticResources.acciones["irse"], StaticResources.acciones["nervioso"]});
        StaticResources.acciones["bofetada"].AddEncadenantes(new Accion[] { StaticResources.acciones["mirar"], StaticResources.acciones["callar"], StaticResources.acciones["llorar"], StaticResources.acciones["ruborizarse"], StaticResources.acciones["irse"], StaticResources.acciones["enfadarse"], StaticResources.acciones["despedirse"], StaticResources.acciones["esquivar"], StaticResources.acciones["sorprenderse"], StaticResources.acciones["no dejar de mirar"] });

        StaticResources.acciones["atacar"].AddEncadenantes(new Accion[] { StaticResources.acciones["defenderse"], StaticResources.acciones["rendirse"], StaticResources.acciones["esconderse"], StaticResources.acciones["forcejear"], StaticResources.acciones["pelear"], StaticResources.acciones["ser noqueado"], StaticResources.acciones["dialogar"], StaticResources.acciones["esquivar"], StaticResources.acciones["darse cuenta"], StaticResources.acciones["vengarse"], StaticResources.acciones["llorar"] });
        StaticResources.acciones["forcejear"].AddEncadenantes(new Accion[] { StaticResources.acciones["atacar"], StaticResources.acciones["defenderse"], StaticResources.acciones["huir"], StaticResources.acciones["ser capturado"], StaticResources.acciones["cansarse"] });
        StaticResources.acciones["golpear inesperadamente"].AddEncadenantes(new Accion[] { StaticResources.acciones["ser noqueado"], StaticResources.acciones["defenderse"], StaticResources.acciones["esquivar"], StaticResources.acciones["vengarse"] });
        StaticResources.acciones["abalanzarse"].AddEncadenantes(new Accion[] { StaticResources.acciones["defenderse"], StaticResources.acciones["huir"], StaticResources.acciones["llorar"], StaticResources.acciones["esquivar"], StaticResources.acciones["darse cuenta"]});
        StaticResources.acciones["amenazar"].AddEncadenantes(new Accion[] { StaticResources.acciones["golpear inesperadamente"], StaticResources.acciones["atacar"], StaticResources.acciones["dialogar"], StaticResources.acciones["tranquilizar"], StaticResources.acciones["insultar"], StaticResources.acciones["gritar"], StaticResources.acciones["bofetada"], StaticResources.acciones["bajar humos"], StaticResources.acciones["nervioso"] });

        StaticResources.acciones["carcajada"].AddEncadenantes(new Accion[] { StaticResources.acciones["enfadarse"], StaticResources.acciones["gritar"],StaticResources.acciones["reir"], StaticResources.acciones["perdonar"],
            StaticResources.acciones["calmarse"], StaticResources.acciones["mosquearse"], StaticResources.acciones["irse"] });
        StaticResources.acciones["esquivar"].AddEncadenantes(new Accion[] { StaticResources.acciones["enfadarse"], StaticResources.acciones["gritar"], StaticResources.acciones["mirada asesina"], StaticResources.acciones["abalanzarse"],
            StaticResources.acciones["insultar"], StaticResources.acciones["amenazar"], StaticResources.acciones["nervioso"] });
        // 'conversar' is a starter and is also a follower of several nodes, such as 'bostezar' and
        // 'relajarse', so it can appear in the middle of a story as well as at its start.
        StaticResources.acciones["conversar"].AddEncadenantes(new Accion[] { StaticResources.acciones["ignorar"], StaticResources.acciones["hablar"], StaticResources.acciones["mirar"], StaticResources.acciones["tontear"], StaticResources.acciones["discutir"] });

        // 'tropezar' is both a starter and a follower of 'buscar', 'permanecer escondido' and
        // 'salir de casa con furia'. All of these lead to the same four followers.
        StaticResources.acciones["tropezar"].AddEncadenantes(new Accion[] { StaticResources.acciones["conversar"], StaticResources.acciones["disculparse"], StaticResources.acciones["insultar"], StaticResources.acciones["discutir"] });
        StaticResources.acciones["robar"].AddEncadenantes(new Accion[] { StaticResources.acciones["darse cuenta"], StaticResources.acciones["huir"], StaticResources.acciones["atacar"], StaticResources.acciones["perder objetivo"], StaticResources.acciones["escapar"] });
        // Fan-out of six. Whichever pesadilla is picked, the chain then has only 'salir de casa
        // con furia' as its next step.
        StaticResources.acciones["dormirse y pesadilla"].AddEncadenantes(new Accion[] { StaticResources.acciones["pesadilla1"], StaticResources.acciones["pesadilla2"],StaticResources.acciones["pesadilla3"], StaticResources.acciones["pesadilla4"],
            StaticResources.acciones["pesadilla5"], StaticResources.acciones["pesadilla6"] });
        // Where the pesadilla, premonicion and añorar branches rejoin the general graph. None of
        // these five followers is an ending.
        StaticResources.acciones["salir de casa con furia"].AddEncadenantes(new Accion[] { StaticResources.acciones["darse cuenta"], StaticResources.acciones["esconderse"], StaticResources.acciones["tropezar"], StaticResources.acciones["huir"], StaticResources.acciones["nervioso"]});
        // Followers of the plain 'salir de casa' starter. They differ from those of 'salir de casa
        // con furia', which is a separate node.
        StaticResources.acciones["salir de casa"].AddEncadenantes(new Accion[] { StaticResources.acciones["acercarse"], StaticResources.acciones["tropezar"], StaticResources.acciones["conversar"], StaticResources.acciones["robar"], StaticResources.acciones["mirar"]});
        StaticResources.acciones["sorprenderse"].AddEncadenantes(new Accion[] { StaticResources.acciones["perdonar"], StaticResources.acciones["dialogar"], StaticResources.acciones["hablar"], StaticResources.acciones["callar"], StaticResources.acciones["mandar a callar"]});
        StaticResources.acciones["bajar humos"].AddEncadenantes(new Accion[] { StaticResources.acciones["relajarse"], StaticResources.acciones["suspirar"], StaticResources.acciones["gritar"], StaticResources.acciones["mandar a callar"], StaticResources.acciones["insultar"], StaticResources.acciones["abrazar"], StaticResources.acciones["irse"]});
        // 'hacer foto' can move to either photo outcome, or end directly through 'despedirse'.
        StaticResources.acciones["hacer foto"].AddEncadenantes(new Accion[] { StaticResources.acciones["foto borrosa"], StaticResources.acciones["foto bonita"], StaticResources.acciones["despedirse"]});
        StaticResources.acciones["foto borrosa"].AddEncadenantes(new Accion[] { StaticResources.acciones["nervioso"], StaticResources.acciones["perdonar"], StaticResources.acciones["suspirar"], StaticResources.acciones["mirar"], StaticResources.acciones["mosquearse"], StaticResources.acciones["sonreir"], StaticResources.acciones["reir"], StaticResources.acciones["carcajada"], StaticResources.acciones["aburrirse"], StaticResources.acciones["despedirse"]});
        StaticResources.acciones["foto bonita"].AddEncadenantes(new Accion[] { StaticResources.acciones["estar feliz"], StaticResources.acciones["sonreir"], StaticResources.acciones["coger manos"], StaticResources.acciones["reir"], StaticResources.acciones["tontear"], StaticResources.acciones["sentir algo"], StaticResources.acciones["mirar"], StaticResources.acciones["piropo"], StaticResources.acciones["agradecer"], StaticResources.acciones["volverse juntos"]});
        StaticResources.acciones["estar feliz"].AddEncadenantes(new Accion[] { StaticResources.acciones["besar"], StaticResources.acciones["sentir algo"], StaticResources.acciones["no dejar de mirar"], StaticResources.acciones["piropo"], StaticResources.acciones["hacer foto"], StaticResources.acciones["agradecer"], StaticResources.acciones["volverse juntos"]});
        StaticResources.acciones["cansarse"].AddEncadenantes(new Accion[] { StaticResources.acciones["desaparecer"], StaticResources.acciones["dialogar"], StaticResources.acciones["suspirar"], StaticResources.acciones["tranquilizar"], StaticResources.acciones["permanecer quieto"], StaticResources.acciones["atacar"], StaticResources.acciones["mirar"], StaticResources.acciones["rendirse"], StaticResources.acciones["irse"]});
        StaticResources.acciones["aburrirse"].AddEncadenantes(new Accion[] { StaticResources.acciones["ignorar"], StaticResources.acciones["suspirar"], StaticResources.acciones["mandar a callar"], StaticResources.acciones["perdonar"], StaticResources.acciones["desviar mirada"], StaticResources.acciones["dar la razón"], StaticResources.acciones["enfadarse"], StaticResources.acciones["hablar"], StaticResources.acciones["hacer foto"], StaticResources.acciones["irse"], StaticResources.acciones["despedirse"]});
        StaticResources.acciones["nervioso"].AddEncadenantes(new Accion[] { StaticResources.acciones["reir"], StaticResources.acciones["hablar"], StaticResources.acciones["callar"], StaticResources.acciones["tranquilizar"], StaticResources.acciones["flirtear"], StaticResources.acciones["bofetada"], StaticResources.acciones["mirar"], StaticResources.acciones["calmarse"], StaticResources.acciones["irse"], StaticResources.acciones["llorar"], StaticResources.acciones["robar"]});
        StaticResources.acciones["agradecer"].AddEncadenantes(new Accion[] { StaticResources.acciones["aceptar"], StaticResources.acciones["piropo"], StaticResources.acciones["sonreir"], StaticResources.acciones["calmarse"], StaticResources.acciones["desviar mirada"], StaticResources.acciones["no dejar de mirar"], StaticResources.acciones["hacer foto"],
        StaticResources.acciones["ruborizarse"], StaticResources.acciones["no dejar de mirar"], StaticResources.acciones["irse"]});
        // The trailing comma inside the array initializer is allowed in C# and adds no element, so
        // this list has six entries.
        StaticResources.acciones["calmarse"].AddEncadenantes(new Accion[] { StaticResources.acciones["hablar"], StaticResources.acciones["disculparse"], StaticResources.acciones["abrazar"], StaticResources.acciones["sonreir"],StaticResources.acciones["permanecer quieto"],
        StaticResources.acciones["despedirse"], });
        StaticResources.acciones["darse cuenta"].AddEncadenantes(new Accion[] { StaticResources.acciones["forcejear"], StaticResources.acciones["perseguir"], StaticResources.acciones["amenazar"], StaticResources.acciones["disculparse"]
                });
        // Three followers, one of which, 'escapar', is an ending.
        StaticResources.acciones["no dejar de mirar"].AddEncadenantes(new Accion[] { StaticResources.acciones["ruborizarse"], StaticResources.acciones["desviar mirada"], StaticResources.acciones["escapar"] });
        StaticResources.acciones["vengarse"].AddEncadenantes(new Accion[] { StaticResources.acciones["bajar humos"], StaticResources.acciones["huir"], StaticResources.acciones["discutir"], StaticResources.acciones["pelear"],
            StaticResources.acciones["ignorar"], StaticResources.acciones["mirada asesina"], StaticResources.acciones["escapar"], StaticResources.acciones["ser noqueado"] });
        StaticResources.acciones["sentir algo"].AddEncadenantes(new Accion[] { StaticResources.acciones["ruborizarse"], StaticResources.acciones["besar"], StaticResources.acciones["hacer foto"], StaticResources.acciones["reir"], StaticResources.acciones["aceptar tímidamente"],
            StaticResources.acciones["abrazar"], StaticResources.acciones["sorprenderse"]});
        StaticResources.acciones["desviar mirada"].AddEncadenantes(new Accion[] { StaticResources.acciones["desaparecer"], StaticResources.acciones["ignorar"], StaticResources.acciones["callar"], StaticResources.acciones["amenazar"], StaticResources.acciones["coger manos"],
            StaticResources.acciones["burlarse"], StaticResources.acciones["bostezar"], StaticResources.acciones["despedirse"]});

        //Acciones finales de sucesos
        StaticResources.acciones["pesadilla1"].AddEncadenantes(new Accion[] { StaticResources.acciones["salir de casa con furia"] });
        // Each pesadilla gets the same single follower, so the branch converges no matter which
        // one was reached.
        StaticResources.acciones["pesadilla2"].AddEncadenantes(new Accion[] { StaticResources.acciones["salir de casa con furia"] });
        StaticResources.acciones["pesadilla3"].AddEncadenantes(new Accion[] { StaticResources.acciones["salir de casa con furia"] });
        StaticResources.acciones["pesadilla4"].AddEncadenantes(new Accion[] { StaticResources.acciones["salir de casa con furia"] });
        StaticResources.acciones["pesadilla5"].AddEncadenantes(new Accion[] { StaticResources.acciones["salir de casa con furia"] });
        StaticResources.acciones["pesadilla6"].AddEncadenantes(new Accion[] { StaticResources.acciones["salir de casa con furia"] });

        // Same five followers as 'encontrar'. 'acercarse con malicia' is reached from 'permanecer
        // escondido', 'esconderse', every premonicion, 'gamberrada3' and 'añorar3'.
        StaticResources.acciones["acercarse con malicia"].AddEncadenantes(new Accion[] { StaticResources.acciones["ser capturado"], StaticResources.acciones["forcejear"], StaticResources.acciones["dialogar"], StaticResources.acciones["sorprenderse"], StaticResources.acciones["darse cuenta"]});
        // 'secreto' leads only to 'secreto1'. The path is secreto, secreto1, one of the three map
        // outcomes, then 'secreto2' or 'secreto3', then the general graph.
        StaticResources.acciones["secreto"].AddEncadenantes(new Accion[] { StaticResources.acciones["secreto1"] });
        // 'gamberrada' leads only to 'gamberrada1', which offers 'gamberrada2' (leading to
        // 'perseguir') or 'gamberrada3'.
        StaticResources.acciones["gamberrada"].AddEncadenantes(new Accion[] { StaticResources.acciones["gamberrada1"] });
        

        //Premoniciones
        StaticResources.acciones["premonicion"].AddEncadenantes(new Accion[] { StaticResources.acciones["premonicion1"], StaticResources.acciones["premonicion2"], StaticResources.acciones["premonicion3"], StaticResources.acciones["premonicion4"]});
        // Fixed opening: 'escoltar' leads to 'escoltar1', which leads to 'escoltar2', whose seven
        // followers include the ending 'aceptar'.
        StaticResources.acciones["escoltar"].AddEncadenantes(new Accion[] { StaticResources.acciones["escoltar1"] });
        // Four fixed steps: hada, hada1, hada2, hada3, hada4. Only then does the chain branch,
        // into 'desaparecer', 'sonreir' or 'aceptar tímidamente'.
        StaticResources.acciones["hada"].AddEncadenantes(new Accion[] { StaticResources.acciones["hada1"] });
        // Two outcomes with opposite tone: 'separación1' leads to attacks and 'separación2' to
        // friendly actions.
        StaticResources.acciones["separación"].AddEncadenantes(new Accion[] { StaticResources.acciones["separación1"], StaticResources.acciones["separación2"] });
        StaticResources.acciones["añorar"].AddEncadenantes(new Accion[] { StaticResources.acciones["añorar1"] });

        //SALIDA PREMONICIONES----------------------------------------------------
        StaticResources.acciones["premonicion1"].AddEncadenantes(new Accion[] { StaticResources.acciones["salir de casa con furia"], StaticResources.acciones["acercarse con malicia"], StaticResources.acciones["vengarse"],StaticResources.acciones["buscar"] });
        // Each premonicion has the same four exits. Changing one of these lines without the others
        // would make the premonitions diverge.
        StaticResources.acciones["premonicion2"].AddEncadenantes(new Accion[] { StaticResources.acciones["salir de casa con furia"], StaticResources.acciones["acercarse con malicia"], StaticResources.acciones["vengarse"], StaticResources.acciones["buscar"] });
        StaticResources.acciones["premonicion3"].AddEncadenantes(new Accion[] { StaticResources.acciones["salir de casa con furia"], StaticResources.acciones["acercarse con malicia"], StaticResources.acciones["vengarse"], StaticResources.acciones["buscar"] });
        StaticResources.acciones["premonicion4"].AddEncadenantes(new Accion[] { StaticResources.acciones["salir de casa con furia"], StaticResources.acciones["acercarse con malicia"],StaticResources.acciones["vengarse"], StaticResources.acciones["buscar"] });

        //SALIDAS SECRETOS--------------------------------------------------------
        StaticResources.acciones["secreto1"].AddEncadenantes(new Accion[] { StaticResources.acciones["secretoTesoro"], StaticResources.acciones["secretoGema"],
            StaticResources.acciones["secretoPluma"]});

        // Identical follower list to 'robar', including the endings 'perder objetivo' and
        // 'escapar'.
        StaticResources.acciones["secreto2"].AddEncadenantes(new Accion[] { StaticResources.acciones["darse cuenta"], StaticResources.acciones["huir"], StaticResources.acciones["atacar"], StaticResources.acciones["perder objetivo"], StaticResources.acciones["escapar"] });
        StaticResources.acciones["secreto3"].AddEncadenantes(new Accion[] { StaticResources.acciones["conversar"], StaticResources.acciones["mosquearse"] });

        // The three map outcomes share the pair 'secreto2' and 'secreto3', so the found object
        // changes only the text shown at that step.
        StaticResources.acciones["secretoGema"].AddEncadenantes(new Accion[] { StaticResources.acciones["secreto2"], StaticResources.acciones["secreto3"] });
        StaticResources.acciones["secretoTesoro"].AddEncadenantes(new Accion[] { StaticResources.acciones["secreto2"], StaticResources.acciones["secreto3"] });
        StaticResources.acciones["secretoPluma"].AddEncadenantes(new Accion[] { StaticResources.acciones["secreto2"], StaticResources.acciones["secreto3"] });

        //SALIDAS GAMBERRADAS-----------------------------------------------------
        StaticResources.acciones["gamberrada1"].AddEncadenantes(new Accion[] { StaticResources.acciones["gamberrada2"],StaticResources.acciones["gamberrada3"]});
        // Single follower. 'gamberrada2' always moves on to 'perseguir'.
        StaticResources.acciones["gamberrada2"].AddEncadenantes(new Accion[] { StaticResources.acciones["perseguir"]});
        StaticResources.acciones["gamberrada3"].AddEncadenantes(new Accion[] { StaticResources.acciones["acercarse con malicia"], StaticResources.acciones["amenazar"], StaticResources.acciones["dialogar"]});


        //Principio cuento
        StaticResources.acciones["escoltar1"].AddEncadenantes(new Accion[] { StaticResources.acciones["escoltar2"]});
        // Seven followers. 'aceptar' ends the story at once, while the others continue through the
        // Social and Actividad nodes.
        StaticResources.acciones["escoltar2"].AddEncadenantes(new Accion[] { StaticResources.acciones["aceptar"], StaticResources.acciones["acercarse"], StaticResources.acciones["no dejar de mirar"], StaticResources.acciones["hablar"],
            StaticResources.acciones["mirar"], StaticResources.acciones["sonreir"], StaticResources.acciones["aceptar tímidamente"]
        });

        StaticResources.acciones["hada1"].AddEncadenantes(new Accion[] { StaticResources.acciones["hada2"] });
        // Single-follower links keep the 'hada' scene in fixed order until 'hada4'.
        StaticResources.acciones["hada2"].AddEncadenantes(new Accion[] { StaticResources.acciones["hada3"] });
        StaticResources.acciones["hada3"].AddEncadenantes(new Accion[] { StaticResources.acciones["hada4"] });
        StaticResources.acciones["hada4"].AddEncadenantes(new Accion[] { StaticResources.acciones["desaparecer"], StaticResources.acciones["sonreir"], StaticResources.acciones["aceptar tímidamente"]});

        // Three attack followers. Each is a transitive combat action with its own follower list
        // defined above.
        StaticResources.acciones["separación1"].AddEncadenantes(new Accion[] { StaticResources.acciones["golpear inesperadamente"], StaticResources.acciones["abalanzarse"], StaticResources.acciones["atacar"]});
        StaticResources.acciones["separación2"].AddEncadenantes(new Accion[] { StaticResources.acciones["no dejar de mirar"], StaticResources.acciones["abrazar"], StaticResources.acciones["acercarse"], StaticResources.acciones["piropo"]});

        StaticResources.acciones["añorar1"].AddEncadenantes(new Accion[] { StaticResources.acciones["añorar2"] });
        StaticResources.acciones["añorar2"].AddEncadenantes(new Accion[] { StaticResources.acciones["añorar3"] });
        // Same four exits as every premonicion, so the añorar branch ends up in the same places.
        StaticResources.acciones["añorar3"].AddEncadenantes(new Accion[] { StaticResources.acciones["salir de casa con furia"], StaticResources.acciones["acercarse con malicia"], StaticResources.acciones["vengarse"], StaticResources.acciones["buscar"] });

        //DICCIONARIO DE ACCIONES INICIALIZADORAS-----------------------------------------------------------------------------

        StaticResources.accionesInicializadoras.Add("tropezar", StaticResources.acciones["tropezar"]);
        // Starters reuse the objects already in acciones under the same keys, so the followers
        // linked above apply to them unchanged. This table ends up with thirteen entries, which is
        // the count RecibirAccionInicializadora draws over.
        StaticResources.accionesInicializadoras.Add("robar", StaticResources.acciones["robar"]);
        StaticResources.accionesInicializadoras.Add("conversar", StaticResources.acciones["conversar"]);
        StaticResources.accionesInicializadoras.Add("cita", StaticResources.acciones["cita"]);
        StaticResources.accionesInicializadoras.Add("dormirse y pesadilla", StaticResources.acciones["dormirse y pesadilla"]);
        StaticResources.accionesInicializadoras.Add("salir de casa", StaticResources.acciones["salir de casa"]);
        StaticResources.accionesInicializadoras.Add("secreto", StaticResources.acciones["secreto"]);
        StaticResources.accionesInicializadoras.Add("gamberrada", StaticResources.acciones["gamberrada"]);
        StaticResources.accionesInicializadoras.Add("premonicion", StaticResources.acciones["premonicion"]);
        StaticResources.accionesInicializadoras.Add("escoltar", StaticResources.acciones["escoltar"]);
        StaticResources.accionesInicializadoras.Add("hada", StaticResources.acciones["hada"]);
        StaticResources.accionesInicializadoras.Add("separación", StaticResources.acciones["separación"]);
        StaticResources.accionesInicializadoras.Add("añorar", StaticResources.acciones["añorar"]);


        //DICCIONARIO DE ACCIONES FINALIZADORAS-------------------------------------------------------------------------------

        StaticResources.accionesFinalizadoras.Add("irse", StaticResources.acciones["irse"]);
        // Eight endings, each the same object as in acciones. These are exactly the actions left
        // without followers, so every entry here also satisfies EsFinalizador.
        StaticResources.accionesFinalizadoras.Add("escapar", StaticResources.acciones["escapar"]);
        StaticResources.accionesFinalizadoras.Add("despedirse", StaticResources.acciones["despedirse"]);
        StaticResources.accionesFinalizadoras.Add("ser noqueado", StaticResources.acciones["ser noqueado"]);
        StaticResources.accionesFinalizadoras.Add("aceptar", StaticResources.acciones["aceptar"]);
        StaticResources.accionesFinalizadoras.Add("perder objetivo", StaticResources.acciones["perder objetivo"]);
        StaticResources.accionesFinalizadoras.Add("volverse juntos", StaticResources.acciones["volverse juntos"]);
        StaticResources.accionesFinalizadoras.Add("desaparecer", StaticResources.acciones["desaparecer"]);
    }

    /// <summary>
    /// Picks one starter at random by drawing a position and walking the collection until that
    /// position comes up. The result is one of the shared objects, not a copy. It reads
    /// StaticResources.accionesInicializadoras, so CrearDiccionario must have filled it first.
    /// </summary>
    public static Accion RecibirAccionInicializadora()
    {
        // Unity's float overload of Random.Range can return the upper bound itself, and the cast
        // truncates toward zero. With thirteen starters a draw of 6.7 gives 6, a draw of 12.99
        // gives 12, and a draw of exactly 13.0 gives 13, a position that does not exist.
        int indiceInicializadora = (int)(Random.Range(0f, StaticResources.accionesInicializadoras.Count));
        int cont = 0;

        foreach(KeyValuePair<string, Accion> accion in StaticResources.accionesInicializadoras)
        {
            // The post-increment compares the old value of cont and then advances it, so the first
            // entry enumerated is tested against 0, the second against 1, and so on.
            if(cont++ == indiceInicializadora)
            {
                return accion.Value;
            }
        }

        // Reached only when the drawn position matches no entry, which happens when the draw
        // equals Count exactly. In that case the result is the 'dormirse y pesadilla' starter.
        return StaticResources.accionesInicializadoras["dormirse y pesadilla"];
    }

    /// <summary>
    /// Same draw-and-walk selection as RecibirAccionInicializadora, over
    /// StaticResources.accionesFinalizadoras.
    /// </summary>
    public static Accion RecibirAccionFinalizadora()
    {
        // With eight endings the cast yields 0 to 7 for most draws and 8 only when Range returns
        // exactly 8.0. In that case the loop finds no match and falls through to the fallback
        // below.
        int indiceFinalizadora = (int)(Random.Range(0f, StaticResources.accionesFinalizadoras.Count));
        int cont = 0;

        foreach(KeyValuePair<string, Accion> accion in StaticResources.accionesFinalizadoras)
        {
            if (cont++ == indiceFinalizadora)
            {
                return accion.Value;
            }
        }

        // Fallback for a drawn position equal to Count: the 'irse' ending.
        return StaticResources.accionesFinalizadoras["irse"];
    }


    /// <summary>
    /// True only when no followers were ever added. In the graph CrearDiccionario builds, this
    /// holds for exactly the eight entries of accionesFinalizadoras, because every other key
    /// receives at least one follower.
    /// </summary>
    public bool EsFinalizador()
    {
        return encadenantes.Count == 0;
    }

    /// <summary>
    /// Returns slot 1 of the phrase for a female actor and slot 0 otherwise. ejecutor must not be
    /// null, because GetGenero is called on it.
    /// </summary>
    public string GetAccionSegunGenero(Personaje ejecutor)
    {
        // Compares GetGenero's string against the enum member names, so both Mujer and Woman count
        // as female. String == is exact and case-sensitive, so any other string, including null,
        // selects the slot 0 form.
        if (ejecutor.GetGenero() == Genero.Mujer.ToString() || ejecutor.GetGenero() == Genero.Woman.ToString())
        {
            return nombreAccion[1];
        }
        else
        {
            return nombreAccion[0];
        }
    }

    /// <summary>
    /// Same gender rule as GetAccionSegunGenero, applied to the continuation phrase.
    /// </summary>
    public string GetGerundio(Personaje ejecutor)
    {
        if (ejecutor.GetGenero() == Genero.Mujer.ToString() || ejecutor.GetGenero() == Genero.Woman.ToString())
        {
            return gerundio[1];
        }
        else
        {
            return gerundio[0];
        }
    }

    /// <summary>
    /// Ignores gender and returns slot 0. This is the phrase, not the dictionary key: for the key
    /// 'hablar' it returns 'habla con'.
    /// </summary>
    public string GetNombre()
    {
        return nombreAccion[0];
    }

    /// <summary>
    /// Returns the score fixed at construction. Nothing in this class changes it afterwards.
    /// </summary>
    public short GetValorSituacional()
    {
        return valorSituacional;
    }

    public Situacion GetSituacion()
    {
        return sit;
    }

    /// <summary>
    /// Reports the flag passed at construction. True means the phrase stands alone without another
    /// character's name after it.
    /// </summary>
    public bool GetAccionIntransitiva()
    {
        return intransitiva;
    }

    /// <summary>
    /// Returns the live list rather than a copy. Adding to or removing from it changes the shared
    /// graph for every path that reaches this node, and can change what EsFinalizador reports.
    /// </summary>
    public List<Accion> GetEncadenantes()
    {
        return encadenantes;
    }

    /// <summary>
    /// Appends the given actions in array order without checking for repeats, so an action passed
    /// twice appears twice in the list. A null array makes the foreach throw, while a null element
    /// would be stored as is. Repeated calls keep adding to the end.
    /// </summary>
    public void AddEncadenantes(Accion[] encad)
    {
        foreach(Accion a in encad)
        {
            encadenantes.Add(a);
        }
    }
}
