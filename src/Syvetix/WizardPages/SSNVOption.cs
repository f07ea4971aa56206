namespace Syvetix.WizardPages
{
    /// <summary>
    /// The offer of SSN verification, under the id its factory switches on.
    /// </summary>
    public class SSNVOption : BigTextSSNVOption
    {
        public SSNVOption()
        {
            Name = "SSNVOption";
        }
    }
}
