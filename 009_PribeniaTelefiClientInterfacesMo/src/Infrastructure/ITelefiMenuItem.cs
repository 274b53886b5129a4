namespace Pribenia.Telefi.Client.Interfaces.Infrastructure
{
    /// <summary>
    /// Entrée du menu principal du shell, fournie par un module.
    /// </summary>
    public interface ITelefiMenuItem
    {
    }
}
