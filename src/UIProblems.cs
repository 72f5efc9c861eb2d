/*
 * Steps through a generated sequence of problems between two characters, one entry per press of
 * Next. Start finds the UI, builds the action dictionary and calls RefreshData, which creates two
 * new characters, an initial and a final problem, and the ArbolGenetico that holds the sequence.
 * Update rewrites the text every frame: an intro screen while start is true, otherwise the current
 * index and its description. Next first leaves the intro, then advances the tree; Prev steps back,
 * or at the first entry rebuilds everything and returns to the intro.
 */
using UnityEngine.SceneManagement;
using UnityEngine;
using UnityEngine.UI;

public class UIProblems : MonoBehaviour
{
    public Text text;

    public Button botonNext; //Para cambiar entre secuencia y secuencia.
    public Button botonPrev; //Para cambiar entre pregunta y pregunta.

    private bool start;
    private Personaje P1;
    private Personaje P2;
    private Accion primera;
    private Accion ultima;
    private Problema inicial;
    private Problema final;
    private ArbolGenetico arbol;

    // Start is called before the first frame update
    void Start()
    {
        text = GameObject.Find("QuestionText").GetComponent<Text>();
        botonNext = GameObject.Find("ButtonNext").GetComponent<Button>();
        botonPrev = GameObject.Find("ButtonPrev").GetComponent<Button>();

        botonNext.interactable = false;
        botonPrev.interactable = false;

        start = true;

        // Runs before RefreshData, which asks Accion for its initializing and finalizing actions.
        Accion.CrearDiccionario();

        RefreshData();
    }

    // Update is called once per frame
    void Update()
    {
        if(start == true)
        {
            text.fontSize = 16;

            botonPrev.interactable = false;
            botonNext.interactable = true;
            text.text = "Let's see what happens to " + P1.GetNombre() + " and " + P2.GetNombre() + "." + "\n" + "\n"
                        + "\n" + "\n" + "\n" + "Touch Next to begin.";
        }
        else
        {
            text.fontSize = 16;

            botonNext.interactable = true;
            botonPrev.interactable = true;
            text.text = WriteProblems();            
        }
    }

    public void NextQuestion()
    {
        if (start == true)
        {
            start = false;
        }
        else
        {
            botonPrev.interactable = true;
            // Advancing stops at the last index, so extra presses only log. With a count of 5,
            // index 4 stays 4.
            if (arbol.GetIndiceActual() < arbol.GetCount() - 1)
            {
                arbol.Siguiente();
            }

            Debug.Log(arbol.MostrarDescripcion() + ", repet: " + arbol.actual.GetEjecutor().VecesRepetidas(arbol.actual.GetAccionResultante()));
        }
    }

    public void PreviousQuestion()
    {
        // At index 0 there is nothing earlier, so new characters and a new tree are generated and
        // the intro shows their names.
        if (arbol.GetIndiceActual() <= 0)
        {
            RefreshData();
            start = true;
        }
        else
        {
            arbol.Anterior();
        }
    }

    private string WriteProblems()
    {
        return "\n" + "\n" + arbol.GetIndiceActual() + ": " + arbol.MostrarDescripcion();
    }

    private void RefreshData()
    {
        P1 = new Personaje();
        P2 = new Personaje();

        primera = Accion.RecibirAccionInicializadora();
        ultima = Accion.RecibirAccionFinalizadora();

        inicial = new Problema(P1, P2, primera);
        final = new Problema(P1, P2, ultima);

        arbol = new ArbolGenetico(inicial, final, StaticParam.initialIteration, 0);
    }
}
