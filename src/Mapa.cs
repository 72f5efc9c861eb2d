/*
 * Builds a map for one of twelve themes. The first place in the theme's list becomes the
 * accessible start, a random set of other places from the list goes in the middle, and the second
 * place becomes the final scenario, which starts inaccessible. The constructors differ only in how
 * the theme number is chosen. Both then link every pair of scenarios with two opposite arcs.
 */
using System.Collections.Generic;
using UnityEngine;

public class Mapa
{   
    public string ambiente;
    public List<Arco> arcos = new List<Arco>(); //De este modo son bidireccionales
    public List<Escenario> nodos = new List<Escenario>();
    public Mapa( short amb){ //Mapa específico
        this.ambiente = SacarAmbienteEspañol(amb);
        AñadirNodos(amb);
        // The two arcs per pair give n(n-1) arcs in total, so four scenarios produce 12.
        for(int i = 0; i < nodos.Count; i++){   //De este modo son bidireccionales
            for(int j = i + 1; j < nodos.Count; j++){
                arcos.Add(new Arco(nodos[i], nodos[j]));
                arcos.Add(new Arco(nodos[j], nodos[i]));
            }
        }
    }
    public Mapa(){ //Mapa aleatorio
        // The int overload excludes the top, so the draw is 0 to 11, matching the twelve theme
        // lists.
        short amb = (short)Random.Range(0, 12);
        this.ambiente = SacarAmbienteEspañol(amb);
        AñadirNodos(amb);
        for(int i = 0 ; i <  nodos.Count; i++){ //De este modo son bidireccionales 
            for(int j = i + 1; j < nodos.Count; j++){
                arcos.Add(new Arco(nodos[i], nodos[j]));
                arcos.Add(new Arco(nodos[j], nodos[i]));
            }
        }
    }
    /// <summary>
    /// The start and final scenarios always come from the first two entries of the theme list. The
    /// middle scenarios are drawn without repetition from the rest.
    /// </summary>
    private void AñadirNodos(short amb){
        Lugar[] lugares = SacarAmbienteLista(amb);
        // This count covers only the middle scenarios. The theme list needs at least two more
        // places than this number.
        int num = Mathf.RoundToInt(Random.Range(StaticParam.minDuration, StaticParam.maxDuration - 1));
        List<Lugar> nodosAeliminarL = new List<Lugar>();
        int i;
        // The pool skips indices 0 and 1 because those are reserved for the start and the end.
        for(i = 2; i < lugares.Length; i++){
            nodosAeliminarL.Add(lugares[i]);
        }
        nodos.Add(new Escenario(lugares[0], true)); //inicio
        int p = 0;
        // Each pick removes the chosen place from the pool, so no place appears twice.
        for(i = 0; i < num; i++){ //No tenemos en cuenta las dos primeras
            p = Random.Range(0, nodosAeliminarL.Count);
            nodos.Add(new Escenario(nodosAeliminarL[p], true));
            nodosAeliminarL.RemoveAt(p);
        }
        // The final scenario is added last, so it always sits at the end of nodos.
        nodos.Add(new Escenario(lugares[1], false));
    }
    /// <summary>
    /// Returns the first scenario whose name matches exactly, or null if none does.
    /// </summary>
    public Escenario BuscaNodo(string name){
        foreach(Escenario node in nodos){
            if(node.GetName() == name){
                return node;
            }
        }
        return null;
    }
    public string SacarAmbienteIngles(short n){
        switch(n){
            case 0: return "Cavern";
            case 1: return "Amazonian";
            case 2: return "Ancient Egypt";
            case 3: return "Roman Empire";
            case 4: return "Viking";
            case 5: return "Feudalism";
            case 6: return "Shogun";
            case 7: return "Far West";
            case 8: return "Caribbean";
            case 9: return "Urban";
            case 10: return "Cyberpunk";
            case 11: return "Galactic";
            default: return "Urban";
        }
    }
    public string SacarAmbienteEspañol(short n){
        switch(n){
            case 0: return "Cavernícola";
            case 1: return "Amazónico";
            case 2: return "Antiguo Egipto";
            case 3: return "Imperio Romano";
            case 4: return "Vikingo";
            case 5: return "Feudal";
            case 6: return "Shogun";
            case 7: return "Lejano Oeste";
            case 8: return "Caribe";
            case 9: return "Urbano";
            case 10: return "Cyberpunk";
            case 11: return "Galáctico";
            default: return "Urbano";
        }
    }
    /// <summary>
    /// The list order matches the numbering in SacarAmbienteEspañol. A number outside 0 to 11
    /// throws here, while the name methods fall back to the urban theme.
    /// </summary>
    public Lugar[] SacarAmbienteLista(short n){
        List<Lugar[]> ambientes = new List<Lugar[]>();
        ambientes.Add(StaticResources.cavernas);
        ambientes.Add(StaticResources.amazonas);
        ambientes.Add(StaticResources.egipto);
        ambientes.Add(StaticResources.roma);
        ambientes.Add(StaticResources.vikingo);
        ambientes.Add(StaticResources.feudo);
        ambientes.Add(StaticResources.shogun);
        ambientes.Add(StaticResources.oeste);
        ambientes.Add(StaticResources.caribe);
        ambientes.Add(StaticResources.metropoli);
        ambientes.Add(StaticResources.cyberpunk);
        ambientes.Add(StaticResources.espacio);
        return ambientes[n];
    }
    public string GetAmbient() => this.ambiente;

    /// <summary>
    /// This returns the live list, so changes made by a caller affect the map.
    /// </summary>
    public List<Escenario> GetEscenarios() {
        return this.nodos;
    }
    public string[] GetPlacesNames(){
        string[] names = new string[nodos.Count];
        for(int i = 0; i < nodos.Count; i++){
            names[i] = nodos[i].GetLugar().GetNombreLugar();
        }
        return (names);
    }
    /// <summary>
    /// Joins the article and the name with one space.
    /// </summary>
    public string GetAPlace(int n){
        return (nodos[n].GetLugar().GetDeterminante()) + " " + (nodos[n]).GetLugar().GetNombreLugar();
    }
    
    public int GetNumberPlaces() => this.nodos.Count;

    public List<Arco> GetArcos() => arcos;
}
