/*
 * Declares COM interop bindings: a dual interface with one dispatch method, and a creatable class
 * whose extern method the runtime forwards to the underlying COM object.
 */
using System;
using System.Runtime.CompilerServices;
using System.Runtime.InteropServices;

namespace GallaRen
{
	[ComImport]
	[TypeLibType(TypeLibTypeFlags.FDispatchable | TypeLibTypeFlags.FDual)]
	[Guid("679F8DA3-79DF-480A-88D6-4A70BC151DCC")]
	public interface IFormPost
	{
		[MethodImpl(MethodImplOptions.InternalCall)]
		[DispId(1)]
		void ClearAllFiles([In] bool bDelete);
	}
	[ComImport]
	[Guid("019A29FA-4B5D-4FE8-82D4-51C554285457")]
	[ClassInterface(ClassInterfaceType.None)]
	[TypeLibType(TypeLibTypeFlags.FCanCreate)]
	public class FormPostClass : IFormPost, FormPost
	{
		[DispId(1)]
		[MethodImpl(MethodImplOptions.InternalCall)]
		public virtual extern void ClearAllFiles([In] bool bDelete);
	}
	/// <summary>
	/// Shares the GUID of IFormPost, and its CoClass attribute makes new FormPost() create a
	/// FormPostClass instance.
	/// </summary>
	[ComImport]
	[Guid("679F8DA3-79DF-480A-88D6-4A70BC151DCC")]
	[CoClass(typeof(FormPostClass))]
	public interface FormPost : IFormPost
	{
	}
}
