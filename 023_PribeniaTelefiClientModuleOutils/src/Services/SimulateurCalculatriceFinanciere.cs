/*
 * Computes credit and lease figures for a sales calculator: the monthly payment from a rate or the
 * rate from a monthly payment, along with the overall cost and the financing cost. Each
 * calculation first stores its inputs in fields and then runs
 * VerificationSaisieEtAfficheErreurSiNecessaire. That check reads those fields, posts any errors
 * to the shell's notification zone and sets EstEnErreur, and on error the calculation returns
 * before it touches any result. The figures come from PrimitivesFinancieres. The constructor loads
 * the market's duration limits, resets every amount and then takes MontantFinancement from the
 * current request's tariff.
 */
using Pribenia.Tortetec.Metier.Financier;
using Pribenia.Telefi.Client.Infrastructure.Common;
using Pribenia.Telefi.Client.Infrastructure.Extensions;
using Pribenia.Telefi.Client.Infrastructure.InversionOfControl;
using Pribenia.Telefi.Client.Interfaces.Modules.Core.ViewModels;
using Pribenia.Telefi.Client.Interfaces.Modules.MontageDossier.Services;
using Pribenia.Telefi.Client.Interfaces.Modules.OrchestrationTarification.Services;
using Pribenia.Telefi.Client.Interfaces.Modules.ServicesMetier.Objects.Referentiel;
using Pribenia.Telefi.Client.Interfaces.Modules.ServicesMetier.Services;
using Pribenia.Telefi.Client.Module.OutilsAideVente.Resources.LocalResources.CalculatriceFinanciere;
using System;
using System.Collections.Generic;

namespace Pribenia.Telefi.Client.Module.OutilsAideVente.Services
{
  [InversionOfControlComponent]
  public class SimulateurCalculatriceFinanciere
  {
    private readonly IMoteurFinancierContextProvider MoteurFinancierContextProvider;

    private readonly IReferentielRepository ReferentielRepository;

    private readonly IShellViewModel ShellViewModel;

    private readonly SimulateurCommun SimulateurCommun;

    /// <summary>
    /// Duree, MontantApport, MontantDepot and MontantPrixAchat keep the last inputs so the
    /// validation can read them.
    /// </summary>
    private int Duree;

    private double MontantApport;

    private double MontantDepot;

    private double MontantPrixAchat;

    /// <summary>
    /// Holds the allowed durations for the request's market; it is loaded once in the constructor
    /// and Initialisation does not reset it.
    /// </summary>
    private Range<int> PlageDuree;

    public double MontantPremierLoyer { get; set; }

    public SimulateurCalculatriceFinanciere(IReferentielRepository referentielRepository, IMontageDossierContext montageDossierContext, IShellViewModel shellViewModel, SimulateurCommun simulateurCommun)
    {
      if (referentielRepository == null)
      {
        throw new ArgumentNullException("referentielRepository");
      }
      if (montageDossierContext == null)
      {
        throw new ArgumentNullException("montageDossierContext");
      }
      if (shellViewModel == null)
      {
        throw new ArgumentNullException("shellViewModel");
      }
      if (simulateurCommun == null)
      {
        throw new ArgumentNullException("simulateurCommun");
      }
      ReferentielRepository = referentielRepository;
      MoteurFinancierContextProvider = montageDossierContext.GetMoteurFinancierContextProvider();
      ShellViewModel = shellViewModel;
      SimulateurCommun = simulateurCommun;
      InitialisationParametre();
      // Whether the request's financial product is a credit decides which down-payment rule the
      // validation applies.
      Initialisation(ReferentielRepository.ProduitFinancierContainer.EstCredit(MoteurFinancierContextProvider.Demande.Tarif.ProduitFinancier));
      // This must come after Initialisation, which would otherwise reset it to 0.
      MontantFinancement = MoteurFinancierContextProvider.Demande.Tarif.MontantValeurPreteeTTC;
    }

    public bool EstEnErreur { get; private set; }

    public bool EstUnCredit { get; private set; }

    public double MontantCoutFinancement { get; private set; }

    public double MontantCoutGlobal { get; private set; }

    public double MontantFinancement { get; private set; }

    public double MontantMensualite { get; private set; }

    public double Taux { get; private set; }

    private double Teg { get; set; }

    /// <summary>
    /// On invalid input the method returns early, leaving the previous results in place.
    /// </summary>
    public void CalculMensualiteCredit(double taux, double montantPrixAchat, double montantApport, int duree, double montantFraisDossier)
    {
      MontantPrixAchat = montantPrixAchat;
      MontantApport = montantApport;
      Duree = duree;
      VerificationSaisieEtAfficheErreurSiNecessaire();
      if (EstEnErreur)
      {
        return;
      }
      double montantCoutGlobal = 0;
      Taux = taux;
      // Example: a price of 15000 and a down payment of 3000 give 12000 financed; a returned cost
      // of -14000 with 200 in fees then gives a global cost of 14200 and a financing cost of 2200.
      MontantFinancement = montantPrixAchat - montantApport;
      MontantMensualite = PrimitivesFinancieres.O_PRIBENIACreditMensualite(MontantFinancement, Taux, duree, montantFraisDossier, out montantCoutGlobal);
      // The absolute value is taken, so the sign of the returned cost does not matter, and the
      // fees are added after it.
      MontantCoutGlobal = Math.Abs(montantCoutGlobal) + montantFraisDossier;
      MontantCoutFinancement = MontantCoutGlobal - MontantFinancement;
    }

    public void CalculMensualiteLoa(double taux, double montantPrixAchat, double montantApport,
      int duree, double montantFraisDossier, double montantPremierLoyer, double montantDepot, double montantValeurRachat)
    {
      MontantPrixAchat = montantPrixAchat;
      MontantApport = montantApport;
      MontantPremierLoyer = montantPremierLoyer;
      MontantDepot = montantDepot;
      Duree = duree;
      VerificationSaisieEtAfficheErreurSiNecessaire();
      if (EstEnErreur)
      {
        return;
      }
      double montantCoutGlobal = 0;
      Taux = taux;
      MontantFinancement = montantPrixAchat - montantApport;

      // This fixed coefficient is passed unchanged as the first argument of the lease primitive.
      double tauxOfTypeFoisonnement = 1.196;
      MontantMensualite = PrimitivesFinancieres.O_PRIBENIALoaMensualite(tauxOfTypeFoisonnement, montantPrixAchat, taux, duree, montantDepot, montantPremierLoyer, montantValeurRachat, montantFraisDossier, out montantCoutGlobal);

      // The lease cost is used as returned, with no absolute value and no fees added, unlike the
      // credit methods.
      MontantCoutGlobal = montantCoutGlobal;
      MontantCoutFinancement = MontantCoutGlobal - MontantFinancement;
    }

    public void CalculTauxCredit(double montantMensualite, double montantPrixAchat, double montantApport, int duree, double montantFraisDossier)
    {
      MontantPrixAchat = montantPrixAchat;
      MontantApport = montantApport;
      Duree = duree;
      VerificationSaisieEtAfficheErreurSiNecessaire();
      if (EstEnErreur)
      {
        return;
      }
      double montantCoutGlobal = 0;
      MontantMensualite = montantMensualite;
      MontantFinancement = montantPrixAchat - montantApport;
      Taux = PrimitivesFinancieres.O_PRIBENIACreditTaux(MontantFinancement, MontantMensualite, duree, montantFraisDossier, out montantCoutGlobal);
      // A rate of 0 or below sets both cost figures to zero instead of deriving them from the
      // primitive's output.
      if (Taux > 0)
      {
        MontantCoutGlobal = Math.Abs(montantCoutGlobal) + montantFraisDossier;
        MontantCoutFinancement = MontantCoutGlobal - MontantFinancement;
      }
      else
      {
        MontantCoutGlobal = 0;
        MontantCoutFinancement = 0;
      }
    }

    /// <summary>
    /// Every input and result is reset, while Teg and PlageDuree keep their values.
    /// </summary>
    public void Initialisation(bool estUnCredit)
    {
      EstUnCredit = estUnCredit;
      MontantPrixAchat = 0;
      MontantApport = 0;
      MontantPremierLoyer = 0;
      MontantDepot = 0;
      Duree = 0;
      Taux = 0;
      MontantFinancement = 0;
      MontantMensualite = 0;
      MontantCoutGlobal = 0;
      MontantCoutFinancement = 0;
    }

    /// <summary>
    /// A market that is not automobile, motorcycle or leisure keeps both bounds at 0.
    /// </summary>
    private void InitialisationParametre()
    {
      int dureeMinimum = 0;
      int dureeMaximum = 0;
      Teg = SimulateurCommun.GetTegSimulation(MoteurFinancierContextProvider.Demande.Marche);

      if (ReferentielRepository.Marches.EstAutomobile(MoteurFinancierContextProvider.Demande.Marche))
      {
        ReferentielRepository.ParametreContainer.DureeMinimumPrixAchatAutoSimulation.Value.TryCast(out dureeMinimum);
        ReferentielRepository.ParametreContainer.DureeMaximumPrixAchatAutoSimulation.Value.TryCast(out dureeMaximum);
      }
      else if (ReferentielRepository.Marches.EstMoto(MoteurFinancierContextProvider.Demande.Marche))
      {
        ReferentielRepository.ParametreContainer.DureeMinimumPrixAchatMotoSimulation.Value.TryCast(out dureeMinimum);
        ReferentielRepository.ParametreContainer.DureeMaximumPrixAchatMotoSimulation.Value.TryCast(out dureeMaximum);
      }
      else if (ReferentielRepository.Marches.EstLoisirs(MoteurFinancierContextProvider.Demande.Marche))
      {
        ReferentielRepository.ParametreContainer.DureeMinimumPrixAchatLoisirSimulation.Value.TryCast(out dureeMinimum);
        ReferentielRepository.ParametreContainer.DureeMaximumPrixAchatLoisirSimulation.Value.TryCast(out dureeMaximum);
      }
      PlageDuree = new Range<int>(dureeMinimum, dureeMaximum);
    }

    /// <summary>
    /// Earlier notifications are cleared first, and each failing check then posts its own message
    /// and sets EstEnErreur.
    /// </summary>
    private void VerificationSaisieEtAfficheErreurSiNecessaire()
    {
      ShellViewModel.GestionZoneNotificationVideErreurs();
      EstEnErreur = false;
      // A price of 0 skips this check. For a credit, a down payment above the price fails; for a
      // lease, the down payment plus the deposit is compared instead, so 6000 + 5000 against 10000
      // fails.
      if (EstUnCredit)
      {
        if (MontantPrixAchat > 0 && MontantApport > MontantPrixAchat)
        {
          ShellViewModel.GestionZoneNotificationDefinitErreursEtAvertissementsEtInformations(new List<string> { CalculatriceFinanciereResource.ErreurApportSuperieurPrixAchat }, null, null);
          EstEnErreur = true;
        }
      }
      else if (MontantPrixAchat > 0 && MontantApport + MontantDepot > MontantPrixAchat)
      {
        ShellViewModel.GestionZoneNotificationDefinitErreursEtAvertissementsEtInformations(new List<string> { CalculatriceFinanciereResource.ErreurApportDepotSuperieurPrixAchat }, null, null);
        EstEnErreur = true;
      }
      // A duration of 0 skips this check, and only the upper bound is tested; the message shows
      // the maximum, or 0 when there is none.
      if (Duree > 0 && !PlageDuree.IsLessOrEqualThanMax(Duree))
      {
        ShellViewModel.GestionZoneNotificationDefinitErreursEtAvertissementsEtInformations(new List<string> { string.Format(CalculatriceFinanciereResource.ErreurDureeMax, PlageDuree.Max.GetValueOrDefault()) }, null, null);
        EstEnErreur = true;
      }
    }
  }
}
