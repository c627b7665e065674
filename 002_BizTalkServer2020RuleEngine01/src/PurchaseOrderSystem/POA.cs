/*
 * Describes the acknowledgement document sent back for a purchase order, with POAck as its only
 * root and POReceivedBy as its one promoted field. It follows the same pattern as the request
 * schema: the overridden members return the schema text, the root name, and a static slot for the
 * base class's parsed schema.
 */
namespace PurchaseOrderSystem
{
    using Microsoft.XLANGs.BaseTypes;
    
    [SchemaType(SchemaTypeEnum.Document)]
    [Schema(@"http://PurchaseOrderSystem.POA",@"POAck")]
    [Microsoft.XLANGs.BaseTypes.PropertyAttribute(typeof(global::PurchaseOrderSystem.PropertySchema.POReceivedBy), XPath = @"/*[local-name()='POAck' and namespace-uri()='http://PurchaseOrderSystem.POA']/*[local-name()='POReceivedBy' and namespace-uri()='']", XsdType = @"string")]
    [SchemaReference(@"PurchaseOrderSystem.PropertySchema.PropertySchema", typeof(global::PurchaseOrderSystem.PropertySchema.PropertySchema))]
    [System.Serializable]
    [SchemaRoots(new string[] {@"POAck"})]
    public sealed class POA : global::Microsoft.XLANGs.BaseTypes.SchemaBase
    {
        
        // All five children are required and must appear in this order. PONum, PODate and POAmount
        // repeat the request's types, while POItemsCount and POReceivedBy hold values the map
        // derives.
        [System.NonSerialized]
        private const string _strSchema = @"<?xml version=""1.0"" encoding=""utf-16""?> 
<xs:schema xmlns:ns0=""http://PurchaseOrderSystem.PropertySchema.PropertySchema"" xmlns:b=""http://schemas.microsoft.com/BizTalk/2003"" xmlns=""http://PurchaseOrderSystem.POA"" targetNamespace=""http://PurchaseOrderSystem.POA"" xmlns:xs=""http://www.w3.org/2001/XMLSchema""> 
  <xs:annotation> 
    <xs:appinfo> 
      <b:imports> 
        <b:namespace prefix=""ns0"" uri=""http://PurchaseOrderSystem.PropertySchema.PropertySchema"" location=""PurchaseOrderSystem.PropertySchema.PropertySchema"" /> 
      </b:imports> 
    </xs:appinfo> 
  </xs:annotation> 
  <xs:element name=""POAck""> 
    <xs:annotation> 
      <xs:appinfo> 
        <b:properties> 
          <b:property name=""ns0:POReceivedBy"" xpath=""/*[local-name()='POAck' and namespace-uri()='http://PurchaseOrderSystem.POA']/*[local-name()='POReceivedBy' and namespace-uri()='']"" /> 
        </b:properties> 
      </xs:appinfo> 
    </xs:annotation> 
    <xs:complexType> 
      <xs:sequence> 
        <xs:element name=""PONum"" type=""xs:string"" /> 
        <xs:element name=""PODate"" type=""xs:date"" /> 
        <xs:element name=""POAmount"" type=""xs:int"" /> 
        <xs:element name=""POItemsCount"" type=""xs:int"" /> 
        <xs:element name=""POReceivedBy"" type=""xs:string"" /> 
      </xs:sequence> 
    </xs:complexType> 
  </xs:element> 
</xs:schema>";
        
        // Static, so every POA instance shares this one field.
        [System.NonSerialized]
        private static object _rawSchema;
        
        public POA()
        {
        }
        
        public override string XmlContent
        {
            get
            {
                return _strSchema;
            }
        }
        
        // Builds a new array on each call, holding the single root name POAck.
        public override string[] RootNodes
        {
            get
            {
                string[] _RootElements = new string [1];
                _RootElements[0] = "POAck";
                return _RootElements;
            }
        }
        
        // Both the getter and the setter pass straight through to the static field above.
        protected override object RawSchema
        {
            get
            {
                return _rawSchema;
            }
            set
            {
                _rawSchema = value;
            }
        }
    }
}
