/*
 * Decides whether a component type may be used by checking a license key. At design time it reads
 * the first line of a license file beside the component's assembly, validates it, saves it in the
 * license context and reports either the trial expiry or the licensee. At run time it validates
 * the key saved in the context instead. The static message helpers build user-facing texts that
 * end in one shared contact suffix.
 */
namespace GeoTrackNET {
    public class SELVOVANGeoTrackLicenseProvider : System.ComponentModel.LicFileLicenseProvider {

        /// <summary>
        /// Public RSA key in XML key-value form, holding a base64 modulus and exponent.
        /// </summary>
        private static string m_PublicKey = "<RSAKeyValue><Modulus>2y4uqDbmGUEH7i3uOP5MKrxX4790DJibdsjgEyeSx1+l5OdYhUIbrJqBqvh5MPseQNCm3VAv6Tzzuv0myolRSxX8RlFOid/M6UobIbItSEi0I/VCXGDwvSsI/QaBXhswsBJe7+0dmGir2KZ0M+oNO78moJ46j1ie7khwEAf3P8c=</Modulus><Exponent>AQAB</Exponent></RSAKeyValue>";

        public override System.ComponentModel.License GetLicense(System.ComponentModel.LicenseContext context, System.Type type, object instance, [System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.U1)] bool allowExceptions){
			string s;
			string filePath = null;
			s = null;
			try {
				// With no context there is nothing to read a saved key from, so the license is
				// refused.
				if (context == null){
					if (allowExceptions)
						throw new System.ComponentModel.LicenseException(type, instance, SELVOVANGeoTrackLicenseProvider.InvalidLicenseMessage());
					return null;
				}
				if (context.UsageMode == System.ComponentModel.LicenseUsageMode.Designtime){
					// A designer's type resolution service can report where the assembly really
					// lives. The module's own file path is the fallback when no service or path is
					// available.
					System.ComponentModel.Design.ITypeResolutionService typeResolutionService = (System.ComponentModel.Design.ITypeResolutionService) context.GetService(typeof (System.ComponentModel.Design.ITypeResolutionService));
					if (typeResolutionService != null)
						filePath = typeResolutionService.GetPathOfAssembly(type.Assembly.GetName());
					if (filePath == null)
						filePath = type.Module.FullyQualifiedName;
					string directoryName = System.IO.Path.GetDirectoryName(filePath);
					// The file name is fixed and joined with a backslash, so an assembly in C:\Lib
					// gives C:\Lib\GeoTrackNET.lic.
					string path = string.Format("{0}\\GeoTrackNET.lic", (object)directoryName, (object)type.FullName);
					if (System.IO.File.Exists(path)){
						System.IO.StreamReader streamReader = new System.IO.StreamReader((System.IO.Stream) new System.IO.FileStream(path, System.IO.FileMode.Open, System.IO.FileAccess.Read, System.IO.FileShare.Read));
						// Only the first line is taken as the key. If the file is missing, s stays
						// null and IsKeyValid judges that null.
						s = streamReader.ReadLine();
						streamReader.Close();
					}
					if (IsKeyValid(s, type)){
						SELVOVANGeoTrackDesigntimeLicense trackDesigntimeLicense = new SELVOVANGeoTrackDesigntimeLicense(this, s);
						if (trackDesigntimeLicense != null){
							// Saving the key here is what lets the run-time branch find it later
							// through GetSavedLicenseKey.
							context.SetSavedLicenseKey(type, trackDesigntimeLicense.LicenseKey);
						}
						string text = string.Format("GeoTrack .NET version {1}.{2}", (object)trackDesigntimeLicense.Product, trackDesigntimeLicense.ProductVersion.Major.ToString(), trackDesigntimeLicense.ProductVersion.Minor.ToString());
						// The licensee "unregistered" marks a trial. Its dialog appears only in
						// interactive sessions, so non-interactive builds are not blocked.
						if (trackDesigntimeLicense.Licensee.Equals("unregistered")){
							if (System.Windows.Forms.SystemInformation.UserInteractive)
								System.Windows.Forms.MessageBox.Show(string.Format("{0} trial license expires {1}.", (object)text, (object)trackDesigntimeLicense.Expires.ToString()), "Design-time License Check", System.Windows.Forms.MessageBoxButtons.OK, System.Windows.Forms.MessageBoxIcon.Asterisk);
						} else {
							System.Console.WriteLine(string.Format("{0} licensed to {1}. Authentication Code: {2}", (object)text, (object)trackDesigntimeLicense.Licensee, (object)trackDesigntimeLicense.AuthorizationCode));
						}
						return trackDesigntimeLicense;
					}
					if (allowExceptions)
						throw new System.ComponentModel.LicenseException(type, instance, SELVOVANGeoTrackLicenseProvider.InvalidLicenseMessage());
				} else {
					// At run time no file is read, and only the key saved at design time is
					// checked.
					s = context.GetSavedLicenseKey(type, (System.Reflection.Assembly) null);
					if (IsKeyValid(s, type))
						return new SELVOVANGeoTrackRuntimeLicense(this, s);
					// A LicenseException thrown inside the try is caught below, so the caller gets
					// null after the dialog rather than the exception.
					if (allowExceptions){
						throw new System.ComponentModel.LicenseException(type, instance, SELVOVANGeoTrackLicenseProvider.InvalidLicenseMessage());
					}
				}
				return null;
			} catch (System.Xml.XmlException ex){
				if (System.Windows.Forms.SystemInformation.UserInteractive)
					System.Windows.Forms.MessageBox.Show(ex.Message, "License XML Exception", System.Windows.Forms.MessageBoxButtons.OK, System.Windows.Forms.MessageBoxIcon.Hand);
				return null;
			} catch (System.ComponentModel.LicenseException ex){
				if (System.Windows.Forms.SystemInformation.UserInteractive)
					System.Windows.Forms.MessageBox.Show(ex.Message, "License Exception", System.Windows.Forms.MessageBoxButtons.OK, System.Windows.Forms.MessageBoxIcon.Hand);
				return null;
			}
		}

        internal static string InvalidLicenseMessage()
        {
            return "Your current version of the GeoTrack library does not have a valid license. " + m_ContactString;
        }
    
    
        internal static string ExpiredLicenseMessage()
        {
            return "The trial period for this version of the GeoTrack library has expired. " + m_ContactString;
        }
    
    
        internal static string NoLicensedComponentMessage()
        {
            return "A licensed BMGGPSDevice is not present in the application. " + m_ContactString;
        }
    
    
        internal static string TrialMessage()
        {
            return "This is a trial version of the GeoTrack library. " + m_ContactString;
        }
    
        /// <summary>
        /// Shared suffix appended by each message helper above.
        /// </summary>
        private static string m_ContactString = "Please contact sales@vendor.example for complete licensing information.";
    }
}
