/*
 * Binds the settings of a text search step: the content, the search text, regex and case flags, a
 * starting instance, and the names of the variables for the first index, the match count and the
 * found text. Load reads each setting from an AmlParam under its AML key, and Save writes them
 * back after the base class has handled its part. Required values are read through R-prefixed
 * getters that throw MissingRequiredParameterException with the AML key name. StartInstance is
 * kept as text and becomes an int only through RStartInstance.
 */
using System;
using System.Text;
using AutoMate.Common.ExceptionHandling.Exceptions;
using AutoMate.Plugins.Text.Actions;

namespace AutoMate.Plugins.Text.Binders.Text
{
    public class FindBinder : GenericBinder
    {
        private string _ContentText;
        private string _SearchText;
        private bool _IsCaseSensitive;
        private bool _IsRegularExpression;
        private string _FirstIndexVariable;
        /// <summary>
        /// Kept as a string so it holds exactly what the AML holds; only RStartInstance converts
        /// it.
        /// </summary>
        private string _StartInstance;
        private string _CountVariable;
        private string _FoundTextVariable;

        public string ContentText
        {
            get => _ContentText;
            set
            {
                _ContentText = value;
                RaisePropertyChanged("ContentText");
            }
        }

        public string SearchText
        {
            get => _SearchText;
            set
            {
                _SearchText = value;
                RaisePropertyChanged("SearchText");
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

        public string FirstIndexVariable
        {
            get => _FirstIndexVariable;
            set
            {
                _FirstIndexVariable = value;
                RaisePropertyChanged("FirstIndexVariable");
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

        public string CountVariable
        {
            get => _CountVariable;
            set
            {
                _CountVariable = value;
                RaisePropertyChanged("CountVariable");
            }
        }

        public string FoundTextVariable
        {
            get => _FoundTextVariable;
            set
            {
                _FoundTextVariable = value;
                RaisePropertyChanged("FoundTextVariable");
            }
        }

        public string RContentText
        {
            get
            {
                if (String.IsNullOrEmpty(ContentText)) throw new MissingRequiredParameterException("TEXT");
                return ContentText;
            }
        }

        public string RSearchText
        {
            get
            {
                if (String.IsNullOrEmpty(SearchText)) throw new MissingRequiredParameterException("FIND");
                return SearchText;
            }
        }

        /// <summary>
        /// The property is named FirstIndexVariable, but its AML key is RESULTVARIABLE, so the
        /// exception names that key.
        /// </summary>
        public string RFirstIndexVariable
        {
            get
            {
                if (String.IsNullOrEmpty(FirstIndexVariable))
                    throw new MissingRequiredParameterException("RESULTVARIABLE");
                return FirstIndexVariable;
            }
        }

        /// <summary>
        /// Passes the AML key INDEX and the raw text to the inherited GetInt instead of checking
        /// the value inline.
        /// </summary>
        public int RStartInstance => GetInt("INDEX", StartInstance);


        public override void Load(AmlParam p, IContext context)
        {
            base.Load(p, context);
            ContentText = p.GetString("TEXT");
            SearchText = p.GetString("FIND");
            FirstIndexVariable = p.GetString("RESULTVARIABLE");
            // Both flags are read without a default argument, while INDEX falls back to
            // Parameters.Default_FindStartInstance when it is absent.
            IsRegularExpression = p.GetBoolean("USERE");
            IsCaseSensitive = p.GetBoolean("USECASE");
            StartInstance = p.GetString("INDEX", Parameters.Default_FindStartInstance);
            FoundTextVariable = p.GetString("FOUNDTEXTVARIABLE");
            // The count variable is stored under TOTALMATCHESVARIABLE, not under a key named after
            // the property.
            CountVariable = p.GetString("TOTALMATCHESVARIABLE");
        }

        public override void Save(AmlParam p, IContext context)
        {
            base.Save(p, context);
            p.Set("TEXT", ContentText);
            p.Set("FIND", SearchText);
            p.Set("RESULTVARIABLE", FirstIndexVariable, false);
            p.Set("USERE", IsRegularExpression, false);
            p.Set("USECASE", IsCaseSensitive, false);
            // INDEX is left out when it equals the default. Because the check is a plain string
            // comparison, Load restores the same default, and a value that is numerically equal
            // but written differently is still saved.
            if (StartInstance != Parameters.Default_FindStartInstance)
            {
                p.Set("INDEX", StartInstance, false);
            }
            p.Set("FOUNDTEXTVARIABLE", FoundTextVariable, false);
            p.Set("TOTALMATCHESVARIABLE", CountVariable, false);
        }
    }
}
