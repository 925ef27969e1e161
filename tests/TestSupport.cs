using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Net;
using System.Net.Sockets;
using System.Reflection;
using System.Threading;
using System.Windows.Forms;
using BackOffice;
using NUnit.Framework;
using StructureMap;
using Syviza.Notification.DependencyInjection;
using Syviza.Notification.Helper;

// Windows Forms wants a single-threaded apartment.
[assembly: Apartment(ApartmentState.STA)]

namespace Syviza.Notification.Tests
{
    /// <summary>
    /// Drives the program's windows: pumps the message loop and reaches their private members.
    /// </summary>
    public static class Ui
    {
        private const BindingFlags Members = BindingFlags.Instance | BindingFlags.NonPublic | BindingFlags.Public;

        public static void WaitFor(Func<bool> condition, string what)
        {
            DateTime end = DateTime.Now.AddSeconds(20);
            while (!condition())
            {
                if (DateTime.Now > end) Assert.Fail("Timed out waiting for " + what);
                Application.DoEvents();
                Thread.Sleep(10);
            }
        }

        public static T Field<T>(object owner, string name)
        {
            return (T)owner.GetType().GetField(name, Members).GetValue(owner);
        }

        /// <summary>
        /// Calls an event handler of a window, as a click on its control does.
        /// </summary>
        public static void Click(object owner, string handler, EventArgs args = null)
        {
            owner.GetType().GetMethod(handler, Members).Invoke(owner, new object[] { null, args ?? EventArgs.Empty });
        }
    }

    /// <summary>
    /// Answers the modal windows the program opens while it lives: each message box (its text is
    /// kept) with Answer, any other window with OnForm.
    /// </summary>
    public sealed class ModalAnswers : IDisposable
    {
        private readonly System.Windows.Forms.Timer timer = new System.Windows.Forms.Timer { Interval = 50 };
        private readonly HashSet<Form> answered = new HashSet<Form>();
        public readonly List<string> Texts = new List<string>();
        public DialogResult Answer = DialogResult.OK;
        public Action<Form> OnForm;

        public ModalAnswers()
        {
            timer.Tick += (sender, e) =>
            {
                foreach (Form form in Application.OpenForms.Cast<Form>().Where(x => x.Modal && x.Visible).ToList())
                {
                    // Mono shows a message box as a form that keeps its text in this field.
                    FieldInfo text = form.GetType().GetField("msgbox_text", BindingFlags.Instance | BindingFlags.NonPublic);
                    if (!answered.Add(form)) continue;
                    if (text == null)
                    {
                        OnForm?.Invoke(form);
                        continue;
                    }
                    Texts.Add((string)text.GetValue(form));
                    form.DialogResult = Answer;
                }
            };
            timer.Start();
        }

        public void Dispose()
        {
            timer.Dispose();
        }
    }

    /// <summary>
    /// Each test gets a back-office stand-in of its own on a free port, and the program's
    /// settings file (two folders above the test host) is removed after it.
    /// </summary>
    public abstract class ProgramTest
    {
        protected BackOfficeServer server;
        protected string apiUrl;
        protected AppSetting setting;
        protected Notify notify;

        [SetUp]
        public void StartBackOffice()
        {
            var probe = new TcpListener(IPAddress.Loopback, 0);
            probe.Start();
            apiUrl = "http://localhost:" + ((IPEndPoint)probe.LocalEndpoint).Port;
            probe.Stop();
            server = new BackOfficeServer(apiUrl + "/", TestContext.CurrentContext.TestDirectory);
            server.Start();
        }

        [TearDown]
        public void StopBackOffice()
        {
            if (notify != null)
            {
                notify.OrderForm.Dispose();
                notify.ConfigureForm.Dispose();
                notify.Dispose();
                notify = null;
            }
            server.Dispose();
            File.Delete(new AppSetting().ConfigCopyPath);
        }

        /// <summary>
        /// Starts as Program.Main does, up to the tray icon.
        /// </summary>
        protected IContainer Start()
        {
            IContainer container = IoC.Initialize();
            setting = container.GetInstance<AppSetting>();
            setting.ReadConfiguration();
            notify = container.GetInstance<Notify>();
            return container;
        }

        /// <summary>
        /// Writes Notification.txt as the configure window does, pointing at this test's stand-in.
        /// </summary>
        protected void SaveSettings(string apiOwner, string apiKey, string orgCode, string locationCode, string zipCode)
        {
            File.WriteAllLines(new AppSetting().ConfigCopyPath, new[] { apiOwner, apiKey, orgCode, locationCode, zipCode, apiUrl });
        }
    }
}
