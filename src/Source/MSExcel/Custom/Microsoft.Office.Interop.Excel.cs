/*
 * Declares local COM interop definitions for Excel's application and workbook interfaces, holding
 * only the members this program calls. Both interfaces are dispatch-only. Every call therefore
 * goes through IDispatch::Invoke using each member's DispId rather than a vtable slot, so the
 * member list can be a subset in any order. TypeIdentifier together with the GUID makes each
 * interface type-equivalent to Excel's identically identified interface, which lets Excel objects
 * be used through these declarations.
 */
using System.Reflection;
using System.Runtime.InteropServices;
namespace Microsoft.Office.Interop.Excel
{
#pragma warning disable 1591 // disable warnings about XML comments
	/// <summary>
	/// The GUID is the identity that type equivalence matches on, so it must stay equal to Excel's
	/// application interface GUID.
	/// </summary>
	[DefaultMember("_Default"), Guid("000208D5-0000-0000-C000-000000000046"), TypeIdentifier]
	[ComImport(), InterfaceType(ComInterfaceType.InterfaceIsIDispatch)]
	public interface _Application {
		/// <summary>
		/// The DispId appears on both the property and its accessor because the accessor is the
		/// method actually dispatched, and the two numbers are kept equal.
		/// </summary>
		[DispId(148)]
		Application Application { [DispId(148)]
		[return: MarshalAs(UnmanagedType.Interface)]
		get; }
		[DispId(305)]
		Range ActiveCell { [DispId(305)]
		[return: MarshalAs(UnmanagedType.Interface)]
		get; }
		/// <summary>
		/// ActiveSheet comes back as a raw IDispatch pointer typed object, so a caller must cast it
		/// to a sheet interface or bind late before using sheet members.
		/// </summary>
		[DispId(307)]
		object ActiveSheet { [DispId(307)]
		[return: MarshalAs(UnmanagedType.IDispatch)]
		get; }
		[DispId(308)]
		Workbook ActiveWorkbook { [DispId(308)]
		[return: MarshalAs(UnmanagedType.Interface)]
		get; }
		/// <summary>
		/// Run takes a macro name plus thirty optional VARIANT arguments. Each omitted argument is
		/// sent as the missing-parameter marker, so calling Run(name, a, b) fills two slots and
		/// leaves 28 unset.
		/// </summary>
		[DispId(259)]
		[return: MarshalAs(UnmanagedType.Struct)]
		object Run([MarshalAs(UnmanagedType.Struct), Optional, In] object Macro, [MarshalAs(UnmanagedType.Struct), Optional, In] object Arg1, [MarshalAs(UnmanagedType.Struct), Optional, In] object Arg2, [MarshalAs(UnmanagedType.Struct), Optional, In] object Arg3, [MarshalAs(UnmanagedType.Struct), Optional, In] object Arg4, [MarshalAs(UnmanagedType.Struct), Optional, In] object Arg5, [MarshalAs(UnmanagedType.Struct), Optional, In] object Arg6, [MarshalAs(UnmanagedType.Struct), Optional, In] object Arg7, [MarshalAs(UnmanagedType.Struct), Optional, In] object Arg8, [MarshalAs(UnmanagedType.Struct), Optional, In] object Arg9, [MarshalAs(UnmanagedType.Struct), Optional, In] object Arg10, [MarshalAs(UnmanagedType.Struct), Optional, In] object Arg11, [MarshalAs(UnmanagedType.Struct), Optional, In] object Arg12, [MarshalAs(UnmanagedType.Struct), Optional, In] object Arg13, [MarshalAs(UnmanagedType.Struct), Optional, In] object Arg14, [MarshalAs(UnmanagedType.Struct), Optional, In] object Arg15, [MarshalAs(UnmanagedType.Struct), Optional, In] object Arg16, [MarshalAs(UnmanagedType.Struct), Optional, In] object Arg17, [MarshalAs(UnmanagedType.Struct), Optional, In] object Arg18, [MarshalAs(UnmanagedType.Struct), Optional, In] object Arg19, [MarshalAs(UnmanagedType.Struct), Optional, In] object Arg20, [MarshalAs(UnmanagedType.Struct), Optional, In] object Arg21, [MarshalAs(UnmanagedType.Struct), Optional, In] object Arg22, [MarshalAs(UnmanagedType.Struct), Optional, In] object Arg23, [MarshalAs(UnmanagedType.Struct), Optional, In] object Arg24, [MarshalAs(UnmanagedType.Struct), Optional, In] object Arg25, [MarshalAs(UnmanagedType.Struct), Optional, In] object Arg26, [MarshalAs(UnmanagedType.Struct), Optional, In] object Arg27, [MarshalAs(UnmanagedType.Struct), Optional, In] object Arg28, [MarshalAs(UnmanagedType.Struct), Optional, In] object Arg29, [MarshalAs(UnmanagedType.Struct), Optional, In] object Arg30);
		[DispId(572)]
		Workbooks Workbooks { [DispId(572)]
		[return: MarshalAs(UnmanagedType.Interface)]
		get; }
		/// <summary>
		/// LCIDConversion(0) means the unmanaged accessor takes a locale ID as its first argument,
		/// which the runtime supplies, so the managed getter and setter show no such parameter.
		/// </summary>
		[DispId(343)]
		bool DisplayAlerts { [DispId(343)] [LCIDConversion(0)]
		get; [DispId(343)] [LCIDConversion(0)]
		[param: In]
		set;}
		[DispId(302)]
		void Quit();
		[DispId(382)]
		bool ScreenUpdating { [DispId(382)] [LCIDConversion(0)]
		get; [DispId(382)] [LCIDConversion(0)]
		[param: In]
		set;}
		[DispId(558)]
		bool Visible { [DispId(558)] [LCIDConversion(0)]
		get; [DispId(558)] [LCIDConversion(0)]
		[param: In]
		set;}
	}
	/// <summary>
	/// Follows the same dispatch-only, type-equivalent pattern as _Application, without a default
	/// member.
	/// </summary>
	[Guid("000208DA-0000-0000-C000-000000000046"), TypeIdentifier]
	[ComImport(), InterfaceType(ComInterfaceType.InterfaceIsIDispatch)]
	public interface _Workbook {
		[DispId(307)]
		object ActiveSheet { [DispId(307)]
		[return: MarshalAs(UnmanagedType.IDispatch)]
		get; }
		/// <summary>
		/// LCIDConversion(3) inserts the locale ID after the three declared arguments, at index 3
		/// of the unmanaged call.
		/// </summary>
		[DispId(277), LCIDConversion(3)]
		void Close([MarshalAs(UnmanagedType.Struct), Optional, In] object SaveChanges, [MarshalAs(UnmanagedType.Struct), Optional, In] object Filename, [MarshalAs(UnmanagedType.Struct), Optional, In] object RouteWorkbook);
		[DispId(283), LCIDConversion(0)]
		void Save();
		/// <summary>
		/// Sheets and Worksheets return the same Sheets type, and only the dispatched DispId (485
		/// or 494) decides which collection Excel hands back.
		/// </summary>
		[DispId(485)]
		Sheets Sheets { [DispId(485)]
		[return: MarshalAs(UnmanagedType.Interface)]
		get; }
		[DispId(494)]
		Sheets Worksheets { [DispId(494)]
		[return: MarshalAs(UnmanagedType.Interface)]
		get; }
		/// <summary>
		/// SaveAs declares twelve parameters, so LCIDConversion(12) appends the locale ID after the
		/// last one. AccessMode is the one strongly typed parameter and defaults to xlNoChange,
		/// while the rest are optional VARIANTs.
		/// </summary>
		[DispId(1925), LCIDConversion(12)]
		void SaveAs([MarshalAs(UnmanagedType.Struct), Optional, In] object Filename, [MarshalAs(UnmanagedType.Struct), Optional, In] object FileFormat, [MarshalAs(UnmanagedType.Struct), Optional, In] object Password, [MarshalAs(UnmanagedType.Struct), Optional, In] object WriteResPassword, [MarshalAs(UnmanagedType.Struct), Optional, In] object ReadOnlyRecommended, [MarshalAs(UnmanagedType.Struct), Optional, In] object CreateBackup, [Optional, In, DefaultParameterValue(XlSaveAsAccessMode.xlNoChange)] XlSaveAsAccessMode AccessMode, [MarshalAs(UnmanagedType.Struct), Optional, In] object ConflictResolution, [MarshalAs(UnmanagedType.Struct), Optional, In] object AddToMru, [MarshalAs(UnmanagedType.Struct), Optional, In] object TextCodepage, [MarshalAs(UnmanagedType.Struct), Optional, In] object TextVisualLayout, [MarshalAs(UnmanagedType.Struct), Optional, In] object Local);
	};
#pragma warning restore 1591
}
