using UnityEngine;
using UnityEngine.UI;
using UnityEngine.SceneManagement;

/// <summary>
/// Clase encargada de gestionar la cración de la interfaz gráfica del menú principal y gestionar la selección del modo de creación
/// </summary>
public class MainMenu : MonoBehaviour {
    /// <summary>
    /// Variables de unity que guardan la información de los componentes de la escena
    /// </summary>
    public Button botonNext;
    public Button botonPrev;
    public GameObject textGameObject;
    public GameObject answerYes;
    public GameObject answerNo;
    private Text text;  //Variable del componente de texto en la escena
    private Text textYes;  //Variable que guarda el texto del botón de respuesta que simula un si
    private Text textNo;  //Variable que guarda el texto del botón de respuesta que simula un no
    private Animator animYes;  //Variable que guarda el componente animador del objeto de respuesta que simula un si
    private Animator animNo;  //Variable que guarda el componente animador del objeto de respuesta que simula un no
    private Vector3 textPos;  //Posición del texto de la escena
    private int currentLevel;  //Variable que guarda el indice de la escena actual cargada
    private bool test;  //Variable que guarda la opción seleccionada en la pregunta del cuestionario
    private bool evaluate;  //Variable que guarda si la opción seleccioanda en el cuestionario ha sido una de las respuestas
    private Problema step;  //Variable que se usará para pasar a la fase del generador de problemas previo paso por el generador de lugares y personajes
    
    /// <summary>
    /// Función que inicializa la clase y se encarga de limpiar los valores guardados por si hay una ejecución anterior
    /// </summary>
    void Start () {
        // The next scene is picked by build index relative to this one, so the build order must
        // place the quiz scene right after the menu and the random generator two after it.
        currentLevel = SceneManager.GetActiveScene().buildIndex;
        test = true;
        evaluate = false;
        textGameObject = GameObject.Find("QuestionText");
        text = textGameObject.GetComponent<Text>();
        botonNext = GameObject.Find("ButtonNext").GetComponent<Button>();
        botonPrev = GameObject.Find("ButtonPrev").GetComponent<Button>();
        answerYes = GameObject.Find("ButtonAnswerYes");
        answerNo = GameObject.Find("ButtonAnswerNo");
        textYes = answerYes.GetComponentInChildren<Text>();
        textNo = answerNo.GetComponentInChildren<Text>();
        animYes = answerYes.GetComponent<Animator>();
        animNo = answerNo.GetComponent<Animator>();
        text.fontSize = 16;
        // Stores the current position; a Vector3 is a value type, so the copy does not change when
        // the object moves.
        textPos = new Vector3(textGameObject.GetComponent<RectTransform>().position.x, textGameObject.GetComponent<RectTransform>().position.y, textGameObject.GetComponent<RectTransform>().position.z);
        // Text box size and position are reset here because a scene reload may follow an earlier
        // run that left other values.
        textGameObject.GetComponent<RectTransform>().sizeDelta = new Vector2(450,106.2f);
        textGameObject.GetComponent<RectTransform>().position = new Vector3(textPos.x, textPos.y, textPos.z);
        botonNext.interactable = true;
        botonPrev.interactable = false;
        answerYes.GetComponent<Button>().interactable = true;
        answerNo.GetComponent<Button>().interactable = true;
        answerYes.SetActive(true);
        answerNo.SetActive(true);
        // Replays the show animation of both answer buttons when the menu is entered again.
        animYes.SetTrigger("ShowAgain");
        animNo.SetTrigger("ShowAgain");
        // Clears the characters and map kept in static state by an earlier run, so a new creation
        // starts from nothing.
        StaticParam.heroe = null;
        StaticParam.villano = null;
        StaticParam.mapa = null;
    }
	
    /// <summary>
    /// Función de actualización de la clase, se llama una vez por frame y en ella se realizan comprobaciones y se actualizan los objetos de la escena
    /// </summary>
    void Update () {
        textYes.text = "TEST";
        textNo.text = "RANDOM";
        // Next stays disabled until either TEST or RANDOM has been pressed; Update reapplies this
        // on every frame.
        if(evaluate){
            text.text = "Bienvenido al generador procedural de narrativa.\n\nAhora dale a NEXT para empezar.";
            botonNext.interactable = true;
        }else{
            text.text = "Bienvenido al generador procedural de narrativa.\n\nSelecciona el modo de creación.";
            botonNext.interactable = false;
        }
	}

    /// <summary>
    /// Función encargada de gestionar la selección del botón de TEST y notificar su selección para permitir pasar pasar a la siguiente escena
    /// </summary>
    public void AnswerTest(){
        // test also starts true in Start, but Next stays blocked until evaluate is set, so the
        // default is never used without a choice.
        test = true;
        evaluate = true;
    }
    /// <summary>
    /// Función encargada de gestionar la selección del botón de RANDOM y notificar su selección para permitir pasar pasar a la siguiente escena
    /// </summary>
    public void AnswerRandom(){
        test = false;
        evaluate = true;
    }

    /// <summary>
    /// Función encargada de gestionar la transición entre escenas en caso de que se seleccione habilitar el botón de siguiente
    /// </summary>
    public void NextQuestion(){
        // TEST loads the scene one index ahead and RANDOM the scene two ahead.
        if(test){SceneManager.LoadScene(currentLevel+1);}else{SceneManager.LoadScene(currentLevel+2);}
    }
}
