/*
 * Names the three axes X, Y and Z, numbered 0 to 2.
 */
using UnityEngine;

public enum CapsuleDirection
{
    X,
    Y,
    Z
}
