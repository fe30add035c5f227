/*
 * Wraps an ASCOM driver-access telescope created from a driver ID, and forwards connection, park,
 * pulse-guide and guide-rate members to it. The axis calls (Axisrate, CanMoveAxis, MoveAxis) use
 * the stored axis, and PulseGuide uses the stored guide direction. Set these first, either as
 * integers through Direction and GDirection or by enum member name through TelescopeAxes and
 * GuideDirections.
 */
using System;

namespace ASCOMbridge{
	public class Telescope: b_SGR.ITelescope{
			ASCOM.DriverAccess.Telescope telescope;
			public Telescope(string driver_ID){
				telescope=new ASCOM.DriverAccess.Telescope(driver_ID);
			}
			/// <summary>
			/// The driver object is released only when this finalizer runs, because the class has
			/// no Dispose method of its own.
			/// </summary>
			~Telescope(){
				if (telescope!=null) {
					telescope.Dispose();
				}
			}
			ASCOM.Interface.TelescopeAxes direction;
			ASCOM.Interface.GuideDirections Gdirection;
			public int Direction{
				get{
					return (int)direction;
				}
				set{
					direction=(ASCOM.Interface.TelescopeAxes)value;
				}
			}
			public int GDirection{
								get{
									return (int)Gdirection;
								}
								set{
									Gdirection=(ASCOM.Interface.GuideDirections)value;
								}
							}
			/// <summary>
			/// Finds the enum member whose name equals name exactly, so the match is
			/// case-sensitive; a name that matches nothing leaves the stored direction unchanged.
			/// </summary>
			public void GuideDirections(string name){
				Type enumType=typeof(ASCOM.Interface.GuideDirections); 
				foreach (int direct in System.Enum.GetValues(enumType)) {
					if (System.Enum.GetName(enumType,direct)==name) {
						Gdirection=(ASCOM.Interface.GuideDirections)direct;
						break;
					}
				}
			}
			public void TelescopeAxes(string name){
				Type enumType=typeof(ASCOM.Interface.TelescopeAxes); 
				foreach (int direct in System.Enum.GetValues(enumType)) {
					if (System.Enum.GetName(enumType,direct)==name) {
						direction=(ASCOM.Interface.TelescopeAxes)direct;
						break;
					}
				}
			}
			public double[] Axisrate{
				get{
					// Takes the rate entry whose position equals the axis number: for axis 1 with
					// two entries, the second entry's maximum and minimum are returned. With fewer
					// entries the last one is used, and an empty collection yields {0, 0}.
					double[] rate= new double[2];
					ASCOM.Interface.IAxisRates axisrate=AxisRate(direction);
					int axe=(int)direction;
					foreach (ASCOM.Interface.IRate R in axisrate) {
						rate[0]=R.Maximum;
						rate[1]=R.Minimum;
						if (axe==0) {
							break;
						}
						axe-=1;
					}
					return rate;
				}
			}
			ASCOM.Interface.IAxisRates AxisRate(ASCOM.Interface.TelescopeAxes axis){
				return telescope.AxisRates(axis);
			}
			public bool CanMoveAxis{
				get{
					return telescope.CanMoveAxis(direction);
				}
			}
			public bool Connected{
				get{
					return telescope.Connected;
				}
				set{
					telescope.Connected=value;
				}
			}
			public bool has_telescope{
				get{
					return(telescope!=null);
				}
			}
			public bool CanPulseGuide{
				get{
					return telescope.CanPulseGuide;
				}
			}
			public bool AtPark{
				get{
					return telescope.AtPark;
				}
			}
			public bool IsPulseGuiding{
				get{
					return telescope.IsPulseGuiding;
				}
			}
			public double GuideRateRightAscension{
				set{
					telescope.GuideRateRightAscension=value;
				}
				get{
					return telescope.GuideRateRightAscension;
				}
			}
			public double GuideRateDeclination{
				set{
					telescope.GuideRateDeclination=value;
				}
				get{
					return telescope.GuideRateDeclination;
				}
			}
			public void PulseGuide(int interval){
				telescope.PulseGuide(Gdirection,interval);
			}
			public  void MoveAxis(double rate){
				telescope.MoveAxis(direction,rate);
			}
		}
}
