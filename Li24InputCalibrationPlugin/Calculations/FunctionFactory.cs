/*
 * Looks up, by reflection over the assembly holding the calculation classes, the method whose
 * SensorTypeAttribute matches the requested sensor type. It wraps that method as a function from a
 * base-unit value to the sensor's input value.
 */
using System;
using System.Linq;
using System.Reflection;
using ConvertersLib;
using Li24HartCommandsLib;

namespace Li24InputCalibrationPlugin.Calculations
{
    public static class FunctionFactory
    {
        public static Func<double,double> GetMethod(SensorTypes sensorType)
        {
            Assembly asm = System.Reflection.Assembly.GetAssembly(typeof (Calculations.Thermocouples));
            // If more than one method is tagged with the same sensor type, SingleOrDefault throws
            // InvalidOperationException.
            var methodInfo = asm.GetTypes().SelectMany(t => t.GetMethods(BindingFlags.Public | BindingFlags.Static | BindingFlags.Instance))
                .Where(n =>n.GetCustomAttributes(true).OfType<SensorTypeAttribute>().Any(attribute => attribute.SensorType == sensorType)).SingleOrDefault();

            // Helpers catches this ArgumentException to warn the user.
            if(methodInfo==null)
                throw new ArgumentException(string.Format("Nie odnaleziono metody obliczeń dla termoelementu typu {0}",sensorType));

           return
            (d => (double)methodInfo.Invoke(methodInfo.GetCustomAttributes(true), new object[] { d }));
        }
    }
}
