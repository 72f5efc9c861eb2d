using UnityEngine;

/// <summary>
/// Builds the chain of steps between two problems by depth-first search, then walks it forward and
/// back; each step pushes its action on the executor's stack and stepping back pops it.
/// </summary>
public class ArbolGenetico{
	public Problema primero; //Nodo inicial del arbol.
	public Problema ultimo; //Nodo objetico del arbol.
	public Problema actual;
	public short iteracion;
	public int indice; //Posición donde se encuentra el arbol en la descripción.
	public int count; //Numero de nodos presentes en el arbol.
	private short maxGen =  StaticParam.generationsMax;
	private int num;
	private string descripcion = ""; //Texto que describe la secuencia del mejor camino encontrado
	private bool mismoOrden;
	public Problema penultimo;
	
	public ArbolGenetico(Problema P1, Problema P2,  short iterac, int c) { //Constructor del arbol.
		primero = P1;
		ultimo = P2;
		iteracion = iterac;
		num = 0;
		count = c;
		short mejoraNivel = 0;
		// True when both ends share executor and receptor; this decides which generation parities
		// GenEvaluadora counts.
		mismoOrden = ((P1.GetEjecutor() == P2.GetEjecutor()) && (P1.GetReceptor() == P2.GetReceptor()));
		// Repeats the search up to 3 times, each pass possibly with a different maxGen, until the
		// last step can be joined to the goal or enough steps exist.
		do{
			if(!GenEvaluadora(maxGen)){ //Si se esta evaluando entre mismo orden de generaciones se baja el nivel de maximo de generaciones aceptadas.
				this.maxGen--;
			}
			// The very first pass keeps the problems' state unless both stacks are empty; every
			// later pass resets both ends first.
			if (num > 0 || (P1.GetEjecutor().StackIsEmpty() && P1.GetReceptor().StackIsEmpty())){ //Si "num" es superior a 0 es que no es el arbol primigenio.
				num = 0;
				primero.ReinicioFundamental();
				ultimo.ReinicioFundamental();
			}
			BusquedaMejorCamino(primero, ultimo, StaticParam.firstGeneration); //Buscamos con busqueda en profundidad.
			// The search leaves one action on the goal's executor stack, so it is popped before
			// the best path is replayed.
			ultimo.GetEjecutor().PopAccion();
			count = c; //Cada pasada cuenta solo su propio camino.
			actual = primero;
			count++;
			while (actual.GetBestHijo() != null) {
				actual = actual.GetBestHijo();
				actual.GetEjecutor().PushAccion(actual.GetAccionResultante());
				count++;
			}
			
			penultimo = actual;
			mejoraNivel++;
		} while(!ComprobarNuevoUltimo(penultimo) && mejoraNivel < 3 && count < StaticParam.stepsPorArco);
		actual = primero;
		// Too few steps: a second tree is grown from the last found step to the goal and its text
		// is appended.
		if(count < StaticParam.stepsPorArco){ //Si no hay suficientes pasos, se modifica el último para forzarlo y se crea un nuevo árbol
			ArbolGenetico arbolExtra = EnsancharArbol();
			descripcion += arbolExtra.MostrarArcoDescripcion();
			this.count = arbolExtra.GetCount() - 2; //se le resta 2 para obtener la descripcion correcta por tener que eliminar la nueva salida (ultimo elemento de arbol extra) y la última salida antigua.
		}
		// Only the first tree fills its own description; trees built by EnsancharArbol carry a
		// higher iteration and skip this.
		if(iteracion == StaticParam.initialIteration){ //Si es el arbol inicial o la primera iteración, se debe preparar el arbol para la descripción.
			primero.GetEjecutor().PushAccion(actual.GetAccionResultante());
			ultimo.GetEjecutor().PushAccion(ultimo.GetAccionResultante());
			BucleFinal();
		 }
	}
	/// <summary>
	/// Depth-first search that returns the best posterior fitness under P1 and stores the best
	/// child. The work grows as individualsNumber raised to the number of generations left before
	/// maxGen.
	/// </summary>
	public float BusquedaMejorCamino(Problema P1, Problema final, short generation){ //Algoritmo en profundidad para calcular el nodo con mejor heurística y flexibilidad, a la vez que se encadenan acciones para el cálculo del fitness.
		num++;
		P1.num = num;
		if(GenEvaluadora(generation)){ //Se le pasa el nodo final para un calculo más preciso del fitness. A parte tambien se evalua el coste de acción como de estado.
			P1.EvaluarContextoPosterior(ultimo);
		}
		float bestFitnessPosterior = P1.GetFitnessPosterior();//En el nodo actual se almacena la acción desde el padre que produce. Actual es igual en ambas ecuaciones
		float bestFitnessActual = -StaticParam.bestFitness;
		// Leaf case: the action pushed for this node is popped before returning so the caller's
		// stack stays balanced.
		if(generation >= maxGen){//Si llega a la máxima generación no busca más.
			P1.GetEjecutor().PopAccion();
			return bestFitnessPosterior;
		}
		for(int i = 0; i < StaticParam.individualsNumber; i++){ //Avanza en profundidad
			Problema hijo;
			hijo = P1.CrearHijo(); //Especifica a un Hijo.
			float BestFitnessActualHijo = BusquedaMejorCamino(hijo, ultimo, (short)(generation+1)); //Se llama a si mismo para expander en profundidad.
			//Si es el mejor valor calculado, lo sustituye.
			if ((BestFitnessActualHijo +  hijo.GetFitnessPrevia()) > bestFitnessActual) { 
				P1.SetBestHijo(hijo);
				bestFitnessPosterior = P1.GetBestHijo().GetFitnessPosterior();
				bestFitnessActual = bestFitnessPosterior + P1.GetBestHijo().GetFitnessPrevia();
				P1.SetFitnessPosterior(bestFitnessPosterior);
			}
		}
		P1.GetEjecutor().PopAccion();
		return bestFitnessPosterior;
	}
	private ArbolGenetico EnsancharArbol(){
		Problema P1 = penultimo;
		Problema PX = ultimo;
		P1.ReinicioFundamental();
		PX.ReinicioFundamental();
		// The new tree's count starts from this tree's count, so its total already includes the
		// steps found here.
		return new ArbolGenetico(P1, PX, (short)(this.iteracion+1), count);
	}
	/// <summary>
	/// Generation firstGeneration is never evaluated. After that, evaluation only happens on one
	/// parity of generation relative to firstGeneration, and mismoOrden picks which parity.
	/// </summary>
	private bool GenEvaluadora(short gen){ //Elimina las generaciones que compruban las acciones que cambian de ejecutor.
		return (gen != StaticParam.firstGeneration) && (this.mismoOrden == !(EsPar(StaticParam.firstGeneration) == EsPar(gen)));
	}
	private bool EsPar(short n){//calcula si un número es par.
		return (n % 2 == 0);
	 }
	public string MostrarDescripcion() => this.actual.Descripcion();

	public string MostrarArcoDescripcion()=> descripcion;

	/// <summary>
	/// Replays the best path from the start into the description text, leaving the stacks empty and
	/// the index at 0 when done.
	/// </summary>
	public void BucleFinal() { //Obtenemos la secuencia de pasos y los almacenamos.
		actual = primero;
		actual.EmptyPilas(); //Vaciamos las pilas para evitar errores de repetición
		count = 0;
		do{
			count++;
			descripcion += actual.Descripcion() + "\n";
			actual.GetEjecutor().PushAccion(actual.GetAccionResultante());
			penultimo = actual;
			actual = actual.GetBestHijo();
		}while(actual != null);
		short cont = 0;
		// Adds at most 3 extra closing steps while the last action is not a finalizer.
		while(!penultimo.GetAccionResultante().EsFinalizador() && cont < 3){ //Lanzamos el último si no es un Finalizador
			AñadirNuevoUltimo(penultimo);
			cont++;
		}
		actual = primero;
		actual.EmptyPilas();
		indice = 0;
	}
	/// <summary>
	/// Joins step to the goal only when its posterior fitness is not negative; otherwise it widens
	/// the search by 2 generations for the next pass.
	/// </summary>
	public bool ComprobarNuevoUltimo(Problema step){ //Comprueba si la su heurística es positiva, y si lo es, fuerza la terminación.
		if(step.GetFitnessPosterior() >= 0){
			step.SetBestHijo(ultimo);
			ultimo.SetPadre(step);
			count++;
			return true;
		}
		else{
			this.maxGen += 2; //si no lo consigue, permite más generaciones a coste de aumentar el tiempo.
			return false;
		}
	}
	/// <summary>
	/// Appends a closing step after step. The goal itself is used if step's fitness allows it;
	/// otherwise the best finalizer action from step's chainable actions is used.
	/// </summary>
	public void AñadirNuevoUltimo(Problema step){
		if(!step.GetAccionResultante().EsFinalizador()){
			Problema nuevoUltimo;
			if(step.GetFitnessPosterior() >= 0){
				step.SetBestHijo(ultimo);
				ultimo.SetPadre(step); 
				nuevoUltimo = this.ultimo;
			}
			else{
				Accion oldUltimo = ultimo.GetAccionResultante();
				float bestFitness = -StaticParam.bestFitness;
				float bestFitnessNoFinalizador = -StaticParam.bestFitness;
				float bestFitnessActual = -StaticParam.bestFitness;
				bool acabado = false;
				// Once a finalizer has been seen, non-finalizers are no longer considered, and a
				// finalizer always replaces any non-finalizer chosen earlier. If none is a
				// finalizer, the best non-finalizer is kept.
				foreach(Accion accion in step.GetAccionesEncadenantes()){
					if(accion.EsFinalizador()){
						bestFitnessActual = Problema.CalcularFitness(accion, step.GetReceptor());
						if(bestFitnessActual > bestFitness){ //Forzamos la búsqueda para todas las acciones, pues sinó las últimas 4 no las comprueba.
							oldUltimo = accion;
							bestFitness = bestFitnessActual;
						}
						acabado = true;
					}
					else if(!acabado){
						bestFitnessActual = Problema.CalcularFitness(accion, step.GetReceptor());
						if(bestFitnessActual > bestFitnessNoFinalizador){ //Forzamos la búsqueda para todas las acciones, pues sinó las últimas 4 no las comprueba.
							oldUltimo = accion;
							bestFitnessNoFinalizador = bestFitnessActual;
						}
					}
				}
				// The new problem swaps receptor and executor relative to step.
				nuevoUltimo = new Problema(step.GetReceptor(), step.GetEjecutor(), oldUltimo);
				step.SetBestHijo(nuevoUltimo);
				nuevoUltimo.SetPadre(step);
			}
			//De este modo se añade al fitness y la descripción el último, aunque no se sumen al fitness ni se compruebe si sirve o no.
			descripcion += nuevoUltimo.Descripcion() + "\n";
			penultimo = nuevoUltimo;
			count++;
		}
  }
  /// <summary>
  /// Moving forward pushes the current action before advancing, so Anterior can undo it with a pop.
  /// </summary>
  public void Siguiente(){
	  if(indice < count - 1){
		actual.GetEjecutor().PushAccion(actual.GetAccionResultante());
		actual = actual.GetBestHijo();
		indice++;
	  }
  }
	public void Anterior(){
		if(indice > 0){
			actual = actual.GetPadre();
			actual.GetEjecutor().PopAccion();
			indice--;
		}
	}
	/// <summary>
	/// Moves one step at a time recursively; the target is clamped to the range 0 to count-1.
	/// </summary>
	public void GoTo(int i){
		if(i == indice){return;} //Esto evita que no se quede en el último.
		int go = i;
		if(i < 0){
			go = 0;
		}
		if(i >= count){
			go = count - 1;
		}
		if(go < indice){
			Anterior();
		}
		else if(go > indice){
			Siguiente();
		}
		GoTo(go);
	}
	public int GetCount() => count;
	public int GetIndiceActual() => indice;
	public Problema GetPrimero() => primero;
	public Problema GetUltimo() => ultimo;
	public  Problema GetActual() => actual;
}
