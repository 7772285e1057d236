// Stand-in for the outside report designer: designing is not written here. The designer and the
// wizard launcher each open one plain window whose title shows the report file and the mode.
using System.Windows;
using Stimulsoft.Report;

namespace Stimulsoft.Client.Designer
{
	public enum StiDesignerWizardServiceType
	{
		Blank,
		Standard,
		MasterDetail,
		Label
	}

	public class StiDesigner
	{
		private readonly bool startScreen;

		public StiDesigner(bool startScreen)
		{
			this.startScreen = startScreen;
		}

		public void ShowDesigner(StiReport report)
		{
			string mode = "designer, " + (startScreen ? "start screen" : "no start screen")
				+ (StiOptions.Designer.ShowDesignerInStylesMode ? ", styles mode" : string.Empty);
			report.ShowInWindow(new Window(), mode, StiOptions.Designer.ShowDesignerInTaskbar, false);
		}
	}

	public class StiCloudDesignerLauncherWindow : Window
	{
		public StiDesignerWizardServiceType? ServiceWizardType { get; set; }

		public void ShowDesigner(StiReport report)
		{
			string mode = "designer, wizard " + (ServiceWizardType.HasValue ? ServiceWizardType.ToString() : "none");
			report.ShowInWindow(this, mode, StiOptions.Designer.ShowDesignerInTaskbar, false);
		}
	}

	public static class CloudMessageBox
	{
		public static MessageBoxResult Show(Window owner, string text, string caption, MessageBoxButton button, MessageBoxImage image)
		{
			return owner == null
				? MessageBox.Show(text, caption, button, image)
				: MessageBox.Show(owner, text, caption, button, image);
		}
	}

	public static class StiDashboardNotSupportedWindow
	{
		public static void Run(Window owner = null)
		{
			CloudMessageBox.Show(owner, "Dashboards are not supported.", "Designer", MessageBoxButton.OK, MessageBoxImage.Information);
		}
	}
}

namespace Stimulsoft.Client.Designer.Native
{
	public static class StiJumpListHelper
	{
		// The Windows shell's jump list belongs to the host: this stand-in registers nothing with it.
		public static void Init(Application app)
		{
		}
	}
}
