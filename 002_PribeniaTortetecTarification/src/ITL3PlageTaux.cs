namespace Pribenia.Tortetec.Tarification
{
    /// <summary>
    /// Plage de durées (mini, maxi) associée à un taux.
    /// </summary>
    public interface ITL3PlageTaux
    {
    }
}
