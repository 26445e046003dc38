/*
 * Lets a raw window handle stand in as an IWin32Window, for WinForms calls that take an owner
 * window.
 */
using System;

namespace GeographicTrackerLibrary
{
	public class WindowWrapper : System.Windows.Forms.IWin32Window
	{
		private IntPtr _hwnd;

		public WindowWrapper(IntPtr handle)
		{
			_hwnd = handle;
		}

		public IntPtr Handle
		{
			get
			{
				return _hwnd;
			}
		}
	}

}
