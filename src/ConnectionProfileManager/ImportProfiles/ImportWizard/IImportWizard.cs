/*
 * Declares the import wizard's contract as both an IWizard and an IPageNavigator, exposing the
 * text, visibility and enabled state of its buttons, plus closing and making the accept button
 * close.
 */
using DSUtilities.Templates.Wizard;

namespace ConnectionProfileManager.ImportProfiles.ImportWizard
{
    public interface IImportWizard : IWizard, IPageNavigator
    {
        bool IsNextButtonVisible { get; set; }
        string MainInstructionText { get; set; }
        string CancelButtonText { get; set; }
        bool IsBackButtonVisible { get; set; }
        bool IsNextButtonEnabled { get; set; }
        bool IsAcceptButtonEnabled { get; set; }
        bool IsCancelButtonEnabled { get; set; }
        bool IsBackButtonEnabled { get; set; }

        void Close();

        void SetAcceptButtonAsClose();
    }
}
