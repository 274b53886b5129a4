/*
 * Declares printing of the documents tied to a tariff, each method taking its TarifIdentifiant,
 * with a recto-verso flag on two of them. The traceability sheet is printed from a Stream instead.
 */
using System.IO;
using Pribenia.Telefi.Bo.Tarification;

namespace Pribenia.Telefi.Client.Interfaces.Modules.Impression.Services
{
    public interface IImpressionService
    {
        void ImprimerBonDeCommande(TarifIdentifiant tarifIdentifiant);

        void ImprimerDocumentsContractuels(TarifIdentifiant tarifIdentifiant, bool estRectoVerso);

        void ImprimerFicheControle(TarifIdentifiant tarifIdentifiant);

        void ImprimerFicheTracabilite(System.IO.Stream stream);

        void ImprimerLiasseLivraison(TarifIdentifiant tarifIdentifiant, bool estRectoVerso);

        void ImprimerMandat(TarifIdentifiant tarifIdentifiant);
    }
}
