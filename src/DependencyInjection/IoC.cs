/*
 * Builds the StructureMap container, stores it in a static property, then loads log4net settings
 * from log4net.config and traces what the container has registered.
 */
using log4net;
using log4net.Config;
using StructureMap;
using Syviza.Notification.Helper;
using System;

using System.IO;
using System.Linq;
using System.Windows.Forms;
using Trace = System.Diagnostics.Trace;

namespace Syviza.Notification.DependencyInjection
{
    public static class IoC
    {
        /// <summary>
        /// This stays null until Initialize runs, so resolving from it earlier fails.
        /// </summary>
        public static IContainer container { get; private set; }

        public static IContainer Initialize()

        {
           
            container = new Container(x =>
            {
                // this section we are registering classes that implements
                // our interface 

                AppDomain.CurrentDomain.GetAssemblies().ToList().ForEach(assembly =>
                {
                    x.Scan(scan =>
                    {
                        scan.TheCallingAssembly();
                        // Default conventions map an interface IName to its class Name. ILog
                        // resolves to one named logger, IContainer resolves to this static
                        // container, and AppSetting resolves to a single shared instance.
                        scan.WithDefaultConventions();
                        x.For<ILog>().Use(() => LogManager.GetLogger("Syviza.Notification.Logging"));
                        x.For<IContainer>().Use(() => container);
                        x.For<AppSetting>().Singleton();
                 
                    });
                });
            });

            // configure log4net
            XmlConfigurator.Configure(new FileInfo("log4net.config"));

            Trace.WriteLine(container.WhatDoIHave());
            return container;
        }


    }
}
