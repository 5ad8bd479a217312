using System;
using System.Globalization;
using SuperMap.IS.WebControls;
using Xunit;

namespace Tests.P037_SuperMapISWebControls
{
    public class MapServerConverterTests
    {
        [Fact]
        public void MarkupFormOfTheMapServerIsReadAndWrittenAsAddressAndPort()
        {
            var converter = new MapServerConverter();

            var server = (MapServer)converter.ConvertFrom(null, CultureInfo.InvariantCulture, "127.0.0.1,8600");

            Assert.Equal("127.0.0.1", server.Address);
            Assert.Equal(8600, server.Port);
            Assert.Equal("127.0.0.1,8600", converter.ConvertTo(null, CultureInfo.InvariantCulture, server, typeof(string)));
            ArgumentException error = Assert.Throws<ArgumentException>(() => converter.ConvertFrom(null, CultureInfo.InvariantCulture, "127.0.0.1"));
            Assert.StartsWith("Map server converter: invalid map server", error.Message);
        }
    }
}
