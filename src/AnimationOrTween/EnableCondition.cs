/*
 * Explicitly numbered 0 to 2, so DoNothing is the default value.
 */
using UnityEngine;

namespace AnimationOrTween
{
    public enum EnableCondition
    {
        DoNothing = 0,
        EnableThenPlay = 1,
        IgnoreDisabledState = 2,
    }
}
