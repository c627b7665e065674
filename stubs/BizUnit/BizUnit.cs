// Stand-in for BizUnit: reads a test case file and runs its setup, execution and cleanup steps, each a
// <TestStep typeName="..."> element. Only the file steps that the shipped test cases use are here.
// Off Windows, a drive path such as C:\PurchaseOrderSystem\In is read as $BIZUNIT_ROOT/PurchaseOrderSystem/In.
namespace Microsoft.Services.BizTalkApplicationFramework.BizUnit
{
    using System;
    using System.IO;
    using System.Linq;
    using System.Threading;
    using System.Xml;

    public class BizUnit
    {
        public enum TestGroupPhase { Unspecified }

        readonly XmlDocument _testCase = new XmlDocument();

        public BizUnit(string testCasePath) : this(testCasePath, TestGroupPhase.Unspecified) { }

        public BizUnit(string testCasePath, TestGroupPhase phase)
        {
            _testCase.Load(LocalPath(testCasePath));
        }

        // Throws with the reason of the first step that fails; the cleanup steps run all the same.
        public void RunTest()
        {
            try
            {
                RunSteps("TestSetup");
                RunSteps("TestExecution");
            }
            finally
            {
                RunSteps("TestCleanup");
            }
        }

        void RunSteps(string phase)
        {
            foreach (XmlElement step in _testCase.DocumentElement.SelectNodes(phase + "/TestStep"))
            {
                string typeName = step.GetAttribute("typeName");
                string directory = LocalPath(Value(step, "Directory"));
                switch (typeName)
                {
                    // Empties a folder of the files that match SearchPattern.
                    case "FileDeleteMultipleStep":
                        foreach (string file in Directory.GetFiles(directory, Value(step, "SearchPattern")))
                            File.Delete(file);
                        break;
                    // Puts SourcePath at CreationPath whole: written beside it under another extension, then moved in.
                    case "FileCreateStep":
                        string creationPath = LocalPath(Value(step, "CreationPath"));
                        string partPath = Path.ChangeExtension(creationPath, ".part");
                        File.Copy(LocalPath(Value(step, "SourcePath")), partPath, true);
                        File.Move(partPath, creationPath);
                        break;
                    // Waits up to Timeout ms for a file in the folder, checks the value that each XPathValidation
                    // query selects in it, then deletes it.
                    case "FileValidateStep":
                        string received = WaitForFile(step, directory);
                        if (received == null)
                            throw new InvalidOperationException(string.Format("{0}: no {1} file came into {2} within {3} ms", typeName, Value(step, "SearchPattern"), directory, Value(step, "Timeout")));
                        XmlDocument document = new XmlDocument();
                        document.Load(received);
                        foreach (XmlElement validation in step.SelectNodes("XPathValidation"))
                        {
                            XmlNode node = document.SelectSingleNode(validation.GetAttribute("query"));
                            string value = node == null ? "(nothing)" : node.InnerText;
                            if (value != validation.InnerText)
                                throw new InvalidOperationException(string.Format("{0}: {1} in {2} is '{3}', expected '{4}'", typeName, validation.GetAttribute("query"), received, value, validation.InnerText));
                        }
                        File.Delete(received);
                        break;
                    // Fails when a file comes into the folder within Timeout ms.
                    case "FileAbsentStep":
                        string unexpected = WaitForFile(step, directory);
                        if (unexpected != null)
                            throw new InvalidOperationException(string.Format("{0}: {1} came into {2}", typeName, unexpected, directory));
                        break;
                    default:
                        throw new InvalidOperationException("unknown test step " + typeName);
                }
            }
        }

        static string WaitForFile(XmlElement step, string directory)
        {
            DateTime deadline = DateTime.Now.AddMilliseconds(int.Parse(Value(step, "Timeout")));
            do
            {
                string file = Directory.GetFiles(directory, Value(step, "SearchPattern")).FirstOrDefault();
                if (file != null)
                    return file;
                Thread.Sleep(100);
            } while (DateTime.Now < deadline);
            return null;
        }

        static string Value(XmlElement step, string name)
        {
            XmlNode node = step.SelectSingleNode(name);
            return node == null ? null : node.InnerText;
        }

        static string LocalPath(string path)
        {
            if (path == null || Path.DirectorySeparatorChar == '\\' || path.Length < 2 || path[1] != ':')
                return path;
            return Environment.GetEnvironmentVariable("BIZUNIT_ROOT") + path.Substring(2).Replace('\\', '/');
        }
    }
}
