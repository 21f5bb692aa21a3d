/*
 * Runs as a one-shot Windows service that applies an update to the Edi components and then stops
 * itself. OnStart points the current directory at the service executable's folder and arms a
 * one-second timer. When the timer fires, DoUpdate kills any EdiController processes, stops
 * EdiService, runs updater.exe and waits for it, restarts EdiService, relaunches EdiController
 * only if it had been running, and then asks the service manager to stop this service. The start,
 * stop and run steps catch and log their own failures, so one failing step does not keep the later
 * ones from running.
 */
using System;
using System.ComponentModel;
using System.Data;
using System.Diagnostics;
using System.ServiceProcess;
using System.Timers;
using EdiUpdate.Utils;
using Microsoft.Win32;

namespace EdiUpdate
{
    public class EdiUpdate : ServiceBase
    {
        /// <summary>
        /// Created in OnStart and null until then, which OnStop checks for.
        /// </summary>
        System.Timers.Timer _timer;
        private System.ComponentModel.IContainer components;

        public EdiUpdate()
        {
            InitializeComponent();
        }

        /// <summary>
        /// Returns true whenever at least one EdiController process was found, even if killing it
        /// failed. DoUpdate uses this to restart the controller only if one was running before. A
        /// failed kill is logged and the loop moves on to the next process.
        /// </summary>
        bool CloseEdiController()
        {
            Process[] _edi_controllers = Process.GetProcessesByName("EdiController");

            if (_edi_controllers.Length > 0)
            {
                EdiLogger.Info("Killing \"EdiController\" process...");
                foreach (Process _controller in _edi_controllers)
                {
                    try
                    {
                        _controller.Kill();
                    }
                    catch (Exception ex)
                    {
                        EdiLogger.Error("Can't kill \"EdiController\" process: " + ex.Message + ".");
                    }
                }
                EdiLogger.Info("Killing \"EdiController\" process... done");

                return true;
            }

            return false;
        }

        void StartEdiController()
        {
            try
            {
                EdiLogger.Info("Starting \"EdiController\" process...");
                ProcessStartInfo _process_start_info = new ProcessStartInfo("EdiController.exe");
                _process_start_info.CreateNoWindow = false;
                _process_start_info.LoadUserProfile = true;
                _process_start_info.UseShellExecute = false;
                _process_start_info.WindowStyle = ProcessWindowStyle.Normal;

                // The call does not wait, so the controller keeps running on its own after this
                // service stops.
                Process.Start(_process_start_info);
                EdiLogger.Info("Starting \"EdiController\" process... done");
            }
            catch (Exception ex)
            {
                EdiLogger.Error("Can't start \"EdiController\" process: " + ex.Message + ".");
            }
        }

        void StopEdiSeriveService()
        {
            try
            {
                EdiLogger.Info("Stopping \"EdiService\" service...");
                ServiceController _service_controller = new ServiceController("EdiService service");
                _service_controller.Stop();
                // With no timeout, this blocks until EdiService reports Stopped, so updater.exe
                // never starts while the service is still running.
                _service_controller.WaitForStatus(ServiceControllerStatus.Stopped);
                EdiLogger.Info("Stopping \"EdiService\" service... done");
            }
            catch (Exception ex)
            {
                EdiLogger.Error("Can't stop \"EdiService\" service: " + ex.Message + ".");
            }
        }

        void StartEdiServiceService()
        {
            try
            {
                EdiLogger.Info("Starting \"EdiService\" service...");
                ServiceController _service_controller = new ServiceController("EdiService service");
                _service_controller.Start();
                // Waits at most 30 seconds for Running; a timeout throws, and the catch below logs
                // it as a failure to start.
                _service_controller.WaitForStatus(ServiceControllerStatus.Running, TimeSpan.FromSeconds(30));
                EdiLogger.Info("Starting \"EdiService\" service... done");
            }
            catch (Exception ex)
            {
                EdiLogger.Error("Can't start \"EdiService\" service: " + ex.Message + ".");
            }
        }

        void RunUpdaterExe()
        {
            try
            {
                EdiLogger.Info("Starting \"updater.exe\" application...");
                ProcessStartInfo _process_start_info = new ProcessStartInfo("updater.exe");
                _process_start_info.CreateNoWindow = false;
                _process_start_info.LoadUserProfile = true;
                _process_start_info.UseShellExecute = false;
                _process_start_info.WindowStyle = ProcessWindowStyle.Normal;

                Process _updater_process = Process.Start(_process_start_info);
                EdiLogger.Info("Starting \"updater.exe\" application... done");

                // Blocks the timer thread until updater.exe exits, so EdiService is restarted only
                // after the update has finished.
                _updater_process.WaitForExit();
                EdiLogger.Info("\"updater.exe\" application is stoped.");
            }
            catch (Exception ex)
            {
                EdiLogger.Error("Can't run \"updater.exe\" application: " + ex.Message + ".");
            }
        }

        void DoUpdate()
        {
            // Whether a controller was running is captured before anything is stopped. That flag
            // decides the restart after the update.
            bool _active = CloseEdiController();
            StopEdiSeriveService();
            RunUpdaterExe();
            StartEdiServiceService();

            if (_active)
            {
                StartEdiController();
            }

            StopEdiUpdateService();
        }

        void StopEdiUpdateService()
        {
            try
            {
                EdiLogger.Info("Stopping \"EdiUpdate\" service...");
                ServiceController _service_controller = new ServiceController("EdiUpdate service");
                // Does not wait for Stopped, because the service being stopped is this one.
                _service_controller.Stop();
            }
            catch (Exception ex)
            {
                EdiLogger.Error("Can't stop \"EdiUpdate\" service: " + ex.Message + ".");
            }
        }

        private void _timer_Elapsed_Run(object sender, ElapsedEventArgs e)
        {
            // The timer repeats every second by default, so it is stopped first. Otherwise Elapsed
            // would fire again while the update is still running.
            _timer.Stop();
            DoUpdate();
        }

        public void DoStart()
        {
            // Passing an argument makes OnStart skip the registry lookup, so in console mode the
            // current directory stays where the process was launched.
            OnStart(new string[] { "/console" });
        }

        public void DoStop()
        {
            OnStop();
        }

        protected override void OnStart(string[] args)
        {
            // Only runs when the service manager starts the service with no parameters. Without
            // this step, relative paths such as the log folder "../logs" would resolve against the
            // service manager's working directory instead of the install folder.
            if (args.Length == 0)
            {
                try
                {
                    RegistryKey regKey = Registry.LocalMachine.OpenSubKey(@"System\CurrentControlSet\Services\" + ServiceName + @"\", true);
                    Object imagePath = regKey.GetValue("ImagePath", null, RegistryValueOptions.DoNotExpandEnvironmentNames);
                    // ImagePath may be quoted, so quotes are stripped before taking the folder.
                    // For example, "X:\app\EdiUpdate.exe" becomes X:\app.
                    string path = System.IO.Path.GetDirectoryName(string.Format("{0}", imagePath).Replace("\"",""));
                    System.IO.Directory.SetCurrentDirectory(path);
                    regKey.Close();
                }
                catch (Exception ex)
                {
                    EdiLogger.Error(string.Format("Can't set up directory: {0}", ex.Message));
                }
            }

            EdiLogger.Info("Starting \"EdiUpdate\" service...");
            // The one-second delay lets OnStart return to the service manager promptly; the update
            // then runs on a thread-pool thread.
            _timer = new System.Timers.Timer(1000);
            _timer.Elapsed += new ElapsedEventHandler(_timer_Elapsed_Run);
            _timer.Start();
            EdiLogger.Info("Starting \"EdiUpdate\" service... done");
        }

        protected override void OnStop()
        {
            // A stop within the first second comes before the update, which then does not run.
            if (_timer != null)
                _timer.Stop();
            EdiLogger.Info("Stopping \"EdiUpdate\" service... done");
        }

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
            components = new System.ComponentModel.Container();
            ServiceName = "EdiUpdate service";
        }
    }
}
