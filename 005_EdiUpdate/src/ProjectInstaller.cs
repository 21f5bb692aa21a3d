/*
 * Registers EdiUpdate as a manually started service running under the LocalSystem account. Once
 * installation finishes, it uses WMI to switch on the service's permission to interact with the
 * desktop.
 */
using System.Collections.Generic;
using System.Configuration.Install;
using System.ComponentModel;
using System.ServiceProcess;
using System.Management;

namespace EdiUpdate
{
	[RunInstaller(true)]
	public class ProjectInstaller : Installer
	{
		public ProjectInstaller()
		{
			ServiceProcessInstaller _process_installer = new ServiceProcessInstaller();
			_process_installer.Account = ServiceAccount.LocalSystem;

			ServiceInstaller _service_installer = new ServiceInstaller();
			_service_installer.ServiceName = "EdiUpdate service";
			// The service runs only when something starts it, and it stops itself after one
			// update.
			_service_installer.StartType = System.ServiceProcess.ServiceStartMode.Manual;
			_service_installer.AfterInstall += new InstallEventHandler(ServiceInstaller_AfterInstall);

			Installers.AddRange(new Installer[] { _process_installer, _service_installer });
		}

		private void ServiceInstaller_AfterInstall(object sender, InstallEventArgs e)
		{
			ConnectionOptions myConnectionOptions = new ConnectionOptions();
			myConnectionOptions.Impersonation = ImpersonationLevel.Impersonate;

			ManagementScope scope = new ManagementScope(@"root\CIMV2", myConnectionOptions);
			scope.Connect();

			// The name in this WMI path must equal the ServiceName set above. Calling Change with
			// only DesktopInteract set leaves the service's other settings as they are.
			ManagementObject service = new ManagementObject("Win32_Service.Name='EdiUpdate service'");
			ManagementBaseObject parameters = service.GetMethodParameters("Change");

			parameters["DesktopInteract"] = true;

			service.InvokeMethod("Change", parameters, null);
		}
	}
}
