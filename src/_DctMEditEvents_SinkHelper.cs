/*
 * Implements the control's event interface as the sink object advised to the control. The control
 * calls its methods when events fire. Each method forwards the event's arguments to its stored
 * delegate, or does nothing if that delegate is null. The provider sets one delegate per helper
 * and keeps the cookie here so it can unadvise the helper later.
 */
namespace CTMEDITLib
{
	using System.Runtime.InteropServices;

	/// <summary>
	/// ClassInterfaceType.None means COM clients see no generated class interface, only the
	/// interfaces the class implements, such as _DctMEditEvents.
	/// </summary>
	[ClassInterface(ClassInterfaceType.None)]
	public sealed class _DctMEditEvents_SinkHelper : _DctMEditEvents
	{
		/// <summary>
		/// Filled by Advise through its out parameter and read by the provider's Unadvise calls. It
		/// stays 0 until Advise returns.
		/// </summary>
		public int m_dwCookie;
		
		/// <summary>
		/// Each delegate field below is public so the provider can set and compare it directly. In
		/// the shown code the provider sets only one of them per helper.
		/// </summary>
		public _DctMEditEvents_FirstDrawEventHandler m_FirstDrawDelegate;
		
		public _DctMEditEvents_CtrlErrorEventHandler m_CtrlErrorDelegate;
		
		public _DctMEditEvents_MouseOnEventHandler m_MouseOnDelegate;
		
		public _DctMEditEvents_ChangeEventHandler m_ChangeDelegate;
		
		public _DctMEditEvents_ClickSpinEventHandler m_ClickSpinDelegate;
		
		public _DctMEditEvents_ClickDropEventHandler m_ClickDropDelegate;
		
		public _DctMEditEvents_MouseUpEventHandler m_MouseUpDelegate;
		
		public _DctMEditEvents_MouseMoveEventHandler m_MouseMoveDelegate;
		
		public _DctMEditEvents_MouseDownEventHandler m_MouseDownDelegate;
		
		public _DctMEditEvents_KeyUpEventHandler m_KeyUpDelegate;
		
		public _DctMEditEvents_KeyPressEventHandler m_KeyPressDelegate;
		
		public _DctMEditEvents_KeyDownEventHandler m_KeyDownDelegate;
		
		public _DctMEditEvents_DblClickEventHandler m_DblClickDelegate;
		
		public _DctMEditEvents_ClickEventHandler m_ClickDelegate;


		public void FirstDraw()
		{
			if (m_FirstDrawDelegate != null)
			{
				m_FirstDrawDelegate();
			}
		}


		public void CtrlError(short nError, short nIndex)
		{
			if (m_CtrlErrorDelegate != null)
			{
				m_CtrlErrorDelegate(nError, nIndex);
			}
		}


		public void MouseOn()
		{
			if (m_MouseOnDelegate != null)
			{
				m_MouseOnDelegate();
			}
		}


		public void Change()
		{
			if (m_ChangeDelegate != null)
			{
				m_ChangeDelegate();
			}
		}


		public void ClickSpin(short nButton)
		{
			if (m_ClickSpinDelegate != null)
			{
				m_ClickSpinDelegate(nButton);
			}
		}


		public void ClickDrop()
		{
			if (m_ClickDropDelegate != null)
			{
				m_ClickDropDelegate();
			}
		}


		public void MouseUp(short Button, short Shift, int x, int y)
		{
			if (m_MouseUpDelegate != null)
			{
				m_MouseUpDelegate(Button, Shift, x, y);
			}
		}


		public void MouseMove(short Button, short Shift, int x, int y)
		{
			if (m_MouseMoveDelegate != null)
			{
				m_MouseMoveDelegate(Button, Shift, x, y);
			}
		}


		public void MouseDown(short Button, short Shift, int x, int y)
		{
			if (m_MouseDownDelegate != null)
			{
				m_MouseDownDelegate(Button, Shift, x, y);
			}
		}


		/// <summary>
		/// KeyCode is passed on by ref, so a value the handler assigns reaches the caller of KeyUp.
		/// KeyPress and KeyDown work the same way.
		/// </summary>
		public void KeyUp(ref short KeyCode, short Shift)
		{
			if (m_KeyUpDelegate != null)
			{
				m_KeyUpDelegate(ref KeyCode, Shift);
			}
		}


		public void KeyPress(ref short KeyAscii)
		{
			if (m_KeyPressDelegate != null)
			{
				m_KeyPressDelegate(ref KeyAscii);
			}
		}


		public void KeyDown(ref short KeyCode, short Shift)
		{
			if (m_KeyDownDelegate != null)
			{
				m_KeyDownDelegate(ref KeyCode, Shift);
			}
		}


		public void DblClick()
		{
			if (m_DblClickDelegate != null)
			{
				m_DblClickDelegate();
			}
		}


		public void Click()
		{
			if (m_ClickDelegate != null)
			{
				m_ClickDelegate();
			}
		}


		/// <summary>
		/// Internal, so only code in this assembly, such as the provider, creates helpers. The
		/// assignments repeat the fields' default values.
		/// </summary>
		internal _DctMEditEvents_SinkHelper()
		{
			m_dwCookie = 0;
			m_FirstDrawDelegate = null;
			m_CtrlErrorDelegate = null;
			m_MouseOnDelegate = null;
			m_ChangeDelegate = null;
			m_ClickSpinDelegate = null;
			m_ClickDropDelegate = null;
			m_MouseUpDelegate = null;
			m_MouseMoveDelegate = null;
			m_MouseDownDelegate = null;
			m_KeyUpDelegate = null;
			m_KeyPressDelegate = null;
			m_KeyDownDelegate = null;
			m_DblClickDelegate = null;
			m_ClickDelegate = null;
		}
	}
}
