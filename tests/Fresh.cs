/// <summary>The static state a new run of the program starts with.</summary>
public static class Fresh
{
    public static void Dictionaries()
    {
        StaticResources.acciones.Clear();
        StaticResources.accionesInicializadoras.Clear();
        StaticResources.accionesFinalizadoras.Clear();
    }
}
