using System;
using System.Linq;
using System.IO;
using System.Windows;
using System.Windows.Controls;
using Stimulsoft.Base;
using Stimulsoft.Base.Serializing;
using Stimulsoft.Report;
using Stimulsoft.Report.Import;
using Stimulsoft.Report.Wpf;
using System.Reflection;
using Stimulsoft.Report.Dialogs;
using Stimulsoft.Client.Designer.Native;
using Stimulsoft.Client.Designer;

namespace DesignerV2.Wpf
{
	public class App : Application
	{
        #region Fields

        private static bool isStartScreen = true;

        private StiDesignerWizardServiceType? wizardType = null;
        private bool isRunWizard = false;
        private bool isReportViewer = false;
        private bool isStyleDesigner = false;
        private bool isSDKey = false;
        private bool isRUNKey = false;

        #endregion

		#region Methods.Overrided
		protected override void OnStartup(StartupEventArgs e)
        {
            if (!TryToLoadAccountsAssembly())
            {
                CloudMessageBox.Show(null, "Unable to load assembly \"Stimulsoft.Accounts.Wpf\"", "Stimulsoft Designer", MessageBoxButton.OK, MessageBoxImage.Exclamation);
                return;
            }

			base.OnStartup(e);

			StiJumpListHelper.Init(this);

			#region Init Imports
			InitImports();
			#endregion

			StiOptions.Designer.Ribbon.ShowMainMenuHelp = true;

			try
			{
				//Load options
				LoadDesignerOptions();

				//Load report
				string[] args = e.Args;
                if (args.Length > 0)
                {
                    foreach (string arg in args)
                    {
                        if (!string.IsNullOrWhiteSpace(arg))
                        {
                            if (!ProcessStartScreen(arg))
                            {
                                if (!ProcessRunWizard(arg))
                                {
                                    if (!ProcessFriendlyDataKey(arg))
                                    {
                                        if (!ProcessSDKey(arg))
                                        {
                                            if (!ProcessRUNKey(arg))
                                            {
                                                if (!ProcessRunCustomWizard(arg))
                                                {
                                                    if (File.Exists(arg))
                                                    {
                                                        if (!ProcessFileMrt(arg))
                                                        {
                                                            if (!ProcessFileMrz(arg))
                                                            {
                                                                if (!ProcessFileMrx(arg))
                                                                {
                                                                    if (!ProcessFileMdc(arg))
                                                                    {
                                                                        if (!ProcessFileMdz(arg))
                                                                        {
                                                                            if (!ProcessFileMdx(arg))
                                                                            {
                                                                                ProcessFileSts(arg);
                                                                            }
                                                                        }
                                                                    }
                                                                }
                                                            }
                                                        }                                                        
                                                    }
                                                }
                                            }
                                        }
                                    }
                                }
                            }
                        }
                    }
                }

                if (isRunWizard)
                {
                    RunWizard();
                }
                else if (isSDKey)
                {
                    RunStyleDesigner();
                }
                else if (isStyleDesigner)
                {
                    RunStyleDesignerInReportDesigner();
                }
                else if (isRUNKey)
                {
                    RunReportViewer();
                }
                else if (isReportViewer)
                {
                    RunReportViewer();
                }
                else
                {
                    RunReportDesigner();
                }
            }
            catch (StiDashboardNotSupportedException)
            {
                StiDashboardNotSupportedWindow.Run(null);
            }
            catch (Exception e1)
            {
                StiWpfExceptionProvider.Show(e1);
            }
		}
		#endregion

		#region Methods private
        bool ProcessStartScreen(string arg)
        {
            if (!arg.ToLowerInvariant().StartsWith("-startscreen")) return false;

            int index = arg.IndexOf('=');
            if (index == -1) return false;

            switch (arg.Substring(index + 1).ToLowerInvariant().Trim())
            {
                case "true": 
                    {
                        isStartScreen = true;
                        return true;
                    }
                case "false":
                    {
                        isStartScreen = false;
                        return true;
                    }
                default: return true;
            }
        }

        private static bool ProcessRunCustomWizard(string arg)
        {
            if (!arg.ToLowerInvariant().StartsWith("-customwizard")) return false;

            if (report != null && !string.IsNullOrEmpty(report.ReportFile) &&  File.Exists(report.ReportFile))
            {
                try
                {
                    report.IsModified = true;
                    File.Delete(report.ReportFile);
                    report.ReportFile = string.Empty;
                }
                catch { }
            }
            return true;
        }

        private bool ProcessRunWizard(string arg)
        {
            if (!arg.ToLowerInvariant().StartsWith("-runwizard")) return false;

            int index = arg.IndexOf('=');
            if (index == -1) return false;

            switch (arg.Substring(index + 1).ToLowerInvariant())
            {
                case "blank":
                    {
                        wizardType = StiDesignerWizardServiceType.Blank;
                        isRunWizard = true;
                        return true;
                    }
                case "standard":
                    {
                        wizardType = StiDesignerWizardServiceType.Standard;
                        isRunWizard = true;
                        return true;
                    }
                case "masterdetail":
                    {
                        wizardType = StiDesignerWizardServiceType.MasterDetail;
                        isRunWizard = true;
                        return true;
                    }
                case "label":
                    {
                        wizardType = StiDesignerWizardServiceType.Label;
                        isRunWizard = true;
                        return true;
                    }
                default:
                    return false;
            }
        }

        private bool ProcessFriendlyDataKey(string arg)
        {
            if (!arg.StartsWithInvariantIgnoreCase("-data=")) return false;

            int index = arg.IndexOf('=');
            if (index == -1) return false;

            string path = arg.Substring(index + 1);
            try
            {
                if (!Directory.Exists(path)) return false;

                var dataset = StiFriendlyData.GetFromFolder(path);
                if (dataset != null)
                {
                    if (report == null) report = new StiReport();
                    dataset.ForEach(d => report.RegData(d));
                }
            }
            catch { }

            return true;
        }

        private bool ProcessSDKey(string arg)
        {
            if (arg.ToLowerInvariant() != "-sd") return false;

            isSDKey = true;
            return true;
        }

        private bool ProcessRUNKey(string arg)
		{
            if (arg.ToLowerInvariant() != "-run") return false;

            isRUNKey = true;
            return true;
        }

        private bool ProcessFileMrt(string arg)
        {
            if (!arg.EndsWithInvariantIgnoreCase(".mrt")) return false;

            try
            {
                report = new StiReport();
                report.Load(arg);
            }
            catch (StiDashboardNotSupportedException)
            {
                StiDashboardNotSupportedWindow.Run();
                return false;
            }
            return true;
        }

        private bool ProcessFileMrz(string arg)
        {
            if (!arg.EndsWithInvariantIgnoreCase(".mrz")) return false;

            try
            {
                report = new StiReport();
                report.LoadPackedReport(arg);
            }
            catch (StiDashboardNotSupportedException)
            {
                StiDashboardNotSupportedWindow.Run();
                return false;
            }
            return true;
        }

		private bool ProcessFileMrx(string arg)
		{
            if (!arg.EndsWithInvariantIgnoreCase(".mrx")) return false;

            ShutdownMode = ShutdownMode.OnExplicitShutdown;
            #region Load encrypted report
            StiLoadPasswordWindow loadPasswordForm = new StiLoadPasswordWindow
            {
                Topmost = true,
                FileName = arg
            };
            if (loadPasswordForm.ShowDialog() == true)
            {
                try
                {
                    report = new StiReport();
                    report.LoadEncryptedReport(arg, loadPasswordForm.Password);
                }
                catch (StiDashboardNotSupportedException)
                {
                    StiDashboardNotSupportedWindow.Run();
                    return false;
                }
                finally
                {
                    ShutdownMode = ShutdownMode.OnLastWindowClose;
                }
            }
            #endregion
            ShutdownMode = ShutdownMode.OnLastWindowClose;

            return true;
		}

        private bool ProcessFileMdc(string arg)
		{
            if (!arg.EndsWithInvariantIgnoreCase(".mdc")) return false;

            report = new StiReport();
            report.LoadDocument(arg);
            isReportViewer = true;
            return true;
		}

        private bool ProcessFileMdz(string arg)
        {
            if (!arg.EndsWithInvariantIgnoreCase(".mdz")) return false;

            report = new StiReport();
            report.LoadPackedDocument(arg);
            isReportViewer = true;
            return true;
        }

		private bool ProcessFileMdx(string arg)
		{
            if (!arg.EndsWithInvariantIgnoreCase(".mdx")) return false;

            ShutdownMode = ShutdownMode.OnExplicitShutdown;
			#region Load encrypted document
			StiLoadPasswordWindow loadPasswordForm = new StiLoadPasswordWindow 
			{ 
				Topmost = true, 
				FileName = arg 
			};
			if (loadPasswordForm.ShowDialog() == true)
			{
				try
				{
					report = new StiReport();
					report.LoadEncryptedDocument(arg, loadPasswordForm.Password);
				}
				finally
				{
					ShutdownMode = ShutdownMode.OnLastWindowClose;
				}
			}
			#endregion
            ShutdownMode = ShutdownMode.OnLastWindowClose;

            isReportViewer = true;
            return true;
		}

		private bool ProcessFileSts(string arg)
		{
            if (!arg.EndsWithInvariantIgnoreCase(".sts")) return false;

            report = new StiReport();
            report.Styles.Load(arg);
            report.ReportFile = Path.ChangeExtension(arg, "mrt");
            isStyleDesigner = true;
            return true;
		}

        private static StiReport report;
        #endregion

        #region Methods
        bool TryToLoadAccountsAssembly()
        {
            try
            {
                string fileName = Path.Combine(Path.GetDirectoryName(Assembly.GetExecutingAssembly().Location), "Stimulsoft.Accounts.Wpf.dll");
                if (!File.Exists(fileName)) return false;

                Assembly assembly = Assembly.LoadFile(fileName);
                if (assembly == null) return false;

                Type type = assembly.GetType("Stimulsoft.Accounts.Wpf.StiAccountData");
                if (type == null) return false;

                type.GetMethod("InitWpfV2", BindingFlags.Static | BindingFlags.Public)?.Invoke(null, new object[] {this});
                return true;
            }
            catch
            {
                return false;
            }
        }

        void InitImports()
        {
            StiOptions.Designer.MainMenu.ImportActiveReports = bytes =>
            {
                try
                {
                    return StiActiveReportsHelper.Import(bytes);
                }
                catch (Exception e)
                {
                    StiWpfExceptionProvider.Show(e);
                    return null;
                }
            };

            StiOptions.Designer.MainMenu.ImportComponentOneReports = bytes =>
            {
                try
                {
                    return StiComponentOneReportsHelper.Import(bytes);
                }
                catch (Exception e)
                {
                    StiWpfExceptionProvider.Show(e);
                    return null;
                }
            };

            StiOptions.Designer.MainMenu.ImportFastReports = bytes =>
            {
                try
                {
                    return StiFastReportsHelper.Import(bytes);
                }
                catch (Exception e)
                {
                    StiWpfExceptionProvider.Show(e);
                    return null;
                }
            };

            StiOptions.Designer.MainMenu.ImportReportSharpShooter = bytes =>
            {
                try
                {
                    return StiReportSharpShooterHelper.Import(bytes);
                }
                catch (Exception e)
                {
                    StiWpfExceptionProvider.Show(e);
                    return null;
                }
            };

            StiOptions.Designer.MainMenu.ImportRtf = bytes =>
            {
                try
                {
                    return StiRtfHelper.Import(bytes);
                }
                catch (Exception e)
                {
                    StiWpfExceptionProvider.Show(e);
                    return null;
                }
            };

            StiOptions.Designer.MainMenu.ImportTelerikReports = bytes =>
            {
                try
                {
                    return StiTelerikReportsHelper.Import(bytes);
                }
                catch (Exception e)
                {
                    StiWpfExceptionProvider.Show(e);
                    return null;
                }
            };

            StiOptions.Designer.MainMenu.ImportVisualFoxPro = (dataBytes, memoBytes) =>
            {
                try
                {
                    return StiVisualFoxProHelper.Import(dataBytes, memoBytes);
                }
                catch (Exception e)
                {
                    StiWpfExceptionProvider.Show(e);
                    return null;
                }
            };

            StiOptions.Designer.MainMenu.ImportMicrosoftReportingServices = bytes =>
            {
                try
                {
                    return StiReportingServicesHelper.Import(bytes);
                }
                catch (Exception e)
                {
                    StiWpfExceptionProvider.Show(e);
                    return null;
                }
            };
        }

        void LoadDesignerOptions()
        {
            //Load options
            if (File.Exists("Options.xml"))
            {
                StiOptions.Load("Options.xml");
            }
        }

        void RunReportViewer()
        {
			if (report == null) report = new StiReport();

			//Run report
			if (isRUNKey)
			{
                ShutdownMode = ShutdownMode.OnExplicitShutdown;
				report.RenderWithWpf();
                ShutdownMode = ShutdownMode.OnLastWindowClose;
			}

			StiOptions.Viewer.Windows.ShowInTaskbar = true;
			report.ShowWithWpf(true);
        }

        void RunReportDesigner()
        {
			if (report == null) report = new StiReport();

			//Run designer

			StiOptions.Designer.ShowDesignerInTaskbar = true;

			if (report.Pages.OfType<StiForm>().Any())
			{
                CloudMessageBox.Show(null, "Reports with forms are not supported!", "Stimulsoft Designer", MessageBoxButton.OK, MessageBoxImage.Hand);
                return;
			}

            new StiDesigner(isStartScreen).ShowDesigner(report);
        }

        void RunStyleDesignerInReportDesigner()
        {
            StiOptions.Designer.ShowDesignerInStylesMode = true;
            RunReportDesigner();
        }

        void RunStyleDesigner()
        {
            RunStyleDesignerInReportDesigner();
        }

        void RunWizard()
        {
            if (report == null) report = new StiReport();

            //Run designer
            StiOptions.Designer.ShowDesignerInTaskbar = true;

            if (report.Pages.OfType<StiForm>().Any())
            {
                CloudMessageBox.Show(null, "Reports with forms are not supported!", "Stimulsoft Designer", MessageBoxButton.OK, MessageBoxImage.Hand);
                return;
            }

            var designer = new StiCloudDesignerLauncherWindow
            {
                ServiceWizardType = wizardType
            };
            designer.ShowDesigner(report);
        }
        #endregion

        #region Main
        [STAThreadAttribute()]
        [System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [System.CodeDom.Compiler.GeneratedCodeAttribute("PresentationBuildTasks", "4.0.0.0")]
        public static void Main()
        {
            App app = new App();
            app.Run();
        }
        #endregion
    }
}
