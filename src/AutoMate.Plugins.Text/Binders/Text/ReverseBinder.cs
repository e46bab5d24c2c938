/*
 * Holds the settings of a text reverse step: the input text and the result variable, read from and
 * written to the TEXT and RESULTVARIABLE keys. Both keys are always saved. The R-prefixed
 * properties return the same values but throw MissingRequiredParameterException, naming the key,
 * when a value is null or empty.
 */
namespace AutoMate.Plugins.Text.Binders.Text
{
    public class ReverseBinder : GenericBinder
    {
        #region Variables
        private string _ContentText;
        private string _ResultVariable;
        #endregion

        #region Properties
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
        /// Throws naming TEXT when ContentText is null or empty; a whitespace-only text passes this
        /// check.
        /// </summary>
        public string RContentText
        {
            get
            {
                if (string.IsNullOrEmpty(ContentText))
                    throw new MissingRequiredParameterException("TEXT");

                return ContentText;
            }
        }

        /// <summary>
        /// Throws naming RESULTVARIABLE when ResultVariable is null or empty.
        /// </summary>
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
            ResultVariable = p.GetString("RESULTVARIABLE");
        }

        public override void Save(AmlParam p, IContext context)
        {
            base.Save(p, context);

            p.Set("TEXT", ContentText);
            p.Set("RESULTVARIABLE", ResultVariable);
        }
        #endregion
    }
}
