/*
 * Stand-in for Windows' COM runtime (only CoCreateInstance) and for the ctMEdit ActiveX control, so that
 * CTMEDITLib runs under Mono on Linux. Mono loads it in place of ole32.dll as stubs/bin/libole32.so (found
 * through LD_LIBRARY_PATH). The control keeps its text, selection, caret and list for real and raises its
 * events on the sinks advised on its connection point; the ctMEdit_User* functions play the user at the
 * control. Vtables follow the layout Mono uses (shared/DESIGN.md).
 */
#include <stdint.h>
#include <stdio.h>
#include <stdlib.h>
#include <string.h>
#include <stddef.h>

typedef int32_t HRESULT;
typedef uint16_t WCHAR;
typedef struct { uint32_t d1; uint16_t d2, d3; uint8_t d4[8]; } GUID;
typedef struct { void **vtbl; } IUnknown;

#define S_OK 0
#define E_NOTIMPL ((HRESULT)0x80004001)
#define E_NOINTERFACE ((HRESULT)0x80004002)
#define REGDB_E_CLASSNOTREG ((HRESULT)0x80040154)
#define CONNECT_E_NOCONNECTION ((HRESULT)0x80040200)
#define CONNECT_E_CANNOTCONNECT ((HRESULT)0x80040202)
#define VARIANT_TRUE ((short)-1)
#define VARIANT_FALSE ((short)0)
/* The error number that CtrlError carries for an item index outside the list. */
#define CTMEDIT_ERR_BAD_INDEX 381

static const GUID CLSID_ctMEdit = { 0x1E6D0A26, 0xC513, 0x11D4, { 0xA8, 0x5D, 0x00, 0x80, 0xC8, 0xDF, 0xC8, 0x81 } };
static const GUID IID_DctMEdit = { 0x1E6D0A24, 0xC513, 0x11D4, { 0xA8, 0x5D, 0x00, 0x80, 0xC8, 0xDF, 0xC8, 0x81 } };
static const GUID IID_DctMEditEvents = { 0x1E6D0A25, 0xC513, 0x11D4, { 0xA8, 0x5D, 0x00, 0x80, 0xC8, 0xDF, 0xC8, 0x81 } };
static const GUID IID_IUnknown = { 0x00000000, 0x0000, 0x0000, { 0xC0, 0x00, 0x00, 0x00, 0x00, 0x00, 0x00, 0x46 } };
static const GUID IID_IDispatch = { 0x00020400, 0x0000, 0x0000, { 0xC0, 0x00, 0x00, 0x00, 0x00, 0x00, 0x00, 0x46 } };
static const GUID IID_IConnectionPointContainer = { 0xB196B284, 0xBAB4, 0x101A, { 0xB6, 0x9C, 0x00, 0xAA, 0x00, 0x34, 0x1D, 0x07 } };
static const GUID IID_IConnectionPoint = { 0xB196B286, 0xBAB4, 0x101A, { 0xB6, 0x9C, 0x00, 0xAA, 0x00, 0x34, 0x1D, 0x07 } };

/* Slots of _DctMEditEvents in a sink's vtable: IUnknown, IDispatch, then the events in declaration order. */
enum { EV_Click = 7, EV_DblClick, EV_KeyDown, EV_KeyPress, EV_KeyUp, EV_MouseDown, EV_MouseMove, EV_MouseUp,
	EV_ClickDrop, EV_ClickSpin, EV_Change, EV_MouseOn, EV_CtrlError, EV_FirstDraw };

typedef struct { IUnknown *sink; uint32_t cookie; } Sink;

typedef struct {
	void **vtbl;     /* _DctMEdit, IUnknown and IDispatch */
	void **cpc_vtbl; /* IConnectionPointContainer */
	void **cp_vtbl;  /* the connection point for _DctMEditEvents */
	int refs;
	WCHAR *text;
	int len, sel_start, sel_end, caret;
	WCHAR **items;
	int item_count;
	int list_open, timer_running, drawn, mouse_on, hwnd;
	Sink *sinks;
	int sink_count;
	uint32_t next_cookie;
} Control;

#define FROM(p, field) ((Control *)((char *)(p) - offsetof(Control, field)))
#define SLOT(u, n) ((u)->vtbl[n])

static int same(const GUID *a, const GUID *b) { return memcmp(a, b, sizeof(GUID)) == 0; }

static int wlen(const WCHAR *s) { int n = 0; while (s && s[n]) n++; return n; }

static WCHAR *wdup(const WCHAR *s, int n)
{
	WCHAR *r = malloc((n + 1) * sizeof(WCHAR));
	if (n) memcpy(r, s, n * sizeof(WCHAR));
	r[n] = 0;
	return r;
}

/* ---- raising events: every advised sink in turn, on a snapshot, since a handler may unadvise ---- */

typedef void (*Ev0)(IUnknown *);
typedef void (*EvS)(IUnknown *, short);
typedef void (*EvSS)(IUnknown *, short, short);
typedef void (*EvP)(IUnknown *, short *);
typedef void (*EvPS)(IUnknown *, short *, short);
typedef void (*EvMouse)(IUnknown *, short, short, int, int);

static void unk_release(IUnknown *u) { ((uint32_t (*)(IUnknown *))SLOT(u, 2))(u); }

static IUnknown **snapshot(Control *c, int *n)
{
	IUnknown **s = malloc((c->sink_count + 1) * sizeof(IUnknown *));
	*n = c->sink_count;
	for (int i = 0; i < *n; i++) {
		s[i] = c->sinks[i].sink;
		((uint32_t (*)(IUnknown *))SLOT(s[i], 1))(s[i]);
	}
	return s;
}

static void unsnapshot(IUnknown **s, int n)
{
	for (int i = 0; i < n; i++)
		unk_release(s[i]);
	free(s);
}

#define RAISE(c, slot, type, ...) do { int n_; IUnknown **s_ = snapshot(c, &n_); \
	for (int i_ = 0; i_ < n_; i_++) ((type)SLOT(s_[i_], slot))(s_[i_], ##__VA_ARGS__); \
	unsnapshot(s_, n_); } while (0)

/* ---- the text ---- */

static void replace_selection(Control *c, const WCHAR *s, int n)
{
	WCHAR *t = malloc((c->len - (c->sel_end - c->sel_start) + n + 1) * sizeof(WCHAR));
	memcpy(t, c->text, c->sel_start * sizeof(WCHAR));
	memcpy(t + c->sel_start, s, n * sizeof(WCHAR));
	memcpy(t + c->sel_start + n, c->text + c->sel_end, (c->len - c->sel_end) * sizeof(WCHAR));
	c->len = c->len - (c->sel_end - c->sel_start) + n;
	t[c->len] = 0;
	free(c->text);
	c->text = t;
	c->caret = c->sel_start = c->sel_end = c->sel_start + n;
	RAISE(c, EV_Change, Ev0);
}

static void set_text(Control *c, const WCHAR *s)
{
	c->sel_start = 0;
	c->sel_end = c->len;
	replace_selection(c, s, wlen(s));
}

/* ---- IUnknown and IDispatch of the control ---- */

static HRESULT ctl_QueryInterface(void *self, const GUID *riid, void **ppv)
{
	Control *c = self;
	if (same(riid, &IID_IUnknown) || same(riid, &IID_IDispatch) || same(riid, &IID_DctMEdit))
		*ppv = &c->vtbl;
	else if (same(riid, &IID_IConnectionPointContainer))
		*ppv = &c->cpc_vtbl;
	else {
		*ppv = NULL;
		return E_NOINTERFACE;
	}
	__atomic_add_fetch(&c->refs, 1, __ATOMIC_SEQ_CST);
	return S_OK;
}

static uint32_t ctl_AddRef(void *self)
{
	return __atomic_add_fetch(&((Control *)self)->refs, 1, __ATOMIC_SEQ_CST);
}

static void ctl_ClearItems(void *self);

static uint32_t ctl_Release(void *self)
{
	Control *c = self;
	int r = __atomic_sub_fetch(&c->refs, 1, __ATOMIC_SEQ_CST);
	if (r == 0) {
		for (int i = 0; i < c->sink_count; i++)
			unk_release(c->sinks[i].sink);
		ctl_ClearItems(c);
		free(c->items);
		free(c->sinks);
		free(c->text);
		free(c);
	}
	return r;
}

static HRESULT not_implemented(void *self) { (void)self; return E_NOTIMPL; }

/* ---- _DctMEdit ---- */

static WCHAR *ctl_get_Text(void *self)
{
	Control *c = self;
	/* A BSTR as Mono lays it out on Linux: a length in bytes, the text, a 0; the pointer is past the length. */
	uint32_t *b = malloc(sizeof(uint32_t) + (c->len + 1) * sizeof(WCHAR));
	b[0] = c->len * sizeof(WCHAR);
	memcpy(b + 1, c->text, (c->len + 1) * sizeof(WCHAR));
	return (WCHAR *)(b + 1);
}

static void ctl_put_Text(void *self, const WCHAR *s) { set_text(self, s); }

static short ctl_CaretPosition(void *self) { return ((Control *)self)->caret; }

static void ctl_StopTimer(void *self) { ((Control *)self)->timer_running = 0; }

static short ctl_SelEnd(void *self) { return ((Control *)self)->sel_end; }

static short ctl_SelStart(void *self) { return ((Control *)self)->sel_start; }

static int clamp(int v, int len) { return v < 0 ? 0 : v > len ? len : v; }

static void ctl_SetSel(void *self, short start, short end, int no_scroll)
{
	Control *c = self;
	int a = clamp(start, c->len), b = clamp(end, c->len);
	(void)no_scroll;
	c->sel_start = a < b ? a : b;
	c->caret = c->sel_end = a < b ? b : a;
}

static short ctl_RemoveItem(void *self, short index)
{
	Control *c = self;
	if (index < 0 || index >= c->item_count) {
		RAISE(c, EV_CtrlError, EvSS, CTMEDIT_ERR_BAD_INDEX, index);
		return VARIANT_FALSE;
	}
	free(c->items[index]);
	memmove(c->items + index, c->items + index + 1, (c->item_count - index - 1) * sizeof(WCHAR *));
	c->item_count--;
	return VARIANT_TRUE;
}

static void ctl_ClearItems(void *self)
{
	Control *c = self;
	for (int i = 0; i < c->item_count; i++)
		free(c->items[i]);
	c->item_count = 0;
}

static short ctl_ItemCount(void *self) { return ((Control *)self)->item_count; }

static short ctl_AddItem(void *self, const WCHAR *s)
{
	Control *c = self;
	c->items = realloc(c->items, (c->item_count + 1) * sizeof(WCHAR *));
	c->items[c->item_count] = wdup(s, wlen(s));
	return c->item_count++;
}

static void ctl_HideList(void *self) { ((Control *)self)->list_open = 0; }

static int ctl_EditHwnd(void *self) { return ((Control *)self)->hwnd; }

static void ctl_AboutBox(void *self)
{
	(void)self;
	printf("ctMEdit stand-in (stubs/ole32.c): the control's about box is not here\n");
	fflush(stdout);
}

static void *ctl_vtbl[] = {
	ctl_QueryInterface, ctl_AddRef, ctl_Release,
	not_implemented, not_implemented, not_implemented, not_implemented,
	ctl_get_Text, ctl_put_Text, ctl_CaretPosition, ctl_StopTimer, ctl_SelEnd, ctl_SelStart, ctl_SetSel,
	ctl_RemoveItem, ctl_ClearItems, ctl_ItemCount, ctl_AddItem, ctl_HideList, ctl_EditHwnd, ctl_AboutBox,
};

/* ---- IConnectionPointContainer: the control's own identity ---- */

static HRESULT cpc_QueryInterface(void *self, const GUID *riid, void **ppv)
{
	return ctl_QueryInterface(FROM(self, cpc_vtbl), riid, ppv);
}

static uint32_t cpc_AddRef(void *self) { return ctl_AddRef(FROM(self, cpc_vtbl)); }

static uint32_t cpc_Release(void *self) { return ctl_Release(FROM(self, cpc_vtbl)); }

static HRESULT cpc_FindConnectionPoint(void *self, const GUID *riid, void **ppcp)
{
	Control *c = FROM(self, cpc_vtbl);
	if (!same(riid, &IID_DctMEditEvents)) {
		*ppcp = NULL;
		return CONNECT_E_NOCONNECTION;
	}
	ctl_AddRef(c);
	*ppcp = &c->cp_vtbl;
	return S_OK;
}

static void *cpc_vtbl[] = { cpc_QueryInterface, cpc_AddRef, cpc_Release, not_implemented, cpc_FindConnectionPoint };

/* ---- IConnectionPoint: an object of its own for Mono, sharing the control's count ---- */

static HRESULT cp_QueryInterface(void *self, const GUID *riid, void **ppv)
{
	if (!same(riid, &IID_IUnknown) && !same(riid, &IID_IConnectionPoint)) {
		*ppv = NULL;
		return E_NOINTERFACE;
	}
	ctl_AddRef(FROM(self, cp_vtbl));
	*ppv = self;
	return S_OK;
}

static uint32_t cp_AddRef(void *self) { return ctl_AddRef(FROM(self, cp_vtbl)); }

static uint32_t cp_Release(void *self) { return ctl_Release(FROM(self, cp_vtbl)); }

static HRESULT cp_Advise(void *self, IUnknown *unk, uint32_t *cookie)
{
	Control *c = FROM(self, cp_vtbl);
	IUnknown *sink = NULL;
	*cookie = 0;
	if (((HRESULT (*)(IUnknown *, const GUID *, void **))SLOT(unk, 0))(unk, &IID_DctMEditEvents, (void **)&sink) != S_OK)
		return CONNECT_E_CANNOTCONNECT;
	c->sinks = realloc(c->sinks, (c->sink_count + 1) * sizeof(Sink));
	c->sinks[c->sink_count].sink = sink;
	c->sinks[c->sink_count++].cookie = *cookie = ++c->next_cookie;
	return S_OK;
}

static HRESULT cp_Unadvise(void *self, uint32_t cookie)
{
	Control *c = FROM(self, cp_vtbl);
	for (int i = 0; i < c->sink_count; i++) {
		if (c->sinks[i].cookie == cookie) {
			IUnknown *sink = c->sinks[i].sink;
			memmove(c->sinks + i, c->sinks + i + 1, (c->sink_count - i - 1) * sizeof(Sink));
			c->sink_count--;
			unk_release(sink);
			return S_OK;
		}
	}
	return CONNECT_E_NOCONNECTION;
}

static void *cp_vtbl[] = {
	cp_QueryInterface, cp_AddRef, cp_Release,
	not_implemented, not_implemented, cp_Advise, cp_Unadvise, not_implemented,
};

/* ---- COM's part ---- */

HRESULT CoCreateInstance(const GUID *clsid, IUnknown *outer, uint32_t context, const GUID *riid, void **ppv)
{
	static int next_hwnd = 0x10000;
	(void)outer;
	(void)context;
	*ppv = NULL;
	if (!same(clsid, &CLSID_ctMEdit))
		return REGDB_E_CLASSNOTREG;
	Control *c = calloc(1, sizeof(Control));
	c->vtbl = ctl_vtbl;
	c->cpc_vtbl = cpc_vtbl;
	c->cp_vtbl = cp_vtbl;
	c->text = wdup(NULL, 0);
	c->hwnd = __atomic_add_fetch(&next_hwnd, 4, __ATOMIC_SEQ_CST);
	c->refs = 1;
	HRESULT hr = ctl_QueryInterface(c, riid, ppv);
	ctl_Release(c);
	return hr;
}

/* ---- the user at the control; ctl is the control's IUnknown ---- */

void ctMEdit_UserShow(Control *c)
{
	if (!c->drawn) {
		c->drawn = 1;
		RAISE(c, EV_FirstDraw, Ev0);
	}
}

void ctMEdit_UserKey(Control *c, short ch, short shift)
{
	short code = ch >= 'a' && ch <= 'z' ? ch - 'a' + 'A' : ch;
	RAISE(c, EV_KeyDown, EvPS, &code, shift);
	if (code != 0) {
		short ascii = ch;
		RAISE(c, EV_KeyPress, EvP, &ascii);
		if (ascii != 0) {
			WCHAR w = (WCHAR)ascii;
			replace_selection(c, &w, 1);
		}
	}
	RAISE(c, EV_KeyUp, EvPS, &code, shift);
}

void ctMEdit_UserClick(Control *c, short button, short shift, int x, int y, short clicks)
{
	if (!c->mouse_on) {
		c->mouse_on = 1;
		RAISE(c, EV_MouseOn, Ev0);
	}
	RAISE(c, EV_MouseMove, EvMouse, button, shift, x, y);
	for (int i = 1; i <= clicks; i++) {
		RAISE(c, EV_MouseDown, EvMouse, button, shift, x, y);
		RAISE(c, EV_MouseUp, EvMouse, button, shift, x, y);
		RAISE(c, EV_Click, Ev0);
		if (i == 2)
			RAISE(c, EV_DblClick, Ev0);
	}
}

void ctMEdit_UserDrop(Control *c, short pick)
{
	c->list_open = 1;
	RAISE(c, EV_ClickDrop, Ev0);
	if (c->list_open && pick >= 0 && pick < c->item_count) {
		set_text(c, c->items[pick]);
		c->list_open = 0;
	}
}

void ctMEdit_UserSpin(Control *c, short button, short ticks)
{
	c->timer_running = 1;
	RAISE(c, EV_ClickSpin, EvS, button);
	for (int i = 0; i < ticks && c->timer_running; i++)
		RAISE(c, EV_ClickSpin, EvS, button);
	c->timer_running = 0;
}
