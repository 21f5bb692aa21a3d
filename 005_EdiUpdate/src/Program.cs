/*
 * Entry point that runs EdiUpdate under the service manager when no arguments are given, or in the
 * console with "/console" until Enter is pressed. Any other first argument makes it exit without
 * doing anything.
 */
using System;
using System.ServiceProcess;

namespace EdiUpdate
{
	static class Program
	{
		/// <summary>
		/// Главная точка входа для приложения.
		/// </summary>
		static void Main(string[] args)
		{
			if (args.Length > 0)
			{
				if (args[0] == "/console")
				{
					// Console mode
					EdiUpdate _serv = new EdiUpdate();
					_serv.DoStart();
					Console.WriteLine("EdiUpdate is started in console mode.");
					Console.WriteLine("Press enter to stop EdiUpdate.");
					Console.ReadLine();
					_serv.DoStop();
				}
			}
			else
			{
				ServiceBase[] ServicesToRun;
				ServicesToRun = new ServiceBase[] 
				{ 
					new EdiUpdate()
				};

				ServiceBase.Run(ServicesToRun);
			}
		}
	}
}
