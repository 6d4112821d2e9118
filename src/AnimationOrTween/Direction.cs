/*
 * Playback direction as a signed value: -1 reverse, 0 toggle, 1 forward.
 */
using UnityEngine;

namespace AnimationOrTween
{
    public enum Direction
    {
        Reverse = -1,
        Toggle = 0,
        Forward = 1,
    }
}
