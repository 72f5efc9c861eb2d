/*
 * Produces a name, age and gender for a character, either fully at random or inherited from given
 * values, with random mutation applied. Gender decides which name list a name is drawn from.
 */
using UnityEngine;

using System;
using Random = UnityEngine.Random;

public class Identidad{
    public string nombre;
    public short edad;
    public Genero genero;

    public Identidad(){
        this.genero = GenerateGenereSpanish();
        this.nombre = GenerateName(this.genero);
        // The float draw is truncated, so ages are 4 to 74, with 75 reached only on an exact upper
        // draw.
        edad = (short)Random.Range(4f, 75f);
    }
    /// <summary>
    /// The inherited values are stored and then passed through Mutate, so the result may differ
    /// from the inputs.
    /// </summary>
    public Identidad(string n, short e, Genero g){
        this.nombre = n;
        this.edad = e;
        this.genero = g;
        Mutate();
    }
    /// <summary>
    /// Age, gender and name mutate independently. A gender change alone does not redraw the name.
    /// </summary>
    public void Mutate(){
		if(Random.value < StaticParam.mutationsRate){
				MutateAge(this.edad);
		}
		if(Random.value < StaticParam.mutationsRate){
				MutateGenere(this.genero);
		}
        if(Random.value < StaticParam.mutationsRate){
				MutateName(this.nombre, this.genero);
		}
    }
    /// <summary>
    /// The loop keeps redrawing until the new name differs from the current one, so a mutation
    /// always changes the name.
    /// </summary>
    private void MutateName(String name, Genero gen){
        string newName;
        do{
            newName = GenerateName(gen);
        }while (newName == name);
        nombre = newName;
    }
    private void MutateAge(int currentAge){
		// Integer division halves the age. For example, age 30 can become anything from 15 to 45
		// after rounding.
		float range = currentAge/2;
		edad = (short)Mathf.RoundToInt(Random.Range(currentAge - range, currentAge + range));
    }
    /// <summary>
    /// The loop redraws until the new gender differs from the current one.
    /// </summary>
    private void MutateGenere(Genero currentGenere){
        Genero gen = Genero.Hombre;
        do{
            gen = GenerateGenereSpanish();
        }while(gen == currentGenere);
        genero = gen;
    }

    private Genero GenerateGenereEnglish(){
        float gen = Random.value;
        if(gen < 0.45){
            return Genero.Man;
        }
        if(gen < 0.9){
            return Genero.Woman;
        }
        return Genero.Queer;
    }
    /// <summary>
    /// Gives Hombre for draws below 0.45, Mujer for draws below 0.9, and Queer otherwise.
    /// </summary>
    private Genero GenerateGenereSpanish(){
        float gen = Random.value;
        if(gen < 0.45){
            return Genero.Hombre;
        }
        if(gen < 0.9){
            return Genero.Mujer;
        }
        return Genero.Queer;
    }
    /// <summary>
    /// The English and Spanish enum members share the same two lists. Any other gender picks either
    /// list with even odds.
    /// </summary>
    private string GenerateName(Genero g){
        string[] names;
        switch(g){
            case Genero.Man:
                names = StaticResources.hombresNames;
                break;
            case Genero.Hombre:
                names = StaticResources.hombresNames;
                break;
            case Genero.Woman:
                names = StaticResources.mujeresNames;
                break;
            case Genero.Mujer:
                names = StaticResources.mujeresNames;
                break;
            default:
                if(Random.value < 0.5){
                   names = StaticResources.hombresNames;
                }else{
                    names = StaticResources.mujeresNames;
                }
                break;
        }
        // Rounding a float drawn from 0 to Length-1 can produce every valid index. The first and
        // last entries get about half the share of the others.
        int indice = Mathf.RoundToInt(Random.Range(0f, names.Length - 1));
        return names[indice];
    }
    public string GetNombre() => this.nombre;
    public int GetEdad() => this.edad;
    public string GetGenero() => this.genero.ToString();
}
