using UnityEngine;

/// <summary>
/// Clase encargada de seleccionar las preguntas concretas de cada situación
/// </summary>
public class SituationQ {
    /// <summary>
    /// Variables que guardan la pregunta y su respuesta de cada una de las situaciones
    /// </summary>
    private string[] question1;
    private string[] question2;

    /// <summary>
    /// Constructor encargado de guardar las preguntas de cada situación según el parámetro
    /// </summary>
    /// <param name="sit">La situación de las preguntas que se escogerán</param>
    public SituationQ(Situacion sit){
        // Each call draws its own Random.value, so the two picks are independent; there are four
        // possible pairs per situation, each with a 1/4 chance.
        GetQuestion1(sit);
        GetQuestion2(sit);
    }

    /// <summary>
    /// Función auxiliar del constructor que obtiene una pregunta en función de la situación
    /// </summary>
    /// <param name="sit">La situación de las preguntas que se escogerán</param>
    private void GetQuestion1(Situacion sit){
        // Random.value is in [0,1], so the check r < 0.5 gives the first option close to half the
        // time.
        float r = Random.value;
        switch(sit){
            case Situacion.Social:
                question1 = r<0.5?StaticResources.socialQ1:StaticResources.socialQ2;
                break;
            case Situacion.Actividad:
                question1 = r<0.5?StaticResources.activityQ1:StaticResources.activityQ2;
                break;
            case Situacion.Inspeccion:
                question1 = r<0.5?StaticResources.inspecQ1:StaticResources.inspecQ2;
                break;
            // Enfrentamiento and any other Situacion value fall here and get a confrontation
            // question.
            default:
                question1 = r<0.5?StaticResources.confrontQ1:StaticResources.confrontQ2;
                break;
        }
    }
    /// <summary>
    /// Función auxiliar del constructor que obtiene una pregunta en función de la situación
    /// </summary>
    /// <param name="sit">La situación de las preguntas que se escogerán</param>
    private void GetQuestion2(Situacion sit){
        float r = Random.value;
        switch(sit){
            case Situacion.Social:
                question2 = r<0.5?StaticResources.socialQ3:StaticResources.socialQ4;
                break;
            case Situacion.Actividad:
                question2 = r<0.5?StaticResources.activityQ3:StaticResources.activityQ4;
                break;
            case Situacion.Inspeccion:
                question2 = r<0.5?StaticResources.inspecQ3:StaticResources.inspecQ4;
                break;
            default:
                question2 = r<0.5?StaticResources.confrontQ3:StaticResources.confrontQ4;
                break;
        }
    }

    /// <summary>
    /// Función que devuelve la pregunta número 1 de la situación
    /// </summary>
    /// <returns>La pregunta número 1 de la situación</returns>
    public string[] answerQuestion1(){
        // Returns the shared array from StaticResources, not a copy; changing its elements changes
        // the question for every later quiz.
        return question1;
    }
    /// <summary>
    /// Función que devuelve la pregunta número 2 de la situación
    /// </summary>
    /// <returns>La pregunta número 2 de la situación</returns>
    public string[] answerQuestion2(){
        return question2;
    }
}
