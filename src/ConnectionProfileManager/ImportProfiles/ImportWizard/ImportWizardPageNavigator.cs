/*
 * Fixes the page order by concrete page type: the backup files page leads to the profile retriever
 * page, which leads to the importer view. MoveNext returns null on the importer view and on any
 * other page. MoveBack always returns the backup files page, whatever the current page is.
 */
namespace ConnectionProfileManager.ImportProfiles.ImportWizard
{
    using BackupFileRetrieverUi;
    using DSUtilities.Templates.Wizard;
    using ProfileImporterForms;
    using ProfileImportWizard;

    public sealed class ImportWizardPageNavigator : IPageNavigator
    {
        private readonly IImportWizard _importWizard;

        public ImportWizardPageNavigator(IImportWizard importWizard)
        {
            _importWizard = importWizard;
        }

        public IPage MoveNext()
        {
            if (((IWizard)_importWizard).CurrentPage is BackupFilesRetrieverPage)
            {
                IPage profilesRetrieverPage = ((IWizard)_importWizard).GetPage(typeof (ProfileRetrieverWizardPage));
                return profilesRetrieverPage;
            }

            if (((IWizard)_importWizard).CurrentPage is ProfileRetrieverWizardPage)
            {
                return ((IWizard)_importWizard).GetPage(typeof (ProfilesImporterView));
            }

            return null;
        }

        public IPage MoveBack()
        {
            return ((IWizard)_importWizard).GetPage(typeof (BackupFilesRetrieverPage));
        }
    }
}
