/*
 * Linear sensors need no conversion, so the base-unit value is returned unchanged as the input
 * value.
 */
using ValueWithUnitLib;
using Li24HartCommandsLib;

namespace Li24InputCalibrationPlugin.Calculations
{
	public static class Others
	{
        [SensorType(SensorTypes.Linear,SensorGroup.Others)]
	    public static double Linear(double t)
	    {
	        return t;
	    }
	}
}
