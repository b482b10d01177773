/*
 * Once the infection's severity reaches 1 and no transform is recorded, it rolls one random
 * number, walks the running total of the weights to pick a xenotype, applies it and posts a
 * message. It then sets a saved flag so later ticks skip it.
 */
using Verse;
using RimWorld;
using UnityEngine;

namespace BelneNor.LasPlagas
{
	public class HediffComp_XenotypeTransform : HediffComp
    {
        public HediffCompProperties_XenotypeTransform Props => (HediffCompProperties_XenotypeTransform)props;

        public override void CompPostTick(ref float severityAdjustment)
        {
            base.CompPostTick(ref severityAdjustment);
            // Trigger transforming
            if (!transformed && Pawn != null && parent.Severity >= 1.0f)
            {
                float roll = (float)new System.Random().NextDouble();
                bool foundProbability = false;
                int counter = 0;
                // Stays 0 if the roll exceeds the weight total, so the first xenotype is the
                // fallback.
                int indexOfChosenxenotype = 0;
                float combinedValue = 0;
                foreach (float probability in Props.probabilities) {
                    combinedValue += probability;
                    // The first running total at or above the roll wins. For example, weights 0.2
                    // and 0.5 with a roll of 0.6 give totals 0.2 and 0.7, choosing index 1.
                    if (combinedValue >= roll && !foundProbability) {
                        foundProbability = true;
                        indexOfChosenxenotype = counter;
                    }
                    counter += 1;
                }
                // The flag is set even when the pawn has no genes tracker, so the attempt is not
                // retried.
                transformed = true;
                Pawn.genes?.SetXenotype(Props.Xenotypes[indexOfChosenxenotype]);
                Messages.Message(Pawn.LabelShort + " has been fully consumed by Las Plagas!", Pawn, MessageTypeDefOf.NeutralEvent, true); 
            }
        }

        public override void CompExposeData()
        {
            base.CompExposeData();
            ExposeData();
        }

        public void ExposeData()
        {
            // Saves the flag so a reloaded game does not transform the pawn again.
            Scribe_Values.Look(ref transformed, "transformed", false);
        }
        bool transformed = false;
    }
}
