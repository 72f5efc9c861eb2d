/*
 * Holds a character's seven numeric stats and reduces them to a single fitness value. Stats come
 * from one of three sources: pure randomness, randomness biased by a Caracter, or given values
 * that may then mutate. Each stat is drawn with a lower bound taken from a shuffled list of
 * bonuses, so different stats get a head start each time. CalcularFitness runs at the end of every
 * constructor, so the fitness always reflects the final stats, including any changes made by
 * Mutate.
 */
using System.Collections.Generic;
using UnityEngine;
public class Estadisticas{
	
	public short vida;
	public short fuerza;
	public short proteccion;
	public short inteligencia;
	public short valor;
	public short velocidad;
	public short suerte;//de 0 a 10.

	private float statFitness;

	public Estadisticas(){
		// The bonus list is shuffled, so which stat gets the 100 floor is random.
		short[] bonus = new short[]{0, 10,20,30,50,100};
		bonus = AlterarOrdenBonus(bonus);
		this.vida = (short)Random.Range(bonus[0], StaticParam.maxStat);
		this.fuerza = (short)Random.Range(bonus[1], StaticParam.maxStat);
		this.proteccion =(short) Random.Range(bonus[2], StaticParam.maxStat);
		this.inteligencia = (short)Random.Range(bonus[3], StaticParam.maxStat);
		this.valor = (short)Random.Range(bonus[4], StaticParam.maxStat);
		this.velocidad = (short) Random.Range(bonus[5], StaticParam.maxStat);
		// Random.value can reach 1, so luck is 0 to 9 almost always and 10 only on an exact 1.
		this.suerte = (short)(Random.value * 10);
		CalcularFitness();
	}
	public Estadisticas(Caracter caracter){
		//creamos una lista de ordenes de bonificaciones;
		short[] bonus = new short[]{100,50,30,20,10,0};
		// The overload shuffles the list first, so the order written above does not matter. The
		// trait-based amounts are added after the shuffle.
		bonus = AlterarOrdenBonus(caracter, bonus);
		//las bonificaciones se otorgan en compración con el carácter.
		this.vida = (short)Random.Range(bonus[0], StaticParam.maxStat);
		this.fuerza = (short)Random.Range(bonus[1], StaticParam.maxStat);
		this.proteccion =(short) Random.Range(bonus[2], StaticParam.maxStat);
		this.inteligencia = (short)Random.Range(bonus[3], StaticParam.maxStat);
		this.valor = (short)Random.Range(bonus[4], StaticParam.maxStat);
		this.velocidad = (short) Random.Range(bonus[5], StaticParam.maxStat);
		this.suerte = (short)(Random.value * 10);
		// Mutation runs before CalcularFitness, so the stored fitness uses the mutated stats.
		Mutate();
		CalcularFitness();
	}
	public Estadisticas(short vi, short f, short p, short i, short va, short ve, short s){
		this.vida = vi;
		this.fuerza = f;
		this.proteccion = p;
		this.inteligencia =i;
		this.valor = va;
		this.velocidad = ve;
		this.suerte = s;		
		Mutate();
		CalcularFitness();
	}
	public void Mutate(){
		if(Random.value < StaticParam.mutationsRate){
				this.vida = MutateStats(vida);
		}
		if(Random.value < StaticParam.mutationsRate){
				this.fuerza = MutateStats(fuerza);
		}
		if(Random.value < StaticParam.mutationsRate){
				this.proteccion = MutateStats(proteccion);
		}
		if(Random.value < StaticParam.mutationsRate){
				this.inteligencia = MutateStats(inteligencia);
		}
		if(Random.value < StaticParam.mutationsRate){
				this.valor = MutateStats(valor);
		}
		if(Random.value < StaticParam.mutationsRate){
				this.velocidad = MutateStats(velocidad);	
		}
		if(Random.value < StaticParam.mutationsRate){
				this.suerte =  (short)(Random.value * 10);
		}
	}
	private short MutateStats(short stat){ //No debe mutar a una mayor y menor igual a la mitad.
		// Integer division halves the stat before widening. For example, a stat of 41 gives x of
		// 20, so the new value falls between 21 and 61, with the upper limit capped at 999.
		float x = stat/2;
		float min = stat - x;
		float a = (999f > stat + x) ? stat + x : 999f ;
		return (short)Random.Range(min, a);
	}
	/// <summary>
	/// Builds a random permutation by repeatedly picking an index among the remaining entries and
	/// removing it. Every value is used exactly once, and an empty array comes back empty.
	/// </summary>
	private short[] AlterarOrdenBonus(short[] bonus){ 
		short[] values  = new short[bonus.Length];
		List<short> ints = new List<short>();
		foreach(short b in bonus){
			ints.Add(b);
		}
		int j = 0;
		for(int i = 0; i < bonus.Length; i++){
			j = Random.Range(0, ints.Count);
			values[i] = ints[j];
			ints.RemoveAt(j);
		}
		return values;
	}

	private short[] AlterarOrdenBonus(Caracter c, short[] bonus){ 
		short s = c.GetSocialValue();
		short a = c.GetActivityValue();
		short i = c.GetInspectionValue();
		short e = c.GetConfrontationValue();
		short[] values  = AlterarOrdenBonus(bonus);
		// For example, with social 2, activity 3, inspection 1 and confrontation 4, the first slot
		// gains 50, the second gains 70 and the last gains 60. Bravery gains (4+1)*20 = 100 unless
		// 4 is the maximum trait value.
		values[0] += (short)((s + e + i + a) * 5);
		values[1] += (short)((e * 10) + (a * 10));
		values[2] += (short)((Mathf.Abs(a - StaticParam.maxBehaviorValue) * 15) + (s * 5));
		values[3] += (short)((i * 10) + (s * 5) + ((e + 3 > StaticParam.maxBehaviorValue) ? Mathf.Abs(e - StaticParam.maxBehaviorValue) * 5 : (e + 3) * 5));
		values[4] += (short)((e == StaticParam.maxBehaviorValue) ? 10 : (e +1) * 20);
		values[5] += (short)(a * 20);
		return values;
	}
	/// <summary>
	/// The six stats are summed as integers and divided by 6 with truncation, so a sum of 605 gives
	/// 100. The result is capped at maxStat and then scaled. At full luck, an average equal to
	/// maxStat yields bestFitness. Each missing point of luck lowers the multiplier by a tenth of
	/// the ratio.
	/// </summary>
	private void CalcularFitness(){
		float f = (vida + fuerza + proteccion + inteligencia + valor + velocidad) / 6;
		f = (f > StaticParam.maxStat) ? StaticParam.maxStat : f;
		// The luck fraction is taken in floating point, so every point of luck counts.
		this.statFitness = f * ((StaticParam.bestFitness - (10-suerte)/10f)/ StaticParam.maxStat);
	}
	public float GetFitness() => this.statFitness;

	public short GetVida() => this.vida;
	
	public short GetFuerza() => this.fuerza;

	public short GetProteccion() => this.proteccion;

	public short GetInteligencia() => this.inteligencia;

	public short GetValor() => this.valor;

	public short GetVelocidad() => this.velocidad;

	public short GetSuerte() => this.suerte;
	
}
