/*
 * NUnit fixture that drives BizUnit test cases, each defined in an XML file, against a purchase
 * order system. The fixture setup runs a setup case once before any test, and each test then runs
 * its own case. The two-part test first writes a PO into the In folder in two halves with a pause
 * between, then runs its case.
 */
using System;
using System.IO;
using System.Threading;
using Microsoft.Services.BizTalkApplicationFramework.BizUnit;
using NUnit.Framework;

namespace BizTalkUnitTest
{
	[TestFixture]
	public class TestPO
	{
		[TestFixtureSetUp]
		public void Setup()
		{
			BizUnit bizUnit = new BizUnit(@"C:\PurchaseOrderSystem\TestCases\Test_Setup.xml", BizUnit.TestGroupPhase.Unspecified);		
			
			bizUnit.RunTest();
		}
		
	[Test]
		public void ValidatePO_Rejected()
		{
			BizUnit bizUnit;

			bizUnit = new BizUnit(@"C:\PurchaseOrderSystem\TestCases\Test_1_POSystem.xml");
			
			bizUnit.RunTest();
		}
		
		[Test]
		public void ValidatePO_Approved()
		{
			BizUnit bizUnit;

			bizUnit = new BizUnit(@"C:\PurchaseOrderSystem\TestCases\Test_2_POSystem.xml");
			
			bizUnit.RunTest();
		}		
		
		[Test]
		public void ValidatePO_WithoutAmount()
		{
			BizUnit bizUnit;

			bizUnit = new BizUnit(@"C:\PurchaseOrderSystem\TestCases\Test_3_POSystem.xml");
			
			bizUnit.RunTest();
		}
		
		[Test]
		public void ValidatePO_WrittenInTwoParts()
		{
			BizUnit bizUnit;
			// The PO comes into In half at a time, as a slow writer puts it, and is taken once it is whole.
			string root = Environment.GetEnvironmentVariable("BIZUNIT_ROOT") + "/PurchaseOrderSystem/";
			byte[] po = File.ReadAllBytes(root + "TestCases/PO_Approved.xml");
			using (FileStream file = File.Create(root + "In/PO_TwoParts.xml"))
			{
				file.Write(po, 0, po.Length / 2);
				// Flushing makes the first half visible on disk during the pause, not held in the
				// stream's buffer.
				file.Flush();
				Thread.Sleep(1500);
				// The second length covers any odd byte: a 1001-byte file is written as 500 then
				// 501.
				file.Write(po, po.Length / 2, po.Length - po.Length / 2);
			}

			// This case runs only after the using block has closed the file.
			bizUnit = new BizUnit(@"C:\PurchaseOrderSystem\TestCases\Test_4_POSystem.xml");
			
			bizUnit.RunTest();
		}
	}
}
