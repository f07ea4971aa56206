/*
 * Adds no members to CommonSubmitterWizardState; FilingOption casts the wizard state to this type.
 */
namespace Syvetix.Submitter.FireSubmitter
{
    class FireSubmitterState : CommonSubmitterWizardState
    {
        public FireSubmitterState()
        {
        }
    }
}
