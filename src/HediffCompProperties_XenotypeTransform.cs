/*
 * Settings for the transform comp: candidate xenotypes, their matching weights, and the comp class
 * they configure.
 */
using Verse;
using System.Collections.Generic;
using RimWorld;
using UnityEngine;

namespace BelneNor.LasPlagas
{
	public class HediffCompProperties_XenotypeTransform : HediffCompProperties
	{
        public List<XenotypeDef> Xenotypes;
        /// <summary>
        /// Entry i weights Xenotypes[i].
        /// </summary>
        public List<float> probabilities;
		public HediffCompProperties_XenotypeTransform()
		{
			compClass = typeof (HediffComp_XenotypeTransform);
		}
    }
}
