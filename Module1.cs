/*
 * Declares the native entry points the program calls, from Win32 and C runtime functions to owner,
 * tools, registry, file and text helpers, and gives a few of them managed bodies instead. The
 * managed bodies keep their state behind GCHandles stored in native structs. InitializeOwner loads
 * key=value lines from ExecutionLock.lng into a dictionary of ANSI strings held by the owner's
 * hTexts, and the managed XLS_ text functions pass a fixed key plus the owner to OwnerText. A
 * string list holds a handle to a List<IntPtr> of ANSI copies, and that handle is created only in
 * CreateStringList's null path, so CreateStringList must run before items are added or read.
 * Number sets round-trip through one comma-joined registry string under SettingsKey, and window,
 * dialog, event and notify-thread calls map onto WinForms, EventWaitHandle and Thread.
 */
using System;
using System.Runtime.CompilerServices;
using System.Runtime.ConstrainedExecution;
using System.Runtime.InteropServices;
using System.Security;
using System.Collections.Generic;
using System.IO;
using System.Threading;
using System.Windows.Forms;

internal partial class Module1
{
	/// <summary>
	/// Every static in this class carries FixedAddressValueType, which keeps a static value-type
	/// field at one address for the life of the application domain. Native code that stores a
	/// pointer to such a field therefore keeps reading and writing the live value instead of a copy
	/// that the runtime has moved.
	/// </summary>
	[FixedAddressValueType]
	internal static int globalState;

	[FixedAddressValueType]
	internal static b.Progress firstProgress;

	[FixedAddressValueType]
	internal static b.Progress secondProgress;

	[FixedAddressValueType]
	internal static int globalCount;

	[FixedAddressValueType]
	internal static bool globalFlag;

	[FixedAddressValueType]
	internal static b.Progress thirdProgress;

	[FixedAddressValueType]
	internal static b.Progress fourthProgress;

	/// <summary>
	/// A pointer into an array of function pointers that take no arguments and return nothing. A
	/// plain delegate*&lt;void&gt; uses the managed calling convention, not an unmanaged one, and
	/// dereferencing or calling through it needs an unsafe context.
	/// </summary>
	[FixedAddressValueType]
	internal unsafe static delegate*<void>* __onexitend_app_domain;

	/// <summary>
	/// An untyped native pointer that the garbage collector neither tracks nor updates. Whatever it
	/// points at must be kept alive and freed by its owner, and reading through it needs a cast to
	/// a concrete pointer type first.
	/// </summary>
	[FixedAddressValueType]
	internal unsafe static void* globalHandle;

	[FixedAddressValueType]
	internal static int globalIndex;

	/// <summary>
	/// Kept as an unsigned 64-bit count, so it cannot hold a negative value. Decrementing it from
	/// zero wraps to 18446744073709551615 instead of going below zero, so any code that counts it
	/// down must test for zero first.
	/// </summary>
	[FixedAddressValueType]
	internal static ulong __exit_list_size_app_domain;

	/// <summary>
	/// Has the same type as __onexitend_app_domain, so the two can bound a range. Subtracting one
	/// delegate*&lt;void&gt;* from the other gives a count of entries, not bytes, because C#
	/// pointer subtraction divides by the element size.
	/// </summary>
	[FixedAddressValueType]
	internal unsafe static delegate*<void>* __onexitbegin_app_domain;

	/// <summary>
	/// Bound by name to DecodePointer in KERNEL32. It reverses EncodePointer, so
	/// DecodePointer(EncodePointer(p)) yields p again within the same process. The reliability
	/// contract allows it inside constrained execution regions, since it promises to succeed and to
	/// leave state intact.
	/// </summary>
	[DllImport("KERNEL32.dll", EntryPoint = "DecodePointer")]
	[SuppressUnmanagedCodeSecurity]
	[ReliabilityContract(Consistency.WillNotCorruptState, Cer.Success)]
	[SecurityCritical]
	public unsafe static extern void* DecodePointer(void* _Ptr);

	/// <summary>
	/// Bound by name to EncodePointer in KERNEL32. It transforms a pointer with a per-process
	/// value, so a stored encoded value is not usable as an address until DecodePointer restores
	/// it. Values encoded in one process cannot be decoded in another.
	/// </summary>
	[DllImport("KERNEL32.dll", EntryPoint = "EncodePointer")]
	[ReliabilityContract(Consistency.WillNotCorruptState, Cer.Success)]
	[SuppressUnmanagedCodeSecurity]
	[SecurityCritical]
	public unsafe static extern void* EncodePointer(void* _Ptr);

	/// <summary>
	/// Most declarations below repeat this attribute set. Cdecl makes the caller clean up the
	/// argument stack, as C functions expect. SetLastError makes the runtime save the thread's
	/// error code after each call for Marshal.GetLastWin32Error. MethodImplOptions.Unmanaged marks
	/// the body as native, and SuppressUnmanagedCodeSecurity drops the per-call permission demand
	/// that .NET Framework code access security would otherwise make.
	/// </summary>
	[DllImport("", EntryPoint = "", SetLastError = true, CallingConvention = CallingConvention.Cdecl)]
	[MethodImpl(MethodImplOptions.Unmanaged)]
	[SuppressUnmanagedCodeSecurity]
	internal static extern void _invalid_parameter_noinfo_noreturn();

	/// <summary>
	/// The A suffix pairs with sbyte*, an 8-bit character buffer. The result is a raw int rather
	/// than a marshalled bool, so callers compare it with zero themselves. The void* p3 is
	/// caller-owned storage that the callee fills, so it must be at least as large as the size
	/// passed in p2.
	/// </summary>
	[DllImport("", EntryPoint = "", SetLastError = true, CallingConvention = CallingConvention.Cdecl)]
	[MethodImpl(MethodImplOptions.Unmanaged)]
	[SuppressUnmanagedCodeSecurity]
	internal unsafe static extern int GetFileVersionInfoA(sbyte* p0, uint p1, uint p2, void* p3);

	/// <summary>
	/// Takes no arguments and returns a plain int. No conversion happens on the way back, so the
	/// caller sees the native 32-bit value unchanged.
	/// </summary>
	[DllImport("", EntryPoint = "", SetLastError = true, CallingConvention = CallingConvention.Cdecl)]
	[MethodImpl(MethodImplOptions.Unmanaged)]
	[SuppressUnmanagedCodeSecurity]
	internal static extern int __CxxQueryExceptionSize();

	/// <summary>
	/// Receives its throw description as a pointer to a _s__ThrowInfo struct rather than by value.
	/// The struct must therefore stay at a fixed address, such as a local or native memory, for the
	/// length of the call.
	/// </summary>
	[DllImport("", EntryPoint = "", SetLastError = true, CallingConvention = CallingConvention.Cdecl)]
	[MethodImpl(MethodImplOptions.Unmanaged)]
	[SuppressUnmanagedCodeSecurity]
	internal unsafe static extern void _CxxThrowException(void* p0, _s__ThrowInfo* p1);

	/// <summary>
	/// No DllImport here: Unmanaged together with PreserveSig marks this as a native body in the
	/// same image, called with exactly the declared signature. The size is a 64-bit ulong, so
	/// requests above 4294967295 bytes fit without truncation.
	/// </summary>
	[MethodImpl(MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig)]
	[SuppressUnmanagedCodeSecurity]
	internal unsafe static extern void* AllocateArray(ulong p0);

	/// <summary>
	/// Inspects the native exception record passed as a void* and returns an int. The pointer is
	/// opaque to managed code, which only forwards it.
	/// </summary>
	[DllImport("", EntryPoint = "", SetLastError = true, CallingConvention = CallingConvention.Cdecl)]
	[MethodImpl(MethodImplOptions.Unmanaged)]
	[SuppressUnmanagedCodeSecurity]
	internal unsafe static extern int __CxxDetectRethrow(void* p0);

	/// <summary>
	/// The _cpinfoexA* argument is an output struct owned by the caller, usually a stack local
	/// taken with &amp;. The two uint arguments come first in the order the native side expects,
	/// and the int result must be tested against zero.
	/// </summary>
	[DllImport("", EntryPoint = "", SetLastError = true, CallingConvention = CallingConvention.Cdecl)]
	[MethodImpl(MethodImplOptions.Unmanaged)]
	[SuppressUnmanagedCodeSecurity]
	internal unsafe static extern int GetCPInfoExA(uint p0, uint p1, _cpinfoexA* p2);

	/// <summary>
	/// Pairs in shape with __CxxRegisterExceptionObject below: both take the same exception-object
	/// void*. This one adds an int flag and returns nothing.
	/// </summary>
	[DllImport("", EntryPoint = "", SetLastError = true, CallingConvention = CallingConvention.Cdecl)]
	[MethodImpl(MethodImplOptions.Unmanaged)]
	[SuppressUnmanagedCodeSecurity]
	internal unsafe static extern void __CxxUnregisterExceptionObject(void* p0, int p1);

	/// <summary>
	/// Takes three opaque pointers and an int and returns an int verdict. Managed code passes the
	/// pointers through without reading what they point at.
	/// </summary>
	[DllImport("", EntryPoint = "", SetLastError = true, CallingConvention = CallingConvention.Cdecl)]
	[MethodImpl(MethodImplOptions.Unmanaged)]
	[SuppressUnmanagedCodeSecurity]
	internal unsafe static extern int __CxxExceptionFilter(void* p0, void* p1, int p2, void* p3);

	/// <summary>
	/// Takes the same opaque void* shape as __ExceptionPtrCopy's arguments, so a pointer that was
	/// the target of a copy can later be handed here.
	/// </summary>
	[DllImport("", EntryPoint = "", SetLastError = true, CallingConvention = CallingConvention.Cdecl)]
	[MethodImpl(MethodImplOptions.Unmanaged)]
	[SuppressUnmanagedCodeSecurity]
	internal unsafe static extern void __ExceptionPtrDestroy(void* p0);

	/// <summary>
	/// This overload and the next share a name and differ only in the ulong size argument. C# picks
	/// between them by argument count, so delete(p) and delete(p, n) bind to different native
	/// bodies.
	/// </summary>
	[MethodImpl(MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig)]
	[SuppressUnmanagedCodeSecurity]
	internal unsafe static extern void delete(void* p0, ulong p1);

	[MethodImpl(MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig)]
	[SuppressUnmanagedCodeSecurity]
	internal unsafe static extern void delete(void* p0);

	/// <summary>
	/// The void** p2 lets the callee hand back a pointer, and the uint* p3 hands back a length
	/// alongside it. Both must point at caller storage that exists for the whole call.
	/// </summary>
	[DllImport("", EntryPoint = "", SetLastError = true, CallingConvention = CallingConvention.Cdecl)]
	[MethodImpl(MethodImplOptions.Unmanaged)]
	[SuppressUnmanagedCodeSecurity]
	internal unsafe static extern int VerQueryValueA(void* p0, sbyte* p1, void** p2, uint* p3);

	/// <summary>
	/// Both arguments are __std_exception_data pointers; the first is the source and the second the
	/// destination in the declared order. Swapping them would copy in the opposite direction
	/// without any compile-time error.
	/// </summary>
	[DllImport("", EntryPoint = "", SetLastError = true, CallingConvention = CallingConvention.Cdecl)]
	[MethodImpl(MethodImplOptions.Unmanaged)]
	[SuppressUnmanagedCodeSecurity]
	internal unsafe static extern void __std_exception_copy(__std_exception_data* p0, __std_exception_data* p1);

	/// <summary>
	/// The W suffix and the _OSVERSIONINFOW* struct pair up: the struct's text fields are 16-bit
	/// characters. The caller provides the struct and gets a raw int back, where zero signals
	/// failure.
	/// </summary>
	[DllImport("", EntryPoint = "", SetLastError = true, CallingConvention = CallingConvention.Cdecl)]
	[MethodImpl(MethodImplOptions.Unmanaged)]
	[SuppressUnmanagedCodeSecurity]
	internal unsafe static extern int GetVersionExW(_OSVERSIONINFOW* p0);

	/// <summary>
	/// Returns the needed size as a uint, while the uint* p1 is a second output slot. A zero size
	/// is the only shape in which no buffer can be sized from this result.
	/// </summary>
	[DllImport("", EntryPoint = "", SetLastError = true, CallingConvention = CallingConvention.Cdecl)]
	[MethodImpl(MethodImplOptions.Unmanaged)]
	[SuppressUnmanagedCodeSecurity]
	internal unsafe static extern uint GetFileVersionInfoSizeA(sbyte* p0, uint* p1);

	/// <summary>
	/// Takes a single 8-bit text pointer and returns nothing, so any result can only come back
	/// through the buffer itself or through other state.
	/// </summary>
	[DllImport("", EntryPoint = "", SetLastError = true, CallingConvention = CallingConvention.Cdecl)]
	[MethodImpl(MethodImplOptions.Unmanaged)]
	[SuppressUnmanagedCodeSecurity]
	internal unsafe static extern void ProcessText1(sbyte* p0);

	/// <summary>
	/// Has the same signature as ProcessText1, so a call site can switch between them without any
	/// other change.
	/// </summary>
	[DllImport("", EntryPoint = "", SetLastError = true, CallingConvention = CallingConvention.Cdecl)]
	[MethodImpl(MethodImplOptions.Unmanaged)]
	[SuppressUnmanagedCodeSecurity]
	internal unsafe static extern void ProcessText2(sbyte* p0);

	/// <summary>
	/// Takes no arguments and returns nothing; all its effect is on state held outside the call.
	/// </summary>
	[DllImport("", EntryPoint = "", SetLastError = true, CallingConvention = CallingConvention.Cdecl)]
	[MethodImpl(MethodImplOptions.Unmanaged)]
	[SuppressUnmanagedCodeSecurity]
	internal static extern void RunCleanup();

	/// <summary>
	/// Takes two opaque exception pointers, following the destination-then-source pattern of
	/// __std_exception_copy only if the native body does; managed code cannot tell them apart.
	/// </summary>
	[DllImport("", EntryPoint = "", SetLastError = true, CallingConvention = CallingConvention.Cdecl)]
	[MethodImpl(MethodImplOptions.Unmanaged)]
	[SuppressUnmanagedCodeSecurity]
	internal unsafe static extern void __ExceptionPtrCopy(void* p0, void* p1);

	[MethodImpl(MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig)]
	[SuppressUnmanagedCodeSecurity]
	internal unsafe static extern void* @new(ulong p0);

	/// <summary>
	/// Returns an int that callers use for the matching __CxxUnregisterExceptionObject call, which
	/// takes the same object pointer plus an int.
	/// </summary>
	[DllImport("", EntryPoint = "", SetLastError = true, CallingConvention = CallingConvention.Cdecl)]
	[MethodImpl(MethodImplOptions.Unmanaged)]
	[SuppressUnmanagedCodeSecurity]
	internal unsafe static extern int __CxxRegisterExceptionObject(void* p0, void* p1);

	/// <summary>
	/// The count is a ulong, 64 bits wide, so large copies are not truncated. The returned void*
	/// has the same type as the destination argument p0.
	/// </summary>
	[DllImport("", EntryPoint = "", SetLastError = true, CallingConvention = CallingConvention.Cdecl)]
	[MethodImpl(MethodImplOptions.Unmanaged)]
	[SuppressUnmanagedCodeSecurity]
	internal unsafe static extern void* memmove(void* p0, void* p1, ulong p2);

	/// <summary>
	/// Array form of delete with an explicit size. Like the scalar delete, it is overloaded by
	/// argument count.
	/// </summary>
	[MethodImpl(MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig)]
	[SuppressUnmanagedCodeSecurity]
	internal unsafe static extern void DeleteArray(void* p0, ulong p1);

	/// <summary>
	/// Single-argument array delete. The pointer passed must be a block that the matching array
	/// allocation produced, because the two forms are separate native bodies.
	/// </summary>
	[MethodImpl(MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig)]
	[SuppressUnmanagedCodeSecurity]
	internal unsafe static extern void DeleteArray(void* p0);

	/// <summary>
	/// Takes the same __std_exception_data pointer shape that __std_exception_copy writes into, so
	/// a copied exception record can be handed here afterwards.
	/// </summary>
	[DllImport("", EntryPoint = "", SetLastError = true, CallingConvention = CallingConvention.Cdecl)]
	[MethodImpl(MethodImplOptions.Unmanaged)]
	[SuppressUnmanagedCodeSecurity]
	internal unsafe static extern void __std_exception_destroy(__std_exception_data* p0);

	/// <summary>
	/// The byte* p2 buffer and its uint size p3 go in, and the uint* p4 can receive the size the
	/// callee wanted. The uint p1 selects what is queried.
	/// </summary>
	[DllImport("", EntryPoint = "", SetLastError = true, CallingConvention = CallingConvention.Cdecl)]
	[MethodImpl(MethodImplOptions.Unmanaged)]
	[SuppressUnmanagedCodeSecurity]
	internal unsafe static extern int QueryServiceConfig2A(SC_HANDLE__* p0, uint p1, byte* p2, uint p3, uint* p4);

	/// <summary>
	/// Returns a list ready for use in the same pointer the caller passed, creating a new one when
	/// p0 is null and emptying an existing one otherwise.
	/// </summary>
	[DllImport("", EntryPoint = "", SetLastError = true, CallingConvention = CallingConvention.Cdecl)]
	[SuppressUnmanagedCodeSecurity]
	internal unsafe static TLSStringList* CreateStringList(TLSStringList* p0, TLSOwner* p1)
	{
		// A null p0 means no list exists yet, so the struct itself is allocated from the unmanaged
		// heap with AllocHGlobal. That memory is outside the garbage collector and stays at one
		// address, which lets native callers hold on to p0.
		if (p0 == null)
		{
			// The size comes from sizeof(TLSStringList), so a field added to the struct enlarges
			// this allocation without a change here.
			p0 = (TLSStringList*)Marshal.AllocHGlobal(sizeof(TLSStringList));
			// The managed List<IntPtr> is reachable only through this GCHandle. A normal handle
			// keeps the list alive until the handle is freed, and ToIntPtr turns the handle into a
			// number a native struct field can store. Every other string-list function reaches the
			// list through this field via StringListItems.
			p0->hItems = GCHandle.ToIntPtr(GCHandle.Alloc(new List<IntPtr>()));
		}
		else
		{
			// An existing list keeps its struct and its handle. ClearStringList only empties it,
			// so the caller gets the same pointer back holding no items.
			ClearStringList(p0);
		}
		// Returning p0 in both paths lets callers write list = CreateStringList(list, owner)
		// whether or not list started as null.
		return p0;
	}

	/// <summary>
	/// Reads the managed list's Count through StringListItems. Count is a non-negative int, so the
	/// cast to uint keeps its value: an empty list gives 0 and three items give 3.
	/// </summary>
	[DllImport("", EntryPoint = "", SetLastError = true, CallingConvention = CallingConvention.Cdecl)]
	[SuppressUnmanagedCodeSecurity]
	internal unsafe static uint GetStringListCount(TLSStringList* p0)
	{
		return (uint)StringListItems(p0).Count;
	}

	/// <summary>
	/// Returns a native block of the 64-bit size requested. The matching FreeBuffer1 takes the same
	/// void* shape, so a block from here is meant to be handed back there rather than to another
	/// FreeBufferN.
	/// </summary>
	[DllImport("", EntryPoint = "", SetLastError = true, CallingConvention = CallingConvention.Cdecl)]
	[MethodImpl(MethodImplOptions.Unmanaged)]
	[SuppressUnmanagedCodeSecurity]
	internal unsafe static extern void* AllocateBuffer1(ulong p0);

	/// <summary>
	/// Takes the void* that AllocateBuffer1 returns and returns nothing, so success or failure
	/// cannot be seen from the call itself.
	/// </summary>
	[DllImport("", EntryPoint = "", SetLastError = true, CallingConvention = CallingConvention.Cdecl)]
	[MethodImpl(MethodImplOptions.Unmanaged)]
	[SuppressUnmanagedCodeSecurity]
	internal unsafe static extern void FreeBuffer1(void* p0);

	/// <summary>
	/// Appends a copy of the text p1 to list p0. It returns false only when either pointer is null
	/// and true after every append.
	/// </summary>
	[DllImport("", EntryPoint = "", SetLastError = true, CallingConvention = CallingConvention.Cdecl)]
	[SuppressUnmanagedCodeSecurity]
	[return: MarshalAs(UnmanagedType.U1)]
	internal unsafe static bool AddToStringList(TLSStringList* p0, sbyte* p1)
	{
		// Both pointers are checked first: a null list or null text adds nothing and reports
		// false, so callers can rely on the list being unchanged in that case.
		if ((p0 == null) || (p1 == null))
		{
			return false;
		}
		// AnsiText reads p1 into a managed string, and StringToHGlobalAnsi makes a fresh ANSI copy
		// of it in unmanaged memory. The list therefore owns its strings, and the caller may free
		// or reuse p1 right after the call. Adding the same text twice stores two separate copies.
		StringListItems(p0).Add(Marshal.StringToHGlobalAnsi(AnsiText(p1)));
		return true;
	}

	/// <summary>
	/// Hands out the stored ANSI pointer at index p1, or null past the end. The pointer is the
	/// list's own copy, so it stays usable only while the list keeps that entry.
	/// </summary>
	[DllImport("", EntryPoint = "", SetLastError = true, CallingConvention = CallingConvention.Cdecl)]
	[SuppressUnmanagedCodeSecurity]
	internal unsafe static sbyte* GetStringListItem(TLSStringList* p0, uint p1)
	{
		// The list is fetched once and reused for both the bounds test and the lookup, so the
		// count and the indexing refer to the same list.
		List<IntPtr> items = StringListItems(p0);
		// p1 is uint and Count is int, so C# compares them as long. An index such as 4294967295 is
		// therefore simply out of range instead of wrapping to -1. With three items, index 2
		// returns the third pointer and index 3 returns null; on an empty list every index gives
		// null.
		return (p1 < items.Count) ? (sbyte*)items[(int)p1] : null;
	}

	/// <summary>
	/// Takes and returns 8-bit text pointers. The returned pointer belongs to the callee, so it is
	/// read and not freed by the caller.
	/// </summary>
	[DllImport("", EntryPoint = "", SetLastError = true, CallingConvention = CallingConvention.Cdecl)]
	[MethodImpl(MethodImplOptions.Unmanaged)]
	[SuppressUnmanagedCodeSecurity]
	internal unsafe static extern sbyte* getenv(sbyte* p0);

	/// <summary>
	/// Returns a uint, so elapsed time between two readings is best taken by unchecked uint
	/// subtraction. Readings of 4294967291 and then 5 give 10 that way, not a negative number.
	/// </summary>
	[DllImport("", EntryPoint = "", SetLastError = true, CallingConvention = CallingConvention.Cdecl)]
	[MethodImpl(MethodImplOptions.Unmanaged)]
	[SuppressUnmanagedCodeSecurity]
	internal static extern uint GetTickCount();

	/// <summary>
	/// All size and count results come back through the uint* p6, p7 and p8 slots, while p4 and p5
	/// are the caller's buffer and its length. The _SC_ENUM_TYPE argument is passed as its
	/// underlying enum value.
	/// </summary>
	[DllImport("", EntryPoint = "", SetLastError = true, CallingConvention = CallingConvention.Cdecl)]
	[MethodImpl(MethodImplOptions.Unmanaged)]
	[SuppressUnmanagedCodeSecurity]
	internal unsafe static extern int EnumServicesStatusExA(SC_HANDLE__* p0, _SC_ENUM_TYPE p1, uint p2, uint p3, byte* p4, uint p5, uint* p6, uint* p7, uint* p8, sbyte* p9);

	/// <summary>
	/// The bool argument is marshalled as one byte, 0 or 1, because of U1. Without that attribute,
	/// a bool parameter would be sent as a four-byte value by default.
	/// </summary>
	[DllImport("", EntryPoint = "", SetLastError = true, CallingConvention = CallingConvention.Cdecl)]
	[MethodImpl(MethodImplOptions.Unmanaged)]
	[SuppressUnmanagedCodeSecurity]
	internal unsafe static extern TShellAPI* GetTShellAPI(TLSOwner* p0, [MarshalAs(UnmanagedType.U1)] bool p1);

	/// <summary>
	/// Hands back a TLSTools pointer for the given owner. Its state is read with GetToolsState,
	/// which takes the same pointer type.
	/// </summary>
	[DllImport("", EntryPoint = "", SetLastError = true, CallingConvention = CallingConvention.Cdecl)]
	[MethodImpl(MethodImplOptions.Unmanaged)]
	[SuppressUnmanagedCodeSecurity]
	internal unsafe static extern TLSTools* GetTLSTools(TLSOwner* p0);

	/// <summary>
	/// Takes an 8-bit text pointer and returns a 32-bit int, so any value the native side produces
	/// outside that range cannot be represented in the result.
	/// </summary>
	[DllImport("", EntryPoint = "", SetLastError = true, CallingConvention = CallingConvention.Cdecl)]
	[MethodImpl(MethodImplOptions.Unmanaged)]
	[SuppressUnmanagedCodeSecurity]
	internal unsafe static extern int atol(sbyte* p0);

	/// <summary>
	/// Takes the HINSTANCE__* type that LoadLibraryA returns. The typed pointer stops a window or
	/// service handle from being passed here by mistake at compile time.
	/// </summary>
	[DllImport("", EntryPoint = "", SetLastError = true, CallingConvention = CallingConvention.Cdecl)]
	[MethodImpl(MethodImplOptions.Unmanaged)]
	[SuppressUnmanagedCodeSecurity]
	internal unsafe static extern int FreeLibrary(HINSTANCE__* p0);

	/// <summary>
	/// Returns an opaque heap pointer. HeapAlloc, HeapReAlloc and HeapFree each take a void* of the
	/// same shape as their first argument.
	/// </summary>
	[DllImport("", EntryPoint = "", SetLastError = true, CallingConvention = CallingConvention.Cdecl)]
	[MethodImpl(MethodImplOptions.Unmanaged)]
	[SuppressUnmanagedCodeSecurity]
	internal unsafe static extern void* GetProcessHeap();

	/// <summary>
	/// The caller supplies a _SERVICE_STATUS struct for the callee to fill. The SC_HANDLE__* typing
	/// keeps non-service handles out of this call.
	/// </summary>
	[DllImport("", EntryPoint = "", SetLastError = true, CallingConvention = CallingConvention.Cdecl)]
	[MethodImpl(MethodImplOptions.Unmanaged)]
	[SuppressUnmanagedCodeSecurity]
	internal unsafe static extern int QueryServiceStatus(SC_HANDLE__* p0, _SERVICE_STATUS* p1);

	/// <summary>
	/// Takes one 8-bit text pointer and returns nothing.
	/// </summary>
	[DllImport("", EntryPoint = "", SetLastError = true, CallingConvention = CallingConvention.Cdecl)]
	[MethodImpl(MethodImplOptions.Unmanaged)]
	[SuppressUnmanagedCodeSecurity]
	internal unsafe static extern void OnMemoryError(sbyte* p0);

	/// <summary>
	/// Returns a void*, matching the void* that LocalAlloc hands out and that this call takes.
	/// </summary>
	[DllImport("", EntryPoint = "", SetLastError = true, CallingConvention = CallingConvention.Cdecl)]
	[MethodImpl(MethodImplOptions.Unmanaged)]
	[SuppressUnmanagedCodeSecurity]
	internal unsafe static extern void* LocalFree(void* p0);

	/// <summary>
	/// Returns a signed int whose sign orders the two texts. A separate __stricmp with the same
	/// signature exists further down, so the two names are not interchangeable at binding time.
	/// </summary>
	[DllImport("", EntryPoint = "", SetLastError = true, CallingConvention = CallingConvention.Cdecl)]
	[MethodImpl(MethodImplOptions.Unmanaged)]
	[SuppressUnmanagedCodeSecurity]
	internal unsafe static extern int _stricmp(sbyte* p0, sbyte* p1);

	/// <summary>
	/// Returns a uint count for a TXmlAPI obtained from GetTXmlAPI.
	/// </summary>
	[DllImport("", EntryPoint = "", SetLastError = true, CallingConvention = CallingConvention.Cdecl)]
	[MethodImpl(MethodImplOptions.Unmanaged)]
	[SuppressUnmanagedCodeSecurity]
	internal unsafe static extern uint GetXmlCount(TXmlAPI* p0);

	/// <summary>
	/// This overload and the next differ only by one extra sbyte* argument. C# picks between them
	/// by argument count, so adding or dropping a text argument at a call site changes which native
	/// body runs.
	/// </summary>
	[DllImport("", EntryPoint = "", SetLastError = true, CallingConvention = CallingConvention.Cdecl)]
	[MethodImpl(MethodImplOptions.Unmanaged)]
	[SuppressUnmanagedCodeSecurity]
	[return: MarshalAs(UnmanagedType.U1)]
	internal unsafe static extern bool ReadXmlValue(TXmlAPI* p0, sbyte* p1, sbyte* p2, int p3);

	/// <summary>
	/// The longer ReadXmlValue overload, with three text pointers before the int. The result is a
	/// one-byte bool in which any nonzero byte reads as true.
	/// </summary>
	[DllImport("", EntryPoint = "", SetLastError = true, CallingConvention = CallingConvention.Cdecl)]
	[MethodImpl(MethodImplOptions.Unmanaged)]
	[SuppressUnmanagedCodeSecurity]
	[return: MarshalAs(UnmanagedType.U1)]
	internal unsafe static extern bool ReadXmlValue(TXmlAPI* p0, sbyte* p1, sbyte* p2, sbyte* p3, int p4);

	/// <summary>
	/// The bool* p2 is a one-byte slot in C# unsafe memory, so the native side must write a single
	/// byte there, with 0 meaning false.
	/// </summary>
	[DllImport("", EntryPoint = "", SetLastError = true, CallingConvention = CallingConvention.Cdecl)]
	[MethodImpl(MethodImplOptions.Unmanaged)]
	[SuppressUnmanagedCodeSecurity]
	[return: MarshalAs(UnmanagedType.U1)]
	internal unsafe static extern bool ReadXmlFlag(TXmlAPI* p0, sbyte* p1, bool* p2);

	/// <summary>
	/// Takes an SC_HANDLE__* of the kind that OpenSCManagerW, OpenServiceW and OpenServiceA return,
	/// and reports through a raw int result.
	/// </summary>
	[DllImport("", EntryPoint = "", SetLastError = true, CallingConvention = CallingConvention.Cdecl)]
	[MethodImpl(MethodImplOptions.Unmanaged)]
	[SuppressUnmanagedCodeSecurity]
	internal unsafe static extern int CloseServiceHandle(SC_HANDLE__* p0);

	/// <summary>
	/// The W suffix and char* arguments carry UTF-16 text, since a C# char is 16 bits. The uint p2
	/// is an access mask passed through unchanged.
	/// </summary>
	[DllImport("", EntryPoint = "", SetLastError = true, CallingConvention = CallingConvention.Cdecl)]
	[MethodImpl(MethodImplOptions.Unmanaged)]
	[SuppressUnmanagedCodeSecurity]
	internal unsafe static extern SC_HANDLE__* OpenSCManagerW(char* p0, char* p1, uint p2);

	/// <summary>
	/// Takes no arguments and returns a uint.
	/// </summary>
	[DllImport("", EntryPoint = "", SetLastError = true, CallingConvention = CallingConvention.Cdecl)]
	[MethodImpl(MethodImplOptions.Unmanaged)]
	[SuppressUnmanagedCodeSecurity]
	internal static extern uint FLS_LANG_ID();

	/// <summary>
	/// Follows the buffer-plus-size shape: p1 is the caller's struct buffer, p2 its byte size, and
	/// p3 receives a size back.
	/// </summary>
	[DllImport("", EntryPoint = "", SetLastError = true, CallingConvention = CallingConvention.Cdecl)]
	[MethodImpl(MethodImplOptions.Unmanaged)]
	[SuppressUnmanagedCodeSecurity]
	internal unsafe static extern int QueryServiceConfigA(SC_HANDLE__* p0, _QUERY_SERVICE_CONFIGA* p1, uint p2, uint* p3);

	/// <summary>
	/// Takes the heap from GetProcessHeap, a uint flags word and a 64-bit byte count, so large
	/// sizes are not truncated.
	/// </summary>
	[DllImport("", EntryPoint = "", SetLastError = true, CallingConvention = CallingConvention.Cdecl)]
	[MethodImpl(MethodImplOptions.Unmanaged)]
	[SuppressUnmanagedCodeSecurity]
	internal unsafe static extern void* HeapAlloc(void* p0, uint p1, ulong p2);

	/// <summary>
	/// The caller passes a buffer p0 and its capacity p1. The uint return is a length that callers
	/// can compare with p1.
	/// </summary>
	[DllImport("", EntryPoint = "", SetLastError = true, CallingConvention = CallingConvention.Cdecl)]
	[MethodImpl(MethodImplOptions.Unmanaged)]
	[SuppressUnmanagedCodeSecurity]
	internal unsafe static extern uint GetWindowsDirectoryA(sbyte* p0, uint p1);

	/// <summary>
	/// Returns a TLSReg pointer, the first argument that every registry function below it takes.
	/// </summary>
	[DllImport("", EntryPoint = "", SetLastError = true, CallingConvention = CallingConvention.Cdecl)]
	[MethodImpl(MethodImplOptions.Unmanaged)]
	[SuppressUnmanagedCodeSecurity]
	internal unsafe static extern TLSReg* GetTLSReg(TLSOwner* p0);

	/// <summary>
	/// Takes an 8-bit path and returns the HINSTANCE__* type that FreeLibrary accepts.
	/// </summary>
	[DllImport("", EntryPoint = "", SetLastError = true, CallingConvention = CallingConvention.Cdecl)]
	[MethodImpl(MethodImplOptions.Unmanaged)]
	[SuppressUnmanagedCodeSecurity]
	internal unsafe static extern HINSTANCE__* LoadLibraryA(sbyte* p0);

	/// <summary>
	/// Returns a uint status for a TLSReg pointer.
	/// </summary>
	[DllImport("", EntryPoint = "", SetLastError = true, CallingConvention = CallingConvention.Cdecl)]
	[MethodImpl(MethodImplOptions.Unmanaged)]
	[SuppressUnmanagedCodeSecurity]
	internal unsafe static extern uint GetRegistryStatus(TLSReg* p0);

	/// <summary>
	/// The bool p2 is sent as one byte because of U1, and the result comes back as one byte, where
	/// any nonzero value reads as true.
	/// </summary>
	[DllImport("", EntryPoint = "", SetLastError = true, CallingConvention = CallingConvention.Cdecl)]
	[MethodImpl(MethodImplOptions.Unmanaged)]
	[SuppressUnmanagedCodeSecurity]
	[return: MarshalAs(UnmanagedType.U1)]
	internal unsafe static extern bool OpenRegistryPath(TLSReg* p0, sbyte* p1, [MarshalAs(UnmanagedType.U1)] bool p2);

	/// <summary>
	/// The registry functions from here on share an argument order: the TLSReg pointer, an HKEY__*
	/// root, then text for the key and value names, with trailing one-byte bools and a uint. The
	/// binary data goes as a byte* plus uint sizes, so the caller keeps ownership of the bytes.
	/// </summary>
	[DllImport("", EntryPoint = "", SetLastError = true, CallingConvention = CallingConvention.Cdecl)]
	[MethodImpl(MethodImplOptions.Unmanaged)]
	[SuppressUnmanagedCodeSecurity]
	[return: MarshalAs(UnmanagedType.U1)]
	internal unsafe static extern bool WriteRegistryBinary(TLSReg* p0, HKEY__* p1, sbyte* p2, sbyte* p3, byte* p4, uint p5, uint p6, [MarshalAs(UnmanagedType.U1)] bool p7, uint p8);

	/// <summary>
	/// Mirrors WriteRegistryBinary, with an extra uint* p7 through which a byte count can come back
	/// to the caller.
	/// </summary>
	[DllImport("", EntryPoint = "", SetLastError = true, CallingConvention = CallingConvention.Cdecl)]
	[MethodImpl(MethodImplOptions.Unmanaged)]
	[SuppressUnmanagedCodeSecurity]
	[return: MarshalAs(UnmanagedType.U1)]
	internal unsafe static extern bool ReadRegistryBinary(TLSReg* p0, HKEY__* p1, sbyte* p2, sbyte* p3, byte* p4, uint p5, uint p6, uint* p7, [MarshalAs(UnmanagedType.U1)] bool p8, uint p9);

	/// <summary>
	/// Follows the shared registry argument order without any data arguments.
	/// </summary>
	[DllImport("", EntryPoint = "", SetLastError = true, CallingConvention = CallingConvention.Cdecl)]
	[MethodImpl(MethodImplOptions.Unmanaged)]
	[SuppressUnmanagedCodeSecurity]
	[return: MarshalAs(UnmanagedType.U1)]
	internal unsafe static extern bool DeleteRegistryValue(TLSReg* p0, HKEY__* p1, sbyte* p2, sbyte* p3, [MarshalAs(UnmanagedType.U1)] bool p4, uint p5);

	/// <summary>
	/// Takes the value as a third text pointer rather than as bytes, so no byte count is passed.
	/// </summary>
	[DllImport("", EntryPoint = "", SetLastError = true, CallingConvention = CallingConvention.Cdecl)]
	[MethodImpl(MethodImplOptions.Unmanaged)]
	[SuppressUnmanagedCodeSecurity]
	[return: MarshalAs(UnmanagedType.U1)]
	internal unsafe static extern bool WriteRegistryString(TLSReg* p0, HKEY__* p1, sbyte* p2, sbyte* p3, sbyte* p4, [MarshalAs(UnmanagedType.U1)] bool p5, uint p6);

	/// <summary>
	/// Takes a single key-path text, since a key has no value name.
	/// </summary>
	[DllImport("", EntryPoint = "", SetLastError = true, CallingConvention = CallingConvention.Cdecl)]
	[MethodImpl(MethodImplOptions.Unmanaged)]
	[SuppressUnmanagedCodeSecurity]
	[return: MarshalAs(UnmanagedType.U1)]
	internal unsafe static extern bool CreateRegistryKey(TLSReg* p0, HKEY__* p1, sbyte* p2, [MarshalAs(UnmanagedType.U1)] bool p3, uint p4);

	/// <summary>
	/// Follows the shared registry argument order and reports through a one-byte bool.
	/// </summary>
	[DllImport("", EntryPoint = "", SetLastError = true, CallingConvention = CallingConvention.Cdecl)]
	[MethodImpl(MethodImplOptions.Unmanaged)]
	[SuppressUnmanagedCodeSecurity]
	[return: MarshalAs(UnmanagedType.U1)]
	internal unsafe static extern bool RegistryValueExists(TLSReg* p0, HKEY__* p1, sbyte* p2, sbyte* p3, [MarshalAs(UnmanagedType.U1)] bool p4, uint p5);

	/// <summary>
	/// Takes the same arguments as CreateRegistryKey, so the two calls can be paired on one key
	/// path.
	/// </summary>
	[DllImport("", EntryPoint = "", SetLastError = true, CallingConvention = CallingConvention.Cdecl)]
	[MethodImpl(MethodImplOptions.Unmanaged)]
	[SuppressUnmanagedCodeSecurity]
	[return: MarshalAs(UnmanagedType.U1)]
	internal unsafe static extern bool DeleteRegistryKey(TLSReg* p0, HKEY__* p1, sbyte* p2, [MarshalAs(UnmanagedType.U1)] bool p3, uint p4);

	/// <summary>
	/// Has the same signature as RegistryValueExists and DeleteRegistryValue, so only the name
	/// picks the native body.
	/// </summary>
	[DllImport("", EntryPoint = "", SetLastError = true, CallingConvention = CallingConvention.Cdecl)]
	[MethodImpl(MethodImplOptions.Unmanaged)]
	[SuppressUnmanagedCodeSecurity]
	[return: MarshalAs(UnmanagedType.U1)]
	internal unsafe static extern bool ReadRegistryValue(TLSReg* p0, HKEY__* p1, sbyte* p2, sbyte* p3, [MarshalAs(UnmanagedType.U1)] bool p4, uint p5);

	/// <summary>
	/// The tag_TLSLngFil* p3 is an output array and the uint* p4 a count slot, both provided by the
	/// caller.
	/// </summary>
	[DllImport("", EntryPoint = "", SetLastError = true, CallingConvention = CallingConvention.Cdecl)]
	[MethodImpl(MethodImplOptions.Unmanaged)]
	[SuppressUnmanagedCodeSecurity]
	[return: MarshalAs(UnmanagedType.U1)]
	internal unsafe static extern bool ReadRegistryLanguageList(TLSReg* p0, HKEY__* p1, sbyte* p2, tag_TLSLngFil* p3, uint* p4, [MarshalAs(UnmanagedType.U1)] bool p5, uint p6);

	/// <summary>
	/// Reports through a raw int result for an SC_HANDLE__*.
	/// </summary>
	[DllImport("", EntryPoint = "", SetLastError = true, CallingConvention = CallingConvention.Cdecl)]
	[MethodImpl(MethodImplOptions.Unmanaged)]
	[SuppressUnmanagedCodeSecurity]
	internal unsafe static extern int DeleteService(SC_HANDLE__* p0);

	/// <summary>
	/// Because the declarations here set SetLastError = true, the runtime saves each call's error
	/// code for Marshal.GetLastWin32Error. This declaration is itself a P/Invoke, so what it
	/// returns depends on what has run on the thread since the call being checked.
	/// </summary>
	[DllImport("", EntryPoint = "", SetLastError = true, CallingConvention = CallingConvention.Cdecl)]
	[MethodImpl(MethodImplOptions.Unmanaged)]
	[SuppressUnmanagedCodeSecurity]
	internal static extern uint GetLastError();

	/// <summary>
	/// This call and GetOwnerOptions each read a uint for a TLSOwner.
	/// </summary>
	[DllImport("", EntryPoint = "", SetLastError = true, CallingConvention = CallingConvention.Cdecl)]
	[MethodImpl(MethodImplOptions.Unmanaged)]
	[SuppressUnmanagedCodeSecurity]
	internal unsafe static extern uint GetOwnerState(TLSOwner* p0);

	/// <summary>
	/// Has the same signature as GetOwnerState, so only the name picks which value comes back.
	/// </summary>
	[DllImport("", EntryPoint = "", SetLastError = true, CallingConvention = CallingConvention.Cdecl)]
	[MethodImpl(MethodImplOptions.Unmanaged)]
	[SuppressUnmanagedCodeSecurity]
	internal unsafe static extern uint GetOwnerOptions(TLSOwner* p0);

	/// <summary>
	/// Returns a uint status for a TLSFile from GetTLSFile.
	/// </summary>
	[DllImport("", EntryPoint = "", SetLastError = true, CallingConvention = CallingConvention.Cdecl)]
	[MethodImpl(MethodImplOptions.Unmanaged)]
	[SuppressUnmanagedCodeSecurity]
	internal unsafe static extern uint GetFileStatus(TLSFile* p0);

	/// <summary>
	/// Fills the caller's tag_TLSLngFil buffer and writes a count through the uint* p3.
	/// </summary>
	[DllImport("", EntryPoint = "", SetLastError = true, CallingConvention = CallingConvention.Cdecl)]
	[MethodImpl(MethodImplOptions.Unmanaged)]
	[SuppressUnmanagedCodeSecurity]
	[return: MarshalAs(UnmanagedType.U1)]
	internal unsafe static extern bool ReadLanguageFile(TLSFile* p0, sbyte* p1, tag_TLSLngFil* p2, uint* p3, sbyte* p4, sbyte* p5);

	/// <summary>
	/// This FileExists takes a TLSOwner, and another overload further down takes a TLSFile. C#
	/// picks by pointer type, so the two bind to different native bodies.
	/// </summary>
	[DllImport("", EntryPoint = "", SetLastError = true, CallingConvention = CallingConvention.Cdecl)]
	[MethodImpl(MethodImplOptions.Unmanaged)]
	[SuppressUnmanagedCodeSecurity]
	[return: MarshalAs(UnmanagedType.U1)]
	internal unsafe static extern bool FileExists(TLSOwner* p0, sbyte* p1);

	/// <summary>
	/// Overloaded on TLSFile* versus TLSOwner* in the same way as FileExists.
	/// </summary>
	[DllImport("", EntryPoint = "", SetLastError = true, CallingConvention = CallingConvention.Cdecl)]
	[MethodImpl(MethodImplOptions.Unmanaged)]
	[SuppressUnmanagedCodeSecurity]
	[return: MarshalAs(UnmanagedType.U1)]
	internal unsafe static extern bool DirectoryExists(TLSFile* p0, sbyte* p1);

	[DllImport("", EntryPoint = "", SetLastError = true, CallingConvention = CallingConvention.Cdecl)]
	[MethodImpl(MethodImplOptions.Unmanaged)]
	[SuppressUnmanagedCodeSecurity]
	[return: MarshalAs(UnmanagedType.U1)]
	internal unsafe static extern bool DirectoryExists(TLSOwner* p0, sbyte* p1);

	/// <summary>
	/// The uint p2 carries attribute bits, and the trailing one-byte bool changes how they apply.
	/// SetOwnerFileAttribute takes the same arguments for a TLSOwner.
	/// </summary>
	[DllImport("", EntryPoint = "", SetLastError = true, CallingConvention = CallingConvention.Cdecl)]
	[MethodImpl(MethodImplOptions.Unmanaged)]
	[SuppressUnmanagedCodeSecurity]
	[return: MarshalAs(UnmanagedType.U1)]
	internal unsafe static extern bool SetFileAttribute(TLSFile* p0, sbyte* p1, uint p2, [MarshalAs(UnmanagedType.U1)] bool p3);

	/// <summary>
	/// Takes a TLSFile and an 8-bit path and reports through a one-byte bool.
	/// </summary>
	[DllImport("", EntryPoint = "", SetLastError = true, CallingConvention = CallingConvention.Cdecl)]
	[MethodImpl(MethodImplOptions.Unmanaged)]
	[SuppressUnmanagedCodeSecurity]
	[return: MarshalAs(UnmanagedType.U1)]
	internal unsafe static extern bool RemoveFile(TLSFile* p0, sbyte* p1);

	/// <summary>
	/// Returns a 64-bit length, so files above 4 GB are represented. A three-argument overload for
	/// TLSFile exists further down.
	/// </summary>
	[DllImport("", EntryPoint = "", SetLastError = true, CallingConvention = CallingConvention.Cdecl)]
	[MethodImpl(MethodImplOptions.Unmanaged)]
	[SuppressUnmanagedCodeSecurity]
	internal unsafe static extern ulong GetFileLength(TLSOwner* p0, sbyte* p1);

	/// <summary>
	/// The void* p2 buffer and its uint length p3 go out together, so no more than 4294967295 bytes
	/// can be written in one call.
	/// </summary>
	[DllImport("", EntryPoint = "", SetLastError = true, CallingConvention = CallingConvention.Cdecl)]
	[MethodImpl(MethodImplOptions.Unmanaged)]
	[SuppressUnmanagedCodeSecurity]
	[return: MarshalAs(UnmanagedType.U1)]
	internal unsafe static extern bool WriteFileData(TLSFile* p0, sbyte* p1, void* p2, uint p3, [MarshalAs(UnmanagedType.U1)] bool p4, uint p5, uint p6, [MarshalAs(UnmanagedType.U1)] bool p7);

	/// <summary>
	/// The void** p2 lets the callee hand back a buffer it allocated, with the uint* p3 giving its
	/// length. Whichever side allocated that buffer decides how it is freed.
	/// </summary>
	[DllImport("", EntryPoint = "", SetLastError = true, CallingConvention = CallingConvention.Cdecl)]
	[MethodImpl(MethodImplOptions.Unmanaged)]
	[SuppressUnmanagedCodeSecurity]
	[return: MarshalAs(UnmanagedType.U1)]
	internal unsafe static extern bool ReadFileData(TLSFile* p0, sbyte* p1, void** p2, uint* p3, uint p4, [MarshalAs(UnmanagedType.U1)] bool p5, [MarshalAs(UnmanagedType.U1)] bool p6);

	/// <summary>
	/// Takes the data as an opaque void* without a length, so the size has to be known from the
	/// data itself.
	/// </summary>
	[DllImport("", EntryPoint = "", SetLastError = true, CallingConvention = CallingConvention.Cdecl)]
	[MethodImpl(MethodImplOptions.Unmanaged)]
	[SuppressUnmanagedCodeSecurity]
	[return: MarshalAs(UnmanagedType.U1)]
	internal unsafe static extern bool SaveFileData(TLSFile* p0, sbyte* p1, void* p2);

	/// <summary>
	/// Runs on the managed Thread.Sleep. The cast turns values above int.MaxValue negative:
	/// 4294967295 becomes -1, which Thread.Sleep treats as infinite, and any other negative result
	/// makes Thread.Sleep throw ArgumentOutOfRangeException. A value of 0 only gives up the rest of
	/// the time slice.
	/// </summary>
	[DllImport("", EntryPoint = "", SetLastError = true, CallingConvention = CallingConvention.Cdecl)]
	[SuppressUnmanagedCodeSecurity]
	internal static void Sleep(uint p0)
	{
		Thread.Sleep((int)p0);
	}

	/// <summary>
	/// Returns the TXmlAPI pointer that GetXmlCount, ReadXmlValue and ReadXmlFlag take.
	/// </summary>
	[DllImport("", EntryPoint = "", SetLastError = true, CallingConvention = CallingConvention.Cdecl)]
	[MethodImpl(MethodImplOptions.Unmanaged)]
	[SuppressUnmanagedCodeSecurity]
	internal unsafe static extern TXmlAPI* GetTXmlAPI(TLSOwner* p0);

	/// <summary>
	/// Writes a one-byte answer into the caller's bool* p2, separate from the one-byte result,
	/// which reports the call itself.
	/// </summary>
	[DllImport("", EntryPoint = "", SetLastError = true, CallingConvention = CallingConvention.Cdecl)]
	[MethodImpl(MethodImplOptions.Unmanaged)]
	[SuppressUnmanagedCodeSecurity]
	[return: MarshalAs(UnmanagedType.U1)]
	internal unsafe static extern bool QueryOwnerFlag(TLSOwner* p0, sbyte* p1, bool* p2);

	/// <summary>
	/// Returns a uint status for the TShellAPI from GetTShellAPI.
	/// </summary>
	[DllImport("", EntryPoint = "", SetLastError = true, CallingConvention = CallingConvention.Cdecl)]
	[MethodImpl(MethodImplOptions.Unmanaged)]
	[SuppressUnmanagedCodeSecurity]
	internal unsafe static extern uint GetShellStatus(TShellAPI* p0);

	/// <summary>
	/// Takes the TShellAPI, an 8-bit command text and a uint, and reports through a one-byte bool.
	/// </summary>
	[DllImport("", EntryPoint = "", SetLastError = true, CallingConvention = CallingConvention.Cdecl)]
	[MethodImpl(MethodImplOptions.Unmanaged)]
	[SuppressUnmanagedCodeSecurity]
	[return: MarshalAs(UnmanagedType.U1)]
	internal unsafe static extern bool ShellExecuteCommand(TShellAPI* p0, sbyte* p1, uint p2);

	/// <summary>
	/// The uint p1 is a control code, and the caller's _SERVICE_STATUS struct receives the service
	/// state.
	/// </summary>
	[DllImport("", EntryPoint = "", SetLastError = true, CallingConvention = CallingConvention.Cdecl)]
	[MethodImpl(MethodImplOptions.Unmanaged)]
	[SuppressUnmanagedCodeSecurity]
	internal unsafe static extern int ControlService(SC_HANDLE__* p0, uint p1, _SERVICE_STATUS* p2);

	/// <summary>
	/// Takes a window handle, two 8-bit texts and a style uint, and returns the raw int result.
	/// </summary>
	[DllImport("", EntryPoint = "", SetLastError = true, CallingConvention = CallingConvention.Cdecl)]
	[MethodImpl(MethodImplOptions.Unmanaged)]
	[SuppressUnmanagedCodeSecurity]
	internal unsafe static extern int MessageBoxA(HWND__* p0, sbyte* p1, sbyte* p2, uint p3);

	/// <summary>
	/// Returns an opaque void* process handle of the shape that GetExitCodeProcess,
	/// TerminateProcess, WaitForSingleObject and CloseHandle take.
	/// </summary>
	[DllImport("", EntryPoint = "", SetLastError = true, CallingConvention = CallingConvention.Cdecl)]
	[MethodImpl(MethodImplOptions.Unmanaged)]
	[SuppressUnmanagedCodeSecurity]
	internal unsafe static extern void* OpenProcess(uint p0, int p1, uint p2);

	/// <summary>
	/// The W struct array p2 is sized in bytes by p3, and needed bytes and the returned count come
	/// back through p4 and p5.
	/// </summary>
	[DllImport("", EntryPoint = "", SetLastError = true, CallingConvention = CallingConvention.Cdecl)]
	[MethodImpl(MethodImplOptions.Unmanaged)]
	[SuppressUnmanagedCodeSecurity]
	internal unsafe static extern int EnumDependentServicesW(SC_HANDLE__* p0, uint p1, _ENUM_SERVICE_STATUSW* p2, uint p3, uint* p4, uint* p5);

	/// <summary>
	/// Shares the Create shape of CreateStringList: the object pointer first, the owner second, and
	/// the object pointer returned.
	/// </summary>
	[DllImport("", EntryPoint = "", SetLastError = true, CallingConvention = CallingConvention.Cdecl)]
	[MethodImpl(MethodImplOptions.Unmanaged)]
	[SuppressUnmanagedCodeSecurity]
	internal unsafe static extern TLSList* CreateList(TLSList* p0, TLSOwner* p1);

	/// <summary>
	/// Returns a uint state for a TLSList from CreateList.
	/// </summary>
	[DllImport("", EntryPoint = "", SetLastError = true, CallingConvention = CallingConvention.Cdecl)]
	[MethodImpl(MethodImplOptions.Unmanaged)]
	[SuppressUnmanagedCodeSecurity]
	internal unsafe static extern uint GetListState(TLSList* p0);

	/// <summary>
	/// Returns a block of the 64-bit size requested, with FreeBuffer2 as its counterpart of
	/// matching shape.
	/// </summary>
	[DllImport("", EntryPoint = "", SetLastError = true, CallingConvention = CallingConvention.Cdecl)]
	[MethodImpl(MethodImplOptions.Unmanaged)]
	[SuppressUnmanagedCodeSecurity]
	internal unsafe static extern void* AllocateBuffer2(ulong p0);

	/// <summary>
	/// Takes the void* that AllocateBuffer2 returns.
	/// </summary>
	[DllImport("", EntryPoint = "", SetLastError = true, CallingConvention = CallingConvention.Cdecl)]
	[MethodImpl(MethodImplOptions.Unmanaged)]
	[SuppressUnmanagedCodeSecurity]
	internal unsafe static extern void FreeBuffer2(void* p0);

	/// <summary>
	/// Stores an opaque void* item, so the list holds the pointer and not a copy of what it points
	/// at.
	/// </summary>
	[DllImport("", EntryPoint = "", SetLastError = true, CallingConvention = CallingConvention.Cdecl)]
	[MethodImpl(MethodImplOptions.Unmanaged)]
	[SuppressUnmanagedCodeSecurity]
	[return: MarshalAs(UnmanagedType.U1)]
	internal unsafe static extern bool AddListItem(TLSList* p0, void* p1);

	/// <summary>
	/// Returns the stored void* at the uint index.
	/// </summary>
	[DllImport("", EntryPoint = "", SetLastError = true, CallingConvention = CallingConvention.Cdecl)]
	[MethodImpl(MethodImplOptions.Unmanaged)]
	[SuppressUnmanagedCodeSecurity]
	internal unsafe static extern void* GetListItem(TLSList* p0, uint p1);

	/// <summary>
	/// Returns a uint count for a TLSList.
	/// </summary>
	[DllImport("", EntryPoint = "", SetLastError = true, CallingConvention = CallingConvention.Cdecl)]
	[MethodImpl(MethodImplOptions.Unmanaged)]
	[SuppressUnmanagedCodeSecurity]
	internal unsafe static extern uint GetListCount(TLSList* p0);

	/// <summary>
	/// Returns the TLSFile pointer that the file functions take as their first argument.
	/// </summary>
	[DllImport("", EntryPoint = "", SetLastError = true, CallingConvention = CallingConvention.Cdecl)]
	[MethodImpl(MethodImplOptions.Unmanaged)]
	[SuppressUnmanagedCodeSecurity]
	internal unsafe static extern TLSFile* GetTLSFile(TLSOwner* p0);

	/// <summary>
	/// Takes uint flags and a 64-bit size and returns the void* that LocalFree accepts.
	/// </summary>
	[DllImport("", EntryPoint = "", SetLastError = true, CallingConvention = CallingConvention.Cdecl)]
	[MethodImpl(MethodImplOptions.Unmanaged)]
	[SuppressUnmanagedCodeSecurity]
	internal unsafe static extern void* LocalAlloc(uint p0, ulong p1);

	/// <summary>
	/// The char** p2 is an array of UTF-16 string pointers whose length is given by p1, so p1 must
	/// not exceed the array's length.
	/// </summary>
	[DllImport("", EntryPoint = "", SetLastError = true, CallingConvention = CallingConvention.Cdecl)]
	[MethodImpl(MethodImplOptions.Unmanaged)]
	[SuppressUnmanagedCodeSecurity]
	internal unsafe static extern int StartServiceW(SC_HANDLE__* p0, uint p1, char** p2);

	/// <summary>
	/// Returns a one-byte verdict on an opaque handle.
	/// </summary>
	[DllImport("", EntryPoint = "", SetLastError = true, CallingConvention = CallingConvention.Cdecl)]
	[MethodImpl(MethodImplOptions.Unmanaged)]
	[SuppressUnmanagedCodeSecurity]
	[return: MarshalAs(UnmanagedType.U1)]
	internal unsafe static extern bool IsValidHandle(void* p0);

	/// <summary>
	/// Resets the owner struct and loads its text table from ExecutionLock.lng in the program's
	/// base directory. It returns false only for a null owner; a missing or unreadable file makes
	/// File.ReadAllLines throw instead of returning false.
	/// </summary>
	[DllImport("", EntryPoint = "", SetLastError = true, CallingConvention = CallingConvention.Cdecl)]
	[SuppressUnmanagedCodeSecurity]
	[return: MarshalAs(UnmanagedType.U1)]
	internal unsafe static bool InitializeOwner(TLSOwner* p0)
	{
		// A null owner is rejected before any write, so the call never writes through a null
		// pointer.
		if (p0 == null)
		{
			return false;
		}
		*p0 = default(TLSOwner);
		// The struct was zeroed on the line above, so a reference count of 1 is the only non-zero
		// field apart from hTexts, which is set at the end.
		p0->iRefCount = 1;
		// Keys are compared case-sensitively by the default string comparer, so TXT_UNKNOWN and
		// txt_unknown would be two different entries.
		Dictionary<string, IntPtr> texts = new Dictionary<string, IntPtr>();
		// The path is built from the application domain's base directory and not from the current
		// directory, so the file is found wherever the process was started from.
		foreach (string sLine in File.ReadAllLines(Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "ExecutionLock.lng")))
		{
			// Only the first '=' splits a line: "A=B=C" gives key "A" and value "B=C".
			int iPos = sLine.IndexOf('=');
			// A line with no '=' gives -1 and one that starts with '=' gives 0, and both are
			// skipped. So blank lines and lines without an '=' never reach the table.
			if (iPos > 0)
			{
				// Key and value are trimmed, so "TXT_UNKNOWN = Unknown" stores key "TXT_UNKNOWN"
				// with value "Unknown", while " =x" stores the empty key. A repeated key keeps the
				// later line's text. Each value becomes its own ANSI copy in unmanaged memory,
				// which is what the text lookups hand out.
				texts[sLine.Substring(0, iPos).Trim()] = Marshal.StringToHGlobalAnsi(sLine.Substring(iPos + 1).Trim());
			}
		}
		// The dictionary lives only behind this GCHandle, whose number is stored in the owner, so
		// it stays alive as long as the handle does.
		p0->hTexts = GCHandle.ToIntPtr(GCHandle.Alloc(texts));
		return true;
	}

	[DllImport("", EntryPoint = "", SetLastError = true, CallingConvention = CallingConvention.Cdecl)]
	[MethodImpl(MethodImplOptions.Unmanaged)]
	[SuppressUnmanagedCodeSecurity]
	[return: MarshalAs(UnmanagedType.U1)]
	internal unsafe static extern bool StartOwner(TLSOwner* p0, [MarshalAs(UnmanagedType.U1)] bool p1, void* p2);

	[DllImport("", EntryPoint = "", SetLastError = true, CallingConvention = CallingConvention.Cdecl)]
	[MethodImpl(MethodImplOptions.Unmanaged)]
	[SuppressUnmanagedCodeSecurity]
	[return: MarshalAs(UnmanagedType.U1)]
	internal unsafe static extern bool CheckOwnerState1(TLSOwner* p0);

	[DllImport("", EntryPoint = "", SetLastError = true, CallingConvention = CallingConvention.Cdecl)]
	[MethodImpl(MethodImplOptions.Unmanaged)]
	[SuppressUnmanagedCodeSecurity]
	[return: MarshalAs(UnmanagedType.U1)]
	internal unsafe static extern bool QueryOwnerHandle(TLSOwner* p0, bool* p1, void** p2, bool* p3, uint p4);

	/// <summary>
	/// Signals or clears an event that native code refers to by a GCHandle number. It does nothing
	/// when that number is null.
	/// </summary>
	[DllImport("", EntryPoint = "", SetLastError = true, CallingConvention = CallingConvention.Cdecl)]
	[SuppressUnmanagedCodeSecurity]
	internal unsafe static void SetHandleFlag([MarshalAs(UnmanagedType.U1)] bool p0, void* p1)
	{
		// A null p1 means no event was handed over, so the call returns with nothing changed.
		if (p1 != null)
		{
			// p1 is a GCHandle number turned back into its target. A target that is not an
			// EventWaitHandle makes the cast throw InvalidCastException.
			EventWaitHandle hEvent = (EventWaitHandle)GCHandle.FromIntPtr((IntPtr)p1).Target;
			// True sets the event so that waiting threads are released, and false resets it so
			// later waits block. Calling it twice with the same flag leaves the event as it was
			// after the first call.
			if (p0)
			{
				hEvent.Set();
			}
			else
			{
				hEvent.Reset();
			}
		}
	}

	/// <summary>
	/// Takes and returns 8-bit text pointers with the same shape as CharLowerA.
	/// </summary>
	[DllImport("", EntryPoint = "", SetLastError = true, CallingConvention = CallingConvention.Cdecl)]
	[MethodImpl(MethodImplOptions.Unmanaged)]
	[SuppressUnmanagedCodeSecurity]
	internal unsafe static extern sbyte* CharUpperA(sbyte* p0);

	/// <summary>
	/// The W twin of QueryServiceConfigA, with a _QUERY_SERVICE_CONFIGW buffer whose texts are
	/// UTF-16.
	/// </summary>
	[DllImport("", EntryPoint = "", SetLastError = true, CallingConvention = CallingConvention.Cdecl)]
	[MethodImpl(MethodImplOptions.Unmanaged)]
	[SuppressUnmanagedCodeSecurity]
	internal unsafe static extern int QueryServiceConfigW(SC_HANDLE__* p0, _QUERY_SERVICE_CONFIGW* p1, uint p2, uint* p3);

	/// <summary>
	/// Returns a uint state for a TLSTools pointer.
	/// </summary>
	[DllImport("", EntryPoint = "", SetLastError = true, CallingConvention = CallingConvention.Cdecl)]
	[MethodImpl(MethodImplOptions.Unmanaged)]
	[SuppressUnmanagedCodeSecurity]
	internal unsafe static extern uint GetToolsState(TLSTools* p0);

	/// <summary>
	/// The bool p1 is marshalled as one byte and the result is a new 8-bit text pointer.
	/// </summary>
	[DllImport("", EntryPoint = "", SetLastError = true, CallingConvention = CallingConvention.Cdecl)]
	[MethodImpl(MethodImplOptions.Unmanaged)]
	[SuppressUnmanagedCodeSecurity]
	internal unsafe static extern sbyte* NormalizePath(sbyte* p0, [MarshalAs(UnmanagedType.U1)] bool p1);

	/// <summary>
	/// Takes a text pointer and a uint length and returns a text pointer.
	/// </summary>
	[DllImport("", EntryPoint = "", SetLastError = true, CallingConvention = CallingConvention.Cdecl)]
	[MethodImpl(MethodImplOptions.Unmanaged)]
	[SuppressUnmanagedCodeSecurity]
	internal unsafe static extern sbyte* TruncateText(sbyte* p0, uint p1);

	/// <summary>
	/// Returns a one-byte verdict for an 8-bit path.
	/// </summary>
	[DllImport("", EntryPoint = "", SetLastError = true, CallingConvention = CallingConvention.Cdecl)]
	[MethodImpl(MethodImplOptions.Unmanaged)]
	[SuppressUnmanagedCodeSecurity]
	[return: MarshalAs(UnmanagedType.U1)]
	internal unsafe static extern bool IsPathValid(sbyte* p0);

	/// <summary>
	/// Takes two paths and returns a one-byte verdict.
	/// </summary>
	[DllImport("", EntryPoint = "", SetLastError = true, CallingConvention = CallingConvention.Cdecl)]
	[MethodImpl(MethodImplOptions.Unmanaged)]
	[SuppressUnmanagedCodeSecurity]
	[return: MarshalAs(UnmanagedType.U1)]
	internal unsafe static extern bool ComparePaths(sbyte* p0, sbyte* p1);

	/// <summary>
	/// The uint* p2 carries a buffer size in both directions, and the two trailing bools are each
	/// sent as one byte.
	/// </summary>
	[DllImport("", EntryPoint = "", SetLastError = true, CallingConvention = CallingConvention.Cdecl)]
	[MethodImpl(MethodImplOptions.Unmanaged)]
	[SuppressUnmanagedCodeSecurity]
	[return: MarshalAs(UnmanagedType.U1)]
	internal unsafe static extern bool ExpandPath(sbyte* p0, sbyte* p1, uint* p2, [MarshalAs(UnmanagedType.U1)] bool p3, [MarshalAs(UnmanagedType.U1)] bool p4);

	/// <summary>
	/// Writes into the three caller buffers p1, p2 and p3, which must be large enough for the
	/// pieces of p0.
	/// </summary>
	[DllImport("", EntryPoint = "", SetLastError = true, CallingConvention = CallingConvention.Cdecl)]
	[MethodImpl(MethodImplOptions.Unmanaged)]
	[SuppressUnmanagedCodeSecurity]
	[return: MarshalAs(UnmanagedType.U1)]
	internal unsafe static extern bool SplitPath(sbyte* p0, sbyte* p1, sbyte* p2, sbyte* p3);

	/// <summary>
	/// Takes a window handle and two uint sizes and reports through a one-byte bool.
	/// </summary>
	[DllImport("", EntryPoint = "", SetLastError = true, CallingConvention = CallingConvention.Cdecl)]
	[MethodImpl(MethodImplOptions.Unmanaged)]
	[SuppressUnmanagedCodeSecurity]
	[return: MarshalAs(UnmanagedType.U1)]
	internal unsafe static extern bool ResizeWindow(HWND__* p0, uint p1, uint p2);

	/// <summary>
	/// Takes one uint and returns nothing.
	/// </summary>
	[DllImport("", EntryPoint = "", SetLastError = true, CallingConvention = CallingConvention.Cdecl)]
	[MethodImpl(MethodImplOptions.Unmanaged)]
	[SuppressUnmanagedCodeSecurity]
	internal static extern void StoreErrorCode(uint p0);

	/// <summary>
	/// CheckToolsText1, CheckToolsText2 and CheckToolsText3 share one signature, so only the name
	/// selects the check.
	/// </summary>
	[DllImport("", EntryPoint = "", SetLastError = true, CallingConvention = CallingConvention.Cdecl)]
	[MethodImpl(MethodImplOptions.Unmanaged)]
	[SuppressUnmanagedCodeSecurity]
	[return: MarshalAs(UnmanagedType.U1)]
	internal unsafe static extern bool CheckToolsText1(TLSTools* p0, sbyte* p1);

	[DllImport("", EntryPoint = "", SetLastError = true, CallingConvention = CallingConvention.Cdecl)]
	[MethodImpl(MethodImplOptions.Unmanaged)]
	[SuppressUnmanagedCodeSecurity]
	[return: MarshalAs(UnmanagedType.U1)]
	internal unsafe static extern bool CheckToolsText2(TLSTools* p0, sbyte* p1);

	/// <summary>
	/// The numbered CheckOwnerState functions all take only a TLSOwner and return a one-byte bool,
	/// so call sites can swap one for another without changing anything else.
	/// </summary>
	[DllImport("", EntryPoint = "", SetLastError = true, CallingConvention = CallingConvention.Cdecl)]
	[MethodImpl(MethodImplOptions.Unmanaged)]
	[SuppressUnmanagedCodeSecurity]
	[return: MarshalAs(UnmanagedType.U1)]
	internal unsafe static extern bool CheckOwnerState2(TLSOwner* p0);

	/// <summary>
	/// This QueryFlag takes a TLSTools, and another overload further down takes a TLSOwner. C#
	/// resolves the call by pointer type.
	/// </summary>
	[DllImport("", EntryPoint = "", SetLastError = true, CallingConvention = CallingConvention.Cdecl)]
	[MethodImpl(MethodImplOptions.Unmanaged)]
	[SuppressUnmanagedCodeSecurity]
	[return: MarshalAs(UnmanagedType.U1)]
	internal unsafe static extern bool QueryFlag(TLSTools* p0, bool* p1);

	/// <summary>
	/// The uint p1 selects an entry, p2 receives text and the bool* p3 a one-byte answer.
	/// </summary>
	[DllImport("", EntryPoint = "", SetLastError = true, CallingConvention = CallingConvention.Cdecl)]
	[MethodImpl(MethodImplOptions.Unmanaged)]
	[SuppressUnmanagedCodeSecurity]
	[return: MarshalAs(UnmanagedType.U1)]
	internal unsafe static extern bool QueryOwnerText(TLSOwner* p0, uint p1, sbyte* p2, bool* p3);

	/// <summary>
	/// Returns a uint and also writes a one-byte flag through p2.
	/// </summary>
	[DllImport("", EntryPoint = "", SetLastError = true, CallingConvention = CallingConvention.Cdecl)]
	[MethodImpl(MethodImplOptions.Unmanaged)]
	[SuppressUnmanagedCodeSecurity]
	internal unsafe static extern uint QueryToolsValue(TLSTools* p0, sbyte* p1, bool* p2);

	/// <summary>
	/// Takes a uint selector and two text buffers.
	/// </summary>
	[DllImport("", EntryPoint = "", SetLastError = true, CallingConvention = CallingConvention.Cdecl)]
	[MethodImpl(MethodImplOptions.Unmanaged)]
	[SuppressUnmanagedCodeSecurity]
	[return: MarshalAs(UnmanagedType.U1)]
	internal unsafe static extern bool GetToolsText(TLSTools* p0, uint p1, sbyte* p2, sbyte* p3);

	/// <summary>
	/// The managed XLS_ text functions all follow this pattern: a fixed key goes with the owner to
	/// OwnerText, and the ANSI pointer it yields comes back. The keys match the left sides of
	/// ExecutionLock.lng lines loaded by InitializeOwner, so renaming a key in the file needs the
	/// same change here.
	/// </summary>
	[DllImport("", EntryPoint = "", SetLastError = true, CallingConvention = CallingConvention.Cdecl)]
	[SuppressUnmanagedCodeSecurity]
	internal unsafe static sbyte* XLS_TXT_BZN_EXECUTIONLOCK(TLSOwner* p0)
	{
		return OwnerText(p0, "TXT_BZN_EXECUTIONLOCK");
	}

	/// <summary>
	/// Takes a process handle and a uint exit code and returns a raw int result.
	/// </summary>
	[DllImport("", EntryPoint = "", SetLastError = true, CallingConvention = CallingConvention.Cdecl)]
	[MethodImpl(MethodImplOptions.Unmanaged)]
	[SuppressUnmanagedCodeSecurity]
	internal unsafe static extern int TerminateProcess(void* p0, uint p1);

	/// <summary>
	/// Passes every text as a UTF-16 char* and the tag slot as a uint*, so each text argument must
	/// be a null-terminated 16-bit string or null.
	/// </summary>
	[DllImport("", EntryPoint = "", SetLastError = true, CallingConvention = CallingConvention.Cdecl)]
	[MethodImpl(MethodImplOptions.Unmanaged)]
	[SuppressUnmanagedCodeSecurity]
	internal unsafe static extern int ChangeServiceConfigW(SC_HANDLE__* p0, uint p1, uint p2, uint p3, char* p4, char* p5, uint* p6, char* p7, char* p8, char* p9, char* p10);

	/// <summary>
	/// The W variant takes a UTF-16 service name, while OpenServiceA below takes 8-bit text. Both
	/// return the same SC_HANDLE__* type.
	/// </summary>
	[DllImport("", EntryPoint = "", SetLastError = true, CallingConvention = CallingConvention.Cdecl)]
	[MethodImpl(MethodImplOptions.Unmanaged)]
	[SuppressUnmanagedCodeSecurity]
	internal unsafe static extern SC_HANDLE__* OpenServiceW(SC_HANDLE__* p0, char* p1, uint p2);

	/// <summary>
	/// Takes the heap, a uint flags word and the block, in that order, so the block comes last here
	/// even though it comes first elsewhere.
	/// </summary>
	[DllImport("", EntryPoint = "", SetLastError = true, CallingConvention = CallingConvention.Cdecl)]
	[MethodImpl(MethodImplOptions.Unmanaged)]
	[SuppressUnmanagedCodeSecurity]
	internal unsafe static extern int HeapFree(void* p0, uint p1, void* p2);

	/// <summary>
	/// The _SC_STATUS_TYPE enum selects the struct layout written into the byte* buffer p2, which
	/// is p3 bytes long, and p4 receives the size needed.
	/// </summary>
	[DllImport("", EntryPoint = "", SetLastError = true, CallingConvention = CallingConvention.Cdecl)]
	[MethodImpl(MethodImplOptions.Unmanaged)]
	[SuppressUnmanagedCodeSecurity]
	internal unsafe static extern int QueryServiceStatusEx(SC_HANDLE__* p0, _SC_STATUS_TYPE p1, byte* p2, uint p3, uint* p4);

	/// <summary>
	/// The 8-bit twin of OpenServiceW.
	/// </summary>
	[DllImport("", EntryPoint = "", SetLastError = true, CallingConvention = CallingConvention.Cdecl)]
	[MethodImpl(MethodImplOptions.Unmanaged)]
	[SuppressUnmanagedCodeSecurity]
	internal unsafe static extern SC_HANDLE__* OpenServiceA(SC_HANDLE__* p0, sbyte* p1, uint p2);

	/// <summary>
	/// Takes an int status and returns nothing.
	/// </summary>
	[DllImport("", EntryPoint = "", SetLastError = true, CallingConvention = CallingConvention.Cdecl)]
	[MethodImpl(MethodImplOptions.Unmanaged)]
	[SuppressUnmanagedCodeSecurity]
	internal static extern void exit(int p0);

	/// <summary>
	/// The exit code comes back through the uint* p1, and the int result reports the call itself.
	/// </summary>
	[DllImport("", EntryPoint = "", SetLastError = true, CallingConvention = CallingConvention.Cdecl)]
	[MethodImpl(MethodImplOptions.Unmanaged)]
	[SuppressUnmanagedCodeSecurity]
	internal unsafe static extern int GetExitCodeProcess(void* p0, uint* p1);

	/// <summary>
	/// Both names are UTF-16 char* values, and the _LUID struct is written by the callee.
	/// </summary>
	[DllImport("", EntryPoint = "", SetLastError = true, CallingConvention = CallingConvention.Cdecl)]
	[MethodImpl(MethodImplOptions.Unmanaged)]
	[SuppressUnmanagedCodeSecurity]
	internal unsafe static extern int LookupPrivilegeValueW(char* p0, char* p1, _LUID* p2);

	/// <summary>
	/// The two int flags and the _ACL* are passed in the order the native side reads them, so
	/// swapping the flags changes the meaning with no compile-time error.
	/// </summary>
	[DllImport("", EntryPoint = "", SetLastError = true, CallingConvention = CallingConvention.Cdecl)]
	[MethodImpl(MethodImplOptions.Unmanaged)]
	[SuppressUnmanagedCodeSecurity]
	internal unsafe static extern int SetSecurityDescriptorDacl(void* p0, int p1, _ACL* p2, int p3);

	/// <summary>
	/// The two _TOKEN_PRIVILEGES pointers are input and previous state, with p3 the byte size of
	/// the previous-state buffer and p5 the size needed.
	/// </summary>
	[DllImport("", EntryPoint = "", SetLastError = true, CallingConvention = CallingConvention.Cdecl)]
	[MethodImpl(MethodImplOptions.Unmanaged)]
	[SuppressUnmanagedCodeSecurity]
	internal unsafe static extern int AdjustTokenPrivileges(void* p0, int p1, _TOKEN_PRIVILEGES* p2, uint p3, _TOKEN_PRIVILEGES* p4, uint* p5);

	/// <summary>
	/// Returns an 8-bit text pointer for an owner, the same shape as the managed XLS_ text
	/// functions, so callers treat both alike.
	/// </summary>
	[DllImport("", EntryPoint = "", SetLastError = true, CallingConvention = CallingConvention.Cdecl)]
	[MethodImpl(MethodImplOptions.Unmanaged)]
	[SuppressUnmanagedCodeSecurity]
	internal unsafe static extern sbyte* XLS_ERR_CREATEPROZESS(TLSOwner* p0);

	/// <summary>
	/// Takes no arguments and returns a raw int result.
	/// </summary>
	[DllImport("", EntryPoint = "", SetLastError = true, CallingConvention = CallingConvention.Cdecl)]
	[MethodImpl(MethodImplOptions.Unmanaged)]
	[SuppressUnmanagedCodeSecurity]
	internal static extern int RevertToSelf();

	/// <summary>
	/// Takes a token and a profile handle, both opaque void* values.
	/// </summary>
	[DllImport("", EntryPoint = "", SetLastError = true, CallingConvention = CallingConvention.Cdecl)]
	[MethodImpl(MethodImplOptions.Unmanaged)]
	[SuppressUnmanagedCodeSecurity]
	internal unsafe static extern int UnloadUserProfile(void* p0, void* p1);

	/// <summary>
	/// The int* p1 and int* p3 receive flags, and the _ACL** receives a pointer into the descriptor
	/// p0, so the _ACL is valid only while p0 is.
	/// </summary>
	[DllImport("", EntryPoint = "", SetLastError = true, CallingConvention = CallingConvention.Cdecl)]
	[MethodImpl(MethodImplOptions.Unmanaged)]
	[SuppressUnmanagedCodeSecurity]
	internal unsafe static extern int GetSecurityDescriptorDacl(void* p0, int* p1, _ACL** p2, int* p3);

	/// <summary>
	/// The _ACL_INFORMATION_CLASS picks what is written into p1, whose byte size is p2.
	/// </summary>
	[DllImport("", EntryPoint = "", SetLastError = true, CallingConvention = CallingConvention.Cdecl)]
	[MethodImpl(MethodImplOptions.Unmanaged)]
	[SuppressUnmanagedCodeSecurity]
	internal unsafe static extern int GetAclInformation(_ACL* p0, void* p1, uint p2, _ACL_INFORMATION_CLASS p3);

	/// <summary>
	/// Takes a token and a caller-filled _PROFILEINFOW struct.
	/// </summary>
	[DllImport("", EntryPoint = "", SetLastError = true, CallingConvention = CallingConvention.Cdecl)]
	[MethodImpl(MethodImplOptions.Unmanaged)]
	[SuppressUnmanagedCodeSecurity]
	internal unsafe static extern int LoadUserProfileW(void* p0, _PROFILEINFOW* p1);

	/// <summary>
	/// The int p2 is a flag passed as four bytes, since no MarshalAs attribute is on it.
	/// </summary>
	[DllImport("", EntryPoint = "", SetLastError = true, CallingConvention = CallingConvention.Cdecl)]
	[MethodImpl(MethodImplOptions.Unmanaged)]
	[SuppressUnmanagedCodeSecurity]
	internal unsafe static extern int SetSecurityDescriptorOwner(void* p0, void* p1, int p2);

	/// <summary>
	/// The void** p2 receives a pointer into the ACL at index p1, not a copy.
	/// </summary>
	[DllImport("", EntryPoint = "", SetLastError = true, CallingConvention = CallingConvention.Cdecl)]
	[MethodImpl(MethodImplOptions.Unmanaged)]
	[SuppressUnmanagedCodeSecurity]
	internal unsafe static extern int GetAce(_ACL* p0, uint p1, void** p2);

	/// <summary>
	/// Takes two opaque SID pointers and returns a raw int result.
	/// </summary>
	[DllImport("", EntryPoint = "", SetLastError = true, CallingConvention = CallingConvention.Cdecl)]
	[MethodImpl(MethodImplOptions.Unmanaged)]
	[SuppressUnmanagedCodeSecurity]
	internal unsafe static extern int EqualSid(void* p0, void* p1);

	/// <summary>
	/// Takes a uint thread id and returns a typed desktop handle.
	/// </summary>
	[DllImport("", EntryPoint = "", SetLastError = true, CallingConvention = CallingConvention.Cdecl)]
	[MethodImpl(MethodImplOptions.Unmanaged)]
	[SuppressUnmanagedCodeSecurity]
	internal unsafe static extern HDESK__* GetThreadDesktop(uint p0);

	/// <summary>
	/// The byte p2 goes through as a single unsigned byte, and p3 is an array of p4
	/// _LSA_UNICODE_STRING entries.
	/// </summary>
	[DllImport("", EntryPoint = "", SetLastError = true, CallingConvention = CallingConvention.Cdecl)]
	[MethodImpl(MethodImplOptions.Unmanaged)]
	[SuppressUnmanagedCodeSecurity]
	internal unsafe static extern int LsaRemoveAccountRights(void* p0, void* p1, byte p2, _LSA_UNICODE_STRING* p3, uint p4);

	/// <summary>
	/// Takes any opaque handle and returns a raw int result.
	/// </summary>
	[DllImport("", EntryPoint = "", SetLastError = true, CallingConvention = CallingConvention.Cdecl)]
	[MethodImpl(MethodImplOptions.Unmanaged)]
	[SuppressUnmanagedCodeSecurity]
	internal unsafe static extern int CloseHandle(void* p0);

	/// <summary>
	/// Takes the heap, flags, the old block and a 64-bit new size, and returns the possibly moved
	/// block.
	/// </summary>
	[DllImport("", EntryPoint = "", SetLastError = true, CallingConvention = CallingConvention.Cdecl)]
	[MethodImpl(MethodImplOptions.Unmanaged)]
	[SuppressUnmanagedCodeSecurity]
	internal unsafe static extern void* HeapReAlloc(void* p0, uint p1, void* p2, ulong p3);

	/// <summary>
	/// The uint* p1 selects what is read, p2 is a p3-byte buffer and p4 receives the size needed.
	/// </summary>
	[DllImport("", EntryPoint = "", SetLastError = true, CallingConvention = CallingConvention.Cdecl)]
	[MethodImpl(MethodImplOptions.Unmanaged)]
	[SuppressUnmanagedCodeSecurity]
	internal unsafe static extern int GetUserObjectSecurity(void* p0, uint* p1, void* p2, uint p3, uint* p4);

	/// <summary>
	/// The uint* p1 carries the buffer size in and the length out.
	/// </summary>
	[DllImport("", EntryPoint = "", SetLastError = true, CallingConvention = CallingConvention.Cdecl)]
	[MethodImpl(MethodImplOptions.Unmanaged)]
	[SuppressUnmanagedCodeSecurity]
	internal unsafe static extern int GetUserNameA(sbyte* p0, uint* p1);

	/// <summary>
	/// The uint length comes first, then destination and source.
	/// </summary>
	[DllImport("", EntryPoint = "", SetLastError = true, CallingConvention = CallingConvention.Cdecl)]
	[MethodImpl(MethodImplOptions.Unmanaged)]
	[SuppressUnmanagedCodeSecurity]
	internal unsafe static extern int CopySid(uint p0, void* p1, void* p2);

	/// <summary>
	/// Copies at most p2 bytes from p1 into p0 and returns p0's type, with the count as a 64-bit
	/// ulong.
	/// </summary>
	[DllImport("", EntryPoint = "", SetLastError = true, CallingConvention = CallingConvention.Cdecl)]
	[MethodImpl(MethodImplOptions.Unmanaged)]
	[SuppressUnmanagedCodeSecurity]
	internal unsafe static extern sbyte* strncpy(sbyte* p0, sbyte* p1, ulong p2);

	/// <summary>
	/// Takes a token handle and returns a raw int result.
	/// </summary>
	[DllImport("", EntryPoint = "", SetLastError = true, CallingConvention = CallingConvention.Cdecl)]
	[MethodImpl(MethodImplOptions.Unmanaged)]
	[SuppressUnmanagedCodeSecurity]
	internal unsafe static extern int ImpersonateLoggedOnUser(void* p0);

	/// <summary>
	/// Same argument order as SetSecurityDescriptorDacl: descriptor, present flag, ACL and a second
	/// flag.
	/// </summary>
	[DllImport("", EntryPoint = "", SetLastError = true, CallingConvention = CallingConvention.Cdecl)]
	[MethodImpl(MethodImplOptions.Unmanaged)]
	[SuppressUnmanagedCodeSecurity]
	internal unsafe static extern int SetSecurityDescriptorSacl(void* p0, int p1, _ACL* p2, int p3);

	/// <summary>
	/// Returns a raw int verdict for an opaque SID pointer.
	/// </summary>
	[DllImport("", EntryPoint = "", SetLastError = true, CallingConvention = CallingConvention.Cdecl)]
	[MethodImpl(MethodImplOptions.Unmanaged)]
	[SuppressUnmanagedCodeSecurity]
	internal unsafe static extern int IsValidSid(void* p0);

	/// <summary>
	/// The void* p3 is an ACE list of p4 bytes, added at position p2 in the ACL.
	/// </summary>
	[DllImport("", EntryPoint = "", SetLastError = true, CallingConvention = CallingConvention.Cdecl)]
	[MethodImpl(MethodImplOptions.Unmanaged)]
	[SuppressUnmanagedCodeSecurity]
	internal unsafe static extern int AddAce(_ACL* p0, uint p1, uint p2, void* p3, uint p4);

	/// <summary>
	/// Returns a uint thread id.
	/// </summary>
	[DllImport("", EntryPoint = "", SetLastError = true, CallingConvention = CallingConvention.Cdecl)]
	[MethodImpl(MethodImplOptions.Unmanaged)]
	[SuppressUnmanagedCodeSecurity]
	internal static extern uint GetCurrentThreadId();

	/// <summary>
	/// The 8-bit twin of LogonUserW, with the token coming back through the void** p5.
	/// </summary>
	[DllImport("", EntryPoint = "", SetLastError = true, CallingConvention = CallingConvention.Cdecl)]
	[MethodImpl(MethodImplOptions.Unmanaged)]
	[SuppressUnmanagedCodeSecurity]
	internal unsafe static extern int LogonUserA(sbyte* p0, sbyte* p1, sbyte* p2, uint p3, uint p4, void** p5);

	/// <summary>
	/// Takes a handle and a uint timeout and returns a uint result code.
	/// </summary>
	[DllImport("", EntryPoint = "", SetLastError = true, CallingConvention = CallingConvention.Cdecl)]
	[MethodImpl(MethodImplOptions.Unmanaged)]
	[SuppressUnmanagedCodeSecurity]
	internal unsafe static extern uint WaitForSingleObject(void* p0, uint p1);

	/// <summary>
	/// Revision, access mask and SID follow the ACL in the same order as AddAccessAllowedAce.
	/// </summary>
	[DllImport("", EntryPoint = "", SetLastError = true, CallingConvention = CallingConvention.Cdecl)]
	[MethodImpl(MethodImplOptions.Unmanaged)]
	[SuppressUnmanagedCodeSecurity]
	internal unsafe static extern int AddAccessDeniedAce(_ACL* p0, uint p1, uint p2, void* p3);

	/// <summary>
	/// Takes UTF-16 user, domain and password texts, and the new token is written through the
	/// void** p5.
	/// </summary>
	[DllImport("", EntryPoint = "", SetLastError = true, CallingConvention = CallingConvention.Cdecl)]
	[MethodImpl(MethodImplOptions.Unmanaged)]
	[SuppressUnmanagedCodeSecurity]
	internal unsafe static extern int LogonUserW(char* p0, char* p1, char* p2, uint p3, uint p4, void** p5);

	/// <summary>
	/// The opened token is written through the void** p2.
	/// </summary>
	[DllImport("", EntryPoint = "", SetLastError = true, CallingConvention = CallingConvention.Cdecl)]
	[MethodImpl(MethodImplOptions.Unmanaged)]
	[SuppressUnmanagedCodeSecurity]
	internal unsafe static extern int OpenProcessToken(void* p0, uint p1, void** p2);

	/// <summary>
	/// The caller provides the descriptor memory p0, and p1 is a revision number.
	/// </summary>
	[DllImport("", EntryPoint = "", SetLastError = true, CallingConvention = CallingConvention.Cdecl)]
	[MethodImpl(MethodImplOptions.Unmanaged)]
	[SuppressUnmanagedCodeSecurity]
	internal unsafe static extern int InitializeSecurityDescriptor(void* p0, uint p1);

	[DllImport("", EntryPoint = "", SetLastError = true, CallingConvention = CallingConvention.Cdecl)]
	[MethodImpl(MethodImplOptions.Unmanaged)]
	[SuppressUnmanagedCodeSecurity]
	[return: MarshalAs(UnmanagedType.U1)]
	internal unsafe static extern bool CheckOwnerState3(TLSOwner* p0);

	[DllImport("", EntryPoint = "", SetLastError = true, CallingConvention = CallingConvention.Cdecl)]
	[MethodImpl(MethodImplOptions.Unmanaged)]
	[SuppressUnmanagedCodeSecurity]
	[return: MarshalAs(UnmanagedType.U1)]
	internal unsafe static extern bool CheckOwnerState4(TLSOwner* p0);

	/// <summary>
	/// The caller provides ACL memory of p1 bytes, and p2 is a revision number.
	/// </summary>
	[DllImport("", EntryPoint = "", SetLastError = true, CallingConvention = CallingConvention.Cdecl)]
	[MethodImpl(MethodImplOptions.Unmanaged)]
	[SuppressUnmanagedCodeSecurity]
	internal unsafe static extern int InitializeAcl(_ACL* p0, uint p1, uint p2);

	/// <summary>
	/// Takes eleven arguments whose order is fixed by the native side. p9 and p10 are caller
	/// structs, the first filled in before the call and the second written by it.
	/// </summary>
	[DllImport("", EntryPoint = "", SetLastError = true, CallingConvention = CallingConvention.Cdecl)]
	[MethodImpl(MethodImplOptions.Unmanaged)]
	[SuppressUnmanagedCodeSecurity]
	internal unsafe static extern int CreateProcessAsUserW(void* p0, char* p1, char* p2, _SECURITY_ATTRIBUTES* p3, _SECURITY_ATTRIBUTES* p4, int p5, uint p6, void* p7, char* p8, _STARTUPINFOW* p9, _PROCESS_INFORMATION* p10);

	/// <summary>
	/// Writes UTF-16 text into the caller's char* p1, which must be large enough for the converted
	/// text.
	/// </summary>
	[DllImport("", EntryPoint = "", SetLastError = true, CallingConvention = CallingConvention.Cdecl)]
	[MethodImpl(MethodImplOptions.Unmanaged)]
	[SuppressUnmanagedCodeSecurity]
	[return: MarshalAs(UnmanagedType.U1)]
	internal unsafe static extern bool ConvertToWide(sbyte* p0, char* p1);

	/// <summary>
	/// Formats the uint p0 into the buffer p1 and returns a text pointer.
	/// </summary>
	[DllImport("", EntryPoint = "", SetLastError = true, CallingConvention = CallingConvention.Cdecl)]
	[MethodImpl(MethodImplOptions.Unmanaged)]
	[SuppressUnmanagedCodeSecurity]
	internal unsafe static extern sbyte* FormatNumber(uint p0, sbyte* p1);

	[DllImport("", EntryPoint = "", SetLastError = true, CallingConvention = CallingConvention.Cdecl)]
	[MethodImpl(MethodImplOptions.Unmanaged)]
	[SuppressUnmanagedCodeSecurity]
	[return: MarshalAs(UnmanagedType.U1)]
	internal unsafe static extern bool CheckText1(sbyte* p0);

	/// <summary>
	/// Takes three 8-bit text pointers and returns a one-byte verdict.
	/// </summary>
	[DllImport("", EntryPoint = "", SetLastError = true, CallingConvention = CallingConvention.Cdecl)]
	[MethodImpl(MethodImplOptions.Unmanaged)]
	[SuppressUnmanagedCodeSecurity]
	[return: MarshalAs(UnmanagedType.U1)]
	internal unsafe static extern bool ReplaceText(sbyte* p0, sbyte* p1, sbyte* p2);

	[DllImport("", EntryPoint = "", SetLastError = true, CallingConvention = CallingConvention.Cdecl)]
	[MethodImpl(MethodImplOptions.Unmanaged)]
	[SuppressUnmanagedCodeSecurity]
	[return: MarshalAs(UnmanagedType.U1)]
	internal unsafe static extern bool CheckOwnerText1(TLSOwner* p0, sbyte* p1);

	[DllImport("", EntryPoint = "", SetLastError = true, CallingConvention = CallingConvention.Cdecl)]
	[MethodImpl(MethodImplOptions.Unmanaged)]
	[SuppressUnmanagedCodeSecurity]
	[return: MarshalAs(UnmanagedType.U1)]
	internal unsafe static extern bool CheckToolsText3(TLSTools* p0, sbyte* p1);

	[DllImport("", EntryPoint = "", SetLastError = true, CallingConvention = CallingConvention.Cdecl)]
	[MethodImpl(MethodImplOptions.Unmanaged)]
	[SuppressUnmanagedCodeSecurity]
	[return: MarshalAs(UnmanagedType.U1)]
	internal unsafe static extern bool QueryFlag(TLSOwner* p0, bool* p1);

	/// <summary>
	/// Returns a uint code for an owner.
	/// </summary>
	[DllImport("", EntryPoint = "", SetLastError = true, CallingConvention = CallingConvention.Cdecl)]
	[MethodImpl(MethodImplOptions.Unmanaged)]
	[SuppressUnmanagedCodeSecurity]
	internal unsafe static extern uint GetOwnerCode(TLSOwner* p0);

	[DllImport("", EntryPoint = "", SetLastError = true, CallingConvention = CallingConvention.Cdecl)]
	[MethodImpl(MethodImplOptions.Unmanaged)]
	[SuppressUnmanagedCodeSecurity]
	[return: MarshalAs(UnmanagedType.U1)]
	internal unsafe static extern bool CheckOwnerState5(TLSOwner* p0);

	/// <summary>
	/// Returns a uint byte length for an opaque SID pointer.
	/// </summary>
	[DllImport("", EntryPoint = "", SetLastError = true, CallingConvention = CallingConvention.Cdecl)]
	[MethodImpl(MethodImplOptions.Unmanaged)]
	[SuppressUnmanagedCodeSecurity]
	internal unsafe static extern uint GetLengthSid(void* p0);

	/// <summary>
	/// Takes the int status from the Lsa calls and returns a uint error code.
	/// </summary>
	[DllImport("", EntryPoint = "", SetLastError = true, CallingConvention = CallingConvention.Cdecl)]
	[MethodImpl(MethodImplOptions.Unmanaged)]
	[SuppressUnmanagedCodeSecurity]
	internal static extern uint LsaNtStatusToWinError(int p0);

	/// <summary>
	/// The opened policy handle comes back through the void** p3.
	/// </summary>
	[DllImport("", EntryPoint = "", SetLastError = true, CallingConvention = CallingConvention.Cdecl)]
	[MethodImpl(MethodImplOptions.Unmanaged)]
	[SuppressUnmanagedCodeSecurity]
	internal unsafe static extern int LsaOpenPolicy(_LSA_UNICODE_STRING* p0, _LSA_OBJECT_ATTRIBUTES* p1, uint p2, void** p3);

	/// <summary>
	/// Takes the policy handle from LsaOpenPolicy, a SID, and an array of p3 _LSA_UNICODE_STRING
	/// entries.
	/// </summary>
	[DllImport("", EntryPoint = "", SetLastError = true, CallingConvention = CallingConvention.Cdecl)]
	[MethodImpl(MethodImplOptions.Unmanaged)]
	[SuppressUnmanagedCodeSecurity]
	internal unsafe static extern int LsaAddAccountRights(void* p0, void* p1, _LSA_UNICODE_STRING* p2, uint p3);

	/// <summary>
	/// The two enums p3 and p4 are passed as their underlying values, and the new token comes back
	/// through the void** p5.
	/// </summary>
	[DllImport("", EntryPoint = "", SetLastError = true, CallingConvention = CallingConvention.Cdecl)]
	[MethodImpl(MethodImplOptions.Unmanaged)]
	[SuppressUnmanagedCodeSecurity]
	internal unsafe static extern int DuplicateTokenEx(void* p0, uint p1, _SECURITY_ATTRIBUTES* p2, _SECURITY_IMPERSONATION_LEVEL p3, _TOKEN_TYPE p4, void** p5);

	/// <summary>
	/// Returns an opaque process handle.
	/// </summary>
	[DllImport("", EntryPoint = "", SetLastError = true, CallingConvention = CallingConvention.Cdecl)]
	[MethodImpl(MethodImplOptions.Unmanaged)]
	[SuppressUnmanagedCodeSecurity]
	internal unsafe static extern void* GetCurrentProcess();

	/// <summary>
	/// Takes the policy handle from LsaOpenPolicy.
	/// </summary>
	[DllImport("", EntryPoint = "", SetLastError = true, CallingConvention = CallingConvention.Cdecl)]
	[MethodImpl(MethodImplOptions.Unmanaged)]
	[SuppressUnmanagedCodeSecurity]
	internal unsafe static extern int LsaClose(void* p0);

	/// <summary>
	/// Revision, access mask and SID follow the ACL.
	/// </summary>
	[DllImport("", EntryPoint = "", SetLastError = true, CallingConvention = CallingConvention.Cdecl)]
	[MethodImpl(MethodImplOptions.Unmanaged)]
	[SuppressUnmanagedCodeSecurity]
	internal unsafe static extern int AddAccessAllowedAce(_ACL* p0, uint p1, uint p2, void* p3);

	/// <summary>
	/// The bool p1 is sent as one byte, followed by text, two ints and text.
	/// </summary>
	[DllImport("", EntryPoint = "", SetLastError = true, CallingConvention = CallingConvention.Cdecl)]
	[MethodImpl(MethodImplOptions.Unmanaged)]
	[SuppressUnmanagedCodeSecurity]
	internal unsafe static extern void SetDefError(TLSErrHandler* p0, [MarshalAs(UnmanagedType.U1)] bool p1, sbyte* p2, int p3, int p4, sbyte* p5);

	/// <summary>
	/// Returns a typed window-station handle.
	/// </summary>
	[DllImport("", EntryPoint = "", SetLastError = true, CallingConvention = CallingConvention.Cdecl)]
	[MethodImpl(MethodImplOptions.Unmanaged)]
	[SuppressUnmanagedCodeSecurity]
	internal unsafe static extern HWINSTA__* GetProcessWindowStation();

	/// <summary>
	/// Takes a handle, a uint mask and uint flags.
	/// </summary>
	[DllImport("", EntryPoint = "", SetLastError = true, CallingConvention = CallingConvention.Cdecl)]
	[MethodImpl(MethodImplOptions.Unmanaged)]
	[SuppressUnmanagedCodeSecurity]
	internal unsafe static extern int SetHandleInformation(void* p0, uint p1, uint p2);

	/// <summary>
	/// The SID buffer p2 is sized through the uint* p3, and the domain buffer p4 through the uint*
	/// p5. The account kind is written into p6.
	/// </summary>
	[DllImport("", EntryPoint = "", SetLastError = true, CallingConvention = CallingConvention.Cdecl)]
	[MethodImpl(MethodImplOptions.Unmanaged)]
	[SuppressUnmanagedCodeSecurity]
	internal unsafe static extern int LookupAccountNameW(char* p0, char* p1, void* p2, uint* p3, char* p4, uint* p5, _SID_NAME_USE* p6);

	/// <summary>
	/// The uint* p1 selects which parts of the descriptor p2 are applied.
	/// </summary>
	[DllImport("", EntryPoint = "", SetLastError = true, CallingConvention = CallingConvention.Cdecl)]
	[MethodImpl(MethodImplOptions.Unmanaged)]
	[SuppressUnmanagedCodeSecurity]
	internal unsafe static extern int SetUserObjectSecurity(void* p0, uint* p1, void* p2);

	/// <summary>
	/// Follows the same argument order as SetSecurityDescriptorOwner.
	/// </summary>
	[DllImport("", EntryPoint = "", SetLastError = true, CallingConvention = CallingConvention.Cdecl)]
	[MethodImpl(MethodImplOptions.Unmanaged)]
	[SuppressUnmanagedCodeSecurity]
	internal unsafe static extern int SetSecurityDescriptorGroup(void* p0, void* p1, int p2);

	/// <summary>
	/// Writes an 8-bit path into p1, whose capacity is given by p2.
	/// </summary>
	[DllImport("", EntryPoint = "", SetLastError = true, CallingConvention = CallingConvention.Cdecl)]
	[MethodImpl(MethodImplOptions.Unmanaged)]
	[SuppressUnmanagedCodeSecurity]
	internal unsafe static extern uint GetModuleFileNameA(HINSTANCE__* p0, sbyte* p1, uint p2);

	/// <summary>
	/// Converts between two 8-bit path buffers, with p2 as the capacity of p1.
	/// </summary>
	[DllImport("", EntryPoint = "", SetLastError = true, CallingConvention = CallingConvention.Cdecl)]
	[MethodImpl(MethodImplOptions.Unmanaged)]
	[SuppressUnmanagedCodeSecurity]
	internal unsafe static extern uint GetShortPathNameA(sbyte* p0, sbyte* p1, uint p2);

	/// <summary>
	/// The _TOKEN_INFORMATION_CLASS enum picks what is written into p2, whose byte size is p3, and
	/// p4 receives the size needed.
	/// </summary>
	[DllImport("", EntryPoint = "", SetLastError = true, CallingConvention = CallingConvention.Cdecl)]
	[MethodImpl(MethodImplOptions.Unmanaged)]
	[SuppressUnmanagedCodeSecurity]
	internal unsafe static extern int GetTokenInformation(void* p0, _TOKEN_INFORMATION_CLASS p1, void* p2, uint p3, uint* p4);

	/// <summary>
	/// Takes the void* from GlobalAlloc.
	/// </summary>
	[DllImport("", EntryPoint = "", SetLastError = true, CallingConvention = CallingConvention.Cdecl)]
	[MethodImpl(MethodImplOptions.Unmanaged)]
	[SuppressUnmanagedCodeSecurity]
	internal unsafe static extern int GlobalUnlock(void* p0);

	/// <summary>
	/// Takes the void* from GlobalAlloc and returns a pointer to its memory.
	/// </summary>
	[DllImport("", EntryPoint = "", SetLastError = true, CallingConvention = CallingConvention.Cdecl)]
	[MethodImpl(MethodImplOptions.Unmanaged)]
	[SuppressUnmanagedCodeSecurity]
	internal unsafe static extern void* GlobalLock(void* p0);

	[DllImport("", EntryPoint = "", SetLastError = true, CallingConvention = CallingConvention.Cdecl)]
	[MethodImpl(MethodImplOptions.Unmanaged)]
	[SuppressUnmanagedCodeSecurity]
	internal unsafe static extern int IsWindow(HWND__* p0);

	/// <summary>
	/// Takes uint flags and a 64-bit size and returns a void* of the shape GlobalLock and
	/// GlobalUnlock take.
	/// </summary>
	[DllImport("", EntryPoint = "", SetLastError = true, CallingConvention = CallingConvention.Cdecl)]
	[MethodImpl(MethodImplOptions.Unmanaged)]
	[SuppressUnmanagedCodeSecurity]
	internal unsafe static extern void* GlobalAlloc(uint p0, ulong p1);

	/// <summary>
	/// The 8-bit twin of DragQueryFileW. A uint index picks the entry, and the uint result is a
	/// length or count.
	/// </summary>
	[DllImport("", EntryPoint = "", SetLastError = true, CallingConvention = CallingConvention.Cdecl)]
	[MethodImpl(MethodImplOptions.Unmanaged)]
	[SuppressUnmanagedCodeSecurity]
	internal unsafe static extern uint DragQueryFileA(HDROP__* p0, uint p1, sbyte* p2, uint p3);

	/// <summary>
	/// Takes a TLSErrHandler and returns nothing.
	/// </summary>
	[DllImport("", EntryPoint = "", SetLastError = true, CallingConvention = CallingConvention.Cdecl)]
	[MethodImpl(MethodImplOptions.Unmanaged)]
	[SuppressUnmanagedCodeSecurity]
	internal unsafe static extern void ClearLSError(TLSErrHandler* p0);

	/// <summary>
	/// The uint* p3 receives the effect chosen during the drag operation.
	/// </summary>
	[DllImport("", EntryPoint = "", SetLastError = true, CallingConvention = CallingConvention.Cdecl)]
	[MethodImpl(MethodImplOptions.Unmanaged)]
	[SuppressUnmanagedCodeSecurity]
	internal unsafe static extern int DoDragDrop(IDataObject* p0, IDropSource* p1, uint p2, uint* p3);

	/// <summary>
	/// Takes the same HDROP__* handle that DragQueryFileA and DragQueryFileW read.
	/// </summary>
	[DllImport("", EntryPoint = "", SetLastError = true, CallingConvention = CallingConvention.Cdecl)]
	[MethodImpl(MethodImplOptions.Unmanaged)]
	[SuppressUnmanagedCodeSecurity]
	internal unsafe static extern void DragFinish(HDROP__* p0);

	[DllImport("", EntryPoint = "", SetLastError = true, CallingConvention = CallingConvention.Cdecl)]
	[MethodImpl(MethodImplOptions.Unmanaged)]
	[SuppressUnmanagedCodeSecurity]
	[return: MarshalAs(UnmanagedType.U1)]
	internal unsafe static extern bool CheckOwnerState6(TLSOwner* p0);

	/// <summary>
	/// Writes a one-byte answer through p0 and returns a one-byte bool.
	/// </summary>
	[DllImport("", EntryPoint = "", SetLastError = true, CallingConvention = CallingConvention.Cdecl)]
	[MethodImpl(MethodImplOptions.Unmanaged)]
	[SuppressUnmanagedCodeSecurity]
	[return: MarshalAs(UnmanagedType.U1)]
	internal unsafe static extern bool QueryState1(bool* p0);

	/// <summary>
	/// The int p1 is a flag passed as four bytes.
	/// </summary>
	[DllImport("", EntryPoint = "", SetLastError = true, CallingConvention = CallingConvention.Cdecl)]
	[MethodImpl(MethodImplOptions.Unmanaged)]
	[SuppressUnmanagedCodeSecurity]
	internal unsafe static extern void DragAcceptFiles(HWND__* p0, int p1);

	/// <summary>
	/// Writes UTF-16 text into p2, whose capacity in characters is p3.
	/// </summary>
	[DllImport("", EntryPoint = "", SetLastError = true, CallingConvention = CallingConvention.Cdecl)]
	[MethodImpl(MethodImplOptions.Unmanaged)]
	[SuppressUnmanagedCodeSecurity]
	internal unsafe static extern uint DragQueryFileW(HDROP__* p0, uint p1, char* p2, uint p3);

	/// <summary>
	/// Shares the Create shape of CreateStringList, with an extra one-byte bool, and pairs by type
	/// with DestroyDirectoryScanner.
	/// </summary>
	[DllImport("", EntryPoint = "", SetLastError = true, CallingConvention = CallingConvention.Cdecl)]
	[MethodImpl(MethodImplOptions.Unmanaged)]
	[SuppressUnmanagedCodeSecurity]
	internal unsafe static extern TLSDirX3* CreateDirectoryScanner(TLSDirX3* p0, TLSOwner* p1, [MarshalAs(UnmanagedType.U1)] bool p2);

	/// <summary>
	/// Takes the TLSDirX3 pointer from CreateDirectoryScanner and returns nothing.
	/// </summary>
	[DllImport("", EntryPoint = "", SetLastError = true, CallingConvention = CallingConvention.Cdecl)]
	[MethodImpl(MethodImplOptions.Unmanaged)]
	[SuppressUnmanagedCodeSecurity]
	internal unsafe static extern void DestroyDirectoryScanner(TLSDirX3* p0);

	/// <summary>
	/// Writes the two 16-bit DOS date and time words through p1 and p2. DosDateTimeToFileTime takes
	/// the same two ushort values back.
	/// </summary>
	[DllImport("", EntryPoint = "", SetLastError = true, CallingConvention = CallingConvention.Cdecl)]
	[MethodImpl(MethodImplOptions.Unmanaged)]
	[SuppressUnmanagedCodeSecurity]
	internal unsafe static extern int FileTimeToDosDateTime(_FILETIME* p0, ushort* p1, ushort* p2);

	/// <summary>
	/// Takes a 64-bit size and returns a void* of the shape free takes.
	/// </summary>
	[DllImport("", EntryPoint = "", SetLastError = true, CallingConvention = CallingConvention.Cdecl)]
	[MethodImpl(MethodImplOptions.Unmanaged)]
	[SuppressUnmanagedCodeSecurity]
	internal unsafe static extern void* malloc(ulong p0);

	/// <summary>
	/// Passes two texts, writes a one-byte answer through the bool* p4, and sends p5 as one byte.
	/// </summary>
	[DllImport("", EntryPoint = "", SetLastError = true, CallingConvention = CallingConvention.Cdecl)]
	[MethodImpl(MethodImplOptions.Unmanaged)]
	[SuppressUnmanagedCodeSecurity]
	[return: MarshalAs(UnmanagedType.U1)]
	internal unsafe static extern bool RunWithHandle(TLSOwner* p0, void* p1, sbyte* p2, sbyte* p3, bool* p4, [MarshalAs(UnmanagedType.U1)] bool p5);

	/// <summary>
	/// Writes up to three _FILETIME structs, and any of them may be left out by passing null where
	/// the native side allows it.
	/// </summary>
	[DllImport("", EntryPoint = "", SetLastError = true, CallingConvention = CallingConvention.Cdecl)]
	[MethodImpl(MethodImplOptions.Unmanaged)]
	[SuppressUnmanagedCodeSecurity]
	internal unsafe static extern int GetFileTime(void* p0, _FILETIME* p1, _FILETIME* p2, _FILETIME* p3);

	/// <summary>
	/// Another owner text function in the XLS_ shape.
	/// </summary>
	[DllImport("", EntryPoint = "", SetLastError = true, CallingConvention = CallingConvention.Cdecl)]
	[MethodImpl(MethodImplOptions.Unmanaged)]
	[SuppressUnmanagedCodeSecurity]
	internal unsafe static extern sbyte* XLS_ERR_OPEN_FILE_FAILED(TLSOwner* p0);

	[DllImport("", EntryPoint = "", SetLastError = true, CallingConvention = CallingConvention.Cdecl)]
	[MethodImpl(MethodImplOptions.Unmanaged)]
	[SuppressUnmanagedCodeSecurity]
	internal unsafe static extern sbyte* XLS_ERR_EXECUTE_FILE_FAILED(TLSOwner* p0);

	[DllImport("", EntryPoint = "", SetLastError = true, CallingConvention = CallingConvention.Cdecl)]
	[MethodImpl(MethodImplOptions.Unmanaged)]
	[SuppressUnmanagedCodeSecurity]
	internal unsafe static extern sbyte* XLS_ERROR_INTERNAL_DIRTREE(TLSOwner* p0);

	/// <summary>
	/// Takes a text pointer and an int offset and returns a text pointer.
	/// </summary>
	[DllImport("", EntryPoint = "", SetLastError = true, CallingConvention = CallingConvention.Cdecl)]
	[MethodImpl(MethodImplOptions.Unmanaged)]
	[SuppressUnmanagedCodeSecurity]
	internal unsafe static extern sbyte* OffsetText(sbyte* p0, int p1);

	[DllImport("", EntryPoint = "", SetLastError = true, CallingConvention = CallingConvention.Cdecl)]
	[MethodImpl(MethodImplOptions.Unmanaged)]
	[SuppressUnmanagedCodeSecurity]
	internal unsafe static extern sbyte* XLS_ERR_ZIP_FILGETTIME_FAILED(TLSOwner* p0);

	/// <summary>
	/// The reverse shape of FileTimeToDosDateTime: two ushort words in and one _FILETIME out.
	/// </summary>
	[DllImport("", EntryPoint = "", SetLastError = true, CallingConvention = CallingConvention.Cdecl)]
	[MethodImpl(MethodImplOptions.Unmanaged)]
	[SuppressUnmanagedCodeSecurity]
	internal unsafe static extern int DosDateTimeToFileTime(ushort p0, ushort p1, _FILETIME* p2);

	[DllImport("", EntryPoint = "", SetLastError = true, CallingConvention = CallingConvention.Cdecl)]
	[MethodImpl(MethodImplOptions.Unmanaged)]
	[SuppressUnmanagedCodeSecurity]
	internal unsafe static extern sbyte* XLS_INFO_READONLY(TLSOwner* p0);

	/// <summary>
	/// Returns a uint process id.
	/// </summary>
	[DllImport("", EntryPoint = "", SetLastError = true, CallingConvention = CallingConvention.Cdecl)]
	[MethodImpl(MethodImplOptions.Unmanaged)]
	[SuppressUnmanagedCodeSecurity]
	internal static extern uint GetCurrentProcessId();

	/// <summary>
	/// Takes the void* that malloc returns.
	/// </summary>
	[DllImport("", EntryPoint = "", SetLastError = true, CallingConvention = CallingConvention.Cdecl)]
	[MethodImpl(MethodImplOptions.Unmanaged)]
	[SuppressUnmanagedCodeSecurity]
	internal unsafe static extern void free(void* p0);

	[DllImport("", EntryPoint = "", SetLastError = true, CallingConvention = CallingConvention.Cdecl)]
	[MethodImpl(MethodImplOptions.Unmanaged)]
	[SuppressUnmanagedCodeSecurity]
	internal unsafe static extern sbyte* XLS_ERR_TARGET_FOLDER(TLSOwner* p0);

	/// <summary>
	/// This call and LocalFileTimeToFileTime take source then destination, both _FILETIME pointers.
	/// </summary>
	[DllImport("", EntryPoint = "", SetLastError = true, CallingConvention = CallingConvention.Cdecl)]
	[MethodImpl(MethodImplOptions.Unmanaged)]
	[SuppressUnmanagedCodeSecurity]
	internal unsafe static extern int FileTimeToLocalFileTime(_FILETIME* p0, _FILETIME* p1);

	[DllImport("", EntryPoint = "", SetLastError = true, CallingConvention = CallingConvention.Cdecl)]
	[MethodImpl(MethodImplOptions.Unmanaged)]
	[SuppressUnmanagedCodeSecurity]
	internal unsafe static extern sbyte* XLS_ERR_CREATEDIR_FAILED(TLSOwner* p0);

	[DllImport("", EntryPoint = "", SetLastError = true, CallingConvention = CallingConvention.Cdecl)]
	[MethodImpl(MethodImplOptions.Unmanaged)]
	[SuppressUnmanagedCodeSecurity]
	internal unsafe static extern sbyte* XLS_ERROR_ENTRYPOINT(TLSOwner* p0);

	[DllImport("", EntryPoint = "", SetLastError = true, CallingConvention = CallingConvention.Cdecl)]
	[MethodImpl(MethodImplOptions.Unmanaged)]
	[SuppressUnmanagedCodeSecurity]
	internal unsafe static extern sbyte* XLS_ERR_DEL_FILE_FAILED(TLSOwner* p0);

	/// <summary>
	/// Takes element size p1 and count p2, both 64-bit, and returns a 64-bit count of elements
	/// written to the _iobuf from fopen.
	/// </summary>
	[DllImport("", EntryPoint = "", SetLastError = true, CallingConvention = CallingConvention.Cdecl)]
	[MethodImpl(MethodImplOptions.Unmanaged)]
	[SuppressUnmanagedCodeSecurity]
	internal unsafe static extern ulong fwrite(void* p0, ulong p1, ulong p2, _iobuf* p3);

	/// <summary>
	/// The three bools are each one byte, and p4 is text.
	/// </summary>
	[DllImport("", EntryPoint = "", SetLastError = true, CallingConvention = CallingConvention.Cdecl)]
	[MethodImpl(MethodImplOptions.Unmanaged)]
	[SuppressUnmanagedCodeSecurity]
	[return: MarshalAs(UnmanagedType.U1)]
	internal unsafe static extern bool ShowOwnerDialog(TLSOwner* p0, HWND__* p1, [MarshalAs(UnmanagedType.U1)] bool p2, [MarshalAs(UnmanagedType.U1)] bool p3, sbyte* p4);

	[DllImport("", EntryPoint = "", SetLastError = true, CallingConvention = CallingConvention.Cdecl)]
	[MethodImpl(MethodImplOptions.Unmanaged)]
	[SuppressUnmanagedCodeSecurity]
	internal unsafe static extern sbyte* XLS_ERR_READ_FILE_FAILED(TLSOwner* p0);

	[DllImport("", EntryPoint = "", SetLastError = true, CallingConvention = CallingConvention.Cdecl)]
	[MethodImpl(MethodImplOptions.Unmanaged)]
	[SuppressUnmanagedCodeSecurity]
	internal unsafe static extern sbyte* XLS_ERR_UNZIP_FILE_FAILED(TLSOwner* p0);

	/// <summary>
	/// The reverse of FileTimeToLocalFileTime, with the same argument order.
	/// </summary>
	[DllImport("", EntryPoint = "", SetLastError = true, CallingConvention = CallingConvention.Cdecl)]
	[MethodImpl(MethodImplOptions.Unmanaged)]
	[SuppressUnmanagedCodeSecurity]
	internal unsafe static extern int LocalFileTimeToFileTime(_FILETIME* p0, _FILETIME* p1);

	/// <summary>
	/// Takes a TLSOwner plus eight arguments whose order follows CreateFile-style calls, and
	/// returns an opaque handle.
	/// </summary>
	[DllImport("", EntryPoint = "", SetLastError = true, CallingConvention = CallingConvention.Cdecl)]
	[MethodImpl(MethodImplOptions.Unmanaged)]
	[SuppressUnmanagedCodeSecurity]
	internal unsafe static extern void* CreateFileHandle(TLSOwner* p0, sbyte* p1, uint p2, uint p3, _SECURITY_ATTRIBUTES* p4, uint p5, uint p6, void* p7);

	/// <summary>
	/// Takes a TLSFile and an 8-bit path and reports through a one-byte bool.
	/// </summary>
	[DllImport("", EntryPoint = "", SetLastError = true, CallingConvention = CallingConvention.Cdecl)]
	[MethodImpl(MethodImplOptions.Unmanaged)]
	[SuppressUnmanagedCodeSecurity]
	[return: MarshalAs(UnmanagedType.U1)]
	internal unsafe static extern bool CreateDirectoryPath(TLSFile* p0, sbyte* p1);

	/// <summary>
	/// The TLSOwner counterpart of SetFileAttribute, with the same trailing arguments.
	/// </summary>
	[DllImport("", EntryPoint = "", SetLastError = true, CallingConvention = CallingConvention.Cdecl)]
	[MethodImpl(MethodImplOptions.Unmanaged)]
	[SuppressUnmanagedCodeSecurity]
	[return: MarshalAs(UnmanagedType.U1)]
	internal unsafe static extern bool SetOwnerFileAttribute(TLSOwner* p0, sbyte* p1, uint p2, [MarshalAs(UnmanagedType.U1)] bool p3);

	/// <summary>
	/// The TLSFile overload of FileExists; C# picks it when the first argument is a TLSFile*.
	/// </summary>
	[DllImport("", EntryPoint = "", SetLastError = true, CallingConvention = CallingConvention.Cdecl)]
	[MethodImpl(MethodImplOptions.Unmanaged)]
	[SuppressUnmanagedCodeSecurity]
	[return: MarshalAs(UnmanagedType.U1)]
	internal unsafe static extern bool FileExists(TLSFile* p0, sbyte* p1);

	/// <summary>
	/// Takes source then destination paths.
	/// </summary>
	[DllImport("", EntryPoint = "", SetLastError = true, CallingConvention = CallingConvention.Cdecl)]
	[MethodImpl(MethodImplOptions.Unmanaged)]
	[SuppressUnmanagedCodeSecurity]
	[return: MarshalAs(UnmanagedType.U1)]
	internal unsafe static extern bool CopyFileTo(TLSFile* p0, sbyte* p1, sbyte* p2);

	/// <summary>
	/// The TLSFile overload of RemoveDirectoryPath, selected by pointer type, with a one-byte bool.
	/// </summary>
	[DllImport("", EntryPoint = "", SetLastError = true, CallingConvention = CallingConvention.Cdecl)]
	[MethodImpl(MethodImplOptions.Unmanaged)]
	[SuppressUnmanagedCodeSecurity]
	[return: MarshalAs(UnmanagedType.U1)]
	internal unsafe static extern bool RemoveDirectoryPath(TLSFile* p0, sbyte* p1, [MarshalAs(UnmanagedType.U1)] bool p2);

	/// <summary>
	/// The three-argument GetFileLength overload for TLSFile, with a 64-bit result.
	/// </summary>
	[DllImport("", EntryPoint = "", SetLastError = true, CallingConvention = CallingConvention.Cdecl)]
	[MethodImpl(MethodImplOptions.Unmanaged)]
	[SuppressUnmanagedCodeSecurity]
	internal unsafe static extern ulong GetFileLength(TLSFile* p0, sbyte* p1, void* p2);

	/// <summary>
	/// The caller's TLSFilAttr struct receives the attributes.
	/// </summary>
	[DllImport("", EntryPoint = "", SetLastError = true, CallingConvention = CallingConvention.Cdecl)]
	[MethodImpl(MethodImplOptions.Unmanaged)]
	[SuppressUnmanagedCodeSecurity]
	[return: MarshalAs(UnmanagedType.U1)]
	internal unsafe static extern bool GetFileInfo(TLSFile* p0, sbyte* p1, TLSFilAttr* p2);

	[DllImport("", EntryPoint = "", SetLastError = true, CallingConvention = CallingConvention.Cdecl)]
	[MethodImpl(MethodImplOptions.Unmanaged)]
	[SuppressUnmanagedCodeSecurity]
	[return: MarshalAs(UnmanagedType.U1)]
	internal unsafe static extern bool CheckOwnerText2(TLSOwner* p0, sbyte* p1);

	/// <summary>
	/// Takes both a TLSFile and a TLSOwner, then a path and a one-byte bool.
	/// </summary>
	[DllImport("", EntryPoint = "", SetLastError = true, CallingConvention = CallingConvention.Cdecl)]
	[MethodImpl(MethodImplOptions.Unmanaged)]
	[SuppressUnmanagedCodeSecurity]
	[return: MarshalAs(UnmanagedType.U1)]
	internal unsafe static extern bool CheckFileAccess(TLSFile* p0, TLSOwner* p1, sbyte* p2, [MarshalAs(UnmanagedType.U1)] bool p3);

	/// <summary>
	/// Takes three one-byte bools after the path.
	/// </summary>
	[DllImport("", EntryPoint = "", SetLastError = true, CallingConvention = CallingConvention.Cdecl)]
	[MethodImpl(MethodImplOptions.Unmanaged)]
	[SuppressUnmanagedCodeSecurity]
	[return: MarshalAs(UnmanagedType.U1)]
	internal unsafe static extern bool OpenFileLocation(TLSOwner* p0, sbyte* p1, [MarshalAs(UnmanagedType.U1)] bool p2, [MarshalAs(UnmanagedType.U1)] bool p3, [MarshalAs(UnmanagedType.U1)] bool p4);

	/// <summary>
	/// The eleven arguments are fixed by the native order. The bool* p8 is a one-byte output, and
	/// each other bool is sent as one byte.
	/// </summary>
	[DllImport("", EntryPoint = "", SetLastError = true, CallingConvention = CallingConvention.Cdecl)]
	[MethodImpl(MethodImplOptions.Unmanaged)]
	[SuppressUnmanagedCodeSecurity]
	[return: MarshalAs(UnmanagedType.U1)]
	internal unsafe static extern bool ShellRunProgram(TShellAPI* p0, HWND__* p1, sbyte* p2, sbyte* p3, sbyte* p4, [MarshalAs(UnmanagedType.U1)] bool p5, [MarshalAs(UnmanagedType.U1)] bool p6, [MarshalAs(UnmanagedType.U1)] bool p7, bool* p8, sbyte* p9, [MarshalAs(UnmanagedType.U1)] bool p10);

	/// <summary>
	/// Takes an int and returns an int.
	/// </summary>
	[DllImport("", EntryPoint = "", SetLastError = true, CallingConvention = CallingConvention.Cdecl)]
	[MethodImpl(MethodImplOptions.Unmanaged)]
	[SuppressUnmanagedCodeSecurity]
	internal static extern int FLS_GetRandom(int p0);

	/// <summary>
	/// Takes the void* search handle that FindFirstFileA returns.
	/// </summary>
	[DllImport("", EntryPoint = "", SetLastError = true, CallingConvention = CallingConvention.Cdecl)]
	[MethodImpl(MethodImplOptions.Unmanaged)]
	[SuppressUnmanagedCodeSecurity]
	internal unsafe static extern int FindClose(void* p0);

	[DllImport("", EntryPoint = "", SetLastError = true, CallingConvention = CallingConvention.Cdecl)]
	[MethodImpl(MethodImplOptions.Unmanaged)]
	[SuppressUnmanagedCodeSecurity]
	internal unsafe static extern int __stricmp(sbyte* p0, sbyte* p1);

	/// <summary>
	/// Takes a thread handle and an int priority.
	/// </summary>
	[DllImport("", EntryPoint = "", SetLastError = true, CallingConvention = CallingConvention.Cdecl)]
	[MethodImpl(MethodImplOptions.Unmanaged)]
	[SuppressUnmanagedCodeSecurity]
	internal unsafe static extern int SetThreadPriority(void* p0, int p1);

	/// <summary>
	/// Takes the _iobuf from fopen and returns an int result.
	/// </summary>
	[DllImport("", EntryPoint = "", SetLastError = true, CallingConvention = CallingConvention.Cdecl)]
	[MethodImpl(MethodImplOptions.Unmanaged)]
	[SuppressUnmanagedCodeSecurity]
	internal unsafe static extern int fclose(_iobuf* p0);

	/// <summary>
	/// Takes up to three _FILETIME values to apply to the handle.
	/// </summary>
	[DllImport("", EntryPoint = "", SetLastError = true, CallingConvention = CallingConvention.Cdecl)]
	[MethodImpl(MethodImplOptions.Unmanaged)]
	[SuppressUnmanagedCodeSecurity]
	internal unsafe static extern int SetFileTime(void* p0, _FILETIME* p1, _FILETIME* p2, _FILETIME* p3);

	/// <summary>
	/// Takes 8-bit path and mode texts and returns the _iobuf that fwrite and fclose take.
	/// </summary>
	[DllImport("", EntryPoint = "", SetLastError = true, CallingConvention = CallingConvention.Cdecl)]
	[MethodImpl(MethodImplOptions.Unmanaged)]
	[SuppressUnmanagedCodeSecurity]
	internal unsafe static extern _iobuf* fopen(sbyte* p0, sbyte* p1);

	[DllImport("", EntryPoint = "", SetLastError = true, CallingConvention = CallingConvention.Cdecl)]
	[MethodImpl(MethodImplOptions.Unmanaged)]
	[SuppressUnmanagedCodeSecurity]
	[return: MarshalAs(UnmanagedType.U1)]
	internal unsafe static extern bool CheckText2(sbyte* p0);

	[DllImport("", EntryPoint = "", SetLastError = true, CallingConvention = CallingConvention.Cdecl)]
	[MethodImpl(MethodImplOptions.Unmanaged)]
	[SuppressUnmanagedCodeSecurity]
	[return: MarshalAs(UnmanagedType.U1)]
	internal unsafe static extern bool CheckText3(sbyte* p0);

	/// <summary>
	/// Writes a one-byte answer through p2 and sends p3 as one byte.
	/// </summary>
	[DllImport("", EntryPoint = "", SetLastError = true, CallingConvention = CallingConvention.Cdecl)]
	[MethodImpl(MethodImplOptions.Unmanaged)]
	[SuppressUnmanagedCodeSecurity]
	[return: MarshalAs(UnmanagedType.U1)]
	internal unsafe static extern bool WaitForOwnerHandle(TLSOwner* p0, void* p1, bool* p2, [MarshalAs(UnmanagedType.U1)] bool p3);

	/// <summary>
	/// Takes two one-byte bools after the path.
	/// </summary>
	[DllImport("", EntryPoint = "", SetLastError = true, CallingConvention = CallingConvention.Cdecl)]
	[MethodImpl(MethodImplOptions.Unmanaged)]
	[SuppressUnmanagedCodeSecurity]
	[return: MarshalAs(UnmanagedType.U1)]
	internal unsafe static extern bool OpenOwnerPath(TLSOwner* p0, sbyte* p1, [MarshalAs(UnmanagedType.U1)] bool p2, [MarshalAs(UnmanagedType.U1)] bool p3);

	/// <summary>
	/// The void** p5 lets the callee hand back a handle, while the surrounding one-byte bools and
	/// uint shape the call.
	/// </summary>
	[DllImport("", EntryPoint = "", SetLastError = true, CallingConvention = CallingConvention.Cdecl)]
	[MethodImpl(MethodImplOptions.Unmanaged)]
	[SuppressUnmanagedCodeSecurity]
	[return: MarshalAs(UnmanagedType.U1)]
	internal unsafe static extern bool StartToolsProcess(TLSTools* p0, sbyte* p1, [MarshalAs(UnmanagedType.U1)] bool p2, uint p3, sbyte* p4, void** p5, [MarshalAs(UnmanagedType.U1)] bool p6, [MarshalAs(UnmanagedType.U1)] bool p7);

	[DllImport("", EntryPoint = "", SetLastError = true, CallingConvention = CallingConvention.Cdecl)]
	[MethodImpl(MethodImplOptions.Unmanaged)]
	[SuppressUnmanagedCodeSecurity]
	internal unsafe static extern sbyte* XLS_ERR_CLOSE_FILE_FAILED(TLSOwner* p0);

	/// <summary>
	/// Fills the caller's _WIN32_FIND_DATAA and returns the handle that FindClose takes.
	/// </summary>
	[DllImport("", EntryPoint = "", SetLastError = true, CallingConvention = CallingConvention.Cdecl)]
	[MethodImpl(MethodImplOptions.Unmanaged)]
	[SuppressUnmanagedCodeSecurity]
	internal unsafe static extern void* FindFirstFileA(sbyte* p0, _WIN32_FIND_DATAA* p1);

	[DllImport("", EntryPoint = "", SetLastError = true, CallingConvention = CallingConvention.Cdecl)]
	[MethodImpl(MethodImplOptions.Unmanaged)]
	[SuppressUnmanagedCodeSecurity]
	internal unsafe static extern sbyte* XLS_ERR_ADD_FILE_FAILED(TLSOwner* p0);

	/// <summary>
	/// Takes two _FILETIME pointers and returns a signed int that orders them.
	/// </summary>
	[DllImport("", EntryPoint = "", SetLastError = true, CallingConvention = CallingConvention.Cdecl)]
	[MethodImpl(MethodImplOptions.Unmanaged)]
	[SuppressUnmanagedCodeSecurity]
	internal unsafe static extern int CompareFileTime(_FILETIME* p0, _FILETIME* p1);

	/// <summary>
	/// The TDirWalk p1 is passed by value, so the native side receives a copy of it, not a
	/// reference.
	/// </summary>
	[DllImport("", EntryPoint = "", SetLastError = true, CallingConvention = CallingConvention.Cdecl)]
	[MethodImpl(MethodImplOptions.Unmanaged)]
	[SuppressUnmanagedCodeSecurity]
	[return: MarshalAs(UnmanagedType.U1)]
	internal unsafe static extern bool WalkDirectory(TLSDirX* p0, TDirWalk p1, [MarshalAs(UnmanagedType.U1)] bool p2);

	/// <summary>
	/// Stops tracking the notify thread whose id is in *p1, waits for it to end, and zeroes the id.
	/// It returns false only when p1 is null or already holds 0. An id that is not registered is
	/// still zeroed, and the call still returns true.
	/// </summary>
	[DllImport("", EntryPoint = "", SetLastError = true, CallingConvention = CallingConvention.Cdecl)]
	[SuppressUnmanagedCodeSecurity]
	[return: MarshalAs(UnmanagedType.U1)]
	internal unsafe static bool DoCloseLSNotifyThread(TLSOwner* p0, uint* p1)
	{
		// A zero id stands for no thread, so there is nothing to close and the caller's slot stays
		// as it is.
		if ((p1 == null) || (*p1 == 0))
		{
			return false;
		}
		Thread thread;
		// The lock covers only the map lookup and the removal, so two callers with the same id
		// cannot both remove it: the second finds nothing and skips the join.
		lock (NotifyThreads)
		{
			// TryGetValue sets thread to null on a miss, which the later null check relies on.
			if (NotifyThreads.TryGetValue(*p1, out thread))
			{
				NotifyThreads.Remove(*p1);
			}
		}
		// Joining outside the lock keeps other callers free to use NotifyThreads while this one
		// waits. If the exiting thread itself takes that lock, joining inside it could block both
		// threads for good.
		if (thread != null)
		{
			// Join blocks until the thread ends with no timeout. A call made from the thread being
			// closed therefore never returns.
			thread.Join();
		}
		*p1 = 0;
		// The id is cleared before returning true, so a second call with the same slot sees 0 and
		// returns false.
		return true;
	}

	/// <summary>
	/// The numbered ProcessOwnerHandle functions take an owner and an opaque handle, and they
	/// differ only in their trailing arguments.
	/// </summary>
	[DllImport("", EntryPoint = "", SetLastError = true, CallingConvention = CallingConvention.Cdecl)]
	[MethodImpl(MethodImplOptions.Unmanaged)]
	[SuppressUnmanagedCodeSecurity]
	[return: MarshalAs(UnmanagedType.U1)]
	internal unsafe static extern bool ProcessOwnerHandle1(TLSOwner* p0, void* p1, sbyte* p2, [MarshalAs(UnmanagedType.U1)] bool p3);

	[DllImport("", EntryPoint = "", SetLastError = true, CallingConvention = CallingConvention.Cdecl)]
	[MethodImpl(MethodImplOptions.Unmanaged)]
	[SuppressUnmanagedCodeSecurity]
	[return: MarshalAs(UnmanagedType.U1)]
	internal unsafe static extern bool ProcessOwnerHandle2(TLSOwner* p0, void* p1, sbyte* p2);

	[DllImport("", EntryPoint = "", SetLastError = true, CallingConvention = CallingConvention.Cdecl)]
	[MethodImpl(MethodImplOptions.Unmanaged)]
	[SuppressUnmanagedCodeSecurity]
	[return: MarshalAs(UnmanagedType.U1)]
	internal unsafe static extern bool ProcessOwnerHandle3(TLSOwner* p0, void* p1);

	/// <summary>
	/// Takes source and destination paths and a one-byte bool.
	/// </summary>
	[DllImport("", EntryPoint = "", SetLastError = true, CallingConvention = CallingConvention.Cdecl)]
	[MethodImpl(MethodImplOptions.Unmanaged)]
	[SuppressUnmanagedCodeSecurity]
	[return: MarshalAs(UnmanagedType.U1)]
	internal unsafe static extern bool CopyOwnerPath(TLSOwner* p0, sbyte* p1, sbyte* p2, [MarshalAs(UnmanagedType.U1)] bool p3);

	/// <summary>
	/// Looks up the key TXT_FACEBOOKLINK. A key absent from ExecutionLock.lng is left to OwnerText
	/// to handle, not this function.
	/// </summary>
	[DllImport("", EntryPoint = "", SetLastError = true, CallingConvention = CallingConvention.Cdecl)]
	[SuppressUnmanagedCodeSecurity]
	internal unsafe static sbyte* XLS_TXT_FACEBOOKLINK(TLSOwner* p0)
	{
		return OwnerText(p0, "TXT_FACEBOOKLINK");
	}

	/// <summary>
	/// WPARAM and LPARAM travel as 64-bit ulong and long, so handles and pointers fit without
	/// truncation in a 64-bit process.
	/// </summary>
	[DllImport("", EntryPoint = "", SetLastError = true, CallingConvention = CallingConvention.Cdecl)]
	[MethodImpl(MethodImplOptions.Unmanaged)]
	[SuppressUnmanagedCodeSecurity]
	internal unsafe static extern int PostMessageW(HWND__* p0, uint p1, ulong p2, long p3);

	/// <summary>
	/// The caller's tagRECT struct receives the window rectangle.
	/// </summary>
	[DllImport("", EntryPoint = "", SetLastError = true, CallingConvention = CallingConvention.Cdecl)]
	[MethodImpl(MethodImplOptions.Unmanaged)]
	[SuppressUnmanagedCodeSecurity]
	internal unsafe static extern int GetWindowRect(HWND__* p0, tagRECT* p1);

	[DllImport("", EntryPoint = "", SetLastError = true, CallingConvention = CallingConvention.Cdecl)]
	[MethodImpl(MethodImplOptions.Unmanaged)]
	[SuppressUnmanagedCodeSecurity]
	[return: MarshalAs(UnmanagedType.U1)]
	internal unsafe static extern bool ProcessOwnerHandle4(TLSOwner* p0, void* p1, [MarshalAs(UnmanagedType.U1)] bool p2);

	/// <summary>
	/// Takes a TZenritorTools from CreateTools and a one-byte bool.
	/// </summary>
	[DllImport("", EntryPoint = "", SetLastError = true, CallingConvention = CallingConvention.Cdecl)]
	[MethodImpl(MethodImplOptions.Unmanaged)]
	[SuppressUnmanagedCodeSecurity]
	[return: MarshalAs(UnmanagedType.U1)]
	internal unsafe static extern bool SetupToolsMode(TZenritorTools* p0, [MarshalAs(UnmanagedType.U1)] bool p1);

	/// <summary>
	/// Returns a TLSLog for an owner. LS_TRACE_CLOSE takes the owner, not the returned log.
	/// </summary>
	[DllImport("", EntryPoint = "", SetLastError = true, CallingConvention = CallingConvention.Cdecl)]
	[MethodImpl(MethodImplOptions.Unmanaged)]
	[SuppressUnmanagedCodeSecurity]
	internal unsafe static extern TLSLog* LS_TRACE_INIT(TLSOwner* p0, void* p1, int p2, sbyte* p3, [MarshalAs(UnmanagedType.U1)] bool p4);

	/// <summary>
	/// Appends p2 to p0, where p1 is p0's total capacity in bytes as a 64-bit value.
	/// </summary>
	[DllImport("", EntryPoint = "", SetLastError = true, CallingConvention = CallingConvention.Cdecl)]
	[MethodImpl(MethodImplOptions.Unmanaged)]
	[SuppressUnmanagedCodeSecurity]
	internal unsafe static extern int strcat_s(sbyte* p0, ulong p1, sbyte* p2);

	/// <summary>
	/// Looks up the key BTN_RESTORE.
	/// </summary>
	[DllImport("", EntryPoint = "", SetLastError = true, CallingConvention = CallingConvention.Cdecl)]
	[SuppressUnmanagedCodeSecurity]
	internal unsafe static sbyte* XLS_BTN_RESTORE(TLSOwner* p0)
	{
		return OwnerText(p0, "BTN_RESTORE");
	}

	/// <summary>
	/// Looks up the key TXT_ENTFERNT.
	/// </summary>
	[DllImport("", EntryPoint = "", SetLastError = true, CallingConvention = CallingConvention.Cdecl)]
	[SuppressUnmanagedCodeSecurity]
	internal unsafe static sbyte* XLS_TXT_ENTFERNT(TLSOwner* p0)
	{
		return OwnerText(p0, "TXT_ENTFERNT");
	}

	/// <summary>
	/// The HKEY__* root comes after the path text here, unlike in the TLSReg functions.
	/// </summary>
	[DllImport("", EntryPoint = "", SetLastError = true, CallingConvention = CallingConvention.Cdecl)]
	[MethodImpl(MethodImplOptions.Unmanaged)]
	[SuppressUnmanagedCodeSecurity]
	[return: MarshalAs(UnmanagedType.U1)]
	internal unsafe static extern bool CheckRegistryEntry(TLSOwner* p0, sbyte* p1, HKEY__* p2, [MarshalAs(UnmanagedType.U1)] bool p3);

	[DllImport("", EntryPoint = "", SetLastError = true, CallingConvention = CallingConvention.Cdecl)]
	[MethodImpl(MethodImplOptions.Unmanaged)]
	[SuppressUnmanagedCodeSecurity]
	internal unsafe static extern sbyte* XLS_BTN_SCHLIESSEN(TLSOwner* p0);

	/// <summary>
	/// Looks up the key MAIL_Support and does not read p1, so every p1 gives the same text.
	/// </summary>
	[DllImport("", EntryPoint = "", SetLastError = true, CallingConvention = CallingConvention.Cdecl)]
	[SuppressUnmanagedCodeSecurity]
	internal unsafe static sbyte* XLS_MAIL_Support(TLSOwner* p0, sbyte* p1)
	{
		return OwnerText(p0, "MAIL_Support");
	}

	/// <summary>
	/// Shows or hides a WinForms form by handle and returns 1 if it was visible before the call and
	/// 0 if it was not. A handle that is not a form in this process gives 0 and changes nothing.
	/// </summary>
	[DllImport("", EntryPoint = "", SetLastError = true, CallingConvention = CallingConvention.Cdecl)]
	[SuppressUnmanagedCodeSecurity]
	internal unsafe static int ShowWindow(HWND__* p0, int p1)
	{
		// Control.FromHandle returns null for a handle that belongs to no control in this process,
		// and the as cast also gives null when the control is not a Form.
		Form form = Control.FromHandle((IntPtr)p0) as Form;
		if (form == null)
		{
			return 0;
		}
		// The visibility is captured before any change, so the result reports the old state. A
		// hidden form shown with p1 = 5 returns 0.
		int iWasVisible = form.Visible ? 1 : 0;
		// Only 0 hides the form; every other value, negative ones included, shows it.
		if (p1 == 0)
		{
			form.Hide();
		}
		else
		{
			// Restoring the Normal state before Show brings a minimized or maximized form back to
			// its normal size and position.
			form.WindowState = FormWindowState.Normal;
			form.Show();
		}
		return iWasVisible;
	}

	[DllImport("", EntryPoint = "", SetLastError = true, CallingConvention = CallingConvention.Cdecl)]
	[MethodImpl(MethodImplOptions.Unmanaged)]
	[SuppressUnmanagedCodeSecurity]
	internal unsafe static extern sbyte* XLS_BTN_SUPPORT(TLSOwner* p0);

	/// <summary>
	/// Looks up the key TXT_TWITTERLINK.
	/// </summary>
	[DllImport("", EntryPoint = "", SetLastError = true, CallingConvention = CallingConvention.Cdecl)]
	[SuppressUnmanagedCodeSecurity]
	internal unsafe static sbyte* XLS_TXT_TWITTERLINK(TLSOwner* p0)
	{
		return OwnerText(p0, "TXT_TWITTERLINK");
	}

	/// <summary>
	/// Shows a Yes/No question box with p3 as the text and p2 as the caption, and returns true only
	/// when Yes is clicked. No other argument is read, and no owner window is passed, so the box is
	/// not tied to p1.
	/// </summary>
	[DllImport("", EntryPoint = "", SetLastError = true, CallingConvention = CallingConvention.Cdecl)]
	[SuppressUnmanagedCodeSecurity]
	[return: MarshalAs(UnmanagedType.U1)]
	internal unsafe static bool ShowErrorDialog(TLSOwner* p0, HWND__* p1, sbyte* p2, sbyte* p3, sbyte* p4, sbyte* p5, sbyte* p6, bool* p7, sbyte* p8, sbyte* p9, TLSErrorInf* p10)
	{
		return MessageBox.Show(AnsiText(p3), AnsiText(p2), MessageBoxButtons.YesNo, MessageBoxIcon.Question) == DialogResult.Yes;
	}

	[DllImport("", EntryPoint = "", SetLastError = true, CallingConvention = CallingConvention.Cdecl)]
	[MethodImpl(MethodImplOptions.Unmanaged)]
	[SuppressUnmanagedCodeSecurity]
	internal unsafe static extern sbyte* XLS_BTN_HELP(TLSOwner* p0);

	/// <summary>
	/// The int p2 is the capacity of the caller's buffer p1, and the int result is a length.
	/// </summary>
	[DllImport("", EntryPoint = "", SetLastError = true, CallingConvention = CallingConvention.Cdecl)]
	[MethodImpl(MethodImplOptions.Unmanaged)]
	[SuppressUnmanagedCodeSecurity]
	internal unsafe static extern int GetWindowTextA(HWND__* p0, sbyte* p1, int p2);

	/// <summary>
	/// Looks up the key TXT_DEAKTIVIERT.
	/// </summary>
	[DllImport("", EntryPoint = "", SetLastError = true, CallingConvention = CallingConvention.Cdecl)]
	[SuppressUnmanagedCodeSecurity]
	internal unsafe static sbyte* XLS_TXT_DEAKTIVIERT(TLSOwner* p0)
	{
		return OwnerText(p0, "TXT_DEAKTIVIERT");
	}

	/// <summary>
	/// Takes two text arguments besides the owner and returns text.
	/// </summary>
	[DllImport("", EntryPoint = "", SetLastError = true, CallingConvention = CallingConvention.Cdecl)]
	[MethodImpl(MethodImplOptions.Unmanaged)]
	[SuppressUnmanagedCodeSecurity]
	internal unsafe static extern sbyte* XLS_PROGRAM_ORDERNO(TLSOwner* p0, sbyte* p1, sbyte* p2);

	/// <summary>
	/// Writes a one-byte flag through p1 and returns a uint.
	/// </summary>
	[DllImport("", EntryPoint = "", SetLastError = true, CallingConvention = CallingConvention.Cdecl)]
	[MethodImpl(MethodImplOptions.Unmanaged)]
	[SuppressUnmanagedCodeSecurity]
	internal unsafe static extern uint GetRegistryMode(TLSOwner* p0, bool* p1, HKEY__* p2);

	/// <summary>
	/// Takes the buffer p3, its size p4 and the root p5, with a one-byte answer written through p1.
	/// </summary>
	[DllImport("", EntryPoint = "", SetLastError = true, CallingConvention = CallingConvention.Cdecl)]
	[MethodImpl(MethodImplOptions.Unmanaged)]
	[SuppressUnmanagedCodeSecurity]
	[return: MarshalAs(UnmanagedType.U1)]
	internal unsafe static extern bool ReadOwnerSetting(TLSOwner* p0, bool* p1, sbyte* p2, sbyte* p3, uint p4, HKEY__* p5);

	/// <summary>
	/// The write-side counterpart of ReadOwnerSetting. Its first bool goes in by value as one byte,
	/// where the read side takes it by pointer.
	/// </summary>
	[DllImport("", EntryPoint = "", SetLastError = true, CallingConvention = CallingConvention.Cdecl)]
	[MethodImpl(MethodImplOptions.Unmanaged)]
	[SuppressUnmanagedCodeSecurity]
	[return: MarshalAs(UnmanagedType.U1)]
	internal unsafe static extern bool WriteOwnerSetting(TLSOwner* p0, [MarshalAs(UnmanagedType.U1)] bool p1, sbyte* p2, sbyte* p3, uint p4, HKEY__* p5, [MarshalAs(UnmanagedType.U1)] bool p6);

	[DllImport("", EntryPoint = "", SetLastError = true, CallingConvention = CallingConvention.Cdecl)]
	[MethodImpl(MethodImplOptions.Unmanaged)]
	[SuppressUnmanagedCodeSecurity]
	[return: MarshalAs(UnmanagedType.U1)]
	internal unsafe static extern bool LoadOwnerConfig(TLSOwner* p0, sbyte* p1, [MarshalAs(UnmanagedType.U1)] bool p2);

	/// <summary>
	/// Takes a caller array p1 of p2 tag_TLSLngFil entries and a one-byte bool.
	/// </summary>
	[DllImport("", EntryPoint = "", SetLastError = true, CallingConvention = CallingConvention.Cdecl)]
	[MethodImpl(MethodImplOptions.Unmanaged)]
	[SuppressUnmanagedCodeSecurity]
	[return: MarshalAs(UnmanagedType.U1)]
	internal unsafe static extern bool LoadLanguageList(TLSOwner* p0, tag_TLSLngFil* p1, uint p2, [MarshalAs(UnmanagedType.U1)] bool p3);

	[DllImport("", EntryPoint = "", SetLastError = true, CallingConvention = CallingConvention.Cdecl)]
	[MethodImpl(MethodImplOptions.Unmanaged)]
	[SuppressUnmanagedCodeSecurity]
	[return: MarshalAs(UnmanagedType.U1)]
	internal unsafe static extern bool SetOwnerMode(TLSOwner* p0, [MarshalAs(UnmanagedType.U1)] bool p1);

	/// <summary>
	/// Takes a key text, a value text and a one-byte bool.
	/// </summary>
	[DllImport("", EntryPoint = "", SetLastError = true, CallingConvention = CallingConvention.Cdecl)]
	[MethodImpl(MethodImplOptions.Unmanaged)]
	[SuppressUnmanagedCodeSecurity]
	[return: MarshalAs(UnmanagedType.U1)]
	internal unsafe static extern bool SetOwnerText(TLSOwner* p0, sbyte* p1, sbyte* p2, [MarshalAs(UnmanagedType.U1)] bool p3);

	[DllImport("", EntryPoint = "", SetLastError = true, CallingConvention = CallingConvention.Cdecl)]
	[MethodImpl(MethodImplOptions.Unmanaged)]
	[SuppressUnmanagedCodeSecurity]
	[return: MarshalAs(UnmanagedType.U1)]
	internal unsafe static extern bool CheckOwnerText3(TLSOwner* p0, sbyte* p1);

	/// <summary>
	/// Takes the TUserConfigXML to fill, a path text and a one-byte bool.
	/// </summary>
	[DllImport("", EntryPoint = "", SetLastError = true, CallingConvention = CallingConvention.Cdecl)]
	[MethodImpl(MethodImplOptions.Unmanaged)]
	[SuppressUnmanagedCodeSecurity]
	[return: MarshalAs(UnmanagedType.U1)]
	internal unsafe static extern bool LoadUserConfig(TLSOwner* p0, TUserConfigXML* p1, sbyte* p2, [MarshalAs(UnmanagedType.U1)] bool p3);

	[DllImport("", EntryPoint = "", SetLastError = true, CallingConvention = CallingConvention.Cdecl)]
	[MethodImpl(MethodImplOptions.Unmanaged)]
	[SuppressUnmanagedCodeSecurity]
	[return: MarshalAs(UnmanagedType.U1)]
	internal unsafe static extern bool CheckOwnerState7(TLSOwner* p0);

	[DllImport("", EntryPoint = "", SetLastError = true, CallingConvention = CallingConvention.Cdecl)]
	[MethodImpl(MethodImplOptions.Unmanaged)]
	[SuppressUnmanagedCodeSecurity]
	[return: MarshalAs(UnmanagedType.U1)]
	internal unsafe static extern bool CheckOwnerState8(TLSOwner* p0);

	[DllImport("", EntryPoint = "", SetLastError = true, CallingConvention = CallingConvention.Cdecl)]
	[MethodImpl(MethodImplOptions.Unmanaged)]
	[SuppressUnmanagedCodeSecurity]
	[return: MarshalAs(UnmanagedType.U1)]
	internal unsafe static extern bool CheckOwnerState9(TLSOwner* p0);

	[DllImport("", EntryPoint = "", SetLastError = true, CallingConvention = CallingConvention.Cdecl)]
	[MethodImpl(MethodImplOptions.Unmanaged)]
	[SuppressUnmanagedCodeSecurity]
	[return: MarshalAs(UnmanagedType.U1)]
	internal unsafe static extern bool CheckOwnerState10(TLSOwner* p0);

	[DllImport("", EntryPoint = "", SetLastError = true, CallingConvention = CallingConvention.Cdecl)]
	[MethodImpl(MethodImplOptions.Unmanaged)]
	[SuppressUnmanagedCodeSecurity]
	[return: MarshalAs(UnmanagedType.U1)]
	internal unsafe static extern bool CheckOwnerState11(TLSOwner* p0);

	/// <summary>
	/// Stores five numbers as one comma-joined string value named by p1 under SettingsKey.
	/// Registry.SetValue creates the key when it is absent and writes the value as a string type.
	/// The call returns true whenever it returns at all, since a failed write surfaces as an
	/// exception.
	/// </summary>
	[DllImport("", EntryPoint = "", SetLastError = true, CallingConvention = CallingConvention.Cdecl)]
	[SuppressUnmanagedCodeSecurity]
	[return: MarshalAs(UnmanagedType.U1)]
	internal unsafe static bool WriteNumberSet(TLSOwner* p0, sbyte* p1, uint p2, uint p3, uint p4, uint p5, uint p6)
	{
		// string.Join boxes each uint and formats it, so 10, 20, 30, 40 and 50 become
		// "10,20,30,40,50", the exact form ReadNumberSet splits and parses.
		Microsoft.Win32.Registry.SetValue(SettingsKey, AnsiText(p1), string.Join(",", p2, p3, p4, p5, p6));
		return true;
	}

	/// <summary>
	/// Reads back a value written by WriteNumberSet and fills all five outputs, returning false
	/// when the value is missing or does not split into exactly five parts. On false, none of the
	/// outputs is touched.
	/// </summary>
	[DllImport("", EntryPoint = "", SetLastError = true, CallingConvention = CallingConvention.Cdecl)]
	[SuppressUnmanagedCodeSecurity]
	[return: MarshalAs(UnmanagedType.U1)]
	internal unsafe static bool ReadNumberSet(TLSOwner* p0, sbyte* p1, uint* p2, uint* p3, uint* p4, uint* p5, uint* p6)
	{
		// GetValue gives null when the key or value is missing, and the as cast turns a value
		// stored as another type into null as well, so both cases end in the empty array and
		// false.
		string sNumbers = Microsoft.Win32.Registry.GetValue(SettingsKey, AnsiText(p1), null) as string;
		string[] numbers = (sNumbers != null) ? sNumbers.Split(',') : new string[0];
		// "1,2,3" splits into three parts and returns false, while "1,2,3,4,5," splits into six
		// parts, the last empty, and also returns false.
		if (numbers.Length != 5)
		{
			return false;
		}
		*p2 = uint.Parse(numbers[0]);
		*p3 = uint.Parse(numbers[1]);
		*p4 = uint.Parse(numbers[2]);
		*p5 = uint.Parse(numbers[3]);
		*p6 = uint.Parse(numbers[4]);
		return true;
	}

	[DllImport("", EntryPoint = "", SetLastError = true, CallingConvention = CallingConvention.Cdecl)]
	[MethodImpl(MethodImplOptions.Unmanaged)]
	[SuppressUnmanagedCodeSecurity]
	internal unsafe static extern int SetWindowTextA(HWND__* p0, sbyte* p1);

	/// <summary>
	/// Looks up the key TXT_AKTIVIERT.
	/// </summary>
	[DllImport("", EntryPoint = "", SetLastError = true, CallingConvention = CallingConvention.Cdecl)]
	[SuppressUnmanagedCodeSecurity]
	internal unsafe static sbyte* XLS_TXT_AKTIVIERT(TLSOwner* p0)
	{
		return OwnerText(p0, "TXT_AKTIVIERT");
	}

	[DllImport("", EntryPoint = "", SetLastError = true, CallingConvention = CallingConvention.Cdecl)]
	[MethodImpl(MethodImplOptions.Unmanaged)]
	[SuppressUnmanagedCodeSecurity]
	internal unsafe static extern sbyte* XLS_BTN_NEWSLETTER(TLSOwner* p0);

	[DllImport("", EntryPoint = "", SetLastError = true, CallingConvention = CallingConvention.Cdecl)]
	[MethodImpl(MethodImplOptions.Unmanaged)]
	[SuppressUnmanagedCodeSecurity]
	internal unsafe static extern sbyte* XLS_INFO_PROCESS_DATA(TLSOwner* p0);

	/// <summary>
	/// Looks up the key PROGRAM_INFO_URL and does not read p1.
	/// </summary>
	[DllImport("", EntryPoint = "", SetLastError = true, CallingConvention = CallingConvention.Cdecl)]
	[SuppressUnmanagedCodeSecurity]
	internal unsafe static sbyte* XLS_PROGRAM_INFO_URL(TLSOwner* p0, sbyte* p1)
	{
		return OwnerText(p0, "PROGRAM_INFO_URL");
	}

	[DllImport("", EntryPoint = "", SetLastError = true, CallingConvention = CallingConvention.Cdecl)]
	[MethodImpl(MethodImplOptions.Unmanaged)]
	[SuppressUnmanagedCodeSecurity]
	internal unsafe static extern sbyte* XLS_BTN_ABOUT(TLSOwner* p0);

	/// <summary>
	/// Writes a one-byte flag through p2 and returns a TLSOwner pointer.
	/// </summary>
	[DllImport("", EntryPoint = "", SetLastError = true, CallingConvention = CallingConvention.Cdecl)]
	[MethodImpl(MethodImplOptions.Unmanaged)]
	[SuppressUnmanagedCodeSecurity]
	internal unsafe static extern TLSOwner* GetLSOwnerHandle(sbyte* p0, TLSOwner* p1, bool* p2, [MarshalAs(UnmanagedType.U1)] bool p3, sbyte* p4);

	[DllImport("", EntryPoint = "", SetLastError = true, CallingConvention = CallingConvention.Cdecl)]
	[MethodImpl(MethodImplOptions.Unmanaged)]
	[SuppressUnmanagedCodeSecurity]
	internal unsafe static extern sbyte* XLS_BTN_DSGVO(TLSOwner* p0);

	/// <summary>
	/// Takes an owner and a text, and its result is a one-byte bool.
	/// </summary>
	[DllImport("", EntryPoint = "", SetLastError = true, CallingConvention = CallingConvention.Cdecl)]
	[MethodImpl(MethodImplOptions.Unmanaged)]
	[SuppressUnmanagedCodeSecurity]
	[return: MarshalAs(UnmanagedType.U1)]
	internal unsafe static extern bool XLS_IsTrialOK(TLSOwner* p0, sbyte* p1);

	/// <summary>
	/// Looks up the key INFO_APPBLOCKER.
	/// </summary>
	[DllImport("", EntryPoint = "", SetLastError = true, CallingConvention = CallingConvention.Cdecl)]
	[SuppressUnmanagedCodeSecurity]
	internal unsafe static sbyte* XLS_INFO_APPBLOCKER(TLSOwner* p0)
	{
		return OwnerText(p0, "INFO_APPBLOCKER");
	}

	/// <summary>
	/// Records p1 as the owner's program window and, when p2 is true, activates it if it is a form
	/// in this process. It returns false only for a null owner.
	/// </summary>
	[DllImport("", EntryPoint = "", SetLastError = true, CallingConvention = CallingConvention.Cdecl)]
	[SuppressUnmanagedCodeSecurity]
	[return: MarshalAs(UnmanagedType.U1)]
	internal unsafe static bool AttachWindow(TLSOwner* p0, HWND__* p1, [MarshalAs(UnmanagedType.U1)] bool p2)
	{
		if (p0 == null)
		{
			return false;
		}
		// The handle is stored even when it is null or belongs to no form, so the owner always
		// keeps the last window handed in.
		p0->hWndProgram = p1;
		Form form = Control.FromHandle((IntPtr)p1) as Form;
		// Activation needs both the flag and a form found by Control.FromHandle, so a handle from
		// another process is stored but never activated.
		if (p2 && (form != null))
		{
			form.Activate();
		}
		return true;
	}

	/// <summary>
	/// Ignores both p1 and p2 and always returns false.
	/// </summary>
	[DllImport("", EntryPoint = "", SetLastError = true, CallingConvention = CallingConvention.Cdecl)]
	[SuppressUnmanagedCodeSecurity]
	[return: MarshalAs(UnmanagedType.U1)]
	internal unsafe static bool XLS_IsRegOK(TLSOwner* p0, sbyte* p1, [MarshalAs(UnmanagedType.U1)] bool p2)
	{
		// No key exists and no licence server answers, so no owner is ever registered.
		return false;
	}

	[DllImport("", EntryPoint = "", SetLastError = true, CallingConvention = CallingConvention.Cdecl)]
	[MethodImpl(MethodImplOptions.Unmanaged)]
	[SuppressUnmanagedCodeSecurity]
	internal unsafe static extern sbyte* XLS_INFO_APPBLOCKER_WARNING(TLSOwner* p0);

	[DllImport("", EntryPoint = "", SetLastError = true, CallingConvention = CallingConvention.Cdecl)]
	[MethodImpl(MethodImplOptions.Unmanaged)]
	[SuppressUnmanagedCodeSecurity]
	[return: MarshalAs(UnmanagedType.U1)]
	internal unsafe static extern bool ContainsChar(sbyte* p0, sbyte p1);

	/// <summary>
	/// Takes one text and returns a one-byte verdict.
	/// </summary>
	[DllImport("", EntryPoint = "", SetLastError = true, CallingConvention = CallingConvention.Cdecl)]
	[MethodImpl(MethodImplOptions.Unmanaged)]
	[SuppressUnmanagedCodeSecurity]
	[return: MarshalAs(UnmanagedType.U1)]
	internal unsafe static extern bool CheckText4(sbyte* p0);

	/// <summary>
	/// The tagMSG p0 is passed by value, so the native side gets a copy of the whole struct, and
	/// changes it makes are not seen by the caller.
	/// </summary>
	[DllImport("", EntryPoint = "", SetLastError = true, CallingConvention = CallingConvention.Cdecl)]
	[MethodImpl(MethodImplOptions.Unmanaged)]
	[SuppressUnmanagedCodeSecurity]
	[return: MarshalAs(UnmanagedType.U1)]
	internal unsafe static extern bool ProcessMessage(tagMSG p0, void** p1, uint* p2, uint* p3, [MarshalAs(UnmanagedType.U1)] bool p4);

	/// <summary>
	/// Takes a byte pointer with no length, so the size must be known from the data itself.
	/// </summary>
	[DllImport("", EntryPoint = "", SetLastError = true, CallingConvention = CallingConvention.Cdecl)]
	[MethodImpl(MethodImplOptions.Unmanaged)]
	[SuppressUnmanagedCodeSecurity]
	[return: MarshalAs(UnmanagedType.U1)]
	internal unsafe static extern bool CheckBuffer(byte* p0);

	/// <summary>
	/// Takes an owner and a text and returns a typed window handle.
	/// </summary>
	[DllImport("", EntryPoint = "", SetLastError = true, CallingConvention = CallingConvention.Cdecl)]
	[MethodImpl(MethodImplOptions.Unmanaged)]
	[SuppressUnmanagedCodeSecurity]
	internal unsafe static extern HWND__* FindOwnerWindow(TLSOwner* p0, sbyte* p1);

	[DllImport("", EntryPoint = "", SetLastError = true, CallingConvention = CallingConvention.Cdecl)]
	[MethodImpl(MethodImplOptions.Unmanaged)]
	[SuppressUnmanagedCodeSecurity]
	internal unsafe static extern sbyte* XLS_BTN_UNCRITICALMARKDEL(TLSOwner* p0);

	[DllImport("", EntryPoint = "", SetLastError = true, CallingConvention = CallingConvention.Cdecl)]
	[MethodImpl(MethodImplOptions.Unmanaged)]
	[SuppressUnmanagedCodeSecurity]
	internal unsafe static extern sbyte* XLS_BTN_UPDATEVIEW(TLSOwner* p0);

	[DllImport("", EntryPoint = "", SetLastError = true, CallingConvention = CallingConvention.Cdecl)]
	[MethodImpl(MethodImplOptions.Unmanaged)]
	[SuppressUnmanagedCodeSecurity]
	internal unsafe static extern sbyte* XLS_BTN_UNCRITICALMARK(TLSOwner* p0);

	/// <summary>
	/// Returns a typed window handle.
	/// </summary>
	[DllImport("", EntryPoint = "", SetLastError = true, CallingConvention = CallingConvention.Cdecl)]
	[MethodImpl(MethodImplOptions.Unmanaged)]
	[SuppressUnmanagedCodeSecurity]
	internal unsafe static extern HWND__* GetDesktopWindow();

	/// <summary>
	/// Looks up the key ASK_EXECUTE_AS_ADMIN.
	/// </summary>
	[DllImport("", EntryPoint = "", SetLastError = true, CallingConvention = CallingConvention.Cdecl)]
	[SuppressUnmanagedCodeSecurity]
	internal unsafe static sbyte* XLS_ASK_EXECUTE_AS_ADMIN(TLSOwner* p0)
	{
		return OwnerText(p0, "ASK_EXECUTE_AS_ADMIN");
	}

	/// <summary>
	/// Takes the owner that LS_TRACE_INIT was called with.
	/// </summary>
	[DllImport("", EntryPoint = "", SetLastError = true, CallingConvention = CallingConvention.Cdecl)]
	[MethodImpl(MethodImplOptions.Unmanaged)]
	[SuppressUnmanagedCodeSecurity]
	[return: MarshalAs(UnmanagedType.U1)]
	internal unsafe static extern bool LS_TRACE_CLOSE(TLSOwner* p0);

	/// <summary>
	/// Looks up the key TXT_NEWSLETTERLINK.
	/// </summary>
	[DllImport("", EntryPoint = "", SetLastError = true, CallingConvention = CallingConvention.Cdecl)]
	[SuppressUnmanagedCodeSecurity]
	internal unsafe static sbyte* XLS_TXT_NEWSLETTERLINK(TLSOwner* p0)
	{
		return OwnerText(p0, "TXT_NEWSLETTERLINK");
	}

	/// <summary>
	/// Looks up the key BTN_LIZENZ_NOW.
	/// </summary>
	[DllImport("", EntryPoint = "", SetLastError = true, CallingConvention = CallingConvention.Cdecl)]
	[SuppressUnmanagedCodeSecurity]
	internal unsafe static sbyte* XLS_BTN_LIZENZ_NOW(TLSOwner* p0)
	{
		return OwnerText(p0, "BTN_LIZENZ_NOW");
	}

	/// <summary>
	/// The caller's tagPOINT struct receives the cursor position.
	/// </summary>
	[DllImport("", EntryPoint = "", SetLastError = true, CallingConvention = CallingConvention.Cdecl)]
	[MethodImpl(MethodImplOptions.Unmanaged)]
	[SuppressUnmanagedCodeSecurity]
	internal unsafe static extern int GetCursorPos(tagPOINT* p0);

	[DllImport("", EntryPoint = "", SetLastError = true, CallingConvention = CallingConvention.Cdecl)]
	[MethodImpl(MethodImplOptions.Unmanaged)]
	[SuppressUnmanagedCodeSecurity]
	internal unsafe static extern sbyte* XLS_BTN_CHECKUPDATE(TLSOwner* p0);

	[DllImport("", EntryPoint = "", SetLastError = true, CallingConvention = CallingConvention.Cdecl)]
	[MethodImpl(MethodImplOptions.Unmanaged)]
	[SuppressUnmanagedCodeSecurity]
	internal unsafe static extern sbyte* XLS_ASK_SYSTEMREBOOT(TLSOwner* p0);

	/// <summary>
	/// The handle comes back through the void** p0, in the same void* shape that FreeWCHandle
	/// takes.
	/// </summary>
	[DllImport("", EntryPoint = "", SetLastError = true, CallingConvention = CallingConvention.Cdecl)]
	[MethodImpl(MethodImplOptions.Unmanaged)]
	[SuppressUnmanagedCodeSecurity]
	[return: MarshalAs(UnmanagedType.U1)]
	internal unsafe static extern bool GetWCHandle(void** p0, void* p1);

	[DllImport("", EntryPoint = "", SetLastError = true, CallingConvention = CallingConvention.Cdecl)]
	[MethodImpl(MethodImplOptions.Unmanaged)]
	[SuppressUnmanagedCodeSecurity]
	internal unsafe static extern sbyte* XLS_BTN_BZN_RUN(TLSOwner* p0);

	/// <summary>
	/// Shares the Create shape of CreateStringList, with an extra text and a one-byte bool.
	/// </summary>
	[DllImport("", EntryPoint = "", SetLastError = true, CallingConvention = CallingConvention.Cdecl)]
	[MethodImpl(MethodImplOptions.Unmanaged)]
	[SuppressUnmanagedCodeSecurity]
	internal unsafe static extern TZenritorDyn* CreateDynamicLoader(TZenritorDyn* p0, TLSOwner* p1, sbyte* p2, [MarshalAs(UnmanagedType.U1)] bool p3);

	/// <summary>
	/// Returns a uint state for the TZenritorDyn from CreateDynamicLoader.
	/// </summary>
	[DllImport("", EntryPoint = "", SetLastError = true, CallingConvention = CallingConvention.Cdecl)]
	[MethodImpl(MethodImplOptions.Unmanaged)]
	[SuppressUnmanagedCodeSecurity]
	internal unsafe static extern uint GetDynamicLoaderState(TZenritorDyn* p0);

	/// <summary>
	/// Returns a block of the 64-bit size requested, with FreeBuffer3 as its counterpart of
	/// matching shape.
	/// </summary>
	[DllImport("", EntryPoint = "", SetLastError = true, CallingConvention = CallingConvention.Cdecl)]
	[MethodImpl(MethodImplOptions.Unmanaged)]
	[SuppressUnmanagedCodeSecurity]
	internal unsafe static extern void* AllocateBuffer3(ulong p0);

	/// <summary>
	/// Takes the void* that AllocateBuffer3 returns.
	/// </summary>
	[DllImport("", EntryPoint = "", SetLastError = true, CallingConvention = CallingConvention.Cdecl)]
	[MethodImpl(MethodImplOptions.Unmanaged)]
	[SuppressUnmanagedCodeSecurity]
	internal unsafe static extern void FreeBuffer3(void* p0);

	[DllImport("", EntryPoint = "", SetLastError = true, CallingConvention = CallingConvention.Cdecl)]
	[MethodImpl(MethodImplOptions.Unmanaged)]
	[SuppressUnmanagedCodeSecurity]
	[return: MarshalAs(UnmanagedType.U1)]
	internal unsafe static extern bool CheckOwnerText4(TLSOwner* p0, sbyte* p1);

	/// <summary>
	/// Takes a TDynInf pointer and a one-byte bool.
	/// </summary>
	[DllImport("", EntryPoint = "", SetLastError = true, CallingConvention = CallingConvention.Cdecl)]
	[MethodImpl(MethodImplOptions.Unmanaged)]
	[SuppressUnmanagedCodeSecurity]
	[return: MarshalAs(UnmanagedType.U1)]
	internal unsafe static extern bool UpdateDynamicInfo(TDynInf* p0, [MarshalAs(UnmanagedType.U1)] bool p1);

	/// <summary>
	/// Returns a tag_TLSEvent struct by value, so each call hands back its own copy.
	/// </summary>
	[DllImport("", EntryPoint = "", SetLastError = true, CallingConvention = CallingConvention.Cdecl)]
	[MethodImpl(MethodImplOptions.Unmanaged)]
	[SuppressUnmanagedCodeSecurity]
	internal unsafe static extern tag_TLSEvent RaiseOwnerEvent(TLSOwner* p0, void* p1, sbyte* p2, sbyte* p3, bool* p4, void* p5, [MarshalAs(UnmanagedType.U1)] bool p6);

	/// <summary>
	/// Returns an opaque entry pointer of the kind that ReleaseDynamicEntry takes.
	/// </summary>
	[DllImport("", EntryPoint = "", SetLastError = true, CallingConvention = CallingConvention.Cdecl)]
	[MethodImpl(MethodImplOptions.Unmanaged)]
	[SuppressUnmanagedCodeSecurity]
	internal unsafe static extern void* LoadDynamicEntry(TZenritorDyn* p0, TLSOwner* p1, void* p2);

	/// <summary>
	/// Takes the loader and an entry pointer from LoadDynamicEntry.
	/// </summary>
	[DllImport("", EntryPoint = "", SetLastError = true, CallingConvention = CallingConvention.Cdecl)]
	[MethodImpl(MethodImplOptions.Unmanaged)]
	[SuppressUnmanagedCodeSecurity]
	[return: MarshalAs(UnmanagedType.U1)]
	internal unsafe static extern bool ReleaseDynamicEntry(TZenritorDyn* p0, void* p1);

	/// <summary>
	/// Takes an array p1 of p2 tag_TLSSelFil entries and a TDynInf pointer.
	/// </summary>
	[DllImport("", EntryPoint = "", SetLastError = true, CallingConvention = CallingConvention.Cdecl)]
	[MethodImpl(MethodImplOptions.Unmanaged)]
	[SuppressUnmanagedCodeSecurity]
	[return: MarshalAs(UnmanagedType.U1)]
	internal unsafe static extern bool SelectFiles(TLSOwner* p0, tag_TLSSelFil* p1, uint p2, sbyte* p3, [MarshalAs(UnmanagedType.U1)] bool p4, [MarshalAs(UnmanagedType.U1)] bool p5, TDynInf* p6);

	/// <summary>
	/// Returns a uint size for a TLSStringList. GetStringListCount, the managed count, is a
	/// separate function.
	/// </summary>
	[DllImport("", EntryPoint = "", SetLastError = true, CallingConvention = CallingConvention.Cdecl)]
	[MethodImpl(MethodImplOptions.Unmanaged)]
	[SuppressUnmanagedCodeSecurity]
	internal unsafe static extern uint GetStringListSize(TLSStringList* p0);

	/// <summary>
	/// Looks up the key TXT_APPBLOCK_RISKLVL_2.
	/// </summary>
	[DllImport("", EntryPoint = "", SetLastError = true, CallingConvention = CallingConvention.Cdecl)]
	[SuppressUnmanagedCodeSecurity]
	internal unsafe static sbyte* XLS_TXT_APPBLOCK_RISKLVL_2(TLSOwner* p0)
	{
		return OwnerText(p0, "TXT_APPBLOCK_RISKLVL_2");
	}

	/// <summary>
	/// Writes into the buffer p3, whose capacity is p4, and returns a uint length.
	/// </summary>
	[DllImport("", EntryPoint = "", SetLastError = true, CallingConvention = CallingConvention.Cdecl)]
	[MethodImpl(MethodImplOptions.Unmanaged)]
	[SuppressUnmanagedCodeSecurity]
	internal unsafe static extern uint GetPrivateProfileStringA(sbyte* p0, sbyte* p1, sbyte* p2, sbyte* p3, uint p4, sbyte* p5);

	[DllImport("", EntryPoint = "", SetLastError = true, CallingConvention = CallingConvention.Cdecl)]
	[MethodImpl(MethodImplOptions.Unmanaged)]
	[SuppressUnmanagedCodeSecurity]
	internal unsafe static extern sbyte* XLS_ASK_SYSTEM_CHANGE_WARNING(TLSOwner* p0);

	[DllImport("", EntryPoint = "", SetLastError = true, CallingConvention = CallingConvention.Cdecl)]
	[MethodImpl(MethodImplOptions.Unmanaged)]
	[SuppressUnmanagedCodeSecurity]
	internal unsafe static extern sbyte* XLS_TXT_INFO_APP_SERCVICE(TLSOwner* p0);

	/// <summary>
	/// Returns a block of the 64-bit size requested, with FreeBuffer4 as its counterpart of
	/// matching shape.
	/// </summary>
	[DllImport("", EntryPoint = "", SetLastError = true, CallingConvention = CallingConvention.Cdecl)]
	[MethodImpl(MethodImplOptions.Unmanaged)]
	[SuppressUnmanagedCodeSecurity]
	internal unsafe static extern void* AllocateBuffer4(ulong p0);

	/// <summary>
	/// Takes the void* that AllocateBuffer4 returns.
	/// </summary>
	[DllImport("", EntryPoint = "", SetLastError = true, CallingConvention = CallingConvention.Cdecl)]
	[MethodImpl(MethodImplOptions.Unmanaged)]
	[SuppressUnmanagedCodeSecurity]
	internal unsafe static extern void FreeBuffer4(void* p0);

	/// <summary>
	/// Writes a 64-bit value through the ulong* p3 and returns a uint.
	/// </summary>
	[DllImport("", EntryPoint = "", SetLastError = true, CallingConvention = CallingConvention.Cdecl)]
	[MethodImpl(MethodImplOptions.Unmanaged)]
	[SuppressUnmanagedCodeSecurity]
	internal unsafe static extern uint ScanDirectoryFile(TLSDirFile* p0, sbyte* p1, sbyte* p2, ulong* p3, [MarshalAs(UnmanagedType.U1)] bool p4);

	[DllImport("", EntryPoint = "", SetLastError = true, CallingConvention = CallingConvention.Cdecl)]
	[MethodImpl(MethodImplOptions.Unmanaged)]
	[SuppressUnmanagedCodeSecurity]
	internal unsafe static extern sbyte* XLS_BTN_CONTROL_START(TLSOwner* p0);

	/// <summary>
	/// Shares the Create shape of CreateStringList and pairs by type with ReleaseTools.
	/// </summary>
	[DllImport("", EntryPoint = "", SetLastError = true, CallingConvention = CallingConvention.Cdecl)]
	[MethodImpl(MethodImplOptions.Unmanaged)]
	[SuppressUnmanagedCodeSecurity]
	internal unsafe static extern TZenritorTools* CreateTools(TZenritorTools* p0, TLSOwner* p1, [MarshalAs(UnmanagedType.U1)] bool p2);

	/// <summary>
	/// Returns a block of the 64-bit size requested, with FreeBuffer5 as its counterpart of
	/// matching shape.
	/// </summary>
	[DllImport("", EntryPoint = "", SetLastError = true, CallingConvention = CallingConvention.Cdecl)]
	[MethodImpl(MethodImplOptions.Unmanaged)]
	[SuppressUnmanagedCodeSecurity]
	internal unsafe static extern void* AllocateBuffer5(ulong p0);

	/// <summary>
	/// Takes the void* that AllocateBuffer5 returns.
	/// </summary>
	[DllImport("", EntryPoint = "", SetLastError = true, CallingConvention = CallingConvention.Cdecl)]
	[MethodImpl(MethodImplOptions.Unmanaged)]
	[SuppressUnmanagedCodeSecurity]
	internal unsafe static extern void FreeBuffer5(void* p0);

	/// <summary>
	/// Takes the TZenritorTools from CreateTools.
	/// </summary>
	[DllImport("", EntryPoint = "", SetLastError = true, CallingConvention = CallingConvention.Cdecl)]
	[MethodImpl(MethodImplOptions.Unmanaged)]
	[SuppressUnmanagedCodeSecurity]
	[return: MarshalAs(UnmanagedType.U1)]
	internal unsafe static extern bool ReleaseTools(TZenritorTools* p0);

	/// <summary>
	/// Looks up the key BTN_BZN_PROCESSES.
	/// </summary>
	[DllImport("", EntryPoint = "", SetLastError = true, CallingConvention = CallingConvention.Cdecl)]
	[SuppressUnmanagedCodeSecurity]
	internal unsafe static sbyte* XLS_BTN_BZN_PROCESSES(TLSOwner* p0)
	{
		return OwnerText(p0, "BTN_BZN_PROCESSES");
	}

	/// <summary>
	/// Converts between two 8-bit path buffers, with p2 as the capacity of p1.
	/// </summary>
	[DllImport("", EntryPoint = "", SetLastError = true, CallingConvention = CallingConvention.Cdecl)]
	[MethodImpl(MethodImplOptions.Unmanaged)]
	[SuppressUnmanagedCodeSecurity]
	internal unsafe static extern uint GetLongPathNameA(sbyte* p0, sbyte* p1, uint p2);

	/// <summary>
	/// Looks up the key TXT_UNKNOWN.
	/// </summary>
	[DllImport("", EntryPoint = "", SetLastError = true, CallingConvention = CallingConvention.Cdecl)]
	[SuppressUnmanagedCodeSecurity]
	internal unsafe static sbyte* XLS_TXT_UNKNOWN(TLSOwner* p0)
	{
		return OwnerText(p0, "TXT_UNKNOWN");
	}

	[DllImport("", EntryPoint = "", SetLastError = true, CallingConvention = CallingConvention.Cdecl)]
	[MethodImpl(MethodImplOptions.Unmanaged)]
	[SuppressUnmanagedCodeSecurity]
	internal unsafe static extern sbyte* XLS_TXT_ALLUSERS(TLSOwner* p0);

	[DllImport("", EntryPoint = "", SetLastError = true, CallingConvention = CallingConvention.Cdecl)]
	[MethodImpl(MethodImplOptions.Unmanaged)]
	[SuppressUnmanagedCodeSecurity]
	internal unsafe static extern sbyte* XLS_TXT_INFO_APP_DRIVERS(TLSOwner* p0);

	/// <summary>
	/// Looks up the key TXT_INFO_APP_ANTISPY.
	/// </summary>
	[DllImport("", EntryPoint = "", SetLastError = true, CallingConvention = CallingConvention.Cdecl)]
	[SuppressUnmanagedCodeSecurity]
	internal unsafe static sbyte* XLS_TXT_INFO_APP_ANTISPY(TLSOwner* p0)
	{
		return OwnerText(p0, "TXT_INFO_APP_ANTISPY");
	}

	/// <summary>
	/// The caller's _SYSTEMTIME struct receives the time.
	/// </summary>
	[DllImport("", EntryPoint = "", SetLastError = true, CallingConvention = CallingConvention.Cdecl)]
	[MethodImpl(MethodImplOptions.Unmanaged)]
	[SuppressUnmanagedCodeSecurity]
	internal unsafe static extern void GetLocalTime(_SYSTEMTIME* p0);

	[DllImport("", EntryPoint = "", SetLastError = true, CallingConvention = CallingConvention.Cdecl)]
	[MethodImpl(MethodImplOptions.Unmanaged)]
	[SuppressUnmanagedCodeSecurity]
	internal unsafe static extern sbyte* XLS_TXT_INFO_APP_RUNONCE(TLSOwner* p0);

	[DllImport("", EntryPoint = "", SetLastError = true, CallingConvention = CallingConvention.Cdecl)]
	[MethodImpl(MethodImplOptions.Unmanaged)]
	[SuppressUnmanagedCodeSecurity]
	internal unsafe static extern sbyte* XLS_BTN_BZN_SERVICE(TLSOwner* p0);

	/// <summary>
	/// Hashes p2 bytes from p1 into the text buffer p3, with the length in and out through the
	/// uint* p4.
	/// </summary>
	[DllImport("", EntryPoint = "", SetLastError = true, CallingConvention = CallingConvention.Cdecl)]
	[MethodImpl(MethodImplOptions.Unmanaged)]
	[SuppressUnmanagedCodeSecurity]
	[return: MarshalAs(UnmanagedType.U1)]
	internal unsafe static extern bool HashDataHex(void* p0, byte* p1, uint p2, sbyte* p3, uint* p4, uint p5);

	/// <summary>
	/// Takes a thread handle and a uint exit code.
	/// </summary>
	[DllImport("", EntryPoint = "", SetLastError = true, CallingConvention = CallingConvention.Cdecl)]
	[MethodImpl(MethodImplOptions.Unmanaged)]
	[SuppressUnmanagedCodeSecurity]
	internal unsafe static extern int TerminateThread(void* p0, uint p1);

	[DllImport("", EntryPoint = "", SetLastError = true, CallingConvention = CallingConvention.Cdecl)]
	[MethodImpl(MethodImplOptions.Unmanaged)]
	[SuppressUnmanagedCodeSecurity]
	internal unsafe static extern sbyte* XLS_INFO_INIT(TLSOwner* p0);

	/// <summary>
	/// Shows an information box with p3 as the text and p2 as the caption, and always returns true
	/// because the box offers only OK. The other arguments are not read.
	/// </summary>
	[DllImport("", EntryPoint = "", SetLastError = true, CallingConvention = CallingConvention.Cdecl)]
	[SuppressUnmanagedCodeSecurity]
	[return: MarshalAs(UnmanagedType.U1)]
	internal unsafe static bool ShowInfoDialog(TLSOwner* p0, HWND__* p1, sbyte* p2, sbyte* p3, sbyte* p4)
	{
		MessageBox.Show(AnsiText(p3), AnsiText(p2), MessageBoxButtons.OK, MessageBoxIcon.Information);
		return true;
	}

	[DllImport("", EntryPoint = "", SetLastError = true, CallingConvention = CallingConvention.Cdecl)]
	[MethodImpl(MethodImplOptions.Unmanaged)]
	[SuppressUnmanagedCodeSecurity]
	[return: MarshalAs(UnmanagedType.U1)]
	internal unsafe static extern bool ShowUpdateDialog(TLSOwner* p0, HWND__* p1, [MarshalAs(UnmanagedType.U1)] bool p2, sbyte* p3, sbyte* p4);

	/// <summary>
	/// Looks up the key PROGRAM_UPDATE_INFO and does not read p1.
	/// </summary>
	[DllImport("", EntryPoint = "", SetLastError = true, CallingConvention = CallingConvention.Cdecl)]
	[SuppressUnmanagedCodeSecurity]
	internal unsafe static sbyte* XLS_PROGRAM_UPDATE_INFO(TLSOwner* p0, sbyte* p1)
	{
		return OwnerText(p0, "PROGRAM_UPDATE_INFO");
	}

	/// <summary>
	/// Looks up the key INFO_NOUPDATEAVAIBLE, spelled exactly as on the left side of its
	/// ExecutionLock.lng line.
	/// </summary>
	[DllImport("", EntryPoint = "", SetLastError = true, CallingConvention = CallingConvention.Cdecl)]
	[SuppressUnmanagedCodeSecurity]
	internal unsafe static sbyte* XLS_INFO_NOUPDATEAVAIBLE(TLSOwner* p0)
	{
		return OwnerText(p0, "INFO_NOUPDATEAVAIBLE");
	}

	[DllImport("", EntryPoint = "", SetLastError = true, CallingConvention = CallingConvention.Cdecl)]
	[MethodImpl(MethodImplOptions.Unmanaged)]
	[SuppressUnmanagedCodeSecurity]
	internal unsafe static extern sbyte* XLS_ASK_DEL_ENTRY(TLSOwner* p0);

	/// <summary>
	/// Takes three texts and an int, with a 64-bit result written through the ulong* p5.
	/// </summary>
	[DllImport("", EntryPoint = "", SetLastError = true, CallingConvention = CallingConvention.Cdecl)]
	[MethodImpl(MethodImplOptions.Unmanaged)]
	[SuppressUnmanagedCodeSecurity]
	[return: MarshalAs(UnmanagedType.U1)]
	internal unsafe static extern bool FindFileEntry(TLSFile* p0, sbyte* p1, sbyte* p2, int p3, sbyte* p4, ulong* p5);

	/// <summary>
	/// The TLSOwner overload of RemoveDirectoryPath, selected by pointer type.
	/// </summary>
	[DllImport("", EntryPoint = "", SetLastError = true, CallingConvention = CallingConvention.Cdecl)]
	[MethodImpl(MethodImplOptions.Unmanaged)]
	[SuppressUnmanagedCodeSecurity]
	[return: MarshalAs(UnmanagedType.U1)]
	internal unsafe static extern bool RemoveDirectoryPath(TLSOwner* p0, sbyte* p1, [MarshalAs(UnmanagedType.U1)] bool p2);

	/// <summary>
	/// Formats the _FILETIME into the text buffer p2.
	/// </summary>
	[DllImport("", EntryPoint = "", SetLastError = true, CallingConvention = CallingConvention.Cdecl)]
	[MethodImpl(MethodImplOptions.Unmanaged)]
	[SuppressUnmanagedCodeSecurity]
	[return: MarshalAs(UnmanagedType.U1)]
	internal unsafe static extern bool FormatFileTime(TLSFile* p0, _FILETIME* p1, sbyte* p2);

	/// <summary>
	/// Takes the buffer p3, its size p4 and the root p5.
	/// </summary>
	[DllImport("", EntryPoint = "", SetLastError = true, CallingConvention = CallingConvention.Cdecl)]
	[MethodImpl(MethodImplOptions.Unmanaged)]
	[SuppressUnmanagedCodeSecurity]
	[return: MarshalAs(UnmanagedType.U1)]
	internal unsafe static extern bool ReadRegistryText(TLSOwner* p0, sbyte* p1, sbyte* p2, sbyte* p3, uint p4, HKEY__* p5);

	/// <summary>
	/// The write-side counterpart of ReadRegistryText, with a trailing one-byte bool.
	/// </summary>
	[DllImport("", EntryPoint = "", SetLastError = true, CallingConvention = CallingConvention.Cdecl)]
	[MethodImpl(MethodImplOptions.Unmanaged)]
	[SuppressUnmanagedCodeSecurity]
	[return: MarshalAs(UnmanagedType.U1)]
	internal unsafe static extern bool WriteRegistryText(TLSOwner* p0, sbyte* p1, sbyte* p2, sbyte* p3, uint p4, HKEY__* p5, [MarshalAs(UnmanagedType.U1)] bool p6);

	[DllImport("", EntryPoint = "", SetLastError = true, CallingConvention = CallingConvention.Cdecl)]
	[MethodImpl(MethodImplOptions.Unmanaged)]
	[SuppressUnmanagedCodeSecurity]
	[return: MarshalAs(UnmanagedType.U1)]
	internal unsafe static extern bool DeleteRegistryText(TLSOwner* p0, sbyte* p1, sbyte* p2);

	/// <summary>
	/// Takes an owner and a window handle.
	/// </summary>
	[DllImport("", EntryPoint = "", SetLastError = true, CallingConvention = CallingConvention.Cdecl)]
	[MethodImpl(MethodImplOptions.Unmanaged)]
	[SuppressUnmanagedCodeSecurity]
	[return: MarshalAs(UnmanagedType.U1)]
	internal unsafe static extern bool CloseOwnerWindow(TLSOwner* p0, HWND__* p1);

	[DllImport("", EntryPoint = "", SetLastError = true, CallingConvention = CallingConvention.Cdecl)]
	[MethodImpl(MethodImplOptions.Unmanaged)]
	[SuppressUnmanagedCodeSecurity]
	[return: MarshalAs(UnmanagedType.U1)]
	internal unsafe static extern bool CheckOwnerText5(TLSOwner* p0, sbyte* p1);

	/// <summary>
	/// Takes six texts and writes an int through p8.
	/// </summary>
	[DllImport("", EntryPoint = "", SetLastError = true, CallingConvention = CallingConvention.Cdecl)]
	[MethodImpl(MethodImplOptions.Unmanaged)]
	[SuppressUnmanagedCodeSecurity]
	[return: MarshalAs(UnmanagedType.U1)]
	internal unsafe static extern bool ShellOpenDialog(TShellAPI* p0, HWND__* p1, sbyte* p2, sbyte* p3, sbyte* p4, sbyte* p5, sbyte* p6, sbyte* p7, int* p8);

	[DllImport("", EntryPoint = "", SetLastError = true, CallingConvention = CallingConvention.Cdecl)]
	[MethodImpl(MethodImplOptions.Unmanaged)]
	[SuppressUnmanagedCodeSecurity]
	internal unsafe static extern sbyte* XLS_PROGRAM_NAME(TLSOwner* p0, sbyte* p1);

	/// <summary>
	/// Shares the Create shape of CreateStringList, followed by four one-byte bools.
	/// </summary>
	[DllImport("", EntryPoint = "", SetLastError = true, CallingConvention = CallingConvention.Cdecl)]
	[MethodImpl(MethodImplOptions.Unmanaged)]
	[SuppressUnmanagedCodeSecurity]
	internal unsafe static extern TLSTree* CreateTree(TLSTree* p0, TLSOwner* p1, [MarshalAs(UnmanagedType.U1)] bool p2, [MarshalAs(UnmanagedType.U1)] bool p3, [MarshalAs(UnmanagedType.U1)] bool p4, [MarshalAs(UnmanagedType.U1)] bool p5);

	/// <summary>
	/// Returns a block of the 64-bit size requested, with FreeBuffer6 as its counterpart of
	/// matching shape.
	/// </summary>
	[DllImport("", EntryPoint = "", SetLastError = true, CallingConvention = CallingConvention.Cdecl)]
	[MethodImpl(MethodImplOptions.Unmanaged)]
	[SuppressUnmanagedCodeSecurity]
	internal unsafe static extern void* AllocateBuffer6(ulong p0);

	/// <summary>
	/// Takes the void* that AllocateBuffer6 returns.
	/// </summary>
	[DllImport("", EntryPoint = "", SetLastError = true, CallingConvention = CallingConvention.Cdecl)]
	[MethodImpl(MethodImplOptions.Unmanaged)]
	[SuppressUnmanagedCodeSecurity]
	internal unsafe static extern void FreeBuffer6(void* p0);

	/// <summary>
	/// Takes two texts and a one-byte bool.
	/// </summary>
	[DllImport("", EntryPoint = "", SetLastError = true, CallingConvention = CallingConvention.Cdecl)]
	[MethodImpl(MethodImplOptions.Unmanaged)]
	[SuppressUnmanagedCodeSecurity]
	[return: MarshalAs(UnmanagedType.U1)]
	internal unsafe static extern bool AddTreeNode(TLSTree* p0, sbyte* p1, sbyte* p2, [MarshalAs(UnmanagedType.U1)] bool p3);

	/// <summary>
	/// Writes into p2, whose capacity is the int p3, and returns an int length.
	/// </summary>
	[DllImport("", EntryPoint = "", SetLastError = true, CallingConvention = CallingConvention.Cdecl)]
	[MethodImpl(MethodImplOptions.Unmanaged)]
	[SuppressUnmanagedCodeSecurity]
	internal unsafe static extern int GetLocaleInfoA(uint p0, uint p1, sbyte* p2, int p3);

	/// <summary>
	/// Looks up the key TXT_APPBLOCK_RISKLVL_1.
	/// </summary>
	[DllImport("", EntryPoint = "", SetLastError = true, CallingConvention = CallingConvention.Cdecl)]
	[SuppressUnmanagedCodeSecurity]
	internal unsafe static sbyte* XLS_TXT_APPBLOCK_RISKLVL_1(TLSOwner* p0)
	{
		return OwnerText(p0, "TXT_APPBLOCK_RISKLVL_1");
	}

	[DllImport("", EntryPoint = "", SetLastError = true, CallingConvention = CallingConvention.Cdecl)]
	[MethodImpl(MethodImplOptions.Unmanaged)]
	[SuppressUnmanagedCodeSecurity]
	internal unsafe static extern sbyte* XLS_BTN_BZN_RUNONCE(TLSOwner* p0);

	/// <summary>
	/// Takes a uint id and a one-byte bool. DoCloseLSNotifyThread handles ids of the same uint kind
	/// by pointer.
	/// </summary>
	[DllImport("", EntryPoint = "", SetLastError = true, CallingConvention = CallingConvention.Cdecl)]
	[MethodImpl(MethodImplOptions.Unmanaged)]
	[SuppressUnmanagedCodeSecurity]
	[return: MarshalAs(UnmanagedType.U1)]
	internal unsafe static extern bool DoSetLSNotifyEvent(TLSOwner* p0, uint p1, [MarshalAs(UnmanagedType.U1)] bool p2);

	[DllImport("", EntryPoint = "", SetLastError = true, CallingConvention = CallingConvention.Cdecl)]
	[MethodImpl(MethodImplOptions.Unmanaged)]
	[SuppressUnmanagedCodeSecurity]
	[return: MarshalAs(UnmanagedType.U1)]
	internal unsafe static extern bool CheckOwnerState12(TLSOwner* p0);

	/// <summary>
	/// Returns an opaque handle of the kind that CloseOwnerHandle takes.
	/// </summary>
	[DllImport("", EntryPoint = "", SetLastError = true, CallingConvention = CallingConvention.Cdecl)]
	[MethodImpl(MethodImplOptions.Unmanaged)]
	[SuppressUnmanagedCodeSecurity]
	internal unsafe static extern void* OpenOwnerHandle(TLSOwner* p0, sbyte* p1, uint p2);

	/// <summary>
	/// Takes the handle from OpenOwnerHandle.
	/// </summary>
	[DllImport("", EntryPoint = "", SetLastError = true, CallingConvention = CallingConvention.Cdecl)]
	[MethodImpl(MethodImplOptions.Unmanaged)]
	[SuppressUnmanagedCodeSecurity]
	[return: MarshalAs(UnmanagedType.U1)]
	internal unsafe static extern bool CloseOwnerHandle(TLSOwner* p0, void* p1);

	[DllImport("", EntryPoint = "", SetLastError = true, CallingConvention = CallingConvention.Cdecl)]
	[MethodImpl(MethodImplOptions.Unmanaged)]
	[SuppressUnmanagedCodeSecurity]
	[return: MarshalAs(UnmanagedType.U1)]
	internal unsafe static extern bool CheckOwnerState13(TLSOwner* p0);

	[DllImport("", EntryPoint = "", SetLastError = true, CallingConvention = CallingConvention.Cdecl)]
	[MethodImpl(MethodImplOptions.Unmanaged)]
	[SuppressUnmanagedCodeSecurity]
	[return: MarshalAs(UnmanagedType.U1)]
	internal unsafe static extern bool QueryState2(bool* p0);

	[DllImport("", EntryPoint = "", SetLastError = true, CallingConvention = CallingConvention.Cdecl)]
	[MethodImpl(MethodImplOptions.Unmanaged)]
	[SuppressUnmanagedCodeSecurity]
	[return: MarshalAs(UnmanagedType.U1)]
	internal unsafe static extern bool CheckOwnerState14(TLSOwner* p0);

	/// <summary>
	/// The key looked up is HTTP_PRIVACY, not one built from the function's name, and p1 is not
	/// read.
	/// </summary>
	[DllImport("", EntryPoint = "", SetLastError = true, CallingConvention = CallingConvention.Cdecl)]
	[SuppressUnmanagedCodeSecurity]
	internal unsafe static sbyte* XLS_HTTP_Zenritor(TLSOwner* p0, sbyte* p1)
	{
		return OwnerText(p0, "HTTP_PRIVACY");
	}

	/// <summary>
	/// Shares the Create shape of CreateStringList.
	/// </summary>
	[DllImport("", EntryPoint = "", SetLastError = true, CallingConvention = CallingConvention.Cdecl)]
	[MethodImpl(MethodImplOptions.Unmanaged)]
	[SuppressUnmanagedCodeSecurity]
	internal unsafe static extern TLSHash* CreateHash(TLSHash* p0, TLSOwner* p1);

	/// <summary>
	/// Returns a uint state for the TLSHash from CreateHash.
	/// </summary>
	[DllImport("", EntryPoint = "", SetLastError = true, CallingConvention = CallingConvention.Cdecl)]
	[MethodImpl(MethodImplOptions.Unmanaged)]
	[SuppressUnmanagedCodeSecurity]
	internal unsafe static extern uint GetHashState(TLSHash* p0);

	/// <summary>
	/// Returns a block of the 64-bit size requested, with FreeBuffer7 as its counterpart of
	/// matching shape.
	/// </summary>
	[DllImport("", EntryPoint = "", SetLastError = true, CallingConvention = CallingConvention.Cdecl)]
	[MethodImpl(MethodImplOptions.Unmanaged)]
	[SuppressUnmanagedCodeSecurity]
	internal unsafe static extern void* AllocateBuffer7(ulong p0);

	/// <summary>
	/// Takes the void* that AllocateBuffer7 returns.
	/// </summary>
	[DllImport("", EntryPoint = "", SetLastError = true, CallingConvention = CallingConvention.Cdecl)]
	[MethodImpl(MethodImplOptions.Unmanaged)]
	[SuppressUnmanagedCodeSecurity]
	internal unsafe static extern void FreeBuffer7(void* p0);

	/// <summary>
	/// Each of the three output text buffers has its own uint* length slot right after it.
	/// </summary>
	[DllImport("", EntryPoint = "", SetLastError = true, CallingConvention = CallingConvention.Cdecl)]
	[MethodImpl(MethodImplOptions.Unmanaged)]
	[SuppressUnmanagedCodeSecurity]
	[return: MarshalAs(UnmanagedType.U1)]
	internal unsafe static extern bool ComputeHash(TLSHash* p0, sbyte* p1, sbyte* p2, uint* p3, sbyte* p4, uint* p5, sbyte* p6, uint* p7);

	[DllImport("", EntryPoint = "", SetLastError = true, CallingConvention = CallingConvention.Cdecl)]
	[MethodImpl(MethodImplOptions.Unmanaged)]
	[SuppressUnmanagedCodeSecurity]
	internal unsafe static extern uint FLS_GETABYVER(TLSOwner* p0, sbyte* p1, sbyte* p2);

	/// <summary>
	/// Encodes p1 bytes into the text buffer p2, with the length through p3. DecodeHex takes the
	/// mirror shape.
	/// </summary>
	[DllImport("", EntryPoint = "", SetLastError = true, CallingConvention = CallingConvention.Cdecl)]
	[MethodImpl(MethodImplOptions.Unmanaged)]
	[SuppressUnmanagedCodeSecurity]
	[return: MarshalAs(UnmanagedType.U1)]
	internal unsafe static extern bool EncodeHex(byte* p0, uint p1, sbyte* p2, uint* p3);

	/// <summary>
	/// Mirrors EncodeHex: text and its length in, bytes and their count out.
	/// </summary>
	[DllImport("", EntryPoint = "", SetLastError = true, CallingConvention = CallingConvention.Cdecl)]
	[MethodImpl(MethodImplOptions.Unmanaged)]
	[SuppressUnmanagedCodeSecurity]
	[return: MarshalAs(UnmanagedType.U1)]
	internal unsafe static extern bool DecodeHex(sbyte* p0, uint p1, byte* p2, uint* p3);

	/// <summary>
	/// Takes two texts and returns a one-byte verdict.
	/// </summary>
	[DllImport("", EntryPoint = "", SetLastError = true, CallingConvention = CallingConvention.Cdecl)]
	[MethodImpl(MethodImplOptions.Unmanaged)]
	[SuppressUnmanagedCodeSecurity]
	[return: MarshalAs(UnmanagedType.U1)]
	internal unsafe static extern bool CompareText(sbyte* p0, sbyte* p1);

	[DllImport("", EntryPoint = "", SetLastError = true, CallingConvention = CallingConvention.Cdecl)]
	[MethodImpl(MethodImplOptions.Unmanaged)]
	[SuppressUnmanagedCodeSecurity]
	[return: MarshalAs(UnmanagedType.U1)]
	internal unsafe static extern bool CheckText5(sbyte* p0);

	[DllImport("", EntryPoint = "", SetLastError = true, CallingConvention = CallingConvention.Cdecl)]
	[MethodImpl(MethodImplOptions.Unmanaged)]
	[SuppressUnmanagedCodeSecurity]
	internal unsafe static extern sbyte* XLS_TXT_INFO_APP_AUTOSTART(TLSOwner* p0);

	[DllImport("", EntryPoint = "", SetLastError = true, CallingConvention = CallingConvention.Cdecl)]
	[MethodImpl(MethodImplOptions.Unmanaged)]
	[SuppressUnmanagedCodeSecurity]
	internal unsafe static extern sbyte* XLS_TXT_INFO_APP_EXECUTED(TLSOwner* p0);

	/// <summary>
	/// Looks up the key ASK_UPDATE.
	/// </summary>
	[DllImport("", EntryPoint = "", SetLastError = true, CallingConvention = CallingConvention.Cdecl)]
	[SuppressUnmanagedCodeSecurity]
	internal unsafe static sbyte* XLS_ASK_UPDATE(TLSOwner* p0)
	{
		return OwnerText(p0, "ASK_UPDATE");
	}

	/// <summary>
	/// Looks up the key TXT_APPBLOCK_RISKLVL_3.
	/// </summary>
	[DllImport("", EntryPoint = "", SetLastError = true, CallingConvention = CallingConvention.Cdecl)]
	[SuppressUnmanagedCodeSecurity]
	internal unsafe static sbyte* XLS_TXT_APPBLOCK_RISKLVL_3(TLSOwner* p0)
	{
		return OwnerText(p0, "TXT_APPBLOCK_RISKLVL_3");
	}

	[DllImport("", EntryPoint = "", SetLastError = true, CallingConvention = CallingConvention.Cdecl)]
	[MethodImpl(MethodImplOptions.Unmanaged)]
	[SuppressUnmanagedCodeSecurity]
	internal unsafe static extern sbyte* XLS_BTN_BZN_AUTOSTART(TLSOwner* p0);

	[DllImport("", EntryPoint = "", SetLastError = true, CallingConvention = CallingConvention.Cdecl)]
	[MethodImpl(MethodImplOptions.Unmanaged)]
	[SuppressUnmanagedCodeSecurity]
	internal unsafe static extern sbyte* XLS_TXT_INFO_APP_USER(TLSOwner* p0);

	/// <summary>
	/// Takes and returns 8-bit text pointers with the same shape as CharUpperA.
	/// </summary>
	[DllImport("", EntryPoint = "", SetLastError = true, CallingConvention = CallingConvention.Cdecl)]
	[MethodImpl(MethodImplOptions.Unmanaged)]
	[SuppressUnmanagedCodeSecurity]
	internal unsafe static extern sbyte* CharLowerA(sbyte* p0);

	[DllImport("", EntryPoint = "", SetLastError = true, CallingConvention = CallingConvention.Cdecl)]
	[MethodImpl(MethodImplOptions.Unmanaged)]
	[SuppressUnmanagedCodeSecurity]
	internal unsafe static extern sbyte* XLS_ASK_UPDATETOPAY(TLSOwner* p0);

	[DllImport("", EntryPoint = "", SetLastError = true, CallingConvention = CallingConvention.Cdecl)]
	[MethodImpl(MethodImplOptions.Unmanaged)]
	[SuppressUnmanagedCodeSecurity]
	internal unsafe static extern sbyte* XLS_TXT_INFO_APP_RUN(TLSOwner* p0);

	[DllImport("", EntryPoint = "", SetLastError = true, CallingConvention = CallingConvention.Cdecl)]
	[MethodImpl(MethodImplOptions.Unmanaged)]
	[SuppressUnmanagedCodeSecurity]
	internal unsafe static extern sbyte* XLS_BTN_CONTROL_STOP(TLSOwner* p0);

	/// <summary>
	/// Takes the handle that GetWCHandle writes through its void** slot.
	/// </summary>
	[DllImport("", EntryPoint = "", SetLastError = true, CallingConvention = CallingConvention.Cdecl)]
	[MethodImpl(MethodImplOptions.Unmanaged)]
	[SuppressUnmanagedCodeSecurity]
	[return: MarshalAs(UnmanagedType.U1)]
	internal unsafe static extern bool FreeWCHandle(void* p0);

	/// <summary>
	/// A native body in this image, called with exactly the declared signature, that returns an
	/// opaque pointer.
	/// </summary>
	[MethodImpl(MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig)]
	[SuppressUnmanagedCodeSecurity]
	internal unsafe static extern void* _getFiberPtrId();

	/// <summary>
	/// Takes no arguments and returns nothing.
	/// </summary>
	[DllImport("", EntryPoint = "", SetLastError = true, CallingConvention = CallingConvention.Cdecl)]
	[MethodImpl(MethodImplOptions.Unmanaged)]
	[SuppressUnmanagedCodeSecurity]
	internal static extern void _cexit();

	[DllImport("", EntryPoint = "", SetLastError = true, CallingConvention = CallingConvention.Cdecl)]
	[MethodImpl(MethodImplOptions.Unmanaged)]
	[SuppressUnmanagedCodeSecurity]
	internal static extern void abort();

	/// <summary>
	/// A native body in this image with no arguments and no result, bound without a DllImport.
	/// </summary>
	[MethodImpl(MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig)]
	[SuppressUnmanagedCodeSecurity]
	internal static extern void __security_init_cookie();

	/// <summary>
	/// Takes an _EXCEPTION_POINTERS record and returns an int filter verdict.
	/// </summary>
	[DllImport("", EntryPoint = "", SetLastError = true, CallingConvention = CallingConvention.Cdecl)]
	[MethodImpl(MethodImplOptions.Unmanaged)]
	[SuppressUnmanagedCodeSecurity]
	internal unsafe static extern int __FrameUnwindFilter(_EXCEPTION_POINTERS* p0);

	[DllImport("", EntryPoint = "", SetLastError = true, CallingConvention = CallingConvention.Cdecl)]
	[MethodImpl(MethodImplOptions.Unmanaged)]
	[SuppressUnmanagedCodeSecurity]
	internal static extern void terminate();
}
