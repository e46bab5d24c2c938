/*
 * Binds a substring step's settings: the source text, a start position, a length and the name of
 * the result variable. These are read from and written to an AmlParam under TEXT, STARTPOSITION,
 * LENGTH and RESULTVARIABLE. Position and length are stored as text and become ints only through
 * RStartPosition and RLength, which call the inherited GetInt. The text and result-variable
 * getters throw MissingRequiredParameterException, naming their key, when the value is null or
 * empty.
 */
using AutoMate.Common.ExceptionHandling.Exceptions;
using AutoMate.Plugins.Text.Actions;

namespace AutoMate.Plugins.Text.Binders.Text
{
    public class GetSubstringBinder : GenericBinder
    {
        private string _ContentText;
        private string _ResultVariable;
        private string _StartPosition;
        private string _Length;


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

        public string StartPosition
        {
            get => _StartPosition;

            set
            {
                _StartPosition = value;
                RaisePropertyChanged("StartPosition");
            }
        }

        public string Length
        {
            get => _Length;

            set
            {
                _Length = value;
                RaisePropertyChanged("Length");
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


        /// <summary>
        /// Each getter hands its own AML key to GetInt along with the raw text, so the two values
        /// are converted separately.
        /// </summary>
        public int RStartPosition => GetInt("STARTPOSITION", StartPosition);
        public int RLength => GetInt("LENGTH", Length);

        public override void Load(AmlParam p, IContext context)
        {
            base.Load(p, context);
            ContentText = p.GetString("TEXT");
            ResultVariable = p.GetString("RESULTVARIABLE");
            // STARTPOSITION and LENGTH are read with no default argument, unlike the
            // default-backed keys in the other binders here.
            StartPosition = p.GetString("STARTPOSITION");
            Length = p.GetString("LENGTH");
        }

        public override void Save(AmlParam p, IContext context)
        {
            base.Save(p, context);
            p.Set("TEXT", ContentText);
            p.Set("RESULTVARIABLE", ResultVariable);
            p.Set("STARTPOSITION", StartPosition);
            // Only LENGTH passes the extra false argument; STARTPOSITION uses the two-argument
            // overload.
            p.Set("LENGTH", Length, false);
        }
    }
}
