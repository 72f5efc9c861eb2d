/// <summary>
/// Holds one directed link between two scenarios; Mapa adds one in each direction.
/// </summary>
public class Arco
{
    public Escenario startNode;
    public Escenario endNode;
    public Arco(Escenario from, Escenario to){
        this.startNode = from;
        this.endNode = to;
    }
}
