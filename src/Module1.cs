/*
 * Declares the managed entry points into native code for a mixed managed and native module, plus a
 * set of statics that native code can address directly. The externs cover several groups: C
 * runtime string, memory, file and time routines; Winsock and libcurl networking; Win32 process,
 * toolhelp and COM string calls; PCRE and libiconv; and several module-specific functions known
 * here only by their signatures. Every member is static, and no method has a managed body, so all
 * work happens on the native side. Calls must follow each library's own order: WSAStartup before
 * any socket call, and curl_global_init before any other curl call. Each library's cleanup call
 * comes last.
 */
using System;
using Host.Progress;
using std;
using System.Runtime.InteropServices;
using System.Runtime.CompilerServices;
using System.Security;

internal partial class Module1
{
	/// <summary>
	/// Every field here carries FixedAddressValueType, so the static keeps one address for the life
	/// of the application domain. Native code may hold a pointer to it. Without the attribute the
	/// runtime could relocate the value under such a pointer.
	/// </summary>
	[FixedAddressValueType]
	internal unsafe static int RetryCount;

	/// <summary>
	/// A State value with its own fixed address. The four State fields are separate instances, so
	/// writing one never changes another.
	/// </summary>
	[FixedAddressValueType]
	internal static State CurrentProgress;

	/// <summary>
	/// Native callers that read this through a pointer see a one-byte bool, matching the U1
	/// marshalling used for the bool returns below.
	/// </summary>
	[FixedAddressValueType]
	internal unsafe static bool IsInitialized;

	[FixedAddressValueType]
	internal static State PreviousProgress;

	[FixedAddressValueType]
	internal unsafe static int StepIndex;

	[FixedAddressValueType]
	internal static State MainProgress;

	[FixedAddressValueType]
	internal static State PendingProgress;

	/// <summary>
	/// Kept beside the pair of function-pointer fields that follow. Any code that changes those
	/// pointers has to keep this value consistent with them, since nothing in this class ties them
	/// together.
	/// </summary>
	[FixedAddressValueType]
	internal static uint __exit_list_size_app_domain;

	/// <summary>
	/// Points at the start of a block of parameterless unmanaged function pointers, and the next
	/// field points at its end. Both fields are raw pointers, so the collector neither tracks nor
	/// frees what they refer to.
	/// </summary>
	[FixedAddressValueType]
	internal unsafe static delegate*<void>* __onexitbegin_app_domain;

	[FixedAddressValueType]
	internal unsafe static delegate*<void>* __onexitend_app_domain;

	/// <summary>
	/// An untyped native pointer that the runtime does not track or free. Whoever assigns it must
	/// also release the memory through the allocator that produced it.
	/// </summary>
	[FixedAddressValueType]
	internal unsafe static void* ScratchBuffer;

	/// <summary>
	/// A plain int with a fixed address. Nothing in this class links it to the pointer above, so
	/// callers must keep the two in step themselves.
	/// </summary>
	[FixedAddressValueType]
	internal static int ScratchLength;

	/// <summary>
	/// ThisCall passes A_0 as the object pointer, so A_0 must point to storage of the right type.
	/// The overload that follows adds a raw sbyte* argument, which must be a NUL-terminated byte
	/// string that stays pinned for the call.
	/// </summary>
	[DllImport("__Internal", CallingConvention = CallingConvention.ThisCall, SetLastError = true)]
	[SuppressUnmanagedCodeSecurity]
	[MethodImpl(MethodImplOptions.Unmanaged)]
	public unsafe static extern ATL.WindowHandle* ConstructWindowHandle(ATL.WindowHandle* A_0);

	[DllImport("__Internal", CallingConvention = CallingConvention.ThisCall, SetLastError = true)]
	[SuppressUnmanagedCodeSecurity]
	[MethodImpl(MethodImplOptions.Unmanaged)]
	public unsafe static extern ATL.WindowHandle* ConstructWindowHandle(ATL.WindowHandle* A_0, sbyte* A_1);

	/// <summary>
	/// Takes only the object pointer. SetLastError = true, used on every DllImport here, makes the
	/// runtime save the thread's Win32 error right after the call so Marshal.GetLastWin32Error can
	/// read it.
	/// </summary>
	[DllImport("__Internal", CallingConvention = CallingConvention.ThisCall, SetLastError = true)]
	[SuppressUnmanagedCodeSecurity]
	[MethodImpl(MethodImplOptions.Unmanaged)]
	public unsafe static extern void DestroyWindowHandle(ATL.WindowHandle* A_0);

	/// <summary>
	/// Cdecl means the caller pops the arguments. The sbyte** lets the native side read or reset a
	/// string pointer held by the caller.
	/// </summary>
	[DllImport("__Internal", CallingConvention = CallingConvention.Cdecl, SetLastError = true)]
	[SuppressUnmanagedCodeSecurity]
	[MethodImpl(MethodImplOptions.Unmanaged)]
	public unsafe static extern void Zalvinor_SHP_Free(void* A_0, sbyte** A_1);

	/// <summary>
	/// U1 marshals the return as a single byte. The default bool marshalling reads four bytes, so
	/// leaving U1 off would pick up stray high bytes and turn false into true. The string comes
	/// back through A_1.
	/// </summary>
	[DllImport("__Internal", CallingConvention = CallingConvention.Cdecl, SetLastError = true)]
	[SuppressUnmanagedCodeSecurity]
	[MethodImpl(MethodImplOptions.Unmanaged)]
	[return: MarshalAs(UnmanagedType.U1)]
	public unsafe static extern bool Zalvinor_SHP_GetMainText(void* A_0, sbyte** A_1);

	/// <summary>
	/// Returns its success flag as one byte and writes an int through A_1. Callers should read A_1
	/// only when the flag is true.
	/// </summary>
	[DllImport("__Internal", CallingConvention = CallingConvention.Cdecl, SetLastError = true)]
	[SuppressUnmanagedCodeSecurity]
	[MethodImpl(MethodImplOptions.Unmanaged)]
	[return: MarshalAs(UnmanagedType.U1)]
	public unsafe static extern bool Zalvinor_SHP_GetPublishTime(void* A_0, int* A_1);

	/// <summary>
	/// Returns an untyped pointer. The two Zalvinor_SHP functions above that take a void* as their
	/// first argument receive a pointer of this kind.
	/// </summary>
	[DllImport("__Internal", CallingConvention = CallingConvention.Cdecl, SetLastError = true)]
	[SuppressUnmanagedCodeSecurity]
	[MethodImpl(MethodImplOptions.Unmanaged)]
	public unsafe static extern void* Zalvinor_SHP_Create(sbyte* A_0, int A_1, sbyte* A_2);

	/// <summary>
	/// Three sbyte** out parameters receive string pointers from the native side, and the int is
	/// its result code. Who owns those strings is decided in native code.
	/// </summary>
	[DllImport("__Internal", CallingConvention = CallingConvention.Cdecl, SetLastError = true)]
	[SuppressUnmanagedCodeSecurity]
	[MethodImpl(MethodImplOptions.Unmanaged)]
	public unsafe static extern int websiteanalysis(sbyte* A_0, sbyte** A_1, sbyte** A_2, sbyte** A_3);

	[DllImport("__Internal", CallingConvention = CallingConvention.StdCall, SetLastError = true)]
	[SuppressUnmanagedCodeSecurity]
	[MethodImpl(MethodImplOptions.Unmanaged)]
	public unsafe static extern uint inet_addr(sbyte* A_0);

	/// <summary>
	/// A result above 32 signals success, and 32 or below is an error code. A_5 is the show-window
	/// command.
	/// </summary>
	[DllImport("__Internal", CallingConvention = CallingConvention.StdCall, SetLastError = true)]
	[SuppressUnmanagedCodeSecurity]
	[MethodImpl(MethodImplOptions.Unmanaged)]
	public unsafe static extern HINSTANCE__* ShellExecuteA(HWND__* A_0, sbyte* A_1, sbyte* A_2, sbyte* A_3, sbyte* A_4, int A_5);

	/// <summary>
	/// Returns the byte it wrote, or EOF (-1) on error.
	/// </summary>
	[DllImport("__Internal", CallingConvention = CallingConvention.Cdecl, SetLastError = true)]
	[SuppressUnmanagedCodeSecurity]
	[MethodImpl(MethodImplOptions.Unmanaged)]
	public unsafe static extern int fputc(int A_0, _iobuf* A_1);

	/// <summary>
	/// Becomes nonzero only after a read has already hit the end. A loop that tests feof before
	/// calling fgetc therefore handles one extra EOF value.
	/// </summary>
	[DllImport("__Internal", CallingConvention = CallingConvention.Cdecl, SetLastError = true)]
	[SuppressUnmanagedCodeSecurity]
	[MethodImpl(MethodImplOptions.Unmanaged)]
	public unsafe static extern int feof(_iobuf* A_0);

	/// <summary>
	/// Returns an int so that EOF (-1) stays distinct from a real 0xFF byte, which comes back as
	/// 255.
	/// </summary>
	[DllImport("__Internal", CallingConvention = CallingConvention.Cdecl, SetLastError = true)]
	[SuppressUnmanagedCodeSecurity]
	[MethodImpl(MethodImplOptions.Unmanaged)]
	public unsafe static extern int fgetc(_iobuf* A_0);

	/// <summary>
	/// Runs atexit handlers and flushes open streams, then ends the process. It never returns.
	/// </summary>
	[DllImport("__Internal", CallingConvention = CallingConvention.Cdecl, SetLastError = true)]
	[SuppressUnmanagedCodeSecurity]
	[MethodImpl(MethodImplOptions.Unmanaged)]
	public static extern void exit(int A_0);

	/// <summary>
	/// Parses a leading number and ignores any trailing text: "3.5abc" gives 3.5. Input with no
	/// digits gives 0.0 with no error signal.
	/// </summary>
	[DllImport("__Internal", CallingConvention = CallingConvention.Cdecl, SetLastError = true)]
	[SuppressUnmanagedCodeSecurity]
	[MethodImpl(MethodImplOptions.Unmanaged)]
	public unsafe static extern double atof(sbyte* A_0);

	/// <summary>
	/// Compares at most A_2 bytes, so strncmp("abcd", "abcx", 3) returns 0.
	/// </summary>
	[DllImport("__Internal", CallingConvention = CallingConvention.Cdecl, SetLastError = true)]
	[SuppressUnmanagedCodeSecurity]
	[MethodImpl(MethodImplOptions.Unmanaged)]
	public unsafe static extern int strncmp(sbyte* A_0, sbyte* A_1, uint A_2);

	/// <summary>
	/// Reads at most A_1 - 1 bytes and then a terminator. With A_1 = 10 it stores up to 9
	/// characters and keeps the newline if one fits. Returns null at end of file or on error.
	/// </summary>
	[DllImport("__Internal", CallingConvention = CallingConvention.Cdecl, SetLastError = true)]
	[SuppressUnmanagedCodeSecurity]
	[MethodImpl(MethodImplOptions.Unmanaged)]
	public unsafe static extern sbyte* fgets(sbyte* A_0, int A_1, _iobuf* A_2);

	/// <summary>
	/// Call it once, after all easy and multi handles have been cleaned up, to match the single
	/// curl_global_init.
	/// </summary>
	[DllImport("__Internal", CallingConvention = CallingConvention.Cdecl, SetLastError = true)]
	[SuppressUnmanagedCodeSecurity]
	[MethodImpl(MethodImplOptions.Unmanaged)]
	public static extern void curl_global_cleanup();

	/// <summary>
	/// Frees the multi handle only. Easy handles added to it must still be removed and cleaned up
	/// one by one.
	/// </summary>
	[DllImport("__Internal", CallingConvention = CallingConvention.Cdecl, SetLastError = true)]
	[SuppressUnmanagedCodeSecurity]
	[MethodImpl(MethodImplOptions.Unmanaged)]
	public unsafe static extern CURLMcode curl_multi_cleanup(void* A_0);

	/// <summary>
	/// Winsock ignores the first argument. A null timeval blocks until a socket is ready. Returns 0
	/// on timeout and -1 (SOCKET_ERROR) on failure.
	/// </summary>
	[DllImport("__Internal", CallingConvention = CallingConvention.StdCall, SetLastError = true)]
	[SuppressUnmanagedCodeSecurity]
	[MethodImpl(MethodImplOptions.Unmanaged)]
	public unsafe static extern int select(int A_0, fd_set* A_1, fd_set* A_2, fd_set* A_3, timeval* A_4);

	/// <summary>
	/// Writes the highest descriptor to A_4, or -1 when libcurl has none to offer. In that case
	/// select has nothing to wait on, and the caller has to pause some other way before calling
	/// curl_multi_perform again.
	/// </summary>
	[DllImport("__Internal", CallingConvention = CallingConvention.Cdecl, SetLastError = true)]
	[SuppressUnmanagedCodeSecurity]
	[MethodImpl(MethodImplOptions.Unmanaged)]
	public unsafe static extern CURLMcode curl_multi_fdset(void* A_0, fd_set* A_1, fd_set* A_2, fd_set* A_3, int* A_4);

	/// <summary>
	/// Moves every added transfer forward without blocking and writes the count still running to
	/// A_1. A driving loop repeats until that count reaches 0.
	/// </summary>
	[DllImport("__Internal", CallingConvention = CallingConvention.Cdecl, SetLastError = true)]
	[SuppressUnmanagedCodeSecurity]
	[MethodImpl(MethodImplOptions.Unmanaged)]
	public unsafe static extern CURLMcode curl_multi_perform(void* A_0, int* A_1);

	/// <summary>
	/// Adds easy handle A_1 to multi handle A_0. A handle belongs to at most one multi handle at a
	/// time.
	/// </summary>
	[DllImport("__Internal", CallingConvention = CallingConvention.Cdecl, SetLastError = true)]
	[SuppressUnmanagedCodeSecurity]
	[MethodImpl(MethodImplOptions.Unmanaged)]
	public unsafe static extern CURLMcode curl_multi_add_handle(void* A_0, void* A_1);

	[DllImport("__Internal", CallingConvention = CallingConvention.Cdecl, SetLastError = true)]
	[SuppressUnmanagedCodeSecurity]
	[MethodImpl(MethodImplOptions.Unmanaged)]
	public unsafe static extern void* curl_multi_init();

	[DllImport("__Internal", CallingConvention = CallingConvention.Cdecl, SetLastError = true)]
	[SuppressUnmanagedCodeSecurity]
	[MethodImpl(MethodImplOptions.Unmanaged)]
	public unsafe static extern void curl_easy_cleanup(void* A_0);

	/// <summary>
	/// Runs a single transfer to completion and blocks the calling thread. CURLE_OK (0) means
	/// success.
	/// </summary>
	[DllImport("__Internal", CallingConvention = CallingConvention.Cdecl, SetLastError = true)]
	[SuppressUnmanagedCodeSecurity]
	[MethodImpl(MethodImplOptions.Unmanaged)]
	public unsafe static extern CURLcode curl_easy_perform(void* A_0);

	[DllImport("__Internal", CallingConvention = CallingConvention.Cdecl, SetLastError = true)]
	[SuppressUnmanagedCodeSecurity]
	[MethodImpl(MethodImplOptions.Unmanaged)]
	public unsafe static extern void* curl_easy_init();

	/// <summary>
	/// Takes a flag set: CURL_GLOBAL_ALL is 3. It must run before any other curl function.
	/// </summary>
	[DllImport("__Internal", CallingConvention = CallingConvention.Cdecl, SetLastError = true)]
	[SuppressUnmanagedCodeSecurity]
	[MethodImpl(MethodImplOptions.Unmanaged)]
	public static extern CURLcode curl_global_init(int A_0);

	/// <summary>
	/// Each successful WSAStartup needs one matching WSACleanup. The last one releases Winsock for
	/// the process.
	/// </summary>
	[DllImport("__Internal", CallingConvention = CallingConvention.StdCall, SetLastError = true)]
	[SuppressUnmanagedCodeSecurity]
	[MethodImpl(MethodImplOptions.Unmanaged)]
	public static extern int WSACleanup();

	/// <summary>
	/// Fills the string with A_1 but stops at the terminator. strnset on "abc" with '*' and a count
	/// of 5 gives "***", not five stars.
	/// </summary>
	[DllImport("__Internal", CallingConvention = CallingConvention.Cdecl, SetLastError = true)]
	[SuppressUnmanagedCodeSecurity]
	[MethodImpl(MethodImplOptions.Unmanaged)]
	public unsafe static extern sbyte* strnset(sbyte* A_0, int A_1, uint A_2);

	/// <summary>
	/// Sockets are declared as uint, which matches a 32-bit SOCKET. Returns the bytes received, 0
	/// when the peer has closed gracefully, or -1 on error.
	/// </summary>
	[DllImport("__Internal", CallingConvention = CallingConvention.StdCall, SetLastError = true)]
	[SuppressUnmanagedCodeSecurity]
	[MethodImpl(MethodImplOptions.Unmanaged)]
	public unsafe static extern int recv(uint A_0, sbyte* A_1, int A_2, int A_3);

	[DllImport("__Internal", CallingConvention = CallingConvention.StdCall, SetLastError = true)]
	[SuppressUnmanagedCodeSecurity]
	[MethodImpl(MethodImplOptions.Unmanaged)]
	public static extern int closesocket(uint A_0);

	/// <summary>
	/// A_1 selects the direction: 0 for receive, 1 for send, 2 for both. The socket still needs
	/// closesocket afterwards.
	/// </summary>
	[DllImport("__Internal", CallingConvention = CallingConvention.StdCall, SetLastError = true)]
	[SuppressUnmanagedCodeSecurity]
	[MethodImpl(MethodImplOptions.Unmanaged)]
	public static extern int shutdown(uint A_0, int A_1);

	/// <summary>
	/// May send fewer bytes than A_2. Callers loop until every byte is out or the call returns -1.
	/// </summary>
	[DllImport("__Internal", CallingConvention = CallingConvention.StdCall, SetLastError = true)]
	[SuppressUnmanagedCodeSecurity]
	[MethodImpl(MethodImplOptions.Unmanaged)]
	public unsafe static extern int send(uint A_0, sbyte* A_1, int A_2, int A_3);

	/// <summary>
	/// A_2 is the size of the address structure, 16 bytes for an IPv4 sockaddr_in.
	/// </summary>
	[DllImport("__Internal", CallingConvention = CallingConvention.StdCall, SetLastError = true)]
	[SuppressUnmanagedCodeSecurity]
	[MethodImpl(MethodImplOptions.Unmanaged)]
	public unsafe static extern int connect(uint A_0, sockaddr* A_1, int A_2);

	/// <summary>
	/// Swaps a port into network byte order on little-endian hosts: 80 (0x0050) becomes 0x5000.
	/// </summary>
	[DllImport("__Internal", CallingConvention = CallingConvention.StdCall, SetLastError = true)]
	[SuppressUnmanagedCodeSecurity]
	[MethodImpl(MethodImplOptions.Unmanaged)]
	public static extern ushort htons(ushort A_0);

	/// <summary>
	/// Returns a pointer into per-thread storage that the next call on that thread overwrites, or
	/// null if the lookup fails.
	/// </summary>
	[DllImport("__Internal", CallingConvention = CallingConvention.StdCall, SetLastError = true)]
	[SuppressUnmanagedCodeSecurity]
	[MethodImpl(MethodImplOptions.Unmanaged)]
	public unsafe static extern hostent* gethostbyname(sbyte* A_0);

	/// <summary>
	/// The option value is passed as a byte pointer plus a length. An int option such as a timeout
	/// goes in by address with A_4 = 4.
	/// </summary>
	[DllImport("__Internal", CallingConvention = CallingConvention.StdCall, SetLastError = true)]
	[SuppressUnmanagedCodeSecurity]
	[MethodImpl(MethodImplOptions.Unmanaged)]
	public unsafe static extern int setsockopt(uint A_0, int A_1, int A_2, sbyte* A_3, int A_4);

	/// <summary>
	/// Returns INVALID_SOCKET (0xFFFFFFFF as uint) on failure, not 0.
	/// </summary>
	[DllImport("__Internal", CallingConvention = CallingConvention.StdCall, SetLastError = true)]
	[SuppressUnmanagedCodeSecurity]
	[MethodImpl(MethodImplOptions.Unmanaged)]
	public static extern uint socket(int A_0, int A_1, int A_2);

	/// <summary>
	/// The version word packs the minor version in the high byte and the major in the low byte:
	/// 0x0202 asks for 2.2. Zero means success.
	/// </summary>
	[DllImport("__Internal", CallingConvention = CallingConvention.StdCall, SetLastError = true)]
	[SuppressUnmanagedCodeSecurity]
	[MethodImpl(MethodImplOptions.Unmanaged)]
	public unsafe static extern int WSAStartup(ushort A_0, WSAData* A_1);

	[DllImport("__Internal", CallingConvention = CallingConvention.Cdecl, SetLastError = true)]
	[SuppressUnmanagedCodeSecurity]
	[MethodImpl(MethodImplOptions.Unmanaged)]
	public static extern int freewebsiteanalysis();

	/// <summary>
	/// Writes digits in radix A_2 into A_1: itoa(255, buf, 16) gives "ff". For radix 2 a 32-bit
	/// value needs up to 33 bytes including the terminator.
	/// </summary>
	[DllImport("__Internal", CallingConvention = CallingConvention.Cdecl, SetLastError = true)]
	[SuppressUnmanagedCodeSecurity]
	[MethodImpl(MethodImplOptions.Unmanaged)]
	public unsafe static extern sbyte* itoa(int A_0, sbyte* A_1, int A_2);

	/// <summary>
	/// Mode 0 tests existence, 2 write access, 4 read access and 6 both. Returns 0 when the test
	/// passes, otherwise -1.
	/// </summary>
	[DllImport("__Internal", CallingConvention = CallingConvention.Cdecl, SetLastError = true)]
	[SuppressUnmanagedCodeSecurity]
	[MethodImpl(MethodImplOptions.Unmanaged)]
	public unsafe static extern int _access(sbyte* A_0, int A_1);

	[DllImport("__Internal", CallingConvention = CallingConvention.Cdecl, SetLastError = true)]
	[SuppressUnmanagedCodeSecurity]
	[MethodImpl(MethodImplOptions.Unmanaged)]
	public static extern int initwebsiteanalysis();

	/// <summary>
	/// Runs a command through the command interpreter and returns its status. With a null argument
	/// it only reports whether an interpreter exists.
	/// </summary>
	[DllImport("__Internal", CallingConvention = CallingConvention.Cdecl, SetLastError = true)]
	[SuppressUnmanagedCodeSecurity]
	[MethodImpl(MethodImplOptions.Unmanaged)]
	public unsafe static extern int system(sbyte* A_0);

	[DllImport("__Internal", CallingConvention = CallingConvention.Cdecl, SetLastError = true)]
	[SuppressUnmanagedCodeSecurity]
	[MethodImpl(MethodImplOptions.Unmanaged)]
	public unsafe static extern int fclose(_iobuf* A_0);

	[DllImport("__Internal", CallingConvention = CallingConvention.Cdecl, SetLastError = true)]
	[SuppressUnmanagedCodeSecurity]
	[MethodImpl(MethodImplOptions.Unmanaged)]
	public unsafe static extern int fflush(_iobuf* A_0);

	/// <summary>
	/// Returns null on failure. A_1 is a C mode string such as "rb" or "w".
	/// </summary>
	[DllImport("__Internal", CallingConvention = CallingConvention.Cdecl, SetLastError = true)]
	[SuppressUnmanagedCodeSecurity]
	[MethodImpl(MethodImplOptions.Unmanaged)]
	public unsafe static extern _iobuf* fopen(sbyte* A_0, sbyte* A_1);

	[DllImport("__Internal", CallingConvention = CallingConvention.Cdecl, SetLastError = true)]
	[SuppressUnmanagedCodeSecurity]
	[MethodImpl(MethodImplOptions.Unmanaged)]
	public unsafe static extern int GetMaxNum(sbyte* A_0);

	[DllImport("__Internal", CallingConvention = CallingConvention.Cdecl, SetLastError = true)]
	[SuppressUnmanagedCodeSecurity]
	[MethodImpl(MethodImplOptions.Unmanaged)]
	public static extern int getchar();

	/// <summary>
	/// Takes two byte strings and returns a one-byte bool, marshalled as U1 for the same reason as
	/// above.
	/// </summary>
	[DllImport("__Internal", CallingConvention = CallingConvention.Cdecl, SetLastError = true)]
	[SuppressUnmanagedCodeSecurity]
	[MethodImpl(MethodImplOptions.Unmanaged)]
	[return: MarshalAs(UnmanagedType.U1)]
	public unsafe static extern bool CheckLicence(sbyte* A_0, sbyte* A_1);

	/// <summary>
	/// Returns the number of whole items written, not bytes. Writing 3 items of 4 bytes returns 3
	/// on full success, and a smaller value signals an error.
	/// </summary>
	[DllImport("__Internal", CallingConvention = CallingConvention.Cdecl, SetLastError = true)]
	[SuppressUnmanagedCodeSecurity]
	[MethodImpl(MethodImplOptions.Unmanaged)]
	public unsafe static extern uint fwrite(void* A_0, uint A_1, uint A_2, _iobuf* A_3);

	/// <summary>
	/// Copies source A_1 into destination A_0. It clears the destination first and deep-copies
	/// owned data such as BSTRs. Returns an HRESULT, where 0 is S_OK.
	/// </summary>
	[DllImport("__Internal", CallingConvention = CallingConvention.StdCall, SetLastError = true)]
	[SuppressUnmanagedCodeSecurity]
	[MethodImpl(MethodImplOptions.Unmanaged)]
	public unsafe static extern int VariantCopy(tagVARIANT* A_0, tagVARIANT* A_1);

	/// <summary>
	/// Copies A_1 bytes with no character conversion. SysStringByteLen on the result gives back
	/// that same count: a 5-byte source yields 5.
	/// </summary>
	[DllImport("__Internal", CallingConvention = CallingConvention.StdCall, SetLastError = true)]
	[SuppressUnmanagedCodeSecurity]
	[MethodImpl(MethodImplOptions.Unmanaged)]
	public unsafe static extern char* SysAllocStringByteLen(sbyte* A_0, uint A_1);

	[DllImport("__Internal", CallingConvention = CallingConvention.StdCall, SetLastError = true)]
	[SuppressUnmanagedCodeSecurity]
	[MethodImpl(MethodImplOptions.Unmanaged)]
	public unsafe static extern uint SysStringByteLen(char* A_0);

	[DllImport("__Internal", CallingConvention = CallingConvention.StdCall, SetLastError = true)]
	[SuppressUnmanagedCodeSecurity]
	[MethodImpl(MethodImplOptions.Unmanaged)]
	public unsafe static extern void DeleteCriticalSection(_RTL_CRITICAL_SECTION* A_0);

	/// <summary>
	/// Raises an exception for the given HRESULT and does not return normally.
	/// </summary>
	[DllImport("__Internal", CallingConvention = CallingConvention.StdCall, SetLastError = true)]
	[SuppressUnmanagedCodeSecurity]
	[MethodImpl(MethodImplOptions.Unmanaged)]
	public static extern void AfxThrowOleException(int A_0);

	/// <summary>
	/// Called with A_5 = 0 it writes nothing and returns the needed byte count. A_3 = -1 treats the
	/// input as NUL-terminated and includes the terminator in the count.
	/// </summary>
	[DllImport("__Internal", CallingConvention = CallingConvention.StdCall, SetLastError = true)]
	[SuppressUnmanagedCodeSecurity]
	[MethodImpl(MethodImplOptions.Unmanaged)]
	public unsafe static extern int WideCharToMultiByte(uint A_0, uint A_1, char* A_2, int A_3, sbyte* A_4, int A_5, sbyte* A_6, int* A_7);

	/// <summary>
	/// The output size A_5 counts wide characters, not bytes. Passing 0 returns the needed count.
	/// </summary>
	[DllImport("__Internal", CallingConvention = CallingConvention.StdCall, SetLastError = true)]
	[SuppressUnmanagedCodeSecurity]
	[MethodImpl(MethodImplOptions.Unmanaged)]
	public unsafe static extern int MultiByteToWideChar(uint A_0, uint A_1, sbyte* A_2, int A_3, char* A_4, int A_5);

	[DllImport("__Internal", CallingConvention = CallingConvention.StdCall, SetLastError = true)]
	[SuppressUnmanagedCodeSecurity]
	[MethodImpl(MethodImplOptions.Unmanaged)]
	public static extern void AfxThrowMemoryException();

	/// <summary>
	/// Keeps hidden state between calls: the first call passes the string and later calls pass null
	/// to continue. It writes terminators into the source buffer.
	/// </summary>
	[DllImport("__Internal", CallingConvention = CallingConvention.Cdecl, SetLastError = true)]
	[SuppressUnmanagedCodeSecurity]
	[MethodImpl(MethodImplOptions.Unmanaged)]
	public unsafe static extern sbyte* strtok(sbyte* A_0, sbyte* A_1);

	/// <summary>
	/// Adds no terminator when the source is A_2 bytes or longer. Copying "hello" with A_2 = 4
	/// leaves "hell" unterminated. A shorter source is padded with zeros up to A_2.
	/// </summary>
	[DllImport("__Internal", CallingConvention = CallingConvention.Cdecl, SetLastError = true)]
	[SuppressUnmanagedCodeSecurity]
	[MethodImpl(MethodImplOptions.Unmanaged)]
	public unsafe static extern sbyte* strncpy(sbyte* A_0, sbyte* A_1, uint A_2);

	/// <summary>
	/// Returns nonzero on success. On failure the reason is available through the saved last error.
	/// </summary>
	[DllImport("__Internal", CallingConvention = CallingConvention.StdCall, SetLastError = true)]
	[SuppressUnmanagedCodeSecurity]
	[MethodImpl(MethodImplOptions.Unmanaged)]
	public unsafe static extern int DeleteFileA(sbyte* A_0);

	/// <summary>
	/// Unlike most entries here, this one has no DllImport attribute, so none of the SetLastError
	/// capture applies to it.
	/// </summary>
	[MethodImpl(MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig)]
	[SuppressUnmanagedCodeSecurity]
	public unsafe static extern void* AllocateBlock(uint A_0);

	/// <summary>
	/// ThisCall: A_0 is the string object the call reads.
	/// </summary>
	[DllImport("__Internal", CallingConvention = CallingConvention.ThisCall, SetLastError = true)]
	[SuppressUnmanagedCodeSecurity]
	[MethodImpl(MethodImplOptions.Unmanaged)]
	public unsafe static extern uint GetStringLength(BasicString* A_0);

	[DllImport("__Internal", CallingConvention = CallingConvention.ThisCall, SetLastError = true)]
	[SuppressUnmanagedCodeSecurity]
	[MethodImpl(MethodImplOptions.Unmanaged)]
	public unsafe static extern uint GetStringCapacity(BasicString* A_0);

	[DllImport("__Internal", CallingConvention = CallingConvention.ThisCall, SetLastError = true)]
	[SuppressUnmanagedCodeSecurity]
	[MethodImpl(MethodImplOptions.Unmanaged)]
	[return: MarshalAs(UnmanagedType.U1)]
	public unsafe static extern bool IsStringEmpty(BasicString* A_0);

	/// <summary>
	/// Cdecl, unlike its ThisCall neighbours, so both string objects are passed as ordinary
	/// arguments.
	/// </summary>
	[DllImport("__Internal", CallingConvention = CallingConvention.Cdecl, SetLastError = true)]
	[SuppressUnmanagedCodeSecurity]
	[MethodImpl(MethodImplOptions.Unmanaged)]
	[return: MarshalAs(UnmanagedType.U1)]
	public unsafe static extern bool StringsEqual(BasicString* A_0, BasicString* A_1);

	[DllImport("__Internal", CallingConvention = CallingConvention.StdCall, SetLastError = true)]
	[SuppressUnmanagedCodeSecurity]
	[MethodImpl(MethodImplOptions.Unmanaged)]
	public unsafe static extern int GetProcessIoCounters(void* A_0, _IO_COUNTERS* A_1);

	/// <summary>
	/// A_2 must equal the size of the counters structure. A mismatch makes the call fail rather
	/// than partly fill it.
	/// </summary>
	[DllImport("__Internal", CallingConvention = CallingConvention.StdCall, SetLastError = true)]
	[SuppressUnmanagedCodeSecurity]
	[MethodImpl(MethodImplOptions.Unmanaged)]
	public unsafe static extern int GetProcessMemoryInfo(void* A_0, _PROCESS_MEMORY_COUNTERS* A_1, uint A_2);

	/// <summary>
	/// Returns a pseudo-handle (-1 as a pointer) that refers to the calling process and never needs
	/// CloseHandle.
	/// </summary>
	[DllImport("__Internal", CallingConvention = CallingConvention.StdCall, SetLastError = true)]
	[SuppressUnmanagedCodeSecurity]
	[MethodImpl(MethodImplOptions.Unmanaged)]
	public unsafe static extern void* GetCurrentProcess();

	/// <summary>
	/// The four FILETIMEs receive creation, exit, kernel and user time in 100-nanosecond units, so
	/// 10,000,000 equals one second.
	/// </summary>
	[DllImport("__Internal", CallingConvention = CallingConvention.StdCall, SetLastError = true)]
	[SuppressUnmanagedCodeSecurity]
	[MethodImpl(MethodImplOptions.Unmanaged)]
	public unsafe static extern int GetProcessTimes(void* A_0, _FILETIME* A_1, _FILETIME* A_2, _FILETIME* A_3, _FILETIME* A_4);

	/// <summary>
	/// Gives the current UTC time as 100-nanosecond ticks since 1601-01-01.
	/// </summary>
	[DllImport("__Internal", CallingConvention = CallingConvention.StdCall, SetLastError = true)]
	[SuppressUnmanagedCodeSecurity]
	[MethodImpl(MethodImplOptions.Unmanaged)]
	public unsafe static extern void GetSystemTimeAsFileTime(_FILETIME* A_0);

	[DllImport("__Internal", CallingConvention = CallingConvention.StdCall, SetLastError = true)]
	[SuppressUnmanagedCodeSecurity]
	[MethodImpl(MethodImplOptions.Unmanaged)]
	public unsafe static extern void GetSystemInfo(_SYSTEM_INFO* A_0);

	/// <summary>
	/// The ctype calls need EOF or a value in 0..255. A negative sbyte such as -30 must be cast
	/// through byte first, or the result is undefined.
	/// </summary>
	[DllImport("__Internal", CallingConvention = CallingConvention.Cdecl, SetLastError = true)]
	[SuppressUnmanagedCodeSecurity]
	[MethodImpl(MethodImplOptions.Unmanaged)]
	public static extern int isalpha(int A_0);

	[DllImport("__Internal", CallingConvention = CallingConvention.Cdecl, SetLastError = true)]
	[SuppressUnmanagedCodeSecurity]
	[MethodImpl(MethodImplOptions.Unmanaged)]
	public static extern int isdigit(int A_0);

	[DllImport("__Internal", CallingConvention = CallingConvention.Cdecl, SetLastError = true)]
	[SuppressUnmanagedCodeSecurity]
	[MethodImpl(MethodImplOptions.Unmanaged)]
	public static extern int isspace(int A_0);

	[DllImport("__Internal", CallingConvention = CallingConvention.Cdecl, SetLastError = true)]
	[SuppressUnmanagedCodeSecurity]
	[MethodImpl(MethodImplOptions.Unmanaged)]
	public static extern int isupper(int A_0);

	/// <summary>
	/// Writes "hh:mm:ss" plus a terminator, 9 bytes, into A_0.
	/// </summary>
	[DllImport("__Internal", CallingConvention = CallingConvention.Cdecl, SetLastError = true)]
	[SuppressUnmanagedCodeSecurity]
	[MethodImpl(MethodImplOptions.Unmanaged)]
	public unsafe static extern sbyte* _strtime(sbyte* A_0);

	/// <summary>
	/// A case-insensitive compare of at most A_2 bytes: "ABc" and "abd" compared over 2 bytes give
	/// 0.
	/// </summary>
	[DllImport("__Internal", CallingConvention = CallingConvention.Cdecl, SetLastError = true)]
	[SuppressUnmanagedCodeSecurity]
	[MethodImpl(MethodImplOptions.Unmanaged)]
	public unsafe static extern int strnicmp(sbyte* A_0, sbyte* A_1, uint A_2);

	/// <summary>
	/// On failure it returns null and leaves the old block allocated. Assigning the result straight
	/// back to the only pointer would lose that block.
	/// </summary>
	[DllImport("__Internal", CallingConvention = CallingConvention.Cdecl, SetLastError = true)]
	[SuppressUnmanagedCodeSecurity]
	[MethodImpl(MethodImplOptions.Unmanaged)]
	public unsafe static extern void* realloc(void* A_0, uint A_1);

	[DllImport("__Internal", CallingConvention = CallingConvention.Cdecl, SetLastError = true)]
	[SuppressUnmanagedCodeSecurity]
	[MethodImpl(MethodImplOptions.Unmanaged)]
	public static extern int toupper(int A_0);

	[DllImport("__Internal", CallingConvention = CallingConvention.Cdecl, SetLastError = true)]
	[SuppressUnmanagedCodeSecurity]
	[MethodImpl(MethodImplOptions.Unmanaged)]
	public unsafe static extern int stricmp(sbyte* A_0, sbyte* A_1);

	[DllImport("__Internal", CallingConvention = CallingConvention.Cdecl, SetLastError = true)]
	[SuppressUnmanagedCodeSecurity]
	[MethodImpl(MethodImplOptions.Unmanaged)]
	public unsafe static extern sbyte* strncat(sbyte* A_0, sbyte* A_1, uint A_2);

	/// <summary>
	/// Handles overlapping ranges correctly, unlike memcpy.
	/// </summary>
	[DllImport("__Internal", CallingConvention = CallingConvention.Cdecl, SetLastError = true)]
	[SuppressUnmanagedCodeSecurity]
	[MethodImpl(MethodImplOptions.Unmanaged)]
	public unsafe static extern void* memmove(void* A_0, void* A_1, uint A_2);

	/// <summary>
	/// Returns the C runtime's standard stream array, with stdin at index 0, stdout at 1 and stderr
	/// at 2.
	/// </summary>
	[DllImport("__Internal", CallingConvention = CallingConvention.Cdecl, SetLastError = true)]
	[SuppressUnmanagedCodeSecurity]
	[MethodImpl(MethodImplOptions.Unmanaged)]
	public unsafe static extern _iobuf* __iob_func();

	[DllImport("__Internal", CallingConvention = CallingConvention.Cdecl, SetLastError = true)]
	[SuppressUnmanagedCodeSecurity]
	[MethodImpl(MethodImplOptions.Unmanaged)]
	public static extern int tolower(int A_0);

	[DllImport("__Internal", CallingConvention = CallingConvention.Cdecl, SetLastError = true)]
	[SuppressUnmanagedCodeSecurity]
	[MethodImpl(MethodImplOptions.Unmanaged)]
	public static extern int islower(int A_0);

	/// <summary>
	/// Overlapping source and destination give undefined results. Use memmove for those.
	/// </summary>
	[DllImport("__Internal", CallingConvention = CallingConvention.Cdecl, SetLastError = true)]
	[SuppressUnmanagedCodeSecurity]
	[MethodImpl(MethodImplOptions.Unmanaged)]
	public unsafe static extern void* memcpy(void* A_0, void* A_1, uint A_2);

	/// <summary>
	/// Works on low-level descriptors, not FILE streams. Returns the bytes written, or -1.
	/// </summary>
	[DllImport("__Internal", CallingConvention = CallingConvention.Cdecl, SetLastError = true)]
	[SuppressUnmanagedCodeSecurity]
	[MethodImpl(MethodImplOptions.Unmanaged)]
	public unsafe static extern int write(int A_0, void* A_1, uint A_2);

	[DllImport("__Internal", CallingConvention = CallingConvention.Cdecl, SetLastError = true)]
	[SuppressUnmanagedCodeSecurity]
	[MethodImpl(MethodImplOptions.Unmanaged)]
	public static extern int close(int A_0);

	/// <summary>
	/// Returns 0 at end of file and -1 on error.
	/// </summary>
	[DllImport("__Internal", CallingConvention = CallingConvention.Cdecl, SetLastError = true)]
	[SuppressUnmanagedCodeSecurity]
	[MethodImpl(MethodImplOptions.Unmanaged)]
	public unsafe static extern int read(int A_0, void* A_1, uint A_2);

	[DllImport("__Internal", CallingConvention = CallingConvention.Cdecl, SetLastError = true)]
	[SuppressUnmanagedCodeSecurity]
	[MethodImpl(MethodImplOptions.Unmanaged)]
	public static extern int isalnum(int A_0);

	/// <summary>
	/// Another extern without DllImport, so no last-error value is saved after it runs.
	/// </summary>
	[MethodImpl(MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig)]
	[SuppressUnmanagedCodeSecurity]
	public unsafe static extern void* _getFiberPtrId();

	[DllImport("__Internal", CallingConvention = CallingConvention.Cdecl, SetLastError = true)]
	[SuppressUnmanagedCodeSecurity]
	[MethodImpl(MethodImplOptions.Unmanaged)]
	public static extern void _amsg_exit(int A_0);

	[MethodImpl(MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig)]
	[SuppressUnmanagedCodeSecurity]
	public static extern void __security_init_cookie();

	/// <summary>
	/// Takes milliseconds. Sleep(0) only gives up the rest of the time slice.
	/// </summary>
	[DllImport("__Internal", CallingConvention = CallingConvention.StdCall, SetLastError = true)]
	[SuppressUnmanagedCodeSecurity]
	[MethodImpl(MethodImplOptions.Unmanaged)]
	public static extern void Sleep(uint A_0);

	[DllImport("__Internal", CallingConvention = CallingConvention.Cdecl, SetLastError = true)]
	[SuppressUnmanagedCodeSecurity]
	[MethodImpl(MethodImplOptions.Unmanaged)]
	public static extern void ThrowModuleLoadException(string A_0, Exception A_1);

	[DllImport("__Internal", CallingConvention = CallingConvention.Cdecl, SetLastError = true)]
	[SuppressUnmanagedCodeSecurity]
	[MethodImpl(MethodImplOptions.Unmanaged)]
	public static extern void ThrowModuleLoadException(string A_0);

	[DllImport("__Internal", CallingConvention = CallingConvention.Cdecl, SetLastError = true)]
	[SuppressUnmanagedCodeSecurity]
	[MethodImpl(MethodImplOptions.Unmanaged)]
	public static extern void NativeStartup();

	[DllImport("__Internal", CallingConvention = CallingConvention.Cdecl, SetLastError = true)]
	[SuppressUnmanagedCodeSecurity]
	[MethodImpl(MethodImplOptions.Unmanaged)]
	public static extern void ThrowNestedModuleLoadException(Exception A_0, Exception A_1);

	/// <summary>
	/// Passes a managed delegate to native code.
	/// </summary>
	[DllImport("__Internal", CallingConvention = CallingConvention.Cdecl, SetLastError = true)]
	[SuppressUnmanagedCodeSecurity]
	[MethodImpl(MethodImplOptions.Unmanaged)]
	public static extern void RegisterModuleUninitializer(EventHandler A_0);

	[DllImport("__Internal", CallingConvention = CallingConvention.Cdecl, SetLastError = true)]
	[SuppressUnmanagedCodeSecurity]
	[MethodImpl(MethodImplOptions.Unmanaged)]
	public static extern void _cexit();

	[DllImport("__Internal", CallingConvention = CallingConvention.Cdecl, SetLastError = true)]
	[SuppressUnmanagedCodeSecurity]
	[MethodImpl(MethodImplOptions.Unmanaged)]
	public static extern void terminate();

	[DllImport("__Internal", CallingConvention = CallingConvention.ThisCall, SetLastError = true)]
	[SuppressUnmanagedCodeSecurity]
	[MethodImpl(MethodImplOptions.Unmanaged)]
	public unsafe static extern locale.facet* ReleaseFacet(locale.facet* A_0);

	[DllImport("__Internal", CallingConvention = CallingConvention.ThisCall, SetLastError = true)]
	[SuppressUnmanagedCodeSecurity]
	[MethodImpl(MethodImplOptions.Unmanaged)]
	public unsafe static extern BasicString* ConstructString(BasicString* A_0, BasicString* A_1);

	[DllImport("__Internal", CallingConvention = CallingConvention.ThisCall, SetLastError = true)]
	[SuppressUnmanagedCodeSecurity]
	[MethodImpl(MethodImplOptions.Unmanaged)]
	public unsafe static extern void DestroyString(BasicString* A_0);

	[DllImport("__Internal", CallingConvention = CallingConvention.ThisCall, SetLastError = true)]
	[SuppressUnmanagedCodeSecurity]
	[MethodImpl(MethodImplOptions.Unmanaged)]
	public unsafe static extern sbyte* GetCString(BasicString* A_0);

	/// <summary>
	/// The @ prefix lets the reserved word new serve as a method name. Memory from it pairs with
	/// delete, and array memory pairs with DeleteArray.
	/// </summary>
	[DllImport("__Internal", CallingConvention = CallingConvention.Cdecl, SetLastError = true)]
	[SuppressUnmanagedCodeSecurity]
	[MethodImpl(MethodImplOptions.Unmanaged)]
	public unsafe static extern void* @new(uint A_0);

	[DllImport("__Internal", CallingConvention = CallingConvention.Cdecl, SetLastError = true)]
	[SuppressUnmanagedCodeSecurity]
	[MethodImpl(MethodImplOptions.Unmanaged)]
	public unsafe static extern void delete(void* A_0);

	[DllImport("__Internal", CallingConvention = CallingConvention.Cdecl, SetLastError = true)]
	[SuppressUnmanagedCodeSecurity]
	[MethodImpl(MethodImplOptions.Unmanaged)]
	public unsafe static extern void DeleteArray(void* A_0);

	[DllImport("__Internal", CallingConvention = CallingConvention.Cdecl, SetLastError = true)]
	[SuppressUnmanagedCodeSecurity]
	[MethodImpl(MethodImplOptions.Unmanaged)]
	public static extern void RaiseError(int A_0);

	[DllImport("__Internal", CallingConvention = CallingConvention.Cdecl, SetLastError = true)]
	[SuppressUnmanagedCodeSecurity]
	[MethodImpl(MethodImplOptions.Unmanaged)]
	public static extern void RaiseFatalError(int A_0);

	/// <summary>
	/// ThisCall: A_0 is the object being built from A_1, and the result is an exception pointer.
	/// </summary>
	[DllImport("__Internal", CallingConvention = CallingConvention.ThisCall, SetLastError = true)]
	[SuppressUnmanagedCodeSecurity]
	[MethodImpl(MethodImplOptions.Unmanaged)]
	public unsafe static extern exception* ConstructException(exception* A_0, exception* A_1);

	[DllImport("__Internal", CallingConvention = CallingConvention.ThisCall, SetLastError = true)]
	[SuppressUnmanagedCodeSecurity]
	[MethodImpl(MethodImplOptions.Unmanaged)]
	public unsafe static extern void DestroyException(exception* A_0);

	[DllImport("__Internal", CallingConvention = CallingConvention.Cdecl, SetLastError = true)]
	[SuppressUnmanagedCodeSecurity]
	[MethodImpl(MethodImplOptions.Unmanaged)]
	public static extern void abort();

	/// <summary>
	/// A round trip restores the pointer: _decode_pointer(_encode_pointer(p)) equals p.
	/// </summary>
	[DllImport("__Internal", CallingConvention = CallingConvention.Cdecl, SetLastError = true)]
	[SuppressUnmanagedCodeSecurity]
	[MethodImpl(MethodImplOptions.Unmanaged)]
	public unsafe static extern void* _encode_pointer(void* A_0);

	[DllImport("__Internal", CallingConvention = CallingConvention.Cdecl, SetLastError = true)]
	[SuppressUnmanagedCodeSecurity]
	[MethodImpl(MethodImplOptions.Unmanaged)]
	public unsafe static extern void* _decode_pointer(void* A_0);

	/// <summary>
	/// The encoded form of null is not 0. A stored encoded value has to be compared with this
	/// result, not with a null pointer.
	/// </summary>
	[DllImport("__Internal", CallingConvention = CallingConvention.Cdecl, SetLastError = true)]
	[SuppressUnmanagedCodeSecurity]
	[MethodImpl(MethodImplOptions.Unmanaged)]
	public unsafe static extern void* _encoded_null();

	/// <summary>
	/// Declared without DllImport, like AllocateBlock above.
	/// </summary>
	[MethodImpl(MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig)]
	[SuppressUnmanagedCodeSecurity]
	public static extern int QueryTerminationState();

	[DllImport("__Internal", CallingConvention = CallingConvention.Cdecl, SetLastError = true)]
	[SuppressUnmanagedCodeSecurity]
	[MethodImpl(MethodImplOptions.Unmanaged)]
	public static extern void __set_app_type(int A_0);

	[DllImport("__Internal", CallingConvention = CallingConvention.Cdecl, SetLastError = true)]
	[SuppressUnmanagedCodeSecurity]
	[MethodImpl(MethodImplOptions.Unmanaged)]
	public static extern int _configthreadlocale(int A_0);

	[DllImport("__Internal", CallingConvention = CallingConvention.StdCall, SetLastError = true)]
	[SuppressUnmanagedCodeSecurity]
	[MethodImpl(MethodImplOptions.Unmanaged)]
	public unsafe static extern HINSTANCE__* GetModuleHandleA(sbyte* A_0);

	[DllImport("__Internal", CallingConvention = CallingConvention.Cdecl, SetLastError = true)]
	[SuppressUnmanagedCodeSecurity]
	[MethodImpl(MethodImplOptions.Unmanaged)]
	public unsafe static extern int* __p__commode();

	[DllImport("__Internal", CallingConvention = CallingConvention.Cdecl, SetLastError = true)]
	[SuppressUnmanagedCodeSecurity]
	[MethodImpl(MethodImplOptions.Unmanaged)]
	public unsafe static extern int _XcptFilter(uint A_0, _EXCEPTION_POINTERS* A_1);

	[DllImport("__Internal", CallingConvention = CallingConvention.Cdecl, SetLastError = true)]
	[SuppressUnmanagedCodeSecurity]
	[MethodImpl(MethodImplOptions.Unmanaged)]
	public unsafe static extern int* __p__fmode();

	[DllImport("__Internal", CallingConvention = CallingConvention.Cdecl, SetLastError = true)]
	[SuppressUnmanagedCodeSecurity]
	[MethodImpl(MethodImplOptions.Unmanaged)]
	public static extern int _query_new_mode();

	/// <summary>
	/// Fills A_0, A_1 and A_2 with the wide-character argc, argv and environment. A_3 sets wildcard
	/// expansion.
	/// </summary>
	[DllImport("__Internal", CallingConvention = CallingConvention.Cdecl, SetLastError = true)]
	[SuppressUnmanagedCodeSecurity]
	[MethodImpl(MethodImplOptions.Unmanaged)]
	public unsafe static extern int __wgetmainargs(int* A_0, char*** A_1, char*** A_2, int A_3, _startupinfo* A_4);

	[DllImport("__Internal", CallingConvention = CallingConvention.Cdecl, SetLastError = true)]
	[SuppressUnmanagedCodeSecurity]
	[MethodImpl(MethodImplOptions.Unmanaged)]
	public unsafe static extern int __FrameUnwindFilter(_EXCEPTION_POINTERS* A_0);

	/// <summary>
	/// Takes a managed function pointer of type delegate*&lt;_exception*, int&gt; as the math error
	/// handler.
	/// </summary>
	[DllImport("__Internal", CallingConvention = CallingConvention.Cdecl, SetLastError = true)]
	[SuppressUnmanagedCodeSecurity]
	[MethodImpl(MethodImplOptions.Unmanaged)]
	public unsafe static extern void __setusermatherr_m(delegate*<_exception*, int> A_0);

	[DllImport("__Internal", CallingConvention = CallingConvention.ThisCall, SetLastError = true)]
	[SuppressUnmanagedCodeSecurity]
	[MethodImpl(MethodImplOptions.Unmanaged)]
	public unsafe static extern AssignableBlockB* AssignBlock(AssignableBlockB* A_0, AssignableBlockB* A_1);

	[DllImport("__Internal", CallingConvention = CallingConvention.ThisCall, SetLastError = true)]
	[SuppressUnmanagedCodeSecurity]
	[MethodImpl(MethodImplOptions.Unmanaged)]
	public unsafe static extern sbyte* GetExceptionMessage(exception* A_0);

	/// <summary>
	/// A_6 is the output vector and A_7 its length in ints, which should be a multiple of 3. A
	/// return of 0 means the vector was too small for every capture, and a negative value means no
	/// match or an error.
	/// </summary>
	[DllImport("__Internal", CallingConvention = CallingConvention.Cdecl, SetLastError = true)]
	[SuppressUnmanagedCodeSecurity]
	[MethodImpl(MethodImplOptions.Unmanaged)]
	public unsafe static extern int pcre_exec(real_pcre* A_0, pcre_extra* A_1, sbyte* A_2, int A_3, int A_4, int A_5, int* A_6, int A_7);

	/// <summary>
	/// On failure it returns null, writes the error text pointer to A_2 and the pattern offset to
	/// A_3.
	/// </summary>
	[DllImport("__Internal", CallingConvention = CallingConvention.Cdecl, SetLastError = true)]
	[SuppressUnmanagedCodeSecurity]
	[MethodImpl(MethodImplOptions.Unmanaged)]
	public unsafe static extern real_pcre* pcre_compile(sbyte* A_0, int A_1, sbyte** A_2, int* A_3, byte* A_4);

	/// <summary>
	/// Like atof, it stops at the first non-digit and returns 0 for input that does not start with
	/// a number.
	/// </summary>
	[DllImport("__Internal", CallingConvention = CallingConvention.Cdecl, SetLastError = true)]
	[SuppressUnmanagedCodeSecurity]
	[MethodImpl(MethodImplOptions.Unmanaged)]
	public unsafe static extern int atoi(sbyte* A_0);

	[DllImport("__Internal", CallingConvention = CallingConvention.Cdecl, SetLastError = true)]
	[SuppressUnmanagedCodeSecurity]
	[MethodImpl(MethodImplOptions.Unmanaged)]
	public unsafe static extern int libiconv_close(void* A_0);

	/// <summary>
	/// Advances the input and output pointers and lowers the remaining byte counts as it converts.
	/// Returns (size_t)-1, 0xFFFFFFFF as uint, on error.
	/// </summary>
	[DllImport("__Internal", CallingConvention = CallingConvention.Cdecl, SetLastError = true)]
	[SuppressUnmanagedCodeSecurity]
	[MethodImpl(MethodImplOptions.Unmanaged)]
	public unsafe static extern uint libiconv(void* A_0, sbyte** A_1, uint* A_2, sbyte** A_3, uint* A_4);

	/// <summary>
	/// The target encoding comes first and the source second. Failure returns (iconv_t)-1, not
	/// null.
	/// </summary>
	[DllImport("__Internal", CallingConvention = CallingConvention.Cdecl, SetLastError = true)]
	[SuppressUnmanagedCodeSecurity]
	[MethodImpl(MethodImplOptions.Unmanaged)]
	public unsafe static extern void* libiconv_open(sbyte* A_0, sbyte* A_1);

	/// <summary>
	/// The destination must already hold a terminated string and have room for both strings plus
	/// one terminator.
	/// </summary>
	[DllImport("__Internal", CallingConvention = CallingConvention.Cdecl, SetLastError = true)]
	[SuppressUnmanagedCodeSecurity]
	[MethodImpl(MethodImplOptions.Unmanaged)]
	public unsafe static extern sbyte* strcat(sbyte* A_0, sbyte* A_1);

	[DllImport("__Internal", CallingConvention = CallingConvention.Cdecl, SetLastError = true)]
	[SuppressUnmanagedCodeSecurity]
	[MethodImpl(MethodImplOptions.Unmanaged)]
	public unsafe static extern void* malloc(uint A_0);

	[DllImport("__Internal", CallingConvention = CallingConvention.Cdecl, SetLastError = true)]
	[SuppressUnmanagedCodeSecurity]
	[MethodImpl(MethodImplOptions.Unmanaged)]
	public unsafe static extern sbyte* strcpy(sbyte* A_0, sbyte* A_1);

	/// <summary>
	/// Only the low byte of A_1 is stored, so memset(p, 0x141, n) fills with 0x41.
	/// </summary>
	[DllImport("__Internal", CallingConvention = CallingConvention.Cdecl, SetLastError = true)]
	[SuppressUnmanagedCodeSecurity]
	[MethodImpl(MethodImplOptions.Unmanaged)]
	public unsafe static extern void* memset(void* A_0, int A_1, uint A_2);

	[DllImport("__Internal", CallingConvention = CallingConvention.Cdecl, SetLastError = true)]
	[SuppressUnmanagedCodeSecurity]
	[MethodImpl(MethodImplOptions.Unmanaged)]
	public unsafe static extern uint strlen(sbyte* A_0);

	/// <summary>
	/// Passing null does nothing.
	/// </summary>
	[DllImport("__Internal", CallingConvention = CallingConvention.Cdecl, SetLastError = true)]
	[SuppressUnmanagedCodeSecurity]
	[MethodImpl(MethodImplOptions.Unmanaged)]
	public unsafe static extern void free(void* A_0);

	/// <summary>
	/// Returns seconds since 1970 UTC and also stores them through A_0 when A_0 is not null.
	/// </summary>
	[DllImport("__Internal", CallingConvention = CallingConvention.Cdecl, SetLastError = true)]
	[SuppressUnmanagedCodeSecurity]
	[MethodImpl(MethodImplOptions.Unmanaged)]
	public unsafe static extern long _time64(long* A_0);

	/// <summary>
	/// Normalises out-of-range fields before converting. A day of 32 in January becomes February 1.
	/// Returns -1 when the time cannot be represented.
	/// </summary>
	[DllImport("__Internal", CallingConvention = CallingConvention.Cdecl, SetLastError = true)]
	[SuppressUnmanagedCodeSecurity]
	[MethodImpl(MethodImplOptions.Unmanaged)]
	public unsafe static extern long _mktime64(tm* A_0);

	/// <summary>
	/// Returns a pointer to a buffer that the runtime reuses, so the next call overwrites the
	/// fields.
	/// </summary>
	[DllImport("__Internal", CallingConvention = CallingConvention.Cdecl, SetLastError = true)]
	[SuppressUnmanagedCodeSecurity]
	[MethodImpl(MethodImplOptions.Unmanaged)]
	public unsafe static extern tm* _localtime64(long* A_0);

	[DllImport("__Internal", CallingConvention = CallingConvention.ThisCall, SetLastError = true)]
	[SuppressUnmanagedCodeSecurity]
	[MethodImpl(MethodImplOptions.Unmanaged)]
	public unsafe static extern BasicString* ConstructString(BasicString* A_0, sbyte* A_1);

	[DllImport("__Internal", CallingConvention = CallingConvention.Cdecl, SetLastError = true)]
	[SuppressUnmanagedCodeSecurity]
	[MethodImpl(MethodImplOptions.Unmanaged)]
	public static extern void _invalid_parameter_noinfo();

	/// <summary>
	/// Starts a native C++ throw and does not return.
	/// </summary>
	[DllImport("__Internal", CallingConvention = CallingConvention.StdCall, SetLastError = true)]
	[SuppressUnmanagedCodeSecurity]
	[MethodImpl(MethodImplOptions.Unmanaged)]
	public unsafe static extern void _CxxThrowException(void* A_0, _s__ThrowInfo* A_1);

	[DllImport("__Internal", CallingConvention = CallingConvention.Cdecl, SetLastError = true)]
	[SuppressUnmanagedCodeSecurity]
	[MethodImpl(MethodImplOptions.Unmanaged)]
	public unsafe static extern void __CxxUnregisterExceptionObject(void* A_0, int A_1);

	[DllImport("__Internal", CallingConvention = CallingConvention.Cdecl, SetLastError = true)]
	[SuppressUnmanagedCodeSecurity]
	[MethodImpl(MethodImplOptions.Unmanaged)]
	public static extern int __CxxQueryExceptionSize();

	[DllImport("__Internal", CallingConvention = CallingConvention.Cdecl, SetLastError = true)]
	[SuppressUnmanagedCodeSecurity]
	[MethodImpl(MethodImplOptions.Unmanaged)]
	public unsafe static extern int __CxxDetectRethrow(void* A_0);

	[DllImport("__Internal", CallingConvention = CallingConvention.Cdecl, SetLastError = true)]
	[SuppressUnmanagedCodeSecurity]
	[MethodImpl(MethodImplOptions.Unmanaged)]
	public unsafe static extern int __CxxRegisterExceptionObject(void* A_0, void* A_1);

	[DllImport("__Internal", CallingConvention = CallingConvention.Cdecl, SetLastError = true)]
	[SuppressUnmanagedCodeSecurity]
	[MethodImpl(MethodImplOptions.Unmanaged)]
	public unsafe static extern int __CxxExceptionFilter(void* A_0, void* A_1, int A_2, void* A_3);

	/// <summary>
	/// Allocates A_0 × A_1 bytes, all zeroed: 4 items of 8 bytes give 32 zero bytes.
	/// </summary>
	[DllImport("__Internal", CallingConvention = CallingConvention.Cdecl, SetLastError = true)]
	[SuppressUnmanagedCodeSecurity]
	[MethodImpl(MethodImplOptions.Unmanaged)]
	public unsafe static extern void* calloc(uint A_0, uint A_1);

	[DllImport("__Internal", CallingConvention = CallingConvention.ThisCall, SetLastError = true)]
	[SuppressUnmanagedCodeSecurity]
	[MethodImpl(MethodImplOptions.Unmanaged)]
	public unsafe static extern exception* ConstructException(exception* A_0);

	[DllImport("__Internal", CallingConvention = CallingConvention.ThisCall, SetLastError = true)]
	[SuppressUnmanagedCodeSecurity]
	[MethodImpl(MethodImplOptions.Unmanaged)]
	public unsafe static extern exception* ConstructException(exception* A_0, sbyte** A_1);

	/// <summary>
	/// A_1 is the destination capacity. If A_3 exceeds it, nothing is copied and a nonzero errno
	/// comes back. Zero means success.
	/// </summary>
	[DllImport("__Internal", CallingConvention = CallingConvention.Cdecl, SetLastError = true)]
	[SuppressUnmanagedCodeSecurity]
	[MethodImpl(MethodImplOptions.Unmanaged)]
	public unsafe static extern int memmove_s(void* A_0, uint A_1, void* A_2, uint A_3);

	/// <summary>
	/// Reads the thread's last error directly.
	/// </summary>
	[DllImport("__Internal", CallingConvention = CallingConvention.StdCall, SetLastError = true)]
	[SuppressUnmanagedCodeSecurity]
	[MethodImpl(MethodImplOptions.Unmanaged)]
	public static extern uint GetLastError();

	[DllImport("__Internal", CallingConvention = CallingConvention.StdCall, SetLastError = true)]
	[SuppressUnmanagedCodeSecurity]
	[MethodImpl(MethodImplOptions.Unmanaged)]
	public unsafe static extern int Thread32Next(void* A_0, tagTHREADENTRY32* A_1);

	/// <summary>
	/// The entry's size field must be set before the first call. Thread32First and Thread32Next
	/// then return 0 when the list runs out.
	/// </summary>
	[DllImport("__Internal", CallingConvention = CallingConvention.StdCall, SetLastError = true)]
	[SuppressUnmanagedCodeSecurity]
	[MethodImpl(MethodImplOptions.Unmanaged)]
	public unsafe static extern int Thread32First(void* A_0, tagTHREADENTRY32* A_1);

	[DllImport("__Internal", CallingConvention = CallingConvention.StdCall, SetLastError = true)]
	[SuppressUnmanagedCodeSecurity]
	[MethodImpl(MethodImplOptions.Unmanaged)]
	public unsafe static extern int Module32Next(void* A_0, tagMODULEENTRY32* A_1);

	[DllImport("__Internal", CallingConvention = CallingConvention.StdCall, SetLastError = true)]
	[SuppressUnmanagedCodeSecurity]
	[MethodImpl(MethodImplOptions.Unmanaged)]
	public unsafe static extern int Module32First(void* A_0, tagMODULEENTRY32* A_1);

	[DllImport("__Internal", CallingConvention = CallingConvention.StdCall, SetLastError = true)]
	[SuppressUnmanagedCodeSecurity]
	[MethodImpl(MethodImplOptions.Unmanaged)]
	public unsafe static extern int Process32Next(void* A_0, tagPROCESSENTRY32* A_1);

	[DllImport("__Internal", CallingConvention = CallingConvention.StdCall, SetLastError = true)]
	[SuppressUnmanagedCodeSecurity]
	[MethodImpl(MethodImplOptions.Unmanaged)]
	public unsafe static extern uint GetPriorityClass(void* A_0);

	/// <summary>
	/// Returns null on failure. A handle it returns must be released with CloseHandle.
	/// </summary>
	[DllImport("__Internal", CallingConvention = CallingConvention.StdCall, SetLastError = true)]
	[SuppressUnmanagedCodeSecurity]
	[MethodImpl(MethodImplOptions.Unmanaged)]
	public unsafe static extern void* OpenProcess(uint A_0, int A_1, uint A_2);

	[DllImport("__Internal", CallingConvention = CallingConvention.Cdecl, SetLastError = true)]
	[SuppressUnmanagedCodeSecurity]
	[MethodImpl(MethodImplOptions.Unmanaged)]
	public unsafe static extern int strcmp(sbyte* A_0, sbyte* A_1);

	[DllImport("__Internal", CallingConvention = CallingConvention.StdCall, SetLastError = true)]
	[SuppressUnmanagedCodeSecurity]
	[MethodImpl(MethodImplOptions.Unmanaged)]
	public unsafe static extern int CloseHandle(void* A_0);

	/// <summary>
	/// As with threads and modules, the size field must be set first, and Process32Next is repeated
	/// until it returns 0.
	/// </summary>
	[DllImport("__Internal", CallingConvention = CallingConvention.StdCall, SetLastError = true)]
	[SuppressUnmanagedCodeSecurity]
	[MethodImpl(MethodImplOptions.Unmanaged)]
	public unsafe static extern int Process32First(void* A_0, tagPROCESSENTRY32* A_1);

	/// <summary>
	/// Signals failure with INVALID_HANDLE_VALUE, which is -1 as a pointer, not null. A valid
	/// snapshot is released with CloseHandle.
	/// </summary>
	[DllImport("__Internal", CallingConvention = CallingConvention.StdCall, SetLastError = true)]
	[SuppressUnmanagedCodeSecurity]
	[MethodImpl(MethodImplOptions.Unmanaged)]
	public unsafe static extern void* CreateToolhelp32Snapshot(uint A_0, uint A_1);

	/// <summary>
	/// With the allocate-buffer flag set, A_4 receives the address of a buffer allocated by the
	/// system rather than pointing at caller storage. A_6 supplies the insert arguments.
	/// </summary>
	[DllImport("__Internal", CallingConvention = CallingConvention.StdCall, SetLastError = true)]
	[SuppressUnmanagedCodeSecurity]
	[MethodImpl(MethodImplOptions.Unmanaged)]
	public unsafe static extern uint FormatMessageA(uint A_0, void* A_1, uint A_2, uint A_3, sbyte* A_4, uint A_5, sbyte** A_6);
}
