/*
 * Keeps a fixed, in-memory table of time zones and answers lookups against it. TimeZoneHelper
 * builds the table once in its constructor as a list of TimeZoneRecord objects, each holding a
 * short code, a zone name, a description and an integer GMT offset. The three accessors then read
 * that list without changing it. Lookups by code or name scan the list in order and return the
 * first case-insensitive match, so list order decides the answer when several records share a
 * code. Records have assembly-wide setters and are handed out by reference, so edits made by a
 * caller show up in later lookups.
 */
using System;
using System.Collections.Generic;
using System.Linq;

namespace JALBENO.Common
{
    /// <summary>
    /// This class contains a list of timezone records and handles their operation.
    /// </summary>
    class TimeZoneHelper
    {
        /// <summary>
        /// The helper's only state, filled by the constructor and never added to or removed from
        /// elsewhere in this class. Its order matters: the server time record comes first, the rest
        /// follow in non-decreasing offset from -12 to 14, and lookups return the earliest match.
        /// </summary>
        List<TimeZoneRecord> timeZones;

        /// <summary>
        /// Builds the whole table on each construction, so every TimeZoneHelper holds its own
        /// separate list and record objects, and an edit to one instance's records leaves another's
        /// untouched. When adding an entry, keep it in offset order, and place it after any record
        /// with the same code that should win a code lookup.
        /// </summary>
        internal TimeZoneHelper()
        {
            // The first record, with an empty code and name "default", stands for server time; its
            // offset of 0 is only a placeholder.
            timeZones = new List<TimeZoneRecord>{
                new TimeZoneRecord("", "<Server Time>", "default", 0) ,

                new TimeZoneRecord("GMT-12:00", "Etc/GMT+12", "International Date Line West", -12) ,
            	new TimeZoneRecord("GMT-11:00", "Etc/GMT+11", "Coordinated Universal Time", -11) ,
            	new TimeZoneRecord("SST", "Pacific/Samoa", "Samoa Standard Time", -11) ,
            	new TimeZoneRecord("HST", "HST", "Hawaii Standard Time", -10) ,
            	new TimeZoneRecord("AKST", "America/Anchorage", "Alaska Standard Time", -9) ,
            	new TimeZoneRecord("PST", "US/Pacific", "Pacific Standard Time", -8) ,
            	new TimeZoneRecord("MST", "America/Cambridge_Bay", "Mountain Standard Time", -7) ,
            	new TimeZoneRecord("MST", "America/Chihuahua", "Mountain Standard Time", -7) ,
                new TimeZoneRecord("MST", "Canada/Mountain", "Mountain Standard Time", -7) ,
            	new TimeZoneRecord("CST", "America/Chicago", "Central Standard Time", -6) ,
            	new TimeZoneRecord("CST", "America/Guatemala", "Central Standard Time", -6) ,
            	new TimeZoneRecord("CST", "America/Mexico_City", "Central Standard Time", -6) ,
                new TimeZoneRecord("CST", "US/Central", "Central Standard Time", -6) ,
            	new TimeZoneRecord("EST", "America/Atikokan", "Eastern Standard Time", -5) ,
            	new TimeZoneRecord("COT", "America/Bogota", "Colombia Time", -5) ,
            	new TimeZoneRecord("EST", "America/Indiana/Indianapolis", "Eastern Standard Time", -5) ,
            	new TimeZoneRecord("EST", "Canada/Eastern", "Eastern Standard Time", -5) ,
            	new TimeZoneRecord("CST", "Cuba", "Cuba Standard Time", -5) ,
            	new TimeZoneRecord("EST", "EST", "Eastern Standard Time", -5) ,
            	new TimeZoneRecord("EST", "EST5EDT", "Eastern Standard Time", -5) ,
            	new TimeZoneRecord("GMT-05:00", "Etc/GMT+5", "GMT-05:00", -5) ,
            	new TimeZoneRecord("EST", "IET", "Eastern Standard Time", -5) ,
            	new TimeZoneRecord("EST", "Jamaica", "Eastern Standard Time", -5) ,
            	new TimeZoneRecord("EST", "SystemV/EST5", "Eastern Standard Time", -5) ,
            	new TimeZoneRecord("EST", "SystemV/EST5EDT", "Eastern Standard Time", -5) ,
            	new TimeZoneRecord("EST", "US/East-Indiana", "Eastern Standard Time", -5) ,
            	new TimeZoneRecord("EST", "US/Eastern", "Eastern Standard Time", -5) ,
            	new TimeZoneRecord("EST", "US/Michigan", "Eastern Standard Time", -5) ,
            	new TimeZoneRecord("PYT", "America/Asuncion", "Paraguay Time", -4) ,
            	new TimeZoneRecord("AMT", "America/Cuiaba", "Amazon Time", -4) ,
            	new TimeZoneRecord("AST", "America/Curacao", "Atlantic Standard Time", -4) ,
            	new TimeZoneRecord("AST", "America/Dominica", "Atlantic Standard Time", -4) ,
                new TimeZoneRecord("CLT", "America/Santiago", "Chile Time", -4) ,
            	new TimeZoneRecord("AST", "Atlantic/Bermuda", "Atlantic Standard Time", -4) ,
            	new TimeZoneRecord("AST", "Canada/Atlantic", "Atlantic Standard Time", -4) ,
                new TimeZoneRecord("NST", "Canada/Newfoundland", "Newfoundland Standard Time", -3) ,
	            new TimeZoneRecord("BRT", "America/Araguaina", "Brasilia Time", -3) ,
	            new TimeZoneRecord("UYT", "America/Montevideo", "Uruguay Time", -3) ,
	            new TimeZoneRecord("GMT-02:00", "Etc/GMT+2", "Coordinated Universal Time", -2) ,
	            new TimeZoneRecord("AZOT", "Atlantic/Azores", "Azores Time", -1) ,
	            new TimeZoneRecord("CVT", "Atlantic/Cape_Verde", "Cape Verde Time", -1) ,
	            new TimeZoneRecord("WET", "Africa/Casablanca", "Western European Time", 0) ,
	            new TimeZoneRecord("GMT", "Africa/Monrovia", "Greenwich Mean Time", 0) ,
	            new TimeZoneRecord("CET", "Africa/Algiers", "Central European Time", 1) ,
	            new TimeZoneRecord("WAT", "Africa/Windhoek", "Western African Time", 1) ,
	            new TimeZoneRecord("MET", "MET", "Middle Europe Time", 1) ,
	            new TimeZoneRecord("CET", "Poland", "Central European Time", 1) ,
	            new TimeZoneRecord("CAT", "CAT", "Central African Time", 2) ,
	            new TimeZoneRecord("EET", "EET", "Eastern European Time", 2) ,
	            new TimeZoneRecord("EAT", "EAT", "Eastern African Time", 3) ,
	            new TimeZoneRecord("IRST", "Iran", "Iran Standard Time", 3) ,
	            new TimeZoneRecord("AZT", "Asia/Baku", "Azerbaijan Time", 4) ,
	            new TimeZoneRecord("AFT", "Asia/Kabul", "Afghanistan Time", 4) ,
	            new TimeZoneRecord("IST", "IST", "India Standard Time", 5) ,
	            new TimeZoneRecord("NPT", "Asia/Katmandu", "Nepal Time", 5) ,
	            new TimeZoneRecord("NOVT", "Asia/Novosibirsk", "Novosibirsk Time", 6) , 
	            new TimeZoneRecord("BDT", "BST", "Bangladesh Time", 6) ,
	            new TimeZoneRecord("ICT", "Asia/Bangkok", "Indochina Time", 7) ,
	            new TimeZoneRecord("KRAT", "Asia/Krasnoyarsk", "Krasnoyarsk Time", 7) ,
	            new TimeZoneRecord("ICT", "VST", "Indochina Time", 7) ,
	            new TimeZoneRecord("HKT", "Asia/Hong_Kong", "Hong Kong Time", 8) ,
	            new TimeZoneRecord("SGT", "Asia/Singapore", "Singapore Time", 8) ,
	            new TimeZoneRecord("CST", "Asia/Taipei", "China Standard Time", 8) ,
	            new TimeZoneRecord("CST", "CTT", "China Standard Time", 8) ,
	            new TimeZoneRecord("CWST", "Australia/Eucla", "Central Western Standard Time (Australia)", 8) ,
	            new TimeZoneRecord("KST", "Asia/Seoul", "Korea Standard Time", 9) ,
	            new TimeZoneRecord("JST", "Asia/Tokyo", "Japan Standard Time", 9) ,
	            new TimeZoneRecord("EST", "Australia/Hobart", "Eastern Standard Time (Tasmania)", 10) ,
	            new TimeZoneRecord("EST", "Australia/Lindeman", "Eastern Standard Time (Queensland)", 10) ,
	            new TimeZoneRecord("EST", "Australia/Melbourne", "Eastern Standard Time (Victoria)", 10) ,
	            new TimeZoneRecord("ChST", "Pacific/Guam", "Chamorro Standard Time", 10) ,
	            new TimeZoneRecord("MAGT", "Asia/Magadan", "Magadan Time", 11) ,
	            new TimeZoneRecord("GMT+12:00", "Etc/GMT-12", "Coordinated Universal Time", 12) ,
	            new TimeZoneRecord("NZST", "NST", "New Zealand Standard Time", 12) ,
	            new TimeZoneRecord("NZST", "Pacific/Auckland", "New Zealand Standard Time", 12) ,
	            new TimeZoneRecord("FJT", "Pacific/Fiji", "Fiji Time", 12) ,
	            new TimeZoneRecord("GMT+13:00", "Etc/GMT-13", "Coordinated Universal Time", 13) ,
	            new TimeZoneRecord("PHOT", "Pacific/Enderbury", "Phoenix Is. Time", 13) ,
	            new TimeZoneRecord("TOT", "Pacific/Tongatapu", "Tonga Time", 13) ,
	            new TimeZoneRecord("GMT+14:00", "Etc/GMT-14", "Coordinated Universal Time", 14) ,
	            new TimeZoneRecord("LINT", "Pacific/Kiritimati", "Line Is. Time", 14)	
            };
        }

        /// <summary>
        /// Return array of all TimeZoneRecords stored.
        /// </summary>
        internal TimeZoneRecord[] getTimeZoneRecords()
        {
            // Returns a copy, so callers cannot change the stored list, though the records
            // themselves are shared.
            return timeZones.ToArray();
        }

        /// <summary>
        /// Return a record for a given code. Return null if no match is found.
        /// </summary>
        internal TimeZoneRecord getTimeZoneRecordByCode(string code)
        {
            // Find walks the list from the start and stops at the first hit, so a shared code
            // resolves to its earliest record. For example, "cst" or "CST" yields America/Chicago
            // (offset -6), never Cuba (-5) or Asia/Taipei (8), and "EST" yields America/Atikokan
            // rather than the Australian entries at offset 10. Each record's Code must be
            // non-null, since Equals is called on it and a null would throw
            // NullReferenceException.
            return timeZones.Find(delegate(TimeZoneRecord o){
                // Comparison is case-insensitive under the current culture, so a null or unknown
                // code gives null. The empty code matches only the server time record.
                return o.Code.Equals(code, StringComparison.CurrentCultureIgnoreCase);
            });
        }

        /// <summary>
        /// Return a record for a given name. Return null if no match is found.
        /// </summary>
        internal TimeZoneRecord getTimeZoneRecordByName(string name)
        {
            // The same first-match scan, on Name: "asia/tokyo" returns the record with code "JST"
            // and offset 9. A null argument simply matches nothing, but a record whose Name had
            // been set to null would make this throw rather than return null.
            return timeZones.Find(delegate(TimeZoneRecord o)
            {
                // Names are unique in the list, so a lookup by name picks out one record, unlike a
                // lookup by code.
                return o.Name.Equals(name, StringComparison.CurrentCultureIgnoreCase);
            });
        }
    }


    /// <summary>
    /// This class represents a single record of Timezone table.
    /// </summary>
    class TimeZoneRecord
    {
        /// <summary>
        /// Stores the four values exactly as given, with no checks; null strings or any offset are
        /// accepted here, and trouble only surfaces later when lookups or ToString use them.
        /// </summary>
        internal TimeZoneRecord(string code, string name, string description, int gmtOffset)
        {
            Code = code;
            Name = name;
            Description = description;
            GMTOffset = gmtOffset;
        }

        /// <summary>
        /// A short abbreviation, not unique across the table: "EST", "CST", "MST", "AST", "ICT" and
        /// "NZST" each appear on several records.
        /// </summary>
        internal string Code { get; set; }
        /// <summary>
        /// Compared ignoring case, so a new entry must differ from every existing Name by more than
        /// letter case to be reachable by a name lookup.
        /// </summary>
        internal string Name { get; set; }
        /// <summary>
        /// Display text only; neither lookup reads it, and many records share the same text, e.g.
        /// "Eastern Standard Time".
        /// </summary>
        internal string Description { get; set; }
        /// <summary>
        /// Integer offset, spanning -12 to 14 in the table and matching the number in codes such as
        /// "GMT-05:00" (-5). Because it is an int, every record stores a whole number with no
        /// fractional part.
        /// </summary>
        internal int GMTOffset { get; set; }

        /// <summary>
        /// String concatenation turns a null Name or Description into empty text rather than
        /// failing; the server record renders as "&lt;Server Time&gt;: default".
        /// </summary>
        public override string ToString()
        {
            // The combined text, e.g. "Asia/Tokyo: Japan Standard Time", is used when a record is
            // shown in a list.
            return Name + ": " + Description;
        }
    }

}
