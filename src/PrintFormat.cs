/*
 * Keeps four groups of saved text choices, each with the value last used, which the preview form
 * reads and writes.
 */
using System.Collections.Generic;

namespace JalteZo
{
    public class PrintFormat
    {
        public List<string> To;
        public string To_Last;
        public List<string> From;
        public string From_Last;
        public List<string> LineName;
        public string LineName_Last;
        public List<string> Device;
        public string Device_Last;
    }
}
