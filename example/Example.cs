#:project ../ASCOMbridge.csproj
// The host program's part: choose a driver, connect, move an axis, pulse-guide, disconnect.
// Arguments: driver ID, axis name, rate, guide direction name, pulse milliseconds.
b_SGR.IUtilities utilities=new ASCOMbridge.Utilities();
utilities.DeviceType="Telescope";
string driver_ID=utilities.Choose(args[0]);
if (driver_ID=="") {
	Console.WriteLine("no telescope chosen");
	return;
}
b_SGR.ITelescope telescope=new ASCOMbridge.Telescope(driver_ID);
telescope.Connected=true;
telescope.TelescopeAxes(args[1]);
Console.WriteLine($"axis {telescope.Direction}, can move: {telescope.CanMoveAxis}, rates: maximum {telescope.Axisrate[0]}, minimum {telescope.Axisrate[1]}");
if (telescope.CanMoveAxis) {
	telescope.MoveAxis(double.Parse(args[2]));
}
telescope.GuideDirections(args[3]);
telescope.PulseGuide(int.Parse(args[4]));
Console.WriteLine($"guide direction {telescope.GDirection}, guiding: {telescope.IsPulseGuiding}, guide rates: {telescope.GuideRateRightAscension} {telescope.GuideRateDeclination}, at park: {telescope.AtPark}");
telescope.Connected=false;
