/*
 * Declares the .NET view of a COM control whose members handle text, selection and a list of
 * items, so managed code can create it, call it and receive its events. Calls on _DctMEdit go
 * through IDispatch and are matched by DispId. The control raises events through the
 * _DctMEditEvents source interface, and _DctMEditEvents_Event turns that source into ordinary .NET
 * events, each typed by one of the delegates below. ctMEdit combines both views, reuses the GUID
 * of _DctMEdit so asking for it queries the same dispatch interface, and through its CoClass
 * attribute lets "new ctMEdit()" create a ctMEditClass. The enums give names to integer settings
 * of the control.
 */
namespace CTMEDITLib
{
	using System;
	using System.Reflection;
	using System.Runtime.CompilerServices;
	using System.Runtime.InteropServices;

	/// <summary>
	///   Interface _DctMEdit 
	/// </summary>
	[ComImport]
	[Guid("1E6D0A24-C513-11D4-A85D-0080C8DFC881")]
	[InterfaceType(ComInterfaceType.InterfaceIsIDispatch)]
	[TypeLibType(TypeLibTypeFlags.FHidden | TypeLibTypeFlags.FDispatchable)]
	[DefaultMember("_Text")]
	public interface _DctMEdit
	{
		/// <summary>
		/// DispId 0 is the dispatch default value, so late-bound code that reads or writes the
		/// object without naming a member reaches this property. The DefaultMember attribute on the
		/// interface gives .NET reflection and late binding the same default.
		/// </summary>
		[DispId(0)]
		string _Text
		{
			// BStr marshaling turns the control's COM string into a managed string on read and a
			// managed string back into a BSTR on write. A null string is passed as a null BSTR.
			[MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime), PreserveSig]
			[return: MarshalAs(UnmanagedType.BStr)]
			get;
			[MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime), PreserveSig]
			[param: MarshalAs(UnmanagedType.BStr)]
			set;
		}
		/// <summary>
		/// Every member here is marked as a runtime InternalCall, so it has no managed body and the
		/// runtime forwards the call to the COM object by its DispId. The short return type limits
		/// positions to -32768 through 32767.
		/// </summary>
		[DispId(34), MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime), PreserveSig]
		short CaretPosition();
		[DispId(35), MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime), PreserveSig]
		void StopTimer();
		[DispId(36), MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime), PreserveSig]
		short SelEnd();
		[DispId(37), MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime), PreserveSig]
		short SelStart();
		/// <summary>
		/// SelStart and SelEnd return 16-bit character positions of the same kind that SetSel
		/// accepts.
		/// </summary>
		[DispId(38), MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime), PreserveSig]
		void SetSel(short nStartChar, short nEndChar, int bNoScroll);
		/// <summary>
		/// The result comes back through IDispatch as a Boolean and is marshaled to a .NET bool.
		/// nIndex is 16-bit, so positive indexes stop at 32767.
		/// </summary>
		[DispId(39), MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime), PreserveSig]
		bool RemoveItem(short nIndex);
		[DispId(40), MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime), PreserveSig]
		void ClearItems();
		/// <summary>
		/// ItemCount, AddItem and RemoveItem all exchange short values, so counts and indexes share
		/// one 16-bit range.
		/// </summary>
		[DispId(41), MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime), PreserveSig]
		short ItemCount();
		/// <summary>
		/// The text is sent to the control as a BSTR, and the control's 16-bit result is returned
		/// unchanged.
		/// </summary>
		[DispId(42), MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime), PreserveSig]
		short AddItem([MarshalAs(UnmanagedType.BStr)] string strText);
		[DispId(43), MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime), PreserveSig]
		void HideList();
		/// <summary>
		/// The OLE_HANDLE arrives as a 32-bit int. Code that needs it as a Win32 window handle
		/// wraps it with new IntPtr(value).
		/// </summary>
		[DispId(44), MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime), PreserveSig]
		[return: ComAliasName("stdole.OLE_HANDLE")]
		int EditHwnd();
		/// <summary>
		/// -552 is the standard OLE dispatch id for an AboutBox method, which containers call by
		/// that id.
		/// </summary>
		[DispId(-552), MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime), PreserveSig]
		void AboutBox();
	}
	/// <summary>
	///   Interface _DctMEditEvents 
	/// </summary>
	[ComImport]
	[Guid("1E6D0A25-C513-11D4-A85D-0080C8DFC881")]
	[InterfaceType(ComInterfaceType.InterfaceIsIDispatch)]
	[TypeLibType(TypeLibTypeFlags.FDispatchable)]
	public interface _DctMEditEvents
	{
		/// <summary>
		/// DispIds -600 to -607 are the standard OLE stock event ids for click, double click, key
		/// and mouse events, so containers recognise these eight events by id. The control's own
		/// events use ids 1 to 6.
		/// </summary>
		[DispId(-600), MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime), PreserveSig]
		void Click();
		[DispId(-601), MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime), PreserveSig]
		void DblClick();
		/// <summary>
		/// KeyCode is passed by reference, so a value a handler assigns to it goes back to the
		/// control when the handler returns. Shift is passed by value.
		/// </summary>
		[DispId(-602), MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime), PreserveSig]
		void KeyDown(ref short KeyCode, short Shift);
		/// <summary>
		/// KeyAscii is by reference in the same way as KeyCode, so a handler's change to it is
		/// returned to the control.
		/// </summary>
		[DispId(-603), MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime), PreserveSig]
		void KeyPress(ref short KeyAscii);
		[DispId(-604), MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime), PreserveSig]
		void KeyUp(ref short KeyCode, short Shift);
		/// <summary>
		/// The OLE_XPOS_PIXELS and OLE_YPOS_PIXELS aliases mark x and y as pixel coordinates
		/// carried as 32-bit ints. Button and Shift are 16-bit values.
		/// </summary>
		[DispId(-605), MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime), PreserveSig]
		void MouseDown(short Button, short Shift, [ComAliasName("stdole.OLE_XPOS_PIXELS")] int x, [ComAliasName("stdole.OLE_YPOS_PIXELS")] int y);
		[DispId(-606), MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime), PreserveSig]
		void MouseMove(short Button, short Shift, [ComAliasName("stdole.OLE_XPOS_PIXELS")] int x, [ComAliasName("stdole.OLE_YPOS_PIXELS")] int y);
		[DispId(-607), MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime), PreserveSig]
		void MouseUp(short Button, short Shift, [ComAliasName("stdole.OLE_XPOS_PIXELS")] int x, [ComAliasName("stdole.OLE_YPOS_PIXELS")] int y);
		/// <summary>
		/// ClickSpin passes a 16-bit button number, and the other control-specific events here
		/// carry no data except CtrlError.
		/// </summary>
		[DispId(1), MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime), PreserveSig]
		void ClickDrop();
		[DispId(2), MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime), PreserveSig]
		void ClickSpin(short nButton);
		[DispId(3), MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime), PreserveSig]
		void Change();
		[DispId(4), MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime), PreserveSig]
		void MouseOn();
		/// <summary>
		/// CtrlError hands the handler two 16-bit numbers, an error value and an index, exactly as
		/// the control sends them.
		/// </summary>
		[DispId(5), MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime), PreserveSig]
		void CtrlError(short nError, short nIndex);
		[DispId(6), MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime), PreserveSig]
		void FirstDraw();
	}

	/// <summary>
	///   Interface _DctMEditEvents_Event 
	/// </summary>
	[ComEventInterface(typeof(_DctMEditEvents), typeof(_DctMEditEvents_EventProvider))]
	[TypeLibType(TypeLibTypeFlags.FHidden)]
	[ComVisible(false)]
	public interface _DctMEditEvents_Event
	{
		/// <summary>
		/// Each event matches the source method of the same name, and its delegate copies that
		/// method's parameter list, ref parameters included. The ComEventInterface attribute makes
		/// the runtime pass add and remove for these events to the provider type it names, which
		/// calls the subscribed delegates when the control invokes the source method.
		/// </summary>
		event _DctMEditEvents_ClickEventHandler Click;
		event _DctMEditEvents_DblClickEventHandler DblClick;
		event _DctMEditEvents_KeyDownEventHandler KeyDown;
		event _DctMEditEvents_KeyPressEventHandler KeyPress;
		event _DctMEditEvents_KeyUpEventHandler KeyUp;
		event _DctMEditEvents_MouseDownEventHandler MouseDown;
		event _DctMEditEvents_MouseMoveEventHandler MouseMove;
		event _DctMEditEvents_MouseUpEventHandler MouseUp;
		event _DctMEditEvents_ClickDropEventHandler ClickDrop;
		event _DctMEditEvents_ClickSpinEventHandler ClickSpin;
		event _DctMEditEvents_ChangeEventHandler Change;
		event _DctMEditEvents_MouseOnEventHandler MouseOn;
		event _DctMEditEvents_CtrlErrorEventHandler CtrlError;
		event _DctMEditEvents_FirstDrawEventHandler FirstDraw;
	}
	/// <summary>
	///   Interface ctMEdit 
	/// </summary>
	[ComImport]
	[Guid("1E6D0A24-C513-11D4-A85D-0080C8DFC881")]
	[CoClass(typeof(ctMEditClass))]
	public interface ctMEdit : _DctMEdit, _DctMEditEvents_Event
	{
	}

	/// <summary>
	///   EventProvider ChangeEventHandler delegate 
	/// </summary>
	[ComVisible(false)]
	public delegate void _DctMEditEvents_ChangeEventHandler();

	/// <summary>
	///   EventProvider ClickDropEventHandler delegate 
	/// </summary>
	[ComVisible(false)]
	public delegate void _DctMEditEvents_ClickDropEventHandler();

	/// <summary>
	///   EventProvider ClickEventHandler delegate 
	/// </summary>
	[ComVisible(false)]
	public delegate void _DctMEditEvents_ClickEventHandler();

	/// <summary>
	///   EventProvider ClickSpinEventHandler delegate 
	/// </summary>
	[ComVisible(false)]
	public delegate void _DctMEditEvents_ClickSpinEventHandler(short nButton);

	/// <summary>
	///   EventProvider CtrlErrorEventHandler delegate 
	/// </summary>
	[ComVisible(false)]
	public delegate void _DctMEditEvents_CtrlErrorEventHandler(short nError, short nIndex);

	/// <summary>
	///   EventProvider DblClickEventHandler delegate 
	/// </summary>
	[ComVisible(false)]
	public delegate void _DctMEditEvents_DblClickEventHandler();

	/// <summary>
	///   EventProvider FirstDrawEventHandler delegate 
	/// </summary>
	[ComVisible(false)]
	public delegate void _DctMEditEvents_FirstDrawEventHandler();

	/// <summary>
	///   EventProvider KeyDownEventHandler delegate 
	/// </summary>
	[ComVisible(false)]
	public delegate void _DctMEditEvents_KeyDownEventHandler(ref short KeyCode, short Shift);

	/// <summary>
	///   EventProvider KeyPressEventHandler delegate 
	/// </summary>
	[ComVisible(false)]
	public delegate void _DctMEditEvents_KeyPressEventHandler(ref short KeyAscii);

	/// <summary>
	///   EventProvider KeyUpEventHandler delegate 
	/// </summary>
	[ComVisible(false)]
	public delegate void _DctMEditEvents_KeyUpEventHandler(ref short KeyCode, short Shift);

	/// <summary>
	///   EventProvider MouseDownEventHandler delegate 
	/// </summary>
	[ComVisible(false)]
	public delegate void _DctMEditEvents_MouseDownEventHandler(short Button, short Shift, [ComAliasName("stdole.OLE_XPOS_PIXELS")] int x, [ComAliasName("stdole.OLE_YPOS_PIXELS")] int y);

	/// <summary>
	///   EventProvider MouseMoveEventHandler delegate 
	/// </summary>
	[ComVisible(false)]
	public delegate void _DctMEditEvents_MouseMoveEventHandler(short Button, short Shift, [ComAliasName("stdole.OLE_XPOS_PIXELS")] int x, [ComAliasName("stdole.OLE_YPOS_PIXELS")] int y);

	/// <summary>
	///   EventProvider MouseOnEventHandler delegate 
	/// </summary>
	[ComVisible(false)]
	public delegate void _DctMEditEvents_MouseOnEventHandler();

	/// <summary>
	///   EventProvider MouseUpEventHandler delegate 
	/// </summary>
	[ComVisible(false)]
	public delegate void _DctMEditEvents_MouseUpEventHandler(short Button, short Shift, [ComAliasName("stdole.OLE_XPOS_PIXELS")] int x, [ComAliasName("stdole.OLE_YPOS_PIXELS")] int y);

	/// <summary>
	/// Each enum maps named options to the small integers the control uses. In every enum the
	/// values run from 0 upward without gaps.
	/// </summary>
	public enum enumAlignment
	{
		AlignLeft = 0,
		AlignRight = 1,
		AlignCenter = 2,
	}
	public enum enumArrowSize
	{
		ArrowSmall = 0,
		ArrowLarge = 1,
	}
	/// <summary>
	/// AutoBoth is 3, the same number as AutoAppend | AutoSuggest (1 | 2), while AutoNone is 0.
	/// </summary>
	public enum enumAuto
	{
		AutoNone = 0,
		AutoAppend = 1,
		AutoSuggest = 2,
		AutoBoth = 3,
	}
	/// <summary>
	/// BorderRegular is 0, so an unset enumBorder value means the regular border.
	/// </summary>
	public enum enumBorder
	{
		BorderRegular = 0,
		BorderNone = 1,
		BorderRaised = 2,
		BorderLowered = 3,
	}
	public enum enumCaseType
	{
		CaseNone = 0,
		CaseUpper = 1,
		CaseLower = 2,
	}
	public enum enumDisplay
	{
		DisplayRegular = 0,
		DisplayFlat = 1,
	}
	public enum enumScrollStyle
	{
		ScrollRegular = 0,
		ScrollThin = 1,
	}
	/// <summary>
	///   Class ctMEditClass 
	/// </summary>
	[ComImport]
	[Guid("1E6D0A26-C513-11D4-A85D-0080C8DFC881")]
	[ClassInterface(ClassInterfaceType.None)]
	[ComSourceInterfaces("CTMEDITLib._DctMEditEvents\0\0")]
	[TypeLibType(TypeLibTypeFlags.FCanCreate | TypeLibTypeFlags.FLicensed)]
	[DefaultMember("_Text")]
	public partial class ctMEditClass : _DctMEdit, ctMEdit, _DctMEditEvents_Event
	{
		/// <summary>
		/// ClassInterfaceType.None means the runtime generates no class interface, so members are
		/// reached through the interfaces the class lists. The ComSourceInterfaces string gives the
		/// event interface's full name and ends the list with a double null. FLicensed marks the
		/// class as licensed in its type library. The DispId 0 and DefaultMember attributes make
		/// _Text the default member here too.
		/// </summary>
		[DispId(0)]
		public extern virtual string _Text
		{
			[MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime), PreserveSig]
			[return: MarshalAs(UnmanagedType.BStr)]
			get;
			[MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime), PreserveSig]
			[param: MarshalAs(UnmanagedType.BStr)]
			set;
		}
		/// <summary>
		/// Each extern member repeats the DispId of its _DctMEdit counterpart, so a call made
		/// through a ctMEditClass reference and one made through the interface reach the same
		/// dispatch member. The ids must stay equal for that to hold.
		/// </summary>
		[DispId(34), MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime), PreserveSig]
		public extern virtual short CaretPosition();
		[DispId(35), MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime), PreserveSig]
		public extern virtual void StopTimer();
		[DispId(36), MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime), PreserveSig]
		public extern virtual short SelEnd();
		[DispId(37), MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime), PreserveSig]
		public extern virtual short SelStart();
		[DispId(38), MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime), PreserveSig]
		public extern virtual void SetSel(short nStartChar, short nEndChar, int bNoScroll);
		[DispId(39), MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime), PreserveSig]
		public extern virtual bool RemoveItem(short nIndex);
		[DispId(40), MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime), PreserveSig]
		public extern virtual void ClearItems();
		[DispId(41), MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime), PreserveSig]
		public extern virtual short ItemCount();
		[DispId(42), MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime), PreserveSig]
		public extern virtual short AddItem([MarshalAs(UnmanagedType.BStr)] string strText);
		[DispId(43), MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime), PreserveSig]
		public extern virtual void HideList();
		[DispId(44), MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime), PreserveSig]
		[return: ComAliasName("stdole.OLE_HANDLE")]
		public extern virtual int EditHwnd();
		[DispId(-552), MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime), PreserveSig]
		public extern virtual void AboutBox();
		/// <summary>
		/// The events are extern as well. The runtime supplies their add and remove, attaching
		/// handlers through the source interface named in ComSourceInterfaces and the
		/// _DctMEditEvents_Event mapping.
		/// </summary>
		[method: MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
		public extern virtual event _DctMEditEvents_ClickEventHandler Click;
		[method: MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
		public extern virtual event _DctMEditEvents_DblClickEventHandler DblClick;
		[method: MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
		public extern virtual event _DctMEditEvents_KeyDownEventHandler KeyDown;
		[method: MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
		public extern virtual event _DctMEditEvents_KeyPressEventHandler KeyPress;
		[method: MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
		public extern virtual event _DctMEditEvents_KeyUpEventHandler KeyUp;
		[method: MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
		public extern virtual event _DctMEditEvents_MouseDownEventHandler MouseDown;
		[method: MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
		public extern virtual event _DctMEditEvents_MouseMoveEventHandler MouseMove;
		[method: MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
		public extern virtual event _DctMEditEvents_MouseUpEventHandler MouseUp;
		[method: MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
		public extern virtual event _DctMEditEvents_ClickDropEventHandler ClickDrop;
		[method: MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
		public extern virtual event _DctMEditEvents_ClickSpinEventHandler ClickSpin;
		[method: MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
		public extern virtual event _DctMEditEvents_ChangeEventHandler Change;
		[method: MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
		public extern virtual event _DctMEditEvents_MouseOnEventHandler MouseOn;
		/// <summary>
		/// CtrlError's handler receives the same two short values declared on the source interface,
		/// in the same order.
		/// </summary>
		[method: MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
		public extern virtual event _DctMEditEvents_CtrlErrorEventHandler CtrlError;
		[method: MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
		public extern virtual event _DctMEditEvents_FirstDrawEventHandler FirstDraw;
	}
}
