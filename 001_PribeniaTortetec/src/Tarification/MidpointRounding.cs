namespace Pribenia.Tortetec.Tarification
{
    /// <summary>
    /// Rounding modes for halfway values, matching System.MidpointRounding by name and number.
    /// </summary>
    public enum MidpointRounding
    {
        /// <summary>
        /// When a number is halfway between two others, it is rounded toward the nearest even number.
        /// </summary>
        ToEven = 0,
        /// <summary>
        /// When a number is halfway between two others, it is rounded toward the nearest number that is away from zero.
        /// </summary>
        AwayFromZero = 1
    }
}
