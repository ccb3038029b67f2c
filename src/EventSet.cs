/*
 * Holds one recorded event: its number, time, SensNo and SensStr values, an EventType and a list
 * of name/value InfoPair entries.
 */
using System;
using System.Collections.Generic;

namespace JalteZo
{
    public class EventSet
    {
        public enum EventType
        {
            /// <summary>
            /// Invalid is pinned to -1 so that Name starts the real values at 0 and each later
            /// member counts up by one.
            /// </summary>
            Invalid = -1,
            Name = 0,
            Count,
            Detect,
            Setting,
            TestStart,
            TestEnd,
            Total,
            PosHL,
            PosHC,
            PosHR,
            PosML,
            PosMC,
            PosMR,
            PosLL,
            PosLC,
            PosLR
        }

        public struct InfoPair
        {
            public string ItemName;
            public string ItemValue;
        }

        public int Number;
        public DateTime DateAndTime;
        public int SensNo;
        public string SensStr;
        public EventType Type;
        /// <summary>
        /// Info starts null here, so a list must be created before pairs are added.
        /// </summary>
        public List<InfoPair> Info;
    }
}
