/*
 * Turns a license key made of one or more concatenated license XML elements into per-product
 * fields, and wraps disposable native coordinate-transform state and a repository.
 * SeparateLicenses cuts the raw key into one string per closing license tag. The IxbeVoLicense
 * constructor loads each piece as XML and fills either the Transform or the Translate field set,
 * depending on the product text. The design-time and runtime subclasses add only dispose chaining.
 * CoordinateTransformSettings frees its native pointer through Smite on both Dispose paths, while
 * CoordinateSystemRepository forwards its short overloads with option 0 to GeoTIFF methods that
 * throw.
 */
namespace DrariDex
{
/// <summary>
/// The only constructor is protected, so instances come only from subclasses; disposing runs
/// OnDispose, which is empty here.
/// </summary>
public class UnitFactory : System.IDisposable
{
    protected UnitFactory()
    {
    }
    private void OnDispose()
    {
    }

    /// <summary>
    /// The disposing flag is true only when called from the public Dispose; the false path does
    /// nothing in this class. MarshalAs U1 marshals the bool as a single byte.
    /// </summary>
    protected virtual void Dispose([System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.U1)]bool disposing)
    {
        if (disposing)
        {
            OnDispose();
        }
    }

    public void Dispose()
    {
        Dispose(true);
        // Tells the runtime not to run a finalizer for this object, because cleanup has already
        // run.
        System.GC.SuppressFinalize(this);
    }
}
/// <summary>
/// Keeps two parallel field sets, one for a product whose name contains "Transform" and one for
/// "Translate". A field that no license piece sets keeps its default: null for strings and
/// versions, DateTime.MinValue for dates.
/// </summary>
public abstract class IxbeVoLicense : System.ComponentModel.License, System.IDisposable
{
    private IxbeVoLicenseProvider m_Owner;
    private string m_Key;
    private string m_TransformProduct;
    private System.Version m_TransformVersion;
    private string m_TransformLicensee;
    private string m_TransformOrderNumber;
    private string m_TransformAuthCode;
    /// <summary>
    /// Set to DateTime.MaxValue when the expires attribute reads "never"; it stays at its default
    /// if the attribute is absent.
    /// </summary>
    private System.DateTime m_TransformExpires;

    private string m_TranslateProduct;
    private System.Version m_TranslateVersion;
    private string m_TranslateLicensee;
    private string m_TranslateOrderNumber;
    private string m_TranslateAuthCode;
    private System.DateTime m_TranslateExpires;
    /// <summary>
    /// Static, so it is shared by every license instance and read and written only through
    /// LocalLicenseCode.
    /// </summary>
    private static string m_LocalLicense;

    private void OnDispose()
    {
    }

    /// <summary>
    /// Returns the whole raw key as passed to the constructor, with all concatenated license
    /// elements, not one separated piece.
    /// </summary>
    public override string LicenseKey
    {
        get
        {
            return m_Key;
        }
    }

    public string TransformProduct
    {
        get
        {
            return m_TransformProduct;
        }
    }

    public string TranslateProduct
    {
        get
        {
            return m_TranslateProduct;
        }
    }

    public System.Version TransformProductVersion
    {
        get
        {
            return m_TransformVersion;
        }
    }

    public System.Version TranslateProductVersion
    {
        get
        {
            return m_TranslateVersion;
        }
    }

    public string TransformLicensee
    {
        get
        {
            return m_TransformLicensee;
        }
    }

    public string TranslateLicensee
    {
        get
        {
            return m_TranslateLicensee;
        }
    }

    public string TransformOrderNumber
    {
        get
        {
            return m_TransformOrderNumber;
        }
    }

    public string TranslateOrderNumber
    {
        get
        {
            return m_TranslateOrderNumber;
        }
    }

    public string TransformAuthorizationCode
    {
        get
        {
            return m_TransformAuthCode;
        }
    }

    public string TranslateAuthorizationCode
    {
        get
        {
            return m_TranslateAuthCode;
        }
    }

    public System.DateTime TransformExpires
    {
        get
        {
            return m_TransformExpires;
        }
    }

    public System.DateTime TranslateExpires
    {
        get
        {
            return m_TranslateExpires;
        }
    }

    public static string LocalLicenseCode
    {
        get
        {
            return m_LocalLicense;
        }

        set
        {
            m_LocalLicense = value;
        }
    }

    /// <summary>
    /// Returns true when at least one piece was added. A non-null key without the separator is
    /// added whole, even if it is not XML. A null key or a null list leaves the list untouched and
    /// returns false.
    /// </summary>
    [return: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.U1)]
    public static bool SeparateLicenses(string key, System.Collections.Generic.ICollection<string> lst)
    {
        // Equals the length of "</license>", so each cut keeps the closing tag.
        const int endTagLength = 10;
        bool result = false;

        if (key != null && lst != null)
        {
            if (!key.Contains("</license><license>"))
            {
                lst.Add(key);
                result = true;
            }
            else
            {
                int index;
                // Example: for "<license>A</license><license>B</license>", the index is 10. The
                // first piece is "<license>A</license>" and the remainder "<license>B</license>"
                // again gives 10. The empty remainder then gives -1 and the loop ends. Text after
                // the last closing tag is dropped, and a remainder that starts with the tag (index
                // 0) also stops the loop.
                index = key.IndexOf("</license>");
                if (index > 0)
                {
                    result = true;
                    do
                    {
                        string license;
                        license = key.Substring(0, index + endTagLength);
                        // Removes exactly the piece just taken, so the next search starts at the
                        // following license element.
                        key = key.Remove(0, index + endTagLength);
                        lst.Add(license);
                        index = key.IndexOf("</license>");
                    }
                    while (index > 0);
                }
            }
        }
        return result;
    }

    /// <summary>
    /// Owner and raw key are stored first, then each piece is parsed in order. When several pieces
    /// name the same product family, later pieces overwrite the fields they contain. A malformed
    /// piece makes LoadXml throw, and the exception leaves the constructor.
    /// </summary>
    protected IxbeVoLicense(IxbeVoLicenseProvider owner, string key)
    {
        int l;
        System.Collections.Generic.List<string> lst = new System.Collections.Generic.List<string>();

        m_Owner = owner;
        m_Key = key;

        if (SeparateLicenses(key, lst))
        {
            l = 0;
            // The guarded do-while behaves as a for loop over the pieces and skips the body when
            // the list is empty.
            if (l < lst.Count)
            {
                do
                {
                    System.Xml.XmlDocument xmlDoc = new System.Xml.XmlDocument();
                    xmlDoc.LoadXml(lst[l]);
                    System.Xml.XmlNode node;
                    // Absolute XPath to the text of the product child of the root license element;
                    // if it is missing, the whole piece is ignored.
                    node = xmlDoc.DocumentElement.SelectSingleNode("/child::license/child::product/child::text()");
                    if (node != null)
                    {
                        string productName;
                        productName = node.Value;

                        // Contains is ordinal and case-sensitive, and "Transform" is tested first,
                        // so a name containing both words fills only the Transform fields.
                        if (productName.Contains("Transform"))
                        {
                            m_TransformProduct = productName;

                            System.Xml.XmlNode productVersion;
                            productVersion = xmlDoc.DocumentElement.SelectSingleNode("/child::license/child::product/attribute::version");
                            if (productVersion != null)
                            {
                                // System.Version throws on text that is not two to four
                                // dot-separated numbers, and that exception also aborts the
                                // constructor.
                                m_TransformVersion = new System.Version(productVersion.Value);
                            }

                            System.Xml.XmlNode licensTo;
                            licensTo = xmlDoc.DocumentElement.SelectSingleNode("/child::license/child::licensee/child::text()");
                            if (licensTo != null)
                            {
                                m_TransformLicensee = licensTo.Value;
                            }

                            System.Xml.XmlNode expires;
                            expires = xmlDoc.DocumentElement.SelectSingleNode("/child::license/child::licensee/attribute::expires");
                            if (expires != null)
                            {
                                System.Globalization.DateTimeFormatInfo dfi;
                                System.Globalization.CultureInfo culture;

                                // en-US with user overrides disabled makes parsing independent of
                                // the machine's culture settings, so numeric dates are read month
                                // before day.
                                culture = new System.Globalization.CultureInfo("en-US", false);
                                dfi = culture.DateTimeFormat;
                                // MaxValue is assigned before the check, so an exact,
                                // case-sensitive "never" leaves the license without an expiry. Any
                                // other text must parse, or Convert.ToDateTime throws a
                                // FormatException.
                                m_TransformExpires = System.DateTime.MaxValue;

                                if (!expires.Value.Equals("never"))
                                {
                                    var expDate = System.Convert.ToDateTime(expires.Value, dfi);
                                    m_TransformExpires = expDate;
                                }
                            }

                            System.Xml.XmlNode orderNumber;
                            // The order number is an attribute of the product element, not of
                            // licensee.
                            orderNumber = xmlDoc.DocumentElement.SelectSingleNode("/child::license/child::product/attribute::ordernumber");
                            if (orderNumber != null)
                            {
                                m_TransformOrderNumber = orderNumber.Value;
                            }

                            // Reuses the product node variable; the authcode is a separate child
                            // of the root license element.
                            node = xmlDoc.DocumentElement.SelectSingleNode("/child::license/child::authcode/child::text()");
                            if (node != null)
                            {
                                m_TransformAuthCode = node.Value;
                            }
                        }
                        else
                        {
                            // Mirrors the Transform branch field for field; a product matching
                            // neither word is skipped.
                            if (productName.Contains("Translate"))
                            {
                                m_TranslateProduct = productName;

                                System.Xml.XmlNode productVersion;
                                productVersion = xmlDoc.DocumentElement.SelectSingleNode("/child::license/child::product/attribute::version");
                                if (productVersion != null)
                                {
                                    m_TranslateVersion = new System.Version(productVersion.Value);
                                }

                                System.Xml.XmlNode licensTo;
                                licensTo = xmlDoc.DocumentElement.SelectSingleNode("/child::license/child::licensee/child::text()");
                                if (licensTo != null)
                                {
                                    m_TranslateLicensee = licensTo.Value;
                                }

                                System.Xml.XmlNode expires;
                                expires = xmlDoc.DocumentElement.SelectSingleNode("/child::license/child::licensee/attribute::expires");
                                if (expires != null)
                                {
                                    System.Globalization.DateTimeFormatInfo dfi;
                                    System.Globalization.CultureInfo culture;

                                    culture = new System.Globalization.CultureInfo("en-US", false);
                                    dfi = culture.DateTimeFormat;
                                    m_TranslateExpires = System.DateTime.MaxValue;

                                    if (!expires.Value.Equals("never"))
                                    {
                                        var expDate = System.Convert.ToDateTime(expires.Value, dfi);
                                        m_TranslateExpires = expDate;
                                    }
                                }

                                System.Xml.XmlNode orderNumber;
                                orderNumber = xmlDoc.DocumentElement.SelectSingleNode("/child::license/child::product/attribute::ordernumber");
                                if (orderNumber != null)
                                {
                                    m_TranslateOrderNumber = orderNumber.Value;
                                }

                                node = xmlDoc.DocumentElement.SelectSingleNode("/child::license/child::authcode/child::text()");
                                if (node != null)
                                {
                                    m_TranslateAuthCode = node.Value;
                                }
                            }
                        }
                    }
                    // Advances to the next piece; the while condition ends the loop after the last
                    // one.
                    l = l + 1;
                }
                while (l < lst.Count);
            }
        }
    }
    /// <summary>
    /// Subclasses override this and call back into it, so base cleanup runs after their own.
    /// </summary>
    protected virtual void Dispose([System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.U1)]bool disposing)
    {
        if (disposing)
        {
            OnDispose();
        }
    }

    /// <summary>
    /// Sealed so subclasses customise only Dispose(bool); it overrides the abstract Dispose of
    /// License.
    /// </summary>
    public sealed override void Dispose()
    {
        Dispose(true);
        System.GC.SuppressFinalize(this);
    }
    /// <summary>
    /// Empty, so LocalLicenseCode starts as null until set.
    /// </summary>
    static IxbeVoLicense()
    {
    }
}
public class IxbeVoDesigntimeLicense : IxbeVoLicense
{
    /// <summary>
    /// All parsing happens in the base constructor; this type differs from the runtime license only
    /// by its type.
    /// </summary>
    public IxbeVoDesigntimeLicense(IxbeVoLicenseProvider owner, string key) : base(owner, key)
    {
    }
    private void OnDispose()
    {
    }

    [System.Runtime.ExceptionServices.HandleProcessCorruptedStateExceptions()]
    protected override void Dispose([System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.U1)]bool disposing)
    {
        if (disposing)
        {
            try
            {
                OnDispose();
            }
            finally
            {
                // The finally makes base cleanup run even if OnDispose throws.
                base.Dispose(true);
            }
        }
        else
        {
            // The non-disposing path skips local cleanup and forwards straight to the base class.
            base.Dispose(false);
        }
    }
}
public class IxbeVoRuntimeLicense : IxbeVoLicense
{
    /// <summary>
    /// Same as the design-time license; it exists so callers can tell the two kinds apart by type.
    /// </summary>
    public IxbeVoRuntimeLicense(IxbeVoLicenseProvider owner, string key) : base(owner, key)
    {
    }
    private void OnDispose()
    {
    }

    [System.Runtime.ExceptionServices.HandleProcessCorruptedStateExceptions()]
    protected override void Dispose([System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.U1)]bool disposing)
    {
        if (disposing)
        {
            try
            {
                OnDispose();
            }
            finally
            {
                // As in the design-time license, base cleanup runs even if the local step throws.
                base.Dispose(true);
            }
        }
        else
        {
            base.Dispose(false);
        }
    }
}
/// <summary>
/// Owns one native object through m_Inner and releases it at most once.
/// </summary>
public class CoordinateTransformSettings : System.IDisposable
{
    /// <summary>
    /// A null value means nothing is owned; private protected allows access only from subclasses in
    /// this assembly.
    /// </summary>
    private protected unsafe IxbeVo.aca* m_Inner;
    private void OnDispose()
    {
        Smite();
    }
    private void OnFinalize()
    {
        Smite();
    }
    /// <summary>
    /// Copies the pointer to a local, runs Module1.ipw on it, then passes it to Module1.delete.
    /// Nulling m_Inner afterwards makes a second call a no-op, so calling Dispose twice frees only
    /// once.
    /// </summary>
    protected virtual unsafe void Smite()
    {
        unsafe
        {
            IxbeVo.aca* p;
            IxbeVo.aca* r;
            r = m_Inner;
            if (r != null)
            {
                p = r;
                Module1.ipw(p);
                Module1.delete(p, 24UL);
            }

            m_Inner = null;
            // Keeps this object reachable until the native calls above finish, so it cannot be
            // collected mid-release.
            System.GC.KeepAlive(this);
        }
    }

    [System.Runtime.ExceptionServices.HandleProcessCorruptedStateExceptions]
    protected virtual void Dispose([System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.U1)]bool disposing)
    {
        // Both branches end in Smite, so the native release is the same whether the call comes
        // from Dispose or Dispose(false).
        if (disposing)
        {
            OnDispose();
        }
        else
        {
            OnFinalize();
        }
    }

    public void Dispose()
    {
        Dispose(true);
        System.GC.SuppressFinalize(this);
    }
}
public sealed partial class CoordinateSystemRepository : System.IDisposable
{

    /// <summary>
    /// Each read builds a new repository rather than returning a shared one, so two reads give
    /// distinct objects and each must be disposed separately.
    /// </summary>
    public static CoordinateSystemRepository Instance
    {
        get
        {
            CoordinateSystemRepository coordinateSystemRepository = new CoordinateSystemRepository();
            return coordinateSystemRepository;
        }
    }

    public void Load(string dataSourceFile)
    {
        var dummy = "";
        // The same empty string is passed for all four remaining parameters of the five-argument
        // overload.
        this.Load(dataSourceFile, dummy, dummy, dummy, dummy);
    }

    public CoordinateSystem ReadCoordSysFromGeoTIFFData(ByteArray geoKeyBlock, ByteArray doubleParamBlock, ByteArray asciiParamBlock)
    {
        // Forwards with options 0, so it throws just as the four-argument overload does.
        return this.ReadCoordSysFromGeoTIFFData(geoKeyBlock, doubleParamBlock, asciiParamBlock, 0);
    }
    public void WriteCoordSysToGeoTIFFData(CoordinateSystem coordSys, ref ByteArray geoKeyBlock, ref ByteArray doubleParamBlock, ref ByteArray asciiParamBlock)
    {
        // The ref blocks are passed through unchanged; the call throws before any of them is
        // assigned.
        this.WriteCoordSysToGeoTIFFData(coordSys, ref geoKeyBlock, ref doubleParamBlock, ref asciiParamBlock, 0);
    }
    /// <summary>
    /// GeoTIFF keys describe rasters, which only the native engine reads and writes.
    /// </summary>
    public CoordinateSystem ReadCoordSysFromGeoTIFFData(ByteArray geoKeyBlock, ByteArray doubleParamBlock, ByteArray asciiParamBlock, int options)
    {
        // Always throws the exception returned by NativeEngine.Missing.
        throw NativeEngine.Missing("Reading a coordinate system from GeoTIFF keys");
    }
    public void WriteCoordSysToGeoTIFFData(CoordinateSystem coordSys, ref ByteArray geoKeyBlock, ref ByteArray doubleParamBlock, ref ByteArray asciiParamBlock, int options)
    {
        throw NativeEngine.Missing("Writing a coordinate system as GeoTIFF keys");
    }
    /// <summary>
    /// Private, so Instance is the only way to obtain a repository.
    /// </summary>
    private CoordinateSystemRepository()
    {
    }
    private void OnDispose()
    {
        Smite();
    }
    private void OnFinalize()
    {
        Smite();
    }
    /// <summary>
    /// Empty, so disposing releases nothing beyond suppressing finalization.
    /// </summary>
    private void Smite()
    {
    }

    [System.Runtime.ExceptionServices.HandleProcessCorruptedStateExceptions]
    private void Dispose([System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.U1)] bool disposing)
    {
        if (disposing)
        {
            OnDispose();
        }
        else
        {
            OnFinalize();
        }
    }

    public void Dispose()
    {
        Dispose(true);
        System.GC.SuppressFinalize(this);
    }
}
}
