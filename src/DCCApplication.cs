/// <summary>
/// Four choices, with Max the default zero value and Custom last.
/// </summary>
public enum DCCApplication
{
    Max,
    Maya,
    MotionBuilder,
    Custom
}
