/*
 * Describes the purchase-order request document to the BizTalk runtime: an XSD held as a string,
 * the one root element it accepts, and four fields promoted as message properties. The class
 * derives from SchemaBase, and its overridden members hand the runtime the schema text, the root
 * name, and a slot for whatever parsed form the base class stores. The same element names appear
 * in the map that builds the acknowledgement, so renaming an element here also means changing the
 * map's XPath.
 */
namespace PurchaseOrderSystem
{
    using Microsoft.XLANGs.BaseTypes;

    [SchemaType(SchemaTypeEnum.Document)]
    [Schema(@"http://PurchaseOrderSystem.PO",@"PORequest")]
    [Microsoft.XLANGs.BaseTypes.PropertyAttribute(typeof(global::PurchaseOrderSystem.PropertySchema.PONum), XPath = @"/*[local-name()='PORequest' and namespace-uri()='http://PurchaseOrderSystem.PO']/*[local-name()='PONum' and namespace-uri()='']", XsdType = @"string")]
    [Microsoft.XLANGs.BaseTypes.PropertyAttribute(typeof(global::PurchaseOrderSystem.PropertySchema.PODate), XPath = @"/*[local-name()='PORequest' and namespace-uri()='http://PurchaseOrderSystem.PO']/*[local-name()='PODate' and namespace-uri()='']", XsdType = @"date")]
    [Microsoft.XLANGs.BaseTypes.PropertyAttribute(typeof(global::PurchaseOrderSystem.PropertySchema.POStatus), XPath = @"/*[local-name()='PORequest' and namespace-uri()='http://PurchaseOrderSystem.PO']/*[local-name()='POStatus' and namespace-uri()='']", XsdType = @"string")]
    [Microsoft.XLANGs.BaseTypes.PropertyAttribute(typeof(global::PurchaseOrderSystem.PropertySchema.POAmount), XPath = @"/*[local-name()='PORequest' and namespace-uri()='http://PurchaseOrderSystem.PO']/*[local-name()='POAmount' and namespace-uri()='']", XsdType = @"int")]
    [SchemaReference(@"PurchaseOrderSystem.PropertySchema.PropertySchema", typeof(global::PurchaseOrderSystem.PropertySchema.PropertySchema))]
    [System.Serializable]
    [SchemaRoots(new string[] {@"PORequest"})]
    public sealed class PO : global::Microsoft.XLANGs.BaseTypes.SchemaBase
    {
        
        // Elements must appear in this order: PONum, PODate (xs:date, written as yyyy-MM-dd),
        // POStatus, POAmount (xs:int, so 12.5 fails validation), then Items. Items itself is
        // required but may hold zero Item entries. Each Item needs ItemNo, UnitPrice as a double,
        // and Quantity as an int.
        [System.NonSerialized]
        private const string _strSchema = @"<?xml version=""1.0"" encoding=""utf-16""?> 
<xs:schema xmlns:ns0=""http://PurchaseOrderSystem.PropertySchema.PropertySchema"" xmlns:b=""http://schemas.microsoft.com/BizTalk/2003"" xmlns=""http://PurchaseOrderSystem.PO"" targetNamespace=""http://PurchaseOrderSystem.PO"" xmlns:xs=""http://www.w3.org/2001/XMLSchema""> 
  <xs:annotation> 
    <xs:appinfo> 
      <b:imports> 
        <b:namespace prefix=""ns0"" uri=""http://PurchaseOrderSystem.PropertySchema.PropertySchema"" location=""PurchaseOrderSystem.PropertySchema.PropertySchema"" /> 
      </b:imports> 
    </xs:appinfo> 
  </xs:annotation> 
  <xs:element name=""PORequest""> 
    <xs:annotation> 
      <xs:appinfo> 
        <b:properties> 
          <b:property name=""ns0:PONum"" xpath=""/*[local-name()='PORequest' and namespace-uri()='http://PurchaseOrderSystem.PO']/*[local-name()='PONum' and namespace-uri()='']"" /> 
          <b:property name=""ns0:PODate"" xpath=""/*[local-name()='PORequest' and namespace-uri()='http://PurchaseOrderSystem.PO']/*[local-name()='PODate' and namespace-uri()='']"" /> 
          <b:property name=""ns0:POStatus"" xpath=""/*[local-name()='PORequest' and namespace-uri()='http://PurchaseOrderSystem.PO']/*[local-name()='POStatus' and namespace-uri()='']"" /> 
          <b:property name=""ns0:POAmount"" xpath=""/*[local-name()='PORequest' and namespace-uri()='http://PurchaseOrderSystem.PO']/*[local-name()='POAmount' and namespace-uri()='']"" /> 
        </b:properties> 
      </xs:appinfo> 
    </xs:annotation> 
    <xs:complexType> 
      <xs:sequence> 
        <xs:element name=""PONum"" type=""xs:string"" /> 
        <xs:element name=""PODate"" type=""xs:date"" /> 
        <xs:element name=""POStatus"" type=""xs:string"" /> 
        <xs:element name=""POAmount"" type=""xs:int"" /> 
        <xs:element name=""Items""> 
          <xs:complexType> 
            <xs:sequence> 
              <xs:element minOccurs=""0"" maxOccurs=""unbounded"" name=""Item""> 
                <xs:complexType> 
                  <xs:sequence> 
                    <xs:element name=""ItemNo"" type=""xs:string"" /> 
                    <xs:element name=""UnitPrice"" type=""xs:double"" /> 
                    <xs:element name=""Quantity"" type=""xs:int"" /> 
                  </xs:sequence> 
                </xs:complexType> 
              </xs:element> 
            </xs:sequence> 
          </xs:complexType> 
        </xs:element> 
      </xs:sequence> 
    </xs:complexType> 
  </xs:element> 
</xs:schema>";
        
        // Because this field is static, whatever RawSchema is set to is shared by every PO
        // instance in the process rather than held per object.
        [System.NonSerialized]
        private static object _rawSchema;
        
        public PO()
        {
        }
        
        public override string XmlContent
        {
            get
            {
                return _strSchema;
            }
        }
        
        // A fresh one-element array is built on each call, so a caller that edits the returned
        // array cannot change what the next caller sees. The name must match the SchemaRoots
        // attribute.
        public override string[] RootNodes
        {
            get
            {
                string[] _RootElements = new string [1];
                _RootElements[0] = "PORequest";
                return _RootElements;
            }
        }
        
        // Reads and writes go straight to the static _rawSchema field, so a value set through one
        // instance is visible through all the others.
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
