/*
 * Two modes: CloneIndividual (the default zero value) and CloneGroup.
 */
using UnityEngine;

public enum SplinePathCloneBuilderMode
{
    CloneIndividual,
    CloneGroup
}
