namespace Pribenia.Telefi.Bo.Tiers.CIM
{
    /// <summary>
    /// Types des actions CIM
    /// </summary>
    public enum ContactCimAction
    {
        /// <summary>
        /// Action de création d'un contact(sur un tiers)
        /// </summary>
        Insert = 0,

        /// <summary>
        /// Action de suppression d'un contact(sur un tiers)
        /// </summary>
        Delete = 1
    }
}
