using System.Collections.Generic;
using UnityEngine.SceneManagement;
using UnityEngine;
using UnityEngine.UI;
using System;

public class UIManager : MonoBehaviour
{
    public bool evaluate; //La respuesta ha sido recibida. Se puede avanzar.
    public bool fadeIn123; //El efecto de aparición de los botones de las respuestas está terminado.
    public bool fadeInYesNo; //El efecto de aparición de los botones de respuestas si/no está terminado.

    public int question = 1; //El número de la pregunta actual.

    private bool afirmar; //Si seleccionas que sí en la comprobación del personaje final.
    /// Es un bool que servirá para determinar si el resultado devuelto por
    /// el input de Yes/No Answers es sí o no.

    private short edad; //Almacena la edad.

    private short salto = 0; //Se usa para determinar la próxima pregunta: 0=siguiente.
    //Si salta hacia otro número en función de la respuesta dada, ese será su valor.

    private List<int> lastSaltos; //Array con los saltos previos.
    //Si salto = 0, las próximas pregunta será number +1. Si tiene valor,
    //la próxima pregunta será ese valor.
    //El Array sirve para poder retroceder una pregunta que ha saltado.

    private string nombre; //Almacena el nombre.
    private int currentLevel;

    public Personaje heroe;

    public Mapa mapa;

    private Genero genero; //Almancena el género.

    public Button botonNext; //Para cambiar entre secuencia y secuencia.
    public Button botonPrev; //Para cambiar entre pregunta y pregunta.

    public PersonalityQ personalidad; //Test de la personalidad.

    public GameObject textGameObject; //Se da vida al texto.
    public GameObject inputBox; //Input field.
    public GameObject answer1; //Primera respuesta.
    public GameObject answer2; //Segunda respuesta.
    public GameObject answer3; //Tercera respuesta.
    public GameObject answerYes; //Yes
    public GameObject answerNo; //No.

    public InputField input; //La entrada de datos de texto.

    private bool past;
    private bool leave;

    private Text text; //Para cambiar el texto fácilmente.
    private Text textAnswer1;
    private Text textAnswer2;
    private Text textAnswer3;

    private Text textYes;
    private Text textNo;

    private Animator anim1; //Controla el fade in y out de la primera respuesta.
    private Animator anim2; //Controla el fade in y out de la segunda respuesta.
    private Animator anim3; //Controla el fade in y out de la tercera respuesta.
    private Animator animYes; //Controla el fade in y out de la respuesta afirmativa.
    private Animator animNo; //Controla el fade in y out de la respuesta negativa.

    private short primeraQ, segundaQ, terceraQ, cuartaQ, quintaQ, sextaQ, septimaQ, octavaQ;
    public short ambiente;
    private short lejos;

    private Vector3 textPos;

    void Start() //////////////////////////////////////////////////// AL INICIO
    {
        currentLevel = SceneManager.GetActiveScene().buildIndex;

        salto = 0;
        lejos = 0;
        ambiente = 0;
        primeraQ = 0;
        segundaQ = 0;
        terceraQ = 0;
        cuartaQ = 0;
        quintaQ = 0;
        sextaQ = 0;
        septimaQ = 0;
        octavaQ = 0;

        evaluate = false;
        fadeIn123 = false;
        fadeInYesNo = false;
        afirmar = false;

        past = true;
        leave = false;

        lastSaltos = new List<int>();
        lastSaltos.Add(0);

        personalidad = new PersonalityQ();

        textGameObject = GameObject.Find("QuestionText");
        text = textGameObject.GetComponent<Text>();
        botonNext = GameObject.Find("ButtonNext").GetComponent<Button>();
        botonPrev = GameObject.Find("ButtonPrev").GetComponent<Button>();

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
        input.interactable = true;
        text.fontSize = 16;

        textPos = new Vector3(textGameObject.GetComponent<RectTransform>().position.x,
                              textGameObject.GetComponent<RectTransform>().position.y,
                              textGameObject.GetComponent<RectTransform>().position.z);

        textGameObject.GetComponent<RectTransform>().sizeDelta = new Vector2(450, 106.2f);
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
}

    void Update() ////////////////////////////////////////////////// LLAMADA POR FRAME
    {
        // Update redraws the whole screen every frame from question and leave; the leave prompt
        // takes priority over the current question without changing it.
        if(leave == true)
        {
            text.text = "Estas seguro que quieres regresar al menu principal?";
            InputSelection("yesNoButtons");

            textYes.text = "SI";
            textNo.text = "NO";
        }
        else
        {
            switch (question)
            {
                case 1: //Presentación
                    text.text = "Hola.";
                    InputSelection("firstEmpty");

                    break;
                case 2: //Pedir el nombre en input.
                    text.text = "Hola." + "\n" +"\n" + "¿Cuál es tu nombre?"; //Cambia la pregunta
                    InputSelection("inputField");

                    // The content type and limit are reassigned every frame, because 2 and 4 share
                    // the same InputField with different rules.
                    input.contentType = InputField.ContentType.Alphanumeric;
                    input.characterLimit = 20;

                    break;

                case 3: //Confirmación del nombre.
                    text.text = "Me gusta.";
                    InputSelection("empty");

                    break;
                case 4: //Edad del personaje.
                    text.text = "Me gusta." + "\n" + "\n" + nombre + ", ¿Puedes decirme cuántos años tienes?";
                    InputSelection("inputField");

                    input.contentType = InputField.ContentType.IntegerNumber; //Cambia el tipo de input-get. 
                    // Two characters cap the age at 99 and keep the parse in Bautizar within
                    // short range.
                    input.characterLimit = 2; //Y límite de carácteres a introducir.

                    break;
                case 5: //Género del personaje.
                    text.text = "¿Con qué genero te identificas?";
                    textAnswer1.text = "HOMBRE";
                    textAnswer2.text = "MUJER";
                    textAnswer3.text = "QUEER";
                    InputSelection("answerButtons");
                    break;

                case 6: //Confirmación Edad y Género.
                    text.text = "Maravilloso.";
                    InputSelection("empty");

                    break;
                case 7: //Confirmación Edad.
                    text.text = "Entonces te llamas " + nombre + ", eres " + genero + " y tienes " + edad + " años.";
                    InputSelection("empty");

                    break;
                case 8: //Confirmación mensaje; por si la edad o género no son correctos. (13) Sigue. (9) Revisión.
                    text.text = "Entonces te llamas " + nombre + ", eres " + genero + " y tienes " + edad + " años." + "\n" + "\n" + "¿Es correcto?";

                    textYes.text = "SI";
                    textNo.text = "NO";

                    InputSelection("yesNoButtons");
                    break;

                case 9: //Si erres en el género.
                    text.text = "Vale.";
                    InputSelection("empty");
                    break;

                case 10: //Si edad o género no encaja.
                    text.text = "Vale. Está bien.";
                    InputSelection("empty");

                    break;

                case 11: //Para retomar el inicio: NOmbre - Edad - Genero.
                    text.text = "Vale. Está bien." + "\n" + "\n" + "No te preocupes.";
                    InputSelection("empty");
                    break;

                case 12: //Para empezar de nuevo (1) o volver a la confirmación (8).
                    text.text = "Podemos empezar de nuevo.";

                    textYes.text = "SI";
                    textNo.text = "NO";

                    InputSelection("yesNoButtons");
                    break;

                case 13: //Si no cometiste errores anteriormente.
                    text.text = "Genial.";
                    InputSelection("empty");
                    break;

                case 14: //Aviso del test de personalidad.
                    text.text = "Genial." + "\n" + "\n" + "A continuación te haré unas preguntas para determinar tu personalidad."; 
                    InputSelection("empty");

                    break;
                case 15: //Se da un aviso de seriedad.
                    text.text = "Contesta con sinceridad.";

                    InputSelection("empty");
                    break;

                case 16: //Primera pregunta de personalidad [TRIPLE].
                    PreguntasPersonalidad(1);
                    break;

                case 17: //Segunda pregunta de personalidad [TRIPLE].
                    PreguntasPersonalidad(2);
                    break;

                case 18: //Tercera pregunta de personalidad [TRIPLE].
                    PreguntasPersonalidad(3);
                    break;

                case 19: //Cuarta pregunta de personalidad [TRIPLE].
                    PreguntasPersonalidad(4);
                    break;

                case 20: //Quinta pregunta de personalidad [Biselecciona].
                    PreguntasPersonalidad(5);
                    break;

                case 21: //Sexta pregunta de personalidad [Biselecciona].
                    PreguntasPersonalidad(6);
                    break;

                case 22: //Séptima pregunta de personalidad [Biselecciona].
                    PreguntasPersonalidad(7);
                    break;

                case 23: //Octava pregunta de personalidad [Biselecciona].
                    PreguntasPersonalidad(8);
                    // Clearing heroe here makes 24 build a fresh character each time the player
                    // comes back through the test, while repeated frames on 24 build it only once.
                    heroe = null; //Limpia el personaje.
                    break;

                case 24: //La creación del personaje.
                    text.text = "Perfecto.";
                    InputSelection("empty");

                    if (heroe == null) //Si no tiene personaje lo crea.
                    {
                        CharacterGeneration();
                    }
                    break;
                case 25: //Aviso de "vamos a ello".
                    text.text = "Perfecto." + "\n" + "\n" + "Ya casi hemos acabado.";
                    InputSelection("empty");
                    break;

                case 26: //Pregunta para generar la isla y enemigos.
                    text.text = "Si tuvieras una máquina del tiempo, ¿A dónde viajarías?";

                    textYes.text = "PASADO";
                    textNo.text = "FUTURO";

                    InputSelection("yesNoButtons");
                    break;

                case 27: //Segundo apartado de generación.
                    text.text = "¿Cómo de lejos?";
                    textAnswer1.text = "Muy lejos";
                    textAnswer2.text = "Lejos";
                    textAnswer3.text = "No tanto";

                    InputSelection("answerButtons");

                    // Cleared on every frame at 27 so that 28 runs MapGeneration exactly once per
                    // visit and uses the latest past and lejos answers.
                    mapa = null; //Se limpia el mapa para generarlo de nuevo.
                    break;

                case 28: //Generación del mapa.
                    text.text = "Muy bien.";
                    if (mapa == null)
                    {
                        MapGeneration();
                    }

                    InputSelection("empty");
                    break;
                case 29: //Confirmación del mundo generado.
                    // mapa is set only in 28, so this question depends on being reached through 28
                    // first.
                    text.text = "Muy bien." + "\n" + "\n" + "Dime, ¿Te gusta el mundo " + mapa.SacarAmbienteEspañol(ambiente) + "?";
                    textYes.text = "SI";
                    textNo.text = "NO";

                    InputSelection("yesNoButtons");
                    break;
                case 30:
                    text.text = "Última pregunta.";
                    InputSelection("empty");
                    break;
                case 31: //Última pregunta de preferencias del jugador.
                    text.text = "Última pregunta." + "\n" + "\n" + "¿Te gustan los finales felices?";
                    textYes.text = "SI";
                    textNo.text = "NO";

                    InputSelection("yesNoButtons");
                    break;

                case 32: //Despedida.
                    text.text = "Eso fue todo por ahora.";
                    InputSelection("empty");
                    break;

                case 33: //Agradecimiento.
                    text.text = "Eso fue todo por ahora." + "\n" + "\n" + "Muchas gracias por tu tiempo."; 
                    InputSelection("empty");
                    break;
                // Hero and map are handed over through static fields because this object does not
                // survive the scene load. The next scene is the next build index.
                case 34: //Empieza el juego.
                    StaticParam.heroe = heroe;
                    StaticParam.mapa = mapa;
                    SceneManager.LoadScene(currentLevel + 1);
                    break;
            }
        }
    }

    #region BOTONES
    //Avanzar y retroceder entre las preguntas. E.G segunda pregunta a tercera.
    public void NextQuestion()
    {
        // While the leave prompt is showing, Next confirms it: a prior "SI" loads scene 0,
        // anything else just closes the prompt and keeps the current question.
        if(leave == true)
        {
            if(afirmar == true)
            {
                SceneManager.LoadScene(0);
            }
            else
            {
                leave = false;
            }
        }
        else
        {
            // salto is set by TotalAnswers on the branching questions (8, 12, 29). When it is 0
            // the screen advances by one and records a plain step so Prev can undo it with
            // question--.
            if (salto == 0)
            {
                question++;
                lastSaltos.Add(0);
            }
            else
            {
                MoveToQuestion(salto);
            }
        }
        // Every move clears evaluate; the new question's InputSelection or an answer must set it
        // again before Next becomes interactable.
        evaluate = false; //Next to next.
    }
    
    public void PreviousQuestion()
    {
        if(leave == true)
        {
            leave = false;
        }
        else
        {
            salto = 0; //La respuesta dada aquí ya no vale al volver atrás.
            // The top of lastSaltos says how the current question was reached: 0 means by a plain
            // step, any other value is the question the jump started from. Start seeds it with one
            // 0 so this read never finds the list empty on question 1.
            if (lastSaltos[lastSaltos.Count - 1] == 0)
            {
                question--;
                lastSaltos.RemoveAt(lastSaltos.Count - 1);
            }
            else
            {
                MoveToQuestion(lastSaltos[lastSaltos.Count - 1]);
            }
        }
        evaluate = false; //Prev to Prev.
    }

    public void MoveToQuestion(int destino) //Salta a la pregunta indicada.
    {
        // A jump records the origin question on lastSaltos. If the top entry already equals the
        // destination, this move is undoing that jump, so the entry is popped instead of stacking
        // a new one. Example: 8 jumps to 13 and pushes 8; Prev at 13 calls MoveToQuestion(8),
        // which pops the 8 and pushes nothing.
        if (lastSaltos[lastSaltos.Count - 1] == destino) //Si estoy en un salto...
        {
            lastSaltos.RemoveAt(lastSaltos.Count - 1); //Ire y le quitaré el número porque necesitaré ese hueco.
        }
        else lastSaltos.Add(question);
        question = destino;
        // The jump is consumed here, so the next Next is a plain step unless an answer sets salto
        // again.
        salto = 0;
    }
    #endregion BOTONES

    #region INPUTSELECT
    private void InputSelection(string seleccion)
    {
        switch (seleccion)
        {
            case "firstEmpty":
                textGameObject.GetComponent<RectTransform>().sizeDelta = new Vector2(450, 106.2f);
                textGameObject.GetComponent<RectTransform>().position = new Vector3(textPos.x, textPos.y, textPos.z);

                textAnswer1.text = "";
                textAnswer2.text = "";
                textAnswer3.text = "";
                textYes.text = "";
                textNo.text = "";

                // The fade flags track which answer groups are visible, so fades fire once per
                // change instead of on every frame.
                if (fadeIn123 == true || fadeInYesNo == true)
                {
                    FadeOutAnswer("all");
                }

                input.text = "";
                inputBox.SetActive(false);
                evaluate = true;

                // Question 1 is the start of the history, so Prev is disabled there.
                botonPrev.interactable = false; //Porque empieza por 1, no se puede retroceder.
                break;

            case "empty":
                textGameObject.GetComponent<RectTransform>().sizeDelta = new Vector2(450, 106.2f);
                textGameObject.GetComponent<RectTransform>().position = new Vector3(textPos.x, textPos.y, textPos.z);

                textAnswer1.text = "";
                textAnswer2.text = "";
                textAnswer3.text = "";
                textYes.text = "";
                textNo.text = "";

                if (fadeIn123 == true || fadeInYesNo == true)
                {
                    FadeOutAnswer("all");
                }

                input.text = "";
                inputBox.SetActive(false);
                evaluate = true;

                botonPrev.interactable = true;
                break;
            case "inputField":
                textGameObject.GetComponent<RectTransform>().sizeDelta = new Vector2(450, 106.2f);
                textGameObject.GetComponent<RectTransform>().position = new Vector3(textPos.x, textPos.y, textPos.z);

                textAnswer1.text = "";
                textAnswer2.text = "";
                textAnswer3.text = "";
                textYes.text = "";
                textNo.text = "";

                if (fadeIn123 == true || fadeInYesNo == true)
                {
                    FadeOutAnswer("all");
                }

                inputBox.SetActive(true);

                botonPrev.interactable = true;
                break;
            case "answerButtons":
                textGameObject.GetComponent<RectTransform>().sizeDelta = new Vector2(450, 106.2f);
                textGameObject.GetComponent<RectTransform>().position = new Vector3(textPos.x, textPos.y, textPos.z);

                input.text = ""; //Limpia el input.
                textYes.text = "";
                textNo.text = "";

                inputBox.SetActive(false);
                if (fadeInYesNo == true)
                {
                    FadeOutAnswer("yesNo");
                }

                // Only fades in when hidden; Update calls this every frame and re-triggering would
                // restart the animation.
                if (fadeIn123 == false)
                {
                    FadeInAnswer("123");
                }

                botonPrev.interactable = true;
                break;
            case "yesNoButtons":
                textGameObject.GetComponent<RectTransform>().sizeDelta = new Vector2(450, 106.2f);
                textGameObject.GetComponent<RectTransform>().position = new Vector3(textPos.x, textPos.y, textPos.z);

                textAnswer1.text = "";
                textAnswer2.text = "";
                textAnswer3.text = "";
                input.text = ""; //Limpia el input.
                inputBox.SetActive(false);

                if (fadeIn123 == true)
                {
                    FadeOutAnswer("123");
                }

                if (fadeInYesNo == false)
                {
                    FadeInAnswer("yesNo");
                }

                botonPrev.interactable = true;
                break;
        }

        // Next is enabled only when evaluate is set. The "empty" states set it themselves; input
        // and button states wait for Bautizar or an answer.
        if (evaluate == true)
        {
            botonNext.interactable = true;
        }
        else
        {
            botonNext.interactable = false;
        }
    }

    #region INPUTCONTROL
    // Métodos que controlan los diferentes elementos input.

    public void Answer1()
    {
        TotalAnswers(1);
    }

    public void Answer2()
    {
        TotalAnswers(2);
    }

    public void Answer3()
    {
        TotalAnswers(3);
    }

    private void TotalAnswers(int n) //Maneja las diferentes respuestas.
    {
    
        // Answer1 and Answer2 are also wired to the yes/no buttons, so under the leave prompt n 1
        // means "SI" and n 2 means "NO".
        if (leave == true)
        {
            if (n == 1)
            {
                afirmar = true;
            }
            else if (n == 2)
            {
                afirmar = false;
            }
        }
        else
        {
            switch (question)
            {
                case 5: //Género del personaje.
                    if (n == 1)
                    {
                        genero = Genero.Hombre;
                    }
                    else if (n == 2)
                    {
                        genero = Genero.Mujer;
                    }
                    else
                    {
                        genero = Genero.Queer;
                    }
                    break;

                case 8: //Confirmación Edad y Género; selección.
                    if (n == 1)
                    {
                        salto = 13; //Nombre, edad y género confirmado.
                    }
                    else
                    {
                        salto = 9; //Nombre, edad y/o género necesita revisión.
                    }
                    break;

                // "SI" jumps to question 1 and the whole identity sequence is asked again; "NO"
                // returns to the confirmation at 8.
                case 12:
                    if (n == 1) //Se reinicia todo el inicio.
                    {
                        salto = 1;
                    }
                    else //Se vuelve a la confirmación.
                    {
                        salto = 8;
                    }
                    break;

                case 26: //Pasado o Futuro.
                    if (n == 1)
                    {
                        past = true;
                    }
                    else
                    {
                        past = false;
                    }
                    break;

                case 27: //Lejos o Cerca.
                    if (n == 1)
                    {
                        lejos = 3;
                    }
                    else if (n == 2)
                    {
                        lejos = 2;
                    }
                    else
                    {
                        lejos = 1;
                    }
                    break;

                // "NO" jumps back to 24; Update on 27 clears mapa, so 28 builds a new world. "SI"
                // jumps ahead to 30.
                case 29: //Le gusta el mundo o no.
                    if (n == 2)
                    {
                        salto = 24;
                    }
                    else
                    {
                        salto = 30;
                    }
                    break;

                case 31:
                    if (n == 1)
                    {
                        StaticParam.happy = true;
                    }
                    else
                    {
                        StaticParam.happy = false;
                    }
                    break;

                default:
                    // Personality questions are 16 to 23, so question - 15 maps them to 1 to 8 for
                    // PersonalityQ and alimentaQ. Three-choice answers score 4, 2 or 0 and
                    // two-choice answers score 1 or 0.
                    if (personalidad.EsTriple(question - 15)) //Son [TRIPLE]
                    {
                        if (n == 1)
                        {
                            alimentaQ(question - 15, 4);
                        }
                        else if (n == 2)
                        {
                            alimentaQ(question - 15, 2);
                        }
                        else
                        {
                            alimentaQ(question - 15, 0);
                        }
                    }
                    else //Son [BINARIO]
                    {
                        if (n == 1)
                        {
                            alimentaQ(question - 15, 1);
                        }
                        else
                        {
                            alimentaQ(question - 15, 0);
                        }
                    }
                    break;
            }
        }
        // Any answer, including one to the leave prompt, unlocks Next on the next frame through
        // InputSelection.
        evaluate = true;
    }
    #endregion INPUTCONTROL
    #endregion INPUTSELECT

    //Personaje
    private void CharacterGeneration()
    {
        //Identidad
        Identidad yo = new Identidad(nombre, edad, genero); //Creación de identidad.

        //Personalidad
        Caracter personalidad_final = personalidad.EvaluarResultados(primeraQ, segundaQ, terceraQ, cuartaQ, //Creo el carácter.
                                                                     quintaQ, sextaQ, septimaQ, octavaQ);

        Estadisticas estadisticas = new Estadisticas(personalidad_final); //Genero las estadísticas.

        heroe = new Personaje(yo, estadisticas, personalidad_final);
    }

    //Mapa
    private void MapGeneration()
    {
        // Past answers pick a random ambience over a range that narrows with distance; future
        // answers map to fixed values 9, 10 or 11. RoundToInt makes the endpoints of each range
        // half as likely as the inner values; for example Range(7f, 10f) gives 7 only when the
        // float is below 7.5.
        if (past == true) //Y recoge el resto de información para crear el mapa.
        {
            if (lejos == 1) //Ambientes 7 a 10
            {
                ambiente = (short)Mathf.RoundToInt(UnityEngine.Random.Range(7f, 10f));
            }
            else if (lejos == 2) //Ambientes 2 a 7
            {
                ambiente = (short)Mathf.RoundToInt(UnityEngine.Random.Range(2f, 7f));
            }
            else //Ambientes 0 a 5
            {
                ambiente = (short)Mathf.RoundToInt(UnityEngine.Random.Range(0f, 5f));
            }
        }
        else //Futuro
        {
            if (lejos == 1)
            {
                ambiente = 9;
            }
            else if (lejos == 2)
            {
                ambiente = 10;
            }
            else
            {
                ambiente = 11;
            }
        }

        mapa = new Mapa(ambiente);
    }

    /// <summary>
    /// Builds a readable list of the map: a header, then places numbered from 1.
    /// </summary>
    private string WriteMap()
    {
        string display;
        display = "" + mapa.GetAmbient() + " Map, nº Stages: " + mapa.GetNumberPlaces() + "\n" + "\n";

        string[] lugares = mapa.GetPlacesNames();

        for (int i = 1; i < lugares.Length + 1; i++)
        {
            display = display + "Place " + i + ": " + lugares[i - 1] + "\n";
        }
        
        return display;
    }

    #region RESPUESTASPRESETADAS
    /// <summary>
    /// Stores the typed text as the name on 2 or as the age on 4; empty text leaves the field
    /// unchanged and keeps Next locked.
    /// </summary>
    public void Bautizar(string n)
    {
        string newName = input.text;

        if (newName != "")
        {
            switch (question)
            {
                case 2:
                    nombre = newName;
                    break;
                case 4:
                    // The field's IntegerNumber content type limits the text to digits, with a
                    // possible leading minus sign, so a text that is no age keeps Next locked.
                    if (!short.TryParse(newName, out edad) || edad < 0)
                    {
                        evaluate = false;
                        return;
                    }
                    break;
            }

            evaluate = true;
        }
        else
        {
            evaluate = false;
        }
    }

    public void PreguntasPersonalidad(int numPregunta)
    {
        string[] enunciado = personalidad.GetPregunta(numPregunta);
        bool triple = personalidad.EsTriple(numPregunta);

        text.text = enunciado[1];

        if (triple)
        {
            textAnswer1.text = enunciado[2];
            textAnswer2.text = enunciado[3];
            textAnswer3.text = enunciado[4];

            InputSelection("answerButtons");
        }
        else
        {
            textYes.text = enunciado[2];
            textNo.text = enunciado[3];

            InputSelection("yesNoButtons");
        }
    }

    public void alimentaQ(int numPregunta, short valor) //Le asigno su valor a cada variable.
    {
        switch (numPregunta)
        {
            case 1:
                primeraQ = valor;
                break;
            case 2:
                segundaQ = valor;
                break;
            case 3:
                terceraQ = valor;
                break;
            case 4:
                cuartaQ = valor;
                break;
            case 5:
                quintaQ = valor;
                break;
            case 6:
                sextaQ = valor;
                break;
            case 7:
                septimaQ = valor;
                break;
            case 8:
                octavaQ = valor;
                break;
        }
    }

    /// <summary>
    /// Called while the text is being edited, so Next stays locked until Bautizar reads the final
    /// text.
    /// </summary>
    public void SeguirEditando() //Mantiene la evaluación pendiente mientras el jugador edite su nombre.
    {
        if(evaluate == true)
        {
            evaluate = false;
        }
    }
    #endregion RESPUESTASPRESETADAS

    #region FADING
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

    private void FadeOutAnswer(string select) //Desaparecen opciones de respuestas.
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

            // All five buttons are hidden at once, so both flags are cleared together.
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
    #endregion FADING

    #region LEAVE
    /// <summary>
    /// Toggles the return-to-menu prompt. Next stays locked until the player answers it.
    /// </summary>
    public void Leave() //Emerge un desplegable en el que el jugador determina si quiere volver atrás.
    {
        if(leave == true)
        {
            leave = false;
        }
        else
        {
            leave = true;
        }

        evaluate = false;
    }
    #endregion LEAVE
}

/// <summary>
/// Options 1 to 3 of question 5 map to the first three values only.
/// </summary>
public enum Genero { Hombre, Mujer, Queer, Man, Woman };
public enum Rol { Empty, Antiheroe, Amnesico, Superviviente, Caballero, Diestro, CazaRecompensas, Elegido, Luchador };
public enum Situacion { Social, Actividad, Inspeccion, Enfrentamiento };

public enum PersonalidadSituacional { Irascible, Apatica, Solitaria, Vergonzosa, Diplomatica, Romantica,
    Holgazana, Serena, Despreocupada, Veleta, Activa, Alocada, Imprudente, Ingenua, Despistada, Curiosa,
    Responsable, Reflexiva, Cobarde, Pacifica, Sensata, Firme, Valiente, Agresiva }
