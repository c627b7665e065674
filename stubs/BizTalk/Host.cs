// Stand-in for BizTalk Server's host and its FILE adapter: loads the application, binds the orchestration's
// logical ports to folders (PORT=FOLDER), polls the receive folder for *.xml and activates one instance of the
// orchestration for each document of the message type that it subscribes to. A file that is not yet whole XML
// (still being written) stays, and is read again once it changes. It runs until stopped.
namespace Microsoft.BizTalk.XLANGs.BTXEngine
{
    using System;
    using System.Collections.Generic;
    using System.IO;
    using System.Linq;
    using System.Reflection;
    using System.Threading;
    using System.Xml;
    using Microsoft.XLANGs.BaseTypes;
    using Microsoft.XLANGs.Core;

    static class Host
    {
        static int Main(string[] args)
        {
            if (args.Length < 2)
            {
                Console.Error.WriteLine("usage: mono BizTalk.exe APPLICATION.dll PORT=FOLDER ...");
                return 2;
            }
            // Only the first orchestration with a static subscription is enlisted, so each
            // document activates at most one instance; BizTalk delivers a message to every
            // matching subscription.
            Type type = Assembly.LoadFrom(args[0]).GetTypes().First(t => t.IsSubclassOf(typeof(BTXService)) && t.IsDefined(typeof(StaticSubscriptionAttribute), false));
            StaticSubscriptionAttribute subscription = (StaticSubscriptionAttribute)type.GetCustomAttributes(typeof(StaticSubscriptionAttribute), false)[0];
            foreach (string[] binding in args.Skip(1).Select(arg => arg.Split(new[] { '=' }, 2)))
                Service.Bindings[binding[0]] = Directory.CreateDirectory(binding[1]).FullName;
            Func<BTXService> create = () => (BTXService)Activator.CreateInstance(type, Guid.NewGuid(), null, new BTXEvents());
            PortInfo port = create().PortInformation.First(p => p.Name == subscription.PortName);
            Type messageClass = port.Operations.First(o => o.Name == subscription.OperationName).MessageType;
            string messageType = ((MessageTypeAttribute)messageClass.GetCustomAttributes(typeof(MessageTypeAttribute), false)[0]).MessageType;
            string folder = Service.Bindings[port.Name];
            // *.xml files that could not be read whole, with their write time and length then
            Dictionary<string, Tuple<DateTime, long>> unread = new Dictionary<string, Tuple<DateTime, long>>();
            Console.WriteLine("{0} enlisted: {1} receives {2} from {3}", type.FullName, port.Name, messageType, folder);
            while (true)
            {
                foreach (string file in Directory.GetFiles(folder, "*.xml"))
                {
                    Tuple<DateTime, long> state = null, seen;
                    try
                    {
                        FileInfo info = new FileInfo(file);
                        state = Tuple.Create(info.LastWriteTimeUtc, info.Length);
                        if (unread.TryGetValue(file, out seen) && seen.Equals(state))
                            continue;
                        XmlDocument document = new XmlDocument { PreserveWhitespace = true };
                        document.Load(file);
                        File.Delete(file);
                        string documentType = document.DocumentElement.NamespaceURI + "#" + document.DocumentElement.LocalName;
                        if (documentType != messageType)
                            Console.Error.WriteLine("{0}: no subscription for message type {1}", file, documentType);
                        else if (create().Run(document))
                            Console.WriteLine("{0}: {1} completed", file, type.Name);
                    }
                    catch (XmlException e)
                    {
                        unread[file] = state;
                        Console.Error.WriteLine("{0}: {1}", file, e.Message);
                    }
                    catch (Exception e)
                    {
                        File.Delete(file);
                        Console.Error.WriteLine("{0}: {1}", file, e.Message);
                    }
                }
                Thread.Sleep(500);
            }
        }
    }
}
