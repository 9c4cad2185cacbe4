/*
 * Describes one protocol command as a name, a 32-bit code, a description label and a size, each
 * copied into its property by the four-argument constructor.
 */
namespace Tormebex
{
    public class Command
    {
        private string decription;
        private string name;
        private short size;
        private uint value;

        public Command() {}

        public Command(
          string cmdName,
          uint cmdValue,
          string cmdDescription,
          byte size = 1)
        {
            this.Decription = cmdDescription;
            this.Size = size;
            this.Value = cmdValue;
            this.Name = cmdName;
        }

        /// <summary>
        /// XOR with 0xFFFFFF00 flips only the upper 24 bits, so the byte cast returns the low byte
        /// of Value unchanged: 0xFFFFFF74 gives 0x74.
        /// </summary>
        public byte ByteValue => (byte) (this.Value ^ 0xFFFFFF00U);

        public string Decription
        {
            get => this.decription;
            set => this.decription = value;
        }

        public string Name
        {
            get => this.name;
            set => this.name = value;
        }

        public short Size
        {
            get => this.size;
            set => this.size = value;
        }

        public uint Value
        {
            get => this.value;
            set => this.value = value;
        }
    }
}
