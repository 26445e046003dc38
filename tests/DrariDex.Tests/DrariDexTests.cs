using System.ComponentModel;
using DrariDex;
using Xunit;

namespace DrariDex.Tests
{
    public class DrariDexTests
    {
        /// <summary>An exception carrying the details that the native engine would have set.</summary>
        private class DetailedException : IxbeVoException
        {
            public DetailedException(string message, string details) : base(message)
            {
                m_details = details;
            }
        }

        [Fact]
        public void TheComponentIsRefusedWithoutAKey()
        {
            // No key ships, so the provider refuses the run-time and the design-time constructor
            // alike. (Mono reports no interactive user, so the provider shows no box first.)
            Assert.Throws<LicenseException>(() => new IxbeVoComponent());
            Assert.Throws<LicenseException>(() => new IxbeVoComponent(new Container()));
            Assert.False(IxbeVoComponent.LicensedTransform);
            Assert.False(IxbeVoComponent.LicensedTranslate);

            // A local code that passes the base provider's prefix check is still no licence.
            IxbeVoComponent.LocalLicense = "DrariDex.IxbeVoComponent is a licensed component.";
            try
            {
                Assert.Throws<LicenseException>(() => new IxbeVoComponent());
            }
            finally
            {
                IxbeVoComponent.LocalLicense = null;
            }
        }

        [Fact]
        public void ExceptionMessagesJoinTheDetails()
        {
            IxbeVoException specific = new DetailedException("Cannot open", "no such file");
            Assert.Equal("Cannot open", specific.Message);
            Assert.Equal("Cannot open: no such file", specific.FullMessage);
            Assert.Equal("Cannot open: no such file", specific.UserMessage);

            // The generic native message gives way to the details.
            IxbeVoException generic = new DetailedException("GeoCalc Exception", "datum not found");
            Assert.Equal("datum not found", generic.Message);
            Assert.Equal("datum not found", generic.FullMessage);
            Assert.Equal("datum not found", generic.UserMessage);

            IxbeVoException bare = new DetailedException("GeoCalc Exception", "");
            Assert.Equal("GeoCalc Exception", bare.Message);
            Assert.Equal("GeoCalc Exception", bare.FullMessage);
            Assert.Equal("Error in accessing file.", new FileAccessException().Message);
        }

        [Fact]
        public void VariantsConvertOnlyWithoutLoss()
        {
            Assert.Equal(2, new Variant(2.0).GetValueAsInteger(-1));
            Assert.Equal(-1, new Variant(2.5).GetValueAsInteger(-1));
            Assert.Equal(0, new Variant(70000).GetValueAsShort());
            Assert.Equal(0u, new Variant(-1).GetValueAsUnsignedInteger());
            Assert.Equal(12.5, new Variant("12.5").GetValueAsDouble());
            Assert.True(new Variant(1).GetValueAsBoolean());
            Assert.False(new Variant(2).GetValueAsBoolean());
            Assert.Equal(7, new Variant("seven").GetValueAsInteger(7));
            Assert.Equal("0.1", new Variant(0.1).GetValueAsString());
            Assert.True(new Variant((string)null).IsNull);
            Assert.Equal(VariantType.VariantType_CharArray, new Variant("").Type);

            ParameterList parameters = new ParameterList();
            parameters.Add("FLCN", 1);
            parameters.Add("FLCN", "0");
            Assert.False(parameters.GetBoolean("FLCN", true));
            Assert.Equal(5, parameters.GetInteger("MISSING", 5));
        }

        [Fact]
        public void LayersSeeTheGeometryInsideAggregates()
        {
            Polyline line = new Polyline();
            line.AddPoint(new Point(1, 2));
            line.AddPoint(new Point(3, 4, 5));
            line.ThreeDimensional = true;
            AggregateLinear track = new AggregateLinear();
            track.AddGeometry(line);
            Feature feature = new Feature();
            feature.Geometry = track;
            VectorLayer layer = new VectorLayer();
            layer.Features.Add(new Feature());
            layer.Features.Add(feature);

            Assert.True(layer.HasGeometries);
            Assert.True(layer.ThreeDimensional);
            Assert.True(layer.HasGeometryType(GeometryType.GeometryType_Polyline));
            Assert.False(layer.HasGeometryType(GeometryType.GeometryType_Point));
            Assert.Equal(1u, layer.Features.GeometryCounts.TotalCount);
        }
    }
}
