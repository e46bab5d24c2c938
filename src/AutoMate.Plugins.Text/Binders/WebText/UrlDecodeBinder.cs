/*
 * Holds the settings of a URL decode step: the text and the result variable under the TEXT and
 * RESULT keys. Unlike the HTML binders, Load keeps only the first line of the loaded text. Save
 * writes both properties back as they are. RFilter reports a blank value using the Param constants
 * of HtmlDecodeBinder.
 */
namespace AutoMate.Plugins.Text.Binders.WebText
{
    public class UrlDecodeBinder : GenericBinder
    {
        #region Variables
        private string _Text;
        private string _Result;
        #endregion

        #region Properties
        public string Text
        {
            get { return _Text; }
            set
            {
                _Text = value;
                this.RaisePropertyChanged("Text");
            }
        }

        public string Result
        {
            get { return _Result; }
            set
            {
                _Result = value;
                this.RaisePropertyChanged("Result");
            }
        }
        #endregion

        #region Methods
        public string RFilter(string value, string name)
        {
            if (string.IsNullOrWhiteSpace(value))
            {
                // HtmlDecodeBinder holds the same ParamText and ParamResult keys as this class.
                var field = typeof(HtmlDecodeBinder).GetField(string.Format("Param{0}", name), System.Reflection.BindingFlags.Static | System.Reflection.BindingFlags.Public | System.Reflection.BindingFlags.NonPublic);

                throw new MissingRequiredParameterException(field.GetValue(null).ToString());
            }

            return value;
        }
        #endregion

        #region Overrides
        public override void Load(AmlParam p, IContext context)
        {
            base.Load(p, context);

            string LoadText = p.GetString(ParamText);
            // Cuts the text at the first line feed and drops a trailing carriage return; for
            // example "abc\r\ndef" gives IndexOf 4, Substring "abc\r", then "abc".
            if(LoadText.Contains("\n"))
                LoadText = LoadText.Substring(0, LoadText.IndexOf("\n")).TrimEnd('\r');
            this.Text = LoadText;
            this.Result = p.GetString(ParamResult);
        }

        public override void Save(AmlParam p, IContext context)
        {
            base.Save(p, context);

            p.Set(ParamText, Text);
            p.Set(ParamResult, Result);
        }
        #endregion

        #region Params
        private const string ParamText = "TEXT";
        private const string ParamResult = "RESULT";
        #endregion
    }
}
