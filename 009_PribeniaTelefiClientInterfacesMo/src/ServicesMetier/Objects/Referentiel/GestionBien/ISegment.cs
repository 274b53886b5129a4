/*
 * Declares a string-keyed reference object with three codes: CodeSegment, CodeSegmentClasse1Prs
 * and CodeSegmentClasse1Mirerex.
 */
using Pribenia.Telefi.Client.Infrastructure.RefObjects;

namespace Pribenia.Telefi.Client.Interfaces.Modules.ServicesMetier.Objects.Referentiel.GestionBien
{
    public interface ISegment : IRefObject<string, string, ISegment>
    {
        string CodeSegment { get; }
        string CodeSegmentClasse1Prs { get; }
        string CodeSegmentClasse1Mirerex { get; }
    }
}
