/*
 * Drives the evolution from a MonoBehaviour: it creates a first Poblacion on Start and then
 * replaces the whole population on each IncreaseGeneration call. It also keeps the best Personaje
 * seen across all generations, comparing by fitness.
 */
using UnityEngine;

public class EvolutionManager: MonoBehaviour
{
    public int generationNumber;
    public Poblacion generation;
    public Personaje bestPersonaje;
    // Start is called before the first frame update
    void Start()
    {
        RestartEvolution();
    }
    /// <summary>
    /// This needs RestartEvolution to have run first, so that both generation and bestPersonaje
    /// exist.
    /// </summary>
    public void IncreaseGeneration(){
        this.generationNumber++;
        Poblacion nextGeneration = new Poblacion(this.generation);
        this.generation = nextGeneration;
        // The comparison is strict, so on a tie the earlier champion is kept.
        if(this.generation.GetBestIndividuo().GetFitness() > bestPersonaje.GetFitness()){
            bestPersonaje = generation.GetBestIndividuo();
        }
    }
    public void RestartEvolution(){
        this.generationNumber = 1;
        generation = new Poblacion();
        bestPersonaje = generation.GetBestIndividuo();
    }
    public Poblacion GetGeneration() => generation;
    public int GetGenerationNumber() => this.generationNumber;
    public Personaje GetBestCharacterSoFar() => this.bestPersonaje;
    
    public float GetMediaFitness() => this.generation.GetMediaFitness();
}
