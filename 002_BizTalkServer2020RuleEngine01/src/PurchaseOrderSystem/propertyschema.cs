/*
 * Defines a property schema that declares six message properties, and one class per property that
 * identifies it by qualified name, GUID and .NET type. PropertySchema exposes the XSD text, the
 * list of root element names and a static slot for the parsed schema. Each property class returns
 * a cached XmlQualifiedName in the schema's target namespace, along with the CLR type that matches
 * its XSD type. Names, the namespace and the GUIDs are repeated across the schema text, the
 * attributes and the classes, so they must be changed together.
 */
namespace PurchaseOrderSystem.PropertySchema {
	using System;
	using Microsoft.XLANGs.BaseTypes;
	
	[SchemaType(SchemaTypeEnum.Property)]
	[Microsoft.XLANGs.BaseTypes.SchemaRoots(new string[] {@"Property1", @"PONum", @"PODate", @"POStatus", @"POAmount", @"POReceivedBy"})]
	[Serializable]
	public sealed class PropertySchema : Microsoft.XLANGs.BaseTypes.SchemaBase {
		
		// Holds whatever is stored through the RawSchema setter. Because the field is static, the
		// value is shared by every PropertySchema instance.
		[System.NonSerialized]
		private static object _rawSchema;
		
		// XSD text returned by XmlContent. Each element carries a propertyGuid that matches the
		// PropertyGuid attribute on the class of the same name below.
		[System.NonSerialized]
		private const string _strSchema = @"<?xml version=""1.0"" encoding=""utf-16""?>
<xs:schema xmlns:b=""http://schemas.microsoft.com/BizTalk/2003"" xmlns=""http://PurchaseOrderSystem.PropertySchema.PropertySchema"" targetNamespace=""http://PurchaseOrderSystem.PropertySchema.PropertySchema"" xmlns:xs=""http://www.w3.org/2001/XMLSchema"">
  <xs:annotation>
    <xs:appinfo>
      <b:schemaInfo schema_type=""property"" xmlns:b=""http://schemas.microsoft.com/BizTalk/2003"" />
    </xs:appinfo>
  </xs:annotation>
  <xs:element name=""Property1"" type=""xs:string"">
    <xs:annotation>
      <xs:appinfo>
        <b:fieldInfo propertyGuid=""cc2748af-7300-408e-89ad-f11cf624cccf"" />
      </xs:appinfo>
    </xs:annotation>
  </xs:element>
  <xs:element name=""PONum"" type=""xs:string"">
    <xs:annotation>
      <xs:appinfo>
        <b:fieldInfo propertyGuid=""d4ebd268-cf51-4de1-ba25-ad0208c3864c"" />
      </xs:appinfo>
    </xs:annotation>
  </xs:element>
  <xs:element name=""PODate"" type=""xs:date"">
    <xs:annotation>
      <xs:appinfo>
        <b:fieldInfo propertyGuid=""30b15a31-7914-433d-a76a-20a63d73fecb"" />
      </xs:appinfo>
    </xs:annotation>
  </xs:element>
  <xs:element name=""POStatus"" type=""xs:string"">
    <xs:annotation>
      <xs:appinfo>
        <b:fieldInfo propertyGuid=""adcbaa71-455a-4032-9778-035ba05e0227"" />
      </xs:appinfo>
    </xs:annotation>
  </xs:element>
  <xs:element name=""POAmount"" type=""xs:string"">
    <xs:annotation>
      <xs:appinfo>
        <b:fieldInfo propertyGuid=""20794f4e-a296-4587-91e0-439f7e350d2f"" />
      </xs:appinfo>
    </xs:annotation>
  </xs:element>
  <xs:element name=""POReceivedBy"" type=""xs:string"">
    <xs:annotation>
      <xs:appinfo>
        <b:fieldInfo propertyGuid=""6091ecc5-8482-4e89-a9e9-128a2c7a1ad2"" />
      </xs:appinfo>
    </xs:annotation>
  </xs:element>
</xs:schema>";
		
		public PropertySchema() {
		}
		
		public override string XmlContent {
			get {
				return _strSchema;
			}
		}
		
		// Builds a fresh six-element array on every read, so a caller that changes the array does
		// not affect later reads. The order follows the SchemaRoots attribute and the element
		// order in the schema text.
		public override string[] RootNodes {
			get {
				string[] _RootElements = new string [6];
				_RootElements[0] = "Property1";
				_RootElements[1] = "PONum";
				_RootElements[2] = "PODate";
				_RootElements[3] = "POStatus";
				_RootElements[4] = "POAmount";
				_RootElements[5] = "POReceivedBy";
				return _RootElements;
			}
		}
		
		// Backed by the static _rawSchema field, so a value set through one instance is seen
		// through all instances.
		protected override object RawSchema {
			get {
				return _rawSchema;
			}
			set {
				_rawSchema = value;
			}
		}
	}
	
	/// <summary>
	/// The PropertyType attribute pairs the element name and namespace with the XSD type string and
	/// the CLR type System.String, which Type below also returns.
	/// </summary>
	[Microsoft.XLANGs.BaseTypes.PropertyType(@"Property1",@"http://PurchaseOrderSystem.PropertySchema.PropertySchema",@"string",@"System.String")]
	[Microsoft.XLANGs.BaseTypes.PropertyGuid("cc2748af-7300-408e-89ad-f11cf624cccf")]
	[Serializable]
	public sealed class Property1 : Microsoft.XLANGs.BaseTypes.MessageDataPropertyBase {
		
		/// <summary>
		/// Built once per class and returned by Name, so every read gives the same instance. The
		/// local name and namespace must match the element in the schema text.
		/// </summary>
		[System.NonSerialized]
		private static System.Xml.XmlQualifiedName _QName = new System.Xml.XmlQualifiedName("Property1", "http://PurchaseOrderSystem.PropertySchema.PropertySchema");
		
		/// <summary>
		/// Any read throws NotSupportedException. Its declared type is kept the same as the type
		/// that Type returns.
		/// </summary>
		private static string PropertyValueType {get {throw new System.NotSupportedException();}}
		
		public  override System.Xml.XmlQualifiedName Name { 
			get {
				return _QName;
			}
		}
		
		/// <summary>
		/// Gives the CLR type of the property value. It must agree with the last argument of the
		/// PropertyType attribute above.
		/// </summary>
		public override System.Type Type {
			get {
				return typeof(System.String);
			}
		}
	}
	
	[Microsoft.XLANGs.BaseTypes.PropertyType(@"PONum",@"http://PurchaseOrderSystem.PropertySchema.PropertySchema",@"string",@"System.String")]
	[Microsoft.XLANGs.BaseTypes.PropertyGuid("d4ebd268-cf51-4de1-ba25-ad0208c3864c")]
	[Serializable]
	public sealed class PONum : Microsoft.XLANGs.BaseTypes.MessageDataPropertyBase {
		
		[System.NonSerialized]
		private static System.Xml.XmlQualifiedName _QName = new System.Xml.XmlQualifiedName("PONum", "http://PurchaseOrderSystem.PropertySchema.PropertySchema");
		
		private static string PropertyValueType {get {throw new System.NotSupportedException();}}
		
		public  override System.Xml.XmlQualifiedName Name { 
			get {
				return _QName;
			}
		}
		
		public override System.Type Type {
			get {
				return typeof(System.String);
			}
		}
	}
	
	/// <summary>
	/// The only property typed xs:date, mapped to System.DateTime in the attribute, in
	/// PropertyValueType and in Type. The other five properties use xs:string and System.String.
	/// </summary>
	[Microsoft.XLANGs.BaseTypes.PropertyType(@"PODate",@"http://PurchaseOrderSystem.PropertySchema.PropertySchema",@"date",@"System.DateTime")]
	[Microsoft.XLANGs.BaseTypes.PropertyGuid("30b15a31-7914-433d-a76a-20a63d73fecb")]
	[Serializable]
	public sealed class PODate : Microsoft.XLANGs.BaseTypes.MessageDataPropertyBase {
		
		[System.NonSerialized]
		private static System.Xml.XmlQualifiedName _QName = new System.Xml.XmlQualifiedName("PODate", "http://PurchaseOrderSystem.PropertySchema.PropertySchema");
		
		private static System.DateTime PropertyValueType {get {throw new System.NotSupportedException();}}
		
		public  override System.Xml.XmlQualifiedName Name { 
			get {
				return _QName;
			}
		}
		
		public override System.Type Type {
			get {
				return typeof(System.DateTime);
			}
		}
	}
	
	[Microsoft.XLANGs.BaseTypes.PropertyType(@"POStatus",@"http://PurchaseOrderSystem.PropertySchema.PropertySchema",@"string",@"System.String")]
	[Microsoft.XLANGs.BaseTypes.PropertyGuid("adcbaa71-455a-4032-9778-035ba05e0227")]
	[Serializable]
	public sealed class POStatus : Microsoft.XLANGs.BaseTypes.MessageDataPropertyBase {
		
		[System.NonSerialized]
		private static System.Xml.XmlQualifiedName _QName = new System.Xml.XmlQualifiedName("POStatus", "http://PurchaseOrderSystem.PropertySchema.PropertySchema");
		
		private static string PropertyValueType {get {throw new System.NotSupportedException();}}
		
		public  override System.Xml.XmlQualifiedName Name { 
			get {
				return _QName;
			}
		}
		
		public override System.Type Type {
			get {
				return typeof(System.String);
			}
		}
	}
	
	/// <summary>
	/// The amount is typed xs:string and System.String rather than a numeric type, so any
	/// arithmetic on it needs the value to be parsed first.
	/// </summary>
	[Microsoft.XLANGs.BaseTypes.PropertyType(@"POAmount",@"http://PurchaseOrderSystem.PropertySchema.PropertySchema",@"string",@"System.String")]
	[Microsoft.XLANGs.BaseTypes.PropertyGuid("20794f4e-a296-4587-91e0-439f7e350d2f")]
	[Serializable]
	public sealed class POAmount : Microsoft.XLANGs.BaseTypes.MessageDataPropertyBase {
		
		[System.NonSerialized]
		private static System.Xml.XmlQualifiedName _QName = new System.Xml.XmlQualifiedName("POAmount", "http://PurchaseOrderSystem.PropertySchema.PropertySchema");
		
		private static string PropertyValueType {get {throw new System.NotSupportedException();}}
		
		public  override System.Xml.XmlQualifiedName Name { 
			get {
				return _QName;
			}
		}
		
		public override System.Type Type {
			get {
				return typeof(System.String);
			}
		}
	}
	
	/// <summary>
	/// Follows the same pattern as the other property classes. Its GUID and qualified name match
	/// the POReceivedBy element in the schema text.
	/// </summary>
	[Microsoft.XLANGs.BaseTypes.PropertyType(@"POReceivedBy",@"http://PurchaseOrderSystem.PropertySchema.PropertySchema",@"string",@"System.String")]
	[Microsoft.XLANGs.BaseTypes.PropertyGuid("6091ecc5-8482-4e89-a9e9-128a2c7a1ad2")]
	[Serializable]
	public sealed class POReceivedBy : Microsoft.XLANGs.BaseTypes.MessageDataPropertyBase {
		
		[System.NonSerialized]
		private static System.Xml.XmlQualifiedName _QName = new System.Xml.XmlQualifiedName("POReceivedBy", "http://PurchaseOrderSystem.PropertySchema.PropertySchema");
		
		private static string PropertyValueType {get {throw new System.NotSupportedException();}}
		
		public  override System.Xml.XmlQualifiedName Name { 
			get {
				return _QName;
			}
		}
		
		public override System.Type Type {
			get {
				return typeof(System.String);
			}
		}
	}
}
