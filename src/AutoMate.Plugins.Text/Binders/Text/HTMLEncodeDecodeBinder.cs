/*
 * Holds the settings of an HTML encode or decode step: the text, the direction and the result
 * variable. Load reads TEXT and ACTION, with Encode as the default, and takes the result variable
 * from RESULT when that key exists, else from RESULTVARIABLE. Save always writes RESULTVARIABLE,
 * so a step loaded from RESULT is saved under the newer key. RContentText and RResultVariable
 * reject null or empty values, while RFilter rejects whitespace-only values as well.
 */
using AutoMate.Plugins.Text.Actions;

namespace AutoMate.Plugins.Text.Binders.Text
{
    public class HTMLEncodeDecodeBinder : GenericBinder
    {
        #region Variables
        private EncodingAction _Action;
        private string _ContentText;
        private string _ResultVariable;
        #endregion

        #region Properties
        public EncodingAction Action
        {
            get { return _Action; }
            set
            {
                _Action = value;
                this.RaisePropertyChanged("Action");
            }
        }

        public string ContentText
        {
            get { return _ContentText; }
            set
            {
                _ContentText = value;
                this.RaisePropertyChanged("ContentText");
            }
        }

        public string ResultVariable
        {
            get { return _ResultVariable; }
            set
            {
                _ResultVariable = value;
                this.RaisePropertyChanged("ResultVariable");
            }
        }
        #endregion

        #region Methods

        /// <summary>
        /// Returns value unchanged unless it is null, empty or whitespace. In that case it finds
        /// the static Param constant for name by reflection and throws with the constant's text.
        /// For example, name "ResultVariable" finds ParamResultVariable and reports
        /// "RESULTVARIABLE". A name with no matching Param field makes GetField return null, and
        /// the GetValue call then throws.
        /// </summary>
        public string RFilter(string value, string name)
        {
            if (string.IsNullOrWhiteSpace(value))
            {
                var field = typeof(HTMLEncodeDecodeBinder).GetField(string.Format("Param{0}", name), System.Reflection.BindingFlags.Static | System.Reflection.BindingFlags.Public | System.Reflection.BindingFlags.NonPublic);

                throw new MissingRequiredParameterException(field.GetValue(null).ToString());
            }

            return value;
        }

        public string RContentText
        {
            get
            {
                if (string.IsNullOrEmpty(ContentText))
                    throw new MissingRequiredParameterException("TEXT");

                return ContentText;
            }
        }

        public string RResultVariable
        {
            get
            {
                if (string.IsNullOrEmpty(ResultVariable))
                    throw new MissingRequiredParameterException("RESULTVARIABLE");

                return ResultVariable;
            }
        }
        #endregion

        #region Overrides
        public override void Load(AmlParam p, IContext context)
        {
            base.Load(p, context);

            ContentText = p.GetString("TEXT");
            Action = p.GetEnum<EncodingAction>("ACTION", EncodingAction.Encode);

            // RESULT is checked before RESULTVARIABLE, so when both keys are present RESULT wins.
            if (p.Has("RESULT")) 
            {
                ResultVariable = p.GetString("RESULT");
            }
            else
            {
                ResultVariable = p.GetString("RESULTVARIABLE");
            }
        }

        public override void Save(AmlParam p, IContext context)
        {
            base.Save(p, context);

            p.Set("TEXT", ContentText);
            if(Action != EncodingAction.Encode)
            {
                p.Set("ACTION", Action);
            }
            p.Set("RESULTVARIABLE", ResultVariable);
        }
        #endregion

        #region Params
        /// <summary>
        /// Private constants read only through reflection in RFilter; their names must stay "Param"
        /// plus the name passed to it.
        /// </summary>
        private const string ParamText = "TEXT";
        private const string ParamResultVariable = "RESULTVARIABLE";
        #endregion
    }
}
