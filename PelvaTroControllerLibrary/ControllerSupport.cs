/*
 * Translates board pin labels sent as text, such as "D5" or "A0", into Cpu.Pin values for the
 * hardware layer, and rescales numbers between ranges. ResolvePin covers every label, while
 * ResolvePWMPin and ResolveAnalogInputPin accept only their subsets and return the same pins
 * ResolvePin gives for those labels. An unknown label throws a plain Exception rather than falling
 * back to a default pin.
 */
using System;
using Microsoft.SPOT;
using Microsoft.SPOT.Hardware;


namespace PelvaTro.ControllerLibrary
{
    public class ControllerSupport
    {

        /// <summary>
        /// Labels match case-insensitively through ToUpper, so "led" and "LED" give the same pin; a
        /// null label throws NullReferenceException before the switch is reached.
        /// </summary>
        public static Cpu.Pin ResolvePin(string pin)
        {
            // This initial 0 is never returned, because every unmatched label throws in the
            // default branch.
            Cpu.Pin result = 0;

            switch (pin.ToUpper())
            {
                // Analog pins 
                case "A0":
                    result = (Cpu.Pin)59;
                    break;
                case "A1":
                    result = (Cpu.Pin)60;
                    break;
                case "A2":
                    result = (Cpu.Pin)61;
                    break;
                case "A3":
                    result = (Cpu.Pin)62;
                    break;
                case "A4":
                    result = (Cpu.Pin)10;
                    break;
                case "A5":
                    result = (Cpu.Pin)11;
                    break;
                
                // Digital Pins
                case "D0":
                    result = (Cpu.Pin)27;
                    break;
                case "D1":
                    result = (Cpu.Pin)28;
                    break;
                case "D2":
                    // Some labels use named GPIO_Pin members while others cast raw numbers; both
                    // forms are plain Cpu.Pin values.
                    result = Cpu.Pin.GPIO_Pin0;
                    break;
                case "D3":
                    result = Cpu.Pin.GPIO_Pin1;
                    break;                
                case "D4":
                    result = Cpu.Pin.GPIO_Pin12;
                    break;
                case "D5":
                    result = (Cpu.Pin)51;
                    break;
                case "D6":
                    result = (Cpu.Pin)52;
                    break;
                case "D7":
                    result = Cpu.Pin.GPIO_Pin3;
                    break;
                case "D8":
                    result = Cpu.Pin.GPIO_Pin4;
                    break;
                case "D9":
                    result = (Cpu.Pin)53;
                    break;
                case "D10":
                    result = (Cpu.Pin)54;
                    break;

                // Named pins
                case "LED":
                    result = (Cpu.Pin)55;
                    break;
                case "SW1":
                    result = (Cpu.Pin)29;
                    break;

                default:
                    throw new Exception("Pin string not recognized.");
                
            }

                return result;
        }

        /// <summary>
        /// Accepts only D5, D6, D9 and D10. Their pins match ResolvePin's entries for the same
        /// labels, so a change to one table needs the same change in the other.
        /// </summary>
        public static Cpu.Pin ResolvePWMPin(string pin)
        {
            Cpu.Pin result = 0;

            switch (pin.ToUpper())
            {
                
                // PWM pins
                case "D5":
                    result = (Cpu.Pin)51;
                    break;
                case "D6":
                    result = (Cpu.Pin)52;
                    break;
                case "D9":
                    result = (Cpu.Pin)53;
                    break;
                case "D10":
                    result = (Cpu.Pin)54;
                    break;

                default:
                    throw new Exception("Pin string not recognized as a PWM Pin.");

            }

            return result;
        }


        /// <summary>
        /// Accepts only the A labels below. Each maps to the same hardware pin as ResolvePin,
        /// so both lookups must change together.
        /// </summary>
        public static Cpu.Pin ResolveAnalogInputPin(string pin)
        {
            Cpu.Pin result = 0;

            switch (pin.ToUpper())
            {
                
                // Analog pins 
                case "A0":
                    result = (Cpu.Pin)59;
                    break;
                case "A1":
                    result = (Cpu.Pin)60;
                    break;
                case "A2":
                    result = (Cpu.Pin)61;
                    break;
                case "A3":
                    result = (Cpu.Pin)62;
                    break;
                case "A4":
                    result = (Cpu.Pin)10;
                    break;
                case "A5":
                    result = (Cpu.Pin)11;
                    break;

                default:
                    throw new Exception("Pin string not recognized as an Analog Input Pin.");

            }

            return result;
        }

        /// <summary>
        /// Linear rescale from one range to another in integer arithmetic, truncating toward zero.
        /// Example: x = 512 mapped from 0..1023 to 0..255 gives 512 * 255 / 1023 = 127. If in_max
        /// equals in_min the division throws DivideByZeroException. Nothing clamps, so an x outside
        /// the input range maps outside the output range.
        /// </summary>
        public static long MapValue(long x,
                                     long in_min, long in_max,
                                     long out_min, long out_max)
        {
          // Multiplying before dividing keeps precision; dividing first would truncate the
          // fraction of the input range to 0 or 1 and collapse most results to out_min.
          return (x - in_min) * (out_max - out_min) / (in_max - in_min) + out_min;
        }

    }
}
