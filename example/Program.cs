/*
 * Runs a scripted session with the ctMEdit control and prints each step and each event it raises.
 * Handlers go onto the provider from StandIn.Events first, and StandIn's User* calls then act as
 * the user, so each event is printed as it fires. Next the control's own methods are called
 * directly. The end shows that removing a handler, or disposing the provider, stops events while
 * the control still takes keys.
 */
namespace Example
{
	using System;
	using CTMEDITLib;
	using CTMEDITLib.Stubs;

	public static class Program
	{
		public static void Main()
		{
			Console.WriteLine("new ctMEdit()");
			ctMEdit edit = new ctMEdit();

			// On Windows `edit.Change += ...` makes the .NET Framework runtime create the event provider;
			// Mono has no such support, so the stand-in's helper plays that part.
			_DctMEditEvents_Event events = StandIn.Events(edit);
			events.FirstDraw += () => Console.WriteLine("  event FirstDraw");
			events.KeyDown += (ref short code, short shift) => Console.WriteLine("  event KeyDown code={0} shift={1}", code, shift);
			// KeyPress passes the character by reference, and a changed value reaches the control,
			// so "ab" is stored as "AB" while this handler is attached.
			_DctMEditEvents_KeyPressEventHandler upper = (ref short ascii) =>
			{
				Console.WriteLine("  event KeyPress '{0}'", (char)ascii);
				if (ascii >= 'a' && ascii <= 'z')
				{
					ascii = (short)char.ToUpper((char)ascii);
				}
			};
			events.KeyPress += upper;
			events.Change += () => Console.WriteLine("  event Change: _Text = \"{0}\"", edit._Text);
			events.CtrlError += (error, index) => Console.WriteLine("  event CtrlError error={0} index={1}", error, index);
			events.ClickDrop += () => Console.WriteLine("  event ClickDrop");
			int spins = 0;
			events.ClickSpin += button =>
			{
				Console.WriteLine("  event ClickSpin button={0}", button);
				// Calling StopTimer from the second ClickSpin ends the spin, so holding the button
				// for 5 ticks prints two ClickSpin lines rather than five.
				if (++spins == 2)
				{
					Console.WriteLine("  StopTimer()");
					edit.StopTimer();
				}
			};
			events.MouseOn += () => Console.WriteLine("  event MouseOn");
			events.MouseDown += (button, shift, x, y) => Console.WriteLine("  event MouseDown button={0} shift={1} x={2} y={3}", button, shift, x, y);
			events.Click += () => Console.WriteLine("  event Click");
			events.DblClick += () => Console.WriteLine("  event DblClick");

			Console.WriteLine("user: shows the control");
			StandIn.UserShow(edit);
			Console.WriteLine("user: types \"ab\"");
			StandIn.UserKey(edit, 'a');
			StandIn.UserKey(edit, 'b');
			Console.WriteLine("user: double-clicks at (12, 5)");
			StandIn.UserClick(edit, 1, 0, 12, 5, 2);
			edit.AddItem("red");
			edit.AddItem("green");
			Console.WriteLine("user: opens the list and picks item 1");
			// The ClickDrop handler only prints and leaves the list open, so item 1, "green", is
			// picked.
			StandIn.UserDrop(edit, 1);
			Console.WriteLine("user: holds spin button 1 for 5 ticks");
			StandIn.UserSpin(edit, 1, 5);
			edit.ClearItems();

			Console.WriteLine("_Text = \"Hello world\"");
			edit._Text = "Hello world";
			edit.SetSel(6, 11, 0);
			Console.WriteLine("SetSel(6, 11, 0): SelStart={0} SelEnd={1} CaretPosition={2}", edit.SelStart(), edit.SelEnd(), edit.CaretPosition());
			Console.WriteLine("user: types \"x\" over the selection");
			StandIn.UserKey(edit, 'x');
			Console.WriteLine("AddItem: {0}, {1}, {2}", edit.AddItem("one"), edit.AddItem("two"), edit.AddItem("three"));
			Console.WriteLine("RemoveItem(1) = {0}", edit.RemoveItem(1));
			// Only two items remain after RemoveItem(1), so index 7 is outside the list: the call
			// returns false and CtrlError reports index 7.
			Console.WriteLine("RemoveItem(7) = {0}", edit.RemoveItem(7));
			Console.WriteLine("ItemCount() = {0}", edit.ItemCount());
			edit.ClearItems();
			Console.WriteLine("ClearItems(): ItemCount() = {0}", edit.ItemCount());
			Console.WriteLine("EditHwnd() = 0x{0:X}", edit.EditHwnd());
			Console.WriteLine("HideList()");
			edit.HideList();
			Console.WriteLine("AboutBox()");
			edit.AboutBox();

			Console.WriteLine("KeyPress handler removed; user: types \"c\"");
			events.KeyPress -= upper;
			StandIn.UserKey(edit, 'c');
			Console.WriteLine("provider disposed; user: types \"d\"");
			((IDisposable)events).Dispose();
			// With every sink disconnected no event lines appear, yet "c" and "d" still reach
			// _Text.
			StandIn.UserKey(edit, 'd');
			Console.WriteLine("_Text = \"{0}\"", edit._Text);
		}
	}
}
