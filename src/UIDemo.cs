/*
 * Runs a Unity story-viewer screen. Start finds the UI objects by name, hides the answer buttons,
 * and builds or reuses the shared map, hero and villain. Update then redraws the question text
 * every frame from a set of state flags, checked in this priority order: exit confirmation, then
 * an open map or character data window, then tree mode stepping through the StoryTemplate, then a
 * numbered intro screen. The button handlers mostly change those flags and counters or step the
 * tree, and the next Update renders the result. InputSelection sets the layout and which buttons
 * are usable on each screen.
 */
using UnityEngine;
using UnityEngine.UI;
using UnityEngine.SceneManagement;

public class UIDemo : MonoBehaviour
{
    /// <summary>
    /// Set true by the empty layouts of InputSelection and cleared by SeguirEditando.
    /// </summary>
    public bool evaluate;
    /// <summary>
    /// fadeIn123 and fadeInYesNo record whether the three answer buttons or the yes/no pair are
    /// showing, so InputSelection, which runs every frame, fires fade animations only when that
    /// state changes.
    /// </summary>
    public bool fadeIn123;
    public bool fadeInYesNo;
    public Personaje P1;
    public Personaje P2;
    public Mapa mapa;
    /* INTERLUDIO */
    public Accion primera;
    public Accion ultima;
    public Problema inicial;
    public Problema final;
    public StoryTemplate arbol;
    public Button botonNext;
    public Button botonPrev;
    public Button botonM;
    public Button botonP1;
    public Button botonP2;
    public GameObject textGameObject;
    public GameObject inputBox;
    public GameObject answer1;
    public GameObject answer2;
    public GameObject answer3;
    public GameObject answerYes;
    public GameObject answerNo;
    public InputField input;
    /// <summary>
    /// Values 1 to 6 pick the intro screens in Update; any higher value switches to tree mode,
    /// after which the value keeps counting tree steps.
    /// </summary>
    public int question = 1;
    private string mapString;
    private string p1String;
    private string p2String;
    /// <summary>
    /// Exit answer: 0 while unanswered, 1 after AfirmarSalida, -1 after NegarSalida; NextQuestion
    /// acts on it and resets it to 0.
    /// </summary>
    private short afirmar;
    /// <summary>
    /// At most one of these three is true, because every toggle clears the other two; any true
    /// value opens the data window.
    /// </summary>
    private bool mostrarMapa;
    private bool mostrarP1;
    private bool mostrarP2;
    /// <summary>
    /// True until the first Next after Start or after a story rebuild; that Next only clears it and
    /// does not advance question, and Prev stays disabled on the first screen while it is set.
    /// </summary>
    private bool start;
    private bool arbolGenetico;
    private bool leave;
    private Text text;
    private Text textAnswer1;
    private Text textAnswer2;
    private Text textAnswer3;
    private Text textYes;
    private Text textNo;
    private Animator anim1;
    private Animator anim2;
    private Animator anim3;
    private Animator animYes;
    private Animator animNo;
    /// <summary>
    /// Starting position of the question text; every layout places the text relative to it.
    /// </summary>
    private Vector3 textPos;


    void Start()
    {
        // Public flags are reset here too, so values set in the Inspector do not carry into play.
        start = true;
        arbolGenetico = false;
        evaluate = false;
        fadeIn123 = false;
        fadeInYesNo = false;
        leave = false;
        afirmar = 0;

        // GameObject.Find returns only active objects, so all lookups run before the input box and
        // answer buttons are deactivated further down.
        textGameObject = GameObject.Find("QuestionText");
        text = textGameObject.GetComponent<Text>();
        botonNext = GameObject.Find("ButtonNext").GetComponent<Button>();
        botonPrev = GameObject.Find("ButtonPrev").GetComponent<Button>();
        botonM = GameObject.Find("ButtonMap").GetComponent<Button>();
        botonP1 = GameObject.Find("ButtonP1").GetComponent<Button>();
        botonP2 = GameObject.Find("ButtonP2").GetComponent<Button>();
        inputBox = GameObject.Find("WriteHere");
        input = inputBox.GetComponent<InputField>();
        answer1 = GameObject.Find("ButtonAnswer1");
        answer2 = GameObject.Find("ButtonAnswer2");
        answer3 = GameObject.Find("ButtonAnswer3");
        answerYes = GameObject.Find("ButtonAnswerYes");
        answerNo = GameObject.Find("ButtonAnswerNo");
        textAnswer1 = answer1.GetComponentInChildren<Text>();
        textAnswer2 = answer2.GetComponentInChildren<Text>();
        textAnswer3 = answer3.GetComponentInChildren<Text>();
        textYes = answerYes.GetComponentInChildren<Text>();
        textNo = answerNo.GetComponentInChildren<Text>();
        anim1 = answer1.GetComponent<Animator>();
        anim2 = answer2.GetComponent<Animator>();
        anim3 = answer3.GetComponent<Animator>();
        animYes = answerYes.GetComponent<Animator>();
        animNo = answerNo.GetComponent<Animator>();

        botonNext.interactable = true;
        botonPrev.interactable = true;
        botonM.interactable = false;
        botonP1.interactable = false;
        botonP2.interactable = false;
        input.interactable = true;
        text.fontSize = 16;
        // Copies the text's starting position once; later layouts only offset from this copy.
        textPos = new Vector3(textGameObject.GetComponent<RectTransform>().position.x, textGameObject.GetComponent<RectTransform>().position.y, textGameObject.GetComponent<RectTransform>().position.z);
        textGameObject.GetComponent<RectTransform>().sizeDelta = new Vector2(450f, 106.2f);
        textGameObject.GetComponent<RectTransform>().position = new Vector3(textPos.x, textPos.y, textPos.z);
        answer1.GetComponent<Button>().interactable = true;
        answer2.GetComponent<Button>().interactable = true;
        answer3.GetComponent<Button>().interactable = true;
        answerYes.GetComponent<Button>().interactable = true;
        answerNo.GetComponent<Button>().interactable = true;
        inputBox.SetActive(false);
        answer1.SetActive(false);
        answer2.SetActive(false);
        answer3.SetActive(false);
        answerYes.SetActive(false);
        answerNo.SetActive(false);

        mostrarMapa = false;
        mostrarP1 = false;
        mostrarP2 = false;
        // The action dictionary is built only when StaticResources.acciones is empty, so reloading
        // this scene reuses it.
        if (StaticResources.acciones.Count == 0)
            Accion.CrearDiccionario();

        // Must run before the first Update, which reads mapa, P1, P2 and arbol.
        ActualizarHistoria();
    }

    void Update()
    {
        #region Leaving
        // The exit confirmation overrides every other screen; Next stays disabled until SI or NO
        // sets afirmar, so Next cannot be pressed while the answer is still 0.
        if (leave == true)
        {
            text.text = "Estas seguro que quieres regresar al menu principal?";
            InputSelection("yesNoButtons");
            if (afirmar == 0)
                botonNext.interactable = false;
            else botonNext.interactable = true;
            return;
        }
        #endregion

        #region Datos
        // While a data window is open, its prebuilt string is shown in the big layout and Next is
        // disabled; Prev closes the window.
        if (VentanaDatosActiva() == true)
        {
            if (mostrarMapa == true)
            {
                text.text = mapString;
            }
            else if (mostrarP1 == true)
            {
                text.text = p1String;
            }
            else if (mostrarP2 == true)
            {
                text.text = p2String;
            }
            InputSelection("emptyBig");
            botonNext.interactable = false;
            return;
        }
        #endregion

        #region Arbol Genetico
        // Once in tree mode, question still rises with every Next that moves the tree. That keeps it
        // in step with the tree position, so going back past the first event lands on question 6.
        if (arbolGenetico == true)
        {
            botonNext.interactable = true;
            // The story goes on while the current arc has another event or another arc follows;
            // only the last event of the last arc shows FIN. Example: with StaticParam.arcNumber
            // 3, tree index 2 and current index equal to length - 1 fail both tests, so FIN is
            // shown.
            if (arbol.GetIndiceActual() < arbol.GetActualLength() - 1 || arbol.GetIndiceArbol() < StaticParam.arcNumber - 1)
            {
                text.text = arbol.MostrarDescripcion() + ".";
            }
            else
                text.text = "FIN";
            InputSelection("emptySmall");
            return;
        }
        #endregion

        // Intro screens; question 1 uses firstEmpty, which keeps the data buttons disabled until
        // the story has started.
        botonNext.interactable = true;
        switch (question)
        {
            case 1:
                text.text = "Para empezar la historia\n\nDale a Next";
                InputSelection("firstEmpty");
                break;

            case 2:
                text.text = "Ya está todo creado!";
                InputSelection("emptySmall");
                break;

            case 3:
                text.text = "Nos encontramos en el mundo " + mapa.GetAmbient() + ".";
                InputSelection("emptySmall");
                break;

            case 4:
                // Appends "a" to "un" when the gender string equals Genero.Mujer, giving "una"; P1
                // is placed in the map's first place, index 0.
                text.text = P1.GetNombre() + " es un" + (P1.GetGenero() == Genero.Mujer.ToString() ? "a " : " ") + P1.GetGenero() + " de " + P1.GetEdad() + " años que vive en " + mapa.GetAPlace(0) + ".";
                InputSelection("emptySmall");
                break;

            case 5:
                // P2 is placed in the map's last place, index GetNumberPlaces() - 1, so with 4
                // places that is index 3.
                text.text = "Por otro lado tenemos a " + P2.GetNombre() + ".\n\n" + P2.GetNombre() +
                    " es un" + (P2.GetGenero() == Genero.Mujer.ToString() ? "a " : " ") + P2.GetGenero() +
                    " de " + P2.GetEdad() + " años que vive en " + mapa.GetAPlace(mapa.GetNumberPlaces() - 1) + ".";
                InputSelection("emptySmall");
                break;

            case 6:
                text.text = "Y nuestra historia empezó tal que así.";
                InputSelection("emptySmall");
                break;

            // Any question past 6 turns on tree mode and sets arbol.interludio; InputSelection is
            // not called in this frame, and the next Update renders the first tree event.
            default:
                arbolGenetico = true;
                arbol.interludio = true;
                break;
        }
    }

    /// <summary>
    /// Trace from Start: question is 1 and start is true; the first Next only clears start, and the
    /// second makes question 2.
    /// </summary>
    public void NextQuestion()
    {
        if (leave == true)
        {
            if (afirmar == 1)
            {
                // Loads the scene with build index 0.
                SceneManager.LoadScene(0);
            }
            else if (afirmar == -1)
            {
                leave = false;
            }
            afirmar = 0;
        }
        else
        {
            if (start == true)
                start = false;
            else
                question++;

            // question has already risen above, so one tree step and one increment always happen
            // together.
            if (arbolGenetico == true)
            {
                // Same end test as in Update; at the last event Next opens the exit confirmation
                // instead of stepping.
                if (arbol.GetIndiceActual() < arbol.GetActualLength() - 1 || arbol.GetIndiceArbol() < StaticParam.arcNumber - 1)
                    arbol.Siguiente();
                else
                {
                    leave = true;
                    question--; //Sin paso en el árbol, la pregunta tampoco avanza.
                }
            }
        }
        // Any Next, including the first one that only clears start, makes Prev usable.
        botonPrev.interactable = true;
    }

    /// <summary>
    /// Undoes things in the reverse of Update's priority order: cancel the exit, close the data
    /// window, rebuild on the first screen, step the tree back, or go to the previous intro screen.
    /// </summary>
    public void PreviousQuestion()
    {
        if (leave == true)
        {
            leave = false;
            afirmar = 0;
            return;
        }

        if (VentanaDatosActiva() == true)
        {
            mostrarMapa = false;
            mostrarP1 = false;
            mostrarP2 = false;
            return;
        }

        // On the first screen Prev rebuilds through ActualizarHistoria and sets start again, so
        // the next Next is absorbed just as on first entry.
        if (question <= 1)
        {
            ActualizarHistoria();
            start = true;
            return;
        }

        if (arbolGenetico == true)
        {
            // At the first event of the first arc Prev leaves tree mode, and question still drops,
            // for example from 7 to 6, the last intro screen.
            if (arbol.GetIndiceArbol() > 0 || arbol.GetIndiceActual() > 0)
                arbol.Anterior();
            else
                arbolGenetico = false;
            question--;
            return;
        }

        question--;
    }

    /// <summary>
    /// Records a yes; it takes effect on the next NextQuestion call, which loads the menu scene.
    /// </summary>
    public void AfirmarSalida()
    {
        afirmar = 1;
    }

    /// <summary>
    /// Records a no; the next NextQuestion closes the confirmation.
    /// </summary>
    public void NegarSalida()
    {
        afirmar = -1;
    }

    /// <summary>
    /// Reuses the map, hero and villain kept in StaticParam and creates any that are null, rebuilds
    /// the data-window strings, and always creates a new StoryTemplate. mapa must be assigned
    /// before WriteMap, which reads it.
    /// </summary>
    private void ActualizarHistoria()
    {
        if (StaticParam.mapa == null) StaticParam.mapa = new Mapa();
        mapa = StaticParam.mapa;
        //Escribir Mapa
        mapString = WriteMap();
        //Escribir los Personajes
        if (StaticParam.heroe == null) StaticParam.heroe = new Personaje();
        StaticParam.heroe.GetHeroRole();

        P1 = StaticParam.heroe;
        p1String = WriteCharacter(P1);

        if (StaticParam.villano == null) StaticParam.villano = new Personaje();
        P2 = StaticParam.villano;
        p2String = WriteCharacter(P2);
        arbol = new StoryTemplate();
    }

    private bool VentanaDatosActiva()
    {
        return (mostrarMapa || mostrarP1 || mostrarP2);
    }

    /// <summary>
    /// Fitness is rounded to two decimals: 0.8367 becomes 83.67, then 84, then 0.84.
    /// </summary>
    string WriteCharacter(Personaje bestChar)
    {
        return "IDENTIDAD: " + bestChar.GetNombre() + ", " + bestChar.GetGenero() + ", " + bestChar.GetEdad() + " años" +
            "\n\nPERSONALIDAD: " + bestChar.GetSocialBehavior() + ", " + bestChar.GetActivityBehavior() + ", " + bestChar.GetInspectionBehavior() + ", " + bestChar.GetConfrontationBehavior() +
            "\n\nESTADISTICAS: " + "\nVida: " + bestChar.GetVida() + "  Fuerza: " + bestChar.GetFuerza() + "  Protección: " + bestChar.GetProteccion() + "\n" +
            "Inteligencia: " + bestChar.GetInteligencia() + "  Valor: " + bestChar.GetValor() + "  Velocidad: " + bestChar.GetVelocidad() + "\n" + "Suerte: " + bestChar.GetSuerte() + "\n"
            + "\nFITNESS: " + Mathf.Round(bestChar.GetFitness() * 100) / 100;
    }

    string WriteMap()
    {
        string finish = "Mapa " + mapa.GetAmbient() + ", nº Escenarios:\t" + mapa.GetNumberPlaces() + "\n\n";
        string[] nombres = mapa.GetPlacesNames();
        // i runs from 1 to Length, so labels are 1-based while the array index is i - 1; two names
        // give "Escenario 1" and "Escenario 2", and an empty array gives only the header.
        for (int i = 1; i < nombres.Length + 1; i++)
        {
            finish +=
                "Escenario " + i + ": " + nombres[i - 1] + "\n";
        }
        return finish;
    }

    /// <summary>
    /// Pressing the open button again closes the window; pressing another button switches straight
    /// to it, since all three flags are set together.
    /// </summary>
    public void BotonMapa()
    {
        if (mostrarMapa == true)
        {
            mostrarMapa = false;
            mostrarP1 = false;
            mostrarP2 = false;
        }
        else
        {
            mostrarMapa = true;
            mostrarP1 = false;
            mostrarP2 = false;
        }
    }

    public void BotonPersonaje1()
    {
        if (mostrarP1 == true)
        {
            mostrarMapa = false;
            mostrarP1 = false;
            mostrarP2 = false;
        }
        else
        {
            mostrarMapa = false;
            mostrarP1 = true;
            mostrarP2 = false;
        }
    }

    public void BotonPersonaje2()
    {
        if (mostrarP2 == true)
        {
            mostrarMapa = false;
            mostrarP1 = false;
            mostrarP2 = false;
        }
        else
        {
            mostrarMapa = false;
            mostrarP1 = false;
            mostrarP2 = true;
        }
    }

    public void SeguirEditando()
    {
        if (evaluate == true)
            evaluate = false;
    }

    /// <summary>
    /// Update calls this every frame, so running a layout again must change nothing; the fade flag
    /// checks keep animator triggers from firing again on every frame.
    /// </summary>
    private void InputSelection(string seleccion)
    {
        switch (seleccion)
        {
            case "firstEmpty":
                textGameObject.GetComponent<RectTransform>().sizeDelta = new Vector2(450f, 106.2f);
                textGameObject.GetComponent<RectTransform>().position = new Vector3(textPos.x, textPos.y, textPos.z);
                textAnswer1.text = "";
                textAnswer2.text = "";
                textAnswer3.text = "";
                textYes.text = "";
                textNo.text = "";
                // "all" is only triggered if some group is showing, so a layout that is already
                // empty leaves the animators alone.
                if (fadeIn123 == true || fadeInYesNo == true)
                    FadeOutAnswer("all");
                input.text = "";
                inputBox.SetActive(false);
                evaluate = true;
                // The first screen always leaves tree mode and disables the data buttons, so
                // nothing can be opened before the story is shown. Prev opens once the first Next
                // has cleared start, and then builds a new story.
                arbolGenetico = false;
                botonPrev.interactable = !start;
                botonM.interactable = false;
                botonP1.interactable = false;
                botonP2.interactable = false;
                break;

            case "emptyBig":
                // Height rises from 106.2 to 225 and the text moves 100 units down, so the longer
                // data strings fit.
                textGameObject.GetComponent<RectTransform>().sizeDelta = new Vector2(450f, 225f);
                textGameObject.GetComponent<RectTransform>().position = new Vector3(textPos.x, textPos.y - 100f, textPos.z);
                textAnswer1.text = "";
                textAnswer2.text = "";
                textAnswer3.text = "";
                textYes.text = "";
                textNo.text = "";
                if (fadeIn123 == true || fadeInYesNo == true)
                    FadeOutAnswer("all");
                input.text = "";
                inputBox.SetActive(false);
                evaluate = true;
                botonPrev.interactable = true;
                botonM.interactable = true;
                botonP1.interactable = true;
                botonP2.interactable = true;
                break;

            case "emptySmall":
                textGameObject.GetComponent<RectTransform>().sizeDelta = new Vector2(450f, 106.2f);
                textGameObject.GetComponent<RectTransform>().position = new Vector3(textPos.x, textPos.y, textPos.z);
                textAnswer1.text = "";
                textAnswer2.text = "";
                textAnswer3.text = "";
                textYes.text = "";
                textNo.text = "";
                if (fadeIn123 == true || fadeInYesNo == true)
                    FadeOutAnswer("all");
                input.text = "";
                inputBox.SetActive(false);
                evaluate = true;
                botonPrev.interactable = true;
                botonM.interactable = true;
                botonP1.interactable = true;
                botonP2.interactable = true;
                break;

            // Shows the input box and keeps its text; unlike the empty layouts it leaves evaluate
            // and the data buttons as they are.
            case "inputField":
                textGameObject.GetComponent<RectTransform>().sizeDelta = new Vector2(450f, 106.2f);
                textGameObject.GetComponent<RectTransform>().position = new Vector3(textPos.x, textPos.y, textPos.z);
                textAnswer1.text = "";
                textAnswer2.text = "";
                textAnswer3.text = "";
                textYes.text = "";
                textNo.text = "";
                if (fadeIn123 == true || fadeInYesNo == true)
                    FadeOutAnswer("all");
                inputBox.SetActive(true);
                botonPrev.interactable = true;
                break;

            // Keeps the three answer labels and clears only SI and NO, fading the yes/no pair out
            // and the three buttons in, each only if needed.
            case "answerButtons":
                textGameObject.GetComponent<RectTransform>().sizeDelta = new Vector2(450f, 106.2f);
                textGameObject.GetComponent<RectTransform>().position = new Vector3(textPos.x, textPos.y, textPos.z);
                input.text = "";
                textYes.text = "";
                textNo.text = "";
                inputBox.SetActive(false);
                if (fadeInYesNo == true)
                    FadeOutAnswer("yesNo");
                if (fadeIn123 == false)
                    FadeInAnswer("123");
                botonPrev.interactable = true;
                break;

            // Disables the data buttons as well, so no data window can open during the exit
            // confirmation.
            case "yesNoButtons":
                textGameObject.GetComponent<RectTransform>().sizeDelta = new Vector2(450f, 106.2f);
                textGameObject.GetComponent<RectTransform>().position = new Vector3(textPos.x, textPos.y, textPos.z);
                textAnswer1.text = "";
                textAnswer2.text = "";
                textAnswer3.text = "";
                input.text = "";
                textYes.text = "SI";
                textNo.text = "NO";
                inputBox.SetActive(false);
                if (fadeIn123 == true)
                    FadeOutAnswer("123");
                if (fadeInYesNo == false)
                    FadeInAnswer("yesNo");
                botonPrev.interactable = true;
                botonM.interactable = false;
                botonP1.interactable = false;
                botonP2.interactable = false;
                break;
        }
    }

    /// <summary>
    /// Activates the buttons, sets the ShowAgain trigger, and marks the group as shown so the
    /// per-frame guards skip it next time.
    /// </summary>
    private void FadeInAnswer(string select)
    {
        switch (select)
        {
            case "123":
                answer1.SetActive(true);
                answer2.SetActive(true);
                answer3.SetActive(true);
                anim1.SetTrigger("ShowAgain");
                anim2.SetTrigger("ShowAgain");
                anim3.SetTrigger("ShowAgain");
                fadeIn123 = true;
                break;

            case "yesNo":
                answerYes.SetActive(true);
                answerNo.SetActive(true);
                animYes.SetTrigger("ShowAgain");
                animNo.SetTrigger("ShowAgain");
                fadeInYesNo = true;
                break;
        }
    }

    /// <summary>
    /// Each case sets DisappearAgain and deactivates the buttons in the same call, then clears the
    /// flag so a later FadeInAnswer runs again; "all" clears both groups whatever is showing.
    /// </summary>
    private void FadeOutAnswer(string select)
    {
        switch (select)
        {
            case "123":
                anim1.SetTrigger("DisappearAgain");
                anim2.SetTrigger("DisappearAgain");
                anim3.SetTrigger("DisappearAgain");
                answer1.SetActive(false);
                answer2.SetActive(false);
                answer3.SetActive(false);
                fadeIn123 = false;
                break;

            case "yesNo":
                animYes.SetTrigger("DisappearAgain");
                animNo.SetTrigger("DisappearAgain");
                answerYes.SetActive(false);
                answerNo.SetActive(false);
                fadeInYesNo = false;
                break;

            case "all":
                answer1.SetActive(false);
                answer2.SetActive(false);
                answer3.SetActive(false);
                answerYes.SetActive(false);
                answerNo.SetActive(false);
                anim1.SetTrigger("DisappearAgain");
                anim2.SetTrigger("DisappearAgain");
                anim3.SetTrigger("DisappearAgain");
                animYes.SetTrigger("DisappearAgain");
                animNo.SetTrigger("DisappearAgain");
                fadeIn123 = false;
                fadeInYesNo = false;
                break;
        }
    }

    /// <summary>
    /// Toggles the exit confirmation; entering it resets afirmar so an earlier answer cannot act on
    /// the next Next.
    /// </summary>
    public void Leave()
    {
        if (leave == true)
        {
            leave = false;
        }
        else
        {
            leave = true;
            afirmar = 0;
        }
    }
}
