/*
 * Holds the values a dossier setup starts from: user, market, management company, network, third
 * parties, channel, tariff, price and service policies, sellers and a pre-entry request. It can
 * print them as a multi-line text or pass them to pricing orchestration. Callers set every
 * property directly, and nothing here checks or fills them.
 * ToOrchestrateurTarificationDonneesInitialisation copies most values into a private nested
 * implementation of IOrchestrateurTarificationDonneesInitialisation, adding a flag from its
 * argument. The receiver therefore only ever sees the interface. Both classes build their text the
 * same way, one tab-indented line per value.
 */
using System.Collections.Generic;
using System.Linq;
using System.Text;
using Pribenia.Telefi.Bo.Habilitation;
using Pribenia.Telefi.Bo.PolPresta;
using Pribenia.Telefi.Bo.PolPrix;
using Pribenia.Telefi.Bo.ReseauCommercial;
using Pribenia.Telefi.Bo.Tarification;
using Pribenia.Telefi.Bo.Tiers;
using Pribenia.Telefi.Client.Infrastructure.Extensions;
using Pribenia.Telefi.Client.Interfaces.Modules.Core.Objects;
using Pribenia.Telefi.Client.Interfaces.Modules.ServicesMetier.Objects.Referentiel.GestionPolitique;
using Pribenia.Telefi.Client.Interfaces.Modules.ServicesMetier.Objects.Referentiel.GestionTarification;
using Pribenia.Telefi.Client.Interfaces.Modules.ServicesMetier.Objects.Referentiel.MontageDossier;
using Pribenia.Telefi.Client.Interfaces.Modules.OrchestrationTarification.Objects;

namespace Pribenia.Telefi.Client.Module.MontageDossier.Services
{
    public class GestionnaireAffaireDonneesInitialisation
    {
        public Concession Apporteur { get; set; }

        public ICanal Canal { get; set; }

        public IDemandeDataPourPreSaisie DemandeDataPourPreSaisie { get; set; }

        /// <summary>
        /// Printed by ToString but not copied into the orchestration data, so the pricing side
        /// cannot tell a duplicated dossier from a new one.
        /// </summary>
        public bool EstDuplication { get; set; }

        public TiersConseiller TiersConseiller { get; set; }

        public TiersCGA Fournisseur { get; set; }

        public IMarche Marche { get; set; }

        /// <summary>
        /// Like EstDuplication, this is only printed and is not passed on by
        /// ToOrchestrateurTarificationDonneesInitialisation.
        /// </summary>
        public ModeEcran ModeEcran { get; set; }

        /// <summary>
        /// Also print-only here, shown through its Libelle; the orchestration data has no
        /// counterpart.
        /// </summary>
        public IMontageDossierMode MontageDossierMode { get; set; }

        public bool PeutChoisirVendeur { get; set; }

        /// <summary>
        /// The conversion assigns this reference as is, so the orchestration object holds the same
        /// list instance; adding or removing items through either side changes both.
        /// </summary>
        public List<PolitiquePrestation> PolitiquesPrestation { get; set; }

        public List<PolitiquePrix> PolitiquesPrix { get; set; }

        public TiersCGA Repreneur { get; set; }

        public IReseau Reseau { get; set; }

        public ISocieteGestion SocieteGestion { get; set; }

        public TarifBOWrapper TarifBOWrapper { get; set; }

        public TiersIntermediaireVente TiersIntermediaireVente { get; set; }

        public Utilisateur Utilisateur { get; set; }

        public Personnalisation Personnalisation { get; set; }

        /// <summary>
        /// Handed over by reference like the policy lists, so both objects share one collection.
        /// </summary>
        public IList<VendeurEKIP> Vendeurs { get; set; }

        public override string ToString()
        {
            // Each value becomes one line of the form tab, "- ", name, colon, quoted value, ended
            // by AppendLine, so the result ends with a line break.
            var sb = new StringBuilder();
            // Object members go through ToSafeString with a selector picking one identifying
            // member (Login, Code, CodeConcession, Nom, Libelle). TarifBOWrapper and the policy
            // lists are null-checked here instead. A null wrapper prints ATarifBO='False' and
            // TarifIdentifiant='<null>'. A null list prints Count 0 and empty ids. Two price
            // policies with ids 3 and 7 print Count='2' / PolitiquePrixIds=['3, 7'].
            sb
                .AppendFormat("\t- Utilisateur: '{0}'", Utilisateur.ToSafeString(u => u.Login)).AppendLine()
                .AppendFormat("\t- Marche: '{0}'", Marche.ToSafeString(m => m.Code)).AppendLine()
                .AppendFormat("\t- SocieteGestion: '{0}'", SocieteGestion.ToSafeString(s => s.Code)).AppendLine()
                .AppendFormat("\t- Reseau: '{0}'", Reseau.ToSafeString(r => r.Code)).AppendLine()
                .AppendFormat("\t- Apporteur: '{0}'", Apporteur.ToSafeString(a => a.CodeConcession)).AppendLine()
                .AppendFormat("\t- Fournisseur: '{0}'", Fournisseur.ToSafeString(f => f.CodeConcession)).AppendLine()
                .AppendFormat("\t- Repreneur: '{0}'", Repreneur.ToSafeString(r => r.CodeConcession)).AppendLine()
                .AppendFormat("\t- Canal: '{0}'", Canal.ToSafeString(c => c.Code)).AppendLine()
                .AppendFormat("\t- TarifBOWrapper: ATarifBO='{0}' / TarifIdentifiant='{1}'", TarifBOWrapper != null && TarifBOWrapper.ATarifBO, TarifBOWrapper !=null ? TarifBOWrapper.TarifIdentifiant.ToString() : "<null>" ).AppendLine()
                .AppendFormat("\t- PolitiquesPrix: 'Count='{0}' / PolitiquePrixIds=['{1}']'", PolitiquesPrix !=null ? PolitiquesPrix.Count : 0, PolitiquesPrix != null ? string.Join(", ", PolitiquesPrix.Select(p => p.IdPolitiquePrix).ToArray()) : string.Empty).AppendLine()
                .AppendFormat("\t- PolitiquesPrestation: 'Count='{0}' / PolitiquePrestationsIds=['{1}']'", PolitiquesPrestation != null ? PolitiquesPrestation.Count : 0, PolitiquesPrestation != null ? string.Join(", ", PolitiquesPrestation.Select(p => p.IdPolitiquePrestation).ToArray()) : string.Empty).AppendLine()
                .AppendFormat("\t- TiersIntermediaireVente: '{0}'", TiersIntermediaireVente.ToSafeString(t => t.Nom)).AppendLine()
                .AppendFormat("\t- MontageDossierMode: '{0}'", MontageDossierMode.ToSafeString(m => m.Libelle)).AppendLine()
                .AppendFormat("\t- ModeEcran: '{0}'", ModeEcran).AppendLine()
                .AppendFormat("\t- EstDuplication: '{0}'", EstDuplication).AppendLine()
                .AppendFormat("\t- PeutChoisirVendeur: '{0}'", PeutChoisirVendeur).AppendLine()
                .AppendFormat("\t- DemandeDataPourPreSaisie: '{0}'", DemandeDataPourPreSaisie.ToSafeString()).AppendLine();
            // The text is rebuilt on every call from the current property values; nothing is
            // cached.
            return sb.ToString();
        }

        /// <summary>
        /// The caller decides through the argument whether the pricing side should load the
        /// possible policies; this value is not stored on this class. Each call returns a new
        /// object, but its reference-type members point at the same instances held here.
        /// </summary>
        public IOrchestrateurTarificationDonneesInitialisation ToOrchestrateurTarificationDonneesInitialisation(bool doitChargerPolitiquesPossibles)
        {
            // ModeEcran, MontageDossierMode and EstDuplication are left out on purpose of this
            // initializer because the target type has no such properties. A new property added to
            // both classes must also be added to this list, or it will stay at its default.
            return new OrchestrateurTarificationDonneesInitialisation
            {
                Utilisateur = Utilisateur,
                Personnalisation = Personnalisation,
                Marche = Marche,
                SocieteGestion = SocieteGestion,
                Reseau = Reseau,
                Apporteur = Apporteur,
                Fournisseur = Fournisseur,
                Repreneur = Repreneur,
                Canal = Canal,
                TiersIntermediaireVente = TiersIntermediaireVente,
                TarifBOWrapper = TarifBOWrapper,
                PolitiquesPrix = PolitiquesPrix,
                DoitChargerPolitiquesPossibles = doitChargerPolitiquesPossibles,
                PolitiquesPrestation = PolitiquesPrestation,
                PeutChoisirVendeur = PeutChoisirVendeur,
                Vendeurs = Vendeurs,
                DemandeDataPourPreSaisie = DemandeDataPourPreSaisie,
            };
        }
        
        /// <summary>
        /// Private, so the only way to get an instance is through
        /// ToOrchestrateurTarificationDonneesInitialisation; outside code works with it only
        /// through the interface.
        /// </summary>
        private class OrchestrateurTarificationDonneesInitialisation : IOrchestrateurTarificationDonneesInitialisation
        {
            public Concession Apporteur { get; set; }

            public ICanal Canal { get; set; }

            public IDemandeDataPourPreSaisie DemandeDataPourPreSaisie { get; set; }

            /// <summary>
            /// The only member with no counterpart on the outer class; it is filled from the
            /// conversion argument.
            /// </summary>
            public bool DoitChargerPolitiquesPossibles { get; set; }

            public TiersCGA Fournisseur { get; set; }

            public IMarche Marche { get; set; }

            public bool PeutChoisirVendeur { get; set; }

            public List<PolitiquePrestation> PolitiquesPrestation { get; set; }

            public List<PolitiquePrix> PolitiquesPrix { get; set; }

            public TiersCGA Repreneur { get; set; }

            public IReseau Reseau { get; set; }

            public ISocieteGestion SocieteGestion { get; set; }

            public TarifBOWrapper TarifBOWrapper { get; set; }

            public TiersIntermediaireVente TiersIntermediaireVente { get; set; }

            public Utilisateur Utilisateur { get; set; }

            public Personnalisation Personnalisation { get; set; }

            public IList<VendeurEKIP> Vendeurs { get; set; }

            /// <summary>Returns a string that represents the current object.</summary>
            /// <returns>A string that represents the current object.</returns>
            public override string ToString()
            {
                var sb = new StringBuilder();
                // Same line format and null handling as the outer ToString. It adds a
                // DoitChargerPolitiquesPossibles line and drops ModeEcran, MontageDossierMode and
                // EstDuplication, matching the properties this class has.
                sb
                    .AppendFormat("\t- Utilisateur: '{0}'", Utilisateur.ToSafeString(u => u.Login)).AppendLine()
                    .AppendFormat("\t- Marche: '{0}'", Marche.ToSafeString(m => m.Code)).AppendLine()
                    .AppendFormat("\t- SocieteGestion: '{0}'", SocieteGestion.ToSafeString(s => s.Code)).AppendLine()
                    .AppendFormat("\t- Reseau: '{0}'", Reseau.ToSafeString(r => r.Code)).AppendLine()
                    .AppendFormat("\t- Apporteur: '{0}'", Apporteur.ToSafeString(a => a.CodeConcession)).AppendLine()
                    .AppendFormat("\t- Fournisseur: '{0}'", Fournisseur.ToSafeString(f => f.CodeConcession)).AppendLine()
                    .AppendFormat("\t- Repreneur: '{0}'", Repreneur.ToSafeString(r => r.CodeConcession)).AppendLine()
                    .AppendFormat("\t- Canal: '{0}'", Canal.ToSafeString(c => c.Code)).AppendLine()
                    .AppendFormat("\t- TarifBOWrapper: ATarifBO='{0}' / TarifIdentifiant='{1}'", TarifBOWrapper != null && TarifBOWrapper.ATarifBO, TarifBOWrapper != null ? TarifBOWrapper.TarifIdentifiant.ToString() : "<null>").AppendLine()
                    .AppendFormat("\t- PolitiquesPrix: 'Count='{0}' / PolitiquePrixIds=['{1}']'", PolitiquesPrix != null ? PolitiquesPrix.Count : 0, PolitiquesPrix != null ? string.Join(", ", PolitiquesPrix.Select(p => p.IdPolitiquePrix).ToArray()) : string.Empty).AppendLine()
                    .AppendFormat("\t- DoitChargerPolitiquesPossibles: '{0}'", DoitChargerPolitiquesPossibles).AppendLine()
                    .AppendFormat("\t- PolitiquesPrestation: 'Count='{0}' / PolitiquePrestationsIds=['{1}']'", PolitiquesPrestation != null ? PolitiquesPrestation.Count : 0, PolitiquesPrestation != null ? string.Join(", ", PolitiquesPrestation.Select(p => p.IdPolitiquePrestation).ToArray()) : string.Empty).AppendLine()
                    .AppendFormat("\t- TiersIntermediaireVente: '{0}'", TiersIntermediaireVente.ToSafeString(t => t.Nom)).AppendLine()
                    .AppendFormat("\t- PeutChoisirVendeur: '{0}'", PeutChoisirVendeur).AppendLine()
                    .AppendFormat("\t- DemandeDataPourPreSaisie: '{0}'", DemandeDataPourPreSaisie.ToSafeString()).AppendLine();
                // Like the outer version, the text ends with a line break after the last entry.
                return sb.ToString();
            }
        }
    }
}
