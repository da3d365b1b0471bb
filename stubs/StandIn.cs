// Stand-in for the parts of a Windows host that Mono lacks, compiled into the example and the tests (not
// into the library): the user at the control, through the ctMEdit_User* functions of the stand-in control
// in stubs/ole32.c, and the .NET Framework runtime's support for a COM class's events.
namespace CTMEDITLib.Stubs
{
	using System;
	using System.Runtime.InteropServices;

	public static class StandIn
	{
		[DllImport("ole32.dll")]
		private static extern void ctMEdit_UserShow(IntPtr ctl);

		[DllImport("ole32.dll")]
		private static extern void ctMEdit_UserKey(IntPtr ctl, short ch, short shift);

		[DllImport("ole32.dll")]
		private static extern void ctMEdit_UserClick(IntPtr ctl, short button, short shift, int x, int y, short clicks);

		[DllImport("ole32.dll")]
		private static extern void ctMEdit_UserDrop(IntPtr ctl, short pick);

		[DllImport("ole32.dll")]
		private static extern void ctMEdit_UserSpin(IntPtr ctl, short button, short ticks);

		/// <summary>
		/// The control is drawn for the first time.
		/// </summary>
		public static void UserShow(object ctl)
		{
			WithControl(ctl, p => ctMEdit_UserShow(p));
		}

		/// <summary>
		/// The user types one character.
		/// </summary>
		public static void UserKey(object ctl, char ch, short shift = 0)
		{
			WithControl(ctl, p => ctMEdit_UserKey(p, (short)ch, shift));
		}

		/// <summary>
		/// The pointer comes onto the control at (x, y) and clicks that many times.
		/// </summary>
		public static void UserClick(object ctl, short button, short shift, int x, int y, short clicks)
		{
			WithControl(ctl, p => ctMEdit_UserClick(p, button, shift, x, y, clicks));
		}

		/// <summary>
		/// The user opens the drop-down list and, if it stays open, picks that item.
		/// </summary>
		public static void UserDrop(object ctl, short pick)
		{
			WithControl(ctl, p => ctMEdit_UserDrop(p, pick));
		}

		/// <summary>
		/// The user holds a spin button for that many ticks of the spin timer.
		/// </summary>
		public static void UserSpin(object ctl, short button, short ticks)
		{
			WithControl(ctl, p => ctMEdit_UserSpin(p, button, ticks));
		}

		/// <summary>
		/// What the .NET Framework runtime does when a caller adds a handler to a COM class's event: creates
		/// the event provider that [ComEventInterface] names, with the COM object as its one argument.
		/// </summary>
		public static _DctMEditEvents_Event Events(object ctl)
		{
			ComEventInterfaceAttribute a = (ComEventInterfaceAttribute)Attribute.GetCustomAttribute(typeof(_DctMEditEvents_Event), typeof(ComEventInterfaceAttribute));
			return (_DctMEditEvents_Event)Activator.CreateInstance(a.EventProvider, ctl);
		}

		private static void WithControl(object ctl, Action<IntPtr> user)
		{
			IntPtr p = Marshal.GetIUnknownForObject(ctl);
			try
			{
				user(p);
			}
			finally
			{
				Marshal.Release(p);
			}
		}
	}
}
