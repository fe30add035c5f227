// Stand-in for the ASCOM Platform, which is Windows-only COM: a chooser with one registered
// driver, the telescope simulator, and that simulator as a mount that only reports what it does.
using System;
using System.Collections.Generic;
namespace ASCOM.Interface{
	public enum TelescopeAxes{axisPrimary,axisSecondary,axisTertiary}
	public enum GuideDirections{guideNorth,guideSouth,guideEast,guideWest}
	public interface IRate{
		double Maximum{get;}
		double Minimum{get;}
	}
	public interface IAxisRates: IEnumerable<IRate>{}
}
namespace ASCOM.Utilities{
	public class Chooser: IDisposable{
		public string DeviceType{get;set;}
		/// <summary>
		/// No dialog: keeps the preselected ID when it is a registered driver of DeviceType, else
		/// returns "" as a cancelled chooser does.
		/// </summary>
		public string Choose(string driver_ID){
			return DeviceType=="Telescope"&&driver_ID==DriverAccess.Telescope.Simulator?driver_ID:"";
		}
		public void Dispose(){}
	}
}
namespace ASCOM.DriverAccess{
	using ASCOM.Interface;
	public class Telescope: IDisposable{
		internal const string Simulator="ASCOM.Simulator.Telescope";
		const double TopRate=4;
		record Rate(double Maximum,double Minimum): IRate;
		class Rates: List<IRate>,IAxisRates{}
		long guideEnd;
		public Telescope(string driver_ID){
			if (driver_ID!=Simulator) {
				throw new ArgumentException("no such driver: "+driver_ID);
			}
		}
		public bool Connected{get;set;}
		public bool CanPulseGuide=>true;
		public bool AtPark=>false;
		public bool IsPulseGuiding=>Environment.TickCount64<guideEnd;
		public double GuideRateRightAscension{get;set;}
		public double GuideRateDeclination{get;set;}
		public bool CanMoveAxis(TelescopeAxes axis)=>axis!=TelescopeAxes.axisTertiary;
		public IAxisRates AxisRates(TelescopeAxes axis){
			var rates=new Rates();
			if (CanMoveAxis(axis)) {
				rates.Add(new Rate(1,0));
				rates.Add(new Rate(TopRate,1));
			}
			return rates;
		}
		public void MoveAxis(TelescopeAxes axis,double rate){
			Refuse(!CanMoveAxis(axis)||Math.Abs(rate)>TopRate,$"{axis} can't move at {rate} deg/s");
			Console.WriteLine($"mount: {axis} moving at {rate} deg/s");
		}
		public void PulseGuide(GuideDirections direction,int duration){
			Refuse(false,"");
			guideEnd=Environment.TickCount64+duration;
			Console.WriteLine($"mount: {direction} pulse of {duration} ms");
		}
		void Refuse(bool refused,string why){
			if (!Connected||refused) {
				throw new InvalidOperationException(Connected?why:"not connected");
			}
		}
		public void Dispose(){
			Connected=false;
			Console.WriteLine("mount: released");
		}
	}
}
