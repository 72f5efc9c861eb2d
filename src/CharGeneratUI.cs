using UnityEngine;
using UnityEngine.UI;

/// <summary>
/// Clase encargada de gestionar la interfaz gráfica de la aplicación cuando se usa como generador de poblaciones de personajes
/// </summary>
public class CharGeneratUI : MonoBehaviour {
    
    //Definicón de atributos de la clase
    /// <summary>
    ///  Variable de unity que guarda la información del componente de texto de la escena
    /// </summary>
    public Text text;

    /// <summary>
    /// Variables de unity que guardan los componentes de los botones de la escena
    /// </summary>
    public Button botonNext;
    /// <summary>
    /// These public fields are overwritten in Start by GameObject.Find, so references set in the
    /// Inspector are replaced; the scene must contain objects named exactly as looked up there.
    /// </summary>
    public Button botonPrev;
    public GameObject answerYes;
    public GameObject answerNo;
    /// <summary>
    /// Obtained with GetComponent, so EvolutionManager has to sit on the same GameObject as this
    /// script, or every later call fails.
    /// </summary>
    private EvolutionManager script;  //Variable que referencia a EvolutionManager
    /// <summary>
    /// true while the mode-selection screen is shown; NextQuestion clears it and PreviousQuestion
    /// sets it again.
    /// </summary>
    private bool start;  //Variable que guarda si se ha iniciado la aplicación
    /// <summary>
    /// pop and ind are never true together: Population and Individual each set one and clear the
    /// other, and Update writes the text of whichever is set.
    /// </summary>
    private bool pop;  //Variable que guarda si se ha seleccionado ver información de la población
    private bool ind;  //Variable que guarda si se ha seleccionado ver información del mejor personaje
    private Text textYes;  //Variable que guarda el texto del botón de respuesta que simula un si
    private Text textNo;  //Variable que guarda el texto del botón de respuesta que simula un no

    
    /// <summary>
    /// Función que inicializa la clase y carga todos sus atributos
    /// </summary>
    void Start(){
        text = GameObject.Find("QuestionText").GetComponent<Text>();
        botonNext = GameObject.Find("ButtonNext").GetComponent<Button>();
        botonPrev = GameObject.Find("ButtonPrev").GetComponent<Button>();
        answerYes = GameObject.Find("ButtonAnswerYes");
        answerNo = GameObject.Find("ButtonAnswerNo");
        // The labels are looked up in the children, so each answer button needs a Text below it;
        // Update rewrites these labels on every frame.
        textYes = answerYes.GetComponentInChildren<Text>();
        textNo = answerNo.GetComponentInChildren<Text>();
        botonNext.interactable = false;
        botonPrev.interactable = false;
        answerYes.SetActive(true);
        answerNo.SetActive(true);
        answerYes.GetComponent<Button>().interactable = true;
        answerNo.GetComponent<Button>().interactable = true;
        start = true;
        pop = false;
        ind = false;
        script = GetComponent<EvolutionManager>();
    }

    /// <summary>
    /// Función de actualización de la clase, se llama una vez por frame y en ella se realizan comprobaciones y se actualizan los objetos de la escena
    /// </summary>
    void Update() {
        if (start) {  //Se le indica al usuario cómo funciona la escena
            botonPrev.interactable = false;
            // Next is enabled only after a view has been chosen; with neither pop nor ind set,
            // leaving the start screen would show no data.
            if(pop || ind){
                botonNext.interactable = true;
            }else{botonNext.interactable = false;}
            answerYes.GetComponent<Button>().interactable = true;
            answerNo.GetComponent<Button>().interactable = true;
            textYes.text = "POPULATION";
            textNo.text = "INDIVIDUAL";
            text.fontSize = 16;
            text.text = "Let's create a new generation of characters." +"\n\n\n\n\n"+ "Choose and Touch Next to begin.";
        } else {
            text.fontSize = 16;
            botonNext.interactable = true;
            answerYes.GetComponent<Button>().interactable = false;
            answerNo.GetComponent<Button>().interactable = false;
            textYes.text = "";
            textNo.text = "";
            if(pop){  //Se escribe la información de la población
                // The text is rebuilt on every frame from the manager's current state, so the
                // display follows IncreaseGeneration and RestartEvolution without any extra
                // refresh call.
                text.text = WritePopulation();
            }
            if(ind){  //Se escribe la información del mejor personaje
                text.text = WriteIndividual();
            }
        }
    }

    /// <summary>
    /// Función encargada de generar el String con los datos de la población
    /// </summary>
    /// <returns>Un string con los datos de la población</returns>
    private string WritePopulation(){
        Personaje[] poblacion = script.GetGeneration().GetPopulationArray();  //Se obtiene la población
        Personaje bPreviousGenBestChar = script.GetBestCharacterSoFar();  //Se obtiene el mejor personaje de todas las anteriores generaciones
        string txt = "GENERATION NUMBER: "+script.GetGenerationNumber() + "\n\n";  //Se guarda en el string el número de la generación actual
        // The loop runs from 1 so the shown index counts from 1, while the array is read at i-1.
        for(int i = 1; i <= poblacion.Length; i++){  //Para cada personaje de la generación se añaden sus datos al string
            txt += i+ " " +poblacion[i-1].GetNombre()+":  "+poblacion[i-1].GetVida()+" "+poblacion[i-1].GetFuerza()+" "+ poblacion[i-1].GetProteccion()+" "+ 
                poblacion[i-1].GetInteligencia()+" "+ poblacion[i-1].GetValor()+" "+ poblacion[i-1].GetVelocidad()+" "+ poblacion[i-1].GetSuerte()+ " -> "+
                Mathf.Round(poblacion[i-1].GetFitness()*100)/100+"\n";
        }
        // This best character is read from GetBestCharacterSoFar, across generations, while the
        // rows above cover only the current one; its fitness is not rounded.
        txt +="\n"+"BEST CHARACTER: "+bPreviousGenBestChar.GetNombre()+" "+bPreviousGenBestChar.GetFitness()+"   AVERAGE: "+ script.GetMediaFitness();  //Se añade
            //la media y el mejor personaje de todas las generaciones
        return txt;
    }

    /// <summary>
    /// Función que genera el string con la información del mejor personaje
    /// </summary>
    /// <returns>El string con la información del mejor personaje</returns>
    private string WriteIndividual(){
        // Element 0 is treated as the generation's best, so this relies on the population array
        // being ordered best first; an empty population throws here.
        Personaje bestChar = script.GetGeneration().GetPopulationArray()[0];  //Se obtiene el mejor personaje de la generación
        return "GENERATION NUMBER: "+script.GetGenerationNumber() + "\n\n" + WriteIndividual(bestChar);
    }

    /// <summary>
    /// Función auxiliar encargada de generar un string con la información de un personaje
    /// </summary>
    /// <param name="bestChar">El personaje del que se quiere obtener su información</param>
    /// <returns>El string con la información del personaje dado</returns>
    public static string WriteIndividual(Personaje bestChar){
        string txt = "IDENTITY: "+bestChar.GetNombre()+", "+bestChar.GetGenero()+", "+bestChar.GetEdad()+" years"+"\n\n";
        txt+="PERSONALITY: "+bestChar.GetSocialBehavior()+" ("+bestChar.GetSocialValue()+"), "+bestChar.GetActivityBehavior()+" ("+bestChar.GetActivityValue()+"), "+
            bestChar.GetInspectionBehavior()+" ("+bestChar.GetInspectionValue()+"), "+bestChar.GetConfrontationBehavior()+" ("+bestChar.GetConfrontationValue()+")"+
            "\n\n";
        txt +="STATISTICS: "+"\n"+"Health: "+bestChar.GetVida() + "  Strength: "+bestChar.GetFuerza()+"  Protection: "+bestChar.GetProteccion()+"\n"+"Intelligence: "+ 
            bestChar.GetInteligencia()+"  Courage: "+bestChar.GetValor()+"  Speed: "+bestChar.GetVelocidad()+"\n"+"Luck: "+bestChar.GetSuerte()+"\n\nFITNESS: "+
            Mathf.Round(bestChar.GetFitness()*100)/100;
        return txt;
    }
    
    /// <summary>
    /// Función encargada de comenzar la evolución o de avanzar a la siguiente generación al pulsar el botón de siguiente
    /// </summary>
    public void NextQuestion(){
        // The first Next press only leaves the start screen and shows generation data; later
        // presses advance a generation and enable Prev.
        if(start){  //Si es el inicio de la ejecución no se avanza de generación
            start = false;
            botonPrev.interactable = false;
        }else{script.IncreaseGeneration();botonPrev.interactable = true;}
    }

    /// <summary>
    /// Función que vuelve al estado inicial de la escena y reinicia la evolución
    /// </summary>
    public void PreviousQuestion(){
        // Clearing both view flags disables Next again until the user picks POPULATION or
        // INDIVIDUAL.
        start = true;
        pop = false;
        ind = false;
        // Restarts the evolution so the next run does not continue the old populations.
        script.RestartEvolution();
    }

    /// <summary>
    /// Función encargada de habilitar una de las dos opciones del círculo de selección
    /// </summary>
    public void Population(){
        pop = true;
        ind = false;
    }

    /// <summary>
    /// Función encargada de habilitar una de las dos opciones del círculo de selección
    /// </summary>
    public void Individual(){
        pop = false;
        ind = true;
    }
}
