// Stand-in for the game, which supplies these types at run time.
using System;
using System.Collections.Generic;

namespace Verse
{
    public class HediffCompProperties { public Type compClass; }
    public class Hediff { public float Severity; public Pawn pawn; }
    public class Pawn { public RimWorld.Pawn_GeneTracker genes; public string LabelShort; }
    public class HediffComp
    {
        public HediffCompProperties props;
        public Hediff parent;
        public Pawn Pawn => parent.pawn;
        public virtual void CompPostTick(ref float severityAdjustment) { }
        public virtual void CompExposeData() { }
    }
    public static class Messages
    {
        /// <summary>
        /// Prints only the text, ignoring the other arguments; RimWorld shows it on screen.
        /// </summary>
        public static void Message(string text, Pawn lookTarget, RimWorld.MessageTypeDef type, bool historical) => Console.WriteLine(text);
    }
    public enum LoadSaveMode { Inactive, Saving, LoadingVars }
    public static class Scribe
    {
        public static LoadSaveMode mode;
        public static Dictionary<string, object> values = new Dictionary<string, object>();
    }
    public static class Scribe_Values
    {
        public static void Look<T>(ref T value, string label, T defaultValue)
        {
            if (Scribe.mode == LoadSaveMode.Saving) Scribe.values[label] = value;
            else if (Scribe.mode == LoadSaveMode.LoadingVars) value = Scribe.values.TryGetValue(label, out var v) ? (T)v : defaultValue;
        }
    }
}

namespace RimWorld
{
    public class XenotypeDef { public string defName; }
    public class MessageTypeDef { }
    public static class MessageTypeDefOf { public static MessageTypeDef NeutralEvent = new MessageTypeDef(); }
    public class Pawn_GeneTracker
    {
        public XenotypeDef Xenotype;
        /// <summary>
        /// Only stores the def; RimWorld's version also changes the pawn's genes.
        /// </summary>
        public void SetXenotype(XenotypeDef xenotype) => Xenotype = xenotype;
    }
}

namespace UnityEngine { class Placeholder { } }
