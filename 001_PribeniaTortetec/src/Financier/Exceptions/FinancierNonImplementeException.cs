/*
 * An exception type that only has a parameterless constructor and adds no data to Exception.
 */
using System;
namespace Pribenia.Tortetec.Financier.Exceptions
{
    public class FinancierNonImplementeException : Exception
    {
        public FinancierNonImplementeException()
        {

        }        
    }
}
