// Stand-in for the outside WPF report library: the exception box and the password window that App opens.
using System;
using System.Windows;
using System.Windows.Controls;

namespace Stimulsoft.Report.Wpf
{
	/// <summary>
	/// Errors go to a plain message box with the exception's full text, and the password window
	/// offers only OK, so cancelling means closing it.
	/// </summary>
	public static class StiWpfExceptionProvider
	{
		public static void Show(Exception exception)
		{
			MessageBox.Show(exception.ToString(), exception.GetType().Name, MessageBoxButton.OK, MessageBoxImage.Error);
		}
	}

	public class StiLoadPasswordWindow : Window
	{
		private readonly TextBlock fileText = new TextBlock();
		private readonly PasswordBox passwordBox = new PasswordBox { Margin = new Thickness(0, 8, 0, 8) };
		private string fileName;

		public StiLoadPasswordWindow()
		{
			Title = "Password";
			SizeToContent = SizeToContent.WidthAndHeight;
			WindowStartupLocation = WindowStartupLocation.CenterScreen;
			ResizeMode = ResizeMode.NoResize;

			var okButton = new Button { Content = "OK", IsDefault = true, MinWidth = 80, HorizontalAlignment = HorizontalAlignment.Right };
			okButton.Click += (sender, e) => DialogResult = true;

			var panel = new StackPanel { Margin = new Thickness(12), MinWidth = 300 };
			panel.Children.Add(fileText);
			panel.Children.Add(passwordBox);
			panel.Children.Add(okButton);
			Content = panel;
		}

		public string FileName
		{
			get
			{
				return fileName;
			}
			set
			{
				fileName = value;
				fileText.Text = value;
			}
		}

		public string Password
		{
			get
			{
				return passwordBox.Password;
			}
		}
	}
}
