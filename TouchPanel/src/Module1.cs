/*
 * Wraps native MFC, COM and Win32 calls for a touch-panel app and holds the module's own startup,
 * exit-list and unload logic. Most helpers reach into native objects at fixed byte offsets with
 * 4-byte pointers, such as the window handle at offset 32 of every CWnd, so each offset must match
 * the native layout exactly. The calibration dialog works as a pair: ShowCalibrationPoint records
 * which of four point controls is current and restarts timer 100, and CalibrationOnTimer blinks
 * that control's icon on each tick. GetActionCode maps a touch to an action by finding a card by
 * its code, caching that card, and testing the card's regions in order. On load,
 * InitializeLanguageSupport counts the domain and runs its stages with a failure message held in a
 * GCHandle, and DomainUnload, DomainExitCallback and Cleanup undo that work; exit functions are
 * appended by _atexit_helper, under a reference-counted lock, to lists whose bounds are stored as
 * encoded pointers.
 */
using System;
using System.Diagnostics;
using System.Runtime.CompilerServices;
using System.Runtime.ConstrainedExecution;
using System.Runtime.InteropServices;
using System.Security;
using System.Threading;
using CrtImplementationDetails;
using CrtImplementationDetails.Progress;

internal partial class Module1
{
	/// <summary>
	/// Set to 1 by the first DomainUnload call through Interlocked.Exchange, so every later call
	/// sees 1 and skips teardown; ResetUnloadStarted puts it back to 0. Like every field here
	/// marked FixedAddressValueType, it keeps one fixed address, so native code can hold a pointer
	/// to it.
	/// </summary>
	[FixedAddressValueType]
	internal static int unloadStarted;

	[FixedAddressValueType]
	internal static State vtableState;

	[FixedAddressValueType]
	internal static bool isDefaultDomain;

	/// <summary>
	/// nativeState, processState, domainState and vtableState each have a Reset method below that
	/// returns them to State.Uninitialized.
	/// </summary>
	[FixedAddressValueType]
	internal static State nativeState;

	/// <summary>
	/// Nonzero once the module has finished initializing. DomainUnload does nothing while this is
	/// 0, and ResetInitialized clears it.
	/// </summary>
	[FixedAddressValueType]
	internal static int moduleInitialized;

	[FixedAddressValueType]
	internal static State processState;

	[FixedAddressValueType]
	internal static State domainState;

	/// <summary>
	/// Capacity of the per-domain exit list, counted in 4-byte entries rather than bytes.
	/// _initatexit_app_domain starts it at 32 to match its 128-byte block.
	/// </summary>
	[FixedAddressValueType]
	internal static uint __exit_list_size_app_domain;

	/// <summary>
	/// Start of the per-domain exit list, kept in the form EncodePointer returns, so it must pass
	/// through DecodePointer before it is used.
	/// </summary>
	[FixedAddressValueType]
	internal unsafe static delegate*<void>* __onexitbegin_app_domain;

	/// <summary>
	/// One past the last registered entry, also encoded; begin equal to end means the list is
	/// empty.
	/// </summary>
	[FixedAddressValueType]
	internal unsafe static delegate*<void>* __onexitend_app_domain;

	/// <summary>
	/// Raw value of a GCHandle to the lock object, or null when there is none. GetLockHandle
	/// rebuilds the GCHandle from it with GCHandle.FromIntPtr.
	/// </summary>
	[FixedAddressValueType]
	internal unsafe static void* lockHandle;

	/// <summary>
	/// Number of InitLock calls not yet matched by TermLock. When ReleaseLockRef brings it to 0,
	/// the lock object is released.
	/// </summary>
	[FixedAddressValueType]
	internal static int lockRefCount;

	/// <summary>
	/// DecodePointer and EncodePointer are the kernel pair the exit-list code uses to store its
	/// begin and end pointers in encoded form and to recover them before each append.
	/// </summary>
	[DllImport("KERNEL32.dll", EntryPoint = "DecodePointer", CallingConvention = CallingConvention.Winapi)]
	[SuppressUnmanagedCodeSecurity]
	[SecurityCritical]
	[ReliabilityContract(Consistency.WillNotCorruptState, Cer.Success)]
	public unsafe static extern void* DecodePointer(void* Ptr);

	[DllImport("KERNEL32.dll", EntryPoint = "EncodePointer", CallingConvention = CallingConvention.Winapi)]
	[SuppressUnmanagedCodeSecurity]
	[SecurityCritical]
	[ReliabilityContract(Consistency.WillNotCorruptState, Cer.Success)]
	public unsafe static extern void* EncodePointer(void* Ptr);

	[SuppressUnmanagedCodeSecurity]
	[MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.Unmanaged)]
	[STAThread]
	internal static extern uint _WinMainCRTStartup();

	[SuppressUnmanagedCodeSecurity]
	[MethodImpl(MethodImplOptions.Unmanaged)]
	[DllImport("", CallingConvention = CallingConvention.ThisCall, SetLastError = true)]
	internal unsafe static extern sbyte* SimpleStringGetString(ATL.CSimpleStringT* p0);

	[SuppressUnmanagedCodeSecurity]
	[MethodImpl(MethodImplOptions.Unmanaged)]
	[DllImport("", CallingConvention = CallingConvention.ThisCall, SetLastError = true)]
	internal unsafe static extern int SimpleStringGetLength(ATL.CSimpleStringT* p0);

	[SuppressUnmanagedCodeSecurity]
	[MethodImpl(MethodImplOptions.Unmanaged)]
	[DllImport("", CallingConvention = CallingConvention.ThisCall, SetLastError = true)]
	internal unsafe static extern ATL.CStringT* StringConstruct(ATL.CStringT* p0);

	[SuppressUnmanagedCodeSecurity]
	[MethodImpl(MethodImplOptions.Unmanaged)]
	[DllImport("", CallingConvention = CallingConvention.ThisCall, SetLastError = true)]
	internal unsafe static extern ATL.CStringT* StringConstruct(ATL.CStringT* p0, ATL.CStringT* p1);

	[SuppressUnmanagedCodeSecurity]
	[MethodImpl(MethodImplOptions.Unmanaged)]
	[DllImport("", CallingConvention = CallingConvention.ThisCall, SetLastError = true)]
	internal unsafe static extern ATL.CStringT* StringConstruct(ATL.CStringT* p0, sbyte* p1);

	[SuppressUnmanagedCodeSecurity]
	[MethodImpl(MethodImplOptions.Unmanaged)]
	[DllImport("", CallingConvention = CallingConvention.ThisCall, SetLastError = true)]
	internal unsafe static extern void StringDestroy(ATL.CStringT* p0);

	[SuppressUnmanagedCodeSecurity]
	[MethodImpl(MethodImplOptions.Unmanaged)]
	[DllImport("", CallingConvention = CallingConvention.ThisCall, SetLastError = true)]
	internal unsafe static extern ATL.CStringT* StringAssign(ATL.CStringT* p0, ATL.CStringT* p1);

	[SuppressUnmanagedCodeSecurity]
	[MethodImpl(MethodImplOptions.Unmanaged)]
	[DllImport("", CallingConvention = CallingConvention.ThisCall, SetLastError = true)]
	internal unsafe static extern int StringCompare(ATL.CStringT* p0, sbyte* p1);

	[SuppressUnmanagedCodeSecurity]
	[MethodImpl(MethodImplOptions.Unmanaged)]
	[DllImport("", CallingConvention = CallingConvention.ThisCall, SetLastError = true)]
	internal unsafe static extern int StringDelete(ATL.CStringT* p0, int p1, int p2);

	[SuppressUnmanagedCodeSecurity]
	[MethodImpl(MethodImplOptions.Unmanaged)]
	[DllImport("", CallingConvention = CallingConvention.ThisCall, SetLastError = true)]
	internal unsafe static extern int StringReplace(ATL.CStringT* p0, sbyte* p1, sbyte* p2);

	[SuppressUnmanagedCodeSecurity]
	[MethodImpl(MethodImplOptions.Unmanaged)]
	[DllImport("", CallingConvention = CallingConvention.ThisCall, SetLastError = true)]
	internal unsafe static extern int StringFind(ATL.CStringT* p0, sbyte p1, int p2);

	[SuppressUnmanagedCodeSecurity]
	[MethodImpl(MethodImplOptions.Unmanaged)]
	[DllImport("", CallingConvention = CallingConvention.ThisCall, SetLastError = true)]
	internal unsafe static extern int StringFind(ATL.CStringT* p0, sbyte* p1, int p2);

	[SuppressUnmanagedCodeSecurity]
	[MethodImpl(MethodImplOptions.Unmanaged)]
	[DllImport("", CallingConvention = CallingConvention.ThisCall, SetLastError = true)]
	internal unsafe static extern ATL.CStringT* StringTrimLeft(ATL.CStringT* p0);

	[SuppressUnmanagedCodeSecurity]
	[MethodImpl(MethodImplOptions.Unmanaged)]
	[DllImport("", CallingConvention = CallingConvention.ThisCall, SetLastError = true)]
	internal unsafe static extern ATL.CStringT* StringTrimRight(ATL.CStringT* p0);

	[SuppressUnmanagedCodeSecurity]
	[MethodImpl(MethodImplOptions.Unmanaged)]
	[DllImport("", CallingConvention = CallingConvention.ThisCall, SetLastError = true)]
	internal unsafe static extern ATL.CStringT* StringMid(ATL.CStringT* p0, ATL.CStringT* p1, int p2);

	[SuppressUnmanagedCodeSecurity]
	[MethodImpl(MethodImplOptions.Unmanaged)]
	[DllImport("", CallingConvention = CallingConvention.Cdecl, SetLastError = true)]
	internal unsafe static extern int StringLength(sbyte* p0);

	[SuppressUnmanagedCodeSecurity]
	[MethodImpl(MethodImplOptions.Unmanaged)]
	[DllImport("", CallingConvention = CallingConvention.Cdecl, SetLastError = true)]
	internal unsafe static extern void SimpleStringConcatenate(ATL.CSimpleStringT* p0, sbyte* p1, int p2, sbyte* p3, int p4);

	[SuppressUnmanagedCodeSecurity]
	[MethodImpl(MethodImplOptions.Unmanaged)]
	[DllImport("", CallingConvention = CallingConvention.ThisCall, SetLastError = true)]
	internal unsafe static extern ATL.CStringT* StringConstruct(ATL.CStringT* p0, ATL.IAtlStringMgr* p1);

	[SuppressUnmanagedCodeSecurity]
	[MethodImpl(MethodImplOptions.Unmanaged)]
	[DllImport("", CallingConvention = CallingConvention.ThisCall, SetLastError = true)]
	internal unsafe static extern ATL.IAtlStringMgr* StringGetManager(ATL.CStringT* p0);

	[SuppressUnmanagedCodeSecurity]
	[MethodImpl(MethodImplOptions.Unmanaged)]
	[DllImport("", CallingConvention = CallingConvention.Cdecl, SetLastError = true)]
	internal unsafe static extern void* @new(uint p0);

	[SuppressUnmanagedCodeSecurity]
	[MethodImpl(MethodImplOptions.Unmanaged)]
	[DllImport("", CallingConvention = CallingConvention.StdCall, SetLastError = true)]
	internal unsafe static extern void* LocalFree(void* p0);

	[SuppressUnmanagedCodeSecurity]
	[MethodImpl(MethodImplOptions.Unmanaged)]
	[DllImport("", CallingConvention = CallingConvention.StdCall, SetLastError = true)]
	internal unsafe static extern HRGN__* CreatePolygonRgn(tagPOINT* p0, int p1, int p2);

	/// <summary>
	/// Returns the number of bytes actually read. SerializeElements treats any count below the
	/// request as a failed read.
	/// </summary>
	[SuppressUnmanagedCodeSecurity]
	[MethodImpl(MethodImplOptions.Unmanaged)]
	[DllImport("", CallingConvention = CallingConvention.ThisCall, SetLastError = true)]
	internal unsafe static extern uint ArchiveRead(CArchive* p0, void* p1, uint p2);

	[SuppressUnmanagedCodeSecurity]
	[MethodImpl(MethodImplOptions.Unmanaged)]
	[DllImport("", CallingConvention = CallingConvention.ThisCall, SetLastError = true)]
	internal unsafe static extern void ArchiveWrite(CArchive* p0, void* p1, uint p2);

	/// <summary>
	/// Reads the element count that ArchiveWriteCount wrote. SerializePoints uses the pair so that
	/// loading and storing both put the count before the points.
	/// </summary>
	[SuppressUnmanagedCodeSecurity]
	[MethodImpl(MethodImplOptions.Unmanaged)]
	[DllImport("", CallingConvention = CallingConvention.ThisCall, SetLastError = true)]
	internal unsafe static extern uint ArchiveReadCount(CArchive* p0);

	[SuppressUnmanagedCodeSecurity]
	[MethodImpl(MethodImplOptions.Unmanaged)]
	[DllImport("", CallingConvention = CallingConvention.ThisCall, SetLastError = true)]
	internal unsafe static extern void ArchiveWriteCount(CArchive* p0, uint p1);

	[SuppressUnmanagedCodeSecurity]
	[MethodImpl(MethodImplOptions.Unmanaged)]
	[DllImport("", CallingConvention = CallingConvention.Cdecl, SetLastError = true)]
	internal static extern int __CxxQueryExceptionSize();

	[SuppressUnmanagedCodeSecurity]
	[MethodImpl(MethodImplOptions.Unmanaged)]
	[DllImport("", CallingConvention = CallingConvention.Cdecl, SetLastError = true)]
	internal unsafe static extern int __CxxDetectRethrow(void* p0);

	[SuppressUnmanagedCodeSecurity]
	[MethodImpl(MethodImplOptions.Unmanaged)]
	[DllImport("", CallingConvention = CallingConvention.StdCall, SetLastError = true)]
	internal static extern void AfxThrowInvalidArgException();

	[SuppressUnmanagedCodeSecurity]
	[MethodImpl(MethodImplOptions.Unmanaged)]
	[DllImport("", CallingConvention = CallingConvention.ThisCall, SetLastError = true)]
	internal unsafe static extern CPtrList* PtrListConstruct(CPtrList* p0, int p1);

	[SuppressUnmanagedCodeSecurity]
	[MethodImpl(MethodImplOptions.Unmanaged)]
	[DllImport("", CallingConvention = CallingConvention.ThisCall, SetLastError = true)]
	internal unsafe static extern __POSITION* PtrListAddTail(CPtrList* p0, void* p1);

	[SuppressUnmanagedCodeSecurity]
	[MethodImpl(MethodImplOptions.Unmanaged)]
	[DllImport("", CallingConvention = CallingConvention.ThisCall, SetLastError = true)]
	internal unsafe static extern void PtrListRemoveAll(CPtrList* p0);

	/// <summary>
	/// Returns the node at a zero-based position, or null. Callers here raise an invalid-argument
	/// exception on null and read the element pointer from offset 8 of the node.
	/// </summary>
	[SuppressUnmanagedCodeSecurity]
	[MethodImpl(MethodImplOptions.Unmanaged)]
	[DllImport("", CallingConvention = CallingConvention.ThisCall, SetLastError = true)]
	internal unsafe static extern __POSITION* PtrListFindIndex(CPtrList* p0, int p1);

	[SuppressUnmanagedCodeSecurity]
	[MethodImpl(MethodImplOptions.Unmanaged)]
	[DllImport("", CallingConvention = CallingConvention.ThisCall, SetLastError = true)]
	internal unsafe static extern void PtrListDestroy(CPtrList* p0);

	[SuppressUnmanagedCodeSecurity]
	[MethodImpl(MethodImplOptions.Unmanaged)]
	[DllImport("", CallingConvention = CallingConvention.StdCall, SetLastError = true)]
	internal unsafe static extern void DeleteCriticalSection(_RTL_CRITICAL_SECTION* p0);

	[SuppressUnmanagedCodeSecurity]
	[MethodImpl(MethodImplOptions.Unmanaged)]
	[DllImport("", CallingConvention = CallingConvention.StdCall, SetLastError = true)]
	internal unsafe static extern uint SysStringByteLen(char* p0);

	[SuppressUnmanagedCodeSecurity]
	[MethodImpl(MethodImplOptions.Unmanaged)]
	[DllImport("", CallingConvention = CallingConvention.ThisCall, SetLastError = true)]
	internal unsafe static extern int GdiObjectAttach(CGdiObject* p0, void* p1);

	[SuppressUnmanagedCodeSecurity]
	[MethodImpl(MethodImplOptions.Unmanaged)]
	[DllImport("", CallingConvention = CallingConvention.ThisCall, SetLastError = true)]
	internal unsafe static extern int GdiObjectDeleteObject(CGdiObject* p0);

	[SuppressUnmanagedCodeSecurity]
	[MethodImpl(MethodImplOptions.Unmanaged)]
	[DllImport("", CallingConvention = CallingConvention.StdCall, SetLastError = true)]
	internal unsafe static extern void* HandleLookup(void* p0);

	[SuppressUnmanagedCodeSecurity]
	[MethodImpl(MethodImplOptions.Unmanaged)]
	[DllImport("", CallingConvention = CallingConvention.StdCall, SetLastError = true)]
	internal static extern void AfxThrowOleException(int p0);

	[SuppressUnmanagedCodeSecurity]
	[MethodImpl(MethodImplOptions.Unmanaged)]
	[DllImport("", CallingConvention = CallingConvention.Cdecl, SetLastError = true)]
	internal unsafe static extern int memcpy_s(void* p0, uint p1, void* p2, uint p3);

	[SuppressUnmanagedCodeSecurity]
	[MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.Unmanaged)]
	internal static extern void _com_issue_error(int p0);

	[SuppressUnmanagedCodeSecurity]
	[MethodImpl(MethodImplOptions.Unmanaged)]
	[DllImport("", CallingConvention = CallingConvention.Cdecl, SetLastError = true)]
	internal unsafe static extern void __CxxUnregisterExceptionObject(void* p0, int p1);

	[SuppressUnmanagedCodeSecurity]
	[MethodImpl(MethodImplOptions.Unmanaged)]
	[DllImport("", CallingConvention = CallingConvention.Cdecl, SetLastError = true)]
	internal unsafe static extern void delete(void* p0);

	[SuppressUnmanagedCodeSecurity]
	[MethodImpl(MethodImplOptions.Unmanaged)]
	[DllImport("", CallingConvention = CallingConvention.Cdecl, SetLastError = true)]
	internal unsafe static extern int __CxxExceptionFilter(void* p0, void* p1, int p2, void* p3);

	[SuppressUnmanagedCodeSecurity]
	[MethodImpl(MethodImplOptions.Unmanaged)]
	[DllImport("", CallingConvention = CallingConvention.Cdecl, SetLastError = true)]
	internal unsafe static extern void DeleteArray(void* p0);

	/// <summary>
	/// GetActionCode counts a hit only when this returns exactly 1.
	/// </summary>
	[SuppressUnmanagedCodeSecurity]
	[MethodImpl(MethodImplOptions.Unmanaged)]
	[DllImport("", CallingConvention = CallingConvention.StdCall, SetLastError = true)]
	internal unsafe static extern int PtInRegion(HRGN__* p0, int p1, int p2);

	[SuppressUnmanagedCodeSecurity]
	[MethodImpl(MethodImplOptions.Unmanaged)]
	[DllImport("", CallingConvention = CallingConvention.StdCall, SetLastError = true)]
	internal unsafe static extern void VariantInit(tagVARIANT* p0);

	[SuppressUnmanagedCodeSecurity]
	[MethodImpl(MethodImplOptions.Unmanaged)]
	[DllImport("", CallingConvention = CallingConvention.StdCall, SetLastError = true)]
	internal static extern void AfxThrowMemoryException();

	[SuppressUnmanagedCodeSecurity]
	[MethodImpl(MethodImplOptions.Unmanaged)]
	[DllImport("", CallingConvention = CallingConvention.StdCall, SetLastError = true)]
	internal unsafe static extern int AfxMessageBox(sbyte* p0, uint p1, uint p2);

	[SuppressUnmanagedCodeSecurity]
	[MethodImpl(MethodImplOptions.Unmanaged)]
	[DllImport("", CallingConvention = CallingConvention.Cdecl, SetLastError = true)]
	internal unsafe static extern int atoi(sbyte* p0);

	[SuppressUnmanagedCodeSecurity]
	[MethodImpl(MethodImplOptions.Unmanaged)]
	[DllImport("", CallingConvention = CallingConvention.StdCall, SetLastError = true)]
	internal unsafe static extern char* SysAllocStringByteLen(sbyte* p0, uint p1);

	[SuppressUnmanagedCodeSecurity]
	[MethodImpl(MethodImplOptions.Unmanaged)]
	[DllImport("", CallingConvention = CallingConvention.Cdecl, SetLastError = true)]
	internal unsafe static extern int __CxxRegisterExceptionObject(void* p0, void* p1);

	[SuppressUnmanagedCodeSecurity]
	[MethodImpl(MethodImplOptions.Unmanaged)]
	[DllImport("", CallingConvention = CallingConvention.StdCall, SetLastError = true)]
	internal unsafe static extern void AfxThrowArchiveException(int p0, sbyte* p1);

	[SuppressUnmanagedCodeSecurity]
	[MethodImpl(MethodImplOptions.Unmanaged)]
	[DllImport("", CallingConvention = CallingConvention.ThisCall, SetLastError = true)]
	internal unsafe static extern CStringList* StringListConstruct(CStringList* p0, int p1);

	[SuppressUnmanagedCodeSecurity]
	[MethodImpl(MethodImplOptions.Unmanaged)]
	[DllImport("", CallingConvention = CallingConvention.ThisCall, SetLastError = true)]
	internal unsafe static extern __POSITION* StringListAddTail(CStringList* p0, ATL.CStringT* p1);

	[SuppressUnmanagedCodeSecurity]
	[MethodImpl(MethodImplOptions.Unmanaged)]
	[DllImport("", CallingConvention = CallingConvention.ThisCall, SetLastError = true)]
	internal unsafe static extern void StringListRemoveAll(CStringList* p0);

	[SuppressUnmanagedCodeSecurity]
	[MethodImpl(MethodImplOptions.Unmanaged)]
	[DllImport("", CallingConvention = CallingConvention.ThisCall, SetLastError = true)]
	internal unsafe static extern __POSITION* StringListFindIndex(CStringList* p0, int p1);

	[SuppressUnmanagedCodeSecurity]
	[MethodImpl(MethodImplOptions.Unmanaged)]
	[DllImport("", CallingConvention = CallingConvention.ThisCall, SetLastError = true)]
	internal unsafe static extern void StringListDestroy(CStringList* p0);

	[SuppressUnmanagedCodeSecurity]
	[MethodImpl(MethodImplOptions.Unmanaged)]
	[DllImport("", CallingConvention = CallingConvention.StdCall, SetLastError = true)]
	internal unsafe static extern int VariantCopy(tagVARIANT* p0, tagVARIANT* p1);

	[SuppressUnmanagedCodeSecurity]
	[MethodImpl(MethodImplOptions.Unmanaged)]
	[DllImport("", CallingConvention = CallingConvention.StdCall, SetLastError = true)]
	internal unsafe static extern int InterlockedIncrement(int* p0);

	[SuppressUnmanagedCodeSecurity]
	[MethodImpl(MethodImplOptions.Unmanaged)]
	[DllImport("", CallingConvention = CallingConvention.Cdecl, SetLastError = true)]
	internal unsafe static extern void* NewArray(uint p0);

	[SuppressUnmanagedCodeSecurity]
	[MethodImpl(MethodImplOptions.Unmanaged)]
	[DllImport("", CallingConvention = CallingConvention.ThisCall, SetLastError = true)]
	internal unsafe static extern ATL.CStringT* StringConstruct(ATL.CStringT* p0, char* p1);

	[SuppressUnmanagedCodeSecurity]
	[MethodImpl(MethodImplOptions.Unmanaged)]
	[DllImport("", CallingConvention = CallingConvention.ThisCall, SetLastError = true)]
	internal unsafe static extern ATL.CStringT* StringAssign(ATL.CStringT* p0, sbyte* p1);

	[SuppressUnmanagedCodeSecurity]
	[MethodImpl(MethodImplOptions.Unmanaged)]
	[DllImport("", CallingConvention = CallingConvention.StdCall, SetLastError = true)]
	internal unsafe static extern int CloseHandle(void* p0);

	[SuppressUnmanagedCodeSecurity]
	[MethodImpl(MethodImplOptions.Unmanaged)]
	[DllImport("", CallingConvention = CallingConvention.StdCall, SetLastError = true)]
	internal unsafe static extern CWnd* WndFromHandle(HWND__* p0);

	[SuppressUnmanagedCodeSecurity]
	[MethodImpl(MethodImplOptions.Unmanaged)]
	[DllImport("", CallingConvention = CallingConvention.ThisCall, SetLastError = true)]
	internal unsafe static extern int WndSetWindowPos(CWnd* p0, CWnd* p1, int p2, int p3, int p4, int p5, uint p6);

	[SuppressUnmanagedCodeSecurity]
	[MethodImpl(MethodImplOptions.Unmanaged)]
	[DllImport("", CallingConvention = CallingConvention.StdCall, SetLastError = true)]
	internal unsafe static extern int IsIconic(HWND__* p0);

	[SuppressUnmanagedCodeSecurity]
	[MethodImpl(MethodImplOptions.Unmanaged)]
	[DllImport("", CallingConvention = CallingConvention.StdCall, SetLastError = true)]
	internal unsafe static extern void SysFreeString(char* p0);

	[SuppressUnmanagedCodeSecurity]
	[MethodImpl(MethodImplOptions.Unmanaged)]
	[DllImport("", CallingConvention = CallingConvention.ThisCall, SetLastError = true)]
	internal unsafe static extern CStringArray* StringArrayConstruct(CStringArray* p0);

	[SuppressUnmanagedCodeSecurity]
	[MethodImpl(MethodImplOptions.Unmanaged)]
	[DllImport("", CallingConvention = CallingConvention.ThisCall, SetLastError = true)]
	internal unsafe static extern void StringArraySetAtGrow(CStringArray* p0, int p1, ATL.CStringT* p2);

	[SuppressUnmanagedCodeSecurity]
	[MethodImpl(MethodImplOptions.Unmanaged)]
	[DllImport("", CallingConvention = CallingConvention.ThisCall, SetLastError = true)]
	internal unsafe static extern void StringArrayDestroy(CStringArray* p0);

	/// <summary>
	/// CalibrationOnTimer calls this with message 368 and an icon handle as wParam to swap the icon
	/// shown by a calibration point control.
	/// </summary>
	[SuppressUnmanagedCodeSecurity]
	[MethodImpl(MethodImplOptions.Unmanaged)]
	[DllImport("", CallingConvention = CallingConvention.StdCall, SetLastError = true)]
	internal unsafe static extern int SendMessageA(HWND__* p0, uint p1, uint p2, int p3);

	[SuppressUnmanagedCodeSecurity]
	[MethodImpl(MethodImplOptions.Unmanaged)]
	[DllImport("", CallingConvention = CallingConvention.StdCall, SetLastError = true)]
	internal static extern uint GetLastError();

	[SuppressUnmanagedCodeSecurity]
	[MethodImpl(MethodImplOptions.Unmanaged)]
	[DllImport("", CallingConvention = CallingConvention.StdCall, SetLastError = true)]
	internal unsafe static extern int MultiByteToWideChar(uint p0, uint p1, sbyte* p2, int p3, char* p4, int p5);

	[SuppressUnmanagedCodeSecurity]
	[MethodImpl(MethodImplOptions.Unmanaged)]
	[DllImport("", CallingConvention = CallingConvention.StdCall, SetLastError = true)]
	internal unsafe static extern int TerminateProcess(void* p0, uint p1);

	[SuppressUnmanagedCodeSecurity]
	[MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.Unmanaged)]
	internal unsafe static extern sbyte* ConvertBstrToString(char* p0);

	[SuppressUnmanagedCodeSecurity]
	[MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.Unmanaged)]
	internal unsafe static extern char* ConvertStringToBstr(sbyte* p0);

	[SuppressUnmanagedCodeSecurity]
	[MethodImpl(MethodImplOptions.Unmanaged)]
	[DllImport("", CallingConvention = CallingConvention.StdCall, SetLastError = true)]
	internal unsafe static extern char* SysAllocStringLen(char* p0, uint p1);

	[SuppressUnmanagedCodeSecurity]
	[MethodImpl(MethodImplOptions.Unmanaged)]
	[DllImport("", CallingConvention = CallingConvention.StdCall, SetLastError = true)]
	internal unsafe static extern int BringWindowToTop(HWND__* p0);

	[SuppressUnmanagedCodeSecurity]
	[MethodImpl(MethodImplOptions.Unmanaged)]
	[DllImport("", CallingConvention = CallingConvention.StdCall, SetLastError = true)]
	internal unsafe static extern void AfxVariantInit(tagVARIANT* p0);

	[SuppressUnmanagedCodeSecurity]
	[MethodImpl(MethodImplOptions.Unmanaged)]
	[DllImport("", CallingConvention = CallingConvention.StdCall, SetLastError = true)]
	internal unsafe static extern void* OpenProcess(uint p0, int p1, uint p2);

	[SuppressUnmanagedCodeSecurity]
	[MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.Unmanaged)]
	internal unsafe static extern void _com_issue_errorex(int p0, IUnknown* p1, _GUID* p2);

	[SuppressUnmanagedCodeSecurity]
	[MethodImpl(MethodImplOptions.Unmanaged)]
	[DllImport("", CallingConvention = CallingConvention.StdCall, SetLastError = true)]
	internal unsafe static extern int ShowWindow(HWND__* p0, int p1);

	[SuppressUnmanagedCodeSecurity]
	[MethodImpl(MethodImplOptions.Unmanaged)]
	[DllImport("", CallingConvention = CallingConvention.StdCall, SetLastError = true)]
	internal unsafe static extern int PostMessageA(HWND__* p0, uint p1, uint p2, int p3);

	[SuppressUnmanagedCodeSecurity]
	[MethodImpl(MethodImplOptions.Unmanaged)]
	[DllImport("", CallingConvention = CallingConvention.Cdecl, SetLastError = true)]
	internal unsafe static extern void free(void* p0);

	[SuppressUnmanagedCodeSecurity]
	[MethodImpl(MethodImplOptions.Unmanaged)]
	[DllImport("", CallingConvention = CallingConvention.StdCall, SetLastError = true)]
	internal unsafe static extern int InterlockedDecrement(int* p0);

	[SuppressUnmanagedCodeSecurity]
	[MethodImpl(MethodImplOptions.Unmanaged)]
	[DllImport("", CallingConvention = CallingConvention.StdCall, SetLastError = true)]
	internal unsafe static extern int VariantClear(tagVARIANT* p0);

	[SuppressUnmanagedCodeSecurity]
	[MethodImpl(MethodImplOptions.Unmanaged)]
	[DllImport("", CallingConvention = CallingConvention.StdCall, SetLastError = true)]
	internal unsafe static extern uint GetWindowThreadProcessId(HWND__* p0, uint* p1);

	[SuppressUnmanagedCodeSecurity]
	[MethodImpl(MethodImplOptions.Unmanaged)]
	[DllImport("", CallingConvention = CallingConvention.ThisCall, SetLastError = true)]
	internal unsafe static extern int StringRemove(ATL.CStringT* p0, sbyte p1);

	[SuppressUnmanagedCodeSecurity]
	[MethodImpl(MethodImplOptions.Unmanaged)]
	[DllImport("", CallingConvention = CallingConvention.StdCall, SetLastError = true)]
	internal unsafe static extern int ShellExecuteExA(_SHELLEXECUTEINFOA* p0);

	[SuppressUnmanagedCodeSecurity]
	[MethodImpl(MethodImplOptions.Unmanaged)]
	[DllImport("", CallingConvention = CallingConvention.StdCall, SetLastError = true)]
	internal static extern void Sleep(uint p0);

	[SuppressUnmanagedCodeSecurity]
	[MethodImpl(MethodImplOptions.Unmanaged)]
	[DllImport("", CallingConvention = CallingConvention.ThisCall, SetLastError = true)]
	internal unsafe static extern int DialogDoModal(CDialog* p0);

	[SuppressUnmanagedCodeSecurity]
	[MethodImpl(MethodImplOptions.Unmanaged)]
	[DllImport("", CallingConvention = CallingConvention.ThisCall, SetLastError = true)]
	internal unsafe static extern void DialogDestroy(CDialog* p0);

	[SuppressUnmanagedCodeSecurity]
	[MethodImpl(MethodImplOptions.Unmanaged)]
	[DllImport("", CallingConvention = CallingConvention.Cdecl, SetLastError = true)]
	internal unsafe static extern void AfxEnableControlContainer(COccManager* p0);

	[SuppressUnmanagedCodeSecurity]
	[MethodImpl(MethodImplOptions.Unmanaged)]
	[DllImport("", CallingConvention = CallingConvention.ThisCall, SetLastError = true)]
	internal unsafe static extern CWnd* WndConstruct(CWnd* p0);

	[SuppressUnmanagedCodeSecurity]
	[MethodImpl(MethodImplOptions.Unmanaged)]
	[DllImport("", CallingConvention = CallingConvention.ThisCall, SetLastError = true)]
	internal unsafe static extern int WndShowWindow(CWnd* p0, int p1);

	[SuppressUnmanagedCodeSecurity]
	[MethodImpl(MethodImplOptions.Unmanaged)]
	[DllImport("", CallingConvention = CallingConvention.ThisCall, SetLastError = true)]
	internal unsafe static extern void WndDestroy(CWnd* p0);

	[SuppressUnmanagedCodeSecurity]
	[MethodImpl(MethodImplOptions.Unmanaged)]
	[DllImport("", CallingConvention = CallingConvention.ThisCall, SetLastError = true)]
	internal unsafe static extern int WndDefault(CWnd* p0);

	[SuppressUnmanagedCodeSecurity]
	[MethodImpl(MethodImplOptions.Unmanaged)]
	[DllImport("", CallingConvention = CallingConvention.ThisCall, SetLastError = true)]
	internal unsafe static extern void WndOnDestroy(CWnd* p0);

	[SuppressUnmanagedCodeSecurity]
	[MethodImpl(MethodImplOptions.Unmanaged)]
	[DllImport("", CallingConvention = CallingConvention.StdCall, SetLastError = true)]
	internal unsafe static extern int KillTimer(HWND__* p0, uint p1);

	[SuppressUnmanagedCodeSecurity]
	[MethodImpl(MethodImplOptions.Unmanaged)]
	[DllImport("", CallingConvention = CallingConvention.StdCall, SetLastError = true)]
	internal unsafe static extern HICON__* LoadIconA(HINSTANCE__* p0, sbyte* p1);

	[SuppressUnmanagedCodeSecurity]
	[MethodImpl(MethodImplOptions.Unmanaged)]
	[DllImport("", CallingConvention = CallingConvention.StdCall, SetLastError = true)]
	internal unsafe static extern AFX_MODULE_STATE* AfxGetModuleState();

	[SuppressUnmanagedCodeSecurity]
	[MethodImpl(MethodImplOptions.Unmanaged)]
	[DllImport("", CallingConvention = CallingConvention.ThisCall, SetLastError = true)]
	internal unsafe static extern void StaticDestroy(CStatic* p0);

	[SuppressUnmanagedCodeSecurity]
	[MethodImpl(MethodImplOptions.Unmanaged)]
	[DllImport("", CallingConvention = CallingConvention.ThisCall, SetLastError = true)]
	internal unsafe static extern CDialog* DialogConstruct(CDialog* p0, uint p1, CWnd* p2);

	[SuppressUnmanagedCodeSecurity]
	[MethodImpl(MethodImplOptions.Unmanaged)]
	[DllImport("", CallingConvention = CallingConvention.ThisCall, SetLastError = true)]
	internal unsafe static extern int CreateDialog(CDialog* p0, sbyte* p1, CWnd* p2);

	[SuppressUnmanagedCodeSecurity]
	[MethodImpl(MethodImplOptions.Unmanaged)]
	[DllImport("", CallingConvention = CallingConvention.ThisCall, SetLastError = true)]
	internal unsafe static extern int DialogOnInitDialog(CDialog* p0);

	[SuppressUnmanagedCodeSecurity]
	[MethodImpl(MethodImplOptions.Unmanaged)]
	[DllImport("", CallingConvention = CallingConvention.ThisCall, SetLastError = true)]
	internal unsafe static extern void DialogOnOK(CDialog* p0);

	[SuppressUnmanagedCodeSecurity]
	[MethodImpl(MethodImplOptions.Unmanaged)]
	[DllImport("", CallingConvention = CallingConvention.ThisCall, SetLastError = true)]
	internal unsafe static extern CPaintDC* PaintDCConstruct(CPaintDC* p0, CWnd* p1);

	[SuppressUnmanagedCodeSecurity]
	[MethodImpl(MethodImplOptions.Unmanaged)]
	[DllImport("", CallingConvention = CallingConvention.ThisCall, SetLastError = true)]
	internal unsafe static extern void PaintDCDestroy(CPaintDC* p0);

	[SuppressUnmanagedCodeSecurity]
	[MethodImpl(MethodImplOptions.Unmanaged)]
	[DllImport("", CallingConvention = CallingConvention.StdCall, SetLastError = true)]
	internal unsafe static extern void DDX_Control(CDataExchange* p0, int p1, CWnd* p2);

	[SuppressUnmanagedCodeSecurity]
	[MethodImpl(MethodImplOptions.Unmanaged)]
	[DllImport("", CallingConvention = CallingConvention.StdCall, SetLastError = true)]
	internal unsafe static extern int EnableWindow(HWND__* p0, int p1);

	[SuppressUnmanagedCodeSecurity]
	[MethodImpl(MethodImplOptions.Unmanaged)]
	[DllImport("", CallingConvention = CallingConvention.ThisCall, SetLastError = true)]
	[return: MarshalAs(UnmanagedType.U1)]
	internal unsafe static extern bool SimpleStringIsEmpty(ATL.CSimpleStringT* p0);

	[SuppressUnmanagedCodeSecurity]
	[MethodImpl(MethodImplOptions.Unmanaged)]
	[DllImport("", CallingConvention = CallingConvention.Cdecl, SetLastError = true)]
	internal unsafe static extern void SetAppHWnd(HWND__* p0);

	[SuppressUnmanagedCodeSecurity]
	[MethodImpl(MethodImplOptions.Unmanaged)]
	[DllImport("", CallingConvention = CallingConvention.ThisCall, SetLastError = true)]
	internal unsafe static extern void WndSetWindowText(CWnd* p0, sbyte* p1);

	[SuppressUnmanagedCodeSecurity]
	[MethodImpl(MethodImplOptions.Unmanaged)]
	[DllImport("", CallingConvention = CallingConvention.StdCall, SetLastError = true)]
	internal unsafe static extern HINSTANCE__* AfxFindResourceHandle(sbyte* p0, sbyte* p1);

	[SuppressUnmanagedCodeSecurity]
	[MethodImpl(MethodImplOptions.Unmanaged)]
	[DllImport("", CallingConvention = CallingConvention.StdCall, SetLastError = true)]
	internal unsafe static extern int GetWindowRect(HWND__* p0, tagRECT* p1);

	[SuppressUnmanagedCodeSecurity]
	[MethodImpl(MethodImplOptions.Unmanaged)]
	[DllImport("", CallingConvention = CallingConvention.StdCall, SetLastError = true)]
	internal unsafe static extern int OleRun(IUnknown* p0);

	[SuppressUnmanagedCodeSecurity]
	[MethodImpl(MethodImplOptions.Unmanaged)]
	[DllImport("", CallingConvention = CallingConvention.StdCall, SetLastError = true)]
	internal unsafe static extern int SetForegroundWindow(HWND__* p0);

	[SuppressUnmanagedCodeSecurity]
	[MethodImpl(MethodImplOptions.Unmanaged)]
	[DllImport("", CallingConvention = CallingConvention.StdCall, SetLastError = true)]
	internal unsafe static extern CWinThread* AfxGetThread();

	[SuppressUnmanagedCodeSecurity]
	[MethodImpl(MethodImplOptions.Unmanaged)]
	[DllImport("", CallingConvention = CallingConvention.StdCall, SetLastError = true)]
	internal unsafe static extern int IsWindowEnabled(HWND__* p0);

	[SuppressUnmanagedCodeSecurity]
	[MethodImpl(MethodImplOptions.Unmanaged)]
	[DllImport("", CallingConvention = CallingConvention.Cdecl, SetLastError = true)]
	internal static extern void IsAppNeedXYCode([MarshalAs(UnmanagedType.U1)] bool p0);

	[SuppressUnmanagedCodeSecurity]
	[MethodImpl(MethodImplOptions.Unmanaged)]
	[DllImport("", CallingConvention = CallingConvention.StdCall, SetLastError = true)]
	internal unsafe static extern int DrawIcon(HDC__* p0, int p1, int p2, HICON__* p3);

	[SuppressUnmanagedCodeSecurity]
	[MethodImpl(MethodImplOptions.Unmanaged)]
	[DllImport("", CallingConvention = CallingConvention.StdCall, SetLastError = true)]
	internal unsafe static extern int GetClientRect(HWND__* p0, tagRECT* p1);

	[SuppressUnmanagedCodeSecurity]
	[MethodImpl(MethodImplOptions.Unmanaged)]
	[DllImport("", CallingConvention = CallingConvention.ThisCall, SetLastError = true)]
	internal unsafe static extern void DialogOnCancel(CDialog* p0);

	[SuppressUnmanagedCodeSecurity]
	[MethodImpl(MethodImplOptions.Unmanaged)]
	[DllImport("", CallingConvention = CallingConvention.StdCall, SetLastError = true)]
	internal unsafe static extern int CoInitialize(void* p0);

	[SuppressUnmanagedCodeSecurity]
	[MethodImpl(MethodImplOptions.Unmanaged)]
	[DllImport("", CallingConvention = CallingConvention.StdCall, SetLastError = true)]
	internal unsafe static extern HICON__* LoadIconW(HINSTANCE__* p0, char* p1);

	[SuppressUnmanagedCodeSecurity]
	[MethodImpl(MethodImplOptions.Unmanaged)]
	[DllImport("", CallingConvention = CallingConvention.Cdecl, SetLastError = true)]
	internal static extern void closeDevices();

	[SuppressUnmanagedCodeSecurity]
	[MethodImpl(MethodImplOptions.Unmanaged)]
	[DllImport("", CallingConvention = CallingConvention.Cdecl, SetLastError = true)]
	internal static extern void useCalibration(int p0);

	[SuppressUnmanagedCodeSecurity]
	[MethodImpl(MethodImplOptions.Unmanaged)]
	[DllImport("", CallingConvention = CallingConvention.Cdecl, SetLastError = true)]
	[return: MarshalAs(UnmanagedType.U1)]
	internal static extern bool openDevices();

	[SuppressUnmanagedCodeSecurity]
	[MethodImpl(MethodImplOptions.Unmanaged)]
	[DllImport("", CallingConvention = CallingConvention.StdCall, SetLastError = true)]
	internal static extern int GetSystemMetrics(int p0);

	[SuppressUnmanagedCodeSecurity]
	[MethodImpl(MethodImplOptions.Unmanaged)]
	[DllImport("", CallingConvention = CallingConvention.StdCall, SetLastError = true)]
	internal unsafe static extern int IsWindowVisible(HWND__* p0);

	[SuppressUnmanagedCodeSecurity]
	[MethodImpl(MethodImplOptions.Unmanaged)]
	[DllImport("", CallingConvention = CallingConvention.ThisCall, SetLastError = true)]
	internal unsafe static extern IDispatch* CmdTargetGetIDispatch(CCmdTarget* p0, int p1);

	[SuppressUnmanagedCodeSecurity]
	[MethodImpl(MethodImplOptions.Unmanaged)]
	[DllImport("", CallingConvention = CallingConvention.ThisCall, SetLastError = true)]
	internal unsafe static extern void CmdTargetEnableAutomation(CCmdTarget* p0);

	[SuppressUnmanagedCodeSecurity]
	[MethodImpl(MethodImplOptions.Unmanaged)]
	[DllImport("", CallingConvention = CallingConvention.ThisCall, SetLastError = true)]
	internal unsafe static extern void CmdTargetDestroy(CCmdTarget* p0);

	[SuppressUnmanagedCodeSecurity]
	[MethodImpl(MethodImplOptions.Unmanaged)]
	[DllImport("", CallingConvention = CallingConvention.StdCall, SetLastError = true)]
	internal unsafe static extern int CoCreateInstance(_GUID* p0, IUnknown* p1, uint p2, _GUID* p3, void** p4);

	[SuppressUnmanagedCodeSecurity]
	[MethodImpl(MethodImplOptions.Unmanaged)]
	[DllImport("", CallingConvention = CallingConvention.ThisCall, SetLastError = true)]
	internal unsafe static extern sbyte* SimpleStringGetBuffer(ATL.CSimpleStringT* p0, int p1);

	[SuppressUnmanagedCodeSecurity]
	[MethodImpl(MethodImplOptions.Unmanaged)]
	[DllImport("", CallingConvention = CallingConvention.StdCall, SetLastError = true)]
	internal unsafe static extern uint GetModuleFileNameA(HINSTANCE__* p0, sbyte* p1, uint p2);

	[SuppressUnmanagedCodeSecurity]
	[MethodImpl(MethodImplOptions.Unmanaged)]
	[DllImport("", CallingConvention = CallingConvention.ThisCall, SetLastError = true)]
	internal unsafe static extern sbyte SimpleStringGetAt(ATL.CSimpleStringT* p0, int p1);

	[SuppressUnmanagedCodeSecurity]
	[MethodImpl(MethodImplOptions.Unmanaged)]
	[DllImport("", CallingConvention = CallingConvention.ThisCall, SetLastError = true)]
	internal unsafe static extern int StringCompareNoCase(ATL.CStringT* p0, sbyte* p1);

	[SuppressUnmanagedCodeSecurity]
	[MethodImpl(MethodImplOptions.Unmanaged)]
	[DllImport("", CallingConvention = CallingConvention.StdCall, SetLastError = true)]
	internal unsafe static extern int IsCharAlphaA(sbyte p0);

	[SuppressUnmanagedCodeSecurity]
	[MethodImpl(MethodImplOptions.Unmanaged)]
	[DllImport("", CallingConvention = CallingConvention.StdCall, SetLastError = true)]
	internal static extern uint GetVersion();

	[SuppressUnmanagedCodeSecurity]
	[MethodImpl(MethodImplOptions.Unmanaged)]
	[DllImport("", CallingConvention = CallingConvention.StdCall, SetLastError = true)]
	internal unsafe static extern int ReleaseMutex(void* p0);

	[SuppressUnmanagedCodeSecurity]
	[MethodImpl(MethodImplOptions.Unmanaged)]
	[DllImport("", CallingConvention = CallingConvention.StdCall, SetLastError = true)]
	internal unsafe static extern int AdjustTokenPrivileges(void* p0, int p1, _TOKEN_PRIVILEGES* p2, uint p3, _TOKEN_PRIVILEGES* p4, uint* p5);

	[SuppressUnmanagedCodeSecurity]
	[MethodImpl(MethodImplOptions.Unmanaged)]
	[DllImport("", CallingConvention = CallingConvention.StdCall, SetLastError = true)]
	internal unsafe static extern void* CreateMutexA(_SECURITY_ATTRIBUTES* p0, int p1, sbyte* p2);

	[SuppressUnmanagedCodeSecurity]
	[MethodImpl(MethodImplOptions.Unmanaged)]
	[DllImport("", CallingConvention = CallingConvention.StdCall, SetLastError = true)]
	internal unsafe static extern HWND__* GetLastActivePopup(HWND__* p0);

	[SuppressUnmanagedCodeSecurity]
	[MethodImpl(MethodImplOptions.Unmanaged)]
	[DllImport("", CallingConvention = CallingConvention.StdCall, SetLastError = true)]
	internal unsafe static extern uint GlobalGetAtomNameA(ushort p0, sbyte* p1, int p2);

	[SuppressUnmanagedCodeSecurity]
	[MethodImpl(MethodImplOptions.Unmanaged)]
	[DllImport("", CallingConvention = CallingConvention.StdCall, SetLastError = true)]
	internal unsafe static extern uint RegisterWindowMessageA(sbyte* p0);

	[SuppressUnmanagedCodeSecurity]
	[MethodImpl(MethodImplOptions.Unmanaged)]
	[DllImport("", CallingConvention = CallingConvention.ThisCall, SetLastError = true)]
	internal unsafe static extern int ThreadPreTranslateMessage(CWinThread* p0, tagMSG* p1);

	[SuppressUnmanagedCodeSecurity]
	[MethodImpl(MethodImplOptions.Unmanaged)]
	[DllImport("", CallingConvention = CallingConvention.StdCall, SetLastError = true)]
	internal unsafe static extern int LookupPrivilegeValueA(sbyte* p0, sbyte* p1, _LUID* p2);

	[SuppressUnmanagedCodeSecurity]
	[MethodImpl(MethodImplOptions.Unmanaged)]
	[DllImport("", CallingConvention = CallingConvention.StdCall, SetLastError = true)]
	internal unsafe static extern CRuntimeClass* WinAppGetThisClass();

	[SuppressUnmanagedCodeSecurity]
	[MethodImpl(MethodImplOptions.Unmanaged)]
	[DllImport("", CallingConvention = CallingConvention.ThisCall, SetLastError = true)]
	internal unsafe static extern CWinApp* WinAppConstruct(CWinApp* p0, sbyte* p1);

	[SuppressUnmanagedCodeSecurity]
	[MethodImpl(MethodImplOptions.Unmanaged)]
	[DllImport("", CallingConvention = CallingConvention.ThisCall, SetLastError = true)]
	internal unsafe static extern void WinAppParseCommandLine(CWinApp* p0, CCommandLineInfo* p1);

	[SuppressUnmanagedCodeSecurity]
	[MethodImpl(MethodImplOptions.Unmanaged)]
	[DllImport("", CallingConvention = CallingConvention.ThisCall, SetLastError = true)]
	internal unsafe static extern int WinAppInitInstance(CWinApp* p0);

	[SuppressUnmanagedCodeSecurity]
	[MethodImpl(MethodImplOptions.Unmanaged)]
	[DllImport("", CallingConvention = CallingConvention.ThisCall, SetLastError = true)]
	internal unsafe static extern void WinAppDestroy(CWinApp* p0);

	[SuppressUnmanagedCodeSecurity]
	[MethodImpl(MethodImplOptions.Unmanaged)]
	[DllImport("", CallingConvention = CallingConvention.StdCall, SetLastError = true)]
	internal unsafe static extern int IsWindow(HWND__* p0);

	[SuppressUnmanagedCodeSecurity]
	[MethodImpl(MethodImplOptions.Unmanaged)]
	[DllImport("", CallingConvention = CallingConvention.StdCall, SetLastError = true)]
	internal unsafe static extern int BroadcastSystemMessageA(uint p0, uint* p1, uint p2, uint p3, int p4);

	[SuppressUnmanagedCodeSecurity]
	[MethodImpl(MethodImplOptions.Unmanaged)]
	[DllImport("", CallingConvention = CallingConvention.StdCall, SetLastError = true)]
	internal unsafe static extern void* GetCurrentProcess();

	[SuppressUnmanagedCodeSecurity]
	[MethodImpl(MethodImplOptions.Unmanaged)]
	[DllImport("", CallingConvention = CallingConvention.StdCall, SetLastError = true)]
	internal unsafe static extern ushort GlobalAddAtomA(sbyte* p0);

	[SuppressUnmanagedCodeSecurity]
	[MethodImpl(MethodImplOptions.Unmanaged)]
	[DllImport("", CallingConvention = CallingConvention.ThisCall, SetLastError = true)]
	internal unsafe static extern void CmdTargetEnableConnections(CCmdTarget* p0);

	[SuppressUnmanagedCodeSecurity]
	[MethodImpl(MethodImplOptions.Unmanaged)]
	[DllImport("", CallingConvention = CallingConvention.ThisCall, SetLastError = true)]
	internal unsafe static extern void CmdTargetOnFinalRelease(CCmdTarget* p0);

	[SuppressUnmanagedCodeSecurity]
	[MethodImpl(MethodImplOptions.Unmanaged)]
	[DllImport("", CallingConvention = CallingConvention.StdCall, SetLastError = true)]
	internal static extern ushort GlobalDeleteAtom(ushort p0);

	[SuppressUnmanagedCodeSecurity]
	[MethodImpl(MethodImplOptions.Unmanaged)]
	[DllImport("", CallingConvention = CallingConvention.StdCall, SetLastError = true)]
	internal unsafe static extern int OpenProcessToken(void* p0, uint p1, void** p2);

	[SuppressUnmanagedCodeSecurity]
	[MethodImpl(MethodImplOptions.Unmanaged)]
	[DllImport("", CallingConvention = CallingConvention.ThisCall, SetLastError = true)]
	internal unsafe static extern CCommandLineInfo* CommandLineInfoConstruct(CCommandLineInfo* p0);

	[SuppressUnmanagedCodeSecurity]
	[MethodImpl(MethodImplOptions.Unmanaged)]
	[DllImport("", CallingConvention = CallingConvention.ThisCall, SetLastError = true)]
	internal unsafe static extern void CommandLineInfoDestroy(CCommandLineInfo* p0);

	[SuppressUnmanagedCodeSecurity]
	[MethodImpl(MethodImplOptions.Unmanaged)]
	[DllImport("", CallingConvention = CallingConvention.ThisCall, SetLastError = true)]
	internal unsafe static extern char* StringAllocSysString(ATL.CStringT* p0);

	[SuppressUnmanagedCodeSecurity]
	[MethodImpl(MethodImplOptions.Unmanaged)]
	[DllImport("", CallingConvention = CallingConvention.StdCall, SetLastError = true)]
	internal unsafe static extern int DestroyWindow(HWND__* p0);

	[SuppressUnmanagedCodeSecurity]
	[MethodImpl(MethodImplOptions.Unmanaged)]
	[DllImport("", CallingConvention = CallingConvention.ThisCall, SetLastError = true)]
	internal unsafe static extern int WndCreateControl(CWnd* p0, _GUID* p1, sbyte* p2, uint p3, tagRECT* p4, CWnd* p5, uint p6, CFile* p7, int p8, char* p9);

	[SuppressUnmanagedCodeSecurity]
	[MethodImpl(MethodImplOptions.Unmanaged)]
	[DllImport("", CallingConvention = CallingConvention.ThisCall, SetLastError = true)]
	internal unsafe static extern IUnknown* WndGetControlUnknown(CWnd* p0);

	[SuppressUnmanagedCodeSecurity]
	[MethodImpl(MethodImplOptions.Unmanaged)]
	[DllImport("", CallingConvention = CallingConvention.ThisCall, SetLastError = true)]
	internal unsafe static extern CWnd* WndGetDlgItem(CWnd* p0, int p1);

	[SuppressUnmanagedCodeSecurity]
	[MethodImpl(MethodImplOptions.Unmanaged)]
	[DllImport("", CallingConvention = CallingConvention.ThisCall, SetLastError = true)]
	internal unsafe static extern void WndScreenToClient(CWnd* p0, tagRECT* p1);

	[SuppressUnmanagedCodeSecurity]
	[MethodImpl(MethodImplOptions.Unmanaged)]
	[DllImport("", CallingConvention = CallingConvention.StdCall, SetLastError = true)]
	internal unsafe static extern HICON__* LoadCursorA(HINSTANCE__* p0, sbyte* p1);

	[SuppressUnmanagedCodeSecurity]
	[MethodImpl(MethodImplOptions.Unmanaged)]
	[DllImport("", CallingConvention = CallingConvention.StdCall, SetLastError = true)]
	internal unsafe static extern sbyte* AfxRegisterWndClass(uint p0, HICON__* p1, HBRUSH__* p2, HICON__* p3);

	[SuppressUnmanagedCodeSecurity]
	[MethodImpl(MethodImplOptions.Unmanaged)]
	[DllImport("", CallingConvention = CallingConvention.StdCall, SetLastError = true)]
	internal unsafe static extern int GetDeviceCaps(HDC__* p0, int p1);

	[SuppressUnmanagedCodeSecurity]
	[MethodImpl(MethodImplOptions.Unmanaged)]
	[DllImport("", CallingConvention = CallingConvention.StdCall, SetLastError = true)]
	internal unsafe static extern HDC__* GetDC(HWND__* p0);

	[SuppressUnmanagedCodeSecurity]
	[MethodImpl(MethodImplOptions.Unmanaged)]
	[DllImport("", CallingConvention = CallingConvention.StdCall, SetLastError = true)]
	internal static extern int SetCursorPos(int p0, int p1);

	[SuppressUnmanagedCodeSecurity]
	[MethodImpl(MethodImplOptions.Unmanaged)]
	[DllImport("", CallingConvention = CallingConvention.StdCall, SetLastError = true)]
	internal unsafe static extern int ReleaseDC(HWND__* p0, HDC__* p1);

	[SuppressUnmanagedCodeSecurity]
	[MethodImpl(MethodImplOptions.Unmanaged)]
	[DllImport("", CallingConvention = CallingConvention.StdCall, SetLastError = true)]
	internal unsafe static extern int ChangeDisplaySettingsA(_devicemodeA* p0, uint p1);

	[SuppressUnmanagedCodeSecurity]
	[MethodImpl(MethodImplOptions.Unmanaged)]
	[DllImport("", CallingConvention = CallingConvention.ThisCall, SetLastError = true)]
	internal unsafe static extern CStdioFile* StdioFileConstruct(CStdioFile* p0);

	[SuppressUnmanagedCodeSecurity]
	[MethodImpl(MethodImplOptions.Unmanaged)]
	[DllImport("", CallingConvention = CallingConvention.ThisCall, SetLastError = true)]
	internal unsafe static extern int StdioFileReadString(CStdioFile* p0, ATL.CStringT* p1);

	[SuppressUnmanagedCodeSecurity]
	[MethodImpl(MethodImplOptions.Unmanaged)]
	[DllImport("", CallingConvention = CallingConvention.ThisCall, SetLastError = true)]
	internal unsafe static extern void StdioFileClose(CStdioFile* p0);

	[SuppressUnmanagedCodeSecurity]
	[MethodImpl(MethodImplOptions.Unmanaged)]
	[DllImport("", CallingConvention = CallingConvention.ThisCall, SetLastError = true)]
	internal unsafe static extern int StdioFileOpen(CStdioFile* p0, sbyte* p1, uint p2, CFileException* p3);

	[SuppressUnmanagedCodeSecurity]
	[MethodImpl(MethodImplOptions.Unmanaged)]
	[DllImport("", CallingConvention = CallingConvention.ThisCall, SetLastError = true)]
	internal unsafe static extern void StdioFileDestroy(CStdioFile* p0);

	[SuppressUnmanagedCodeSecurity]
	[MethodImpl(MethodImplOptions.Unmanaged)]
	[DllImport("", CallingConvention = CallingConvention.StdCall, SetLastError = true)]
	internal unsafe static extern int SystemParametersInfoA(uint p0, uint p1, void* p2, uint p3);

	[SuppressUnmanagedCodeSecurity]
	[MethodImpl(MethodImplOptions.Unmanaged)]
	[DllImport("", CallingConvention = CallingConvention.StdCall, SetLastError = true)]
	internal unsafe static extern int BitBlt(HDC__* p0, int p1, int p2, int p3, int p4, HDC__* p5, int p6, int p7, uint p8);

	[SuppressUnmanagedCodeSecurity]
	[MethodImpl(MethodImplOptions.Unmanaged)]
	[DllImport("", CallingConvention = CallingConvention.ThisCall, SetLastError = true)]
	internal unsafe static extern CBrush* BrushConstruct(CBrush* p0, uint p1);

	[SuppressUnmanagedCodeSecurity]
	[MethodImpl(MethodImplOptions.Unmanaged)]
	[DllImport("", CallingConvention = CallingConvention.StdCall, SetLastError = true)]
	internal unsafe static extern int FillRect(HDC__* p0, tagRECT* p1, HBRUSH__* p2);

	[SuppressUnmanagedCodeSecurity]
	[MethodImpl(MethodImplOptions.Unmanaged)]
	[DllImport("", CallingConvention = CallingConvention.StdCall, SetLastError = true)]
	internal unsafe static extern HDC__* CreateCompatibleDC(HDC__* p0);

	[SuppressUnmanagedCodeSecurity]
	[MethodImpl(MethodImplOptions.Unmanaged)]
	[DllImport("", CallingConvention = CallingConvention.ThisCall, SetLastError = true)]
	internal unsafe static extern int DCAttach(CDC* p0, HDC__* p1);

	[SuppressUnmanagedCodeSecurity]
	[MethodImpl(MethodImplOptions.Unmanaged)]
	[DllImport("", CallingConvention = CallingConvention.ThisCall, SetLastError = true)]
	internal unsafe static extern CDC* DCConstruct(CDC* p0);

	[SuppressUnmanagedCodeSecurity]
	[MethodImpl(MethodImplOptions.Unmanaged)]
	[DllImport("", CallingConvention = CallingConvention.ThisCall, SetLastError = true)]
	internal unsafe static extern void DCDestroy(CDC* p0);

	[SuppressUnmanagedCodeSecurity]
	[MethodImpl(MethodImplOptions.Unmanaged)]
	[DllImport("", CallingConvention = CallingConvention.StdCall, SetLastError = true)]
	internal unsafe static extern CGdiObject* DCSelectGdiObject(HDC__* p0, void* p1);

	[SuppressUnmanagedCodeSecurity]
	[MethodImpl(MethodImplOptions.Unmanaged)]
	[DllImport("", CallingConvention = CallingConvention.StdCall, SetLastError = true)]
	internal unsafe static extern HBITMAP__* LoadBitmapW(HINSTANCE__* p0, char* p1);

	[SuppressUnmanagedCodeSecurity]
	[MethodImpl(MethodImplOptions.Unmanaged)]
	[DllImport("", CallingConvention = CallingConvention.StdCall, SetLastError = true)]
	internal unsafe static extern int GetObjectA(void* p0, int p1, void* p2);

	[SuppressUnmanagedCodeSecurity]
	[MethodImpl(MethodImplOptions.Unmanaged)]
	[DllImport("", CallingConvention = CallingConvention.StdCall, SetLastError = true)]
	internal unsafe static extern int GetExitCodeThread(void* p0, uint* p1);

	[SuppressUnmanagedCodeSecurity]
	[MethodImpl(MethodImplOptions.Unmanaged)]
	[DllImport("", CallingConvention = CallingConvention.StdCall, SetLastError = true)]
	internal unsafe static extern int TerminateThread(void* p0, uint p1);

	[SuppressUnmanagedCodeSecurity]
	[MethodImpl(MethodImplOptions.Unmanaged)]
	[DllImport("", CallingConvention = CallingConvention.StdCall, SetLastError = true)]
	internal unsafe static extern uint WaitForSingleObject(void* p0, uint p1);

	[SuppressUnmanagedCodeSecurity]
	[MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.Unmanaged)]
	internal unsafe static extern void* _getFiberPtrId();

	[SuppressUnmanagedCodeSecurity]
	[MethodImpl(MethodImplOptions.Unmanaged)]
	[DllImport("", CallingConvention = CallingConvention.Cdecl, SetLastError = true)]
	internal static extern void _amsg_exit(int p0);

	[SuppressUnmanagedCodeSecurity]
	[MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.Unmanaged)]
	internal static extern void __security_init_cookie();

	[SuppressUnmanagedCodeSecurity]
	[MethodImpl(MethodImplOptions.Unmanaged)]
	[DllImport("", CallingConvention = CallingConvention.Cdecl, SetLastError = true)]
	internal static extern void _cexit();

	[SuppressUnmanagedCodeSecurity]
	[MethodImpl(MethodImplOptions.Unmanaged)]
	[DllImport("", CallingConvention = CallingConvention.Cdecl, SetLastError = true)]
	internal unsafe static extern int __FrameUnwindFilter(_EXCEPTION_POINTERS* p0);

	[SuppressUnmanagedCodeSecurity]
	[MethodImpl(MethodImplOptions.Unmanaged)]
	[DllImport("", CallingConvention = CallingConvention.Cdecl, SetLastError = true)]
	internal static extern void terminate();

	/// <summary>
	/// Maps the COM failure code -2147024882 to an MFC memory exception and every other code to an
	/// OLE exception carrying hr. AfxThrowMemoryException does not return, so the OLE exception is
	/// raised only for other codes. InitBstr passes that same code here when a string conversion
	/// yields null.
	/// </summary>
	internal static void ThrowComError(int hr)
	{
		if (hr == -2147024882)
		{
			AfxThrowMemoryException();
		}
		AfxThrowOleException(hr);
	}

	/// <summary>
	/// Duplicates the BSTR held in the first pointer slot of the CComBSTR. Copying by byte length,
	/// with SysStringByteLen feeding SysAllocStringByteLen, keeps the exact length, including any
	/// embedded zero characters, instead of stopping at the first one. A null source returns null
	/// and allocates nothing.
	/// </summary>
	internal unsafe static char* CopyBstr(ATL.CComBSTR* p)
	{
		char* bstr = *(char**)p;
		if (bstr == null)
		{
			return null;
		}
		return SysAllocStringByteLen((sbyte*)bstr, SysStringByteLen(bstr));
	}

	internal unsafe static void ObjectAssertValid(CObject* p)
	{
	}

	internal unsafe static void ObjectSerialize(CObject* p, CArchive* ar)
	{
	}

	/// <summary>
	/// Wraps delete in a method with a fixed signature so that its address can be passed to
	/// ___CxxCallUnwindDelDtor, as CalibrationOnInitDialog does when a constructor throws.
	/// </summary>
	internal unsafe static void DeleteBlock(void* p)
	{
		delete(p);
	}

	internal unsafe static void ObjectDestroy(CObject* p)
	{
	}

	internal unsafe static void ObjectDump(CObject* p, CDumpContext* dc)
	{
	}

	/// <summary>
	/// The RegisterAtExitNN methods all do the same thing: each passes the address of one function
	/// to _atexit_m, and they differ only in which function that is.
	/// </summary>
	internal unsafe static void RegisterAtExit01()
	{
		_atexit_m(&yr);
	}

	internal unsafe static void RegisterAtExit02()
	{
		_atexit_m(&za);
	}

	internal unsafe static void RegisterAtExit03()
	{
		_atexit_m(&zc);
	}

	/// <summary>
	/// Each DestroyList overload reinterprets its argument as a CPtrList and destroys it, so every
	/// one of the six argument types must begin with the CPtrList layout.
	/// </summary>
	internal unsafe static void DestroyList(ae* p)
	{
		PtrListDestroy((CPtrList*)p);
	}

	internal unsafe static void DestroyList(af* p)
	{
		PtrListDestroy((CPtrList*)p);
	}

	internal unsafe static void DestroyList(ag* p)
	{
		PtrListDestroy((CPtrList*)p);
	}

	internal unsafe static void DestroyList(ah* p)
	{
		PtrListDestroy((CPtrList*)p);
	}

	internal unsafe static void DestroyList(ai* p)
	{
		PtrListDestroy((CPtrList*)p);
	}

	internal unsafe static void DestroyList(aj* p)
	{
		PtrListDestroy((CPtrList*)p);
	}

	/// <summary>
	/// Finds the action code for a touch at (X, Y) on the card identified by uCode. The card list
	/// at offset 124 of p holds cards whose first int is the card code. Each card keeps its action
	/// list at offset 4 and the action count at offset 16, and each action stores its code as the
	/// first int and a region handle at offset 8. The first action whose region contains the point
	/// wins.
	/// </summary>
	internal unsafe static uint GetActionCode(CCodeActionDivider* p, uint uCode, int X, int Y)
	{
		// Offset 136 holds the card count. With no cards there is nothing to search, and 0 means
		// no action.
		int cardCount = *(int*)((byte*)p + 136);
		if (cardCount == 0)
		{
			return 0u;
		}
		// Offset 4 caches the code of the last card found, and pCardInfo points at that card, so
		// repeated touches on the same card skip the list walk. Both are updated together on a
		// match. A code with no card returns 0 and leaves the cache as it was.
		if ((int)uCode != *(int*)((byte*)p + 4))
		{
			bool found = false;
			for (int i = 0; i < *(int*)((byte*)p + 136); i++)
			{
				// Nodes are looked up by index on each pass, and the element pointer sits at
				// offset 8 of each node. A missing node raises an invalid-argument exception.
				CPtrList.CNode* cardNode = (CPtrList.CNode*)PtrListFindIndex((CPtrList*)((byte*)p + 124), i);
				if (cardNode == null)
				{
					AfxThrowInvalidArgException();
				}
				void* card = *(void**)((byte*)cardNode + 8);
				if (*(int*)card == (int)uCode)
				{
					pCardInfo = card;
					*(int*)((byte*)p + 4) = (int)uCode;
					found = true;
					break;
				}
			}
			if (!found)
			{
				return 0u;
			}
		}
		// Actions are checked in list order, so where regions overlap the earlier action wins. For
		// example, if actions 7 and 9 both cover (10, 20) and 7 comes first in the list, the call
		// returns 7.
		for (int j = 0; j < *(int*)((byte*)pCardInfo + 16); j++)
		{
			CPtrList.CNode* actionNode = (CPtrList.CNode*)PtrListFindIndex((CPtrList*)((byte*)pCardInfo + 4), j);
			if (actionNode == null)
			{
				AfxThrowInvalidArgException();
			}
			sActionInfo* actionInfo = *(sActionInfo**)((byte*)actionNode + 8);
			if (1 == PtInRegion(*(HRGN__**)((byte*)actionInfo + 8), X, Y))
			{
				// The action code is returned unsigned. An action whose code is 0 cannot be told
				// apart from no hit.
				return (uint)(*(int*)actionInfo);
			}
		}
		return 0u;
	}

	/// <summary>
	/// Stores or loads a point array through an MFC archive, writing the count first and then the
	/// raw points. Bit 0 of the int at offset 24 of the archive picks the direction: clear means
	/// storing and set means loading. SerializeElements tests the same bit.
	/// </summary>
	internal unsafe static void SerializePoints(PointArray* p, CArchive* ar)
	{
		if ((*(int*)((byte*)ar + 24) & 1) == 0)
		{
			ArchiveWriteCount(ar, (uint)(*(int*)((byte*)p + 8)));
		}
		else
		{
			// On load, the array is resized to the stored count before the data pointer at offset
			// 4 and the count at offset 8 are read below. This order makes the points land in
			// storage large enough to hold them.
			uint count = ArchiveReadCount(ar);
			PointArraySetSize(p, (int)count, -1);
		}
		SerializeElements(ar, *(tagPOINT**)((byte*)p + 4), *(int*)((byte*)p + 8));
	}

	/// <summary>
	/// Copies nCount points of 8 bytes each as raw bytes, in chunks of at most 268435455 points, so
	/// each chunk's byte count stays at or below 2147483640 and fits the uint length. For example,
	/// 3 points go as a single 24-byte chunk. A null buffer is accepted only when nCount is 0.
	/// </summary>
	internal unsafe static void SerializeElements(CArchive* ar, tagPOINT* pElements, int nCount)
	{
		if (nCount != 0 && pElements == null)
		{
			AfxThrowInvalidArgException();
		}
		if ((*(int*)((byte*)ar + 24) & 1) == 0)
		{
			uint remaining = (uint)nCount;
			tagPOINT* current = pElements;
			while (remaining > 0)
			{
				uint chunk = ((remaining >= 268435455) ? 268435455u : remaining);
				uint byteCount = chunk * 8u;
				ArchiveWrite(ar, current, byteCount);
				remaining -= chunk;
				current = (tagPOINT*)((byte*)current + byteCount);
			}
		}
		else
		{
			uint remaining = (uint)nCount;
			tagPOINT* current = pElements;
			while (remaining > 0)
			{
				uint chunk = ((remaining >= 268435455) ? 268435455u : remaining);
				uint byteCount = chunk * 8u;
				// A short read raises an archive exception with cause 3 and abandons the remaining
				// chunks. Points read before that stay in the buffer.
				if (ArchiveRead(ar, current, byteCount) != byteCount)
				{
					AfxThrowArchiveException(3, null);
					return;
				}
				remaining -= chunk;
				current = (tagPOINT*)((byte*)current + byteCount);
			}
		}
	}

	/// <summary>
	/// Fills the CComBSTR at p from a narrow string. A null source stores a null BSTR. A non-null
	/// source that fails to convert goes to ThrowComError with the code that method maps to a
	/// memory exception.
	/// </summary>
	internal unsafe static ATL.CComBSTR* InitBstr(ATL.CComBSTR* p, sbyte* pSrc)
	{
		if (pSrc != null)
		{
			char* bstr = A2WBSTR(pSrc, -1);
			*(char**)p = bstr;
			if (bstr != null)
			{
				return p;
			}
			ThrowComError(-2147024882);
		}
		*(char**)p = null;
		return p;
	}

	/// <summary>
	/// Frees the held BSTR but does not clear the slot, so callers must treat p as finished after
	/// this call.
	/// </summary>
	internal unsafe static void FreeBstr(ATL.CComBSTR* p)
	{
		SysFreeString(*(char**)p);
	}

	internal unsafe static void ClearComVariant(ATL.CComVariant* p)
	{
		VariantClear((tagVARIANT*)p);
	}

	/// <summary>
	/// Checks nIndex against the count at offset 8 of the array, then returns the address of that
	/// element in the data block at offset 4, using 4-byte CString slots; for example, index 2 is
	/// data + 8. Indexes below 0, or at or past the count, raise an invalid-argument exception.
	/// </summary>
	internal unsafe static ATL.CStringT* GetStringAt(CStringArray* p, int nIndex)
	{
		if (nIndex >= 0 && nIndex < *(int*)((byte*)p + 8))
		{
			return (ATL.CStringT*)(*(byte**)((byte*)p + 4) + nIndex * 4);
		}
		AfxThrowInvalidArgException();
		return null;
	}

	/// <summary>
	/// Every CWnd helper here reads the window handle at offset 32 of the object.
	/// </summary>
	internal unsafe static void BringToTop(CWnd* p)
	{
		BringWindowToTop(*(HWND__**)((byte*)p + 32));
	}

	internal unsafe static COleVariant* InitOleVariant(COleVariant* p)
	{
		AfxVariantInit((tagVARIANT*)p);
		return p;
	}

	internal unsafe static void ClearOleVariant(COleVariant* p)
	{
		VariantClear((tagVARIANT*)p);
	}

	/// <summary>
	/// Builds the 12-byte shared string block behind a _bstr_t: a wide BSTR at offset 0, a narrow
	/// text pointer at offset 4 that starts null, and a reference count at offset 8 that starts at
	/// 1.
	/// </summary>
	internal unsafe static _bstr_t* InitBstrT(_bstr_t* p, sbyte* s)
	{
		_bstr_t.Data_t* data = (_bstr_t.Data_t*)@new(12u);
		// The flag is set only after the block is fully built, so if ConvertStringToBstr throws,
		// the finally block deletes the 12 bytes instead of leaking them.
		bool constructed = false;
		_bstr_t.Data_t* value;
		try
		{
			if (data != null)
			{
				*(int*)((byte*)data + 4) = 0;
				*(int*)((byte*)data + 8) = 1;
				*(char**)data = ConvertStringToBstr(s);
				value = data;
				constructed = true;
			}
			else
			{
				value = null;
				constructed = true;
			}
		}
		finally
		{
			if (!constructed)
			{
				delete(data);
			}
		}
		*(_bstr_t.Data_t**)p = value;
		// A failed allocation stores null in p before the error is issued, so p never points at a
		// half-built block.
		if (value == null)
		{
			_com_issue_error(-2147024882);
		}
		return p;
	}

	/// <summary>
	/// Drops this wrapper's reference and clears the slot, so calling it twice on the same wrapper
	/// releases the block only once.
	/// </summary>
	internal unsafe static void ReleaseBstrT(_bstr_t* p)
	{
		_bstr_t.Data_t* data = *(_bstr_t.Data_t**)p;
		if (data != null)
		{
			ReleaseBstrData(data);
			*(_bstr_t.Data_t**)p = null;
		}
	}

	/// <summary>
	/// When fCopy is true and the BSTR is non-null, the block gets its own byte-exact copy.
	/// Otherwise it adopts the caller's pointer and takes over freeing it, because FreeBstrData
	/// later frees whatever sits at offset 0. The count starts at 1 and the narrow pointer at null.
	/// </summary>
	internal unsafe static _bstr_t.Data_t* InitBstrData(_bstr_t.Data_t* p, char* bstr, [MarshalAs(UnmanagedType.U1)] bool fCopy)
	{
		*(int*)((byte*)p + 4) = 0;
		*(int*)((byte*)p + 8) = 1;
		if (fCopy && bstr != null)
		{
			char* copy = SysAllocStringByteLen((sbyte*)bstr, SysStringByteLen(bstr));
			*(char**)p = copy;
			if (copy != null)
			{
				return p;
			}
			_com_issue_error(-2147024882);
		}
		*(char**)p = bstr;
		return p;
	}

	/// <summary>
	/// Atomically decrements the count at offset 8 and, when it reaches 0, frees both strings and
	/// then the block. The returned count shows whether other holders remain. For example, with two
	/// wrappers sharing a block at count 2, the first release returns 1 and frees nothing, and the
	/// second returns 0 and frees everything.
	/// </summary>
	internal unsafe static uint ReleaseBstrData(_bstr_t.Data_t* p)
	{
		uint refCount = (uint)InterlockedDecrement((int*)((byte*)p + 8));
		if (refCount == 0 && p != null)
		{
			FreeBstrData(p);
			delete(p);
		}
		return refCount;
	}

	/// <summary>
	/// Uses SysFreeString for the BSTR at offset 0 and array delete for the narrow text at offset
	/// 4, and nulls each slot, so a second call frees nothing.
	/// </summary>
	internal unsafe static void FreeBstrData(_bstr_t.Data_t* p)
	{
		char* bstr = *(char**)p;
		if (bstr != null)
		{
			SysFreeString(bstr);
			*(char**)p = null;
		}
		sbyte* text = *(sbyte**)((byte*)p + 4);
		if (text != null)
		{
			DeleteArray(text);
			*(sbyte**)((byte*)p + 4) = null;
		}
	}

	internal unsafe static void RegisterAtExit04()
	{
		_atexit_m(&abd);
	}

	internal unsafe static void RegisterAtExit05()
	{
		_atexit_m(&abf);
	}

	internal unsafe static void RegisterAtExit06()
	{
		_atexit_m(&abh);
	}

	/// <summary>
	/// Opens the process with access mask 1 and terminates it with exit code 0. It returns 1 on
	/// success and 0 when TerminateProcess fails, and closes the handle on both paths.
	/// </summary>
	internal unsafe static int KillProcess(uint dwPID)
	{
		void* process = OpenProcess(1u, 0, dwPID);
		if (TerminateProcess(process, 0u) == 0)
		{
			CloseHandle(process);
			return 0;
		}
		CloseHandle(process);
		return 1;
	}

	/// <summary>
	/// Each smart-pointer accessor of this shape reads the interface pointer from the first 4 bytes
	/// of the wrapper. If that pointer is null, it calls _com_issue_error with a fixed error code
	/// before returning it.
	/// </summary>
	internal unsafe static IDispatch* GetDispatch(IDispatchPtr* p)
	{
		IDispatch* ptr = (IDispatch*)(*(int*)p);
		if (ptr == null)
		{
			_com_issue_error(-2147467261);
		}
		return ptr;
	}

	internal unsafe static SHDocVw.IWebBrowser2* GetWebBrowser(SHDocVw.IWebBrowser2Ptr* p)
	{
		SHDocVw.IWebBrowser2* ptr = (SHDocVw.IWebBrowser2*)(*(int*)p);
		if (ptr == null)
		{
			_com_issue_error(-2147467261);
		}
		return ptr;
	}

	internal unsafe static MSHTML.IHTMLDocument2* GetHtmlDocument(MSHTML.IHTMLDocument2Ptr* p)
	{
		MSHTML.IHTMLDocument2* ptr = (MSHTML.IHTMLDocument2*)(*(int*)p);
		if (ptr == null)
		{
			_com_issue_error(-2147467261);
		}
		return ptr;
	}

	/// <summary>
	/// Supports comparison against a literal null. Any nonzero second argument goes to
	/// _com_issue_error, and the result is whether the held pointer is 0.
	/// </summary>
	[return: MarshalAs(UnmanagedType.U1)]
	internal unsafe static bool IsNullDispatch(IDispatchPtr* p, int @null)
	{
		if (@null != 0)
		{
			_com_issue_error(-2147467261);
		}
		return *(int*)p == 0;
	}

	/// <summary>
	/// Builds a variant from a 32-bit value with type 3, 10 or 11; any other type goes to
	/// _com_issue_error. Types 3 and 10 store lSrc as a 32-bit value at offset 8, while type 11
	/// stores a 16-bit -1 for any nonzero lSrc and 0 for zero.
	/// </summary>
	internal unsafe static _variant_t* InitVariant(_variant_t* p, int lSrc, ushort vtSrc)
	{
		switch (vtSrc)
		{
		case 3:
			break;
		case 10:
			break;
		case 11:
			break;
		default:
			_com_issue_error(-2147024809);
			break;
		}
		if (vtSrc == 10)
		{
			*(short*)p = 10;
			*(int*)((byte*)p + 8) = lSrc;
		}
		else if (vtSrc == 11)
		{
			*(short*)p = 11;
			// Worked values: lSrc 5 keeps -1, and lSrc 0 flips it with ~ to 0, so 2 and -3 both
			// become -1.
			int boolValue = -1;
			if (lSrc == 0)
			{
				boolValue = ~boolValue;
			}
			*(short*)((byte*)p + 8) = (short)boolValue;
		}
		else
		{
			*(short*)p = 3;
			*(int*)((byte*)p + 8) = lSrc;
		}
		return p;
	}

	internal unsafe static void ClearVariant(_variant_t* p)
	{
		VariantClear((tagVARIANT*)p);
	}

	internal unsafe static void RegisterAtExit07()
	{
		_atexit_m(&aci);
	}

	internal unsafe static void RegisterAtExit08()
	{
		_atexit_m(&ack);
	}

	internal unsafe static void RegisterAtExit09()
	{
		_atexit_m(&acm);
	}

	internal unsafe static void RegisterAtExit10()
	{
		_atexit_m(&aco);
	}

	/// <summary>
	/// Launches through ShellExecuteExA and then waits in two phases: first for GetIEWindowCount to
	/// rise above the count taken just before the launch, then for IsBrowserReady to return 1. Each
	/// phase gives up after 500 polls 5 ms apart, about 2.5 seconds in all, and returns 0. It
	/// returns 1 only when both phases succeed.
	/// </summary>
	internal unsafe static int ExecuteAndWaitForWindow(_SHELLEXECUTEINFOA* shellExeFileInfo)
	{
		Sleep(10u);
		// The baseline is taken before the launch so that a window opened by this call is what
		// raises the count. m_nIEWindowCount is shared state and holds the last count seen when
		// the method returns.
		m_nIEWindowCount = GetIEWindowCount();
		if (ShellExecuteExA(shellExeFileInfo) == 0)
		{
			return 0;
		}
		// The method waits only when ShellExecuteExA left a nonzero value in the field at offset
		// 56 of the structure. Otherwise it reports 0, even though the launch succeeded.
		if (*(int*)((byte*)shellExeFileInfo + 56) != 0)
		{
			int expectedCount = m_nIEWindowCount + 1;
			// This loop waits until the count reaches at least one more than before, giving up
			// after 500 checks 5 ms apart.
			for (int wait = 0; m_nIEWindowCount < expectedCount; wait++)
			{
				if (wait == 500)
				{
					return 0;
				}
				Sleep(5u);
				m_nIEWindowCount = GetIEWindowCount();
			}
			// Uses the same 500-poll limit as the first loop, and IsBrowserReady must return
			// exactly 1.
			for (int attempt = 0; 1 != IsBrowserReady(); attempt++)
			{
				if (attempt == 500)
				{
					return 0;
				}
				Sleep(5u);
			}
			return 1;
		}
		return 0;
	}

	internal unsafe static SHDocVw.IShellWindows* GetShellWindows(SHDocVw.IShellWindowsPtr* p)
	{
		SHDocVw.IShellWindows* ptr = (SHDocVw.IShellWindows*)(*(int*)p);
		if (ptr == null)
		{
			_com_issue_error(-2147467261);
		}
		return ptr;
	}

	internal unsafe static void RegisterAtExit11()
	{
		_atexit_m(&adb);
	}

	internal unsafe static void RegisterAtExit12()
	{
		_atexit_m(&ade);
	}

	/// <summary>
	/// The int at offset 172 of the app holds restart flags. Each of these six accessors returns
	/// its own masked bit rather than 0 or 1, so ReopenPreviousFilesAtRestart returns 8 when its
	/// bit is set, and callers must test for nonzero.
	/// </summary>
	internal unsafe static int SupportsRestartManager(CWinApp* p)
	{
		return *(int*)((byte*)p + 172) & 1;
	}

	internal unsafe static int SupportsAutosaveAtRestart(CWinApp* p)
	{
		return *(int*)((byte*)p + 172) & 2;
	}

	internal unsafe static int SupportsAutosaveAtInterval(CWinApp* p)
	{
		return *(int*)((byte*)p + 172) & 4;
	}

	internal unsafe static int ReopenPreviousFilesAtRestart(CWinApp* p)
	{
		return *(int*)((byte*)p + 172) & 8;
	}

	internal unsafe static int RestoreAutosavedFilesAtRestart(CWinApp* p)
	{
		return *(int*)((byte*)p + 172) & 0x10;
	}

	internal unsafe static int SupportsApplicationRecovery(CWinApp* p)
	{
		return *(int*)((byte*)p + 172) & 0x20;
	}

	/// <summary>
	/// These three return fixed defaults: no restart flags, no recovery parameter and a ping
	/// interval of 5000.
	/// </summary>
	internal unsafe static uint GetApplicationRestartFlags(CWinApp* p)
	{
		return 0u;
	}

	internal unsafe static void* GetApplicationRecoveryParameter(CWinApp* p)
	{
		return null;
	}

	internal unsafe static uint GetApplicationRecoveryPingInterval(CWinApp* p)
	{
		return 5000u;
	}

	internal unsafe static void RegisterAtExit13()
	{
		_atexit_m(&adp);
	}

	internal unsafe static void RegisterAtExit14()
	{
		_atexit_m(&adr);
	}

	internal unsafe static AFX_MSGMAP* GetAppMessageMap(QUALALIATouchPanelApp* p)
	{
		return AppGetThisMessageMap();
	}

	/// <summary>
	/// The app embeds its desktop controller at offset 212, and UpdateDesktop, SetTaskBarVisible
	/// and GetScreenResolution forward to it there.
	/// </summary>
	internal unsafe static void UpdateDesktop(QUALALIATouchPanelApp* p)
	{
		UpdateDesktop((VMCLDesktopController*)((byte*)p + 212));
	}

	/// <summary>
	/// Only exactly 1 passes 1. Any other value, such as 2 or -1, passes 0.
	/// </summary>
	internal unsafe static void SetTaskBarVisible(QUALALIATouchPanelApp* p, int bVisibleStatus)
	{
		if (bVisibleStatus == 1)
		{
			ShowTaskBar((VMCLDesktopController*)((byte*)p + 212), 1);
		}
		else
		{
			ShowTaskBar((VMCLDesktopController*)((byte*)p + 212), 0);
		}
	}

	internal unsafe static CSize* GetScreenResolution(QUALALIATouchPanelApp* p, CSize* s)
	{
		GetScreenResolution((VMCLDesktopController*)((byte*)p + 212), s);
		return s;
	}

	internal unsafe static void WndDoDataExchange(CWnd* p, CDataExchange* pDX)
	{
	}

	internal unsafe static void DisableControl(CWnd* p)
	{
		EnableWindow(*(HWND__**)((byte*)p + 32), 0);
	}

	internal unsafe static void EnableControl(CWnd* p)
	{
		EnableWindow(*(HWND__**)((byte*)p + 32), 1);
	}

	/// <summary>
	/// Passes the template ID, truncated to 16 bits, in the name pointer, the usual way a numeric
	/// resource ID travels in a string argument. ID 129 becomes the pointer value 129, and an ID
	/// above 65535 loses its high bits.
	/// </summary>
	internal unsafe static int CreateDialog(CDialog* p, uint nIDTemplate, CWnd* pParentWnd)
	{
		return CreateDialog(p, (sbyte*)(ushort)nIDTemplate, pParentWnd);
	}

	internal unsafe static void RegisterAtExit15()
	{
		_atexit_m(&aek);
	}

	internal unsafe static void RegisterAtExit16()
	{
		_atexit_m(&aem);
	}

	/// <summary>
	/// Binds control IDs to the four CWnd objects embedded 116 bytes apart: 1003 at offset 148,
	/// 1001 at 264, 1004 at 380 and 1002 at 496. Each control's handle sits 32 bytes further in,
	/// which gives the handle offsets 180, 296, 412 and 528 that CalibrationOnTimer uses.
	/// </summary>
	internal unsafe static void CalibrationDoDataExchange(TouchPanelCalibrationDlg* p, CDataExchange* pDX)
	{
		DDX_Control(pDX, 1003, (CWnd*)((byte*)p + 148));
		DDX_Control(pDX, 1001, (CWnd*)((byte*)p + 264));
		DDX_Control(pDX, 1004, (CWnd*)((byte*)p + 380));
		DDX_Control(pDX, 1002, (CWnd*)((byte*)p + 496));
	}

	internal unsafe static AFX_MSGMAP* GetCalibrationMessageMap(TouchPanelCalibrationDlg* p)
	{
		return CalibrationGetThisMessageMap();
	}

	/// <summary>
	/// Runs the base dialog setup, then gives the dialog an 80-byte window background stored at
	/// offset 620. The background gets the middle draw type, back bitmap 129 and six edge and
	/// corner bitmaps. Finally the method hides all points, starts at point 0 and returns 1.
	/// </summary>
	internal unsafe static int CalibrationOnInitDialog(TouchPanelCalibrationDlg* p)
	{
		DialogOnInitDialog((CDialog*)p);
		VMCLWindowBackground* background;
		VMCLWindowBackground* memory = (VMCLWindowBackground*)@new(80u);
		// The flag guards the constructor: if WindowBackgroundConstruct throws, the finally block
		// releases the 80 bytes through the unwind helper and DeleteBlock.
		bool constructed = false;
		try
		{
			if (memory != null)
			{
				background = WindowBackgroundConstruct(memory, (CWnd*)p);
				constructed = true;
			}
			else
			{
				background = null;
				constructed = true;
			}
		}
		finally
		{
			if (!constructed)
			{
				___CxxCallUnwindDelDtor(&DeleteBlock, memory);
			}
		}
		*(VMCLWindowBackground**)((byte*)p + 620) = background;
		SetDrawType(background, BackGroundDrawType.bdt_middle);
		SetBitmaps(*(VMCLWindowBackground**)((byte*)p + 620), 129u);
		// Arguments go in this order: left-top, left-bottom, right-top, right-bottom, side border,
		// then top/bottom border. A 0 in any position would skip that slot.
		SetBitmaps(*(VMCLWindowBackground**)((byte*)p + 620), 140u, 137u, 153u, 138u, 139u, 141u);
		// Must run last. It hides the four controls and then calls ShowCalibrationPoint(0), which
		// shows the first point and starts timer 100.
		ResetCalibrationIcons(p);
		return 1;
	}

	/// <summary>
	/// Hides all four point controls before showing point 0, because ShowCalibrationPoint hides
	/// only the point before the one it shows.
	/// </summary>
	internal unsafe static void ResetCalibrationIcons(TouchPanelCalibrationDlg* p)
	{
		WndShowWindow((CWnd*)((byte*)p + 496), 0);
		WndShowWindow((CWnd*)((byte*)p + 380), 0);
		WndShowWindow((CWnd*)((byte*)p + 148), 0);
		WndShowWindow((CWnd*)((byte*)p + 264), 0);
		ShowCalibrationPoint(p, 0);
	}

	/// <summary>
	/// Each tick of timer 100 flips the icon of the current calibration point between resources 129
	/// and 130, so the point blinks at the 300 ms period ShowCalibrationPoint sets. Offset 612
	/// holds the current point index and offset 616 the blink phase: phase 0 loads 129 and moves to
	/// 1, and phase 1 loads 130 and moves back to 0.
	/// </summary>
	internal unsafe static void CalibrationOnTimer(TouchPanelCalibrationDlg* p, uint nIDEvent)
	{
		if (100 == nIDEvent)
		{
			int iconIndex = *(int*)((byte*)p + 612);
			// Index to control: 0 uses the control at 496 (handle at 528), 1 the one at 380 (412),
			// 2 the one at 148 (180) and 3 the one at 264 (296), the same order in which
			// ShowCalibrationPoint reveals them. Any other index changes nothing.
			switch (iconIndex)
			{
			case 0:
			{
				if (0 == *(int*)((byte*)p + 616))
				{
					// Icons load from the instance handle at offset 8 of the module state, and
					// each handle reaches the control as the wParam of message 368.
					HICON__* onIcon = LoadIconA(*(HINSTANCE__**)((byte*)AfxGetModuleState() + 8), (sbyte*)129);
					SendMessageA(*(HWND__**)((byte*)p + 528), 368u, (uint)onIcon, 0);
					*(int*)((byte*)p + 616) = 1;
					break;
				}
				HICON__* offIcon = LoadIconA(*(HINSTANCE__**)((byte*)AfxGetModuleState() + 8), (sbyte*)130);
				SendMessageA(*(HWND__**)((byte*)p + 528), 368u, (uint)offIcon, 0);
				*(int*)((byte*)p + 616) = 0;
				break;
			}
			case 1:
			{
				if (0 == *(int*)((byte*)p + 616))
				{
					HICON__* onIcon = LoadIconA(*(HINSTANCE__**)((byte*)AfxGetModuleState() + 8), (sbyte*)129);
					SendMessageA(*(HWND__**)((byte*)p + 412), 368u, (uint)onIcon, 0);
					*(int*)((byte*)p + 616) = 1;
					break;
				}
				HICON__* offIcon = LoadIconA(*(HINSTANCE__**)((byte*)AfxGetModuleState() + 8), (sbyte*)130);
				SendMessageA(*(HWND__**)((byte*)p + 412), 368u, (uint)offIcon, 0);
				*(int*)((byte*)p + 616) = 0;
				break;
			}
			case 2:
			{
				if (0 == *(int*)((byte*)p + 616))
				{
					HICON__* onIcon = LoadIconA(*(HINSTANCE__**)((byte*)AfxGetModuleState() + 8), (sbyte*)129);
					SendMessageA(*(HWND__**)((byte*)p + 180), 368u, (uint)onIcon, 0);
					*(int*)((byte*)p + 616) = 1;
					break;
				}
				HICON__* offIcon = LoadIconA(*(HINSTANCE__**)((byte*)AfxGetModuleState() + 8), (sbyte*)130);
				SendMessageA(*(HWND__**)((byte*)p + 180), 368u, (uint)offIcon, 0);
				*(int*)((byte*)p + 616) = 0;
				break;
			}
			case 3:
				if (0 == *(int*)((byte*)p + 616))
				{
					HICON__* onIcon = LoadIconA(*(HINSTANCE__**)((byte*)AfxGetModuleState() + 8), (sbyte*)129);
					SendMessageA(*(HWND__**)((byte*)p + 296), 368u, (uint)onIcon, 0);
					*(int*)((byte*)p + 616) = 1;
				}
				else
				{
					HICON__* offIcon = LoadIconA(*(HINSTANCE__**)((byte*)AfxGetModuleState() + 8), (sbyte*)130);
					SendMessageA(*(HWND__**)((byte*)p + 296), 368u, (uint)offIcon, 0);
					*(int*)((byte*)p + 616) = 0;
				}
				break;
			}
		}
		// Default processing runs for every timer ID, including the ones this method ignores.
		WndDefault((CWnd*)p);
	}

	/// <summary>
	/// Records the index at offset 612 for CalibrationOnTimer, hides the previous point's control
	/// and shows the new one, then restarts timer 100 with a 300 ms period. Killing the timer first
	/// makes the period begin anew at each step. The steps go through the controls at 496, 380, 148
	/// and 264. Any index outside 0 to 3, such as 4 after the last point, only stops the timer and
	/// leaves the last control shown.
	/// </summary>
	internal unsafe static void ShowCalibrationPoint(TouchPanelCalibrationDlg* p, int nIconIndex)
	{
		*(int*)((byte*)p + 612) = nIconIndex;
		switch (nIconIndex)
		{
		case 0:
			WndShowWindow((CWnd*)((byte*)p + 496), 5);
			KillTimer(*(HWND__**)((byte*)p + 32), 100u);
			SetTimer(*(HWND__**)((byte*)p + 32), 100u, 300u, null);
			break;
		case 1:
			WndShowWindow((CWnd*)((byte*)p + 496), 0);
			WndShowWindow((CWnd*)((byte*)p + 380), 5);
			KillTimer(*(HWND__**)((byte*)p + 32), 100u);
			SetTimer(*(HWND__**)((byte*)p + 32), 100u, 300u, null);
			break;
		case 2:
			WndShowWindow((CWnd*)((byte*)p + 380), 0);
			WndShowWindow((CWnd*)((byte*)p + 148), 5);
			KillTimer(*(HWND__**)((byte*)p + 32), 100u);
			SetTimer(*(HWND__**)((byte*)p + 32), 100u, 300u, null);
			break;
		case 3:
			WndShowWindow((CWnd*)((byte*)p + 148), 0);
			WndShowWindow((CWnd*)((byte*)p + 264), 5);
			KillTimer(*(HWND__**)((byte*)p + 32), 100u);
			SetTimer(*(HWND__**)((byte*)p + 32), 100u, 300u, null);
			break;
		default:
			KillTimer(*(HWND__**)((byte*)p + 32), 100u);
			break;
		}
	}

	/// <summary>
	/// Reads the application object pointer from offset 4 of the module state.
	/// </summary>
	internal unsafe static CWinApp* AfxGetApp()
	{
		return *(CWinApp**)((byte*)AfxGetModuleState() + 4);
	}

	internal unsafe static void RegisterAtExit17()
	{
		_atexit_m(&afa);
	}

	internal unsafe static void RegisterAtExit18()
	{
		_atexit_m(&afc);
	}

	internal unsafe static void MainWindowAdvise(QUALALIATouchPanelMainWindow* p, int lCookie)
	{
	}

	internal unsafe static void MainWindowUnadvise(QUALALIATouchPanelMainWindow* p, int lCookie)
	{
	}

	internal unsafe static void MainWindowDoDataExchange(QUALALIATouchPanelMainWindow* p, CDataExchange* pDX)
	{
	}

	internal unsafe static AFX_MSGMAP* GetMainWindowMessageMap(QUALALIATouchPanelMainWindow* p)
	{
		return MainWindowGetThisMessageMap();
	}

	/// <summary>
	/// The icon handle lives at offset 420 of the main window object.
	/// </summary>
	internal unsafe static HICON__* GetMainWindowIcon(QUALALIATouchPanelMainWindow* p)
	{
		return *(HICON__**)((byte*)p + 420);
	}

	/// <summary>
	/// Timer 99 acts once: its first tick clears the int at offset 148 and kills the timer, so it
	/// does not fire again unless it is set again.
	/// </summary>
	internal unsafe static void MainWindowOnTimer(QUALALIATouchPanelMainWindow* p, uint nIDEvent)
	{
		if (99 == nIDEvent)
		{
			*(int*)((byte*)p + 148) = 0;
			KillTimer(*(HWND__**)((byte*)p + 32), 99u);
		}
		WndDefault((CWnd*)p);
	}

	/// <summary>
	/// First shows the main window with command 3. Then it brings the window to the foreground and
	/// shows it with command 5 if this window is enabled, if it is not visible, or if it is iconic.
	/// The three tests read this window's handle but act on AfxGetMainWnd, and they are
	/// independent, so more than one can fire.
	/// </summary>
	internal unsafe static void ActivateMainWindow(QUALALIATouchPanelMainWindow* p)
	{
		WndShowWindow(AfxGetMainWnd(), 3);
		if (IsWindowEnabled(*(HWND__**)((byte*)p + 32)) != 0)
		{
			SetForegroundWindow(*(HWND__**)((byte*)AfxGetMainWnd() + 32));
			WndShowWindow(AfxGetMainWnd(), 5);
		}
		if (IsWindowVisible(*(HWND__**)((byte*)p + 32)) == 0)
		{
			SetForegroundWindow(*(HWND__**)((byte*)AfxGetMainWnd() + 32));
			WndShowWindow(AfxGetMainWnd(), 5);
		}
		if (IsIconic(*(HWND__**)((byte*)p + 32)) != 0)
		{
			SetForegroundWindow(*(HWND__**)((byte*)AfxGetMainWnd() + 32));
			WndShowWindow(AfxGetMainWnd(), 5);
		}
	}

	internal unsafe static void RegisterAtExit19()
	{
		_atexit_m(&agg);
	}

	internal unsafe static void RegisterAtExit20()
	{
		_atexit_m(&agi);
	}

	internal unsafe static void RegisterAtExit21()
	{
		_atexit_m(&ago);
	}

	internal unsafe static void RegisterAtExit22()
	{
		_atexit_m(&agq);
	}

	internal static int GetSettingA()
	{
		return rs;
	}

	internal unsafe static CSize* GetSettingSize(CSize* p)
	{
		*(int*)p = rp;
		*(int*)((byte*)p + 4) = qx;
		return p;
	}

	internal static int GetSettingB()
	{
		return rv;
	}

	/// <summary>
	/// Rejects any string containing a character that IsCharAlphaA calls alphabetic, setting
	/// *nValue to 0 and returning 0; everything else goes to atoi and returns 1. Traces: "12a"
	/// fails; "-7" gives -7; "3.5" gives 3 because atoi stops at the dot; an empty string skips the
	/// loop and gives 0 with a return of 1.
	/// </summary>
	internal unsafe static int TryParseInt(ATL.CStringT* strConvert, int* nValue)
	{
		// Checks indexes 0 through length - 1. For an empty string the bound is -1, so the loop
		// body never runs.
		for (int i = 0; i <= SimpleStringGetLength((ATL.CSimpleStringT*)strConvert) - 1; i++)
		{
			sbyte character = SimpleStringGetAt((ATL.CSimpleStringT*)strConvert, i);
			if (IsCharAlphaA(character) != 0)
			{
				*nValue = 0;
				return 0;
			}
		}
		*nValue = atoi(SimpleStringGetString((ATL.CSimpleStringT*)strConvert));
		return 1;
	}

	internal unsafe static void RegisterAtExit23()
	{
		_atexit_m(&ahu);
	}

	internal unsafe static void RegisterAtExit24()
	{
		_atexit_m(&ahw);
	}

	internal unsafe static CRuntimeClass* GetBaseRuntimeClass()
	{
		return WinAppGetThisClass();
	}

	/// <summary>
	/// Uses a named mutex as a cross-process marker. The error code is read straight after
	/// CreateMutexA, before another call can overwrite it. The result is 1 only when a handle came
	/// back and the error is 183 or 5, and a null handle counts as not running.
	/// </summary>
	internal unsafe static int IsAlreadyRunning(VMCLAppSingleInstance* p, sbyte* lpszUID)
	{
		void* mutex = CreateMutexA(null, 0, lpszUID);
		uint error = GetLastError();
		if (mutex != null)
		{
			ReleaseMutex(mutex);
			if (error == 183 || error == 5)
			{
				return 1;
			}
		}
		return 0;
	}

	/// <summary>
	/// Finds the module that holds the cursor resource of type 12, then loads the cursor from that
	/// module.
	/// </summary>
	internal unsafe static HICON__* LoadCursorResource(CWinApp* p, sbyte* lpszResourceName)
	{
		return LoadCursorA(AfxFindResourceHandle(lpszResourceName, (sbyte*)12), lpszResourceName);
	}

	/// <summary>
	/// With fCopy true, the variant gets a deep copy through VariantCopy, and a failing HRESULT
	/// goes to _com_issue_error. With fCopy false, the 16 bytes are moved bitwise and the source's
	/// type field is set to 0, so the source no longer owns what it held and a later clear of the
	/// source releases nothing a second time.
	/// </summary>
	internal unsafe static _variant_t* InitVariant(_variant_t* p, tagVARIANT* varSrc, [MarshalAs(UnmanagedType.U1)] bool fCopy)
	{
		if (fCopy)
		{
			VariantInit((tagVARIANT*)p);
			int hr = VariantCopy((tagVARIANT*)p, varSrc);
			if (hr >= 0)
			{
				return p;
			}
			_com_issue_error(hr);
		}
		memcpy_s(p, 16u, varSrc, 16u);
		*(short*)varSrc = 0;
		return p;
	}

	/// <summary>
	/// Stores type 8 with a BSTR converted from the narrow string. The variant owns that BSTR, and
	/// ClearVariant releases it through VariantClear.
	/// </summary>
	internal unsafe static _variant_t* InitVariant(_variant_t* p, sbyte* pSrc)
	{
		*(short*)p = 8;
		*(char**)((byte*)p + 8) = ConvertStringToBstr(pSrc);
		return p;
	}

	internal unsafe static void RegisterAtExit25()
	{
		_atexit_m(&aim);
	}

	internal unsafe static void RegisterAtExit26()
	{
		_atexit_m(&aio);
	}

	internal unsafe static IWebBrowser2* GetWebBrowser(IWebBrowser2Ptr* p)
	{
		IWebBrowser2* ptr = (IWebBrowser2*)(*(int*)p);
		if (ptr == null)
		{
			_com_issue_error(-2147467261);
		}
		return ptr;
	}

	internal unsafe static void RegisterAtExit27()
	{
		_atexit_m(&ajc);
	}

	internal unsafe static void RegisterAtExit28()
	{
		_atexit_m(&aje);
	}

	/// <summary>
	/// Fills s with -1, -1 first so that a caller can detect failure. If a screen device context is
	/// available, both values are overwritten with GetDeviceCaps indexes 8 and 10, and the context
	/// is released.
	/// </summary>
	internal unsafe static CSize* GetScreenResolution(VMCLDesktopController* p, CSize* s)
	{
		*(int*)s = -1;
		*(int*)((byte*)s + 4) = -1;
		HDC__* screenDC = GetDC(null);
		if (screenDC != null)
		{
			*(int*)s = GetDeviceCaps(screenDC, 8);
			*(int*)((byte*)s + 4) = GetDeviceCaps(screenDC, 10);
			ReleaseDC(null, screenDC);
		}
		return s;
	}

	internal unsafe static void ShowTaskBar(VMCLDesktopController* p, int bShowTaskBar)
	{
	}

	internal unsafe static void RegisterAtExit29()
	{
		_atexit_m(&ajn);
	}

	internal unsafe static void RegisterAtExit30()
	{
		_atexit_m(&ajp);
	}

	internal unsafe static void RegisterAtExit31()
	{
		_atexit_m(&ajv);
	}

	internal unsafe static void RegisterAtExit32()
	{
		_atexit_m(&ajx);
	}

	internal unsafe static void RegisterAtExit33()
	{
		_atexit_m(&akb);
	}

	internal unsafe static void RegisterAtExit34()
	{
		_atexit_m(&akd);
	}

	/// <summary>
	/// Truncates the ID to 16 bits and passes it as the resource name both to
	/// AfxFindResourceHandle, with type 2, and to LoadBitmapW. It then attaches the bitmap handle
	/// to the CBitmap and returns Attach's result.
	/// </summary>
	internal unsafe static int LoadBitmapResource(CBitmap* p, uint nIDResource)
	{
		ushort resourceId = (ushort)nIDResource;
		return GdiObjectAttach((CGdiObject*)p, LoadBitmapW(AfxFindResourceHandle((sbyte*)resourceId, (sbyte*)2), (char*)resourceId));
	}

	internal unsafe static void RegisterAtExit35()
	{
		_atexit_m(&akk);
	}

	internal unsafe static void RegisterAtExit36()
	{
		_atexit_m(&akm);
	}

	/// <summary>
	/// Offset 20 of the background holds the draw type.
	/// </summary>
	internal unsafe static void SetDrawType(VMCLWindowBackground* p, BackGroundDrawType backDrawType)
	{
		*(int*)((byte*)p + 20) = (int)backDrawType;
	}

	/// <summary>
	/// Stores the back bitmap ID at offset 8 and loads that bitmap into the CBitmap at offset 24.
	/// </summary>
	internal unsafe static void SetBitmaps(VMCLWindowBackground* p, uint nBitmapBack)
	{
		*(int*)((byte*)p + 8) = (int)nBitmapBack;
		LoadBitmapResource((CBitmap*)((byte*)p + 24), nBitmapBack);
	}

	/// <summary>
	/// Loads up to six bitmaps into CBitmap slots at offsets 32 to 72, 8 bytes apart. A 0 ID leaves
	/// its slot untouched, so callers can change only some edges.
	/// </summary>
	internal unsafe static void SetBitmaps(VMCLWindowBackground* p, uint nBitmapLeftTop, uint nBitmapLeftBottom, uint nBitmapRightTop, uint nBitmapRightBottom, uint nBitmapLeftOrRightBorder, uint nBitmapTopOrBottomBorder)
	{
		if (nBitmapLeftTop != 0)
		{
			LoadBitmapResource((CBitmap*)((byte*)p + 32), nBitmapLeftTop);
		}
		if (nBitmapLeftBottom != 0)
		{
			LoadBitmapResource((CBitmap*)((byte*)p + 40), nBitmapLeftBottom);
		}
		if (nBitmapRightTop != 0)
		{
			LoadBitmapResource((CBitmap*)((byte*)p + 48), nBitmapRightTop);
		}
		if (nBitmapRightBottom != 0)
		{
			LoadBitmapResource((CBitmap*)((byte*)p + 56), nBitmapRightBottom);
		}
		if (nBitmapLeftOrRightBorder != 0)
		{
			LoadBitmapResource((CBitmap*)((byte*)p + 64), nBitmapLeftOrRightBorder);
		}
		if (nBitmapTopOrBottomBorder != 0)
		{
			LoadBitmapResource((CBitmap*)((byte*)p + 72), nBitmapTopOrBottomBorder);
		}
	}

	internal unsafe static void RegisterAtExit37()
	{
		_atexit_m(&akx);
	}

	internal unsafe static void RegisterAtExit38()
	{
		_atexit_m(&akz);
	}

	/// <summary>
	/// Thread entry point. The void* argument must be the process handler object to work on, and
	/// the thread's exit code is always 0.
	/// </summary>
	internal unsafe static uint ProcessHandlerThreadProc(void* p)
	{
		ala((QUALALIAProcessHandler*)p);
		return 0u;
	}

	/// <summary>
	/// uint.MaxValue counts as safe. Otherwise reasons 0 and 1 are unsafe and every other value is
	/// safe; for example, 2 gives true and 1 gives false.
	/// </summary>
	[return: MarshalAs(UnmanagedType.U1)]
	internal static bool IsSafeDllMainState()
	{
		uint reason = __native_dllmain_reason;
		if (reason == uint.MaxValue)
		{
			return true;
		}
		return reason != 1u && reason != 0u;
	}

	/// <summary>
	/// Used when cleanup after a load failure fails as well, so both the first and the nested
	/// exception reach the caller.
	/// </summary>
	internal static void ThrowNestedModuleLoadException(Exception innerException, Exception nestedException)
	{
		throw new ModuleLoadExceptionHandlerException("A nested exception occurred after the primary exception that caused the C++ module to fail to load.\n", innerException, nestedException);
	}

	internal static void ThrowModuleLoadException(string errorMessage)
	{
		throw new ModuleLoadException(errorMessage);
	}

	internal static void ThrowModuleLoadException(string errorMessage, Exception innerException)
	{
		throw new ModuleLoadException(errorMessage, innerException);
	}

	/// <summary>
	/// InitializeUninitializer registers DomainUnload through this method.
	/// </summary>
	internal static void RegisterModuleUninitializer(EventHandler handler)
	{
		ModuleUninitializer._ModuleUninitializer.AddHandler(handler);
	}

	/// <summary>
	/// Rebuilds a managed Guid from the 16-byte native layout: a 4-byte field, two 2-byte fields,
	/// then eight single bytes, with each multi-byte field read in host byte order.
	/// </summary>
	[SecuritySafeCritical]
	internal unsafe static Guid ToGuid(_GUID* guid)
	{
		byte* bytes = (byte*)guid;
		return new Guid(*(uint*)bytes, *(ushort*)(bytes + 4), *(ushort*)(bytes + 6), bytes[8], bytes[9], bytes[10], bytes[11], bytes[12], bytes[13], bytes[14], bytes[15]);
	}

	/// <summary>
	/// A callback with no effect that returns 0 for success.
	/// </summary>
	[SecuritySafeCritical]
	internal unsafe static int NoOpDomainCallback(void* cookie)
	{
		GC.KeepAlive(int.MaxValue);
		return 0;
	}

	[SecuritySafeCritical]
	[return: MarshalAs(UnmanagedType.U1)]
	internal static bool NeedsInitialization()
	{
		// Initialisation is needed when either the per-process or the native stage has not run
		// yet.
		return (HasPerProcess() && !perProcessInitialized) || (HasNative() && !nativeInitialized && __native_startup_state == __enative_startup_state.__uninitialized);
	}

	[return: MarshalAs(UnmanagedType.U1)]
	internal static bool IsModuleReady()
	{
		return wl;
	}

	/// <summary>
	/// Clearing this makes DomainUnload skip its teardown.
	/// </summary>
	internal static void ResetInitialized()
	{
		moduleInitialized = 0;
	}

	/// <summary>
	/// Lets the next DomainUnload pass its Interlocked.Exchange check again.
	/// </summary>
	internal static void ResetUnloadStarted()
	{
		unloadStarted = 0;
	}

	internal static void ResetIsDefaultDomain()
	{
		isDefaultDomain = false;
	}

	internal static void ResetProcessState()
	{
		processState = State.Uninitialized;
	}

	internal static void ResetNativeState()
	{
		nativeState = State.Uninitialized;
	}

	internal static void ResetDomainState()
	{
		domainState = State.Uninitialized;
	}

	internal static void ResetVtableState()
	{
		vtableState = State.Uninitialized;
	}

	/// <summary>
	/// Each initializer sets the handle message before running its step, so if that step fails,
	/// InitializeLanguageSupport reports this text.
	/// </summary>
	[SecurityCritical]
	internal unsafe static void InitializeDefaultDomain(LanguageSupport* p)
	{
		SetHandleMessage((gcroot*)p, "The C++ module failed to load while attempting to initialize the default appdomain.\n");
		DefaultDomainInitialize();
	}

	[SecurityCritical]
	[DebuggerStepThrough]
	internal unsafe static void InitializeUninitializer(LanguageSupport* p)
	{
		SetHandleMessage((gcroot*)p, "The C++ module failed to load during registration for the unload events.\n");
		RegisterModuleUninitializer(DomainUnload);
	}

	[SecurityCritical]
	internal static void CallAppExitCallback()
	{
		_app_exit_callback();
	}

	/// <summary>
	/// Runs the exit callbacks, then marks per-process and native initialization as undone. The
	/// native runtime is shut down with _cexit, and its startup state reset, only when it was
	/// started from the class constructor; a runtime started elsewhere is left running.
	/// </summary>
	[SecurityCritical]
	internal unsafe static int DomainExitCallback(void* cookie)
	{
		_exit_callback();
		perProcessInitialized = false;
		if (nativeInitializedFromCctor)
		{
			_cexit();
			__native_startup_state = __enative_startup_state.__uninitialized;
			nativeInitializedFromCctor = false;
		}
		nativeInitialized = false;
		return 0;
	}

	/// <summary>
	/// The exchange makes teardown run once even if unload is signalled more than once. Only the
	/// last domain to decrement the shared counter uninitializes the default domain.
	/// </summary>
	[SecurityCritical]
	[ReliabilityContract(Consistency.WillNotCorruptState, Cer.Success)]
	[PrePrepareMethod]
	internal static void DomainUnload(object source, EventArgs arguments)
	{
		if (moduleInitialized != 0 && Interlocked.Exchange(ref unloadStarted, 1) == 0)
		{
			bool isLastDomain = Interlocked.Decrement(ref allDomainsCount) == 0;
			CallAppExitCallback();
			if (isLastDomain)
			{
				UninitializeDefaultDomain();
			}
		}
	}

	[SecurityCritical]
	[ReliabilityContract(Consistency.WillNotCorruptState, Cer.Success)]
	[DebuggerStepThrough]
	internal unsafe static void Cleanup(LanguageSupport* p, Exception innerException)
	{
		try
		{
			bool isLastDomain = Interlocked.Decrement(ref allDomainsCount) == 0;
			CallAppExitCallback();
			if (isLastDomain)
			{
				UninitializeDefaultDomain();
			}
		}
		catch (Exception nestedException)
		{
			ThrowNestedModuleLoadException(innerException, nestedException);
		}
		catch
		{
			ThrowNestedModuleLoadException(innerException, null);
		}
	}

	[SecurityCritical]
	internal unsafe static LanguageSupport* CreateLanguageSupport(LanguageSupport* p)
	{
		// The gcroot's first pointer-sized slot receives a GCHandle with no target yet, and
		// SetHandleMessage fills it later.
		AllocHandle((gcroot*)p);
		return p;
	}

	[SecurityCritical]
	internal unsafe static void DestroyLanguageSupport(LanguageSupport* p)
	{
		FreeHandle((gcroot*)p);
	}

	[SecurityCritical]
	[DebuggerStepThrough]
	[ReliabilityContract(Consistency.WillNotCorruptState, Cer.Success)]
	internal unsafe static void InitializeLanguageSupport(LanguageSupport* p)
	{
		bool countIncremented = false;
		RuntimeHelpers.PrepareConstrainedRegions();
		try
		{
			SetHandleMessage((gcroot*)p, "The C++ module failed to load.\n");
			// The increment sits in the finally block of an empty try inside a constrained region,
			// so an asynchronous abort cannot cut it off halfway. countIncremented then tells the
			// catch blocks whether Cleanup must undo it.
			RuntimeHelpers.PrepareConstrainedRegions();
			try
			{
			}
			finally
			{
				Interlocked.Increment(ref allDomainsCount);
				countIncremented = true;
			}
			RunInitializationStages(p);
		}
		catch (Exception innerException)
		{
			if (countIncremented)
			{
				Cleanup(p, innerException);
			}
			ThrowModuleLoadException(GetHandleMessage((gcroot*)p), innerException);
		}
		catch
		{
			if (countIncremented)
			{
				Cleanup(p, null);
			}
			ThrowModuleLoadException(GetHandleMessage((gcroot*)p), null);
		}
	}

	[DebuggerStepThrough]
	[SecuritySafeCritical]
	internal unsafe static gcroot* AllocHandle(gcroot* p)
	{
		*(nint*)p = (nint)GCHandle.Alloc(null);
		return p;
	}

	[DebuggerStepThrough]
	[SecurityCritical]
	internal unsafe static void FreeHandle(gcroot* p)
	{
		IntPtr value = new IntPtr(*(int*)p);
		GCHandle gCHandle = (GCHandle)value;
		gCHandle.Free();
		*(int*)p = 0;
	}

	[SecurityCritical]
	[DebuggerStepThrough]
	internal unsafe static gcroot* SetHandleMessage(gcroot* p, string s)
	{
		IntPtr value = new IntPtr(*(int*)p);
		GCHandle gCHandle = (GCHandle)value;
		gCHandle.Target = s;
		return p;
	}

	[SecuritySafeCritical]
	internal unsafe static string GetHandleMessage(gcroot* p)
	{
		IntPtr value = new IntPtr(*(int*)p);
		GCHandle gCHandle = (GCHandle)value;
		return (string)gCHandle.Target;
	}

	[SecurityCritical]
	[DebuggerStepThrough]
	internal unsafe static ValueType GetLockHandle()
	{
		if (lockHandle != null)
		{
			IntPtr value = new IntPtr(lockHandle);
			return GCHandle.FromIntPtr(value);
		}
		return null;
	}

	[SecurityCritical]
	[DebuggerStepThrough]
	internal unsafe static void SetLockObject(object value)
	{
		lockHandle = null;
		StoreLockObject(value);
	}

	[SecuritySafeCritical]
	[DebuggerStepThrough]
	[return: MarshalAs(UnmanagedType.U1)]
	internal static bool HasLockObject()
	{
		return GetLockObject() != null;
	}

	[DebuggerStepThrough]
	[SecurityCritical]
	internal static void AddLockRef()
	{
		if (!HasLockObject())
		{
			SetLockObject(new object());
			lockRefCount = 0;
		}
		lockRefCount++;
	}

	[SecurityCritical]
	[DebuggerStepThrough]
	internal static void ReleaseLockRef()
	{
		lockRefCount--;
		if (lockRefCount == 0)
		{
			ReleaseLockObject();
		}
	}

	[SecurityCritical]
	[DebuggerStepThrough]
	internal static void EnterLock()
	{
		Monitor.Enter(GetLockObject());
	}

	[SecurityCritical]
	[DebuggerStepThrough]
	internal static void ExitLock()
	{
		Monitor.Exit(GetLockObject());
	}

	[SecurityCritical]
	[DebuggerStepThrough]
	[return: MarshalAs(UnmanagedType.U1)]
	internal static bool TryEnterLock()
	{
		bool result = false;
		if (HasLockObject())
		{
			EnterLock();
			result = true;
		}
		return result;
	}

	[SecurityCritical]
	[DebuggerStepThrough]
	[return: MarshalAs(UnmanagedType.U1)]
	internal static bool TryExitLock()
	{
		bool result = false;
		if (HasLockObject())
		{
			ExitLock();
			result = true;
		}
		return result;
	}

	[SecurityCritical]
	[DebuggerStepThrough]
	[return: MarshalAs(UnmanagedType.U1)]
	internal static bool InitLock()
	{
		AddLockRef();
		return HasLockObject();
	}

	[DebuggerStepThrough]
	[SecurityCritical]
	internal static void TermLock()
	{
		ReleaseLockRef();
	}

	[SecurityCritical]
	internal unsafe static int _atexit_helper(delegate*<void> func, uint* __pexit_list_size, delegate*<void>** __ponexitend_e, delegate*<void>** __ponexitbegin_e)
	{
		if (func == null)
		{
			return -1;
		}
		// All reading and rewriting of the list happens under the lock, and TryExitLock in the
		// finally block runs whether or not the append succeeded.
		if (TryEnterLock())
		{
			bool registered = false;
			try
			{
				delegate*<void>* begin = (delegate*<void>*)DecodePointer(*__ponexitbegin_e);
				delegate*<void>* end = (delegate*<void>*)DecodePointer(*__ponexitend_e);
				int usedBytes = (int)((nint)end - (nint)begin);
				// The list is full when the used entries reach the capacity. For example, a
				// capacity of 32 with 128 bytes used gives 32 entries, and because 31 < 32, the
				// list grows.
				if (*__pexit_list_size - 1 < (uint)(usedBytes >> 2))
				{
					try
					{
						// Growth adds up to 2048 bytes to the block and up to 512 entries to the
						// capacity, which is the same amount. A list of 32 entries (128 bytes)
						// grows to 256 bytes and 64 entries, and a list of 1024 entries grows by
						// 512 to 1536.
						uint currentBytes = *__pexit_list_size * 4;
						uint growBytes = ((currentBytes >= 2048) ? 2048u : currentBytes);
						IntPtr block = Marshal.ReAllocHGlobal(new IntPtr(begin), new IntPtr((int)(currentBytes + growBytes)));
						// end is recomputed from the saved byte offset, because ReAllocHGlobal may
						// move the block.
						end = (delegate*<void>*)((byte*)block.ToPointer() + usedBytes);
						begin = (delegate*<void>*)block.ToPointer();
						uint listSize = *__pexit_list_size;
						uint growCount = ((listSize > 512) ? 512u : listSize);
						*__pexit_list_size = listSize + growCount;
					}
					catch (OutOfMemoryException)
					{
						// If the larger request fails, this falls back to room for just two more
						// entries.
						IntPtr block = Marshal.ReAllocHGlobal(new IntPtr(begin), new IntPtr(*__pexit_list_size * 4 + 8));
						// Shifts the end pointer by the distance the block moved, so it keeps the
						// same offset into the list.
						end = (delegate*<void>*)((nint)block.ToPointer() - (nint)begin + (nint)end);
						begin = (delegate*<void>*)block.ToPointer();
						*__pexit_list_size += 2;
					}
				}
				*end = func;
				end++;
				// The pointers are encoded and stored again only after the new entry is written,
				// so the stored pair reflects both the new entry and any move of the block.
				registered = true;
				*__ponexitbegin_e = (delegate*<void>*)EncodePointer(begin);
				*__ponexitend_e = (delegate*<void>*)EncodePointer(end);
			}
			catch (OutOfMemoryException)
			{
			}
			finally
			{
				TryExitLock();
			}
			if (registered)
			{
				return 0;
			}
		}
		return -1;
	}

	[SecurityCritical]
	[DebuggerStepThrough]
	internal unsafe static int _initatexit_m()
	{
		int result = 0;
		if (InitLock())
		{
			IntPtr intPtr = Marshal.AllocHGlobal(128);
			__onexitbegin_m = (delegate*<void>*)EncodePointer(intPtr.ToPointer());
			__onexitend_m = __onexitbegin_m;
			__exit_list_size = 32u;
			result = 1;
		}
		return result;
	}

	[SecurityCritical]
	[DebuggerStepThrough]
	internal unsafe static int _initatexit_app_domain()
	{
		if (InitLock())
		{
			IntPtr intPtr = Marshal.AllocHGlobal(128);
			__onexitbegin_app_domain = (delegate*<void>*)EncodePointer(intPtr.ToPointer());
			__onexitend_app_domain = __onexitbegin_app_domain;
			__exit_list_size_app_domain = 32u;
		}
		return 1;
	}

	[DebuggerStepThrough]
	internal static ModuleHandle GetThisModuleHandle()
	{
		return typeof(ThisModule).Module.ModuleHandle;
	}

	[DebuggerStepThrough]
	[SecurityCritical]
	internal unsafe static delegate*<void*> ResolveFunctionPointer(delegate*<void*> methodToken)
	{
		ModuleHandle moduleHandle = GetThisModuleHandle();
		RuntimeMethodHandle runtimeMethodHandle = moduleHandle.ResolveMethodHandle((int)methodToken);
		IntPtr functionPointer = runtimeMethodHandle.GetFunctionPointer();
		return (delegate*<void*>)functionPointer.ToPointer();
	}
}
