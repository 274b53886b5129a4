/*
 * Limits the number of options plus accessories on a configured asset, reporting TEL_112 with the
 * limit. The limit is read once in the constructor from PlafondNombreOptionEtAccessoire and
 * defaults to 12 when that parameter is absent.
 */
using Pribenia.Telefi.Client.Infrastructure.InversionOfControl;
using Pribenia.Telefi.Client.Interfaces.Modules.OrchestrationTarification.Objects;
using Pribenia.Telefi.Client.Interfaces.Modules.ServicesMetier.Services;

namespace Pribenia.Telefi.Client.Module.OrchestrationTarification.Services.PilotageReglesMetiers
{
    /// <summary>
    /// Règle métier pour le nombre maximal d'options et accessoires configurateur
    /// </summary>
    [InversionOfControlComponent(ComponentLifeCycle.Instance, ComponentServiceType.Type, typeof(IRegleMetier))]
    public class BienNombreMaximalOptionEtAccessoiresRegleMetier : RegleMetierBase
    {
        private double _nombreMaximal = 12;

        public BienNombreMaximalOptionEtAccessoiresRegleMetier(IReferentielRepository referentielRepository) : base(referentielRepository, (r) => r.Erreurs.TEL_112)
        {
            double nombreMaximal;
            if (ReferentielRepository.ParametreContainer.PlafondNombreOptionEtAccessoire.TryGetValue(out nombreMaximal))
                _nombreMaximal = nombreMaximal;
        }

        protected override bool EstApplicable(IDemande demande)
        {
            return demande.MetaDonneesConfigurationBien.EstConfigure;
        }

        protected override bool EstValide(IDemande demande)
        {
            // The bound is inclusive: with a limit of 12, eight options and four accessories pass,
            // while eight and five fail. Both collections are read without a null check.
            return demande.Bien.Options.Count + demande.Bien.Accessoires.Count <= _nombreMaximal;
        }

        protected override object[] GetFormatArgs(IDemande demande)
        {
            // A whole-number double prints without decimals, so a limit of 12 appears as 12.
            return new object[] { _nombreMaximal.ToString() };
        }
    }
}
