/*
 * Wraps the ASCOM chooser: set DeviceType first, then Choose shows the chooser with driver_ID
 * preselected and returns its result.
 */
namespace ASCOMbridge
{
	public class Utilities: b_SGR.IUtilities
	{
		ASCOM.Utilities.Chooser chooser;
		public Utilities()
		{
			chooser = new ASCOM.Utilities.Chooser();
		}
		~Utilities(){
			chooser?.Dispose();
		}
		public string DeviceType
		{
			set{
				chooser.DeviceType=value;
			}
			get{
				return chooser.DeviceType;
			}
		}
		public string Choose(string driver_ID){
			return chooser.Choose(driver_ID);
		}
	}
}
