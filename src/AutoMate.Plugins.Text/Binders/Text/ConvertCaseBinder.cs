/*
 * Holds the settings of a case-conversion step as bindable properties and moves them to and from
 * an AmlParam under the keys TEXT, CASE and RESULTVARIABLE. Each setter stores its value and
 * passes the property's name to RaisePropertyChanged. Load and Save call the base class first and
 * then handle this binder's own keys. The R-prefixed getters are the checked way to read required
 * values.
 */
using AutoMate.Common.ExceptionHandling.Exceptions;
using AutoMate.Plugins.Text.Actions;

namespace AutoMate.Plugins.Text.Binders.Text
{
    public class ConvertCaseBinder : GenericBinder
    {
        private string _ContentText;
        private string _ResultVariable;
        private CaseType _Type;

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

        public CaseType Type
        {
            get => _Type;

            set
            {
                _Type = value;
                RaisePropertyChanged("Type");
            }
        }

        /// <summary>
        /// Throws MissingRequiredParameterException naming the AML key TEXT when the text is null
        /// or empty, so an empty string is rejected just as null is.
        /// </summary>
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
            // A missing CASE key loads as Upper, the same value Save treats as the default.
            Type = p.GetEnum("CASE", CaseType.Upper);
            ResultVariable = p.GetString("RESULTVARIABLE");
        }

        public override void Save(AmlParam p, IContext context)
        {
            base.Save(p, context);
            p.Set("TEXT", ContentText);
            p.Set("RESULTVARIABLE", ResultVariable);
            // CASE is written only when it differs from Upper, so a saved Upper step has no CASE
            // key and Load's default restores it.
            if (Type != CaseType.Upper)
            {
                p.Set("CASE", Type);
            }
        }
    }
}
