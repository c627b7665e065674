// Stand-in for BizTalk Server's XLANG/s engine (Microsoft.XLANGs.BaseTypes): the base classes and attributes
// that the application's schemas, map, messages, ports and orchestration are declared with.
namespace Microsoft.XLANGs.BaseTypes
{
    using System;
    using System.Xml;

    public enum SchemaTypeEnum { Document, Property }
    public enum EXLangSAccess { ePublic, eInternal }
    public enum EXLangSMessageInfo { eThirdKind }
    public enum EXLangSServiceInfo { eNone }
    public enum EXLangSCallCompensationInfo { eNone }
    public enum Polarity { implements, uses }

    [Flags]
    public enum EXLangSParameter { ePort = 1, eImplements = 2, eUses = 4 }

    public abstract class SchemaBase
    {
        public abstract string XmlContent { get; }
        public abstract string[] RootNodes { get; }
        protected abstract object RawSchema { get; set; }
    }

    public abstract class TransformBase
    {
        public abstract string XmlContent { get; }
        public abstract string XsltArgumentListContent { get; }
        public abstract string[] SourceSchemas { get; }
        public abstract string[] TargetSchemas { get; }
    }

    public abstract class MessageDataPropertyBase
    {
        public abstract XmlQualifiedName Name { get; }
        public abstract Type Type { get; }
    }

    // A property that a schema promotes from the node its XPath selects.
    [AttributeUsage(AttributeTargets.Class, AllowMultiple = true)]
    public sealed class PropertyAttribute : Attribute
    {
        public PropertyAttribute(Type propertyType) { PropertyType = propertyType; }
        public Type PropertyType { get; private set; }
        public string XPath { get; set; }
        public string XsdType { get; set; }
    }

    public sealed class MessageTypeAttribute : Attribute
    {
        public MessageTypeAttribute(EXLangSAccess access, EXLangSMessageInfo info, string name, Type[] partSchemas, string[] partNames, Type[] partTypes, int bodyPart, string messageType)
        {
            MessageType = messageType;
        }

        // namespace#root of the body part's document
        public string MessageType { get; private set; }
    }

    public sealed class StaticSubscriptionAttribute : Attribute
    {
        public StaticSubscriptionAttribute(int index, string portName, string operationName, int correlationSet, int convoySet, bool activate)
        {
            PortName = portName;
            OperationName = operationName;
        }

        public string PortName { get; private set; }
        public string OperationName { get; private set; }
    }

    [AttributeUsage(AttributeTargets.Class, AllowMultiple = true)]
    public sealed class SchemaReferenceAttribute : Attribute { public SchemaReferenceAttribute(string name, Type schema) { } }

    public sealed class SchemaTypeAttribute : Attribute { public SchemaTypeAttribute(SchemaTypeEnum type) { } }
    /// <summary>
    /// This stub drops both arguments, whereas BizTalk's SchemaAttribute keeps them as its
    /// TargetNamespace and RootElement properties.
    /// </summary>
    public sealed class SchemaAttribute : Attribute { public SchemaAttribute(string targetNamespace, string root) { } }
    public sealed class SchemaRootsAttribute : Attribute { public SchemaRootsAttribute(string[] roots) { } }
    public sealed class PropertyTypeAttribute : Attribute { public PropertyTypeAttribute(string name, string targetNamespace, string xsdType, string clrType) { } }
    public sealed class PropertyGuidAttribute : Attribute { public PropertyGuidAttribute(string guid) { } }
    public sealed class PortTypeAttribute : Attribute { public PortTypeAttribute(EXLangSAccess access, string name) { } }
    public sealed class PortTypeOperationAttribute : Attribute { public PortTypeOperationAttribute(string name, Type[] messageTypes, string[] faults) { } }
    public sealed class BPELExportableAttribute : Attribute { public BPELExportableAttribute(bool exportable) { } }
    public sealed class ServiceAttribute : Attribute { public ServiceAttribute(EXLangSAccess access, EXLangSServiceInfo info) { } }
    public sealed class ServiceCallTreeAttribute : Attribute { public ServiceCallTreeAttribute(Type[] invoked, Type[] called, Type[] execed) { } }
    public sealed class ServicePortsAttribute : Attribute { public ServicePortsAttribute(EXLangSParameter[] flags, Type[] types, string[] names, Type[] bindings) { } }
    public sealed class PortAttribute : Attribute { public PortAttribute(EXLangSParameter flags) { } }
    public sealed class LogicalBindingAttribute : Attribute { }
    public sealed class CallCompensationAttribute : Attribute { public CallCompensationAttribute(EXLangSCallCompensationInfo info, string[] called, string[] compensated) { } }
}
