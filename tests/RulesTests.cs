/*
 * The checks call the model classes directly, without scenes: trait ranges and labels, map layout,
 * population ordering, action dictionaries, story stepping and the effect of luck on fitness. Many
 * tests repeat because these classes draw random numbers, and repeats spread a rule over many
 * draws. Tests that use actions clear the static dictionaries and then call
 * Accion.CrearDiccionario, so each starts from one freshly built set.
 */
using System.Collections.Generic;
using System.Linq;
using Xunit;

[assembly: CollectionBehavior(DisableTestParallelization = true)]

/// <summary>The rules the jobs rest on, through the scripts' own classes.</summary>
public class RulesTests
{
    [Fact]
    public void MutatedTraitsStayInRangeAndKeepTheirLabels()
    {
        for (int n = 0; n < 300; n++)
        {
            // n % 6 runs the first trait from 0 to 5 and the last from 5 to 0. Over 300 runs, each
            // of the six pairs is built 50 times.
            Caracter c = new Caracter((short)(n % 6), 5, 0, (short)(5 - n % 6));
            short[] values = { c.GetSocialValue(), c.GetActivityValue(), c.GetInspectionValue(), c.GetConfrontationValue() };
            Assert.All(values, v => Assert.InRange(v, (short)0, StaticParam.maxBehaviorValue));
            // Each label must match the one Personalidad gives for the value actually stored.
            Assert.Equal(new Personalidad(Situacion.Social, values[0]).GetPersonalidad(), c.GetSocialBehavior());
            Assert.Equal(new Personalidad(Situacion.Actividad, values[1]).GetPersonalidad(), c.GetActivityBehavior());
            Assert.Equal(new Personalidad(Situacion.Inspeccion, values[2]).GetPersonalidad(), c.GetInspectionBehavior());
            Assert.Equal(new Personalidad(Situacion.Enfrentamiento, values[3]).GetPersonalidad(), c.GetConfrontationBehavior());
        }
        Assert.Equal("Irascible", new Personalidad(Situacion.Social, 0).GetPersonalidad());
        Assert.Equal("Agresiva", new Personalidad(Situacion.Enfrentamiento, 5).GetPersonalidad());
    }

    [Fact]
    public void MapStartsAtElementZeroAndEndsAtTheInaccessibleElementOne()
    {
        // Ambients 0 to 11 are checked, one map each.
        for (short amb = 0; amb < 12; amb++)
        {
            Mapa mapa = new Mapa(amb);
            Lugar[] lista = mapa.SacarAmbienteLista(amb);
            List<Escenario> nodos = mapa.GetEscenarios();
            Assert.Same(lista[0], nodos[0].GetLugar());
            Assert.Same(lista[1], nodos[nodos.Count - 1].GetLugar());
            Assert.False(nodos[nodos.Count - 1].GetAcceso());
            List<Escenario> middle = nodos.Skip(1).Take(nodos.Count - 2).ToList();
            // The middle holds minDuration to maxDuration - 2 nodes, so a map has minDuration + 2
            // to maxDuration nodes in all.
            Assert.InRange(middle.Count, StaticParam.minDuration, StaticParam.maxDuration - 2);
            Assert.All(middle, e => Assert.True(e.GetAcceso()));
            Assert.Equal(middle.Count, middle.Select(e => e.GetLugar()).Distinct().Count());
            Assert.DoesNotContain(middle, e => e.GetLugar() == lista[0] || e.GetLugar() == lista[1]);
            // There is one arc per ordered pair of distinct nodes, so 5 nodes give 5 × 4 = 20.
            Assert.Equal(nodos.Count * (nodos.Count - 1), mapa.GetArcos().Count);
        }
    }

    [Fact]
    public void PopulationStaysSortedBestFirstAcrossGenerations()
    {
        Poblacion generation = new Poblacion();
        for (int n = 0; n < 20; n++)
        {
            Personaje[] array = generation.GetPopulationArray();
            Assert.Equal(StaticParam.individualsNumber, array.Length);
            Assert.All(array, Assert.NotNull);
            Assert.Equal(array.OrderByDescending(p => p.GetFitness()).Select(p => p.GetFitness()), array.Select(p => p.GetFitness()));
            Assert.Same(array[0], generation.GetBestIndividuo());
            Assert.Equal(array.Average(p => p.GetFitness()), generation.GetMediaFitness(), 0.001);
            generation = new Poblacion(generation);
        }
    }

    [Fact]
    public void ClosingActionsAreExactlyThoseWithNoSuccessors()
    {
        Fresh.Dictionaries();
        Accion.CrearDiccionario();
        Assert.Equal(8, StaticResources.accionesFinalizadoras.Count);
        // The closing dictionary holds exactly the actions for which EsFinalizador is true.
        Assert.Equal(StaticResources.acciones.Where(a => a.Value.EsFinalizador()).Select(a => a.Key).OrderBy(k => k),
            StaticResources.accionesFinalizadoras.Keys.OrderBy(k => k));
        Assert.All(StaticResources.accionesInicializadoras.Values, a => Assert.False(a.EsFinalizador()));
        for (int n = 0; n < 50; n++)
        {
            Assert.Contains(Accion.RecibirAccionFinalizadora(), StaticResources.accionesFinalizadoras.Values);
            Assert.Contains(Accion.RecibirAccionInicializadora(), StaticResources.accionesInicializadoras.Values);
        }
    }

    [Fact]
    public void StoryTemplateStepsFromFirstToLastEventAndBack()
    {
        Fresh.Dictionaries();
        Accion.CrearDiccionario();
        // The hero and villain are set before the template is built.
        StaticParam.heroe = new Personaje();
        StaticParam.villano = new Personaje();
        StoryTemplate story = new StoryTemplate();
        List<string> forward = new List<string> { story.MostrarDescripcion() };
        // The template steps until it reaches the last event of the last arc.
        while (story.GetIndiceActual() < story.GetActualLength() - 1 || story.GetIndiceArbol() < StaticParam.arcNumber - 1)
        {
            story.Siguiente();
            forward.Add(story.MostrarDescripcion());
        }
        Assert.Equal(StaticParam.arcNumber - 1, story.GetIndiceArbol());
        Assert.Equal(StaticParam.arcNumber - 1, forward.Count(d => d.StartsWith("\nARCO ")));
        List<string> back = new List<string> { story.MostrarDescripcion() };
        while (story.GetIndiceArbol() > 0 || story.GetIndiceActual() > 0)
        {
            story.Anterior();
            back.Add(story.MostrarDescripcion());
        }
        back.Reverse();
        // Stepping back must give the forward descriptions in reverse order.
        Assert.Equal(forward, back);
    }

    [Fact]
    public void ArcTreeStaysOnItsFirstAndLastStepWhenSteppedPastThem()
    {
        Fresh.Dictionaries();
        Accion.CrearDiccionario();
        Personaje hero = new Personaje(), villain = new Personaje();
        ArbolGenetico tree = new ArbolGenetico(new Problema(hero, villain, Accion.RecibirAccionInicializadora()),
            new Problema(hero, villain, Accion.RecibirAccionFinalizadora()), StaticParam.initialIteration, 0);
        string first = tree.MostrarDescripcion();
        // Anterior at index 0 and Siguiente at the last index must both leave the index and the
        // text unchanged.
        tree.Anterior();
        Assert.Equal(0, tree.indice);
        Assert.Equal(first, tree.MostrarDescripcion());
        tree.GoTo(tree.GetCount() - 1);
        string last = tree.MostrarDescripcion();
        tree.Siguiente();
        Assert.Equal(tree.GetCount() - 1, tree.indice);
        Assert.Equal(last, tree.MostrarDescripcion());
    }

    [Fact]
    public void ActionThatChainsOnlyIntoEndingsIsFollowedByAnEnding()
    {
        Fresh.Dictionaries();
        Accion.CrearDiccionario();
        Accion[] endings = { StaticResources.acciones["irse"], StaticResources.acciones["despedirse"] };
        Accion greet = new Accion("saluda a", Situacion.Social, 3, false, "sigue saludando a");
        // Greeting chains only into the two endings, so a child problem's action must be one of
        // them.
        greet.AddEncadenantes(endings);
        Problema child = new Problema(new Personaje(), new Personaje(), greet).CrearHijo();
        Assert.Contains(child.GetAccionResultante(), endings);
    }

    [Fact]
    public void LuckRaisesFitness()
    {
        float Fitness(short luck)
        {
            // The constructor may not keep the values passed in. Retrying until all seven match
            // means the two fitnesses differ only by luck.
            while (true)
            {
                Estadisticas s = new Estadisticas(100, 100, 100, 100, 100, 100, luck);
                if (s.GetVida() == 100 && s.GetFuerza() == 100 && s.GetProteccion() == 100 && s.GetInteligencia() == 100
                    && s.GetValor() == 100 && s.GetVelocidad() == 100 && s.GetSuerte() == luck)
                    return s.GetFitness();
            }
        }
        // A higher luck value must give a strictly higher fitness, so 9 beats 5 and 5 beats 1.
        Assert.True(Fitness(9) > Fitness(5));
        Assert.True(Fitness(5) > Fitness(1));
    }
}
