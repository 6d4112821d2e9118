/*
 * Text axis and loop enums; TextAnimLoopType puts NONE before LOOP_TYPE's two values.
 */
using UnityEngine;

public enum TextDisplayAxis
{
    HORIZONTAL,
    VERTICAL,
}


public enum LOOP_TYPE
{
    LOOP,
    LOOP_REVERSE,
}

public enum TextAnimLoopType
{
    NONE,
    LOOP,
    LOOP_REVERSE,
}
