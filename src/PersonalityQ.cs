using System.Collections.Generic;
using UnityEngine;

/// <summary>
/// Clase encargada de gestionar las preguntas y la evaluación de respuestas del cuestionario
/// </summary>
public class PersonalityQ {
    /// <summary>
    /// Variables que guardan la referencia a las situaciones del cuestionario
    /// </summary>
    public SituationQ social;
    public SituationQ activ;
    public SituationQ inspec;
    public SituationQ enfrent;
    /// <summary>
    /// Variables que guardan los valores dentro del cuestionario de las respuestas sociales, de actividad, de inspección y de confrontación
    /// </summary>
    public short socialValue;
    public short actividadValue;
    public short inspeccionValue;
    public short enfrentamientoValue;
    /// <summary>
    /// Lista que guarda todas las preguntas del cuestionario
    /// </summary>
    public List<string[]> preguntas;
    public Caracter caracter;

    /// <summary>
    /// Constructor que inicializa los atributos de la clase y se encarga de llamar a DesordenarPregunats()
    /// </summary>
    public PersonalityQ(){
        socialValue = 0;
        actividadValue = 0;
        inspeccionValue = 0;
        enfrentamientoValue = 0;
        
        social = new SituationQ(Situacion.Social);
        activ = new SituationQ(Situacion.Actividad);
        inspec = new SituationQ(Situacion.Inspeccion);
        enfrent = new SituationQ(Situacion.Enfrentamiento);
        preguntas = new List<string[]>();
        DesordenarPreguntas();
    }

    /// <summary>
    /// Función que desordena las preguntas de cada situación del cuestionario haciendo que no tengan un orden concreto
    /// </summary>
    private void DesordenarPreguntas(){
        // Indices 0-7, one per entry of todasPreguntas; each is used once and removed, making
        // preguntas a random permutation of the eight questions.
        List<int> numeros = new List<int>{0, 1, 2, 3, 4, 5, 6, 7};
        List<string[]> todasPreguntas = new List<string[]>();
        todasPreguntas.Add(social.answerQuestion1());
        todasPreguntas.Add(social.answerQuestion2());
        todasPreguntas.Add(activ.answerQuestion1());
        todasPreguntas.Add(activ.answerQuestion2());
        todasPreguntas.Add(inspec.answerQuestion1());
        todasPreguntas.Add(inspec.answerQuestion2());
        todasPreguntas.Add(enfrent.answerQuestion1());
        todasPreguntas.Add(enfrent.answerQuestion2());

        int r = 0;
        // The loop variable is not used; the loop only repeats once per question, and an index is
        // drawn without replacement each time, so no question repeats and none is lost.
        foreach(string[] pregunta in todasPreguntas){
            // Random.Range with int bounds excludes the maximum, so the pick always lies within
            // the list still left.
            r = numeros[Random.Range(0,numeros.Count)];
            preguntas.Add(todasPreguntas[r]);
            numeros.Remove(r);
        }
    }

    /// <summary>
    /// Función que genera un personaje a partir de los resultados del cuestionorio previos
    /// </summary>
    /// <returns>El personaje generado</returns>
    public Caracter CrearCaracter(){
        caracter = new Caracter(socialValue, actividadValue, inspeccionValue, enfrentamientoValue);
        return caracter;
    }
    /// <summary>
    /// Función que devuelve la lista de preguntas
    /// </summary>
    /// <returns>La lista de preguntas del cuestionario</returns>
    public List<string[]> GetQuestionList(){
        return preguntas;
    }
    /// <summary>
    /// Función que devuelve el personaje de la clase
    /// </summary>
    /// <returns>El personaje</returns>
    public Caracter GetCaracter(){
        return caracter;
    }
    /// <summary>
    /// Función que devuelve la pregunta de la posición x
    /// </summary>
    /// <param name="x">Índice de la pregunta</param>
    /// <returns>La pregunta</returns>
    public string[] GetPregunta(int x){
        // Questions are numbered from 1, so x = 1 reads preguntas[0]; x must be 1-8 or the list
        // access throws.
        return preguntas[x-1];
    }
    /// <summary>
    /// Función que indica si la pregunta de la posición x es triple o no
    /// </summary>
    /// <param name="x">Índice de la pregunta</param>
    /// <returns>True si la pregunta en la posición x es triple, si no devuelve false</returns>
    public bool EsTriple(int x){
        return preguntas[x-1].Length == 5;
    }
    /// <summary>
    /// Función que evalúa la situación de una pregunta
    /// </summary>
    /// <param name="x">Índice de la pregunta</param>
    /// <returns>La situación de la pregunta en la posición x</returns>
    public Situacion GetSituacion(int x){
        switch(preguntas[x-1][0]){
            case "S":
                return Situacion.Social;
            case "A":
                return Situacion.Actividad;
            case "I":
                return Situacion.Inspeccion;
        }
        return Situacion.Enfrentamiento;
    }

    /// <summary>
    /// Función encargada de gestionar las respuestas del cuestionario y enviárselas a cada situación para obtener los valores totales de cada cualidad
    /// Para cada pregunta se llama a SetValues con el valor de su respuesta
    /// </summary>
    /// <returns>El personaje generado a partir de las respuestas</returns>
    public Caracter EvaluarResultados(short uno, short dos, short tres, short cuatro, short cinco, short seis, short siete, short ocho){
        short val = 0;
        socialValue = actividadValue = inspeccionValue = enfrentamientoValue = 0;
        // Only eight values can be passed; if preguntas held more entries, the extra ones would
        // reuse the value ocho.
        for(int i = 1; i <= preguntas.Count; i++){
            if(i == 1){val = uno;}
            if(i == 2){val = dos;}
            if(i == 3){val = tres;}
            if(i == 4){val = cuatro;}
            if(i == 5){val = cinco;}
            if(i == 6){val = seis;}
            if(i == 7){val = siete;}
            if(i == 8){val = ocho;}
            // Each situation gets two questions, so its total is the sum of the two scores given
            // for that situation's questions.
            SetValues(i, val);
        }
        
        return CrearCaracter();
    }

    /// <summary>
    /// Función auxiliar que aumenta los valores de cada situación
    /// </summary>
    /// <param name="x">Índice de la pregunta</param>
    /// <param name="valor">La cantidad en la que se aumentará el valor del contador de la situación correspondiente</param>
    public void SetValues(int x, short valor){
        // Adding to a short promotes to int and then narrows back; a compound += compiles without
        // a cast and wraps silently on overflow.
        switch(GetSituacion(x)){
            case Situacion.Social:
                socialValue += valor;
            break;
            case Situacion.Actividad:
                actividadValue += valor;
            break;
            case Situacion.Inspeccion:
                inspeccionValue += valor;
            break;
            case Situacion.Enfrentamiento:
                enfrentamientoValue += valor;
            break;
        }
    }
}
