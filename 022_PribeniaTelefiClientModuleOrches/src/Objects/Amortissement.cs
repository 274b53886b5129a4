using System;
using Pribenia.Telefi.Client.Interfaces.Modules.OrchestrationTarification.Objects;

namespace Pribenia.Telefi.Client.Module.OrchestrationTarification.Objects
{
  /// <summary>
  /// Classe représentant un élément de l'amortissement (échéancier).
  /// </summary>
  public class Amortissement : IAmortissement
  {
    /// <summary>
    /// Retourne ou assigne la valeur du champ Decompte.
    /// Décompte
    /// </summary>
    public double Decompte { get; set; }

    /// <summary>
    /// Retourne ou assigne la valeur du champ Frais.
    /// Frais
    /// </summary>
    public double Frais { get; set; }

    /// <summary>
    /// Retourne ou assigne la valeur du champ Interet.
    /// Intérêt
    /// </summary>
    public double Interet { get; set; }

    /// <summary>
    /// Retourne ou assigne la valeur du champ MontantAmorti.
    /// MontantAmorti
    /// </summary>
    public double MontantAmorti { get; set; }

    /// <summary>
    /// Retourne ou assigne la valeur du champ MontantEcheance.
    /// MontantEcheance
    /// </summary>
    public double MontantEcheance { get; set; }

    /// <summary>
    /// Retourne ou assigne la valeur du champ NumeroEcheance.
    /// NumeroEcheance
    /// </summary>
    public int NumeroEcheance { get; set; }

    /// <summary>
    /// Initialise une nouvelle instance de la classe Amortissement.
    /// </summary>
    /// <param name="montantAmorti">montant amorti</param>
    /// <param name="decompte">decompte</param>
    /// <param name="frais">frais</param>
    /// <param name="interet">interet</param>
    /// <param name="montantEcheance">montant échéance</param>
    /// <param name="numeroEcheance">numéro d'échéance</param>
    public Amortissement(double montantAmorti, double decompte, double frais, double interet, double montantEcheance, Int32 numeroEcheance)
    {
      // The arguments are stored as given, with no check that the amounts add up or that the
      // installment number is positive.
      MontantAmorti = montantAmorti;
      Decompte = decompte;
      Frais = frais;
      Interet = interet;
      MontantEcheance = montantEcheance;
      NumeroEcheance = numeroEcheance;
    }
  }
}
