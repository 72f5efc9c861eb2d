using System.Collections.Generic;
using UnityEngine;

//Escenario donde transcurren los acotnecimientos. Lleva el registro de las dificultades que le son posibles.
public class Escenario
{
    public Lugar stage; //Nombre
    private List<Personaje> personajes;
    public bool accesible;

    public Escenario(Lugar n, bool a){
        this.stage = n;
        this.accesible = a;
        personajes = new List<Personaje>();
    }
    public void AddCharacter(Personaje p){
        this.personajes.Add(p);
    }
    public void RemoveCharacter(Personaje p){
        this.personajes.Remove(p);
    }
    public void RemoveAllCharacters(){
        this.personajes.Clear();
    }
    public Lugar GetLugar() => this.stage;    
    public string GetName() => this.stage.GetNombreLugar();
    public string GetDeterminanteLugar() => this.stage.GetDeterminante();
    public bool GetAcceso() => this.accesible;//Siempre se pondrá como true, salvo un escenario final que siempre estará false. Al acabarse el juego, se pondrá true 
    public void SetAcceso(bool a){
        this.accesible = a;
    }
    /// <summary>
    /// Returns a copy; changing the array leaves the scene's list untouched.
    /// </summary>
    public Personaje[] GetPersonajes(){
        Personaje[] characters = new Personaje[this.personajes.Count];
        int i = 0;
        foreach(Personaje n in this.personajes){
            characters[i] = n;
            i++;
        }
        return characters;
    }
    public void SetPersonajes(Personaje[] array){
        List<Personaje> lista = new List<Personaje>();
        foreach(Personaje n in array){
            lista.Add(n);
        }
        this.personajes = lista;
    }
}
