namespace b_SGR{
	/// <summary>
	/// What the host program reaches the driver chooser through.
	/// </summary>
	public interface IUtilities{
		string DeviceType{get;set;}
		string Choose(string driver_ID);
	}
}
