using System.IO;
using System.Web;
using SuperMap.IS.Ajax;
using Xunit;

namespace Tests.P057_SuperMapIS
{
    public class JsonpTests
    {
        private static IHttpContext Receive(string query, StringWriter output)
        {
            var context = new HttpContext(new HttpRequest("common.ashx", "http://127.0.0.1/common.ashx", query), new HttpResponse(output));
            return JSONPHandler.GetInstance().Receive(context);
        }

        [Fact]
        public void WrapsTheResultInTheNamedCallbackAsAQuotedString()
        {
            var output = new StringWriter();
            Receive("jsonpUserID=one&jsonp=SuperMap.callbacks[3]&method=GetMapNames", output).Write("{\"names\":[\"World\"]}\n");

            Assert.Equal("SuperMap.callbacks[3]( \"{\\\"names\\\":[\\\"World\\\"]}\\n\" );", output.ToString());
        }

        [Fact]
        public void WritesNothingForACallbackThatIsNotAName()
        {
            var output = new StringWriter();
            Receive("jsonpUserID=two&jsonp=alert(1)", output).Write("{}");

            Assert.Equal("", output.ToString());
        }

        [Fact]
        public void JoinsTheSectionsOfALongRequestEveryTime()
        {
            for (int round = 0; round < 2; round++)
            {
                Assert.Null(Receive("jsonpUserID=three&sectionCount=2&sectionIndex=0&jsonp=cb&points=[1,", new StringWriter()));
                IHttpContext joined = Receive("jsonpUserID=three&sectionCount=2&sectionIndex=1&points=2]", new StringWriter());

                Assert.Equal("[1,2]", joined.Request["points"]);
                Assert.Equal("cb", joined.Request["jsonp"]);
            }
        }

        [Fact]
        public void JoinsALongRequestOfFewerSectionsThanTheUsersFirst()
        {
            Assert.Null(Receive("jsonpUserID=four&sectionCount=3&sectionIndex=0&jsonp=cb&points=[1,", new StringWriter()));
            Assert.Null(Receive("jsonpUserID=four&sectionCount=3&sectionIndex=1&points=2,", new StringWriter()));
            Assert.Equal("[1,2,3]", Receive("jsonpUserID=four&sectionCount=3&sectionIndex=2&points=3]", new StringWriter()).Request["points"]);

            Assert.Null(Receive("jsonpUserID=four&sectionCount=2&sectionIndex=0&jsonp=cb&points=[1,", new StringWriter()));
            Assert.Equal("[1,2]", Receive("jsonpUserID=four&sectionCount=2&sectionIndex=1&points=2]", new StringWriter()).Request["points"]);
        }
    }
}
