/*
 * Code and label entry with no members beyond CodeLibelle.
 */
namespace Pribenia.Telefi.Bo.Tiers
{
    public class MotifQS : CodeLibelle 
    {      
    }
}
