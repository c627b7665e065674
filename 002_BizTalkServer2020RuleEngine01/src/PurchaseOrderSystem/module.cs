/*
 * Defines a message type with a single part that holds a PO document. The part class returns one
 * shared static PO schema instance through PartSchema, and the message class creates and registers
 * its part when it is constructed.
 */
namespace PurchaseOrderSystem {
	using Microsoft.XLANGs.BaseTypes;
	
	[System.Serializable]
	public sealed class __PurchaseOrderSystem_PO__ : Microsoft.XLANGs.Core.XSDPart {
		public __PurchaseOrderSystem_PO__(Microsoft.XLANGs.Core.XMessage msg, string name, int index) : base(msg, name, index) {}
		public static SchemaBase PartSchema { get {return _schema;} }
		private static PO _schema = new PO();
	}
	
	[MessageType(EXLangSAccess.ePublic, 
	     EXLangSMessageInfo.eThirdKind, 
	     "PurchaseOrderSystem.PO", 
	     new System.Type[] {typeof(PO)}, 
	     new string[] {@"part"}, 
	     new System.Type[] {typeof(__PurchaseOrderSystem_PO__)}, 
	     0, 
	     "http://PurchaseOrderSystem.PO#PORequest")]
	[System.Serializable]
	public sealed class __messagetype_PurchaseOrderSystem_PO : Microsoft.BizTalk.XLANGs.BTXEngine.BTXMessage {
		
		public __PurchaseOrderSystem_PO__ part;
		
		 // Runs from the constructor, so the part field is set before the message is used. The
		 // name "part" and index 0 match the part listed in the MessageType attribute.
		 void __CreatePartWrappers() {
			part=new __PurchaseOrderSystem_PO__(this, "part", 0);
			AddPart("part",0,part);
		}
		
		public __messagetype_PurchaseOrderSystem_PO (string msgName, Microsoft.XLANGs.Core.Context ctx) : base(msgName, ctx)  {
			__CreatePartWrappers();
		}
	}
	
	[Microsoft.XLANGs.BaseTypes.BPELExportableAttribute(false)]
	public sealed class _MODULE_PROXY_ {
	}
}
