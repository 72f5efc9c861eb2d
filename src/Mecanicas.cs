/*
 * Defines a static catalogue of named actions between two characters, grouped by the section
 * comments into social, activity, inspection and confrontation actions. Every method takes an
 * acting character and a target character and returns a string. As written, each method returns
 * the empty string and never reads or changes either character. The class holds no state, so the
 * methods can be called in any order and any number of times with the same result.
 */
using UnityEngine;

/// <summary>
/// Being static with no fields, the class needs no instance or setup before use, and no call here
/// affects another.
/// </summary>
public static class Mecanicas {

	//Acciones Sociales
	public static string Hablar(Personaje p1, Personaje p2){
		// Returns the constant empty string; neither p1 nor p2 is touched, so null arguments pass
		// through without error.
		return "";
	}

	public static string Disculparse(Personaje p1, Personaje p2){
		return "";
	}

	public static string Abrazar(Personaje p1, Personaje p2){
		return "";
	}

	public static string Flirtear(Personaje p1, Personaje p2){
		return "";
	}

	public static string CogerManos(Personaje p1, Personaje p2){
		return "";
	}

	public static string Insultar(Personaje p1, Personaje p2){
		return "";
	}

	public static string Ignorar(Personaje p1, Personaje p2){
		return "";
	}

	public static string Enfadarse(Personaje p1, Personaje p2){
		return "";
	}

	public static string MandarCallar(Personaje p1, Personaje p2){
		return "";
	}

	/// <summary>
	/// Same shape as every other method here: two characters in, empty string out, with no effect
	/// on either argument.
	/// </summary>
	public static string DevolverInsulto(Personaje p1, Personaje p2){
		return "";
	}

	public static string Discutir(Personaje p1, Personaje p2){
		return "";
	}

	public static string Gritar(Personaje p1, Personaje p2){
		return "";
	}

	public static string Callar(Personaje p1, Personaje p2){
		return "";
	}

	public static string Perdonar(Personaje p1, Personaje p2){
		return "";
	}

	public static string DarRazon(Personaje p1, Personaje p2){
		return "";
	}

	public static string Llorar(Personaje p1, Personaje p2){
		return "";
	}

	public static string RechazarBeso(Personaje p1, Personaje p2){
		return "";
	}

	public static string AceptarTimidamente(Personaje p1, Personaje p2){
		return "";
	}

	public static string Ruborizarse (Personaje p1, Personaje p2){
		return "";
	}

	public static string Despedirse(Personaje p1, Personaje p2){
		return "";
	}

	public static string Tontear(Personaje p1, Personaje p2){
		return "";
	}

	public static string Besar(Personaje p1, Personaje p2) {
		return "";
	}

	public static string AceptarInsulto(Personaje p1, Personaje p2){
		return "";
	}

	public static string Piropo(Personaje p1, Personaje p2){
		return "";
	}

	public static string Reir(Personaje p1, Personaje p2){
		return "";
	}

	//Actividad
	public static string Bostezar(Personaje p1, Personaje p2){
		// The activity group follows the same rule: the result is always the empty string,
		// whatever characters are passed.
		return "";
	}

	public static string Suspirar(Personaje p1, Personaje p2){
		return "";
	}

	public static string Mirar(Personaje p1, Personaje p2){
		return "";
	}

	public static string PermanecerQuieto(Personaje p1, Personaje p2){
		return "";
	}

	public static string Relajarse(Personaje p1, Personaje p2){
		return "";
	}

	public static string Sonreir(Personaje p1, Personaje p2){
		return "";
	}

	//Inspección
	public static string Perseguir(Personaje p1, Personaje p2){
		// Inspection actions also ignore both characters and return an empty string.
		return "";
	}

	public static string Irse(Personaje p1, Personaje p2){
		return "";
	}

	public static string Buscar(Personaje p1, Personaje p2){
		return "";
	}

	public static string Escapar(Personaje p1, Personaje p2){
		return "";
	}

	public static string Burlarse(Personaje p1, Personaje p2){
		return "";
	}

	public static string Mosquearse(Personaje p1, Personaje p2){
		return "";
	}

	public static string PerderObjetivo(Personaje p1, Personaje p2){
		return "";
	}

	public static string MiradaAsesina(Personaje p1, Personaje p2){
		return "";
	}

	public static string Pelear(Personaje p1, Personaje p2){
		return "";
	}

	public static string Carcajada(Personaje p1, Personaje p2){
		return "";
	}

	public static string Encontrar(Personaje p1, Personaje p2){
		return "";
	}

	public static string SeguirRollo(Personaje p1, Personaje p2){
		return "";
	}

	public static string Aceptar(Personaje p1, Personaje p2){
		return "";
	}

	public static string Tranquilizar(Personaje p1, Personaje p2){
		return "";
	}

	public static string SerCapturado(Personaje p1, Personaje p2){
		return "";
	}

	public static string PermanecerEscondido(Personaje p1, Personaje p2){
		return "";
	}

	//Confrontación
	public static string Atacar(Personaje p1, Personaje p2){
		// The confrontation group ends the catalogue, and each of its methods also returns the
		// empty string.
		return "";
	}

	public static string Defenderse(Personaje p1, Personaje p2){
		return "";
	}

	public static string Huir(Personaje p1, Personaje p2){
		return "";
	}

	public static string Esconderse(Personaje p1, Personaje p2){
		return "";
	}

	public static string Rendirse(Personaje p1, Personaje p2){
		return "";
	}

	public static string Dialogar(Personaje p1, Personaje p2){
		return "";
	}

	public static string SerNoqueado(Personaje p1, Personaje p2){
		return "";
	}

	public static string Bofetada(Personaje p1, Personaje p2){
		return "";
	}

	public static string Intimidar(Personaje p1, Personaje p2){
		return "";
	}

	public static string Forcejear(Personaje p1, Personaje p2){
		return "";
	}

	public static string GolpearInesperadamente(Personaje p1, Personaje p2){
		return "";
	}

	public static string Abalanzarse(Personaje p1, Personaje p2){
		return "";
	}

	public static string Amenazar(Personaje p1, Personaje p2){
		return "";
	}
}
