/*
 * Builder whose hooks change nothing, so a document holds only what BuildDocument, the With
 * methods and the base-class computations set.
 */
namespace Pribenia.Telefi.Bo.SignatureElectronique
{
    public class DefaultDocumentBuilder : DocumentBuilder
    {
        protected override DocumentBuilder OnBuildWithCode(string code)
        {
            return this;
        }

        protected override DocumentBuilder OnGetDocument()
        {
            return this;
        }
    }
}
