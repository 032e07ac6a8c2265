/*
 * Runs every card script in the Cards table through the same checks. Each tap on a drawn button
 * must leave only that button's child model active, and buttons are drawn only while the card is
 * detected or tracked. Each row names a script and lists its buttons as "text=child" pairs joined
 * by '|', in the order they are drawn. MakeCard splits those pairs and builds a target with one
 * child per pair. Separate facts cover taps that miss every button, the single-button card, and a
 * layout that follows Screen.width.
 */
using System.Linq;
using UnityEngine;
using Xunit;

public class CardTests : HostTest
{
    /// <summary>Every card script: its buttons in drawing order, each with the child it shows.</summary>
    public static readonly TheoryData<string, string> Cards = new TheoryData<string, string>
    {
        { "BotonControlFamilia2", "Abuela=abuela|Abuelo=abuelo|Tio=tio|Tia=tia|Primo=primo|Prima=prima" },
        { "BotonControllerAdjetivos", "Bonito=bonito|Feo=feo|Pequeño=pequeno|Sucio=sucio|Grande=grande" },
        { "BotonControllerAdjetivos2", "Limpio=limpio|Dificil=dificil|Fácil=facil|Caro=caro|Barato=barato" },
        { "BotonControllerAnimal", "Perro=perro|Gato=gato|Cerdo=cerdo|Caballo=caballo|Conejo=conejo" },
        { "BotonControllerAnimal2", "Vaca=vaca|Pez=pez|Paloma=paloma|Ratón=raton|León=leon" },
        { "BotonControllerColor", "Amarillo=amarillo|Azul=azul|Verde=verde|Rojo=rojo|Naranja=naranja" },
        { "BotonControllerColor2", "Blanco=blanco|Negro=negro|Cafe=cafe|Gris=gris|Morado=morado|Rosado=rosado" },
        { "BotonControllerComida2", "Hambre=hambre|Verduras=verduras|Frutas=frutas|Carne=carne|Pollo=pollo" },
        { "BotonControllerDeletrear", "Estudiante=estudiante|Universidad=universidad|Ciudad=ciudad|Comunicacion=comunicacion" },
        { "BotonControllerDos", "Número 20=numero20" },
        { "BotonControllerEmocion", "Feliz=feliz|Triste=triste|Cansado=cansado|Asustado=asustado|Aburrido=aburrido" },
        { "BotonControllerEmocion2", "Enamorado=enamorado|Enojado=enojado|Deprimido=deprimido|Miedo=miedo|Sorpresa=sorpresa" },
        { "BotonControllerFamilia1", "Mamá=mama|Papá=papa|Hermano=hermano|Hermana=hermana|Hijo=hijo|Hija=hija" },
        { "BotonControllerNumero1", "Número 10=numero_10v2|Número 11=numero11|Número 12=numero12|Número 13=numero13|Número 14=numero14|Número 15=numero15|Número 16=numero16|Número 17=numero17|Número 18=numero18|Número 19=numero19" },
        { "BotonControllerNumero2", "Número 20=numero20|Número 30=numero30|Número 40=numero40|Número 50=numero50|Número 60=numero60|Número 70=numero70|Número 80=numero80|Número 90=numero90" },
        { "BotonControllerNumero20", "Número 20=numero20|Número 30=numero30|Número 40=numero40|Número 50=numero50|Número 60=numero60|Número 70=numero70|Número 80=numero80|Número 90=numero90" },
        { "BotonControllerNumero3", "Número 100=numero100|Número 1000=numero1000|Número 10000=numero10000|Número 100000=numero100000|Número 1000000=numero1000000" },
        { "BotonControllerPreguntas", "¿Cómo?=como|¿Cúando?=cuando|¿Dónde?=donde|¿Qué?=que" },
        { "BotonControllerPreguntas2", "¿Por qué?=porque|¿Cúal?=cual|¿Qué Paso?=quepaso|¿Quién?=quien" },
        { "BotonControllerPronombres", "Tu=tu|El /Ella=elella|Todos=todos|Nosotros dos=nosotros" },
        { "BotonControllerSaludos", "Hola=hola|Gracias=gracias|Mi Nombre es=nombre|Adiós=adios" },
        { "BotonControllerSaludos2", "Buenos Días=buenosdias|Buenas Tardes=buenastardes|Buenas Noches=buenasnoches|Por Favor=porfavor" },
        { "BotonControllerTiempo", "Mañana=manana|Dia=dia|Madrugada=madrugada|Noche=noche|Tarde=tarde" },
        { "BotonControllerTiempo2", "Ayer=ayer|Hoy=hoy|Semana=semana|Año=anio|Mes=mes" },
        { "BotonControllerTres", "Número 100=numero100|Número 1000=numero1000|Número 10000=numero10000|Número 100000=numero100000|Número 1000000=numero1000000" },
        { "BotonControllerVerbos", "Estudiar=estudiar|Trabajar=trabajar|Comer=comer|Dormir=dormir|Viajar=viajar" },
        { "BotonControllerVerbos2", "Leer=leer|Caminar=caminar|Bailar=bailar|Jugar=jugar|Escribir=escribir" },
        { "BotonControllorComida", "Desayuno=desayuno|Almuerzo=almuerzo|Onces=onces|Picante=picante|Dulce=dulce" },
        { "BotonLetrasTres", "Letra N=letraN1|Letra P=letraP2|Letra Q=letraQ2|Letra R=letraR2|Letra S=letraS2" },
        { "BotonLetrasUno", "Letra B=letraB2|Letra C=letraC2|Letra D=letraD2|Letra F=letraF2|Letra G=letraG2" },
        { "BotonesLetrasCuatro", "Letra T=letraT2|Letra V=letraV2|Letra W=letraW2|Letra X=letraX2|Letra Y=letraY2|Letra Z=letraZ2" },
        { "BotonesLetrasDos", "Letra H=letraH2|Letra J=letraJ2|Letra K=letraK2|Letra L=letraL2|Letra M=letraM1" },
        { "BotonesNumeros", "Número 1=numero1v2|Número 2=numero2v2|Número 3=numero3v2|Número 4=numero4v2|Número 5=numero5v2|Número 6=numero6v2|Número 7=numero7v2|Número 8=numero8v2|Número 9=numero9v2" },
        { "BotonesVocales", "Vocal A=letraA2|Vocal E=letraE2|Vocal I=letraI2|Vocal O=letraO2|Vocal U=letraU2" },
        { "botonScript", "Video 1=video1|Video 2=video2|Video 3=video3" },
    };

    /// <summary>Makes the card with one child per button; returns the (text, child) pairs.</summary>
    (string Text, string Child)[] MakeCard(string script, string buttons)
    {
        (string Text, string Child)[] pairs = buttons.Split('|')
            .Select(pair => (pair.Split('=')[0], pair.Split('=')[1])).ToArray();
        // Only the child names go into the command, so the button labels must come from the script
        // itself. For example, "Vocal A=letraA2|Vocal E=letraE2" on BotonesVocales gives the pairs
        // ("Vocal A","letraA2") and ("Vocal E","letraE2") and the command "target card
        // BotonesVocales letraA2 letraE2".
        Run("target card " + script + " " + string.Join(" ", pairs.Select(pair => pair.Child)));
        return pairs;
    }

    void AssertOnlyActive(string[] children, string active)
    {
        // Equal compares sequences, so the check fails if no child is active and also if two are
        // active. Exactly the named child must be the only one on.
        Assert.Equal(new[] { active }, children.Where(child => Child("card", child).activeSelf));
    }

    [Theory]
    [MemberData(nameof(Cards))]
    public void EachButtonLeavesOnlyItsModelActive(string script, string buttons)
    {
        (string Text, string Child)[] pairs = MakeCard(script, buttons);
        string[] children = pairs.Select(pair => pair.Child).ToArray();
        // Before any status change, every model starts hidden.
        Assert.DoesNotContain(children, child => Child("card", child).activeSelf);
        // The card is tracked before tapping, because buttons are only drawn, and so can only be
        // hit, while it is detected or tracked.
        Run("status card TRACKED");
        foreach ((string text, string child) in pairs)
        {
            // Taps go in drawing order, and after each tap the previously shown model must be
            // hidden again.
            Run("tap " + text);
            AssertOnlyActive(children, child);
        }
    }

    [Theory]
    [MemberData(nameof(Cards))]
    public void ButtonsAreDrawnOnlyWhileDetectedOrTracked(string script, string buttons)
    {
        (string Text, string Child)[] pairs = MakeCard(script, buttons);
        // A new target starts as NOT_FOUND, so nothing is drawn.
        Assert.Empty(GUI.Drawn);
        Run("status card DETECTED");
        // DrawnButtons trims each label, so labels drawn with padding still match the table texts.
        // Order matters as well as content.
        Assert.Equal(pairs.Select(pair => pair.Text), DrawnButtons());
        // The last button is tapped while drawn, then EXTENDED_TRACKED must stop all drawing, even
        // though the target is still being followed.
        Run("tap " + pairs[^1].Text, "status card EXTENDED_TRACKED");
        Assert.Empty(GUI.Drawn);
        Run("status card NOT_FOUND");
        Assert.Empty(GUI.Drawn);
        // Losing the card hides the buttons but not the chosen model: the last tapped child stays
        // the only active one.
        AssertOnlyActive(pairs.Select(pair => pair.Child).ToArray(), pairs[^1].Child);
        Run("status card TRACKED");
        // Tracking the card again brings back the same labels in the same order.
        Assert.Equal(pairs.Select(pair => pair.Text), DrawnButtons());
    }

    [Fact]
    public void TapOutsideEveryButtonOrOnAMistypedOneChangesNothing()
    {
        Run("target card BotonesVocales letraA2 letraE2 letraI2 letraO2 letraU2", "status card TRACKED", "tap Vocal I");
        // The tap is set straight on PlayerLoop at a point the test expects to lie outside every
        // button. It is delivered on the next frame.
        PlayerLoop.PendingTap = new Vector2(1000, 600);
        PlayerLoop.RunFrame(0.02f);
        // No button is labelled "Vocal Q", so this tap hits nothing.
        Run("tap Vocal Q");
        AssertOnlyActive(new[] { "letraA2", "letraE2", "letraI2", "letraO2", "letraU2" }, "letraI2");
    }

    [Fact]
    public void NumberTwentyAloneNeverHidesItsModel()
    {
        // A second tap on the only button does not toggle its model off, and losing and finding
        // the card again does not hide it either.
        Run("target card BotonControllerDos numero20", "status card TRACKED", "tap Número 20", "tap Número 20",
            "status card NOT_FOUND", "status card TRACKED");
        Assert.True(Child("card", "numero20").activeSelf);
    }

    [Fact]
    public void TheLayoutIsTakenFromTheScreenAtStart()
    {
        // The width is set before the card is made, because the layout is read when the script
        // starts and not per frame.
        Screen.width = 1920;
        Run("target card BotonControllorComida desayuno almuerzo onces picante dulce", "status card TRACKED");
        // Single requires exactly one drawn element that is not a button. With a width of 1920,
        // its x must be 810.
        Assert.Equal(810, GUI.Drawn.Single(drawn => !drawn.IsButton).Rect.x);
    }
}
