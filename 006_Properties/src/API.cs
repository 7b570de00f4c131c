using System;
using System.Runtime.InteropServices;

/// <summary>Window calls of user32. Where user32 is not there (Mono on Linux) they do nothing and return false.</summary>
internal static class API
{
	[DllImport("user32.dll", EntryPoint = "BringWindowToTop")]
	private static extern bool NativeBringWindowToTop(IntPtr hWnd);

	[DllImport("user32.dll", EntryPoint = "SetForegroundWindow")]
	private static extern bool NativeSetForegroundWindow(IntPtr hWnd);

	public static bool BringWindowToTop(IntPtr hWnd)
	{
		try
		{
			return NativeBringWindowToTop(hWnd);
		}
		catch (Exception ex) when (ex is DllNotFoundException || ex is EntryPointNotFoundException)
		{
			return false;
		}
	}

	public static bool SetForegroundWindow(IntPtr hWnd)
	{
		try
		{
			return NativeSetForegroundWindow(hWnd);
		}
		catch (Exception ex) when (ex is DllNotFoundException || ex is EntryPointNotFoundException)
		{
			return false;
		}
	}
}
