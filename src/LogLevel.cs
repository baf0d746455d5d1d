/// <summary>
/// calrivioLogUtil's levels, lowest first: a message passes when the current level is at or
/// below its own. GameIni "LogLevel" and SetLogLevel(int) give them as integers.
/// </summary>
public enum LogLevel
{
    Debug = 0,
    Info = 1,
    Log = 2,
    Emphasis = 3,
    Warning = 4,
    Error = 5,
    Exception = 6,
}
