namespace Pribenia.Telefi.Bo.SignatureElectronique.Interfaces
{
    /// <summary>
    /// Historique d'une signature électronique
    /// </summary>
    public interface ISignatureHistorique
    {
    }
}
