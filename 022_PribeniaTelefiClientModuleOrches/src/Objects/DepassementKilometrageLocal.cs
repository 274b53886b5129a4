using System;
using System.Diagnostics;

using Pribenia.Telefi.Client.Interfaces.Modules.OrchestrationTarification.Objects;
using Pribenia.Telefi.Client.Interfaces.Modules.ServicesMetier.Services;
using Pribenia.Telefi.Client.Module.OrchestrationTarification.Services.Calculs;

namespace Pribenia.Telefi.Client.Module.OrchestrationTarification.Objects
{
    /// <summary>
    /// Palier de dépassement kilométrique de l'engagement de reprise. Seul le montant HT est conservé ;
    /// le montant TTC en est déduit avec la TVA des loyers, comme les montants de reprise.
    /// </summary>
    [DebuggerDisplay("DepassementKilometrageLocal[Index='{Index}' / DepassementKmMin='{DepassementKmMin}' / DepassementKmMax='{DepassementKmMax}' / ValeurDepassementHt='{ValeurDepassementHt}']")]
    public class DepassementKilometrageLocal : IDepassementKilometrage
    {
        private readonly TaxeCalculateur TaxeCalculateur;

        public DepassementKilometrageLocal(IReferentielRepository referentielRepository, IDemande demande, TaxeCalculateur taxeCalculateur)
        {
            if (taxeCalculateur == null)
            {
                throw new ArgumentNullException("taxeCalculateur");
            }
            TaxeCalculateur = taxeCalculateur;
        }

        public Nullable<int> DepassementKmMax { get; set; }

        public Nullable<int> DepassementKmMin { get; set; }

        public int Index { get; set; }

        public Nullable<double> ValeurDepassementHt { get; set; }

        public Nullable<double> ValeurDepassementTTC
        {
            get { return TaxeCalculateur.GetMontantTTCWithTvaLoyer(ValeurDepassementHt); }
            set { ValeurDepassementHt = TaxeCalculateur.GetMontantHTWithTvaLoyer(value); }
        }
    }
}
