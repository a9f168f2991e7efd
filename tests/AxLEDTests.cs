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
		// A control that records the IID its connection point is asked for.
		private sealed class Control : IConnectionPointContainer
		{
			public Guid Asked;

			public void EnumConnectionPoints(out IEnumConnectionPoints ppEnum) => throw new NotSupportedException();

			public void FindConnectionPoint(ref Guid riid, out IConnectionPoint ppCP)
			{
				this.Asked = riid;
				ppCP = null;
			}
		}

		private static readonly ComEventInterfaceAttribute Events = typeof(__LED_Event).GetCustomAttribute<ComEventInterfaceAttribute>();

		[Fact]
		public void ColorValueKeepsDeclaredOrder()
		{
			ColorValue[] declared = { ColorValue.CTL_RED, ColorValue.CTL_GREEN, ColorValue.CTL_BLUE, ColorValue.CTL_WHITE, ColorValue.CTL_YELLOW, ColorValue.CTL_PINK, ColorValue.CTL_AQUA, ColorValue.CTL_GOLD };
			Assert.Equal(Enumerable.Range(0, 8), declared.Select(c => (int)c));
		}

		[Fact]
		public void ScrollModeValueRightToLeftIsZero()
		{
			Assert.Equal(0, (int)ScrollModeValue.R_to_L);
			Assert.Equal(1, (int)ScrollModeValue.L_to_R);
		}

		[Fact]
		public void ProviderAsksControlForSourceInterface()
		{
			var control = new Control();
			object provider = Activator.CreateInstance(Events.EventProvider, control);
			Events.EventProvider.GetMethod("Init", BindingFlags.NonPublic | BindingFlags.Instance).Invoke(provider, null);
			Assert.Equal(Events.SourceInterface.GUID, control.Asked);
		}

		[Fact]
		public void ProviderRefusesObjectWithoutConnectionPoints()
		{
			var error = Assert.Throws<TargetInvocationException>(() => Activator.CreateInstance(Events.EventProvider, new object()));
			Assert.IsType<InvalidCastException>(error.InnerException);
		}
	}
}
