/*
 * Runs one purchase-order workflow on the BizTalk XLANG engine. An incoming PO message on POInPort
 * starts an instance, and the PO is mapped to an acknowledgement that is sent on POAckPort. A copy
 * of the PO is then stamped APPROVED when its POAmount is below 1000, or REJECTED otherwise, and
 * sent on POOutPort. ProcessPO holds the three ports and the static tables the engine reads (port
 * info, subscription, tracking locations), while a root context and a body context hold the
 * per-instance state, the body context carrying the three messages. The work runs as two resumable
 * segments, each a switch on its own Progress counter: segment0 builds the ports and the body
 * context and then blocks, segment1 performs every workflow step, and segment1 finishes by
 * signalling segment0 to clean up and commit.
 */
namespace PurchaseOrderSystem {
    using Microsoft.XLANGs.Core;
    using PurchaseOrderSystem;
    using System.Reflection;
    using System;
    using Microsoft.XLANGs.RuntimeTypes;
    using Microsoft.BizTalk.XLANGs.BTXEngine;
    using System.Collections;
    using System.Diagnostics;
    
    
    /// <summary>
    /// Declares how the engine sees ProcessPO: one static activating subscription on the Incoming
    /// operation of POInPort, no called or invoked services, and three ports, the first implemented
    /// and the other two used. The port types and names are listed in the same order as the
    /// _portInfo entries and the indices passed to the port constructors in segment0. Adding or
    /// reordering a port therefore means changing this attribute, the static constructor and
    /// segment0 together, or the indices stop matching.
    /// </summary>
    [Microsoft.XLANGs.BaseTypes.BPELExportable(false)]
    [Microsoft.XLANGs.BaseTypes.StaticSubscription(0, "POInPort", "Incoming", -1, -1, true)]
    [Microsoft.XLANGs.BaseTypes.ServiceCallTree(new System.Type[] { }, new System.Type[] { }, new System.Type[] { })]
    [Microsoft.XLANGs.BaseTypes.ServicePorts(new Microsoft.XLANGs.BaseTypes.EXLangSParameter[] {
                Microsoft.XLANGs.BaseTypes.EXLangSParameter.ePort | Microsoft.XLANGs.BaseTypes.EXLangSParameter.eImplements,
                Microsoft.XLANGs.BaseTypes.EXLangSParameter.ePort | Microsoft.XLANGs.BaseTypes.EXLangSParameter.eUses,
                Microsoft.XLANGs.BaseTypes.EXLangSParameter.ePort | Microsoft.XLANGs.BaseTypes.EXLangSParameter.eUses}, new System.Type[] {
                typeof(POInPortType),
                typeof(POAckPortType),
                typeof(POOutPortType)}, new System.String[] {
                "POInPort",
                "POAckPort",
                "POOutPort"}, new System.Type[] {
                null,
                null,
                null})]
    [Microsoft.XLANGs.BaseTypes.Service(Microsoft.XLANGs.BaseTypes.EXLangSAccess.eInternal, Microsoft.XLANGs.BaseTypes.EXLangSServiceInfo.eNone)]
    [System.SerializableAttribute()]
    internal sealed class ProcessPO : Microsoft.BizTalk.XLANGs.BTXEngine.BTXService {
        
        // XML description of the workflow as a tree of shapes: the receive, three event-log
        // traces, the construct holding the PO to POA map, two sends, and the decision with its
        // approved and rejected branches. After the tree comes tracking metadata that names, for
        // each shape ID, the messages that step touches, with their schema and direction. The
        // shape IDs used here are the same ones listed in __eventLocations, so tracking events and
        // this description refer to the same steps.
        private const string _symInfo = @"
<XsymFile>
<ProcessFlow xmlns:om=""http://schemas.microsoft.com/BizTalk/2003/DesignerData"">      <shapeType>RootShape</shapeType>      <ShapeID>91c8f336-250e-4479-baaa-bac06c96af21</ShapeID>      
<children>                          
<ShapeInfo>      <shapeType>ReceiveShape</shapeType>      <ShapeID>76e5ca13-18c5-436d-ad12-8199e25d4722</ShapeID>      <ParentLink>ServiceBody_Statement</ParentLink>                <shapeText>Receive PO</shapeText>                  
<children>                </children>
  </ShapeInfo>
                            
<ShapeInfo>      <shapeType>VariableAssignmentShape</shapeType>      <ShapeID>861d865b-863b-4ad3-8812-8e5faf3d2f62</ShapeID>      <ParentLink>ServiceBody_Statement</ParentLink>                <shapeText>Event Log Trace</shapeText>                  
<children>                </children>
  </ShapeInfo>
                            
<ShapeInfo>      <shapeType>ConstructShape</shapeType>      <ShapeID>58dd1217-a9ad-48c1-a697-f3bf504b83fa</ShapeID>      <ParentLink>ServiceBody_Statement</ParentLink>                <shapeText>POAckMsg</shapeText>                  
<children>                          
<ShapeInfo>      <shapeType>TransformShape</shapeType>      <ShapeID>7990d325-3ee2-425a-b9cf-95fe5d217d0d</ShapeID>      <ParentLink>ComplexStatement_Statement</ParentLink>                <shapeText>PO -&gt; POA</shapeText>                  
<children>                          
<ShapeInfo>      <shapeType>MessagePartRefShape</shapeType>      <ShapeID>8f379825-3830-42a5-a60e-72a56c8850f7</ShapeID>      <ParentLink>Transform_InputMessagePartRef</ParentLink>                <shapeText>MessagePartReference_1</shapeText>                  
<children>                </children>
  </ShapeInfo>
                            
<ShapeInfo>      <shapeType>MessagePartRefShape</shapeType>      <ShapeID>415009b8-21a2-41c8-83fb-88120de095e5</ShapeID>      <ParentLink>Transform_OutputMessagePartRef</ParentLink>                <shapeText>MessagePartReference_2</shapeText>                  
<children>                </children>
  </ShapeInfo>
                  </children>
  </ShapeInfo>
                            
<ShapeInfo>      <shapeType>MessageRefShape</shapeType>      <ShapeID>6eb3a9a5-2bf0-4a87-8782-c54f6d7b763a</ShapeID>      <ParentLink>Construct_MessageRef</ParentLink>                  
<children>                </children>
  </ShapeInfo>
                  </children>
  </ShapeInfo>
                            
<ShapeInfo>      <shapeType>VariableAssignmentShape</shapeType>      <ShapeID>414265cd-c8a9-4800-a86e-45e30127d9be</ShapeID>      <ParentLink>ServiceBody_Statement</ParentLink>                <shapeText>Event Log Trace</shapeText>                  
<children>                </children>
  </ShapeInfo>
                            
<ShapeInfo>      <shapeType>SendShape</shapeType>      <ShapeID>096cfb8a-ad91-43e8-911f-0ab4a66fe757</ShapeID>      <ParentLink>ServiceBody_Statement</ParentLink>                <shapeText>Send POAck</shapeText>                  
<children>                </children>
  </ShapeInfo>
                            
<ShapeInfo>      <shapeType>DecisionShape</shapeType>      <ShapeID>13cf30fd-6ba1-4ce5-8893-cefba7058a89</ShapeID>      <ParentLink>ServiceBody_Statement</ParentLink>                <shapeText>POStatus</shapeText>                  
<children>                          
<ShapeInfo>      <shapeType>DecisionBranchShape</shapeType>      <ShapeID>a5bb1cac-bee9-4638-aebb-6eca142b10d4</ShapeID>      <ParentLink>ReallyComplexStatement_Branch</ParentLink>                <shapeText>POAmount &lt; 1000</shapeText>                  
<children>                          
<ShapeInfo>      <shapeType>ConstructShape</shapeType>      <ShapeID>b3fd8250-426c-4d9b-a0f4-6fc346b19d7f</ShapeID>      <ParentLink>ComplexStatement_Statement</ParentLink>                <shapeText>POOut</shapeText>                  
<children>                          
<ShapeInfo>      <shapeType>MessageRefShape</shapeType>      <ShapeID>299a6cb0-8423-40e0-b8ba-4bb93cae06fa</ShapeID>      <ParentLink>Construct_MessageRef</ParentLink>                  
<children>                </children>
  </ShapeInfo>
                            
<ShapeInfo>      <shapeType>MessageAssignmentShape</shapeType>      <ShapeID>87ab40ac-4f3e-46b6-b45d-5598f21b15a0</ShapeID>      <ParentLink>ComplexStatement_Statement</ParentLink>                <shapeText>APPROVED</shapeText>                  
<children>                </children>
  </ShapeInfo>
                  </children>
  </ShapeInfo>
                  </children>
  </ShapeInfo>
                            
<ShapeInfo>      <shapeType>DecisionBranchShape</shapeType>      <ShapeID>e0bcbd23-a182-4a51-8a91-7cd317e54013</ShapeID>      <ParentLink>ReallyComplexStatement_Branch</ParentLink>                <shapeText>Else</shapeText>                  
<children>                          
<ShapeInfo>      <shapeType>ConstructShape</shapeType>      <ShapeID>3f0cac3c-7da3-4c01-892a-4512ceda79b7</ShapeID>      <ParentLink>ComplexStatement_Statement</ParentLink>                <shapeText>POOut</shapeText>                  
<children>                          
<ShapeInfo>      <shapeType>MessageRefShape</shapeType>      <ShapeID>0ef133fb-1734-48cb-bcae-c98cce776f0d</ShapeID>      <ParentLink>Construct_MessageRef</ParentLink>                  
<children>                </children>
  </ShapeInfo>
                            
<ShapeInfo>      <shapeType>MessageAssignmentShape</shapeType>      <ShapeID>6ce8ac1f-4e6e-47dc-aad3-b2ba3f84c4f4</ShapeID>      <ParentLink>ComplexStatement_Statement</ParentLink>                <shapeText>REJECTED</shapeText>                  
<children>                </children>
  </ShapeInfo>
                  </children>
  </ShapeInfo>
                  </children>
  </ShapeInfo>
                  </children>
  </ShapeInfo>
                            
<ShapeInfo>      <shapeType>VariableAssignmentShape</shapeType>      <ShapeID>45001986-bd30-413d-8b1c-b0c08866d4db</ShapeID>      <ParentLink>ServiceBody_Statement</ParentLink>                <shapeText>Event Log Trace</shapeText>                  
<children>                </children>
  </ShapeInfo>
                            
<ShapeInfo>      <shapeType>SendShape</shapeType>      <ShapeID>ae406540-16c8-4b95-8d42-a886d4d1d53e</ShapeID>      <ParentLink>ServiceBody_Statement</ParentLink>                <shapeText>Send POA</shapeText>                  
<children>                </children>
  </ShapeInfo>
                  </children>
  </ProcessFlow>
<Metadata>

<TrkMetadata>
<ActionName>'ProcessPO'</ActionName><IsAtomic>0</IsAtomic><Line>298</Line><Position>14</Position><ShapeID>'e211a116-cb8b-44e7-a052-0de295aa0001'</ShapeID>
</TrkMetadata>

<TrkMetadata>
<Line>312</Line><Position>22</Position><ShapeID>'76e5ca13-18c5-436d-ad12-8199e25d4722'</ShapeID>
<Messages>
	<MsgInfo><name>POMsg</name><part>part</part><schema>PurchaseOrderSystem.PO</schema><direction>Out</direction></MsgInfo>
</Messages>
</TrkMetadata>

<TrkMetadata>
<Line>314</Line><Position>51</Position><ShapeID>'861d865b-863b-4ad3-8812-8e5faf3d2f62'</ShapeID>
<Messages>
</Messages>
</TrkMetadata>

<TrkMetadata>
<Line>316</Line><Position>13</Position><ShapeID>'58dd1217-a9ad-48c1-a697-f3bf504b83fa'</ShapeID>
<Messages>
	<MsgInfo><name>POAckMsg</name><part>part</part><schema>PurchaseOrderSystem.POA</schema><direction>Out</direction></MsgInfo>
	<MsgInfo><name>POMsg</name><part>part</part><schema>PurchaseOrderSystem.PO</schema><direction>In</direction></MsgInfo>
</Messages>
</TrkMetadata>

<TrkMetadata>
<Line>322</Line><Position>51</Position><ShapeID>'414265cd-c8a9-4800-a86e-45e30127d9be'</ShapeID>
<Messages>
</Messages>
</TrkMetadata>

<TrkMetadata>
<Line>324</Line><Position>13</Position><ShapeID>'096cfb8a-ad91-43e8-911f-0ab4a66fe757'</ShapeID>
<Messages>
	<MsgInfo><name>POAckMsg</name><part>part</part><schema>PurchaseOrderSystem.POA</schema><direction>Out</direction></MsgInfo>
</Messages>
</TrkMetadata>

<TrkMetadata>
<Line>326</Line><Position>13</Position><ShapeID>'13cf30fd-6ba1-4ce5-8893-cefba7058a89'</ShapeID>
<Messages>
</Messages>
</TrkMetadata>

<TrkMetadata>
<Line>330</Line><Position>17</Position><ShapeID>'b3fd8250-426c-4d9b-a0f4-6fc346b19d7f'</ShapeID>
<Messages>
	<MsgInfo><name>POOut</name><part>part</part><schema>PurchaseOrderSystem.PO</schema><direction>Out</direction></MsgInfo>
</Messages>
</TrkMetadata>

<TrkMetadata>
<Line>340</Line><Position>17</Position><ShapeID>'3f0cac3c-7da3-4c01-892a-4512ceda79b7'</ShapeID>
<Messages>
	<MsgInfo><name>POOut</name><part>part</part><schema>PurchaseOrderSystem.PO</schema><direction>Out</direction></MsgInfo>
</Messages>
</TrkMetadata>

<TrkMetadata>
<Line>348</Line><Position>51</Position><ShapeID>'45001986-bd30-413d-8b1c-b0c08866d4db'</ShapeID>
<Messages>
</Messages>
</TrkMetadata>

<TrkMetadata>
<Line>350</Line><Position>13</Position><ShapeID>'ae406540-16c8-4b95-8d42-a886d4d1d53e'</ShapeID>
<Messages>
	<MsgInfo><name>POOut</name><part>part</part><schema>PurchaseOrderSystem.PO</schema><direction>Out</direction></MsgInfo>
</Messages>
</TrkMetadata>
</Metadata>
</XsymFile>";

        // Model XML returned by odXml. It declares three one-way port types (POInPortType.Incoming
        // and POOutPortType.Outgoing carry PurchaseOrderSystem.PO, and POAckPortType.POAck carries
        // PurchaseOrderSystem.POA), the service's three message variables and three port
        // declarations, and the service body as an ordered list of statements whose expressions
        // appear as text. segment1 does not parse this text; it carries out the same steps in C#,
        // so a change to the workflow's behaviour has to be made in segment1 and mirrored here.
        private const string _symODXML = @"
<?xml version=""1.0"" encoding=""utf-8"" standalone=""yes""?>
<om:MetaModel MajorVersion=""1"" MinorVersion=""3"" Core=""2b131234-7959-458d-834f-2dc0769ce683"" ScheduleModel=""66366196-361d-448d-976f-cab5e87496d2"" xmlns:om=""http://schemas.microsoft.com/BizTalk/2003/DesignerData"">
    <om:Element Type=""Module"" OID=""e6a52a4a-1492-4cc0-88a2-7c87c132be21"" LowerBound=""1.1"" HigherBound=""82.1"">
        <om:Property Name=""ReportToAnalyst"" Value=""True"" />
        <om:Property Name=""Name"" Value=""PurchaseOrderSystem"" />
        <om:Property Name=""Signal"" Value=""False"" />
        <om:Element Type=""PortType"" OID=""9d15ce8d-9ae5-425a-b353-7ed442f8a72e"" ParentLink=""Module_PortType"" LowerBound=""4.1"" HigherBound=""11.1"">
            <om:Property Name=""Synchronous"" Value=""False"" />
            <om:Property Name=""TypeModifier"" Value=""Internal"" />
            <om:Property Name=""ReportToAnalyst"" Value=""True"" />
            <om:Property Name=""Name"" Value=""POInPortType"" />
            <om:Property Name=""Signal"" Value=""False"" />
            <om:Element Type=""OperationDeclaration"" OID=""d8bda486-74f9-4757-90c0-98d21a1c6d9c"" ParentLink=""PortType_OperationDeclaration"" LowerBound=""6.1"" HigherBound=""10.1"">
                <om:Property Name=""OperationType"" Value=""OneWay"" />
                <om:Property Name=""ReportToAnalyst"" Value=""True"" />
                <om:Property Name=""Name"" Value=""Incoming"" />
                <om:Property Name=""Signal"" Value=""True"" />
                <om:Element Type=""MessageRef"" OID=""a485e57c-d328-4c7e-b9b2-147273933690"" ParentLink=""OperationDeclaration_RequestMessageRef"" LowerBound=""8.13"" HigherBound=""8.15"">
                    <om:Property Name=""Ref"" Value=""PurchaseOrderSystem.PO"" />
                    <om:Property Name=""ReportToAnalyst"" Value=""True"" />
                    <om:Property Name=""Name"" Value=""Request"" />
                    <om:Property Name=""Signal"" Value=""False"" />
                </om:Element>
            </om:Element>
        </om:Element>
        <om:Element Type=""PortType"" OID=""cbb0f199-8e90-4d46-bf13-5890acad9589"" ParentLink=""Module_PortType"" LowerBound=""11.1"" HigherBound=""18.1"">
            <om:Property Name=""Synchronous"" Value=""False"" />
            <om:Property Name=""TypeModifier"" Value=""Internal"" />
            <om:Property Name=""ReportToAnalyst"" Value=""True"" />
            <om:Property Name=""Name"" Value=""POOutPortType"" />
            <om:Property Name=""Signal"" Value=""False"" />
            <om:Element Type=""OperationDeclaration"" OID=""8e69ace8-6e14-4be3-a8d3-d681a4c9f5f0"" ParentLink=""PortType_OperationDeclaration"" LowerBound=""13.1"" HigherBound=""17.1"">
                <om:Property Name=""OperationType"" Value=""OneWay"" />
                <om:Property Name=""ReportToAnalyst"" Value=""True"" />
                <om:Property Name=""Name"" Value=""Outgoing"" />
                <om:Property Name=""Signal"" Value=""True"" />
                <om:Element Type=""MessageRef"" OID=""9ef2e48a-1046-474c-ad9e-9fe0f68e5b7a"" ParentLink=""OperationDeclaration_RequestMessageRef"" LowerBound=""15.13"" HigherBound=""15.15"">
                    <om:Property Name=""Ref"" Value=""PurchaseOrderSystem.PO"" />
                    <om:Property Name=""ReportToAnalyst"" Value=""True"" />
                    <om:Property Name=""Name"" Value=""Response"" />
                    <om:Property Name=""Signal"" Value=""True"" />
                </om:Element>
            </om:Element>
        </om:Element>
        <om:Element Type=""PortType"" OID=""06290b55-126f-46d2-b488-3a7605e4cc1b"" ParentLink=""Module_PortType"" LowerBound=""18.1"" HigherBound=""25.1"">
            <om:Property Name=""Synchronous"" Value=""False"" />
            <om:Property Name=""TypeModifier"" Value=""Internal"" />
            <om:Property Name=""ReportToAnalyst"" Value=""True"" />
            <om:Property Name=""Name"" Value=""POAckPortType"" />
            <om:Property Name=""Signal"" Value=""False"" />
            <om:Element Type=""OperationDeclaration"" OID=""51fe7856-2ab2-438c-b0d1-bd429aeaf20e"" ParentLink=""PortType_OperationDeclaration"" LowerBound=""20.1"" HigherBound=""24.1"">
                <om:Property Name=""OperationType"" Value=""OneWay"" />
                <om:Property Name=""ReportToAnalyst"" Value=""True"" />
                <om:Property Name=""Name"" Value=""POAck"" />
                <om:Property Name=""Signal"" Value=""True"" />
                <om:Element Type=""MessageRef"" OID=""490bac06-11c5-4603-a0d7-3c90b146fbbd"" ParentLink=""OperationDeclaration_RequestMessageRef"" LowerBound=""22.13"" HigherBound=""22.16"">
                    <om:Property Name=""Ref"" Value=""PurchaseOrderSystem.POA"" />
                    <om:Property Name=""ReportToAnalyst"" Value=""True"" />
                    <om:Property Name=""Name"" Value=""Ack"" />
                    <om:Property Name=""Signal"" Value=""True"" />
                </om:Element>
            </om:Element>
        </om:Element>
        <om:Element Type=""ServiceDeclaration"" OID=""9ce80668-1c3a-40d3-b6de-f5ac3d354ead"" ParentLink=""Module_ServiceDeclaration"" LowerBound=""25.1"" HigherBound=""81.1"">
            <om:Property Name=""InitializedTransactionType"" Value=""False"" />
            <om:Property Name=""IsInvokable"" Value=""False"" />
            <om:Property Name=""TypeModifier"" Value=""Internal"" />
            <om:Property Name=""ReportToAnalyst"" Value=""True"" />
            <om:Property Name=""Name"" Value=""ProcessPO"" />
            <om:Property Name=""Signal"" Value=""False"" />
            <om:Element Type=""MessageDeclaration"" OID=""4073d71d-7ae1-4d14-8567-8001642a3c8f"" ParentLink=""ServiceDeclaration_MessageDeclaration"" LowerBound=""34.1"" HigherBound=""35.1"">
                <om:Property Name=""Type"" Value=""PurchaseOrderSystem.PO"" />
                <om:Property Name=""ParamDirection"" Value=""In"" />
                <om:Property Name=""ReportToAnalyst"" Value=""True"" />
                <om:Property Name=""Name"" Value=""POMsg"" />
                <om:Property Name=""Signal"" Value=""True"" />
            </om:Element>
            <om:Element Type=""MessageDeclaration"" OID=""3f9e0213-76ab-4e67-a759-a021fc15bb66"" ParentLink=""ServiceDeclaration_MessageDeclaration"" LowerBound=""35.1"" HigherBound=""36.1"">
                <om:Property Name=""Type"" Value=""PurchaseOrderSystem.POA"" />
                <om:Property Name=""ParamDirection"" Value=""In"" />
                <om:Property Name=""ReportToAnalyst"" Value=""True"" />
                <om:Property Name=""Name"" Value=""POAckMsg"" />
                <om:Property Name=""Signal"" Value=""True"" />
            </om:Element>
            <om:Element Type=""MessageDeclaration"" OID=""03ca1eac-deb0-4af2-8428-e9ea0c9f809d"" ParentLink=""ServiceDeclaration_MessageDeclaration"" LowerBound=""36.1"" HigherBound=""37.1"">
                <om:Property Name=""Type"" Value=""PurchaseOrderSystem.PO"" />
                <om:Property Name=""ParamDirection"" Value=""In"" />
                <om:Property Name=""ReportToAnalyst"" Value=""True"" />
                <om:Property Name=""Name"" Value=""POOut"" />
                <om:Property Name=""Signal"" Value=""True"" />
            </om:Element>
            <om:Element Type=""ServiceBody"" OID=""91c8f336-250e-4479-baaa-bac06c96af21"" ParentLink=""ServiceDeclaration_ServiceBody"">
                <om:Property Name=""Signal"" Value=""False"" />
                <om:Element Type=""Receive"" OID=""76e5ca13-18c5-436d-ad12-8199e25d4722"" ParentLink=""ServiceBody_Statement"" LowerBound=""39.1"" HigherBound=""41.1"">
                    <om:Property Name=""Activate"" Value=""True"" />
                    <om:Property Name=""PortName"" Value=""POInPort"" />
                    <om:Property Name=""MessageName"" Value=""POMsg"" />
                    <om:Property Name=""OperationName"" Value=""Incoming"" />
                    <om:Property Name=""OperationMessageName"" Value=""Request"" />
                    <om:Property Name=""ReportToAnalyst"" Value=""True"" />
                    <om:Property Name=""Name"" Value=""Receive PO"" />
                    <om:Property Name=""Signal"" Value=""True"" />
                </om:Element>
                <om:Element Type=""VariableAssignment"" OID=""861d865b-863b-4ad3-8812-8e5faf3d2f62"" ParentLink=""ServiceBody_Statement"" LowerBound=""41.1"" HigherBound=""43.1"">
                    <om:Property Name=""Expression"" Value=""System.Diagnostics.EventLog.WriteEntry(&quot;PurchaseOrderSystem - PO&quot;,&quot;PO message has been received.&quot;);"" />
                    <om:Property Name=""ReportToAnalyst"" Value=""True"" />
                    <om:Property Name=""Name"" Value=""Event Log Trace"" />
                    <om:Property Name=""Signal"" Value=""False"" />
                </om:Element>
                <om:Element Type=""Construct"" OID=""58dd1217-a9ad-48c1-a697-f3bf504b83fa"" ParentLink=""ServiceBody_Statement"" LowerBound=""43.1"" HigherBound=""49.1"">
                    <om:Property Name=""ReportToAnalyst"" Value=""True"" />
                    <om:Property Name=""Name"" Value=""POAckMsg"" />
                    <om:Property Name=""Signal"" Value=""True"" />
                    <om:Element Type=""Transform"" OID=""7990d325-3ee2-425a-b9cf-95fe5d217d0d"" ParentLink=""ComplexStatement_Statement"" LowerBound=""46.1"" HigherBound=""48.1"">
                        <om:Property Name=""ClassName"" Value=""PurchaseOrderSystem.PO_To_POA_Map"" />
                        <om:Property Name=""ReportToAnalyst"" Value=""True"" />
                        <om:Property Name=""Name"" Value=""PO -&gt; POA"" />
                        <om:Property Name=""Signal"" Value=""True"" />
                        <om:Element Type=""MessagePartRef"" OID=""8f379825-3830-42a5-a60e-72a56c8850f7"" ParentLink=""Transform_InputMessagePartRef"" LowerBound=""47.75"" HigherBound=""47.80"">
                            <om:Property Name=""MessageRef"" Value=""POMsg"" />
                            <om:Property Name=""ReportToAnalyst"" Value=""True"" />
                            <om:Property Name=""Name"" Value=""MessagePartReference_1"" />
                            <om:Property Name=""Signal"" Value=""False"" />
                        </om:Element>
                        <om:Element Type=""MessagePartRef"" OID=""415009b8-21a2-41c8-83fb-88120de095e5"" ParentLink=""Transform_OutputMessagePartRef"" LowerBound=""47.28"" HigherBound=""47.36"">
                            <om:Property Name=""MessageRef"" Value=""POAckMsg"" />
                            <om:Property Name=""ReportToAnalyst"" Value=""True"" />
                            <om:Property Name=""Name"" Value=""MessagePartReference_2"" />
                            <om:Property Name=""Signal"" Value=""False"" />
                        </om:Element>
                    </om:Element>
                    <om:Element Type=""MessageRef"" OID=""6eb3a9a5-2bf0-4a87-8782-c54f6d7b763a"" ParentLink=""Construct_MessageRef"" LowerBound=""44.23"" HigherBound=""44.31"">
                        <om:Property Name=""Ref"" Value=""POAckMsg"" />
                        <om:Property Name=""ReportToAnalyst"" Value=""True"" />
                        <om:Property Name=""Signal"" Value=""False"" />
                    </om:Element>
                </om:Element>
                <om:Element Type=""VariableAssignment"" OID=""414265cd-c8a9-4800-a86e-45e30127d9be"" ParentLink=""ServiceBody_Statement"" LowerBound=""49.1"" HigherBound=""51.1"">
                    <om:Property Name=""Expression"" Value=""System.Diagnostics.EventLog.WriteEntry(&quot;PurchaseOrderSystem - POA&quot;,&quot;POA message has been transmitted.&quot;);"" />
                    <om:Property Name=""ReportToAnalyst"" Value=""True"" />
                    <om:Property Name=""Name"" Value=""Event Log Trace"" />
                    <om:Property Name=""Signal"" Value=""True"" />
                </om:Element>
                <om:Element Type=""Send"" OID=""096cfb8a-ad91-43e8-911f-0ab4a66fe757"" ParentLink=""ServiceBody_Statement"" LowerBound=""51.1"" HigherBound=""53.1"">
                    <om:Property Name=""PortName"" Value=""POAckPort"" />
                    <om:Property Name=""MessageName"" Value=""POAckMsg"" />
                    <om:Property Name=""OperationName"" Value=""POAck"" />
                    <om:Property Name=""OperationMessageName"" Value=""Ack"" />
                    <om:Property Name=""ReportToAnalyst"" Value=""True"" />
                    <om:Property Name=""Name"" Value=""Send POAck"" />
                    <om:Property Name=""Signal"" Value=""True"" />
                </om:Element>
                <om:Element Type=""Decision"" OID=""13cf30fd-6ba1-4ce5-8893-cefba7058a89"" ParentLink=""ServiceBody_Statement"" LowerBound=""53.1"" HigherBound=""75.1"">
                    <om:Property Name=""ReportToAnalyst"" Value=""True"" />
                    <om:Property Name=""Name"" Value=""POStatus"" />
                    <om:Property Name=""Signal"" Value=""True"" />
                    <om:Element Type=""DecisionBranch"" OID=""a5bb1cac-bee9-4638-aebb-6eca142b10d4"" ParentLink=""ReallyComplexStatement_Branch"" LowerBound=""54.13"" HigherBound=""65.1"">
                        <om:Property Name=""Expression"" Value=""System.Convert.ToInt32(POMsg(PurchaseOrderSystem.PropertySchema.POAmount)) &lt; 1000&#xD;&#xA;&#xD;&#xA;"" />
                        <om:Property Name=""IsGhostBranch"" Value=""True"" />
                        <om:Property Name=""ReportToAnalyst"" Value=""True"" />
                        <om:Property Name=""Name"" Value=""POAmount &lt; 1000"" />
                        <om:Property Name=""Signal"" Value=""True"" />
                        <om:Element Type=""Construct"" OID=""b3fd8250-426c-4d9b-a0f4-6fc346b19d7f"" ParentLink=""ComplexStatement_Statement"" LowerBound=""57.1"" HigherBound=""64.1"">
                            <om:Property Name=""ReportToAnalyst"" Value=""True"" />
                            <om:Property Name=""Name"" Value=""POOut"" />
                            <om:Property Name=""Signal"" Value=""True"" />
                            <om:Element Type=""MessageRef"" OID=""299a6cb0-8423-40e0-b8ba-4bb93cae06fa"" ParentLink=""Construct_MessageRef"" LowerBound=""58.27"" HigherBound=""58.32"">
                                <om:Property Name=""Ref"" Value=""POOut"" />
                                <om:Property Name=""ReportToAnalyst"" Value=""True"" />
                                <om:Property Name=""Signal"" Value=""False"" />
                            </om:Element>
                            <om:Element Type=""MessageAssignment"" OID=""87ab40ac-4f3e-46b6-b45d-5598f21b15a0"" ParentLink=""ComplexStatement_Statement"" LowerBound=""60.1"" HigherBound=""63.1"">
                                <om:Property Name=""Expression"" Value=""POOut = POMsg;&#xD;&#xA;POOut(PurchaseOrderSystem.PropertySchema.POStatus) = &quot;APPROVED&quot;;"" />
                                <om:Property Name=""ReportToAnalyst"" Value=""False"" />
                                <om:Property Name=""Name"" Value=""APPROVED"" />
                                <om:Property Name=""Signal"" Value=""True"" />
                            </om:Element>
                        </om:Element>
                    </om:Element>
                    <om:Element Type=""DecisionBranch"" OID=""e0bcbd23-a182-4a51-8a91-7cd317e54013"" ParentLink=""ReallyComplexStatement_Branch"">
                        <om:Property Name=""IsGhostBranch"" Value=""True"" />
                        <om:Property Name=""ReportToAnalyst"" Value=""True"" />
                        <om:Property Name=""Name"" Value=""Else"" />
                        <om:Property Name=""Signal"" Value=""False"" />
                        <om:Element Type=""Construct"" OID=""3f0cac3c-7da3-4c01-892a-4512ceda79b7"" ParentLink=""ComplexStatement_Statement"" LowerBound=""67.1"" HigherBound=""74.1"">
                            <om:Property Name=""ReportToAnalyst"" Value=""True"" />
                            <om:Property Name=""Name"" Value=""POOut"" />
                            <om:Property Name=""Signal"" Value=""True"" />
                            <om:Element Type=""MessageRef"" OID=""0ef133fb-1734-48cb-bcae-c98cce776f0d"" ParentLink=""Construct_MessageRef"" LowerBound=""68.27"" HigherBound=""68.32"">
                                <om:Property Name=""Ref"" Value=""POOut"" />
                                <om:Property Name=""ReportToAnalyst"" Value=""True"" />
                                <om:Property Name=""Signal"" Value=""False"" />
                            </om:Element>
                            <om:Element Type=""MessageAssignment"" OID=""6ce8ac1f-4e6e-47dc-aad3-b2ba3f84c4f4"" ParentLink=""ComplexStatement_Statement"" LowerBound=""70.1"" HigherBound=""73.1"">
                                <om:Property Name=""Expression"" Value=""POOut = POMsg;&#xD;&#xA;POOut(PurchaseOrderSystem.PropertySchema.POStatus) = &quot;REJECTED&quot;;"" />
                                <om:Property Name=""ReportToAnalyst"" Value=""False"" />
                                <om:Property Name=""Name"" Value=""REJECTED"" />
                                <om:Property Name=""Signal"" Value=""False"" />
                            </om:Element>
                        </om:Element>
                    </om:Element>
                </om:Element>
                <om:Element Type=""VariableAssignment"" OID=""45001986-bd30-413d-8b1c-b0c08866d4db"" ParentLink=""ServiceBody_Statement"" LowerBound=""75.1"" HigherBound=""77.1"">
                    <om:Property Name=""Expression"" Value=""System.Diagnostics.EventLog.WriteEntry(&quot;PurchaseOrderSystem - PO&quot;,&quot;PO: &quot; + POOut(PurchaseOrderSystem.PropertySchema.PONum) + &quot;has been &quot; + POOut(PurchaseOrderSystem.PropertySchema.POStatus) + &quot;.&quot;);"" />
                    <om:Property Name=""ReportToAnalyst"" Value=""True"" />
                    <om:Property Name=""Name"" Value=""Event Log Trace"" />
                    <om:Property Name=""Signal"" Value=""False"" />
                </om:Element>
                <om:Element Type=""Send"" OID=""ae406540-16c8-4b95-8d42-a886d4d1d53e"" ParentLink=""ServiceBody_Statement"" LowerBound=""77.1"" HigherBound=""79.1"">
                    <om:Property Name=""PortName"" Value=""POOutPort"" />
                    <om:Property Name=""MessageName"" Value=""POOut"" />
                    <om:Property Name=""OperationName"" Value=""Outgoing"" />
                    <om:Property Name=""OperationMessageName"" Value=""Response"" />
                    <om:Property Name=""ReportToAnalyst"" Value=""True"" />
                    <om:Property Name=""Name"" Value=""Send POA"" />
                    <om:Property Name=""Signal"" Value=""True"" />
                </om:Element>
            </om:Element>
            <om:Element Type=""PortDeclaration"" OID=""44fc318b-bb0b-4c4d-88ac-7f589a551970"" ParentLink=""ServiceDeclaration_PortDeclaration"" LowerBound=""28.1"" HigherBound=""30.1"">
                <om:Property Name=""PortModifier"" Value=""Implements"" />
                <om:Property Name=""Orientation"" Value=""Left"" />
                <om:Property Name=""PortIndex"" Value=""-1"" />
                <om:Property Name=""IsWebPort"" Value=""False"" />
                <om:Property Name=""OrderedDelivery"" Value=""False"" />
                <om:Property Name=""DeliveryNotification"" Value=""None"" />
                <om:Property Name=""Type"" Value=""PurchaseOrderSystem.POInPortType"" />
                <om:Property Name=""ParamDirection"" Value=""In"" />
                <om:Property Name=""ReportToAnalyst"" Value=""True"" />
                <om:Property Name=""Name"" Value=""POInPort"" />
                <om:Property Name=""Signal"" Value=""False"" />
                <om:Element Type=""LogicalBindingAttribute"" OID=""5df8d4e0-bb63-4e18-bc38-3e1ed938a7f5"" ParentLink=""PortDeclaration_CLRAttribute"" LowerBound=""28.1"" HigherBound=""29.1"">
                    <om:Property Name=""Signal"" Value=""False"" />
                </om:Element>
            </om:Element>
            <om:Element Type=""PortDeclaration"" OID=""1e06a0d7-6b8b-4624-b8f4-e990134d8a07"" ParentLink=""ServiceDeclaration_PortDeclaration"" LowerBound=""30.1"" HigherBound=""32.1"">
                <om:Property Name=""PortModifier"" Value=""Uses"" />
                <om:Property Name=""Orientation"" Value=""Left"" />
                <om:Property Name=""PortIndex"" Value=""12"" />
                <om:Property Name=""IsWebPort"" Value=""False"" />
                <om:Property Name=""OrderedDelivery"" Value=""False"" />
                <om:Property Name=""DeliveryNotification"" Value=""None"" />
                <om:Property Name=""Type"" Value=""PurchaseOrderSystem.POAckPortType"" />
                <om:Property Name=""ParamDirection"" Value=""In"" />
                <om:Property Name=""ReportToAnalyst"" Value=""True"" />
                <om:Property Name=""Name"" Value=""POAckPort"" />
                <om:Property Name=""Signal"" Value=""False"" />
                <om:Element Type=""LogicalBindingAttribute"" OID=""4de6e932-ae70-4c9d-9cfd-ebdbb96448a6"" ParentLink=""PortDeclaration_CLRAttribute"" LowerBound=""30.1"" HigherBound=""31.1"">
                    <om:Property Name=""Signal"" Value=""False"" />
                </om:Element>
            </om:Element>
            <om:Element Type=""PortDeclaration"" OID=""2c5d4e01-632a-452a-be09-f9759704d7ad"" ParentLink=""ServiceDeclaration_PortDeclaration"" LowerBound=""32.1"" HigherBound=""34.1"">
                <om:Property Name=""PortModifier"" Value=""Uses"" />
                <om:Property Name=""Orientation"" Value=""Left"" />
                <om:Property Name=""PortIndex"" Value=""50"" />
                <om:Property Name=""IsWebPort"" Value=""False"" />
                <om:Property Name=""OrderedDelivery"" Value=""False"" />
                <om:Property Name=""DeliveryNotification"" Value=""None"" />
                <om:Property Name=""Type"" Value=""PurchaseOrderSystem.POOutPortType"" />
                <om:Property Name=""ParamDirection"" Value=""In"" />
                <om:Property Name=""ReportToAnalyst"" Value=""True"" />
                <om:Property Name=""Name"" Value=""POOutPort"" />
                <om:Property Name=""Signal"" Value=""False"" />
                <om:Element Type=""LogicalBindingAttribute"" OID=""cc7e4889-df66-40aa-9c7e-359f908e24a8"" ParentLink=""PortDeclaration_CLRAttribute"" LowerBound=""32.1"" HigherBound=""33.1"">
                    <om:Property Name=""Signal"" Value=""False"" />
                </om:Element>
            </om:Element>
        </om:Element>
    </om:Element>
</om:MetaModel>
";

        // Matches the eInternal access given in the Service attribute on the class.
        public static readonly Microsoft.XLANGs.BaseTypes.EXLangSAccess __access = Microsoft.XLANGs.BaseTypes.EXLangSAccess.eInternal;
        
        public static readonly bool __execable = false;
        // The receiving port this service implements. segment0 creates it with port index 0, and
        // segment1 takes the one activating message from it, then closes it and sets it to null,
        // so it stays null for the rest of the instance. The static constructor finds this field
        // by name through reflection, so renaming it also requires changing the string there, or
        // GetField returns null.
        [Microsoft.XLANGs.Core.UserVariable("POInPort")]
        [Microsoft.XLANGs.BaseTypes.LogicalBinding()]
        [Microsoft.XLANGs.BaseTypes.Port(Microsoft.XLANGs.BaseTypes.EXLangSParameter.eImplements)]
        internal POInPortType POInPort;
        
        // Service UUID, derived from the service type
        private static System.Guid _serviceId = Microsoft.XLANGs.Core.HashHelper.HashServiceType(typeof(ProcessPO));
        
        // The set of activation subscription guids
        private static volatile Guid[] _activationSubIds;
        
        // Lock identity on which to synchronize access to shared state
        private static object _lockIdentity = new object();
        
        internal bool IsExeced;

        // Port the acknowledgement leaves on. segment0 creates it with index 1, and segment1
        // closes it and sets it to null right after its single send. The static constructor looks
        // it up by name, like the other ports.
        [Microsoft.XLANGs.Core.UserVariable("POAckPort")]
        [Microsoft.XLANGs.BaseTypes.LogicalBinding()]
        [Microsoft.XLANGs.BaseTypes.Port(Microsoft.XLANGs.BaseTypes.EXLangSParameter.eUses)]
        internal POAckPortType POAckPort;

        // Port the approved or rejected PO leaves on. segment0 creates it with index 2, and
        // segment1 sends on it once, then closes it and sets it to null.
        [Microsoft.XLANGs.Core.UserVariable("POOutPort")]
        [Microsoft.XLANGs.BaseTypes.LogicalBinding()]
        [Microsoft.XLANGs.BaseTypes.Port(Microsoft.XLANGs.BaseTypes.EXLangSParameter.eUses)]
        internal POOutPortType POOutPort;

        // Correlation sets definitions
        private static Microsoft.XLANGs.Core.CorrelationType[] _correlationTypes = null;
        
        // Convoy set identifiers
        private static System.Guid[] _convoySetIds;
        
        // Holds one PortInfo per port, indexed 0 to 2 in the same order as the port constructor
        // indices. The static constructor fills all three slots. PortInformation, PortsInformation
        // and StaticSubscriptionsInformation all read from this array, so a slot left empty would
        // surface in all three.
        public static Microsoft.XLANGs.Core.PortInfo[] _portInfo = new Microsoft.XLANGs.Core.PortInfo[3];
        
        // Tracking locations, one pair per step: each shape ID appears exactly twice, with true on
        // the entry fired at the step's start and false on the one fired at its end. For example,
        // segment1 fires location 1 with Start|Receive and location 2 with End|Receive. The first
        // argument always equals the array index. The decision's pair, 11 and 16, encloses both
        // branch pairs, 12 and 13 for approved and 14 and 15 for rejected, so the decision's end
        // is reported after whichever branch ran.
        public static Location[] __eventLocations = new Location[] {
                new Location(0, "00000000-0000-0000-0000-000000000000", 1, true),
                new Location(1, "76e5ca13-18c5-436d-ad12-8199e25d4722", 1, true),
                new Location(2, "76e5ca13-18c5-436d-ad12-8199e25d4722", 1, false),
                new Location(3, "861d865b-863b-4ad3-8812-8e5faf3d2f62", 1, true),
                new Location(4, "861d865b-863b-4ad3-8812-8e5faf3d2f62", 1, false),
                new Location(5, "58dd1217-a9ad-48c1-a697-f3bf504b83fa", 1, true),
                new Location(6, "58dd1217-a9ad-48c1-a697-f3bf504b83fa", 1, false),
                new Location(7, "414265cd-c8a9-4800-a86e-45e30127d9be", 1, true),
                new Location(8, "414265cd-c8a9-4800-a86e-45e30127d9be", 1, false),
                new Location(9, "096cfb8a-ad91-43e8-911f-0ab4a66fe757", 1, true),
                new Location(10, "096cfb8a-ad91-43e8-911f-0ab4a66fe757", 1, false),
                new Location(11, "13cf30fd-6ba1-4ce5-8893-cefba7058a89", 1, true),
                new Location(12, "b3fd8250-426c-4d9b-a0f4-6fc346b19d7f", 1, true),
                new Location(13, "b3fd8250-426c-4d9b-a0f4-6fc346b19d7f", 1, false),
                new Location(14, "3f0cac3c-7da3-4c01-892a-4512ceda79b7", 1, true),
                new Location(15, "3f0cac3c-7da3-4c01-892a-4512ceda79b7", 1, false),
                new Location(16, "13cf30fd-6ba1-4ce5-8893-cefba7058a89", 1, false),
                new Location(17, "45001986-bd30-413d-8b1c-b0c08866d4db", 1, true),
                new Location(18, "45001986-bd30-413d-8b1c-b0c08866d4db", 1, false),
                new Location(19, "ae406540-16c8-4b95-8d42-a886d4d1d53e", 1, true),
                new Location(20, "ae406540-16c8-4b95-8d42-a886d4d1d53e", 1, false),
                new Location(21, "00000000-0000-0000-0000-000000000000", 1, false)};
        
        // Shared event descriptions for steps whose event carries no data: Start and End of the
        // body, of expressions and of the decision, plus Start of receive, construct and send.
        // Events that must carry messages or a port name (the ends of the receive, the constructs
        // and the sends) are built fresh inside segment1 instead. These static instances are
        // reused by every instance of the service.
        public static EventData[] __eventData = new EventData[] {
                new EventData(Operation.Start | Operation.Body),
                new EventData(Operation.Start | Operation.Receive),
                new EventData(Operation.Start | Operation.Expression),
                new EventData(Operation.End | Operation.Expression),
                new EventData(Operation.Start | Operation.Construct),
                new EventData(Operation.Start | Operation.Send),
                new EventData(Operation.Start | Operation.If),
                new EventData(Operation.End | Operation.If),
                new EventData(Operation.End | Operation.Body)};

        // Gives one entry per progress value of segment0, 0 to 4, and each entry is an index into
        // __eventLocations. Every root step maps to either 0 or 21, the locations segment1 fires
        // with Start|Body and End|Body.
        public static int[] __progressLocation0 = new int[] {
                0,
                0,
                0,
                21,
                21};

        // Gives one entry per progress value of segment1, 0 to 38, and each entry is an index into
        // __eventLocations (0 to 21). Traced: progress 24 maps to 14, the location case 24 fires
        // for the rejected construct, and progress 20 maps to 12, the approved construct. Progress
        // 23, the jump from the approved branch to case 27, maps back to 11, the decision's start.
        // Adding or removing a case in segment1 shifts this numbering, so this table has to change
        // with it.
        public static int[] __progressLocation1 = new int[] {
                0,
                0,
                1,
                1,
                2,
                3,
                3,
                4,
                5,
                5,
                6,
                7,
                7,
                8,
                9,
                9,
                9,
                10,
                11,
                11,
                12,
                12,
                13,
                11,
                14,
                14,
                15,
                16,
                17,
                17,
                18,
                19,
                19,
                19,
                20,
                21,
                21,
                21,
                21};

        // Indexed by segment number: entry 0 serves segment0 and entry 1 serves segment1, matching
        // the segment indices built in ConstructorHelper.
        public static int[][] __progressLocations = new int[][] {
                __progressLocation0,
                __progressLocation1};

        // Empty body that carries only the compensation attribute, which is set to eNone with
        // empty name lists.
        [Microsoft.XLANGs.BaseTypes.CallCompensation(Microsoft.XLANGs.BaseTypes.EXLangSCallCompensationInfo.eNone, new System.String[] { }, new System.String[] { })]
        public static void __bodyProxy() {
        }
        
        // ServiceId below returns this same value. The static field computes it once from
        // typeof(ProcessPO), so every instance reports the same identifier.
        public static System.Guid UUID {
            get {
                return _serviceId;
            }
        }
        
        public override System.Guid ServiceId {
            get {
                return UUID;
            }
        }
        
        // Backed by a static volatile field, so a value set through any instance is shared by all
        // instances. segment0 reads element 0 as the activation subscription for POInPort, so the
        // array must hold at least one entry before segment0 first runs, or that read fails.
        protected override Guid[] ActivationSubGuids {
            get {
                return _activationSubIds;
            }
            set {
                _activationSubIds = value;
            }
        }
        
        // return the unique object on which to lock for shared state access
        protected override object StaleStateLock {
            get {
                return _lockIdentity;
            }
        }
        
        // Returns true because the workflow is started by a message: the receive in segment1 is
        // the activating one declared by the StaticSubscription attribute.
        protected override bool HasActivation {
            get {
                return true;
            }
        }
        
        // Root state manager, stored at _stateMgrs[0]. Its only field is the subscription wrapper
        // that segment0 creates. Its initial and final segment are both segment0, so the root
        // scope begins and ends in that one segment.
        [System.SerializableAttribute()]
        public class __ProcessPO_root_0 : Microsoft.XLANGs.Core.ServiceContext {
            
            /// <summary>
            /// Assigned in segment0 case 0 from ActivationSubGuids[0] and POInPort. segment1 reads
            /// it in case 3 to get the subscription the receive waits on, so segment0 case 0 must
            /// have run before segment1 reaches its receive.
            /// </summary>
            internal Microsoft.XLANGs.Core.SubscriptionWrapper __subWrapper0;
            
            public __ProcessPO_root_0(Microsoft.XLANGs.Core.Service svc) : 
                    base(svc, "ProcessPO") {
            }
            
            /// <summary>
            /// Must equal the slot this context occupies in _stateMgrs; ConstructorHelper stores it
            /// at index 0.
            /// </summary>
            public override int Index {
                get {
                    return 0;
                }
            }
            
            public override Microsoft.XLANGs.Core.Segment InitialSegment {
                get {
                    return _service._segments[0];
                }
            }
            
            public override Microsoft.XLANGs.Core.Segment FinalSegment {
                get {
                    return _service._segments[0];
                }
            }
            
            /// <summary>
            /// Returns -1, which selects neither of the two entries in _segments.
            /// </summary>
            public override int CompensationSegment {
                get {
                    return -1;
                }
            }
            
            /// <summary>
            /// Runs Finally before returning false, so the scope's final step happens for any error
            /// that reaches it.
            /// </summary>
            public override bool OnError() {
                Finally();
                return false;
            }
        }
        
        // Body scope, stored at _stateMgrs[1] by segment0 case 1 and executed as segment1. It owns
        // the three message variables. segment1 registers each one with RefMessage when it is
        // assigned and releases it with UnrefMessage once no later step reads it.
        [System.SerializableAttribute()]
        public class __ProcessPO_1 : Microsoft.XLANGs.Core.ExceptionHandlingContext {
            
            /// <summary>
            /// The incoming PO. It is set by the receive in case 3 and released in case 27, after
            /// the decision has built POOut from it.
            /// </summary>
            [Microsoft.XLANGs.Core.UserVariable("POMsg")]
            public __messagetype_PurchaseOrderSystem_PO __POMsg;

            /// <summary>
            /// The acknowledgement. It is built by the map in case 9, sent in case 16 and released
            /// in case 17.
            /// </summary>
            [Microsoft.XLANGs.Core.UserVariable("POAckMsg")]
            public __messagetype_PurchaseOrderSystem_POA __POAckMsg;

            /// <summary>
            /// The outgoing copy of the PO. It is built in case 21 or case 25 depending on the
            /// branch, read by the log entry in case 29, sent in case 33 and released in case 34.
            /// </summary>
            [Microsoft.XLANGs.Core.UserVariable("POOut")]
            public __messagetype_PurchaseOrderSystem_PO __POOut;
            
            public __ProcessPO_1(Microsoft.XLANGs.Core.Service svc) : 
                    base(svc, "ProcessPO") {
            }
            
            /// <summary>
            /// Must equal the slot this context occupies in _stateMgrs; segment0 stores it at index
            /// 1.
            /// </summary>
            public override int Index {
                get {
                    return 1;
                }
            }
            
            /// <summary>
            /// Returns true. segment1 commits this context through OnCommit in case 37, after
            /// CleanupAndPrepareToCommit has succeeded in case 36.
            /// </summary>
            public override bool CombineParentCommit {
                get {
                    return true;
                }
            }
            
            /// <summary>
            /// Both the initial and final segment are segment1, so the whole body scope runs inside
            /// that one segment.
            /// </summary>
            public override Microsoft.XLANGs.Core.Segment InitialSegment {
                get {
                    return _service._segments[1];
                }
            }
            
            public override Microsoft.XLANGs.Core.Segment FinalSegment {
                get {
                    return _service._segments[1];
                }
            }
            
            public override int CompensationSegment {
                get {
                    return -1;
                }
            }
            
            /// <summary>
            /// Handles errors the same way as the root scope: it runs Finally, then returns false.
            /// </summary>
            public override bool OnError() {
                Finally();
                return false;
            }
        }
        
        // Fills _portInfo once for the type, before any instance runs. Each entry pairs the port's
        // single operation with the port field, found by reflection with Instance | NonPublic
        // because the fields are internal. It also records the polarity (implements for POInPort,
        // uses for the other two) and a hash of the service type and port name. CacheStaticState
        // is called only after all three entries exist.
        static ProcessPO() {
            // Index 0 must match the index given to POInPortType in segment0. If the field is
            // renamed without updating this string, GetField returns null.
            _portInfo[0] = new Microsoft.XLANGs.Core.PortInfo(new Microsoft.XLANGs.Core.OperationInfo[] {
                        POInPortType.Incoming}, typeof(ProcessPO).GetField("POInPort", BindingFlags.Instance | BindingFlags.NonPublic), Microsoft.XLANGs.BaseTypes.Polarity.implements, false, Microsoft.XLANGs.Core.HashHelper.HashPort(typeof(ProcessPO), "POInPort"), null);
            // Index 1 pairs with POAckPortType(1, this) in segment0.
            _portInfo[1] = new Microsoft.XLANGs.Core.PortInfo(new Microsoft.XLANGs.Core.OperationInfo[] {
                        POAckPortType.POAck}, typeof(ProcessPO).GetField("POAckPort", BindingFlags.Instance | BindingFlags.NonPublic), Microsoft.XLANGs.BaseTypes.Polarity.uses, false, Microsoft.XLANGs.Core.HashHelper.HashPort(typeof(ProcessPO), "POAckPort"), null);
            // Index 2 pairs with POOutPortType(2, this) in segment0.
            _portInfo[2] = new Microsoft.XLANGs.Core.PortInfo(new Microsoft.XLANGs.Core.OperationInfo[] {
                        POOutPortType.Outgoing}, typeof(ProcessPO).GetField("POOutPort", BindingFlags.Instance | BindingFlags.NonPublic), Microsoft.XLANGs.BaseTypes.Polarity.uses, false, Microsoft.XLANGs.Core.HashHelper.HashPort(typeof(ProcessPO), "POOutPort"), null);
            BTXService.CacheStaticState(_serviceId);
        }
        
        // Setup shared by both constructors. It builds the two segments, each wrapping segment0 or
        // segment1 as a delegate with index arguments 0 and 1, then creates the root context and
        // places it in _stateMgrs[0]. Slot 1 stays null until segment0 case 1 creates the body
        // context, so _stateMgrs[1] must not be read as set before then. FinalConstruct runs last,
        // once the segments and state managers exist.
        private void ConstructorHelper() {
            _segments = new Microsoft.XLANGs.Core.Segment[] {
                    new Microsoft.XLANGs.Core.Segment(new Microsoft.XLANGs.Core.Segment.SegmentCode(segment0), 0, 0, 0),
                    new Microsoft.XLANGs.Core.Segment(new Microsoft.XLANGs.Core.Segment.SegmentCode(segment1), 1, 1, 1)};
            _Locks = 0;
            _rootContext = new __ProcessPO_root_0(this);
            _stateMgrs = new Microsoft.XLANGs.Core.IStateManager[2];
            _stateMgrs[0] = _rootContext;
            FinalConstruct();
        }
        
        // Constructor taking an instance id, a session and a tracker, passed to the base together
        // with the service name ProcessPO.
        public ProcessPO(System.Guid instanceId, Microsoft.BizTalk.XLANGs.BTXEngine.BTXSession session, Microsoft.BizTalk.XLANGs.BTXEngine.BTXEvents tracker) : 
                base(instanceId, session, "ProcessPO", tracker) {
            ConstructorHelper();
        }
        
        // Constructor taking a call index, an instance id and a parent service. It ends in
        // ConstructorHelper just like the other constructor, so both build identical segments and
        // the same root context.
        public ProcessPO(int callIndex, System.Guid instanceId, Microsoft.BizTalk.XLANGs.BTXEngine.BTXService parent) : 
                base(callIndex, instanceId, parent, "ProcessPO") {
            ConstructorHelper();
        }
        
        // Returns the model XML held in _symODXML.
        public override string odXml {
            get {
                return ProcessPO._symODXML;
            }
        }
        
        // Returns the static field, which is null and is not assigned anywhere in this class, so
        // no correlation types are reported.
        public override Microsoft.XLANGs.Core.CorrelationType[] CorrelationTypes {
            get {
                return _correlationTypes;
            }
        }
        
        // Backed by a static field, so a value set through one instance is seen by every instance.
        public override Guid[] ConvoySetGuids {
            get {
                return _convoySetIds;
            }
            set {
                _convoySetIds = value;
            }
        }

        public static object[] StaticConvoySetInformation {
            get {
                return null;
            }
        }

        public override Microsoft.XLANGs.Core.PortInfo[] PortInformation {
            get {
                return _portInfo;
            }
        }
        
        // Builds a new Hashtable on every read, keyed by each PortInfo's Name. Callers can
        // therefore add or remove keys without touching _portInfo, although the PortInfo objects
        // themselves are the shared ones. If two ports ever had the same Name, only the later
        // entry would remain.
        public static System.Collections.Hashtable PortsInformation {
            get {
                System.Collections.Hashtable returnValue = new System.Collections.Hashtable();
                returnValue[_portInfo[0].Name] = _portInfo[0];
                returnValue[_portInfo[1].Name] = _portInfo[1];
                returnValue[_portInfo[2].Name] = _portInfo[2];
                return returnValue;
            }
        }
        
        // No invoked services, which matches the empty type arrays in the ServiceCallTree
        // attribute. This getter and the next two each return a new empty array.
        public static System.Type[] InvokedServicesTypes {
            get {
                return new System.Type[] {
                        };
            }
        }
        
        public static System.Type[] CalledServicesTypes {
            get {
                return new System.Type[] {
                        };
            }
        }
        
        public static System.Type[] ExecedServicesTypes {
            get {
                return new System.Type[] {};
            }
        }
        
        // One subscription entry that mirrors the StaticSubscription attribute on the class: port
        // info 0 (POInPort), then the values 0, -1 and true from the attribute, with null in place
        // of a filter. Changing the activating port means changing both the attribute and this
        // entry.
        public static object[] StaticSubscriptionsInformation {
            get {
                return new object[] {
                        new object[] {
                                ProcessPO._portInfo[0], 
                                0, 
                                null, 
                                -1, 
                                true}};
            }
        }
        
        // Both tracking getters return the static arrays, which are shared by every instance.
        public override Microsoft.XLANGs.RuntimeTypes.Location[] EventLocations {
            get {
                return ProcessPO.__eventLocations;
            }
        }
        
        public override int[][] ProgressLocations {
            get {
                return ProcessPO.__progressLocations;
            }
        }
        
        // Root segment, resumed from s.Progress each time it runs. Case 0 creates the three ports
        // and the activation subscription wrapper, case 1 creates the body context, and case 2
        // starts it and returns Blocked. segment1 ends by calling PredecessorDone on this segment,
        // after which cases 3 and 4 clean up and commit. Whenever PostProgressInc returns false,
        // the segment returns Paused, and a later run re-enters the switch at the recorded
        // progress.
        public StopConditions segment0(StopConditions stopOn) {
            Segment s = _segments[0];
            // The locals are re-read from _stateMgrs on every entry instead of being kept across
            // runs. When the segment resumes at case 3, _bodyContext1 comes from slot 1, which
            // case 1 filled during an earlier run.
            Context ctx = ((Context)(_stateMgrs[0]));
            __ProcessPO_1 _bodyContext1 = ((__ProcessPO_1)(_stateMgrs[1]));
            __ProcessPO_root_0 _rootContext0 = ((__ProcessPO_root_0)(_stateMgrs[0]));
            switch (s.Progress) {
                case 0:
                    // Port indices 0, 1 and 2 must match the _portInfo entries built in the static
                    // constructor.
                    POInPort = new POInPortType(0, this);
                    POAckPort = new POAckPortType(1, this);
                    POOutPort = new POOutPortType(2, this);
                    ctx.PrologueCompleted = true;
                    // Wraps the first activation subscription guid together with POInPort.
                    // segment1 case 3 waits on the subscription this wrapper yields, and
                    // ActivationSubGuids must already hold an element at index 0.
                    _rootContext0.__subWrapper0 = new Microsoft.XLANGs.Core.SubscriptionWrapper(this.ActivationSubGuids[0], POInPort, this);
                    if (!this.PostProgressInc(s, ctx, 1)) {
                        return Microsoft.XLANGs.Core.StopConditions.Paused;
                    }
                    // A caller that asks to stop once initialized gets Initialized back; otherwise
                    // execution falls straight through to case 1. Progress has already moved to 1
                    // in either case, so a later run continues at case 1 without re-creating the
                    // ports.
                    if (((stopOn & StopConditions.Initialized) 
                                == 0)) {
                        goto case 1;
                    }
                    else {
                        return StopConditions.Initialized;
                    }
                case 1:
                    // Slot 1 is filled before StartContext, because segment1 and the locals read
                    // at the top of both segments fetch the body context from _stateMgrs[1].
                    _bodyContext1 = new __ProcessPO_1(this);
                    _stateMgrs[1] = _bodyContext1;
                    if (!this.PostProgressInc(s, ctx, 2)) {
                        return Microsoft.XLANGs.Core.StopConditions.Paused;
                    }
                    goto case 2;
                case 2:
                    // Starts the body scope, then returns Blocked with progress already moved to
                    // 3. segment0 does no further work until it runs again and enters case 3.
                    _rootContext0.StartContext(s, _bodyContext1);
                    if (!this.PostProgressInc(s, ctx, 3)) {
                        return Microsoft.XLANGs.Core.StopConditions.Paused;
                    }
                    return Microsoft.XLANGs.Core.StopConditions.Blocked;
                case 3:
                    // If the root scope is not ready to commit, the segment returns Blocked
                    // without moving progress, so the next run retries case 3.
                    if (!_rootContext0.CleanupAndPrepareToCommit(s)) {
                        return Microsoft.XLANGs.Core.StopConditions.Blocked;
                    }
                    if (!this.PostProgressInc(s, ctx, 4)) {
                        return Microsoft.XLANGs.Core.StopConditions.Paused;
                    }
                    goto case 4;
                case 4:
                    // The order here matters: the body scope's Finally runs first, then
                    // ServiceDone marks the service finished, then the root context commits. No
                    // progress call follows, and the switch breaks out to return Completed.
                    _bodyContext1.Finally();
                    this.ServiceDone(s, (Context)_stateMgrs[0]);
                    _rootContext0.OnCommit();
                    break;
            }
            // Reached only through the break at the end of case 4; every other path out of the
            // switch returns earlier.
            return StopConditions.Completed;
        }
        
        // Body segment holding every step of the workflow, written as cases chained by goto so
        // that one run proceeds as far as it can. Cases that call PreProgressInc fire a tracking
        // event and return InBreakpoint when debugged; cases that call PostProgressInc do the work
        // and then record the next step. A false from either call returns Paused. Path: receive
        // (3), log, map (9), log, send acknowledgement (16), decision (19), approved (20 to 23) or
        // rejected (24 to 26), release PO (27), log, send PO (33), commit (36 to 38).
        public StopConditions segment1(StopConditions stopOn) {
            Envelope env;
            Segment s = _segments[1];
            // In this segment ctx is the body context in slot 1, unlike segment0 where ctx is the
            // root, so the RefMessage and UnrefMessage calls below count against the body scope.
            Context ctx = ((Context)(_stateMgrs[1]));
            __ProcessPO_1 _bodyContext1 = ((__ProcessPO_1)(_stateMgrs[1]));
            __ProcessPO_root_0 _rootContext0 = ((__ProcessPO_root_0)(_stateMgrs[0]));
            switch (s.Progress) {
                case 0:
                    ctx.PrologueCompleted = true;
                    if (!this.PostProgressInc(s, ctx, 1)) {
                        return Microsoft.XLANGs.Core.StopConditions.Paused;
                    }
                    goto case 1;
                case 1:
                    if (!this.PreProgressInc(s, ctx, 2)) {
                        return Microsoft.XLANGs.Core.StopConditions.Paused;
                    }
                    // Start of the body, reported at location 0 with Start|Body. Under a debugger
                    // the segment returns InBreakpoint with progress already set to 2, so
                    // continuing resumes at case 2.
                    this.Tracker.FireEvent(ProcessPO.__eventLocations[0], ProcessPO.__eventData[0], _stateMgrs[1].TrackDataStream);
                    if (this.IsDebugged) {
                        return Microsoft.XLANGs.Core.StopConditions.InBreakpoint;
                    }
                    goto case 2;
                case 2:
                    if (!this.PreProgressInc(s, ctx, 3)) {
                        return Microsoft.XLANGs.Core.StopConditions.Paused;
                    }
                    this.Tracker.FireEvent(ProcessPO.__eventLocations[1], ProcessPO.__eventData[1], _stateMgrs[1].TrackDataStream);
                    if (this.IsDebugged) {
                        return Microsoft.XLANGs.Core.StopConditions.InBreakpoint;
                    }
                    goto case 3;
                case 3:
                    // Returns Blocked until a message matching the activation subscription is
                    // available, and env then carries it. Progress only moves forward after the
                    // receive completes, so a blocked receive is retried from this case on the
                    // next run.
                    if (!POInPort.GetMessageId(_rootContext0.__subWrapper0.getSubscription(this), s, _bodyContext1, out env)) {
                        return Microsoft.XLANGs.Core.StopConditions.Blocked;
                    }
                    // Releases any earlier POMsg before replacing it, which keeps the RefMessage
                    // and UnrefMessage calls balanced if this case runs a second time.
                    if ((_bodyContext1.__POMsg != null)) {
                        ctx.UnrefMessage(_bodyContext1.__POMsg);
                    }
                    _bodyContext1.__POMsg = new __messagetype_PurchaseOrderSystem_PO("POMsg", _bodyContext1);
                    ctx.RefMessage(_bodyContext1.__POMsg);
                    POInPort.ReceiveMessage(0, env, _bodyContext1.__POMsg, null, (Context)_stateMgrs[1], s);
                    // The port is closed and set to null right after its single receive; any later
                    // use of POInPort in this instance would find null.
                    if ((POInPort != null)) {
                        POInPort.Close(_bodyContext1, s);
                        POInPort = null;
                    }
                    if (!this.PostProgressInc(s, ctx, 4)) {
                        return Microsoft.XLANGs.Core.StopConditions.Paused;
                    }
                    goto case 4;
                case 4:
                    if (!this.PreProgressInc(s, ctx, 5)) {
                        return Microsoft.XLANGs.Core.StopConditions.Paused;
                    }
                    // The end-of-receive event is built here rather than taken from __eventData,
                    // because it carries POMsg and the port name.
                    EventData __event0 = new EventData(Operation.End | Operation.Receive);
                    __event0.Messages.Add(_bodyContext1.__POMsg);
                    __event0.PortName = "POInPort";
                    this.Tracker.FireEvent(ProcessPO.__eventLocations[2], __event0, _stateMgrs[1].TrackDataStream);
                    if (this.IsDebugged) {
                        return Microsoft.XLANGs.Core.StopConditions.InBreakpoint;
                    }
                    goto case 5;
                case 5:
                    if (!this.PreProgressInc(s, ctx, 6)) {
                        return Microsoft.XLANGs.Core.StopConditions.Paused;
                    }
                    // Every event-log step is bracketed the same way: Start|Expression at the
                    // step's first location before it runs, and End|Expression at the second
                    // location afterwards (locations 3 and 4 for this step).
                    this.Tracker.FireEvent(ProcessPO.__eventLocations[3], ProcessPO.__eventData[2], _stateMgrs[1].TrackDataStream);
                    if (this.IsDebugged) {
                        return Microsoft.XLANGs.Core.StopConditions.InBreakpoint;
                    }
                    goto case 6;
                case 6:
                    // First user expression, an event-log entry under the source
                    // PurchaseOrderSystem - PO. UserCodeCalled is set to true after each user
                    // statement in this segment.
                    System.Diagnostics.EventLog.WriteEntry("PurchaseOrderSystem - PO", "PO message has been received.");
                    Microsoft.XLANGs.Core.Service.RootService.CommitStateManager.UserCodeCalled = true;
                    if (!this.PostProgressInc(s, ctx, 7)) {
                        return Microsoft.XLANGs.Core.StopConditions.Paused;
                    }
                    goto case 7;
                case 7:
                    if (!this.PreProgressInc(s, ctx, 8)) {
                        return Microsoft.XLANGs.Core.StopConditions.Paused;
                    }
                    this.Tracker.FireEvent(ProcessPO.__eventLocations[4], ProcessPO.__eventData[3], _stateMgrs[1].TrackDataStream);
                    if (this.IsDebugged) {
                        return Microsoft.XLANGs.Core.StopConditions.InBreakpoint;
                    }
                    goto case 8;
                case 8:
                    if (!this.PreProgressInc(s, ctx, 9)) {
                        return Microsoft.XLANGs.Core.StopConditions.Paused;
                    }
                    this.Tracker.FireEvent(ProcessPO.__eventLocations[5], ProcessPO.__eventData[4], _stateMgrs[1].TrackDataStream);
                    if (this.IsDebugged) {
                        return Microsoft.XLANGs.Core.StopConditions.InBreakpoint;
                    }
                    goto case 9;
                case 9:
                    // The map reads POMsg's part and writes into the new message's part;
                    // ApplyTransform takes the output parts first and the input parts second.
                    // __POAckMsg is replaced only after the transform returns, so an exception
                    // from the map leaves the variable unchanged.
                    __messagetype_PurchaseOrderSystem_POA __msg2 = new __messagetype_PurchaseOrderSystem_POA("POAckMsg", _bodyContext1);
                    this.ApplyTransform(typeof(PO_To_POA_Map), new object[] {
                                __msg2.part}, new object[] {
                                _bodyContext1.__POMsg.part});
                    if ((_bodyContext1.__POAckMsg != null)) {
                        ctx.UnrefMessage(_bodyContext1.__POAckMsg);
                    }
                    _bodyContext1.__POAckMsg = __msg2;
                    ctx.RefMessage(_bodyContext1.__POAckMsg);
                    // The acknowledgement passes true to ConstructionCompleteEvent, while both
                    // POOut constructs later pass false. Case 10 then reports the new message and
                    // its source together in one tracking event.
                    _bodyContext1.__POAckMsg.ConstructionCompleteEvent(true);
                    if (!this.PostProgressInc(s, ctx, 10)) {
                        return Microsoft.XLANGs.Core.StopConditions.Paused;
                    }
                    goto case 10;
                case 10:
                    if (!this.PreProgressInc(s, ctx, 11)) {
                        return Microsoft.XLANGs.Core.StopConditions.Paused;
                    }
                    EventData __event1 = new EventData(Operation.End | Operation.Construct);
                    __event1.Messages.Add(_bodyContext1.__POAckMsg);
                    __event1.Messages.Add(_bodyContext1.__POMsg);
                    this.Tracker.FireEvent(ProcessPO.__eventLocations[6], __event1, _stateMgrs[1].TrackDataStream);
                    if (this.IsDebugged) {
                        return Microsoft.XLANGs.Core.StopConditions.InBreakpoint;
                    }
                    goto case 11;
                case 11:
                    if (!this.PreProgressInc(s, ctx, 12)) {
                        return Microsoft.XLANGs.Core.StopConditions.Paused;
                    }
                    this.Tracker.FireEvent(ProcessPO.__eventLocations[7], ProcessPO.__eventData[2], _stateMgrs[1].TrackDataStream);
                    if (this.IsDebugged) {
                        return Microsoft.XLANGs.Core.StopConditions.InBreakpoint;
                    }
                    goto case 12;
                case 12:
                    // Event-log entry under the source PurchaseOrderSystem - POA, written once the
                    // acknowledgement has been constructed; the send itself follows in cases 14 to
                    // 16.
                    System.Diagnostics.EventLog.WriteEntry("PurchaseOrderSystem - POA", "POA message has been transmitted.");
                    Microsoft.XLANGs.Core.Service.RootService.CommitStateManager.UserCodeCalled = true;
                    if (!this.PostProgressInc(s, ctx, 13)) {
                        return Microsoft.XLANGs.Core.StopConditions.Paused;
                    }
                    goto case 13;
                case 13:
                    if (!this.PreProgressInc(s, ctx, 14)) {
                        return Microsoft.XLANGs.Core.StopConditions.Paused;
                    }
                    this.Tracker.FireEvent(ProcessPO.__eventLocations[8], ProcessPO.__eventData[3], _stateMgrs[1].TrackDataStream);
                    if (this.IsDebugged) {
                        return Microsoft.XLANGs.Core.StopConditions.InBreakpoint;
                    }
                    goto case 14;
                case 14:
                    if (!this.PreProgressInc(s, ctx, 15)) {
                        return Microsoft.XLANGs.Core.StopConditions.Paused;
                    }
                    this.Tracker.FireEvent(ProcessPO.__eventLocations[9], ProcessPO.__eventData[5], _stateMgrs[1].TrackDataStream);
                    if (this.IsDebugged) {
                        return Microsoft.XLANGs.Core.StopConditions.InBreakpoint;
                    }
                    goto case 15;
                case 15:
                    // The body scope must be ready for a pending commit before the send. If it is
                    // not, the segment returns Blocked and retries this case.
                    if (!_bodyContext1.PrepareToPendingCommit(s)) {
                        return Microsoft.XLANGs.Core.StopConditions.Blocked;
                    }
                    if (!this.PostProgressInc(s, ctx, 16)) {
                        return Microsoft.XLANGs.Core.StopConditions.Paused;
                    }
                    goto case 16;
                case 16:
                    if (!this.PreProgressInc(s, ctx, 17)) {
                        return Microsoft.XLANGs.Core.StopConditions.Paused;
                    }
                    // Sends the acknowledgement with ActivityFlags.None, then closes POAckPort and
                    // sets it to null, so the port carries this single message.
                    POAckPort.SendMessage(0, _bodyContext1.__POAckMsg, null, null, _bodyContext1, s, Microsoft.XLANGs.Core.ActivityFlags.None);
                    if ((POAckPort != null)) {
                        POAckPort.Close(_bodyContext1, s);
                        POAckPort = null;
                    }
                    // A caller that asked to stop on outgoing requests gets OutgoingRqst here;
                    // otherwise execution continues to case 17. The step number 17 was already
                    // passed to PreProgressInc before the send, and the next step is case 17.
                    if (((stopOn & StopConditions.OutgoingRqst) 
                                == 0)) {
                        goto case 17;
                    }
                    else {
                        return StopConditions.OutgoingRqst;
                    }
                case 17:
                    if (!this.PreProgressInc(s, ctx, 18)) {
                        return Microsoft.XLANGs.Core.StopConditions.Paused;
                    }
                    // The end-of-send event lists the acknowledgement before it is released.
                    // __POAckMsg is then unreferenced and cleared, since no later step reads it.
                    EventData __event2 = new EventData(Operation.End | Operation.Send);
                    __event2.Messages.Add(_bodyContext1.__POAckMsg);
                    __event2.PortName = "POAckPort";
                    this.Tracker.FireEvent(ProcessPO.__eventLocations[10], __event2, _stateMgrs[1].TrackDataStream);
                    if ((((_bodyContext1 != null) 
                                && (_bodyContext1.__POAckMsg != null))))
                    {
                        ctx.UnrefMessage(_bodyContext1.__POAckMsg);
                        _bodyContext1.__POAckMsg = null;
                    }
                    if (this.IsDebugged) {
                        return Microsoft.XLANGs.Core.StopConditions.InBreakpoint;
                    }
                    goto case 18;
                case 18:
                    if (!this.PreProgressInc(s, ctx, 19)) {
                        return Microsoft.XLANGs.Core.StopConditions.Paused;
                    }
                    // Start of the decision at location 11 with Start|If. Its end, at location 16,
                    // fires in case 27 after whichever branch ran.
                    this.Tracker.FireEvent(ProcessPO.__eventLocations[11], ProcessPO.__eventData[6], _stateMgrs[1].TrackDataStream);
                    if (this.IsDebugged) {
                        return Microsoft.XLANGs.Core.StopConditions.InBreakpoint;
                    }
                    goto case 19;
                case 19:
                    // The decision reads POAmount from POMsg's properties, converts it with
                    // Convert.ToInt32 and compares the result with 1000. An amount of 999 goes to
                    // case 20 (APPROVED), and 1000 or more goes to case 24 (REJECTED). On ties
                    // Convert.ToInt32 rounds a double to the even integer, so 999.5 becomes 1000
                    // and is rejected. A null that reaches the conversion becomes 0 and is
                    // approved, and a non-numeric string makes it throw FormatException.
                    if (!(System.Convert.ToInt32(_bodyContext1.__POMsg.GetPropertyValueThrows(typeof(PurchaseOrderSystem.PropertySchema.POAmount))) < 1000)) {
                        // The condition is negated: this branch runs when the amount is not below
                        // 1000, so progress jumps to 24 and the approved cases are skipped.
                        if (!this.PostProgressInc(s, ctx, 24)) {
                            return Microsoft.XLANGs.Core.StopConditions.Paused;
                        }
                        goto case 24;
                    }
                    else {
                        if (!this.PostProgressInc(s, ctx, 20)) {
                            return Microsoft.XLANGs.Core.StopConditions.Paused;
                        }
                    }
                    goto case 20;
                case 20:
                    if (!this.PreProgressInc(s, ctx, 21)) {
                        return Microsoft.XLANGs.Core.StopConditions.Paused;
                    }
                    // Start of the approved construct at location 12; the rejected construct uses
                    // location 14 in case 24.
                    this.Tracker.FireEvent(ProcessPO.__eventLocations[12], ProcessPO.__eventData[4], _stateMgrs[1].TrackDataStream);
                    if (this.IsDebugged) {
                        return Microsoft.XLANGs.Core.StopConditions.InBreakpoint;
                    }
                    goto case 21;
                case 21:
                    // Approved branch: the new POOut is filled from POMsg with CopyFrom, then the
                    // POStatus property on the new message is set to APPROVED.
                    __messagetype_PurchaseOrderSystem_PO __msg3 = new __messagetype_PurchaseOrderSystem_PO("POOut", _bodyContext1);
                    __msg3.CopyFrom(_bodyContext1.__POMsg);
                    Microsoft.XLANGs.Core.Service.RootService.CommitStateManager.UserCodeCalled = true;
                    __msg3.SetPropertyValue(typeof(PurchaseOrderSystem.PropertySchema.POStatus), "APPROVED");
                    Microsoft.XLANGs.Core.Service.RootService.CommitStateManager.UserCodeCalled = true;
                    // Releases any earlier POOut before the new message takes its place, so only
                    // one POOut is referenced at a time.
                    if ((_bodyContext1.__POOut != null)) {
                        ctx.UnrefMessage(_bodyContext1.__POOut);
                    }
                    _bodyContext1.__POOut = __msg3;
                    ctx.RefMessage(_bodyContext1.__POOut);
                    // Passes false to ConstructionCompleteEvent, as the rejected branch also does.
                    _bodyContext1.__POOut.ConstructionCompleteEvent(false);
                    if (!this.PostProgressInc(s, ctx, 22)) {
                        return Microsoft.XLANGs.Core.StopConditions.Paused;
                    }
                    goto case 22;
                case 22:
                    if (!this.PreProgressInc(s, ctx, 23)) {
                        return Microsoft.XLANGs.Core.StopConditions.Paused;
                    }
                    EventData __event3 = new EventData(Operation.End | Operation.Construct);
                    __event3.Messages.Add(_bodyContext1.__POOut);
                    this.Tracker.FireEvent(ProcessPO.__eventLocations[13], __event3, _stateMgrs[1].TrackDataStream);
                    if (this.IsDebugged) {
                        return Microsoft.XLANGs.Core.StopConditions.InBreakpoint;
                    }
                    goto case 23;
                case 23:
                    // End of the approved branch: it jumps over the rejected cases 24 to 26
                    // straight to case 27, where both branches meet.
                    if (!this.PostProgressInc(s, ctx, 27)) {
                        return Microsoft.XLANGs.Core.StopConditions.Paused;
                    }
                    goto case 27;
                case 24:
                    if (!this.PreProgressInc(s, ctx, 25)) {
                        return Microsoft.XLANGs.Core.StopConditions.Paused;
                    }
                    this.Tracker.FireEvent(ProcessPO.__eventLocations[14], ProcessPO.__eventData[4], _stateMgrs[1].TrackDataStream);
                    if (this.IsDebugged) {
                        return Microsoft.XLANGs.Core.StopConditions.InBreakpoint;
                    }
                    goto case 25;
                case 25:
                    // Rejected branch: the same steps as case 21, except that POStatus is set to
                    // REJECTED.
                    __messagetype_PurchaseOrderSystem_PO __msg4 = new __messagetype_PurchaseOrderSystem_PO("POOut", _bodyContext1);
                    __msg4.CopyFrom(_bodyContext1.__POMsg);
                    Microsoft.XLANGs.Core.Service.RootService.CommitStateManager.UserCodeCalled = true;
                    __msg4.SetPropertyValue(typeof(PurchaseOrderSystem.PropertySchema.POStatus), "REJECTED");
                    Microsoft.XLANGs.Core.Service.RootService.CommitStateManager.UserCodeCalled = true;
                    if ((_bodyContext1.__POOut != null)) {
                        ctx.UnrefMessage(_bodyContext1.__POOut);
                    }
                    _bodyContext1.__POOut = __msg4;
                    ctx.RefMessage(_bodyContext1.__POOut);
                    _bodyContext1.__POOut.ConstructionCompleteEvent(false);
                    if (!this.PostProgressInc(s, ctx, 26)) {
                        return Microsoft.XLANGs.Core.StopConditions.Paused;
                    }
                    goto case 26;
                case 26:
                    if (!this.PreProgressInc(s, ctx, 27)) {
                        return Microsoft.XLANGs.Core.StopConditions.Paused;
                    }
                    EventData __event4 = new EventData(Operation.End | Operation.Construct);
                    __event4.Messages.Add(_bodyContext1.__POOut);
                    this.Tracker.FireEvent(ProcessPO.__eventLocations[15], __event4, _stateMgrs[1].TrackDataStream);
                    if (this.IsDebugged) {
                        return Microsoft.XLANGs.Core.StopConditions.InBreakpoint;
                    }
                    goto case 27;
                case 27:
                    if (!this.PreProgressInc(s, ctx, 28)) {
                        return Microsoft.XLANGs.Core.StopConditions.Paused;
                    }
                    // Both branches meet here. POMsg is no longer needed once POOut exists, so it
                    // is released before the decision's end event at location 16 with End|If.
                    if ((((_bodyContext1 != null) 
                                && (_bodyContext1.__POMsg != null))))
                    {
                        ctx.UnrefMessage(_bodyContext1.__POMsg);
                        _bodyContext1.__POMsg = null;
                    }
                    this.Tracker.FireEvent(ProcessPO.__eventLocations[16], ProcessPO.__eventData[7], _stateMgrs[1].TrackDataStream);
                    if (this.IsDebugged) {
                        return Microsoft.XLANGs.Core.StopConditions.InBreakpoint;
                    }
                    goto case 28;
                case 28:
                    if (!this.PreProgressInc(s, ctx, 29)) {
                        return Microsoft.XLANGs.Core.StopConditions.Paused;
                    }
                    // Start of the final log step at location 17; its end fires at location 18 in
                    // case 30.
                    this.Tracker.FireEvent(ProcessPO.__eventLocations[17], ProcessPO.__eventData[2], _stateMgrs[1].TrackDataStream);
                    if (this.IsDebugged) {
                        return Microsoft.XLANGs.Core.StopConditions.InBreakpoint;
                    }
                    goto case 29;
                case 29:
                    // Builds the log text from POOut's PONum and POStatus through
                    // Convert.ToString. For example, an approved PO numbered 123 gives "PO: 123
                    // has been APPROVED.".
                    System.Diagnostics.EventLog.WriteEntry("PurchaseOrderSystem - PO", ((("PO: " + System.Convert.ToString(_bodyContext1.__POOut.GetPropertyValueThrows(typeof(PurchaseOrderSystem.PropertySchema.PONum)))) 
                                + (" has been " + System.Convert.ToString(_bodyContext1.__POOut.GetPropertyValueThrows(typeof(PurchaseOrderSystem.PropertySchema.POStatus))))) 
                                + "."));
                    Microsoft.XLANGs.Core.Service.RootService.CommitStateManager.UserCodeCalled = true;
                    if (!this.PostProgressInc(s, ctx, 30)) {
                        return Microsoft.XLANGs.Core.StopConditions.Paused;
                    }
                    goto case 30;
                case 30:
                    if (!this.PreProgressInc(s, ctx, 31)) {
                        return Microsoft.XLANGs.Core.StopConditions.Paused;
                    }
                    this.Tracker.FireEvent(ProcessPO.__eventLocations[18], ProcessPO.__eventData[3], _stateMgrs[1].TrackDataStream);
                    if (this.IsDebugged) {
                        return Microsoft.XLANGs.Core.StopConditions.InBreakpoint;
                    }
                    goto case 31;
                case 31:
                    if (!this.PreProgressInc(s, ctx, 32)) {
                        return Microsoft.XLANGs.Core.StopConditions.Paused;
                    }
                    this.Tracker.FireEvent(ProcessPO.__eventLocations[19], ProcessPO.__eventData[5], _stateMgrs[1].TrackDataStream);
                    if (this.IsDebugged) {
                        return Microsoft.XLANGs.Core.StopConditions.InBreakpoint;
                    }
                    goto case 32;
                case 32:
                    // As before the acknowledgement send, the body scope must be ready for a
                    // pending commit; otherwise the segment returns Blocked and retries this case.
                    if (!_bodyContext1.PrepareToPendingCommit(s)) {
                        return Microsoft.XLANGs.Core.StopConditions.Blocked;
                    }
                    if (!this.PostProgressInc(s, ctx, 33)) {
                        return Microsoft.XLANGs.Core.StopConditions.Paused;
                    }
                    goto case 33;
                case 33:
                    if (!this.PreProgressInc(s, ctx, 34)) {
                        return Microsoft.XLANGs.Core.StopConditions.Paused;
                    }
                    // Sends POOut with ActivityFlags.NextActivityPersists, where the
                    // acknowledgement send passed None, then closes POOutPort and sets it to null.
                    POOutPort.SendMessage(0, _bodyContext1.__POOut, null, null, _bodyContext1, s, Microsoft.XLANGs.Core.ActivityFlags.NextActivityPersists);
                    if ((POOutPort != null)) {
                        POOutPort.Close(_bodyContext1, s);
                        POOutPort = null;
                    }
                    // Same stop check as after the acknowledgement: OutgoingRqst is returned only
                    // when the caller asked for it, and otherwise execution goes on to case 34.
                    if (((stopOn & StopConditions.OutgoingRqst) 
                                == 0)) {
                        goto case 34;
                    }
                    else {
                        return StopConditions.OutgoingRqst;
                    }
                case 34:
                    if (!this.PreProgressInc(s, ctx, 35)) {
                        return Microsoft.XLANGs.Core.StopConditions.Paused;
                    }
                    // The tracking event lists POOut before it is released. Once it is cleared,
                    // none of the three message variables in the body context is still referenced.
                    EventData __event5 = new EventData(Operation.End | Operation.Send);
                    __event5.Messages.Add(_bodyContext1.__POOut);
                    __event5.PortName = "POOutPort";
                    this.Tracker.FireEvent(ProcessPO.__eventLocations[20], __event5, _stateMgrs[1].TrackDataStream);
                    if ((((_bodyContext1 != null) 
                                && (_bodyContext1.__POOut != null))))
                    {
                        ctx.UnrefMessage(_bodyContext1.__POOut);
                        _bodyContext1.__POOut = null;
                    }
                    if (this.IsDebugged) {
                        return Microsoft.XLANGs.Core.StopConditions.InBreakpoint;
                    }
                    goto case 35;
                case 35:
                    if (!this.PreProgressInc(s, ctx, 36)) {
                        return Microsoft.XLANGs.Core.StopConditions.Paused;
                    }
                    // End of the body at location 21 with End|Body, the last tracking event this
                    // segment fires.
                    this.Tracker.FireEvent(ProcessPO.__eventLocations[21], ProcessPO.__eventData[8], _stateMgrs[1].TrackDataStream);
                    if (this.IsDebugged) {
                        return Microsoft.XLANGs.Core.StopConditions.InBreakpoint;
                    }
                    goto case 36;
                case 36:
                    // Cleanup of the body scope must succeed before it commits; otherwise the
                    // segment returns Blocked and retries this case.
                    if (!_bodyContext1.CleanupAndPrepareToCommit(s)) {
                        return Microsoft.XLANGs.Core.StopConditions.Blocked;
                    }
                    if (!this.PostProgressInc(s, ctx, 37)) {
                        return Microsoft.XLANGs.Core.StopConditions.Paused;
                    }
                    goto case 37;
                case 37:
                    if (!this.PreProgressInc(s, ctx, 38)) {
                        return Microsoft.XLANGs.Core.StopConditions.Paused;
                    }
                    // Commits the body scope; case 38 then ends the segment without another
                    // progress call.
                    _bodyContext1.OnCommit();
                    goto case 38;
                case 38:
                    // Marks segment1 done and tells segment0 that its predecessor has finished.
                    // segment0, which blocked after StartContext, can then go on to its cleanup
                    // and commit in cases 3 and 4.
                    s.SegmentDone();
                    _segments[0].PredecessorDone(this);
                    break;
            }
            // Reached only through the break at the end of case 38; every other exit from the
            // switch returns earlier with Paused, Blocked, InBreakpoint or OutgoingRqst.
            return StopConditions.Completed;
        }
    }
}
