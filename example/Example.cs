/*
 * Drives the transform comp from the command line: args[0] labels the pawn and each later
 * name=weight argument adds a weighted xenotype. One comp ticks, then saves through Scribe; a
 * fresh comp loads that state and ticks again.
 */
#:project ../src/LasPlagas.csproj
#:project ../stubs/Stubs.csproj
#:property PublishAot=false
using BelneNor.LasPlagas;
using RimWorld;
using Verse;

var pairs = args.Skip(1).Select(a => a.Split('='));
// For Ada A=1 B=3, Xenotypes is [A, B] and probabilities [1, 3]; an argument without '=' fails at
// p[1].
var props = new HediffCompProperties_XenotypeTransform { Xenotypes = [.. pairs.Select(p => new XenotypeDef { defName = p[0] })], probabilities = [.. pairs.Select(p => float.Parse(p[1]))] };
var hediff = new Hediff { pawn = new Pawn { LabelShort = args[0], genes = new Pawn_GeneTracker() } };
HediffComp NewComp()
{
    var comp = (HediffComp)Activator.CreateInstance(props.compClass)!;
    comp.props = props;
    comp.parent = hediff;
    return comp;
}
void Tick(HediffComp comp, params float[] severities)
{
    foreach (var severity in severities) { hediff.Severity = severity; float adjustment = 0; comp.CompPostTick(ref adjustment); }
    Console.WriteLine("Xenotype: " + hediff.pawn.genes.Xenotype.defName);
}
var comp = NewComp();
Tick(comp, 0.5f, 1, 1);
// Saving puts the comp's values into the static Scribe.values, and LoadingVars reads them back
// into the new comp.
Scribe.mode = LoadSaveMode.Saving;
comp.CompExposeData();
comp = NewComp();
Scribe.mode = LoadSaveMode.LoadingVars;
comp.CompExposeData();
Scribe.mode = LoadSaveMode.Inactive;
Tick(comp, 1);
