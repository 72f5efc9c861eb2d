/*
 * The tests play whole runs through Host.Command, as a console user would, and check the screen
 * text, the active scene and fields of the scene's manager script. Every test begins with
 * Host.Start, which replaces the loaded objects. Static state such as StaticParam and the action
 * dictionaries carries over between tests, so tests that depend on it reset or set it first. The
 * helpers look objects up by name on each call, because a scene load replaces every object.
 */
using System.Collections.Generic;
using System.Linq;
using System.Reflection;
using UnityEngine;
using UnityEngine.SceneManagement;
using UnityEngine.UI;
using Xunit;

/// <summary>One test a job, driving the scenes the host builds with the console's own commands.</summary>
public class JobTests
{
    /// <summary>
    /// Command returns null on success. A hidden, locked or unknown button makes the test fail at
    /// that command.
    /// </summary>
    private static void Do(params string[] commands)
    {
        foreach (string command in commands) Assert.Null(Host.Command(command));
    }

    /// <summary>
    /// This throws if QuestionText is inactive, because Find then returns null.
    /// </summary>
    private static string Shown() => GameObject.Find("QuestionText").GetComponent<Text>().text;

    private static int Scene() => SceneManager.GetActiveScene().buildIndex;

    /// <summary>
    /// The lookup happens on each call, so it returns the current scene's component. A reference
    /// kept across a scene load still points at the old one.
    /// </summary>
    private static T Manager<T>() where T : Component => GameObject.Find("Manager").GetComponent<T>();

    private static bool Unlocked(string name) => GameObject.Find(name).GetComponent<Button>().interactable;

    /// <summary>From the menu's TEST through name, age and gender to question 8.</summary>
    private static UIManager ToConfirmation()
    {
        // The commands must match the question order exactly. The first "next" loads scene 1, and
        // a locked or hidden button stops the run partway.
        Host.Start(0);
        Do("yes", "next", "next", "write Ana", "next", "next", "write 30", "next", "2", "next", "next", "next");
        UIManager ui = Manager<UIManager>();
        Assert.Equal(8, ui.question);
        return ui;
    }

    /// <summary>Answers the eight personality questions; returns the totals each situation should have.</summary>
    private static Dictionary<Situacion, int> AnswerPersonality(UIManager ui, int pattern)
    {
        Dictionary<Situacion, int> totals = new Dictionary<Situacion, int>();
        for (int i = 1; i <= 8; i++)
        {
            // Personality question i is manager question 15 + i, so the eight run from 16 to 23.
            Assert.Equal(15 + i, ui.question);
            // Pattern 0 picks the first option on even i, and pattern 1 on odd i, so the two
            // patterns flip every answer.
            bool first = (i + pattern) % 2 == 0;
            // A three-option question scores 4 for "1" and 0 for "3". A yes/no question scores 1
            // for "yes" and 0 for "no". For example, with pattern 0 and i = 2, a three-option
            // question adds 4 to its situation.
            int score = ui.personalidad.EsTriple(i) ? (first ? 4 : 0) : (first ? 1 : 0);
            Do(ui.personalidad.EsTriple(i) ? (first ? "1" : "3") : (first ? "yes" : "no"), "next");
            // A situation's total starts at 0 the first time it appears.
            totals[ui.personalidad.GetSituacion(i)] = totals.GetValueOrDefault(ui.personalidad.GetSituacion(i)) + score;
        }
        return totals;
    }

    private static void AssertTotals(Dictionary<Situacion, int> totals, PersonalityQ test)
    {
        // Indexing throws KeyNotFoundException if any of the four situations is missing from the
        // eight questions.
        Assert.Equal(totals[Situacion.Social], test.socialValue);
        Assert.Equal(totals[Situacion.Actividad], test.actividadValue);
        Assert.Equal(totals[Situacion.Inspeccion], test.inspeccionValue);
        Assert.Equal(totals[Situacion.Enfrentamiento], test.enfrentamientoValue);
    }

    /// <summary>From the menu to question 24 with the hero built.</summary>
    private static UIManager ToHero()
    {
        UIManager ui = ToConfirmation();
        // "yes" confirms the identity, and the four "next" commands reach question 16.
        Do("yes", "next", "next", "next", "next");
        AnswerPersonality(ui, 0);
        return ui;
    }

    [Fact]
    public void MenuKeepsNextLockedUntilAModeIsChosen()
    {
        // Both NEXT and PREV start locked. "yes" leads to scene 1, and "no" leads to scene 2.
        Host.Start(0);
        Assert.False(Unlocked("ButtonNext"));
        Assert.Equal("next: that button is locked", Host.Command("next"));
        Assert.Equal("prev: that button is locked", Host.Command("prev"));
        Do("yes", "next");
        Assert.Equal(1, Scene());
        Assert.Equal("Hola.", Shown());
        Host.Start(0);
        Do("no", "next");
        Assert.Equal(2, Scene());
    }

    [Fact]
    public void IdentityIsTypedAndTheConfirmationBranchesRetraceWithPrev()
    {
        Host.Start(1);
        // A bare write leaves the name empty, and NEXT stays locked.
        Do("next", "write");
        Assert.False(Unlocked("ButtonNext"));
        // "Ana!" later shows as "Ana", and "x3y45" is kept as "34" by the age field.
        Do("write Ana!", "next", "next", "write x3y45");
        Assert.Equal("34", GameObject.Find("WriteHere").GetComponent<InputField>().text);
        Do("next", "2", "next", "next", "next");
        Assert.Equal("Entonces te llamas Ana, eres Mujer y tienes 34 años.\n\n¿Es correcto?", Shown());
        UIManager ui = Manager<UIManager>();
        // Answering no branches to question 9. Declining again at the end of that branch returns
        // to question 8.
        Do("no", "next");
        Assert.Equal(9, ui.question);
        Do("next", "next", "next", "no", "next");
        Assert.Equal(8, ui.question);
        // PREV retraces the branch just taken, from 12 down through 9 and 8 to 7.
        foreach (int back in new[] { 12, 11, 10, 9, 8, 7 })
        {
            Do("prev");
            Assert.Equal(back, ui.question);
        }
        // Confirming, going back and coming forward lands on 8 again. Confirming at 8 with "next"
        // jumps to 13, and PREV from 13 returns straight to 8.
        Do("next", "yes", "prev", "next");
        Assert.Equal(8, ui.question);
        Do("yes", "next");
        Assert.Equal(13, ui.question);
        Do("prev");
        Assert.Equal(8, ui.question);
        Do("prev");
        Assert.Equal(7, ui.question);
        Do("next", "no", "next", "next", "next", "next", "yes", "next");
        Assert.Equal(1, ui.question);
    }

    [Fact]
    public void PersonalityScoresTheAnswersAndBuildsAFreshHeroEachTime()
    {
        UIManager ui = ToConfirmation();
        Do("yes", "next", "next", "next", "next");
        Dictionary<Situacion, int> totals = AnswerPersonality(ui, 0);
        Assert.Equal(24, ui.question);
        Assert.Equal("Perfecto.", Shown());
        AssertTotals(totals, ui.personalidad);
        Personaje first = ui.heroe;
        Assert.NotNull(first);

        // Eight PREVs return to question 16. Pattern 1 then flips every answer, and a new
        // Personaje must be built.
        for (int i = 0; i < 8; i++) Do("prev");
        totals = AnswerPersonality(ui, 1);
        AssertTotals(totals, ui.personalidad);
        Assert.NotNull(ui.heroe);
        Assert.NotSame(first, ui.heroe);
    }

    [Fact]
    public void WorldIsChosenAndHandedToTheStoryWithTheHero()
    {
        // The flag is set first so the test can see the load into scene 2 reset it.
        StaticParam.happy = true;
        UIManager ui = ToHero();
        // Option "1" picks the Galáctico world.
        Do("next", "next", "no", "next", "1", "next");
        Assert.Equal("Galáctico", ui.mapa.GetAmbient());
        Mapa galactic = ui.mapa;
        Do("next");
        Assert.Equal("Muy bien.\n\nDime, ¿Te gusta el mundo Galáctico?", Shown());
        // Rejecting the world returns to question 24.
        Do("no", "next");
        Assert.Equal(24, ui.question);
        Do("next", "next", "yes", "next", "3", "next");
        Assert.NotSame(galactic, ui.mapa);
        Assert.Contains(ui.mapa.GetAmbient(), new[] { "Lejano Oeste", "Caribe", "Urbano", "Cyberpunk" });
        Do("next", "yes", "next", "next", "no", "next", "next");
        Personaje hero = ui.heroe;
        Mapa mapa = ui.mapa;
        Do("next");
        // The hero and map reach scene 2 through StaticParam as the same objects, and UIDemo's P1
        // is that hero.
        Assert.Equal(2, Scene());
        Assert.False(StaticParam.happy);
        Assert.Same(hero, StaticParam.heroe);
        Assert.Same(mapa, StaticParam.mapa);
        Assert.Same(hero, Manager<UIDemo>().P1);
    }

    [Fact]
    public void LeaveAsksAndEitherReturnsToTheMenuOrToTheQuestion()
    {
        Host.Start(1);
        Do("next", "leave");
        Assert.Equal("Estas seguro que quieres regresar al menu principal?", Shown());
        Assert.False(Unlocked("ButtonNext"));
        Do("no", "next");
        Assert.StartsWith("Hola.\n\n", Shown());
        Do("leave", "prev");
        Assert.StartsWith("Hola.\n\n", Shown());
        Do("leave", "yes", "next");
        Assert.Equal(0, Scene());

        // Scene 0's "no" followed by "next" enters the story in scene 2. The second half repeats
        // the leave checks there.
        Do("no", "next", "next", "next", "next", "leave");
        Assert.Equal("Estas seguro que quieres regresar al menu principal?", Shown());
        Do("no", "next");
        // StaticParam.mapa is whatever the last run through scene 1 or 2 set.
        Assert.Equal("Nos encontramos en el mundo " + StaticParam.mapa.GetAmbient() + ".", Shown());
        Do("leave", "prev");
        Assert.Equal("Nos encontramos en el mundo " + StaticParam.mapa.GetAmbient() + ".", Shown());
        Do("leave", "yes", "next");
        Assert.Equal(0, Scene());
    }

    [Fact]
    public void StoryStepsThroughEightArcsToTheEndAndPrevAtTheStartBuildsANewOne()
    {
        Host.Start(0);
        Do("no", "next");
        UIDemo demo = Manager<UIDemo>();
        // PREV is locked on the first screen. After one NEXT, PREV leads back and replaces arbol.
        Assert.False(Unlocked("ButtonPrev"));
        Do("next");
        StoryTemplate old = demo.arbol;
        Do("prev");
        Assert.NotSame(old, demo.arbol);
        Assert.Equal("Para empezar la historia\n\nDale a Next", Shown());
        Do("next", "next", "next", "next");
        Assert.StartsWith(demo.P1.GetNombre() + " es un", Shown());
        Do("next");
        Assert.StartsWith("Por otro lado tenemos a " + demo.P2.GetNombre(), Shown());
        Do("next", "next");
        List<string> screens = new List<string> { Shown() };
        while (Shown() != "FIN")
        {
            Do("next");
            screens.Add(Shown());
        }
        // Exactly eight arc headers appear, numbered 1 to 8 in order.
        Assert.Equal(Enumerable.Range(1, 8).Select(n => "\nARCO " + n + "."), screens.Where(s => s.StartsWith("\nARCO")));
        Do("next");
        Assert.Equal("Estas seguro que quieres regresar al menu principal?", Shown());
        Do("no", "next");
        // Declining to leave returns to "FIN", the last entry. Each PREV must then show the
        // previous screen exactly, back to the first.
        for (int i = screens.Count - 2; i >= 0; i--)
        {
            Do("prev");
            Assert.Equal(screens[i], Shown());
        }
    }

    [Fact]
    public void StoryDataWindowsToggleAndPrevClosesThem()
    {
        Host.Start(0);
        Do("no", "next", "next", "next");
        UIDemo demo = Manager<UIDemo>();
        string page = Shown();
        Do("map");
        Assert.StartsWith("Mapa " + demo.mapa.GetAmbient() + ", nº Escenarios:\t" + demo.mapa.GetNumberPlaces(), Shown());
        Assert.All(demo.mapa.GetPlacesNames(), name => Assert.Contains(": " + name + "\n", Shown()));
        // NEXT stays locked while the map window is open. Pressing MAP again closes it, P2
        // replaces the P1 window directly, and PREV closes whichever window is open.
        Assert.False(Unlocked("ButtonNext"));
        Do("map");
        Assert.Equal(page, Shown());
        Do("p1");
        Assert.StartsWith("IDENTIDAD: " + demo.P1.GetNombre() + ", ", Shown());
        Do("p2");
        Assert.StartsWith("IDENTIDAD: " + demo.P2.GetNombre() + ", ", Shown());
        Do("prev");
        Assert.Equal(page, Shown());
        Assert.True(Unlocked("ButtonNext"));
    }

    [Fact]
    public void GeneratorListsBreedsAndRestartsTheEvolution()
    {
        Host.Start(3);
        EvolutionManager evolution = Manager<EvolutionManager>();
        Assert.False(Unlocked("ButtonNext"));
        Do("yes", "next");
        Assert.StartsWith("GENERATION NUMBER: 1\n\n", Shown());
        Personaje[] generation = evolution.GetGeneration().GetPopulationArray();
        // Each listing line is the rank from 1, the name, two spaces and the health value.
        for (int i = 0; i < generation.Length; i++) Assert.Contains((i + 1) + " " + generation[i].GetNombre() + ":  " + generation[i].GetVida() + " ", Shown());
        Assert.EndsWith("AVERAGE: " + evolution.GetMediaFitness(), Shown());
        Do("next", "next");
        Assert.StartsWith("GENERATION NUMBER: 3\n\n", Shown());
        Assert.Contains("BEST CHARACTER: " + evolution.GetBestCharacterSoFar().GetNombre() + " ", Shown());
        // PREV resets the evolution to generation 1 and shows the opening prompt again.
        Do("prev");
        Assert.Equal(1, evolution.GetGenerationNumber());
        Assert.StartsWith("Let's create a new generation of characters.", Shown());
        Do("no", "next");
        Assert.Equal("GENERATION NUMBER: 1\n\n" + CharGeneratUI.WriteIndividual(evolution.GetGeneration().GetBestIndividuo()), Shown());
    }

    [Fact]
    public void ProblemGeneratorStepsAnArcAndPrevAtItsStartMakesANewPair()
    {
        // The dictionaries are cleared first, so this scene starts from the same static state as a
        // new run.
        Fresh.Dictionaries();
        Host.Start(4);
        // P1 is a non-public field, so it is read by reflection.
        FieldInfo hero = typeof(UIProblems).GetField("P1", BindingFlags.NonPublic | BindingFlags.Instance);
        UIProblems problems = Manager<UIProblems>();
        Personaje first = (Personaje)hero.GetValue(problems);
        Assert.StartsWith("Let's see what happens to " + first.GetNombre() + " and ", Shown());
        Do("next");
        Assert.StartsWith("\n\n0: " + first.GetNombre() + " ", Shown());
        Do("next");
        string step = Shown();
        Assert.StartsWith("\n\n1: ", step);
        // PREV and NEXT must reproduce the same step text, not a new draw.
        Do("prev");
        Assert.StartsWith("\n\n0: " + first.GetNombre() + " ", Shown());
        Do("next");
        Assert.Equal(step, Shown());
        // PREV at step 0, then PREV again at the start, builds a new pair with a new hero.
        Do("prev", "prev");
        Assert.NotSame(first, hero.GetValue(problems));
        Assert.StartsWith("Let's see what happens to " + ((Personaje)hero.GetValue(problems)).GetNombre() + " and ", Shown());
    }
}
