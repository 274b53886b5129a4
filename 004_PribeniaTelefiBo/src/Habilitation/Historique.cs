/*
 * Holds creation and modification dates and logins. Only the modification date is nullable, so
 * DateCreation always holds a value.
 */
using System;

namespace Pribenia.Telefi.Bo.Habilitation
{
    public class Historique
    {
        public DateTime DateCreation { set; get; }

        public DateTime? DateModification { set; get; }

        public String CodeLoginCreation { set; get; }

        public String CodeLoginModification { set; get; }
    }
}
