/*
 * Base-modele reference entry that passes code, value, string code, order and active flag
 * unchanged to RefObjectBase. Libelle returns the inherited Text, so it shows the text set by the
 * data loader.
 */
using Pribenia.Telefi.Client.Infrastructure.RefObjects;
using Pribenia.Telefi.Client.Interfaces.Modules.ServicesMetier.Objects.Referentiel.GestionBien;

namespace Pribenia.Telefi.Client.Module.ServicesMetier.Objects.Referentiel.GestionBien
{
    public class BaseModeleLocal : RefObjectBase<string, string, IBaseModele>, IBaseModele
    {
        public BaseModeleLocal(string code, string value, string stringCode, long order, bool active)
            : base(code, value, stringCode, order, active)
        {
        }
        public string Libelle
        {
            get
            {
                return Text;
            }
        }
    }
}
