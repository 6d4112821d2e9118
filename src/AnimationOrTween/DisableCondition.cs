/*
 * Signed values tie disabling to the reverse (-1) or forward (1) direction.
 */
using UnityEngine;

namespace AnimationOrTween
{
    public enum DisableCondition
    {
        DisableAfterReverse = -1,
        DoNotDisable = 0,
        DisableAfterForward = 1,
    }
}
