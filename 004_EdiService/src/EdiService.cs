using System;
using System.Collections.Generic;
using System.Configuration.Install;
using System.ServiceProcess;
using System.ComponentModel;
using System.IO;

using EdiCore.Logic;
using EdiCore.Remote;
using EdiCore.Settings;
using EdiCore.Utils;
using Microsoft.Win32;

namespace EdiService
{
	/// <summary>
	/// Service entry point
	/// </summary>
	static class Program
	{
		static void Main(string[] args)
		{
			// Arguments other than "/console" do nothing and the process exits.
			if (args.Length > 0)
			{
				if (args[0] == "/console")
				{
					EdiService myService = new EdiService();
					myService.DoStart();

					Console.WriteLine("EdiService is started in console mode.");
					Console.WriteLine("Press enter to stop EdiService.");
					Console.ReadLine();

					myService.DoStop();
					return;
				}
			}
			else
			{
				ServiceBase[] ServicesToRun;
				ServicesToRun = new ServiceBase[] { new EdiService() };
				ServiceBase.Run(ServicesToRun);
			}
		}
	}

	/// <summary>
	/// Main class for EDI service
	/// </summary>
	public class EdiService : ServiceBase
	{
		private IContainer components;

		protected override void Dispose(bool disposing)
		{
			if (disposing && components != null)
			{
				components.Dispose();
			}
			base.Dispose(disposing);
		}

		private void InitializeComponent()
		{
			components = new Container();
			this.ServiceName = "EdiService service";
		}

		#region Service timer and control

		System.Timers.Timer _timer = new System.Timers.Timer(1000);
		bool _isFirstStart = true;
		// Set by a stop or pause, also while a run has the timer off, so that the run does not
		// switch it back on.
		bool _isStopped;
		int _minutes;
		DateTime _startTime;

		public EdiService()
		{
			InitializeComponent();
			_timer.Elapsed += new System.Timers.ElapsedEventHandler(timer_Elapsed);
		}

		public bool IsRunning
		{
			get { return _timer.Enabled; }
		}

		public void DoStart()
		{
			OnStart(new string[] {"/console"});
		}

		public void DoStop()
		{
			OnStop();
		}

		/// <summary>
		/// Start the timer
		/// </summary>
		public void StartTimer()
		{
			if (!_timer.Enabled)
			{
				// Timer is not started - start it
				EdiLogic.Instance.DeserializeSetting();

				if (EdiLogic.Instance.Settings.OperationMode.Mode == EOperatingMode.Duration)
				{
					// Interval in minutes; 2 hours 30 minutes gives 150. Zero makes every tick
					// run.
					_minutes = 
						EdiLogic.Instance.Settings.OperationMode.Duration.EveryHour * 60 + 
						EdiLogic.Instance.Settings.OperationMode.Duration.EveryMinute;
					_startTime = DateTime.Now;
				}
				else if (EdiLogic.Instance.Settings.OperationMode.Mode == EOperatingMode.Period)
				{
					_minutes =
						EdiLogic.Instance.Settings.OperationMode.Period.EveryHour * 60 +
						EdiLogic.Instance.Settings.OperationMode.Period.EveryMinute;

					// The first run inside the window is forced by _isFirstStart, and each run
					// sets the start of the next interval.
					_startTime = DateTime.Now;
				}
				else
				{
					_minutes = 0;
					_startTime = DateTime.Now;
				}

				_isFirstStart = true;
				_isStopped = false;
				_timer.Start();
			}
		}

		/// <summary>
		/// Stop the timer
		/// </summary>
		public void StopTimer()
		{
			_isStopped = true;
			if (_timer.Enabled)
			{
				// Timer is started - stop it
				_minutes = 0;
				// Stop forgets the interval; PauseTimer keeps _minutes and _startTime so Resume
				// goes on with the same schedule.
				_timer.Stop();
			}
		}

		/// <summary>
		/// Pause the timer
		/// </summary>
		public void PauseTimer()
		{
			_isStopped = true;
			if (_timer.Enabled)
			{
				_timer.Stop();
			}
		}

		/// <summary>
		/// Resume the timer
		/// </summary>
		public void ResumeTimer()
		{
			if (!_timer.Enabled)
			{
				_isStopped = false;
				_timer.Start();
			}
		}

		/// <summary>
		/// Main action - checks for scheduled tasks
		/// </summary>
		/// <param name="sender">Timer</param>
		/// <param name="e">Arguments</param>
		void timer_Elapsed(object sender, System.Timers.ElapsedEventArgs e)
		{
			if (EdiLogic.Instance.Settings.OperationMode.Mode == EOperatingMode.Duration)
			{
				// Every xx hours yy minutes
				DateTime currentTime = DateTime.Now;
				TimeSpan ts = currentTime.Subtract(_startTime);

				// _isFirstStart forces one run on the first tick after StartTimer, even if the
				// interval has not passed yet.
				if (ts.TotalMinutes >= _minutes || _isFirstStart)
				{
					// Time to do smth
					_isFirstStart = false;
					// The timer is disabled for the whole run so Elapsed does not fire again while
					// SendReceiveAll is still working. Enabling it again restarts the one-second
					// interval, unless a stop or pause came during the run.
					_timer.Enabled = false;
					EdiLogic.Instance.SendReceiveAll(false, null);
					// The next interval counts from the end of the run, so a run lasting 10
					// minutes with a 60 minute interval gives 70 minutes between starts.
					_startTime = DateTime.Now;
					_timer.Enabled = !_isStopped;
				}
			}
			else if (EdiLogic.Instance.Settings.OperationMode.Mode == EOperatingMode.EveryDay)
			{
				// At HH:mm every day
				DateTime currentTime = DateTime.Now;

				// Matches a whole minute, so several ticks can land in it; _startTime holds the
				// last run, so a run that ends within that minute does not start again in it.
				if (currentTime.Hour == EdiLogic.Instance.Settings.OperationMode.EveryDay.AtHours
					&& currentTime.Minute == EdiLogic.Instance.Settings.OperationMode.EveryDay.AtMinutes
					&& (_isFirstStart || currentTime.Subtract(_startTime).TotalMinutes >= 1))
				{
					// Time to do smth
					_isFirstStart = false;
					_timer.Enabled = false;
					EdiLogic.Instance.SendReceiveAll(false, null);
					_startTime = currentTime;
					_timer.Enabled = !_isStopped;
				}
			}
			else if (EdiLogic.Instance.Settings.OperationMode.Mode == EOperatingMode.Period)
			{
				// During period every xx hours yy minutes
				DateTime currentTime = DateTime.Now;

				// Window test on the minute of the day. A window whose Till comes before its From
				// crosses midnight (From 22:00, Till 02:00).
				int now = currentTime.Hour * 60 + currentTime.Minute;
				int from = EdiLogic.Instance.Settings.OperationMode.Period.FromHours * 60 + EdiLogic.Instance.Settings.OperationMode.Period.FromMinutes;
				int till = EdiLogic.Instance.Settings.OperationMode.Period.TillHours * 60 + EdiLogic.Instance.Settings.OperationMode.Period.TillMinutes;
				if (from <= till ? now >= from && now <= till : now >= from || now <= till)
				{
					TimeSpan ts = DateTime.Now.Subtract(_startTime);

					// The first tick inside the window runs at once. The next interval counts from
					// the end of each run.
					if (ts.TotalMinutes >= _minutes || _isFirstStart)
					{
						// Time to do smth
						_timer.Enabled = false;
						EdiLogic.Instance.SendReceiveAll(false, null);

						_startTime = DateTime.Now;

						_timer.Enabled = !_isStopped;
						_isFirstStart = false;
					}
				}
			}
		}

		#endregion

		protected override void OnStart(string[] args)
		{
			// The console start passes "/console", so only the service start, which gets no
			// arguments, changes the working directory.
			if (args.Length == 0)
			{
				// Set the working directory to where the service is
				try
				{
					RegistryKey regKey = Registry.LocalMachine.OpenSubKey(@"System\CurrentControlSet\Services\" + ServiceName + @"\", true);
					object imagePath = regKey.GetValue("ImagePath", null, RegistryValueOptions.DoNotExpandEnvironmentNames);

					// ImagePath can be quoted and is read without expanding environment names. The
					// quotes are removed before the folder is taken.
					string str_instFolder = Path.GetDirectoryName(string.Format("{0}", imagePath).Replace("\"", ""));
					Directory.SetCurrentDirectory(str_instFolder);

					regKey.Close();
				}
				catch (Exception ex)
				{
					EdiLogger.ErrorWithoutEmail(string.Format("Can't setup directory: {0}", ex.Message));
				}
			}

			EdiCore.Utils.EdiLogger.Info("Starting \"EdiService\" service...");
			StartTimer();
			EdiCore.Utils.EdiLogger.Info("Starting \"EdiService\" service... done");
		}

		protected override void OnStop()
		{
			StopTimer();
			EdiCore.Utils.EdiLogger.Info("EdiService service is stopped");
		}

		protected override void OnPause()
		{
			PauseTimer();
			EdiCore.Utils.EdiLogger.Info("EdiService service is paused");
		}

		protected override void OnContinue()
		{
			ResumeTimer();
			EdiCore.Utils.EdiLogger.Info("EdiService service is resumed");
		}
	}

	/// <summary>
	/// Installer class
	/// </summary>
	[RunInstaller(true)]
	public class ProjectInstaller : Installer
	{
		ServiceProcessInstaller spi = null;
		ServiceInstaller si = null;

		public ProjectInstaller()
		{
			spi = new ServiceProcessInstaller();
			spi.Account = ServiceAccount.LocalSystem;

			si = new ServiceInstaller();
			// Must match the ServiceName set in InitializeComponent, because OnStart builds the
			// registry path from it.
			si.ServiceName = "EdiService service";
			si.StartType = ServiceStartMode.Automatic;

			this.Installers.AddRange(new Installer[] { spi, si });
		}
	}
}
