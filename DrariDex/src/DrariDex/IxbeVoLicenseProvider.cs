using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.ComponentModel.Design;
using System.IO;
using System.Windows.Forms;

namespace DrariDex
{
	// IxbeVoLicenseProvider
	//
	// We derive our IxbeVoLicenseProvider class from the provided LicFileLicenseProvider class. This
	// saves us from writing a lot of noise we don't need. Our class will allow IxbeVoComponent to function
	// at design-time, run-time, and allows us to override the GetLicense() function when we need to.

	public class IxbeVoLicenseProvider : LicFileLicenseProvider
	{
		static String m_PublicKey = "<RSAKeyValue><Modulus>2y4uqDbmGUEH7i3uOP5MKrxX4790DJibdsjgEyeSx1+l5OdYhUIbrJqBqvh5MPseQNCm3VAv6Tzzuv0myolRSxX8RlFOid/M6UobIbItSEi0I/VCXGDwvSsI/QaBXhswsBJe7+0dmGir2KZ0M+oNO78moJ46j1ie7khwEAf3P8c=</Modulus><Exponent>AQAB</Exponent></RSAKeyValue>";
		static String m_ContactString = "Please contact sales@vendor.example for complete licensing information.";

		// All we wish to do here is override the stock implementation of GetLicense so that we may set up
		// our own contract based upon the notion of a IxbeVo version 5.0 and above license key that looks
		// similar to our previous license keys. This will allow us to resemble the traditional IxbeVo license
		// management system and try to make the transition from IxbeVo 4.x < -- > IxbeVo 5.x as seamless as possible, in theory.

		public override License GetLicense(LicenseContext context, Type type, Object instance, Boolean allowExceptions)
		{
			IxbeVoDesigntimeLicense dsl;
			String key = null;
			String lic = null;

			// SeparateLicenses fills this with the separate keys split out of a combined license
			// code. It is reused for the local code and for the saved key.
			List<String> components = new List<String>();
			
			try
			{
				if(context == null)
				{
					if(allowExceptions)
						throw new LicenseException(type, instance, InvalidLicenseMessage());
				}

				// Development-time.
				if(context.UsageMode == LicenseUsageMode.Designtime)
				{
					String filename = null;
					String rtfilename=null;
					String trfilename;
					String txfilename;
					String lastline;

					// A designer host can give the path of the assembly on disk. Without one, the
					// module's own path is used, so the .lic files are always looked for beside
					// the component's assembly.
					ITypeResolutionService rts = (ITypeResolutionService)context.GetService(typeof(ITypeResolutionService));

					if(rts != null)
						filename = rts.GetPathOfAssembly(type.Assembly.GetName());

					if(filename == null)
						filename = type.Module.FullyQualifiedName;
					
					String folder = Path.GetDirectoryName(filename);

					// Each product has its own .lic file in that folder. Only the first line of
					// each file is read.
					rtfilename = String.Format("{0}\\DrariDex.lic", folder);
					txfilename = String.Format("{0}\\GeoTransformNET.lic", folder);
					trfilename = String.Format("{0}\\GeoTranslateNET.lic", folder);

					
					if(File.Exists(rtfilename))
					{
						lastline = "";

						StreamReader sr = new StreamReader(new FileStream(rtfilename, FileMode.Open, FileAccess.Read, FileShare.Read));

						lastline = sr.ReadLine();
						
						sr.Close();

						// Only lines that pass IsKeyValid are appended, in the order DrariDex,
						// GeoTransformNET, GeoTranslateNET. lic stays null when no file yields a
						// valid key.
						if(this.IsKeyValid(lastline, type))
							lic += lastline;
					}

					if(File.Exists(txfilename))
					{
						lastline = "";

						StreamReader sr = new StreamReader(new FileStream(txfilename, FileMode.Open, FileAccess.Read, FileShare.Read));

						lastline = sr.ReadLine();

						sr.Close();

						if(this.IsKeyValid(lastline, type))
							lic += lastline;
					}

					if(File.Exists(trfilename))
					{
						lastline = "";

						StreamReader sr = new StreamReader(new FileStream(trfilename, FileMode.Open, FileAccess.Read, FileShare.Read));

						lastline = sr.ReadLine();

						sr.Close();

						if(this.IsKeyValid(lastline, type))
							lic += lastline;
					}

					if(lic != null)
					{
						dsl = new IxbeVoDesigntimeLicense(this, lic);

						if(dsl != null)
						{
							// The combined key is saved into the license context so that
							// GetSavedLicenseKey returns it at run time.
							context.SetSavedLicenseKey(type, dsl.LicenseKey);

							if(dsl.TransformProduct != null)
							{
								String ProductDisplayName = String.Format("GeoTransform .NET version {1}.{2}", dsl.TransformProduct, dsl.TransformProductVersion.Major.ToString(), dsl.TransformProductVersion.Minor.ToString());

								// A licensee of "unregistered" marks a trial. The expiry reminder
								// appears only when a user can see a dialog; otherwise the trial
								// is not reported at all.
								if(dsl.TransformLicensee.Equals("unregistered"))
								{
									if(SystemInformation.UserInteractive==true)
									{
										MessageBox.Show(String.Format("{0} trial license expires {1}.", ProductDisplayName, dsl.TransformExpires.ToString()), "Design-time License Check",  MessageBoxButtons.OK,  MessageBoxIcon.Asterisk);
									}
								}

								else
								{
									// Registered licenses are reported on the console, not in a
									// dialog.
									Console.WriteLine(String.Format("{0} licensed to {1}. Authentication Code: {2}", ProductDisplayName, dsl.TransformLicensee, dsl.TransformAuthorizationCode));
								}
							}

							if(dsl.TranslateProduct != null)
							{
								String ProductDisplayName = String.Format("GeoTranslate .NET version {1}.{2}", dsl.TranslateProduct, dsl.TranslateProductVersion.Major.ToString(), dsl.TranslateProductVersion.Minor.ToString());

								if(dsl.TranslateLicensee.Equals("unregistered"))
								{
									if(SystemInformation.UserInteractive==true)
									{
										MessageBox.Show(String.Format("{0} trial license expires {1}.", ProductDisplayName, dsl.TranslateExpires.ToString()), "Design-time License Check",  MessageBoxButtons.OK,  MessageBoxIcon.Asterisk);
									}
								}
								else
								{
									Console.WriteLine(String.Format("{0} licensed to {1}. Authentication Code: {2}", ProductDisplayName, dsl.TranslateLicensee, dsl.TranslateAuthorizationCode));
								}
							}

							return dsl;
						}
					}

					else if(allowExceptions)
					{
						throw new LicenseException(type, instance, InvalidLicenseMessage());
					}					
				}

				// Run-time.
				else
				{
					// Run time reads the key saved at design time. A local code set through
					// IxbeVoComponent.LocalLicense is tried before it.
					key = context.GetSavedLicenseKey(type, null);

					//try to load local license code first

					if(IxbeVoLicense.LocalLicenseCode!=null && IxbeVoLicense.LocalLicenseCode.Length>0)
					{
						// A combined code passes when any one of its keys is valid, and the whole
						// code is kept in the license. If the local code is set but none of its
						// keys is valid, null is returned and the saved key is never consulted.
						if(IxbeVoLicense.SeparateLicenses(IxbeVoLicense.LocalLicenseCode, components))
						{
							for (Int32 i = 0; i < components.Count; i++)
							{
								if(IsKeyValid(components[i], type))
								{
									return new IxbeVoRuntimeLicense(this, IxbeVoLicense.LocalLicenseCode);
								}
							}
						}
						else
						{
							if(IsKeyValid(IxbeVoLicense.LocalLicenseCode, type))
							{
								return new IxbeVoRuntimeLicense(this, IxbeVoLicense.LocalLicenseCode);
							}
						}

						return null;
					}

					// When the saved key splits but none of its parts is valid, this throws
					// whatever allowExceptions says.
					if(IxbeVoLicense.SeparateLicenses(key, components))
					{
						for (Int32 i = 0; i < components.Count; i++)
						{
							if(IsKeyValid(components[i], type))
							{
								return new IxbeVoRuntimeLicense(this, key);
							}
						}
						throw new LicenseException(type, instance, InvalidLicenseMessage());
					}
					if(allowExceptions)
					{
						throw new LicenseException(type, instance, InvalidLicenseMessage());
					}

				}
			}
			catch(System.Xml.XmlException e)
			{
				if(SystemInformation.UserInteractive==true)
				{
					MessageBox.Show(e.Message, "License XML Exception", MessageBoxButtons.OK, MessageBoxIcon.Error);
				}
			}
			catch(LicenseException e)
			{
				if(SystemInformation.UserInteractive==true)
				{
					MessageBox.Show(e.Message, "License Exception", MessageBoxButtons.OK, MessageBoxIcon.Error);
				}
			}

			// Both catch blocks fall through to here, so a LicenseException thrown above reaches
			// the caller only as a null license.
			return null;  			
		}

		/// <summary>
		/// Every message text ends with the same contact string.
		/// </summary>
		internal static String InvalidLicenseMessage()
		{
			return("Your current version of the IxbeVo library does not have a valid license. " + m_ContactString);
		}

		internal static String ExpiredLicenseMessage()
		{
			return("The trial period for this version of the IxbeVo library has expired. " + m_ContactString);
		}

		internal static String NoLicensedComponentMessage()
		{
			return("A licensed IxbeVoComponent is not present in the application. " + m_ContactString);
		}

		internal static String TrialMessageTransform()
		{
			return("This is a trial version of the GeoTransform library. " + m_ContactString);
		}

		internal static String TrialMessageTranslate()
		{
			return("This is a trial version of the GeoTranslate library. " + m_ContactString);
		}
	}
}
