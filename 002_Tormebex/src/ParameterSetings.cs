/*
 * Packs timing parameters into DataBytes as a count byte followed by big-endian 16-bit values,
 * each time being scaled to an integer first. The properties keep the scaled numbers, not the
 * inputs.
 */
namespace Tormebex
{
    public class ParameterSetings : DataType
    {
        private double closingtime;
        private int counttime;
        private double delaytime;
        private int tacttime;

        public ParameterSetings() {}

        public ParameterSetings(int stepTime, double delayTime, double closingTime)
        {
            // Math.Round rounds midpoints to even; a delay of 1.5 becomes 150 and is sent as bytes
            // 0 and 150.
            this.DelayTime = System.Math.Round(delayTime * 100.0);
            this.ClosingTime = System.Math.Round(closingTime * 100.0);
            this.DataBytes = new byte[7] {
        (byte) 6,
        (byte) (stepTime / 256),
        (byte) (stepTime % 256),
        (byte) (this.DelayTime / 256.0),
        (byte) (this.DelayTime % 256.0),
        (byte) (this.ClosingTime / 256.0),
        (byte) (this.ClosingTime % 256.0)
      };
        }

        public ParameterSetings(int tacttime, int counttime, int delaytime, int closingtime)
        {
            // Tact time is scaled by 10 and count time is not scaled, so a tact of 30 becomes 300
            // and is sent as 1 and 44.
            this.TactTime = tacttime * 10;
            this.CountTime = counttime;
            // Integer inputs give whole numbers here, so no rounding is needed before the double
            // division and remainder below.
            this.DelayTime = delaytime * 100;
            this.ClosingTime = closingtime * 100;
            this.DataBytes = new byte[9] {
        (byte) 8,
        (byte) (this.TactTime / 256),
        (byte) (this.TactTime % 256),
        (byte) (this.CountTime / 256),
        (byte) (this.CountTime % 256),
        (byte) (this.DelayTime / 256.0),
        (byte) (this.DelayTime % 256.0),
        (byte) (this.ClosingTime / 256.0),
        (byte) (this.ClosingTime % 256.0)
      };
        }

        public double ClosingTime
        {
            get => this.closingtime;
            set => this.closingtime = value;
        }

        public int CountTime
        {
            get => this.counttime;
            set => this.counttime = value;
        }

        public double DelayTime
        {
            get => this.delaytime;
            set => this.delaytime = value;
        }

        public int TactTime
        {
            get => this.tacttime;
            set => this.tacttime = value;
        }
    }
}
