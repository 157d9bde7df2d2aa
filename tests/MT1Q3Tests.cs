/*
 * Runs 003_MT1Q3 and checks that it prints a service contract, including PostMessage and a
 * DataMember-tagged MessageBodyXML, followed by the exact text of src/MessageBody.xml.
 */
using System.IO;
using Xunit;

namespace Tests
{
    public class MT1Q3Tests
    {
        [Fact]
        public void PrintsTheContractThenTheMessageBody()
        {
            var (code, output) = Mono.Run("003_MT1Q3");
            Assert.Equal(0, code);
            string body = File.ReadAllText(Path.Combine(Mono.Root, "003_MT1Q3", "src", "MessageBody.xml")).Replace("\r", "");
            int contract = output.IndexOf("Stream downLoadFile(string filename);");
            Assert.Contains("void PostMessage(Message msg);", output);
            Assert.Matches(@"\[DataMember\]\s*string MessageBodyXML", output);
            // contract > 0 also rejects a missing signature (-1), and the body text must begin
            // after the signature.
            Assert.True(contract > 0 && output.IndexOf(body) > contract, output);
        }
    }
}
