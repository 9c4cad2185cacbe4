/*
 * Holds one boolean polarity flag; nothing here writes it into DataBytes.
 */
namespace Tormebex
{
    public class Polarity : DataType
    {
        public bool PolarityValue
        {
            get => this.polarityvalue;
            set => this.polarityvalue = value;
        }

        private bool polarityvalue;
    }
}
