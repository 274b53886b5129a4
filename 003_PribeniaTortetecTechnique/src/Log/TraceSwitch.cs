namespace Pribenia.Tortetec.Technique.Log
{
    /// <summary>
    /// Defines a trace level for a logger
    /// </summary>
    public enum TraceSwitch { OFF, ERROR, WARNING, INFO, VERBOSE }
}
