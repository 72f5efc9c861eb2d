/*
 * Builds StaticParam.arcNumber story arcs, each an ArbolGenetico seeded with a hero-to-villain
 * start step and a finish step, and collects their step counts and text into a summary.
 * StaticParam.heroe and villano must be set before construction. Siguiente and Anterior then move
 * a cursor through the arcs, with an interlude state shown between them.
 */
using UnityEngine;

[System.Serializable]
public class StoryTemplate {

	public short arcIndex;
	public int stepCount; //Contamos todas las iteraciones
	public ArbolGenetico[] arboles = new ArbolGenetico[StaticParam.arcNumber];
	public bool interludio;
	public string resumen = "";


	public StoryTemplate()
	{
		//Primera escena
		for (int i = 0; i < StaticParam.arcNumber; i++) {
			Personaje ejecutor, receptor;
			Accion a, b;

			ejecutor = StaticParam.heroe;
			receptor = StaticParam.villano;
			a = Accion.RecibirAccionInicializadora();
            b = Accion.RecibirAccionFinalizadora();

            Problema p1 = new Problema(ejecutor, receptor, a);
			Problema p2 = new Problema(ejecutor, receptor, b);

			arboles[i] = new ArbolGenetico(p1, p2, StaticParam.initialIteration,0);
			stepCount += arboles[i].count;

			resumen = resumen + "\nARCO " + (i +1) + "\n";
			resumen += arboles [i].MostrarArcoDescripcion ();
        }
        Debug.Log(MostrarResumen());
	}

	//Stepper
	public void Siguiente(){
		//Comprobacion de interludios
		if (interludio) 
		{
			interludio = false;
		} else 
		{
			// Within an arc the cursor advances until the last index. From there it enters an
			// interlude and moves to the next arc; on the final arc it stays put.
			if (GetIndiceActual () < GetActualLength()-1) 
			{
				arboles [arcIndex].Siguiente ();
			} else 
			{
				if (arcIndex < StaticParam.arcNumber - 1) 
				{
					interludio = true;
					arcIndex += 1;
				}
			}
		}
	}


	/// <summary>
	/// Stepping back from index 0 enters the interlude first. Leaving the interlude moves to the
	/// previous arc, which resumes at that arc's own stored index.
	/// </summary>
	public void Anterior(){
		if (interludio) 
		{
			interludio = false;
			//AL ESTAR EN INTERLUDIO, SIEMPRE EMPIEZA EN UN ARCO DE ANTERIORIDAD
			if (arcIndex > 0) 
			{
				arcIndex -= 1;
			}
		} else 
		{
			if (GetIndiceActual () > 0) 
			{
				arboles [arcIndex].Anterior ();
			} else 
			{
				interludio = true;
			}
		}
	}

	//Descripcion del arco.
	public string MostrarDescripcion()
	{   if(interludio)
		{
			// The interlude text shows the arc number counted from 1.
			return "\n" + "ARCO " + (arcIndex+1);
		} else
		{
			return arboles [arcIndex].actual.Descripcion ();
		}
	}

	public string MostrarResumen(){
		return resumen;
	}

	//GETTERS

	public int GetCount(){
		return stepCount;
	}

	public short GetIndiceArbol(){
		return arcIndex;
	}

	public int GetIndiceActual()
	{
		return arboles [arcIndex].indice;
	}

	public int GetActualLength(){
		return arboles [arcIndex].count;
	}

	public Problema GetPrimero()
	{
		return arboles [arcIndex].primero;
	}

	public Problema GetUltimo()
	{
		return arboles [arcIndex].ultimo;
	}

	public Problema GetActual()
	{
		return arboles [arcIndex].actual;
	}

}
