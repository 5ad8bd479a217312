using SuperMap.IS.GSQLTypes;
using Xunit;
using R = SuperMap.IS.Utility;

namespace Tests.P057_SuperMapIS
{
    public class GsqlTests
    {
        [Fact]
        public void PolygonTextBecomesOneGeometryWithTheRingsPointsInOrder()
        {
            R.Geometry geometry = ParseUtil.parsePolygon("POLYGON((0 0,4 0,4 3),(1 1,2 1))").toGeometry();

            Assert.Equal(R.FeatureType.Polygon, geometry.Feature);
            Assert.Equal(new[] { 0.0, 4, 4, 1, 2 }, System.Array.ConvertAll(geometry.Points, p => p.X));
            Assert.Equal(new[] { 4 }, geometry.Parts);
        }

        [Fact]
        public void APolygonGivenBeforeTheLayerIsTheFirstArgument()
        {
            Operation operation = new GSQLParser("select * from Cities where INTERSECTS(POLYGON((0 0,4 0,4 3)), Cities.GEOMETRY) = 1", "World").Opertion;

            Assert.Equal(new[] { "POLYGON", "GEOMETRY" }, operation.ParamNames);
            Assert.Equal(new[] { 0.0, 4, 4 }, System.Array.ConvertAll(((Polygon)operation.Params[0]).toGeometry().Points, p => p.X));
        }

        [Fact]
        public void AQueryNamesItsLayerWithOrWithoutWhere()
        {
            Assert.Equal(new[] { "CITIES" }, new GSQLParser("select * from Cities", "World").LayerNames);
            Assert.Equal(new[] { "CITIES" }, new GSQLParser("select * from Cities where SmID = 1", "World").LayerNames);
        }

        [Fact]
        public void APlainQueryKeepsItsWhereClauseWholeWithItsWordsAndNumbers()
        {
            GSQL gsql = new GSQL("World", "select * from Cities where Cities.AREA > 0.5 AND POP < 1.5", null);

            Assert.Equal("AREA > 0.5 AND POP < 1.5", gsql.prepareSQLParam(gsql.Parser.WhereClause).Layers[0].WhereClause);
        }

        [Fact]
        public void TextWithoutBracketsGivesNoPolygon()
        {
            Assert.Null(ParseUtil.parsePolygon("POLYGON 0 0,1 1"));
        }
    }
}
