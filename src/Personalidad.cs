/*
 * Turns a trait score into a personality label. Each situation selects a row of a four by six
 * table, and the score selects the column.
 */
using UnityEngine;

public class Personalidad{
	public PersonalidadSituacional personalidad;
	public Situacion situacion;

	public PersonalidadSituacional[,] personalityMatrix;
	//ARRAY BIDIMENSIONAL
	public Personalidad(Situacion sit, short valor){
		this.situacion = sit;		
		// The rows follow the order social, activity, inspection, confrontation. The columns run
		// from score 0 to 5, so the score must lie between 0 and 5 or the lookup throws
		// IndexOutOfRangeException.
		this.personalityMatrix = new PersonalidadSituacional[4, 6] {
			{ PersonalidadSituacional.Irascible, PersonalidadSituacional.Apatica, PersonalidadSituacional.Solitaria, PersonalidadSituacional.Vergonzosa, PersonalidadSituacional.Diplomatica, PersonalidadSituacional.Romantica },
			{ PersonalidadSituacional.Holgazana, PersonalidadSituacional.Serena, PersonalidadSituacional.Despreocupada, PersonalidadSituacional.Veleta, PersonalidadSituacional.Activa, PersonalidadSituacional.Alocada },
			{ PersonalidadSituacional.Imprudente, PersonalidadSituacional.Ingenua, PersonalidadSituacional.Despistada, PersonalidadSituacional.Curiosa, PersonalidadSituacional.Responsable, PersonalidadSituacional.Reflexiva },
			{ PersonalidadSituacional.Cobarde, PersonalidadSituacional.Pacifica, PersonalidadSituacional.Sensata, PersonalidadSituacional.Firme, PersonalidadSituacional.Valiente, PersonalidadSituacional.Agresiva }
		};
		short s;
		// Any situation other than the first three maps to the confrontation row.
		switch (sit)
		{
			case Situacion.Social:
				s = 0;
				break;
			case Situacion.Actividad:
				s = 1;
				break;
			case Situacion.Inspeccion:
				s = 2;
				break;
			default:
				s = 3;
				break;
		}
		this.personalidad = this.personalityMatrix[s, valor];
	}
	public string GetPersonalidad() => this.personalidad.ToString();
	public string GetSituacion() => this.situacion.ToString();
}
