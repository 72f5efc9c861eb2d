/*
 * Represents one step of an exchange between two characters: who acts, who receives, and the
 * action chosen. A root step is built from a given action with fixed fitness values. A child step
 * is built from its parent and picks a reaction among the parent action's chained actions. To do
 * this, CrearPar ranks those actions by fitness and RuletaSesgada draws one with rank-based odds.
 * The chosen action is pushed onto the actor's history, which changes repeat penalties for later
 * steps. EvaluarContextoPosterior later scores how well a later step continues this one.
 */
using System;
using System.Collections.Generic;
using UnityEngine;



[Serializable]
public class Problema
{
	public Personaje ejecutor;
	public Personaje receptor;
	public Problema anterior;
	public Problema bestHijo;
	public Accion accionResultante;
	/// <summary>
	/// prevFitness holds the fitness of the action chosen for this step. postFitness starts at
	/// -bestFitness and is only raised when EvaluarContextoPosterior finds a match.
	/// </summary>
	public float prevFitness;
	public float postFitness;
	public int  num;


	public Problema(Personaje P1, Personaje P2, Problema ant){
		ejecutor = P1;
		receptor = P2;
        anterior = ant;
        bestHijo = null;

        //Calcular la accion resultante
		KeyValuePair<Accion,float> accionyFitness = Comportamiento (ejecutor, ant.GetAccionResultante ());
		accionResultante = accionyFitness.Key;
		// Pushing the action now means the actor's next fitness calculation already counts it as a
		// repeat.
		ejecutor.PushAccion (accionResultante);
		prevFitness = accionyFitness.Value;
		postFitness = -StaticParam.bestFitness;
	}

    public Problema(Personaje P1, Personaje P2, Accion a)
    {
        ejecutor = P1;
        receptor = P2;
        anterior = null;
        bestHijo = null;
        accionResultante = a;
        // A root step pushes the given action and takes the best previous fitness (5) and the
        // lowest posterior fitness (-5).
        ReinicioFundamental();
    }

    public Problema CrearHijo()
    {
        // Swaps the two roles so the receiver of this step acts in the next one.
        return new Problema(receptor, ejecutor, this);
    }
    
    /// <summary>
    /// If the final step's action is among this step's chained actions, the posterior fitness is
    /// that action's fitness for the final actor, times 1.5 and capped at bestFitness. Example: 4 ×
    /// 1.5 = 6 is capped to 5. With no match, postFitness keeps its previous value.
    /// </summary>
    public void EvaluarContextoPosterior(Problema final){

        bool cumple = false;
        float bonus = 1f;
        Accion accionFinal = final.GetAccionResultante();

		if (GetAccionesEncadenantes ().Contains (accionFinal)) { //Si coinciden
			cumple = true;
			bonus = 1.5f;
		}


		if (cumple) {
			// Finishers are included so a finishing final action can still be found. The fitness
			// values come from a fresh CalcularFitness call, so random mutation can make them
			// differ from earlier draws.
			KeyValuePair<Accion, float>[] listaAcciones = CrearPar (accionResultante.GetEncadenantes (), final.GetEjecutor (), true);
			float aux = 0;
			foreach (KeyValuePair<Accion, float> a in listaAcciones) {
				if (a.Key == accionFinal) {
					aux = a.Value;
					break;
				}

			}
			postFitness = Mathf.Min (aux * bonus, StaticParam.bestFitness);
		}
    }

	public KeyValuePair<Accion, float> Comportamiento(Personaje sujeto, Accion desencadenante){

		// A finishing trigger produces no new reaction; it repeats the trigger with fitness
		// -bestFitness.
		if (desencadenante.EsFinalizador ()) {
			return new KeyValuePair<Accion, float> (desencadenante, -StaticParam.bestFitness);
		}

		// This excludes finishing actions; if every chained action is a finisher, the draw is
		// made among the finishers instead.
		KeyValuePair<Accion, float>[] parejas = CrearPar (desencadenante.GetEncadenantes (), sujeto, false);
		// If the trigger has no chained actions at all, both arrays are empty and RuletaSesgada's
		// encad[0] throws IndexOutOfRangeException.
		if (parejas.Length == 0)
			parejas = CrearPar (desencadenante.GetEncadenantes (), sujeto, true);
		

		return RuletaSesgada (parejas);

	}

	/// <summary>
	/// Builds action–fitness pairs, optionally skipping finishers, then selection-sorts them into
	/// final in descending fitness order. Each pass keeps the highest unused pair, and earlier
	/// pairs win ties. Example: fitness values [2, 4, 3] come out as [4, 3, 2].
	/// </summary>
	private KeyValuePair <Accion, float>[] CrearPar (List<Accion> encad, Personaje sujeto, bool finalizadores){

		int count = 0;
		int indice = 0;

		if (finalizadores) 
		{
			count = encad.Count;
		}
		else
		{
			foreach (Accion a in encad) {
				if (!a.EsFinalizador ())
					count++;
			}
		}


		KeyValuePair <Accion, float>[] par = new KeyValuePair<Accion, float>[count];
		KeyValuePair <Accion, float>[] final = new KeyValuePair<Accion, float>[count];
		bool[] ordenados = new bool[encad.Count];



		//Sacaremos iterativamente las que hay que ir ordenando
		var enumer = encad.GetEnumerator ();
		int i = 0;
		while (enumer.MoveNext ()) {

			Accion current = enumer.Current;
			if (finalizadores || !current.EsFinalizador ()) 
			{
				if (current.EsFinalizador () && !finalizadores)
					Debug.Log ("la cagaste wey");
				// Fitness is computed per call and may be randomly mutated, so the same action can
				// rank differently between calls.
				par [i] = new KeyValuePair<Accion, float> (current, CalcularFitness (current, sujeto));
				ordenados [i] = false;
				i++;
			}
		}
		//Ahora insertamos elementos en orden
		for (int j = 0; j < final.Length; j++) {
			for (int k = 1; k < final.Length; k++) //Buscamos la primera caja posible
				if (!ordenados[k] && (ordenados [indice] || par[k].Value > par [indice].Value))
					indice = k;
			final [j] = par [indice];
			ordenados [indice] = true;
			indice = 0;
		}

		return final;
	}


	//Calcula el fitness de la accion sobre el sujeto respecto al desencadenante de la escena.
	public static float CalcularFitness(Accion desencadenante, Personaje sujeto){
		// sit is the character's trait value for the action's situation. The fitness is 5 − |sit −
		// action value| − (5 − sit)/3 − repeats²/2 + role bonus, clamped to [0, 5] and then
		// possibly mutated. Example: sit 4, action value 3, one repeat and a bonus give 5 − 1 −
		// 0.33 − 0.5 + 0.5 ≈ 3.67.
		int sit = sujeto.GetSituationValue (desencadenante.GetSituacion ());
		int dist = Mathf.Abs (sit - desencadenante.GetValorSituacional ());
		int repeated = sujeto.VecesRepetidas (desencadenante);
		float bonus = RolBonus (sujeto.rol, desencadenante) ? 0.5f : 0;
		//Fitness reclamp

		return MutateFitness(Mathf.Max(Mathf.Min(StaticParam.bestFitness - dist - (StaticParam.maxBehaviorValue - sit)/3f - (repeated*repeated)/2f + bonus, StaticParam.bestFitness), 0f));
	}

	//Mutate
	private static float MutateFitness(float fit){
		// With probability mutationsRate (0.2), the fitness is replaced by a uniform value between
		// half of it and the smaller of 1.5 times it and bestFitness. Example: 4 becomes a value
		// in [2, 5].
		if (UnityEngine.Random.value < StaticParam.mutationsRate) {
			float minAux = fit / 2f;
			float minFitness = fit - minAux;
			float maxFitness = StaticParam.bestFitness > fit + minAux ? fit + minAux : StaticParam.bestFitness;

			return UnityEngine.Random.Range(minFitness, maxFitness);
		}
		return fit;
	}

	//Roles
	private static bool RolBonus(Rol rolHeroe, Accion accion){

		// Derives the action's trait from its situation and value. A role earns the 0.5 bonus only
		// for the three traits that GetHeroRole counts toward it.
		PersonalidadSituacional personalidad = new Personalidad (accion.GetSituacion (), accion.GetValorSituacional ()).personalidad;

		switch (rolHeroe) 
		{
		    case Rol.Antiheroe:
			         if (personalidad == PersonalidadSituacional.Irascible ||
				         personalidad == PersonalidadSituacional.Agresiva ||
				         personalidad == PersonalidadSituacional.Imprudente) 
				       {
							return true;
			         } else 
			         {
				           return false;
			         }

		    case Rol.Amnesico:
		 		     if (personalidad == PersonalidadSituacional.Despistada ||
				         personalidad == PersonalidadSituacional.Cobarde ||
				         personalidad == PersonalidadSituacional.Holgazana) 
				       {
							return true;
			         } else 
			         {
				           return false;
			         }

		    case Rol.Superviviente:
			         if (personalidad == PersonalidadSituacional.Veleta ||
				         personalidad == PersonalidadSituacional.Vergonzosa ||
				         personalidad == PersonalidadSituacional.Curiosa) 
			         {
				           return true;
			         } else 
			         {
				           return false;
			         }

		    case Rol.Caballero:
			         if (personalidad == PersonalidadSituacional.Romantica ||
				         personalidad == PersonalidadSituacional.Responsable ||
				         personalidad == PersonalidadSituacional.Valiente) 
				       {
							return true;
			         }
			         else 
			         {
				           return false;
			         }

		    case Rol.Diestro:
			         if (personalidad == PersonalidadSituacional.Apatica ||
				         personalidad == PersonalidadSituacional.Firme ||
				         personalidad == PersonalidadSituacional.Serena) 
			         {
				           return true;
			         } else 
			         {
				           return false;
			         }

		    case Rol.CazaRecompensas:
			         if (personalidad == PersonalidadSituacional.Activa ||
				         personalidad == PersonalidadSituacional.Reflexiva ||
				         personalidad == PersonalidadSituacional.Solitaria) 
				       {
							return true;
			         } else 
			         {
				           return false;
			         }

		    case Rol.Elegido:
			         if (personalidad == PersonalidadSituacional.Ingenua ||
				         personalidad == PersonalidadSituacional.Pacifica ||
				         personalidad == PersonalidadSituacional.Despreocupada) 
				       {
							return true;
			         } else 
			         {
				           return false;
			         }

		    case Rol.Luchador:
			         if (personalidad == PersonalidadSituacional.Alocada ||
				         personalidad == PersonalidadSituacional.Diplomatica ||
				         personalidad == PersonalidadSituacional.Sensata) 
			         {
				           return true;
			         } else 
			         {
				           return false;
			         }

		    default:
				return false;
	    }
	}


	/// <summary>
	/// Rank-weighted roulette over an array already sorted best-first: index k gets weight n − k
	/// out of n(n+1)/2. Example with n = 3: a draw of 0–2 picks index 0, 3–4 picks index 1, and 5
	/// picks index 2, for odds of 3/6, 2/6 and 1/6. The first loop pass adds weight without
	/// advancing the index.
	/// </summary>
	private KeyValuePair<Accion,float> RuletaSesgada(KeyValuePair<Accion, float>[] encad){

		//Tenemos un array de acciones donde cada accion tendra un porcentaje
		int sum = encad.Length * (encad.Length+1) / 2;
		int rand = UnityEngine.Random.Range (0, sum);

		int indice = 0;
		int count = encad.Length;
		int i = 0;
		while (i <= rand) 
		{
			if(count != encad.Length)
				indice++;
			i += count;
			count--;
		}
		return encad [indice];
	}


	public string Descripcion(){

		// Both constructors push accionResultante onto the actor's stack, so the gerund form is
		// used while this action is still the actor's latest. Once another action is pushed, the
		// gender-based form is used instead.
		string gerundio = AccionRepetida (accionResultante) ? accionResultante.GetGerundio (ejecutor) : accionResultante.GetAccionSegunGenero(ejecutor);
        // Intransitive actions omit the receiver's name; the others append it after a space.
        string obj = accionResultante.GetAccionIntransitiva() ? "" : " " + receptor.GetNombre();
		return ejecutor.GetNombre () + " " + gerundio + obj ;
	}


	public bool AccionRepetida(Accion actual){
		return ejecutor.GetLastAction () == actual;
	}

    public void ReinicioFundamental()
    {
        ejecutor.PushAccion(accionResultante);
        prevFitness = StaticParam.bestFitness;
        postFitness = -StaticParam.bestFitness;
    }

    public void EmptyPilas(){
        // Clearing both histories resets repeat penalties for both characters in later fitness
        // calculations.
        ejecutor.EmptyStack();
        receptor.EmptyStack();
    }

    //GETTERS
    public Personaje GetEjecutor()
    {
        return ejecutor;
    }

    public Personaje GetReceptor()
    {
        return receptor;
    }

    public Accion GetAccionResultante()
    {
        return accionResultante;
    }

    public List<Accion> GetAccionesEncadenantes(){
        return accionResultante.GetEncadenantes();
    }

    public Problema GetPadre(){
        return anterior;
    }

    public void SetPadre(Problema p)
    {
        anterior = p;
    }

    public Problema GetBestHijo(){
        return bestHijo;
    }

    public void SetBestHijo(Problema hijo){
        bestHijo = hijo;
    }

    public float GetFitnessPrevia(){
        return prevFitness;
    }

    public float GetFitnessPosterior(){
        return postFitness;
    }

    public void SetFitnessPosterior(float p){
        postFitness = p;
    }

    public KeyValuePair<float, float> GetFitnessPar()
    {
        return new KeyValuePair<float,float>(prevFitness, postFitness);
    }

}
