/*
 * Envelope that wraps a single ChangementStatutPiece under a Data property.
 */
namespace Pribenia.Telefi.Bo.Messaging
{
    public class DataMq
    {
        public ChangementStatutPiece Data { get; set; }
    }
}
