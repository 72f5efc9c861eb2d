public static class StaticParam
{
	public static Mapa mapa;
	public static Personaje heroe, villano;
	/// <summary>
	/// Sets the length of StoryTemplate.arboles.
	/// </summary>
	public static short arcNumber = 8;
	public static bool happy = true; //Coherencia de problemas para generar hijos


	// _________ GENERICOS __________________________

	public static short minDuration = 3; //Iteraciones minimas para un arco.
	public static short maxDuration = 10; //Iteraciones Maximas para un arco.

	public static short initialIteration = 0; // Iteracion con la que empezar la evolucion del arco.
	public static short stepsPorArco = 13; //Numero de iteraciones maximas (para el stepper)[se puede cambiar segun lo que se quiera en la historia]

	/// <summary>
	/// Sets the array size in Poblacion and the weight total in selection (n(n+1)/2). Selection of
	/// a distinct mother needs at least two different individuals.
	/// </summary>
	public static short individualsNumber = 4; //Num de miembros por población
	public static short generationsMax = 3; // Num de generaciones máximas

	public static short firstGeneration = 1; // Valor inicial para generar mutaciones / cruzamientos

	public static float mutationsRate = 0.2f; // Valor de mutaciones
	public static float crossoverRate = 0.6f; // Valor de cruzamientos

	/// <summary>
	/// Upper bound on action fitness. Its negative is also used as the "not evaluated" marker for
	/// postFitness.
	/// </summary>
	public static float bestFitness = 5f; // Mejor valor de los stats de evaluacion
	public static float minFitness = 1f; // Peor valor de los stats de evaluacion

	public static float maxStat = 200f; // Valor maximo que puede tener cada stat de un personaje
	public static short maxBehaviorValue = 5; // Valor maximo de cada rasgo de caracter (0 a 5)
	
}
