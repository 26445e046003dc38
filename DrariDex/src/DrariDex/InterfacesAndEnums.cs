namespace DrariDex
{
    /// <summary>
    /// Marker interfaces of the wrapper classes. The files call no member through them.
    /// </summary>
    public interface IByteStreamable
    {
    }

    public interface ITransformable
    {
    }

    public interface IResolvable
    {
    }

    public interface IVectorizable
    {
    }

    public interface IResampleable
    {
    }

    public interface IGeometryCollection
    {
    }

    /// <summary>
    /// The native IxbeVo engine is not part of this build. Work that only it can do (reading a
    /// raster, shifting a datum, copying a native-only object) throws the exception made here.
    /// </summary>
    internal static class NativeEngine
    {
        internal static IxbeVoException Missing(string work)
        {
            return new IxbeVoException(work + " needs the native IxbeVo engine, which is not part of this build.");
        }
    }

    public delegate void ProgressReportHandler(ProgressReportArgs args);

    public delegate void ColorizerCallbackHandler(object sender, ColorizerCallbackArgs args);

    public enum VariantType
    {
        VariantType_Null,
        VariantType_Boolean,
        VariantType_Byte,
        VariantType_UnsignedByte,
        VariantType_ShortInteger,
        VariantType_UnsignedShortInteger,
        VariantType_Integer,
        VariantType_UnsignedInteger,
        VariantType_Integer64,
        VariantType_UnsignedInteger64,
        VariantType_Float,
        VariantType_Double,
        VariantType_CharArray
    }

    public enum GeometryType
    {
        GeometryType_Point,
        GeometryType_AggregatePoint,
        GeometryType_Polyline,
        GeometryType_Arc,
        GeometryType_AggregateLinear,
        GeometryType_Polygon,
        GeometryType_Ellipse,
        GeometryType_Donut,
        GeometryType_AggregateArea,
        GeometryType_Collection,
        GeometryType_LinearText,
        GeometryType_NonLinearText
    }

    public enum CoordinateSystemType
    {
        CoordinateSystemType_Geodetic,
        CoordinateSystemType_Projected
    }

    public enum LogSeverity
    {
        Failure
    }

    public enum TransformType
    {
    }

    public enum ImageParameter : uint
    {
    }
}
