/*
 * Declares the messaging types an orchestration uses to receive, forward and acknowledge purchase
 * orders. A message type wraps the POA schema as a single part named part. Three internal one-way
 * port types each expose one operation: POAck carries that acknowledgement message, while Incoming
 * and Outgoing both carry the PO message type. The part class links the message part to a shared
 * POA schema instance, forming the chain from message type to part to schema for the
 * acknowledgement.
 */
namespace PurchaseOrderSystem {
    
    
    [Microsoft.XLANGs.BaseTypes.MessageTypeAttribute(Microsoft.XLANGs.BaseTypes.EXLangSAccess.ePublic, Microsoft.XLANGs.BaseTypes.EXLangSMessageInfo.eThirdKind, @"PurchaseOrderSystem.POA", new System.Type[] {typeof(global::PurchaseOrderSystem.POA)}, new string[] {@"part"}, new System.Type[] {typeof(global::PurchaseOrderSystem.__PurchaseOrderSystem_POA__)}, 0, @"http://PurchaseOrderSystem.POA#POAck")]
    [global::System.Serializable()]
    public sealed class __messagetype_PurchaseOrderSystem_POA : Microsoft.BizTalk.XLANGs.BTXEngine.BTXMessage {
        // Assigned only by __CreatePartWrappers, which the constructor calls, so it is set once
        // per message.
        public global::PurchaseOrderSystem.__PurchaseOrderSystem_POA__ part;
        
        // Creates the wrapper at index 0 and registers it with the base message under the same
        // name. The name "part" and index 0 match the ones listed in the attribute above.
        private void __CreatePartWrappers() {
            this.part = new global::PurchaseOrderSystem.__PurchaseOrderSystem_POA__(this, "part", 0);
            base.AddPart("part", 0, part);
        }
        
        // Runs the base constructor with the message name and context first, then creates the
        // part, so every instance has its part registered before it is returned.
        public __messagetype_PurchaseOrderSystem_POA(string msgName, Microsoft.XLANGs.Core.Context ctx) : 
                base(msgName, ctx) {
            this.__CreatePartWrappers();
        }
    }
    
    /// <summary>
    /// An internal port type with one operation, POAck, which sends the acknowledgement message
    /// type.
    /// </summary>
    [Microsoft.XLANGs.BaseTypes.PortType(Microsoft.XLANGs.BaseTypes.EXLangSAccess.eInternal, @"")]
    [Microsoft.XLANGs.BaseTypes.PortTypeOperation(@"POAck", new System.Type[] {typeof(global::PurchaseOrderSystem.__messagetype_PurchaseOrderSystem_POA)}, new string[] {})]
    [global::System.Serializable()]
    internal sealed class POAckPortType : Microsoft.BizTalk.XLANGs.BTXEngine.BTXPortBase {
        
        public static readonly Microsoft.XLANGs.BaseTypes.EXLangSAccess __access = Microsoft.XLANGs.BaseTypes.EXLangSAccess.eInternal;
        
        // Declares POAck as one-way: it carries one message of the POA message type and has no
        // reply.
        public static global::Microsoft.XLANGs.Core.OperationInfo POAck = new global::Microsoft.XLANGs.Core.OperationInfo(@"POAck", System.Web.Services.Description.OperationFlow.OneWay, typeof(global::PurchaseOrderSystem.POAckPortType), typeof(global::PurchaseOrderSystem.__messagetype_PurchaseOrderSystem_POA), null, new System.Type [0], new System.String [0]);
        
        public POAckPortType(int portInfo, Microsoft.XLANGs.Core.IServiceProxy s) : 
                base(portInfo, s) {
        }
        
        public POAckPortType(global::PurchaseOrderSystem.POAckPortType p) : 
                base(p) {
        }
        
        // Returns a new port built from this one through the copy constructor.
        public override Microsoft.XLANGs.Core.PortBase Clone() {
            return new global::PurchaseOrderSystem.POAckPortType(this);
        }

        // Builds a new Hashtable on every call that maps the operation name to its static
        // OperationInfo, so edits made by one caller do not carry over to the next.
        public static System.Collections.Hashtable OperationsInformation
        {
            get
            {
                System.Collections.Hashtable operations = new System.Collections.Hashtable();
                operations.Add("POAck", global::PurchaseOrderSystem.POAckPortType.POAck);
                return operations;
            }
        }
    }
    
    /// <summary>
    /// Has the same shape as POAckPortType, but its single operation, Incoming, carries the PO
    /// message type.
    /// </summary>
    [Microsoft.XLANGs.BaseTypes.PortType(Microsoft.XLANGs.BaseTypes.EXLangSAccess.eInternal, @"")]
    [Microsoft.XLANGs.BaseTypes.PortTypeOperation(@"Incoming", new System.Type[] {typeof(global::PurchaseOrderSystem.__messagetype_PurchaseOrderSystem_PO)}, new string[] {})]
    [global::System.Serializable()]
    internal sealed class POInPortType : Microsoft.BizTalk.XLANGs.BTXEngine.BTXPortBase {
        
        public static readonly Microsoft.XLANGs.BaseTypes.EXLangSAccess __access = Microsoft.XLANGs.BaseTypes.EXLangSAccess.eInternal;
        
        // One-way: a single PO message arrives and no response is sent.
        public static global::Microsoft.XLANGs.Core.OperationInfo Incoming = new global::Microsoft.XLANGs.Core.OperationInfo(@"Incoming", System.Web.Services.Description.OperationFlow.OneWay, typeof(global::PurchaseOrderSystem.POInPortType), typeof(global::PurchaseOrderSystem.__messagetype_PurchaseOrderSystem_PO), null, new System.Type [0], new System.String [0]);
        
        public POInPortType(int portInfo, Microsoft.XLANGs.Core.IServiceProxy s) : 
                base(portInfo, s) {
        }
        
        public POInPortType(global::PurchaseOrderSystem.POInPortType p) : 
                base(p) {
        }
        
        public override Microsoft.XLANGs.Core.PortBase Clone() {
            return new global::PurchaseOrderSystem.POInPortType(this);
        }

        public static System.Collections.Hashtable OperationsInformation
        {
            get
            {
                System.Collections.Hashtable operations = new System.Collections.Hashtable();
                operations.Add("Incoming", global::PurchaseOrderSystem.POInPortType.Incoming);
                return operations;
            }
        }
    }
    
    /// <summary>
    /// Outgoing uses the same PO message type as Incoming, so a received order can be sent on
    /// without changing its type.
    /// </summary>
    [Microsoft.XLANGs.BaseTypes.PortType(Microsoft.XLANGs.BaseTypes.EXLangSAccess.eInternal, @"")]
    [Microsoft.XLANGs.BaseTypes.PortTypeOperation(@"Outgoing", new System.Type[] {typeof(global::PurchaseOrderSystem.__messagetype_PurchaseOrderSystem_PO)}, new string[] {})]
    [global::System.Serializable()]
    internal sealed class POOutPortType : Microsoft.BizTalk.XLANGs.BTXEngine.BTXPortBase {
        
        public static readonly Microsoft.XLANGs.BaseTypes.EXLangSAccess __access = Microsoft.XLANGs.BaseTypes.EXLangSAccess.eInternal;
        
        // Also one-way and typed to the PO message, mirroring Incoming.
        public static global::Microsoft.XLANGs.Core.OperationInfo Outgoing = new global::Microsoft.XLANGs.Core.OperationInfo(@"Outgoing", System.Web.Services.Description.OperationFlow.OneWay, typeof(global::PurchaseOrderSystem.POOutPortType), typeof(global::PurchaseOrderSystem.__messagetype_PurchaseOrderSystem_PO), null, new System.Type [0], new System.String [0]);
        
        public POOutPortType(int portInfo, Microsoft.XLANGs.Core.IServiceProxy s) : 
                base(portInfo, s) {
        }
        
        public POOutPortType(global::PurchaseOrderSystem.POOutPortType p) : 
                base(p) {
        }
        
        public override Microsoft.XLANGs.Core.PortBase Clone() {
            return new global::PurchaseOrderSystem.POOutPortType(this);
        }

        public static System.Collections.Hashtable OperationsInformation
        {
            get
            {
                System.Collections.Hashtable operations = new System.Collections.Hashtable();
                operations.Add("Outgoing", global::PurchaseOrderSystem.POOutPortType.Outgoing);
                return operations;
            }
        }
    }
    
    /// <summary>
    /// The part wrapper for the acknowledgement message, binding a message part to the POA schema.
    /// </summary>
    [global::System.Serializable()]
    public sealed class __PurchaseOrderSystem_POA__ : Microsoft.XLANGs.Core.XSDPart {
        
        /// <summary>
        /// One POA schema object is created when the class is first used, and every part instance
        /// shares it.
        /// </summary>
        private static global::PurchaseOrderSystem.POA _schema = new global::PurchaseOrderSystem.POA();
        
        public __PurchaseOrderSystem_POA__(Microsoft.XLANGs.Core.XMessage msg, string name, int index) : 
                base(msg, name, index) {
        }
        
        /// <summary>
        /// Returns that shared schema object rather than creating a new one on each call.
        /// </summary>
        public static Microsoft.XLANGs.BaseTypes.SchemaBase PartSchema {
            get {
                return _schema;
            }
        }
    }
}
