using System;
using System.CodeDom;
using System.Collections.Generic;
using System.Linq;
using System.Net;
using System.Text;

// Unit Certification Tool Common Utils
using Lantedor.UnitCertificationTool.Utils;
using Lantedor.UnitCertificationTool.Utils.Configurable;
using Lantedor.UnitCertificationTool.Utils.Logging;

namespace ExtensionWrapper
{
    /// <summary>
    /// Class of useful helpers for the extension wrapper
    /// </summary>
    public class ExtensionWrapperHelpers
    {
        /// <summary>
        /// Converts a TStringEx to a managed string
        /// </summary>
        /// <param name="nativeString"></param>
        /// <returns>The managed string representing the native string</returns>
        public static unsafe string ConvertNativeStringToManaged(TStringEx* nativeString)
        {
            // Short strings are stored inline at the start of the structure, so the structure's
            // own address serves as the character pointer.
            char* ptrValue = (char*)nativeString;

            // If the memory size allocated to the string is >= 8, convert the string contained in pointer
            if(nativeString->sizeClient >= 8)
            {
                // When sizeClient is 8 or more, the first field holds a pointer to separately
                // allocated characters instead of inline text.
                ptrValue = *(char**)nativeString;
            }

            // Reads up to the first null character, so the native text must be null-terminated.
            return new string(ptrValue);
        }

        /// <summary>
        /// Converts an event of the unit driver to a managed event
        /// </summary>
        /// <param name="nativeEvent"></param>
        /// <returns>The managed event carrying the entity and the type of the native event</returns>
        public static unsafe ExtensionEvent ConvertNativeOmniEventToManaged(COmniEvent* nativeEvent)
        {
            // Only the entity GUID and the event type are carried over; no other native field
            // reaches the managed event.
            ExtensionEvent @event = new ExtensionEvent();
            @event.EntityGuid = nativeEvent->entityGuid;
            @event.EventType = nativeEvent->eventType;

            return @event;
        }

        /// <summary>
        /// Converts an unsigned int from Most Significant Byte first to Less Sgnificant Byte first ordering
        /// </summary>
        /// <param name="address">IP address being converted</param>
        /// <returns>An unsigned int with LSB ordering</returns>
        public static UInt32 ConvertManagedIPToNative(IPAddress address)
        {
            byte[] addressBytes = address.GetAddressBytes();
            Array.Reverse(addressBytes);

            return BitConverter.ToUInt32(addressBytes, 0);
        }

        /// <summary>
        ///  Returns a caps list sorted
        /// </summary>
        /// <param name="unsortedList">Unsorted list</param>
        /// <returns>The caps list sorted</returns>
        public static string SortCapsList(string unsortedList)
        {
            // Empty entries are dropped, so "b,,a," yields two caps. Sort compares strings rather
            // than numbers, so "10" comes before "9".
            List<string> caps = new List<string>(unsortedList.Split(new string[] { "," }, StringSplitOptions.RemoveEmptyEntries));

            StringBuilder sortedList = new StringBuilder();

            caps.Sort();
            for (int i = 0; i < caps.Count; i++)
                sortedList.Append(caps[i] + ",");

            // Removes the trailing comma. Empty input returns an empty string.
            if(sortedList.Length > 0)
                sortedList.Remove(sortedList.Length - 1, 1);

            return sortedList.ToString();
        }

        /// <summary>
        /// Returns a Resolutions caps list sorted as needed by QuantumMMR (from 1920x1200 to 640x480)
        /// </summary>
        /// <param name="unsortedList">Unsorted list</param>
        /// <returns>The resolution caps list sorted</returns>
        public static string SortResolutionCapsList(string unsortedList)
        {
            StringBuilder sortedList = new StringBuilder();
            StringBuilder unsortedResolution = new StringBuilder();
            var caps = new List<string>(unsortedList.Split(new string[] { "," }, StringSplitOptions.RemoveEmptyEntries));
            
            List<Tuple<string, string>> sortedCaps = new List<Tuple<string, string>>();

            // First, we sort all standards resolutions and push the unconventional resolutions in a StringBuilder
            foreach (var cap in caps)
            {
                if (!cap.Equals(string.Empty))
                {
                    // "1920x1080" splits into "1920" and "1080". "x1080" leaves one part and goes
                    // to the unconventional list.
                    var res = new List<string>(cap.Split(new string[] { "x" }, StringSplitOptions.RemoveEmptyEntries));
                    if (res.Count > 1)
                    {
                        if (!res[0].Equals(string.Empty) && !res[1].Equals(string.Empty))
                        {
                            int width;
                            int height;
                            if (int.TryParse(res[0], out width) &&
                                int.TryParse(res[1], out height))
                            {
                                // Keeps the original substrings, so the output repeats the input's
                                // digits exactly as written.
                                sortedCaps.Add(new Tuple<string, string>(res[0], res[1]));
                                continue;
                            }
                        }
                    }
                    // Any entry that is not two integers keeps its input order and is placed after
                    // all standard resolutions.
                    unsortedResolution.Append(cap + ",");
                }
            }

            IOrderedEnumerable<Tuple<string, string>> sortedByHeight = null;
            IOrderedEnumerable<Tuple<string, string>> sortedByWidth = null;
            IOrderedEnumerable<Tuple<string, string>> sortedByResolution = null;
            try
            {
                sortedByHeight = sortedCaps.OrderByDescending(x => OrderHeight(x));
                // LINQ ordering is stable, so re-sorting by width keeps the height-descending
                // order among equal widths: 1920x1200, 1920x1080, 1280x720.
                sortedByWidth = sortedByHeight.OrderByDescending(x => OrderWidth(x));
                sortedByResolution = sortedByHeight.OrderByDescending(x => OrderProduct(x));
            }
            catch (ArgumentNullException)
            {
            }
            catch (FormatException)
            {
            }
            catch (OverflowException)
            {
            }

            // Then, we construct the final caps string starting with standards resolutions
            foreach (var resolution in sortedByWidth)
            {
                sortedList.Append(resolution.Item1 + "x" + resolution.Item2 + ",");
            }

            // Finally, we add unconventional resolutions
            sortedList.Append(unsortedResolution);

            if (sortedList.Length > 0)
                sortedList.Remove(sortedList.Length - 1, 1);

            return sortedList.ToString();
        }

        /// <summary>
        /// Transforms string to int when passed into a OrderBy lambda expression
        /// </summary>
        /// <param name="x"></param>
        /// <returns>The width of the resolution as an integer</returns>
        private static int OrderWidth(Tuple<string, string> x)
        {
            return int.Parse(x.Item1);
        }

        /// <summary>
        /// Transforms string to int when passed into a OrderBy lambda expression
        /// </summary>
        /// <param name="x"></param>
        /// <returns>The height of the resolution as an integer</returns>
        private static int OrderHeight(Tuple<string, string> x)
        {
            return int.Parse(x.Item2);
        }

        /// <summary>
        /// A function that can be used to sort caps by their product value.
        /// </summary>
        /// <param name="x"></param>
        /// <returns>The product of x and y</returns>
        private static int OrderProduct(Tuple<string, string> x)
        {
            // Example: 1920x1080 gives 2073600.
            return int.Parse(x.Item1) * int.Parse(x.Item2);
        }
    }
}
