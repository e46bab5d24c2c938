/*
 * Binds a trim step: the text, which side to trim, what to remove, a user-supplied character
 * string, an Ordered flag and the result variable name. Load reads every key, with defaults of
 * Both, Whitespace and true for ACTION, REMOVE and ORDERED. Save writes only what differs from
 * those defaults. It writes CHARACTERS and ORDERED only when REMOVE is UserDefined, so those two
 * settings are dropped for any other removal type. The text and result variable are checked by
 * R-prefixed getters that throw MissingRequiredParameterException naming the key.
 */
using AutoMate.Common.ExceptionHandling.Exceptions;
using AutoMate.Plugins.Text.Actions;

namespace AutoMate.Plugins.Text.Binders.Text
{
    public class TrimBinder : GenericBinder
    {
        private string _ContentText;
        private string _ResultVariable;
        private TrimLocationMode _LocationMode;
        private TrimParametersType _ParameterType;
        private string _UserString;
        /// <summary>
        /// Read with a default of true, unlike the flags in the find and replace binders, which are
        /// read without one.
        /// </summary>
        private bool _Ordered;


        public string ContentText
        {
            get => _ContentText;

            set
            {
                _ContentText = value;
                RaisePropertyChanged("ContentText");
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

        public TrimLocationMode LocationMode
        {
            get => _LocationMode;

            set
            {
                _LocationMode = value;
                RaisePropertyChanged("LocationMode");
            }
        }

        public TrimParametersType ParameterType
        {
            get => _ParameterType;

            set
            {
                _ParameterType = value;
                RaisePropertyChanged("ParameterType");
            }
        }

        public string UserString
        {
            get => _UserString;

            set
            {
                _UserString = value;
                RaisePropertyChanged("UserString");
            }
        }

        public bool Ordered
        {
            get => _Ordered;

            set
            {
                _Ordered = value;
                RaisePropertyChanged("Ordered");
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

        public string RResultVariable
        {
            get
            {
                if (string.IsNullOrEmpty(ResultVariable)) throw new MissingRequiredParameterException("RESULTVARIABLE");
                return ResultVariable;
            }
        }


        public override void Load(AmlParam p, IContext context)
        {
            base.Load(p, context);
            ContentText = p.GetString("TEXT");
            // Missing ACTION and REMOVE keys load as Both and Whitespace, the values Save leaves
            // out.
            LocationMode = p.GetEnum("ACTION", TrimLocationMode.Both);
            ParameterType = p.GetEnum("REMOVE", TrimParametersType.Whitespace);
            ResultVariable = p.GetString("RESULTVARIABLE");
            UserString = p.GetString("CHARACTERS");
            Ordered = p.GetBoolean("ORDERED", true);
        }

        public override void Save(AmlParam p, IContext context)
        {
            base.Save(p, context);
            p.Set("TEXT", ContentText);
            p.Set("RESULTVARIABLE", ResultVariable);
            // ACTION is left out for Both, which is Load's default.
            if (LocationMode != TrimLocationMode.Both)
            {
                p.Set("ACTION", LocationMode);
            }
            if (ParameterType != TrimParametersType.Whitespace)
            {
                p.Set("REMOVE", ParameterType);
                // CHARACTERS and ORDERED are saved only for UserDefined. With Whitespace nothing
                // about removal is saved, and Load brings back Whitespace with Ordered set to
                // true.
                if (ParameterType == TrimParametersType.UserDefined)
                {
                    p.Set("CHARACTERS", UserString, false);
                    p.Set("ORDERED", Ordered, true);
                }
            }
        }
    }
}
