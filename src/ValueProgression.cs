/*
 * Three ways a value can progress; Constant is the default zero value.
 */
using UnityEngine;

public enum ValueProgression
{
    Constant,
    Random,
    Eased
}
