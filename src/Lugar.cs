/// <summary>
/// Pairs a place name with the article used in front of it when it is displayed.
/// </summary>
public class Lugar{
    public string nombreLugar;
    public string determinante;
    public Lugar(string nombre, string det){
        this.nombreLugar = nombre;
        this.determinante = det;
    }
    public string GetNombreLugar() => this.nombreLugar;
    public string GetDeterminante() =>this.determinante;
}
