/*
 * Checks that ColorValue members hold 0 to 7 in declared order. It also drives the event provider
 * named by the ComEventInterfaceAttribute on __LED_Event against a fake connection-point
 * container, observing which interface the provider requests, which cookie it passes on Dispose,
 * and how it rejects an object without connection points.
 */
namespace LED数字.Tests
{
	using System;
	using System.Linq;
	using System.Reflection;
	using System.Runtime.InteropServices;
	using System.Runtime.InteropServices.ComTypes;
	using Xunit;

	public class AxLEDTests
	{
		public class Point : DispatchProxy
		{
			public object Unadvised;

			/// <summary>
			/// Every call on the proxy, whatever its method, stores and returns its first argument,
			/// so after Dispose the field holds what the last call, such as Unadvise, passed first.
			/// </summary>
			protected override object Invoke(MethodInfo targetMethod, object[] args) => this.Unadvised = args[0];
		}

		// A control that records the IID it is asked for; its point records the cookie it unadvises.
		private sealed class Control : IConnectionPointContainer
		{
			public Guid Asked;
			/// <summary>
			/// A proxy routes every IConnectionPoint method to Point.Invoke without implementing
			/// each one.
			/// </summary>
			public IConnectionPoint Point = DispatchProxy.Create<IConnectionPoint, Point>();

			public void EnumConnectionPoints(out IEnumConnectionPoints ppEnum) => throw new NotSupportedException();

			public void FindConnectionPoint(ref Guid riid, out IConnectionPoint ppCP)
			{
				this.Asked = riid;
				ppCP = this.Point;
			}
		}

		private static readonly ComEventInterfaceAttribute Events = typeof(__LED_Event).GetCustomAttribute<ComEventInterfaceAttribute>();

		[Fact]
		public void ColorValueKeepsDeclaredOrder()
		{
			ColorValue[] declared = { ColorValue.CTL_RED, ColorValue.CTL_GREEN, ColorValue.CTL_BLUE, ColorValue.CTL_WHITE, ColorValue.CTL_YELLOW, ColorValue.CTL_PINK, ColorValue.CTL_AQUA, ColorValue.CTL_GOLD };
			// Casting in declared order must give 0 through 7, so CTL_RED is 0 and CTL_GOLD is 7.
			Assert.Equal(Enumerable.Range(0, 8), declared.Select(c => (int)c));
		}

		[Fact]
		public void ProviderAsksControlForSourceInterface()
		{
			var control = new Control();
			object provider = Activator.CreateInstance(Events.EventProvider, control);
			// Init is non-public, so reflection invokes it; it triggers FindConnectionPoint.
			Events.EventProvider.GetMethod("Init", BindingFlags.NonPublic | BindingFlags.Instance).Invoke(provider, null);
			Assert.Equal(Events.SourceInterface.GUID, control.Asked);
			((System.Collections.ArrayList)Events.EventProvider.GetField("m_aEventSinkHelpers", BindingFlags.NonPublic | BindingFlags.Instance).GetValue(provider)).Add(Activator.CreateInstance(typeof(__LED_SinkHelper), true));
			((IDisposable)provider).Dispose();
			// The sink helper was created without being advised, so Dispose hands 0 as its cookie.
			Assert.Equal(0, ((Point)control.Point).Unadvised);
		}

		[Fact]
		public void ProviderRefusesObjectWithoutConnectionPoints()
		{
			// Activator wraps the constructor's exception; the inner cast fails because a plain
			// object lacks IConnectionPointContainer.
			var error = Assert.Throws<TargetInvocationException>(() => Activator.CreateInstance(Events.EventProvider, new object()));
			Assert.IsType<InvalidCastException>(error.InnerException);
		}
	}
}
