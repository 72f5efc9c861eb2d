/*
 * Models one character as three parts: an identity, numeric stats and a character of four
 * situational trait values. The constructors build these parts from arguments, from defaults, or
 * by inheriting halves from one or two parent characters. Fitness is cached from the stats once,
 * at construction. GetHeroRole turns the four trait behaviours into one of eight roles, which
 * Problema.RolBonus later rewards. A stack of past actions feeds VecesRepetidas and GetLastAction,
 * which Problema uses for repeat penalties and gerund wording.
 */
using System;
using System.Collections.Generic;
using System.Collections;
using System.Linq;
using UnityEngine;


/// <summary>
/// Marked serializable so the whole character, including its parts, can be stored by Unity or .NET
/// serialization.
/// </summary>
[Serializable]
public class Personaje {

	public Identidad id;
	public Estadisticas stats;
	public Caracter pers;
	public Stack<Accion> repetidas; //Guarda un historial de las ultimas N acciones.
	/// <summary>
	/// Computed only in the constructors from stats.GetFitness(); later changes to stats do not
	/// update it.
	/// </summary>
	public float fitness;
	public Rol rol;

	public Personaje(Identidad identidad, Estadisticas estadisticas, Caracter personalidad){
		id = identidad;
		stats = estadisticas;
		pers = personalidad;
		// Starts as Empty; a real role is set only when GetHeroRole is called.
		rol = Rol.Empty;

		fitness = stats.GetFitness();
		repetidas = new Stack<Accion>();
	}

	public Personaje(Identidad identidad){
		id = identidad;
		stats = new Estadisticas ();
		pers = new Caracter ();
		rol = Rol.Empty;

		fitness = stats.GetFitness();
		repetidas = new Stack<Accion>();
	}

	public Personaje(){

		id = new Identidad ();
		stats = new Estadisticas ();
		pers = new Caracter ();
		rol = Rol.Empty;

		fitness = stats.GetFitness();
		repetidas = new Stack<Accion>();
	}

	public Personaje(Personaje padre){

		id = new Identidad ();

		// Two independent random draws decide the inheritance. The first draw copies only the
		// parent's stats 40% of the time. Otherwise, a second draw below 0.8 copies only the
		// character (0.6 × 0.8 = 48%), and the remaining 12% copies both. Parts that are not
		// copied are rebuilt with their default constructors.
		if (UnityEngine.Random.value < 0.4) {
			   stats = new Estadisticas (padre.GetVida (), padre.GetFuerza (), padre.GetProteccion (), padre.GetInteligencia (),
				                padre.GetValor (), padre.GetVelocidad (), padre.GetSuerte ());
			   pers = new Caracter ();
		   } else if (UnityEngine.Random.value < 0.8) {
			   stats = new Estadisticas ();
			   pers = new Caracter (padre.GetSocialValue (), padre.GetActivityValue (),
				                padre.GetInspectionValue (), padre.GetConfrontationValue ());

		   } else {
			   stats = new Estadisticas (padre.GetVida (), padre.GetFuerza (), padre.GetProteccion (), padre.GetInteligencia (),
				                padre.GetValor (), padre.GetVelocidad (), padre.GetSuerte ());
			   pers = new Caracter (padre.GetSocialValue (), padre.GetActivityValue (),
				                padre.GetInspectionValue (), padre.GetConfrontationValue ());
		   }

		fitness = stats.GetFitness();
		repetidas = new Stack<Accion>();
		rol = Rol.Empty;
	}


	public Personaje(Personaje padre, Personaje madre){

		   id = new Identidad ();
		   // Splits the two parents so the child always takes its stats from one parent and its
		   // character from the other, each arrangement with even odds.
		   if (UnityEngine.Random.value < 0.5) {
			   stats = new Estadisticas (padre.GetVida (), padre.GetFuerza (), padre.GetProteccion (), padre.GetInteligencia (),
				                padre.GetValor (), padre.GetVelocidad (), padre.GetSuerte ());
			   pers = new Caracter (madre.GetSocialValue (), madre.GetActivityValue (),
				                madre.GetInspectionValue (), madre.GetConfrontationValue ());
		   } else {
			   stats = new Estadisticas (madre.GetVida (), madre.GetFuerza (), madre.GetProteccion (), madre.GetInteligencia (),
				                madre.GetValor (), madre.GetVelocidad (), madre.GetSuerte ());
			   pers = new Caracter (padre.GetSocialValue (), padre.GetActivityValue (),
				                padre.GetInspectionValue (), padre.GetConfrontationValue ());
		   }

		fitness = stats.GetFitness();
		repetidas = new Stack<Accion>();
		rol = Rol.Empty;
	}



	/// <summary>
	/// Scores eight roles by counting how many of three listed behaviour names the character's
	/// social, activity, inspection and confrontation behaviours match. Each case compares against
	/// enum names turned into strings. The highest count wins, and a tie is broken at random.
	/// Example: Irascible, Agresiva and Valiente give case 0 a count of 2 and case 3 a count of 1,
	/// so the role is Antiheroe.
	/// </summary>
	public void GetHeroRole(){

		string social = pers.GetSocialBehavior ();
		string actividad = pers.GetActivityBehavior ();
		string insp = pers.GetInspectionBehavior ();
		string pelea = pers.GetConfrontationBehavior ();

		int[] asignaciones = new int[8] { 0, 0, 0, 0,
											0, 0, 0, 0};

		//Creamos un contador maximo para ver la personalidad mas repetida
		int max = 0;

		//Necesitamos saber si hay algun empate
		List<int> maximos = new List<int>();

		for (int i = 0; i < asignaciones.Length; i++) {

			asignaciones [i] = 0;

			switch (i) {
			case 0:
				if (social == PersonalidadSituacional.Irascible.ToString ())
					asignaciones [i]++;
				if (pelea == PersonalidadSituacional.Agresiva.ToString ())
					asignaciones [i]++;
				if (insp == PersonalidadSituacional.Imprudente.ToString ())
					asignaciones [i]++;
				break;
			case 1:
				if (insp == PersonalidadSituacional.Despistada.ToString ())
					asignaciones [i]++;
				if (pelea == PersonalidadSituacional.Cobarde.ToString ())
					asignaciones [i]++;
				if (actividad == PersonalidadSituacional.Holgazana.ToString ())
					asignaciones [i]++;
				break;
			case 2:
				if (actividad == PersonalidadSituacional.Veleta.ToString ())
					asignaciones [i]++;
				if (social == PersonalidadSituacional.Vergonzosa.ToString ())
					asignaciones [i]++;
				if (insp == PersonalidadSituacional.Curiosa.ToString ())
					asignaciones [i]++;
				break;
			case 3:
				if (social == PersonalidadSituacional.Romantica.ToString ())
					asignaciones [i]++;
				if (insp == PersonalidadSituacional.Responsable.ToString ())
					asignaciones [i]++;
				if (pelea == PersonalidadSituacional.Valiente.ToString ())
					asignaciones [i]++;
				break;
			case 4:
				if (social == PersonalidadSituacional.Apatica.ToString ())
					asignaciones [i]++;
				if (pelea == PersonalidadSituacional.Firme.ToString ())
					asignaciones [i]++;
				if (actividad == PersonalidadSituacional.Serena.ToString ())
					asignaciones [i]++;
				break;
			case 5:
				if (actividad == PersonalidadSituacional.Activa.ToString ())
					asignaciones [i]++;
				if (insp == PersonalidadSituacional.Reflexiva.ToString ())
					asignaciones [i]++;
				if (social == PersonalidadSituacional.Solitaria.ToString ())
					asignaciones [i]++;
				break;
			case 6:
				if (insp == PersonalidadSituacional.Ingenua.ToString ())
					asignaciones [i]++;
				if (pelea == PersonalidadSituacional.Pacifica.ToString ())
					asignaciones [i]++;
				if (actividad == PersonalidadSituacional.Despreocupada.ToString ())
					asignaciones [i]++;
				break;
			case 7:    
				if (actividad == PersonalidadSituacional.Alocada.ToString ())
					asignaciones [i]++;
				if (social == PersonalidadSituacional.Diplomatica.ToString ())
					asignaciones [i]++;
				if (pelea == PersonalidadSituacional.Sensata.ToString ())
					asignaciones [i]++;
				break;
			}

			//Actualizamos maximo
			if (asignaciones [i] > max)
				max = asignaciones [i];

		}


		//En caso de empate, hacemos aleatorio.
		for (int i = 0; i < asignaciones.Length; i++) 
		{
			
			// max starts at 0 and no count is negative, so at least one index always reaches max.
			// If nothing matches, all eight indices tie and any role can be drawn.
			if (asignaciones [i] == max) 
			{
				maximos.Add (i);
			}
		}
		// Random.Range with int arguments excludes the upper bound, so every tied index has an
		// equal chance.
		int rand = maximos.Count < 2 ? maximos [0] : maximos [UnityEngine.Random.Range (0, maximos.Count)] ;


		// The index-to-role order must stay aligned with the trait triples in Problema.RolBonus.
		// If it drifts, a role's bonus would reward traits other than the ones that earned it.
		switch(rand){
		case 0:
			rol = Rol.Antiheroe;
			break;
		case 1:
			rol = Rol.Amnesico;
			break;
		case 2:
			rol = Rol.Superviviente;
			break;
		case 3:
			rol = Rol.Caballero;
			break;
		case 4:
			rol = Rol.Diestro;
			break;
		case 5:
			rol = Rol.CazaRecompensas;
			break;
		case 6:
			rol = Rol.Elegido;
			break;
		case 7:
			rol = Rol.Luchador;
			break;
		default:
			rol = Rol.Empty;
			break;

		}

	}

	/// <summary>
	/// Counts how many entries in the history equal the given action under the == operator.
	/// Problema.CalcularFitness squares this count as a penalty. A null stack counts as zero
	/// repeats.
	/// </summary>
	public short VecesRepetidas(Accion accion){
		if (repetidas != null) {
			short result = 0;
			foreach (Accion a in repetidas) 
			{
				if (a == accion)
					result++;
			}
			return result;
		} else 
		{
			return 0;
		}
	}

	public void PushAccion(Accion a){
		repetidas.Push (a);
	}

	public void PopAccion(){
		// Stack<T>.Pop throws InvalidOperationException on an empty stack, so callers must check
		// StackIsEmpty first.
		repetidas.Pop ();
	}

	public bool StackIsEmpty(){
		return repetidas.Count == 0;
	}


	public void EmptyStack()
	{
		if (!StackIsEmpty ()) 
		{
			// The count is captured before popping because repetidas.Count shrinks with each pop;
			// looping on the live Count would stop halfway.
			int count = repetidas.Count;
			for (int i = 0; i < count; i++) 
			{
				PopAccion ();
			}
		}
	}

	public float GetFitness()
	{
		return fitness;
	}

	public Rol GetRol(){
		return rol;
	}

	public Stack<Accion> GetRepetidas(){
		return repetidas;
	}

	/// <summary>
	/// Returns the most recently pushed action, or null when the history is empty.
	/// Problema.AccionRepetida compares against this value.
	/// </summary>
	public Accion GetLastAction(){
		if (!StackIsEmpty ()) 
		{
			return repetidas.Peek ();
		} else 
		{
			return null;
		}
	}

	//Funciones utiles(Getters)
	public String GetNombre(){
		return id.GetNombre ();
	}


	public int GetEdad(){
		return id.GetEdad ();
	}


	public string GetGenero(){
		return id.GetGenero ();
	}


	// Para las situaciones
	public short GetSituationValue(Situacion s){
		// Maps a situation to the matching trait value. Any value other than the first three,
		// including confrontation, falls to the default and yields the confrontation value.
		switch (s) {
		case Situacion.Social:
			return GetSocialValue ();
		case Situacion.Actividad:
			return GetActivityValue ();
		case Situacion.Inspeccion:
			return GetInspectionValue ();
		default:
			return GetConfrontationValue ();
		}
	}

	public short GetSocialValue(){
		// The trait getters below delegate straight to pers; the stat getters further down
		// delegate to stats.
		return pers.GetSocialValue ();
	}

	public string GetSocialBehavior(){
		return pers.GetSocialBehavior ();
	}

	public short GetActivityValue(){
		return pers.GetActivityValue ();
	}

	public string GetActivityBehavior(){
		return pers.GetActivityBehavior ();
	}

	public short GetInspectionValue (){
		return pers.GetInspectionValue ();
	}

	public string GetInspectionBehavior (){
		return pers.GetInspectionBehavior ();
	}

	public short GetConfrontationValue (){
		return pers.GetConfrontationValue ();
	}

	public string GetConfrontationBehavior(){
		return pers.GetConfrontationBehavior ();
	}

	//Stats
	public short GetVida(){
		return stats.GetVida ();
	}

	public short GetFuerza(){
		return stats.GetFuerza ();
	}

	public short GetProteccion()
	{
		return stats.GetProteccion ();
	}

	public short GetInteligencia()
	{
		return stats.GetInteligencia ();
	}

	public short GetValor()
	{
		return stats.GetValor ();
	}

	public short GetVelocidad()
	{
		return stats.GetVelocidad ();
	}

	public short GetSuerte()
	{
		return stats.GetSuerte ();
	}
}
