using UnityEngine;

/// <summary>
/// Different spline orientation modes
/// </summary>
public enum CurvyOrientation
{
    /// <summary>
    /// No orientation is applied to samples.
    /// </summary>
    None,
    ///@brief The sample will face towards its own tangent vector
    Tangent,
    ///@brief The sample will attempt to interpolate its orientation based on the orientation of the two nearest control points
    ControlPoints
}

/// <summary>
/// Stationary orientation values, for repeated sample modifications on the orientation values
/// </summary>
public enum CurvyOrientationSwirl
{
    /// <summary>
    /// No swirl is added to the orientation.
    /// </summary>
    None,
    /// <summary>@brief Applies an advancing swirl value based on a segment ranging from the first to the last control point, makes a repeated structure look like a screw</summary>
    Segment,
    /// <summary>@brief Applies an advancing swirl value based on the total length of the spline, makes a repeated structure look like a screw</summary>
    Spline
}

/// <summary>
/// Source of the initial up vector for orientation.
/// </summary>
public enum CurvyInitialUpDefinition
{
    /// <summary>
    /// Takes the up vector from a control point.
    /// </summary>
    ControlPoint,
    /// <summary>
    /// Derives the up vector from the minimum axis.
    /// </summary>
    MinAxis
}

/// <summary>
/// Interpolation modes for each spline segment.
/// </summary>
public enum CurvyInterpolation
{
    /// <summary>
    /// Straight lines between control points.
    /// </summary>
    Linear,
    /// <summary>
    /// Catmull-Rom curve through the control points.
    /// </summary>
    CatmulRom,
    /// <summary>
    /// TCB curve, shaped by tension, continuity and bias.
    /// </summary>
    TCB
}

/// <summary>
/// Different handling of the "Local/Time" Member of the Sample structure, 
/// to handle out of bounds values. Values < 0 (in Clamp "< 0 or > 1")
/// </summary>
public enum CurvyClamping
{
    /// <summary>@brief Clamp values (no global extrapolation) @im CurvyClampMode_Clamp.gif</summary>
    Clamp,
    /// <summary>@brief Loop values, "local/time" < 0 will be set to 1 - mod(local/time) while "local/time" > 1 sets to mod(local/time) @im CurvyClampMode_Loop.gif</summary>
    Loop,
    /// <summary>@brief Pong-Pong values (sample#(-1) = sample#(1) / sample#(spline:lenght+2) = sample#(spline:length-2) @im CurvyClampMode_Pingpong.gif</summary>
    PingPong
}
