/*
 * Tests whether a trace contains a stored substring, case-sensitively.
 */
using System;
using System.Linq;

namespace ExtensionWrapper
{
    public class StringFinder
    {
        private string toFind;

        public string ToFind { get => toFind; set => toFind = value; }

        public StringFinder(string toFind)
        {
            this.toFind = toFind;
        }

        /// <summary>
        /// A null trace or a null ToFind makes this throw.
        /// </summary>
        public bool Find( string trace)
        {
            return trace.Contains(toFind);
        }
    }
}
