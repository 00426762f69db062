/*
 * Guide steps numbered 3 to 6, plus TripleKeyWithSpace fixed at 7.
 */
using UnityEngine;

internal enum AUGuideStep
{
	TripleKeyWithSpace = 7,
	SingleLeft = 3,
	SingleSpace1,
	DoubleKey,
	SingleSpace2
}
