/*
 * Base class for features identified by an activation parameter code, which is fixed at
 * construction and read-only afterwards.
 */
using System;

namespace Pribenia.Telefi.Bo.Application
{
    public abstract class Fonctionnalite
    {
        protected Fonctionnalite(string codeParametreActivation)
        {
            // An empty code is also rejected, with ArgumentNullException rather than
            // ArgumentException.
            if (String.IsNullOrEmpty(codeParametreActivation))
            {
                throw new ArgumentNullException("codeParametreActivation");
            }

            CodeParametreActivation = codeParametreActivation;
        }

        public string CodeParametreActivation
        {
            get;
        }
    }
}
