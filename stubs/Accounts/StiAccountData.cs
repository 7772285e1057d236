// Stand-in for the outside accounts (sign-in) service: it signs nobody in.
using System.Windows;

namespace Stimulsoft.Accounts.Wpf
{
	public static class StiAccountData
	{
		public static void InitWpfV2(Application app)
		{
		}
	}
}
