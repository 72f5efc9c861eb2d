/*
 * Builds a character's temperament from four trait scores and derives one personality label for
 * each trait. A new character draws each score at random. An inherited character copies given
 * scores and may mutate them. Mutation happens before the Personalidad objects are built, so the
 * labels always match the final scores.
 */
using UnityEngine;

public class Caracter
{
	public short socialValue; //Grado de amabilidad [o agresividad], de 0 (más agresivo) a 5 (más sociable)
	public short actividadValue; //Grado de Actividad vs Pasividad, de 0 (más pasivo/perezoso) a 5 (Hiperactivo)
	public short inspeccionValue; //Grado de prudencia, de 0 (más impulsivo) a 5 (más observador/reflexivo).
	public short enfrentamientoValue; //Grado de Agresividad, de 0 (mas pacífico) a 5 (más agresivo)
	public Personalidad persSocial;
	public Personalidad persActividad;
	public Personalidad persInspeccion;
	public Personalidad persEnfrentamiento;
	
	public Caracter(){
		// The int overload of Random.Range excludes the top, so the +1 gives integers 0 to
		// maxBehaviorValue with equal odds.
		this.socialValue = (short)Random.Range(0, StaticParam.maxBehaviorValue + 1);
		this.actividadValue =  (short)Random.Range(0, StaticParam.maxBehaviorValue + 1);
		this.inspeccionValue =  (short)Random.Range(0, StaticParam.maxBehaviorValue + 1);
		this.enfrentamientoValue =  (short)Random.Range(0, StaticParam.maxBehaviorValue + 1);
		persSocial = new Personalidad(Situacion.Social, this.socialValue);
		persActividad = new Personalidad(Situacion.Actividad, this.actividadValue);
		persInspeccion = new Personalidad(Situacion.Inspeccion, this.inspeccionValue);
		persEnfrentamiento = new Personalidad(Situacion.Enfrentamiento, this.enfrentamientoValue);
	}
	/// <summary>
	/// Copies the given trait scores, lets Mutate possibly change each one, and only then derives
	/// the labels from the resulting values.
	/// </summary>
	public Caracter(short s, short a, short i, short e){
		this.socialValue = s;
		this.actividadValue =  a;
		this.inspeccionValue = i;
		this.enfrentamientoValue = e;
		Mutate();
		persSocial = new Personalidad(Situacion.Social, this.socialValue);
		persActividad = new Personalidad(Situacion.Actividad, this.actividadValue);
		persInspeccion = new Personalidad(Situacion.Inspeccion, this.inspeccionValue);
		persEnfrentamiento = new Personalidad(Situacion.Enfrentamiento, this.enfrentamientoValue);
	}
	/// <summary>
	/// Each trait is checked on its own against mutationsRate, so any number of the four can change
	/// in one call, from none to all four.
	/// </summary>
	public void Mutate(){
		if(Random.value < StaticParam.mutationsRate){
				socialValue = MutateBehaviors(this.socialValue);
		}
		if(Random.value < StaticParam.mutationsRate){
				actividadValue = MutateBehaviors(this.actividadValue);
		}
		if(Random.value < StaticParam.mutationsRate){
				inspeccionValue = MutateBehaviors(this.inspeccionValue);
		}
		if(Random.value < StaticParam.mutationsRate){
				enfrentamientoValue = MutateBehaviors(this.enfrentamientoValue);
		}
	}
	/// <summary>
	/// Draws a lower bound between 0 and the current value and an upper bound between the current
	/// value and one past the maximum, then picks a point between them and truncates it toward
	/// zero. For example, bounds 1.4 and 4.2 with a draw of 2.7 give 2. The new score therefore
	/// tends to stay near the old one but can land anywhere in the scale.
	/// </summary>
	private short MutateBehaviors(short behavior){
		float min = Random.Range(0f, behavior);
		float max = Random.Range((float)behavior, StaticParam.maxBehaviorValue + 1);
		return (short)Random.Range(min, max);
	}
	public short GetSocialValue() => this.socialValue;
	public short GetActivityValue() => this.actividadValue;
	public short GetInspectionValue() => this.inspeccionValue;
	public short GetConfrontationValue() => this.enfrentamientoValue;
	public string GetSocialBehavior() => persSocial.GetPersonalidad();
	public string GetActivityBehavior() => persActividad.GetPersonalidad();
	public string GetInspectionBehavior() => persInspeccion.GetPersonalidad();
	public string GetConfrontationBehavior() => persEnfrentamiento.GetPersonalidad();
}
