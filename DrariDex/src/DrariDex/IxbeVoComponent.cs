using System;
using System.ComponentModel;
using System.Windows.Forms;
using System.Runtime.InteropServices;
using IxbeVo;

namespace DrariDex
{
	// A IxbeVoComponent now contains both GeoTransform and GeoTranslate. It will go into the application so that the 
	// IxbeVo.IxbeVoLicense class can check for a valid license (IxbeVo 5.0 and up) and then license the current version of 
	// IxbeVo by enabling the IxbeVo.Initialize and IxbeVo.Terminate methods for a machine driven by a license key that
	// looks similar to our legacy license keys. That way we can keep the concept of version upgrades, expirations dates, etc.
	// and resemble our legacy licensing scheme albeit with a few changes.
	[LicenseProvider(typeof(IxbeVoLicenseProvider))]
	public class IxbeVoComponent : Component
	{
		/// <summary>
		/// These flags are static, so every IxbeVoComponent in the process shares them. Each
		/// license check overwrites them.
		/// </summary>
		static Boolean m_LicensedTransform = false;
		static Boolean m_LicensedTranslate = false;
		static Boolean m_IsTranslateTrial = false;
		static Boolean m_IsTransformTrial = false;

		/// <summary>
		/// The counters start one below m_NagFrequency. On a trial, the first read of TimeToNag
		/// returns true (18 + 1 = 19), and so does every 19th read after it (38, 57, ...).
		/// </summary>
		static Int32 m_CheckTranslateCount = 18;
		static Int32 m_CheckTransformCount = 18;
		static Int32 m_NagFrequency = 19;

		Container components = null;
		License m_License = null;

		// This constructor is used from design-time.
		public IxbeVoComponent(System.ComponentModel.IContainer container)
		{
			// If the check throws, succeeded stays false and the finally disposes the half-built
			// component. An unlicensed component returns early as succeeded, without being added
			// to the container or initialized.
			Boolean succeeded = false;

			try
			{
				DoLicenseCheck();

				if(!LicensedTransform && !LicensedTranslate)
				{
					succeeded = true;					
					return;
				}

				container.Add(this);
				InitializeComponent();
				succeeded = true;
			}
			finally
			{
				if (succeeded == false)
					base.Dispose(true);
			}
		}

		// This constructor is used from run-time.
		public IxbeVoComponent()
		{
			Boolean succeeded = false;

			try
			{
				DoLicenseCheck();

				if(!LicensedTransform && !LicensedTranslate)
				{
					succeeded = true;
					return;
				}

				InitializeComponent();
				succeeded = true;
			}
			finally
			{
				if (succeeded == false)
					base.Dispose(true);
			}
		}

		public static Boolean LicensedTransform
		{
			get 
			{
				return m_LicensedTransform;
			}
		}

		public static Boolean LicensedTranslate
		{
			get 
			{
				return m_LicensedTranslate;
			}
		}

		public static Boolean IsTransformTrial
		{
			get 
			{
				return m_IsTransformTrial;
			}
		}

		public static Boolean IsTranslateTrial
		{
			get 
			{
				return m_IsTranslateTrial;
			}
		}

		/// <summary>
		/// Reading this property advances the counter, so every read counts toward the next
		/// reminder.
		/// </summary>
		public static Boolean TimeToNagTransform
		{
			get
			{
				if (m_IsTransformTrial == true)
				{
					m_CheckTransformCount++;

					if (m_CheckTransformCount % m_NagFrequency == 0)
						return true;
				}

				return false;
			}
		}

		public static Boolean TimeToNagTranslate
		{
			get
			{
				if (m_IsTranslateTrial == true)
				{
					m_CheckTranslateCount++;

					if (m_CheckTranslateCount % m_NagFrequency == 0)
						return true;
				}

				return false;
			}
		}
		/// <summary>
		/// This property can only be set. The run-time license check reads it before the saved key,
		/// so it must be set before a component is constructed.
		/// </summary>
		public static string LocalLicense
		{
			set
			{
				IxbeVoLicense.LocalLicenseCode=value;
			}
		}

		// Private Definitions
		//
		internal static void Nag()
		{			
			// At most one reminder is shown per call. Once the transform reminder is shown, the
			// translate counter is not advanced on that call.
			if(SystemInformation.UserInteractive==true)
			{
				if (IsTransformTrial == true)
				{
					if (TimeToNagTransform == true)
						{
							MessageBox.Show(IxbeVoLicenseProvider.TrialMessageTransform(), "License Check",  MessageBoxButtons.OK,  MessageBoxIcon.Warning);
							return;
						}
				}

				if (IsTranslateTrial == true)
				{
					if (TimeToNagTranslate == true)
						MessageBox.Show(IxbeVoLicenseProvider.TrialMessageTranslate(), "License Check",  MessageBoxButtons.OK,  MessageBoxIcon.Warning);
				}
			}
		}

		// Destructor.
		//
		// We must either release the provided license code by calling Dispose on it
		// or we must not hold a reference to it in the generated destructor. If we hold
		// a reference to a license context, when the reference counts exceeds 0 the
		// garbage collector will never be allowed to release the license.

		// We hold a reference to the license anyway to determine how many products
		// are actually licensed. So, it's safe to release it here.

		private void ReleaseOnDispose()	// Destructor
		{
			// Clearing the field keeps a second Dispose from touching the license again.
			if (m_License != null)
			{
				m_License.Dispose();
				m_License = null;
			}

			if (components != null)
				components.Dispose();
		}

		private void DoLicenseCheck()
		{
			try
			{
				this.m_License = LicenseManager.Validate(typeof(IxbeVoComponent), this);

				// The per-product flags are then taken from which products the license names. A
				// licensee of "unregistered" counts as a trial.
				m_LicensedTranslate = m_LicensedTransform = (this.m_License==null)?(false):(true);
	
				IxbeVoLicense dlic = (IxbeVoLicense)m_License;

				m_LicensedTranslate = (dlic.TranslateProduct == null)?(false):(true);
				m_LicensedTransform = (dlic.TransformProduct == null)?(false):(true);

				m_IsTransformTrial = (dlic.TransformLicensee != null && dlic.TransformLicensee.Equals("unregistered"))?(true):(false);
				m_IsTranslateTrial = (dlic.TranslateLicensee != null && dlic.TranslateLicensee.Equals("unregistered"))?(true):(false);

			}
			catch(LicenseException)
			{
				// Rethrown so that the constructor's finally disposes the component.
				throw;
			}
		}

		// Required method for Designer support - do not modify
		// the contents of this method with the code editor.
		private void InitializeComponent()
		{
			this.components = new System.ComponentModel.Container();
		}

		protected override void Dispose([MarshalAs(UnmanagedType.U1)] bool disposing)
		{
			if( disposing )
			{
				try
				{
					// Nested protect block. We will not need the inner finally
					// to call Dispose since the outer finally to call base.Dispose
					// will do that (due to the true argument in its call!).
					ReleaseOnDispose();
				}
				finally
				{
					base.Dispose(true);
				}
			}
			else
			{
				base.Dispose(false);
			}
		}
	}
}
