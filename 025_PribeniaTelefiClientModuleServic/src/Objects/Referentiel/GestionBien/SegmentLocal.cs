/*
 * Reference entry for a segment that keeps, next to the base values, the segment code, two class-1
 * codes and a label. All of them are fixed in the constructor and exposed read-only.
 */
using Pribenia.Telefi.Client.Infrastructure.RefObjects;
using Pribenia.Telefi.Client.Interfaces.Modules.ServicesMetier.Objects.Referentiel.GestionBien;

namespace Pribenia.Telefi.Client.Module.ServicesMetier.Objects.Referentiel.GestionBien
{
    ///<summary>
    ///</summary>
    public class SegmentLocal : RefObjectBase<string, string, ISegment>, ISegment
    {
        private readonly string _codeSegment;
        private readonly string _codeSegmentClasse1Prs;
        private readonly string _codeSegmentClasse1Mirerex;
        private readonly string _libelleSegment;

        /// <summary>
        /// The last four arguments are stored as they are; the first five go to the base.
        /// </summary>
        public SegmentLocal(string code, string value, string stringCode, long order, bool active, string codeSegment, string codeSegmentClasse1Prs, string codeSegmentClasse1Mirerex, string libelleSegment)
            : base(code, value, stringCode, order, active)
        {
            _codeSegment = codeSegment;
            _codeSegmentClasse1Prs = codeSegmentClasse1Prs;
            _codeSegmentClasse1Mirerex = codeSegmentClasse1Mirerex;
            _libelleSegment = libelleSegment;
        }

        public string CodeSegment { get => _codeSegment; }
        public string CodeSegmentClasse1Prs { get => _codeSegmentClasse1Prs; }
        public string CodeSegmentClasse1Mirerex { get => _codeSegmentClasse1Mirerex; }
        public string LibelleSegment { get => _libelleSegment; }

        /// <summary>
        /// Libelle reads the inherited Text, not _libelleSegment, so Libelle and LibelleSegment
        /// come from different sources and need not be equal.
        /// </summary>
        public string Libelle { get => Text; }
    }
}
