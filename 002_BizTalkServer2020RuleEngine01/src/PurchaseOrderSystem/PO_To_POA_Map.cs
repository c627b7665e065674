/*
 * Transforms a PORequest into a POAck with XSLT. It copies PONum, PODate and POAmount, counts the
 * Item entries, and writes a received-by line stamped with the current date. The class hands the
 * transform base class the stylesheet, an empty extension-object list, and the source and target
 * schema names.
 */
namespace PurchaseOrderSystem
{
    using Microsoft.XLANGs.BaseTypes;
    
    
    /// <summary>
    /// These schema references must match the names returned by SourceSchemas and TargetSchemas.
    /// </summary>
    [SchemaReference(@"PurchaseOrderSystem.POA", typeof(global::PurchaseOrderSystem.POA))]
    [SchemaReference(@"PurchaseOrderSystem.PO", typeof(global::PurchaseOrderSystem.PO))]
    public sealed class PO_To_POA_Map : global::Microsoft.XLANGs.BaseTypes.TransformBase
    {
        /// <summary>
        /// The main template fires only for s0:PORequest, so any other root produces no POAck.
        /// POItemsCount is count(Items/Item): an order with three Item entries gives 3, and an
        /// empty Items gives 0. POReceivedBy joins "PO Received on ", the local date as yyyy-MM-dd
        /// in invariant culture, and " by POProcessingSystem.". POStatus and the item details are
        /// not carried over.
        /// </summary>
        private const string _strMap = @"<?xml version=""1.0"" encoding=""UTF-16""?> 
<xsl:stylesheet xmlns:xsl=""http://www.w3.org/1999/XSL/Transform"" xmlns:msxsl=""urn:schemas-microsoft-com:xslt"" xmlns:var=""http://schemas.microsoft.com/BizTalk/2003/var"" exclude-result-prefixes=""msxsl var s0 userCSharp"" version=""1.0"" xmlns:ns0=""http://PurchaseOrderSystem.POA"" xmlns:s0=""http://PurchaseOrderSystem.PO"" xmlns:userCSharp=""http://schemas.microsoft.com/BizTalk/2003/userCSharp""> 
  <xsl:output omit-xml-declaration=""yes"" method=""xml"" version=""1.0"" /> 
  <xsl:template match=""/""> 
    <xsl:apply-templates select=""/s0:PORequest"" /> 
  </xsl:template> 
  <xsl:template match=""/s0:PORequest""> 
    <xsl:variable name=""var:v1"" select=""count(/s0:PORequest/Items/Item)"" /> 
    <xsl:variable name=""var:v2"" select=""userCSharp:DateCurrentDate()"" /> 
    <xsl:variable name=""var:v3"" select=""userCSharp:StringConcat(&quot;PO Received on &quot; , string($var:v2) , &quot; by POProcessingSystem.&quot;)"" /> 
    <ns0:POAck> 
      <PONum> 
        <xsl:value-of select=""PONum/text()"" /> 
      </PONum> 
      <PODate> 
        <xsl:value-of select=""PODate/text()"" /> 
      </PODate> 
      <POAmount> 
        <xsl:value-of select=""POAmount/text()"" /> 
      </POAmount> 
      <POItemsCount> 
        <xsl:value-of select=""$var:v1"" /> 
      </POItemsCount> 
      <POReceivedBy> 
        <xsl:value-of select=""$var:v3"" /> 
      </POReceivedBy> 
    </ns0:POAck> 
  </xsl:template> 
  <msxsl:script language=""C#"" implements-prefix=""userCSharp""><![CDATA[
public string StringConcat(string param0, string param1, string param2)
{
   return param0 + param1 + param2;
}


public string DateCurrentDate()
{
	DateTime dt = DateTime.Now;
	return dt.ToString(""yyyy-MM-dd"", System.Globalization.CultureInfo.InvariantCulture);
}



]]></msxsl:script> 
</xsl:stylesheet>";
        
        /// <summary>
        /// No extension objects are passed to the transform; the two helper functions live in the
        /// msxsl:script block inside the stylesheet.
        /// </summary>
        private const string _strArgList = @"<ExtensionObjects />
";
        
        /// <summary>
        /// The source and target names are the full type names of the two schema classes referenced
        /// in the attributes.
        /// </summary>
        private const string _strSrcSchemasList0 = @"PurchaseOrderSystem.PO";
        
        private const string _strTrgSchemasList0 = @"PurchaseOrderSystem.POA";
        
        public override string XmlContent
        {
            get
            {
                return _strMap;
            }
        }
        
        /// <summary>
        /// Returns the empty extension-object list above.
        /// </summary>
        public override string XsltArgumentListContent
        {
            get
            {
                return _strArgList;
            }
        }
        
        /// <summary>
        /// Builds a new one-element array on each call from the source schema constant.
        /// </summary>
        public override string[] SourceSchemas
        {
            get
            {
                string[] _SrcSchemas = new string[1];
                _SrcSchemas[0] = _strSrcSchemasList0;
                return _SrcSchemas;
            }
        }
        
        /// <summary>
        /// Builds a new one-element array on each call from the target schema constant.
        /// </summary>
        public override string[] TargetSchemas
        {
            get
            {
                string[] _TrgSchemas = new string[1];
                _TrgSchemas[0] = _strTrgSchemasList0;
                return _TrgSchemas;
            }
        }
    }
}
