/*
 * Stores one weekly access window, a day plus a start and stop time of day, and turns a week of
 * such windows into time-zone strings in three text layouts: decimal, key=value and hex. Callers
 * pass a Hashtable that maps each DayOfWeek to a DayScheduleBlockCollection. Each public Get
 * method walks Sunday through Saturday and asks a private Append helper for that day's slot or
 * slots, taking block 1 or a given 1-based block number from the day's collection. A helper writes
 * an all-zero slot when the day is missing or null, has too few blocks, or throws, so every layout
 * keeps a fixed number of slots per day. The Get methods read only the table passed in and never
 * the instance's own fields.
 */
using System;
using System.Text;
using System.Collections;

namespace ElriTec
{
    public class DayScheduleBlock{
        //Private member Variables
        private DayOfWeek _day;
        /// <summary>
        /// Start and stop keep only hour and minute on 1 January of year 1, so only the time of day
        /// is carried.
        /// </summary>
        private DateTime _startHour;
        private DateTime _stopHour;        

        public DayOfWeek Day{
            get{return _day;}
        }

        public DateTime StopHour{
            get{return _stopHour;}
        }

        public DateTime StartHour{
            get{return _startHour;}
        }
            

        /// <summary>
        /// Leaves Day as Sunday and both times at DateTime.MinValue, which is 00:00.
        /// </summary>
        public DayScheduleBlock(){
        }
        /// <summary>
        /// The date parts and seconds of the inputs are dropped: a start of 08:30:45 on any date is
        /// stored as 08:30:00 on 1 January of year 1.
        /// </summary>
        public DayScheduleBlock(DayOfWeek day, DateTime startHour, DateTime stopHour){
            _day = day;
            _startHour = new DateTime(1, 1, 1, startHour.Hour, startHour.Minute, 0);
            _stopHour = new DateTime(1, 1, 1, stopHour.Hour, stopHour.Minute, 0);
        }
        // weekDay as 009 counts it: 0 Sunday .. 6 Saturday (DayOfWeek), 7 holidays
        public DayScheduleBlock(string idAccessSchedules, string code, string name, int weekDay, DateTime dtStart, DateTime dtEnd)
            : this((DayOfWeek)weekDay, dtStart, dtEnd){
        }

        /// <summary>
        ///     Get the string formatted for Terminal ZK.
        ///     For the string for SFDK, use GetTZStringZKInBio.
        /// </summary>
        public string GetTZStringZK(Hashtable weekTimeZone)
        {
            // Each day adds eight decimal digits with no separators, the start HHMM and then the
            // stop HHMM of the day's first block, giving 56 characters; a Monday block from 08:30
            // to 17:00 fills the second slot with 08301700.
            StringBuilder sb = new StringBuilder();
            sb = AppendZKTimeZoneString(sb, DayOfWeek.Sunday, weekTimeZone);
            sb = AppendZKTimeZoneString(sb, DayOfWeek.Monday, weekTimeZone);
            sb = AppendZKTimeZoneString(sb, DayOfWeek.Tuesday, weekTimeZone);
            sb = AppendZKTimeZoneString(sb, DayOfWeek.Wednesday, weekTimeZone);
            sb = AppendZKTimeZoneString(sb, DayOfWeek.Thursday, weekTimeZone);
            sb = AppendZKTimeZoneString(sb, DayOfWeek.Friday, weekTimeZone);
            sb = AppendZKTimeZoneString(sb, DayOfWeek.Saturday, weekTimeZone);
            return sb.ToString();
        }

        /// <summary>
        ///     Get TZ string for ZKAccess or erased
        /// </summary>
        public string GetTZStringZK(Hashtable weekTimeZone, int numberBlock){
            // Uses the same 56-character layout as the one-argument overload but takes the
            // numberBlock-th block (1-based) of each day; a day with fewer blocks yields 00000000,
            // and so does a numberBlock of 0 or less, because the index goes negative and the
            // catch handles it.
            StringBuilder sb = new StringBuilder();
            sb = AppendZKTimeZoneString(sb, DayOfWeek.Sunday, weekTimeZone, numberBlock);
            sb = AppendZKTimeZoneString(sb, DayOfWeek.Monday, weekTimeZone, numberBlock);
            sb = AppendZKTimeZoneString(sb, DayOfWeek.Tuesday, weekTimeZone, numberBlock);
            sb = AppendZKTimeZoneString(sb, DayOfWeek.Wednesday, weekTimeZone, numberBlock);
            sb = AppendZKTimeZoneString(sb, DayOfWeek.Thursday, weekTimeZone, numberBlock);
            sb = AppendZKTimeZoneString(sb, DayOfWeek.Friday, weekTimeZone, numberBlock);
            sb = AppendZKTimeZoneString(sb, DayOfWeek.Saturday, weekTimeZone, numberBlock);                        
            return sb.ToString();
        }

        /// <summary>
        ///     Get TZ string for SFDK
        /// </summary>
        public string GetTZStringZKInBio(Hashtable weekTimeZone)
        {
            // Writes three key=value entries per day, SunTime1 through SatTime3, each followed by
            // a tab, then nine fixed zero holiday entries, for 30 entries in all.
            StringBuilder sb = new StringBuilder();

            //Sunday
            for (int i = 1; i < 4; i++)
            {
                // The helper does not write into the builder passed in; it returns a fresh one
                // that holds only this entry, and that entry is appended here.
                sb.Append(AppendZKInBioTimeZoneString(sb, System.DayOfWeek.Sunday, weekTimeZone, i));
                sb.Append("\t");
            }
            //Monday
            for (int i = 1; i < 4; i++)
            {
                sb.Append(AppendZKInBioTimeZoneString(sb, System.DayOfWeek.Monday, weekTimeZone, i));
                sb.Append("\t");
            }
            //Tuesday
            for (int i = 1; i < 4; i++)
            {
                sb.Append(AppendZKInBioTimeZoneString(sb, System.DayOfWeek.Tuesday, weekTimeZone, i));
                sb.Append("\t");
            }
            //Wednesday
            for (int i = 1; i < 4; i++)
            {
                sb.Append(AppendZKInBioTimeZoneString(sb, System.DayOfWeek.Wednesday, weekTimeZone, i));
                sb.Append("\t");
            }
            //Thursday
            for (int i = 1; i < 4; i++)
            {
                sb.Append(AppendZKInBioTimeZoneString(sb, System.DayOfWeek.Thursday, weekTimeZone, i));
                sb.Append("\t");
            }
            //Friday
            for (int i = 1; i < 4; i++)
            {
                sb.Append(AppendZKInBioTimeZoneString(sb, System.DayOfWeek.Friday, weekTimeZone, i));
                sb.Append("\t");
            }
            //Saturday
            for (int i = 1; i < 4; i++)
            {
                sb.Append(AppendZKInBioTimeZoneString(sb, System.DayOfWeek.Saturday, weekTimeZone, i));                
                sb.Append("\t");
            }

            //Hol1Time1=00000000 Hol1Time2=00000000 Hol1Time3=00000000 
            //Hol2Time1=00000000 Hol2Time2=00000000 Hol2Time3=00000000 
            //Hol3Time1=00000000 Hol3Time2=00000000 Hol3Time3=00000000 
            sb.Append("Hol1Time1=00000000\t");
            sb.Append("Hol1Time2=00000000\t");
            sb.Append("Hol1Time3=00000000\t");
            sb.Append("Hol2Time1=00000000\t");
            sb.Append("Hol2Time2=00000000\t");
            sb.Append("Hol2Time3=00000000\t");
            sb.Append("Hol3Time1=00000000\t");
            sb.Append("Hol3Time2=00000000\t");
            // Only the last holiday entry ends with CRLF instead of a tab, which closes the
            // record.
            sb.Append("Hol3Time3=00000000\r\n");

            return sb.ToString();
        }

        /// <summary>
        ///     Get TZ string for FK
        /// </summary>
        public string GetTZStringFK(Hashtable weekTimeZone, int numberBlock){
            // Each day becomes four lowercase two-digit hex fields (start hour, start minute, stop
            // hour, stop minute), and days are joined by single spaces; 08:30 to 17:00 gives "08
            // 1e 11 00".
            StringBuilder sb = new StringBuilder();
            sb = AppendFKTimeZoneString(sb, DayOfWeek.Sunday, weekTimeZone, numberBlock);
            sb.Append(" ");
            sb = AppendFKTimeZoneString(sb, DayOfWeek.Monday, weekTimeZone, numberBlock);
            sb.Append(" ");
            sb = AppendFKTimeZoneString(sb, DayOfWeek.Tuesday, weekTimeZone, numberBlock);
            sb.Append(" ");
            sb = AppendFKTimeZoneString(sb, DayOfWeek.Wednesday, weekTimeZone, numberBlock);
            sb.Append(" ");
            sb = AppendFKTimeZoneString(sb, DayOfWeek.Thursday, weekTimeZone, numberBlock);
            sb.Append(" ");
            sb = AppendFKTimeZoneString(sb, DayOfWeek.Friday, weekTimeZone, numberBlock);
            sb.Append(" ");
            sb = AppendFKTimeZoneString(sb, DayOfWeek.Saturday, weekTimeZone, numberBlock);
            return sb.ToString();
        }

        /// <summary>
        /// Convert DateTime to 4 digit string
        /// </summary>
        private string GetStringHour(DateTime date){
            // Zero-padded two-digit decimal hour and minute, so 8:05 becomes 0805.
            string hour = String.Format("{0:00}", date.Hour);
            string minute = String.Format("{0:00}", date.Minute);

            StringBuilder sb = new StringBuilder();
            sb.Append(hour).Append(minute);
            return sb.ToString();
        }

        /// <summary>
        /// Convert date to format hh mm (used for fingerprint terminal)
        /// </summary>
        private string GetStringHourInHex(DateTime date)
        {
            // Lowercase two-digit hex with a space between the fields, so 17:30 becomes "11 1e".
            string hour = String.Format("{0:x2}", date.Hour);
            string minute = String.Format("{0:x2}", date.Minute);

            StringBuilder sb = new StringBuilder();
            sb.Append(hour).Append(" ").Append(minute);
            return sb.ToString();
        }

        private StringBuilder AppendZKTimeZoneString(StringBuilder sb, DayOfWeek day, Hashtable weekTimeZone){            
            try
            {
                // The Hashtable key must be a boxed DayOfWeek; an int key with the same number is
                // not Equal to it, so that day reads as empty. A null table, or a value that is
                // not a DayScheduleBlockCollection, throws and lands in the catch.
                if (weekTimeZone.ContainsKey(day) && weekTimeZone[day] != null && ((DayScheduleBlockCollection)weekTimeZone[day]).Count > 0)
                {
                    // This overload uses only the first block, and any further blocks of the day
                    // are ignored.
                    DayScheduleBlock block = ((DayScheduleBlockCollection)weekTimeZone[day])[0];
                    sb.Append(GetStringHour(block.StartHour));
                    sb.Append(GetStringHour(block.StopHour));
                }
                else
                {
                    // Midnight formats as 0000, so an empty day writes 00000000, the same width as
                    // a real block.
                    sb.Append(GetStringHour(new DateTime(1, 1, 1, 0, 0, 0)));
                    sb.Append(GetStringHour(new DateTime(1, 1, 1, 0, 0, 0)));
                }
            }
            catch (Exception ex)
            {
                sb.Append(GetStringHour(new DateTime(1, 1, 1, 0, 0, 0)));
                sb.Append(GetStringHour(new DateTime(1, 1, 1, 0, 0, 0)));                
            }
            return sb;
        }

        private StringBuilder AppendZKTimeZoneString(StringBuilder sb, DayOfWeek day, Hashtable weekTimeZone, int blockNumber){
            try
            {                
                // blockNumber counts from 1 in the collection's insertion order; for positive
                // numbers, Count >= blockNumber ensures index blockNumber - 1 exists.
                if (weekTimeZone.ContainsKey(day) && weekTimeZone[day] != null && ((DayScheduleBlockCollection)weekTimeZone[day]).Count >= blockNumber){
                    DayScheduleBlock block = ((DayScheduleBlockCollection)weekTimeZone[day])[blockNumber - 1];
                    sb.Append(GetStringHour(block.StartHour));
                    sb.Append(GetStringHour(block.StopHour));
                }
                else{
                    sb.Append(GetStringHour(new DateTime(1, 1, 1, 0, 0, 0)));
                    sb.Append(GetStringHour(new DateTime(1, 1, 1, 0, 0, 0)));
                }		
            }
            catch (Exception ex){
                sb.Append(GetStringHour(new DateTime(1, 1, 1, 0, 0, 0)));
                sb.Append(GetStringHour(new DateTime(1, 1, 1, 0, 0, 0)));
            }
            return sb;
        }

        private StringBuilder AppendFKTimeZoneString(StringBuilder sb, DayOfWeek day, Hashtable weekTimeZone, int blockNumber)
        {            
            try{
                if (weekTimeZone.ContainsKey(day) && weekTimeZone[day] != null && ((DayScheduleBlockCollection)weekTimeZone[day]).Count >= blockNumber){
                    DayScheduleBlock block = ((DayScheduleBlockCollection)weekTimeZone[day])[blockNumber - 1];                    
                    sb.Append(GetStringHourInHex(block.StartHour));
                    sb.Append(" ");
                    sb.Append(GetStringHourInHex(block.StopHour));
                }else{
                    // An empty slot comes out as "00 00 00 00", the same shape as a real one.
                    sb.Append(GetStringHourInHex(new DateTime(1, 1, 1, 0, 0, 0)));
                    sb.Append(" ");
                    sb.Append(GetStringHourInHex(new DateTime(1, 1, 1, 0, 0, 0)));
                }
            }
            catch (Exception ex){
                sb.Append(GetStringHourInHex(new DateTime(1, 1, 1, 0, 0, 0)));
                sb.Append(" ");
                sb.Append(GetStringHourInHex(new DateTime(1, 1, 1, 0, 0, 0)));
            }
            return sb;
        }

        /// <param name="weekTimeZone">
        ///     Hash : day of week as key 
        ///            DayScheduleBlockCollection as Value
        /// </param>
        private StringBuilder AppendZKInBioTimeZoneString(StringBuilder sb, DayOfWeek day, Hashtable weekTimeZone, int blockNumber)
        {
            try
            {
                if (weekTimeZone.ContainsKey(day) && weekTimeZone[day] != null
                    && ((DayScheduleBlockCollection)weekTimeZone[day]).Count >= blockNumber)
                {
                    DayScheduleBlock block = ((DayScheduleBlockCollection)weekTimeZone[day])[blockNumber - 1];
                    // Replaces the caller's builder, for the rest of this call, with a new one
                    // holding the entry label, such as MonTime2=.
                    sb = GetWeekDay(day, blockNumber);

                    // Each time becomes a decimal-looking number, hour*100+minute, so 08:30 is 830
                    // and 17:00 is 1700; the largest, 2359, fits in Int16.
                    int start = Convert.ToInt16(block.StartHour.Hour * 100 + block.StartHour.Minute);
                    int end = Convert.ToInt16(block.StopHour.Hour * 100 + block.StopHour.Minute);

                    //Convert to hexadecimal string
                    string startTime = start.ToString("x");
                    string endTime   = end.ToString("x");

                    //Add '0' to complete to 4 digit
                    string convertedTime = startTime;
                    // The zeros go between the start and end hex strings, padding end to four hex
                    // digits; with 830 = 33e and 1700 = 6a4 the string becomes 33e06a4.
                    for(int j=endTime.Length; j<4; j++)
                        convertedTime += "0";

                    convertedTime += endTime;

                    //Convert to decimal
                    Int32 dec = Int32.Parse(convertedTime, System.Globalization.NumberStyles.HexNumber);
                    // Parsed back and written in decimal, the value is start*65536 + end, so 08:30
                    // to 17:00 is written as 54396580; a start of 00:00 leaves only the end value.
                    sb.Append(dec.ToString());
                }
                else
                {
                    sb = GetWeekDay(day, blockNumber);
                    // An empty slot is the literal text 00000000 rather than the packed number 0,
                    // so the two cases differ in text form.
                    sb.Append("0000");
                    sb.Append("0000");
                }
            }
            catch (Exception ex)
            {
                // On any failure, only the label and zeros are written, and whatever the fresh
                // builder held is discarded.
                sb = GetWeekDay(day, blockNumber);
                sb.Append("0000");
                sb.Append("0000");
            }
            return sb;
        }

        private StringBuilder GetWeekDay(DayOfWeek day, Int32 blockNumber)
        {
            StringBuilder sb = new StringBuilder();
            // Each case writes a three-letter day prefix, then Time and the block number; a value
            // outside Sunday to Saturday matches no case and yields just "=".
            switch (day)
            {
                case DayOfWeek.Monday: sb.Append("MonTime" + blockNumber.ToString()); break;
                case DayOfWeek.Tuesday: sb.Append("TueTime" + blockNumber.ToString()); break;
                case DayOfWeek.Wednesday: sb.Append("WedTime" + blockNumber.ToString()); break;
                case DayOfWeek.Thursday: sb.Append("ThuTime" + blockNumber.ToString()); break;
                case DayOfWeek.Friday: sb.Append("FriTime" + blockNumber.ToString()); break;
                case DayOfWeek.Saturday: sb.Append("SatTime" + blockNumber.ToString()); break;
                case DayOfWeek.Sunday: sb.Append(String.Format("SunTime{0}", blockNumber)); break;
            }
            sb.Append("=");
            return sb;
        }
    }    
}
