/*
 * Connects .NET event handlers to a COM control's event interface through the connection-point
 * protocol. The constructor keeps the control's connection-point container, and the first add call
 * looks up the connection point for _DctMEditEvents. Each add call advises a new
 * _DctMEditEvents_SinkHelper that carries one handler and keeps it in a list. Each remove call
 * unadvises the first helper holding an equal handler. When the last helper goes, the connection
 * point is released and the state resets, so the next add looks it up again. Dispose unadvises all
 * helpers left. Every public method takes a lock on the provider instance.
 */
namespace CTMEDITLib
{
	using System.Runtime.InteropServices;
	using System.Collections;

	internal sealed partial class _DctMEditEvents_EventProvider : _DctMEditEvents_Event, System.IDisposable
	{
		/// <summary>
		/// Set once by the constructor and never cleared. Init queries it again each time the
		/// connection point must be found anew.
		/// </summary>
		private UCOMIConnectionPointContainer m_ConnectionPointContainer;
		/// <summary>
		/// Holds one _DctMEditEvents_SinkHelper per add call, in the order they were added. It is
		/// null before the first Init and again after the last remove or Finalize, so remove code
		/// treats null as an empty list.
		/// </summary>
		private ArrayList m_aEventSinkHelpers;
		/// <summary>
		/// Null means not connected. Add methods test it to decide whether Init must run first, and
		/// Finalize tests it to decide whether there is anything to unadvise.
		/// </summary>
		private UCOMIConnectionPoint m_ConnectionPoint;
		
		private void Init()
		{
			// The IID of the control's event interface, by which FindConnectionPoint finds the
			// matching connection point.
			System.Guid tmpIID = typeof(_DctMEditEvents).GUID;
			// If the control has no such connection point, the call fails here. The list below is
			// then not created.
			m_ConnectionPointContainer.FindConnectionPoint(ref tmpIID, out m_ConnectionPoint);
			// A new list replaces any earlier one. That is harmless because Init runs only while
			// m_ConnectionPoint is null, and every path that nulls it also nulls the list.
			m_aEventSinkHelpers = new ArrayList();
		}
		
		/// <summary>
		/// Each call creates and advises its own sink helper, even for a handler already added.
		/// Adding the same handler twice gives two advised helpers, and the control calls the
		/// handler twice per event.
		/// </summary>
		public void add_FirstDraw(_DctMEditEvents_FirstDrawEventHandler h)
		{
			// Locks on the provider itself, as every add, remove and Finalize method here does.
			// Lazy Init and list changes therefore never overlap across threads.
			System.Threading.Monitor.Enter(this);
			try
			{
				// True on the first add and after the last handler was removed, in which case the
				// connection point is looked up again.
				if (m_ConnectionPoint == null)
				{
					Init();
				}
				_DctMEditEvents_SinkHelper tmp = new _DctMEditEvents_SinkHelper();
				// Advise hands the helper to the control as its event sink and writes the
				// control's cookie into the helper. That cookie is what Unadvise needs later.
				m_ConnectionPoint.Advise(tmp, out tmp.m_dwCookie);
				tmp.m_FirstDrawDelegate = h;
				// Reached only if Advise returned normally. If Advise throws, the helper never
				// enters the list, and the finally block still releases the lock.
				m_aEventSinkHelpers.Add(tmp);
			}
			finally
			{
				System.Threading.Monitor.Exit(this);
			}
		}
		
		/// <summary>
		/// Removes at most one registration: the first helper, in list order, whose FirstDraw
		/// handler equals h. A handler never added, or a null h, leaves everything unchanged.
		/// </summary>
		public void remove_FirstDraw(_DctMEditEvents_FirstDrawEventHandler h)
		{
			System.Threading.Monitor.Enter(this);
			try
			{
				// The count is taken once, and no list counts as empty; the loop breaks right after
				// RemoveAt, so the shrinking list is never indexed past its new end.
				int tmpCount = (m_aEventSinkHelpers == null) ? 0 : m_aEventSinkHelpers.Count;
				int i = 0;
				if (0 < tmpCount)
				{
					for (; ; )
					{
						_DctMEditEvents_SinkHelper tmp = (_DctMEditEvents_SinkHelper)m_aEventSinkHelpers[i];
						// Helpers created by other add methods leave this field null and are
						// skipped. Delegate.Equals matches a delegate with the same target and
						// method, not only the same instance.
						if ((tmp.m_FirstDrawDelegate != null) && (tmp.m_FirstDrawDelegate.Equals(h)))
						{
							m_aEventSinkHelpers.RemoveAt(i);
							// The helper is taken off the list before Unadvise. If Unadvise
							// throws, the helper is already gone from the list.
							m_ConnectionPoint.Unadvise(tmp.m_dwCookie);
							// tmpCount is the count before RemoveAt, so 1 means the list is now
							// empty. Only then is the connection point released and the state
							// reset.
							if (tmpCount == 1)
							{
								System.Runtime.InteropServices.Marshal.ReleaseComObject(m_ConnectionPoint);
								m_ConnectionPoint = null;
								// The list is set to null here; a remove call before any later add
								// counts it as empty and changes nothing.
								m_aEventSinkHelpers = null;
							}
							// Example: list [Click A, KeyUp B, FirstDraw C], remove_FirstDraw(C).
							// tmpCount is 3. At i=0 and i=1 the FirstDraw field is null. At i=2 it
							// equals C, so index 2 is removed and its cookie unadvised. tmpCount
							// is not 1, so the connection stays.
							break;
						}
						i++;
						if (i >= tmpCount)
						{
							break;
						}
					}
				}
			}
			finally
			{
				System.Threading.Monitor.Exit(this);
			}
		}
		
		/// <summary>
		/// Same steps as add_FirstDraw, but the handler is stored in m_CtrlErrorDelegate. The
		/// control then reaches it through the helper's CtrlError method.
		/// </summary>
		public void add_CtrlError(_DctMEditEvents_CtrlErrorEventHandler h)
		{
			System.Threading.Monitor.Enter(this);
			try
			{
				if (m_ConnectionPoint == null)
				{
					Init();
				}
				_DctMEditEvents_SinkHelper tmp = new _DctMEditEvents_SinkHelper();
				m_ConnectionPoint.Advise(tmp, out tmp.m_dwCookie);
				tmp.m_CtrlErrorDelegate = h;
				m_aEventSinkHelpers.Add(tmp);
			}
			finally
			{
				System.Threading.Monitor.Exit(this);
			}
		}
		
		/// <summary>
		/// Matches only on m_CtrlErrorDelegate. A helper added for another event is never removed
		/// by this method, even if it wraps an equal method.
		/// </summary>
		public void remove_CtrlError(_DctMEditEvents_CtrlErrorEventHandler h)
		{
			System.Threading.Monitor.Enter(this);
			try
			{
				int tmpCount = (m_aEventSinkHelpers == null) ? 0 : m_aEventSinkHelpers.Count;
				int i = 0;
				if (0 < tmpCount)
				{
					for (; ; )
					{
						_DctMEditEvents_SinkHelper tmp = (_DctMEditEvents_SinkHelper)m_aEventSinkHelpers[i];
						if ((tmp.m_CtrlErrorDelegate != null) && (tmp.m_CtrlErrorDelegate.Equals(h)))
						{
							m_aEventSinkHelpers.RemoveAt(i);
							m_ConnectionPoint.Unadvise(tmp.m_dwCookie);
							if (tmpCount == 1)
							{
								System.Runtime.InteropServices.Marshal.ReleaseComObject(m_ConnectionPoint);
								m_ConnectionPoint = null;
								m_aEventSinkHelpers = null;
							}
							break;
						}
						i++;
						if (i >= tmpCount)
						{
							break;
						}
					}
				}
			}
			finally
			{
				System.Threading.Monitor.Exit(this);
			}
		}
		
		/// <summary>
		/// The same add sequence for the MouseOn event. The lazy Init, Advise and list append are
		/// shared with every other add method.
		/// </summary>
		public void add_MouseOn(_DctMEditEvents_MouseOnEventHandler h)
		{
			System.Threading.Monitor.Enter(this);
			try
			{
				if (m_ConnectionPoint == null)
				{
					Init();
				}
				_DctMEditEvents_SinkHelper tmp = new _DctMEditEvents_SinkHelper();
				m_ConnectionPoint.Advise(tmp, out tmp.m_dwCookie);
				tmp.m_MouseOnDelegate = h;
				m_aEventSinkHelpers.Add(tmp);
			}
			finally
			{
				System.Threading.Monitor.Exit(this);
			}
		}
		
		/// <summary>
		/// Removes the first helper whose MouseOn handler equals h. Removing the only remaining
		/// helper of any kind releases the connection point.
		/// </summary>
		public void remove_MouseOn(_DctMEditEvents_MouseOnEventHandler h)
		{
			System.Threading.Monitor.Enter(this);
			try
			{
				int tmpCount = (m_aEventSinkHelpers == null) ? 0 : m_aEventSinkHelpers.Count;
				int i = 0;
				if (0 < tmpCount)
				{
					for (; ; )
					{
						_DctMEditEvents_SinkHelper tmp = (_DctMEditEvents_SinkHelper)m_aEventSinkHelpers[i];
						if ((tmp.m_MouseOnDelegate != null) && (tmp.m_MouseOnDelegate.Equals(h)))
						{
							m_aEventSinkHelpers.RemoveAt(i);
							m_ConnectionPoint.Unadvise(tmp.m_dwCookie);
							if (tmpCount == 1)
							{
								System.Runtime.InteropServices.Marshal.ReleaseComObject(m_ConnectionPoint);
								m_ConnectionPoint = null;
								m_aEventSinkHelpers = null;
							}
							break;
						}
						i++;
						if (i >= tmpCount)
						{
							break;
						}
					}
				}
			}
			finally
			{
				System.Threading.Monitor.Exit(this);
			}
		}
		
		/// <summary>
		/// Adds a Change handler through its own advised helper.
		/// </summary>
		public void add_Change(_DctMEditEvents_ChangeEventHandler h)
		{
			System.Threading.Monitor.Enter(this);
			try
			{
				if (m_ConnectionPoint == null)
				{
					Init();
				}
				_DctMEditEvents_SinkHelper tmp = new _DctMEditEvents_SinkHelper();
				m_ConnectionPoint.Advise(tmp, out tmp.m_dwCookie);
				tmp.m_ChangeDelegate = h;
				m_aEventSinkHelpers.Add(tmp);
			}
			finally
			{
				System.Threading.Monitor.Exit(this);
			}
		}
		
		/// <summary>
		/// Removes one Change registration. If h was added twice, the second helper stays advised
		/// until another remove call.
		/// </summary>
		public void remove_Change(_DctMEditEvents_ChangeEventHandler h)
		{
			System.Threading.Monitor.Enter(this);
			try
			{
				int tmpCount = (m_aEventSinkHelpers == null) ? 0 : m_aEventSinkHelpers.Count;
				int i = 0;
				if (0 < tmpCount)
				{
					for (; ; )
					{
						_DctMEditEvents_SinkHelper tmp = (_DctMEditEvents_SinkHelper)m_aEventSinkHelpers[i];
						if ((tmp.m_ChangeDelegate != null) && (tmp.m_ChangeDelegate.Equals(h)))
						{
							m_aEventSinkHelpers.RemoveAt(i);
							m_ConnectionPoint.Unadvise(tmp.m_dwCookie);
							if (tmpCount == 1)
							{
								System.Runtime.InteropServices.Marshal.ReleaseComObject(m_ConnectionPoint);
								m_ConnectionPoint = null;
								m_aEventSinkHelpers = null;
							}
							break;
						}
						i++;
						if (i >= tmpCount)
						{
							break;
						}
					}
				}
			}
			finally
			{
				System.Threading.Monitor.Exit(this);
			}
		}
		
		/// <summary>
		/// Adds a ClickSpin handler. The helper forwards the control's button argument to it.
		/// </summary>
		public void add_ClickSpin(_DctMEditEvents_ClickSpinEventHandler h)
		{
			System.Threading.Monitor.Enter(this);
			try
			{
				if (m_ConnectionPoint == null)
				{
					Init();
				}
				_DctMEditEvents_SinkHelper tmp = new _DctMEditEvents_SinkHelper();
				m_ConnectionPoint.Advise(tmp, out tmp.m_dwCookie);
				tmp.m_ClickSpinDelegate = h;
				m_aEventSinkHelpers.Add(tmp);
			}
			finally
			{
				System.Threading.Monitor.Exit(this);
			}
		}
		
		/// <summary>
		/// Removes the first helper holding an equal ClickSpin handler. The loop ends at the first
		/// match or after tmpCount entries.
		/// </summary>
		public void remove_ClickSpin(_DctMEditEvents_ClickSpinEventHandler h)
		{
			System.Threading.Monitor.Enter(this);
			try
			{
				int tmpCount = (m_aEventSinkHelpers == null) ? 0 : m_aEventSinkHelpers.Count;
				int i = 0;
				if (0 < tmpCount)
				{
					for (; ; )
					{
						_DctMEditEvents_SinkHelper tmp = (_DctMEditEvents_SinkHelper)m_aEventSinkHelpers[i];
						if ((tmp.m_ClickSpinDelegate != null) && (tmp.m_ClickSpinDelegate.Equals(h)))
						{
							m_aEventSinkHelpers.RemoveAt(i);
							m_ConnectionPoint.Unadvise(tmp.m_dwCookie);
							if (tmpCount == 1)
							{
								System.Runtime.InteropServices.Marshal.ReleaseComObject(m_ConnectionPoint);
								m_ConnectionPoint = null;
								m_aEventSinkHelpers = null;
							}
							break;
						}
						i++;
						if (i >= tmpCount)
						{
							break;
						}
					}
				}
			}
			finally
			{
				System.Threading.Monitor.Exit(this);
			}
		}
		
		/// <summary>
		/// Adds a ClickDrop handler through its own advised helper.
		/// </summary>
		public void add_ClickDrop(_DctMEditEvents_ClickDropEventHandler h)
		{
			System.Threading.Monitor.Enter(this);
			try
			{
				if (m_ConnectionPoint == null)
				{
					Init();
				}
				_DctMEditEvents_SinkHelper tmp = new _DctMEditEvents_SinkHelper();
				m_ConnectionPoint.Advise(tmp, out tmp.m_dwCookie);
				tmp.m_ClickDropDelegate = h;
				m_aEventSinkHelpers.Add(tmp);
			}
			finally
			{
				System.Threading.Monitor.Exit(this);
			}
		}
		
		/// <summary>
		/// Removes one ClickDrop registration using the same scan and teardown as remove_FirstDraw.
		/// </summary>
		public void remove_ClickDrop(_DctMEditEvents_ClickDropEventHandler h)
		{
			System.Threading.Monitor.Enter(this);
			try
			{
				int tmpCount = (m_aEventSinkHelpers == null) ? 0 : m_aEventSinkHelpers.Count;
				int i = 0;
				if (0 < tmpCount)
				{
					for (; ; )
					{
						_DctMEditEvents_SinkHelper tmp = (_DctMEditEvents_SinkHelper)m_aEventSinkHelpers[i];
						if ((tmp.m_ClickDropDelegate != null) && (tmp.m_ClickDropDelegate.Equals(h)))
						{
							m_aEventSinkHelpers.RemoveAt(i);
							m_ConnectionPoint.Unadvise(tmp.m_dwCookie);
							if (tmpCount == 1)
							{
								System.Runtime.InteropServices.Marshal.ReleaseComObject(m_ConnectionPoint);
								m_ConnectionPoint = null;
								m_aEventSinkHelpers = null;
							}
							break;
						}
						i++;
						if (i >= tmpCount)
						{
							break;
						}
					}
				}
			}
			finally
			{
				System.Threading.Monitor.Exit(this);
			}
		}
		
		/// <summary>
		/// Adds a MouseUp handler. The helper passes button, shift and coordinates through
		/// unchanged.
		/// </summary>
		public void add_MouseUp(_DctMEditEvents_MouseUpEventHandler h)
		{
			System.Threading.Monitor.Enter(this);
			try
			{
				if (m_ConnectionPoint == null)
				{
					Init();
				}
				_DctMEditEvents_SinkHelper tmp = new _DctMEditEvents_SinkHelper();
				m_ConnectionPoint.Advise(tmp, out tmp.m_dwCookie);
				tmp.m_MouseUpDelegate = h;
				m_aEventSinkHelpers.Add(tmp);
			}
			finally
			{
				System.Threading.Monitor.Exit(this);
			}
		}
		
		/// <summary>
		/// Removes the first helper whose MouseUp handler equals h.
		/// </summary>
		public void remove_MouseUp(_DctMEditEvents_MouseUpEventHandler h)
		{
			System.Threading.Monitor.Enter(this);
			try
			{
				int tmpCount = (m_aEventSinkHelpers == null) ? 0 : m_aEventSinkHelpers.Count;
				int i = 0;
				if (0 < tmpCount)
				{
					for (; ; )
					{
						_DctMEditEvents_SinkHelper tmp = (_DctMEditEvents_SinkHelper)m_aEventSinkHelpers[i];
						if ((tmp.m_MouseUpDelegate != null) && (tmp.m_MouseUpDelegate.Equals(h)))
						{
							m_aEventSinkHelpers.RemoveAt(i);
							m_ConnectionPoint.Unadvise(tmp.m_dwCookie);
							if (tmpCount == 1)
							{
								System.Runtime.InteropServices.Marshal.ReleaseComObject(m_ConnectionPoint);
								m_ConnectionPoint = null;
								m_aEventSinkHelpers = null;
							}
							break;
						}
						i++;
						if (i >= tmpCount)
						{
							break;
						}
					}
				}
			}
			finally
			{
				System.Threading.Monitor.Exit(this);
			}
		}
		
		/// <summary>
		/// Adds a MouseMove handler. Each add means one more sink the control calls for every event
		/// it raises.
		/// </summary>
		public void add_MouseMove(_DctMEditEvents_MouseMoveEventHandler h)
		{
			System.Threading.Monitor.Enter(this);
			try
			{
				if (m_ConnectionPoint == null)
				{
					Init();
				}
				_DctMEditEvents_SinkHelper tmp = new _DctMEditEvents_SinkHelper();
				m_ConnectionPoint.Advise(tmp, out tmp.m_dwCookie);
				tmp.m_MouseMoveDelegate = h;
				m_aEventSinkHelpers.Add(tmp);
			}
			finally
			{
				System.Threading.Monitor.Exit(this);
			}
		}
		
		/// <summary>
		/// Removes one MouseMove registration by cookie.
		/// </summary>
		public void remove_MouseMove(_DctMEditEvents_MouseMoveEventHandler h)
		{
			System.Threading.Monitor.Enter(this);
			try
			{
				int tmpCount = (m_aEventSinkHelpers == null) ? 0 : m_aEventSinkHelpers.Count;
				int i = 0;
				if (0 < tmpCount)
				{
					for (; ; )
					{
						_DctMEditEvents_SinkHelper tmp = (_DctMEditEvents_SinkHelper)m_aEventSinkHelpers[i];
						if ((tmp.m_MouseMoveDelegate != null) && (tmp.m_MouseMoveDelegate.Equals(h)))
						{
							m_aEventSinkHelpers.RemoveAt(i);
							m_ConnectionPoint.Unadvise(tmp.m_dwCookie);
							if (tmpCount == 1)
							{
								System.Runtime.InteropServices.Marshal.ReleaseComObject(m_ConnectionPoint);
								m_ConnectionPoint = null;
								m_aEventSinkHelpers = null;
							}
							break;
						}
						i++;
						if (i >= tmpCount)
						{
							break;
						}
					}
				}
			}
			finally
			{
				System.Threading.Monitor.Exit(this);
			}
		}
		
		/// <summary>
		/// Adds a MouseDown handler through its own advised helper.
		/// </summary>
		public void add_MouseDown(_DctMEditEvents_MouseDownEventHandler h)
		{
			System.Threading.Monitor.Enter(this);
			try
			{
				if (m_ConnectionPoint == null)
				{
					Init();
				}
				_DctMEditEvents_SinkHelper tmp = new _DctMEditEvents_SinkHelper();
				m_ConnectionPoint.Advise(tmp, out tmp.m_dwCookie);
				tmp.m_MouseDownDelegate = h;
				m_aEventSinkHelpers.Add(tmp);
			}
			finally
			{
				System.Threading.Monitor.Exit(this);
			}
		}
		
		/// <summary>
		/// Removes the first helper whose MouseDown handler equals h.
		/// </summary>
		public void remove_MouseDown(_DctMEditEvents_MouseDownEventHandler h)
		{
			System.Threading.Monitor.Enter(this);
			try
			{
				int tmpCount = (m_aEventSinkHelpers == null) ? 0 : m_aEventSinkHelpers.Count;
				int i = 0;
				if (0 < tmpCount)
				{
					for (; ; )
					{
						_DctMEditEvents_SinkHelper tmp = (_DctMEditEvents_SinkHelper)m_aEventSinkHelpers[i];
						if ((tmp.m_MouseDownDelegate != null) && (tmp.m_MouseDownDelegate.Equals(h)))
						{
							m_aEventSinkHelpers.RemoveAt(i);
							m_ConnectionPoint.Unadvise(tmp.m_dwCookie);
							if (tmpCount == 1)
							{
								System.Runtime.InteropServices.Marshal.ReleaseComObject(m_ConnectionPoint);
								m_ConnectionPoint = null;
								m_aEventSinkHelpers = null;
							}
							break;
						}
						i++;
						if (i >= tmpCount)
						{
							break;
						}
					}
				}
			}
			finally
			{
				System.Threading.Monitor.Exit(this);
			}
		}
		
		/// <summary>
		/// Adds a KeyUp handler. The helper passes KeyCode by reference, so the handler can change
		/// it.
		/// </summary>
		public void add_KeyUp(_DctMEditEvents_KeyUpEventHandler h)
		{
			System.Threading.Monitor.Enter(this);
			try
			{
				if (m_ConnectionPoint == null)
				{
					Init();
				}
				_DctMEditEvents_SinkHelper tmp = new _DctMEditEvents_SinkHelper();
				m_ConnectionPoint.Advise(tmp, out tmp.m_dwCookie);
				tmp.m_KeyUpDelegate = h;
				m_aEventSinkHelpers.Add(tmp);
			}
			finally
			{
				System.Threading.Monitor.Exit(this);
			}
		}
		
		/// <summary>
		/// Removes one KeyUp registration. Other helpers keep their positions apart from shifting
		/// down by one.
		/// </summary>
		public void remove_KeyUp(_DctMEditEvents_KeyUpEventHandler h)
		{
			System.Threading.Monitor.Enter(this);
			try
			{
				int tmpCount = (m_aEventSinkHelpers == null) ? 0 : m_aEventSinkHelpers.Count;
				int i = 0;
				if (0 < tmpCount)
				{
					for (; ; )
					{
						_DctMEditEvents_SinkHelper tmp = (_DctMEditEvents_SinkHelper)m_aEventSinkHelpers[i];
						if ((tmp.m_KeyUpDelegate != null) && (tmp.m_KeyUpDelegate.Equals(h)))
						{
							m_aEventSinkHelpers.RemoveAt(i);
							m_ConnectionPoint.Unadvise(tmp.m_dwCookie);
							if (tmpCount == 1)
							{
								System.Runtime.InteropServices.Marshal.ReleaseComObject(m_ConnectionPoint);
								m_ConnectionPoint = null;
								m_aEventSinkHelpers = null;
							}
							break;
						}
						i++;
						if (i >= tmpCount)
						{
							break;
						}
					}
				}
			}
			finally
			{
				System.Threading.Monitor.Exit(this);
			}
		}
		
		/// <summary>
		/// Adds a KeyPress handler. The helper passes KeyAscii by reference.
		/// </summary>
		public void add_KeyPress(_DctMEditEvents_KeyPressEventHandler h)
		{
			System.Threading.Monitor.Enter(this);
			try
			{
				if (m_ConnectionPoint == null)
				{
					Init();
				}
				_DctMEditEvents_SinkHelper tmp = new _DctMEditEvents_SinkHelper();
				m_ConnectionPoint.Advise(tmp, out tmp.m_dwCookie);
				tmp.m_KeyPressDelegate = h;
				m_aEventSinkHelpers.Add(tmp);
			}
			finally
			{
				System.Threading.Monitor.Exit(this);
			}
		}
		
		/// <summary>
		/// Removes the first helper whose KeyPress handler equals h.
		/// </summary>
		public void remove_KeyPress(_DctMEditEvents_KeyPressEventHandler h)
		{
			System.Threading.Monitor.Enter(this);
			try
			{
				int tmpCount = (m_aEventSinkHelpers == null) ? 0 : m_aEventSinkHelpers.Count;
				int i = 0;
				if (0 < tmpCount)
				{
					for (; ; )
					{
						_DctMEditEvents_SinkHelper tmp = (_DctMEditEvents_SinkHelper)m_aEventSinkHelpers[i];
						if ((tmp.m_KeyPressDelegate != null) && (tmp.m_KeyPressDelegate.Equals(h)))
						{
							m_aEventSinkHelpers.RemoveAt(i);
							m_ConnectionPoint.Unadvise(tmp.m_dwCookie);
							if (tmpCount == 1)
							{
								System.Runtime.InteropServices.Marshal.ReleaseComObject(m_ConnectionPoint);
								m_ConnectionPoint = null;
								m_aEventSinkHelpers = null;
							}
							break;
						}
						i++;
						if (i >= tmpCount)
						{
							break;
						}
					}
				}
			}
			finally
			{
				System.Threading.Monitor.Exit(this);
			}
		}
		
		/// <summary>
		/// Adds a KeyDown handler. The helper passes KeyCode by reference.
		/// </summary>
		public void add_KeyDown(_DctMEditEvents_KeyDownEventHandler h)
		{
			System.Threading.Monitor.Enter(this);
			try
			{
				if (m_ConnectionPoint == null)
				{
					Init();
				}
				_DctMEditEvents_SinkHelper tmp = new _DctMEditEvents_SinkHelper();
				m_ConnectionPoint.Advise(tmp, out tmp.m_dwCookie);
				tmp.m_KeyDownDelegate = h;
				m_aEventSinkHelpers.Add(tmp);
			}
			finally
			{
				System.Threading.Monitor.Exit(this);
			}
		}
		
		/// <summary>
		/// Removes one KeyDown registration using the same scan as the other remove methods.
		/// </summary>
		public void remove_KeyDown(_DctMEditEvents_KeyDownEventHandler h)
		{
			System.Threading.Monitor.Enter(this);
			try
			{
				int tmpCount = (m_aEventSinkHelpers == null) ? 0 : m_aEventSinkHelpers.Count;
				int i = 0;
				if (0 < tmpCount)
				{
					for (; ; )
					{
						_DctMEditEvents_SinkHelper tmp = (_DctMEditEvents_SinkHelper)m_aEventSinkHelpers[i];
						if ((tmp.m_KeyDownDelegate != null) && (tmp.m_KeyDownDelegate.Equals(h)))
						{
							m_aEventSinkHelpers.RemoveAt(i);
							m_ConnectionPoint.Unadvise(tmp.m_dwCookie);
							if (tmpCount == 1)
							{
								System.Runtime.InteropServices.Marshal.ReleaseComObject(m_ConnectionPoint);
								m_ConnectionPoint = null;
								m_aEventSinkHelpers = null;
							}
							break;
						}
						i++;
						if (i >= tmpCount)
						{
							break;
						}
					}
				}
			}
			finally
			{
				System.Threading.Monitor.Exit(this);
			}
		}
		
		/// <summary>
		/// Adds a DblClick handler through its own advised helper.
		/// </summary>
		public void add_DblClick(_DctMEditEvents_DblClickEventHandler h)
		{
			System.Threading.Monitor.Enter(this);
			try
			{
				if (m_ConnectionPoint == null)
				{
					Init();
				}
				_DctMEditEvents_SinkHelper tmp = new _DctMEditEvents_SinkHelper();
				m_ConnectionPoint.Advise(tmp, out tmp.m_dwCookie);
				tmp.m_DblClickDelegate = h;
				m_aEventSinkHelpers.Add(tmp);
			}
			finally
			{
				System.Threading.Monitor.Exit(this);
			}
		}
		
		/// <summary>
		/// Removes the first helper whose DblClick handler equals h.
		/// </summary>
		public void remove_DblClick(_DctMEditEvents_DblClickEventHandler h)
		{
			System.Threading.Monitor.Enter(this);
			try
			{
				int tmpCount = (m_aEventSinkHelpers == null) ? 0 : m_aEventSinkHelpers.Count;
				int i = 0;
				if (0 < tmpCount)
				{
					for (; ; )
					{
						_DctMEditEvents_SinkHelper tmp = (_DctMEditEvents_SinkHelper)m_aEventSinkHelpers[i];
						if ((tmp.m_DblClickDelegate != null) && (tmp.m_DblClickDelegate.Equals(h)))
						{
							m_aEventSinkHelpers.RemoveAt(i);
							m_ConnectionPoint.Unadvise(tmp.m_dwCookie);
							if (tmpCount == 1)
							{
								System.Runtime.InteropServices.Marshal.ReleaseComObject(m_ConnectionPoint);
								m_ConnectionPoint = null;
								m_aEventSinkHelpers = null;
							}
							break;
						}
						i++;
						if (i >= tmpCount)
						{
							break;
						}
					}
				}
			}
			finally
			{
				System.Threading.Monitor.Exit(this);
			}
		}
		
		/// <summary>
		/// Adds a Click handler through its own advised helper.
		/// </summary>
		public void add_Click(_DctMEditEvents_ClickEventHandler h)
		{
			System.Threading.Monitor.Enter(this);
			try
			{
				if (m_ConnectionPoint == null)
				{
					Init();
				}
				_DctMEditEvents_SinkHelper tmp = new _DctMEditEvents_SinkHelper();
				m_ConnectionPoint.Advise(tmp, out tmp.m_dwCookie);
				tmp.m_ClickDelegate = h;
				m_aEventSinkHelpers.Add(tmp);
			}
			finally
			{
				System.Threading.Monitor.Exit(this);
			}
		}
		
		/// <summary>
		/// Removes one Click registration. When it was the only helper left, the connection point
		/// is released as well.
		/// </summary>
		public void remove_Click(_DctMEditEvents_ClickEventHandler h)
		{
			System.Threading.Monitor.Enter(this);
			try
			{
				int tmpCount = (m_aEventSinkHelpers == null) ? 0 : m_aEventSinkHelpers.Count;
				int i = 0;
				if (0 < tmpCount)
				{
					for (; ; )
					{
						_DctMEditEvents_SinkHelper tmp = (_DctMEditEvents_SinkHelper)m_aEventSinkHelpers[i];
						if ((tmp.m_ClickDelegate != null) && (tmp.m_ClickDelegate.Equals(h)))
						{
							m_aEventSinkHelpers.RemoveAt(i);
							m_ConnectionPoint.Unadvise(tmp.m_dwCookie);
							if (tmpCount == 1)
							{
								System.Runtime.InteropServices.Marshal.ReleaseComObject(m_ConnectionPoint);
								m_ConnectionPoint = null;
								m_aEventSinkHelpers = null;
							}
							break;
						}
						i++;
						if (i >= tmpCount)
						{
							break;
						}
					}
				}
			}
			finally
			{
				System.Threading.Monitor.Exit(this);
			}
		}
		
		/// <summary>
		/// Only casts the control to the container interface. For a COM object the cast throws
		/// InvalidCastException if the interface is not supported. No connection point is looked up
		/// until the first add.
		/// </summary>
		public _DctMEditEvents_EventProvider(object control)
		{
			m_ConnectionPointContainer = (UCOMIConnectionPointContainer)control;
		}
		
		/// <summary>
		/// Unadvises every helper still in the list, releases the connection point and nulls both
		/// fields. A later add starts again from Init.
		/// </summary>
		public void Finalize()
		{
			System.Threading.Monitor.Enter(this);
			try
			{
				if (m_ConnectionPoint != null)
				{
					// Safe to enumerate here because the list is non-null whenever
					// m_ConnectionPoint is, and the lock keeps it from changing.
					foreach (_DctMEditEvents_SinkHelper tmp in m_aEventSinkHelpers)
					{
						m_ConnectionPoint.Unadvise(tmp.m_dwCookie);
					}
					// Runs only after every cookie has been unadvised. If an Unadvise throws, the
					// release and the resets are skipped.
					System.Runtime.InteropServices.Marshal.ReleaseComObject(m_ConnectionPoint);
					m_ConnectionPoint = null;
					m_aEventSinkHelpers = null;
				}
			}
			finally
			{
				System.Threading.Monitor.Exit(this);
			}
		}
		
		/// <summary>
		/// Dispose runs the cleanup in Finalize now; Finalize is a plain method, not a finalizer, so
		/// garbage collection never runs it and a provider that is not disposed keeps its sinks advised.
		/// </summary>
		public void Dispose()
		{
			// Runs under the same lock as add and remove. Calling Dispose a second time finds
			// m_ConnectionPoint null and does nothing.
			Finalize();
			System.GC.SuppressFinalize(this);
		}
		
		/// <summary>
		/// The interface's events are implemented explicitly. Code using += or -= through
		/// _DctMEditEvents_Event lands in the matching add_ or remove_ method above, with the same
		/// locking and per-handler helpers.
		/// </summary>
		event _DctMEditEvents_ClickEventHandler _DctMEditEvents_Event.Click
		{
			add
			{
				add_Click(value);
			}
			remove
			{
				remove_Click(value);
			}
		}
		
		event _DctMEditEvents_DblClickEventHandler _DctMEditEvents_Event.DblClick
		{
			add
			{
				add_DblClick(value);
			}
			remove
			{
				remove_DblClick(value);
			}
		}
		
		event _DctMEditEvents_KeyDownEventHandler _DctMEditEvents_Event.KeyDown
		{
			add
			{
				add_KeyDown(value);
			}
			remove
			{
				remove_KeyDown(value);
			}
		}
		
		event _DctMEditEvents_KeyPressEventHandler _DctMEditEvents_Event.KeyPress
		{
			add
			{
				add_KeyPress(value);
			}
			remove
			{
				remove_KeyPress(value);
			}
		}
		
		event _DctMEditEvents_KeyUpEventHandler _DctMEditEvents_Event.KeyUp
		{
			add
			{
				add_KeyUp(value);
			}
			remove
			{
				remove_KeyUp(value);
			}
		}
		
		event _DctMEditEvents_MouseDownEventHandler _DctMEditEvents_Event.MouseDown
		{
			add
			{
				add_MouseDown(value);
			}
			remove
			{
				remove_MouseDown(value);
			}
		}
		
		event _DctMEditEvents_MouseMoveEventHandler _DctMEditEvents_Event.MouseMove
		{
			add
			{
				add_MouseMove(value);
			}
			remove
			{
				remove_MouseMove(value);
			}
		}
		
		event _DctMEditEvents_MouseUpEventHandler _DctMEditEvents_Event.MouseUp
		{
			add
			{
				add_MouseUp(value);
			}
			remove
			{
				remove_MouseUp(value);
			}
		}
		
		event _DctMEditEvents_ClickDropEventHandler _DctMEditEvents_Event.ClickDrop
		{
			add
			{
				add_ClickDrop(value);
			}
			remove
			{
				remove_ClickDrop(value);
			}
		}
		
		event _DctMEditEvents_ClickSpinEventHandler _DctMEditEvents_Event.ClickSpin
		{
			add
			{
				add_ClickSpin(value);
			}
			remove
			{
				remove_ClickSpin(value);
			}
		}
		
		event _DctMEditEvents_ChangeEventHandler _DctMEditEvents_Event.Change
		{
			add
			{
				add_Change(value);
			}
			remove
			{
				remove_Change(value);
			}
		}
		
		event _DctMEditEvents_MouseOnEventHandler _DctMEditEvents_Event.MouseOn
		{
			add
			{
				add_MouseOn(value);
			}
			remove
			{
				remove_MouseOn(value);
			}
		}
		
		event _DctMEditEvents_CtrlErrorEventHandler _DctMEditEvents_Event.CtrlError
		{
			add
			{
				add_CtrlError(value);
			}
			remove
			{
				remove_CtrlError(value);
			}
		}
		
		event _DctMEditEvents_FirstDrawEventHandler _DctMEditEvents_Event.FirstDraw
		{
			add
			{
				add_FirstDraw(value);
			}
			remove
			{
				remove_FirstDraw(value);
			}
		}
	}
}
