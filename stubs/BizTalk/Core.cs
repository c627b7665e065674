// Stand-in for BizTalk Server's XLANG/s engine (Microsoft.XLANGs.Core, Microsoft.XLANGs.RuntimeTypes): runs an
// orchestration instance's segments, holds its contexts and messages, promotes and demotes message properties,
// applies maps, and receives and sends through the folders that the host binds to the logical ports.
namespace Microsoft.XLANGs.Core
{
    using System;
    using System.Collections.Generic;
    using System.Globalization;
    using System.IO;
    using System.Reflection;
    using System.Security.Cryptography;
    using System.Text;
    using System.Web.Services.Description;
    using System.Xml;
    using System.Xml.Xsl;
    using Microsoft.XLANGs.BaseTypes;
    using Microsoft.XLANGs.RuntimeTypes;

    [Flags]
    public enum StopConditions { Completed = 1, Paused = 2, Blocked = 4, Initialized = 8, InBreakpoint = 16, OutgoingRqst = 32 }

    public enum ActivityFlags { None, NextActivityPersists }

    public interface IStateManager { object TrackDataStream { get; } }

    public interface IServiceProxy { }

    public sealed class UserVariableAttribute : Attribute { public UserVariableAttribute(string name) { } }

    public sealed class CorrelationType { }

    public static class HashHelper
    {
        public static Guid HashServiceType(Type service) { return Hash(service.FullName); }

        public static Guid HashPort(Type service, string port) { return Hash(service.FullName + "/" + port); }

        static Guid Hash(string name)
        {
            using (MD5 md5 = MD5.Create())
                return new Guid(md5.ComputeHash(Encoding.UTF8.GetBytes(name)));
        }
    }

    public sealed class OperationInfo
    {
        public OperationInfo(string name, OperationFlow flow, Type portType, Type messageType, Type responseType, Type[] faultTypes, string[] faultNames)
        {
            Name = name;
            MessageType = messageType;
        }

        public string Name { get; private set; }
        public Type MessageType { get; private set; }
    }

    public sealed class PortInfo
    {
        public PortInfo(OperationInfo[] operations, FieldInfo field, Polarity polarity, bool isWebPort, Guid id, object binding)
        {
            Operations = operations;
            Name = field.Name;
        }

        public OperationInfo[] Operations { get; private set; }
        public string Name { get; private set; }
    }

    // A document delivered to an instance.
    public sealed class Envelope
    {
        internal XmlDocument Document;
    }

    public sealed class SubscriptionWrapper
    {
        public SubscriptionWrapper(Guid subscriptionId, PortBase port, Service service) { }

        public SubscriptionWrapper getSubscription(Service service) { return this; }
    }

    public sealed class Segment
    {
        public delegate StopConditions SegmentCode(StopConditions stopOn);

        internal readonly SegmentCode Code;
        internal readonly int ContextIndex;

        public Segment(SegmentCode code, int index, int contextIndex, int parentIndex)
        {
            Code = code;
            ContextIndex = contextIndex;
        }

        public int Progress { get; set; }

        public void SegmentDone() { }

        // The segment that waited for this one runs again from its saved Progress.
        public void PredecessorDone(Service service) { service.Schedule(this); }
    }

    public abstract class Context : IStateManager
    {
        protected Service _service;

        protected Context(Service svc, string name) { _service = svc; }

        public abstract int Index { get; }
        public abstract Segment InitialSegment { get; }
        public abstract Segment FinalSegment { get; }
        public abstract int CompensationSegment { get; }
        public virtual bool CombineParentCommit { get { return false; } }
        public abstract bool OnError();

        public bool PrologueCompleted { get; set; }
        public bool UserCodeCalled { get; set; }
        public object TrackDataStream { get { return null; } }

        public void StartContext(Segment s, Context child) { _service.Schedule(child.InitialSegment); }
        /// <summary>
        /// Always succeeds and saves nothing: this stub never persists instance state, whereas
        /// BizTalk persists (dehydrates) an orchestration at its commit points.
        /// </summary>
        public bool PrepareToPendingCommit(Segment s) { return true; }
        public bool CleanupAndPrepareToCommit(Segment s) { return true; }
        public void OnCommit() { }
        public void Finally() { }
        public void RefMessage(XMessage msg) { }
        public void UnrefMessage(XMessage msg) { }
    }

    public abstract class ServiceContext : Context
    {
        protected ServiceContext(Service svc, string name) : base(svc, name) { }
    }

    public abstract class ExceptionHandlingContext : Context
    {
        protected ExceptionHandlingContext(Service svc, string name) : base(svc, name) { }
    }

    public abstract class XSDPart
    {
        protected XSDPart(XMessage msg, string name, int index) { }

        internal XmlDocument Document;

        // The [Property] attributes of the part's schema class (the static PartSchema of the generated part).
        internal PropertyAttribute[] Properties
        {
            get
            {
                object schema = GetType().GetProperty("PartSchema").GetValue(null);
                return (PropertyAttribute[])schema.GetType().GetCustomAttributes(typeof(PropertyAttribute), false);
            }
        }
    }

    public abstract class XMessage
    {
        readonly string _name;
        readonly List<XSDPart> _parts = new List<XSDPart>();
        readonly Dictionary<Type, object> _properties = new Dictionary<Type, object>();

        protected XMessage(string msgName, Context ctx) { _name = msgName; }

        internal XSDPart BodyPart { get { return _parts[0]; } }

        protected void AddPart(string name, int index, XSDPart part) { _parts.Insert(index, part); }

        public object GetPropertyValueThrows(Type property)
        {
            object value;
            if (!_properties.TryGetValue(property, out value))
                throw new InvalidOperationException(string.Format("There is no value associated with the property '{0}' in the message '{1}'.", property.FullName, _name));
            return value;
        }

        public void SetPropertyValue(Type property, object value) { _properties[property] = value; }

        public void CopyFrom(XMessage source)
        {
            for (int i = 0; i < _parts.Count; i++)
                _parts[i].Document = (XmlDocument)source._parts[i].Document.Clone();
            foreach (KeyValuePair<Type, object> property in source._properties)
                _properties[property.Key] = property.Value;
        }

        public void ConstructionCompleteEvent(bool transformed) { }

        // Loads the body and promotes each property that its schema declares and the body holds.
        internal void Load(XmlDocument document)
        {
            BodyPart.Document = document;
            foreach (PropertyAttribute property in BodyPart.Properties)
            {
                XmlNode node = document.SelectSingleNode(property.XPath);
                if (node != null)
                    _properties[property.PropertyType] = Read(node, property.PropertyType);
            }
        }

        // Writes back into the body each property that the orchestration set to another value.
        internal void Demote()
        {
            foreach (PropertyAttribute property in BodyPart.Properties)
            {
                XmlNode node = BodyPart.Document.SelectSingleNode(property.XPath);
                object value;
                if (node != null && _properties.TryGetValue(property.PropertyType, out value) && !value.Equals(Read(node, property.PropertyType)))
                    node.InnerText = Convert.ToString(value, CultureInfo.InvariantCulture);
            }
        }

        static object Read(XmlNode node, Type property)
        {
            Type type = ((MessageDataPropertyBase)Activator.CreateInstance(property)).Type;
            return Convert.ChangeType(node.InnerText, type, CultureInfo.InvariantCulture);
        }
    }

    public abstract class PortBase
    {
        readonly int _portInfo;
        readonly Service _service;

        protected PortBase(int portInfo, IServiceProxy s)
        {
            _portInfo = portInfo;
            _service = (Service)s;
        }

        protected PortBase(PortBase p) : this(p._portInfo, p._service) { }

        public abstract PortBase Clone();

        public bool GetMessageId(SubscriptionWrapper subscription, Segment s, Context ctx, out Envelope env)
        {
            // The activation envelope is handed out once and then cleared, so a second receive in
            // the same instance gets none and returns false, whereas BizTalk waits on the
            // MessageBox for a matching message.
            env = _service._activation;
            _service._activation = null;
            return env != null;
        }

        public void ReceiveMessage(int operation, Envelope env, XMessage msg, object correlations, Context ctx, Segment s)
        {
            // Promotion happens right here from the body, whereas in BizTalk the receive pipeline
            // promotes properties before the message reaches the orchestration.
            msg.Load(env.Document);
        }

        // Writes the message as a new file into the folder bound to the port, whole or not at all.
        public void SendMessage(int operation, XMessage msg, object initializedCorrelations, object followedCorrelations, Context ctx, Segment s, ActivityFlags flags)
        {
            // Writes straight into the bound folder, whereas BizTalk publishes the message to the
            // MessageBox for a send port, and demotion happens in its send pipeline.
            msg.Demote();
            string path = Path.Combine(Service.Bindings[_service.PortInformation[_portInfo].Name], Guid.NewGuid().ToString());
            msg.BodyPart.Document.Save(path + ".tmp");
            File.Move(path + ".tmp", path + ".xml");
        }

        public void Close(Context ctx, Segment s) { }
    }

    public abstract class Service : IServiceProxy
    {
        // logical port name -> folder, as the host binds them
        public static readonly Dictionary<string, string> Bindings = new Dictionary<string, string>();

        public static Service RootService { get; private set; }

        public Segment[] _segments;
        protected IStateManager[] _stateMgrs;
        protected ServiceContext _rootContext;
        protected int _Locks;
        internal Envelope _activation;
        readonly Queue<Segment> _ready = new Queue<Segment>();
        readonly string _name;

        protected Service(Guid instanceId, string name)
        {
            InstanceId = instanceId;
            _name = name;
        }

        public Guid InstanceId { get; private set; }
        public Context CommitStateManager { get { return _rootContext; } }
        public bool IsDebugged { get { return false; } }

        public abstract Guid ServiceId { get; }
        protected abstract Guid[] ActivationSubGuids { get; set; }
        protected abstract object StaleStateLock { get; }
        protected abstract bool HasActivation { get; }
        public abstract string odXml { get; }
        public abstract CorrelationType[] CorrelationTypes { get; }
        public abstract Guid[] ConvoySetGuids { get; set; }
        public abstract PortInfo[] PortInformation { get; }
        public abstract Location[] EventLocations { get; }
        public abstract int[][] ProgressLocations { get; }

        protected void FinalConstruct() { }

        public bool PreProgressInc(Segment s, Context ctx, int progress) { return PostProgressInc(s, ctx, progress); }

        public bool PostProgressInc(Segment s, Context ctx, int progress)
        {
            s.Progress = progress;
            return true;
        }

        public void ServiceDone(Segment s, Context ctx) { }

        internal void Schedule(Segment s) { _ready.Enqueue(s); }

        public void ApplyTransform(Type map, object[] outParts, object[] inParts)
        {
            XslCompiledTransform transform = new XslCompiledTransform();
            transform.Load(XmlReader.Create(new StringReader(((TransformBase)Activator.CreateInstance(map)).XmlContent)), new XsltSettings(false, true), null);
            StringWriter output = new StringWriter();
            // Only the first input and first output part are used, so a multi-message map, which
            // BizTalk supports, gets just its first message here.
            transform.Transform(((XSDPart)inParts[0]).Document, null, output);
            XmlDocument document = new XmlDocument { PreserveWhitespace = true };
            document.LoadXml(output.ToString());
            ((XSDPart)outParts[0]).Document = document;
        }

        // Runs one instance, activated by the document: true when it completes, false when it is suspended.
        public bool Run(XmlDocument document)
        {
            RootService = this;
            if (ActivationSubGuids == null)
                ActivationSubGuids = new Guid[] { Guid.NewGuid() };
            _activation = new Envelope { Document = document };
            _ready.Enqueue(_rootContext.InitialSegment);
            while (_ready.Count > 0)
            {
                Segment s = _ready.Dequeue();
                try
                {
                    s.Code(0);
                }
                catch (Exception e)
                {
                    ((Context)_stateMgrs[s.ContextIndex]).OnError();
                    // BizTalk keeps a failed instance suspended in the MessageBox, where it can be
                    // resumed; here the instance ends with false and none of its state is kept.
                    Console.Error.WriteLine("{0} {1} suspended: {2}", _name, InstanceId, e.Message);
                    return false;
                }
            }
            return true;
        }
    }
}

namespace Microsoft.XLANGs.RuntimeTypes
{
    using System;
    using System.Collections;

    [Flags]
    public enum Operation { Start = 1, End = 2, Body = 4, Receive = 8, Send = 16, Expression = 32, Construct = 64, If = 128 }

    public sealed class Location
    {
        public Location(int index, string shapeId, int tag, bool isStart) { }
    }

    public sealed class EventData
    {
        public EventData(Operation operation) { Messages = new ArrayList(); }

        public ArrayList Messages { get; private set; }
        public string PortName { get; set; }
    }
}
