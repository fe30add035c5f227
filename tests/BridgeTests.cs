/*
 * Checks the bridge's Utilities and Telescope against the stub mount by reading the mount's
 * console lines. Capture swaps Console.Out, so each test calls it after setup and just before the
 * call it checks.
 */
using System;
using System.IO;
using System.Runtime.CompilerServices;
using ASCOMbridge;
using Xunit;

// One class, so that its tests run one at a time around the captured console.
public class BridgeTests{
	const string Simulator="ASCOM.Simulator.Telescope";
	static StringWriter Capture(){
		var output=new StringWriter();
		Console.SetOut(output);
		return output;
	}
	static b_SGR.ITelescope Connected(){
		b_SGR.ITelescope telescope=new Telescope(Simulator);
		telescope.Connected=true;
		return telescope;
	}
	/// <summary>
	/// NoInlining keeps the only reference inside Drop's frame, so the telescope is unreachable
	/// once Drop returns and the collection below can finalize it.
	/// </summary>
	[MethodImpl(MethodImplOptions.NoInlining)]
	static void Drop()=>new Telescope(Simulator);

	[Fact]
	public void Choose(){
		b_SGR.IUtilities utilities=new Utilities();
		utilities.DeviceType="Telescope";
		Assert.Equal(Simulator,utilities.Choose(Simulator));
		Assert.Equal("",utilities.Choose("ASCOM.Unknown.Telescope"));
		utilities.DeviceType="Camera";
		Assert.Equal("",utilities.Choose(Simulator));
	}
	[Fact]
	public void ConnectAndRelease(){
		var telescope=Connected();
		Assert.True(telescope.has_telescope);
		Assert.True(telescope.Connected);
		var output=Capture();
		Drop();
		GC.Collect();
		GC.WaitForPendingFinalizers();
		Assert.Contains("mount: released",output.ToString());
	}
	[Fact]
	public void MoveAxis(){
		var telescope=Connected();
		telescope.TelescopeAxes("axisSecondary");
		telescope.TelescopeAxes("AxisPrimary");
		telescope.TelescopeAxes("axisNone");
		// Direction stays 1, the secondary axis, so the mis-cased and unknown names leave the
		// earlier choice in place.
		Assert.Equal(1,telescope.Direction);
		Assert.Equal(new double[]{4,1},telescope.Axisrate);
		var output=Capture();
		telescope.MoveAxis(2);
		Assert.Contains("mount: axisSecondary moving at 2 deg/s",output.ToString());
		telescope.TelescopeAxes("axisTertiary");
		// The stub lists no rates for the tertiary axis, and the bridge reports zeros.
		Assert.Equal(new double[]{0,0},telescope.Axisrate);
	}
	[Fact]
	public void PulseGuide(){
		var telescope=Connected();
		telescope.GuideDirections("guideEast");
		telescope.GuideDirections("GuideWest");
		// 2 is guideEast's place in GuideDirections; the mis-cased west name is not taken.
		Assert.Equal(2,telescope.GDirection);
		var output=Capture();
		telescope.PulseGuide(300);
		Assert.True(telescope.IsPulseGuiding);
		Assert.Contains("mount: guideEast pulse of 300 ms",output.ToString());
	}
}
