/*
 * Tests program start-up, update checks, first-run shortcut and uninstall setup, error mail, JSON
 * date formatting, settings-file reading and property copying. The per-test BackOfficeServer and
 * settings cleanup come from ProgramTest. Tests that touch deployment.txt, the registry, the Start
 * menu or an SMTP process clean up after themselves so that later tests start from the same state.
 * Most tests here call the helper classes directly rather than going through the windows.
 */
using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.IO;
using System.Linq;
using System.Security.Principal;
using System.Windows.Forms;
using log4net;
using log4net.Core;
using Microsoft.Win32;
using Newtonsoft.Json;
using NUnit.Framework;
using Syviza.Notification.Common;
using Syviza.Notification.DependencyInjection;
using Syviza.Notification.Helper;

namespace Syviza.Notification.Tests
{
    public class ProgramTests : ProgramTest
    {
        private static string DeploymentFile
        {
            // deployment.txt sits next to the test assembly. TearDown deletes it after every test,
            // so a file written by one test never reaches another.
            get { return Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "deployment.txt"); }
        }

        [TearDown]
        public void RemoveDeployment()
        {
            File.Delete(DeploymentFile);
        }

        [Test]
        public void StartShowsConfigureWithoutSettingsAndOrdersWithThem()
        {
            // ProgramTest's TearDown deletes the settings file, so Start finds none here. Opening
            // the order menu is then expected to show the configure window instead, with the order
            // timer off.
            using (var answers = new ModalAnswers())
            {
                Start();
                notify.ShowForm("orderMenu");
                Assert.IsTrue(notify.ConfigureForm.Visible);
                Assert.IsFalse(notify.OrderForm.Visible);
                Assert.IsFalse(notify.OrderForm.timer.Enabled);
                // No back office answers at App.config's address here, unless one was started.
                Ui.WaitFor(() => answers.Texts.Count > 0 || Ui.Field<ComboBox>(notify.ConfigureForm, "cmbLocation").DataSource != null, "the location list");

                // Once settings are saved, the same menu command is expected to show the order
                // window and start its timer. The AppSetting taken at Start, empty until now, is
                // expected to hold LOC1 afterwards.
                SaveSettings("storeadmin", "key-1234", "ORG1", "LOC1", "560001");
                notify.ShowForm("orderMenu");
                Assert.IsFalse(notify.ConfigureForm.Visible);
                Assert.IsTrue(notify.OrderForm.Visible);
                Assert.IsTrue(notify.OrderForm.timer.Enabled);
                Assert.AreEqual("LOC1", setting.LocationCode);
                Ui.WaitFor(() => Ui.Field<IList<ViewModel.OrderVM>>(notify.OrderForm, "orders").Count == 5, "the orders");
            }
        }

        [Test]
        public void UpdateChecksOnlyDeploymentsAndKeepsVersionWhenOptionalUpdateRefused()
        {
            // Answer is Cancel, so any update question is refused. With no deployment.txt, the
            // first call is expected to ask nothing at all.
            var settup = new Settup(LogManager.GetLogger("test"));
            using (var answers = new ModalAnswers { Answer = DialogResult.Cancel })
            {
                settup.InstallUpdateSyncWithInfo();
                Assert.IsEmpty(answers.Texts);

                // With these three lines the update question is expected, and after Cancel the
                // file's first line must stay unchanged.
                File.WriteAllLines(DeploymentFile, new[] { "1.0.0.0", "1.1.0.0", "1.0.0.0" });
                settup.InstallUpdateSyncWithInfo();
                Assert.AreEqual(new[] { "An update is available. Would you like to update the application now?" }, answers.Texts);
                Assert.AreEqual("1.0.0.0", File.ReadAllLines(DeploymentFile)[0]);
            }
        }

        [Test]
        public void FirstRunPointsUninstallEntryAtExecutableAndCopiesShortcutToStartup()
        {
            // A separate uninstall entry under the current user, carrying the product name as
            // DisplayName. UpdateUninstallParameters is expected to set its DisplayIcon to the
            // executable.
            const string entry = @"Software\Microsoft\Windows\CurrentVersion\Uninstall\syviza-test";
            using (RegistryKey key = Registry.CurrentUser.CreateSubKey(entry))
                key.SetValue("DisplayName", Globals.ProductName);
            // The Start-menu shortcut where ClickOnce puts it: Programs\Publisher\Product.appref-ms.
            string programs = Path.Combine(Environment.GetFolderPath(Environment.SpecialFolder.Programs), Globals.PublisherName);
            // The Startup copy is expected to be named after the executable, not after the
            // product.
            string startup = Path.Combine(Environment.GetFolderPath(Environment.SpecialFolder.Startup),
                Path.GetFileNameWithoutExtension(Application.ExecutablePath) + ".appref-ms");
            Directory.CreateDirectory(programs);
            File.WriteAllText(Path.Combine(programs, Globals.ProductName + ".appref-ms"), "shortcut");
            try
            {
                File.WriteAllLines(DeploymentFile, new[] { "1.0.0.0", "1.0.0.0", "1.0.0.0" });
                IoC.Initialize();
                var clickOnceHelper = new ClickOnceHelper(Globals.PublisherName, Globals.ProductName);
                clickOnceHelper.UpdateUninstallParameters();
                clickOnceHelper.AddShortcutToStartup();
                using (RegistryKey key = Registry.CurrentUser.OpenSubKey(entry))
                    Assert.AreEqual(Application.ExecutablePath, key.GetValue("DisplayIcon"));
                Assert.AreEqual("shortcut", File.ReadAllText(startup));
            }
            finally
            {
                // These run even when an assertion fails, so neither the registry entry, the
                // Programs folder nor the Startup copy is left on the machine.
                Registry.CurrentUser.DeleteSubKeyTree(entry);
                Directory.Delete(programs, true);
                File.Delete(startup);
            }
        }

        [Test]
        public void LoggedErrorIsMailedWithLevelOrganisationLocationAndUser()
        {
            var mail = new List<string>();
            // Starts Python's aiosmtpd listening on localhost port 2525 as a mail sink. The -u
            // flag keeps its output unbuffered, so each line it prints reaches OutputDataReceived
            // promptly.
            var sink = Process.Start(new ProcessStartInfo("/usr/bin/python3", "-u -m aiosmtpd -n -l localhost:2525")
            {
                UseShellExecute = false,
                RedirectStandardOutput = true
            });
            // Output lines arrive on another thread, so the list is locked both here and where the
            // wait reads it.
            sink.OutputDataReceived += (sender, e) => { lock (mail) mail.Add(e.Data); };
            sink.BeginOutputReadLine();
            try
            {
                SaveSettings("storeadmin", "key-1234", "ORG1", "LOC1", "560001");
                StructureMap.IContainer container = Start();
                // The expected Subject header carries the organisation and location from the saved
                // settings and the current Windows user name, and ends in a space.
                string subject = "Subject: [ERROR- Syviza Notification] : ORG1 , LOC1 ," + WindowsIdentity.GetCurrent().Name + " ";
                // Each pass logs the error again and sleeps 200 ms, so a mail lost before the sink
                // was listening is simply sent again. WaitFor fails after 20 seconds.
                Ui.WaitFor(() =>
                {
                    container.GetInstance<ILog>().Error("Order pull failed", new InvalidOperationException("boom"));
                    System.Threading.Thread.Sleep(200);
                    lock (mail) return mail.Contains(subject);
                }, "the error mail");
            }
            finally
            {
                // Kill runs even on failure, so the sink process does not outlive the test.
                sink.Kill();
            }
        }

        /// <summary>
        /// Derives from the appender only to reach its protected prepareSubject and the Subject it
        /// sets.
        /// </summary>
        private class SubjectOf : NoBufferSmtpAppender
        {
            public string Prepare(params LoggingEvent[] events)
            {
                prepareSubject(events);
                return Subject;
            }
        }

        [Test]
        public void MailSubjectCountsEventsBelowTriggerLevel()
        {
            var info = new LoggingEvent(new LoggingEventData { Level = Level.Info, Message = "pulled" });
            // Two Info events fall below the trigger level, so the subject counts them and names
            // WARN as the level they are under.
            Assert.AreEqual("2 logging items...(beleow [WARN] level)", new SubjectOf().Prepare(info, info));
        }

        private class Stamped
        {
            /// <summary>
            /// Without a format argument, the converter is expected to write day, month, year and a
            /// 24-hour time. With one, it uses the given pattern.
            /// </summary>
            [JsonConverter(typeof(DateFormatConverter))]
            public DateTime Default { get; set; }

            [JsonConverter(typeof(DateFormatConverter), "yyyy-MM-dd")]
            public DateTime Given { get; set; }
        }

        [Test]
        public void DateFormatConverterWritesDefaultAndGivenFormats()
        {
            // Day and month are single digits here, which shows that both formats pad them to two
            // digits and that the default puts the day first.
            var date = new DateTime(2024, 3, 5, 14, 7, 0);
            Assert.AreEqual("{\"Default\":\"05/03/2024 14:07:00\",\"Given\":\"2024-03-05\"}",
                JsonConvert.SerializeObject(new Stamped { Default = date, Given = date }));
        }

        [Test]
        public void ReadConfigurationTakesLinesInOrderAndEmptiesMissingOnes()
        {
            // ReadConfiguration takes the file's lines in order as owner, key, organisation,
            // location, zip code and API URL.
            var appSetting = new AppSetting();
            SaveSettings("storeadmin", "key-1234", "ORG1", "LOC1", "560001");
            appSetting.ReadConfiguration();
            Assert.AreEqual(new[] { "storeadmin", "key-1234", "ORG1", "LOC1", "560001", apiUrl },
                new[] { appSetting.AppOwner, appSetting.AppKey, appSetting.OrgCode, appSetting.LocationCode, appSetting.ZipCode, appSetting.ApiUrl });

            // A two-line file leaves the other four properties as empty strings, not null and not
            // their earlier values.
            File.WriteAllLines(appSetting.ConfigCopyPath, new[] { "other", "key-9" });
            appSetting.ReadConfiguration();
            Assert.AreEqual(new[] { "other", "key-9", "", "", "", "" },
                new[] { appSetting.AppOwner, appSetting.AppKey, appSetting.OrgCode, appSetting.LocationCode, appSetting.ZipCode, appSetting.ApiUrl });
        }

        private class Source
        {
            public string OrderNo { get; set; }
            public int OrderQty { get; set; }
            public string Unmatched { get; set; }
        }

        [Test]
        public void CopyPropertiesCopiesOnlySameNamedAssignableProperties()
        {
            // OrderNo is a string on both sides and is copied. OrderQty is an int on Source but a
            // string on OrderVM, so it is not assignable and the target keeps "7". Unmatched has
            // no counterpart and is ignored. The result is cast back to the target type.
            var row = (ViewModel.OrderVM)new AppSetting().CopyProperties(new Source { OrderNo = "SO1", OrderQty = 3, Unmatched = "x" },
                new ViewModel.OrderVM { OrderQty = "7" });
            Assert.AreEqual("SO1", row.OrderNo);
            Assert.AreEqual("7", row.OrderQty);

            // Getter-only properties such as ApiUrl and ConfigPath are skipped.
            var copy = (AppSetting)new AppSetting().CopyProperties(new AppSetting { AppOwner = "storeadmin" }, new AppSetting());
            Assert.AreEqual("storeadmin", copy.AppOwner);
        }
    }
}
