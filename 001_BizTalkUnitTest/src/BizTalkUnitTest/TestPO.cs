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
	}
}
