using System;
using UnityEngine;

/// <summary>
/// A generation of individualsNumber characters, kept sorted by fitness from highest to lowest, so
/// index 0 is always the best.
/// </summary>
[Serializable]
public class Poblacion {

	public short currentPop;
	public Personaje[] generacion = new Personaje[StaticParam.individualsNumber];
	public float mediaFitness; //Esto sirve para detectar la rutina de la agrupacion y de los individuos, habria que normalizarlo


	public Poblacion()
	{
		//Inicializamos toda la poblacion
		for (int i = 0; i < StaticParam.individualsNumber; i++) 
		{
			Personaje p = new Personaje ();
			AddByFitness (p);
			    currentPop += 1;
				mediaFitness += p.GetFitness ();
		}
		// Average over the full population size, not over currentPop.
		mediaFitness /= StaticParam.individualsNumber;
	}

	// Usado para las EXTENCIONES del algoritmo genetico, NO  PARA LA PRIMERA GEN
	public Poblacion(Poblacion anteriorGen)
	{
		// Aplica la seleccion a cada individuo de la anterior generacion acorde a su fitness

			for (int i = 0; i < StaticParam.individualsNumber; i++) {
				//Paso en el cual un padre escoge al "individuo" de la anterior generacion
				Personaje individuo, father, mother;
				// Rank-based selection, so better-ranked individuals of the previous generation
				// are picked more often.
				father = Selection (anteriorGen);

				//Paso de cruzamiento o de generacion espontanea;
				if (UnityEngine.Random.value < StaticParam.crossoverRate) {
					// Redraws until the mother is a different individual from the father. If every
					// slot holds the same instance, this loop never ends.
					do {
						mother = Selection (anteriorGen);
					} while(mother.Equals (father));
					individuo = new Personaje (father, mother);
				} else
					individuo = new Personaje (father);

				AddByFitness (individuo);
				currentPop++;
				mediaFitness += individuo.GetFitness ();
			}

		mediaFitness /= StaticParam.individualsNumber;
	}

	private Personaje Selection(Poblacion poblado)
	{
			// Triangular weights: with 4 individuals the total is 4*5/2 = 10, and ranks 0..3 get
			// roughly 4, 3, 2 and 1 of those slots. The walk subtracts these weights in order
			// until it passes the drawn number.
			int sum = StaticParam.individualsNumber * (StaticParam.individualsNumber +1) / 2;
			int prob = UnityEngine.Random.Range (0, sum);
			int indice = 0;
			int count = StaticParam.individualsNumber;
			int i = 0;
			while (i <= prob) 
			{
				if(count != StaticParam.individualsNumber)
					indice++;
				i += count;
				count--;

			}
			return poblado.GetIndividuo (indice);
	}

	private void AddByFitness(Personaje newPersonaje)
	{
		AddByFitness (generacion, newPersonaje);
	}

	//Aniadimos el fitness ordenado de mayor a menor
	private void AddByFitness(Personaje[] lista, Personaje newPersonaje){

		Personaje[] result = new Personaje[StaticParam.individualsNumber];
		int count = 0;

		for (int i = 0; i < result.Length; i++) {
			if (lista [i] == null) {
				if (i != 0 && count != 0)
					break;
				result [i + count] = newPersonaje;
				break;
			}
			if (count == 0 && lista [i].GetFitness () < newPersonaje.GetFitness ()) {
                result[i] = newPersonaje;
                count++;
            }
			result [i + count] = lista [i];
		}
		SetPopulation (result);
	}


	private void AddNewCharacter(Personaje newP)
	{
		AddNewCharacter (newP, GetCurrentPopulation() - 1);
	}

	//Aniade el personaje una vez existente un hueco en el indice.
	private void AddNewCharacter(Personaje newP, int indice)
	{
		Personaje[] aux = RemoveCharacter (indice);
		AddByFitness (aux, newP);
	}

	private Personaje[] RemoveCharacter(int indice)
	{
		return RemoveCharacter (generacion, indice);
	}

	//Remueve el personaje de ese indice y lo devuelve
	private Personaje[] RemoveCharacter(Personaje[] list, int indice){
		Personaje[] result = new Personaje[list.Length];
		int count = 0;
		for (int i = 0; i < list.Length; i++) {
			if (i != indice)
				result [i - count] = list [i];
			else
				count++;
		}
		return result;
	}


	public Personaje GetBestIndividuo()
	{
		return generacion [0];
	}

	public int GetCurrentPopulation()
	{
		return currentPop;
	}

	public Personaje GetIndividuo(int i)
	{
		return generacion [i];
	}

	public void SetIndividuo(Personaje newP, int indice) {
		AddNewCharacter (newP, indice);
	}

	public Personaje[] GetPopulationArray()
	{
		return generacion;
	}

	public void SetPopulation(Personaje[] pers)
	{
		generacion = pers;
	}

	public float GetMediaFitness()
	{
		return mediaFitness;
	}
}
