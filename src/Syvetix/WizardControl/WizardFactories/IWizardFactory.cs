namespace Syvetix.WizardControl.WizardFactories
{
    /// <summary>
    /// Hands a WizardControl its pages: the first one, then the one after the page with a given Name.
    /// </summary>
    public interface IWizardFactory
    {
        WizardPage GetFirst();

        WizardPage GetNext(string pageId);

        WizardState GetState();
    }
}
