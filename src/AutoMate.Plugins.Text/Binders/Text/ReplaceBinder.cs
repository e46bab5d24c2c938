/*
 * Binds a find-and-replace step: the source text, the find text, the replacement, regex and case
 * flags, a start instance, a maximum number of replacements, and the names of the result and count
 * variables. Load reads each setting from an AmlParam under its key, and Save writes them back
 * after the base class. Save leaves out INDEX at its default and leaves out MAXMATCHES and
 * TOTALMATCHESVARIABLE when they are empty. Numeric settings stay text until RStartInstance and
 * RMaxReplacements convert them through the inherited GetInt. Required strings are checked by
 * R-prefixed getters that throw MissingRequiredParameterException naming the AML key.
 */
using System;
using AutoMate.Common.ExceptionHandling.Exceptions;
using AutoMate.Plugins.Text.Actions;

namespace AutoMate.Plugins.Text.Binders.Text
{
    public class ReplaceBinder : GenericBinder
    {
        private string _ContentText;
        private string _FindText;
        private string _ReplaceText;
        private bool _IsCaseSensitive;
        private bool _IsRegularExpression;
        private string _ResultVariable;
        private string _StartInstance;
        private string _MaxReplacements;
        /// <summary>
        /// Stored under TOTALMATCHESVARIABLE; no checked getter exists for it here.
        /// </summary>
        private string _CountVariable;

        public string ContentText
        {
            get => _ContentText;
            set
            {
                _ContentText = value;
                RaisePropertyChanged("ContentText");
            }
        }

        public string FindText
        {
            get => _FindText;
            set
            {
                _FindText = value;
                RaisePropertyChanged("FindText");
            }
        }

        public string ReplaceText
        {
            get => _ReplaceText;
            set
            {
                _ReplaceText = value;
                RaisePropertyChanged("ReplaceText");
            }
        }

        public bool IsCaseSensitive
        {
            get => _IsCaseSensitive;
            set
            {
                _IsCaseSensitive = value;
                RaisePropertyChanged("IsCaseSensitive");
            }
        }

        public bool IsRegularExpression
        {
            get => _IsRegularExpression;
            set
            {
                _IsRegularExpression = value;
                RaisePropertyChanged("IsRegularExpression");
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

        public string StartInstance
        {
            get => _StartInstance;
            set
            {
                _StartInstance = value;
                RaisePropertyChanged("StartInstance");
            }
        }

        public string MaxReplacements
        {
            get => _MaxReplacements;
            set
            {
                _MaxReplacements = value;
                RaisePropertyChanged("MaxReplacements");
            }
        }

        public string CountVariable
        {
            get => _CountVariable;
            set
            {
                _CountVariable = value;
                RaisePropertyChanged("CountVariable");
            }
        }

        public string RContentText
        {
            get
            {
                if (string.IsNullOrEmpty(ContentText)) throw new MissingRequiredParameterException("TEXT");
                return ContentText;
            }
        }

        public string RFindText
        {
            get
            {
                if (String.IsNullOrEmpty(FindText)) throw new MissingRequiredParameterException("FIND");
                return FindText;
            }
        }

        /// <summary>
        /// Only null is rejected, so an empty replacement string passes. TEXT, FIND and
        /// RESULTVARIABLE, by contrast, also reject an empty string.
        /// </summary>
        public string RReplaceText
        {
            get
            {
                if (ReplaceText == null) throw new MissingRequiredParameterException("REPLACE");
                return ReplaceText;
            }
        }

        public string RResultVariable
        {
            get
            {
                if (String.IsNullOrEmpty(ResultVariable))
                    throw new MissingRequiredParameterException("RESULTVARIABLE");
                return ResultVariable;
            }
        }

        public int RStartInstance => GetInt("INDEX", StartInstance);

        /// <summary>
        /// The maximum is read under MAXMATCHES, which Load takes with no default argument.
        /// </summary>
        public int RMaxReplacements => GetInt("MAXMATCHES", MaxReplacements);

        public override void Load(AmlParam p, IContext context)
        {
            base.Load(p, context);
            ContentText = p.GetString("TEXT");
            FindText = p.GetString("FIND");
            ReplaceText = p.GetString("REPLACE");
            ResultVariable = p.GetString("RESULTVARIABLE");
            IsRegularExpression = p.GetBoolean("USERE");
            IsCaseSensitive = p.GetBoolean("USECASE");
            // A missing INDEX falls back to Parameters.Default_ReplaceStartInstance, the same
            // value Save compares against before writing it.
            StartInstance = p.GetString("INDEX", Parameters.Default_ReplaceStartInstance);
            MaxReplacements = p.GetString("MAXMATCHES");
            CountVariable = p.GetString("TOTALMATCHESVARIABLE");
        }

        public override void Save(AmlParam p, IContext context)
        {
            base.Save(p, context);
            p.Set("TEXT", ContentText);
            p.Set("FIND", FindText);
            // REPLACE is written on every save, including when it holds an empty string, which
            // RReplaceText accepts.
            p.Set("REPLACE", ReplaceText);
            p.Set("RESULTVARIABLE", ResultVariable);
            p.Set("USERE", IsRegularExpression, false);
            p.Set("USECASE", IsCaseSensitive, false);
            // A string comparison decides this, so a value that is numerically equal to the
            // default but written differently is still saved.
            if (StartInstance != Parameters.Default_ReplaceStartInstance)
            {
                p.Set("INDEX", StartInstance, false);
            }
            // A null or empty maximum or count variable is not written, and the next Load then
            // reads that key as absent.
            if (!string.IsNullOrEmpty(MaxReplacements))
            {
                p.Set("MAXMATCHES", MaxReplacements);
            }
            if (!string.IsNullOrEmpty(CountVariable))
            {
                p.Set("TOTALMATCHESVARIABLE", CountVariable);
            }
        }
    }
}
