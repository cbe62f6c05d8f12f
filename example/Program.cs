/*
 * Fills a two-sided container with one string per strict side, printing each side's hardware
 * number along the way, then flips the container and prints it whole and item by item. It then
 * prints the strict sides that Side.Both breaks into, the version read back from the assembly
 * attribute declared above, the production version, and two Lego2 codes.
 */
using System;
using System.Linq;
using System.Reflection;
using Belmerex.BaseTypes;
using Belmerex.Lego2mm2;

[assembly: BaseTypes.AssemblyUpdateVersion("9.0.154.1")]

namespace Belmerex.Example
{
    public static class Program
    {
        public static void Main()
        {
            Sideable<string> ears = new Sideable<string>();
            foreach (StrictSide side in StrictSide.Sides)
            {
                ears[side] = side + " hearing aid";
                Console.WriteLine("{0} is hardware side {1}", side, side.ToHardwareSide());
            }
            ears.Flip();
            Console.WriteLine("Flipped: {0}", ears);
            foreach (string item in ears)
            {
                Console.WriteLine("Item: {0}", item);
            }

            Console.WriteLine("Side Both holds: {0}", string.Join(", ", Side.Both.StrictSides.Cast<object>()));
            // The global:: prefix makes the name resolve from the root namespace; without it,
            // inside Belmerex.Example, BaseTypes would bind to Belmerex.BaseTypes.
            global::BaseTypes.AssemblyUpdateVersionAttribute update = typeof(Program).Assembly.GetCustomAttribute<global::BaseTypes.AssemblyUpdateVersionAttribute>();
            Console.WriteLine("Version {0} ({1}), update {2}", ProductionVersion.Version, ProductionVersion.Corresponding, update.UpdateVersion);
            Console.WriteLine("Lego2 error {0} in layer {1}", ErrorTypeCode.WrongSide, LayerCode.L2P);
        }
    }
}
