namespace b_SGR{
	/// <summary>
	/// What the host program reaches a telescope driver through.
	/// </summary>
	public interface ITelescope{
		int Direction{get;set;}
		int GDirection{get;set;}
		void GuideDirections(string name);
		void TelescopeAxes(string name);
		double[] Axisrate{get;}
		bool CanMoveAxis{get;}
		bool Connected{get;set;}
		bool has_telescope{get;}
		bool CanPulseGuide{get;}
		bool AtPark{get;}
		bool IsPulseGuiding{get;}
		double GuideRateRightAscension{get;set;}
		double GuideRateDeclination{get;set;}
		void PulseGuide(int interval);
		void MoveAxis(double rate);
	}
}
