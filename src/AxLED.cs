/*
 * Declares COM interop types for an ActiveX control's event dispatch interface, plus two value
 * enums. The event provider treats the control's runtime-callable wrapper as a connection point
 * container and looks up one connection point. On dispose it unadvises each sink helper's cookie
 * before releasing that point.
 */
#pragma warning disable 1591

namespace LED数字
{
	using System;
	using System.Runtime.InteropServices;

	[ComImport]
	[Guid("243CB2F1-4156-4110-BFFD-F929F385B023")]
	[InterfaceType(ComInterfaceType.InterfaceIsIDispatch)]
	[TypeLibType(TypeLibTypeFlags.FHidden)]
	public interface __LED
	{
	}

	[ClassInterface(ClassInterfaceType.None)]
	[TypeLibType(TypeLibTypeFlags.FHidden)]
	public sealed class __LED_SinkHelper : __LED
	{
		/// <summary>
		/// Passed to Unadvise in Dispose to detach this sink; starts at 0.
		/// </summary>
		public int m_dwCookie;

		internal __LED_SinkHelper()
		{
			this.m_dwCookie = 0;
		}
	}

	[ComEventInterface(typeof(__LED), typeof(__LED_EventProvider))]
	[TypeLibType(TypeLibTypeFlags.FHidden)]
	public interface __LED_Event
	{
	}

	internal sealed class __LED_EventProvider : __LED_Event, IDisposable
	{
		private System.Runtime.InteropServices.ComTypes.IConnectionPointContainer m_ConnectionPointContainer;
		private System.Collections.ArrayList m_aEventSinkHelpers;
		private System.Runtime.InteropServices.ComTypes.IConnectionPoint m_ConnectionPoint;

		private void Init()
		{
			System.Guid gUID = new System.Guid(new byte[] { 0xf1, 0xb2, 60, 0x24, 0x56, 0x41, 0x10, 0x41, 0xbf, 0xfd, 0xf9, 0x29, 0xf3, 0x85, 0xb0, 0x23 });
			// The sink list is created in the same step, so Dispose walks the list only when a
			// connection point exists.
			this.m_ConnectionPointContainer.FindConnectionPoint(ref gUID, out this.m_ConnectionPoint);
			this.m_aEventSinkHelpers = new System.Collections.ArrayList();
		}

		public __LED_EventProvider(object RCW)
		{
			// Throws InvalidCastException if the wrapper does not implement
			// IConnectionPointContainer.
			this.m_ConnectionPointContainer = (System.Runtime.InteropServices.ComTypes.IConnectionPointContainer)RCW;
		}

		public void Dispose()
		{
			if (this.m_ConnectionPoint != null)
			{
				foreach (__LED_SinkHelper helper in this.m_aEventSinkHelpers)
				{
					this.m_ConnectionPoint.Unadvise(helper.m_dwCookie);
				}
				if (Marshal.IsComObject(this.m_ConnectionPoint))
				{
					Marshal.ReleaseComObject(this.m_ConnectionPoint);
				}
				// Cleared so a second Dispose skips unadvising and releasing.
				this.m_ConnectionPoint = null;
			}
			GC.SuppressFinalize(this);
		}
	}

	[Guid("E4C8CC37-D798-44CE-9018-962B654743D8")]
	public enum ColorValue
	{
		/// <summary>
		/// Members take implicit values from 0 in declaration order, so CTL_RED is 0 and CTL_GOLD
		/// is 7.
		/// </summary>
		CTL_RED,
		CTL_GREEN,
		CTL_BLUE,
		CTL_WHITE,
		CTL_YELLOW,
		CTL_PINK,
		CTL_AQUA,
		CTL_GOLD
	}

	[Guid("EBF37CA2-FE56-43E7-9BB8-125E1E860FEA")]
	public enum ScrollModeValue
	{
		R_to_L,
		L_to_R
	}
}

#pragma warning restore 1591
