/*
 * Tests the EDI service's schedules by calling its private timer handler through reflection and
 * counting send/receive passes in the shared events log. Each test first writes settings.xml into
 * the working folder with the schedule to test, then builds the service and starts its timer. The
 * timer is paused at once, so that only the test's explicit ticks run a pass. The log is never
 * cleared, so a tick is judged by comparing counts taken before and after it.
 */
using System;
using System.IO;
using System.Reflection;
using System.Text.RegularExpressions;
using System.Threading;
using EdiCore.Logic;
using Xunit;

namespace EdiTests
{
    public class ServiceTests
    {
        /// <summary>
        /// Reaches the private members the tests drive directly: timer_Elapsed, _startTime and
        /// DoUpdate.
        /// </summary>
        private const BindingFlags Private = BindingFlags.Instance | BindingFlags.NonPublic;

        public ServiceTests()
        {
            // Each test instance goes back to the shared Bin folder, where the programs look for
            // settings.xml.
            Directory.SetCurrentDirectory(TestFolder.Bin);
        }

        private static int Runs()
        {
            // Multiline makes $ match at each line end, and \r? lets CRLF lines match; a log
            // holding two such lines gives 2.
            return Regex.Matches(TestFolder.EventsLog(), @"\[INFO\] Sending and receiving all\.\.\.\r?$", RegexOptions.Multiline).Count;
        }

        /// <summary>
        /// Starts the schedule of the given operating mode as the service does, then pauses its
        /// timer so that only the test's own ticks run it.
        /// </summary>
        private static EdiService.EdiService Start(string operationMode)
        {
            // operationMode is raw XML placed inside the OperationMode element.
            File.WriteAllText(TestFolder.Combine("settings.xml"), "<Settings><OperationMode>" + operationMode + "</OperationMode></Settings>");
            EdiService.EdiService service = new EdiService.EdiService();
            service.StartTimer();
            service.PauseTimer();
            // Removed before any tick runs, so the next test starts with no settings.xml.
            File.Delete(TestFolder.Combine("settings.xml"));
            return service;
        }

        /// <summary>
        /// One timer tick; tells whether it ran a send/receive pass.
        /// </summary>
        private static bool Tick(EdiService.EdiService service)
        {
            int before = Runs();
            // Calls the handler with a null sender and null args, as if the timer had elapsed.
            typeof(EdiService.EdiService).GetMethod("timer_Elapsed", Private).Invoke(service, new object[] { null, null });
            // Paused again so that no timer-driven pass can add to the log between this tick and
            // the next one.
            service.PauseTimer();
            // True only if the count grew, since the log holds the lines of every earlier test.
            return Runs() > before;
        }

        private static int Count(string text)
        {
            // Escaping makes brackets and dots match literally.
            return Regex.Matches(TestFolder.EventsLog(), Regex.Escape(text)).Count;
        }

        private static void AwayFromTheMinuteEnd()
        {
            // The tests build the schedule from the current minute, so near a minute's end they
            // wait into the next one; at 12:04:57 they resume at 12:05:03.
            if (DateTime.Now.Second > 55)
                Thread.Sleep(6000);
        }

        [Fact]
        public void DurationRunsAtOnceAndThenAfterEachInterval()
        {
            EdiService.EdiService service = Start("<Mode>Duration</Mode><Duration><EveryHour>0</EveryHour><EveryMinute>10</EveryMinute></Duration>");
            Assert.True(Tick(service));
            Assert.False(Tick(service));
            // Moves the start 11 minutes back, past the 10-minute interval, so the next tick is
            // due without waiting.
            typeof(EdiService.EdiService).GetField("_startTime", Private).SetValue(service, DateTime.Now.AddMinutes(-11));
            Assert.True(Tick(service));
            Assert.False(Tick(service));
        }

        [Fact]
        public void AStopDuringAPassEndsTheSchedule()
        {
            // The pass mails the error of a missing parser to a mail server that greets slowly.
            using (SmtpListener smtp = new SmtpListener(1000))
            {
                // The parser path names a file that does not exist, and errors are mailed to the
                // listener, which waits 1000 ms before greeting.
                File.WriteAllText(TestFolder.Combine("settings.xml"), "<Settings><OperationMode><Mode>Duration</Mode><Duration><EveryHour>0</EveryHour><EveryMinute>10</EveryMinute></Duration></OperationMode>" +
                    "<Parser><Path>" + TestFolder.Combine("missing-parser") + "</Path></Parser><SMTP><SendError>true</SendError><Host>127.0.0.1</Host><Port>" + smtp.Port +
                    "</Port><From>service@localhost</From><ErrorEmail>admin@localhost</ErrorEmail></SMTP></Settings>");
                int mails = Count("[INFO] Sending email...");
                EdiService.EdiService service = new EdiService.EdiService();
                try
                {
                    // The service's first tick, before its timer gives one.
                    service.DoStart();
                    // The tick runs on its own thread, so the test can stop the service while the
                    // pass is still blocked on the slow greeting.
                    Thread tick = new Thread(() => typeof(EdiService.EdiService).GetMethod("timer_Elapsed", Private).Invoke(service, new object[] { null, null }));
                    tick.Start();
                    // Polls for up to 250 × 20 ms = 5 s until a new "Sending email..." line shows
                    // that the pass has reached mailing.
                    for (int i = 0; i < 250 && Count("[INFO] Sending email...") == mails; i++)
                        Thread.Sleep(20);
                    service.DoStop();
                    // Waits for the interrupted pass to end before checking that the service is no
                    // longer running.
                    tick.Join();
                    Assert.False(service.IsRunning);
                }
                finally
                {
                    // Runs again here so that the service is also stopped when an assert or
                    // exception comes before the first DoStop.
                    service.DoStop();
                    File.Delete(TestFolder.Combine("settings.xml"));
                    // Re-reads the settings now that the file is gone, so the shared instance does
                    // not keep this test's parser and SMTP values.
                    EdiLogic.Instance.DeserializeSetting();
                }
            }
        }

        [Fact]
        public void EveryDayRunsOnceInItsMinuteAndNotInAnother()
        {
            AwayFromTheMinuteEnd();
            DateTime now = DateTime.Now;
            EdiService.EdiService service = Start(string.Format("<Mode>EveryDay</Mode><EveryDay><AtHours>{0}</AtHours><AtMinutes>{1}</AtMinutes></EveryDay>", now.Hour, now.Minute));
            Assert.True(Tick(service));
            Assert.False(Tick(service));

            // A schedule five minutes ahead must not run now.
            DateTime later = now.AddMinutes(5);
            service = Start(string.Format("<Mode>EveryDay</Mode><EveryDay><AtHours>{0}</AtHours><AtMinutes>{1}</AtMinutes></EveryDay>", later.Hour, later.Minute));
            Assert.False(Tick(service));
        }

        [Fact]
        public void PeriodRunsOnlyInsideItsWindow()
        {
            AwayFromTheMinuteEnd();
            DateTime now = DateTime.Now;
            string every = "<EveryHour>0</EveryHour><EveryMinute>30</EveryMinute>";
            // A window two to three hours ahead leaves out the current time.
            DateTime from = now.AddHours(2), till = now.AddHours(3);
            EdiService.EdiService service = Start(string.Format("<Mode>Period</Mode><Period><FromHours>{0}</FromHours><FromMinutes>{1}</FromMinutes><TillHours>{2}</TillHours><TillMinutes>{3}</TillMinutes>{4}</Period>",
                from.Hour, from.Minute, till.Hour, till.Minute, every));
            Assert.False(Tick(service));

            // The window runs from now to minute 59 of the current hour.
            service = Start(string.Format("<Mode>Period</Mode><Period><FromHours>{0}</FromHours><FromMinutes>{1}</FromMinutes><TillHours>{0}</TillHours><TillMinutes>59</TillMinutes>{2}</Period>",
                now.Hour, now.Minute, every));
            Assert.True(Tick(service));
            Assert.False(Tick(service));

            // Started hours into a window that crosses midnight: one run, then the interval.
            from = now.AddHours(-3);
            // Till is before from, so the window crosses midnight; at 10:20 it runs from 07:20
            // through midnight to 06:20.
            till = now.AddHours(-4);
            service = Start(string.Format("<Mode>Period</Mode><Period><FromHours>{0}</FromHours><FromMinutes>{1}</FromMinutes><TillHours>{2}</TillHours><TillMinutes>{3}</TillMinutes>{4}</Period>",
                from.Hour, from.Minute, till.Hour, till.Minute, every));
            Assert.True(Tick(service));
            Assert.False(Tick(service));
        }

        [Fact]
        public void UpdateRunsTheUpdaterAndGoesOnPastTheMissingServiceManager()
        {
            string updater = TestFolder.Combine("updater.exe");
            // Overwrites any copy left in Bin from an earlier run.
            File.Copy(Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "updater.exe"), updater, true);
            EdiUpdate.EdiUpdate update = new EdiUpdate.EdiUpdate();

            typeof(EdiUpdate.EdiUpdate).GetMethod("DoUpdate", Private).Invoke(update, null);

            Assert.Contains("updater.exe ran", File.ReadAllText(TestFolder.Combine("updater.log")));
            string log = TestFolder.EventsLog();
            // No EdiService service can be stopped or started in the test run, so both steps log
            // errors, and the update still goes on to the later messages.
            Assert.Contains("[ERROR] Can't stop \"EdiService\" service", log);
            Assert.Contains("\"updater.exe\" application is stoped.", log);
            Assert.Contains("[ERROR] Can't start \"EdiService\" service", log);
            Assert.Contains("Stopping \"EdiUpdate\" service...", log);
        }
    }
}
