using System.Linq;

namespace ExtensionWrapper
{
    /// <summary>
    /// this class will convert from an Extension Wrapper Command to a Telnet Command that can be sent to the mock unit
    /// </summary>
    public class CommandConverter
    {
        private uint FormatPTZArgument(int lowPart, int highPart)
        {
            // Each part is scaled by 100; e.g. low 5, high 2 gives 0x00C801F4.
            int value = (lowPart*100 & 0xFFFF) | (highPart*100 << 16);

            return (uint)value;
        }

    }
}
