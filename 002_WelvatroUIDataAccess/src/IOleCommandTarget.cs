/*
 * Declares the COM command-target interface so managed code can query the status of commands and
 * execute them on a COM object; OLECMD carries one command's id and flags, and OLECMDTEXT holds a
 * fixed 100-character Unicode text buffer.
 */
using System;
using System.Runtime.InteropServices;

[ComImport(), Guid("b722bccb-4e68-101b-a2bc-00aa00404770"), InterfaceType(ComInterfaceType.InterfaceIsIUnknown)]
public interface IOleCommandTarget
{
   void QueryStatus(ref Guid pguidCmdGroup, uint cCmds, [MarshalAs(UnmanagedType.LPArray, SizeParamIndex = 1)] OLECMD[] prgCmds, ref OLECMDTEXT CmdText);
   void Exec(ref Guid pguidCmdGroup, uint nCmdId, uint nCmdExecOpt, ref object pvaIn, ref object pvaOut);
}

public struct OLECMD
{
   public uint cmdID;
   public uint cmdf;
}

[StructLayout(LayoutKind.Sequential, CharSet = CharSet.Unicode)]
public struct OLECMDTEXT
{
   public uint cmdtextf;
   public uint cwActual;
   public uint cwBuf;
   [MarshalAs(UnmanagedType.ByValTStr, SizeConst = 100)]
   public string rgwz;
}
