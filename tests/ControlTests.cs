/*
 * Tests that drive the ctMEdit control through StandIn and check its methods, its events and the
 * event provider's connection rules. xUnit builds a fresh instance for each test, so every test
 * gets its own control and provider, and Dispose disconnects the provider afterwards. Handlers
 * append short strings to seen, and each test compares seen against the exact order of events it
 * expects.
 */
namespace CTMEDITLib.Tests
{
	using System;
	using System.Collections.Generic;
	using CTMEDITLib.Stubs;
	using Xunit;

	public class ControlTests : IDisposable
	{
		private readonly ctMEdit edit = new ctMEdit();
		private readonly _DctMEditEvents_Event events;
		private readonly List<string> seen = new List<string>();

		public ControlTests()
		{
			events = StandIn.Events(edit);
		}

		public void Dispose()
		{
			((IDisposable)events).Dispose();
		}

		[Fact]
		public void TextAndSelection()
		{
			edit._Text = "Grüße, Welt";
			Assert.Equal("Grüße, Welt", edit._Text);
			edit.SetSel(2, 5, 0);
			Assert.Equal(2, edit.SelStart());
			Assert.Equal(5, edit.SelEnd());
			// The caret sits at the selection's end, 5, after SetSel(2, 5, 0).
			Assert.Equal(5, edit.CaretPosition());
		}

		[Fact]
		public void ListItemsAndCtrlErrorForAnIndexOutsideTheList()
		{
			events.CtrlError += (error, index) => seen.Add("CtrlError " + index);
			Assert.Equal(0, edit.AddItem("one"));
			Assert.Equal(1, edit.AddItem("two"));
			Assert.Equal(2, edit.AddItem("three"));
			Assert.True(edit.RemoveItem(1));
			Assert.Empty(seen);
			// After RemoveItem(1) two items remain, so index 5 is outside the list: the call
			// returns false and raises CtrlError with that index.
			Assert.False(edit.RemoveItem(5));
			Assert.Equal(new[] { "CtrlError 5" }, seen);
			Assert.Equal(2, edit.ItemCount());
			edit.ClearItems();
			Assert.Equal(0, edit.ItemCount());
		}

		[Fact]
		public void EventsReachHandlersWithTheirArguments()
		{
			events.FirstDraw += () => seen.Add("FirstDraw");
			events.KeyDown += (ref short code, short shift) => seen.Add("KeyDown " + code + " " + shift);
			events.KeyPress += (ref short ascii) => seen.Add("KeyPress " + ascii);
			events.Change += () => seen.Add("Change " + edit._Text);
			events.KeyUp += (ref short code, short shift) => seen.Add("KeyUp " + code + " " + shift);
			events.MouseOn += () => seen.Add("MouseOn");
			events.MouseMove += (button, shift, x, y) => seen.Add("MouseMove " + button + " " + shift + " " + x + " " + y);
			events.MouseDown += (button, shift, x, y) => seen.Add("MouseDown " + button + " " + shift + " " + x + " " + y);
			events.MouseUp += (button, shift, x, y) => seen.Add("MouseUp " + button + " " + shift + " " + x + " " + y);
			events.Click += () => seen.Add("Click");
			events.DblClick += () => seen.Add("DblClick");
			StandIn.UserShow(edit);
			StandIn.UserKey(edit, 'q', 1);
			StandIn.UserClick(edit, 2, 4, 30, 40, 2);
			// Typing 'q' with shift 1 gives KeyDown with 81, the value of 'Q', then KeyPress with
			// 113, the value of 'q', then Change and KeyUp. Two clicks give MouseOn and MouseMove
			// once, then MouseDown, MouseUp and Click per click, with DblClick after the second.
			Assert.Equal(new[] { "FirstDraw", "KeyDown 81 1", "KeyPress 113", "Change q", "KeyUp 81 1",
				"MouseOn", "MouseMove 2 4 30 40", "MouseDown 2 4 30 40", "MouseUp 2 4 30 40", "Click",
				"MouseDown 2 4 30 40", "MouseUp 2 4 30 40", "Click", "DblClick" }, seen);
		}

		[Fact]
		public void ByRefChangesFromHandlersReachTheControl()
		{
			_DctMEditEvents_KeyPressEventHandler replace = (ref short ascii) => ascii = (short)'z';
			events.KeyPress += replace;
			StandIn.UserKey(edit, 'a');
			Assert.Equal("z", edit._Text);
			events.KeyPress -= replace;
			events.KeyPress += (ref short ascii) => seen.Add("KeyPress");
			// Setting the key code to 0 in KeyDown drops the key: no KeyPress follows and _Text
			// stays "z".
			events.KeyDown += (ref short code, short shift) => code = 0;
			StandIn.UserKey(edit, 'b');
			Assert.Empty(seen);
			Assert.Equal("z", edit._Text);
		}

		[Fact]
		public void HandlersStopTheControlsOwnActions()
		{
			events.ClickSpin += button =>
			{
				seen.Add("ClickSpin " + button);
				if (seen.Count == 2)
				{
					// Stopping the timer from the second call cuts five ticks down to two
					// ClickSpin events.
					edit.StopTimer();
				}
			};
			StandIn.UserSpin(edit, 1, 5);
			Assert.Equal(new[] { "ClickSpin 1", "ClickSpin 1" }, seen);
			edit._Text = "before";
			edit.AddItem("picked");
			// HideList closes the list before the pick, so item 0 never replaces _Text.
			events.ClickDrop += () => edit.HideList();
			StandIn.UserDrop(edit, 0);
			Assert.Equal("before", edit._Text);
		}

		[Fact]
		public void EachAddedHandlerIsCalledUntilItIsRemoved()
		{
			_DctMEditEvents_ChangeEventHandler change = () => seen.Add("Change");
			events.Change += change;
			// The same delegate added twice runs twice per change; -= then removes one copy, and
			// removing a delegate never added does nothing, so 'b' adds one entry.
			events.Change += change;
			StandIn.UserKey(edit, 'a');
			Assert.Equal(2, seen.Count);
			events.Change -= change;
			events.Change -= () => seen.Add("never added");
			StandIn.UserKey(edit, 'b');
			Assert.Equal(3, seen.Count);
		}

		[Fact]
		public void RemovingTheLastHandlerLetsALaterOneConnectAgain()
		{
			_DctMEditEvents_ChangeEventHandler change = () => seen.Add("Change");
			events.Change += change;
			events.Change -= change;
			// Removing again once the only handler is gone has no effect, and the next += connects
			// anew.
			events.Change -= change;
			StandIn.UserKey(edit, 'a');
			Assert.Empty(seen);
			events.Change += change;
			StandIn.UserKey(edit, 'b');
			Assert.Equal(new[] { "Change" }, seen);
		}

		[Fact]
		public void DisposeUnadvisesEverySink()
		{
			events.Change += () => seen.Add("Change");
			events.KeyDown += (ref short code, short shift) => seen.Add("KeyDown");
			((IDisposable)events).Dispose();
			StandIn.UserKey(edit, 'a');
			Assert.Empty(seen);
			// Dispose drops both handlers, yet the key still reaches the control.
			Assert.Equal("a", edit._Text);
			// A handler added after Dispose connects again and is the only one that runs.
			events.Change += () => seen.Add("Change after Dispose");
			StandIn.UserKey(edit, 'b');
			Assert.Equal(new[] { "Change after Dispose" }, seen);
		}
	}
}
