/*
 * Navigation for the backup progress page. MoveNext returns null, and MoveBack returns the
 * location page after hiding the progress page.
 */
using System.Windows.Forms;
using DSUtilities.Templates;
using DSUtilities.Templates.Wizard;
using BackupWizardPages;
using BackupProgress;

namespace BackupWizardNavigation
{
  internal sealed class BackupPageNavigator : PageNavigator
  {
    internal BackupPageNavigator(DSUtilities.Templates.Wizard.Wizard wizard)
    {
      Wizard = wizard;
    }

    public override IPage MoveNext()
    {
      return null;
    }

    public override IPage MoveBack()
    {
      // The location page is looked up first, and it is the page returned once the progress page
      // is hidden.
      IPage page = Wizard.GetPage(typeof(BackupLocationPage));
      Wizard.GetPage(typeof(BackupProgressPage)).HidePage();
      return page;
    }
  }
}
