/*
 * xUnit tests of the transform comp, each building comps over one shared hediff for a pawn named
 * Ada and two xenotypes whose weights each test picks. A tick is one CompPostTick call, and
 * console output is captured to check the consumption message.
 */
using System;
using RimWorld;
using Verse;
using BelneNor.LasPlagas;
using Xunit;

public class TransformTests
{
    static readonly XenotypeDef First = new(), Second = new();
    readonly System.IO.StringWriter output = new();
    readonly Hediff hediff = new Hediff { Severity = 1, pawn = new Pawn { LabelShort = "Ada", genes = new Pawn_GeneTracker() } };

    /// <summary>
    /// xUnit builds a new instance per test, so each test captures into its own writer.
    /// </summary>
    public TransformTests() => Console.SetOut(output);

    HediffComp Comp(params float[] weights)
    {
        var props = new HediffCompProperties_XenotypeTransform { Xenotypes = [First, Second], probabilities = [.. weights] };
        var comp = (HediffComp)Activator.CreateInstance(props.compClass);
        comp.props = props;
        comp.parent = hediff;
        return comp;
    }

    static HediffComp Tick(HediffComp comp) { float adjustment = 0; comp.CompPostTick(ref adjustment); return comp; }

    [Fact]
    public void FullSeverityAppliesWeightedXenotypeOnce()
    {
        Tick(Tick(Comp(0, 1)));
        Assert.Same(Second, hediff.pawn.genes.Xenotype);
        Assert.Equal("Ada has been fully consumed by Las Plagas!", output.ToString().Trim());
    }

    [Fact]
    public void SavedFlagStopsSecondTransform()
    {
        Scribe.mode = LoadSaveMode.Saving;
        Tick(Comp(0, 1)).CompExposeData();
        // Weights (1, 0) would pick First, so keeping Second shows the loaded state blocked the
        // transform.
        var loaded = Comp(1, 0);
        Scribe.mode = LoadSaveMode.LoadingVars;
        loaded.CompExposeData();
        Scribe.mode = LoadSaveMode.Inactive;
        Tick(loaded);
        Assert.Same(Second, hediff.pawn.genes.Xenotype);
    }

    [Fact]
    public void BelowSeverityUnmatchedRollAndNoGenes()
    {
        hediff.Severity = 0.5f;
        Tick(Comp(0, 1));
        hediff.Severity = 1;
        // The assertion below expects First here, even with both weights zero.
        Tick(Comp(0, 0));
        Assert.Same(First, hediff.pawn.genes.Xenotype);
        hediff.pawn.genes = null;
        Tick(Tick(Comp(0, 1)));
        // Counts messages by their '!'; two are expected across all comps in this test.
        Assert.Equal(2, output.ToString().Split('!').Length - 1);
    }
}
