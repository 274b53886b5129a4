/*
 * Pairs a selected service code with the code of its price level. Both are fixed at construction
 * by private setters. With no equality override, two pairs holding the same codes compare by
 * reference.
 */
using System.Diagnostics;

using Pribenia.Telefi.Client.Interfaces.Modules.OrchestrationTarification.Objects;

namespace Pribenia.Telefi.Client.Module.OrchestrationTarification.Objects
{
    /// <summary>
    /// Code d'une prestation sélectionnée et code de son niveau de prix.
    /// </summary>
    [DebuggerDisplay("CodePrestatCodeNiveauPrix[CodePrestation='{CodePrestation}' / CodeNiveauPrix='{CodeNiveauPrix}']")]
    public class CodePrestatCodeNiveauPrix : ICodePrestatCodeNiveauPrix
    {
        public CodePrestatCodeNiveauPrix(string codePrestation, string codeNiveauPrix)
        {
            CodePrestation = codePrestation;
            CodeNiveauPrix = codeNiveauPrix;
        }

        public string CodeNiveauPrix { get; private set; }

        public string CodePrestation { get; private set; }
    }
}
