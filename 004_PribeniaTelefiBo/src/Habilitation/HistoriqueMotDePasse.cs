/*
 * Plain record pairing a user identifier with a password string and a date, under its own integer
 * identifier.
 */
using System;

namespace Pribenia.Telefi.Bo.Habilitation
{
   public class HistoriqueMotDePasse
   {
      public int IdHistorique { get; set; }

      public int IdUser { get; set; }

      public string MotDePasse { get; set; }

      public DateTime Date { get; set; }
   }
}
