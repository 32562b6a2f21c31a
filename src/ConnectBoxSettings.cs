/*
 * Holds one set of connectBOX settings, with each option as an enum whose Init member (-1) marks a
 * value not yet known. It also offers two generic helpers for those enums: getValuesWithoutInit
 * lists an enum's real choices in order, and Parse turns a numeric string into the matching
 * member, falling back to Init.
 */
using System;

namespace TORRIVAN
{
    class ConnectBoxSettings
    {
        // externe vorgaben AlarmLevel (Flarm) von (-1) bis (2)

        //0 Niedriger Alarm
        //1 Wichtiger Alarm
        //2 Dringender Alarm

        //Flarm Status (Error Behaviour)

        //0 = blitzt erst wenn verbunden
        //1 = blitzt immer

        public string deviceVersion = "";

        public AlarmLevel alarmLevel = AlarmLevel.Init;

        public StatusLed statusLed = StatusLed.Init;

        public FlashFrequency flashFrequency = FlashFrequency.Init;

        public FlarmErrorBehaviour flarmErrorBehaviour = FlarmErrorBehaviour.Init;

        public FlashDurationStrobe flashduration = FlashDurationStrobe.Init;

        public StrobePosition strobePosition = StrobePosition.Init;

        internal static T[] getValuesWithoutInit<T>() where T : Enum
        {
            // The length is the member count minus one, so it relies on exactly one negative
            // member and the rest numbered 0 to n-1 with no gaps. FlashFrequency has four names,
            // which gives an array of three with LowFrequency at index 0 and HighFrequency at
            // index 2.
            var values = new T[Enum.GetNames(typeof(T)).Length - 1];

            foreach (T t in Enum.GetValues(typeof(T)))
            {
                if (Convert.ToInt16(t) > -1)
                {
                    values[Convert.ToInt16(t)] = t;

                }
            }
            return values;
        }

        internal static T Parse<T>(string toParse) where T : struct
        {
            int index = -1;
            if (toParse != null)
            {
                // Non-numeric text makes int.Parse throw here; only null is turned into Init.
                index = int.Parse(toParse);
            }

            // An index the enum doesn't define, such as "5" for StrobePosition, falls to the else
            // branch and yields the -1 member, Init.
            if (toParse != null && Enum.IsDefined(typeof(T), index))
            {
                if (Enum.TryParse(index.ToString(), out T result))
                {
                    return result;
                }
            }
            else
            {
                Enum.TryParse("-1", out T result);
                return result;
            }

            Enum.TryParse("-1", out T initResult);
            return initResult;
        }



        internal enum StatusLed
        {
            Init = -1,
            Yes,
            No
        };

        internal enum FlashFrequency
        {
            Init = -1,
            LowFrequency,
            MidFrequency,
            HighFrequency
        };

        internal enum FlarmErrorBehaviour
        {
            Init = -1,
            WaitForFlarm,
            AutomaticalFlash
        };

        internal enum AlarmLevel
        {
            Init = -1,
            LowLevel,
            ImportantAlarm,
            UrgentAlarm
        };

        internal enum FlashDurationStrobe
        {
            Init = -1,
            ShortFlashDuration,
            MidFlashDuration,
            HighFlashDuration
        };

        internal enum StrobePosition
        {
            Init = -1,
            Top,
            Bottom
        };
    }

}
