/*
 * Holds Drone, an immutable record of one channel's telemetry reading: values are set once by the
 * constructor and read through properties with private setters.
 */
namespace DataLink
{
    public static class Sql_Java
    {
        /// <summary>One decoded telemetry record of a channel.</summary>
        public class Drone
        {
            /// <summary>
            /// Arguments run count, id, rpm, ppm, pwm, volt, input, output, mos, cap, status; all
            /// but the first two are doubles, so swapping two of them gives no compile error.
            /// </summary>
            public Drone(int count, int id, double rpm, double ppm, double pwm, double volt, double input, double output, double mos, double cap, double status)
            {
                Count = count;
                Id = id;
                Rpm = rpm;
                Ppm = ppm;
                Pwm = pwm;
                Volt = volt;
                Input = input;
                Output = output;
                Mos = mos;
                Cap = cap;
                Status = status;
            }

            public int Count { get; private set; }
            public int Id { get; private set; }
            public double Rpm { get; private set; }
            public double Ppm { get; private set; }
            public double Pwm { get; private set; }
            public double Volt { get; private set; }
            public double Input { get; private set; }
            public double Output { get; private set; }
            public double Mos { get; private set; }
            public double Cap { get; private set; }
            public double Status { get; private set; }
        }
    }
}
