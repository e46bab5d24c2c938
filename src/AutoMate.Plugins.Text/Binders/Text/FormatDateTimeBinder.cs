/*
 * Binds the settings of a date/time formatting step: the output format, the source of the
 * date/time (current, a specified value, or a prompt), per-unit adjustments, and the result
 * variable name. Load rebuilds the list of offered formats and then reads every setting from the
 * AmlParam with a default. Save writes only what the chosen source needs and skips any adjustment
 * still at Parameters.Default_DateTimeAdjust. Values are held as strings; the R-prefixed getters
 * check required text or convert the adjustments through the inherited GetInt. Each setter stores
 * its value and passes the property's name to RaisePropertyChanged.
 */
using System;
using System.Collections.Generic;
using AutoMate.Common.ExceptionHandling.Exceptions;
using AutoMate.Plugins.Text.Actions;

namespace AutoMate.Plugins.Text.Binders.Text
{
    public class FormatDateTimeBinder : GenericBinder
    {
        private DateTime _CurrentDateTime;

        private string _DateTimeFormat;
        /// <summary>
        /// Replaced with a fresh list on every Load, so changes made to an earlier list do not
        /// carry over.
        /// </summary>
        private List<string> _DateTimeFormats;

        private string _ResultVariable;
        private DateTimeUsage _DateTimeSource;
        private string _SpecifiedDateTime;
        private string _SpecifiedFormat;
        private string _PromptMessage;
        private DateTimePrompt _PromptContext;
        private string _AdjustYear;
        private string _AdjustMonth;
        private string _AdjustDay;
        private string _AdjustHour;
        private string _AdjustMinute;
        private string _AdjustSecond;

        /// <summary>
        /// A public array of ten entries. Its first entry is the same pattern Load uses to format
        /// the default SPECIFIEDDATETIME.
        /// </summary>
        public string[] formats =
        {
            "M/d/yyyy h:mm:ss tt",
            "M/d/yyyy h:mm tt",
            "MM/dd/yyyy hh:mm:ss",
            "M/d/yyyy h:mm:ss",
            "M/d/yyyy hh:mm tt",
            "M/d/yyyy hh tt",
            "M/d/yyyy h:mm",
            "M/d/yyyy h:mm",
            "MM/dd/yyyy hh:mm",
            "M/dd/yyyy hh:mm"
        };

        public DateTime CurrentDateTime
        {
            get => _CurrentDateTime;

            set
            {
                _CurrentDateTime = value;
                RaisePropertyChanged("CurrentDateTime");
            }
        }

        public string DateTimeFormat
        {
            get => _DateTimeFormat;

            set
            {
                _DateTimeFormat = value;
                RaisePropertyChanged("DateTimeFormat");
            }
        }

        public List<string> DateTimeFormats
        {
            get => _DateTimeFormats;

            set
            {
                _DateTimeFormats = value;
                RaisePropertyChanged("DateTimeFormats");
            }
        }

        public string ResultVariable
        {
            get => _ResultVariable;

            set
            {
                _ResultVariable = value;
                RaisePropertyChanged("ResultVariable");
            }
        }

        public DateTimeUsage DateTimeSource
        {
            get => _DateTimeSource;

            set
            {
                _DateTimeSource = value;
                RaisePropertyChanged("DateTimeSource");
            }
        }

        public string SpecifiedDateTime
        {
            get => _SpecifiedDateTime;

            set
            {
                _SpecifiedDateTime = value;
                RaisePropertyChanged("SpecifiedDateTime");
            }
        }

        public string SpecifiedFormat
        {
            get => _SpecifiedFormat;

            set
            {
                _SpecifiedFormat = value;
                RaisePropertyChanged("SpecifiedFormat");
            }
        }

        public string PromptMessage
        {
            get => _PromptMessage;

            set
            {
                _PromptMessage = value;
                RaisePropertyChanged("PromptMessage");
            }
        }

        public DateTimePrompt PromptContext
        {
            get => _PromptContext;

            set
            {
                _PromptContext = value;
                RaisePropertyChanged("PromptContext");
            }
        }

        public string AdjustYear
        {
            get => _AdjustYear;

            set
            {
                _AdjustYear = value;
                RaisePropertyChanged("AdjustYear");
            }
        }

        public string AdjustMonth
        {
            get => _AdjustMonth;

            set
            {
                _AdjustMonth = value;
                RaisePropertyChanged("AdjustMonth");
            }
        }

        public string AdjustDay
        {
            get => _AdjustDay;

            set
            {
                _AdjustDay = value;
                RaisePropertyChanged("AdjustDay");
            }
        }

        public string AdjustHour
        {
            get => _AdjustHour;

            set
            {
                _AdjustHour = value;
                RaisePropertyChanged("AdjustHour");
            }
        }

        public string AdjustMinute
        {
            get => _AdjustMinute;

            set
            {
                _AdjustMinute = value;
                RaisePropertyChanged("AdjustMinute");
            }
        }

        public string AdjustSecond
        {
            get => _AdjustSecond;

            set
            {
                _AdjustSecond = value;
                RaisePropertyChanged("AdjustSecond");
            }
        }


        /// <summary>
        /// Both checked getters treat null and empty alike and name their AML key in the
        /// MissingRequiredParameterException.
        /// </summary>
        public string RResultVariable
        {
            get
            {
                if (string.IsNullOrEmpty(ResultVariable)) throw new MissingRequiredParameterException("RESULTVARIABLE");
                return ResultVariable;
            }
        }

        public string RDateTimeFormat
        {
            get
            {
                if(string.IsNullOrEmpty(DateTimeFormat)) throw new MissingRequiredParameterException("DATETIMEFORMAT");
                return DateTimeFormat;
            }
        }

        /// <summary>
        /// Each adjustment is converted by the inherited GetInt with its own AML key, so the six
        /// units are read independently of one another.
        /// </summary>
        public int RAdjustYear => GetInt("ADJUSTYEAR", AdjustYear);
        public int RAdjustMonth => GetInt("ADJUSTMONTH", AdjustMonth);
        public int RAdjustDay => GetInt("ADJUSTDAY", AdjustDay);
        public int RAdjustHour => GetInt("ADJUSTHOUR", AdjustHour);
        public int RAdjustMinute => GetInt("ADJUSTMINUTE", AdjustMinute);
        public int RAdjustSecond => GetInt("ADJUSTSECOND", AdjustSecond);

        public override void Load(AmlParam p, IContext context)
        {
            base.Load(p, context);

            // The first entry equals the DATETIMEFORMAT default set below, so a freshly loaded
            // step has its format in this list.
            DateTimeFormats = new List<string>
            {
                "MM/dd/yyyy H:mm:ss",
                "MM-dd-yyyy H-mm-ss",
                "MM/dd/yy",
                "MM-dd-yy",
                "M/d/yyyy H:mm:ss",
                "M-d-yyyy H-mm-ss",
                "M/d/yy",
                "M-d-yy",
                "yyyy/MM/dd H:mm:ss",
                "yyyy/M/d H:mm:ss",
                "dd/MM/yyyy H:mm:ss",
                "d/M/yyyy H:mm:ss",
                "H:mm:ss",
                "H-mm-ss",
                "dddd, MMMM dd, yyyy H:mm"
            };

            ResultVariable = p.GetString("RESULTVARIABLE");
            DateTimeFormat = p.GetString("DATETIMEFORMAT", "MM/dd/yyyy H:mm:ss");
            DateTimeSource = p.GetEnum("ACTION", DateTimeUsage.Current);
            // The default is the moment of loading, formatted with "M/d/yyyy h:mm:ss tt" under the
            // current culture. The date separator and the AM/PM designators therefore follow the
            // machine's culture settings.
            SpecifiedDateTime = p.GetString("SPECIFIEDDATETIME", $"{DateTime.Now:M/d/yyyy h:mm:ss tt}");
            // This default pattern differs from the DATETIMEFORMAT default: it pairs a
            // single-letter day "d" with a two-letter month "MM".
            SpecifiedFormat = p.GetString("SPECIFIEDFORMAT", "MM/d/yyyy H:mm:ss");
            PromptMessage = p.GetString("PROMPTMESSAGE", true);
            PromptContext = p.GetEnum("PROMPTTYPE", DateTimePrompt.Both);
            // All six adjustments share Parameters.Default_DateTimeAdjust, the same value Save
            // compares against when deciding whether to write each one.
            AdjustYear = p.GetString("ADJUSTYEAR", Parameters.Default_DateTimeAdjust);
            AdjustMonth = p.GetString("ADJUSTMONTH", Parameters.Default_DateTimeAdjust);
            AdjustDay = p.GetString("ADJUSTDAY", Parameters.Default_DateTimeAdjust);
            AdjustHour = p.GetString("ADJUSTHOUR", Parameters.Default_DateTimeAdjust);
            AdjustMinute = p.GetString("ADJUSTMINUTE", Parameters.Default_DateTimeAdjust);
            AdjustSecond = p.GetString("ADJUSTSECOND", Parameters.Default_DateTimeAdjust);
        }

        public override void Save(AmlParam p, IContext context)
        {
            base.Save(p, context);
            // These two keys are written on every save, whatever the source mode.
            p.Set("RESULTVARIABLE", ResultVariable);
            p.Set("DATETIMEFORMAT", DateTimeFormat);

            // Only the settings of the chosen source are written. For any source other than
            // Specified or Prompt, nothing is written here, so ACTION is absent and Load falls
            // back to Current. Settings of an unchosen source are dropped and return to their Load
            // defaults on the next load.
            switch (DateTimeSource)
            {
                case DateTimeUsage.Specified:
                    p.Set("ACTION", DateTimeSource);
                    p.Set("SPECIFIEDDATETIME", SpecifiedDateTime);
                    p.Set("SPECIFIEDFORMAT", SpecifiedFormat);
                    break;
                case DateTimeUsage.Prompt:
                    p.Set("ACTION", DateTimeSource);
                    p.Set("PROMPTMESSAGE", PromptMessage);
                    // PROMPTTYPE is written only when it differs from Both, which is Load's
                    // default.
                    if (PromptContext != DateTimePrompt.Both)
                    {
                        p.Set("PROMPTTYPE", PromptContext);
                    }
                    break;
            }

            // Each adjustment is saved only when its text differs from
            // Parameters.Default_DateTimeAdjust by ordinal string comparison, so a value that is
            // numerically equal but written differently is still saved.
            if (AdjustYear != Parameters.Default_DateTimeAdjust)
            {
                p.Set("ADJUSTYEAR", AdjustYear);
            }

            if (AdjustMonth != Parameters.Default_DateTimeAdjust)
            {
                p.Set("ADJUSTMONTH", AdjustMonth);
            }

            if (AdjustDay != Parameters.Default_DateTimeAdjust)
            {
                p.Set("ADJUSTDAY", AdjustDay);
            }

            if (AdjustHour != Parameters.Default_DateTimeAdjust)
            {
                p.Set("ADJUSTHOUR", AdjustHour);
            }

            if (AdjustMinute != Parameters.Default_DateTimeAdjust)
            {
                p.Set("ADJUSTMINUTE", AdjustMinute);
            }

            if (AdjustSecond != Parameters.Default_DateTimeAdjust)
            {
                p.Set("ADJUSTSECOND", AdjustSecond);
            }
        }
    }
}
